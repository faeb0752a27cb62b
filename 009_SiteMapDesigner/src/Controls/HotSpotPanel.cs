using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using SiteMapDesigner.Models;

namespace SiteMapDesigner.Controls
{
    /// <summary>
    /// The map canvas child that shows one hot spot: a border at the hot spot's position and size
    /// with its icon inside. A press is reported through HotSpotPressed with the edges it grabbed.
    /// In preview mode the border shows the hover and pressed colours as the map will at run time.
    /// </summary>
    public class HotSpotPanel : Border
    {
        /// <summary>A press this close to an edge grabs that edge.</summary>
        private const int EdgeGrabSize = 4;

        private readonly Image icon = new Image { Stretch = Stretch.None, Margin = new Thickness(0) };
        private Color borderColor = Colors.Transparent;
        private Color hoverColor = Colors.Transparent;
        private Color pressedColor = Colors.Transparent;
        private bool selected;
        private bool previewMode;
        private bool hovered;
        private bool pressed;

        public event EventHandler<HotSpotPanelEventArgs>? HotSpotPressed;

        public HotSpot HotSpot { get; }

        public Color BorderColor
        {
            get => borderColor;
            set { borderColor = value; UpdateBorder(); }
        }

        public Color HoverColor
        {
            get => hoverColor;
            set { hoverColor = value; UpdateBorder(); }
        }

        public Color PressedColor
        {
            get => pressedColor;
            set { pressedColor = value; UpdateBorder(); }
        }

        public bool Selected
        {
            get => selected;
            set { selected = value; UpdateBorder(); }
        }

        public bool PreviewMode
        {
            get => previewMode;
            set { previewMode = value; UpdateBorder(); }
        }

        public HotSpotPanel(HotSpot hotSpot)
        {
            HotSpot = hotSpot;
            // A transparent background keeps the whole area hit-testable.
            Background = Brushes.Transparent;
            Child = icon;
            UpdatePosition();
            UpdateIcon();
            UpdateBorder();
        }

        /// <summary>Places the panel at the hot spot's position and size on the canvas.</summary>
        public void UpdatePosition()
        {
            Canvas.SetLeft(this, HotSpot.UnscaledLeft);
            Canvas.SetTop(this, HotSpot.UnscaledTop);
            Width = HotSpot.UnscaledWidth;
            Height = HotSpot.UnscaledHeight;
        }

        /// <summary>Shows the hot spot's icon at its alignment.</summary>
        public void UpdateIcon()
        {
            icon.Source = HotSpot.Icon == HotSpot.EnumHotSpotIcon.empty
                ? null
                : new Bitmap(AssetLoader.Open(new Uri($"avares://SiteMapDesigner/Assets/Icons/{HotSpot.Icon}.png")));
            icon.HorizontalAlignment = HotSpot.IconHAlign switch
            {
                HotSpot.EnumHAlignConstants.center => HorizontalAlignment.Center,
                HotSpot.EnumHAlignConstants.right => HorizontalAlignment.Right,
                _ => HorizontalAlignment.Left
            };
            icon.VerticalAlignment = HotSpot.IconVAlign switch
            {
                HotSpot.EnumVAlignConstants.middle => VerticalAlignment.Center,
                HotSpot.EnumVAlignConstants.bottom => VerticalAlignment.Bottom,
                _ => VerticalAlignment.Top
            };
        }

        private void UpdateBorder()
        {
            var color = previewMode && pressed ? pressedColor : previewMode && hovered ? hoverColor : borderColor;
            BorderBrush = new SolidColorBrush(color);
            BorderThickness = new Thickness(selected ? 3 : 1);
        }

        protected override void OnPointerEntered(PointerEventArgs e)
        {
            base.OnPointerEntered(e);
            hovered = true;
            UpdateBorder();
        }

        protected override void OnPointerExited(PointerEventArgs e)
        {
            base.OnPointerExited(e);
            hovered = pressed = false;
            UpdateBorder();
        }

        protected override void OnPointerPressed(PointerPressedEventArgs e)
        {
            base.OnPointerPressed(e);
            pressed = true;
            UpdateBorder();

            var point = e.GetPosition(this);
            bool left = point.X < EdgeGrabSize;
            bool top = point.Y < EdgeGrabSize;
            bool right = point.X >= Bounds.Width - EdgeGrabSize;
            bool bottom = point.Y >= Bounds.Height - EdgeGrabSize;
            if (!(left || top || right || bottom))
            {
                left = top = right = bottom = true;
            }

            // Handled, so the canvas underneath does not take the press as the start of a new hot
            // spot.
            e.Handled = true;
            HotSpotPressed?.Invoke(this, new HotSpotPanelEventArgs(e, left, top, right, bottom));
        }

        protected override void OnPointerReleased(PointerReleasedEventArgs e)
        {
            base.OnPointerReleased(e);
            pressed = false;
            UpdateBorder();
        }
    }
}
