/*
 * A small dialog with one text box, OK and Cancel. The caller shows it modally and reads FileName
 * once it returns OK. LoadResourceStrings replaces the English texts that InitializeComponent sets
 * with the current language's strings.
 */
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace TelreRex
{
    /// <summary>
    /// Asks for the text to find in the destination browser's tree.
    /// </summary>
    public class frmFind : FormVigilBase
    {
        private Label lblFind;
        private Vigil.Gui.Ctrl.VigilTextBox tboxFind;
        /// <summary>
        /// btnOK returns DialogResult.OK and is the AcceptButton, so Enter closes the dialog with
        /// OK. Escape reaches btnCancel, the CancelButton.
        /// </summary>
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The text typed in the box; setting it before ShowDialog fills the box in advance.
        /// </summary>
        public string FileName
        {
            get => tboxFind.Text;
            set => tboxFind.Text = value;
        }

        public frmFind()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_FIND", false);
            // The label reuses the title string with a colon added, so one table entry serves
            // both.
            lblFind.Text = Languages.GetLanString("IDS_FIND", false) + ":";
            btnOK.Text = Languages.GetLanString("IDS_OK", false);
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
        }

        private void InitializeComponent()
        {
            lblFind = new Label();
            tboxFind = new Vigil.Gui.Ctrl.VigilTextBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            // 
            // lblFind
            // 
            lblFind.AutoSize = true;
            lblFind.Location = new System.Drawing.Point(12, 15);
            lblFind.Name = "lblFind";
            lblFind.Text = "Find:";
            // 
            // tboxFind
            // 
            tboxFind.Location = new System.Drawing.Point(60, 12);
            tboxFind.Name = "tboxFind";
            tboxFind.Size = new System.Drawing.Size(250, 23);
            tboxFind.TabIndex = 0;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(154, 45);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(235, 45);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmFind
            // 
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(322, 80);
            Controls.Add(lblFind);
            Controls.Add(tboxFind);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFind";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Find";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
