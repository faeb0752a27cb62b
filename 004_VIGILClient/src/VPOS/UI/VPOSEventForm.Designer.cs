namespace VIGILClient.VPOS.UI
{
    internal partial class VPOSEventForm
    {
        private System.Windows.Forms.Label lblTimestamp;
        private System.Windows.Forms.TextBox txtTimestamp;
        private System.Windows.Forms.Label lblReceipt;
        private System.Windows.Forms.TextBox txtReceipt;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCashier;
        private System.Windows.Forms.TextBox txtCashier;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.TextBox txtRegister;
        private System.Windows.Forms.Label lblAlarmFlag;
        private Vigil.Gui.Ctrl.VigilComboBox cboAlarmFlag;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.CheckBox chkAcknowledged;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblTimestamp = new System.Windows.Forms.Label();
            this.txtTimestamp = new System.Windows.Forms.TextBox();
            this.lblReceipt = new System.Windows.Forms.Label();
            this.txtReceipt = new System.Windows.Forms.TextBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCashier = new System.Windows.Forms.Label();
            this.txtCashier = new System.Windows.Forms.TextBox();
            this.lblRegister = new System.Windows.Forms.Label();
            this.txtRegister = new System.Windows.Forms.TextBox();
            this.lblAlarmFlag = new System.Windows.Forms.Label();
            this.cboAlarmFlag = new Vigil.Gui.Ctrl.VigilComboBox();
            this.lblNotes = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.chkAcknowledged = new System.Windows.Forms.CheckBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lblTimestamp
            //
            this.lblTimestamp.AutoSize = true;
            this.lblTimestamp.Location = new System.Drawing.Point(12, 15);
            this.lblTimestamp.Name = "lblTimestamp";
            this.lblTimestamp.TabIndex = 0;
            this.lblTimestamp.Text = "_Timestamp:";
            //
            // txtTimestamp
            //
            this.txtTimestamp.Location = new System.Drawing.Point(110, 12);
            this.txtTimestamp.Name = "txtTimestamp";
            this.txtTimestamp.ReadOnly = true;
            this.txtTimestamp.Size = new System.Drawing.Size(250, 20);
            this.txtTimestamp.TabIndex = 1;
            //
            // lblReceipt
            //
            this.lblReceipt.AutoSize = true;
            this.lblReceipt.Location = new System.Drawing.Point(12, 41);
            this.lblReceipt.Name = "lblReceipt";
            this.lblReceipt.TabIndex = 2;
            this.lblReceipt.Text = "_Receipt:";
            //
            // txtReceipt
            //
            this.txtReceipt.Location = new System.Drawing.Point(110, 38);
            this.txtReceipt.Name = "txtReceipt";
            this.txtReceipt.ReadOnly = true;
            this.txtReceipt.Size = new System.Drawing.Size(250, 20);
            this.txtReceipt.TabIndex = 3;
            //
            // lblItem
            //
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(12, 67);
            this.lblItem.Name = "lblItem";
            this.lblItem.TabIndex = 4;
            this.lblItem.Text = "_Item:";
            //
            // txtItem
            //
            this.txtItem.Location = new System.Drawing.Point(110, 64);
            this.txtItem.Name = "txtItem";
            this.txtItem.ReadOnly = true;
            this.txtItem.Size = new System.Drawing.Size(250, 20);
            this.txtItem.TabIndex = 5;
            //
            // lblQuantity
            //
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(12, 93);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.TabIndex = 6;
            this.lblQuantity.Text = "_Quantity:";
            //
            // txtQuantity
            //
            this.txtQuantity.Location = new System.Drawing.Point(110, 90);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.ReadOnly = true;
            this.txtQuantity.Size = new System.Drawing.Size(250, 20);
            this.txtQuantity.TabIndex = 7;
            //
            // lblValue
            //
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(12, 119);
            this.lblValue.Name = "lblValue";
            this.lblValue.TabIndex = 8;
            this.lblValue.Text = "_Value:";
            //
            // txtValue
            //
            this.txtValue.Location = new System.Drawing.Point(110, 116);
            this.txtValue.Name = "txtValue";
            this.txtValue.ReadOnly = true;
            this.txtValue.Size = new System.Drawing.Size(250, 20);
            this.txtValue.TabIndex = 9;
            //
            // lblCode
            //
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 145);
            this.lblCode.Name = "lblCode";
            this.lblCode.TabIndex = 10;
            this.lblCode.Text = "_Code:";
            //
            // txtCode
            //
            this.txtCode.Location = new System.Drawing.Point(110, 142);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(250, 20);
            this.txtCode.TabIndex = 11;
            //
            // lblCashier
            //
            this.lblCashier.AutoSize = true;
            this.lblCashier.Location = new System.Drawing.Point(12, 171);
            this.lblCashier.Name = "lblCashier";
            this.lblCashier.TabIndex = 12;
            this.lblCashier.Text = "_Cashier:";
            //
            // txtCashier
            //
            this.txtCashier.Location = new System.Drawing.Point(110, 168);
            this.txtCashier.Name = "txtCashier";
            this.txtCashier.ReadOnly = true;
            this.txtCashier.Size = new System.Drawing.Size(250, 20);
            this.txtCashier.TabIndex = 13;
            //
            // lblRegister
            //
            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new System.Drawing.Point(12, 197);
            this.lblRegister.Name = "lblRegister";
            this.lblRegister.TabIndex = 14;
            this.lblRegister.Text = "_Register:";
            //
            // txtRegister
            //
            this.txtRegister.Location = new System.Drawing.Point(110, 194);
            this.txtRegister.Name = "txtRegister";
            this.txtRegister.ReadOnly = true;
            this.txtRegister.Size = new System.Drawing.Size(250, 20);
            this.txtRegister.TabIndex = 15;
            //
            // lblAlarmFlag
            //
            this.lblAlarmFlag.AutoSize = true;
            this.lblAlarmFlag.Location = new System.Drawing.Point(12, 231);
            this.lblAlarmFlag.Name = "lblAlarmFlag";
            this.lblAlarmFlag.TabIndex = 16;
            this.lblAlarmFlag.Text = "_Alarm flag:";
            //
            // cboAlarmFlag
            //
            this.cboAlarmFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlarmFlag.Location = new System.Drawing.Point(110, 228);
            this.cboAlarmFlag.Name = "cboAlarmFlag";
            this.cboAlarmFlag.Size = new System.Drawing.Size(250, 21);
            this.cboAlarmFlag.TabIndex = 17;
            //
            // lblNotes
            //
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new System.Drawing.Point(12, 257);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.TabIndex = 18;
            this.lblNotes.Text = "_Notes:";
            //
            // txtNotes
            //
            this.txtNotes.Location = new System.Drawing.Point(110, 254);
            this.txtNotes.MaxLength = 256;
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNotes.Size = new System.Drawing.Size(250, 60);
            this.txtNotes.TabIndex = 19;
            //
            // chkAcknowledged
            //
            this.chkAcknowledged.AutoSize = true;
            this.chkAcknowledged.Location = new System.Drawing.Point(110, 322);
            this.chkAcknowledged.Name = "chkAcknowledged";
            this.chkAcknowledged.TabIndex = 20;
            this.chkAcknowledged.Text = "_Acknowledged";
            //
            // cmdOK
            //
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(204, 352);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 21;
            this.cmdOK.Text = "_OK";
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(285, 352);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 22;
            this.cmdCancel.Text = "_Cancel";
            //
            // VPOSEventForm
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(372, 387);
            this.Controls.Add(this.lblTimestamp);
            this.Controls.Add(this.txtTimestamp);
            this.Controls.Add(this.lblReceipt);
            this.Controls.Add(this.txtReceipt);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.txtQuantity);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblCashier);
            this.Controls.Add(this.txtCashier);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.txtRegister);
            this.Controls.Add(this.lblAlarmFlag);
            this.Controls.Add(this.cboAlarmFlag);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.chkAcknowledged);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.Name = "VPOSEventForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Create V-POS event";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
