/*
 * A dialog for choosing a playback disk cache folder and a maximum cache size in MB, showing how
 * much of the drive's usable free space that size would take. The constructor stores the incoming
 * location and limit. InitializeUI then fills the controls and calls UpdateInfo, which finds the
 * drive, caps the numeric box, writes the labels and redraws the red and green bar through
 * RefreshColorBar. Change handlers rerun UpdateInfo only once InitializedUI is set. CacheLocation
 * and CacheLimit are overwritten only in the OK click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Gui.Extension;
using Vigil.Core;
using Vigil.Utils;
using Vigil.Utils.Extensions.String;
using Microsoft.Win32;
using Vigil.Theme;

namespace VIGILClient.ClientSettings.UI
{
    internal class frmDiskCacheSettings : FormVigilBase
    {
        #region Windows Form Designer generated code 

        public System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.Button cmdOK;
        public VigilNumericUpDown udMaxCacheSize;
        public Button cmdBrowse;
        public VigilTextBox txtDriveLocation;
        public Panel sFree;
        public Panel sCache;
        public Label lblDiskFreeSpace;
        public Label lblCacheUtilized;
        public Label lblError;
        public Label lblMaxCache;
        public Label lblMB;
        public Label lblCacheLocation;
        public GroupBox fraCacheSettings;
        private SplitContainer splitCache;
        public Label lblMaxSize;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel4;
        private TableLayoutPanel tableLayoutPanelForm;

        #endregion

        private string[] visualControls = new string[] { "components", "ToolTipMain", "fr", "cmdCancel", "cmdOK", "udMaxCacheSize", "txtMaxCacheSize", "cmdBrowse", "txtDriveLocation", "picCacheSize", "sFree", "sCache", "lblDiskFreeSpace", "lblCacheUtilized", "lblError", "lblMaxCache", "lblMB", "lblCacheLocation", "fraCacheSettings" };

        public frmDiskCacheSettings(string strCacheLocation, int nCacheLimit)
        {
            InitializeComponent();

            // OK starts disabled and only SetDirty turns it on; UpdateInfo can keep it or clear it
            // but never enable it, so an unedited dialog cannot be accepted.
            cmdOK.Enabled = false;

            CacheLocation = strCacheLocation;
            CacheLimit = nCacheLimit;

            MinFreeSpace = 0;
            DiskSpaceAvailable = 0;

            // Must be false before InitializeUI, because setting the text box and numeric value
            // there raises TextChanged and ValueChanged, and those handlers would otherwise call
            // SetDirty and enable OK.
            InitializedUI = false;

            InitializeUI();
            InitializeVigilForm();

            // Runs after InitializeVigilForm, so under the dark theme these red (cache) and lime
            // green (free) colours are the last ones applied to both the bar and the legend
            // squares.
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            {
                splitCache.Panel1.BackColor = Color.Red;
                splitCache.Panel2.BackColor = Color.LimeGreen;
                sCache.BackColor = Color.Red;
                sFree.BackColor = Color.LimeGreen;
            }

            return;
        }

        private void InitializeUI()
        {
            txtDriveLocation.Text = CacheLocation.AppendDirectorySeparator();
            // Reserved free space in MB that UpdateInfo subtracts from the drive's free space,
            // defaulting to 1024 when the value is absent; int.Parse throws if the stored text is
            // not a number.
            MinFreeSpace = int.Parse(CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "PlaybackDiskCacheMinFreeSpace", 1024.ToString()));
            // UpdateInfo runs before the stored limit is applied, so the numeric box's Maximum
            // already reflects the chosen drive when CacheLimit is set.
            UpdateInfo();

            udMaxCacheSize.SetSafeValue(CacheLimit);

            // Rewritten here because UpdateInfo filled this label before the stored limit was put
            // into the box.
            lblCacheUtilized.Text = Languages.GetLanString("IDS_MAX_UTILIZED_FOR_CACHE").Replace("[XXX]", udMaxCacheSize.Value.ToString() + " " + "MB");

            InitializedUI = true;

            return;
        }

        private bool InitializedUI {get; set;}
        private int MinFreeSpace {get;set;}
        private long DiskSpaceAvailable { get; set; }
        public string CacheLocation { get; private set; }
        public int CacheLimit { get; private set; }

        private void CmdBrowse_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            using (FolderBrowserDialog folderBrowser = new())
            {
                folderBrowser.Description = Languages.GetLanString("IDS_FILEBROWSER");
                folderBrowser.SelectedPath = txtDriveLocation.Text;
                folderBrowser.ShowNewFolderButton = true;

                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    // The path always gets a trailing separator, and since the text box is
                    // read-only this dialog is how the location changes, which fires
                    // TxtDriveLocation_TextChanged.
                    txtDriveLocation.Text = folderBrowser.SelectedPath.AppendDirectorySeparator();
                }
            }

            return;
        }

        private void CmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Saved exactly as displayed, including the trailing separator.
            CacheLocation = txtDriveLocation.Text;
            CacheLimit = (int)udMaxCacheSize.Value;
            return;
        }

        private void UpdateInfo()
        {
            bool bEnableAll = false;

            System.IO.DriveInfo info = GetCachLocationDiskInfo();

            if (info != null)
            {
                if (info.IsReady)
                {
                    // Free bytes become whole MB by two integer divisions, minus the reserve: a
                    // drive with 10,240 MB free and a 1024 MB reserve gives 9216 MB usable.
                    DiskSpaceAvailable = (info.AvailableFreeSpace / 1024 / 1024) - MinFreeSpace;
                    
                    if( DiskSpaceAvailable > 0 )
                    {
                        // The box never exceeds 3072 MB or the usable space: 9216 usable gives
                        // 3072, 2000 usable gives 2000.
                        udMaxCacheSize.Maximum = Math.Min(3072, DiskSpaceAvailable);
                        // Clamps the current value into 1..usable; with 2000 MB usable, 4000
                        // becomes 2000 and 0 becomes 1.
                        long nUsedSpace = Math.Max(Math.Min(DiskSpaceAvailable, (int)udMaxCacheSize.Value), 1);
                        udMaxCacheSize.Value = nUsedSpace;

                        lblCacheUtilized.Text = Languages.GetLanString("IDS_MAX_UTILIZED_FOR_CACHE").Replace("[XXX]", udMaxCacheSize.Value.ToString() + " " + "MB");
                        // Shows what remains after the cache: 9216 usable with 3072 chosen shows
                        // 6144 MB.
                        lblDiskFreeSpace.Text = Languages.GetLanString("IDS_AVAILABLE_ON_DISK").Replace("[XXX]", (DiskSpaceAvailable - nUsedSpace) + " " + "MB");

                        bEnableAll = true;
                    }
                    else
                    {
                        lblError.Text = Languages.GetLanString("IDS_DISK_CACHE_FREE_SPACE_ERROR");
                    }
                }
            }
            else
            {
                lblError.Text = Languages.GetLanString("IDS_DISK_CACHE_INVALID_LOCATION");
            }

            txtDriveLocation.Enabled = bEnableAll;
            udMaxCacheSize.Enabled = bEnableAll;
            lblMB.Enabled = bEnableAll;
            // Can only switch OK off; a location that fails the checks blocks OK even after edits.
            cmdOK.Enabled = bEnableAll && cmdOK.Enabled;
            lblError.Visible = !bEnableAll;
            splitCache.Visible = bEnableAll;
            sCache.Visible = bEnableAll;
            sFree.Visible = bEnableAll;
            lblCacheUtilized.Visible = bEnableAll;
            lblDiskFreeSpace.Visible = bEnableAll;

            RefreshColorBar();

            return;
        }

        private void RefreshColorBar()
        {
            long offset = 0;

            System.IO.DriveInfo info = GetCachLocationDiskInfo();
            double nMaxCache = (double)udMaxCacheSize.Value;

            if (info != null)
            {
                if (DiskSpaceAvailable > 0 && nMaxCache > 0)
                {
                    // Converts the cache share of usable space into pixels, with a floor of one
                    // hundredth of the bar width. For a 334-pixel bar, 1024 of 9216 MB gives about
                    // 37 pixels, and the floor is 3 pixels because of integer division.
                    nMaxCache = Math.Max(splitCache.Width * (nMaxCache / DiskSpaceAvailable), splitCache.Width / 100);

                    if (nMaxCache > 0)
                    {
                        splitCache.SplitterDistance = (int)(offset + nMaxCache);
                        splitCache.SplitterWidth = 1;
                    }
                }
            }

            return;
        }

        private void TxtDriveLocation_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (InitializedUI == true)
            {
                // Marks the dialog dirty before UpdateInfo, so the checks there decide whether OK
                // stays enabled.
                SetDirty();
                UpdateInfo();
            }

            return;
        }

        private void TxtDriveLocation_Enter(System.Object eventSender, System.EventArgs eventArgs)
        {
            txtDriveLocation.SelectAll();

            return;
        }

        private void UdMaxCacheSize_Enter(System.Object eventSender, System.EventArgs eventArgs)
        {
            udMaxCacheSize.SelectAll();

            return;
        }

        private void UdMaxCacheSize_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            // A key that UIHelper.CheckNumKey turns into 0 is swallowed. Otherwise the returned
            // code, possibly changed, replaces the typed character.
            int num = System.Text.Encoding.ASCII.GetBytes(eventArgs.KeyChar.ToString())[0];

            UIHelper.CheckNumKey(ref num);

            if (num == 0)
            {
                eventArgs.Handled = true;
            }

            eventArgs.KeyChar = Convert.ToChar(num);

            return;
        }

        private System.IO.DriveInfo GetCachLocationDiskInfo()
        {
            // The drive key is the first two characters, so "D:\Cache\" yields "D:". A UNC path
            // yields "\\", matches no drive, and UpdateInfo reports an invalid location.
            string strTargetDrive = txtDriveLocation.Text.Substring(0, Math.Min(2, txtDriveLocation.Text.Length));

            System.IO.DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();
            foreach (System.IO.DriveInfo d in allDrives)
            {
                // DriveInfo names such as "D:\" lose their trailing separator so they can equal
                // the two-character key.
                if ( d.ToString().TrimEndDirectorySeparator() == strTargetDrive)
                {
                    return d;
                }
            }

            return null;
        }

        protected override void LoadResourceStrings()
        {
            this.Text = Languages.GetLanString("IDS_PLAYBACK_DISK_CACHE_SETTINGS");
            fraCacheSettings.Text = this.Text;

            lblCacheLocation.Text = Languages.GetLanString("IDS_CACHE_LOCATION");
            lblMaxCache.Text = Languages.GetLanString("IDS_MAX_CACHE_SIZE");
            // The 3072 shown here must match the cap in UpdateInfo.
            lblMaxSize.Text = "(" + Languages.GetLanString("IDS_SPEEDMAXIMUM") + " " + "3072MB" + ")";

            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");

            return;
        }

        private void SetDirty()
        {
            cmdOK.Enabled = true;

            return;
        }

        private void FrmDiskCacheSettings_Resize(object sender, EventArgs e)
        {
            // The bar's split is computed from splitCache.Width, so it is recomputed whenever the
            // form's size changes.
            RefreshColorBar();
        }

        private void UdMaxCacheSize_ValueChanged(object sender, EventArgs e)
        {
            if (InitializedUI == true)
            {
                SetDirty();
                UpdateInfo();
            }
        }

        private void UdMaxCacheSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Pending keystrokes are flushed, then limits and labels are recomputed. Unlike
            // ValueChanged, this runs without checking InitializedUI and does not mark the dialog
            // dirty.
            System.Windows.Forms.SendKeys.Flush();
            UpdateInfo();
        }

        private void FrmDiskCacheSettings_Load(object sender, EventArgs e)
        {
            // Recomputed on load because the width used in the constructor may differ once the
            // auto-sized layout has been applied.
            RefreshColorBar();
        }

        /// <summary>
        /// Builds the layout and connects the event handlers. OK and Cancel also carry DialogResult
        /// values, so either button closes the dialog, and OK does so after CmdOK_Click has stored
        /// the values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiskCacheSettings));
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.fraCacheSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.sFree = new System.Windows.Forms.Panel();
            this.lblDiskFreeSpace = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.sCache = new System.Windows.Forms.Panel();
            this.lblCacheUtilized = new System.Windows.Forms.Label();
            this.splitCache = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.udMaxCacheSize = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.lblMB = new System.Windows.Forms.Label();
            this.lblMaxSize = new System.Windows.Forms.Label();
            this.lblCacheLocation = new System.Windows.Forms.Label();
            this.txtDriveLocation = new Vigil.Gui.Ctrl.VigilTextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.lblMaxCache = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanelForm = new System.Windows.Forms.TableLayoutPanel();
            this.fraCacheSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCache)).BeginInit();
            this.splitCache.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxCacheSize)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            this.tableLayoutPanelForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdCancel.AutoSize = true;
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(262, 3);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(84, 24);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdOK.AutoSize = true;
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Enabled = false;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(172, 3);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(84, 24);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // fraCacheSettings
            // 
            this.fraCacheSettings.AutoSize = true;
            this.fraCacheSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fraCacheSettings.Controls.Add(this.tableLayoutPanel1);
            this.fraCacheSettings.Location = new System.Drawing.Point(3, 3);
            this.fraCacheSettings.Name = "fraCacheSettings";
            this.fraCacheSettings.Size = new System.Drawing.Size(346, 161);
            this.fraCacheSettings.TabIndex = 4;
            this.fraCacheSettings.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.splitCache, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblCacheLocation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDriveLocation, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmdBrowse, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaxCache, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblError, 0, 2);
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
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(340, 141);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel3, 3);
            this.flowLayoutPanel3.Controls.Add(this.sFree);
            this.flowLayoutPanel3.Controls.Add(this.lblDiskFreeSpace);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 122);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(111, 16);
            this.flowLayoutPanel3.TabIndex = 6;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // sFree
            // 
            this.sFree.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sFree.BackColor = System.Drawing.Color.LimeGreen;
            this.sFree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sFree.Enabled = false;
            this.sFree.Location = new System.Drawing.Point(3, 3);
            this.sFree.Name = "sFree";
            this.sFree.Size = new System.Drawing.Size(10, 10);
            this.sFree.TabIndex = 10;
            // 
            // lblDiskFreeSpace
            // 
            this.lblDiskFreeSpace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDiskFreeSpace.AutoSize = true;
            this.lblDiskFreeSpace.BackColor = System.Drawing.SystemColors.Control;
            this.lblDiskFreeSpace.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDiskFreeSpace.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDiskFreeSpace.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiskFreeSpace.Location = new System.Drawing.Point(19, 1);
            this.lblDiskFreeSpace.Name = "lblDiskFreeSpace";
            this.lblDiskFreeSpace.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDiskFreeSpace.Size = new System.Drawing.Size(89, 13);
            this.lblDiskFreeSpace.TabIndex = 11;
            this.lblDiskFreeSpace.Text = "_Disk Free Space";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel2, 3);
            this.flowLayoutPanel2.Controls.Add(this.sCache);
            this.flowLayoutPanel2.Controls.Add(this.lblCacheUtilized);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 100);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(134, 16);
            this.flowLayoutPanel2.TabIndex = 6;
            this.flowLayoutPanel2.WrapContents = false;
            // 
            // sCache
            // 
            this.sCache.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sCache.BackColor = System.Drawing.Color.Red;
            this.sCache.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sCache.Enabled = false;
            this.sCache.Location = new System.Drawing.Point(3, 3);
            this.sCache.Name = "sCache";
            this.sCache.Size = new System.Drawing.Size(10, 10);
            this.sCache.TabIndex = 11;
            // 
            // lblCacheUtilized
            // 
            this.lblCacheUtilized.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCacheUtilized.AutoSize = true;
            this.lblCacheUtilized.BackColor = System.Drawing.SystemColors.Control;
            this.lblCacheUtilized.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCacheUtilized.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCacheUtilized.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCacheUtilized.Location = new System.Drawing.Point(19, 1);
            this.lblCacheUtilized.Name = "lblCacheUtilized";
            this.lblCacheUtilized.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCacheUtilized.Size = new System.Drawing.Size(112, 13);
            this.lblCacheUtilized.TabIndex = 8;
            this.lblCacheUtilized.Text = "_Maximum Cache Size";
            // 
            // splitCache
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.splitCache, 3);
            this.splitCache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCache.IsSplitterFixed = true;
            this.splitCache.Location = new System.Drawing.Point(3, 74);
            this.splitCache.Name = "splitCache";
            this.splitCache.Panel1.BackColor = System.Drawing.Color.Red;
            this.splitCache.Panel1MinSize = 0;
            this.splitCache.Panel2.BackColor = System.Drawing.Color.LimeGreen;
            this.splitCache.Size = new System.Drawing.Size(334, 20);
            this.splitCache.SplitterDistance = 53;
            this.splitCache.SplitterWidth = 1;
            this.splitCache.TabIndex = 13;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.udMaxCacheSize);
            this.flowLayoutPanel1.Controls.Add(this.lblMB);
            this.flowLayoutPanel1.Controls.Add(this.lblMaxSize);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(97, 31);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(188, 21);
            this.flowLayoutPanel1.TabIndex = 6;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // udMaxCacheSize
            // 
            this.udMaxCacheSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udMaxCacheSize.Location = new System.Drawing.Point(0, 0);
            this.udMaxCacheSize.Margin = new System.Windows.Forms.Padding(0);
            this.udMaxCacheSize.Name = "udMaxCacheSize";
            this.udMaxCacheSize.Size = new System.Drawing.Size(67, 21);
            this.udMaxCacheSize.TabIndex = 6;
            this.udMaxCacheSize.ValueChanged += new System.EventHandler(this.UdMaxCacheSize_ValueChanged);
            this.udMaxCacheSize.Enter += new System.EventHandler(this.UdMaxCacheSize_Enter);
            this.udMaxCacheSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UdMaxCacheSize_KeyDown);
            // 
            // lblMB
            // 
            this.lblMB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMB.AutoSize = true;
            this.lblMB.BackColor = System.Drawing.SystemColors.Control;
            this.lblMB.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMB.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMB.Location = new System.Drawing.Point(70, 4);
            this.lblMB.Name = "lblMB";
            this.lblMB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMB.Size = new System.Drawing.Size(21, 13);
            this.lblMB.TabIndex = 7;
            this.lblMB.Text = "MB";
            // 
            // lblMaxSize
            // 
            this.lblMaxSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxSize.AutoEllipsis = true;
            this.lblMaxSize.AutoSize = true;
            this.lblMaxSize.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxSize.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMaxSize.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMaxSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMaxSize.Location = new System.Drawing.Point(97, 4);
            this.lblMaxSize.Name = "lblMaxSize";
            this.lblMaxSize.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMaxSize.Size = new System.Drawing.Size(88, 13);
            this.lblMaxSize.TabIndex = 14;
            this.lblMaxSize.Text = "_Max Cache Size";
            // 
            // lblCacheLocation
            // 
            this.lblCacheLocation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCacheLocation.AutoEllipsis = true;
            this.lblCacheLocation.AutoSize = true;
            this.lblCacheLocation.BackColor = System.Drawing.SystemColors.Control;
            this.lblCacheLocation.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblCacheLocation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCacheLocation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCacheLocation.Location = new System.Drawing.Point(3, 7);
            this.lblCacheLocation.Name = "lblCacheLocation";
            this.lblCacheLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCacheLocation.Size = new System.Drawing.Size(86, 13);
            this.lblCacheLocation.TabIndex = 4;
            this.lblCacheLocation.Text = "_Cache Location";
            // 
            // txtDriveLocation
            // 
            this.txtDriveLocation.AcceptOnlyNumber = false;
            this.txtDriveLocation.AcceptsReturn = true;
            this.txtDriveLocation.AutoSelectAll = false;
            this.txtDriveLocation.BackColor = System.Drawing.SystemColors.Window;
            this.txtDriveLocation.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtDriveLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDriveLocation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDriveLocation.Location = new System.Drawing.Point(97, 3);
            this.txtDriveLocation.MaxLength = 0;
            this.txtDriveLocation.Name = "txtDriveLocation";
            this.txtDriveLocation.ReadOnly = true;
            this.txtDriveLocation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtDriveLocation.Size = new System.Drawing.Size(201, 21);
            this.txtDriveLocation.TabIndex = 0;
            this.txtDriveLocation.TextChanged += new System.EventHandler(this.TxtDriveLocation_TextChanged);
            this.txtDriveLocation.Enter += new System.EventHandler(this.TxtDriveLocation_Enter);
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdBrowse.AutoSize = true;
            this.cmdBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.cmdBrowse.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdBrowse.Location = new System.Drawing.Point(304, 3);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdBrowse.Size = new System.Drawing.Size(33, 22);
            this.cmdBrowse.TabIndex = 1;
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdBrowse.UseVisualStyleBackColor = false;
            this.cmdBrowse.Click += new System.EventHandler(this.CmdBrowse_Click);
            // 
            // lblMaxCache
            // 
            this.lblMaxCache.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMaxCache.AutoEllipsis = true;
            this.lblMaxCache.AutoSize = true;
            this.lblMaxCache.BackColor = System.Drawing.SystemColors.Control;
            this.lblMaxCache.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMaxCache.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblMaxCache.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblMaxCache.Location = new System.Drawing.Point(3, 35);
            this.lblMaxCache.Name = "lblMaxCache";
            this.lblMaxCache.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblMaxCache.Size = new System.Drawing.Size(88, 13);
            this.lblMaxCache.TabIndex = 12;
            this.lblMaxCache.Text = "_Max Cache Size";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel1.SetColumnSpan(this.lblError, 3);
            this.lblError.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblError.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(3, 58);
            this.lblError.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblError.Name = "lblError";
            this.lblError.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblError.Size = new System.Drawing.Size(31, 13);
            this.lblError.TabIndex = 10;
            this.lblError.Text = "Error";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.cmdCancel);
            this.flowLayoutPanel4.Controls.Add(this.cmdOK);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 170);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(346, 30);
            this.flowLayoutPanel4.TabIndex = 5;
            this.flowLayoutPanel4.WrapContents = false;
            // 
            // tableLayoutPanelForm
            // 
            this.tableLayoutPanelForm.AutoSize = true;
            this.tableLayoutPanelForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelForm.ColumnCount = 1;
            this.tableLayoutPanelForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelForm.Controls.Add(this.flowLayoutPanel4, 0, 1);
            this.tableLayoutPanelForm.Controls.Add(this.fraCacheSettings, 0, 0);
            this.tableLayoutPanelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelForm.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanelForm.Name = "tableLayoutPanelForm";
            this.tableLayoutPanelForm.RowCount = 2;
            this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelForm.Size = new System.Drawing.Size(345, 202);
            this.tableLayoutPanelForm.TabIndex = 5;
            // 
            // frmDiskCacheSettings
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(361, 218);
            this.Controls.Add(this.tableLayoutPanelForm);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(4, 23);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDiskCacheSettings";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Disk Cache Settings";
            this.Load += new System.EventHandler(this.FrmDiskCacheSettings_Load);
            this.Resize += new System.EventHandler(this.FrmDiskCacheSettings_Resize);
            this.fraCacheSettings.ResumeLayout(false);
            this.fraCacheSettings.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCache)).EndInit();
            this.splitCache.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxCacheSize)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.tableLayoutPanelForm.ResumeLayout(false);
            this.tableLayoutPanelForm.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
