/*
 * A designer surface for drawing, selecting, moving and resizing rectangular hotspots over a
 * background bitmap. Each HotSpot in the bound list is shown as a HotSpotPanel on MapCanvas, above
 * the background image. Pointer handlers on the canvas create a new hotspot on an empty click, or
 * drag the edges that a pressed panel reports, and write the result through the
 * HotSpotLeft/Top/Width/Height properties. Selection, icon alignment and geometry properties are
 * two-way, so a bound inspector and the selected HotSpot stay in step. The Delete key, caught at
 * window level, removes the selected hotspot from both the list and the canvas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using SiteMapDesigner.Models;

namespace SiteMapDesigner.Controls
{
    public partial class HotSpotEditor : UserControl
    {
        /// <summary>
        /// Its getter always hands back a fresh empty list rather than the field, while the setter
        /// goes through HotSpots, which rebuilds every panel.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, List<HotSpot>> HotSpotsProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, List<HotSpot>>(nameof(HotSpots),
                x => new List<HotSpot>(), (x, v) => x.HotSpots = v);

        /// <summary>
        /// Two-way by default, so a click on the canvas pushes the selection out to a bound view,
        /// and a selection made there highlights the matching panel here.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, HotSpot?> SelectedHotSpotProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, HotSpot?>(nameof(SelectedHotSpot),
                x => x.SelectedHotSpot, (x, v) => x.SelectedHotSpot = v, null,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay);

        /// <summary>
        /// Raw encoded image bytes; setting them decodes a bitmap and resizes the canvas to its
        /// pixel size.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, byte[]> BackgroundImageProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, byte[]>(nameof(BackgroundImage),
                x => Array.Empty<byte>(), (x, v) => x.BackgroundImage = v);

        /// <summary>
        /// Setting a new type only refreshes the selected panel's icon; the value is not copied
        /// into the HotSpot here.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, HotSpot.EnumHotSpotType> HotSpotTypeProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, HotSpot.EnumHotSpotType>(nameof(HotSpotType),
                x => HotSpot.EnumHotSpotType.@default, (x, v) => x.HotSpotType = v,
                HotSpot.EnumHotSpotType.@default);

        /// <summary>
        /// The three colour properties are applied to all existing panels when set, and
        /// AddHotSpotPanel gives the same colours to panels created later.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, Color> HotSpotBorderColorProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, Color>(nameof(HotSpotBorderColor),
                x => Colors.Transparent, (x, v) => x.HotSpotBorderColor = v);

        public static readonly DirectProperty<HotSpotEditor, Color> HotSpotHoverColorProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, Color>(nameof(HotSpotHoverColor),
                x => Colors.Transparent, (x, v) => x.HotSpotHoverColor = v);

        public static readonly DirectProperty<HotSpotEditor, Color> HotSpotPressedColorProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, Color>(nameof(HotSpotPressedColor),
                x => Colors.Transparent, (x, v) => x.HotSpotPressedColor = v);

        /// <summary>
        /// The icon alignment and icon properties hold the values used for newly drawn hotspots,
        /// and they also mirror the selected hotspot while one is selected.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, HotSpot.EnumHAlignConstants> HotSpotHAlignProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, HotSpot.EnumHAlignConstants>(nameof(HotSpotHAlign),
                x => x.HotSpotHAlign, (x, v) => x.HotSpotHAlign = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay,
                unsetValue: HotSpot.EnumHAlignConstants.left);

        public static readonly DirectProperty<HotSpotEditor, HotSpot.EnumVAlignConstants> HotSpotVAlignProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, HotSpot.EnumVAlignConstants>(nameof(HotSpotVAlign),
                x => x.HotSpotVAlign, (x, v) => x.HotSpotVAlign = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay,
                unsetValue: HotSpot.EnumVAlignConstants.top);

        public static readonly DirectProperty<HotSpotEditor, HotSpot.EnumHotSpotIcon> HotSpotIconProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, HotSpot.EnumHotSpotIcon>(nameof(HotSpotIcon),
                x => x.HotSpotIcon, (x, v) => x.HotSpotIcon = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay,
                unsetValue: HotSpot.EnumHotSpotIcon.empty);

        /// <summary>
        /// The four geometry properties are in unscaled image pixels and write straight into the
        /// selected HotSpot, so a bound editor can move or resize it.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, int> HotSpotLeftProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, int>(nameof(HotSpotLeft),
                x => x.HotSpotLeft, (x, v) => x.HotSpotLeft = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay);

        public static readonly DirectProperty<HotSpotEditor, int> HotSpotTopProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, int>(nameof(HotSpotTop),
                x => x.HotSpotTop, (x, v) => x.HotSpotTop = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay);

        public static readonly DirectProperty<HotSpotEditor, int> HotSpotWidthProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, int>(nameof(HotSpotWidth),
                x => x.HotSpotWidth, (x, v) => x.HotSpotWidth = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay);

        public static readonly DirectProperty<HotSpotEditor, int> HotSpotHeightProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, int>(nameof(HotSpotHeight),
                x => x.HotSpotHeight, (x, v) => x.HotSpotHeight = v,
                defaultBindingMode: Avalonia.Data.BindingMode.TwoWay);

        /// <summary>
        /// Preview mode turns off drawing and dragging here and is passed on to every panel.
        /// </summary>
        public static readonly DirectProperty<HotSpotEditor, bool> PreviewModeProperty
            = AvaloniaProperty.RegisterDirect<HotSpotEditor, bool>(nameof(PreviewMode),
                x => false, (x, v) => x.PreviewMode = v);

        private HotSpot? selectedHotSpot;
        private HotSpot.EnumHotSpotType hotSpotType;
        private HotSpot.EnumHAlignConstants hotSpotHAlign;
        private HotSpot.EnumVAlignConstants hotSpotVAlign;
        private HotSpot.EnumHotSpotIcon hotSpotIcon;
        private int hotSpotLeft;
        private int hotSpotTop;
        private int hotSpotWidth;
        private int hotSpotHeight;
        private bool previewMode;
        /// <summary>
        /// The panel that shows selectedHotSpot; it is kept so the old panel can be unhighlighted
        /// when the selection changes.
        /// </summary>
        private HotSpotPanel? selectedHotSpotPanel;
        /// <summary>
        /// Pointer position at the press, in canvas coordinates truncated to int; every move is
        /// measured against it, not against the previous move.
        /// </summary>
        private int mouseDownX;
        private int mouseDownY;
        /// <summary>
        /// Edges at the press in inclusive pixel coordinates (right = left + width - 1).
        /// PointerMoved swaps them when the rectangle is dragged inside out.
        /// </summary>
        private int originalLeft;
        private int originalTop;
        private int originalRight;
        private int originalBottom;
        /// <summary>
        /// Edge flags for the drag in progress: each set flag makes that edge follow the pointer.
        /// When two opposite flags are both set the rectangle moves without changing size.
        /// </summary>
        private bool updatingLeft;
        private bool updatingRight;
        private bool updatingTop;
        private bool updatingBottom;
        private List<HotSpot> hotSpots = new List<HotSpot>();
        private byte[] backgroundImage = Array.Empty<byte>();
        private Color hotSpotBorderColor = Colors.Transparent;
        private Color hotSpotHoverColor = Colors.Transparent;
        private Color hotSpotPressedColor = Colors.Transparent;

        // Background image control
        private readonly global::Avalonia.Controls.Image bgImage = new global::Avalonia.Controls.Image();

        public List<HotSpot> HotSpots
        {
            set
            {
                // A new list clears the selection first, so no panel from the old list stays
                // referenced, and then rebuilds the panels.
                if (SetAndRaise(HotSpotsProperty, ref hotSpots, value))
                {
                    SelectedHotSpot = null;
                    LoadHotSpots();
                }
            }
        }

        public HotSpot? SelectedHotSpot
        {
            get => selectedHotSpot;
            set
            {
                // When the value is unchanged only the cursor update at the end runs.
                if (SetAndRaise(SelectedHotSpotProperty, ref selectedHotSpot, value))
                {
                    if (selectedHotSpotPanel != null)
                    {
                        selectedHotSpotPanel.Selected = false;
                        selectedHotSpotPanel = null;
                    }

                    if (value != null)
                    {
                        // Finds the panel by reference to the HotSpot object, so two equal-looking
                        // hotspots are never confused.
                        selectedHotSpotPanel = MapCanvas.Children
                            .OfType<HotSpotPanel>()
                            .FirstOrDefault(hp => hp.HotSpot == value);

                        if (selectedHotSpotPanel != null)
                        {
                            selectedHotSpotPanel.Selected = true;
                        }

                        // These setters see selectedHotSpot already pointing at the new value, so
                        // they write the hotspot's own values back into it and load them into the
                        // bound properties. With no selection the icon settings keep their last
                        // values for the next hotspot drawn.
                        HotSpotHAlign = value.IconHAlign;
                        HotSpotVAlign = value.IconVAlign;
                        HotSpotIcon = value.Icon;
                    }

                    // A cleared selection resets the geometry to 0; because selectedHotSpot is
                    // null by then, no hotspot is changed.
                    HotSpotLeft = value?.UnscaledLeft ?? 0;
                    HotSpotTop = value?.UnscaledTop ?? 0;
                    HotSpotWidth = value?.UnscaledWidth ?? 0;
                    HotSpotHeight = value?.UnscaledHeight ?? 0;
                }

                // Crosshair means a click will start a new hotspot; the arrow appears whenever a
                // click would only deselect, or in preview mode where nothing is drawn.
                MapCanvas.Cursor = new global::Avalonia.Input.Cursor(value != null || previewMode ? global::Avalonia.Input.StandardCursorType.Arrow : global::Avalonia.Input.StandardCursorType.Cross);
            }
        }

        public byte[] BackgroundImage
        {
            set
            {
                if (SetAndRaise(BackgroundImageProperty, ref backgroundImage, value))
                {
                    if (value.Length > 0)
                    {
                        using var stream = new System.IO.MemoryStream(value);
                        var bitmap = new Bitmap(stream);
                        bgImage.Source = bitmap;
                        // The control and canvas take the bitmap's pixel size, which makes
                        // unscaled hotspot coordinates equal canvas coordinates and sets the
                        // bounds that PointerMoved clamps against.
                        MapCanvas.Width = Width = bitmap.PixelSize.Width;
                        MapCanvas.Height = Height = bitmap.PixelSize.Height;
                    }
                    else
                    {
                        // Empty bytes clear the image and collapse the canvas to 0×0.
                        bgImage.Source = null;
                        MapCanvas.Width = Width = 0;
                        MapCanvas.Height = Height = 0;
                    }
                }
            }
        }

        public HotSpot.EnumHotSpotType HotSpotType
        {
            set
            {
                if (SetAndRaise(HotSpotTypeProperty, ref hotSpotType, value))
                {
                    selectedHotSpotPanel?.UpdateIcon();
                }
            }
        }

        public Color HotSpotBorderColor
        {
            set
            {
                if (SetAndRaise(HotSpotBorderColorProperty, ref hotSpotBorderColor, value))
                {
                    foreach (var hotSpotPanel in MapCanvas.Children.OfType<HotSpotPanel>())
                    {
                        hotSpotPanel.BorderColor = value;
                    }
                }
            }
        }

        public Color HotSpotHoverColor
        {
            set
            {
                if (SetAndRaise(HotSpotHoverColorProperty, ref hotSpotHoverColor, value))
                {
                    foreach (var hotSpotPanel in MapCanvas.Children.OfType<HotSpotPanel>())
                    {
                        hotSpotPanel.HoverColor = value;
                    }
                }
            }
        }

        public Color HotSpotPressedColor
        {
            set
            {
                if (SetAndRaise(HotSpotPressedColorProperty, ref hotSpotPressedColor, value))
                {
                    foreach (var hotSpotPanel in MapCanvas.Children.OfType<HotSpotPanel>())
                    {
                        hotSpotPanel.PressedColor = value;
                    }
                }
            }
        }

        public HotSpot.EnumHAlignConstants HotSpotHAlign
        {
            get => hotSpotHAlign;
            set
            {
                // These setters change the hotspot only while one is selected; otherwise the value
                // just becomes the default for the next hotspot drawn.
                if (SetAndRaise(HotSpotHAlignProperty, ref hotSpotHAlign, value))
                {
                    if (selectedHotSpot != null)
                    {
                        selectedHotSpot.IconHAlign = value;
                        selectedHotSpotPanel?.UpdateIcon();
                    }
                }
            }
        }

        public HotSpot.EnumVAlignConstants HotSpotVAlign
        {
            get => hotSpotVAlign;
            set
            {
                if (SetAndRaise(HotSpotVAlignProperty, ref hotSpotVAlign, value))
                {
                    if (selectedHotSpot != null)
                    {
                        selectedHotSpot.IconVAlign = value;
                        selectedHotSpotPanel?.UpdateIcon();
                    }
                }
            }
        }

        public HotSpot.EnumHotSpotIcon HotSpotIcon
        {
            get => hotSpotIcon;
            set
            {
                if (SetAndRaise(HotSpotIconProperty, ref hotSpotIcon, value))
                {
                    if (selectedHotSpot != null)
                    {
                        selectedHotSpot.Icon = value;
                        selectedHotSpotPanel?.UpdateIcon();
                    }
                }
            }
        }

        public int HotSpotLeft
        {
            get => hotSpotLeft;
            set
            {
                // The geometry setters do not reposition the panel themselves; PointerMoved calls
                // UpdatePosition after setting all four.
                if (SetAndRaise(HotSpotLeftProperty, ref hotSpotLeft, value))
                {
                    if (selectedHotSpot != null)
                    {
                        selectedHotSpot.UnscaledLeft = value;
                    }
                }
            }
        }

        public int HotSpotTop
        {
            get => hotSpotTop;
            set
            {
                if (SetAndRaise(HotSpotTopProperty, ref hotSpotTop, value))
                {
                    if (selectedHotSpot != null)
                    {
                        selectedHotSpot.UnscaledTop = value;
                    }
                }
            }
        }

        public int HotSpotWidth
        {
            get => hotSpotWidth;
            set
            {
                if (SetAndRaise(HotSpotWidthProperty, ref hotSpotWidth, value))
                {
                    if (selectedHotSpot != null)
                    {
                        selectedHotSpot.UnscaledWidth = value;
                    }
                }
            }
        }

        public int HotSpotHeight
        {
            get => hotSpotHeight;
            set
            {
                if (SetAndRaise(HotSpotHeightProperty, ref hotSpotHeight, value))
                {
                    if (selectedHotSpot != null)
                    {
                        selectedHotSpot.UnscaledHeight = value;
                    }
                }
            }
        }

        public bool PreviewMode
        {
            get => previewMode;
            set
            {
                if (SetAndRaise(PreviewModeProperty, ref previewMode, value))
                {
                    // Clearing the selection before switching means no panel is left highlighted
                    // or mid-edit in preview.
                    SelectedHotSpot = null;
                    foreach (var panel in MapCanvas.Children.OfType<HotSpotPanel>())
                    {
                        panel.PreviewMode = value;
                    }
                }
            }
        }

        public HotSpotEditor()
        {
            InitializeComponent();

            // Add background image as first child (below hotspot panels)
            MapCanvas.Children.Add(bgImage);

            MapCanvas.PointerPressed += MapCanvas_PointerPressed;
            MapCanvas.PointerReleased += MapCanvas_PointerReleased;
            MapCanvas.PointerMoved += MapCanvas_PointerMoved;
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            var topLevel = TopLevel.GetTopLevel(this);
            if (topLevel != null)
            {
                // Key presses are taken from the whole window, so Delete works without the canvas
                // having focus.
                topLevel.KeyDown += TopLevel_KeyDown;
            }
        }

        private void LoadHotSpots()
        {
            // Removes only the hotspot panels and keeps the background image in place.
            MapCanvas.Children.RemoveAll(MapCanvas.Children.OfType<HotSpotPanel>());

            foreach (var hotSpot in hotSpots)
            {
                AddHotSpotPanel(hotSpot);
            }
        }

        private void AddHotSpotPanel(HotSpot hotSpot)
        {
            var hotSpotPanel = new HotSpotPanel(hotSpot)
            {
                BorderColor = hotSpotBorderColor,
                HoverColor = hotSpotHoverColor,
                PressedColor = hotSpotPressedColor,
            };

            hotSpotPanel.HotSpotPressed += HotSpotPressed;
            MapCanvas.Children.Add(hotSpotPanel);
        }

        /// <summary>
        /// True while a drag is in progress, from a press until the pointer is released.
        /// </summary>
        private bool UpdatingHotSpot()
        {
            return updatingLeft || updatingRight || updatingTop || updatingBottom;
        }

        private void TopLevel_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (selectedHotSpotPanel != null)
                {
                    // The hotspot is taken out of the shared list as well as the canvas, so a
                    // later LoadHotSpots or the list's owner no longer sees it. Clearing
                    // SelectedHotSpot then unhighlights the panel that has been removed.
                    hotSpots.Remove(selectedHotSpotPanel.HotSpot);
                    MapCanvas.Children.Remove(selectedHotSpotPanel);
                    SelectedHotSpot = null;
                    selectedHotSpotPanel = null;
                }
            }
        }

        private void MapCanvas_PointerPressed(object? sender, PointerPressedEventArgs e)
        {
            // With something selected, a click on empty canvas only deselects; a second click is
            // needed to draw.
            if (SelectedHotSpot != null)
            {
                SelectedHotSpot = null;
                return;
            }

            if (previewMode)
                return;

            mouseDownX = (int)e.GetPosition(MapCanvas).X;
            mouseDownY = (int)e.GetPosition(MapCanvas).Y;

            // A new hotspot starts at 2×2 at the pointer and takes the current icon settings. Its
            // right and bottom edges then follow the pointer, so dragging draws the rectangle.
            var hotSpot = new HotSpot
            {
                UnscaledLeft = mouseDownX,
                UnscaledTop = mouseDownY,
                UnscaledWidth = 2,
                UnscaledHeight = 2,
                IconHAlign = hotSpotHAlign,
                IconVAlign = HotSpotVAlign,
                Icon = hotSpotIcon
            };

            hotSpots.Add(hotSpot);
            AddHotSpotPanel(hotSpot);
            SelectedHotSpot = hotSpot;

            // Example: a press at (10,20) gives left 10, top 20, right 11, bottom 21.
            originalLeft = hotSpot.UnscaledLeft;
            originalTop = hotSpot.UnscaledTop;
            originalRight = originalLeft + hotSpot.UnscaledWidth - 1;
            originalBottom = originalTop + hotSpot.UnscaledHeight - 1;

            updatingRight = updatingBottom = true;
        }

        private void MapCanvas_PointerReleased(object? sender, PointerReleasedEventArgs e)
        {
            // Ends any drag; later moves are ignored until the next press sets the edge flags
            // again.
            updatingLeft = updatingRight = updatingTop = updatingBottom = false;
        }

        private void MapCanvas_PointerMoved(object? sender, PointerEventArgs e)
        {
            if (selectedHotSpot == null || !UpdatingHotSpot())
                return;

            // Delta is press minus current, so subtracting it from an edge moves that edge along
            // with the pointer.
            var deltaX = mouseDownX - (int)e.GetPosition(MapCanvas).X;
            var deltaY = mouseDownY - (int)e.GetPosition(MapCanvas).Y;

            var left = originalLeft;
            var top = originalTop;
            var right = originalRight;
            var bottom = originalBottom;
            // Highest allowed pixel index, taken from the control size that BackgroundImage set.
            var maxWidth = (int)Width - 1;
            var maxHeight = (int)Height - 1;

            if (updatingLeft)
                left -= deltaX;
            if (updatingTop)
                top -= deltaY;
            if (updatingRight)
                right -= deltaX;
            if (updatingBottom)
                bottom -= deltaY;

            // Dragging an edge past its opposite swaps the two edges and their flags, so the
            // rectangle flips instead of getting a negative width. Example from a press at
            // (10,20): a move to (5,30) gives deltaX 5, so right = 11 - 5 = 6 < left 10. After the
            // swap left is 6 and right is 10, the left edge is now the one being dragged, and
            // originalLeft is 11. The next move to (4,30) gives left = 11 - 6 = 5.
            if (right < left)
            {
                (right, left) = (left, right);
                (updatingRight, updatingLeft) = (updatingLeft, updatingRight);
                (originalRight, originalLeft) = (originalLeft, originalRight);
            }
            if (bottom < top)
            {
                (bottom, top) = (top, bottom);
                (updatingBottom, updatingTop) = (updatingTop, updatingBottom);
                (originalBottom, originalTop) = (originalTop, originalBottom);
            }
            // When the right edge is also being dragged, the hotspot is moving, so it is shifted
            // back in whole to keep its width. For example left -3 and right 7 become 0 and 10. A
            // plain left-edge resize just stops at 0.
            if (left < 0)
            {
                if (updatingRight)
                    right -= left;
                left = 0;
            }
            if (top < 0)
            {
                if (updatingBottom)
                    bottom -= top;
                top = 0;
            }
            // Same rule on the far side: a moving hotspot shifts left to stay inside, while a
            // resize stops at the last pixel.
            if (right > maxWidth)
            {
                if (updatingLeft)
                    left -= (right - maxWidth);
                right = maxWidth;
            }
            if (bottom > maxHeight)
            {
                if (updatingTop)
                    top -= (bottom - maxHeight);
                bottom = maxHeight;
            }

            HotSpotLeft = left;
            HotSpotTop = top;
            // Inclusive edges, so the width is right - left + 1. The first example move gives
            // width 10 - 6 + 1 = 5 and height 31 - 20 + 1 = 12.
            HotSpotWidth = right - left + 1;
            HotSpotHeight = bottom - top + 1;

            // A single repositioning after all four values are written, so the panel never shows a
            // half-updated rectangle.
            selectedHotSpotPanel?.UpdatePosition();
        }

        private void HotSpotPressed(object? sender, HotSpotPanelEventArgs e)
        {
            if (previewMode || sender is not HotSpotPanel hsp)
                return;

            // Capturing to the canvas sends the following move and release events to the canvas
            // handlers, even when the pointer leaves the panel.
            e.PointerPressedEventArgs.Pointer.Capture(MapCanvas);
            mouseDownX = (int)e.PointerPressedEventArgs.GetPosition(MapCanvas).X;
            mouseDownY = (int)e.PointerPressedEventArgs.GetPosition(MapCanvas).Y;
            // Selecting first loads the hotspot's geometry into the bound properties before the
            // drag begins.
            SelectedHotSpot = hsp.HotSpot;

            if (selectedHotSpot != null)
            {
                originalLeft = selectedHotSpot.UnscaledLeft;
                originalTop = selectedHotSpot.UnscaledTop;
                originalRight = originalLeft + selectedHotSpot.UnscaledWidth - 1;
                originalBottom = originalTop + selectedHotSpot.UnscaledHeight - 1;

                // The panel decides from where it was pressed which edges move: one or two edges
                // for a resize, or all four for a move.
                updatingTop = e.UpdatingTop;
                updatingBottom = e.UpdatingBottom;
                updatingLeft = e.UpdatingLeft;
                updatingRight = e.UpdatingRight;
            }
        }
    }
}
