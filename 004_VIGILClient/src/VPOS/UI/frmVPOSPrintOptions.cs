using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Asks what a printed V-POS event report holds besides its images: the event's notes (offered
    /// only when there are some) and its POS data.
    /// </summary>
    internal partial class frmVPOSPrintOptions : FormVigilBase
    {
        public frmVPOSPrintOptions(bool notesAvailable)
        {
            InitializeComponent();
            chkNotes.Enabled = notesAvailable;
            chkNotes.Checked = notesAvailable;
            InitializeVigilForm(false);
        }

        public bool IncludeNotes => chkNotes.Checked;

        public bool IncludeData => chkData.Checked;

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_PRINT");
            chkNotes.Text = Languages.GetLanString("IDS_NOTES");
            chkData.Text = Languages.GetLanString("IDS_POSDATA");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }
    }
}
