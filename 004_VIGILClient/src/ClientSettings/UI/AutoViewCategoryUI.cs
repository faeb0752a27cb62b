/*
 * Shows and edits the AutoView settings page: an enable checkbox, a list of AutoView entries with
 * add, edit, delete and reorder buttons, and a checkbox allowing button editing on the AutoView
 * toolbar. Every list change copies the current AutoViews value into a new list, changes the copy,
 * writes it back through Value and then raises OnChanging. LoadSettings rebuilds the list view in
 * the same order as the settings list, so a row index is also the position in AutoViews, and edit
 * and delete rely on that. UpdateToolbar keeps the buttons in step with the selection.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Theme;
using VIGILClient.AutoView;
using Vigil.Patterns.Setting;

namespace VIGILClient.ClientSettings.UI
{
    internal class AutoViewCategoryUI : SettingGroupUIBase
    {
        /// <summary>
        /// Settings object that every handler reads from and writes to; the base class receives the
        /// result of the same GetSettingInstance call in the constructor.
        /// </summary>
        private readonly AutoViewSettings settings = SettingsManager.GetSettingInstance<AutoViewSettings>();

        private TableLayoutPanel tableLayoutMain;
        private Vigil.Gui.Ctrl.VigilToolStrip tsMain;
        private ToolStripButton addButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton moveUpButton;
        private ToolStripButton moveDownButton;
        private VigilListView lvwAutoView;
        private ColumnHeader colName;
        private ColumnHeader colType;
        private ImageList ilsAutoView;
        private System.ComponentModel.IContainer components;
        private ColumnHeader colIcon;
        private CheckBox chkEnabled;
        private GroupBox gbAutoViews;
        private CheckBox chkButtonEdit;
        private ColumnHeader colStatus;
        private GroupBox gbMain;

        public AutoViewCategoryUI() : base(SettingsManager.GetSettingInstance<AutoViewSettings>())
        {
            // LoadSettings fills the controls, so they must be created first.
            InitializeComponent();

            this.LoadSettings();
        }

        #region Component Designer generated code
        /// <summary>
        /// Three table rows hold the enable checkbox, the AutoView group with its toolbar and list,
        /// and the toolbar-edit checkbox. The AutoView group starts disabled until
        /// ChkEnabled_CheckedChanged turns it on. Texts starting with an underscore are replaced in
        /// LoadResourceStrings, and the image list keys match those returned by GetViewImageKey.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoViewCategoryUI));
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.gbAutoViews = new System.Windows.Forms.GroupBox();
            this.lvwAutoView = new VigilListView();
            this.colIcon = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.ilsAutoView = new System.Windows.Forms.ImageList(this.components);
            this.tsMain = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.editButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpButton = new System.Windows.Forms.ToolStripButton();
            this.moveDownButton = new System.Windows.Forms.ToolStripButton();
            this.chkButtonEdit = new System.Windows.Forms.CheckBox();
            this.gbMain.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.gbAutoViews.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.tableLayoutMain);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMain.Location = new System.Drawing.Point(0, 0);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(452, 375);
            this.gbMain.TabIndex = 0;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "_AutoView";
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.Controls.Add(this.chkEnabled, 0, 0);
            this.tableLayoutMain.Controls.Add(this.gbAutoViews, 0, 1);
            this.tableLayoutMain.Controls.Add(this.chkButtonEdit, 0, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Size = new System.Drawing.Size(446, 356);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(3, 3);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(71, 17);
            this.chkEnabled.TabIndex = 0;
            this.chkEnabled.Text = "_Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            this.chkEnabled.CheckedChanged += new System.EventHandler(this.ChkEnabled_CheckedChanged);
            // 
            // gbAutoViews
            // 
            this.gbAutoViews.Controls.Add(this.lvwAutoView);
            this.gbAutoViews.Controls.Add(this.tsMain);
            this.gbAutoViews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAutoViews.Enabled = false;
            this.gbAutoViews.Location = new System.Drawing.Point(3, 26);
            this.gbAutoViews.Name = "gbAutoViews";
            this.gbAutoViews.Size = new System.Drawing.Size(440, 304);
            this.gbAutoViews.TabIndex = 1;
            this.gbAutoViews.TabStop = false;
            this.gbAutoViews.Text = "_AutoView Buttons";
            // 
            // lvwAutoView
            // 
            this.lvwAutoView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwAutoView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIcon,
            this.colName,
            this.colType,
            this.colStatus});
            this.lvwAutoView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwAutoView.FullRowSelect = true;
            this.lvwAutoView.GridLines = true;
            this.lvwAutoView.Location = new System.Drawing.Point(3, 41);
            this.lvwAutoView.Name = "lvwAutoView";
            this.lvwAutoView.OwnerDraw = true;
            this.lvwAutoView.Size = new System.Drawing.Size(434, 260);
            this.lvwAutoView.SmallImageList = this.ilsAutoView;
            this.lvwAutoView.TabIndex = 1;
            this.lvwAutoView.UseCompatibleStateImageBehavior = false;
            this.lvwAutoView.View = System.Windows.Forms.View.Details;
            this.lvwAutoView.SelectedIndexChanged += new System.EventHandler(this.LvwAutoView_SelectedIndexChanged);
            this.lvwAutoView.DoubleClick += new System.EventHandler(this.LvwAutoView_DoubleClick);
            // 
            // colIcon
            // 
            this.colIcon.Text = "";
            this.colIcon.Width = 25;
            // 
            // colName
            // 
            this.colName.Text = "_Name";
            this.colName.Width = 250;
            // 
            // colType
            // 
            this.colType.Text = "_Type";
            this.colType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colType.Width = 100;
            // 
            // colStatus
            // 
            this.colStatus.Text = "_Status";
            this.colStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStatus.Width = 57;
            // 
            // ilsAutoView
            // 
            this.ilsAutoView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsAutoView.ImageStream")));
            this.ilsAutoView.TransparentColor = System.Drawing.Color.Transparent;
            this.ilsAutoView.Images.SetKeyName(0, "LiveVideo");
            this.ilsAutoView.Images.SetKeyName(1, "VPOSEvents");
            this.ilsAutoView.Images.SetKeyName(2, "Playback");
            // 
            // tsMain
            // 
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.editButton,
            this.deleteButton,
            this.toolStripSeparator1,
            this.moveUpButton,
            this.moveDownButton});
            this.tsMain.Location = new System.Drawing.Point(3, 16);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(434, 25);
            this.tsMain.TabIndex = 0;
            this.tsMain.Text = "vigilToolStrip1";
            // 
            // addButton
            // 
            this.addButton.Image = global::App.Resources.Resources.add_16;
            this.addButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(54, 22);
            this.addButton.Text = "_Add";
            this.addButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // editButton
            // 
            this.editButton.Image = global::App.Resources.Resources.edit_16;
            this.editButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(52, 22);
            this.editButton.Text = "_Edit";
            this.editButton.Click += new System.EventHandler(this.EditButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Image = global::App.Resources.Resources.delete;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(65, 22);
            this.deleteButton.Text = "_Delete";
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // moveUpButton
            // 
            this.moveUpButton.Image = global::App.Resources.Resources.up_16;
            this.moveUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveUpButton.Name = "moveUpButton";
            this.moveUpButton.Size = new System.Drawing.Size(80, 22);
            this.moveUpButton.Text = "_Move Up";
            this.moveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // moveDownButton
            // 
            this.moveDownButton.Image = global::App.Resources.Resources.down_16;
            this.moveDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveDownButton.Name = "moveDownButton";
            this.moveDownButton.Size = new System.Drawing.Size(96, 22);
            this.moveDownButton.Text = "_Move Down";
            this.moveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // chkButtonEdit
            // 
            this.chkButtonEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkButtonEdit.AutoSize = true;
            this.chkButtonEdit.Location = new System.Drawing.Point(3, 336);
            this.chkButtonEdit.Name = "chkButtonEdit";
            this.chkButtonEdit.Size = new System.Drawing.Size(222, 17);
            this.chkButtonEdit.TabIndex = 2;
            this.chkButtonEdit.Text = "_Allow button editing on AutoView toolbar";
            this.chkButtonEdit.UseVisualStyleBackColor = true;
            this.chkButtonEdit.CheckedChanged += new System.EventHandler(this.ChkButtonEdit_CheckedChanged);
            // 
            // AutoViewCategoryUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.gbMain);
            this.Name = "AutoViewCategoryUI";
            this.Size = new System.Drawing.Size(452, 375);
            this.gbMain.ResumeLayout(false);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.gbAutoViews.ResumeLayout(false);
            this.gbAutoViews.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Override Method(s)
        /// <summary>
        /// Replaces the designer placeholder texts with localized strings; the icon column keeps
        /// its empty header.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            gbMain.Text = Languages.GetLanString("IDS_AUTOVIEW", false);
            gbAutoViews.Text = Languages.GetLanString("IDS_AUTOVIEW_BUTTONS", false);
            chkButtonEdit.Text = Languages.GetLanString("IDS_AUTOVIEW_EDIT_BUTTON", false);
            chkEnabled.Text = Languages.GetLanString("IDS_ENABLED", false);
            addButton.Text = Languages.GetLanString("IDS_ADD", false);
            editButton.Text = Languages.GetLanString("IDS_EDIT", false);
            deleteButton.Text = Languages.GetLanString("IDS_DELETE", false);
            moveUpButton.Text = Languages.GetLanString("IDS_MOVE_UP", false);
            moveDownButton.Text = Languages.GetLanString("IDS_MOVE_DOWN", false);

            colName.Text = Languages.GetLanString("IDS_NAME", false);
            colType.Text = Languages.GetLanString("IDS_TYPE", false);
            colStatus.Text = Languages.GetLanString("IDS_STATUS", false);
        }

        protected override void LoadResourceIcons()
        {
            // The image list field is passed by ref so the theme manager can assign a different
            // list to it; each toolbar button gets a themed small icon built from its current
            // image.
            VigilThemeManager.LoadResourceIconsForImageList(ref ilsAutoView);
            addButton.Image = VigilThemeManager.LoadResourceIcon(addButton.Image, "Add", IconSizeType.Small);
            editButton.Image = VigilThemeManager.LoadResourceIcon(editButton.Image, "Edit", IconSizeType.Small);
            deleteButton.Image = VigilThemeManager.LoadResourceIcon(deleteButton.Image, "Delete", IconSizeType.Small);
            moveUpButton.Image = VigilThemeManager.LoadResourceIcon(moveUpButton.Image, "up", IconSizeType.Small);
            moveDownButton.Image = VigilThemeManager.LoadResourceIcon(moveDownButton.Image, "down", IconSizeType.Small);
        }
        #endregion
        #region Private Method(s)
        private void AddItem()
        {
            // No existing view is passed in. On OK the new view is appended to a copy of the list
            // and the copy is stored, and the rebuilt list view then shows it as the last row.
            using (frmEditAutoView frmEditor = new frmEditAutoView(null, true))
            {
                if (frmEditor.ShowDialog() == DialogResult.OK)
                {
                    List<BaseAutoView> lstAutoViews = new List<BaseAutoView>(settings.AutoViews.VolatileValue);
                    lstAutoViews.Add(frmEditor.NewView);

                    settings.AutoViews.Value = lstAutoViews;
                    this.LoadSettings();
                    OnChanging(EventArgs.Empty);
                }
            }
        }

        private void EditItem()
        {
            // Editing needs exactly one selected row, and that row's index is also its position in
            // AutoViews.
            if (lvwAutoView.SelectedItems.Count == 1)
            {
                int index = lvwAutoView.SelectedIndices[0];

                using (frmEditAutoView frmEditor = new frmEditAutoView((BaseAutoView)lvwAutoView.SelectedItems[0].Tag, true))
                {
                    if (frmEditor.ShowDialog() == DialogResult.OK)
                    {
                        List<BaseAutoView> lstAutoViews = new List<BaseAutoView>(settings.AutoViews.VolatileValue);
                        // Removing and inserting at the same index replaces the view in place. For
                        // example, editing row 2 of 4 leaves rows 0, 1 and 3 where they were.
                        lstAutoViews.RemoveAt(index);
                        lstAutoViews.Insert(index, frmEditor.NewView);

                        settings.AutoViews.Value = lstAutoViews;

                        this.LoadSettings();
                        // LoadSettings rebuilds the rows without a selection, so the edited row is
                        // selected again; this also refreshes the toolbar through
                        // SelectedIndexChanged.
                        lvwAutoView.Items[index].Selected = true;
                        OnChanging(EventArgs.Empty);
                    }
                }
            }
        }

        private void DeleteItems()
        {
            if (lvwAutoView.SelectedItems.Count > 0)
            {
                // The parent form's title is the caption, and Cancel leaves the settings as they
                // were.
                if (VigilMessageBox.Show(Languages.GetLanString("IDS_DELETE_MULTIPLE_FILES_CONFIRM", false),
                    ParentForm.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    List<BaseAutoView> lstAutoViews = new List<BaseAutoView>(settings.AutoViews.VolatileValue);

                    // Removes from the highest selected index downward so that earlier removals
                    // don't shift the indices still to be removed. With rows 1 and 3 selected,
                    // removing 3 and then 1 is correct, but removing 1 first would move the old
                    // row 3 to index 2.
                    for (int i = lvwAutoView.SelectedIndices.Count - 1; i >= 0; i--)
                    {
                        lstAutoViews.RemoveAt(lvwAutoView.SelectedIndices[i]);
                    }

                    settings.AutoViews.Value = lstAutoViews;

                    this.LoadSettings();
                    OnChanging(EventArgs.Empty);
                }
            }
        }
        
        /// <summary>
        /// Moves the row inside the list view first and then rebuilds AutoViews from the row tags
        /// in their new order, so no LoadSettings call is needed. Moving index 2 to index 1 in rows
        /// A, B, C gives A, C, B.
        /// </summary>
        private void MoveItem(int fromIndex, int toIndex)
        {
            ListViewItem itemToMove = lvwAutoView.Items[fromIndex];

            lvwAutoView.Items.RemoveAt(fromIndex);
            lvwAutoView.Items.Insert(toIndex, itemToMove);
            
            List<BaseAutoView> lstAutoViews = new List<BaseAutoView>();

            for (int i = 0; i < lvwAutoView.Items.Count; i++)
            {
                BaseAutoView autoView = (BaseAutoView)lvwAutoView.Items[i].Tag;
                lstAutoViews.Add(autoView);
            }

            settings.AutoViews.Value = lstAutoViews;

            OnChanging(EventArgs.Empty);
        }

        /// <summary>
        /// Builds one row per view and tags each row with its view so edit and move can read it
        /// back. Each row has the name, the type name and the localized status as sub-items.
        /// </summary>
        private void LoadSettings()
        {
            // When the value differs, setting Checked raises ChkEnabled_CheckedChanged, which
            // enables or disables the AutoView group.
            chkEnabled.Checked = settings.Enabled.VolatileValue;

            lvwAutoView.Items.Clear();

            foreach (BaseAutoView view in settings.AutoViews.VolatileValue)
            {
                ListViewItem item = lvwAutoView.Items.Add("");
                item.Tag = view;
                item.SubItems.Add(view.Name);
                item.SubItems.Add(BaseAutoView.GetViewTypeName(view.Type));
                item.SubItems.Add(Languages.GetLanString(view.Enabled 
                    ? "IDS_ENABLED" 
                    : "IDS_DISABLED", false));
                item.ImageKey = GetViewImageKey(view);
            }

            chkButtonEdit.Checked = settings.AllowButtonEdit.VolatileValue;

            colIcon.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);

            // The freshly built rows have no selection, so this turns off edit, delete and both
            // move buttons.
            this.UpdateToolbar();
        }

        private void UpdateToolbar()
        {
            editButton.Enabled = lvwAutoView.SelectedItems.Count == 1;

            deleteButton.Enabled = lvwAutoView.SelectedItems.Count > 0;

            // A move button needs exactly one selected row with a neighbour in that direction.
            // With three rows and row 2 selected, Move Up is on and Move Down is off, because 2 is
            // not below 2.
            moveUpButton.Enabled = lvwAutoView.SelectedIndices.Count == 1
                && lvwAutoView.SelectedIndices[0] > 0;

            moveDownButton.Enabled = lvwAutoView.SelectedIndices.Count == 1
                && lvwAutoView.SelectedIndices[0] < lvwAutoView.Items.Count - 1;
        }

        /// <summary>
        /// Keys match the names given to the image list entries; any other type gets an empty key
        /// and no icon.
        /// </summary>
        private string GetViewImageKey(BaseAutoView view)
        {
            switch (view.Type)
            {
                case AutoViewType.LiveVideo:
                    return "LiveVideo";
                case AutoViewType.VPOSEvents:
                    return "VPOSEvents";
                case AutoViewType.Playback:
                    return "Playback";
                default:
                    return "";
            }
        }
        #endregion
        #region Event Handler(s)
        private void ChkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The AutoView group and the toolbar-edit checkbox follow the enable checkbox, and
            // then the choice is stored in the setting.
            gbAutoViews.Enabled = chkButtonEdit.Enabled = chkEnabled.Checked;

            settings.Enabled.Value = chkEnabled.Checked;

            OnChanging(EventArgs.Empty);
        }

        private void AddButton_Click(object sender, EventArgs e)
        {
            this.AddItem();
        }

        private void EditButton_Click(object sender, EventArgs e)
        {
            EditItem();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }

        private void MoveUpButton_Click(object sender, EventArgs e)
        {
            // This button is enabled only when one row above index 0 is selected, so the selected
            // item exists and the target index is valid.
            MoveItem(lvwAutoView.SelectedItems[0].Index, lvwAutoView.SelectedItems[0].Index - 1);
        }

        private void MoveDownButton_Click(object sender, EventArgs e)
        {
            // This button is enabled only when the single selected row is not the last one, so
            // index + 1 stays in range.
            MoveItem(lvwAutoView.SelectedItems[0].Index, lvwAutoView.SelectedItems[0].Index + 1);
        }

        private void LvwAutoView_DoubleClick(object sender, EventArgs e)
        {
            EditItem();
        }

        private void LvwAutoView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateToolbar();
        }

        private void ChkButtonEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when LoadSettings sets a different value from the settings.
            settings.AllowButtonEdit.Value = chkButtonEdit.Checked;

            OnChanging(EventArgs.Empty);
        }
        #endregion
    }
}
