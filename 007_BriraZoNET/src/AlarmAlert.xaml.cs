/*
 * Draws an alarm ring over one CHotSpot. Update builds a square from the hotspot's unscaled size
 * and centres it over the hotspot through Margin. The ring is red for a new alarm and yellow for
 * any other uncleared status, and the control is hidden when the alarm is cleared.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BriraZo.NET
{
    public partial class AlarmAlert : UserControl
    {
        private CHotSpot hotspot;
        public AlarmAlert(CHotSpot hotspot)
        {
            this.hotspot = hotspot;
            InitializeComponent();
        }

        public void Update()
        {
            if (hotspot == null)
            {
                return;
            }
            // The side is the larger unscaled dimension clamped to 40..250. For example, a 20x10
            // spot at (100,50) gets side 40, and the margin centres it at left 100-10=90, top
            // 50-15=35.
            var size = Math.Max(40, Math.Min(Math.Max(hotspot.UnscaledWidth, hotspot.UnscaledHeight), 250));

            Width = size;
            Height = size;
            Margin = new Thickness(
                hotspot.UnscaledLeft - (Width-hotspot.UnscaledWidth)/2,
                hotspot.UnscaledTop - (Height - hotspot.UnscaledHeight) / 2,  0, 0);

            if (hotspot.DispAlarmStatus != CHotSpot.EnumHotSpotAlarmStatus.zenlelixClearedAlarm)
            {
                Brush brush = new SolidColorBrush(hotspot.DispAlarmStatus == CHotSpot.EnumHotSpotAlarmStatus.zenlelixNewAlarm ? 
                    Colors.Red : Colors.Yellow);
                AlertCircle1.Stroke = brush;
                AlertCircle2.Stroke = brush;
                Visibility = Visibility.Visible;
                return;
            }
            Visibility = Visibility.Hidden;
        }
    }
}
