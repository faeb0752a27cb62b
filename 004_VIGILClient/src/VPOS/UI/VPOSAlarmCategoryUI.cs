/*
 * Edits the POS alarm settings: alarm flags, acknowledge and clearing options, and which alarm
 * columns show and in what order. SetSettings must come first, since LoadSettings reads the stored
 * object and SaveSettings writes to it. LoadSettings copies the stored flags into a working list
 * and fills the check boxes and both lists. Add, edit and delete then change only that working
 * list until SaveSettings stores it along with the check box values. Column visibility and order
 * are read and written through static CVPOSSettings methods rather than through the stored
 * settings object.
 */
using App.Resources;
using System;
using System.Windows.Forms;
using VIGILClient.VPOS.UI;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;

namespace VIGILClient.VPOS.UI
{
    public partial class VPOSAlarmCategoryUI : UserControl
    {
        public VPOSAlarmCategoryUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only keeps the reference; nothing is read from it here.
        /// </summary>
        public void SetSettings(ref CVPOSSettings oSettings)
        {
            m_oSettings = oSettings;
        }

        public void LoadResourceStrings()
        {
            lblDays.Text = Languages.GetLanString("IDS_DAY_S");
            fraAlarmFlag.Text = Languages.GetLanString("IDS_ALARM_FLAG");
            Add.Text = Languages.GetLanString("IDS_ADD");
            Edit.Text = Languages.GetLanString("IDS_EDIT");
            Delete.Text = Languages.GetLanString("IDS_DELETE");
            FlagNameColumn.Text = Languages.GetLanString("IDS_VA_NAME");
            ColorColumn.Text = Languages.GetLanString("IDS_COLOR");
            EmailEnabledColumn.Text = Languages.GetLanString("IDS_EMAIL");
            fraAlarms.Text = Languages.GetLanString("IDS_EVENTS");
            fraAlarmColumns.Text = Languages.GetLanString("IDS_ALARM_COLUMN_SETTINGS");
            MoveUp.Text = Languages.GetLanString("IDS_MOVE_UP");
            MoveDown.Text = Languages.GetLanString("IDS_MOVE_DOWN");
            ColDescription.Text = Languages.GetLanString("IDS_COLUMNS");
            // The acknowledge-all caption is a template whose "[XXX]" placeholder is filled with
            // the localized events word.
            chkAllowAcknowledgeAll.Text = Languages.GetLanString("IDS_ALLOW_ACKNOWLEDGE_ALL_XXX").Replace("[XXX]", Languages.GetLanString("IDS_EVENTS"));
            chkAllowClearAcknowledged.Text = Languages.GetLanString("IDS_ALLOW_CLEAR_ACKNOWLEDGED_EVENTS");
            chkClearAlertsOlderThan.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_EVENTS_OLDER_THAN");
            chkAlarmFlagNotes.Text = Languages.GetLanString("IDS_ALARM_FLAG_NOTES_IN_ALERT");
            chkOnlyAcknowledgeOnPlayback.Text = Languages.GetLanString("IDS_ONLY_ACKNOWLEDGE_ON_PLAYBACK");
            chkAcknowledgeOnView.Text = Languages.GetLanString("IDS_VPOS_ACKNOWLEDGE_ON_VIEW");
        }

        /// <summary>
        /// Assigns the working list itself, not a copy, so until LoadSettings builds a new list,
        /// later add, edit or delete here also change m_oSettings.AlarmFlags.
        /// </summary>
        public void SaveSettings()
        {
            m_oSettings.OnlyAcknowledgeOnPlayback = chkOnlyAcknowledgeOnPlayback.Checked;
            m_oSettings.AcknowledgeOnView = chkAcknowledgeOnView.Checked;
            m_oSettings.AllowAcknowledgeAll = chkAllowAcknowledgeAll.Checked;
            m_oSettings.AllowClearAcknowledged = chkAllowClearAcknowledged.Checked;
            m_oSettings.AllowAlarmFlagNotesInAlert = chkAlarmFlagNotes.Checked;
            m_oSettings.CloseOnSave = false;
            // The decimal value is cast to int; the designer limits it to 1 through 3650 with no
            // decimal places allowed by the key filter.
            m_oSettings.DBAcknowledgeAlertDays = (int)udClearAlertsOlderThan.Value;
            m_oSettings.DBAcknowledgeAlertDaysFlag = chkClearAlertsOlderThan.Checked;
            m_oSettings.AlarmFlags = alarmFlags;
            SaveAlarmColumns();
        }

        public void LoadSettings()
        {
            // A new list is built from each flag's Clone(), so adding or removing rows here leaves
            // m_oSettings.AlarmFlags unchanged until SaveSettings.
            alarmFlags = new System.Collections.Generic.List<VPOSAlarmFlag>();
            foreach (VPOSAlarmFlag fl1 in m_oSettings.AlarmFlags)
            {
                alarmFlags.Add(fl1.Clone());
            }
            chkAllowAcknowledgeAll.Checked = m_oSettings.AllowAcknowledgeAll;
            chkAllowClearAcknowledged.Checked = m_oSettings.AllowClearAcknowledged;
            chkClearAlertsOlderThan.Checked = m_oSettings.DBAcknowledgeAlertDaysFlag;
            udClearAlertsOlderThan.Value = m_oSettings.DBAcknowledgeAlertDays;
            chkAlarmFlagNotes.Checked = m_oSettings.AllowAlarmFlagNotesInAlert;
            // These two assignments fire the mutual-exclusion handlers, so if both stored values
            // are true, setting AcknowledgeOnView last unchecks OnlyAcknowledgeOnPlayback and
            // AcknowledgeOnView wins.
            chkOnlyAcknowledgeOnPlayback.Checked = m_oSettings.OnlyAcknowledgeOnPlayback;
            chkAcknowledgeOnView.Checked = m_oSettings.AcknowledgeOnView;
            // Buttons are refreshed after each list is filled so their enabled state matches the
            // new row counts.
            PopulateAlarmFlag();
            UpdateAlarmToolbarButtons();

            PopulateAlarmColumns();
            UpdateAlarmColumnsToolbarButtons();

        }

        /// <summary>
        /// Swaps only the three flag toolbar images for themed ones looked up by key; the column
        /// move buttons keep their designer images.
        /// </summary>
        internal void LoadResourceIcons()
        {
            Add.Image = VigilThemeManager.LoadResourceIcon(Add.Image, "Add");
            Edit.Image = VigilThemeManager.LoadResourceIcon(Edit.Image, "Edit");
            Delete.Image = VigilThemeManager.LoadResourceIcon(Delete.Image, "Delete");
        }


        #region private

        private void UpdateAlarmToolbarButtons()
        {
            // Enabled whenever any row exists, even with nothing selected, because EditFlag falls
            // back to the first row.
            Edit.Enabled = Delete.Enabled = (lvwAlarmFlag.Items.Count > 0);
        }

        /// <summary>
        /// The list is cleared and rebuilt from alarmFlags. Because the designer sorts it
        /// ascending, rows appear by flag name rather than in list order.
        /// </summary>
        private void PopulateAlarmFlag()
        {
            lvwAlarmFlag.Items.Clear();
            foreach (VPOSAlarmFlag flag in alarmFlags)
            {
                var item = lvwAlarmFlag.Items.Add(flag.FlagName);
                // The color column holds empty text and shows the flag's OLE color as its
                // background; UseItemStyleForSubItems must be false or WinForms ignores the
                // subitem back color.
                item.SubItems.Add("");
                item.SubItems[1].BackColor = System.Drawing.ColorTranslator.FromOle(flag.FlagColor);
                item.SubItems.Add(Languages.GetLanString(flag.EmailEnabled ? "IDS_YES" : "IDS_NO"));
                item.UseItemStyleForSubItems = false;
                // Edit and delete find the flag object through this Tag.
                item.Tag = flag;
            }
        }

        /// <summary>
        /// Restricting acknowledgement to playback and acknowledging on view exclude each other.
        /// Unchecking the other box fires its handler, which then sees itself unchecked and does
        /// nothing, so there is no loop.
        /// </summary>
        private void ChkOnlyAcknowledgeOnPlayback_CheckedChanged(object sender, EventArgs e)
        {
            if (chkOnlyAcknowledgeOnPlayback.Checked && chkAcknowledgeOnView.Checked)
            {
                chkAcknowledgeOnView.Checked = false;
            }
        }

        private void ChkAcknowledgeOnView_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAcknowledgeOnView.Checked && chkOnlyAcknowledgeOnPlayback.Checked)
            {
                chkOnlyAcknowledgeOnPlayback.Checked = false;
            }
        }

        private void LvwAlarmFlag_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAlarmToolbarButtons();
        }

        private void LvwAlarmFlag_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditFlag();
        }

        /// <summary>
        /// The flag is appended only when the dialog returns OK; cancelling leaves the list as it
        /// was.
        /// </summary>
        private void AddFlag()
        {
            using (var oDlg = new frmVPOSEditAlarmFlag(m_oSettings, alarmFlags))
            {
                if (oDlg.ShowDialog(Parent) == DialogResult.OK)
                {
                    alarmFlags.Add(oDlg.AlarmFlag);
                    PopulateAlarmFlag();
                    UpdateAlarmToolbarButtons();
                }
            }
        }

        private void EditFlag()
        {
            if (lvwAlarmFlag.Items.Count == 0)
            {
                return;
            }
            // With no focused row this edits the first displayed row, which is the lowest name in
            // sort order.
            var item = lvwAlarmFlag.FocusedItem ?? lvwAlarmFlag.Items[0];

            var flag = (VPOSAlarmFlag)item.Tag;
            using (var oDlg = new frmVPOSEditAlarmFlag(m_oSettings, alarmFlags, flag))
            {
                if (oDlg.ShowDialog(Parent) == DialogResult.OK)
                {
                    // The list changes only when the dialog's flag differs by Equals. The old
                    // object is then removed and the new one appended, and the sorted display
                    // hides that position change.
                    if (!oDlg.AlarmFlag.Equals(flag))
                    {
                        alarmFlags.Remove((VPOSAlarmFlag)item.Tag);
                        alarmFlags.Add(oDlg.AlarmFlag);
                        PopulateAlarmFlag();
                    }
                }
            }
            UpdateAlarmToolbarButtons();
        }

        /// <summary>
        /// Acts on the focused row, not the selection, and does nothing if no row has focus.
        /// </summary>
        private void DeleteFlag()
        {
            if (lvwAlarmFlag.FocusedItem != null)
            {
                alarmFlags.Remove((VPOSAlarmFlag)lvwAlarmFlag.FocusedItem.Tag);
                PopulateAlarmFlag();
                UpdateAlarmToolbarButtons();
            }
        }

        private void UdClearAlertsOlderThan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Back && e.KeyData != Keys.Delete)
            {
                // The length test uses the digit count of Maximum (3650 gives 4). With "365" a
                // fourth digit is allowed; with "3650" and nothing selected, every key except
                // Backspace and Delete is blocked.
                if ((udClearAlertsOlderThan.SelectionLength() == 0 && udClearAlertsOlderThan.Text.Length >= udClearAlertsOlderThan.Maximum.ToString().Length) || //check for number of digits, if it is max number then stop user from typing
                    (e.KeyValue == 109 || e.KeyValue == 110 || e.KeyValue == 188 || e.KeyValue == 189 || e.KeyValue == 190)) // numpad minus key, numpad .(decimal) key, , ,- ,. ,decimal point key
                {
                    e.SuppressKeyPress = true; // disable key
                    e.Handled = true; //stop default behavior of that key
                }
            }
        }

        private void PopulateAlarmColumns()
        {
            // Rows come from the values of EnumVPOSAlarmColumnsSettings, each read as
            // EnumVPOSAlarmColumns; the row Name is that enum name, which SaveAlarmColumns and the
            // ItemCheck handler later look up.
            var oArr = Enum.GetValues(typeof(CVPOS.EnumVPOSAlarmColumnsSettings));
            foreach (CVPOS.EnumVPOSAlarmColumns eColumn in oArr)
            {
                var oItem = new ListViewItem
                {
                    Name = eColumn.ToString(),
                    Text = CVPOS.AlarmGetColumnFriendlyName(eColumn),
                    Checked = CVPOSSettings.IsAlarmColumnVisible((int)eColumn)
                };
                lvwAlarmColumns.Items.Add(oItem);
                // Tag holds the stored order, used by the second pass and then left on the row.
                oItem.Tag = CVPOSSettings.GetAlarmColumnOrder((int)eColumn);
            }
            // Moves each row to its stored position, one at a time in enum order, so later moves
            // can shift rows placed earlier.
            foreach (CVPOS.EnumVPOSAlarmColumns eColumn in oArr)
            {
                var oItem = lvwAlarmColumns.Items[eColumn.ToString()];
                int iCurrentIndex = oItem.Index;
                // An order that does not parse, or that is too large, becomes the last index. With
                // 5 rows and a stored order of 9, Math.Min(9, 4) gives 4.
                int iIndex = Math.Min(NoneExceptionConvert.ToInt32WithDefault(oItem.Tag.ToString(), lvwAlarmColumns.Items.Count - 1), lvwAlarmColumns.Items.Count - 1);
                if (iCurrentIndex != iIndex)
                {
                    lvwAlarmColumns.Items.RemoveAt(iCurrentIndex);
                    lvwAlarmColumns.Items.Insert(iIndex, oItem);
                }
            }
        }

        /// <summary>
        /// Walks integer values from eAlarmIdx while below 13.
        /// </summary>
        private void SaveAlarmColumns()
        {
            bool bCheck;
            int iIndex;
            for (CVPOS.EnumVPOSAlarmColumns eColumn = CVPOS.EnumVPOSAlarmColumns.eAlarmIdx; (int)eColumn < 13; eColumn++)
            {
                // Columns listed in the settings enum save their check state and current row
                // index, so the third row saves order 2. Any other value is saved hidden with
                // order 13.
                if (Enum.IsDefined(typeof(CVPOS.EnumVPOSAlarmColumnsSettings), (int)eColumn))
                {
                    bCheck = lvwAlarmColumns.Items[eColumn.ToString()].Checked;
                    iIndex = lvwAlarmColumns.Items[eColumn.ToString()].Index;
                }
                else
                {
                    bCheck = false;
                    iIndex = 13;
                }
                CVPOSSettings.SetAlarmColumnVisible((int)eColumn, bCheck);
                CVPOSSettings.SetAlarmColumnOrder((int)eColumn, iIndex);

            }
        }

        /// <summary>
        /// Moves the selected row up one place; a row at the top wraps to the bottom. With 5 rows,
        /// index 0 is removed and appended, ending at index 4.
        /// </summary>
        private void MoveUp_Click(object sender, EventArgs e)
        {
            if (lvwAlarmColumns.SelectedItems.Count > 0)
            {
                foreach (int index in lvwAlarmColumns.SelectedIndices)
                {
                    ListViewItem item = lvwAlarmColumns.Items[index];
                    lvwAlarmColumns.Items.RemoveAt(index);
                    if (index == 0)
                    {
                        lvwAlarmColumns.Items.Add(item);
                    }
                    else
                    {
                        lvwAlarmColumns.Items.Insert(index - 1, item);
                    }
                }
            }
        }

        private void MoveDown_Click(object sender, EventArgs e)
        {
            if (lvwAlarmColumns.SelectedItems.Count > 0)
            {
                int[] indices = new int[lvwAlarmColumns.SelectedIndices.Count];
                lvwAlarmColumns.SelectedIndices.CopyTo(indices, 0);
                // Indices are sorted and handled from the highest down, so moving one row does not
                // shift the index of a selected row still waiting to move.
                Array.Sort(indices);
                for (int i = indices.Length - 1; i >= 0; i--)
                {
                    int index = indices[i];
                    ListViewItem item = lvwAlarmColumns.Items[index];
                    lvwAlarmColumns.Items.RemoveAt(index);
                    // After removal, Count equals the old index only for the last row, which wraps
                    // to the top. With 5 rows, index 4 leaves Count 4 and is inserted at 0.
                    if (index == lvwAlarmColumns.Items.Count)
                    {
                        lvwAlarmColumns.Items.Insert(0, item);
                    }
                    else
                    {
                        lvwAlarmColumns.Items.Insert(index + 1, item);
                    }
                }
            }
        }

        /// <summary>
        /// MoveUp is disabled when the first row is selected and MoveDown when the last is.
        /// Otherwise both follow whether the list has rows, even with no selection, when the click
        /// handlers do nothing.
        /// </summary>
        private void UpdateAlarmColumnsToolbarButtons()
        {
            bool listState = lvwAlarmColumns.Items.Count > 0;
            if (lvwAlarmColumns.Items.Count > 0 && lvwAlarmColumns.SelectedIndices.Contains(0))
            {
                MoveUp.Enabled = false;
            }
            else
            {
                MoveUp.Enabled = listState;
            }
            if (lvwAlarmColumns.Items.Count > 0 && lvwAlarmColumns.SelectedIndices.Contains(lvwAlarmColumns.Items.Count - 1))
            {
                MoveDown.Enabled = false;
            }
            else
            {
                MoveDown.Enabled = listState;
            }
        }

        private void LvwAlarmColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAlarmColumnsToolbarButtons();
        }

        /// <summary>
        /// Forces the row named after eAlarmIdx to stay checked, so that column cannot be hidden.
        /// </summary>
        private void LvwAlarmColumns_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (lvwAlarmColumns.Items[e.Index].Name == CVPOS.EnumVPOSAlarmColumnsSettings.eAlarmIdx.ToString())
            {
                e.NewValue = CheckState.Checked;
            }
        }

        /// <summary>
        /// Each toolbar click passes straight to its flag method so that double-click and the Edit
        /// button share EditFlag.
        /// </summary>
        private void Add_Click(object sender, System.EventArgs e)
        {
            AddFlag();
        }

        private void Edit_Click(object sender, System.EventArgs e)
        {
            EditFlag();
        }

        private void Delete_Click(object sender, System.EventArgs e)
        {
            DeleteFlag();
        }
        #endregion
    }
}
