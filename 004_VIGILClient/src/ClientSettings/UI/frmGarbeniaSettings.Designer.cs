namespace VIGILClient.ClientSettings.UI
{
    partial class frmGarbeniaSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGarbeniaSettings));
            this.gbDoors = new System.Windows.Forms.GroupBox();
            this.tableLayoutDoors = new System.Windows.Forms.TableLayoutPanel();
            this.lblDoorSeconds = new System.Windows.Forms.Label();
            this.chkAutoUpdate = new System.Windows.Forms.CheckBox();
            this.udDoorInterval = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblDoorsUpdateInterval = new System.Windows.Forms.Label();
            this.chkShowDoorIcon = new System.Windows.Forms.CheckBox();
            this.chkShowDoorStatusIcons = new System.Windows.Forms.CheckBox();
            this.gbEvents = new System.Windows.Forms.GroupBox();
            this.tableLayoutEvents = new System.Windows.Forms.TableLayoutPanel();
            this.lblEventFiltering = new System.Windows.Forms.Label();
            this.cboEventFilter = new Vigil.Gui.Ctrl.VigilComboBox();
            this.lblEventPlaybackPrePost = new System.Windows.Forms.Label();
            this.lblEventsUpdateInterval = new System.Windows.Forms.Label();
            this.lblEventsSeconds = new System.Windows.Forms.Label();
            this.lblPlaybackMinutes = new System.Windows.Forms.Label();
            this.udEventPlayback = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.udEventsInterval = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.btnRefreshEventLevels = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbDoors.SuspendLayout();
            this.tableLayoutDoors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDoorInterval)).BeginInit();
            this.gbEvents.SuspendLayout();
            this.tableLayoutEvents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udEventPlayback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEventsInterval)).BeginInit();
            this.tableLayoutMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDoors
            // 
            this.gbDoors.AutoSize = true;
            this.gbDoors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbDoors, 2);
            this.gbDoors.Controls.Add(this.tableLayoutDoors);
            this.gbDoors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDoors.Location = new System.Drawing.Point(3, 3);
            this.gbDoors.Name = "gbDoors";
            this.gbDoors.Size = new System.Drawing.Size(306, 116);
            this.gbDoors.TabIndex = 0;
            this.gbDoors.TabStop = false;
            this.gbDoors.Text = "_Doors";
            // 
            // tableLayoutDoors
            // 
            this.tableLayoutDoors.AutoSize = true;
            this.tableLayoutDoors.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutDoors.ColumnCount = 3;
            this.tableLayoutDoors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDoors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDoors.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutDoors.Controls.Add(this.lblDoorSeconds, 2, 1);
            this.tableLayoutDoors.Controls.Add(this.chkAutoUpdate, 0, 0);
            this.tableLayoutDoors.Controls.Add(this.udDoorInterval, 1, 1);
            this.tableLayoutDoors.Controls.Add(this.lblDoorsUpdateInterval, 0, 1);
            this.tableLayoutDoors.Controls.Add(this.chkShowDoorIcon, 0, 2);
            this.tableLayoutDoors.Controls.Add(this.chkShowDoorStatusIcons, 0, 3);
            this.tableLayoutDoors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutDoors.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutDoors.Name = "tableLayoutDoors";
            this.tableLayoutDoors.RowCount = 4;
            this.tableLayoutDoors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDoors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDoors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDoors.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutDoors.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutDoors.Size = new System.Drawing.Size(300, 96);
            this.tableLayoutDoors.TabIndex = 4;
            // 
            // lblDoorSeconds
            // 
            this.lblDoorSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDoorSeconds.AutoSize = true;
            this.lblDoorSeconds.Enabled = false;
            this.lblDoorSeconds.Location = new System.Drawing.Point(156, 30);
            this.lblDoorSeconds.Name = "lblDoorSeconds";
            this.lblDoorSeconds.Size = new System.Drawing.Size(52, 13);
            this.lblDoorSeconds.TabIndex = 3;
            this.lblDoorSeconds.Text = "_seconds";
            // 
            // chkAutoUpdate
            // 
            this.chkAutoUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoUpdate.AutoSize = true;
            this.tableLayoutDoors.SetColumnSpan(this.chkAutoUpdate, 3);
            this.chkAutoUpdate.Location = new System.Drawing.Point(3, 3);
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.Size = new System.Drawing.Size(202, 17);
            this.chkAutoUpdate.TabIndex = 0;
            this.chkAutoUpdate.Text = "_Automatically update door statuses";
            this.chkAutoUpdate.UseVisualStyleBackColor = true;
            this.chkAutoUpdate.CheckedChanged += new System.EventHandler(this.ChkAutoUpdate_CheckedChanged);
            // 
            // udDoorInterval
            // 
            this.udDoorInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udDoorInterval.Enabled = false;
            this.udDoorInterval.Location = new System.Drawing.Point(102, 26);
            this.udDoorInterval.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udDoorInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udDoorInterval.Name = "udDoorInterval";
            this.udDoorInterval.Size = new System.Drawing.Size(48, 21);
            this.udDoorInterval.TabIndex = 2;
            this.udDoorInterval.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udDoorInterval.ValueChanged += new System.EventHandler(this.UdDoorInterval_ValueChanged);
            // 
            // lblDoorsUpdateInterval
            // 
            this.lblDoorsUpdateInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDoorsUpdateInterval.AutoSize = true;
            this.lblDoorsUpdateInterval.Enabled = false;
            this.lblDoorsUpdateInterval.Location = new System.Drawing.Point(3, 30);
            this.lblDoorsUpdateInterval.Name = "lblDoorsUpdateInterval";
            this.lblDoorsUpdateInterval.Size = new System.Drawing.Size(93, 13);
            this.lblDoorsUpdateInterval.TabIndex = 1;
            this.lblDoorsUpdateInterval.Text = "_Update Interval:";
            // 
            // chkShowDoorIcon
            // 
            this.chkShowDoorIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowDoorIcon.AutoSize = true;
            this.tableLayoutDoors.SetColumnSpan(this.chkShowDoorIcon, 3);
            this.chkShowDoorIcon.Location = new System.Drawing.Point(3, 53);
            this.chkShowDoorIcon.Name = "chkShowDoorIcon";
            this.chkShowDoorIcon.Size = new System.Drawing.Size(162, 17);
            this.chkShowDoorIcon.TabIndex = 4;
            this.chkShowDoorIcon.Text = "Show door icon on live video";
            this.chkShowDoorIcon.UseVisualStyleBackColor = true;
            this.chkShowDoorIcon.CheckedChanged += new System.EventHandler(this.ChkShowDoorIcon_CheckedChanged);
            // 
            // chkShowDoorStatusIcons
            // 
            this.chkShowDoorStatusIcons.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkShowDoorStatusIcons.AutoSize = true;
            this.tableLayoutDoors.SetColumnSpan(this.chkShowDoorStatusIcons, 3);
            this.chkShowDoorStatusIcons.Location = new System.Drawing.Point(3, 76);
            this.chkShowDoorStatusIcons.Name = "chkShowDoorStatusIcons";
            this.chkShowDoorStatusIcons.Size = new System.Drawing.Size(232, 17);
            this.chkShowDoorStatusIcons.TabIndex = 5;
            this.chkShowDoorStatusIcons.Text = "Show detailed status indicators in doors list";
            this.chkShowDoorStatusIcons.UseVisualStyleBackColor = true;
            this.chkShowDoorStatusIcons.CheckedChanged += new System.EventHandler(this.ChkShowDoorStatusIcons_CheckedChanged);
            // 
            // gbEvents
            // 
            this.gbEvents.AutoSize = true;
            this.gbEvents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbEvents, 2);
            this.gbEvents.Controls.Add(this.tableLayoutEvents);
            this.gbEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbEvents.Location = new System.Drawing.Point(3, 125);
            this.gbEvents.Name = "gbEvents";
            this.gbEvents.Size = new System.Drawing.Size(306, 102);
            this.gbEvents.TabIndex = 1;
            this.gbEvents.TabStop = false;
            this.gbEvents.Text = "_Events";
            // 
            // tableLayoutEvents
            // 
            this.tableLayoutEvents.AutoSize = true;
            this.tableLayoutEvents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutEvents.ColumnCount = 4;
            this.tableLayoutEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutEvents.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutEvents.Controls.Add(this.lblEventFiltering, 0, 0);
            this.tableLayoutEvents.Controls.Add(this.cboEventFilter, 1, 0);
            this.tableLayoutEvents.Controls.Add(this.lblEventPlaybackPrePost, 0, 2);
            this.tableLayoutEvents.Controls.Add(this.lblEventsUpdateInterval, 0, 1);
            this.tableLayoutEvents.Controls.Add(this.lblEventsSeconds, 2, 1);
            this.tableLayoutEvents.Controls.Add(this.lblPlaybackMinutes, 2, 2);
            this.tableLayoutEvents.Controls.Add(this.udEventPlayback, 1, 2);
            this.tableLayoutEvents.Controls.Add(this.udEventsInterval, 1, 1);
            this.tableLayoutEvents.Controls.Add(this.btnRefreshEventLevels, 3, 0);
            this.tableLayoutEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutEvents.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutEvents.Name = "tableLayoutEvents";
            this.tableLayoutEvents.RowCount = 3;
            this.tableLayoutEvents.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutEvents.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutEvents.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutEvents.Size = new System.Drawing.Size(300, 82);
            this.tableLayoutEvents.TabIndex = 4;
            // 
            // lblEventFiltering
            // 
            this.lblEventFiltering.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEventFiltering.AutoSize = true;
            this.lblEventFiltering.Location = new System.Drawing.Point(3, 7);
            this.lblEventFiltering.Name = "lblEventFiltering";
            this.lblEventFiltering.Size = new System.Drawing.Size(124, 13);
            this.lblEventFiltering.TabIndex = 7;
            this.lblEventFiltering.Text = "_Default Event Filtering:";
            // 
            // cboEventFilter
            // 
            this.cboEventFilter.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutEvents.SetColumnSpan(this.cboEventFilter, 2);
            this.cboEventFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboEventFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboEventFilter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboEventFilter.FormattingEnabled = true;
            this.cboEventFilter.Location = new System.Drawing.Point(133, 3);
            this.cboEventFilter.Name = "cboEventFilter";
            this.cboEventFilter.Size = new System.Drawing.Size(144, 22);
            this.cboEventFilter.TabIndex = 8;
            this.cboEventFilter.SelectedIndexChanged += new System.EventHandler(this.CboEventFilter_SelectedIndexChanged);
            // 
            // lblEventPlaybackPrePost
            // 
            this.lblEventPlaybackPrePost.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEventPlaybackPrePost.AutoSize = true;
            this.lblEventPlaybackPrePost.Location = new System.Drawing.Point(3, 62);
            this.lblEventPlaybackPrePost.Name = "lblEventPlaybackPrePost";
            this.lblEventPlaybackPrePost.Size = new System.Drawing.Size(103, 13);
            this.lblEventPlaybackPrePost.TabIndex = 4;
            this.lblEventPlaybackPrePost.Text = "_Playback Pre/Post:";
            // 
            // lblEventsUpdateInterval
            // 
            this.lblEventsUpdateInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEventsUpdateInterval.AutoSize = true;
            this.lblEventsUpdateInterval.Location = new System.Drawing.Point(3, 35);
            this.lblEventsUpdateInterval.Name = "lblEventsUpdateInterval";
            this.lblEventsUpdateInterval.Size = new System.Drawing.Size(115, 13);
            this.lblEventsUpdateInterval.TabIndex = 4;
            this.lblEventsUpdateInterval.Text = "_Live Update Interval:";
            // 
            // lblEventsSeconds
            // 
            this.lblEventsSeconds.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEventsSeconds.AutoSize = true;
            this.lblEventsSeconds.Location = new System.Drawing.Point(187, 35);
            this.lblEventsSeconds.Name = "lblEventsSeconds";
            this.lblEventsSeconds.Size = new System.Drawing.Size(52, 13);
            this.lblEventsSeconds.TabIndex = 6;
            this.lblEventsSeconds.Text = "_seconds";
            // 
            // lblPlaybackMinutes
            // 
            this.lblPlaybackMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPlaybackMinutes.AutoSize = true;
            this.lblPlaybackMinutes.Location = new System.Drawing.Point(187, 62);
            this.lblPlaybackMinutes.Name = "lblPlaybackMinutes";
            this.lblPlaybackMinutes.Size = new System.Drawing.Size(50, 13);
            this.lblPlaybackMinutes.TabIndex = 6;
            this.lblPlaybackMinutes.Text = "_minutes";
            // 
            // udEventPlayback
            // 
            this.udEventPlayback.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udEventPlayback.Location = new System.Drawing.Point(133, 58);
            this.udEventPlayback.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.udEventPlayback.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udEventPlayback.Name = "udEventPlayback";
            this.udEventPlayback.Size = new System.Drawing.Size(48, 21);
            this.udEventPlayback.TabIndex = 5;
            this.udEventPlayback.Value = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.udEventPlayback.ValueChanged += new System.EventHandler(this.UdEventPlayback_ValueChanged);
            // 
            // udEventsInterval
            // 
            this.udEventsInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udEventsInterval.Location = new System.Drawing.Point(133, 31);
            this.udEventsInterval.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udEventsInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udEventsInterval.Name = "udEventsInterval";
            this.udEventsInterval.Size = new System.Drawing.Size(48, 21);
            this.udEventsInterval.TabIndex = 5;
            this.udEventsInterval.Value = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udEventsInterval.ValueChanged += new System.EventHandler(this.UdEventsInterval_ValueChanged);
            // 
            // btnRefreshEventLevels
            // 
            this.btnRefreshEventLevels.AutoSize = true;
            this.btnRefreshEventLevels.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRefreshEventLevels.BackgroundImage = global::App.Resources.Resources.refresh_16;
            this.btnRefreshEventLevels.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnRefreshEventLevels.Location = new System.Drawing.Point(280, 2);
            this.btnRefreshEventLevels.Margin = new System.Windows.Forms.Padding(0, 2, 3, 3);
            this.btnRefreshEventLevels.MinimumSize = new System.Drawing.Size(23, 23);
            this.btnRefreshEventLevels.Name = "btnRefreshEventLevels";
            this.btnRefreshEventLevels.Size = new System.Drawing.Size(23, 23);
            this.btnRefreshEventLevels.TabIndex = 9;
            this.btnRefreshEventLevels.UseVisualStyleBackColor = true;
            this.btnRefreshEventLevels.Click += new System.EventHandler(this.BtnRefreshEventLevels_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(153, 233);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(234, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.gbDoors, 0, 0);
            this.tableLayoutMain.Controls.Add(this.btnOK, 0, 2);
            this.tableLayoutMain.Controls.Add(this.btnCancel, 1, 2);
            this.tableLayoutMain.Controls.Add(this.gbEvents, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(312, 242);
            this.tableLayoutMain.TabIndex = 4;
            // 
            // frmGarbeniaSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 254);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGarbeniaSettings";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Garbenia Settings";
            this.gbDoors.ResumeLayout(false);
            this.gbDoors.PerformLayout();
            this.tableLayoutDoors.ResumeLayout(false);
            this.tableLayoutDoors.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDoorInterval)).EndInit();
            this.gbEvents.ResumeLayout(false);
            this.gbEvents.PerformLayout();
            this.tableLayoutEvents.ResumeLayout(false);
            this.tableLayoutEvents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udEventPlayback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEventsInterval)).EndInit();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbDoors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDoors;
        private System.Windows.Forms.Label lblDoorSeconds;
        private System.Windows.Forms.CheckBox chkAutoUpdate;
        private System.Windows.Forms.NumericUpDown udDoorInterval;
        private System.Windows.Forms.Label lblDoorsUpdateInterval;
        private System.Windows.Forms.GroupBox gbEvents;
        private System.Windows.Forms.Label lblEventsSeconds;
        private System.Windows.Forms.NumericUpDown udEventsInterval;
        private System.Windows.Forms.Label lblEventsUpdateInterval;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutEvents;
        private System.Windows.Forms.Label lblEventPlaybackPrePost;
        private System.Windows.Forms.NumericUpDown udEventPlayback;
        private System.Windows.Forms.Label lblPlaybackMinutes;
        private System.Windows.Forms.CheckBox chkShowDoorIcon;
        private System.Windows.Forms.Label lblEventFiltering;
        private System.Windows.Forms.CheckBox chkShowDoorStatusIcons;
        private System.Windows.Forms.Button btnRefreshEventLevels;
        private Vigil.Gui.Ctrl.VigilComboBox cboEventFilter;
    }
}
