/*
 * Settings panel that edits a top-level map folder and a minimize-on-video flag held in a
 * SitemapsSettings object from SettingsManager. The constructor builds the controls and then
 * copies the current setting values into them. The folder button and the checkbox each write back
 * to the settings and call OnChanging to report an edit.
 */
using System;
using System.Drawing;
using Vigil.Utils.Extensions.String;
using System.Windows.Forms;
using Vigil.Patterns.Setting;
using Vigil.Localization;

namespace VIGILClient.ClientSettings.UI
{
    internal class SitemapsCategoryUI : SettingGroupUIBase
    {
        public GroupBox fraSitemaps;
        public Button cmdTopLevelMaps;
        public TextBox txtTopLevelMaps;
        private TableLayoutPanel tableLayoutPanel1;
        private CheckBox chkMinimizeOnVideo;
        public Label lblTopLevelMapsLocation;

        readonly SitemapsSettings _mySettings = SettingsManager.GetSettingInstance<SitemapsSettings>();
        public SitemapsCategoryUI()
            : base(SettingsManager.GetSettingInstance<SitemapsSettings>())
        {
            InitializeComponent();
            fraSitemaps.Dock = DockStyle.Fill;
            DisableAutoTabOrder = true;
            // If the stored flag is true, setting Checked here raises CheckedChanged, which writes
            // the same value back and calls OnChanging.
            IntializeSettingsToUI();
        }

        private void IntializeSettingsToUI()
        {
            txtTopLevelMaps.Text = _mySettings.TopLevelMapDirectory;
            chkMinimizeOnVideo.Checked = _mySettings.MinimizeOnVideo;
        }
        private void CmdTopLevelMaps_Click(object sender, EventArgs e)
        {
            using (var oFolderDialog = new FolderBrowserDialog())
            {
                oFolderDialog.Description = Languages.GetLanString("IDS_TOP_LEVEL_MAPS_LOCATION");
                oFolderDialog.SelectedPath = txtTopLevelMaps.Text;
                oFolderDialog.ShowNewFolderButton = true;
                if (oFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    string sPath = oFolderDialog.SelectedPath.AppendDirectorySeparator();
                    // Picking the folder that is already pending changes nothing, so no change is
                    // reported.
                    if (sPath == _mySettings.TopLevelMapDirectory.VolatileValue)
                    {
                        return;
                    }
                    // The text box is read-only, so this dialog is the only way to edit the path.
                    txtTopLevelMaps.Text = sPath;
                    _mySettings.TopLevelMapDirectory.Value = sPath;
                    OnChanging(new EventArgs());
                }
            }
        }
        /// <summary>
        /// Replaces the underscore-prefixed design-time texts with localized strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            fraSitemaps.Text = Languages.GetLanString("IDS_SITEMAPS");
            lblTopLevelMapsLocation.Text = Languages.GetLanString("IDS_TOP_LEVEL_MAPS_LOCATION");
            chkMinimizeOnVideo.Text = Languages.GetLanString("IDS_MINIMIZE_WHEN_LOADING_VIDEO");
        }

        private void InitializeComponent()
        {
            fraSitemaps = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblTopLevelMapsLocation = new Label();
            cmdTopLevelMaps = new Button();
            txtTopLevelMaps = new TextBox();
            chkMinimizeOnVideo = new CheckBox();
            fraSitemaps.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // fraSitemaps
            //
            fraSitemaps.AutoSize = true;
            fraSitemaps.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            fraSitemaps.Controls.Add(tableLayoutPanel1);
            fraSitemaps.Dock = DockStyle.Fill;
            fraSitemaps.Location = new Point(0, 0);
            fraSitemaps.Name = "fraSitemaps";
            fraSitemaps.Size = new Size(402, 70);
            fraSitemaps.TabIndex = 0;
            fraSitemaps.TabStop = false;
            fraSitemaps.Text = "_Sitemaps";
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(lblTopLevelMapsLocation, 0, 0);
            tableLayoutPanel1.Controls.Add(cmdTopLevelMaps, 2, 0);
            tableLayoutPanel1.Controls.Add(txtTopLevelMaps, 1, 0);
            tableLayoutPanel1.Controls.Add(chkMinimizeOnVideo, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(396, 51);
            tableLayoutPanel1.TabIndex = 3;
            //
            // lblTopLevelMapsLocation
            //
            lblTopLevelMapsLocation.Anchor = AnchorStyles.Left;
            lblTopLevelMapsLocation.AutoSize = true;
            lblTopLevelMapsLocation.BackColor = SystemColors.Control;
            lblTopLevelMapsLocation.Cursor = Cursors.Default;
            lblTopLevelMapsLocation.FlatStyle = FlatStyle.System;
            lblTopLevelMapsLocation.ForeColor = SystemColors.ControlText;
            lblTopLevelMapsLocation.Location = new Point(3, 7);
            lblTopLevelMapsLocation.Name = "lblTopLevelMapsLocation";
            lblTopLevelMapsLocation.RightToLeft = RightToLeft.No;
            lblTopLevelMapsLocation.Size = new Size(134, 13);
            lblTopLevelMapsLocation.TabIndex = 0;
            lblTopLevelMapsLocation.Text = "_Top Level Maps Location";
            //
            // cmdTopLevelMaps
            //
            cmdTopLevelMaps.Anchor = AnchorStyles.Left;
            cmdTopLevelMaps.AutoSize = true;
            cmdTopLevelMaps.BackColor = SystemColors.Control;
            cmdTopLevelMaps.Cursor = Cursors.Default;
            cmdTopLevelMaps.FlatStyle = FlatStyle.System;
            cmdTopLevelMaps.ForeColor = SystemColors.ControlText;
            cmdTopLevelMaps.Location = new Point(352, 3);
            cmdTopLevelMaps.Name = "cmdTopLevelMaps";
            cmdTopLevelMaps.RightToLeft = RightToLeft.No;
            cmdTopLevelMaps.Size = new Size(41, 22);
            cmdTopLevelMaps.TabIndex = 2;
            cmdTopLevelMaps.Text = "...";
            cmdTopLevelMaps.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdTopLevelMaps.UseVisualStyleBackColor = false;
            cmdTopLevelMaps.Click += new EventHandler(CmdTopLevelMaps_Click);
            //
            // txtTopLevelMaps
            //
            txtTopLevelMaps.AcceptsReturn = true;
            txtTopLevelMaps.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtTopLevelMaps.BackColor = SystemColors.Window;
            txtTopLevelMaps.Cursor = Cursors.IBeam;
            txtTopLevelMaps.ForeColor = SystemColors.WindowText;
            txtTopLevelMaps.Location = new Point(143, 4);
            txtTopLevelMaps.MaxLength = 0;
            txtTopLevelMaps.Name = "txtTopLevelMaps";
            txtTopLevelMaps.ReadOnly = true;
            txtTopLevelMaps.RightToLeft = RightToLeft.No;
            txtTopLevelMaps.Size = new Size(203, 20);
            txtTopLevelMaps.TabIndex = 1;
            //
            // chkMinimizeOnVideo
            //
            chkMinimizeOnVideo.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(chkMinimizeOnVideo, 3);
            chkMinimizeOnVideo.Location = new Point(3, 31);
            chkMinimizeOnVideo.Name = "chkMinimizeOnVideo";
            chkMinimizeOnVideo.Size = new Size(175, 17);
            chkMinimizeOnVideo.TabIndex = 3;
            chkMinimizeOnVideo.Text = "_Minimize When Loading Video";
            chkMinimizeOnVideo.UseVisualStyleBackColor = true;
            chkMinimizeOnVideo.CheckedChanged += new EventHandler(ChkMinimizeOnVideo_CheckedChanged);
            //
            // SitemapsCategoryUI
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(fraSitemaps);
            Name = "SitemapsCategoryUI";
            Size = new Size(402, 70);
            fraSitemaps.ResumeLayout(false);
            fraSitemaps.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Every toggle writes through at once and reports a change, with no check against the old
        /// value.
        /// </summary>
        private void ChkMinimizeOnVideo_CheckedChanged(object sender, EventArgs e)
        {
            _mySettings.MinimizeOnVideo.Value = chkMinimizeOnVideo.Checked;
            OnChanging(new EventArgs());
        }
    }
}
