using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    partial class frmUpdatePassword
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblUserName;
        private Label lblPassword;
        private Label lblConfirmPassword;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private TextBox txtConfirmPassword;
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
            this.lblUserName = new Label();
            this.lblPassword = new Label();
            this.lblConfirmPassword = new Label();
            this.txtUserName = new TextBox();
            this.txtPassword = new TextBox();
            this.txtConfirmPassword = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.Location = new Point(12, 15);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(110, 20);
            this.lblUserName.Text = "_User name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new Point(128, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ReadOnly = true;
            this.txtUserName.Size = new Size(180, 21);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.TabStop = false;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new Point(12, 44);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(110, 20);
            this.lblPassword.Text = "_Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(128, 41);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(180, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblConfirmPassword
            // 
            this.lblConfirmPassword.Location = new Point(12, 73);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new Size(110, 20);
            this.lblConfirmPassword.Text = "_Confirm password";
            // 
            // txtConfirmPassword
            // 
            this.txtConfirmPassword.Location = new Point(128, 70);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new Size(180, 21);
            this.txtConfirmPassword.TabIndex = 2;
            this.txtConfirmPassword.UseSystemPasswordChar = true;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new Point(152, 104);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 25);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "_OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(233, 104);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 25);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "_Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // frmUpdatePassword
            // 
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(320, 141);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblConfirmPassword);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdatePassword";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
