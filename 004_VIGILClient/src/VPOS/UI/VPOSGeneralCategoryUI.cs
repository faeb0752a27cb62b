/*
 * Lets the user edit two values of a VPOS settings object: the record limit for HTML reports and a
 * playback buffer in minutes. SetSettings must run before LoadSettings, which copies the stored
 * values into the spin boxes, and SaveSettings writes them back as integers. LoadResourceStrings
 * replaces the placeholder captions with localized text, and the KeyDown handlers cap typed input.
 */
using System;
using System.Windows.Forms;

using Vigil.Localization;
using VIGILClient.VPOS;


namespace VIGILClient.VPOS.UI
{
    public partial class VPOSGeneralCategoryUI : UserControl
    {
        private CVPOSSettings m_oSettings;

        public VPOSGeneralCategoryUI()
        {
            InitializeComponent();
        }


        public void SetSettings(ref CVPOSSettings oSettings)
        {
            this.m_oSettings = oSettings;
        }

        public void LoadResourceStrings()
        {
            fraReportTemplates.Text = Languages.GetLanString("IDS_HTML_REPORTS");

            lblMaxHTMLRecordCount.Text = Languages.GetLanString("IDS_LIMIT_HTML_REPORTS_TO");

            fraPlayback.Text = Languages.GetLanString("IDS_PLAYBACK");
            lblPlaybackTimeFrame.Text = Languages.GetLanString("IDS_PRE_POST_EVENT_BUFFER");
            lblPlaybackTimeFrameMins.Text = Languages.GetLanString("IDS_MINUTES");

            lblRecords.Text = Languages.GetLanString("IDS_RECORDS");
        }


        /// <summary>
        /// Needs SetSettings first; a stored value outside a box's range (1 to 50000 records, 1 to
        /// 60 minutes) makes the NumericUpDown throw.
        /// </summary>
        public void LoadSettings()
        {
            udMaxHTMLRecordCount.Value = this.m_oSettings.MaxHTMLRecordCount;
            udPlaybackTimeFrame.Value = this.m_oSettings.PlaybackTimeFrame;
        }


        public void SaveSettings()
        {

            this.m_oSettings.PlaybackTimeFrame = (int)this.udPlaybackTimeFrame.Value;
            this.m_oSettings.MaxHTMLRecordCount = (int)this.udMaxHTMLRecordCount.Value;
        }



        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, a key is dropped when SelectionLength() is
        /// zero and the text already has as many characters as Maximum (60 gives two, so a third
        /// digit is refused), or when it is one of the listed key codes; Backspace and Delete
        /// always pass.
        /// </summary>
        private void UdPlaybackTimeFrame_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Back && e.KeyData != Keys.Delete)
                if (udPlaybackTimeFrame.SelectionLength() == 0 && udPlaybackTimeFrame.Text.Length >= udPlaybackTimeFrame.Maximum.ToString().Length ||
                    e.KeyValue == 190 || e.KeyValue == 188 || e.KeyValue == 110 || e.KeyValue == 109 || e.KeyValue == 189)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
        }


        private void UdPlaybackTimeFrame_Enter(object sender, EventArgs e)
        {
            this.udPlaybackTimeFrame.SelectAll();
        }

        internal void SetFocus()
        {
            udMaxHTMLRecordCount.SelectAll();
            udMaxHTMLRecordCount.Focus();
        }

        /// <summary>
        /// Same rule as the playback box; here a Maximum of 50000 allows five characters.
        /// </summary>
        private void UdMaxHTMLRecordCount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Back && e.KeyData != Keys.Delete)
                if (udMaxHTMLRecordCount.SelectionLength() == 0 && udMaxHTMLRecordCount.Text.Length >= udMaxHTMLRecordCount.Maximum.ToString().Length ||
                    e.KeyValue == 190 || e.KeyValue == 188 || e.KeyValue == 110 || e.KeyValue == 109 || e.KeyValue == 189)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
        }
    }
}
