using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    partial class frmSavedViewNotes
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtNotes;
        private Button cmdOK;
        private Button cmdCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtNotes = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNotes.Location = new Point(12, 12);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = ScrollBars.Vertical;
            this.txtNotes.Size = new Size(336, 170);
            this.txtNotes.TabIndex = 0;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.Location = new Point(192, 190);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 25);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "_OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.Location = new Point(273, 190);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 25);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "_Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // frmSavedViewNotes
            // 
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(360, 227);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Font = new Font("Tahoma", 8.25F);
            this.MinimizeBox = false;
            this.Name = "frmSavedViewNotes";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Notes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
