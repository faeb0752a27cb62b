namespace VIGILClient.Analytics.ANPR
{
    partial class AnprSearchForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnprSearchForm));
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            gbSearch = new System.Windows.Forms.GroupBox();
            tlbSearch = new System.Windows.Forms.TableLayoutPanel();
            lblFrom = new System.Windows.Forms.Label();
            dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            dtpFromTime = new System.Windows.Forms.DateTimePicker();
            lblTo = new System.Windows.Forms.Label();
            dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            dtpToTime = new System.Windows.Forms.DateTimePicker();
            lblCamera = new System.Windows.Forms.Label();
            cboCameras = new Vigil.Gui.Ctrl.VigilComboBox();
            lblPlate = new System.Windows.Forms.Label();
            txtPlate = new Vigil.Gui.Ctrl.VigilTextBox();
            lblCountry = new System.Windows.Forms.Label();
            cboCountry = new Vigil.Gui.Ctrl.VigilComboBox();
            lblState = new System.Windows.Forms.Label();
            cboState = new Vigil.Gui.Ctrl.VigilComboBox();
            flpSearch = new System.Windows.Forms.FlowLayoutPanel();
            btnSearch = new System.Windows.Forms.Button();
            btnReset = new System.Windows.Forms.Button();
            lblClass = new System.Windows.Forms.Label();
            cboClass = new Vigil.Gui.Ctrl.VigilComboBox();
            lblMinConfidence = new System.Windows.Forms.Label();
            lblPercent = new System.Windows.Forms.Label();
            udMinConfidence = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            lblColor = new System.Windows.Forms.Label();
            cboColor = new Vigil.Gui.Ctrl.VigilComboBox();
            lblMake = new System.Windows.Forms.Label();
            lblModel = new System.Windows.Forms.Label();
            cboMake = new Vigil.Gui.Ctrl.VigilComboBox();
            cboModel = new Vigil.Gui.Ctrl.VigilComboBox();
            lblAlarmRuleName = new System.Windows.Forms.Label();
            cboAlarmRuleName = new Vigil.Gui.Ctrl.VigilComboBox();
            btnClose = new System.Windows.Forms.Button();
            gbResults = new System.Windows.Forms.GroupBox();
            tlpResults = new System.Windows.Forms.TableLayoutPanel();
            tbrResults = new Vigil.Gui.Ctrl.VigilToolStrip();
            playback = new System.Windows.Forms.ToolStripButton();
            export = new System.Windows.Forms.ToolStripButton();
            lvwResults = new Vigil.Gui.Controls.VigilListView();
            timestampColumn = new System.Windows.Forms.ColumnHeader();
            cameraColumn = new System.Windows.Forms.ColumnHeader();
            plateColumn = new System.Windows.Forms.ColumnHeader();
            countryColumn = new System.Windows.Forms.ColumnHeader();
            stateColumn = new System.Windows.Forms.ColumnHeader();
            classColumn = new System.Windows.Forms.ColumnHeader();
            colorColumn = new System.Windows.Forms.ColumnHeader();
            makeColumn = new System.Windows.Forms.ColumnHeader();
            modelColumn = new System.Windows.Forms.ColumnHeader();
            confidenceColumn = new System.Windows.Forms.ColumnHeader();
            alarmColumn = new System.Windows.Forms.ColumnHeader();
            cmsResults = new System.Windows.Forms.ContextMenuStrip(components);
            mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
            mnuAddAllow = new System.Windows.Forms.ToolStripMenuItem();
            mnuAddDeny = new System.Windows.Forms.ToolStripMenuItem();
            lblStatus = new System.Windows.Forms.Label();
            tlpMain.SuspendLayout();
            gbSearch.SuspendLayout();
            tlbSearch.SuspendLayout();
            flpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)udMinConfidence).BeginInit();
            gbResults.SuspendLayout();
            tlpResults.SuspendLayout();
            tbrResults.SuspendLayout();
            cmsResults.SuspendLayout();
            SuspendLayout();
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 2;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.Controls.Add(gbSearch, 0, 0);
            tlpMain.Controls.Add(btnClose, 1, 2);
            tlpMain.Controls.Add(gbResults, 0, 1);
            tlpMain.Controls.Add(lblStatus, 0, 2);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(6, 6);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.Size = new System.Drawing.Size(852, 459);
            tlpMain.TabIndex = 0;
            // 
            // gbSearch
            // 
            gbSearch.AutoSize = true;
            gbSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpMain.SetColumnSpan(gbSearch, 2);
            gbSearch.Controls.Add(tlbSearch);
            gbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            gbSearch.Location = new System.Drawing.Point(3, 3);
            gbSearch.Name = "gbSearch";
            gbSearch.Size = new System.Drawing.Size(846, 172);
            gbSearch.TabIndex = 0;
            gbSearch.TabStop = false;
            gbSearch.Text = "_Search";
            // 
            // tlbSearch
            // 
            tlbSearch.AutoSize = true;
            tlbSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlbSearch.ColumnCount = 9;
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlbSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tlbSearch.Controls.Add(lblFrom, 0, 0);
            tlbSearch.Controls.Add(dtpFromDate, 1, 0);
            tlbSearch.Controls.Add(dtpFromTime, 2, 0);
            tlbSearch.Controls.Add(lblTo, 0, 1);
            tlbSearch.Controls.Add(dtpToDate, 1, 1);
            tlbSearch.Controls.Add(dtpToTime, 2, 1);
            tlbSearch.Controls.Add(lblCamera, 0, 2);
            tlbSearch.Controls.Add(cboCameras, 1, 2);
            tlbSearch.Controls.Add(lblPlate, 0, 3);
            tlbSearch.Controls.Add(txtPlate, 1, 3);
            tlbSearch.Controls.Add(lblCountry, 3, 0);
            tlbSearch.Controls.Add(cboCountry, 4, 0);
            tlbSearch.Controls.Add(lblState, 3, 1);
            tlbSearch.Controls.Add(cboState, 4, 1);
            tlbSearch.Controls.Add(flpSearch, 6, 4);
            tlbSearch.Controls.Add(lblClass, 3, 2);
            tlbSearch.Controls.Add(cboClass, 4, 2);
            tlbSearch.Controls.Add(lblMinConfidence, 6, 2);
            tlbSearch.Controls.Add(lblPercent, 8, 2);
            tlbSearch.Controls.Add(udMinConfidence, 7, 2);
            tlbSearch.Controls.Add(lblColor, 3, 3);
            tlbSearch.Controls.Add(cboColor, 4, 3);
            tlbSearch.Controls.Add(lblMake, 6, 0);
            tlbSearch.Controls.Add(lblModel, 6, 1);
            tlbSearch.Controls.Add(cboMake, 7, 0);
            tlbSearch.Controls.Add(cboModel, 7, 1);
            tlbSearch.Controls.Add(lblAlarmRuleName, 6, 3);
            tlbSearch.Controls.Add(cboAlarmRuleName, 7, 3);
            tlbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            tlbSearch.Location = new System.Drawing.Point(3, 17);
            tlbSearch.Name = "tlbSearch";
            tlbSearch.RowCount = 5;
            tlbSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlbSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlbSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlbSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlbSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlbSearch.Size = new System.Drawing.Size(840, 152);
            tlbSearch.TabIndex = 0;
            // 
            // lblFrom
            // 
            lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblFrom.AutoSize = true;
            lblFrom.BackColor = System.Drawing.SystemColors.Control;
            lblFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFrom.Location = new System.Drawing.Point(3, 8);
            lblFrom.Name = "lblFrom";
            lblFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFrom.Size = new System.Drawing.Size(41, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "_From:";
            lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpFromDate
            // 
            dtpFromDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFromDate.Location = new System.Drawing.Point(63, 3);
            dtpFromDate.MinimumSize = new System.Drawing.Size(4, 24);
            dtpFromDate.Name = "dtpFromDate";
            dtpFromDate.Size = new System.Drawing.Size(94, 24);
            dtpFromDate.TabIndex = 1;
            // 
            // dtpFromTime
            // 
            dtpFromTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtpFromTime.Location = new System.Drawing.Point(163, 3);
            dtpFromTime.MinimumSize = new System.Drawing.Size(4, 24);
            dtpFromTime.Name = "dtpFromTime";
            dtpFromTime.ShowUpDown = true;
            dtpFromTime.Size = new System.Drawing.Size(94, 24);
            dtpFromTime.TabIndex = 2;
            // 
            // lblTo
            // 
            lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTo.AutoSize = true;
            lblTo.BackColor = System.Drawing.SystemColors.Control;
            lblTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTo.Location = new System.Drawing.Point(3, 37);
            lblTo.Name = "lblTo";
            lblTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblTo.Size = new System.Drawing.Size(29, 13);
            lblTo.TabIndex = 3;
            lblTo.Text = "_To:";
            lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpToDate
            // 
            dtpToDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpToDate.Location = new System.Drawing.Point(63, 33);
            dtpToDate.MinimumSize = new System.Drawing.Size(4, 24);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.Size = new System.Drawing.Size(94, 24);
            dtpToDate.TabIndex = 4;
            // 
            // dtpToTime
            // 
            dtpToTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtpToTime.Location = new System.Drawing.Point(163, 33);
            dtpToTime.MinimumSize = new System.Drawing.Size(4, 24);
            dtpToTime.Name = "dtpToTime";
            dtpToTime.ShowUpDown = true;
            dtpToTime.Size = new System.Drawing.Size(94, 24);
            dtpToTime.TabIndex = 5;
            // 
            // lblCamera
            // 
            lblCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCamera.AutoSize = true;
            lblCamera.BackColor = System.Drawing.SystemColors.Control;
            lblCamera.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblCamera.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCamera.Location = new System.Drawing.Point(3, 65);
            lblCamera.Name = "lblCamera";
            lblCamera.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCamera.Size = new System.Drawing.Size(54, 13);
            lblCamera.TabIndex = 6;
            lblCamera.Text = "_Camera:";
            lblCamera.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCameras
            // 
            cboCameras.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboCameras.BackColor = System.Drawing.SystemColors.Window;
            tlbSearch.SetColumnSpan(cboCameras, 2);
            cboCameras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCameras.ForeColor = System.Drawing.SystemColors.WindowText;
            cboCameras.FormattingEnabled = true;
            cboCameras.Location = new System.Drawing.Point(63, 60);
            cboCameras.Name = "cboCameras";
            cboCameras.Size = new System.Drawing.Size(197, 21);
            cboCameras.TabIndex = 7;
            // 
            // lblPlate
            // 
            lblPlate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblPlate.AutoSize = true;
            lblPlate.BackColor = System.Drawing.SystemColors.Control;
            lblPlate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblPlate.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPlate.Location = new System.Drawing.Point(3, 94);
            lblPlate.Name = "lblPlate";
            lblPlate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblPlate.Size = new System.Drawing.Size(41, 13);
            lblPlate.TabIndex = 8;
            lblPlate.Text = "_Plate:";
            lblPlate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPlate
            // 
            txtPlate.AcceptOnlyNumber = false;
            txtPlate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtPlate.AutoSelectAll = false;
            tlbSearch.SetColumnSpan(txtPlate, 2);
            txtPlate.Location = new System.Drawing.Point(63, 90);
            txtPlate.MaxLength = 20;
            txtPlate.Name = "txtPlate";
            txtPlate.Size = new System.Drawing.Size(197, 21);
            txtPlate.TabIndex = 9;
            // 
            // lblCountry
            // 
            lblCountry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCountry.AutoSize = true;
            lblCountry.BackColor = System.Drawing.SystemColors.Control;
            lblCountry.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            lblCountry.Location = new System.Drawing.Point(266, 8);
            lblCountry.Name = "lblCountry";
            lblCountry.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblCountry.Size = new System.Drawing.Size(56, 13);
            lblCountry.TabIndex = 10;
            lblCountry.Text = "_Country:";
            lblCountry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCountry
            // 
            cboCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboCountry.BackColor = System.Drawing.SystemColors.Window;
            cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCountry.ForeColor = System.Drawing.SystemColors.WindowText;
            cboCountry.FormattingEnabled = true;
            cboCountry.Location = new System.Drawing.Point(328, 4);
            cboCountry.Name = "cboCountry";
            cboCountry.Size = new System.Drawing.Size(177, 21);
            cboCountry.TabIndex = 11;
            // 
            // lblState
            // 
            lblState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblState.AutoSize = true;
            lblState.BackColor = System.Drawing.SystemColors.Control;
            lblState.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblState.ForeColor = System.Drawing.SystemColors.ControlText;
            lblState.Location = new System.Drawing.Point(266, 37);
            lblState.Name = "lblState";
            lblState.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblState.Size = new System.Drawing.Size(43, 13);
            lblState.TabIndex = 12;
            lblState.Text = "_State:";
            lblState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboState
            // 
            cboState.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboState.BackColor = System.Drawing.SystemColors.Window;
            cboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboState.ForeColor = System.Drawing.SystemColors.WindowText;
            cboState.FormattingEnabled = true;
            cboState.Location = new System.Drawing.Point(328, 33);
            cboState.Name = "cboState";
            cboState.Size = new System.Drawing.Size(177, 21);
            cboState.TabIndex = 13;
            // 
            // flpSearch
            // 
            flpSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            flpSearch.AutoSize = true;
            flpSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlbSearch.SetColumnSpan(flpSearch, 3);
            flpSearch.Controls.Add(btnSearch);
            flpSearch.Controls.Add(btnReset);
            flpSearch.Location = new System.Drawing.Point(717, 118);
            flpSearch.Name = "flpSearch";
            flpSearch.Size = new System.Drawing.Size(120, 31);
            flpSearch.TabIndex = 27;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnSearch.AutoSize = true;
            btnSearch.Location = new System.Drawing.Point(3, 3);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(57, 25);
            btnSearch.TabIndex = 0;
            btnSearch.Text = "_Search";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += new System.EventHandler(BtnSearch_Click);
            // 
            // btnReset
            // 
            btnReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnReset.AutoSize = true;
            btnReset.Location = new System.Drawing.Point(66, 3);
            btnReset.Name = "btnReset";
            btnReset.Size = new System.Drawing.Size(51, 25);
            btnReset.TabIndex = 1;
            btnReset.Text = "_Reset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += new System.EventHandler(BtnReset_Click);
            // 
            // lblClass
            // 
            lblClass.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblClass.AutoSize = true;
            lblClass.BackColor = System.Drawing.SystemColors.Control;
            lblClass.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblClass.ForeColor = System.Drawing.SystemColors.ControlText;
            lblClass.Location = new System.Drawing.Point(266, 65);
            lblClass.Name = "lblClass";
            lblClass.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblClass.Size = new System.Drawing.Size(42, 13);
            lblClass.TabIndex = 14;
            lblClass.Text = "_Class:";
            lblClass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboClass
            // 
            cboClass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboClass.BackColor = System.Drawing.SystemColors.Window;
            cboClass.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboClass.ForeColor = System.Drawing.SystemColors.WindowText;
            cboClass.FormattingEnabled = true;
            cboClass.Location = new System.Drawing.Point(328, 60);
            cboClass.Name = "cboClass";
            cboClass.Size = new System.Drawing.Size(177, 21);
            cboClass.TabIndex = 15;
            // 
            // lblMinConfidence
            // 
            lblMinConfidence.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMinConfidence.AutoSize = true;
            lblMinConfidence.BackColor = System.Drawing.SystemColors.Control;
            lblMinConfidence.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblMinConfidence.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMinConfidence.Location = new System.Drawing.Point(511, 65);
            lblMinConfidence.Name = "lblMinConfidence";
            lblMinConfidence.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMinConfidence.Size = new System.Drawing.Size(94, 13);
            lblMinConfidence.TabIndex = 22;
            lblMinConfidence.Text = "_Min. Confidence:";
            lblMinConfidence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPercent
            // 
            lblPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblPercent.AutoSize = true;
            lblPercent.Location = new System.Drawing.Point(659, 65);
            lblPercent.Name = "lblPercent";
            lblPercent.Size = new System.Drawing.Size(18, 13);
            lblPercent.TabIndex = 24;
            lblPercent.Text = "%";
            // 
            // udMinConfidence
            // 
            udMinConfidence.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            udMinConfidence.Location = new System.Drawing.Point(611, 61);
            udMinConfidence.Name = "udMinConfidence";
            udMinConfidence.Size = new System.Drawing.Size(42, 21);
            udMinConfidence.TabIndex = 23;
            udMinConfidence.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // lblColor
            // 
            lblColor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblColor.AutoSize = true;
            lblColor.BackColor = System.Drawing.SystemColors.Control;
            lblColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblColor.ForeColor = System.Drawing.SystemColors.ControlText;
            lblColor.Location = new System.Drawing.Point(266, 94);
            lblColor.Name = "lblColor";
            lblColor.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblColor.Size = new System.Drawing.Size(42, 13);
            lblColor.TabIndex = 16;
            lblColor.Text = "_Color:";
            lblColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboColor
            // 
            cboColor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboColor.BackColor = System.Drawing.SystemColors.Window;
            cboColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboColor.ForeColor = System.Drawing.SystemColors.WindowText;
            cboColor.FormattingEnabled = true;
            cboColor.Location = new System.Drawing.Point(328, 89);
            cboColor.Name = "cboColor";
            cboColor.Size = new System.Drawing.Size(177, 21);
            cboColor.TabIndex = 17;
            // 
            // lblMake
            // 
            lblMake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblMake.AutoSize = true;
            lblMake.BackColor = System.Drawing.SystemColors.Control;
            lblMake.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblMake.ForeColor = System.Drawing.SystemColors.ControlText;
            lblMake.Location = new System.Drawing.Point(511, 8);
            lblMake.Name = "lblMake";
            lblMake.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblMake.Size = new System.Drawing.Size(42, 13);
            lblMake.TabIndex = 18;
            lblMake.Text = "_Make:";
            lblMake.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblModel
            // 
            lblModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblModel.AutoSize = true;
            lblModel.BackColor = System.Drawing.SystemColors.Control;
            lblModel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblModel.ForeColor = System.Drawing.SystemColors.ControlText;
            lblModel.Location = new System.Drawing.Point(511, 37);
            lblModel.Name = "lblModel";
            lblModel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblModel.Size = new System.Drawing.Size(45, 13);
            lblModel.TabIndex = 20;
            lblModel.Text = "_Model:";
            lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboMake
            // 
            cboMake.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboMake.BackColor = System.Drawing.SystemColors.Window;
            tlbSearch.SetColumnSpan(cboMake, 2);
            cboMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboMake.ForeColor = System.Drawing.SystemColors.WindowText;
            cboMake.FormattingEnabled = true;
            cboMake.Location = new System.Drawing.Point(611, 4);
            cboMake.Name = "cboMake";
            cboMake.Size = new System.Drawing.Size(226, 21);
            cboMake.TabIndex = 19;
            // 
            // cboModel
            // 
            cboModel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboModel.BackColor = System.Drawing.SystemColors.Window;
            tlbSearch.SetColumnSpan(cboModel, 2);
            cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboModel.ForeColor = System.Drawing.SystemColors.WindowText;
            cboModel.FormattingEnabled = true;
            cboModel.Location = new System.Drawing.Point(611, 33);
            cboModel.Name = "cboModel";
            cboModel.Size = new System.Drawing.Size(226, 21);
            cboModel.TabIndex = 21;
            // 
            // lblAlarmRuleName
            // 
            lblAlarmRuleName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblAlarmRuleName.AutoSize = true;
            lblAlarmRuleName.BackColor = System.Drawing.SystemColors.Control;
            lblAlarmRuleName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            lblAlarmRuleName.ForeColor = System.Drawing.SystemColors.ControlText;
            lblAlarmRuleName.Location = new System.Drawing.Point(511, 94);
            lblAlarmRuleName.Name = "lblAlarmRuleName";
            lblAlarmRuleName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblAlarmRuleName.Size = new System.Drawing.Size(44, 13);
            lblAlarmRuleName.TabIndex = 25;
            lblAlarmRuleName.Text = "_Alarm:";
            lblAlarmRuleName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboAlarmRuleName
            // 
            cboAlarmRuleName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboAlarmRuleName.BackColor = System.Drawing.SystemColors.Window;
            tlbSearch.SetColumnSpan(cboAlarmRuleName, 2);
            cboAlarmRuleName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboAlarmRuleName.ForeColor = System.Drawing.SystemColors.WindowText;
            cboAlarmRuleName.FormattingEnabled = true;
            cboAlarmRuleName.Location = new System.Drawing.Point(611, 89);
            cboAlarmRuleName.Name = "cboAlarmRuleName";
            cboAlarmRuleName.Size = new System.Drawing.Size(226, 21);
            cboAlarmRuleName.TabIndex = 26;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnClose.AutoSize = true;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(761, 431);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(88, 25);
            btnClose.TabIndex = 3;
            btnClose.Text = "_Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(BtnClose_Click);
            // 
            // gbResults
            // 
            tlpMain.SetColumnSpan(gbResults, 2);
            gbResults.Controls.Add(tlpResults);
            gbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            gbResults.Location = new System.Drawing.Point(3, 181);
            gbResults.Name = "gbResults";
            gbResults.Size = new System.Drawing.Size(846, 244);
            gbResults.TabIndex = 1;
            gbResults.TabStop = false;
            gbResults.Text = "_Results";
            // 
            // tlpResults
            // 
            tlpResults.ColumnCount = 1;
            tlpResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpResults.Controls.Add(tbrResults, 0, 0);
            tlpResults.Controls.Add(lvwResults, 0, 1);
            tlpResults.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpResults.Location = new System.Drawing.Point(3, 17);
            tlpResults.Name = "tlpResults";
            tlpResults.RowCount = 2;
            tlpResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpResults.Size = new System.Drawing.Size(840, 224);
            tlpResults.TabIndex = 2;
            // 
            // tbrResults
            // 
            tbrResults.ClickThrough = false;
            tbrResults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tbrResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { playback, export });
            tbrResults.Location = new System.Drawing.Point(0, 0);
            tbrResults.Name = "tbrResults";
            tbrResults.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            tbrResults.Size = new System.Drawing.Size(840, 25);
            tbrResults.TabIndex = 0;
            tbrResults.Text = "vigilToolStrip1";
            // 
            // playback
            // 
            playback.Enabled = false;
            playback.Image = (System.Drawing.Image)resources.GetObject("playback.Image");
            playback.ImageTransparentColor = System.Drawing.Color.Magenta;
            playback.Name = "playback";
            playback.Size = new System.Drawing.Size(70, 22);
            playback.Text = "_Display";
            playback.Click += new System.EventHandler(Playback_Click);
            // 
            // export
            // 
            export.Enabled = false;
            export.Image = (System.Drawing.Image)resources.GetObject("export.Image");
            export.ImageTransparentColor = System.Drawing.Color.Magenta;
            export.Name = "export";
            export.Size = new System.Drawing.Size(65, 22);
            export.Text = "_Export";
            export.Click += new System.EventHandler(Export_Click);
            // 
            // lvwResults
            // 
            lvwResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lvwResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { timestampColumn, cameraColumn, plateColumn, countryColumn, stateColumn, classColumn, colorColumn, makeColumn, modelColumn, confidenceColumn, alarmColumn });
            lvwResults.ContextMenuStrip = cmsResults;
            lvwResults.Dock = System.Windows.Forms.DockStyle.Fill;
            lvwResults.FullRowSelect = true;
            lvwResults.GridLines = true;
            lvwResults.Location = new System.Drawing.Point(3, 28);
            lvwResults.MultiSelect = false;
            lvwResults.Name = "lvwResults";
            lvwResults.OwnerDraw = true;
            lvwResults.Size = new System.Drawing.Size(834, 193);
            lvwResults.TabIndex = 1;
            lvwResults.UseCompatibleStateImageBehavior = false;
            lvwResults.View = System.Windows.Forms.View.Details;
            lvwResults.MouseClick += new System.Windows.Forms.MouseEventHandler(LvwResults_MouseClick);
            lvwResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(LvwResults_MouseDoubleClick);
            // 
            // timestampColumn
            // 
            timestampColumn.Text = "_Timestamp";
            // 
            // cameraColumn
            // 
            cameraColumn.Text = "_Camera";
            // 
            // plateColumn
            // 
            plateColumn.Text = "_Plate";
            // 
            // countryColumn
            // 
            countryColumn.Text = "_Country";
            // 
            // stateColumn
            // 
            stateColumn.Text = "_State";
            // 
            // classColumn
            // 
            classColumn.Text = "_Class";
            // 
            // colorColumn
            // 
            colorColumn.Text = "_Color";
            // 
            // makeColumn
            // 
            makeColumn.Text = "_Make";
            // 
            // modelColumn
            // 
            modelColumn.Text = "_Model";
            // 
            // confidenceColumn
            // 
            confidenceColumn.Text = "_Confidence";
            // 
            // alarmColumn
            // 
            alarmColumn.Text = "_Alarm";
            // 
            // cmsResults
            // 
            cmsResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuSearch, mnuAddAllow, mnuAddDeny });
            cmsResults.Name = "mnuResults";
            cmsResults.Size = new System.Drawing.Size(170, 70);
            cmsResults.Opening += new System.ComponentModel.CancelEventHandler(CmsResults_Opening);
            // 
            // mnuSearch
            // 
            mnuSearch.Name = "mnuSearch";
            mnuSearch.Size = new System.Drawing.Size(169, 22);
            mnuSearch.Text = "_Search";
            mnuSearch.Click += new System.EventHandler(MnuSearch_Click);
            // 
            // mnuAddAllow
            // 
            mnuAddAllow.Name = "mnuAddAllow";
            mnuAddAllow.Size = new System.Drawing.Size(169, 22);
            mnuAddAllow.Text = "_Add to Allow List";
            mnuAddAllow.Click += new System.EventHandler(MnuAddAllow_Click);
            // 
            // mnuAddDeny
            // 
            mnuAddDeny.Name = "mnuAddDeny";
            mnuAddDeny.Size = new System.Drawing.Size(169, 22);
            mnuAddDeny.Text = "_Add to Deny List";
            mnuAddDeny.Click += new System.EventHandler(MnuAddDeny_Click);
            // 
            // lblStatus
            // 
            lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblStatus.AutoSize = true;
            lblStatus.Location = new System.Drawing.Point(3, 437);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(35, 13);
            lblStatus.TabIndex = 2;
            lblStatus.Text = "label1";
            lblStatus.Visible = false;
            // 
            // AnprSearchForm
            // 
            AcceptButton = btnSearch;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(864, 471);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(590, 330);
            Name = "AnprSearchForm";
            Padding = new System.Windows.Forms.Padding(6);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "AnprSearchForm";
            Shown += new System.EventHandler(AnprSearchForm_Shown);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            gbSearch.ResumeLayout(false);
            gbSearch.PerformLayout();
            tlbSearch.ResumeLayout(false);
            tlbSearch.PerformLayout();
            flpSearch.ResumeLayout(false);
            flpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)udMinConfidence).EndInit();
            gbResults.ResumeLayout(false);
            tlpResults.ResumeLayout(false);
            tlpResults.PerformLayout();
            tbrResults.ResumeLayout(false);
            tbrResults.PerformLayout();
            cmsResults.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.TableLayoutPanel tlbSearch;
        public System.Windows.Forms.Label lblFrom;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        public System.Windows.Forms.Label lblPlate;
        private Vigil.Gui.Ctrl.VigilTextBox txtPlate;
        public System.Windows.Forms.Label lblTo;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbResults;
        private Vigil.Gui.Controls.VigilListView lvwResults;
        private System.Windows.Forms.ColumnHeader timestampColumn;
        private System.Windows.Forms.ColumnHeader plateColumn;
        private System.Windows.Forms.ColumnHeader countryColumn;
        private System.Windows.Forms.ColumnHeader confidenceColumn;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnReset;
        public System.Windows.Forms.Label lblCamera;
        private System.Windows.Forms.FlowLayoutPanel flpSearch;
        private Vigil.Gui.Ctrl.VigilComboBox cboCameras;
        private System.Windows.Forms.ColumnHeader cameraColumn;
        private System.Windows.Forms.TableLayoutPanel tlpResults;
        private Vigil.Gui.Ctrl.VigilToolStrip tbrResults;
        private System.Windows.Forms.ToolStripButton playback;
        private System.Windows.Forms.ToolStripButton export;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMinConfidence;
        public System.Windows.Forms.Label lblMinConfidence;
        private System.Windows.Forms.Label lblPercent;
        private System.Windows.Forms.ContextMenuStrip cmsResults;
        private System.Windows.Forms.ToolStripMenuItem mnuSearch;
        private System.Windows.Forms.ColumnHeader stateColumn;
        private System.Windows.Forms.ColumnHeader classColumn;
        private System.Windows.Forms.ColumnHeader colorColumn;
        private System.Windows.Forms.ColumnHeader makeColumn;
        private System.Windows.Forms.ColumnHeader modelColumn;
        public System.Windows.Forms.Label lblCountry;
        private Vigil.Gui.Ctrl.VigilComboBox cboCountry;
        public System.Windows.Forms.Label lblState;
        private Vigil.Gui.Ctrl.VigilComboBox cboState;
        public System.Windows.Forms.Label lblClass;
        private Vigil.Gui.Ctrl.VigilComboBox cboClass;
        public System.Windows.Forms.Label lblColor;
        private Vigil.Gui.Ctrl.VigilComboBox cboColor;
        public System.Windows.Forms.Label lblMake;
        public System.Windows.Forms.Label lblModel;
        private Vigil.Gui.Ctrl.VigilComboBox cboMake;
        private Vigil.Gui.Ctrl.VigilComboBox cboModel;
        private System.Windows.Forms.ColumnHeader alarmColumn;
        public System.Windows.Forms.Label lblAlarmRuleName;
        private Vigil.Gui.Ctrl.VigilComboBox cboAlarmRuleName;
        private System.Windows.Forms.ToolStripMenuItem mnuAddAllow;
        private System.Windows.Forms.ToolStripMenuItem mnuAddDeny;
    }
}
