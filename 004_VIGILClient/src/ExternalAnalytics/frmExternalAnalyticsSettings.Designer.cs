namespace VIGILClient.ExternalAnalytics
{
    partial class frmExternalAnalyticsSettings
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExternalAnalyticsSettings));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.pnlDataPrivate = new System.Windows.Forms.Panel();
            this.chkDataPrivate = new System.Windows.Forms.CheckBox();
            this.pnlStatistics = new System.Windows.Forms.Panel();
            this.chkStatistics = new System.Windows.Forms.CheckBox();
            this.pnlDisplayCounters = new System.Windows.Forms.Panel();
            this.chkDisplayCounters = new System.Windows.Forms.CheckBox();
            this.pnlCounters = new System.Windows.Forms.Panel();
            this.chkCounters = new System.Windows.Forms.CheckBox();
            this.pnlDataURL = new System.Windows.Forms.Panel();
            this.txtDataURL = new System.Windows.Forms.TextBox();
            this.lblDataURL = new System.Windows.Forms.Label();
            this.pnlVigilFrameDelay = new System.Windows.Forms.Panel();
            this.lblFrameDelay = new System.Windows.Forms.Label();
            this.udFrameDelay = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.pnlHTTPS = new System.Windows.Forms.Panel();
            this.chkHTTPS = new System.Windows.Forms.CheckBox();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.pnlUsername = new System.Windows.Forms.Panel();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.pnlHTTPSPort = new System.Windows.Forms.Panel();
            this.lblHTTPSPort = new System.Windows.Forms.Label();
            this.udHTTPSPort = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.pnlHTTPPort = new System.Windows.Forms.Panel();
            this.lblHTTPPort = new System.Windows.Forms.Label();
            this.udHTTPPort = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.pnlDeviceType = new System.Windows.Forms.Panel();
            this.cboDeviceType = new Vigil.Gui.Ctrl.VigilComboBox();
            this.lblDeviceType = new System.Windows.Forms.Label();
            this.gbRules = new System.Windows.Forms.GroupBox();
            this.tsRules = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.tsbRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsbAdd = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.dgRules = new Vigil.Gui.Controls.VigilDataGridView();
            this.RuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RuleEnabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RuleAlarm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RuleVCMSync = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RuleDisplayOption = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Priority = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.lblUnsupported = new System.Windows.Forms.Label();
            this.gbSettings.SuspendLayout();
            this.pnlDataPrivate.SuspendLayout();
            this.pnlStatistics.SuspendLayout();
            this.pnlDisplayCounters.SuspendLayout();
            this.pnlCounters.SuspendLayout();
            this.pnlDataURL.SuspendLayout();
            this.pnlVigilFrameDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFrameDelay)).BeginInit();
            this.pnlHTTPS.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.pnlUsername.SuspendLayout();
            this.pnlHTTPSPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udHTTPSPort)).BeginInit();
            this.pnlHTTPPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udHTTPPort)).BeginInit();
            this.pnlDeviceType.SuspendLayout();
            this.gbRules.SuspendLayout();
            this.tsRules.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRules)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            this.gbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbSettings.Controls.Add(this.pnlDataPrivate);
            this.gbSettings.Controls.Add(this.pnlStatistics);
            this.gbSettings.Controls.Add(this.pnlDisplayCounters);
            this.gbSettings.Controls.Add(this.pnlCounters);
            this.gbSettings.Controls.Add(this.pnlDataURL);
            this.gbSettings.Controls.Add(this.pnlVigilFrameDelay);
            this.gbSettings.Controls.Add(this.pnlHTTPS);
            this.gbSettings.Controls.Add(this.pnlPassword);
            this.gbSettings.Controls.Add(this.pnlUsername);
            this.gbSettings.Controls.Add(this.pnlHTTPSPort);
            this.gbSettings.Controls.Add(this.pnlHTTPPort);
            this.gbSettings.Controls.Add(this.pnlDeviceType);
            this.gbSettings.Enabled = false;
            this.gbSettings.Location = new System.Drawing.Point(12, 35);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(279, 331);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "_Settings";
            // 
            // pnlDataPrivate
            // 
            this.pnlDataPrivate.Controls.Add(this.chkDataPrivate);
            this.pnlDataPrivate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataPrivate.Location = new System.Drawing.Point(3, 296);
            this.pnlDataPrivate.Name = "pnlDataPrivate";
            this.pnlDataPrivate.Size = new System.Drawing.Size(273, 24);
            this.pnlDataPrivate.TabIndex = 10;
            // 
            // chkDataPrivate
            // 
            this.chkDataPrivate.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDataPrivate.Location = new System.Drawing.Point(2, 3);
            this.chkDataPrivate.Name = "chkDataPrivate";
            this.chkDataPrivate.Size = new System.Drawing.Size(153, 17);
            this.chkDataPrivate.TabIndex = 0;
            this.chkDataPrivate.Text = "_Collected Data is Private:";
            this.chkDataPrivate.UseVisualStyleBackColor = true;
            this.chkDataPrivate.CheckedChanged += new System.EventHandler(this.ChkDataPrivate_CheckedChanged);
            // 
            // pnlStatistics
            // 
            this.pnlStatistics.Controls.Add(this.chkStatistics);
            this.pnlStatistics.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStatistics.Location = new System.Drawing.Point(3, 272);
            this.pnlStatistics.Name = "pnlStatistics";
            this.pnlStatistics.Size = new System.Drawing.Size(273, 24);
            this.pnlStatistics.TabIndex = 9;
            // 
            // chkStatistics
            // 
            this.chkStatistics.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkStatistics.Location = new System.Drawing.Point(2, 3);
            this.chkStatistics.Name = "chkStatistics";
            this.chkStatistics.Size = new System.Drawing.Size(153, 17);
            this.chkStatistics.TabIndex = 0;
            this.chkStatistics.Text = "_Collect Statistics:";
            this.chkStatistics.UseVisualStyleBackColor = true;
            this.chkStatistics.CheckedChanged += new System.EventHandler(this.ChkStatistics_CheckedChanged);
            // 
            // pnlDisplayCounters
            // 
            this.pnlDisplayCounters.Controls.Add(this.chkDisplayCounters);
            this.pnlDisplayCounters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDisplayCounters.Location = new System.Drawing.Point(3, 248);
            this.pnlDisplayCounters.Name = "pnlDisplayCounters";
            this.pnlDisplayCounters.Size = new System.Drawing.Size(273, 24);
            this.pnlDisplayCounters.TabIndex = 11;
            // 
            // chkDisplayCounters
            // 
            this.chkDisplayCounters.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDisplayCounters.Enabled = false;
            this.chkDisplayCounters.Location = new System.Drawing.Point(2, 3);
            this.chkDisplayCounters.Name = "chkDisplayCounters";
            this.chkDisplayCounters.Size = new System.Drawing.Size(153, 17);
            this.chkDisplayCounters.TabIndex = 0;
            this.chkDisplayCounters.Text = "_Display Counters";
            this.chkDisplayCounters.UseVisualStyleBackColor = true;
            this.chkDisplayCounters.CheckedChanged += new System.EventHandler(this.ChkDisplayCounters_CheckedChanged);
            // 
            // pnlCounters
            // 
            this.pnlCounters.Controls.Add(this.chkCounters);
            this.pnlCounters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCounters.Location = new System.Drawing.Point(3, 224);
            this.pnlCounters.Name = "pnlCounters";
            this.pnlCounters.Size = new System.Drawing.Size(273, 24);
            this.pnlCounters.TabIndex = 8;
            // 
            // chkCounters
            // 
            this.chkCounters.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCounters.Location = new System.Drawing.Point(2, 3);
            this.chkCounters.Name = "chkCounters";
            this.chkCounters.Size = new System.Drawing.Size(153, 17);
            this.chkCounters.TabIndex = 0;
            this.chkCounters.Text = "_Collect Counters:";
            this.chkCounters.UseVisualStyleBackColor = true;
            this.chkCounters.CheckedChanged += new System.EventHandler(this.ChkCounters_CheckedChanged);
            // 
            // pnlDataURL
            // 
            this.pnlDataURL.Controls.Add(this.txtDataURL);
            this.pnlDataURL.Controls.Add(this.lblDataURL);
            this.pnlDataURL.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataURL.Location = new System.Drawing.Point(3, 198);
            this.pnlDataURL.Name = "pnlDataURL";
            this.pnlDataURL.Size = new System.Drawing.Size(273, 26);
            this.pnlDataURL.TabIndex = 7;
            // 
            // txtDataURL
            // 
            this.txtDataURL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDataURL.Location = new System.Drawing.Point(141, 2);
            this.txtDataURL.Name = "txtDataURL";
            this.txtDataURL.Size = new System.Drawing.Size(129, 21);
            this.txtDataURL.TabIndex = 1;
            this.txtDataURL.Click += new System.EventHandler(this.TextFieldGotFocus);
            this.txtDataURL.TextChanged += new System.EventHandler(this.TxtDataURL_TextChanged);
            this.txtDataURL.Enter += new System.EventHandler(this.TextFieldGotFocus);
            // 
            // lblDataURL
            // 
            this.lblDataURL.AutoSize = true;
            this.lblDataURL.Location = new System.Drawing.Point(3, 5);
            this.lblDataURL.Name = "lblDataURL";
            this.lblDataURL.Size = new System.Drawing.Size(62, 13);
            this.lblDataURL.TabIndex = 0;
            this.lblDataURL.Text = "_Data URL:";
            // 
            // pnlVigilFrameDelay
            // 
            this.pnlVigilFrameDelay.Controls.Add(this.lblFrameDelay);
            this.pnlVigilFrameDelay.Controls.Add(this.udFrameDelay);
            this.pnlVigilFrameDelay.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlVigilFrameDelay.Location = new System.Drawing.Point(3, 172);
            this.pnlVigilFrameDelay.Name = "pnlVigilFrameDelay";
            this.pnlVigilFrameDelay.Size = new System.Drawing.Size(273, 26);
            this.pnlVigilFrameDelay.TabIndex = 6;
            // 
            // lblFrameDelay
            // 
            this.lblFrameDelay.AutoSize = true;
            this.lblFrameDelay.Location = new System.Drawing.Point(3, 5);
            this.lblFrameDelay.Name = "lblFrameDelay";
            this.lblFrameDelay.Size = new System.Drawing.Size(106, 13);
            this.lblFrameDelay.TabIndex = 0;
            this.lblFrameDelay.Text = "_VIGIL Frame Delay:";
            // 
            // udFrameDelay
            // 
            this.udFrameDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udFrameDelay.Location = new System.Drawing.Point(141, 3);
            this.udFrameDelay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.udFrameDelay.Name = "udFrameDelay";
            this.udFrameDelay.Size = new System.Drawing.Size(129, 21);
            this.udFrameDelay.TabIndex = 1;
            this.udFrameDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udFrameDelay.ValueChanged += new System.EventHandler(this.UdFrameDelay_ValueChanged);
            this.udFrameDelay.Click += new System.EventHandler(this.TextFieldGotFocus);
            this.udFrameDelay.Enter += new System.EventHandler(this.TextFieldGotFocus);
            // 
            // pnlHTTPS
            // 
            this.pnlHTTPS.Controls.Add(this.chkHTTPS);
            this.pnlHTTPS.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHTTPS.Location = new System.Drawing.Point(3, 148);
            this.pnlHTTPS.Name = "pnlHTTPS";
            this.pnlHTTPS.Size = new System.Drawing.Size(273, 24);
            this.pnlHTTPS.TabIndex = 5;
            // 
            // chkHTTPS
            // 
            this.chkHTTPS.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHTTPS.Location = new System.Drawing.Point(2, 3);
            this.chkHTTPS.Name = "chkHTTPS";
            this.chkHTTPS.Size = new System.Drawing.Size(153, 17);
            this.chkHTTPS.TabIndex = 0;
            this.chkHTTPS.Text = "_Use HTTPS:";
            this.chkHTTPS.UseVisualStyleBackColor = true;
            this.chkHTTPS.CheckedChanged += new System.EventHandler(this.ChkHTTPS_CheckedChanged);
            // 
            // pnlPassword
            // 
            this.pnlPassword.Controls.Add(this.txtPassword);
            this.pnlPassword.Controls.Add(this.lblPassword);
            this.pnlPassword.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPassword.Location = new System.Drawing.Point(3, 122);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.Size = new System.Drawing.Size(273, 26);
            this.pnlPassword.TabIndex = 4;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(141, 2);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(129, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.Click += new System.EventHandler(this.TextFieldGotFocus);
            this.txtPassword.TextChanged += new System.EventHandler(this.TxtPassword_TextChanged);
            this.txtPassword.Enter += new System.EventHandler(this.TextFieldGotFocus);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(3, 5);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "_Password:";
            // 
            // pnlUsername
            // 
            this.pnlUsername.Controls.Add(this.txtUsername);
            this.pnlUsername.Controls.Add(this.lblUser);
            this.pnlUsername.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlUsername.Location = new System.Drawing.Point(3, 96);
            this.pnlUsername.Name = "pnlUsername";
            this.pnlUsername.Size = new System.Drawing.Size(273, 26);
            this.pnlUsername.TabIndex = 3;
            // 
            // txtUsername
            // 
            this.txtUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUsername.Location = new System.Drawing.Point(141, 2);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(129, 21);
            this.txtUsername.TabIndex = 1;
            this.txtUsername.Click += new System.EventHandler(this.TextFieldGotFocus);
            this.txtUsername.TextChanged += new System.EventHandler(this.TxtUsername_TextChanged);
            this.txtUsername.Enter += new System.EventHandler(this.TextFieldGotFocus);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(3, 5);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(39, 13);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "_User:";
            // 
            // pnlHTTPSPort
            // 
            this.pnlHTTPSPort.Controls.Add(this.lblHTTPSPort);
            this.pnlHTTPSPort.Controls.Add(this.udHTTPSPort);
            this.pnlHTTPSPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHTTPSPort.Location = new System.Drawing.Point(3, 70);
            this.pnlHTTPSPort.Name = "pnlHTTPSPort";
            this.pnlHTTPSPort.Size = new System.Drawing.Size(273, 26);
            this.pnlHTTPSPort.TabIndex = 2;
            // 
            // lblHTTPSPort
            // 
            this.lblHTTPSPort.AutoSize = true;
            this.lblHTTPSPort.Location = new System.Drawing.Point(3, 5);
            this.lblHTTPSPort.Name = "lblHTTPSPort";
            this.lblHTTPSPort.Size = new System.Drawing.Size(71, 13);
            this.lblHTTPSPort.TabIndex = 0;
            this.lblHTTPSPort.Text = "_HTTPS Port:";
            // 
            // udHTTPSPort
            // 
            this.udHTTPSPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udHTTPSPort.Location = new System.Drawing.Point(141, 3);
            this.udHTTPSPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.udHTTPSPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udHTTPSPort.Name = "udHTTPSPort";
            this.udHTTPSPort.Size = new System.Drawing.Size(129, 21);
            this.udHTTPSPort.TabIndex = 1;
            this.udHTTPSPort.Value = new decimal(new int[] { 443, 0, 0, 0 });
            this.udHTTPSPort.ValueChanged += new System.EventHandler(this.UdHTTPSPort_ValueChanged);
            this.udHTTPSPort.Click += new System.EventHandler(this.TextFieldGotFocus);
            this.udHTTPSPort.Enter += new System.EventHandler(this.TextFieldGotFocus);
            // 
            // pnlHTTPPort
            // 
            this.pnlHTTPPort.Controls.Add(this.lblHTTPPort);
            this.pnlHTTPPort.Controls.Add(this.udHTTPPort);
            this.pnlHTTPPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHTTPPort.Location = new System.Drawing.Point(3, 44);
            this.pnlHTTPPort.Name = "pnlHTTPPort";
            this.pnlHTTPPort.Size = new System.Drawing.Size(273, 26);
            this.pnlHTTPPort.TabIndex = 1;
            // 
            // lblHTTPPort
            // 
            this.lblHTTPPort.AutoSize = true;
            this.lblHTTPPort.Location = new System.Drawing.Point(3, 5);
            this.lblHTTPPort.Name = "lblHTTPPort";
            this.lblHTTPPort.Size = new System.Drawing.Size(65, 13);
            this.lblHTTPPort.TabIndex = 0;
            this.lblHTTPPort.Text = "_HTTP Port:";
            // 
            // udHTTPPort
            // 
            this.udHTTPPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.udHTTPPort.Location = new System.Drawing.Point(141, 3);
            this.udHTTPPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.udHTTPPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udHTTPPort.Name = "udHTTPPort";
            this.udHTTPPort.Size = new System.Drawing.Size(129, 21);
            this.udHTTPPort.TabIndex = 1;
            this.udHTTPPort.Value = new decimal(new int[] { 80, 0, 0, 0 });
            this.udHTTPPort.ValueChanged += new System.EventHandler(this.UdHTTPPort_ValueChanged);
            this.udHTTPPort.Click += new System.EventHandler(this.TextFieldGotFocus);
            this.udHTTPPort.Enter += new System.EventHandler(this.TextFieldGotFocus);
            // 
            // pnlDeviceType
            // 
            this.pnlDeviceType.Controls.Add(this.cboDeviceType);
            this.pnlDeviceType.Controls.Add(this.lblDeviceType);
            this.pnlDeviceType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDeviceType.Location = new System.Drawing.Point(3, 17);
            this.pnlDeviceType.Name = "pnlDeviceType";
            this.pnlDeviceType.Size = new System.Drawing.Size(273, 27);
            this.pnlDeviceType.TabIndex = 0;
            // 
            // cboDeviceType
            // 
            this.cboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDeviceType.BackColor = System.Drawing.SystemColors.Window;
            this.cboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDeviceType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboDeviceType.FormattingEnabled = true;
            this.cboDeviceType.Location = new System.Drawing.Point(141, 4);
            this.cboDeviceType.Name = "cboDeviceType";
            this.cboDeviceType.Size = new System.Drawing.Size(129, 21);
            this.cboDeviceType.Sorted = true;
            this.cboDeviceType.TabIndex = 1;
            this.cboDeviceType.SelectedIndexChanged += new System.EventHandler(this.CboDeviceType_SelectedIndexChanged);
            // 
            // lblDeviceType
            // 
            this.lblDeviceType.AutoSize = true;
            this.lblDeviceType.Location = new System.Drawing.Point(3, 7);
            this.lblDeviceType.Name = "lblDeviceType";
            this.lblDeviceType.Size = new System.Drawing.Size(76, 13);
            this.lblDeviceType.TabIndex = 0;
            this.lblDeviceType.Text = "_Device Type:";
            // 
            // gbRules
            // 
            this.gbRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRules.Controls.Add(this.tsRules);
            this.gbRules.Controls.Add(this.dgRules);
            this.gbRules.Enabled = false;
            this.gbRules.Location = new System.Drawing.Point(297, 35);
            this.gbRules.Name = "gbRules";
            this.gbRules.Size = new System.Drawing.Size(564, 331);
            this.gbRules.TabIndex = 2;
            this.gbRules.TabStop = false;
            this.gbRules.Text = "_Event Triggers";
            // 
            // tsRules
            // 
            this.tsRules.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tsRules.AutoSize = false;
            this.tsRules.ClickThrough = false;
            this.tsRules.Dock = System.Windows.Forms.DockStyle.None;
            this.tsRules.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsRules.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbRefresh,
            this.tsbAdd,
            this.tsbDelete});
            this.tsRules.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsRules.Location = new System.Drawing.Point(6, 16);
            this.tsRules.Margin = new System.Windows.Forms.Padding(3);
            this.tsRules.Name = "tsRules";
            this.tsRules.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsRules.Size = new System.Drawing.Size(552, 25);
            this.tsRules.TabIndex = 0;
            this.tsRules.Text = "toolStrip1";
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = App.Resources.Resources.refresh_16;
            this.tsbRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Size = new System.Drawing.Size(137, 22);
            this.tsbRefresh.Text = "_Reload From Device";
            this.tsbRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsbRefresh.Click += new System.EventHandler(this.TsbRefresh_Click);
            // 
            // tsbAdd
            // 
            this.tsbAdd.Image = App.Resources.Resources.add_16;
            this.tsbAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAdd.Name = "tsbAdd";
            this.tsbAdd.Size = new System.Drawing.Size(54, 22);
            this.tsbAdd.Text = "_Add";
            this.tsbAdd.Click += new System.EventHandler(this.TsbAdd_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Enabled = false;
            this.tsbDelete.Image = App.Resources.Resources.delete;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(65, 22);
            this.tsbDelete.Text = "_Delete";
            this.tsbDelete.Click += new System.EventHandler(this.TsbDelete_Click);
            // 
            // dgRules
            // 
            this.dgRules.AllowUserToAddRows = false;
            this.dgRules.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgRules.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgRules.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgRules.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgRules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RuleName,
            this.RuleEnabled,
            this.RuleAlarm,
            this.RuleVCMSync,
            this.RuleDisplayOption,
            this.Priority});
            this.dgRules.Location = new System.Drawing.Point(6, 47);
            this.dgRules.MultiSelect = false;
            this.dgRules.Name = "dgRules";
            this.dgRules.RowHeadersVisible = false;
            this.dgRules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRules.Size = new System.Drawing.Size(552, 278);
            this.dgRules.TabIndex = 1;
            this.dgRules.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgRules_CellBeginEdit);
            this.dgRules.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgRules_CellEndEdit);
            this.dgRules.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DgRules_RowsAdded);
            this.dgRules.SelectionChanged += new System.EventHandler(this.DgRules_SelectionChanged);
            this.dgRules.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.DgRules_UserDeletingRow);
            // 
            // RuleName
            // 
            this.RuleName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RuleName.HeaderText = "_Name";
            this.RuleName.Name = "RuleName";
            // 
            // RuleEnabled
            // 
            this.RuleEnabled.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.RuleEnabled.HeaderText = "_Enabled";
            this.RuleEnabled.Name = "RuleEnabled";
            this.RuleEnabled.Width = 57;
            // 
            // RuleAlarm
            // 
            this.RuleAlarm.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.RuleAlarm.HeaderText = "_Alarm";
            this.RuleAlarm.Name = "RuleAlarm";
            this.RuleAlarm.Width = 46;
            // 
            // RuleVCMSync
            // 
            this.RuleVCMSync.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.RuleVCMSync.HeaderText = "_VCM Sync";
            this.RuleVCMSync.Name = "RuleVCMSync";
            this.RuleVCMSync.Width = 59;
            // 
            // RuleDisplayOption
            // 
            this.RuleDisplayOption.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.RuleDisplayOption.HeaderText = "_Display Option";
            this.RuleDisplayOption.Name = "RuleDisplayOption";
            // 
            // Priority
            // 
            this.Priority.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Priority.HeaderText = "_Priority";
            this.Priority.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.Priority.Name = "Priority";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(786, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(705, 378);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Location = new System.Drawing.Point(12, 12);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(141, 17);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.Text = "_Use Onboard Analytics";
            this.chkEnable.UseVisualStyleBackColor = true;
            this.chkEnable.CheckedChanged += new System.EventHandler(this.ChkEnable_CheckedChanged);
            // 
            // lblUnsupported
            // 
            this.lblUnsupported.AutoSize = true;
            this.lblUnsupported.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnsupported.ForeColor = System.Drawing.Color.Red;
            this.lblUnsupported.Location = new System.Drawing.Point(9, 383);
            this.lblUnsupported.Name = "lblUnsupported";
            this.lblUnsupported.Size = new System.Drawing.Size(385, 13);
            this.lblUnsupported.TabIndex = 5;
            this.lblUnsupported.Text = "_Warning: The remote camera does not support onboard analytics.";
            this.lblUnsupported.Visible = false;
            // 
            // frmExternalAnalyticsSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(873, 413);
            this.Controls.Add(this.lblUnsupported);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbRules);
            this.Controls.Add(this.gbSettings);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExternalAnalyticsSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Onboard Analytics";
            this.Load += new System.EventHandler(this.FrmExternalAnalyticsSettings_Load);
            this.gbSettings.ResumeLayout(false);
            this.pnlDataPrivate.ResumeLayout(false);
            this.pnlStatistics.ResumeLayout(false);
            this.pnlDisplayCounters.ResumeLayout(false);
            this.pnlCounters.ResumeLayout(false);
            this.pnlDataURL.ResumeLayout(false);
            this.pnlDataURL.PerformLayout();
            this.pnlVigilFrameDelay.ResumeLayout(false);
            this.pnlVigilFrameDelay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udFrameDelay)).EndInit();
            this.pnlHTTPS.ResumeLayout(false);
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.pnlUsername.ResumeLayout(false);
            this.pnlUsername.PerformLayout();
            this.pnlHTTPSPort.ResumeLayout(false);
            this.pnlHTTPSPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udHTTPSPort)).EndInit();
            this.pnlHTTPPort.ResumeLayout(false);
            this.pnlHTTPPort.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udHTTPPort)).EndInit();
            this.pnlDeviceType.ResumeLayout(false);
            this.pnlDeviceType.PerformLayout();
            this.gbRules.ResumeLayout(false);
            this.tsRules.ResumeLayout(false);
            this.tsRules.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRules)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.GroupBox gbRules;
        private Vigil.Gui.Ctrl.VigilToolStrip tsRules;
        private System.Windows.Forms.ToolStripButton tsbRefresh;
        private Vigil.Gui.Controls.VigilDataGridView dgRules;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.Label lblHTTPPort;
        private System.Windows.Forms.Panel pnlPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Panel pnlUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Panel pnlHTTPSPort;
        private System.Windows.Forms.Label lblHTTPSPort;
        private System.Windows.Forms.Panel pnlHTTPPort;
        private System.Windows.Forms.Panel pnlVigilFrameDelay;
        private System.Windows.Forms.Label lblFrameDelay;
        private System.Windows.Forms.Panel pnlHTTPS;
        private System.Windows.Forms.CheckBox chkHTTPS;
        private System.Windows.Forms.Panel pnlDataPrivate;
        private System.Windows.Forms.CheckBox chkDataPrivate;
        private System.Windows.Forms.Panel pnlStatistics;
        private System.Windows.Forms.CheckBox chkStatistics;
        private System.Windows.Forms.Panel pnlCounters;
        private System.Windows.Forms.CheckBox chkCounters;
        private System.Windows.Forms.Panel pnlDataURL;
        private System.Windows.Forms.TextBox txtDataURL;
        private System.Windows.Forms.Label lblDataURL;
        private System.Windows.Forms.Panel pnlDeviceType;
        private System.Windows.Forms.Label lblDeviceType;
        private System.Windows.Forms.Panel pnlDisplayCounters;
        private System.Windows.Forms.CheckBox chkDisplayCounters;
        private System.Windows.Forms.ToolStripButton tsbDelete;
        private System.Windows.Forms.Label lblUnsupported;
        private System.Windows.Forms.ToolStripButton tsbAdd;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udHTTPPort;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udHTTPSPort;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udFrameDelay;
        private Vigil.Gui.Ctrl.VigilComboBox cboDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RuleName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RuleEnabled;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RuleAlarm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RuleVCMSync;
        private System.Windows.Forms.DataGridViewComboBoxColumn RuleDisplayOption;
        private System.Windows.Forms.DataGridViewComboBoxColumn Priority;
    }
}
