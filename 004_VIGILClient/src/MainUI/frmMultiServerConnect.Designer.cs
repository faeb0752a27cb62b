using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.DVRsSetup
{
    partial class frmMultiServerConnect
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvwServers;
        private ColumnHeader colServer;
        private ColumnHeader colStatus;
        private ProgressBar prgConnect;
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
            this.lvwServers = new ListView();
            this.colServer = new ColumnHeader();
            this.colStatus = new ColumnHeader();
            this.prgConnect = new ProgressBar();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            // 
            // lvwServers
            // 
            this.lvwServers.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwServers.Columns.AddRange(new ColumnHeader[] { this.colServer, this.colStatus });
            this.lvwServers.FullRowSelect = true;
            this.lvwServers.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwServers.Location = new Point(12, 12);
            this.lvwServers.MultiSelect = false;
            this.lvwServers.Name = "lvwServers";
            this.lvwServers.Size = new Size(396, 180);
            this.lvwServers.TabIndex = 0;
            this.lvwServers.View = View.Details;
            // 
            // colServer
            // 
            this.colServer.Text = "_Server";
            this.colServer.Width = 170;
            // 
            // colStatus
            // 
            this.colStatus.Text = "_Status";
            this.colStatus.Width = 210;
            // 
            // prgConnect
            // 
            this.prgConnect.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.prgConnect.Location = new Point(12, 202);
            this.prgConnect.Name = "prgConnect";
            this.prgConnect.Size = new Size(315, 23);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.Location = new Point(333, 201);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 25);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "_Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // frmMultiServerConnect
            // 
            this.ClientSize = new Size(420, 237);
            this.Controls.Add(this.lvwServers);
            this.Controls.Add(this.prgConnect);
            this.Controls.Add(this.cmdCancel);
            this.Font = new Font("Tahoma", 8.25F);
            this.MinimizeBox = false;
            this.Name = "frmMultiServerConnect";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Connect All";
            this.Shown += new System.EventHandler(this.FrmMultiServerConnect_Shown);
            this.ResumeLayout(false);
        }
    }
}
