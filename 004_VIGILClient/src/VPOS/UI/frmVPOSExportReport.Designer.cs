namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSExportReport
    {
        private System.Windows.Forms.Label lblFile;
        private Vigil.Gui.Controls.VigilProgressBar pb;
        private System.Windows.Forms.Button cmdCancel;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblFile = new System.Windows.Forms.Label();
            this.pb = new Vigil.Gui.Controls.VigilProgressBar();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblFile
            //
            this.lblFile.AutoEllipsis = true;
            this.lblFile.Location = new System.Drawing.Point(12, 12);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(300, 16);
            this.lblFile.TabIndex = 0;
            //
            // pb
            //
            this.pb.Location = new System.Drawing.Point(12, 34);
            this.pb.Name = "pb";
            this.pb.Size = new System.Drawing.Size(300, 20);
            this.pb.TabIndex = 1;
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(237, 64);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "_Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            //
            // frmVPOSExportReport
            //
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(324, 99);
            this.ControlBox = false;
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.pb);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmVPOSExportReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Export";
            this.ResumeLayout(false);
        }
    }
}
