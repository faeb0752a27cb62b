using System.Drawing;
using System.Windows.Forms;

namespace VIGILClient.ServerDiagnostics
{
    partial class frmVigilConnectInfo
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvwInfo;
        private ColumnHeader colName;
        private ColumnHeader colValue;
        private Button cmdClose;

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
            this.lvwInfo = new ListView();
            this.colName = new ColumnHeader();
            this.colValue = new ColumnHeader();
            this.cmdClose = new Button();
            this.SuspendLayout();
            // 
            // lvwInfo
            // 
            this.lvwInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwInfo.Columns.AddRange(new ColumnHeader[] { this.colName, this.colValue });
            this.lvwInfo.FullRowSelect = true;
            this.lvwInfo.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvwInfo.Location = new Point(12, 12);
            this.lvwInfo.Name = "lvwInfo";
            this.lvwInfo.Size = new Size(356, 300);
            this.lvwInfo.TabIndex = 0;
            this.lvwInfo.View = View.Details;
            // 
            // colName
            // 
            this.colName.Text = "_Name";
            this.colName.Width = 150;
            // 
            // colValue
            // 
            this.colValue.Text = "_Status";
            this.colValue.Width = 190;
            // 
            // cmdClose
            // 
            this.cmdClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdClose.Location = new Point(293, 320);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new Size(75, 25);
            this.cmdClose.TabIndex = 1;
            this.cmdClose.Text = "_Close";
            this.cmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // frmVigilConnectInfo
            // 
            this.CancelButton = this.cmdClose;
            this.ClientSize = new Size(380, 357);
            this.Controls.Add(this.lvwInfo);
            this.Controls.Add(this.cmdClose);
            this.Font = new Font("Tahoma", 8.25F);
            this.MinimizeBox = false;
            this.Name = "frmVigilConnectInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_VIGIL Connect";
            this.Shown += new System.EventHandler(this.FrmVigilConnectInfo_Shown);
            this.ResumeLayout(false);
        }
    }
}
