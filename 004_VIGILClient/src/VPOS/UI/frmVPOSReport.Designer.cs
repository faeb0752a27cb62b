namespace VIGILClient.VPOS.UI
{
	public partial class frmVPOSReport : Vigil.Gui.Forms.FormVigilBase
	{
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSReport));
			dlgSave = new System.Windows.Forms.SaveFileDialog();
			cboQuickSearch = new Vigil.Gui.Ctrl.VigilComboBox();
			lblQuickSearch = new System.Windows.Forms.Label();
			cmdLastQuery = new System.Windows.Forms.Button();
			cmdReset = new System.Windows.Forms.Button();
			cmdRunReport = new System.Windows.Forms.Button();
			lblFrom = new System.Windows.Forms.Label();
			lblTo = new System.Windows.Forms.Label();
			lblTimeframe = new System.Windows.Forms.Label();
			rnPage = new Vigil.Gui.Controls.VigilPager();
			dtpToTime = new System.Windows.Forms.DateTimePicker();
			dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
			dtpFromTime = new System.Windows.Forms.DateTimePicker();
			dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
			gbSearchCriteria = new System.Windows.Forms.GroupBox();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			lblOrder = new System.Windows.Forms.Label();
			sortAsc = new System.Windows.Forms.RadioButton();
			sortDesc = new System.Windows.Forms.RadioButton();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			sstOption = new Vigil.Gui.Ctrl.VigilTabControl();
			_sstOption_TabPage0 = new System.Windows.Forms.TabPage();
			tableLayoutManual = new System.Windows.Forms.TableLayoutPanel();
			panelVAFilter = new System.Windows.Forms.Panel();
			oVAFilter = new VAFilter();
			oExceptionVAFilter = new VAFilter();
			gbCustomSearch = new System.Windows.Forms.GroupBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			cmdCustomDelete = new System.Windows.Forms.Button();
			chkIsCustomSearch = new System.Windows.Forms.CheckBox();
			cmdCustomSave = new System.Windows.Forms.Button();
			cboCustomSearch = new Vigil.Gui.Ctrl.VigilComboBox();
			fraSearchItem = new System.Windows.Forms.GroupBox();
			gbSecondaryItem = new System.Windows.Forms.GroupBox();
			tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutSecondaryLeft = new System.Windows.Forms.TableLayoutPanel();
			chkItem2 = new System.Windows.Forms.CheckBox();
			cboItem2 = new Vigil.Gui.Controls.VigilEditableComboBox();
			tableLayoutSecondaryRight = new System.Windows.Forms.TableLayoutPanel();
			optSameTrans = new System.Windows.Forms.RadioButton();
			optNextTrans = new System.Windows.Forms.RadioButton();
			gbPrimaryItem = new System.Windows.Forms.GroupBox();
			tableLayoutItems = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutItemsRight = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutValue = new System.Windows.Forms.TableLayoutPanel();
			cboCompare = new Vigil.Gui.Ctrl.VigilComboBox();
			txtValue = new Vigil.Gui.Ctrl.VigilTextBox();
			txtValueMax = new Vigil.Gui.Ctrl.VigilTextBox();
			chkVoidNoSaleTransactions = new System.Windows.Forms.CheckBox();
			chkPOSRegister = new System.Windows.Forms.CheckBox();
			cmdLookupRegister = new System.Windows.Forms.Button();
			cboCode = new Vigil.Gui.Controls.VigilEditableComboBox();
			chkValue = new System.Windows.Forms.CheckBox();
			txtRegister = new Vigil.Gui.Ctrl.VigilTextBox();
			chkCode = new System.Windows.Forms.CheckBox();
			chkWholeDollarAmounts = new System.Windows.Forms.CheckBox();
			optAnd = new System.Windows.Forms.RadioButton();
			tableLayoutItemsLeft = new System.Windows.Forms.TableLayoutPanel();
			chkItem = new System.Windows.Forms.CheckBox();
			chkCaseSensitive = new System.Windows.Forms.CheckBox();
			cboQuantityCompare = new Vigil.Gui.Ctrl.VigilComboBox();
			chkPOSTerminal = new System.Windows.Forms.CheckBox();
			txtQuantity = new Vigil.Gui.Ctrl.VigilTextBox();
			txtTerminal = new Vigil.Gui.Ctrl.VigilTextBox();
			chkCashier = new System.Windows.Forms.CheckBox();
			chkQuantity = new System.Windows.Forms.CheckBox();
			txtCashier = new Vigil.Gui.Ctrl.VigilTextBox();
			cboItem = new Vigil.Gui.Controls.VigilEditableComboBox();
			optOr = new System.Windows.Forms.RadioButton();
			_sstOption_TabPage1 = new System.Windows.Forms.TabPage();
			lblVPOSLicense = new System.Windows.Forms.Label();
			fraExceptionQuery = new System.Windows.Forms.GroupBox();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			cboExceptionQueries = new Vigil.Gui.Ctrl.VigilComboBox();
			_sstOption_TabPage2 = new System.Windows.Forms.TabPage();
			fraSearchReceipt = new System.Windows.Forms.GroupBox();
			tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			lblReceipt = new System.Windows.Forms.Label();
			txtPOSidx = new Vigil.Gui.Ctrl.VigilTextBox();
			lblPOSidx = new System.Windows.Forms.Label();
			txtReceipt = new Vigil.Gui.Ctrl.VigilTextBox();
			chkIgnoreDateTimeRange = new System.Windows.Forms.CheckBox();
			tableLayoutTimeframe = new System.Windows.Forms.TableLayoutPanel();
			tt = new System.Windows.Forms.ToolTip(components);
			gbSearchCriteria.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			flowLayoutPanel2.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			sstOption.SuspendLayout();
			_sstOption_TabPage0.SuspendLayout();
			tableLayoutManual.SuspendLayout();
			panelVAFilter.SuspendLayout();
			gbCustomSearch.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			fraSearchItem.SuspendLayout();
			gbSecondaryItem.SuspendLayout();
			tableLayoutPanel6.SuspendLayout();
			tableLayoutSecondaryLeft.SuspendLayout();
			tableLayoutSecondaryRight.SuspendLayout();
			gbPrimaryItem.SuspendLayout();
			tableLayoutItems.SuspendLayout();
			tableLayoutItemsRight.SuspendLayout();
			tableLayoutValue.SuspendLayout();
			tableLayoutItemsLeft.SuspendLayout();
			_sstOption_TabPage1.SuspendLayout();
			fraExceptionQuery.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			_sstOption_TabPage2.SuspendLayout();
			fraSearchReceipt.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			tableLayoutTimeframe.SuspendLayout();
			SuspendLayout();

			// 
			// cboQuickSearch
			// 
			cboQuickSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
			cboQuickSearch.BackColor = System.Drawing.SystemColors.Window;
			cboQuickSearch.Cursor = System.Windows.Forms.Cursors.Default;
			cboQuickSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboQuickSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			cboQuickSearch.Location = new System.Drawing.Point(689, 4);
			cboQuickSearch.Name = "cboQuickSearch";
			cboQuickSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboQuickSearch.Size = new System.Drawing.Size(124, 21);
			cboQuickSearch.TabIndex = 8;
			cboQuickSearch.SelectedIndexChanged += CboQuickSearch_SelectedIndexChanged;
			// 
			// lblQuickSearch
			// 
			lblQuickSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblQuickSearch.AutoSize = true;
			lblQuickSearch.BackColor = System.Drawing.SystemColors.Control;
			lblQuickSearch.Cursor = System.Windows.Forms.Cursors.Default;
			lblQuickSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblQuickSearch.ForeColor = System.Drawing.SystemColors.ControlText;
			lblQuickSearch.Location = new System.Drawing.Point(610, 8);
			lblQuickSearch.Name = "lblQuickSearch";
			lblQuickSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblQuickSearch.Size = new System.Drawing.Size(73, 13);
			lblQuickSearch.TabIndex = 7;
			lblQuickSearch.Text = "Quick Search:";
			lblQuickSearch.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmdLastQuery
			// 
			cmdLastQuery.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdLastQuery.AutoSize = true;
			cmdLastQuery.BackColor = System.Drawing.SystemColors.Control;
			cmdLastQuery.Cursor = System.Windows.Forms.Cursors.Default;
			cmdLastQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdLastQuery.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdLastQuery.Location = new System.Drawing.Point(165, 3);
			cmdLastQuery.Name = "cmdLastQuery";
			cmdLastQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdLastQuery.Size = new System.Drawing.Size(132, 24);
			cmdLastQuery.TabIndex = 1;
			cmdLastQuery.Text = "Back to Last Query";
			cmdLastQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdLastQuery.UseVisualStyleBackColor = false;
			cmdLastQuery.Click += CmdLastQuery_Click;
			// 
			// cmdReset
			// 
			cmdReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdReset.AutoSize = true;
			cmdReset.BackColor = System.Drawing.SystemColors.Control;
			cmdReset.Cursor = System.Windows.Forms.Cursors.Default;
			cmdReset.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			cmdReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdReset.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdReset.Location = new System.Drawing.Point(303, 3);
			cmdReset.Name = "cmdReset";
			cmdReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdReset.Size = new System.Drawing.Size(132, 24);
			cmdReset.TabIndex = 2;
			cmdReset.Text = "Reset";
			cmdReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdReset.UseVisualStyleBackColor = false;
			cmdReset.Click += CmdReset_Click;
			// 
			// cmdRunReport
			// 
			cmdRunReport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			cmdRunReport.AutoSize = true;
			cmdRunReport.BackColor = System.Drawing.SystemColors.Control;
			cmdRunReport.Cursor = System.Windows.Forms.Cursors.Default;
			cmdRunReport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdRunReport.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdRunReport.Location = new System.Drawing.Point(441, 3);
			cmdRunReport.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			cmdRunReport.Name = "cmdRunReport";
			cmdRunReport.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdRunReport.Size = new System.Drawing.Size(132, 24);
			cmdRunReport.TabIndex = 3;
			cmdRunReport.Text = "Search";
			cmdRunReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdRunReport.UseVisualStyleBackColor = false;
			cmdRunReport.Click += CmdRunReport_Click;
			// 
			// lblFrom
			// 
			lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblFrom.AutoSize = true;
			lblFrom.BackColor = System.Drawing.SystemColors.Control;
			lblFrom.Cursor = System.Windows.Forms.Cursors.Default;
			lblFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblFrom.ForeColor = System.Drawing.SystemColors.ControlText;
			lblFrom.Location = new System.Drawing.Point(70, 8);
			lblFrom.Name = "lblFrom";
			lblFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblFrom.Size = new System.Drawing.Size(35, 13);
			lblFrom.TabIndex = 1;
			lblFrom.Text = "From:";
			lblFrom.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTo
			// 
			lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblTo.AutoSize = true;
			lblTo.BackColor = System.Drawing.SystemColors.Control;
			lblTo.Cursor = System.Windows.Forms.Cursors.Default;
			lblTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
			lblTo.Location = new System.Drawing.Point(302, 8);
			lblTo.Name = "lblTo";
			lblTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblTo.Size = new System.Drawing.Size(23, 13);
			lblTo.TabIndex = 4;
			lblTo.Text = "To:";
			lblTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTimeframe
			// 
			lblTimeframe.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblTimeframe.AutoSize = true;
			lblTimeframe.Location = new System.Drawing.Point(3, 8);
			lblTimeframe.Name = "lblTimeframe";
			lblTimeframe.Size = new System.Drawing.Size(61, 13);
			lblTimeframe.TabIndex = 0;
			lblTimeframe.Text = "Timeframe:";
			// 
			// rnPage
			// 
			rnPage.AutoSize = true;
			rnPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			rnPage.HasPageLimit = false;
			rnPage.LastPageForLimit = 1;
			rnPage.Location = new System.Drawing.Point(3, 3);
			rnPage.Name = "rnPage";
			rnPage.NumRecords = 0;
			rnPage.PageNum = 1;
			rnPage.PageSize = 50;
			rnPage.Size = new System.Drawing.Size(156, 20);
			rnPage.TabIndex = 0;
			rnPage.Value = 0;
			rnPage.Visible = false;
			// 
			// dtpToTime
			// 
			dtpToTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			dtpToTime.Location = new System.Drawing.Point(422, 3);
			dtpToTime.MinimumSize = new System.Drawing.Size(4, 24);
			dtpToTime.Name = "dtpToTime";
			dtpToTime.ShowUpDown = true;
			dtpToTime.Size = new System.Drawing.Size(94, 24);
			dtpToTime.TabIndex = 6;
			// 
			// dtpToDate
			// 
			dtpToDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtpToDate.Location = new System.Drawing.Point(331, 3);
			dtpToDate.MinimumSize = new System.Drawing.Size(4, 24);
			dtpToDate.Name = "dtpToDate";
			dtpToDate.Size = new System.Drawing.Size(85, 24);
			dtpToDate.TabIndex = 5;
			// 
			// dtpFromTime
			// 
			dtpFromTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			dtpFromTime.Location = new System.Drawing.Point(202, 3);
			dtpFromTime.MinimumSize = new System.Drawing.Size(4, 24);
			dtpFromTime.Name = "dtpFromTime";
			dtpFromTime.ShowUpDown = true;
			dtpFromTime.Size = new System.Drawing.Size(94, 24);
			dtpFromTime.TabIndex = 3;
			// 
			// dtpFromDate
			// 
			dtpFromDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtpFromDate.Location = new System.Drawing.Point(111, 3);
			dtpFromDate.MinimumSize = new System.Drawing.Size(4, 24);
			dtpFromDate.Name = "dtpFromDate";
			dtpFromDate.Size = new System.Drawing.Size(85, 24);
			dtpFromDate.TabIndex = 2;
			// 
			// gbSearchCriteria
			// 
			gbSearchCriteria.AutoSize = true;
			gbSearchCriteria.Controls.Add(tableLayoutPanel2);
			gbSearchCriteria.Controls.Add(sstOption);
			gbSearchCriteria.Controls.Add(tableLayoutTimeframe);
			gbSearchCriteria.Dock = System.Windows.Forms.DockStyle.Top;
			gbSearchCriteria.Location = new System.Drawing.Point(8, 8);
			gbSearchCriteria.Name = "gbSearchCriteria";
			gbSearchCriteria.Size = new System.Drawing.Size(822, 491);
			gbSearchCriteria.TabIndex = 0;
			gbSearchCriteria.TabStop = false;
			gbSearchCriteria.Text = "Search Criteria";
			// 
			// tableLayoutPanel2
			// 
			tableLayoutPanel2.AutoSize = true;
			tableLayoutPanel2.ColumnCount = 2;
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel2.Controls.Add(flowLayoutPanel2, 0, 0);
			tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 1, 0);
			tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutPanel2.Location = new System.Drawing.Point(3, 452);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 1;
			tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel2.Size = new System.Drawing.Size(816, 36);
			tableLayoutPanel2.TabIndex = 2;
			// 
			// flowLayoutPanel2
			// 
			flowLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			flowLayoutPanel2.AutoSize = true;
			flowLayoutPanel2.Controls.Add(lblOrder);
			flowLayoutPanel2.Controls.Add(sortAsc);
			flowLayoutPanel2.Controls.Add(sortDesc);
			flowLayoutPanel2.Location = new System.Drawing.Point(3, 6);
			flowLayoutPanel2.Name = "flowLayoutPanel2";
			flowLayoutPanel2.Size = new System.Drawing.Size(229, 23);
			flowLayoutPanel2.TabIndex = 0;
			flowLayoutPanel2.WrapContents = false;
			// 
			// lblOrder
			// 
			lblOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblOrder.AutoSize = true;
			lblOrder.Location = new System.Drawing.Point(3, 5);
			lblOrder.Name = "lblOrder";
			lblOrder.Size = new System.Drawing.Size(45, 13);
			lblOrder.TabIndex = 0;
			lblOrder.Text = "_Order:";
			// 
			// sortAsc
			// 
			sortAsc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			sortAsc.AutoSize = true;
			sortAsc.Location = new System.Drawing.Point(54, 3);
			sortAsc.Name = "sortAsc";
			sortAsc.Size = new System.Drawing.Size(80, 17);
			sortAsc.TabIndex = 1;
			sortAsc.Text = "_Ascending";
			sortAsc.UseVisualStyleBackColor = true;
			// 
			// sortDesc
			// 
			sortDesc.Anchor = System.Windows.Forms.AnchorStyles.Left;
			sortDesc.AutoSize = true;
			sortDesc.Checked = true;
			sortDesc.Location = new System.Drawing.Point(140, 3);
			sortDesc.Name = "sortDesc";
			sortDesc.Size = new System.Drawing.Size(86, 17);
			sortDesc.TabIndex = 2;
			sortDesc.TabStop = true;
			sortDesc.Text = "_Descending";
			sortDesc.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.Controls.Add(cmdRunReport);
			flowLayoutPanel1.Controls.Add(cmdReset);
			flowLayoutPanel1.Controls.Add(cmdLastQuery);
			flowLayoutPanel1.Controls.Add(rnPage);
			flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			flowLayoutPanel1.Location = new System.Drawing.Point(243, 3);
			flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new System.Drawing.Size(573, 30);
			flowLayoutPanel1.TabIndex = 1;
			flowLayoutPanel1.WrapContents = false;
			// 
			// sstOption
			// 
			sstOption.Controls.Add(_sstOption_TabPage0);
			sstOption.Controls.Add(_sstOption_TabPage1);
			sstOption.Controls.Add(_sstOption_TabPage2);
			sstOption.Dock = System.Windows.Forms.DockStyle.Top;
			sstOption.IsSuppressSelectedIndexChangedEvent = false;
			sstOption.IsSuppressSelectingEvent = false;
			sstOption.ItemSize = new System.Drawing.Size(218, 18);
			sstOption.Location = new System.Drawing.Point(3, 47);
			sstOption.Multiline = true;
			sstOption.Name = "sstOption";
			sstOption.SelectedIndex = 0;
			sstOption.Size = new System.Drawing.Size(816, 405);
			sstOption.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			sstOption.TabIndex = 1;
			sstOption.SelectedIndexChanged += SstOption_SelectedIndexChanged;
			// 
			// _sstOption_TabPage0
			// 
			_sstOption_TabPage0.Controls.Add(tableLayoutManual);
			_sstOption_TabPage0.ImageIndex = 0;
			_sstOption_TabPage0.Location = new System.Drawing.Point(4, 22);
			_sstOption_TabPage0.Name = "_sstOption_TabPage0";
			_sstOption_TabPage0.Padding = new System.Windows.Forms.Padding(3);
			_sstOption_TabPage0.Size = new System.Drawing.Size(808, 379);
			_sstOption_TabPage0.TabIndex = 0;
			_sstOption_TabPage0.Text = "Manual Query";
			// 
			// tableLayoutManual
			// 
			tableLayoutManual.AutoSize = true;
			tableLayoutManual.ColumnCount = 2;
			tableLayoutManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutManual.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutManual.Controls.Add(panelVAFilter, 0, 1);
			tableLayoutManual.Controls.Add(gbCustomSearch, 1, 1);
			tableLayoutManual.Controls.Add(fraSearchItem, 0, 0);
			tableLayoutManual.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutManual.Location = new System.Drawing.Point(3, 3);
			tableLayoutManual.Name = "tableLayoutManual";
			tableLayoutManual.RowCount = 2;
			tableLayoutManual.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutManual.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutManual.Size = new System.Drawing.Size(802, 398);
			tableLayoutManual.TabIndex = 0;
			// 
			// panelVAFilter
			// 
			panelVAFilter.AutoSize = true;
			panelVAFilter.Controls.Add(oVAFilter);
			panelVAFilter.Controls.Add(oExceptionVAFilter);
			panelVAFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			panelVAFilter.Location = new System.Drawing.Point(3, 271);
			panelVAFilter.Name = "panelVAFilter";
			panelVAFilter.Size = new System.Drawing.Size(395, 124);
			panelVAFilter.TabIndex = 48;
			// 
			// oVAFilter
			// 
			oVAFilter.AutoSize = true;
			oVAFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			oVAFilter.Camera = -1;
			oVAFilter.CompareType = 1;
			oVAFilter.Dock = System.Windows.Forms.DockStyle.Top;
			oVAFilter.Exception = null;
			oVAFilter.FilterEnabled = false;
			oVAFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			oVAFilter.Location = new System.Drawing.Point(0, 0);
			oVAFilter.Name = "oVAFilter";
			oVAFilter.Rulename = "";
			oVAFilter.Server = null;
			oVAFilter.Size = new System.Drawing.Size(395, 124);
			oVAFilter.TabIndex = 0;
			oVAFilter.Value = 0;
			// 
			// oExceptionVAFilter
			// 
			oExceptionVAFilter.AutoSize = true;
			oExceptionVAFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			oExceptionVAFilter.Camera = -1;
			oExceptionVAFilter.CompareType = 1;
			oExceptionVAFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			oExceptionVAFilter.Exception = null;
			oExceptionVAFilter.FilterEnabled = false;
			oExceptionVAFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			oExceptionVAFilter.Location = new System.Drawing.Point(0, 0);
			oExceptionVAFilter.Name = "oExceptionVAFilter";
			oExceptionVAFilter.Rulename = "";
			oExceptionVAFilter.Server = null;
			oExceptionVAFilter.Size = new System.Drawing.Size(395, 124);
			oExceptionVAFilter.TabIndex = 1;
			oExceptionVAFilter.Value = 0;
			oExceptionVAFilter.Visible = false;
			// 
			// gbCustomSearch
			// 
			gbCustomSearch.AutoSize = true;
			gbCustomSearch.Controls.Add(tableLayoutPanel1);
			gbCustomSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			gbCustomSearch.Location = new System.Drawing.Point(404, 271);
			gbCustomSearch.Name = "gbCustomSearch";
			gbCustomSearch.Size = new System.Drawing.Size(395, 124);
			gbCustomSearch.TabIndex = 1;
			gbCustomSearch.TabStop = false;
			gbCustomSearch.Text = "Custom Search";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.ColumnCount = 3;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			tableLayoutPanel1.Controls.Add(cmdCustomDelete, 2, 2);
			tableLayoutPanel1.Controls.Add(chkIsCustomSearch, 0, 0);
			tableLayoutPanel1.Controls.Add(cmdCustomSave, 1, 2);
			tableLayoutPanel1.Controls.Add(cboCustomSearch, 0, 1);
			tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.Size = new System.Drawing.Size(389, 79);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// cmdCustomDelete
			// 
			cmdCustomDelete.AutoSize = true;
			cmdCustomDelete.Location = new System.Drawing.Point(311, 53);
			cmdCustomDelete.Name = "cmdCustomDelete";
			cmdCustomDelete.Size = new System.Drawing.Size(75, 23);
			cmdCustomDelete.TabIndex = 3;
			cmdCustomDelete.Text = "Delete";
			cmdCustomDelete.UseVisualStyleBackColor = true;
			cmdCustomDelete.Click += CmdCustomDelete_Click;
			// 
			// chkIsCustomSearch
			// 
			chkIsCustomSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkIsCustomSearch.AutoSize = true;
			tableLayoutPanel1.SetColumnSpan(chkIsCustomSearch, 3);
			chkIsCustomSearch.Location = new System.Drawing.Point(3, 3);
			chkIsCustomSearch.Name = "chkIsCustomSearch";
			chkIsCustomSearch.Size = new System.Drawing.Size(64, 17);
			chkIsCustomSearch.TabIndex = 0;
			chkIsCustomSearch.Text = "Enabled";
			chkIsCustomSearch.UseVisualStyleBackColor = true;
			chkIsCustomSearch.CheckedChanged += ChkIsCustomSearch_CheckedChanged;
			// 
			// cmdCustomSave
			// 
			cmdCustomSave.AutoSize = true;
			cmdCustomSave.Location = new System.Drawing.Point(230, 53);
			cmdCustomSave.Name = "cmdCustomSave";
			cmdCustomSave.Size = new System.Drawing.Size(75, 23);
			cmdCustomSave.TabIndex = 2;
			cmdCustomSave.Text = "Save";
			cmdCustomSave.UseVisualStyleBackColor = true;
			cmdCustomSave.Click += CmdCustomSave_Click;
			// 
			// cboCustomSearch
			// 
			cboCustomSearch.BackColor = System.Drawing.SystemColors.Window;
			tableLayoutPanel1.SetColumnSpan(cboCustomSearch, 3);
			cboCustomSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			cboCustomSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboCustomSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			cboCustomSearch.FormattingEnabled = true;
			cboCustomSearch.Location = new System.Drawing.Point(3, 26);
			cboCustomSearch.Name = "cboCustomSearch";
			cboCustomSearch.Size = new System.Drawing.Size(383, 21);
			cboCustomSearch.TabIndex = 1;
			cboCustomSearch.SelectedIndexChanged += CboCustomSearch_SelectedIndexChanged;
			// 
			// fraSearchItem
			// 
			fraSearchItem.AutoSize = true;
			tableLayoutManual.SetColumnSpan(fraSearchItem, 2);
			fraSearchItem.Controls.Add(gbSecondaryItem);
			fraSearchItem.Controls.Add(gbPrimaryItem);
			fraSearchItem.Dock = System.Windows.Forms.DockStyle.Top;
			fraSearchItem.Location = new System.Drawing.Point(3, 3);
			fraSearchItem.Name = "fraSearchItem";
			fraSearchItem.Padding = new System.Windows.Forms.Padding(6);
			fraSearchItem.Size = new System.Drawing.Size(796, 262);
			fraSearchItem.TabIndex = 0;
			fraSearchItem.TabStop = false;
			fraSearchItem.Text = "Search for Line Items";
			// 
			// gbSecondaryItem
			// 
			gbSecondaryItem.AutoSize = true;
			gbSecondaryItem.Controls.Add(tableLayoutPanel6);
			gbSecondaryItem.Dock = System.Windows.Forms.DockStyle.Top;
			gbSecondaryItem.Location = new System.Drawing.Point(6, 202);
			gbSecondaryItem.Name = "gbSecondaryItem";
			gbSecondaryItem.Size = new System.Drawing.Size(784, 54);
			gbSecondaryItem.TabIndex = 1;
			gbSecondaryItem.TabStop = false;
			gbSecondaryItem.Text = "_Seondary Item";
			// 
			// tableLayoutPanel6
			// 
			tableLayoutPanel6.AutoSize = true;
			tableLayoutPanel6.ColumnCount = 2;
			tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel6.Controls.Add(tableLayoutSecondaryLeft, 0, 0);
			tableLayoutPanel6.Controls.Add(tableLayoutSecondaryRight, 1, 0);
			tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel6.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel6.Name = "tableLayoutPanel6";
			tableLayoutPanel6.RowCount = 1;
			tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel6.Size = new System.Drawing.Size(778, 34);
			tableLayoutPanel6.TabIndex = 0;
			// 
			// tableLayoutSecondaryLeft
			// 
			tableLayoutSecondaryLeft.AutoSize = true;
			tableLayoutSecondaryLeft.ColumnCount = 2;
			tableLayoutSecondaryLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutSecondaryLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutSecondaryLeft.Controls.Add(chkItem2, 0, 0);
			tableLayoutSecondaryLeft.Controls.Add(cboItem2, 1, 0);
			tableLayoutSecondaryLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutSecondaryLeft.Location = new System.Drawing.Point(3, 3);
			tableLayoutSecondaryLeft.Name = "tableLayoutSecondaryLeft";
			tableLayoutSecondaryLeft.RowCount = 1;
			tableLayoutSecondaryLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutSecondaryLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			tableLayoutSecondaryLeft.Size = new System.Drawing.Size(383, 28);
			tableLayoutSecondaryLeft.TabIndex = 0;
			// 
			// chkItem2
			// 
			chkItem2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkItem2.AutoSize = true;
			chkItem2.Location = new System.Drawing.Point(3, 5);
			chkItem2.Name = "chkItem2";
			chkItem2.Size = new System.Drawing.Size(54, 17);
			chkItem2.TabIndex = 0;
			chkItem2.Text = "_Item";
			chkItem2.UseVisualStyleBackColor = true;
			chkItem2.CheckedChanged += ChkItem2_CheckedChanged;
			// 
			// cboItem2
			// 
			cboItem2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			cboItem2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			cboItem2.BackColor = System.Drawing.SystemColors.Window;
			cboItem2.Cursor = System.Windows.Forms.Cursors.Default;
			cboItem2.Dock = System.Windows.Forms.DockStyle.Fill;
			cboItem2.ForeColor = System.Drawing.SystemColors.WindowText;
			cboItem2.Location = new System.Drawing.Point(63, 3);
			cboItem2.MaxLength = 32767;
			cboItem2.Name = "cboItem2";
			cboItem2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboItem2.SelectedIndex = -1;
			cboItem2.Size = new System.Drawing.Size(317, 22);
			cboItem2.Sorted = true;
			cboItem2.TabIndex = 1;
			cboItem2.DropDown += CboItem2_DropDown;
			cboItem2.DropDownClosed += CboItem2_DropDownClosed;
			// 
			// tableLayoutSecondaryRight
			// 
			tableLayoutSecondaryRight.AutoSize = true;
			tableLayoutSecondaryRight.ColumnCount = 2;
			tableLayoutSecondaryRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutSecondaryRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutSecondaryRight.Controls.Add(optSameTrans, 0, 0);
			tableLayoutSecondaryRight.Controls.Add(optNextTrans, 1, 0);
			tableLayoutSecondaryRight.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutSecondaryRight.Location = new System.Drawing.Point(392, 3);
			tableLayoutSecondaryRight.Name = "tableLayoutSecondaryRight";
			tableLayoutSecondaryRight.RowCount = 1;
			tableLayoutSecondaryRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutSecondaryRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			tableLayoutSecondaryRight.Size = new System.Drawing.Size(383, 28);
			tableLayoutSecondaryRight.TabIndex = 1;
			// 
			// optSameTrans
			// 
			optSameTrans.Anchor = System.Windows.Forms.AnchorStyles.Left;
			optSameTrans.AutoSize = true;
			optSameTrans.BackColor = System.Drawing.SystemColors.Control;
			optSameTrans.Checked = true;
			optSameTrans.Cursor = System.Windows.Forms.Cursors.Default;
			optSameTrans.FlatStyle = System.Windows.Forms.FlatStyle.System;
			optSameTrans.ForeColor = System.Drawing.SystemColors.ControlText;
			optSameTrans.Location = new System.Drawing.Point(3, 5);
			optSameTrans.Name = "optSameTrans";
			optSameTrans.RightToLeft = System.Windows.Forms.RightToLeft.No;
			optSameTrans.Size = new System.Drawing.Size(135, 18);
			optSameTrans.TabIndex = 0;
			optSameTrans.TabStop = true;
			optSameTrans.Text = "_In Same Transaction";
			optSameTrans.UseVisualStyleBackColor = false;
			// 
			// optNextTrans
			// 
			optNextTrans.Anchor = System.Windows.Forms.AnchorStyles.Left;
			optNextTrans.AutoSize = true;
			optNextTrans.BackColor = System.Drawing.SystemColors.Control;
			optNextTrans.Cursor = System.Windows.Forms.Cursors.Default;
			optNextTrans.FlatStyle = System.Windows.Forms.FlatStyle.System;
			optNextTrans.ForeColor = System.Drawing.SystemColors.ControlText;
			optNextTrans.Location = new System.Drawing.Point(144, 5);
			optNextTrans.Name = "optNextTrans";
			optNextTrans.RightToLeft = System.Windows.Forms.RightToLeft.No;
			optNextTrans.Size = new System.Drawing.Size(132, 18);
			optNextTrans.TabIndex = 1;
			optNextTrans.Text = "_In Next Transaction";
			optNextTrans.UseVisualStyleBackColor = false;
			// 
			// gbPrimaryItem
			// 
			gbPrimaryItem.AutoSize = true;
			gbPrimaryItem.Controls.Add(tableLayoutItems);
			gbPrimaryItem.Dock = System.Windows.Forms.DockStyle.Top;
			gbPrimaryItem.Location = new System.Drawing.Point(6, 20);
			gbPrimaryItem.Name = "gbPrimaryItem";
			gbPrimaryItem.Size = new System.Drawing.Size(784, 182);
			gbPrimaryItem.TabIndex = 0;
			gbPrimaryItem.TabStop = false;
			gbPrimaryItem.Text = "_Primary Item";
			// 
			// tableLayoutItems
			// 
			tableLayoutItems.AutoSize = true;
			tableLayoutItems.ColumnCount = 2;
			tableLayoutItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutItems.Controls.Add(tableLayoutItemsRight, 1, 1);
			tableLayoutItems.Controls.Add(optAnd, 0, 0);
			tableLayoutItems.Controls.Add(tableLayoutItemsLeft, 0, 1);
			tableLayoutItems.Controls.Add(optOr, 1, 0);
			tableLayoutItems.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutItems.Location = new System.Drawing.Point(3, 17);
			tableLayoutItems.Name = "tableLayoutItems";
			tableLayoutItems.RowCount = 2;
			tableLayoutItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItems.Size = new System.Drawing.Size(778, 162);
			tableLayoutItems.TabIndex = 0;
			// 
			// tableLayoutItemsRight
			// 
			tableLayoutItemsRight.AutoSize = true;
			tableLayoutItemsRight.ColumnCount = 3;
			tableLayoutItemsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutItemsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutItemsRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			tableLayoutItemsRight.Controls.Add(tableLayoutValue, 1, 0);
			tableLayoutItemsRight.Controls.Add(chkVoidNoSaleTransactions, 0, 4);
			tableLayoutItemsRight.Controls.Add(chkPOSRegister, 0, 3);
			tableLayoutItemsRight.Controls.Add(cmdLookupRegister, 2, 3);
			tableLayoutItemsRight.Controls.Add(cboCode, 1, 2);
			tableLayoutItemsRight.Controls.Add(chkValue, 0, 0);
			tableLayoutItemsRight.Controls.Add(txtRegister, 1, 3);
			tableLayoutItemsRight.Controls.Add(chkCode, 0, 2);
			tableLayoutItemsRight.Controls.Add(chkWholeDollarAmounts, 0, 1);
			tableLayoutItemsRight.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutItemsRight.Location = new System.Drawing.Point(389, 24);
			tableLayoutItemsRight.Margin = new System.Windows.Forms.Padding(0);
			tableLayoutItemsRight.Name = "tableLayoutItemsRight";
			tableLayoutItemsRight.RowCount = 5;
			tableLayoutItemsRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsRight.Size = new System.Drawing.Size(389, 133);
			tableLayoutItemsRight.TabIndex = 3;
			// 
			// tableLayoutValue
			// 
			tableLayoutValue.AutoSize = true;
			tableLayoutValue.ColumnCount = 3;
			tableLayoutItemsRight.SetColumnSpan(tableLayoutValue, 2);
			tableLayoutValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			tableLayoutValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			tableLayoutValue.Controls.Add(cboCompare, 0, 0);
			tableLayoutValue.Controls.Add(txtValue, 1, 0);
			tableLayoutValue.Controls.Add(txtValueMax, 2, 0);
			tableLayoutValue.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutValue.Location = new System.Drawing.Point(75, 0);
			tableLayoutValue.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			tableLayoutValue.Name = "tableLayoutValue";
			tableLayoutValue.RowCount = 1;
			tableLayoutValue.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutValue.Size = new System.Drawing.Size(311, 27);
			tableLayoutValue.TabIndex = 1;
			// 
			// cboCompare
			// 
			cboCompare.BackColor = System.Drawing.SystemColors.Window;
			cboCompare.Cursor = System.Windows.Forms.Cursors.Default;
			cboCompare.Dock = System.Windows.Forms.DockStyle.Fill;
			cboCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboCompare.ForeColor = System.Drawing.SystemColors.WindowText;
			cboCompare.Location = new System.Drawing.Point(3, 3);
			cboCompare.Name = "cboCompare";
			cboCompare.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboCompare.Size = new System.Drawing.Size(149, 21);
			cboCompare.TabIndex = 0;
			cboCompare.SelectedIndexChanged += CboCompare_SelectedIndexChanged;
			// 
			// txtValue
			// 
			txtValue.AcceptOnlyNumber = false;
			txtValue.AcceptsReturn = true;
			txtValue.AutoSelectAll = true;
			txtValue.BackColor = System.Drawing.SystemColors.Window;
			txtValue.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtValue.Dock = System.Windows.Forms.DockStyle.Fill;
			txtValue.ForeColor = System.Drawing.SystemColors.WindowText;
			txtValue.Location = new System.Drawing.Point(158, 3);
			txtValue.MaxLength = 12;
			txtValue.Name = "txtValue";
			txtValue.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtValue.Size = new System.Drawing.Size(71, 21);
			txtValue.TabIndex = 1;
			txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtValue.KeyPress += TxtValue_KeyPress;
			txtValue.Leave += TxtValue_Leave;
			// 
			// txtValueMax
			// 
			txtValueMax.AcceptOnlyNumber = false;
			txtValueMax.AcceptsReturn = true;
			txtValueMax.AutoSelectAll = true;
			txtValueMax.BackColor = System.Drawing.SystemColors.Window;
			txtValueMax.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtValueMax.Dock = System.Windows.Forms.DockStyle.Fill;
			txtValueMax.Enabled = false;
			txtValueMax.ForeColor = System.Drawing.SystemColors.WindowText;
			txtValueMax.Location = new System.Drawing.Point(235, 3);
			txtValueMax.MaxLength = 12;
			txtValueMax.Name = "txtValueMax";
			txtValueMax.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtValueMax.Size = new System.Drawing.Size(73, 21);
			txtValueMax.TabIndex = 2;
			txtValueMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtValueMax.KeyPress += TxtValueMax_KeyPress;
			txtValueMax.Leave += TxtValue_Leave;
			// 
			// chkVoidNoSaleTransactions
			// 
			chkVoidNoSaleTransactions.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkVoidNoSaleTransactions.AutoSize = true;
			chkVoidNoSaleTransactions.BackColor = System.Drawing.SystemColors.Control;
			tableLayoutItemsRight.SetColumnSpan(chkVoidNoSaleTransactions, 3);
			chkVoidNoSaleTransactions.Cursor = System.Windows.Forms.Cursors.Default;
			chkVoidNoSaleTransactions.ForeColor = System.Drawing.SystemColors.ControlText;
			chkVoidNoSaleTransactions.Location = new System.Drawing.Point(3, 113);
			chkVoidNoSaleTransactions.Name = "chkVoidNoSaleTransactions";
			chkVoidNoSaleTransactions.RightToLeft = System.Windows.Forms.RightToLeft.No;
			chkVoidNoSaleTransactions.Size = new System.Drawing.Size(171, 17);
			chkVoidNoSaleTransactions.TabIndex = 8;
			chkVoidNoSaleTransactions.Text = "Void And No Sale Transactions";
			chkVoidNoSaleTransactions.UseVisualStyleBackColor = false;
			chkVoidNoSaleTransactions.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// chkPOSRegister
			// 
			chkPOSRegister.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkPOSRegister.AutoSize = true;
			chkPOSRegister.Location = new System.Drawing.Point(3, 87);
			chkPOSRegister.Name = "chkPOSRegister";
			chkPOSRegister.Size = new System.Drawing.Size(66, 17);
			chkPOSRegister.TabIndex = 5;
			chkPOSRegister.Text = "Register";
			chkPOSRegister.UseVisualStyleBackColor = true;
			chkPOSRegister.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// cmdLookupRegister
			// 
			cmdLookupRegister.AutoSize = true;
			cmdLookupRegister.BackColor = System.Drawing.SystemColors.Control;
			cmdLookupRegister.Cursor = System.Windows.Forms.Cursors.Default;
			cmdLookupRegister.FlatStyle = System.Windows.Forms.FlatStyle.System;
			cmdLookupRegister.ForeColor = System.Drawing.SystemColors.ControlText;
			cmdLookupRegister.Location = new System.Drawing.Point(274, 84);
			cmdLookupRegister.Name = "cmdLookupRegister";
			cmdLookupRegister.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cmdLookupRegister.Size = new System.Drawing.Size(112, 23);
			cmdLookupRegister.TabIndex = 7;
			cmdLookupRegister.Text = "Lookup Register";
			cmdLookupRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdLookupRegister.UseVisualStyleBackColor = false;
			cmdLookupRegister.Click += CmdLookupRegister_Click;
			// 
			// cboCode
			// 
			cboCode.BackColor = System.Drawing.SystemColors.Window;
			tableLayoutItemsRight.SetColumnSpan(cboCode, 2);
			cboCode.Cursor = System.Windows.Forms.Cursors.Default;
			cboCode.Dock = System.Windows.Forms.DockStyle.Fill;
			cboCode.ForeColor = System.Drawing.SystemColors.WindowText;
			cboCode.Location = new System.Drawing.Point(75, 56);
			cboCode.MaxLength = 20;
			cboCode.Name = "cboCode";
			cboCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboCode.SelectedIndex = -1;
			cboCode.Size = new System.Drawing.Size(311, 22);
			cboCode.TabIndex = 4;
			// 
			// chkValue
			// 
			chkValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkValue.AutoSize = true;
			chkValue.Location = new System.Drawing.Point(3, 6);
			chkValue.Name = "chkValue";
			chkValue.Size = new System.Drawing.Size(52, 17);
			chkValue.TabIndex = 0;
			chkValue.Text = "Value";
			chkValue.UseVisualStyleBackColor = true;
			chkValue.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// txtRegister
			// 
			txtRegister.AcceptOnlyNumber = true;
			txtRegister.AcceptsReturn = true;
			txtRegister.AutoSelectAll = true;
			txtRegister.BackColor = System.Drawing.SystemColors.Window;
			txtRegister.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtRegister.Dock = System.Windows.Forms.DockStyle.Fill;
			txtRegister.ForeColor = System.Drawing.SystemColors.WindowText;
			txtRegister.Location = new System.Drawing.Point(75, 84);
			txtRegister.MaxLength = 5;
			txtRegister.Name = "txtRegister";
			txtRegister.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtRegister.Size = new System.Drawing.Size(193, 21);
			txtRegister.TabIndex = 6;
			txtRegister.Validating += TxtRegister_Validating;
			// 
			// chkCode
			// 
			chkCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkCode.AutoSize = true;
			chkCode.Location = new System.Drawing.Point(3, 58);
			chkCode.Name = "chkCode";
			chkCode.Size = new System.Drawing.Size(51, 17);
			chkCode.TabIndex = 3;
			chkCode.Text = "Code";
			chkCode.UseVisualStyleBackColor = true;
			chkCode.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// chkWholeDollarAmounts
			// 
			chkWholeDollarAmounts.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkWholeDollarAmounts.AutoSize = true;
			chkWholeDollarAmounts.BackColor = System.Drawing.SystemColors.Control;
			tableLayoutItemsRight.SetColumnSpan(chkWholeDollarAmounts, 3);
			chkWholeDollarAmounts.Cursor = System.Windows.Forms.Cursors.Default;
			chkWholeDollarAmounts.ForeColor = System.Drawing.SystemColors.ControlText;
			chkWholeDollarAmounts.Location = new System.Drawing.Point(3, 33);
			chkWholeDollarAmounts.Name = "chkWholeDollarAmounts";
			chkWholeDollarAmounts.RightToLeft = System.Windows.Forms.RightToLeft.No;
			chkWholeDollarAmounts.Size = new System.Drawing.Size(131, 17);
			chkWholeDollarAmounts.TabIndex = 2;
			chkWholeDollarAmounts.Text = "Whole Dollar Amounts";
			chkWholeDollarAmounts.UseVisualStyleBackColor = false;
			// 
			// optAnd
			// 
			optAnd.Anchor = System.Windows.Forms.AnchorStyles.Right;
			optAnd.AutoSize = true;
			optAnd.BackColor = System.Drawing.SystemColors.Control;
			optAnd.Cursor = System.Windows.Forms.Cursors.Default;
			optAnd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			optAnd.ForeColor = System.Drawing.SystemColors.ControlText;
			optAnd.Location = new System.Drawing.Point(334, 3);
			optAnd.Name = "optAnd";
			optAnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			optAnd.Size = new System.Drawing.Size(52, 18);
			optAnd.TabIndex = 0;
			optAnd.TabStop = true;
			optAnd.Text = "AND";
			optAnd.UseVisualStyleBackColor = false;
			// 
			// tableLayoutItemsLeft
			// 
			tableLayoutItemsLeft.AutoSize = true;
			tableLayoutItemsLeft.ColumnCount = 3;
			tableLayoutItemsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutItemsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutItemsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			tableLayoutItemsLeft.Controls.Add(chkItem, 0, 0);
			tableLayoutItemsLeft.Controls.Add(chkCaseSensitive, 1, 1);
			tableLayoutItemsLeft.Controls.Add(cboQuantityCompare, 1, 2);
			tableLayoutItemsLeft.Controls.Add(chkPOSTerminal, 0, 4);
			tableLayoutItemsLeft.Controls.Add(txtQuantity, 2, 2);
			tableLayoutItemsLeft.Controls.Add(txtTerminal, 1, 4);
			tableLayoutItemsLeft.Controls.Add(chkCashier, 0, 3);
			tableLayoutItemsLeft.Controls.Add(chkQuantity, 0, 2);
			tableLayoutItemsLeft.Controls.Add(txtCashier, 1, 3);
			tableLayoutItemsLeft.Controls.Add(cboItem, 1, 0);
			tableLayoutItemsLeft.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutItemsLeft.Location = new System.Drawing.Point(3, 27);
			tableLayoutItemsLeft.Name = "tableLayoutItemsLeft";
			tableLayoutItemsLeft.RowCount = 5;
			tableLayoutItemsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutItemsLeft.Size = new System.Drawing.Size(383, 132);
			tableLayoutItemsLeft.TabIndex = 2;
			// 
			// chkItem
			// 
			chkItem.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkItem.AutoSize = true;
			chkItem.Location = new System.Drawing.Point(3, 5);
			chkItem.Name = "chkItem";
			chkItem.Size = new System.Drawing.Size(48, 17);
			chkItem.TabIndex = 0;
			chkItem.Text = "Item";
			chkItem.UseVisualStyleBackColor = true;
			chkItem.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// chkCaseSensitive
			// 
			chkCaseSensitive.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkCaseSensitive.AutoSize = true;
			tableLayoutItemsLeft.SetColumnSpan(chkCaseSensitive, 2);
			chkCaseSensitive.Location = new System.Drawing.Point(77, 31);
			chkCaseSensitive.Name = "chkCaseSensitive";
			chkCaseSensitive.Size = new System.Drawing.Size(96, 17);
			chkCaseSensitive.TabIndex = 2;
			chkCaseSensitive.Text = "Case Sensitive";
			chkCaseSensitive.UseVisualStyleBackColor = true;
			// 
			// cboQuantityCompare
			// 
			cboQuantityCompare.BackColor = System.Drawing.SystemColors.Window;
			cboQuantityCompare.Cursor = System.Windows.Forms.Cursors.Default;
			cboQuantityCompare.Dock = System.Windows.Forms.DockStyle.Fill;
			cboQuantityCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboQuantityCompare.ForeColor = System.Drawing.SystemColors.WindowText;
			cboQuantityCompare.Location = new System.Drawing.Point(77, 54);
			cboQuantityCompare.Name = "cboQuantityCompare";
			cboQuantityCompare.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboQuantityCompare.Size = new System.Drawing.Size(215, 21);
			cboQuantityCompare.TabIndex = 4;
			cboQuantityCompare.SelectedIndexChanged += CboQuantityCompare_SelectedIndexChanged;
			// 
			// chkPOSTerminal
			// 
			chkPOSTerminal.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkPOSTerminal.AutoSize = true;
			chkPOSTerminal.Location = new System.Drawing.Point(3, 110);
			chkPOSTerminal.Name = "chkPOSTerminal";
			chkPOSTerminal.Size = new System.Drawing.Size(66, 17);
			chkPOSTerminal.TabIndex = 8;
			chkPOSTerminal.Text = "Terminal";
			chkPOSTerminal.UseVisualStyleBackColor = true;
			chkPOSTerminal.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// txtQuantity
			// 
			txtQuantity.AcceptOnlyNumber = false;
			txtQuantity.AcceptsReturn = true;
			txtQuantity.AutoSelectAll = true;
			txtQuantity.BackColor = System.Drawing.SystemColors.Window;
			txtQuantity.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtQuantity.Dock = System.Windows.Forms.DockStyle.Fill;
			txtQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
			txtQuantity.Location = new System.Drawing.Point(298, 54);
			txtQuantity.MaxLength = 6;
			txtQuantity.Name = "txtQuantity";
			txtQuantity.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtQuantity.Size = new System.Drawing.Size(82, 21);
			txtQuantity.TabIndex = 5;
			txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			txtQuantity.KeyPress += TxtQuantity_KeyPress;
			txtQuantity.Validating += TxtQuantity_Validating;
			// 
			// txtTerminal
			// 
			txtTerminal.AcceptOnlyNumber = true;
			txtTerminal.AcceptsReturn = true;
			txtTerminal.AutoSelectAll = true;
			txtTerminal.BackColor = System.Drawing.SystemColors.Window;
			tableLayoutItemsLeft.SetColumnSpan(txtTerminal, 2);
			txtTerminal.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
			txtTerminal.ForeColor = System.Drawing.SystemColors.WindowText;
			txtTerminal.Location = new System.Drawing.Point(77, 108);
			txtTerminal.MaxLength = 5;
			txtTerminal.Name = "txtTerminal";
			txtTerminal.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtTerminal.Size = new System.Drawing.Size(303, 21);
			txtTerminal.TabIndex = 9;
			// 
			// chkCashier
			// 
			chkCashier.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkCashier.AutoSize = true;
			chkCashier.Location = new System.Drawing.Point(3, 83);
			chkCashier.Name = "chkCashier";
			chkCashier.Size = new System.Drawing.Size(62, 17);
			chkCashier.TabIndex = 6;
			chkCashier.Text = "Cashier";
			chkCashier.UseVisualStyleBackColor = true;
			chkCashier.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// chkQuantity
			// 
			chkQuantity.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkQuantity.AutoSize = true;
			chkQuantity.Location = new System.Drawing.Point(3, 56);
			chkQuantity.Name = "chkQuantity";
			chkQuantity.Size = new System.Drawing.Size(68, 17);
			chkQuantity.TabIndex = 3;
			chkQuantity.Text = "Quantity";
			chkQuantity.UseVisualStyleBackColor = true;
			chkQuantity.CheckedChanged += ChkBox_CheckedChanged;
			// 
			// txtCashier
			// 
			txtCashier.AcceptOnlyNumber = false;
			txtCashier.AcceptsReturn = true;
			txtCashier.AutoSelectAll = true;
			txtCashier.BackColor = System.Drawing.SystemColors.Window;
			tableLayoutItemsLeft.SetColumnSpan(txtCashier, 2);
			txtCashier.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtCashier.Dock = System.Windows.Forms.DockStyle.Fill;
			txtCashier.ForeColor = System.Drawing.SystemColors.WindowText;
			txtCashier.Location = new System.Drawing.Point(77, 81);
			txtCashier.MaxLength = 50;
			txtCashier.Name = "txtCashier";
			txtCashier.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtCashier.Size = new System.Drawing.Size(303, 21);
			txtCashier.TabIndex = 7;
			// 
			// cboItem
			// 
			cboItem.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			cboItem.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			cboItem.BackColor = System.Drawing.SystemColors.Window;
			tableLayoutItemsLeft.SetColumnSpan(cboItem, 2);
			cboItem.Cursor = System.Windows.Forms.Cursors.Default;
			cboItem.Dock = System.Windows.Forms.DockStyle.Fill;
			cboItem.ForeColor = System.Drawing.SystemColors.WindowText;
			cboItem.Location = new System.Drawing.Point(77, 3);
			cboItem.MaxLength = 32767;
			cboItem.Name = "cboItem";
			cboItem.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboItem.SelectedIndex = -1;
			cboItem.Size = new System.Drawing.Size(303, 22);
			cboItem.Sorted = true;
			cboItem.TabIndex = 1;
			cboItem.DropDown += CboItem_DropDown;
			cboItem.DropDownClosed += CboItem_DropDownClosed;
			// 
			// optOr
			// 
			optOr.Anchor = System.Windows.Forms.AnchorStyles.Left;
			optOr.AutoSize = true;
			optOr.BackColor = System.Drawing.SystemColors.Control;
			optOr.Cursor = System.Windows.Forms.Cursors.Default;
			optOr.FlatStyle = System.Windows.Forms.FlatStyle.System;
			optOr.ForeColor = System.Drawing.SystemColors.ControlText;
			optOr.Location = new System.Drawing.Point(392, 3);
			optOr.Name = "optOr";
			optOr.RightToLeft = System.Windows.Forms.RightToLeft.No;
			optOr.Size = new System.Drawing.Size(46, 18);
			optOr.TabIndex = 1;
			optOr.TabStop = true;
			optOr.Text = "OR";
			optOr.UseVisualStyleBackColor = false;
			// 
			// _sstOption_TabPage1
			// 
			_sstOption_TabPage1.Controls.Add(lblVPOSLicense);
			_sstOption_TabPage1.Controls.Add(fraExceptionQuery);
			_sstOption_TabPage1.ImageIndex = 2;
			_sstOption_TabPage1.Location = new System.Drawing.Point(4, 22);
			_sstOption_TabPage1.Name = "_sstOption_TabPage1";
			_sstOption_TabPage1.Padding = new System.Windows.Forms.Padding(3);
			_sstOption_TabPage1.Size = new System.Drawing.Size(808, 379);
			_sstOption_TabPage1.TabIndex = 1;
			_sstOption_TabPage1.Text = "Predefine Exception Query";
			// 
			// lblVPOSLicense
			// 
			lblVPOSLicense.AutoSize = true;
			lblVPOSLicense.Location = new System.Drawing.Point(6, 53);
			lblVPOSLicense.Name = "lblVPOSLicense";
			lblVPOSLicense.Size = new System.Drawing.Size(227, 13);
			lblVPOSLicense.TabIndex = 3;
			lblVPOSLicense.Text = "_V-POS license is required to use this feature.";
			lblVPOSLicense.Visible = false;
			// 
			// fraExceptionQuery
			// 
			fraExceptionQuery.AutoSize = true;
			fraExceptionQuery.Controls.Add(tableLayoutPanel3);
			fraExceptionQuery.Dock = System.Windows.Forms.DockStyle.Top;
			fraExceptionQuery.Location = new System.Drawing.Point(3, 3);
			fraExceptionQuery.Name = "fraExceptionQuery";
			fraExceptionQuery.Size = new System.Drawing.Size(802, 47);
			fraExceptionQuery.TabIndex = 2;
			fraExceptionQuery.TabStop = false;
			fraExceptionQuery.Text = "Predefined Exceptions";
			// 
			// tableLayoutPanel3
			// 
			tableLayoutPanel3.AutoSize = true;
			tableLayoutPanel3.ColumnCount = 2;
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel3.Controls.Add(cboExceptionQueries, 0, 0);
			tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 1;
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			tableLayoutPanel3.Size = new System.Drawing.Size(796, 27);
			tableLayoutPanel3.TabIndex = 3;
			// 
			// cboExceptionQueries
			// 
			cboExceptionQueries.BackColor = System.Drawing.SystemColors.Window;
			cboExceptionQueries.Cursor = System.Windows.Forms.Cursors.Default;
			cboExceptionQueries.Dock = System.Windows.Forms.DockStyle.Fill;
			cboExceptionQueries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboExceptionQueries.ForeColor = System.Drawing.SystemColors.WindowText;
			cboExceptionQueries.Location = new System.Drawing.Point(3, 3);
			cboExceptionQueries.Name = "cboExceptionQueries";
			cboExceptionQueries.RightToLeft = System.Windows.Forms.RightToLeft.No;
			cboExceptionQueries.Size = new System.Drawing.Size(392, 21);
			cboExceptionQueries.TabIndex = 26;
			// 
			// _sstOption_TabPage2
			// 
			_sstOption_TabPage2.Controls.Add(fraSearchReceipt);
			_sstOption_TabPage2.ImageIndex = 1;
			_sstOption_TabPage2.Location = new System.Drawing.Point(4, 22);
			_sstOption_TabPage2.Name = "_sstOption_TabPage2";
			_sstOption_TabPage2.Padding = new System.Windows.Forms.Padding(3);
			_sstOption_TabPage2.Size = new System.Drawing.Size(808, 379);
			_sstOption_TabPage2.TabIndex = 2;
			_sstOption_TabPage2.Text = "Search for Receipt";
			// 
			// fraSearchReceipt
			// 
			fraSearchReceipt.AutoSize = true;
			fraSearchReceipt.Controls.Add(tableLayoutPanel5);
			fraSearchReceipt.Dock = System.Windows.Forms.DockStyle.Top;
			fraSearchReceipt.Location = new System.Drawing.Point(3, 3);
			fraSearchReceipt.Name = "fraSearchReceipt";
			fraSearchReceipt.Size = new System.Drawing.Size(802, 77);
			fraSearchReceipt.TabIndex = 1;
			fraSearchReceipt.TabStop = false;
			fraSearchReceipt.Text = "Search for Transaction by Receipt";
			// 
			// tableLayoutPanel5
			// 
			tableLayoutPanel5.AutoSize = true;
			tableLayoutPanel5.ColumnCount = 2;
			tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel5.Controls.Add(tableLayoutPanel4, 0, 0);
			tableLayoutPanel5.Controls.Add(chkIgnoreDateTimeRange, 1, 0);
			tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel5.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel5.Name = "tableLayoutPanel5";
			tableLayoutPanel5.RowCount = 2;
			tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel5.Size = new System.Drawing.Size(796, 57);
			tableLayoutPanel5.TabIndex = 0;
			// 
			// tableLayoutPanel4
			// 
			tableLayoutPanel4.AutoSize = true;
			tableLayoutPanel4.ColumnCount = 2;
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel4.Controls.Add(lblReceipt, 0, 0);
			tableLayoutPanel4.Controls.Add(txtPOSidx, 1, 1);
			tableLayoutPanel4.Controls.Add(lblPOSidx, 0, 1);
			tableLayoutPanel4.Controls.Add(txtReceipt, 1, 0);
			tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel4.Location = new System.Drawing.Point(3, 0);
			tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 3;
			tableLayoutPanel5.SetRowSpan(tableLayoutPanel4, 2);
			tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel4.Size = new System.Drawing.Size(392, 54);
			tableLayoutPanel4.TabIndex = 2;
			// 
			// lblReceipt
			// 
			lblReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblReceipt.AutoSize = true;
			lblReceipt.BackColor = System.Drawing.SystemColors.Control;
			lblReceipt.Cursor = System.Windows.Forms.Cursors.Default;
			lblReceipt.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblReceipt.ForeColor = System.Drawing.SystemColors.ControlText;
			lblReceipt.Location = new System.Drawing.Point(3, 7);
			lblReceipt.Name = "lblReceipt";
			lblReceipt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblReceipt.Size = new System.Drawing.Size(47, 13);
			lblReceipt.TabIndex = 25;
			lblReceipt.Text = "Receipt:";
			// 
			// txtPOSidx
			// 
			txtPOSidx.AcceptOnlyNumber = true;
			txtPOSidx.AcceptsReturn = true;
			txtPOSidx.AutoSelectAll = true;
			txtPOSidx.BackColor = System.Drawing.SystemColors.Window;
			txtPOSidx.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtPOSidx.Dock = System.Windows.Forms.DockStyle.Fill;
			txtPOSidx.ForeColor = System.Drawing.SystemColors.WindowText;
			txtPOSidx.Location = new System.Drawing.Point(56, 30);
			txtPOSidx.MaxLength = 19;
			txtPOSidx.Name = "txtPOSidx";
			txtPOSidx.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtPOSidx.Size = new System.Drawing.Size(333, 21);
			txtPOSidx.TabIndex = 22;
			txtPOSidx.TextChanged += TxtPOSidx_TextChanged;
			// 
			// lblPOSidx
			// 
			lblPOSidx.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblPOSidx.AutoSize = true;
			lblPOSidx.BackColor = System.Drawing.SystemColors.Control;
			lblPOSidx.Cursor = System.Windows.Forms.Cursors.Default;
			lblPOSidx.FlatStyle = System.Windows.Forms.FlatStyle.System;
			lblPOSidx.ForeColor = System.Drawing.SystemColors.ControlText;
			lblPOSidx.Location = new System.Drawing.Point(3, 34);
			lblPOSidx.Name = "lblPOSidx";
			lblPOSidx.RightToLeft = System.Windows.Forms.RightToLeft.No;
			lblPOSidx.Size = new System.Drawing.Size(23, 13);
			lblPOSidx.TabIndex = 24;
			lblPOSidx.Text = "Idx";
			// 
			// txtReceipt
			// 
			txtReceipt.AcceptOnlyNumber = false;
			txtReceipt.AcceptsReturn = true;
			txtReceipt.AutoSelectAll = true;
			txtReceipt.BackColor = System.Drawing.SystemColors.Window;
			txtReceipt.Cursor = System.Windows.Forms.Cursors.IBeam;
			txtReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
			txtReceipt.ForeColor = System.Drawing.SystemColors.WindowText;
			txtReceipt.Location = new System.Drawing.Point(56, 3);
			txtReceipt.MaxLength = 20;
			txtReceipt.Name = "txtReceipt";
			txtReceipt.RightToLeft = System.Windows.Forms.RightToLeft.No;
			txtReceipt.Size = new System.Drawing.Size(333, 21);
			txtReceipt.TabIndex = 23;
			txtReceipt.TextChanged += TxtReceipt_TextChanged;
			// 
			// chkIgnoreDateTimeRange
			// 
			chkIgnoreDateTimeRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
			chkIgnoreDateTimeRange.AutoSize = true;
			chkIgnoreDateTimeRange.Location = new System.Drawing.Point(401, 3);
			chkIgnoreDateTimeRange.Name = "chkIgnoreDateTimeRange";
			chkIgnoreDateTimeRange.Size = new System.Drawing.Size(143, 17);
			chkIgnoreDateTimeRange.TabIndex = 26;
			chkIgnoreDateTimeRange.Text = "Ignore Date Time Range";
			chkIgnoreDateTimeRange.UseVisualStyleBackColor = true;
			chkIgnoreDateTimeRange.CheckedChanged += ChkIgnoreDateTimeRange_CheckedChanged;
			// 
			// tableLayoutTimeframe
			// 
			tableLayoutTimeframe.AutoSize = true;
			tableLayoutTimeframe.ColumnCount = 10;
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutTimeframe.Controls.Add(cboQuickSearch, 9, 0);
			tableLayoutTimeframe.Controls.Add(lblTimeframe, 0, 0);
			tableLayoutTimeframe.Controls.Add(lblQuickSearch, 8, 0);
			tableLayoutTimeframe.Controls.Add(dtpToTime, 6, 0);
			tableLayoutTimeframe.Controls.Add(lblFrom, 1, 0);
			tableLayoutTimeframe.Controls.Add(dtpFromDate, 2, 0);
			tableLayoutTimeframe.Controls.Add(dtpToDate, 5, 0);
			tableLayoutTimeframe.Controls.Add(dtpFromTime, 3, 0);
			tableLayoutTimeframe.Controls.Add(lblTo, 4, 0);
			tableLayoutTimeframe.Dock = System.Windows.Forms.DockStyle.Top;
			tableLayoutTimeframe.Location = new System.Drawing.Point(3, 17);
			tableLayoutTimeframe.Name = "tableLayoutTimeframe";
			tableLayoutTimeframe.RowCount = 1;
			tableLayoutTimeframe.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutTimeframe.Size = new System.Drawing.Size(816, 30);
			tableLayoutTimeframe.TabIndex = 0;

			// 
			// frmVPOSReport
			// 
			AcceptButton = cmdRunReport;
			AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			BackColor = System.Drawing.SystemColors.Control;
			CancelButton = cmdReset;
			ClientSize = new System.Drawing.Size(838, 498);
			Controls.Add(gbSearchCriteria);
			Cursor = System.Windows.Forms.Cursors.Default;
			Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			Location = new System.Drawing.Point(-738, 377);
			MaximizeBox = false;
			MinimumSize = new System.Drawing.Size(800, 39);
			Name = "frmVPOSReport";
			Padding = new System.Windows.Forms.Padding(8);
			RightToLeft = System.Windows.Forms.RightToLeft.No;
			Text = "POS Reports";
			Closing += FrmVPOSReport_Closed;
			Load += FrmVPOSReport_Load;
			Paint += FrmVPOSReport_Paint;
			gbSearchCriteria.ResumeLayout(false);
			gbSearchCriteria.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			flowLayoutPanel2.ResumeLayout(false);
			flowLayoutPanel2.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			sstOption.ResumeLayout(false);
			_sstOption_TabPage0.ResumeLayout(false);
			_sstOption_TabPage0.PerformLayout();
			tableLayoutManual.ResumeLayout(false);
			tableLayoutManual.PerformLayout();
			panelVAFilter.ResumeLayout(false);
			panelVAFilter.PerformLayout();
			gbCustomSearch.ResumeLayout(false);
			gbCustomSearch.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			fraSearchItem.ResumeLayout(false);
			fraSearchItem.PerformLayout();
			gbSecondaryItem.ResumeLayout(false);
			gbSecondaryItem.PerformLayout();
			tableLayoutPanel6.ResumeLayout(false);
			tableLayoutPanel6.PerformLayout();
			tableLayoutSecondaryLeft.ResumeLayout(false);
			tableLayoutSecondaryLeft.PerformLayout();
			tableLayoutSecondaryRight.ResumeLayout(false);
			tableLayoutSecondaryRight.PerformLayout();
			gbPrimaryItem.ResumeLayout(false);
			gbPrimaryItem.PerformLayout();
			tableLayoutItems.ResumeLayout(false);
			tableLayoutItems.PerformLayout();
			tableLayoutItemsRight.ResumeLayout(false);
			tableLayoutItemsRight.PerformLayout();
			tableLayoutValue.ResumeLayout(false);
			tableLayoutValue.PerformLayout();
			tableLayoutItemsLeft.ResumeLayout(false);
			tableLayoutItemsLeft.PerformLayout();
			_sstOption_TabPage1.ResumeLayout(false);
			_sstOption_TabPage1.PerformLayout();
			fraExceptionQuery.ResumeLayout(false);
			fraExceptionQuery.PerformLayout();
			tableLayoutPanel3.ResumeLayout(false);
			_sstOption_TabPage2.ResumeLayout(false);
			_sstOption_TabPage2.PerformLayout();
			fraSearchReceipt.ResumeLayout(false);
			fraSearchReceipt.PerformLayout();
			tableLayoutPanel5.ResumeLayout(false);
			tableLayoutPanel5.PerformLayout();
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			tableLayoutTimeframe.ResumeLayout(false);
			tableLayoutTimeframe.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}
	}
}
