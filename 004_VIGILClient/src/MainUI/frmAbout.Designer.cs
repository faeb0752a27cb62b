using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    partial class frmAbout
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCompany;
        private Button cmdOK;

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
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblCompany = new Label();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.lblProduct.Location = new Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(296, 22);
            this.lblProduct.Text = "_Product";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 40);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(296, 18);
            this.lblVersion.Text = "_Version";
            // 
            // lblCompany
            // 
            this.lblCompany.Location = new Point(12, 62);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(296, 18);
            this.lblCompany.Text = "_Company";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(233, 92);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 25);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "_OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdOK;
            this.ClientSize = new Size(320, 129);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cmdOK);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_About";
            this.ResumeLayout(false);
        }
    }
}
