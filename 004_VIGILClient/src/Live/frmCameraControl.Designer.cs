namespace VIGILClient.Live
{
    partial class frmCameraControl
    {
        public BriraZo.NET.CameraControlUI CamControlUI;

        private void InitializeComponent()
        {
            this.CamControlUI = new BriraZo.NET.CameraControlUI();
            this.SuspendLayout();
            // 
            // CamControlUI
            // 
            this.CamControlUI.AutoSize = true;
            this.CamControlUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CamControlUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CamControlUI.EnableCameraList = true;
            this.CamControlUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CamControlUI.IsCollapsed = true;
            this.CamControlUI.IsDigitalPtz = false;
            this.CamControlUI.JoystickEnabled = true;
            this.CamControlUI.Location = new System.Drawing.Point(3, 3);
            this.CamControlUI.Margin = new System.Windows.Forms.Padding(0);
            this.CamControlUI.ModalOK = true;
            this.CamControlUI.Name = "CamControlUI";
            this.CamControlUI.PushButton = false;
            this.CamControlUI.Size = new System.Drawing.Size(144, 235);
            this.CamControlUI.TabIndex = 0;
            this.CamControlUI.Collapsed += new System.EventHandler(this.CamControlUI_CollapsedEvent);
            this.CamControlUI.Expanded += new System.EventHandler(this.CamControlUI_Expanded);
            this.CamControlUI.CameraChanged += new System.EventHandler<BriraZo.NET.CameraControlUI.CameraChangedEventArgs>(this.CamControlUI_CameraChanged);
            this.CamControlUI.PanTiltChanged += new System.EventHandler<BriraZo.NET.CameraControlUI.PanTiltChangedEventArgs>(this.CamControlUI_PanTiltChanged);
            this.CamControlUI.PanTiltStop += new System.EventHandler(this.CamControlUI_PanTiltStop);
            // 
            // frmCameraControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(150, 241);
            this.Controls.Add(this.CamControlUI);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(3, 19);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCameraControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.Closed += new System.EventHandler(this.FrmCameraControl_Closed);
            this.VisibleChanged += new System.EventHandler(this.FrmCameraControl_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
