/*
 * Builds a settings dialog with one panel per setting category and shows one panel at a time,
 * chosen from a tile list on the left. The constructor creates the panels and list items under the
 * same string keys. Selecting an item swaps which panel is visible, and any edit in a panel
 * enables OK. OK verifies every panel, then saves only the changed ones. Cancel rolls back the
 * changed panels, and closing the form unloads every panel.
 */
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Patterns.Setting;
using Vigil.Theme;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ClientSettings.UI
{

	internal class frmClientSettings : FormVigilBase
    {

        /// <summary>
        /// The panel now visible. It is null only briefly inside
        /// LvwCategories_SelectedIndexChanged, between hiding the old panel and showing the new
        /// one.
        /// </summary>
        private SettingGroupUIBase _currentSelectedCategoryUI;
        /// <summary>
        /// Keys must equal the Name of each ListViewItem added in SetupCategoriesAndUIs. A list
        /// item without a matching key would throw KeyNotFoundException when it is selected.
        /// </summary>
        private readonly Dictionary<string, SettingGroupUIBase> _dicSettingCategoryName2UI = new Dictionary<string, SettingGroupUIBase>();

        private IContainer components;
        public ImageList ilsCategoryIcons;
        public VigilListView lvwCategories;
        private ColumnHeader _lvwCategories_ColumnHeader_1;
        private Panel categoryPanel;
        private TableLayoutPanel tableLayoutPanelForm;
        private FlowLayoutPanel flowLayoutPanel1;
        public Button cmdCancel;
        public Button cmdOK;


        /// <summary>
        /// Set to true in CmdOK_Click when the theme setting is dirty. Nothing in this class resets
        /// it to false.
        /// </summary>
        public bool ClientRestartRequired { get; set; }


        public frmClientSettings()
        {
            // Must run first, because SetupCategoriesAndUIs adds panels to categoryPanel and items
            // to lvwCategories, and both controls are created here.
            InitializeComponent();

            SetupCategoriesAndUIs();

            DisableAutoTabOrder = true;
            InitializeVigilForm(false, 120);

        }



        /// <summary>
        /// Example: Startup is shown and the user focuses Live. The first block hides Startup and
        /// clears the field, then the second block shows Live. If the focused item is already the
        /// current panel, both blocks are skipped. If no item is focused, the current panel stays
        /// visible.
        /// </summary>
        private void LvwCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvwCategories.FocusedItem is var focusedItem && focusedItem != null) {
                if (_currentSelectedCategoryUI != null && _dicSettingCategoryName2UI[focusedItem.Name] != _currentSelectedCategoryUI)
                {
                    _currentSelectedCategoryUI.Visible = false;
                    _currentSelectedCategoryUI = null;
                }
                if (_currentSelectedCategoryUI == null)
                {
                    _currentSelectedCategoryUI = _dicSettingCategoryName2UI[focusedItem.Name];
                    _currentSelectedCategoryUI.Visible = true;
                    lvwCategories.BringToFront();
                }
            }
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_VIGILCLIENTSETTINGS", false);
            cmdOK.Text = Languages.GetLanString("IDS_OK", false);
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
        }

        /// <summary>
        /// MainInterface is added to both the dictionary and the list under the same
        /// StartupSettings check, so the set of keys and the set of item names stay equal.
        /// </summary>
        private void SetupCategoriesAndUIs()
        {

            _dicSettingCategoryName2UI["Startup"] = new StartupCategoryUI();

            if (SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                _dicSettingCategoryName2UI["MainInterface"] = new MainInterfaceUI();
            }

            _dicSettingCategoryName2UI["Treeview"] = new TreeviewCategoryUI();
            _dicSettingCategoryName2UI["Live"] = new LiveCategoryUI();
            _dicSettingCategoryName2UI["Playback"] = new PlaybackCategoryUI();
            _dicSettingCategoryName2UI["Search"] = new SearchCategoryUI();
            _dicSettingCategoryName2UI["Alarms"] = new AlarmsCategoryUI();
            _dicSettingCategoryName2UI["Hardware"] = new HardwareCategoryUI();
            _dicSettingCategoryName2UI["Destinations"] = new DestinationsCategoryUI();
            _dicSettingCategoryName2UI["Audio"] = new AudioCategoryUI();
            _dicSettingCategoryName2UI["Sitemaps"] = new SitemapsCategoryUI();
            _dicSettingCategoryName2UI["Multiplexer"] = new VirtualSwitchCategoryUI();
            _dicSettingCategoryName2UI["Help"] = new HelpMenuUI();
            _dicSettingCategoryName2UI["RemoteUpdate"] = new RemoteUpdateUI();
            _dicSettingCategoryName2UI["AutoView"] = new AutoViewCategoryUI();

            // Every panel is docked to fill the same categoryPanel, stacked on top of each other.
            // Visibility alone decides which one shows. Subscribing to Changing is what enables OK
            // after the first edit.
            foreach (SettingGroupUIBase obj in _dicSettingCategoryName2UI.Values)
            {
                categoryPanel.Controls.Add(obj);
                obj.Dock = DockStyle.Fill;
                obj.AutoSize = true;
                obj.Visible = false;
                obj.Changing += SettingCategory_SettingChaningWithoutApply;
            }

            var items = lvwCategories.Items;
            items.Clear();
            // The third argument is the image key in ilsCategoryIcons. MainInterface uses the
            // "Client" image.
            items.Add("Startup", Languages.GetLanString("IDS_TABSTARTUP", false), "Startup");
            if (SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                items.Add("MainInterface", Languages.GetLanString("IDS_CLIENT_MAIN_UI_SETTINGS_CAPTION", false), "Client");
            }
            items.Add("Treeview", Languages.GetLanString("IDS_TREEVIEW", false), "Treeview");
            items.Add("Live", Languages.GetLanString("IDS_TAB_LIVE", false), "Live");
            items.Add("Playback", Languages.GetLanString("IDS_PLAYBACK", false), "Playback");
            items.Add("Search", Languages.GetLanString("IDS_SEARCH", false), "Search");
            items.Add("Alarms", Languages.GetLanString("IDS_ALARMS", false), "Alarms");
            items.Add("Hardware", Languages.GetLanString("IDS_HARDWARE", false), "Hardware");
            items.Add("Destinations", Languages.GetLanString("IDS_DESTINATIONS", false), "Destinations");
            items.Add("Audio", Languages.GetLanString("IDS_MDIAUDIO", false), "Audio");
            items.Add("Sitemaps", Languages.GetLanString("IDS_SITEMAPS", false), "Sitemaps");
            items.Add("Multiplexer", Languages.GetLanString("IDS_VIRTUAL_SWITCH", false), "Multiplexer");
            items.Add("Help", Languages.GetLanString("IDS_TABHELPMENU", false), "Help");
            items.Add("RemoteUpdate", Languages.GetLanString("IDS_REMOTE_UPDATE", false), "RemoteUpdate");
            items.Add("AutoView", Languages.GetLanString("IDS_AUTOVIEW", false), "AutoView");

            lvwCategories.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // Startup is shown explicitly here, since the selection handler does nothing while no
            // item is focused.
            _currentSelectedCategoryUI = _dicSettingCategoryName2UI["Startup"];
            _currentSelectedCategoryUI.Visible = true;
            lvwCategories.Items[0].Selected = true;
            // The list is sized to one tile plus a margin on each side. With the designer tile of
            // 192 and a left margin of 3, the width is 198.
            lvwCategories.Width = lvwCategories.TileSize.Width + lvwCategories.Margin.Left * 2;
        }


        /// <summary>
        /// OK starts disabled in InitializeComponent. This handler is the only place that enables
        /// it, and nothing here disables it again.
        /// </summary>
        private void SettingCategory_SettingChaningWithoutApply(object sender, EventArgs e)
        {
            cmdOK.Enabled = true;
        }

        /// <summary>
        /// Verification runs over all panels before anything is saved. The first panel that fails
        /// is brought into view and verified again with true, and the method returns. Nothing is
        /// saved and the dialog stays open.
        /// </summary>
        private void CmdOK_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, SettingGroupUIBase> category in _dicSettingCategoryName2UI)
            {
                if (!category.Value.Verify(false))
                {
                    SelectUI(category.Key);
                    category.Value.Verify(true);
                    return;
                }
            }

            // The theme flag is checked before the save loop, so it reflects the value before any
            // panel is saved.
            if (SettingsManager.GetSettingInstance<StartupSettings>().BlackTheme.IsDirty)
            {
                VigilMessageBox.Show(this, "You have changed the theme setting and you must restart the VIGIL Client for the changes to take effect.", COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                ClientRestartRequired = true;
            }


            foreach (SettingGroupUIBase settingUI in _dicSettingCategoryName2UI.Values)
            {
                if (settingUI.IsDirty)
                {
                    settingUI.Save();
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Returns without changes when no item is focused or the target is already focused.
        /// Otherwise it selects and focuses the target, then calls the selection handler directly
        /// to swap panels.
        /// </summary>
        private void SelectUI(string itemName)
        {
            foreach (ListViewItem item in lvwCategories.Items)
            {
                if (item.Name == itemName)
                {
                    if (lvwCategories.FocusedItem == null || lvwCategories.FocusedItem.Name == item.Name)
                    {
                        return;
                    }

                    item.Focused = false;
                    item.Selected = false;

                    lvwCategories.Items[itemName].Selected = true;
                    lvwCategories.Items[itemName].Focused = true;

                    LvwCategories_SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// cmdCancel has DialogResult.Cancel and is the form's CancelButton. The form therefore
        /// closes after this handler rolls back the changed panels.
        /// </summary>
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            foreach (SettingGroupUIBase settingUI in _dicSettingCategoryName2UI.Values)
            {
                if (settingUI.IsDirty)
                {
                    settingUI.Cancel();
                }
            }
        }

        /// <summary>
        /// The Alarms preview is stopped before any panel is unloaded. The "Alarms" key is always
        /// added in SetupCategoriesAndUIs, so the lookup finds it.
        /// </summary>
        private void FrmClientSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_dicSettingCategoryName2UI["Alarms"] is AlarmsCategoryUI alarmsCategoryUI)
            {
                alarmsCategoryUI.StopPreview();
            }

            foreach (SettingGroupUIBase category in _dicSettingCategoryName2UI.Values)
            {
                category.Unload();
            }
        }


        /// <summary>
        /// Replaces the designer icon and the category images with the theme manager's versions.
        /// </summary>
        protected override void LoadResourceIcons()
        {
            Icon = VigilThemeManager.LoadResourceIcon(Icon, "settings_ico");
            VigilThemeManager.LoadResourceIconsForImageList(ref ilsCategoryIcons);
        }

        /// <summary>
        /// Designer layout: the list and categoryPanel sit side by side in row 0, and the buttons
        /// fill row 1 across both columns. Because the button row flows right to left, Cancel,
        /// added first, appears rightmost. The image key names set here are the ones the list items
        /// refer to.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmClientSettings));
            ilsCategoryIcons = new ImageList(components);
            lvwCategories = new VigilListView();
            _lvwCategories_ColumnHeader_1 = new ColumnHeader();
            categoryPanel = new Panel();
            tableLayoutPanelForm = new TableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            cmdCancel = new Button();
            cmdOK = new Button();
            tableLayoutPanelForm.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // ilsCategoryIcons
            // 
            ilsCategoryIcons.ImageStream = (ImageListStreamer)resources.GetObject("ilsCategoryIcons.ImageStream");
            ilsCategoryIcons.TransparentColor = Color.Silver;
            ilsCategoryIcons.Images.SetKeyName(0, "Startup");
            ilsCategoryIcons.Images.SetKeyName(1, "Live");
            ilsCategoryIcons.Images.SetKeyName(2, "Search");
            ilsCategoryIcons.Images.SetKeyName(3, "Alarms");
            ilsCategoryIcons.Images.SetKeyName(4, "Hardware");
            ilsCategoryIcons.Images.SetKeyName(5, "Destinations");
            ilsCategoryIcons.Images.SetKeyName(6, "Sitemaps");
            ilsCategoryIcons.Images.SetKeyName(7, "Transcoder");
            ilsCategoryIcons.Images.SetKeyName(8, "Help");
            ilsCategoryIcons.Images.SetKeyName(9, "Multiplexer");
            ilsCategoryIcons.Images.SetKeyName(10, "Audio");
            ilsCategoryIcons.Images.SetKeyName(11, "ExternalData");
            ilsCategoryIcons.Images.SetKeyName(12, "Playback");
            ilsCategoryIcons.Images.SetKeyName(13, "RemoteUpdate");
            ilsCategoryIcons.Images.SetKeyName(14, "Treeview");
            ilsCategoryIcons.Images.SetKeyName(15, "AutoView");
            ilsCategoryIcons.Images.SetKeyName(16, "Client");
            // 
            // lvwCategories
            // 
            lvwCategories.BackColor = SystemColors.Window;
            lvwCategories.BorderStyle = BorderStyle.FixedSingle;
            lvwCategories.Columns.AddRange(new ColumnHeader[] { _lvwCategories_ColumnHeader_1 });
            lvwCategories.Dock = DockStyle.Fill;
            lvwCategories.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lvwCategories.ForeColor = SystemColors.WindowText;
            lvwCategories.FullRowSelect = true;
            lvwCategories.HeaderStyle = ColumnHeaderStyle.None;
            lvwCategories.HideSelection = false;
            lvwCategories.LargeImageList = ilsCategoryIcons;
            lvwCategories.Location = new Point(3, 3);
            lvwCategories.MultiSelect = false;
            lvwCategories.Name = "lvwCategories";
            lvwCategories.OwnerDraw = true;
            lvwCategories.Size = new Size(200, 181);
            lvwCategories.SmallImageList = ilsCategoryIcons;
            lvwCategories.TabIndex = 2;
            lvwCategories.TileSize = new Size(192, 30);
            lvwCategories.UseCompatibleStateImageBehavior = false;
            lvwCategories.View = View.Tile;
            lvwCategories.SelectedIndexChanged += LvwCategories_SelectedIndexChanged;
            // 
            // _lvwCategories_ColumnHeader_1
            // 
            _lvwCategories_ColumnHeader_1.Text = "Setting";
            _lvwCategories_ColumnHeader_1.Width = 198;
            // 
            // categoryPanel
            // 
            categoryPanel.AutoSize = true;
            categoryPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            categoryPanel.Dock = DockStyle.Fill;
            categoryPanel.Location = new Point(209, 3);
            categoryPanel.Name = "categoryPanel";
            categoryPanel.Padding = new Padding(3, 0, 0, 0);
            categoryPanel.Size = new Size(61, 181);
            categoryPanel.TabIndex = 3;
            // 
            // tableLayoutPanelForm
            // 
            tableLayoutPanelForm.AutoSize = true;
            tableLayoutPanelForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelForm.ColumnCount = 2;
            tableLayoutPanelForm.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelForm.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelForm.Controls.Add(flowLayoutPanel1, 0, 1);
            tableLayoutPanelForm.Controls.Add(lvwCategories, 0, 0);
            tableLayoutPanelForm.Controls.Add(categoryPanel, 1, 0);
            tableLayoutPanelForm.Dock = DockStyle.Fill;
            tableLayoutPanelForm.Location = new Point(8, 8);
            tableLayoutPanelForm.Name = "tableLayoutPanelForm";
            tableLayoutPanelForm.RowCount = 2;
            tableLayoutPanelForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelForm.RowStyles.Add(new RowStyle());
            tableLayoutPanelForm.Size = new Size(273, 225);
            tableLayoutPanelForm.TabIndex = 4;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            tableLayoutPanelForm.SetColumnSpan(flowLayoutPanel1, 2);
            flowLayoutPanel1.Controls.Add(cmdCancel);
            flowLayoutPanel1.Controls.Add(cmdOK);
            flowLayoutPanel1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Location = new Point(3, 190);
            flowLayoutPanel1.Margin = new Padding(3, 3, 0, 3);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.RightToLeft = RightToLeft.Yes;
            flowLayoutPanel1.Size = new Size(270, 32);
            flowLayoutPanel1.TabIndex = 2;
            flowLayoutPanel1.WrapContents = false;
            // 
            // cmdCancel
            // 
            cmdCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdCancel.AutoSize = true;
            cmdCancel.BackColor = SystemColors.Control;
            cmdCancel.Cursor = Cursors.Default;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.FlatStyle = FlatStyle.System;
            cmdCancel.ForeColor = SystemColors.ControlText;
            cmdCancel.Location = new Point(183, 3);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = RightToLeft.No;
            cmdCancel.Size = new Size(84, 26);
            cmdCancel.TabIndex = 1;
            cmdCancel.Text = "&Cancel";
            cmdCancel.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += CmdCancel_Click;
            // 
            // cmdOK
            // 
            cmdOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdOK.AutoSize = true;
            cmdOK.BackColor = SystemColors.Control;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.Enabled = false;
            cmdOK.FlatStyle = FlatStyle.System;
            cmdOK.ForeColor = SystemColors.ControlText;
            cmdOK.Location = new Point(93, 3);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(84, 26);
            cmdOK.TabIndex = 0;
            cmdOK.Text = "&OK";
            cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
            cmdOK.UseVisualStyleBackColor = false;
            cmdOK.Click += CmdOK_Click;
            // 
            // frmClientSettings
            // 
            AcceptButton = cmdOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            BackColor = SystemColors.Control;
            CancelButton = cmdCancel;
            ClientSize = new Size(289, 233);
            Controls.Add(tableLayoutPanelForm);
            Cursor = Cursors.Default;
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(4, 23);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmClientSettings";
            Padding = new Padding(8, 8, 8, 0);
            RightToLeft = RightToLeft.No;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Settings";
            FormClosed += FrmClientSettings_FormClosed;
            tableLayoutPanelForm.ResumeLayout(false);
            tableLayoutPanelForm.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
