/*
 * Edits the POS database settings held in a CVPOSSettings object. SetSettings stores the object
 * and may hide controls, LoadSettings copies its values into the controls, and SaveSettings copies
 * them back, so SetSettings must run before either of them. The record-limit combo box decides
 * which limit spinner is visible, and KeyDown handlers on the three spinners cap how many
 * characters can be typed. The IsLoading flag keeps the distinct-items warning from appearing
 * while values are set from code.
 */
using System;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Gui;

namespace VIGILClient.VPOS.UI
{
    public partial class VPOSDatabaseCategoryUI : UserControl
    {
        private CVPOSSettings m_oSettings;

        /// <summary>
        /// True while the constructor or LoadSettings fills controls from code.
        /// ChkLoadDistinctItems_CheckedChanged returns early while it is set.
        /// </summary>
        private bool IsLoading;

        public VPOSDatabaseCategoryUI()
        {
            IsLoading = true;
            InitializeComponent();
            // The item order fixes what each index means elsewhere: 0 shows the record-count
            // spinner, 1 shows the day spinner and 2 shows neither. DBMaxRecordMethod stores this
            // index.
            cboRecordSize.Items.Add(Languages.GetLanString("IDS_LIMIT_BY_RECORDS", false));
            cboRecordSize.Items.Add(Languages.GetLanString("IDS_LIMIT_BY_DAYS", false));
            cboRecordSize.Items.Add(Languages.GetLanString("IDS_MATCH_SERVER_DAYS_OF_STORAGE", false));
            IsLoading = false;
        }

        public void SetSettings(ref CVPOSSettings oSettings)
        {
            this.m_oSettings = oSettings;
            // This is a textual string comparison of the server version, not a numeric one. At or
            // above the given value, the size group and the interval row are hidden and the
            // checkbox moves up into the freed row.
            if (this.m_oSettings.Server.Version.CompareTo("8.80.0084") >= 0)
            {
                this.fraRecordSize.Hide();
                this.lblInterval.Hide();
                this.udReplicationInterval.Hide();
                this.lblMinutes.Hide();
                this.chkLoadDistinctItems.Top = this.lblInterval.Top;
                // The group height becomes the checkbox bottom plus a gap equal to its top offset,
                // so the space below matches the space above.
                this.fraDBSettings.Height = 2 * this.chkLoadDistinctItems.Top + this.chkLoadDistinctItems.Height;
            }
        }

        public void LoadResourceStrings()
        {
            this.fraDBSettings.Text = Vigil.Localization.Languages.GetLanString("IDS_DATABASE_SETTINGS", false);
            this.lblInterval.Text = Vigil.Localization.Languages.GetLanString("IDS_PR_DB_REPLICATION_INTERVAL", false);
            this.lblMinutes.Text = Vigil.Localization.Languages.GetLanString("IDS_MINUTES", false);
            this.chkLoadDistinctItems.Text = Vigil.Localization.Languages.GetLanString("IDS_LOAD_DISTINCT_ITEMS", false);
            this.fraRecordSize.Text = Vigil.Localization.Languages.GetLanString("IDS_LOCAL_DATABASE_SIZE", false);
            this.lblMaxRecordSize.Text = Vigil.Localization.Languages.GetLanString("IDS_RECORDS", false);
            this.lblMaxRecordDays.Text = Vigil.Localization.Languages.GetLanString("IDS_DAYS", false);
        }

        public void LoadSettings()
        {
            IsLoading = true;
            this.udReplicationInterval.Value = this.m_oSettings.DBIntervalMinutes;
            // Clamps the stored method into the item range: 5 with three items gives 2, and -1
            // gives 0. When the index changes, CboRecordSize_SelectedIndexChanged runs and sets
            // spinner visibility.
            this.cboRecordSize.SelectedIndex = Math.Max(0, Math.Min(this.cboRecordSize.Items.Count - 1, this.m_oSettings.DBMaxRecordMethod));
            this.udMaxRecordSize.Value = this.m_oSettings.DBMaxRecordSize;
            this.udMaxRecordDays.Value = this.m_oSettings.DBMaxRecordDays;
            chkLoadDistinctItems.Checked = m_oSettings.LoadDistinctItems;
            IsLoading = false;
        }

        public void SaveSettings()
        {
            this.m_oSettings.DBMaxRecordSize = (int)this.udMaxRecordSize.Value;
            this.m_oSettings.DBMaxRecordDays = (int)this.udMaxRecordDays.Value;
            // SelectedIndex is -1 when nothing is selected; Max turns that into 0, the
            // record-count method.
            this.m_oSettings.DBMaxRecordMethod = Math.Max(0, this.cboRecordSize.SelectedIndex);
            this.m_oSettings.DBIntervalMinutes = (int)this.udReplicationInterval.Value;
            m_oSettings.LoadDistinctItems = chkLoadDistinctItems.Checked;
        }

        private void CboRecordSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 2 or -1 leaves both flags false, which hides both spinners and their labels.
            bool showMaxRecordSize = this.cboRecordSize.SelectedIndex == 0;
            bool showMaxRecordDays = this.cboRecordSize.SelectedIndex == 1;
            this.udMaxRecordSize.Visible = showMaxRecordSize;
            this.lblMaxRecordSize.Visible = showMaxRecordSize;
            this.udMaxRecordDays.Visible = showMaxRecordDays;
            this.lblMaxRecordDays.Visible = showMaxRecordDays;
        }

        private void UpDown1_Enter(object sender, EventArgs e)
        {
            udReplicationInterval.SelectAll();
        }

        private void UpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks every key except Backspace and Delete in two cases: the text is already as
            // long as Maximum's digit count while SelectionLength() is 0, or the key code is one
            // of those listed. With Maximum 60 the limit is two characters, so a third digit is
            // refused unless part of the text is selected.
            if (!e.KeyData.Equals(Keys.Back) && !e.KeyData.Equals(Keys.Delete) && ((udReplicationInterval.SelectionLength() == 0 &&
                udReplicationInterval.Text.Length >= udReplicationInterval.Maximum.ToString().Length) || e.KeyValue == 109 ||
                e.KeyValue == 110 || e.KeyValue == 188 || e.KeyValue == 189 || e.KeyValue == 190))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void ChkLoadDistinctItems_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            // Warns only when the box becomes checked outside loading; unchecking shows nothing.
            if (chkLoadDistinctItems.Checked)
            {
                VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_LOAD_DISTINCT_ITEMS_WARNING", false),
                    Vigil.Localization.Languages.GetLanString("IDS_PR_POS_REPORTER", false), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        internal void SetFocus()
        {
            // Selecting the text before focusing lets the first keystroke replace the current
            // value.
            udReplicationInterval.SelectAll();
            udReplicationInterval.Focus();
        }

        private void UdMaxRecordDays_KeyDown(object sender, KeyEventArgs e)
        {
            // Same rule as UpDown1_KeyDown; with Maximum 3650 the text stops at four characters.
            if (!e.KeyData.Equals(Keys.Back) && !e.KeyData.Equals(Keys.Delete) && (udMaxRecordDays.SelectionLength() == 0 &&
                udMaxRecordDays.Text.Length >= udMaxRecordDays.Maximum.ToString().Length || e.KeyValue == 109 || e.KeyValue == 110 || e.KeyValue == 188 || e.KeyValue == 189 || e.KeyValue == 190))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void UdMaxRecordSize_KeyDown(object sender, KeyEventArgs e)
        {
            // Same rule again; Maximum is int.MaxValue, whose 10 digits set the length limit.
            if (!e.KeyData.Equals(Keys.Back) && !e.KeyData.Equals(Keys.Delete) && (udMaxRecordSize.SelectionLength() == 0 &&
                udMaxRecordSize.Text.Length >= udMaxRecordSize.Maximum.ToString().Length || e.KeyValue == 109 || e.KeyValue == 110 || e.KeyValue == 188 || e.KeyValue == 189 || e.KeyValue == 190))
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

    }
}
