/*
 * Shows the state of playback caching in a thin strip. A label shows how full a memory buffer is
 * through its width and color, and a picture box paints a map of the disk cache with one column
 * per slot. Setting Total, Value or ShowMemCache lays out both children again and then resizes the
 * label. Setting ShowDiskCache or DiskCacheStatus repaints the disk bitmap. The two Show flags
 * decide which children are visible and how the width is split between them, and resizing the
 * control applies that split again. Clicks on the disk map are raised as clicks on the whole
 * control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Theme;

namespace VIGILClient.Playback
{
    public class CacheStatus : UserControl
    {
        private int m_nTotal;
        private int m_nValue;
        private bool m_bShowDiskCache;
        private bool m_bShowMemCache;
        private IContainer components;
        private Label lblBufferStatus;
        private PictureBox pbDisk;
        /// <summary>
        /// Holds one intensity per cache slot, clamped to 0..255. The array length sets the bitmap
        /// width, one pixel column per slot.
        /// </summary>
        private int[] m_aDiskCacheStatus = new int[10];
        public CacheStatus()
        {
            InitializeComponent();
            m_aDiskCacheStatus = new int[10];

            // if the VIGIL-theme is dark the labels and the background need to be changed to dark colors
            if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
            {
                // In the dark theme the background and both children share one gray, the same gray
                // that DrawDiskCache uses for empty slots.
                BackColor = Color.FromArgb(100, 100, 100);
                lblBufferStatus.BackColor = Color.FromArgb(100, 100, 100);
                pbDisk.BackColor = Color.FromArgb(100, 100, 100);
            }
        }

        public int Total
        {
            get => m_nTotal;
            set
            {
                m_nTotal = value;
                Redraw();
            }
        }

        public int Value
        {
            get => m_nValue;
            set
            {
                // The value is clamped to Total only when it is assigned; for example, with Total
                // 100, assigning 150 stores 100.
                var nValue = Math.Min(value, m_nTotal);
                m_nValue = nValue;
                Redraw();
            }
        }

        public bool ShowMemCache
        {
            get => m_bShowMemCache;
            set
            {
                m_bShowMemCache = value;
                Redraw();
            }
        }

        public bool ShowDiskCache
        {
            get => m_bShowDiskCache;
            set
            {
                m_bShowDiskCache = value;
                // Only the disk map is repainted here; the new width split and visibility take
                // effect on the next Redraw or resize.
                DrawDiskCache();
            }
        }

        /// <summary>
        /// Accepts any object but acts only on an int array; any other value, including null, is
        /// ignored.
        /// </summary>
        public object DiskCacheStatus
        {
            set
            {
                bool isUpdate = false;
                if (value is int[] diskCacheStatus)
                {
                    // When the length changes, the buffer is replaced so that the bitmap width
                    // follows the new slot count.
                    if (diskCacheStatus.Length != m_aDiskCacheStatus.Length)
                    {
                        m_aDiskCacheStatus = new int[diskCacheStatus.Length];
                        isUpdate = true;
                    }

                    for (int i = 0; i < diskCacheStatus.Length; ++i)
                    {
                        // Clamping keeps 255 minus the value a valid color channel in
                        // DrawDiskCache; for example, 300 is stored as 255 and -5 as 0.
                        m_aDiskCacheStatus[i] = Math.Max(Math.Min(diskCacheStatus[i], 255), 0);
                        isUpdate = true;
                    }

                    if (isUpdate)
                    {
                        DrawDiskCache();
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the picture box click, so subscribers to this control's Click also see clicks
        /// on the disk map.
        /// </summary>
        private void LblTime_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void Redraw()
        {
            // Layout runs first and sets the label width; the fill width computed below then
            // overwrites it.
            LayoutStatusControlsAndUpdateVisiblities();

            var nWidth = ClientSize.Width;
            var nHeight = ClientSize.Height;
            if (m_nTotal > 0 && nWidth > 0 && nHeight > 0)
            {
                // The fill width is proportional to Value over Total. For example, width 762,
                // Value 50 and Total 100 give 381, which is above 762/4 = 190, so the label turns
                // green. Below a quarter it turns red, and at 0 its color is left unchanged. A
                // zero Total or a zero size skips the update entirely.
                var x = (nWidth * m_nValue) / m_nTotal;
                if (x > 0)
                {
                    lblBufferStatus.BackColor = x > (nWidth / 4) ? Color.LimeGreen : Color.Red;
                }

                lblBufferStatus.Width = x;
                return;
            }
        }

        private void DrawDiskCache()
        {
            // An empty status array clears the image instead of creating a bitmap of zero width.
            if (m_aDiskCacheStatus.Length == 0)
            {
                pbDisk.Image = null;
                return;
            }
            // The bitmap has one pixel column per slot and the box's height; StretchImage then
            // scales it to the box width.
            var bmChache = new Bitmap(m_aDiskCacheStatus.Length, pbDisk.Height);
            pbDisk.SizeMode = PictureBoxSizeMode.StretchImage;
            pbDisk.Image = bmChache;
            for (int x = 0; x < m_aDiskCacheStatus.Length; ++x)
            {
                for (int y = 0; y < bmChache.Height; ++y)
                {
                    // In right-to-left layout, slot 0 is drawn in the rightmost column.
                    var xIndex = RightToLeftProvider.IsRightToLeft ? bmChache.Width - x - 1 : x;
                    if (m_aDiskCacheStatus[x] == 0)
                    {
                        bmChache.SetPixel(xIndex, y, Color.FromArgb(100, 100, 100));
                    }
                    else
                    {
                        // Higher values give a deeper blue: 0 is gray, 128 gives (127,127,255) and
                        // 255 gives pure blue.
                        bmChache.SetPixel(xIndex, y, Color.FromArgb((255 - m_aDiskCacheStatus[x]),
                            (255 - m_aDiskCacheStatus[x]), 255));
                    }
                }
            }
        }

        private void CacheStatus_SizeChanged(object sender, EventArgs e)
        {
            LayoutStatusControlsAndUpdateVisiblities();
        }

        /// <summary>
        /// With both flags set, the label takes the left quarter and the right-docked map takes
        /// three quarters; for example, width 762 gives 190 and 572, because Convert.ToInt32 rounds
        /// 190.5 to the even number and 571.5 up. With only the disk flag set, the map fills the
        /// width. In every other case the label fills the width, even when ShowMemCache is false.
        /// </summary>
        private void LayoutStatusControlsAndUpdateVisiblities()
        {
            if (m_bShowDiskCache && m_bShowMemCache)
            {
                lblBufferStatus.Width = Convert.ToInt32(.25 * ClientSize.Width);
                pbDisk.Width = Convert.ToInt32(.75 * ClientSize.Width);
                pbDisk.Visible = true;
                lblBufferStatus.Visible = true;
            }
            else if (m_bShowDiskCache)
            {
                lblBufferStatus.Visible = false;
                pbDisk.Width = ClientSize.Width;
                pbDisk.Visible = true;
            }
            else // no disk cache in this case
            {
                pbDisk.Visible = false;
                lblBufferStatus.Width = ClientSize.Width;
                lblBufferStatus.Visible = true;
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
        /// The disk map is docked right so that it sits at the right edge beside the label anchored
        /// at the left; the control starts 3 pixels tall.
        /// </summary>
        private void InitializeComponent()
        {
            lblBufferStatus = new Label();
            pbDisk = new PictureBox();
            ((ISupportInitialize)pbDisk).BeginInit();
            SuspendLayout();
            // 
            // lblBufferStatus
            // 
            lblBufferStatus.Location = new Point(0, 0);
            lblBufferStatus.Name = "lblBufferStatus";
            lblBufferStatus.Size = new Size(762, 3);
            lblBufferStatus.TabIndex = 0;
            lblBufferStatus.Tag = "DONT_REDRAW";
            // 
            // pbDisk
            // 
            pbDisk.Dock = DockStyle.Right;
            pbDisk.Location = new Point(222, 0);
            pbDisk.Name = "pbDisk";
            pbDisk.Size = new Size(540, 3);
            pbDisk.TabIndex = 1;
            pbDisk.TabStop = false;
            pbDisk.Click += new EventHandler(LblTime_Click);
            // 
            // CacheStatus
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(pbDisk);
            Controls.Add(lblBufferStatus);
            Name = "CacheStatus";
            Size = new Size(762, 3);
            SizeChanged += new EventHandler(CacheStatus_SizeChanged);
            ((ISupportInitialize)pbDisk).EndInit();
            ResumeLayout(false);
        }
    }
}
