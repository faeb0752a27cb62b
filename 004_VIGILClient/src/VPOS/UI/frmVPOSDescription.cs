/*
 * Trims the typed text on OK and accepts it only when it is not empty and matches no saved
 * description, ignoring case. On success Descriptioin holds the trimmed text and DialogResult
 * becomes OK. On failure a message is shown and the form stays open. Cancel closes through the
 * designer's CancelButton and leaves Descriptioin empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.POS;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Asks for the description a POS report search is saved under as a custom search; a
    /// description that a saved search already carries is refused.
    /// </summary>
    internal partial class frmVPOSDescription : FormVigilBase
    {
        private readonly List<CPOSCustomSearchSettings> m_colSavedSearches;

        public frmVPOSDescription(List<CPOSCustomSearchSettings> colSavedSearches)
        {
            m_colSavedSearches = colSavedSearches;
            InitializeComponent();
            InitializeVigilForm(false);
        }

        /// <summary>The description typed, without surrounding blanks, after OK.</summary>
        public string Descriptioin { get; private set; } = string.Empty;

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_CUSTOM_SEARCH");
            lblDescription.Text = Languages.GetLanString("IDS_DESCRIPTION") + ":";
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // Trimming means "  Voids " is checked and stored as "Voids", and a text of blanks
            // only counts as empty.
            string description = txtDescription.Text.Trim();
            if (description.Length == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting None keeps the dialog open after the message, so the user can correct
                // the text.
                DialogResult = DialogResult.None;
                return;
            }
            foreach (CPOSCustomSearchSettings saved in m_colSavedSearches)
            {
                // Case is ignored, so "voids" clashes with a saved "VOIDS"; saved descriptions are
                // compared as stored.
                if (string.Equals(saved.Description, description, StringComparison.OrdinalIgnoreCase))
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_ENTRYNOTUNIQUE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            Descriptioin = description;
            DialogResult = DialogResult.OK;
        }
    }
}
