using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.ShiftAnalysis.V2
{
    /// <summary>
    /// Represents the vpos exception selection dialog form.
    /// </summary>
    public partial class frmSelectVPOSException : FormVigilBase
    {
        /// <summary>
        /// The selected vpos exception
        /// </summary>
        public CVPOSException SelectedException
        {
            get
            {
                // MultiSelect is false in the designer, so at most one item is selected and index
                // 0 is that item.
                if (lvwExceptions.SelectedItems.Count > 0)
                    return (CVPOSException)lvwExceptions.SelectedItems[0].Tag;

                // Null when nothing is selected, which includes a Cancel result or an empty
                // exception list.
                return null;
            }
        }

        /// <summary>
        /// Initialize class
        /// </summary>
        /// <param name="exceptions">The exceptions to be displayed</param>
        public frmSelectVPOSException(List<CVPOSException> exceptions)
        {
            InitializeComponent();

            // Must follow InitializeComponent, since the localized captions are written onto
            // controls that only exist after it runs.
            InitializeVigilForm(false, 120);

            // Load the exception to the exception list view
            LoadExceptions(exceptions);
        }

        /// <summary>
        /// Loads the resource strings
        /// </summary>
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // Controls
            Text = Languages.GetLanString("IDS_SELECT_VPOS_EXCEPTION");
            gbExceptions.Text = Languages.GetLanString("IDS_VPOS_EXCEPTIONS");
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        /// <summary>
        /// Load the exceptions to the view
        /// </summary>
        /// <param name="exceptions">The vpos exceptions to be shown to the list view</param>
        private void LoadExceptions(List<CVPOSException> exceptions)
        {
            // Items are sorted ascending by description because Sorting is set in the designer, so
            // display order need not match the order of the passed list.
            lvwExceptions.Items.Clear();

            // Add the vpos exceptions to the list view
            foreach (CVPOSException Exception in exceptions)
                lvwExceptions.Items.Add(Exception.Description).Tag = Exception;

            // Sizes the single headerless column to the longest description so the full text stays
            // readable.
            lvwExceptions.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        }

        /// <summary>
        /// Handles the selected index changed of the exception list view
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>      
        private void LvwExceptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps OK disabled whenever nothing is selected, matching the designer's initial
            // Enabled = false, so the OK button and AcceptButton (Enter) never close the dialog
            // with a null SelectedException.
            btnOK.Enabled = lvwExceptions.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Handles the click event of the OK button. Set the dialog result to OK.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>     
        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles the double click event of the exceptions list view. Set the dialog result to OK.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>      
        private void LvwExceptions_DoubleClick(object sender, EventArgs e)
        {
            // Make sure an exception is selected before accepting the selection
            if (lvwExceptions.SelectedItems.Count > 0)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs last so the designer components are released before the form
            // itself.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
