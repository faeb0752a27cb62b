namespace VIGILClient.ClientSettings.UI
{
    partial class SearchCategoryUI
    { 
        public System.Windows.Forms.GroupBox fraSearch;
        public System.Windows.Forms.GroupBox fraUserServerTime;
        public System.Windows.Forms.GroupBox fraAlarmSearch;
        public Vigil.Gui.Ctrl.VigilNumericUpDown udAlarmPlayPreEvent;
        public System.Windows.Forms.Label lblAlarmPlayPreEvent;
        public System.Windows.Forms.Label lblAlarmPlayPreEventSeconds;
        public System.Windows.Forms.GroupBox fraQuickRetrieve;
        public System.Windows.Forms.CheckBox chkQuickRetrieve;
        public System.Windows.Forms.GroupBox fraConnectionTimeout;
        public Vigil.Gui.Ctrl.VigilNumericUpDown udConnectionTimeoutMinutes;
        public System.Windows.Forms.Label lblTimeoutMinutes;
        public System.Windows.Forms.GroupBox fraVisualSearch;
        public System.Windows.Forms.CheckBox chkVisualSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.GroupBox gbMultiServerSearch;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblVisualSearchRows;
        private Vigil.Gui.Ctrl.VigilNumericUpDown udVisualSearchResults;


        #region "Windows Form Designer generated code "

        public Vigil.Gui.Ctrl.VigilNumericUpDown udAlarmPlayPostEvent;
        public System.Windows.Forms.Label lblAlarmPlayPostEvent;
        public System.Windows.Forms.Label lblAlarmPlayPostEventSeconds;
        public System.Windows.Forms.CheckBox chkUserServerTime;
        public System.Windows.Forms.Label lblConnectionTimeout;
        public System.Windows.Forms.GroupBox fraAutoSearch;
        public System.Windows.Forms.CheckBox chkAutoSearch;
        public System.Windows.Forms.GroupBox fraAutoReset;
        public System.Windows.Forms.CheckBox chkAutoReset;
        public System.Windows.Forms.GroupBox fraPOSSearchHistory;
        public Vigil.Gui.Ctrl.VigilNumericUpDown udPOSSearchHistory;
        public System.Windows.Forms.Label lblRememberPOS;
        public System.Windows.Forms.Label lblSearchItems;
        private void InitializeComponent()
        {
            this.fraSearch = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fraAutoReset = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAutoReset = new System.Windows.Forms.CheckBox();
            this.fraPOSSearchHistory = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRememberPOS = new System.Windows.Forms.Label();
            this.udPOSSearchHistory = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblSearchItems = new System.Windows.Forms.Label();
            this.fraAlarmSearch = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAlarmPlayPostEvent = new System.Windows.Forms.Label();
            this.udAlarmPlayPostEvent = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblAlarmPlayPreEvent = new System.Windows.Forms.Label();
            this.lblAlarmPlayPostEventSeconds = new System.Windows.Forms.Label();
            this.udAlarmPlayPreEvent = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblAlarmPlayPreEventSeconds = new System.Windows.Forms.Label();
            this.fraQuickRetrieve = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkQuickRetrieve = new System.Windows.Forms.CheckBox();
            this.fraVisualSearch = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chkVisualSearch = new System.Windows.Forms.CheckBox();
            this.lblVisualSearchRows = new System.Windows.Forms.Label();
            this.udVisualSearchResults = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.fraUserServerTime = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkUserServerTime = new System.Windows.Forms.CheckBox();
            this.fraConnectionTimeout = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblConnectionTimeout = new System.Windows.Forms.Label();
            this.udConnectionTimeoutMinutes = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblTimeoutMinutes = new System.Windows.Forms.Label();
            this.fraAutoSearch = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkAutoSearch = new System.Windows.Forms.CheckBox();
            this.gbMultiServerSearch = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkMultiServerSearch = new System.Windows.Forms.CheckBox();
            this.chkPreserveSelected = new System.Windows.Forms.CheckBox();
            this.fraSearch.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.fraAutoReset.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.fraPOSSearchHistory.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPOSSearchHistory)).BeginInit();
            this.fraAlarmSearch.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAlarmPlayPostEvent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAlarmPlayPreEvent)).BeginInit();
            this.fraQuickRetrieve.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.fraVisualSearch.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udVisualSearchResults)).BeginInit();
            this.fraUserServerTime.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.fraConnectionTimeout.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udConnectionTimeoutMinutes)).BeginInit();
            this.fraAutoSearch.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.gbMultiServerSearch.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // fraSearch
            // 
            this.fraSearch.AutoSize = true;
            this.fraSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraSearch.Controls.Add(this.tableLayoutPanel1);
            this.fraSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fraSearch.Location = new System.Drawing.Point(0, 0);
            this.fraSearch.Name = "fraSearch";
            this.fraSearch.Size = new System.Drawing.Size(606, 354);
            this.fraSearch.TabIndex = 0;
            this.fraSearch.TabStop = false;
            this.fraSearch.Text = "_Search";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.fraAutoReset, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.fraPOSSearchHistory, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.fraAlarmSearch, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.fraQuickRetrieve, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.fraVisualSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.fraUserServerTime, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.fraConnectionTimeout, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.fraAutoSearch, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbMultiServerSearch, 0, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(600, 334);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // fraAutoReset
            // 
            this.fraAutoReset.AutoSize = true;
            this.fraAutoReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraAutoReset.Controls.Add(this.flowLayoutPanel7);
            this.fraAutoReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAutoReset.Location = new System.Drawing.Point(303, 196);
            this.fraAutoReset.Name = "fraAutoReset";
            this.fraAutoReset.Size = new System.Drawing.Size(294, 43);
            this.fraAutoReset.TabIndex = 7;
            this.fraAutoReset.TabStop = false;
            this.fraAutoReset.Text = "_Auto Reset";
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.AutoSize = true;
            this.flowLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel7.Controls.Add(this.chkAutoReset);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(288, 23);
            this.flowLayoutPanel7.TabIndex = 0;
            // 
            // chkAutoReset
            // 
            this.chkAutoReset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoReset.AutoSize = true;
            this.chkAutoReset.BackColor = System.Drawing.SystemColors.Control;
            this.chkAutoReset.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAutoReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAutoReset.Location = new System.Drawing.Point(3, 3);
            this.chkAutoReset.Name = "chkAutoReset";
            this.chkAutoReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAutoReset.Size = new System.Drawing.Size(212, 17);
            this.chkAutoReset.TabIndex = 0;
            this.chkAutoReset.Text = "_Auto Reset Search on Server Change";
            this.chkAutoReset.UseVisualStyleBackColor = false;
            this.chkAutoReset.CheckedChanged += new System.EventHandler(this.ChkAutoReset_CheckedChanged);
            // 
            // fraPOSSearchHistory
            // 
            this.fraPOSSearchHistory.AutoSize = true;
            this.fraPOSSearchHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraPOSSearchHistory.Controls.Add(this.flowLayoutPanel6);
            this.fraPOSSearchHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraPOSSearchHistory.Location = new System.Drawing.Point(3, 196);
            this.fraPOSSearchHistory.Name = "fraPOSSearchHistory";
            this.fraPOSSearchHistory.Size = new System.Drawing.Size(294, 43);
            this.fraPOSSearchHistory.TabIndex = 6;
            this.fraPOSSearchHistory.TabStop = false;
            this.fraPOSSearchHistory.Text = "_Data Search Histrory";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel6.Controls.Add(this.lblRememberPOS);
            this.flowLayoutPanel6.Controls.Add(this.udPOSSearchHistory);
            this.flowLayoutPanel6.Controls.Add(this.lblSearchItems);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(288, 23);
            this.flowLayoutPanel6.TabIndex = 0;
            this.flowLayoutPanel6.WrapContents = false;
            // 
            // lblRememberPOS
            // 
            this.lblRememberPOS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRememberPOS.AutoSize = true;
            this.lblRememberPOS.BackColor = System.Drawing.SystemColors.Control;
            this.lblRememberPOS.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRememberPOS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRememberPOS.Location = new System.Drawing.Point(3, 4);
            this.lblRememberPOS.Name = "lblRememberPOS";
            this.lblRememberPOS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblRememberPOS.Size = new System.Drawing.Size(101, 13);
            this.lblRememberPOS.TabIndex = 0;
            this.lblRememberPOS.Text = "Remember the last:";
            // 
            // udPOSSearchHistory
            // 
            this.udPOSSearchHistory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udPOSSearchHistory.BackColor = System.Drawing.SystemColors.Window;
            this.udPOSSearchHistory.Cursor = System.Windows.Forms.Cursors.Default;
            this.udPOSSearchHistory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udPOSSearchHistory.Location = new System.Drawing.Point(107, 0);
            this.udPOSSearchHistory.Margin = new System.Windows.Forms.Padding(0);
            this.udPOSSearchHistory.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.udPOSSearchHistory.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udPOSSearchHistory.Name = "udPOSSearchHistory";
            this.udPOSSearchHistory.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udPOSSearchHistory.Size = new System.Drawing.Size(37, 21);
            this.udPOSSearchHistory.TabIndex = 1;
            this.udPOSSearchHistory.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udPOSSearchHistory.ValueChanged += new System.EventHandler(this.UdPOSSearchHistory_ValueChanged);
            this.udPOSSearchHistory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // lblSearchItems
            // 
            this.lblSearchItems.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSearchItems.AutoSize = true;
            this.lblSearchItems.BackColor = System.Drawing.SystemColors.Control;
            this.lblSearchItems.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSearchItems.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSearchItems.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSearchItems.Location = new System.Drawing.Point(147, 4);
            this.lblSearchItems.Name = "lblSearchItems";
            this.lblSearchItems.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSearchItems.Size = new System.Drawing.Size(67, 13);
            this.lblSearchItems.TabIndex = 2;
            this.lblSearchItems.Text = "search items";
            // 
            // fraAlarmSearch
            // 
            this.fraAlarmSearch.AutoSize = true;
            this.fraAlarmSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraAlarmSearch.BackColor = System.Drawing.SystemColors.Control;
            this.fraAlarmSearch.Controls.Add(this.tableLayoutPanel2);
            this.fraAlarmSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAlarmSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraAlarmSearch.Location = new System.Drawing.Point(303, 128);
            this.fraAlarmSearch.Name = "fraAlarmSearch";
            this.fraAlarmSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraAlarmSearch.Size = new System.Drawing.Size(294, 62);
            this.fraAlarmSearch.TabIndex = 5;
            this.fraAlarmSearch.TabStop = false;
            this.fraAlarmSearch.Text = "_Alarm Search";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lblAlarmPlayPostEvent, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.udAlarmPlayPostEvent, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAlarmPlayPreEvent, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAlarmPlayPostEventSeconds, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.udAlarmPlayPreEvent, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblAlarmPlayPreEventSeconds, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(288, 42);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblAlarmPlayPostEvent
            // 
            this.lblAlarmPlayPostEvent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmPlayPostEvent.AutoSize = true;
            this.lblAlarmPlayPostEvent.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlarmPlayPostEvent.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAlarmPlayPostEvent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAlarmPlayPostEvent.Location = new System.Drawing.Point(3, 25);
            this.lblAlarmPlayPostEvent.Name = "lblAlarmPlayPostEvent";
            this.lblAlarmPlayPostEvent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAlarmPlayPostEvent.Size = new System.Drawing.Size(140, 13);
            this.lblAlarmPlayPostEvent.TabIndex = 3;
            this.lblAlarmPlayPostEvent.Text = "_Alarm Playback Post Event";
            // 
            // udAlarmPlayPostEvent
            // 
            this.udAlarmPlayPostEvent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udAlarmPlayPostEvent.BackColor = System.Drawing.SystemColors.Window;
            this.udAlarmPlayPostEvent.Cursor = System.Windows.Forms.Cursors.Default;
            this.udAlarmPlayPostEvent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udAlarmPlayPostEvent.Location = new System.Drawing.Point(146, 21);
            this.udAlarmPlayPostEvent.Margin = new System.Windows.Forms.Padding(0);
            this.udAlarmPlayPostEvent.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.udAlarmPlayPostEvent.Name = "udAlarmPlayPostEvent";
            this.udAlarmPlayPostEvent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udAlarmPlayPostEvent.Size = new System.Drawing.Size(45, 21);
            this.udAlarmPlayPostEvent.TabIndex = 4;
            this.udAlarmPlayPostEvent.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.udAlarmPlayPostEvent.ValueChanged += new System.EventHandler(this.UdAlarmPlayPostEvent_ValueChanged);
            this.udAlarmPlayPostEvent.Enter += new System.EventHandler(this.UdAlarmPlayPostEvent_Enter);
            this.udAlarmPlayPostEvent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // lblAlarmPlayPreEvent
            // 
            this.lblAlarmPlayPreEvent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmPlayPreEvent.AutoSize = true;
            this.lblAlarmPlayPreEvent.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlarmPlayPreEvent.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAlarmPlayPreEvent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAlarmPlayPreEvent.Location = new System.Drawing.Point(3, 4);
            this.lblAlarmPlayPreEvent.Name = "lblAlarmPlayPreEvent";
            this.lblAlarmPlayPreEvent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAlarmPlayPreEvent.Size = new System.Drawing.Size(135, 13);
            this.lblAlarmPlayPreEvent.TabIndex = 0;
            this.lblAlarmPlayPreEvent.Text = "_Alarm Playback Pre Event";
            // 
            // lblAlarmPlayPostEventSeconds
            // 
            this.lblAlarmPlayPostEventSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmPlayPostEventSeconds.AutoSize = true;
            this.lblAlarmPlayPostEventSeconds.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlarmPlayPostEventSeconds.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAlarmPlayPostEventSeconds.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlarmPlayPostEventSeconds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAlarmPlayPostEventSeconds.Location = new System.Drawing.Point(194, 25);
            this.lblAlarmPlayPostEventSeconds.Name = "lblAlarmPlayPostEventSeconds";
            this.lblAlarmPlayPostEventSeconds.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAlarmPlayPostEventSeconds.Size = new System.Drawing.Size(53, 13);
            this.lblAlarmPlayPostEventSeconds.TabIndex = 5;
            this.lblAlarmPlayPostEventSeconds.Text = "_Seconds";
            // 
            // udAlarmPlayPreEvent
            // 
            this.udAlarmPlayPreEvent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udAlarmPlayPreEvent.BackColor = System.Drawing.SystemColors.Window;
            this.udAlarmPlayPreEvent.Cursor = System.Windows.Forms.Cursors.Default;
            this.udAlarmPlayPreEvent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udAlarmPlayPreEvent.Location = new System.Drawing.Point(146, 0);
            this.udAlarmPlayPreEvent.Margin = new System.Windows.Forms.Padding(0);
            this.udAlarmPlayPreEvent.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.udAlarmPlayPreEvent.Name = "udAlarmPlayPreEvent";
            this.udAlarmPlayPreEvent.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udAlarmPlayPreEvent.Size = new System.Drawing.Size(45, 21);
            this.udAlarmPlayPreEvent.TabIndex = 1;
            this.udAlarmPlayPreEvent.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.udAlarmPlayPreEvent.ValueChanged += new System.EventHandler(this.UdAlarmPlayPreEvent_ValueChanged);
            this.udAlarmPlayPreEvent.Enter += new System.EventHandler(this.UdAlarmPlayPreEvent_Enter);
            // 
            // lblAlarmPlayPreEventSeconds
            // 
            this.lblAlarmPlayPreEventSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAlarmPlayPreEventSeconds.AutoSize = true;
            this.lblAlarmPlayPreEventSeconds.BackColor = System.Drawing.SystemColors.Control;
            this.lblAlarmPlayPreEventSeconds.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAlarmPlayPreEventSeconds.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAlarmPlayPreEventSeconds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAlarmPlayPreEventSeconds.Location = new System.Drawing.Point(194, 4);
            this.lblAlarmPlayPreEventSeconds.Name = "lblAlarmPlayPreEventSeconds";
            this.lblAlarmPlayPreEventSeconds.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAlarmPlayPreEventSeconds.Size = new System.Drawing.Size(53, 13);
            this.lblAlarmPlayPreEventSeconds.TabIndex = 2;
            this.lblAlarmPlayPreEventSeconds.Text = "_Seconds";
            // 
            // fraQuickRetrieve
            // 
            this.fraQuickRetrieve.AutoSize = true;
            this.fraQuickRetrieve.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraQuickRetrieve.Controls.Add(this.flowLayoutPanel2);
            this.fraQuickRetrieve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraQuickRetrieve.Location = new System.Drawing.Point(303, 3);
            this.fraQuickRetrieve.Name = "fraQuickRetrieve";
            this.fraQuickRetrieve.Size = new System.Drawing.Size(294, 70);
            this.fraQuickRetrieve.TabIndex = 1;
            this.fraQuickRetrieve.TabStop = false;
            this.fraQuickRetrieve.Text = "_Quick Retrieve";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.chkQuickRetrieve);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(288, 50);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // chkQuickRetrieve
            // 
            this.chkQuickRetrieve.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkQuickRetrieve.AutoSize = true;
            this.chkQuickRetrieve.Location = new System.Drawing.Point(3, 3);
            this.chkQuickRetrieve.Name = "chkQuickRetrieve";
            this.chkQuickRetrieve.Size = new System.Drawing.Size(122, 17);
            this.chkQuickRetrieve.TabIndex = 0;
            this.chkQuickRetrieve.Text = "_Use Long Intervlas";
            this.chkQuickRetrieve.CheckedChanged += new System.EventHandler(this.ChkQuickRetrieve_CheckedChanged);
            // 
            // fraVisualSearch
            // 
            this.fraVisualSearch.AutoSize = true;
            this.fraVisualSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraVisualSearch.Controls.Add(this.tableLayoutPanel3);
            this.fraVisualSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraVisualSearch.Location = new System.Drawing.Point(3, 3);
            this.fraVisualSearch.Name = "fraVisualSearch";
            this.fraVisualSearch.Size = new System.Drawing.Size(294, 70);
            this.fraVisualSearch.TabIndex = 0;
            this.fraVisualSearch.TabStop = false;
            this.fraVisualSearch.Text = "_Visual Search";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.chkVisualSearch, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblVisualSearchRows, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.udVisualSearchResults, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(288, 50);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // chkVisualSearch
            // 
            this.chkVisualSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkVisualSearch.AutoSize = true;
            this.tableLayoutPanel3.SetColumnSpan(this.chkVisualSearch, 2);
            this.chkVisualSearch.Location = new System.Drawing.Point(3, 3);
            this.chkVisualSearch.Name = "chkVisualSearch";
            this.chkVisualSearch.Size = new System.Drawing.Size(183, 17);
            this.chkVisualSearch.TabIndex = 0;
            this.chkVisualSearch.Text = "_Enable Visual Search by Default";
            this.chkVisualSearch.CheckedChanged += new System.EventHandler(this.ChkVisualSearch_CheckedChanged);
            // 
            // lblVisualSearchRows
            // 
            this.lblVisualSearchRows.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVisualSearchRows.AutoSize = true;
            this.lblVisualSearchRows.Location = new System.Drawing.Point(3, 30);
            this.lblVisualSearchRows.Name = "lblVisualSearchRows";
            this.lblVisualSearchRows.Size = new System.Drawing.Size(98, 13);
            this.lblVisualSearchRows.TabIndex = 1;
            this.lblVisualSearchRows.Text = "_Results per Page:";
            // 
            // udVisualSearchResults
            // 
            this.udVisualSearchResults.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udVisualSearchResults.Location = new System.Drawing.Point(107, 26);
            this.udVisualSearchResults.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.udVisualSearchResults.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udVisualSearchResults.Name = "udVisualSearchResults";
            this.udVisualSearchResults.Size = new System.Drawing.Size(57, 21);
            this.udVisualSearchResults.TabIndex = 2;
            this.udVisualSearchResults.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udVisualSearchResults.ValueChanged += new System.EventHandler(this.UdVisualSearchResults_ValueChanged);
            this.udVisualSearchResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // fraUserServerTime
            // 
            this.fraUserServerTime.AutoSize = true;
            this.fraUserServerTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraUserServerTime.BackColor = System.Drawing.SystemColors.Control;
            this.fraUserServerTime.Controls.Add(this.flowLayoutPanel3);
            this.fraUserServerTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraUserServerTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fraUserServerTime.Location = new System.Drawing.Point(3, 79);
            this.fraUserServerTime.Name = "fraUserServerTime";
            this.fraUserServerTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fraUserServerTime.Size = new System.Drawing.Size(294, 43);
            this.fraUserServerTime.TabIndex = 2;
            this.fraUserServerTime.TabStop = false;
            this.fraUserServerTime.Text = "_User Server Time";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.chkUserServerTime);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(288, 23);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // chkUserServerTime
            // 
            this.chkUserServerTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkUserServerTime.AutoSize = true;
            this.chkUserServerTime.BackColor = System.Drawing.SystemColors.Control;
            this.chkUserServerTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkUserServerTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkUserServerTime.Location = new System.Drawing.Point(3, 3);
            this.chkUserServerTime.Name = "chkUserServerTime";
            this.chkUserServerTime.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkUserServerTime.Size = new System.Drawing.Size(124, 17);
            this.chkUserServerTime.TabIndex = 0;
            this.chkUserServerTime.Text = "_Enable Server Time";
            this.chkUserServerTime.UseVisualStyleBackColor = false;
            this.chkUserServerTime.CheckedChanged += new System.EventHandler(this.ChkUserServerTime_CheckedChanged);
            // 
            // fraConnectionTimeout
            // 
            this.fraConnectionTimeout.AutoSize = true;
            this.fraConnectionTimeout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraConnectionTimeout.Controls.Add(this.flowLayoutPanel5);
            this.fraConnectionTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraConnectionTimeout.Location = new System.Drawing.Point(3, 128);
            this.fraConnectionTimeout.Name = "fraConnectionTimeout";
            this.fraConnectionTimeout.Size = new System.Drawing.Size(294, 62);
            this.fraConnectionTimeout.TabIndex = 4;
            this.fraConnectionTimeout.TabStop = false;
            this.fraConnectionTimeout.Text = "_Footage Search Timeout";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel5.Controls.Add(this.lblConnectionTimeout);
            this.flowLayoutPanel5.Controls.Add(this.udConnectionTimeoutMinutes);
            this.flowLayoutPanel5.Controls.Add(this.lblTimeoutMinutes);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(288, 42);
            this.flowLayoutPanel5.TabIndex = 0;
            this.flowLayoutPanel5.WrapContents = false;
            // 
            // lblConnectionTimeout
            // 
            this.lblConnectionTimeout.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConnectionTimeout.AutoSize = true;
            this.lblConnectionTimeout.BackColor = System.Drawing.SystemColors.Control;
            this.lblConnectionTimeout.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblConnectionTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConnectionTimeout.Location = new System.Drawing.Point(3, 4);
            this.lblConnectionTimeout.Name = "lblConnectionTimeout";
            this.lblConnectionTimeout.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblConnectionTimeout.Size = new System.Drawing.Size(138, 13);
            this.lblConnectionTimeout.TabIndex = 0;
            this.lblConnectionTimeout.Text = "Set Connection Timeout to:";
            // 
            // udConnectionTimeoutMinutes
            // 
            this.udConnectionTimeoutMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udConnectionTimeoutMinutes.BackColor = System.Drawing.SystemColors.Window;
            this.udConnectionTimeoutMinutes.Cursor = System.Windows.Forms.Cursors.Default;
            this.udConnectionTimeoutMinutes.ForeColor = System.Drawing.SystemColors.WindowText;
            this.udConnectionTimeoutMinutes.Location = new System.Drawing.Point(144, 0);
            this.udConnectionTimeoutMinutes.Margin = new System.Windows.Forms.Padding(0);
            this.udConnectionTimeoutMinutes.Maximum = new decimal(new int[] { 45, 0, 0, 0 });
            this.udConnectionTimeoutMinutes.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.udConnectionTimeoutMinutes.Name = "udConnectionTimeoutMinutes";
            this.udConnectionTimeoutMinutes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.udConnectionTimeoutMinutes.Size = new System.Drawing.Size(38, 21);
            this.udConnectionTimeoutMinutes.TabIndex = 1;
            this.udConnectionTimeoutMinutes.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.udConnectionTimeoutMinutes.ValueChanged += new System.EventHandler(this.TxtConnectionTimeoutMinutes_ValueChanged);
            this.udConnectionTimeoutMinutes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ud_KeyDown);
            // 
            // lblTimeoutMinutes
            // 
            this.lblTimeoutMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeoutMinutes.AutoSize = true;
            this.lblTimeoutMinutes.BackColor = System.Drawing.SystemColors.Control;
            this.lblTimeoutMinutes.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTimeoutMinutes.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTimeoutMinutes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimeoutMinutes.Location = new System.Drawing.Point(185, 4);
            this.lblTimeoutMinutes.Name = "lblTimeoutMinutes";
            this.lblTimeoutMinutes.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeoutMinutes.Size = new System.Drawing.Size(44, 13);
            this.lblTimeoutMinutes.TabIndex = 2;
            this.lblTimeoutMinutes.Text = "minutes";
            // 
            // fraAutoSearch
            // 
            this.fraAutoSearch.AutoSize = true;
            this.fraAutoSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraAutoSearch.Controls.Add(this.flowLayoutPanel4);
            this.fraAutoSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraAutoSearch.Location = new System.Drawing.Point(303, 79);
            this.fraAutoSearch.Name = "fraAutoSearch";
            this.fraAutoSearch.Size = new System.Drawing.Size(294, 43);
            this.fraAutoSearch.TabIndex = 3;
            this.fraAutoSearch.TabStop = false;
            this.fraAutoSearch.Text = "_Auto Search";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.chkAutoSearch);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(288, 23);
            this.flowLayoutPanel4.TabIndex = 0;
            // 
            // chkAutoSearch
            // 
            this.chkAutoSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoSearch.AutoSize = true;
            this.chkAutoSearch.BackColor = System.Drawing.SystemColors.Control;
            this.chkAutoSearch.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkAutoSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkAutoSearch.Location = new System.Drawing.Point(3, 3);
            this.chkAutoSearch.Name = "chkAutoSearch";
            this.chkAutoSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkAutoSearch.Size = new System.Drawing.Size(91, 17);
            this.chkAutoSearch.TabIndex = 0;
            this.chkAutoSearch.Text = "_Auto Search";
            this.chkAutoSearch.UseVisualStyleBackColor = false;
            this.chkAutoSearch.CheckedChanged += new System.EventHandler(this.ChkAutoSearch_CheckedChanged);
            // 
            // gbMultiServerSearch
            // 
            this.gbMultiServerSearch.AutoSize = true;
            this.gbMultiServerSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbMultiServerSearch.Controls.Add(this.flowLayoutPanel8);
            this.gbMultiServerSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMultiServerSearch.Location = new System.Drawing.Point(3, 245);
            this.gbMultiServerSearch.Name = "gbMultiServerSearch";
            this.gbMultiServerSearch.Size = new System.Drawing.Size(294, 66);
            this.gbMultiServerSearch.TabIndex = 8;
            this.gbMultiServerSearch.TabStop = false;
            this.gbMultiServerSearch.Text = "_Multi-Server Search";
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.AutoSize = true;
            this.flowLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel8.Controls.Add(this.chkMultiServerSearch);
            this.flowLayoutPanel8.Controls.Add(this.chkPreserveSelected);
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(3, 17);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(288, 46);
            this.flowLayoutPanel8.TabIndex = 0;
            // 
            // chkMultiServerSearch
            // 
            this.chkMultiServerSearch.AutoSize = true;
            this.chkMultiServerSearch.Location = new System.Drawing.Point(3, 3);
            this.chkMultiServerSearch.Name = "chkMultiServerSearch";
            this.chkMultiServerSearch.Size = new System.Drawing.Size(126, 17);
            this.chkMultiServerSearch.TabIndex = 0;
            this.chkMultiServerSearch.Text = "_Multi-Server Search";
            this.chkMultiServerSearch.UseVisualStyleBackColor = true;
            this.chkMultiServerSearch.CheckedChanged += new System.EventHandler(this.ChkMultiServerSearch_CheckedChanged);
            // 
            // chkPreserveSelected
            // 
            this.chkPreserveSelected.AutoSize = true;
            this.chkPreserveSelected.Enabled = false;
            this.chkPreserveSelected.Location = new System.Drawing.Point(3, 26);
            this.chkPreserveSelected.Name = "chkPreserveSelected";
            this.chkPreserveSelected.Size = new System.Drawing.Size(282, 17);
            this.chkPreserveSelected.TabIndex = 1;
            this.chkPreserveSelected.Text = "_Preserve Selected Servers when Reset Search Form";
            this.chkPreserveSelected.UseVisualStyleBackColor = true;
            this.chkPreserveSelected.CheckedChanged += new System.EventHandler(this.ChkPreserveSelected_CheckedChanged);
            // 
            // SearchCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.fraSearch);
            this.Name = "SearchCategoryUI";
            this.Size = new System.Drawing.Size(606, 354);
            this.fraSearch.ResumeLayout(false);
            this.fraSearch.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.fraAutoReset.ResumeLayout(false);
            this.fraAutoReset.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.fraPOSSearchHistory.ResumeLayout(false);
            this.fraPOSSearchHistory.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPOSSearchHistory)).EndInit();
            this.fraAlarmSearch.ResumeLayout(false);
            this.fraAlarmSearch.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAlarmPlayPostEvent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAlarmPlayPreEvent)).EndInit();
            this.fraQuickRetrieve.ResumeLayout(false);
            this.fraQuickRetrieve.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.fraVisualSearch.ResumeLayout(false);
            this.fraVisualSearch.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udVisualSearchResults)).EndInit();
            this.fraUserServerTime.ResumeLayout(false);
            this.fraUserServerTime.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.fraConnectionTimeout.ResumeLayout(false);
            this.fraConnectionTimeout.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udConnectionTimeoutMinutes)).EndInit();
            this.fraAutoSearch.ResumeLayout(false);
            this.fraAutoSearch.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.gbMultiServerSearch.ResumeLayout(false);
            this.gbMultiServerSearch.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox chkMultiServerSearch;
        private System.Windows.Forms.CheckBox chkPreserveSelected;
        #endregion
    }
}
