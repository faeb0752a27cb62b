using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.MainUI
{
    partial class frmShutdown
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Button cmdShutdown;
        private Button cmdRestart;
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
            this.lblMessage = new Label();
            this.cmdShutdown = new Button();
            this.cmdRestart = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(276, 40);
            this.lblMessage.Text = "_Exit";
            // 
            // cmdShutdown
            // 
            this.cmdShutdown.Location = new Point(12, 60);
            this.cmdShutdown.Name = "cmdShutdown";
            this.cmdShutdown.Size = new Size(88, 25);
            this.cmdShutdown.TabIndex = 0;
            this.cmdShutdown.Text = "_Shut down";
            this.cmdShutdown.Click += new System.EventHandler(this.CmdShutdown_Click);
            // 
            // cmdRestart
            // 
            this.cmdRestart.Location = new Point(106, 60);
            this.cmdRestart.Name = "cmdRestart";
            this.cmdRestart.Size = new Size(88, 25);
            this.cmdRestart.TabIndex = 1;
            this.cmdRestart.Text = "_Restart";
            this.cmdRestart.Click += new System.EventHandler(this.CmdRestart_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new Point(200, 60);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(88, 25);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "_Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // frmShutdown
            // 
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(300, 97);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmdShutdown);
            this.Controls.Add(this.cmdRestart);
            this.Controls.Add(this.cmdCancel);
            this.Font = new Font("Tahoma", 8.25F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShutdown";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Exit";
            this.ResumeLayout(false);
        }
    }
}
