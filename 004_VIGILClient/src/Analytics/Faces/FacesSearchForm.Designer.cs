namespace VIGILClient.Analytics.Faces
{
    partial class FacesSearchForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FacesSearchForm));
            tsResults = new Vigil.Gui.Ctrl.VigilToolStrip();
            displayButton = new System.Windows.Forms.ToolStripButton();
            findSimilarButton = new System.Windows.Forms.ToolStripButton();
            addProfileButton = new System.Windows.Forms.ToolStripButton();
            dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            lblFrom = new System.Windows.Forms.Label();
            lblTo = new System.Windows.Forms.Label();
            dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            dtpFromTime = new System.Windows.Forms.DateTimePicker();
            dtpToTime = new System.Windows.Forms.DateTimePicker();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            gbSearch = new System.Windows.Forms.GroupBox();
            tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            flpSearch = new System.Windows.Forms.FlowLayoutPanel();
            btnSearch = new System.Windows.Forms.Button();
            btnReset = new System.Windows.Forms.Button();
            lblCamera = new System.Windows.Forms.Label();
            cboCamera = new Vigil.Gui.Ctrl.VigilComboBox();
            lblGender = new System.Windows.Forms.Label();
            cboGender = new Vigil.Gui.Ctrl.VigilComboBox();
            chkMinAge = new Vigil.Gui.Controls.VigilCheckBox();
            lblProfileGroup = new System.Windows.Forms.Label();
            udMinAge = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            cboProfileGroup = new Vigil.Gui.Ctrl.VigilComboBox();
            chkMaxAge = new Vigil.Gui.Controls.VigilCheckBox();
            lblProfileName = new System.Windows.Forms.Label();
            udMaxAge = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            cboProfileName = new Vigil.Gui.Ctrl.VigilComboBox();
            gbResults = new System.Windows.Forms.GroupBox();
            tlpResults = new System.Windows.Forms.TableLayoutPanel();
            flpResults = new System.Windows.Forms.FlowLayoutPanel();
            btnClose = new System.Windows.Forms.Button();
            lblPage = new System.Windows.Forms.Label();
            lblResults = new System.Windows.Forms.Label();
            lblResultsValue = new System.Windows.Forms.Label();
            tsPager = new Vigil.Gui.Ctrl.VigilToolStrip();
            firstButton = new System.Windows.Forms.ToolStripButton();
            previousButton = new System.Windows.Forms.ToolStripButton();
            currentPageText = new System.Windows.Forms.ToolStripTextBox();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            totalPagesLabel = new System.Windows.Forms.ToolStripLabel();
            nextButton = new System.Windows.Forms.ToolStripButton();
            lastButton = new System.Windows.Forms.ToolStripButton();
            tsResults.SuspendLayout();
            tlpMain.SuspendLayout();
            gbSearch.SuspendLayout();
            tlpSearch.SuspendLayout();
            flpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)udMinAge).BeginInit();
            ((System.ComponentModel.ISupportInitialize)udMaxAge).BeginInit();
            gbResults.SuspendLayout();
            tlpResults.SuspendLayout();
            tsPager.SuspendLayout();
            SuspendLayout();
            // 
            // tsResults
            // 
            tsResults.ClickThrough = false;
            tsResults.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { displayButton, findSimilarButton, addProfileButton });
            tsResults.Location = new System.Drawing.Point(0, 0);
            tsResults.Name = "tsResults";
            tsResults.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            tsResults.ShowItemToolTips = false;
            tsResults.Size = new System.Drawing.Size(590, 25);
            tsResults.TabIndex = 0;
            tsResults.Text = "vigilToolStrip1";
            // 
            // displayButton
            // 
            displayButton.Enabled = false;
            displayButton.Image = (System.Drawing.Image)resources.GetObject("displayButton.Image");
            displayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            displayButton.Name = "displayButton";
            displayButton.Size = new System.Drawing.Size(70, 22);
            displayButton.Text = "_Display";
            displayButton.Click += DisplayButton_Click;
            // 
            // findSimilarButton
            // 
            findSimilarButton.Enabled = false;
            findSimilarButton.Image = (System.Drawing.Image)resources.GetObject("findSimilarButton.Image");
            findSimilarButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            findSimilarButton.Name = "findSimilarButton";
            findSimilarButton.Size = new System.Drawing.Size(94, 22);
            findSimilarButton.Text = "_Find Similar";
            findSimilarButton.Click += FindSimilarButton_Click;
            // 
            // addProfileButton
            // 
            addProfileButton.Enabled = false;
            addProfileButton.Image = (System.Drawing.Image)resources.GetObject("addProfileButton.Image");
            addProfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            addProfileButton.Name = "addProfileButton";
            addProfileButton.Size = new System.Drawing.Size(118, 22);
            addProfileButton.Text = "_Add Face Profile";
            addProfileButton.Click += AddProfileButton_Click;
            // 
            // dtpFromDate
            // 
            dtpFromDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpFromDate.Location = new System.Drawing.Point(63, 3);
            dtpFromDate.MinimumSize = new System.Drawing.Size(4, 24);
            dtpFromDate.Name = "dtpFromDate";
            dtpFromDate.Size = new System.Drawing.Size(81, 24);
            dtpFromDate.TabIndex = 1;
            // 
            // lblFrom
            // 
            lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblFrom.AutoSize = true;
            lblFrom.Location = new System.Drawing.Point(3, 8);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(41, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "_From:";
            // 
            // lblTo
            // 
            lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTo.AutoSize = true;
            lblTo.Location = new System.Drawing.Point(3, 37);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(29, 13);
            lblTo.TabIndex = 3;
            lblTo.Text = "_To:";
            // 
            // dtpToDate
            // 
            dtpToDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpToDate.Location = new System.Drawing.Point(63, 33);
            dtpToDate.MinimumSize = new System.Drawing.Size(4, 24);
            dtpToDate.Name = "dtpToDate";
            dtpToDate.Size = new System.Drawing.Size(81, 24);
            dtpToDate.TabIndex = 4;
            // 
            // dtpFromTime
            // 
            dtpFromTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtpFromTime.Location = new System.Drawing.Point(150, 3);
            dtpFromTime.MinimumSize = new System.Drawing.Size(4, 24);
            dtpFromTime.Name = "dtpFromTime";
            dtpFromTime.ShowUpDown = true;
            dtpFromTime.Size = new System.Drawing.Size(95, 24);
            dtpFromTime.TabIndex = 2;
            // 
            // dtpToTime
            // 
            dtpToTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtpToTime.Location = new System.Drawing.Point(150, 33);
            dtpToTime.MinimumSize = new System.Drawing.Size(4, 24);
            dtpToTime.Name = "dtpToTime";
            dtpToTime.ShowUpDown = true;
            dtpToTime.Size = new System.Drawing.Size(95, 24);
            dtpToTime.TabIndex = 5;
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.ColumnCount = 5;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpMain.Controls.Add(gbSearch, 0, 0);
            tlpMain.Controls.Add(gbResults, 0, 1);
            tlpMain.Controls.Add(btnClose, 4, 2);
            tlpMain.Controls.Add(lblPage, 2, 2);
            tlpMain.Controls.Add(lblResults, 0, 2);
            tlpMain.Controls.Add(lblResultsValue, 1, 2);
            tlpMain.Controls.Add(tsPager, 3, 2);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(6, 6);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 3;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.Size = new System.Drawing.Size(602, 579);
            tlpMain.TabIndex = 0;
            // 
            // gbSearch
            // 
            gbSearch.AutoSize = true;
            gbSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpMain.SetColumnSpan(gbSearch, 5);
            gbSearch.Controls.Add(tlpSearch);
            gbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            gbSearch.Location = new System.Drawing.Point(3, 3);
            gbSearch.Name = "gbSearch";
            gbSearch.Size = new System.Drawing.Size(596, 135);
            gbSearch.TabIndex = 0;
            gbSearch.TabStop = false;
            gbSearch.Text = "_Search";
            // 
            // tlpSearch
            // 
            tlpSearch.AutoSize = true;
            tlpSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpSearch.ColumnCount = 7;
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpSearch.Controls.Add(dtpFromDate, 1, 0);
            tlpSearch.Controls.Add(lblFrom, 0, 0);
            tlpSearch.Controls.Add(lblTo, 0, 1);
            tlpSearch.Controls.Add(dtpToDate, 1, 1);
            tlpSearch.Controls.Add(dtpFromTime, 2, 0);
            tlpSearch.Controls.Add(dtpToTime, 2, 1);
            tlpSearch.Controls.Add(flpSearch, 6, 0);
            tlpSearch.Controls.Add(lblCamera, 0, 2);
            tlpSearch.Controls.Add(cboCamera, 1, 2);
            tlpSearch.Controls.Add(lblGender, 0, 3);
            tlpSearch.Controls.Add(cboGender, 1, 3);
            tlpSearch.Controls.Add(chkMinAge, 3, 2);
            tlpSearch.Controls.Add(lblProfileGroup, 3, 0);
            tlpSearch.Controls.Add(udMinAge, 4, 2);
            tlpSearch.Controls.Add(cboProfileGroup, 4, 0);
            tlpSearch.Controls.Add(chkMaxAge, 3, 3);
            tlpSearch.Controls.Add(lblProfileName, 3, 1);
            tlpSearch.Controls.Add(udMaxAge, 4, 3);
            tlpSearch.Controls.Add(cboProfileName, 4, 1);
            tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpSearch.Location = new System.Drawing.Point(3, 17);
            tlpSearch.Name = "tlpSearch";
            tlpSearch.RowCount = 4;
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpSearch.Size = new System.Drawing.Size(590, 115);
            tlpSearch.TabIndex = 0;
            // 
            // flpSearch
            // 
            flpSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            flpSearch.AutoSize = true;
            flpSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flpSearch.Controls.Add(btnSearch);
            flpSearch.Controls.Add(btnReset);
            flpSearch.Location = new System.Drawing.Point(475, 81);
            flpSearch.Name = "flpSearch";
            tlpSearch.SetRowSpan(flpSearch, 4);
            flpSearch.Size = new System.Drawing.Size(112, 31);
            flpSearch.TabIndex = 18;
            flpSearch.WrapContents = false;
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
            btnSearch.Click += BtnSearch_Click;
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
            btnReset.Click += BtnReset_Click;
            // 
            // lblCamera
            // 
            lblCamera.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblCamera.AutoSize = true;
            lblCamera.Location = new System.Drawing.Point(3, 65);
            lblCamera.Name = "lblCamera";
            lblCamera.Size = new System.Drawing.Size(54, 13);
            lblCamera.TabIndex = 6;
            lblCamera.Text = "_Camera:";
            // 
            // cboCamera
            // 
            cboCamera.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboCamera.BackColor = System.Drawing.SystemColors.Window;
            tlpSearch.SetColumnSpan(cboCamera, 2);
            cboCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboCamera.ForeColor = System.Drawing.SystemColors.WindowText;
            cboCamera.FormattingEnabled = true;
            cboCamera.Location = new System.Drawing.Point(63, 60);
            cboCamera.Name = "cboCamera";
            cboCamera.Size = new System.Drawing.Size(182, 21);
            cboCamera.TabIndex = 7;
            cboCamera.SelectedIndexChanged += CboCamera_SelectedIndexChanged;
            // 
            // lblGender
            // 
            lblGender.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblGender.AutoSize = true;
            lblGender.Location = new System.Drawing.Point(3, 94);
            lblGender.Name = "lblGender";
            lblGender.Size = new System.Drawing.Size(52, 13);
            lblGender.TabIndex = 8;
            lblGender.Text = "_Gender:";
            lblGender.Visible = false;
            // 
            // cboGender
            // 
            cboGender.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboGender.BackColor = System.Drawing.SystemColors.Window;
            cboGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboGender.ForeColor = System.Drawing.SystemColors.WindowText;
            cboGender.FormattingEnabled = true;
            cboGender.Location = new System.Drawing.Point(63, 89);
            cboGender.Name = "cboGender";
            cboGender.Size = new System.Drawing.Size(81, 21);
            cboGender.TabIndex = 9;
            cboGender.Visible = false;
            // 
            // chkMinAge
            // 
            chkMinAge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkMinAge.AutoSize = true;
            chkMinAge.Location = new System.Drawing.Point(251, 63);
            chkMinAge.Name = "chkMinAge";
            chkMinAge.Size = new System.Drawing.Size(78, 17);
            chkMinAge.TabIndex = 14;
            chkMinAge.Text = "_Min. Age:";
            chkMinAge.UseVisualStyleBackColor = true;
            chkMinAge.Visible = false;
            chkMinAge.CheckedChanged += ChkMinAge_CheckedChanged;
            // 
            // lblProfileGroup
            // 
            lblProfileGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblProfileGroup.AutoSize = true;
            lblProfileGroup.Location = new System.Drawing.Point(251, 8);
            lblProfileGroup.Name = "lblProfileGroup";
            lblProfileGroup.Size = new System.Drawing.Size(79, 13);
            lblProfileGroup.TabIndex = 10;
            lblProfileGroup.Text = "_Profile Group:";
            // 
            // udMinAge
            // 
            udMinAge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udMinAge.Enabled = false;
            udMinAge.Location = new System.Drawing.Point(339, 61);
            udMinAge.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            udMinAge.Name = "udMinAge";
            udMinAge.Size = new System.Drawing.Size(50, 21);
            udMinAge.TabIndex = 15;
            udMinAge.Visible = false;
            // 
            // cboProfileGroup
            // 
            cboProfileGroup.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboProfileGroup.BackColor = System.Drawing.SystemColors.Window;
            tlpSearch.SetColumnSpan(cboProfileGroup, 2);
            cboProfileGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboProfileGroup.ForeColor = System.Drawing.SystemColors.WindowText;
            cboProfileGroup.FormattingEnabled = true;
            cboProfileGroup.Location = new System.Drawing.Point(339, 4);
            cboProfileGroup.Name = "cboProfileGroup";
            cboProfileGroup.Size = new System.Drawing.Size(130, 21);
            cboProfileGroup.TabIndex = 11;
            cboProfileGroup.SelectedIndexChanged += CboProfileGroup_SelectedIndexChanged;
            // 
            // chkMaxAge
            // 
            chkMaxAge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            chkMaxAge.AutoSize = true;
            chkMaxAge.Location = new System.Drawing.Point(251, 92);
            chkMaxAge.Name = "chkMaxAge";
            chkMaxAge.Size = new System.Drawing.Size(82, 17);
            chkMaxAge.TabIndex = 16;
            chkMaxAge.Text = "_Max. Age:";
            chkMaxAge.UseVisualStyleBackColor = true;
            chkMaxAge.Visible = false;
            chkMaxAge.CheckedChanged += ChkMaxAge_CheckedChanged;
            // 
            // lblProfileName
            // 
            lblProfileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblProfileName.AutoSize = true;
            lblProfileName.Location = new System.Drawing.Point(251, 37);
            lblProfileName.Name = "lblProfileName";
            lblProfileName.Size = new System.Drawing.Size(77, 13);
            lblProfileName.TabIndex = 12;
            lblProfileName.Text = "_Profile Name:";
            // 
            // udMaxAge
            // 
            udMaxAge.Anchor = System.Windows.Forms.AnchorStyles.Left;
            udMaxAge.Enabled = false;
            udMaxAge.Location = new System.Drawing.Point(339, 90);
            udMaxAge.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            udMaxAge.Name = "udMaxAge";
            udMaxAge.Size = new System.Drawing.Size(50, 21);
            udMaxAge.TabIndex = 17;
            udMaxAge.Value = new decimal(new int[] { 100, 0, 0, 0 });
            udMaxAge.Visible = false;
            // 
            // cboProfileName
            // 
            cboProfileName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cboProfileName.BackColor = System.Drawing.SystemColors.Window;
            cboProfileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboProfileName.ForeColor = System.Drawing.SystemColors.WindowText;
            cboProfileName.FormattingEnabled = true;
            cboProfileName.Location = new System.Drawing.Point(339, 33);
            cboProfileName.Name = "cboProfileName";
            cboProfileName.Size = new System.Drawing.Size(130, 21);
            cboProfileName.TabIndex = 13;
            // 
            // gbResults
            // 
            tlpMain.SetColumnSpan(gbResults, 5);
            gbResults.Controls.Add(tlpResults);
            gbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            gbResults.Location = new System.Drawing.Point(3, 144);
            gbResults.Name = "gbResults";
            gbResults.Size = new System.Drawing.Size(596, 401);
            gbResults.TabIndex = 1;
            gbResults.TabStop = false;
            gbResults.Text = "_Results";
            // 
            // tlpResults
            // 
            tlpResults.ColumnCount = 1;
            tlpResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpResults.Controls.Add(tsResults, 0, 0);
            tlpResults.Controls.Add(flpResults, 0, 1);
            tlpResults.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpResults.Location = new System.Drawing.Point(3, 17);
            tlpResults.Name = "tlpResults";
            tlpResults.RowCount = 2;
            tlpResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            tlpResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            tlpResults.Size = new System.Drawing.Size(590, 381);
            tlpResults.TabIndex = 0;
            // 
            // flpResults
            // 
            flpResults.AutoScroll = true;
            flpResults.Dock = System.Windows.Forms.DockStyle.Fill;
            flpResults.Location = new System.Drawing.Point(3, 29);
            flpResults.Name = "flpResults";
            flpResults.Size = new System.Drawing.Size(584, 349);
            flpResults.TabIndex = 1;
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnClose.AutoSize = true;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(524, 551);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 25);
            btnClose.TabIndex = 6;
            btnClose.Text = "_Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += BtnClose_Click;
            // 
            // lblPage
            // 
            lblPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblPage.AutoSize = true;
            lblPage.Location = new System.Drawing.Point(80, 557);
            lblPage.Name = "lblPage";
            lblPage.Size = new System.Drawing.Size(41, 13);
            lblPage.TabIndex = 4;
            lblPage.Text = "_Page:";
            // 
            // lblResults
            // 
            lblResults.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblResults.AutoSize = true;
            lblResults.Location = new System.Drawing.Point(3, 557);
            lblResults.Name = "lblResults";
            lblResults.Size = new System.Drawing.Size(52, 13);
            lblResults.TabIndex = 2;
            lblResults.Text = "_Results:";
            // 
            // lblResultsValue
            // 
            lblResultsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblResultsValue.AutoSize = true;
            lblResultsValue.Location = new System.Drawing.Point(61, 557);
            lblResultsValue.Name = "lblResultsValue";
            lblResultsValue.Size = new System.Drawing.Size(13, 13);
            lblResultsValue.TabIndex = 3;
            lblResultsValue.Text = "0";
            // 
            // tsPager
            // 
            tsPager.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tsPager.CanOverflow = false;
            tsPager.ClickThrough = false;
            tsPager.Dock = System.Windows.Forms.DockStyle.None;
            tsPager.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            tsPager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { firstButton, previousButton, currentPageText, toolStripLabel1, totalPagesLabel, nextButton, lastButton });
            tsPager.Location = new System.Drawing.Point(124, 551);
            tsPager.Name = "tsPager";
            tsPager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            tsPager.Size = new System.Drawing.Size(162, 25);
            tsPager.TabIndex = 5;
            tsPager.Text = "vigilToolStrip1";
            // 
            // firstButton
            // 
            firstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            firstButton.Image = (System.Drawing.Image)resources.GetObject("firstButton.Image");
            firstButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            firstButton.Name = "firstButton";
            firstButton.Size = new System.Drawing.Size(23, 22);
            firstButton.Text = "_First Page";
            firstButton.Click += FirstButton_Click;
            // 
            // previousButton
            // 
            previousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            previousButton.Image = (System.Drawing.Image)resources.GetObject("previousButton.Image");
            previousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            previousButton.Name = "previousButton";
            previousButton.Size = new System.Drawing.Size(23, 22);
            previousButton.Text = "_Previous Page";
            previousButton.Click += PreviousButton_Click;
            // 
            // currentPageText
            // 
            currentPageText.Enabled = false;
            currentPageText.Name = "currentPageText";
            currentPageText.Size = new System.Drawing.Size(40, 25);
            currentPageText.Text = "1";
            currentPageText.Leave += CurrentPageText_Leave;
            currentPageText.KeyDown += CurrentPageText_KeyDown;
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.Name = "toolStripLabel1";
            toolStripLabel1.Size = new System.Drawing.Size(12, 22);
            toolStripLabel1.Text = "/";
            // 
            // totalPagesLabel
            // 
            totalPagesLabel.Name = "totalPagesLabel";
            totalPagesLabel.Size = new System.Drawing.Size(13, 22);
            totalPagesLabel.Text = "1";
            // 
            // nextButton
            // 
            nextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            nextButton.Image = (System.Drawing.Image)resources.GetObject("nextButton.Image");
            nextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            nextButton.Name = "nextButton";
            nextButton.Size = new System.Drawing.Size(23, 22);
            nextButton.Text = "_Next Page";
            nextButton.Click += NextButton_Click;
            // 
            // lastButton
            // 
            lastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            lastButton.Image = (System.Drawing.Image)resources.GetObject("lastButton.Image");
            lastButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            lastButton.Name = "lastButton";
            lastButton.Size = new System.Drawing.Size(23, 22);
            lastButton.Text = "_Last Page";
            lastButton.Click += LastButton_Click;
            // 
            // FacesSearchForm
            // 
            AcceptButton = btnSearch;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(614, 591);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(595, 330);
            Name = "FacesSearchForm";
            Padding = new System.Windows.Forms.Padding(6);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "_Search Faces";
            tsResults.ResumeLayout(false);
            tsResults.PerformLayout();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            gbSearch.ResumeLayout(false);
            gbSearch.PerformLayout();
            tlpSearch.ResumeLayout(false);
            tlpSearch.PerformLayout();
            flpSearch.ResumeLayout(false);
            flpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)udMinAge).EndInit();
            ((System.ComponentModel.ISupportInitialize)udMaxAge).EndInit();
            gbResults.ResumeLayout(false);
            tlpResults.ResumeLayout(false);
            tlpResults.PerformLayout();
            tsPager.ResumeLayout(false);
            tsPager.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private Vigil.Gui.Ctrl.VigilToolStrip tsResults;
        private System.Windows.Forms.ToolStripButton displayButton;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.GroupBox gbResults;
        private System.Windows.Forms.TableLayoutPanel tlpResults;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.FlowLayoutPanel flpResults;
        private System.Windows.Forms.Label lblPage;
        private Vigil.Gui.Ctrl.VigilToolStrip tsPager;
        private System.Windows.Forms.ToolStripButton firstButton;
        private System.Windows.Forms.ToolStripButton previousButton;
        private System.Windows.Forms.ToolStripTextBox currentPageText;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel totalPagesLabel;
        private System.Windows.Forms.ToolStripButton nextButton;
        private System.Windows.Forms.ToolStripButton lastButton;
        private System.Windows.Forms.Label lblResults;
        private System.Windows.Forms.Label lblResultsValue;
        private System.Windows.Forms.Label lblCamera;
        private Vigil.Gui.Ctrl.VigilComboBox cboCamera;
        private System.Windows.Forms.Label lblGender;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMinAge;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udMaxAge;
        private Vigil.Gui.Ctrl.VigilComboBox cboGender;
        private System.Windows.Forms.FlowLayoutPanel flpSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.ToolStripButton findSimilarButton;
        private Vigil.Gui.Controls.VigilCheckBox chkMinAge;
        private Vigil.Gui.Controls.VigilCheckBox chkMaxAge;
        private System.Windows.Forms.Label lblProfileName;
        private Vigil.Gui.Ctrl.VigilComboBox cboProfileName;
        private System.Windows.Forms.Label lblProfileGroup;
        private Vigil.Gui.Ctrl.VigilComboBox cboProfileGroup;
        private System.Windows.Forms.ToolStripButton addProfileButton;
    }
}
