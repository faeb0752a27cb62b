/*
 * A two-button warning dialog: InitializeComponent places the label and buttons at fixed
 * positions, and LoadResourceStrings fills the caption, the warning and both button texts from the
 * language strings. OK and Cancel close it through their DialogResult values, which the caller
 * reads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Localization;

namespace VIGILClient.VIGILCom.VigilCommon
{
    /// <summary>
    /// Shown by the settings import when the machine-wide destination settings can't be written
    /// (no administrator rights). OK imports the rest; Cancel stops the import.
    /// </summary>
    internal class frmImportWarning : Vigil.Gui.Forms.FormVigilBase
    {
        private Label lblWarning;
        private Button cmdOK;
        private Button cmdCancel;

        public frmImportWarning()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_IMPORT_SETTINGS", false);
            lblWarning.Text = Languages.GetLanString("IDS_MUSTBEADMIN", false);
            cmdOK.Text = Languages.GetLanString("IDS_OK", false);
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
        }

        /// <summary>
        /// Neither button has a click handler; their DialogResult values close the modal dialog,
        /// and AcceptButton and CancelButton map Enter and Escape to them.
        /// </summary>
        private void InitializeComponent()
        {
            lblWarning = new Label();
            cmdOK = new Button();
            cmdCancel = new Button();
            SuspendLayout();
            //
            // lblWarning
            //
            lblWarning.Location = new Point(12, 12);
            lblWarning.Name = "lblWarning";
            lblWarning.Size = new Size(336, 60);
            lblWarning.TabIndex = 0;
            //
            // cmdOK
            //
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Location = new Point(192, 84);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new Size(75, 23);
            cmdOK.TabIndex = 1;
            //
            // cmdCancel
            //
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Location = new Point(273, 84);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new Size(75, 23);
            cmdCancel.TabIndex = 2;
            //
            // frmImportWarning
            //
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            ClientSize = new Size(360, 119);
            Controls.Add(lblWarning);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmImportWarning";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
