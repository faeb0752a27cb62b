namespace ChannelSettings.NET
{
	partial class Channels
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.SSTab1 = new Vigil.Gui.Ctrl.VigilTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutTop = new System.Windows.Forms.FlowLayoutPanel();
			this.lblCamera1 = new System.Windows.Forms.Label();
			this.cboCamera1 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.fraSettings1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.cboSpeed1 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.lblSpeed1 = new System.Windows.Forms.Label();
			this.lblResolution1 = new System.Windows.Forms.Label();
			this.cboResolution1 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblCamera2 = new System.Windows.Forms.Label();
			this.cboCamera2 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.fraSettings2 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.cboSpeed2 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.lblSpeed2 = new System.Windows.Forms.Label();
			this.lblResolution2 = new System.Windows.Forms.Label();
			this.cboResolution2 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblCamera3 = new System.Windows.Forms.Label();
			this.cboCamera3 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.fraSettings3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.cboSpeed3 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.lblSpeed3 = new System.Windows.Forms.Label();
			this.lblResolution3 = new System.Windows.Forms.Label();
			this.cboResolution3 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblCamera4 = new System.Windows.Forms.Label();
			this.cboCamera4 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.fraSettings4 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.cboSpeed4 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.lblSpeed4 = new System.Windows.Forms.Label();
			this.lblResolution4 = new System.Windows.Forms.Label();
			this.cboResolution4 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblCamera5 = new System.Windows.Forms.Label();
			this.cboCamera5 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.fraSettings5 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
			this.cboSpeed5 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.lblSpeed5 = new System.Windows.Forms.Label();
			this.lblResolution5 = new System.Windows.Forms.Label();
			this.cboResolution5 = new Vigil.Gui.Ctrl.VigilComboBox();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
			this.tableLayoutPanel1.SuspendLayout();
			this.SSTab1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutTop.SuspendLayout();
			this.fraSettings1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.fraSettings2.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.fraSettings3.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tableLayoutPanel8.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.fraSettings4.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tableLayoutPanel10.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.fraSettings5.SuspendLayout();
			this.tableLayoutPanel11.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.SSTab1, 0, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 196F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(390, 196);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// SSTab1
			// 
			this.SSTab1.Controls.Add(this.tabPage1);
			this.SSTab1.Controls.Add(this.tabPage2);
			this.SSTab1.Controls.Add(this.tabPage3);
			this.SSTab1.Controls.Add(this.tabPage4);
			this.SSTab1.Controls.Add(this.tabPage5);
			this.SSTab1.IsSuppressSelectedIndexChangedEvent = false;
			this.SSTab1.IsSuppressSelectingEvent = false;
			this.SSTab1.Location = new System.Drawing.Point(3, 3);
			this.SSTab1.Name = "SSTab1";
			this.SSTab1.SelectedIndex = 0;
			this.SSTab1.Size = new System.Drawing.Size(387, 179);
			this.SSTab1.TabIndex = 0;
			this.SSTab1.Tag = "1";
			this.SSTab1.SelectedIndexChanged += new System.EventHandler(this.SSTab1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage1.Controls.Add(this.tableLayoutPanel2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(379, 153);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "1";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutTop, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.fraSettings1, 0, 1);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(367, 147);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// flowLayoutTop
			// 
			this.flowLayoutTop.AutoSize = true;
			this.flowLayoutTop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutTop.Controls.Add(this.lblCamera1);
			this.flowLayoutTop.Controls.Add(this.cboCamera1);
			this.flowLayoutTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutTop.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutTop.Name = "flowLayoutTop";
			this.flowLayoutTop.Size = new System.Drawing.Size(364, 27);
			this.flowLayoutTop.TabIndex = 44;
			this.flowLayoutTop.WrapContents = false;
			// 
			// lblCamera1
			// 
			this.lblCamera1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCamera1.AutoSize = true;
			this.lblCamera1.BackColor = System.Drawing.SystemColors.Control;
			this.lblCamera1.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCamera1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCamera1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCamera1.Location = new System.Drawing.Point(3, 7);
			this.lblCamera1.Name = "lblCamera1";
			this.lblCamera1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCamera1.Size = new System.Drawing.Size(43, 13);
			this.lblCamera1.TabIndex = 41;
			this.lblCamera1.Text = "Camera";
			this.lblCamera1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCamera1
			// 
			this.cboCamera1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboCamera1.BackColor = System.Drawing.SystemColors.Window;
			this.cboCamera1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboCamera1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCamera1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboCamera1.Location = new System.Drawing.Point(52, 3);
			this.cboCamera1.Name = "cboCamera1";
			this.cboCamera1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboCamera1.Size = new System.Drawing.Size(174, 21);
			this.cboCamera1.TabIndex = 19;
			this.cboCamera1.Tag = "0";
			// 
			// fraSettings1
			// 
			this.fraSettings1.Controls.Add(this.tableLayoutPanel3);
			this.fraSettings1.Location = new System.Drawing.Point(3, 36);
			this.fraSettings1.Name = "fraSettings1";
			this.fraSettings1.Size = new System.Drawing.Size(364, 111);
			this.fraSettings1.TabIndex = 45;
			this.fraSettings1.TabStop = false;
			this.fraSettings1.Text = "Settings";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.cboSpeed1, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblSpeed1, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.lblResolution1, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.cboResolution1, 1, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 19);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 2;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(342, 73);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// cboSpeed1
			// 
			this.cboSpeed1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboSpeed1.BackColor = System.Drawing.SystemColors.Window;
			this.cboSpeed1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSpeed1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSpeed1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSpeed1.Location = new System.Drawing.Point(146, 44);
			this.cboSpeed1.Name = "cboSpeed1";
			this.cboSpeed1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSpeed1.Size = new System.Drawing.Size(184, 21);
			this.cboSpeed1.TabIndex = 21;
			this.cboSpeed1.Tag = "0";
			// 
			// lblSpeed1
			// 
			this.lblSpeed1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSpeed1.AutoSize = true;
			this.lblSpeed1.Location = new System.Drawing.Point(3, 48);
			this.lblSpeed1.Name = "lblSpeed1";
			this.lblSpeed1.Size = new System.Drawing.Size(137, 13);
			this.lblSpeed1.TabIndex = 9;
			this.lblSpeed1.Text = "Maximum Recording Speed";
			// 
			// lblResolution1
			// 
			this.lblResolution1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblResolution1.AutoSize = true;
			this.lblResolution1.Location = new System.Drawing.Point(3, 11);
			this.lblResolution1.Name = "lblResolution1";
			this.lblResolution1.Size = new System.Drawing.Size(97, 13);
			this.lblResolution1.TabIndex = 6;
			this.lblResolution1.Text = "Capture Resolution";
			// 
			// cboResolution1
			// 
			this.cboResolution1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboResolution1.BackColor = System.Drawing.SystemColors.Window;
			this.cboResolution1.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboResolution1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboResolution1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboResolution1.Location = new System.Drawing.Point(146, 7);
			this.cboResolution1.Name = "cboResolution1";
			this.cboResolution1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboResolution1.Size = new System.Drawing.Size(184, 21);
			this.cboResolution1.TabIndex = 20;
			this.cboResolution1.Tag = "0";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.tableLayoutPanel4);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(379, 153);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "2";
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 1;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.fraSettings2, 0, 1);
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel4.Size = new System.Drawing.Size(373, 147);
			this.tableLayoutPanel4.TabIndex = 1;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.lblCamera2);
			this.flowLayoutPanel1.Controls.Add(this.cboCamera2);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(367, 27);
			this.flowLayoutPanel1.TabIndex = 44;
			this.flowLayoutPanel1.WrapContents = false;
			// 
			// lblCamera2
			// 
			this.lblCamera2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCamera2.AutoSize = true;
			this.lblCamera2.BackColor = System.Drawing.SystemColors.Control;
			this.lblCamera2.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCamera2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCamera2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCamera2.Location = new System.Drawing.Point(3, 7);
			this.lblCamera2.Name = "lblCamera2";
			this.lblCamera2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCamera2.Size = new System.Drawing.Size(43, 13);
			this.lblCamera2.TabIndex = 41;
			this.lblCamera2.Text = "Camera";
			this.lblCamera2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCamera2
			// 
			this.cboCamera2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboCamera2.BackColor = System.Drawing.SystemColors.Window;
			this.cboCamera2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboCamera2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCamera2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboCamera2.Location = new System.Drawing.Point(52, 3);
			this.cboCamera2.Name = "cboCamera2";
			this.cboCamera2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboCamera2.Size = new System.Drawing.Size(174, 21);
			this.cboCamera2.TabIndex = 19;
			this.cboCamera2.Tag = "1";
			// 
			// fraSettings2
			// 
			this.fraSettings2.Controls.Add(this.tableLayoutPanel5);
			this.fraSettings2.Location = new System.Drawing.Point(3, 36);
			this.fraSettings2.Name = "fraSettings2";
			this.fraSettings2.Size = new System.Drawing.Size(361, 100);
			this.fraSettings2.TabIndex = 45;
			this.fraSettings2.TabStop = false;
			this.fraSettings2.Text = "Settings";
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.ColumnCount = 2;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel5.Controls.Add(this.cboSpeed2, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this.lblSpeed2, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.lblResolution2, 0, 0);
			this.tableLayoutPanel5.Controls.Add(this.cboResolution2, 1, 0);
			this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 19);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 2;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(342, 73);
			this.tableLayoutPanel5.TabIndex = 0;
			// 
			// cboSpeed2
			// 
			this.cboSpeed2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboSpeed2.BackColor = System.Drawing.SystemColors.Window;
			this.cboSpeed2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSpeed2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSpeed2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSpeed2.Location = new System.Drawing.Point(146, 44);
			this.cboSpeed2.Name = "cboSpeed2";
			this.cboSpeed2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSpeed2.Size = new System.Drawing.Size(184, 21);
			this.cboSpeed2.TabIndex = 21;
			this.cboSpeed2.Tag = "1";
			// 
			// lblSpeed2
			// 
			this.lblSpeed2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSpeed2.AutoSize = true;
			this.lblSpeed2.Location = new System.Drawing.Point(3, 48);
			this.lblSpeed2.Name = "lblSpeed2";
			this.lblSpeed2.Size = new System.Drawing.Size(137, 13);
			this.lblSpeed2.TabIndex = 9;
			this.lblSpeed2.Text = "Maximum Recording Speed";
			// 
			// lblResolution2
			// 
			this.lblResolution2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblResolution2.AutoSize = true;
			this.lblResolution2.Location = new System.Drawing.Point(3, 11);
			this.lblResolution2.Name = "lblResolution2";
			this.lblResolution2.Size = new System.Drawing.Size(97, 13);
			this.lblResolution2.TabIndex = 6;
			this.lblResolution2.Text = "Capture Resolution";
			// 
			// cboResolution2
			// 
			this.cboResolution2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboResolution2.BackColor = System.Drawing.SystemColors.Window;
			this.cboResolution2.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboResolution2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboResolution2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboResolution2.Location = new System.Drawing.Point(146, 7);
			this.cboResolution2.Name = "cboResolution2";
			this.cboResolution2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboResolution2.Size = new System.Drawing.Size(184, 21);
			this.cboResolution2.TabIndex = 20;
			this.cboResolution2.Tag = "1";
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage3.Controls.Add(this.tableLayoutPanel6);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(379, 153);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "3";
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.ColumnCount = 1;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.Controls.Add(this.flowLayoutPanel2, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.fraSettings3, 0, 1);
			this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 2;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel6.Size = new System.Drawing.Size(373, 147);
			this.tableLayoutPanel6.TabIndex = 1;
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.AutoSize = true;
			this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel2.Controls.Add(this.lblCamera3);
			this.flowLayoutPanel2.Controls.Add(this.cboCamera3);
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(367, 27);
			this.flowLayoutPanel2.TabIndex = 44;
			this.flowLayoutPanel2.WrapContents = false;
			// 
			// lblCamera3
			// 
			this.lblCamera3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCamera3.AutoSize = true;
			this.lblCamera3.BackColor = System.Drawing.SystemColors.Control;
			this.lblCamera3.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCamera3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCamera3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCamera3.Location = new System.Drawing.Point(3, 7);
			this.lblCamera3.Name = "lblCamera3";
			this.lblCamera3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCamera3.Size = new System.Drawing.Size(43, 13);
			this.lblCamera3.TabIndex = 41;
			this.lblCamera3.Text = "Camera";
			this.lblCamera3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCamera3
			// 
			this.cboCamera3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboCamera3.BackColor = System.Drawing.SystemColors.Window;
			this.cboCamera3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboCamera3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCamera3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboCamera3.Location = new System.Drawing.Point(52, 3);
			this.cboCamera3.Name = "cboCamera3";
			this.cboCamera3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboCamera3.Size = new System.Drawing.Size(174, 21);
			this.cboCamera3.TabIndex = 19;
			this.cboCamera3.Tag = "2";
			// 
			// fraSettings3
			// 
			this.fraSettings3.Controls.Add(this.tableLayoutPanel7);
			this.fraSettings3.Location = new System.Drawing.Point(3, 36);
			this.fraSettings3.Name = "fraSettings3";
			this.fraSettings3.Size = new System.Drawing.Size(361, 100);
			this.fraSettings3.TabIndex = 45;
			this.fraSettings3.TabStop = false;
			this.fraSettings3.Text = "Settings";
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.ColumnCount = 2;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel7.Controls.Add(this.cboSpeed3, 1, 1);
			this.tableLayoutPanel7.Controls.Add(this.lblSpeed3, 0, 1);
			this.tableLayoutPanel7.Controls.Add(this.lblResolution3, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.cboResolution3, 1, 0);
			this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 19);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 2;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(342, 73);
			this.tableLayoutPanel7.TabIndex = 0;
			// 
			// cboSpeed3
			// 
			this.cboSpeed3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboSpeed3.BackColor = System.Drawing.SystemColors.Window;
			this.cboSpeed3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSpeed3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSpeed3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSpeed3.Location = new System.Drawing.Point(146, 44);
			this.cboSpeed3.Name = "cboSpeed3";
			this.cboSpeed3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSpeed3.Size = new System.Drawing.Size(184, 21);
			this.cboSpeed3.TabIndex = 21;
			this.cboSpeed3.Tag = "2";
			// 
			// lblSpeed3
			// 
			this.lblSpeed3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSpeed3.AutoSize = true;
			this.lblSpeed3.Location = new System.Drawing.Point(3, 48);
			this.lblSpeed3.Name = "lblSpeed3";
			this.lblSpeed3.Size = new System.Drawing.Size(137, 13);
			this.lblSpeed3.TabIndex = 9;
			this.lblSpeed3.Text = "Maximum Recording Speed";
			// 
			// lblResolution3
			// 
			this.lblResolution3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblResolution3.AutoSize = true;
			this.lblResolution3.Location = new System.Drawing.Point(3, 11);
			this.lblResolution3.Name = "lblResolution3";
			this.lblResolution3.Size = new System.Drawing.Size(97, 13);
			this.lblResolution3.TabIndex = 6;
			this.lblResolution3.Text = "Capture Resolution";
			// 
			// cboResolution3
			// 
			this.cboResolution3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboResolution3.BackColor = System.Drawing.SystemColors.Window;
			this.cboResolution3.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboResolution3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboResolution3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboResolution3.Location = new System.Drawing.Point(146, 7);
			this.cboResolution3.Name = "cboResolution3";
			this.cboResolution3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboResolution3.Size = new System.Drawing.Size(184, 21);
			this.cboResolution3.TabIndex = 20;
			this.cboResolution3.Tag = "2";
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage4.Controls.Add(this.tableLayoutPanel8);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(379, 153);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "4";
			// 
			// tableLayoutPanel8
			// 
			this.tableLayoutPanel8.ColumnCount = 1;
			this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel8.Controls.Add(this.flowLayoutPanel3, 0, 0);
			this.tableLayoutPanel8.Controls.Add(this.fraSettings4, 0, 1);
			this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel8.Name = "tableLayoutPanel8";
			this.tableLayoutPanel8.RowCount = 2;
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel8.Size = new System.Drawing.Size(376, 150);
			this.tableLayoutPanel8.TabIndex = 2;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.AutoSize = true;
			this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel3.Controls.Add(this.lblCamera4);
			this.flowLayoutPanel3.Controls.Add(this.cboCamera4);
			this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(370, 27);
			this.flowLayoutPanel3.TabIndex = 44;
			this.flowLayoutPanel3.WrapContents = false;
			// 
			// lblCamera4
			// 
			this.lblCamera4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCamera4.AutoSize = true;
			this.lblCamera4.BackColor = System.Drawing.SystemColors.Control;
			this.lblCamera4.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCamera4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCamera4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCamera4.Location = new System.Drawing.Point(3, 7);
			this.lblCamera4.Name = "lblCamera4";
			this.lblCamera4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCamera4.Size = new System.Drawing.Size(43, 13);
			this.lblCamera4.TabIndex = 41;
			this.lblCamera4.Text = "Camera";
			this.lblCamera4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCamera4
			// 
			this.cboCamera4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboCamera4.BackColor = System.Drawing.SystemColors.Window;
			this.cboCamera4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboCamera4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCamera4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboCamera4.Location = new System.Drawing.Point(52, 3);
			this.cboCamera4.Name = "cboCamera4";
			this.cboCamera4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboCamera4.Size = new System.Drawing.Size(174, 21);
			this.cboCamera4.TabIndex = 19;
			this.cboCamera4.Tag = "3";
			// 
			// fraSettings4
			// 
			this.fraSettings4.Controls.Add(this.tableLayoutPanel9);
			this.fraSettings4.Location = new System.Drawing.Point(3, 36);
			this.fraSettings4.Name = "fraSettings4";
			this.fraSettings4.Size = new System.Drawing.Size(361, 100);
			this.fraSettings4.TabIndex = 45;
			this.fraSettings4.TabStop = false;
			this.fraSettings4.Text = "Settings";
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.ColumnCount = 2;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel9.Controls.Add(this.cboSpeed4, 1, 1);
			this.tableLayoutPanel9.Controls.Add(this.lblSpeed4, 0, 1);
			this.tableLayoutPanel9.Controls.Add(this.lblResolution4, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.cboResolution4, 1, 0);
			this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 19);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 2;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel9.Size = new System.Drawing.Size(342, 73);
			this.tableLayoutPanel9.TabIndex = 0;
			// 
			// cboSpeed4
			// 
			this.cboSpeed4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboSpeed4.BackColor = System.Drawing.SystemColors.Window;
			this.cboSpeed4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSpeed4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSpeed4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSpeed4.Location = new System.Drawing.Point(146, 44);
			this.cboSpeed4.Name = "cboSpeed4";
			this.cboSpeed4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSpeed4.Size = new System.Drawing.Size(184, 21);
			this.cboSpeed4.TabIndex = 21;
			this.cboSpeed4.Tag = "3";
			// 
			// lblSpeed4
			// 
			this.lblSpeed4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSpeed4.AutoSize = true;
			this.lblSpeed4.Location = new System.Drawing.Point(3, 48);
			this.lblSpeed4.Name = "lblSpeed4";
			this.lblSpeed4.Size = new System.Drawing.Size(137, 13);
			this.lblSpeed4.TabIndex = 9;
			this.lblSpeed4.Text = "Maximum Recording Speed";
			// 
			// lblResolution4
			// 
			this.lblResolution4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblResolution4.AutoSize = true;
			this.lblResolution4.Location = new System.Drawing.Point(3, 11);
			this.lblResolution4.Name = "lblResolution4";
			this.lblResolution4.Size = new System.Drawing.Size(97, 13);
			this.lblResolution4.TabIndex = 6;
			this.lblResolution4.Text = "Capture Resolution";
			// 
			// cboResolution4
			// 
			this.cboResolution4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboResolution4.BackColor = System.Drawing.SystemColors.Window;
			this.cboResolution4.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboResolution4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboResolution4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboResolution4.Location = new System.Drawing.Point(146, 7);
			this.cboResolution4.Name = "cboResolution4";
			this.cboResolution4.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboResolution4.Size = new System.Drawing.Size(184, 21);
			this.cboResolution4.TabIndex = 20;
			this.cboResolution4.Tag = "3";
			// 
			// tabPage5
			// 
			this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage5.Controls.Add(this.tableLayoutPanel10);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(379, 153);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "5";
			// 
			// tableLayoutPanel10
			// 
			this.tableLayoutPanel10.ColumnCount = 1;
			this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel10.Controls.Add(this.flowLayoutPanel4, 0, 0);
			this.tableLayoutPanel10.Controls.Add(this.fraSettings5, 0, 1);
			this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			this.tableLayoutPanel10.RowCount = 2;
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel10.Size = new System.Drawing.Size(376, 150);
			this.tableLayoutPanel10.TabIndex = 2;
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.AutoSize = true;
			this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel4.Controls.Add(this.lblCamera5);
			this.flowLayoutPanel4.Controls.Add(this.cboCamera5);
			this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(370, 27);
			this.flowLayoutPanel4.TabIndex = 44;
			this.flowLayoutPanel4.WrapContents = false;
			// 
			// lblCamera5
			// 
			this.lblCamera5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblCamera5.AutoSize = true;
			this.lblCamera5.BackColor = System.Drawing.SystemColors.Control;
			this.lblCamera5.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblCamera5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCamera5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblCamera5.Location = new System.Drawing.Point(3, 7);
			this.lblCamera5.Name = "lblCamera5";
			this.lblCamera5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.lblCamera5.Size = new System.Drawing.Size(43, 13);
			this.lblCamera5.TabIndex = 41;
			this.lblCamera5.Text = "Camera";
			this.lblCamera5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCamera5
			// 
			this.cboCamera5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboCamera5.BackColor = System.Drawing.SystemColors.Window;
			this.cboCamera5.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboCamera5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCamera5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboCamera5.Location = new System.Drawing.Point(52, 3);
			this.cboCamera5.Name = "cboCamera5";
			this.cboCamera5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboCamera5.Size = new System.Drawing.Size(174, 21);
			this.cboCamera5.TabIndex = 19;
			this.cboCamera5.Tag = "4";
			// 
			// fraSettings5
			// 
			this.fraSettings5.Controls.Add(this.tableLayoutPanel11);
			this.fraSettings5.Location = new System.Drawing.Point(3, 36);
			this.fraSettings5.Name = "fraSettings5";
			this.fraSettings5.Size = new System.Drawing.Size(361, 100);
			this.fraSettings5.TabIndex = 45;
			this.fraSettings5.TabStop = false;
			this.fraSettings5.Text = "Settings";
			// 
			// tableLayoutPanel11
			// 
			this.tableLayoutPanel11.ColumnCount = 2;
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel11.Controls.Add(this.cboSpeed5, 1, 1);
			this.tableLayoutPanel11.Controls.Add(this.lblSpeed5, 0, 1);
			this.tableLayoutPanel11.Controls.Add(this.lblResolution5, 0, 0);
			this.tableLayoutPanel11.Controls.Add(this.cboResolution5, 1, 0);
			this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 19);
			this.tableLayoutPanel11.Name = "tableLayoutPanel11";
			this.tableLayoutPanel11.RowCount = 2;
			this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel11.Size = new System.Drawing.Size(342, 73);
			this.tableLayoutPanel11.TabIndex = 0;
			// 
			// cboSpeed5
			// 
			this.cboSpeed5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboSpeed5.BackColor = System.Drawing.SystemColors.Window;
			this.cboSpeed5.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboSpeed5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSpeed5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboSpeed5.Location = new System.Drawing.Point(146, 44);
			this.cboSpeed5.Name = "cboSpeed5";
			this.cboSpeed5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboSpeed5.Size = new System.Drawing.Size(184, 21);
			this.cboSpeed5.TabIndex = 21;
			this.cboSpeed5.Tag = "4";
			// 
			// lblSpeed5
			// 
			this.lblSpeed5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSpeed5.AutoSize = true;
			this.lblSpeed5.Location = new System.Drawing.Point(3, 48);
			this.lblSpeed5.Name = "lblSpeed5";
			this.lblSpeed5.Size = new System.Drawing.Size(137, 13);
			this.lblSpeed5.TabIndex = 9;
			this.lblSpeed5.Text = "Maximum Recording Speed";
			// 
			// lblResolution5
			// 
			this.lblResolution5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblResolution5.AutoSize = true;
			this.lblResolution5.Location = new System.Drawing.Point(3, 11);
			this.lblResolution5.Name = "lblResolution5";
			this.lblResolution5.Size = new System.Drawing.Size(97, 13);
			this.lblResolution5.TabIndex = 6;
			this.lblResolution5.Text = "Capture Resolution";
			// 
			// cboResolution5
			// 
			this.cboResolution5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cboResolution5.BackColor = System.Drawing.SystemColors.Window;
			this.cboResolution5.Cursor = System.Windows.Forms.Cursors.Default;
			this.cboResolution5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboResolution5.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cboResolution5.Location = new System.Drawing.Point(146, 7);
			this.cboResolution5.Name = "cboResolution5";
			this.cboResolution5.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cboResolution5.Size = new System.Drawing.Size(184, 21);
			this.cboResolution5.TabIndex = 20;
			this.cboResolution5.Tag = "4";
			// 
			// Channels
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "Channels";
			this.Size = new System.Drawing.Size(396, 253);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.SSTab1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutTop.ResumeLayout(false);
			this.flowLayoutTop.PerformLayout();
			this.fraSettings1.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.fraSettings2.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.fraSettings3.ResumeLayout(false);
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.fraSettings4.ResumeLayout(false);
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel4.PerformLayout();
			this.fraSettings5.ResumeLayout(false);
			this.tableLayoutPanel11.ResumeLayout(false);
			this.tableLayoutPanel11.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Vigil.Gui.Ctrl.VigilTabControl SSTab1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutTop;
		internal System.Windows.Forms.Label lblCamera1;
		internal Vigil.Gui.Ctrl.VigilComboBox cboCamera1;
		private System.Windows.Forms.GroupBox fraSettings1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.ComponentModel.BackgroundWorker backgroundWorker2;
		private System.Windows.Forms.Label lblResolution1;
		private System.Windows.Forms.Label lblSpeed1;
		internal Vigil.Gui.Ctrl.VigilComboBox cboSpeed1;
		internal Vigil.Gui.Ctrl.VigilComboBox cboResolution1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		internal System.Windows.Forms.Label lblCamera2;
		internal Vigil.Gui.Ctrl.VigilComboBox cboCamera2;
		private System.Windows.Forms.GroupBox fraSettings2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		internal Vigil.Gui.Ctrl.VigilComboBox cboSpeed2;
		private System.Windows.Forms.Label lblSpeed2;
		private System.Windows.Forms.Label lblResolution2;
		internal Vigil.Gui.Ctrl.VigilComboBox cboResolution2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
		internal System.Windows.Forms.Label lblCamera3;
		internal Vigil.Gui.Ctrl.VigilComboBox cboCamera3;
		private System.Windows.Forms.GroupBox fraSettings3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		internal Vigil.Gui.Ctrl.VigilComboBox cboSpeed3;
		private System.Windows.Forms.Label lblSpeed3;
		private System.Windows.Forms.Label lblResolution3;
		internal Vigil.Gui.Ctrl.VigilComboBox cboResolution3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		internal System.Windows.Forms.Label lblCamera4;
		internal Vigil.Gui.Ctrl.VigilComboBox cboCamera4;
		private System.Windows.Forms.GroupBox fraSettings4;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		internal Vigil.Gui.Ctrl.VigilComboBox cboSpeed4;
		private System.Windows.Forms.Label lblSpeed4;
		private System.Windows.Forms.Label lblResolution4;
		internal Vigil.Gui.Ctrl.VigilComboBox cboResolution4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
		internal System.Windows.Forms.Label lblCamera5;
		internal Vigil.Gui.Ctrl.VigilComboBox cboCamera5;
		private System.Windows.Forms.GroupBox fraSettings5;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
		internal Vigil.Gui.Ctrl.VigilComboBox cboSpeed5;
		private System.Windows.Forms.Label lblSpeed5;
		private System.Windows.Forms.Label lblResolution5;
		internal Vigil.Gui.Ctrl.VigilComboBox cboResolution5;
	}
}
