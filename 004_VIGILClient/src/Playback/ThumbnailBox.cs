/*
 * A Windows Forms control that shows one thumbnail with a caption for a video range, plus two
 * small buttons. Setting VideoRangeInfo or Active refreshes the caption, which stays empty unless
 * a range is set and the box is active. LoadImage either fills the picture or reveals the
 * no-images overlay. The buttons re-raise their clicks as the DrillDown and Cue events, with the
 * control as sender.
 */
namespace VIGILClient.Playback
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class ThumbnailBox : UserControl
    {
        private VideoRangeInfo m_videoRangeInfo;
        private bool m_active;

        private IContainer components;
        private PictureBox picture;
        private Label label;
        private Button btnDrillDown;
        private Label lblNoFrames;
        private Button btnCue;

        public event EventHandler DrillDown;
        public event EventHandler Cue;

        public ThumbnailBox()
        {
            InitializeComponent();
            LoadResourceString();
        }

        protected void LoadResourceString()
        {
            lblNoFrames.Text = Vigil.Localization.Languages.GetLanString("IDS_NO_IMAGES_RECORDED_PERIOD");
        }

        /// <summary>
        /// The cue button appears only for a range whose StartFrame is 0 or more. Assigning null
        /// leaves the button as it was and clears the caption.
        /// </summary>
        public VideoRangeInfo VideoRangeInfo
        {
            get { return m_videoRangeInfo; }
            set 
            { 
                m_videoRangeInfo = value;
                if (m_videoRangeInfo != null)
                    btnCue.Visible = m_videoRangeInfo.StartFrame >= 0;
                RefreshLabel();
            }
        }

        public PictureBox Picture
        {
            get { return picture; }
        }

        public bool Active
        {
            get { return m_active; }
            set 
            { 
                m_active = value; 
                RefreshLabel();
            }
        }

        public bool DrillDownEnabled
        {
            get { return btnDrillDown.Visible; }
            set { btnDrillDown.Visible = value; }
        }

        /// <summary>
        /// The decoded image is copied into a new Bitmap so the file stream can be closed, since an
        /// Image from FromStream needs its stream to stay open. Only an IOException, such as a
        /// missing file, shows the overlay, and the previous picture stays in place.
        /// </summary>
        public void LoadImage(string file)
        {
            try
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    using (System.Drawing.Image loaded = System.Drawing.Image.FromStream(stream))
                    {
                        picture.Image = new Bitmap(loaded);
                    }

                    lblNoFrames.Visible = false;
                }
            }
            catch (IOException)
            {
                lblNoFrames.Visible = true;
            }
        }

        private void RefreshLabel()
        {
            if (m_videoRangeInfo == null || !m_active)
            {
                label.Text = "";
                return;
            }

            label.Text = m_videoRangeInfo.GetLabelText();
        }

        private void BtnDrillDown_Click(object sender, EventArgs e)
        {
            if (DrillDown != null)
            {
                DrillDown(this, e);
            }
        }

        private void BtnCue_Click(object sender, EventArgs e)
        {
            if (Cue != null)
            {
                Cue(this, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added earlier sit higher in the z-order, so the no-images label covers the
        /// picture at the same bounds until LoadImage hides it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label = new Label();
            this.lblNoFrames = new Label();
            this.btnCue = new Button();
            this.btnDrillDown = new Button();
            this.picture = new PictureBox();
            ((ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.Dock = DockStyle.Bottom;
            this.label.Location = new Point(0, 287);
            this.label.Name = "label";
            this.label.Size = new Size(429, 60);
            this.label.TabIndex = 1;
            this.label.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblNoFrames
            // 
            this.lblNoFrames.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lblNoFrames.BackColor = Color.Black;
            this.lblNoFrames.Font = new Font("Tahoma", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoFrames.ForeColor = SystemColors.ControlDark;
            this.lblNoFrames.Location = new Point(3, 3);
            this.lblNoFrames.Name = "lblNoFrames";
            this.lblNoFrames.Size = new Size(423, 281);
            this.lblNoFrames.TabIndex = 12;
            this.lblNoFrames.Text = "_No images recorded during this period";
            this.lblNoFrames.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnCue
            // 
            this.btnCue.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCue.BackColor = Color.White;
            this.btnCue.BackgroundImage = App.Resources.Resources.play_s__16;
            this.btnCue.BackgroundImageLayout = ImageLayout.None;
            this.btnCue.FlatAppearance.BorderSize = 0;
            this.btnCue.FlatStyle = FlatStyle.Flat;
            this.btnCue.ImageAlign = ContentAlignment.TopLeft;
            this.btnCue.Location = new Point(410, 328);
            this.btnCue.Name = "btnCue";
            this.btnCue.Size = new Size(16, 16);
            this.btnCue.TabIndex = 13;
            this.btnCue.UseVisualStyleBackColor = false;
            this.btnCue.Visible = false;
            this.btnCue.Click += new EventHandler(this.BtnCue_Click);
            // 
            // btnDrillDown
            // 
            this.btnDrillDown.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnDrillDown.BackColor = Color.White;
            this.btnDrillDown.BackgroundImage = App.Resources.Resources.ZoomIn_16;
            this.btnDrillDown.BackgroundImageLayout = ImageLayout.None;
            this.btnDrillDown.FlatAppearance.BorderSize = 0;
            this.btnDrillDown.FlatStyle = FlatStyle.Flat;
            this.btnDrillDown.ImageAlign = ContentAlignment.TopLeft;
            this.btnDrillDown.Location = new Point(388, 328);
            this.btnDrillDown.Name = "btnDrillDown";
            this.btnDrillDown.Size = new Size(16, 16);
            this.btnDrillDown.TabIndex = 11;
            this.btnDrillDown.UseVisualStyleBackColor = false;
            this.btnDrillDown.Visible = false;
            this.btnDrillDown.Click += new EventHandler(this.BtnDrillDown_Click);
            // 
            // picture
            // 
            this.picture.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.picture.BackColor = Color.Black;
            this.picture.Location = new Point(3, 3);
            this.picture.Name = "picture";
            this.picture.Size = new Size(423, 281);
            this.picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.picture.TabIndex = 0;
            this.picture.TabStop = false;
            // 
            // ThumbnailBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDark;
            this.Controls.Add(this.btnCue);
            this.Controls.Add(this.lblNoFrames);
            this.Controls.Add(this.btnDrillDown);
            this.Controls.Add(this.label);
            this.Controls.Add(this.picture);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ThumbnailBox";
            this.Size = new Size(429, 347);
            ((ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
