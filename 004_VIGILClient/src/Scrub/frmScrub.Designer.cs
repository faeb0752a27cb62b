namespace VIGILClient.Scrub
{
	partial class frmScrub
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmrDisplayScrub;
		private System.Windows.Forms.PictureBox picLoading;
		private System.Windows.Forms.PictureBox picScrub;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmrDisplayScrub = new System.Windows.Forms.Timer(this.components);
			this.picLoading = new System.Windows.Forms.PictureBox();
			this.picScrub = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picScrub)).BeginInit();
			this.SuspendLayout();
			// 
			// tmrDisplayScrub
			// 
			this.tmrDisplayScrub.Interval = 200;
			this.tmrDisplayScrub.Tick += new System.EventHandler(this.tmrDisplayScrub_Tick);
			// 
			// picLoading
			// 
			this.picLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picLoading.Image = App.Resources.Resources.ScrubLoading;
			this.picLoading.Location = new System.Drawing.Point(0, 0);
			this.picLoading.Name = "picLoading";
			this.picLoading.Size = new System.Drawing.Size(160, 96);
			this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picLoading.TabIndex = 0;
			this.picLoading.TabStop = false;
			// 
			// picScrub
			// 
			this.picScrub.Location = new System.Drawing.Point(0, 0);
			this.picScrub.Name = "picScrub";
			this.picScrub.Size = new System.Drawing.Size(160, 96);
			this.picScrub.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picScrub.TabIndex = 1;
			this.picScrub.TabStop = false;
			this.picScrub.Visible = false;
			// 
			// frmScrub
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(160, 96);
			this.ControlBox = false;
			this.Controls.Add(this.picScrub);
			this.Controls.Add(this.picLoading);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmScrub";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmScrub";
			((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picScrub)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
