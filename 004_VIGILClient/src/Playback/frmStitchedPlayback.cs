using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Playback
{
    /// <summary>
    /// The list of footage ranges added from playbacks with "Add to stitched exports": View opens
    /// them, in list order, as one stitched playback; Remove and Clear take ranges off the list.
    /// The list itself is LocalServices.StitchedPlaybacks.ExportsList.
    /// </summary>
    internal partial class frmStitchedPlayback : FormVigilBase
    {
        public frmStitchedPlayback()
        {
            InitializeComponent();
            InitializeVigilForm(true, 120);
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_STITCHED_PLAYBACK");
            colCamera.Text = Languages.GetLanString("IDS_CAMERA");
            colServer.Text = Languages.GetLanString("IDS_SERVER");
            colStart.Text = Languages.GetLanString("IDS_START_TIME");
            colEnd.Text = Languages.GetLanString("IDS_END_TIME");
            btnView.Text = Languages.GetLanString("IDS_VIEW");
            btnRemove.Text = Languages.GetLanString("IDS_REMOVE");
            btnClear.Text = Languages.GetLanString("IDS_CLEAR");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        /// <summary>
        /// Shows the ranges of the list again; bSelectLast selects the range added last and
        /// bFocus puts the focus on the list.
        /// </summary>
        public void UpdateList(bool bSelectLast, bool bFocus)
        {
            lvwRanges.Items.Clear();
            foreach (CSearchParameters range in LocalServices.StitchedPlaybacks.ExportsList)
            {
                ListViewItem item = lvwRanges.Items.Add(string.IsNullOrEmpty(range.DigitalPresetName) ? range.CameraName : range.CameraName + " - " + range.DigitalPresetName);
                item.SubItems.Add(range.Server.Description);
                item.SubItems.Add(CGlobals.FormatDateTime(range.RequestedStartTime, false));
                item.SubItems.Add(CGlobals.FormatDateTime(range.RequestedEndTime, false));
            }
            if (bSelectLast && lvwRanges.Items.Count > 0)
            {
                ListViewItem last = lvwRanges.Items[lvwRanges.Items.Count - 1];
                last.Selected = true;
                last.EnsureVisible();
            }
            if (bFocus)
            {
                lvwRanges.Focus();
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            btnView.Enabled = btnClear.Enabled = lvwRanges.Items.Count > 0;
            btnRemove.Enabled = lvwRanges.SelectedIndices.Count > 0;
        }

        private void LvwRanges_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void BtnView_Click(object sender, EventArgs e)
        {
            LocalServices.StitchedPlaybacks.View();
        }

        private void BtnRemove_Click(object sender, EventArgs e)
        {
            // Removed from the last selected down, so the indexes still to remove stay valid.
            for (int i = lvwRanges.SelectedIndices.Count - 1; i >= 0; i--)
            {
                LocalServices.StitchedPlaybacks.ExportsList.RemoveAt(lvwRanges.SelectedIndices[i]);
            }
            UpdateList(false, true);
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            LocalServices.StitchedPlaybacks.ExportsList.Clear();
            UpdateList(false, false);
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
