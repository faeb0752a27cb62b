/*
 * A WPF control that draws one CHotSpot on a Canvas. It places and sizes itself from the unscaled
 * rectangle, loads an icon resource named by IconKey, sets status text for live-only, relay and
 * digital-input types, and builds a tooltip caption. Mouse enter and leave show and hide that
 * tooltip, which stays up while the alarm is not cleared. A mouse press raises Clicked with the
 * hotspot data, and a size-changed handler keeps the control at least 26 by 26.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BriraZo.NET
{
    public partial class HotSpot : UserControl
    {
        /// <summary>
        /// Raised on any mouse button press on the spot, carrying SpotData and the original event
        /// args; with no subscriber the press does nothing further.
        /// </summary>
        public event EventHandler<HotSpotClickEventArgs> Clicked;

        public CHotSpot SpotData { get; set; }

        public HotSpot(CHotSpot hs, bool m_bRunTime)
        {
            InitializeComponent();

            InitializeSpot(hs, m_bRunTime);
        }


        /// <summary>
        /// Placement uses the unscaled values directly as Canvas coordinates and size.
        /// </summary>
        private void InitializeSpot(CHotSpot hs, bool m_bRunTime)
        {
            SpotData = hs;
            var height = hs.UnscaledHeight;
            var top = hs.UnscaledTop;
            Width = hs.UnscaledWidth;
            Height = height;
            Canvas.SetLeft(this, hs.UnscaledLeft);
            Canvas.SetTop(this, top);

            // --- Assign bitmap ---
            try
            {

               // The icon is a PNG resource under Icons/SiteMap named by IconKey; key Camera gives
               // .../SiteMap/Camera.png. An alignment value outside the enums leaves that
               // alignment unchanged.
               IconImageSource = new BitmapImage(new Uri($"/BriraZo.NET;component/Icons/SiteMap/{hs.IconKey}.png", UriKind.Relative));
                
                switch (hs.IconVAlign)
                {
                    case CHotSpot.EnumVAlignConstants.zenlelixAlignTop:
                        IconVAlignment = VerticalAlignment.Top;
                        break;
                    case CHotSpot.EnumVAlignConstants.zenlelixAlignMiddle:
                        IconVAlignment = VerticalAlignment.Center;
                        break;
                    case CHotSpot.EnumVAlignConstants.zenlelixAlignBottom:
                        IconVAlignment = VerticalAlignment.Bottom;
                        break;
                }

                switch (hs.IconHAlign)
                {
                    case CHotSpot.EnumHAlignConstants.zenlelixAlignLeft:
                        IconHAlignment = HorizontalAlignment.Left;
                        break;
                    case CHotSpot.EnumHAlignConstants.zenlelixAlignCenter:
                        IconHAlignment = HorizontalAlignment.Center;
                        break;
                    case CHotSpot.EnumHAlignConstants.zenlelixAlignRight:
                        IconHAlignment = HorizontalAlignment.Right;
                        break;
                }
            }
            catch (Exception)
            {
                throw;
            }

            // Live-only shows *. Relay shows ON in red or OFF in black, and digital input shows
            // ALARM in red or empty text. Other types leave SpotText untouched.
            if (hs.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSLiveOnly)
            {
                SpotText.Text = "*";
            }

            if (hs.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSRelay)
            {
                TextColor = hs.RelayEnabled ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Black;
                SpotText.Text = hs.RelayEnabled ? "ON" : "OFF";
            }

            if (hs.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSDigitalInput)
            {
                TextColor = hs.DigitalInputEnabled ? System.Windows.Media.Brushes.Red : System.Windows.Media.Brushes.Black;
                SpotText.Text = hs.DigitalInputEnabled ? "ALARM" : "";

                // Digital-input spots force the arrow cursor over the whole control.
                Cursor = Cursors.Arrow;
                ForceCursor = true;
            }

            // An empty Caption falls back to a built label. With host "gate", relay 0 gives "gate
            // - Relay 1" and input 2 gives "gate - Input 3", shown one-based. Other types show the
            // camera number as stored, e.g. "gate - Cam 1", and a negative camera number leaves
            // just "gate - ".
            String sCaption = String.Empty;
            if (hs.Caption.Length > 0)
            {
                sCaption = hs.Caption;
            }
            else
            {
                sCaption = hs.RemoteHost;
                if (sCaption.Length > 0)
                {
                    sCaption += " - ";
                }

                if (hs.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSRelay)
                {
                    sCaption = sCaption + "Relay " + (hs.RelayNumber + 1).ToString();
                }
                else if (hs.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSDigitalInput)
                {
                    sCaption = sCaption + "Input " + (hs.DigitalInputNumber + 1).ToString();
                }
                else if (hs.CameraNumber >= 0)
                {
                    sCaption = sCaption + "Cam " + hs.CameraNumber.ToString();
                }
                
            }

            // The caption is applied only in run-time mode; in design mode the label keeps its
            // existing content.
            if (sCaption.Length > 0 & m_bRunTime)
            {
                Caption = sCaption;
            }

            // A hotspot whose alarm is not cleared keeps its tooltip open.
            if (hs.DispAlarmStatus != CHotSpot.EnumHotSpotAlarmStatus.zenlelixClearedAlarm)
            {
                SpotTip.StaysOpen = true;
            }


        }

        

        public ImageSource IconImageSource
        {
            get { return SpotIcon.Source; }
            set { SpotIcon.Source = value; }
        }

        public HorizontalAlignment IconHAlignment
        {
            get => SpotIcon.HorizontalAlignment;
            set => SpotIcon.HorizontalAlignment = value;
        }

        public VerticalAlignment IconVAlignment
        {
            get => SpotIcon.VerticalAlignment;
            set
            {
                SpotIcon.VerticalAlignment = value;
                // The text goes to the opposite edge from the icon: a bottom icon puts the text at
                // the top, and any other alignment puts it at the bottom.
                SpotText.VerticalAlignment = (value == VerticalAlignment.Bottom) ? VerticalAlignment.Top : VerticalAlignment.Bottom;
            }
        }

        public double BorderWidth
        {
            // Reads only the bottom thickness; the setter applies one value to all four sides.
            get => SpotBorder.BorderThickness.Bottom;
            set => SpotBorder.BorderThickness = new Thickness(value);
        }

        public System.Windows.Media.Brush TextColor
        {
            get { return SpotText.Foreground; }
            set { SpotText.Foreground = value; }
        }

        public string Caption
        {
            get => SpotCaption.Content.ToString();
            set
            {
                // Empty values are ignored, so this setter cannot clear the caption to "".
                if (value != "")
                {
                    SpotCaption.Content = value;
                }
            }
        }

        

        #region Event Handlers
        private void Spot_OnMouseEnter(object sender, MouseEventArgs e)
        {
            if (SpotCaption.Content.ToString() != String.Empty)
            {
                SpotTip.Visibility = Visibility.Visible;
            }
        }

        private void Spot_OnMouseLeave(object sender, MouseEventArgs e)
        {
            // The tooltip is hidden on leave only when the alarm is cleared, so a new or
            // acknowledged alarm keeps it shown.
            if (SpotData.DispAlarmStatus == CHotSpot.EnumHotSpotAlarmStatus.zenlelixClearedAlarm)
            {
                SpotTip.Visibility = Visibility.Hidden;
            }
        }

        private void HotSpot_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Below 26 in either dimension, the control is forced to 26 by 26 and its border
            // collapsed. The border returns only when both dimensions exceed 26, so at exactly 26
            // the border keeps its current visibility.
            if (ActualWidth < 26 || ActualHeight < 26)
            {
                Width = 26;
                Height = 26;
                SpotBorder.Visibility = Visibility.Collapsed;
            }
            else if (ActualWidth > 26 && ActualHeight > 26)
            {
                SpotBorder.Visibility = Visibility.Visible;
            }
        }

        private void Spot_OnMouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            Clicked?.Invoke(this, new HotSpotClickEventArgs(SpotData, e));
        }
        #endregion
    }
}
