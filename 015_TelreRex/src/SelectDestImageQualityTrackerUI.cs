/*
 * Wraps a slider that sets the still-image quality, starting at 95. The owner reads the current
 * value through ImageQuality and follows changes through TrackBarValueChanged. The slider has no
 * setter here, so only the user moves it after construction.
 */
using System;
using System.Windows.Forms;

namespace TelreRex
{
    /// <summary>
    /// The JPEG quality of exported stills, 1 to 100.
    /// </summary>
    public class SelectDestImageQualityTrackerUI : UserControl
    {
        private TableLayoutPanel tlp;
        private Label lblQuality;
        private TrackBar trkQuality;

        public event EventHandler TrackBarValueChanged;

        public int ImageQuality => trkQuality.Value;

        public SelectDestImageQualityTrackerUI()
        {
            tlp = new TableLayoutPanel();
            lblQuality = new Label();
            trkQuality = new TrackBar();
            tlp.SuspendLayout();
            SuspendLayout();
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlp.Controls.Add(lblQuality, 0, 0);
            tlp.Controls.Add(trkQuality, 1, 0);
            tlp.Dock = DockStyle.Fill;
            tlp.Name = "tlp";
            tlp.RowCount = 1;
            lblQuality.Anchor = AnchorStyles.Left;
            lblQuality.AutoSize = true;
            lblQuality.Name = "lblQuality";
            lblQuality.Text = "Image quality:";
            trkQuality.Dock = DockStyle.Fill;
            // Minimum and Maximum must be set before Value. A new TrackBar has Maximum 10, so
            // assigning 95 first would throw ArgumentOutOfRangeException.
            trkQuality.Minimum = 1;
            trkQuality.Maximum = 100;
            // Ticks fall every 10 steps, so the 1 to 100 range shows about ten marks.
            trkQuality.TickFrequency = 10;
            trkQuality.Value = 95;
            trkQuality.Name = "trkQuality";
            // Re-raised with this control as sender. Each step of a drag raises it, not only the
            // release.
            trkQuality.ValueChanged += (sender, e) => TrackBarValueChanged?.Invoke(this, e);
            Controls.Add(tlp);
            Name = "SelectDestImageQualityTrackerUI";
            Size = new System.Drawing.Size(506, 45);
            tlp.ResumeLayout(false);
            tlp.PerformLayout();
            ResumeLayout(false);
        }
    }
}
