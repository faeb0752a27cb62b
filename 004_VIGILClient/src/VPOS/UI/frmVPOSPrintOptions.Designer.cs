namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSPrintOptions
    {
        private System.Windows.Forms.CheckBox chkNotes;
        private System.Windows.Forms.CheckBox chkData;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.chkNotes = new System.Windows.Forms.CheckBox();
            this.chkData = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // chkNotes
            //
            this.chkNotes.AutoSize = true;
            this.chkNotes.Location = new System.Drawing.Point(12, 12);
            this.chkNotes.Name = "chkNotes";
            this.chkNotes.TabIndex = 0;
            this.chkNotes.Text = "_Notes";
            //
            // chkData
            //
            this.chkData.AutoSize = true;
            this.chkData.Checked = true;
            this.chkData.Location = new System.Drawing.Point(12, 38);
            this.chkData.Name = "chkData";
            this.chkData.TabIndex = 1;
            this.chkData.Text = "_Data";
            //
            // cmdOK
            //
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(56, 72);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "_OK";
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(137, 72);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "_Cancel";
            //
            // frmVPOSPrintOptions
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(224, 107);
            this.Controls.Add(this.chkNotes);
            this.Controls.Add(this.chkData);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "frmVPOSPrintOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Print";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
