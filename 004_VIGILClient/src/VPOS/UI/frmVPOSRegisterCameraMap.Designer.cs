namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSRegisterCameraMap
    {
        private System.Windows.Forms.ListView lvwMap;
        private System.Windows.Forms.ColumnHeader colTerminal;
        private System.Windows.Forms.ColumnHeader colRegister;
        private System.Windows.Forms.ColumnHeader colCamera;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lvwMap = new System.Windows.Forms.ListView();
            this.colTerminal = new System.Windows.Forms.ColumnHeader();
            this.colRegister = new System.Windows.Forms.ColumnHeader();
            this.colCamera = new System.Windows.Forms.ColumnHeader();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // lvwMap
            //
            this.lvwMap.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvwMap.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.colTerminal, this.colRegister, this.colCamera });
            this.lvwMap.FullRowSelect = true;
            this.lvwMap.HideSelection = false;
            this.lvwMap.Location = new System.Drawing.Point(12, 12);
            this.lvwMap.MultiSelect = false;
            this.lvwMap.Name = "lvwMap";
            this.lvwMap.Size = new System.Drawing.Size(340, 200);
            this.lvwMap.TabIndex = 0;
            this.lvwMap.View = System.Windows.Forms.View.Details;
            this.lvwMap.SelectedIndexChanged += new System.EventHandler(this.LvwMap_SelectedIndexChanged);
            this.lvwMap.DoubleClick += new System.EventHandler(this.LvwMap_DoubleClick);
            //
            // colTerminal
            //
            this.colTerminal.Text = "_Terminal";
            this.colTerminal.Width = 80;
            //
            // colRegister
            //
            this.colRegister.Text = "_Register";
            this.colRegister.Width = 80;
            //
            // colCamera
            //
            this.colCamera.Text = "_Camera";
            this.colCamera.Width = 170;
            //
            // cmdOK
            //
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(196, 222);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "_OK";
            this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(277, 222);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "_Cancel";
            //
            // frmVPOSRegisterCameraMap
            //
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(364, 257);
            this.Controls.Add(this.lvwMap);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.MinimizeBox = false;
            this.Name = "frmVPOSRegisterCameraMap";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Look up register";
            this.ResumeLayout(false);
        }
    }
}
