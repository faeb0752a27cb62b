/*
 * A modal editor for a saved view's notes. The caller sets Notes before showing it and reads Notes
 * back after OK. The title joins the localized word for notes with the view name.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// Shows and edits the notes kept with a saved view; the main window stores them on OK.
    /// </summary>
    internal partial class frmSavedViewNotes : FormVigilBase
    {
        private readonly string m_sViewName;

        public frmSavedViewNotes(string viewName)
        {
            m_sViewName = viewName;
            InitializeComponent();
            InitializeVigilForm(true, 240);
        }

        public string Notes
        {
            get => txtNotes.Text;
            // Null becomes empty, so the getter never returns null.
            set => txtNotes.Text = value ?? string.Empty;
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_NOTES") + " - " + m_sViewName;
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            // No accept button is set and AcceptsReturn is on, so Enter adds a line; only this
            // click gives OK.
            DialogResult = DialogResult.OK;
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
