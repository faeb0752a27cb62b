namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSExceptionSettings
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainTabControl = new Vigil.Gui.Ctrl.VigilTabControl();
            this.mainTabs_ExceptionCriteria = new System.Windows.Forms.TabPage();
            this.mainTabs_EmailAlerts = new System.Windows.Forms.TabPage();
            this.gbDescription = new System.Windows.Forms.GroupBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new Vigil.Gui.Ctrl.VigilTextBox();
            this.chkAlertEnabled = new System.Windows.Forms.CheckBox();
            this.chkDisplayInReportPredefinedExceptionsList = new System.Windows.Forms.CheckBox();
            this.chkServerAlarm = new System.Windows.Forms.CheckBox();
            this.lblAlarmPriority = new System.Windows.Forms.Label();
            this.cmbAlarmPriority = new Vigil.Gui.Ctrl.VigilComboBox();
            this.gbEventTime = new System.Windows.Forms.GroupBox();
            this.optAllTheTime = new System.Windows.Forms.RadioButton();
            this.optTimeFilter = new System.Windows.Forms.RadioButton();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.fraExceptionCriteria = new System.Windows.Forms.GroupBox();
            this.filterTabControl = new Vigil.Gui.Ctrl.VigilTabControl();
            this.filterTabs_SaleATM = new System.Windows.Forms.TabPage();
            this.filterTabs_Video = new System.Windows.Forms.TabPage();
            this.gbPrimaryItem = new System.Windows.Forms.GroupBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.cboItem = new Vigil.Gui.Controls.VigilEditableComboBox();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.lblFilterMethod = new System.Windows.Forms.Label();
            this.optAnd = new System.Windows.Forms.RadioButton();
            this.optOr = new System.Windows.Forms.RadioButton();
            this.lblValue = new System.Windows.Forms.Label();
            this.cboValueCompare = new Vigil.Gui.Ctrl.VigilComboBox();
            this.txtValue = new Vigil.Gui.Ctrl.VigilTextBox();
            this.txtValueMax = new Vigil.Gui.Ctrl.VigilTextBox();
            this.chkWholeDollarAmounts = new System.Windows.Forms.CheckBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.cboQuantityCompare = new Vigil.Gui.Ctrl.VigilComboBox();
            this.txtQuantity = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cboCode = new Vigil.Gui.Controls.VigilEditableComboBox();
            this.lblCashier = new System.Windows.Forms.Label();
            this.txtCashier = new Vigil.Gui.Ctrl.VigilTextBox();
            this.lblPOSRegister = new System.Windows.Forms.Label();
            this.txtRegister = new Vigil.Gui.Ctrl.VigilTextBox();
            this.cmdLookupRegister = new System.Windows.Forms.Button();
            this.lblTerminal = new System.Windows.Forms.Label();
            this.txtTerminal = new Vigil.Gui.Ctrl.VigilTextBox();
            this.chkVoidNoSaleTransactions = new System.Windows.Forms.CheckBox();
            this.gbSecondaryItem = new System.Windows.Forms.GroupBox();
            this.lblItem2 = new System.Windows.Forms.Label();
            this.cboItem2 = new Vigil.Gui.Controls.VigilEditableComboBox();
            this.optSameTrans = new System.Windows.Forms.RadioButton();
            this.optNextTrans = new System.Windows.Forms.RadioButton();
            this.VAFilter = new VAFilter();
            this.fraEmailAlerts = new System.Windows.Forms.GroupBox();
            this.chkScheduledAlert = new System.Windows.Forms.CheckBox();
            this.gbEmailType = new System.Windows.Forms.GroupBox();
            this.optPlainText = new System.Windows.Forms.RadioButton();
            this.optHTML = new System.Windows.Forms.RadioButton();
            this.gbEmailFrequency = new System.Windows.Forms.GroupBox();
            this.lblLapse = new System.Windows.Forms.Label();
            this.nudPeriod = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.cboPeriodType = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkSpecificDay = new System.Windows.Forms.CheckBox();
            this.cboSpecificDay = new Vigil.Gui.Ctrl.VigilComboBox();
            this.chkSpecificHour = new System.Windows.Forms.CheckBox();
            this.dtpSpecificHour = new System.Windows.Forms.DateTimePicker();
            this.chkExceptionThreshold = new System.Windows.Forms.CheckBox();
            this.nudExceptionThreshold = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.tabEmails = new Vigil.Gui.Ctrl.VigilTabControl();
            this.tabTo = new System.Windows.Forms.TabPage();
            this.tabCC = new System.Windows.Forms.TabPage();
            this.tabBCC = new System.Windows.Forms.TabPage();
            this.tbrEmails = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addTo = new System.Windows.Forms.ToolStripButton();
            this.editTo = new System.Windows.Forms.ToolStripButton();
            this.deleteTo = new System.Windows.Forms.ToolStripButton();
            this.lvwTo = new Vigil.Gui.Controls.VigilListView();
            this.colTo = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addCC = new System.Windows.Forms.ToolStripButton();
            this.editCC = new System.Windows.Forms.ToolStripButton();
            this.deleteCC = new System.Windows.Forms.ToolStripButton();
            this.lvwCC = new Vigil.Gui.Controls.VigilListView();
            this.colCC = new System.Windows.Forms.ColumnHeader();
            this.toolStrip2 = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addBCC = new System.Windows.Forms.ToolStripButton();
            this.editBCC = new System.Windows.Forms.ToolStripButton();
            this.deleteBCC = new System.Windows.Forms.ToolStripButton();
            this.lvwBCC = new Vigil.Gui.Controls.VigilListView();
            this.colBCC = new System.Windows.Forms.ColumnHeader();
            this.lblEmailNote = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.ilsEmailAlerts = new System.Windows.Forms.ImageList(this.components);
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.mainTabControl.SuspendLayout();
            this.mainTabs_ExceptionCriteria.SuspendLayout();
            this.gbDescription.SuspendLayout();
            this.gbEventTime.SuspendLayout();
            this.fraExceptionCriteria.SuspendLayout();
            this.filterTabControl.SuspendLayout();
            this.filterTabs_SaleATM.SuspendLayout();
            this.gbPrimaryItem.SuspendLayout();
            this.gbSecondaryItem.SuspendLayout();
            this.mainTabs_EmailAlerts.SuspendLayout();
            this.fraEmailAlerts.SuspendLayout();
            this.gbEmailType.SuspendLayout();
            this.gbEmailFrequency.SuspendLayout();
            this.tabEmails.SuspendLayout();
            this.SuspendLayout();
            //
            // gbDescription
            //
            this.gbDescription.Location = new System.Drawing.Point(6, 6);
            this.gbDescription.Name = "gbDescription";
            this.gbDescription.Size = new System.Drawing.Size(516, 108);
            this.gbDescription.TabIndex = 0;
            this.gbDescription.Text = "_Description";
            //
            // lblDescription
            //
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(10, 22);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "_Description:";
            //
            // txtDescription
            //
            this.txtDescription.MaxLength = 100;
            this.txtDescription.Location = new System.Drawing.Point(130, 19);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(374, 20);
            this.txtDescription.TabIndex = 2;
            this.txtDescription.TextChanged += new System.EventHandler(this.TxtDescription_TextChanged);
            //
            // chkAlertEnabled
            //
            this.chkAlertEnabled.AutoSize = true;
            this.chkAlertEnabled.Location = new System.Drawing.Point(10, 48);
            this.chkAlertEnabled.Name = "chkAlertEnabled";
            this.chkAlertEnabled.TabIndex = 3;
            this.chkAlertEnabled.Text = "_Show in events window";
            this.chkAlertEnabled.CheckedChanged += new System.EventHandler(this.ChkAlertEnabled_CheckedChanged);
            //
            // chkDisplayInReportPredefinedExceptionsList
            //
            this.chkDisplayInReportPredefinedExceptionsList.AutoSize = false;
            this.chkDisplayInReportPredefinedExceptionsList.Location = new System.Drawing.Point(250, 46);
            this.chkDisplayInReportPredefinedExceptionsList.Name = "chkDisplayInReportPredefinedExceptionsList";
            this.chkDisplayInReportPredefinedExceptionsList.Size = new System.Drawing.Size(254, 30);
            this.chkDisplayInReportPredefinedExceptionsList.TabIndex = 4;
            this.chkDisplayInReportPredefinedExceptionsList.Text = "_Display in the report list";
            //
            // chkServerAlarm
            //
            this.chkServerAlarm.AutoSize = true;
            this.chkServerAlarm.Location = new System.Drawing.Point(10, 80);
            this.chkServerAlarm.Name = "chkServerAlarm";
            this.chkServerAlarm.TabIndex = 5;
            this.chkServerAlarm.Text = "_Trigger alarm";
            this.chkServerAlarm.CheckedChanged += new System.EventHandler(this.ChkServerAlarm_CheckedChanged);
            //
            // lblAlarmPriority
            //
            this.lblAlarmPriority.AutoSize = true;
            this.lblAlarmPriority.Location = new System.Drawing.Point(250, 83);
            this.lblAlarmPriority.Name = "lblAlarmPriority";
            this.lblAlarmPriority.TabIndex = 6;
            this.lblAlarmPriority.Text = "_Priority:";
            //
            // cmbAlarmPriority
            //
            this.cmbAlarmPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlarmPriority.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.cmbAlarmPriority.Location = new System.Drawing.Point(380, 79);
            this.cmbAlarmPriority.Name = "cmbAlarmPriority";
            this.cmbAlarmPriority.Size = new System.Drawing.Size(60, 21);
            this.cmbAlarmPriority.TabIndex = 7;
            this.cmbAlarmPriority.SelectedIndexChanged += new System.EventHandler(this.CmbAlarmPriority_SelectedIndexChanged);
            this.gbDescription.Controls.Add(this.lblDescription);
            this.gbDescription.Controls.Add(this.txtDescription);
            this.gbDescription.Controls.Add(this.chkAlertEnabled);
            this.gbDescription.Controls.Add(this.chkDisplayInReportPredefinedExceptionsList);
            this.gbDescription.Controls.Add(this.chkServerAlarm);
            this.gbDescription.Controls.Add(this.lblAlarmPriority);
            this.gbDescription.Controls.Add(this.cmbAlarmPriority);
            //
            // gbEventTime
            //
            this.gbEventTime.Location = new System.Drawing.Point(6, 118);
            this.gbEventTime.Name = "gbEventTime";
            this.gbEventTime.Size = new System.Drawing.Size(516, 50);
            this.gbEventTime.TabIndex = 8;
            this.gbEventTime.Text = "_Events";
            //
            // optAllTheTime
            //
            this.optAllTheTime.AutoSize = true;
            this.optAllTheTime.Checked = true;
            this.optAllTheTime.Location = new System.Drawing.Point(10, 20);
            this.optAllTheTime.Name = "optAllTheTime";
            this.optAllTheTime.TabIndex = 9;
            this.optAllTheTime.Text = "_Always";
            this.optAllTheTime.CheckedChanged += new System.EventHandler(this.OptAllTheTime_CheckedChanged);
            //
            // optTimeFilter
            //
            this.optTimeFilter.AutoSize = true;
            this.optTimeFilter.Location = new System.Drawing.Point(110, 20);
            this.optTimeFilter.Name = "optTimeFilter";
            this.optTimeFilter.TabIndex = 10;
            this.optTimeFilter.Text = "_Only during";
            this.optTimeFilter.CheckedChanged += new System.EventHandler(this.OptTimeFilter_CheckedChanged);
            //
            // lblFrom
            //
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(270, 23);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.TabIndex = 11;
            this.lblFrom.Text = "_From:";
            //
            // dtpStartTime
            //
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStartTime.ShowUpDown = true;
            this.dtpStartTime.Enabled = false;
            this.dtpStartTime.Location = new System.Drawing.Point(310, 19);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(86, 20);
            this.dtpStartTime.TabIndex = 12;
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.DtpStartTime_ValueChanged);
            //
            // lblTo
            //
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(400, 23);
            this.lblTo.Name = "lblTo";
            this.lblTo.TabIndex = 13;
            this.lblTo.Text = "_To:";
            //
            // dtpEndTime
            //
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Enabled = false;
            this.dtpEndTime.Location = new System.Drawing.Point(424, 19);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(86, 20);
            this.dtpEndTime.TabIndex = 14;
            this.dtpEndTime.ValueChanged += new System.EventHandler(this.DtpEndTime_ValueChanged);
            this.gbEventTime.Controls.Add(this.optAllTheTime);
            this.gbEventTime.Controls.Add(this.optTimeFilter);
            this.gbEventTime.Controls.Add(this.lblFrom);
            this.gbEventTime.Controls.Add(this.dtpStartTime);
            this.gbEventTime.Controls.Add(this.lblTo);
            this.gbEventTime.Controls.Add(this.dtpEndTime);
            //
            // gbPrimaryItem
            //
            this.gbPrimaryItem.Location = new System.Drawing.Point(6, 6);
            this.gbPrimaryItem.Name = "gbPrimaryItem";
            this.gbPrimaryItem.Size = new System.Drawing.Size(484, 178);
            this.gbPrimaryItem.TabIndex = 15;
            this.gbPrimaryItem.Text = "_Primary item";
            //
            // lblItem
            //
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(8, 21);
            this.lblItem.Name = "lblItem";
            this.lblItem.TabIndex = 16;
            this.lblItem.Text = "_Item:";
            //
            // cboItem
            //
            this.cboItem.Location = new System.Drawing.Point(100, 18);
            this.cboItem.Name = "cboItem";
            this.cboItem.Size = new System.Drawing.Size(260, 21);
            this.cboItem.TabIndex = 17;
            this.cboItem.Enter += new System.EventHandler(this.CboItem_Enter);
            this.cboItem.TextChanged += new System.EventHandler(this.CboItem_TextChanged);
            //
            // chkCaseSensitive
            //
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(370, 20);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.TabIndex = 18;
            this.chkCaseSensitive.Text = "_Case sensitive";
            this.chkCaseSensitive.CheckedChanged += new System.EventHandler(this.ChkCaseSensitive_CheckedChanged);
            //
            // lblFilterMethod
            //
            this.lblFilterMethod.AutoSize = true;
            this.lblFilterMethod.Location = new System.Drawing.Point(8, 47);
            this.lblFilterMethod.Name = "lblFilterMethod";
            this.lblFilterMethod.TabIndex = 19;
            this.lblFilterMethod.Text = "_Filter method:";
            //
            // optAnd
            //
            this.optAnd.AutoSize = true;
            this.optAnd.Location = new System.Drawing.Point(100, 45);
            this.optAnd.Name = "optAnd";
            this.optAnd.TabIndex = 20;
            this.optAnd.Text = "AND";
            this.optAnd.CheckedChanged += new System.EventHandler(this.OptAnd_CheckedChanged);
            //
            // optOr
            //
            this.optOr.AutoSize = true;
            this.optOr.Checked = true;
            this.optOr.Location = new System.Drawing.Point(170, 45);
            this.optOr.Name = "optOr";
            this.optOr.TabIndex = 21;
            this.optOr.Text = "OR";
            this.optOr.CheckedChanged += new System.EventHandler(this.OptOr_CheckedChanged);
            //
            // lblValue
            //
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(8, 73);
            this.lblValue.Name = "lblValue";
            this.lblValue.TabIndex = 22;
            this.lblValue.Text = "_Value:";
            //
            // cboValueCompare
            //
            this.cboValueCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValueCompare.Location = new System.Drawing.Point(100, 70);
            this.cboValueCompare.Name = "cboValueCompare";
            this.cboValueCompare.Size = new System.Drawing.Size(120, 21);
            this.cboValueCompare.TabIndex = 23;
            this.cboValueCompare.SelectedIndexChanged += new System.EventHandler(this.CboCompare_SelectedIndexChanged);
            //
            // txtValue
            //
            this.txtValue.Enabled = false;
            this.txtValue.Location = new System.Drawing.Point(226, 70);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(80, 20);
            this.txtValue.TabIndex = 24;
            this.txtValue.Leave += new System.EventHandler(this.TxtValue_Leave);
            this.txtValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValue_KeyPress);
            this.txtValue.TextChanged += new System.EventHandler(this.TxtValue_TextChanged);
            //
            // txtValueMax
            //
            this.txtValueMax.Enabled = false;
            this.txtValueMax.Location = new System.Drawing.Point(312, 70);
            this.txtValueMax.Name = "txtValueMax";
            this.txtValueMax.Size = new System.Drawing.Size(80, 20);
            this.txtValueMax.TabIndex = 25;
            this.txtValueMax.Leave += new System.EventHandler(this.TxtValueMax_Leave);
            this.txtValueMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtValueMax_KeyPress);
            this.txtValueMax.TextChanged += new System.EventHandler(this.TxtValueMax_TextChanged);
            //
            // chkWholeDollarAmounts
            //
            this.chkWholeDollarAmounts.AutoSize = true;
            this.chkWholeDollarAmounts.Location = new System.Drawing.Point(398, 72);
            this.chkWholeDollarAmounts.Name = "chkWholeDollarAmounts";
            this.chkWholeDollarAmounts.TabIndex = 26;
            this.chkWholeDollarAmounts.Text = "_Whole amounts";
            this.chkWholeDollarAmounts.CheckedChanged += new System.EventHandler(this.ChkWholeDollarAmounts_CheckedChanged);
            //
            // lblQuantity
            //
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(8, 99);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.TabIndex = 27;
            this.lblQuantity.Text = "_Quantity:";
            //
            // cboQuantityCompare
            //
            this.cboQuantityCompare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuantityCompare.Location = new System.Drawing.Point(100, 96);
            this.cboQuantityCompare.Name = "cboQuantityCompare";
            this.cboQuantityCompare.Size = new System.Drawing.Size(120, 21);
            this.cboQuantityCompare.TabIndex = 28;
            this.cboQuantityCompare.SelectedIndexChanged += new System.EventHandler(this.CboQuantityCompare_SelectedIndexChanged);
            //
            // txtQuantity
            //
            this.txtQuantity.Enabled = false;
            this.txtQuantity.Location = new System.Drawing.Point(226, 96);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(80, 20);
            this.txtQuantity.TabIndex = 29;
            this.txtQuantity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtQuantity_KeyPress);
            this.txtQuantity.TextChanged += new System.EventHandler(this.TxtQuantity_TextChanged);
            //
            // lblCode
            //
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(8, 125);
            this.lblCode.Name = "lblCode";
            this.lblCode.TabIndex = 30;
            this.lblCode.Text = "_Action:";
            //
            // cboCode
            //
            this.cboCode.Location = new System.Drawing.Point(100, 122);
            this.cboCode.Name = "cboCode";
            this.cboCode.Size = new System.Drawing.Size(120, 21);
            this.cboCode.TabIndex = 31;
            this.cboCode.TextChanged += new System.EventHandler(this.CboCode_TextChanged);
            this.cboCode.Validated += new System.EventHandler(this.CboCode_Validated);
            //
            // lblCashier
            //
            this.lblCashier.AutoSize = true;
            this.lblCashier.Location = new System.Drawing.Point(240, 125);
            this.lblCashier.Name = "lblCashier";
            this.lblCashier.TabIndex = 32;
            this.lblCashier.Text = "_Cashier:";
            //
            // txtCashier
            //
            this.txtCashier.Location = new System.Drawing.Point(320, 122);
            this.txtCashier.Name = "txtCashier";
            this.txtCashier.Size = new System.Drawing.Size(156, 20);
            this.txtCashier.TabIndex = 33;
            this.txtCashier.TextChanged += new System.EventHandler(this.TxtCashier_TextChanged);
            //
            // lblPOSRegister
            //
            this.lblPOSRegister.AutoSize = true;
            this.lblPOSRegister.Location = new System.Drawing.Point(8, 151);
            this.lblPOSRegister.Name = "lblPOSRegister";
            this.lblPOSRegister.TabIndex = 34;
            this.lblPOSRegister.Text = "_Register:";
            //
            // txtRegister
            //
            this.txtRegister.Location = new System.Drawing.Point(100, 148);
            this.txtRegister.Name = "txtRegister";
            this.txtRegister.Size = new System.Drawing.Size(60, 20);
            this.txtRegister.TabIndex = 35;
            this.txtRegister.TextChanged += new System.EventHandler(this.TxtRegister_TextChanged);
            //
            // cmdLookupRegister
            //
            this.cmdLookupRegister.Location = new System.Drawing.Point(166, 147);
            this.cmdLookupRegister.Name = "cmdLookupRegister";
            this.cmdLookupRegister.Size = new System.Drawing.Size(104, 23);
            this.cmdLookupRegister.TabIndex = 36;
            this.cmdLookupRegister.Text = "_Look up";
            this.cmdLookupRegister.Click += new System.EventHandler(this.CmdLookupRegister_Click);
            //
            // lblTerminal
            //
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Location = new System.Drawing.Point(280, 151);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.TabIndex = 37;
            this.lblTerminal.Text = "_Terminal:";
            //
            // txtTerminal
            //
            this.txtTerminal.Location = new System.Drawing.Point(360, 148);
            this.txtTerminal.Name = "txtTerminal";
            this.txtTerminal.Size = new System.Drawing.Size(60, 20);
            this.txtTerminal.TabIndex = 38;
            this.txtTerminal.TextChanged += new System.EventHandler(this.TxtTerminal_TextChanged);
            this.gbPrimaryItem.Controls.Add(this.lblItem);
            this.gbPrimaryItem.Controls.Add(this.cboItem);
            this.gbPrimaryItem.Controls.Add(this.chkCaseSensitive);
            this.gbPrimaryItem.Controls.Add(this.lblFilterMethod);
            this.gbPrimaryItem.Controls.Add(this.optAnd);
            this.gbPrimaryItem.Controls.Add(this.optOr);
            this.gbPrimaryItem.Controls.Add(this.lblValue);
            this.gbPrimaryItem.Controls.Add(this.cboValueCompare);
            this.gbPrimaryItem.Controls.Add(this.txtValue);
            this.gbPrimaryItem.Controls.Add(this.txtValueMax);
            this.gbPrimaryItem.Controls.Add(this.chkWholeDollarAmounts);
            this.gbPrimaryItem.Controls.Add(this.lblQuantity);
            this.gbPrimaryItem.Controls.Add(this.cboQuantityCompare);
            this.gbPrimaryItem.Controls.Add(this.txtQuantity);
            this.gbPrimaryItem.Controls.Add(this.lblCode);
            this.gbPrimaryItem.Controls.Add(this.cboCode);
            this.gbPrimaryItem.Controls.Add(this.lblCashier);
            this.gbPrimaryItem.Controls.Add(this.txtCashier);
            this.gbPrimaryItem.Controls.Add(this.lblPOSRegister);
            this.gbPrimaryItem.Controls.Add(this.txtRegister);
            this.gbPrimaryItem.Controls.Add(this.cmdLookupRegister);
            this.gbPrimaryItem.Controls.Add(this.lblTerminal);
            this.gbPrimaryItem.Controls.Add(this.txtTerminal);
            //
            // chkVoidNoSaleTransactions
            //
            this.chkVoidNoSaleTransactions.AutoSize = false;
            this.chkVoidNoSaleTransactions.Location = new System.Drawing.Point(6, 188);
            this.chkVoidNoSaleTransactions.Name = "chkVoidNoSaleTransactions";
            this.chkVoidNoSaleTransactions.Size = new System.Drawing.Size(484, 20);
            this.chkVoidNoSaleTransactions.TabIndex = 39;
            this.chkVoidNoSaleTransactions.Text = "_Void followed by no sale";
            this.chkVoidNoSaleTransactions.CheckedChanged += new System.EventHandler(this.ChkVoidNoSaleTransactions_CheckedChanged);
            //
            // gbSecondaryItem
            //
            this.gbSecondaryItem.Location = new System.Drawing.Point(6, 212);
            this.gbSecondaryItem.Name = "gbSecondaryItem";
            this.gbSecondaryItem.Size = new System.Drawing.Size(484, 50);
            this.gbSecondaryItem.TabIndex = 40;
            this.gbSecondaryItem.Text = "_Secondary item";
            //
            // lblItem2
            //
            this.lblItem2.AutoSize = true;
            this.lblItem2.Location = new System.Drawing.Point(8, 21);
            this.lblItem2.Name = "lblItem2";
            this.lblItem2.TabIndex = 41;
            this.lblItem2.Text = "_Item:";
            //
            // cboItem2
            //
            this.cboItem2.Location = new System.Drawing.Point(100, 18);
            this.cboItem2.Name = "cboItem2";
            this.cboItem2.Size = new System.Drawing.Size(200, 21);
            this.cboItem2.TabIndex = 42;
            this.cboItem2.Enter += new System.EventHandler(this.CboItem2_Enter);
            this.cboItem2.TextChanged += new System.EventHandler(this.CboItem2_TextChanged);
            //
            // optSameTrans
            //
            this.optSameTrans.AutoSize = true;
            this.optSameTrans.Checked = true;
            this.optSameTrans.Location = new System.Drawing.Point(310, 20);
            this.optSameTrans.Name = "optSameTrans";
            this.optSameTrans.TabIndex = 43;
            this.optSameTrans.Text = "_Same";
            this.optSameTrans.CheckedChanged += new System.EventHandler(this.OptSameTrans_CheckedChanged);
            //
            // optNextTrans
            //
            this.optNextTrans.AutoSize = true;
            this.optNextTrans.Location = new System.Drawing.Point(396, 20);
            this.optNextTrans.Name = "optNextTrans";
            this.optNextTrans.TabIndex = 44;
            this.optNextTrans.Text = "_Next";
            this.optNextTrans.CheckedChanged += new System.EventHandler(this.OptNextTrans_CheckedChanged);
            this.gbSecondaryItem.Controls.Add(this.lblItem2);
            this.gbSecondaryItem.Controls.Add(this.cboItem2);
            this.gbSecondaryItem.Controls.Add(this.optSameTrans);
            this.gbSecondaryItem.Controls.Add(this.optNextTrans);
            //
            // filterTabs_SaleATM
            //
            this.filterTabs_SaleATM.Controls.Add(this.gbPrimaryItem);
            this.filterTabs_SaleATM.Controls.Add(this.chkVoidNoSaleTransactions);
            this.filterTabs_SaleATM.Controls.Add(this.gbSecondaryItem);
            this.filterTabs_SaleATM.Name = "filterTabs_SaleATM";
            this.filterTabs_SaleATM.Text = "_POS";
            //
            // VAFilter
            //
            this.VAFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VAFilter.Name = "VAFilter";
            this.VAFilter.TabIndex = 45;
            //
            // filterTabs_Video
            //
            this.filterTabs_Video.Controls.Add(this.VAFilter);
            this.filterTabs_Video.Name = "filterTabs_Video";
            this.filterTabs_Video.Text = "_Video analytics";
            //
            // filterTabControl
            //
            this.filterTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.filterTabControl.ItemSize = new System.Drawing.Size(140, 22);
            this.filterTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.filterTabControl.Location = new System.Drawing.Point(8, 18);
            this.filterTabControl.Name = "filterTabControl";
            this.filterTabControl.Size = new System.Drawing.Size(500, 296);
            this.filterTabControl.TabIndex = 46;
            this.filterTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.FilterTabControl_DrawItem);
            this.filterTabControl.Controls.Add(this.filterTabs_SaleATM);
            this.filterTabControl.Controls.Add(this.filterTabs_Video);
            //
            // fraExceptionCriteria
            //
            this.fraExceptionCriteria.AutoSize = true;
            this.fraExceptionCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraExceptionCriteria.Location = new System.Drawing.Point(6, 172);
            this.fraExceptionCriteria.Name = "fraExceptionCriteria";
            this.fraExceptionCriteria.Size = new System.Drawing.Size(516, 322);
            this.fraExceptionCriteria.TabIndex = 47;
            this.fraExceptionCriteria.Text = "_Exception criteria";
            this.fraExceptionCriteria.Controls.Add(this.filterTabControl);
            //
            // mainTabs_ExceptionCriteria
            //
            this.mainTabs_ExceptionCriteria.Controls.Add(this.gbDescription);
            this.mainTabs_ExceptionCriteria.Controls.Add(this.gbEventTime);
            this.mainTabs_ExceptionCriteria.Controls.Add(this.fraExceptionCriteria);
            this.mainTabs_ExceptionCriteria.Name = "mainTabs_ExceptionCriteria";
            this.mainTabs_ExceptionCriteria.Text = "_Exception criteria";
            //
            // chkScheduledAlert
            //
            this.chkScheduledAlert.AutoSize = true;
            this.chkScheduledAlert.Location = new System.Drawing.Point(10, 20);
            this.chkScheduledAlert.Name = "chkScheduledAlert";
            this.chkScheduledAlert.TabIndex = 48;
            this.chkScheduledAlert.Text = "_Enable scheduled e-mails";
            this.chkScheduledAlert.Click += new System.EventHandler(this.ChkScheduledAlert_ClickEvent);
            //
            // gbEmailType
            //
            this.gbEmailType.Location = new System.Drawing.Point(10, 46);
            this.gbEmailType.Name = "gbEmailType";
            this.gbEmailType.Size = new System.Drawing.Size(496, 48);
            this.gbEmailType.TabIndex = 49;
            this.gbEmailType.Text = "_Report type";
            //
            // optPlainText
            //
            this.optPlainText.AutoSize = true;
            this.optPlainText.Checked = true;
            this.optPlainText.Location = new System.Drawing.Point(10, 20);
            this.optPlainText.Name = "optPlainText";
            this.optPlainText.TabIndex = 50;
            this.optPlainText.Text = "_Plain text";
            this.optPlainText.CheckedChanged += new System.EventHandler(this.OptPlainText_CheckedChanged);
            //
            // optHTML
            //
            this.optHTML.AutoSize = true;
            this.optHTML.Location = new System.Drawing.Point(200, 20);
            this.optHTML.Name = "optHTML";
            this.optHTML.TabIndex = 51;
            this.optHTML.Text = "_HTML";
            this.optHTML.CheckedChanged += new System.EventHandler(this.OptHTML_CheckedChanged);
            this.gbEmailType.Controls.Add(this.optPlainText);
            this.gbEmailType.Controls.Add(this.optHTML);
            //
            // gbEmailFrequency
            //
            this.gbEmailFrequency.Location = new System.Drawing.Point(10, 98);
            this.gbEmailFrequency.Name = "gbEmailFrequency";
            this.gbEmailFrequency.Size = new System.Drawing.Size(496, 130);
            this.gbEmailFrequency.TabIndex = 52;
            this.gbEmailFrequency.Text = "_Frequency";
            //
            // lblLapse
            //
            this.lblLapse.AutoSize = true;
            this.lblLapse.Location = new System.Drawing.Point(10, 23);
            this.lblLapse.Name = "lblLapse";
            this.lblLapse.TabIndex = 53;
            this.lblLapse.Text = "_Every:";
            //
            // nudPeriod
            //
            this.nudPeriod.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudPeriod.Location = new System.Drawing.Point(216, 20);
            this.nudPeriod.Name = "nudPeriod";
            this.nudPeriod.Size = new System.Drawing.Size(60, 20);
            this.nudPeriod.TabIndex = 54;
            this.nudPeriod.ValueChanged += new System.EventHandler(this.NudPeriod_ValueChanged);
            this.nudPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudPeriod_KeyPress);
            //
            // cboPeriodType
            //
            this.cboPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodType.Location = new System.Drawing.Point(282, 20);
            this.cboPeriodType.Name = "cboPeriodType";
            this.cboPeriodType.Size = new System.Drawing.Size(120, 21);
            this.cboPeriodType.TabIndex = 55;
            this.cboPeriodType.SelectedIndexChanged += new System.EventHandler(this.CboPeriodType_SelectedIndexChanged);
            //
            // chkSpecificDay
            //
            this.chkSpecificDay.AutoSize = true;
            this.chkSpecificDay.Location = new System.Drawing.Point(10, 50);
            this.chkSpecificDay.Name = "chkSpecificDay";
            this.chkSpecificDay.TabIndex = 56;
            this.chkSpecificDay.Text = "_On day";
            this.chkSpecificDay.Click += new System.EventHandler(this.ChkSpecificDay_ClickEvent);
            //
            // cboSpecificDay
            //
            this.cboSpecificDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSpecificDay.Enabled = false;
            this.cboSpecificDay.Location = new System.Drawing.Point(216, 48);
            this.cboSpecificDay.Name = "cboSpecificDay";
            this.cboSpecificDay.Size = new System.Drawing.Size(120, 21);
            this.cboSpecificDay.TabIndex = 57;
            this.cboSpecificDay.SelectedIndexChanged += new System.EventHandler(this.CboSpecificDay_SelectedIndexChanged);
            //
            // chkSpecificHour
            //
            this.chkSpecificHour.AutoSize = true;
            this.chkSpecificHour.Location = new System.Drawing.Point(10, 77);
            this.chkSpecificHour.Name = "chkSpecificHour";
            this.chkSpecificHour.TabIndex = 58;
            this.chkSpecificHour.Text = "_At hour";
            this.chkSpecificHour.Click += new System.EventHandler(this.ChkSpecificHour_ClickEvent);
            //
            // dtpSpecificHour
            //
            this.dtpSpecificHour.CustomFormat = "HH:00";
            this.dtpSpecificHour.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSpecificHour.ShowUpDown = true;
            this.dtpSpecificHour.Enabled = false;
            this.dtpSpecificHour.Location = new System.Drawing.Point(216, 75);
            this.dtpSpecificHour.Name = "dtpSpecificHour";
            this.dtpSpecificHour.Size = new System.Drawing.Size(120, 20);
            this.dtpSpecificHour.TabIndex = 59;
            this.dtpSpecificHour.ValueChanged += new System.EventHandler(this.DtpSpecificHour_ValueChanged);
            //
            // chkExceptionThreshold
            //
            this.chkExceptionThreshold.AutoSize = true;
            this.chkExceptionThreshold.Location = new System.Drawing.Point(10, 103);
            this.chkExceptionThreshold.Name = "chkExceptionThreshold";
            this.chkExceptionThreshold.TabIndex = 60;
            this.chkExceptionThreshold.Text = "_Only if at least";
            this.chkExceptionThreshold.Click += new System.EventHandler(this.ChkExceptionThreshold_ClickEvent);
            //
            // nudExceptionThreshold
            //
            this.nudExceptionThreshold.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudExceptionThreshold.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudExceptionThreshold.Enabled = false;
            this.nudExceptionThreshold.Location = new System.Drawing.Point(216, 101);
            this.nudExceptionThreshold.Name = "nudExceptionThreshold";
            this.nudExceptionThreshold.Size = new System.Drawing.Size(60, 20);
            this.nudExceptionThreshold.TabIndex = 61;
            this.nudExceptionThreshold.ValueChanged += new System.EventHandler(this.NudExceptionThreshold_ValueChanged);
            this.nudExceptionThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NudExceptionThreshold_KeyPress);
            this.gbEmailFrequency.Controls.Add(this.lblLapse);
            this.gbEmailFrequency.Controls.Add(this.nudPeriod);
            this.gbEmailFrequency.Controls.Add(this.cboPeriodType);
            this.gbEmailFrequency.Controls.Add(this.chkSpecificDay);
            this.gbEmailFrequency.Controls.Add(this.cboSpecificDay);
            this.gbEmailFrequency.Controls.Add(this.chkSpecificHour);
            this.gbEmailFrequency.Controls.Add(this.dtpSpecificHour);
            this.gbEmailFrequency.Controls.Add(this.chkExceptionThreshold);
            this.gbEmailFrequency.Controls.Add(this.nudExceptionThreshold);
            //
            // addTo
            //
            this.addTo.Name = "addTo";
            this.addTo.Text = "_Add";
            this.addTo.Click += new System.EventHandler(this.AddTo_Click);
            //
            // editTo
            //
            this.editTo.Name = "editTo";
            this.editTo.Text = "_Edit";
            this.editTo.Click += new System.EventHandler(this.EditTo_Click);
            //
            // deleteTo
            //
            this.deleteTo.Name = "deleteTo";
            this.deleteTo.Text = "_Delete";
            this.deleteTo.Click += new System.EventHandler(this.DeleteTo_Click);
            //
            // tbrEmails
            //
            this.tbrEmails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrEmails.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.addTo, this.editTo, this.deleteTo });
            this.tbrEmails.Name = "tbrEmails";
            this.tbrEmails.TabIndex = 62;
            //
            // colTo
            //
            this.colTo.Text = "_Address";
            this.colTo.Width = 300;
            //
            // lvwTo
            //
            this.lvwTo.CheckBoxes = true;
            this.lvwTo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTo });
            this.lvwTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwTo.FullRowSelect = true;
            this.lvwTo.HideSelection = false;
            this.lvwTo.Name = "lvwTo";
            this.lvwTo.TabIndex = 63;
            this.lvwTo.View = System.Windows.Forms.View.Details;
            this.lvwTo.SelectedIndexChanged += new System.EventHandler(this.Lvw_SelectedIndexChanged);
            this.lvwTo.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwTo_ItemChecked);
            //
            // tabTo
            //
            this.tabTo.Controls.Add(this.lvwTo);
            this.tabTo.Controls.Add(this.tbrEmails);
            this.tabTo.Name = "tabTo";
            this.tabTo.Text = "_To";
            //
            // addCC
            //
            this.addCC.Name = "addCC";
            this.addCC.Text = "_Add";
            this.addCC.Click += new System.EventHandler(this.AddCC_Click);
            //
            // editCC
            //
            this.editCC.Name = "editCC";
            this.editCC.Text = "_Edit";
            this.editCC.Click += new System.EventHandler(this.EditCC_Click);
            //
            // deleteCC
            //
            this.deleteCC.Name = "deleteCC";
            this.deleteCC.Text = "_Delete";
            this.deleteCC.Click += new System.EventHandler(this.DeleteCC_Click);
            //
            // toolStrip1
            //
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.addCC, this.editCC, this.deleteCC });
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.TabIndex = 64;
            //
            // colCC
            //
            this.colCC.Text = "_Address";
            this.colCC.Width = 300;
            //
            // lvwCC
            //
            this.lvwCC.CheckBoxes = true;
            this.lvwCC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colCC });
            this.lvwCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwCC.FullRowSelect = true;
            this.lvwCC.HideSelection = false;
            this.lvwCC.Name = "lvwCC";
            this.lvwCC.TabIndex = 65;
            this.lvwCC.View = System.Windows.Forms.View.Details;
            this.lvwCC.SelectedIndexChanged += new System.EventHandler(this.Lvw_SelectedIndexChanged);
            this.lvwCC.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwCC_ItemChecked);
            //
            // tabCC
            //
            this.tabCC.Controls.Add(this.lvwCC);
            this.tabCC.Controls.Add(this.toolStrip1);
            this.tabCC.Name = "tabCC";
            this.tabCC.Text = "_CC";
            //
            // addBCC
            //
            this.addBCC.Name = "addBCC";
            this.addBCC.Text = "_Add";
            this.addBCC.Click += new System.EventHandler(this.AddBCC_Click);
            //
            // editBCC
            //
            this.editBCC.Name = "editBCC";
            this.editBCC.Text = "_Edit";
            this.editBCC.Click += new System.EventHandler(this.EditBCC_Click);
            //
            // deleteBCC
            //
            this.deleteBCC.Name = "deleteBCC";
            this.deleteBCC.Text = "_Delete";
            this.deleteBCC.Click += new System.EventHandler(this.DeleteBCC_Click);
            //
            // toolStrip2
            //
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.addBCC, this.editBCC, this.deleteBCC });
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.TabIndex = 66;
            //
            // colBCC
            //
            this.colBCC.Text = "_Address";
            this.colBCC.Width = 300;
            //
            // lvwBCC
            //
            this.lvwBCC.CheckBoxes = true;
            this.lvwBCC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colBCC });
            this.lvwBCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwBCC.FullRowSelect = true;
            this.lvwBCC.HideSelection = false;
            this.lvwBCC.Name = "lvwBCC";
            this.lvwBCC.TabIndex = 67;
            this.lvwBCC.View = System.Windows.Forms.View.Details;
            this.lvwBCC.SelectedIndexChanged += new System.EventHandler(this.Lvw_SelectedIndexChanged);
            this.lvwBCC.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvwBCC_ItemChecked);
            //
            // tabBCC
            //
            this.tabBCC.Controls.Add(this.lvwBCC);
            this.tabBCC.Controls.Add(this.toolStrip2);
            this.tabBCC.Name = "tabBCC";
            this.tabBCC.Text = "_BCC";
            //
            // tabEmails
            //
            this.tabEmails.Location = new System.Drawing.Point(10, 234);
            this.tabEmails.Name = "tabEmails";
            this.tabEmails.Size = new System.Drawing.Size(496, 200);
            this.tabEmails.TabIndex = 68;
            this.tabEmails.Controls.Add(this.tabTo);
            this.tabEmails.Controls.Add(this.tabCC);
            this.tabEmails.Controls.Add(this.tabBCC);
            //
            // lblEmailNote
            //
            this.lblEmailNote.AutoSize = true;
            this.lblEmailNote.Location = new System.Drawing.Point(10, 442);
            this.lblEmailNote.Name = "lblEmailNote";
            this.lblEmailNote.TabIndex = 69;
            this.lblEmailNote.Text = "*";
            //
            // fraEmailAlerts
            //
            this.fraEmailAlerts.Location = new System.Drawing.Point(6, 6);
            this.fraEmailAlerts.Name = "fraEmailAlerts";
            this.fraEmailAlerts.Size = new System.Drawing.Size(516, 470);
            this.fraEmailAlerts.TabIndex = 70;
            this.fraEmailAlerts.Text = "_E-mail alerts";
            this.fraEmailAlerts.Controls.Add(this.chkScheduledAlert);
            this.fraEmailAlerts.Controls.Add(this.gbEmailType);
            this.fraEmailAlerts.Controls.Add(this.gbEmailFrequency);
            this.fraEmailAlerts.Controls.Add(this.tabEmails);
            this.fraEmailAlerts.Controls.Add(this.lblEmailNote);
            //
            // mainTabs_EmailAlerts
            //
            this.mainTabs_EmailAlerts.Controls.Add(this.fraEmailAlerts);
            this.mainTabs_EmailAlerts.Name = "mainTabs_EmailAlerts";
            this.mainTabs_EmailAlerts.Text = "_E-mail alerts";
            //
            // mainTabControl
            //
            this.mainTabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.mainTabControl.ItemSize = new System.Drawing.Size(160, 22);
            this.mainTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.mainTabControl.Location = new System.Drawing.Point(8, 8);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.Size = new System.Drawing.Size(540, 540);
            this.mainTabControl.TabIndex = 71;
            this.mainTabControl.SelectedIndexChanged += new System.EventHandler(this.MainTabs_SelectedIndexChanged);
            this.mainTabControl.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MainTabControl_DrawItem);
            this.mainTabControl.Controls.Add(this.mainTabs_ExceptionCriteria);
            this.mainTabControl.Controls.Add(this.mainTabs_EmailAlerts);
            //
            // ilsEmailAlerts
            //
            this.ilsEmailAlerts.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilsEmailAlerts.ImageSize = new System.Drawing.Size(16, 16);
            //
            // cmdOK
            //
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdOK.Enabled = false;
            this.cmdOK.Location = new System.Drawing.Point(392, 556);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 72;
            this.cmdOK.Text = "_OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(473, 556);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 73;
            this.cmdCancel.Text = "_Cancel";
            //
            // frmVPOSExceptionSettings
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(556, 588);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmVPOSExceptionSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Exception settings";
            this.gbPrimaryItem.ResumeLayout(false);
            this.gbSecondaryItem.ResumeLayout(false);
            this.filterTabs_SaleATM.ResumeLayout(false);
            this.filterTabControl.ResumeLayout(false);
            this.fraExceptionCriteria.ResumeLayout(false);
            this.gbDescription.ResumeLayout(false);
            this.gbEventTime.ResumeLayout(false);
            this.mainTabs_ExceptionCriteria.ResumeLayout(false);
            this.gbEmailType.ResumeLayout(false);
            this.gbEmailFrequency.ResumeLayout(false);
            this.tabEmails.ResumeLayout(false);
            this.fraEmailAlerts.ResumeLayout(false);
            this.mainTabs_EmailAlerts.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
