using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.Export.Remote
{
    /// <summary>
    /// The remote exports browser's file copy window (its FileCopierWindow). The browser shows the
    /// progress of its copies in frmFileDownloader, so this window holds its title only.
    /// </summary>
    public class frmFileCopier : FormVigilBase
    {
        public frmFileCopier()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_COPYING_FILE_TO_LOCAL_FOLDER");
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // frmFileCopier
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(434, 111);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFileCopier";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "_Copying";
            ResumeLayout(false);
        }
    }
}
