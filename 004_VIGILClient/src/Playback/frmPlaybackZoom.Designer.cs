namespace VIGILClient.Playback
{
    partial class frmPlaybackZoom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbrZoom = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ZoomIn = new System.Windows.Forms.ToolStripButton();
            this.ZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbrZoom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbrZoom
            // 
            this.tbrZoom.BackColor = System.Drawing.SystemColors.Control;
            this.tbrZoom.ClickThrough = false;
            this.tbrZoom.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbrZoom.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tbrZoom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZoomIn,
            this.ZoomOut});
            this.tbrZoom.Location = new System.Drawing.Point(0, 0);
            this.tbrZoom.Name = "tbrZoom";
            this.tbrZoom.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbrZoom.Size = new System.Drawing.Size(120, 27);
            this.tbrZoom.TabIndex = 12;
            // 
            // ZoomIn
            // 
            this.ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomIn.Image = global::App.Resources.Resources.ZoomIn_16;
            this.ZoomIn.Name = "ZoomIn";
            this.ZoomIn.RightToLeftAutoMirrorImage = true;
            this.ZoomIn.Size = new System.Drawing.Size(23, 24);
            this.ZoomIn.Text = "ZoomIn";
            this.ZoomIn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ZoomOut
            // 
            this.ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ZoomOut.Image = global::App.Resources.Resources.ZoomOut_16;
            this.ZoomOut.Name = "ZoomOut";
            this.ZoomOut.RightToLeftAutoMirrorImage = true;
            this.ZoomOut.Size = new System.Drawing.Size(23, 24);
            this.ZoomOut.Text = "ZoomOut";
            this.ZoomOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // frmPlaybackZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(43)))), ((int)(((byte)(54)))));
            this.ClientSize = new System.Drawing.Size(120, 27);
            this.Controls.Add(this.tbrZoom);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlaybackZoom";
            this.ShowInTaskbar = false;
            this.Text = "_Zoom";
            this.Move += new System.EventHandler(this.FrmPlaybackZoom_Move);
            this.Controls.SetChildIndex(this.tbrZoom, 0);
            this.tbrZoom.ResumeLayout(false);
            this.tbrZoom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Vigil.Gui.Ctrl.VigilToolStrip tbrZoom;
        private System.Windows.Forms.ToolStripButton ZoomIn;
        private System.Windows.Forms.ToolStripButton ZoomOut;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}
