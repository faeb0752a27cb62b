/*
 * A borderless form with the main window's back colour that draws a dotted white frame inside its
 * 15-pixel padding. The frame is drawn as four lines on a docked panel.
 */
using Vigil.General;
using Vigil.Localization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace VIGILClient.Snaplayout
{
    public class frmDummyBox : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel shpFrame;

        public frmDummyBox()
        {
            InitializeComponent();
            // Program.MainForm must already exist, or this line throws.
            this.BackColor = Program.MainForm.BackColor;           
        }

        private void ShpFrame_Paint(object sender, PaintEventArgs e)
        {            
            Pen p = new Pen(Color.White);         
            p.DashStyle = DashStyle.Dot;

            // The panel's bounds minus its own location give 0, so the lines are drawn in the
            // panel's own coordinates. The -1 keeps the right and bottom edges inside the panel:
            // for a width of 230, x runs from 0 to 229.
            int xLeft = (shpFrame.Left - shpFrame.Location.X);
            int xRight = (shpFrame.Right - shpFrame.Location.X) - 1;
            int yTop = (shpFrame.Top - shpFrame.Location.Y);
            int yBottom = (shpFrame.Bottom - shpFrame.Location.Y) - 1;

            e.Graphics.DrawLine(p, xLeft, yTop, xRight, yTop);
            e.Graphics.DrawLine(p, xRight, yTop, xRight, yBottom);
            e.Graphics.DrawLine(p, xLeft, yBottom, xRight, yBottom);
            e.Graphics.DrawLine(p, xLeft, yTop, xLeft, yBottom);           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.shpFrame = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // shpFrame
            // 
            this.shpFrame.AutoSize = true;
            this.shpFrame.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.shpFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shpFrame.ForeColor = System.Drawing.Color.White;
            this.shpFrame.Location = new System.Drawing.Point(15, 15);
            this.shpFrame.Name = "shpFrame";
            this.shpFrame.Size = new System.Drawing.Size(230, 230);
            this.shpFrame.TabIndex = 1;
            this.shpFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.ShpFrame_Paint);
            // 
            // frmDummyBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(260, 260);
            this.ControlBox = false;
            this.Controls.Add(this.shpFrame);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDummyBox";
            this.Padding = new System.Windows.Forms.Padding(15);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
            this.PerformLayout();           
        }
        

    }
}
