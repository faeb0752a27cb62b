/*
 * Shows the five custom Help menu entries of HelpMenuSettings as a grid of check boxes and text
 * boxes, and writes every edit straight into the settings object. The constructor builds the grid,
 * one row per entry, then copies the enable flags and the replace-About choice into their controls
 * while IsLoading is set. Each edit then stores the new value and calls OnChanging through
 * SettingChanged. The two enable check boxes also re-run RefreshEnabled, which greys out the
 * controls that depend on them.
 */
using System;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Patterns.Setting;

namespace VIGILClient.ClientSettings.UI
{
    /// <summary>
    /// The Help page: up to five custom entries for the Help menu (the text shown, the program or
    /// address started and its parameters) and the entry that may take the About button's place.
    /// </summary>
    internal class HelpMenuUI : SettingGroupUIBase
    {
        /// <summary>Set while the stored values are copied into the controls.</summary>
        private readonly bool IsLoading;

        private readonly HelpMenuSettings _mySettings = SettingsManager.GetSettingInstance<HelpMenuSettings>();
        /// <summary>
        /// The five entries are in fixed order; a position in this array is also the position of
        /// that entry in cboReplaceAbout.
        /// </summary>
        private readonly CustomHelpMenuItem[] _items;

        private GroupBox fraHelp;
        private TableLayoutPanel tableItems;
        private CheckBox chkEnableCustomHelp;
        private Label lblMenuText;
        private Label lblAction;
        private Label lblParameters;
        private FlowLayoutPanel flowReplaceAbout;
        private CheckBox chkReplaceAbout;
        private ComboBox cboReplaceAbout;

        public HelpMenuUI()
            : base(SettingsManager.GetSettingInstance<HelpMenuSettings>())
        {
            // IsLoading stops only the OnChanging notification. The handlers raised by
            // IntializeSettingsToUI still write their values back into the settings.
            IsLoading = true;
            _items = new[] { _mySettings.CustomHelpMenu1, _mySettings.CustomHelpMenu2, _mySettings.CustomHelpMenu3, _mySettings.CustomHelpMenu4, _mySettings.CustomHelpMenu5 };

            InitializeComponent();
            fraHelp.Dock = DockStyle.Fill;
            for (int i = 0; i < _items.Length; i++)
            {
                // Rows start at 2 because row 0 holds the enable check box and row 1 the column
                // headers. The fifth entry (i = 4) lands on row 6, just above row 7, which holds
                // the replace-About panel set up by InitializeComponent.
                AddItemRow(_items[i], i + 2);
                cboReplaceAbout.Items.Add(_items[i].Index.ToString());
            }

            IntializeSettingsToUI();
            IsLoading = false;
        }

        private void IntializeSettingsToUI()
        {
            chkEnableCustomHelp.Checked = _mySettings.EnableCustomHelp;
            chkReplaceAbout.Checked = _mySettings.EnableReplaceAboutButton;
            // Matches the entry by reference. If GetSelectedItem returns none of the five, IndexOf
            // gives -1 and no entry is shown as selected.
            cboReplaceAbout.SelectedIndex = Array.IndexOf(_items, _mySettings.GetSelectedItem());
            RefreshEnabled();
        }

        /// <summary>One row per entry: shown on the menu, menu text, action and parameters.</summary>
        private void AddItemRow(CustomHelpMenuItem item, int row)
        {
            // Initial values go in through the initializers before any handler is attached, so
            // building a row raises no change.
            var chkShow = new CheckBox { AutoSize = true, Text = item.Index.ToString(), Checked = item.ShowOnHelpMenu };
            var txtText = new TextBox { Dock = DockStyle.Fill, Text = item.MenuText };
            var txtAction = new TextBox { Dock = DockStyle.Fill, Text = item.Action };
            var txtParameters = new TextBox { Dock = DockStyle.Fill, Text = item.Parameters };
            chkShow.CheckedChanged += (sender, e) => { item.ShowOnHelpMenu.Value = chkShow.Checked; SettingChanged(); };
            txtText.TextChanged += (sender, e) => { item.MenuText.Value = txtText.Text; SettingChanged(); };
            txtAction.TextChanged += (sender, e) => { item.Action.Value = txtAction.Text; SettingChanged(); };
            txtParameters.TextChanged += (sender, e) => { item.Parameters.Value = txtParameters.Text; SettingChanged(); };
            tableItems.Controls.Add(chkShow, 0, row);
            tableItems.Controls.Add(txtText, 1, row);
            tableItems.Controls.Add(txtAction, 2, row);
            tableItems.Controls.Add(txtParameters, 3, row);
        }

        private void RefreshEnabled()
        {
            foreach (Control control in tableItems.Controls)
            {
                // The enable check box sits in the same table, so it is skipped to stay usable;
                // the labels and the replace-About panel are switched along with the rows.
                if (control != chkEnableCustomHelp)
                {
                    control.Enabled = chkEnableCustomHelp.Checked;
                }
            }
            chkReplaceAbout.Enabled = chkEnableCustomHelp.Checked;
            cboReplaceAbout.Enabled = chkEnableCustomHelp.Checked && chkReplaceAbout.Checked;
        }

        private void SettingChanged()
        {
            if (!IsLoading)
            {
                OnChanging(new EventArgs());
            }
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            fraHelp.Text = Languages.GetLanString("IDS_TABHELPMENU", false);
            chkEnableCustomHelp.Text = Languages.GetLanString("IDS_ENABLE_CUSTOM_HELP_MENU", false);
            lblMenuText.Text = Languages.GetLanString("IDS_MENU_TEXT", false);
            lblAction.Text = Languages.GetLanString("IDS_ACTION", false);
            lblParameters.Text = Languages.GetLanString("IDS_PARAMETERS", false);
            chkReplaceAbout.Text = Languages.GetLanString("IDS_REPLACE_ABOUT_BUTTON", false);
        }

        private void ChkEnableCustomHelp_CheckedChanged(object sender, EventArgs e)
        {
            _mySettings.EnableCustomHelp.Value = chkEnableCustomHelp.Checked;
            RefreshEnabled();
            SettingChanged();
        }

        private void ChkReplaceAbout_CheckedChanged(object sender, EventArgs e)
        {
            _mySettings.EnableReplaceAboutButton.Value = chkReplaceAbout.Checked;
            RefreshEnabled();
            SettingChanged();
        }

        private void CboReplaceAbout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboReplaceAbout.SelectedIndex >= 0)
            {
                // Stores the entry's own Index, not the combo position: combo position 2 stores
                // _items[2].Index.
                _mySettings.ItemIndexReplaceAboutButton.Value = _items[cboReplaceAbout.SelectedIndex].Index;
                SettingChanged();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Leaves rows 2 to 6 of tableItems empty. The constructor fills them with AddItemRow after
        /// this call, so that order matters.
        /// </summary>
        private void InitializeComponent()
        {
            fraHelp = new GroupBox();
            tableItems = new TableLayoutPanel();
            chkEnableCustomHelp = new CheckBox();
            lblMenuText = new Label();
            lblAction = new Label();
            lblParameters = new Label();
            flowReplaceAbout = new FlowLayoutPanel();
            chkReplaceAbout = new CheckBox();
            cboReplaceAbout = new ComboBox();
            fraHelp.SuspendLayout();
            tableItems.SuspendLayout();
            flowReplaceAbout.SuspendLayout();
            SuspendLayout();
            //
            // fraHelp
            //
            fraHelp.AutoSize = true;
            fraHelp.Controls.Add(tableItems);
            fraHelp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            fraHelp.Name = "fraHelp";
            fraHelp.TabStop = false;
            fraHelp.Text = "_Help";
            //
            // tableItems
            //
            tableItems.AutoSize = true;
            tableItems.ColumnCount = 4;
            tableItems.ColumnStyles.Add(new ColumnStyle());
            tableItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            tableItems.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            tableItems.Controls.Add(chkEnableCustomHelp, 0, 0);
            tableItems.SetColumnSpan(chkEnableCustomHelp, 4);
            tableItems.Controls.Add(lblMenuText, 1, 1);
            tableItems.Controls.Add(lblAction, 2, 1);
            tableItems.Controls.Add(lblParameters, 3, 1);
            tableItems.Controls.Add(flowReplaceAbout, 0, 7);
            tableItems.SetColumnSpan(flowReplaceAbout, 4);
            tableItems.Dock = DockStyle.Fill;
            tableItems.Name = "tableItems";
            tableItems.RowCount = 8;
            //
            // chkEnableCustomHelp
            //
            chkEnableCustomHelp.AutoSize = true;
            chkEnableCustomHelp.Name = "chkEnableCustomHelp";
            chkEnableCustomHelp.Text = "_Enable custom help menu";
            chkEnableCustomHelp.CheckedChanged += new EventHandler(ChkEnableCustomHelp_CheckedChanged);
            //
            // lblMenuText, lblAction, lblParameters
            //
            lblMenuText.AutoSize = true;
            lblMenuText.Name = "lblMenuText";
            lblMenuText.Text = "_Menu text";
            lblAction.AutoSize = true;
            lblAction.Name = "lblAction";
            lblAction.Text = "_Action";
            lblParameters.AutoSize = true;
            lblParameters.Name = "lblParameters";
            lblParameters.Text = "_Parameters";
            //
            // flowReplaceAbout
            //
            flowReplaceAbout.AutoSize = true;
            flowReplaceAbout.Controls.Add(chkReplaceAbout);
            flowReplaceAbout.Controls.Add(cboReplaceAbout);
            flowReplaceAbout.Name = "flowReplaceAbout";
            //
            // chkReplaceAbout
            //
            chkReplaceAbout.AutoSize = true;
            chkReplaceAbout.Name = "chkReplaceAbout";
            chkReplaceAbout.Text = "_Replace the About button with entry";
            chkReplaceAbout.CheckedChanged += new EventHandler(ChkReplaceAbout_CheckedChanged);
            //
            // cboReplaceAbout
            //
            cboReplaceAbout.DropDownStyle = ComboBoxStyle.DropDownList;
            cboReplaceAbout.Name = "cboReplaceAbout";
            cboReplaceAbout.Size = new System.Drawing.Size(50, 21);
            cboReplaceAbout.SelectedIndexChanged += new EventHandler(CboReplaceAbout_SelectedIndexChanged);
            //
            // HelpMenuUI
            //
            Controls.Add(fraHelp);
            Name = "HelpMenuUI";
            Size = new System.Drawing.Size(420, 220);
            fraHelp.ResumeLayout(false);
            fraHelp.PerformLayout();
            tableItems.ResumeLayout(false);
            tableItems.PerformLayout();
            flowReplaceAbout.ResumeLayout(false);
            flowReplaceAbout.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
