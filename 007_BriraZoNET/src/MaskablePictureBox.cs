/*
 * Shows video through a COM DirectDraw renderer drawing into the inner panel pnlVideo, and over
 * that video lets the user edit a grid of motion-mask cells, zoom digitally, draw PTZ direction
 * lines and drag relative-move rectangles. The renderer holds a video layer and a mask layer whose
 * color key is blue. Mask blocks, the zoom preview, lines, rectangles and OSD text are all drawn
 * into the mask layer through GetDC/ReleaseDC and reach the screen when Render or
 * RefreshPictureBox calls Present. Mouse input comes from the mainPanel handlers and Ctrl
 * notifications come through KeyPressed/KeyReleased. These update shared state such as the mask
 * array, zoom index, view pane and pan/tilt values, and are raised again to the host as this
 * control's own events. Resizing runs through Draw, which fits pnlVideo to the aspect ratio,
 * recomputes the mask grid and view pane, and resizes the layer textures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
namespace BriraZo.NET;

using System.Windows.Forms;
using Microsoft.Win32;
using Vigil.General;
using Vigil.PInvoke;
using Vigil.Theme;
using static Vigil.PInvoke.Win32;
#pragma warning disable VSTHRD100, VSTHRD101

public class MaskablePictureBox : UserControl
{

    private readonly System.Drawing.Color DEFAULT_BACK_COLOR = System.Drawing.Color.Black;
    private const int DEFAULT_GRID_ROWS = 15;
    private const int DEFAULT_GRID_COLS = 22;
    private const bool DEFAULT_SHOW_MASK = true;
    private const bool DEFAULT_ZOOM_ENABLED = false;
    private const eVideoType DEFAULT_VIDEO_TYPE = eVideoType.eRGBVideo;
    private System.Windows.Forms.Cursor DEFAULT_MOUSE_POINTER = Cursors.Default;
    private const string REG_KEY_ZOOM_LEVELS = @"Software\ZENLELIX Tech\Vigil DVR\ZoomFactors";
    /// <summary>
    /// Lowest value of i - min at which FillZoomFactors may stop its list at the 4.0 preset, so at
    /// least this many presets past the first one above the fit scale are kept before that cut-off.
    /// </summary>
    private const int MIN_ZOOM_FACTORS = 3;
    /// <summary>
    /// Preset display scales in ascending order; FillZoomFactors keeps those above the scale at
    /// which the video currently fits the box.
    /// </summary>
    private readonly List<double> m_dZoomFactorEnum;
    /// <summary>
    /// Zoom multipliers relative to the fitted picture, indexed by m_nZoomFactorIndex; entry 0 is
    /// 1.0 (unzoomed) in both EmptyZoomFactors and FillZoomFactors.
    /// </summary>
    private List<double> m_dZoomFactor = new List<double>();
    /// <summary>
    /// Scale of the source shown in the zoom OSD for each entry of m_dZoomFactor; EmptyZoomFactors
    /// stores -1 here, and ShowZoomFactor shows nothing for -1.
    /// </summary>
    private List<double> m_dZoomFactorDisp = new List<double>();
    private readonly OSDManager m_oOSDManager;
    /// <summary>
    /// Set by InitRenderer so that it runs once; ResetRenderer clears it to force a rebuild.
    /// </summary>
    private bool initialized;
    /// <summary>
    /// Last rate accepted by ShowZoomRate, kept so that repeated calls with the same rate do
    /// nothing.
    /// </summary>
    private double m_DigitalZoomFactor = 0.0;
    /// <summary>
    /// Motion-mask cells in row-major order, GridRows * GridCols long, reallocated (all false)
    /// whenever either grid dimension changes.
    /// </summary>
    private bool[]? m_aMotionMask;
    private bool m_bAllowOSD;
    private bool m_bDirty;
    private bool m_bEnableRightClickZoom;
    private bool m_bForceMaskLayer;
    /// <summary>
    /// True only while InitRenderer runs; RefreshPictureBox skips Present during that time.
    /// </summary>
    private bool m_bInit;
    private bool m_bLockMask;
    private bool m_bMouseOverVideoBox;
    private bool m_bPanoramaCtrl;
    private bool m_bDigitalPresetMode;
    private bool m_bPrevRectVis;
    /// <summary>
    /// Re-entry guard for Draw; SetSize also sets it while changing Width and Height, and MouseUp
    /// ignores events while it is set.
    /// </summary>
    private bool m_bResizing;
    private bool m_bServerLive;
    private bool m_bShowMask;
    private bool m_bShowPTZLine;
    private bool m_bShowQuadPTZLine;
    private bool m_bUseMaskLayer;
    private bool m_bUseSrcLayer;
    private bool m_bZoomEnabled;
    private double m_dBlockHeight;
    private double m_dBlockWidth;
    private double m_dMaskOffsetX;
    private double m_dMaskOffsetY;
    private double m_dMaskRegionHeight;
    private double m_dMaskRegionWidth;
    /// <summary>
    /// State that a left-button drag paints into the cells it crosses: the state the first cell
    /// took on mouse down, or Indeterminate when no paint drag is active.
    /// </summary>
    private System.Windows.Forms.CheckState m_eCurFlag;
    private eScreenType m_eCurScreenType;
    private eVideoType m_eVideoType;
    /// <summary>
    /// Foreground window handle from the last timer tick, used to notice the moment some window
    /// becomes foreground again.
    /// </summary>
    private int m_hwndForeground;
    private int m_nCenterX;
    private int m_nCenterY;
    private int m_nDstX;
    private int m_nDstY;
    private int m_nCurrX;
    private int m_nCurrY;
    private int m_pan;
    private int m_tilt;
    private int m_nGridCols;
    private int m_nGridRows;
    private MouseButtons m_nMouseButtonsDown;
    private System.Windows.Forms.Cursor m_nUserDefinedMousePointer = Cursors.Default;
    /// <summary>
    /// Number of usable entries in the zoom lists; the zoom index is clamped to 0 ..
    /// m_nNumZoomFactors - 1.
    /// </summary>
    private int m_nNumZoomFactors;
    private int m_nVideoInputHeight;
    private int m_nVideoInputWidth;
    private int m_nViewIndex1234 = 1;
    private int m_nViewIndex234 = 2;
    private int m_nZoomFactorFontSize;
    /// <summary>
    /// Position in m_dZoomFactor; 0 means unzoomed, and IsZoomed is true for any higher index.
    /// </summary>
    private int m_nZoomFactorIndex;
    private int m_nZoomFactorOSDTop;
    private Point m_ptExtraOSDZoomPadding;
    private Point ptPtzRect1 = Point.Empty;
    private Point ptPtzRect2 = Point.Empty;
    /// <summary>
    /// Last zoom preview rectangle in picture-box coordinates; ExecuteZoom zooms into it and
    /// DrawMask redraws the preview around its center.
    /// </summary>
    private RECT m_rPrevRect;
    /// <summary>
    /// Bounds of the previous layout, which Draw uses as the old size when rescaling m_rtViewPane
    /// to the new box size.
    /// </summary>
    private RECT m_rtPicVideo;
    /// <summary>
    /// Part of the source, in absolute coordinates, that is currently shown; reported to the host
    /// by RaiseZoomEvent.
    /// </summary>
    private RECT m_rtViewPane;
    private double pnlVideoAspectRatio;

    public MaskablePictureBox()
    {
        InitializeComponent();
        // The renderer must exist before the ZoomEnabled setter below runs FillZoomFactors, which
        // reads the video input size from it.
        Renderer = new ATLDIRECTDRAWRENDERERLib.Renderer();

        // Activation of the first open form drives the focus handling: losing focus starts
        // tmrLostFocusKludge and gaining focus stops it.
        if (Application.OpenForms.Count > 0)
        {
            Application.OpenForms[0].Activated += MaskablePictureBox_AppGotFocus;
            Application.OpenForms[0].Deactivate += MaskablePictureBox_AppLostFocus;
        }

        m_hwndForeground = (Int32)Win32.GetForegroundWindow();

        // The presets must be set before EmptyZoomFactors and the setters below, which build the
        // zoom lists from them.
        m_dZoomFactorEnum = [0.0625, 0.125, 0.25, 0.5, 1.0, 1.5, 2.0, 3.0, 4.0, 6.0, 8.0];
        EmptyZoomFactors();
        BackColor = DEFAULT_BACK_COLOR;
        // GridRows is set while m_nGridCols is still 0, so its mask array is empty; the GridCols
        // setter and the allocation below give the final array of 15 * 22 cells.
        GridRows = DEFAULT_GRID_ROWS;
        GridCols = DEFAULT_GRID_COLS;
        ShowMask = DEFAULT_SHOW_MASK;
        ZoomEnabled = DEFAULT_ZOOM_ENABLED;
        m_bDirty = false;
        m_bServerLive = false;

        m_rtViewPane.Left = 0;
        m_rtViewPane.Top = 0;
        m_rtViewPane.Bottom = PictureBoxHeight;
        m_rtViewPane.Right = PictureBoxWidth;

        m_rtPicVideo.Bottom = PictureBoxHeight;
        m_rtPicVideo.Left = pnlVideo.Left;
        m_rtPicVideo.Right = PictureBoxWidth;
        m_rtPicVideo.Top = pnlVideo.Top;

        m_ptExtraOSDZoomPadding.X = 0;
        m_ptExtraOSDZoomPadding.Y = 0;

        // Seeds the cached input size with the panel size, so that UpdateMaskRegion below computes
        // a grid with no letterbox offset until real video dimensions arrive.
        m_nVideoInputWidth = pnlVideo.ClientRectangle.Width;
        m_nVideoInputHeight = pnlVideo.ClientRectangle.Height;

        UpdateMaskRegion();

        // No paint drag is active until a left click sets a state.
        m_eCurFlag = CheckState.Indeterminate;

        // A font size of -1 is passed to the OSD manager until SetZoomFactorOSD supplies one.
        m_nZoomFactorFontSize = -1;

        m_oOSDManager = new OSDManager();

        m_aMotionMask = new bool[m_nGridRows * m_nGridCols];

        DigitalPresetOSDText = "Digital Preset";
        DigitalZoomOSDText = "Digital Zoom";
    }

    /// <summary>
    /// The color is applied to the control and both panels, so the areas around a letterboxed
    /// pnlVideo match.
    /// </summary>
    public void SetBackgroundColor(System.Drawing.Color color)
    {
        BackColor = color;
        mainPanel.BackColor = color;
        pnlVideo.BackColor = color;
    }

    /// <summary>
    /// Width-to-height ratio that Draw fits pnlVideo to; 0 or below lets the panel fill the
    /// control. Setting a new value redraws at once.
    /// </summary>
    public double PnlVideoAspectRatio
    {
        get => pnlVideoAspectRatio;
        set
        {
            if (pnlVideoAspectRatio != value)
            {
                pnlVideoAspectRatio = value;
                Draw();
            }
        }
    }

    public ATLDIRECTDRAWRENDERERLib.Renderer Renderer { get; set; }

    /// <summary>
    /// Uses equality with ModifierKeys, so Shift held together with Ctrl or Alt does not count;
    /// IsCtrlKeyDown works the same way.
    /// </summary>
    public bool IsShiftKeyDown => ModifierKeys == Keys.Shift;

    public bool IsCtrlKeyDown => ModifierKeys == Keys.Control;

    public bool ForceSystemMemory { get; set; }

    [Browsable(true)]
    public bool ShowPTZLine
    {
        get => m_bShowPTZLine;
        set => m_bShowPTZLine = value;
    }

    [Browsable(true)]
    public bool ShowQuadPTZLine
    {
        get => m_bShowQuadPTZLine;
        set => m_bShowQuadPTZLine = value;
    }

    [Browsable(true)]
    public bool PanoramaCtrl
    {
        get => m_bPanoramaCtrl;
        set => m_bPanoramaCtrl = value;
    }

    private bool m_bRelativeMove;

    public bool RelativeMoveCtrl
    {
        get => m_bRelativeMove;
        set => m_bRelativeMove = value;
    }

    private bool m_bRelativeMoveSupported;

    public bool RelativeMoveCtrlSupported
    {
        get => m_bRelativeMoveSupported;
        set => m_bRelativeMoveSupported = value;
    }

    /// <summary>
    /// Result of an Alt-drag: nX and nY are the rectangle center as offsets from the video center
    /// scaled to about -1..1 (Y positive upward); actualX, actualY, width and height are the
    /// rectangle in control pixels.
    /// </summary>
    public struct RelativeMoveParams
    {
        public float nX;
        public float nY;
        public float nZoom;
        public int actualX;
        public int actualY;
        public int width;
        public int height;
    }

    RelativeMoveParams m_relativeMoveParams;

    public RelativeMoveParams RelativeMoveValue => m_relativeMoveParams;

    /// <summary>
    /// Turning digital preset mode on also sets the arrow pointer; in panorama mode it suppresses
    /// MouseDown, and the left-button MouseMove and MouseUp events.
    /// </summary>
    [Browsable(true)]
    public bool DigitalPresetMode
    {
        get => m_bDigitalPresetMode;
        set
        {
            m_bDigitalPresetMode = value;
            if (value)
            {
                MousePointer = Cursors.Arrow;
            }
        }
    }

    [Browsable(true)]
    public bool DigitalCtrl { get; set; }

    [Browsable(true)]
    public bool FullScreen { get; set; }

    [Browsable(true)]
    public eVideoType VideoType
    {
        get => m_eVideoType;
        set => m_eVideoType = value;
    }


    [Browsable(true)]
    public int VideoLayer { get; set; }

    [Browsable(true)]
    public int VideoSrcLayer { get; set; }

    [Browsable(true)]
    public bool UseMaskLayer
    {
        get => m_bUseMaskLayer;
        set => m_bUseMaskLayer = value;
    }

    [Browsable(true)]
    public bool ForceMaskLayer
    {
        get => m_bForceMaskLayer;
        set => m_bForceMaskLayer = value;
    }

    [Browsable(true)]
    public bool UseSrcLayer
    {
        get => m_bUseSrcLayer;
        set => m_bUseSrcLayer = value;
    }

    [Browsable(true)]
    public bool AllowOSD
    {
        get => m_bAllowOSD;
        set => m_bAllowOSD = value;
    }

    [Browsable(false)]
    public bool ServerLive { set => m_bServerLive = value; }

    [Browsable(false)]
    public int PnlVideoHWND => pnlVideo.Handle.ToInt32();

    [Browsable(true)]
    public int MaskLayer { get; set; }

    [Browsable(false)]
    public int CurrX => m_nCurrX;

    [Browsable(false)]
    public int CurrY => m_nCurrY;

    [Browsable(false)]
    public int Pan => m_pan;

    [Browsable(false)]
    public int ViewIndex1234
    {
        get => m_nViewIndex1234;
        set => m_nViewIndex1234 = value;
    }

    [Browsable(false)]
    public int ViewIndex234
    {
        get => m_nViewIndex234;
        set => m_nViewIndex234 = value;
    }

    [Browsable(false)]
    public int Tilt => m_tilt;

    [Browsable(false)]
    public int ScaleWidth => PictureBoxWidth;

    [Browsable(false)]
    public int ScaleHeight => PictureBoxHeight;

    [Browsable(true)]
    public bool RightClickZoom
    {
        get => m_bEnableRightClickZoom;
        set => m_bEnableRightClickZoom = value;
    }

    [Browsable(true)]
    public int GridRows
    {
        get => m_nGridRows;
        // Non-positive values and unchanged values are ignored; a real change recomputes block
        // sizes and clears the whole mask, because cell indexes no longer match.
        set
        {
            if (value > 0 && m_nGridRows != value)
            {
                m_nGridRows = value;
                UpdateMaskRegion();
                m_aMotionMask = new bool[m_nGridRows * m_nGridCols];
                m_bDirty = true;
            }
        }
    }

    [Browsable(true)]
    public int GridCols
    {
        get => m_nGridCols;
        set
        {
            if (value > 0 && m_nGridCols != value)
            {
                m_nGridCols = value;
                UpdateMaskRegion();
                m_aMotionMask = new bool[m_nGridRows * m_nGridCols];
                m_bDirty = true;
            }
        }
    }

    /// <summary>
    /// Cell count of the grid; the Mask property returns one more element than this.
    /// </summary>
    [Browsable(false)]
    public int NumBlocks => m_nGridRows * m_nGridCols;

    [Browsable(true)]
    public bool ShowMask
    {
        get => m_bShowMask;
        set => m_bShowMask = value;
    }

    [Browsable(true)]
    public bool LockMask
    {
        get => m_bLockMask;
        set => m_bLockMask = value;
    }

    [Browsable(true)]
    public Cursor MousePointer
    {
        get => m_nUserDefinedMousePointer;
        set
        {
            m_nUserDefinedMousePointer = value;
            if (!ExplicitOrControlZoomEnabled)
            {
                Cursor = value;
            }
        }
    }

    [Browsable(true)]
    public bool ZoomEnabled
    {
        get => m_bZoomEnabled;
        set
        {
            m_bZoomEnabled = value;
            FillZoomFactors();
        }
    }

    [Browsable(true)]
    public bool Dirty
    {
        get => m_bDirty;
        set => m_bDirty = value;
    }


    [Browsable(true)]
    public bool[] Mask
    {
        // Returns a 1-based copy: element 0 is unused and element i holds cell i - 1, so a 15 x 22
        // grid gives an array of 331.
        get
        {
            int nGridSize = m_nGridRows * m_nGridCols;
            var bRet = new bool[nGridSize + 1];

            for (int i = 1; i <= nGridSize; i++)
            {
                bRet[i] = m_aMotionMask![i - 1];
            }
            return bRet;
        }
        set
        {
            // Copies value[1..n] into the cells, where n is the smaller of the cell count and
            // value's upper bound; the 331-element array of a 15 x 22 grid has upper bound 330 and
            // fills all 330 cells.
            int nLength = Math.Min(m_aMotionMask!.GetUpperBound(0) + 1, value.GetUpperBound(0));
            for (int i = 1; i <= nLength; i++)
            {
                m_aMotionMask[i - 1] = value[i];
            }
        }
    }

    [Browsable(false)]
    public int Appearance
    {
        // The value is ignored; any assignment resets the background to the default color.
        set => BackColor = DEFAULT_BACK_COLOR;
    }

    [Browsable(false)]
    public int ViewPaneHeight => m_rtViewPane.Bottom - m_rtViewPane.Top;

    [Browsable(false)]
    public int ViewPaneWidth => m_rtViewPane.Right - m_rtViewPane.Left;

    [Browsable(true)]
    public int ViewPaneleft
    {
        get => m_rtViewPane.Left;
        set => m_rtViewPane.Left = value;
    }

    [Browsable(true)]
    public int ViewPaneTop
    {
        get => m_rtViewPane.Top;
        set => m_rtViewPane.Top = value;
    }

    [Browsable(true)]
    public int ViewPaneRight
    {
        get => m_rtViewPane.Right;
        set => m_rtViewPane.Right = value;
    }

    [Browsable(true)]
    public int ViewPaneBottom
    {
        get => m_rtViewPane.Bottom;
        set => m_rtViewPane.Bottom = value;
    }

    /// <summary>
    /// Box size is the client area of the whole control, not of pnlVideo; zoom geometry and the
    /// layer textures use this size.
    /// </summary>
    int PictureBoxWidth => ClientRectangle.Width;

    int PictureBoxHeight => ClientRectangle.Height;

    [Browsable(false)]
    public double ZoomFactor => CheckZoomFactor(m_nZoomFactorIndex) ? m_dZoomFactor[m_nZoomFactorIndex] : 1.0;

    [Browsable(false)]
    public double ZoomFactorDisp => CheckZoomFactor(m_nZoomFactorIndex) ? m_dZoomFactorDisp[m_nZoomFactorIndex] : 1.0;

    [Browsable(false)]
    public bool IsZoomed => m_nZoomFactorIndex > 0;

    public bool MouseOver => m_bMouseOverVideoBox;

    /// <summary>
    /// Zoom mode counts as on while ZoomEnabled is set or while Ctrl alone is held.
    /// </summary>
    [Browsable(false)]
    public bool ExplicitOrControlZoomEnabled => m_bZoomEnabled || IsCtrlKeyDown;

    [Browsable(false)]
    public double DigitalZoomFactor => m_DigitalZoomFactor;

    [Browsable(false)]
    public string DigitalPresetOSDText { get; set; }

    [Browsable(false)]
    public string DigitalZoomOSDText { get; set; }

    private void MaskablePictureBox_AppGotFocus(object? sender, EventArgs e)
    {
        // Regaining focus stops the repeated lost-focus ticks; a resize is forced only if the
        // renderer is missing or reports that it needs one.
        tmrLostFocusKludge.Enabled = false;
        if (CheckForRequiredResize())
        {
            MaskablePictureBox_Resize(this, new EventArgs());
            AppGotFocus?.Invoke(this, null!);
        }
    }

    private void MaskablePictureBox_AppLostFocus(object? sender, EventArgs e)
    {
        CheckCoopLevel();
        AppLostFocus?.Invoke(this, null!);
        tmrLostFocusKludge.Enabled = true;
    }

    /// <summary>
    /// Moves the index one step and clamps it to 0 .. m_nNumZoomFactors - 1; with 6 factors at
    /// index 5, zooming in stays at 5. Old OSD text is cleared so that the new factor can be shown.
    /// </summary>
    private void SetZoomFactor(bool bZoomIn)
    {
        m_nZoomFactorIndex = Convert.ToInt32(Math.Max(0, Math.Min(m_nNumZoomFactors - 1, bZoomIn ? m_nZoomFactorIndex + 1 : m_nZoomFactorIndex - 1)));
        m_oOSDManager.ClearAllOSD();
    }

    /// <summary>
    /// Redraws the mask and, when asked, repeats a zoom-in on the last preview rectangle.
    /// </summary>
    public void Refresh(bool bRefreshZoom = false)
    {
        DrawMask();
        if (bRefreshZoom)
        {
            ExecuteZoom(true);
        }
    }

    /// <summary>
    /// m_bResizing is held while Width and Height change, so each SizeChanged returns from Draw at
    /// once; a single resize pass then runs with the final size. Zero or negative sizes are
    /// ignored.
    /// </summary>
    public void SetSize(int nWidth, int nHeight)
    {
        if (nWidth > 0 && nHeight > 0)
        {
            m_bResizing = true;
            Width = nWidth;
            Height = nHeight;
            m_bResizing = false;
            MaskablePictureBox_Resize(this, new EventArgs());
        }
    }

    /// <summary>
    /// Index 0 is the unzoomed state, so this also means not zoomed.
    /// </summary>
    private bool AtLowerZoomLimit() => m_nZoomFactorIndex == 0;

    private bool AtUpperZoomLimit() => m_nZoomFactorIndex == m_nNumZoomFactors - 1;

    public void SelectAll()
    {
        // Selecting, clearing or inverting marks the mask dirty so that the host can tell it has
        // changed.
        for (int i = 0; i < m_aMotionMask!.Length; i++)
        {
            m_aMotionMask[i] = true;
        }
        m_bDirty = true;
        DrawMask();
    }

    public void ClearAll()
    {
        for (int i = 0; i < m_aMotionMask!.Length; i++)
        {
            m_aMotionMask[i] = false;
        }
        m_bDirty = true;
        DrawMask();
    }

    public void InvertAll()
    {
        int nTotal = m_nGridRows * m_nGridCols;
        for (int i = 0; i < nTotal; i++)
        {
            m_aMotionMask![i] = !m_aMotionMask![i];
        }
        m_bDirty = true;
        DrawMask();
    }

    /// <summary>
    /// Rebuilds the whole mask layer: raises Paint, clears the layer, redraws any zoom preview
    /// around the last rectangle's center, then draws mask blocks only when the mask is shown, the
    /// view is unzoomed and Ctrl is not held, and finally renders OSD text and presents.
    /// </summary>
    public void DrawMask()
    {
        // Subscribers get null event args here.
        Paint?.Invoke(this, null!);

        ClearMaskLayer();
        m_bPrevRectVis = false;
        ShowZoomArea((m_rPrevRect.Left + m_rPrevRect.Right) / 2.0, (m_rPrevRect.Top + m_rPrevRect.Bottom) / 2.0);
        ShowZoomFactor();
        if (m_bShowMask && AtLowerZoomLimit() && !IsCtrlKeyDown)
        {
            int nArrayIdx = 0;
            long hDCMask = GetDC(MaskLayer);
            if (hDCMask != 0L)
            {
                // New video dimensions change the letterbox offsets and block sizes, so these are
                // recomputed before blocks are placed.
                if (InputDimensionsChanged())
                {
                    UpdateMaskRegion();
                }
                for (int r = 0; r <= m_nGridRows - 1; r++)
                {
                    for (int c = 0; c <= m_nGridCols - 1; c++)
                    {
                        if (m_aMotionMask![nArrayIdx])
                        {
                            // Each block edge comes from its own grid line, and width and height
                            // are differences of converted edges, so neighbouring blocks meet
                            // without gaps; with block width 24 and offset 56, column 2 starts at
                            // 104 and is 24 wide.
                            int nDstY = Utilities.Whole(r * m_dBlockHeight + m_dMaskOffsetY);
                            int nDstX = Utilities.Whole(c * m_dBlockWidth + m_dMaskOffsetX);
                            int nWidth = Utilities.Whole((c + 1) * m_dBlockWidth + m_dMaskOffsetX) - nDstX;
                            int nHeight = Utilities.Whole((r + 1) * m_dBlockHeight + m_dMaskOffsetY) - nDstY;
                            // Blue is the same color that Draw and InitRenderer set as the mask
                            // layer's color key.
                            Renderer?.DrawTransparentBitmap(hDCMask, nDstX, nDstY, nWidth, nHeight, ColorTranslator.ToOle(System.Drawing.Color.Blue), ATLDIRECTDRAWRENDERERLib.eMaskIcons.eSmartMaskIcon);
                        }
                        nArrayIdx++;
                    }
                }
                ReleaseDC(MaskLayer, hDCMask);
            }
        }
        Render();
    }

    /// <summary>
    /// In overlay mode nothing is cleared.
    /// </summary>
    public void ClearScreen()
    {
        if (m_eVideoType != eVideoType.eOverLayVideo)
        {
            m_oOSDManager?.ClearAllOSD();
            ClearVideoLayer();
            ClearMaskLayer();
        }
    }

    /// <summary>
    /// Maps a point in pnlVideo coordinates to a grid cell. With bToggle it flips the cell and
    /// returns its new state; without it the cell is set to m_eCurFlag and the result is
    /// Indeterminate.
    /// </summary>
    private CheckState SetMotionFlag(double X, double Y, bool bToggle = false)
    {
        //First check for the coop level
        //If changed call UpdateMaskRegion, current frame
        //belongs to the new coop level subsequent frames
        if (InputDimensionsChanged())
        {
            UpdateMaskRegion();
        }

        CheckState eRet;
        double dblX;
        double dblY;
        dblX = X;
        dblY = Y;

        // Points in the letterbox bars, or a hidden or locked mask, return Indeterminate; after a
        // mouse down this leaves no paint drag active.
        if (dblX < m_dMaskOffsetX || dblX >= pnlVideo.ClientRectangle.Width - m_dMaskOffsetX ||
            dblY < m_dMaskOffsetY || dblY >= pnlVideo.ClientRectangle.Height - m_dMaskOffsetY ||
            !m_bShowMask || m_bLockMask)
        {
            return CheckState.Indeterminate;
        }

        // Cell index in row-major order: with offset 0, blocks of 10 x 10 and 22 columns, the
        // point (35, 25) falls in column 3, row 2, index 47. Min keeps points on the far edge
        // inside the last row or column.
        int col = Convert.ToInt32(Math.Min(m_nGridCols - 1, Math.Floor((dblX - m_dMaskOffsetX) / m_dBlockWidth)));
        int row = Convert.ToInt32(Math.Min(m_nGridRows - 1, Math.Floor((dblY - m_dMaskOffsetY) / m_dBlockHeight))) * m_nGridCols + col;
        bool bNeedsRedraw = false;

        if (bToggle)
        {
            m_aMotionMask![row] = !m_aMotionMask![row];
            bNeedsRedraw = true;
            eRet = m_aMotionMask[row] ? CheckState.Checked : CheckState.Unchecked;
        }
        else
        {
            // Equality binds tighter than ^, so the cell flips only when it differs from the drag
            // state; crossing a cell therefore sets it to the state chosen on mouse down.
            if (m_eCurFlag != CheckState.Indeterminate && m_aMotionMask![row] ^ m_eCurFlag == CheckState.Checked)
            {
                m_aMotionMask[row] = !m_aMotionMask[row];
                bNeedsRedraw = true;
            }
            eRet = CheckState.Indeterminate;
        }
        if (bNeedsRedraw)
        {
            m_bDirty = true;
            DrawMask();
        }
        return eRet;
    }

    /// <summary>
    /// Fills the four values with pnlVideo's window rectangle in screen coordinates, as returned by
    /// GetWindowRect; the return value is null.
    /// </summary>
    public object? GetBoundingRect(ref int nLeft, ref int nTop, ref int nRight, ref int nBottom)
    {
        RECT rtTmp = new RECT();
        Win32.GetWindowRect(pnlVideo.Handle.ToInt32(), ref rtTmp);
        nLeft = rtTmp.Left;
        nTop = rtTmp.Top;
        nRight = rtTmp.Right;
        nBottom = rtTmp.Bottom;

        return null;
    }

    public int KeyboardHookProc(int idHook, int wParam, int lParam)
    {
        return 0;
    }

    /// <summary>
    /// Key code 17 is the one this control treats as Ctrl (MouseLeave sends 17 when Ctrl is held).
    /// Pressing it outside panorama mode rebuilds the zoom factors and, if the cursor is over the
    /// video, shows the zoom preview at the cursor.
    /// </summary>
    public void KeyPressed(int KeyCode)
    {
        var rtVideo = pnlVideo.RectangleToScreen(pnlVideo.ClientRectangle);
        if (!m_bPanoramaCtrl && KeyCode == 17)
        {
            FillZoomFactors();
            if (rtVideo.Contains(Control.MousePosition))
            {
                // Cursor position is converted from screen coordinates to pnlVideo client
                // coordinates.
                ShowZoomArea(Control.MousePosition.X - rtVideo.Left, Control.MousePosition.Y - rtVideo.Top);
                if (AtLowerZoomLimit())
                {
                    DrawMask();
                }
            }
        }
    }

    public void KeyReleased(int KeyCode)
    {
        // When ZoomEnabled is set, zoom mode stays on after Ctrl is released, so nothing is undone
        // here.
        if (!m_bPanoramaCtrl && KeyCode == 17 && !ZoomEnabled)
        {
            Cursor = m_nUserDefinedMousePointer;
            // The preview rectangle lives in the mask layer, so the layer is cleared and the mask
            // blocks are drawn again when unzoomed.
            if (m_bPrevRectVis)
            {
                ClearMaskLayer();
                if (AtLowerZoomLimit())
                {
                    DrawMask();
                }
                m_bPrevRectVis = false;
            }
            Render();
        }
    }

    private void picVideo_MouseEnter(object? sender, EventArgs e)
    {
        m_bMouseOverVideoBox = true;
        MouseEnter?.Invoke(this, null!);
    }

    public int MouseHookProc(int idHook, int wParam, int lParam)
    {
        return 0;
    }

    private void picVideo_MouseLeave(object? sender, EventArgs e)
    {
        m_bMouseOverVideoBox = false;
        // Leaving with Ctrl held counts as a Ctrl release, so the zoom preview does not stay on
        // screen.
        if (IsCtrlKeyDown)
        {
            KeyReleased(17);
        }
        else
        {
            DrawMask();
        }
        Cursor = m_nUserDefinedMousePointer;
        MouseLeave?.Invoke(this, null!);
    }

    public int WindowHookProc(int idHook, int wParam, int lParam)
    {
        return 0;
    }

    /// <summary>
    /// Behaves like a Ctrl press, showing the zoom preview at the cursor.
    /// </summary>
    public void SignalZoomFullScreen()
    {
        KeyPressed(17);
    }

    private void picVideo_Click(object eventSender, EventArgs eventArgs)
    {
        Click?.Invoke(this, null!);
    }

    private void picVideo_DoubleClick(object eventSender, EventArgs eventArgs)
    {
        DblClick?.Invoke(this, null!);
    }

    private void picVideo_MouseWheel(object eventSender, MouseEventArgs eventArgs)
    {
        MouseWheel?.Invoke(this, eventArgs);
    }

    private void picVideo_MouseDown(object eventSender, MouseEventArgs eventArgs)
    {
        MouseButtons nButton = eventArgs.Button;
        bool bShift = ModifierKeys == Keys.Shift;
        bool bControl = ModifierKeys == Keys.Control;
        bool bAlt = ModifierKeys == Keys.Alt;
        double X = eventArgs.X;
        double Y = eventArgs.Y;
        bool Cancel = false;
        m_nCurrX = eventArgs.X;
        m_nCurrY = eventArgs.Y;
        // In quad PTZ mode the clicked quadrant picks the view: 2 top-right, 3 bottom-left, 4
        // bottom-right, 1 otherwise. View 1 changes only m_nViewIndex1234 and leaves
        // m_nViewIndex234 as it was.
        if (nButton == MouseButtons.Left && this.m_bShowQuadPTZLine)
        {
            if (m_nCurrX > pnlVideo.Width / 2 && m_nCurrY <= pnlVideo.Height / 2)
            {
                m_nViewIndex1234 = m_nViewIndex234 = 2;
            }
            else if (m_nCurrX <= pnlVideo.Width / 2 && m_nCurrY > pnlVideo.Height / 2)
            {
                m_nViewIndex1234 = m_nViewIndex234 = 3;
            }
            else if (m_nCurrX > pnlVideo.Width / 2 && m_nCurrY > pnlVideo.Height / 2)
            {
                m_nViewIndex1234 = m_nViewIndex234 = 4;
            }
            else
            {
                m_nViewIndex1234 = 1;
            }
        }
        // PTZ handling needs a known video size; with a zero size only the event and mask handling
        // below run.
        if (nButton == MouseButtons.Left && Renderer != null && Renderer.VideoInputHeight != 0 && Renderer.VideoInputWidth != 0)
        {
            // Alt-drag starts a relative-move rectangle: both corners start at the click, clamped
            // into the displayed video, and the rest of mouse-down handling is skipped.
            if (bAlt && m_bRelativeMoveSupported)
            {
                Rectangle videoRect = GetVideoRect();
                ptPtzRect1.X = ptPtzRect2.X = Math.Min(Math.Max((int)Math.Round(X), videoRect.X), (videoRect.X + videoRect.Width) - 1);
                ptPtzRect1.Y = ptPtzRect2.Y = Math.Min(Math.Max((int)Math.Round(Y), videoRect.Y), (videoRect.Y + videoRect.Height) - 1);
                m_bRelativeMove = true;
                return;
            }
            else if (m_bShowPTZLine && !m_bDigitalPresetMode)
            {
                // The PTZ line always starts at the panel center; the destination is clamped into
                // the panel.
                m_nCenterX = pnlVideo.Width / 2;
                m_nCenterY = pnlVideo.Height / 2;
                m_nDstX = (int)Math.Min(Math.Max(X, 0.0), pnlVideo.Width);
                m_nDstY = (int)Math.Min(Math.Max(Y, 0.0), pnlVideo.Height);
                Refreshline(m_nCenterX, m_nCenterY, m_nDstX, m_nDstY);
            }
        }
        // Panorama mode reports positions as floored percentages of the panel size, so X = 160 in
        // a 640-wide panel becomes 25.
        if (m_bPanoramaCtrl)
        {
            X = Math.Floor(X / pnlVideo.Width * 100);
            Y = Math.Floor(Y / pnlVideo.Height * 100);
            if (!m_bDigitalPresetMode)
            {
                MouseDown?.Invoke(this, new MouseDownEventArgs(Cancel, nButton, bShift, X, Y));
            }
            if (nButton == MouseButtons.Right)
            {
                RightClick?.Invoke(this, new RightClickEventArgs(bShift, X, Y));
            }
        }
        else
        {
            MouseDown?.Invoke(this, new MouseDownEventArgs(Cancel, nButton, bShift, X, Y));
            if (!Cancel)
            {
                m_nMouseButtonsDown = nButton;
                // A plain left click outside zoom mode first leaves any zoom (the mask is only
                // edited unzoomed), then toggles the cell and keeps its new state for the drag.
                if (m_nMouseButtonsDown == MouseButtons.Left && !bControl && !ExplicitOrControlZoomEnabled)
                {
                    if (IsZoomed)
                    {
                        EndZoom();
                        RaiseZoomEvent();
                    }
                    m_eCurFlag = SetMotionFlag(X, Y, true);
                }
                // Shift+Left also reaches the toggle above, since Shift alone is neither Ctrl nor
                // zoom mode.
                if (m_nMouseButtonsDown == MouseButtons.Left & bShift)
                {
                    ShiftLeftClick?.Invoke(this, null!);
                }
                else if (m_nMouseButtonsDown == MouseButtons.Left && ExplicitOrControlZoomEnabled)
                {
                    ExecuteZoom(true);
                }
                else if (m_nMouseButtonsDown == MouseButtons.Right)
                {
                    // Converts the click to absolute source coordinates: at factor 2 with the view
                    // pane left at 88, X = 100 maps to 138. Zoom-out is centered there.
                    int nAbsCenterX = Convert.ToInt32((X / ZoomFactor) + m_rtViewPane.Left);
                    int nAbsCenterY = Convert.ToInt32((Y / ZoomFactor) + m_rtViewPane.Top);
                    if (m_bEnableRightClickZoom)
                    {
                        ExecuteZoom(false, nAbsCenterX, nAbsCenterY);
                    }
                    else if (ExplicitOrControlZoomEnabled)
                    {
                        ExecuteZoom(false, nAbsCenterX, nAbsCenterY);
                    }
                    else
                    {
                        RightClick?.Invoke(this, new RightClickEventArgs(bShift, X, Y));
                    }
                }
                else
                {
                    Render();
                }
            }
        }
    }

    /// <summary>
    /// Steps the zoom in or out by one factor and updates the view pane. It acts only in zoom mode
    /// and stops at either end of the factor list. Zooming in uses the preview rectangle in
    /// m_rPrevRect.
    /// </summary>
    private void ExecuteZoom(bool bZoomIn, int nAbsCenterX = -1, int nAbsCenterY = -1)
    {
        RECT rtNewViewPaneAbsolute = new RECT();
        bool bInValidSize = false;
        // Factors are rebuilt first, because the video size may have changed since the last zoom.
        FillZoomFactors();
        //Check Zoom Size Limits
        if (AtUpperZoomLimit() & bZoomIn)
        {
            bInValidSize = true;
        }
        else if (AtLowerZoomLimit() && !bZoomIn)
        {
            bInValidSize = true;
        }
        if (ExplicitOrControlZoomEnabled && !bInValidSize)
        {
            if (bZoomIn)
            {
                // The new pane is computed while the old factor is still current; SetZoomFactor
                // changes the index only afterwards.
                ViewPaneToAbsolute(this.m_rPrevRect, ref rtNewViewPaneAbsolute);
            }
            else
            {
                UpdateViewPaneZoomOut(ref rtNewViewPaneAbsolute, nAbsCenterX, nAbsCenterY);
            }
            m_rtViewPane = rtNewViewPaneAbsolute;
            SetZoomFactor(bZoomIn);
            RaiseZoomEvent();
            // The preview rectangle is reset to the whole box, so a later zoom or redraw does not
            // reuse the old preview.
            ResetPrevRect();
            ShowZoomFactor();
        }
    }

    private void ResetPrevRect()
    {
        m_rPrevRect.Bottom = pnlVideo.Top + PictureBoxHeight;
        m_rPrevRect.Left = pnlVideo.Left;
        m_rPrevRect.Right = pnlVideo.Left + PictureBoxWidth;
        m_rPrevRect.Top = pnlVideo.Top;
    }

    /// <summary>
    /// Returns to index 0 with the view pane covering the whole box offset by pnlVideo's position,
    /// tells the host through Zoom, and clears OSD text and the mask layer.
    /// </summary>
    public void ResetZoom()
    {
        m_nZoomFactorIndex = 0;
        ResetPrevRect();
        m_rtViewPane.Bottom = pnlVideo.Top + PictureBoxHeight;
        m_rtViewPane.Left = pnlVideo.Left;
        m_rtViewPane.Right = pnlVideo.Left + PictureBoxWidth;
        m_rtViewPane.Top = pnlVideo.Top;
        RaiseZoomEvent();
        m_oOSDManager.ClearAllOSD();
        ClearMaskLayer();
        Render();
    }

    private void ForceShowZoomRect()
    {
        ShowZoomArea(Control.MousePosition.X - pnlVideo.RectangleToScreen(Rectangle.Empty).X,
             Control.MousePosition.Y - pnlVideo.RectangleToScreen(Rectangle.Empty).Y);
    }

    /// <summary>
    /// Resets any zoom before turning zoom mode on and hiding the mask, then shows the preview at
    /// the cursor. A padding of 0 keeps the padding already stored.
    /// </summary>
    public void StartZoom(int nExtraOSDPaddingX = 0, int nExtraOSDPaddingY = 0)
    {
        ResetZoom();
        ZoomEnabled = true;
        ShowMask = false;
        if (nExtraOSDPaddingX != 0)
        {
            m_ptExtraOSDZoomPadding.X = nExtraOSDPaddingX;
        }
        if (nExtraOSDPaddingY != 0)
        {
            m_ptExtraOSDZoomPadding.Y = nExtraOSDPaddingY;
        }
        ForceShowZoomRect();
        Render();
    }

    /// <summary>
    /// Turns zoom mode off before the reset, so the rebuilt factor list and Zoom event describe the
    /// unzoomed view.
    /// </summary>
    public void EndZoom()
    {
        ZoomEnabled = false;
        ResetZoom();
        Cursor = m_nUserDefinedMousePointer;
    }

    /// <summary>
    /// Leaves zoom mode but keeps the current factor and view pane; only the preview and mask layer
    /// are cleared.
    /// </summary>
    public void EndZoomNoReset()
    {
        Cursor = m_nUserDefinedMousePointer;
        ZoomEnabled = false;
        ClearMaskLayer();
        ResetPrevRect();
        Render();
    }

    private void picVideo_MouseMove(object eventSender, MouseEventArgs eventArgs)
    {
        MouseButtons nButton = eventArgs.Button;
        double X = eventArgs.X;
        double Y = eventArgs.Y;
        m_nCurrX = eventArgs.X;
        m_nCurrY = eventArgs.Y;
        // While an Alt-drag is active only its second corner moves (clamped into the video) and
        // the rectangle is redrawn; no MouseMove event is raised.
        if (m_bRelativeMove)
        {
            Rectangle videoRect = GetVideoRect();
            ptPtzRect2.X = Math.Min(Math.Max(videoRect.X, (int)Math.Round(X)), (videoRect.X + videoRect.Width) - 1);
            ptPtzRect2.Y = Math.Min(Math.Max(videoRect.Y, (int)Math.Round(Y)), (videoRect.Y + videoRect.Height) - 1);
            RefreshRect();
            return;
        }
        // A left drag outside zoom mode paints cells with the state set on mouse down.
        if (nButton == MouseButtons.Left && !ExplicitOrControlZoomEnabled && !m_bPanoramaCtrl)
        {
            SetMotionFlag(X, Y, false);
        }
        if (ExplicitOrControlZoomEnabled && !m_bPanoramaCtrl)
        {
            ShowZoomArea(X, Y);
        }
        // The middle button shows the zoom preview, but ShowZoomArea draws it only in zoom mode.
        if (nButton == MouseButtons.Middle && !m_bPanoramaCtrl)
        {
            ShowZoomArea(X, Y);
        }
        if (nButton == MouseButtons.Left && m_bShowPTZLine && !m_bDigitalPresetMode && Renderer != null && Renderer.VideoInputHeight != 0 && Renderer.VideoInputWidth != 0)
        {
            m_nCenterX = pnlVideo.Width / 2;
            m_nCenterY = pnlVideo.Height / 2;
            m_nDstX = (int)Math.Min(Math.Max(X, 0.0), pnlVideo.Width);
            m_nDstY = (int)Math.Min(Math.Max(Y, 0.0), pnlVideo.Height);
            Refreshline(m_nCenterX, m_nCenterY, m_nDstX, m_nDstY);
        }
        if (nButton == MouseButtons.Left && m_bPanoramaCtrl)
        {
            // In digital preset mode a left drag in panorama mode raises no MouseMove.
            if (m_bDigitalPresetMode)
            {
                return;
            }
            X = Math.Floor(X / pnlVideo.Width * 100);
            Y = Math.Floor(Y / pnlVideo.Height * 100);
        }
        MouseMove?.Invoke(this, new MouseEventArgs(nButton, 0, Convert.ToInt32(X), Convert.ToInt32(Y), 0));
    }

    private void picVideo_MouseUp(object eventSender, MouseEventArgs eventArgs)
    {
        if (m_bResizing)
        {
            return;
        }
        MouseButtons nButton = eventArgs.Button;
        double X = eventArgs.X;
        double Y = eventArgs.Y;
        m_nCurrX = eventArgs.X;
        m_nCurrY = eventArgs.Y;
        // Converts the Alt-drag rectangle into relative-move values. With the video at (0, 0, 640,
        // 480) and a drag from (320, 240) to (480, 360), the center (400, 300) gives nX = 0.25 and
        // nY = -0.25. Half sizes use integer division.
        if (nButton == MouseButtons.Left && m_bRelativeMove)
        {
            int nLeft = Math.Min(ptPtzRect1.X, ptPtzRect2.X);
            int nRight = Math.Max(ptPtzRect1.X, ptPtzRect2.X);
            int nTop = Math.Min(ptPtzRect1.Y, ptPtzRect2.Y);
            int nBottom = Math.Max(ptPtzRect1.Y, ptPtzRect2.Y);
            int nWidth = nRight - nLeft;
            int nHeight = nBottom - nTop;
            Rectangle videoRect = GetVideoRect();
            m_relativeMoveParams.nX = (float)(nLeft + nWidth / 2 - videoRect.X - videoRect.Width / 2) / (float)(videoRect.Width / 2);
            m_relativeMoveParams.nY = (float)(-(nTop + nHeight / 2 - videoRect.Y - videoRect.Height / 2)) / (float)(videoRect.Height / 2);
            m_relativeMoveParams.nZoom = 0.1f;
            m_relativeMoveParams.actualX = Math.Min(nLeft, nRight);
            m_relativeMoveParams.actualY = Math.Min(nTop, nBottom);
            m_relativeMoveParams.width = Math.Abs(nWidth);
            m_relativeMoveParams.height = Math.Abs(nHeight);
            ClearMaskLayer();
        }
        else
        {
            if (nButton == MouseButtons.Left && m_bPanoramaCtrl)
            {
                if (m_bDigitalPresetMode)
                {
                    return;
                }
                X = Math.Floor(X / pnlVideo.Width * 100);
                Y = Math.Floor(Y / pnlVideo.Height * 100);
            }
            if (nButton == MouseButtons.Left && m_bShowPTZLine && !m_bDigitalPresetMode)
            {
                // Zeroing the endpoints and clearing the mask layer removes the PTZ line once the
                // button is released.
                m_nCenterX = 0;
                m_nCenterY = 0;
                m_nDstX = 0;
                m_nDstY = 0;
                ClearMaskLayer();
                Render();
            }
            // Resetting m_eCurFlag ends paint dragging, so later moves without a fresh click
            // change no cells.
            m_nMouseButtonsDown = MouseButtons.Left;
            m_eCurFlag = CheckState.Indeterminate;
        }
        MouseUp?.Invoke(this, new MouseEventArgs(nButton, 1, Convert.ToInt32(X), Convert.ToInt32(Y), 0));
    }

    private void picVideo_OLEDragDrop(DataObject data, int Effect, int Button, bool Shift, double X, double Y)
    {
        OLEDragDrop?.Invoke(this, new OLEDragDropEventArgs(data, Effect, Button, Shift, X, Y));
    }

    private void picVideo_OLEDragOver(DataObject data, int Effect, int Button, bool Shift, double X, double Y, int State)
    {
        OLEDragOver?.Invoke(this, new OLEDragOverEventArgs(data, Effect, Button, Shift, X, Y, State));
    }

    private void picVideo_Paint(object eventSender, PaintEventArgs eventArgs)
    {
        RefreshPictureBox();
    }

    /// <summary>
    /// Runs every 1000 ms; a resize is forced when the foreground window goes from none (handle 0)
    /// to some window.
    /// </summary>
    private void tmrCheckForeground_Tick(object eventSender, EventArgs eventArgs)
    {
        int hwndForeground = Win32.GetForegroundWindow();
        if (m_hwndForeground == 0 && hwndForeground != 0)
        {
            MaskablePictureBox_Resize(this, new EventArgs());
        }
        m_hwndForeground = hwndForeground;
    }

    /// <summary>
    /// Enabled on deactivation and disabled on activation, so the host gets AppLostFocus every
    /// second while the form stays inactive.
    /// </summary>
    private void tmrLostFocusKludge_Tick(object eventSender, EventArgs eventArgs)
    {
        CheckCoopLevel();
        AppLostFocus?.Invoke(this, null!);
    }

    // Details the View Pane value Will be used to AbsolutePosition
    // to zoom the Index
    private void ViewPaneToAbsolute(RECT rtVp, ref RECT rtAbs)
    {
        // Maps a rectangle in picture-box coordinates to absolute coordinates: divide by the
        // current factor and add the pane origin. At factor 1 with the pane at the origin, (0, 0,
        // 176, 120) stays the same. Right and bottom are capped at the current pane.
        rtAbs.Top = Convert.ToInt32((rtVp.Top / ZoomFactor) + m_rtViewPane.Top);
        rtAbs.Left = Convert.ToInt32((rtVp.Left / ZoomFactor) + m_rtViewPane.Left);
        rtAbs.Right = Math.Min(Convert.ToInt32((rtVp.Right / ZoomFactor) + m_rtViewPane.Left), m_rtViewPane.Right);
        rtAbs.Bottom = Math.Min(Convert.ToInt32((rtVp.Bottom / ZoomFactor) + m_rtViewPane.Top), m_rtViewPane.Bottom);
    }

    /// <summary>
    /// Builds the pane for the next lower factor: its size is the box divided by that factor,
    /// centered on the given point (or on the preview rectangle's center when none is given), and
    /// clamped into the box. Going from factor 3 to 2 in a 352 x 240 box gives 176 x 120.
    /// </summary>
    private void UpdateViewPaneZoomOut(ref RECT rtVp, int nAbsCenterX = -1, int nAbsCenterY = -1)
    {
        int nPictureBoxWidth = PictureBoxWidth;
        int nPictureBoxHeight = PictureBoxHeight;
        int nPboxWidth = Convert.ToInt32(nPictureBoxWidth / GetZoomFactorByIndex(m_nZoomFactorIndex - 1));
        int nPboxHeight = Convert.ToInt32(nPictureBoxHeight / GetZoomFactorByIndex(m_nZoomFactorIndex - 1));
        if (nAbsCenterX == -1 || nAbsCenterY == -1)
        {
            ViewPaneToAbsolute(this.m_rPrevRect, ref rtVp);
            nAbsCenterX = (rtVp.Left + rtVp.Right) / 2;
            nAbsCenterY = (rtVp.Top + rtVp.Bottom) / 2;
        }
        rtVp.Left = Convert.ToInt32(Math.Max(0, Math.Min(nPictureBoxWidth - nPboxWidth, nAbsCenterX - (nPboxWidth / 2))));
        rtVp.Top = Convert.ToInt32(Math.Max(0, Math.Min(nPictureBoxHeight - nPboxHeight, nAbsCenterY - (nPboxHeight / 2))));
        rtVp.Right = rtVp.Left + nPboxWidth;
        rtVp.Bottom = rtVp.Top + nPboxHeight;
    }

    /// <summary>
    /// set font size and Y of OSD Zoom factor()
    /// </summary>
    /// <param name="nFontSize">the font size</param>
    /// <param name="nTop">Y of Zoom factor OSD</param>
    public void SetZoomFactorOSD(int nFontSize, int nTop)
    {
        m_nZoomFactorOSDTop = nTop;
        m_nZoomFactorFontSize = nFontSize;
    }

    /// <summary>
    /// Shows the display scale as a percentage, 1.5 becoming "150%", and shows nothing when
    /// unzoomed or when no video size is known.
    /// </summary>
    private void ShowZoomFactor()
    {
        double m_dZoomFactorDisp = ZoomFactorDisp;
        if (m_dZoomFactorDisp != -1 && m_nZoomFactorIndex != 0)
        {
            string buf = $"{m_dZoomFactorDisp * 100}%";
            m_oOSDManager.AddOsdText(OSDText.eOsdTextType.eZoomFactorOSD, buf, OSDText.ePosition.eTopRight, m_ptExtraOSDZoomPadding.X, m_ptExtraOSDZoomPadding.Y);
        }
    }

    /// <summary>
    /// Draws the zoom preview: clears the mask layer, sizes the rectangle for the next factor
    /// around (X, Y), fills it with a stock brush and stores it in m_rPrevRect for ExecuteZoom. The
    /// previous brush is selected back afterwards.
    /// </summary>
    public void PaintNewRect(double X, double Y)
    {
        RECT rtCalc = new RECT();
        this.ClearMaskLayer();
        GetDisplayRect(X, Y, ref rtCalc);
        UpdateMaskRegion();
        long hDC = GetDC(MaskLayer);
        if (hDC != 0L)
        {
            long hTmpBrush = vigil.SGW_SelectBrush(hDC, vigil.SGW_GetStockBrush(5));
            vigil.SGW_Rectangle(hDC, Convert.ToInt32(rtCalc.Left), Convert.ToInt32(rtCalc.Top),
                Convert.ToInt32(rtCalc.Right), Convert.ToInt32(rtCalc.Bottom));
            vigil.SGW_SelectBrush(hDC, hTmpBrush);
            m_rPrevRect = rtCalc;
            m_bPrevRectVis = true;
            ReleaseDC(MaskLayer, hDC);
            ShowZoomFactor();
        }
    }

    private void ShowZoomArea(double X, double Y)
    {
        // Nothing is drawn below factor 1, outside zoom mode, or while the mouse is not over the
        // video.
        if (ZoomFactor >= 1 && ExplicitOrControlZoomEnabled && MouseOver)
        {
            PaintNewRect(X, Y);
            Render();
        }
    }

    /// <summary>
    /// Sizes the preview to the box times current factor over next factor: with factors 1 then 2 in
    /// a 352 x 240 box, it is 176 x 120. It is centered on (X, Y) and clamped, so (10, 10) gives
    /// left 0 and top 0. At the top factor it covers the whole box.
    /// </summary>
    private void GetDisplayRect(double X, double Y, ref RECT r)
    {
        int nZoomHeight = 0, nZoomWidth = 0;
        int nPictureBoxWidth = PictureBoxWidth;
        int nPictureBoxHeight = PictureBoxHeight;
        if (AtUpperZoomLimit())
        {
            nZoomHeight = nPictureBoxHeight;
            nZoomWidth = nPictureBoxWidth;
        }
        else
        {
            nZoomHeight = Convert.ToInt32(nPictureBoxHeight * ZoomFactor / GetZoomFactorByIndex(m_nZoomFactorIndex + 1));
            nZoomWidth = Convert.ToInt32(nPictureBoxWidth * ZoomFactor / GetZoomFactorByIndex(m_nZoomFactorIndex + 1));
        }
        r.Left = Convert.ToInt32(Math.Max(0.0, Math.Min((double)(nPictureBoxWidth - nZoomWidth), X - nZoomWidth / 2.0)));
        r.Top = Convert.ToInt32(Math.Max(0.0, Math.Min((double)(nPictureBoxHeight - nZoomHeight), Y - nZoomHeight / 2.0)));
        r.Right = r.Left + nZoomWidth;
        r.Bottom = r.Top + nZoomHeight;
    }

    /// <summary>
    /// Raised when the control's size changes and also called directly after a forced resize;
    /// subscribers of Resize run after Draw.
    /// </summary>
    private void MaskablePictureBox_Resize(object eventSender, EventArgs eventArgs)
    {
        Draw();
        Resize?.Invoke();
    }

    public void Draw()
    {
        // m_bResizing guards against re-entry. Resizing the panels and textures raises SizeChanged
        // and mouse events that would otherwise call Draw again. It is cleared even when a step
        // throws, and textures still locked by a failed step are unlocked.
        if (m_bResizing)
        {
            return;
        }

        m_bResizing = true;
        bool bLocked = false;
        try
        {
            Renderer?.LockAllTexture();
            bLocked = Renderer != null;
            mainPanel.Top = 0;
            mainPanel.Left = 0;
            mainPanel.Width = ClientRectangle.Width;
            mainPanel.Height = ClientRectangle.Height;


            // Fits pnlVideo to the aspect ratio and centers it: a 4:3 ratio in an 800 x 450 client
            // gives 600 x 450 at left 100.
            if (pnlVideoAspectRatio > 0 && ClientRectangle.Height > 0)
            {
                double frameAR = 1.0 * ClientRectangle.Width / ClientRectangle.Height;
                if (pnlVideoAspectRatio > frameAR)
                {
                    pnlVideo.Width = ClientRectangle.Width;
                    pnlVideo.Height = (int)(pnlVideo.Width / pnlVideoAspectRatio);
                }
                else
                {
                    pnlVideo.Height = ClientRectangle.Height;
                    pnlVideo.Width = (int)(pnlVideo.Height * pnlVideoAspectRatio);
                }

                pnlVideo.Left = (ClientRectangle.Width - pnlVideo.Width) / 2;
                pnlVideo.Top = (ClientRectangle.Height - pnlVideo.Height) / 2;
            }
            else
            {
                pnlVideo.Width = ClientRectangle.Width;
                pnlVideo.Height = ClientRectangle.Height;
                pnlVideo.Left = 0;
                pnlVideo.Top = 0;
            }

            UpdateMaskRegion();  //  this need to be done before we use m_dblBlockHeight  
            int boundWidth = m_rtPicVideo.Right - m_rtPicVideo.Left;
            int boundHeight = m_rtPicVideo.Bottom - m_rtPicVideo.Top;
            // Scales the view pane from the old layout width to the new box width: from a bound of
            // 352 to a box of 704 the ratio is 2, so a pane left of 88 becomes 176. Pane height
            // uses the same width-based ratio.
            double ZoomFactorInv = boundWidth != 0 ? PictureBoxWidth / (double)boundWidth : 0.0;
            int nViewPaneWidth = ViewPaneWidth;
            int nViewPaneHeight = ViewPaneHeight;
            m_rtViewPane.Left = boundWidth != 0 ? Convert.ToInt32((double)m_rtViewPane.Left * PictureBoxWidth / boundWidth) : 0;
            m_rtViewPane.Right = Convert.ToInt32(m_rtViewPane.Left + nViewPaneWidth * ZoomFactorInv);
            m_rtViewPane.Top = boundHeight != 0 ? Convert.ToInt32((double)m_rtViewPane.Top * PictureBoxHeight / boundHeight) : 0;
            m_rtViewPane.Bottom = Convert.ToInt32(m_rtViewPane.Top + nViewPaneHeight * ZoomFactorInv);
            // The bound recorded here is the width or height less the panel offset, and becomes
            // the old size for the next resize.
            m_rtPicVideo.Left = pnlVideo.Left; m_rtPicVideo.Top = pnlVideo.Top;
            m_rtPicVideo.Right = PictureBoxWidth - pnlVideo.Left; m_rtPicVideo.Bottom = PictureBoxHeight - pnlVideo.Top;
            if (m_oOSDManager != null)
            {
                m_oOSDManager.ServerLive = m_bServerLive;
            }

            if (Renderer != null)
            {
                // Texture ids may change on resize; -1 means no texture, and such a layer is not
                // cleared.
                VideoLayer = Renderer.ResizeUserTexture(VideoLayer, PictureBoxWidth, PictureBoxHeight);
                if (VideoLayer != -1)
                {
                    Renderer.ClearTexture(VideoLayer);
                }

                MaskLayer = Renderer.ResizeUserTexture(MaskLayer, PictureBoxWidth, PictureBoxHeight);
                if (MaskLayer != -1)
                {
                    //This should match with the Constant defined in motion lib.
                    Renderer.SetColorKey(MaskLayer, ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0x00, 0x00, 0xFF)));
                    Renderer.ClearTexture(MaskLayer);
                }
                // Textures are unlocked before DrawMask, which needs device contexts from the mask
                // layer.
                Renderer.UnlockAllTexture();
                bLocked = false;

                DrawMask();
            }
            // A resize ends any zoom, since the old pane no longer fits; otherwise the host
            // receives the rescaled pane.
            if (this.IsZoomed)
            {
                ResetZoom();
            }
            else
            {
                RaiseZoomEvent();
            }
        }
        catch (Exception)
        {
            // Exceptions are swallowed, but textures locked by this call are unlocked.
            if (bLocked)
            {
                Renderer?.UnlockAllTexture();
            }
        }
        finally
        {
            m_bResizing = false;
        }
    }

    /// <summary>
    /// Zooms by one step around the box center: the preview rectangle is set to the middle half of
    /// the box (88 to 264 across a 352-wide box). Zoom mode is on only for the call, and restoring
    /// the flag rebuilds the factors again.
    /// </summary>
    public void QuickZoom(bool bZoomIn)
    {
        int nPictureBoxWidth = PictureBoxWidth / 2; int nPBW = nPictureBoxWidth / 2;
        int nPictureBoxHeight = PictureBoxHeight / 2; int nPBH = nPictureBoxHeight / 2;
        bool bZoomEnabled = ZoomEnabled;
        ZoomEnabled = true;
        m_rPrevRect.Left = nPictureBoxWidth - nPBW;
        m_rPrevRect.Right = nPictureBoxWidth + nPBW;
        m_rPrevRect.Top = nPictureBoxHeight - nPBH;
        m_rPrevRect.Bottom = nPictureBoxHeight + nPBH;
        ExecuteZoom(bZoomIn);
        ZoomEnabled = bZoomEnabled;
    }

    /// <summary>
    /// Clearing initialized makes InitRenderer rebuild the renderer and layers even if it has run
    /// before.
    /// </summary>
    public void ResetRenderer(eVideoType eVideo, eScreenType eScreen = eScreenType.eNormalScreen,
            bool bAttachToDevice = false)
    {
        VideoType = eVideo;
        initialized = false;
        InitRenderer(eVideo, eScreen, bAttachToDevice);
    }

    /// <summary>
    /// Only the first call after construction or ResetRenderer does any work. Overlay video leaves
    /// every layer id at -1, and no renderer is created.
    /// </summary>
    public void InitRenderer(eVideoType eVideo, eScreenType eScreen, bool bAttachToDevice = false)
    {
        if (!initialized)
        {
            initialized = true;
            m_bInit = true;
            VideoLayer = -1;
            VideoSrcLayer = -1;
            MaskLayer = -1;
            m_eCurScreenType = eScreen;
            if (eVideo != eVideoType.eOverLayVideo)
            {
                try
                {
                    // Releases the previous COM renderer, including the one made in the
                    // constructor, before creating and initializing a new one on pnlVideo's
                    // handle. Exceptions here are swallowed.
                    if (Renderer != null)
                    {
                        Marshal.ReleaseComObject(Renderer);
                        Renderer = null;
                    }
                    Renderer = new ATLDIRECTDRAWRENDERERLib.Renderer();
                    Renderer.Initialize(pnlVideo.Handle.ToInt32(), eVideo == eVideoType.eRGBVideo);
                }
                catch (Exception) { }

                if (Renderer != null)
                {
                    Renderer.AllowGetDC = m_bAllowOSD;
                    // Textures start at 1 x 1; Draw resizes them to the box on the next resize.
                    VideoLayer = Renderer.CreateUserTexture(1, 1, false);

                    if (m_bUseSrcLayer)
                    {
                        VideoSrcLayer = Renderer.CreateUserTexture(88, 60, true);
                    }

                    if (m_bUseMaskLayer)
                    {
                        MaskLayer = Renderer.CreateUserTexture(1, 1, false);
                    }

                    if (MaskLayer != -1)
                    {
                        //This should match with the Constant defined in motion lib.
                        Renderer.SetColorKey(MaskLayer, System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0x00, 0x00, 0xFF)));
                        ClearMaskLayer();
                    }
                }
            }
            // Presenting is allowed again after the layers exist.
            m_bInit = false;
        }
    }

    /// <summary>
    /// OSD text is drawn onto the mask layer at the box size, then the frame is presented.
    /// </summary>
    private void Render()
    {
        if (Renderer != null)
        {
            long MaskHDC = GetDC(MaskLayer);
            if (MaskHDC != 0L)
            {
                m_oOSDManager.RenderAllOsdText(MaskHDC, PictureBoxWidth, PictureBoxHeight, m_nZoomFactorFontSize);
                ReleaseDC(MaskLayer, MaskHDC);
            }
            RefreshPictureBox();
        }
    }

    /// <summary>
    /// Returns 0 when there is no renderer; callers skip their drawing when they get 0.
    /// </summary>
    public long GetDC(int nLayer)
    {
        return Renderer?.GetDC(nLayer) ?? 0;
    }

    public void ReleaseDC(int nLayer, long hDC)
    {
        Renderer?.ReleaseDC(nLayer, hDC);
    }

    private void RefreshPictureBox()
    {
        if (!m_bInit)
        {
            Renderer?.Present();
        }
    }

    public void ClearVideoLayer()
    {
        if (VideoLayer != -1)
        {
            Renderer?.ClearTexture(VideoLayer);
        }
    }

    public void ClearMaskLayer()
    {
        Renderer?.ClearTexture(MaskLayer);
    }

    /// <summary>
    /// A missing renderer also counts as needing a resize.
    /// </summary>
    private bool CheckForRequiredResize()
    {
        return (Renderer == null || Renderer.ResizeRequired);
    }

    private void CheckCoopLevel()
    {

    }

    private void RaiseZoomEvent()
    {
        Zoom?.Invoke(this, new ZoomEventArgs(m_rtViewPane.Left, m_rtViewPane.Top, m_rtViewPane.Right, m_rtViewPane.Bottom));
    }

    /// <summary>
    /// Leaves one unzoomed entry with display value -1, so ZoomFactor is 1 and no zoom OSD is
    /// shown.
    /// </summary>
    private void EmptyZoomFactors()
    {
        m_nZoomFactorIndex = 0;
        m_nNumZoomFactors = 1;
        m_dZoomFactor.Clear();
        m_dZoomFactorDisp.Clear();
        m_dZoomFactor.Add(1.0);
        m_dZoomFactorDisp.Add(-1.0);
    }

    /// <summary>
    /// Rebuilds the zoom lists from the scale at which the video fits the box. A 704 x 480 input in
    /// a 352 x 240 box gives fit scale 0.5; presets from 1.0 onward pass the 0.55 cut, so the
    /// multipliers are 1, 2, 3, 4, 6 and 8 (displays 0.5, 1, 1.5, 2, 3 and 4), stopping after 4.0,
    /// with 6 factors in all.
    /// </summary>
    private void FillZoomFactors()
    {
        int nVideoInputWidth = 0;
        int nVideoInputHeight = 0;
        double nZoom = 0.0;
        double dblVideoInputWidth = 0;
        double dblVideoInputHeight = 0;
        double dblPictureBoxWidth = 0;
        double dblPictureBoxHeight = 0;
        int i, min;
        double nCurrentZoomFactor = ZoomFactor;
        int nPictureBoxWidth = PictureBoxWidth;
        int nPictureBoxHeight = PictureBoxHeight;

        if (Renderer != null)
        {
            nVideoInputWidth = Renderer.VideoInputWidth;
            nVideoInputHeight = Renderer.VideoInputHeight;
            if (nPictureBoxHeight > 0 && nVideoInputHeight > 0)
            {
                dblVideoInputWidth = (double)nVideoInputWidth;
                dblVideoInputHeight = (double)nVideoInputHeight;
                dblPictureBoxWidth = (double)nPictureBoxWidth;
                dblPictureBoxHeight = (double)nPictureBoxHeight;
                nZoom = dblVideoInputWidth / dblVideoInputHeight;
                dblPictureBoxWidth = dblPictureBoxWidth / dblPictureBoxHeight;
                // When the box is wider than the video, the input width is widened to the box's
                // aspect ratio, so the fit scale follows the height that actually limits the
                // picture.
                if (dblPictureBoxWidth > nZoom && nZoom > 0)
                {
                    nVideoInputWidth = Convert.ToInt32(nVideoInputWidth * dblPictureBoxWidth / nZoom);
                }
            }
        }

        if (nVideoInputWidth != 0 && nPictureBoxWidth != 0)
        {
            nZoom = (double)nPictureBoxWidth / (double)nVideoInputWidth;
            for (min = 0; min < m_dZoomFactorEnum.Count; min++)
            {
                // A preset must exceed the fit scale by more than 10% to be kept.
                if (m_dZoomFactorEnum[min] > (nZoom * 1.10))
                {
                    break;
                }
            }
            m_nNumZoomFactors = m_dZoomFactorEnum.Count;
            m_dZoomFactor.Clear(); m_dZoomFactorDisp.Clear();
            m_dZoomFactor.Add(1.0); m_dZoomFactorDisp.Add(nZoom);
            for (i = min; i < m_dZoomFactorEnum.Count; i++)
            {
                m_dZoomFactor.Add(m_dZoomFactorEnum[i] / nZoom);
                m_dZoomFactorDisp.Add(m_dZoomFactorEnum[i]);
                if (i - min >= MIN_ZOOM_FACTORS && m_dZoomFactorEnum[i] == 4.0)
                {
                    i++;
                    break;
                }
            }
            // Stopping at 4.0 increments i past it, so in both exit paths the count equals the
            // list length: 1 plus the presets added.
            m_nNumZoomFactors = i - min;
            m_nNumZoomFactors++;
            m_nZoomFactorIndex = 0;
            // Keeps the user's zoom level across rebuilds by choosing the largest factor not above
            // the previous one.
            for (i = 0; i < m_dZoomFactor.Count; i++)
            {
                if (m_dZoomFactor[i] > nCurrentZoomFactor)
                {
                    break;
                }
                m_nZoomFactorIndex = i;
            }
        }
        else
        {
            EmptyZoomFactors();
        }
    }

    /// <summary>
    /// Only an index equal to the list count is rejected; callers then use 1.0.
    /// </summary>
    private bool CheckZoomFactor(int nZoomIndex) => (!(nZoomIndex == m_dZoomFactor.Count));

    private double GetZoomFactorByIndex(int nZoomIndex)
    {
        return (CheckZoomFactor(nZoomIndex)) ? m_dZoomFactor[nZoomIndex] : 1d;
    }

    /// <summary>
    /// Reports a change in the video input size once and caches the new size; with no renderer the
    /// panel size is used.
    /// </summary>
    private bool InputDimensionsChanged()
    {
        int nVideoWidth, nVideoHeight;
        if (Renderer == null)
        {
            nVideoWidth = pnlVideo.ClientRectangle.Width;
            nVideoHeight = pnlVideo.ClientRectangle.Height;
        }
        else
        {
            nVideoWidth = Renderer.VideoInputWidth;
            nVideoHeight = Renderer.VideoInputHeight;
        }
        if (m_nVideoInputWidth != nVideoWidth || m_nVideoInputHeight != nVideoHeight)
        {
            m_nVideoInputWidth = nVideoWidth;
            m_nVideoInputHeight = nVideoHeight;
            return true;
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// Places the motion grid over the part of pnlVideo that the video fills. With a 640 x 360
    /// panel and a 704 x 480 input, the video ratio of about 1.47 is narrower than 1.78, so the
    /// region is 528 x 360 with a left offset of 56, giving blocks of 24 x 24 for 22 x 15 cells.
    /// </summary>
    private void UpdateMaskRegion()
    {
        //reset back all translation done while zooming
        m_dMaskOffsetX = 0.0;
        m_dMaskOffsetY = 0.0;
        int nWidth = m_nVideoInputWidth;
        int nHeight = m_nVideoInputHeight;
        m_dMaskRegionWidth = pnlVideo.ClientRectangle.Width;
        m_dMaskRegionHeight = pnlVideo.ClientRectangle.Height;
        if (nWidth > 0 && m_dMaskRegionHeight > 0)
        {
            // For these input widths the height is changed before the ratio is taken: widths 720,
            // 704 and 960 use 480 in place of 240, 288 or 576, and width 352 uses 240 in place of
            // 288 or 576.
            switch (nWidth)
            {
                case 720:
                case 704:
                case 960:
                    switch (nHeight)
                    {
                        case 240:
                        case 288:
                            nHeight = 480;
                            break;
                        case 576:
                            nHeight = 480;
                            break;
                    }
                    break;
                case 352:
                    switch (nHeight)
                    {
                        case 288:
                        case 576:
                            nHeight = 240;
                            break;

                    }
                    break;
            }

            double dblInputAspectRatio = (1.0 * nWidth / nHeight);
            double blPicBoxAspectRatio = m_dMaskRegionWidth / m_dMaskRegionHeight;
            if (dblInputAspectRatio > blPicBoxAspectRatio)
            {
                m_dMaskRegionHeight = m_dMaskRegionWidth / dblInputAspectRatio;
                m_dMaskOffsetY = (pnlVideo.ClientRectangle.Height - m_dMaskRegionHeight) / 2.0;
            }
            else if (dblInputAspectRatio < blPicBoxAspectRatio)
            {
                m_dMaskRegionWidth = m_dMaskRegionHeight * dblInputAspectRatio;
                m_dMaskOffsetX = (pnlVideo.ClientRectangle.Width - m_dMaskRegionWidth) / 2.0;
            }
        }
        // Without a video size the region is the whole panel with no offset.
        m_dBlockWidth = m_dMaskRegionWidth / m_nGridCols;
        m_dBlockHeight = m_dMaskRegionHeight / m_nGridRows;
    }

    public void ShowZoomRate(double nZoomRate)
    {
        // Rates within 0.00001 of the last one are ignored. A positive rate shows the preset or
        // zoom label text; any other rate removes the zoom OSD entry if the OSD manager reports
        // one (a non-zero index).
        if (Math.Abs(m_DigitalZoomFactor - nZoomRate) < 0.00001) return;
        m_DigitalZoomFactor = nZoomRate;

        ClearMaskLayer();
        if (nZoomRate > 0.0)
        {
            var text = DigitalPresetMode ? DigitalPresetOSDText: DigitalZoomOSDText;
            m_oOSDManager.AddOsdText(OSDText.eOsdTextType.eZoomFactorOSD, text, OSDText.ePosition.eTopRight,
                m_ptExtraOSDZoomPadding.X, m_ptExtraOSDZoomPadding.Y);
        }
        else
        {
            int zoomOsdIndex = m_oOSDManager.CollectionHasZoomOsdText();
            if (zoomOsdIndex != 0)
            {
                m_oOSDManager.ClearOsdText(zoomOsdIndex);
            }
        }
        Render();
    }

    /// <summary>
    /// Letterboxes the video inside the whole control: a 704 x 480 input in an 800 x 450 control
    /// gives 660 x 450 at x 70. With no renderer or a zero height it returns an empty rectangle.
    /// </summary>
    private Rectangle GetVideoRect()
    {
        if (Renderer != null && Renderer.VideoInputHeight > 0 && this.Height > 0)
        {
            double VideoAR = (double)Renderer.VideoInputWidth / (double)Renderer.VideoInputHeight;
            double frameAR = (double)this.Width / (double)this.Height;
            Point locVideo = Point.Empty;
            Size szVideo = Size.Empty;

            if (frameAR > VideoAR)
            {
                szVideo.Height = this.Height;
                szVideo.Width = (int)(this.Height * VideoAR);
                locVideo.Y = 0;
                locVideo.X = (this.Width - szVideo.Width) / 2;
            }
            else
            {
                szVideo.Width = this.Width;
                szVideo.Height = (int)(this.Width / VideoAR);
                locVideo.X = 0;
                locVideo.Y = (this.Height - szVideo.Height) / 2;
            }

            return new Rectangle(locVideo, szVideo);
        }
        return new Rectangle(0, 0, 0, 0);

    }

    private void RefreshRect()
    {
        if (!m_bRelativeMove)
        {
            return;
        }
        ClearMaskLayer();
        long hDCMask = GetDC(MaskLayer);
        if (hDCMask != 0)
        {
            // Adding 1 makes the size include both corners, so a click without dragging still
            // draws a 1 x 1 rectangle.
            DrawRect(hDCMask, ptPtzRect1.X, ptPtzRect1.Y, ptPtzRect2.X - ptPtzRect1.X + 1, ptPtzRect2.Y - ptPtzRect1.Y + 1);
            ReleaseDC(MaskLayer, hDCMask);
            RefreshPictureBox();
        }
    }

    /// <summary>
    /// Negative destinations are ignored. Otherwise pan and tilt are updated first, then the mask
    /// layer is rebuilt with just the line and OSD text and presented.
    /// </summary>
    private void Refreshline(double nCenterX, double nCenterY, double nDstX, double nDstY)
    {
        if (nDstX >= 0 && nDstY >= 0)
        {
            UpdatePanTilt(nCenterX, nCenterY, nDstX, nDstY);
            ClearMaskLayer();
            long hDCmAsk = GetDC(MaskLayer);
            if (hDCmAsk != 0)
            {
                DrawLine(hDCmAsk, nCenterX, nCenterY, nDstX, nDstY);
                m_oOSDManager.RenderAllOsdText(hDCmAsk, PictureBoxWidth, PictureBoxHeight, m_nZoomFactorFontSize);
                ReleaseDC(MaskLayer, hDCmAsk);
                RefreshPictureBox();
            }
        }
    }

    private void DrawRect(long hDC, int xSrc, int ySrc, int width, int height)
    {
        // Draws only the outline in a 3-pixel green pen by selecting the null brush; the previous
        // pen and brush are selected back and the created pen is deleted.
        long hPen = vigil.SGW_CreatePen(vigil.PS_SOLID, 3, ColorTranslator.ToOle(System.Drawing.Color.FromArgb(50, 205, 50)));
        long hPen0 = vigil.SGW_SelectPen(hDC, hPen);
        long hBrush0 = vigil.SGW_SelectBrush(hDC, vigil.SGW_GetStockBrush(vigil.NULL_BRUSH));
        vigil.SGW_Rectangle(hDC, xSrc, ySrc, xSrc + width, ySrc + height);
        vigil.SGW_SelectPen(hDC, hPen0);
        vigil.SGW_DeletePen(hPen);
        vigil.SGW_SelectBrush(hDC, hBrush0);
    }

    private void DrawLine(long hDC, double xSrc, double ySrc, double xDst, double yDst)
    {
        int xDstNew = 0, yDstNew = 0;
        int nLeft = 0, nTop = 0;
        int nVideoWinWidthPer, nVideoInputWidthPer;

        long hPen = 0, hPen0 = 0;

        hPen = vigil.SGW_CreatePen(vigil.PS_SOLID, 3, ColorTranslator.ToOle(System.Drawing.Color.FromArgb(240, 240, 240)));
        hPen0 = vigil.SGW_SelectPen(hDC, hPen);
        // In quad mode the line starts at the center of the displayed video's quadrant that holds
        // the destination. nLeft and nTop are a quarter of the panel space not covered by the
        // video, which moves the point from the panel quadrant center to the video quadrant
        // center.
        if (m_bShowQuadPTZLine)
        {
            nVideoWinWidthPer = pnlVideo.Width * 100 / pnlVideo.Height;
            nVideoInputWidthPer = Renderer.VideoInputWidth * 100 / Renderer.VideoInputHeight;
            if (nVideoWinWidthPer > nVideoInputWidthPer)
            {
                nLeft = (pnlVideo.Width - pnlVideo.Height * nVideoInputWidthPer / 100) / 4;
                nTop = 0;
            }
            else if (nVideoWinWidthPer < nVideoInputWidthPer)
            {
                nLeft = 0;
                nTop = (pnlVideo.Height - pnlVideo.Width * 100 / nVideoInputWidthPer) / 4;
            }
            else
            {
                nLeft = 0;
                nTop = 0;
            }
            if (xDst <= xSrc && yDst <= ySrc)
            {
                xDstNew = Convert.ToInt32(xSrc / 2.0 + nLeft);
                yDstNew = Convert.ToInt32(ySrc / 2.0 + nTop);
            }
            else if (xDst > xSrc && yDst <= ySrc)
            {
                xDstNew = Convert.ToInt32((xSrc * 6.0 / 4.0) - nLeft);
                yDstNew = Convert.ToInt32(ySrc / 2.0 + nTop);
            }
            else if (xDst <= xSrc && yDst > ySrc)
            {
                xDstNew = Convert.ToInt32(xSrc / 2.0 + nLeft);
                yDstNew = Convert.ToInt32((ySrc * 6.0 / 4.0) - nTop);
            }
            else if (xDst > xSrc && yDst > ySrc)
            {
                xDstNew = Convert.ToInt32((xSrc * 6.0 / 4.0) - nLeft);
                yDstNew = Convert.ToInt32((ySrc * 6.0 / 4.0) - nTop);
            }
        }
        else
        {
            xDstNew = Convert.ToInt32(xSrc);
            yDstNew = Convert.ToInt32(ySrc);
        }
        POINT point = new POINT() { X = 0, Y = 0 };
        vigil.SGW_MoveToEx(hDC, xDstNew, yDstNew, ref point);
        vigil.SGW_LineTo(hDC, Convert.ToInt32(xDst), Convert.ToInt32(yDst));

        vigil.SGW_SelectPen(hDC, hPen0);
        vigil.SGW_DeletePen(hPen);
        // The same line is drawn again in a 1-pixel black pen over the 3-pixel light one.
        hPen = vigil.SGW_CreatePen(vigil.PS_SOLID, 1, ColorTranslator.ToOle(System.Drawing.Color.Black));
        hPen0 = vigil.SGW_SelectPen(hDC, hPen);
        vigil.SGW_MoveToEx(hDC, xDstNew, yDstNew, ref point);
        vigil.SGW_LineTo(hDC, Convert.ToInt32(xDst), Convert.ToInt32(yDst));
        vigil.SGW_SelectPen(hDC, hPen0);
        vigil.SGW_DeletePen(hPen);
    }

    /// <summary>
    /// Computes pan and tilt as the destination minus the line's start point, using the same
    /// quadrant rules as DrawLine, and in quad mode records the quadrant as the view. With a 640 x
    /// 480 panel matching the video and a click at (500, 100), the start is (480, 120), view 2, pan
    /// 20 and tilt -20.
    /// </summary>
    private void UpdatePanTilt(double xSrc, double ySrc, double xDst, double yDst)
    {
        int xDstNew = 0, yDstNew = 0;
        int nLeft = 0, nTop = 0;
        int nVideoWinWidthPer, nVideoInputWidthPer;

        if (m_bShowQuadPTZLine)
        {
            // Ratios are integer percentages, so 640 x 480 gives 133; equal percentages leave both
            // offsets at 0.
            nVideoWinWidthPer = pnlVideo.Width * 100 / pnlVideo.Height;
            nVideoInputWidthPer = Renderer.VideoInputWidth * 100 / Renderer.VideoInputHeight;
            if (nVideoWinWidthPer > nVideoInputWidthPer)
            {
                nLeft = (pnlVideo.Width - pnlVideo.Height * nVideoInputWidthPer / 100) / 4;
                nTop = 0;
            }
            else if (nVideoWinWidthPer < nVideoInputWidthPer)
            {
                nLeft = 0;
                nTop = (pnlVideo.Height - pnlVideo.Width * 100 / nVideoInputWidthPer) / 4;
            }
            else
            {
                nLeft = 0;
                nTop = 0;
            }
            if (xDst <= xSrc && yDst <= ySrc)
            {
                xDstNew = Convert.ToInt32(xSrc / 2.0 + nLeft);
                yDstNew = Convert.ToInt32(ySrc / 2.0 + nTop);
                m_nViewIndex1234 = 1;
            }
            else if (xDst > xSrc && yDst <= ySrc)
            {
                xDstNew = Convert.ToInt32((xSrc * 6.0 / 4.0) - nLeft);
                yDstNew = Convert.ToInt32(ySrc / 2.0 + nTop);
                m_nViewIndex1234 = m_nViewIndex234 = 2;
            }
            else if (xDst <= xSrc && yDst > ySrc)
            {
                xDstNew = Convert.ToInt32(xSrc / 2.0 + nLeft);
                yDstNew = Convert.ToInt32((ySrc * 6.0 / 4.0) - nTop);
                m_nViewIndex1234 = m_nViewIndex234 = 3;
            }
            else if (xDst > xSrc && yDst > ySrc)
            {
                xDstNew = Convert.ToInt32((xSrc * 6.0 / 4.0) - nLeft);
                yDstNew = Convert.ToInt32((ySrc * 6.0 / 4.0) - nTop);
                m_nViewIndex1234 = m_nViewIndex234 = 4;
            }
        }
        else
        {
            xDstNew = Convert.ToInt32(xSrc);
            yDstNew = Convert.ToInt32(ySrc);
        }

        m_pan = Convert.ToInt32(xDst) - xDstNew;
        m_tilt = Convert.ToInt32(yDst) - yDstNew;
    }


    /// <summary>
    /// Sets the layer and control flags used for playback
    /// </summary>
    public void SetPlaybackDefaultLayersProperties()
    {
        //IMPORTANT Playback should have overlay to true
        ForceMaskLayer = false;

        // Enables the source and mask layers and OSD before InitRenderer creates textures, since
        // InitRenderer reads these flags.
        UseMaskLayer = true;
        UseSrcLayer = true;
        AllowOSD = true;

        ShowPTZLine = true;
        PanoramaCtrl = true;

        DigitalPresetMode = false;
        DigitalCtrl = false;
        VideoType = eVideoType.eOverLayVideo;

    }

    /// <summary>
    /// DrawMask raises this with null event args before it clears the mask layer.
    /// </summary>
    public event PaintHandler? Paint;

    public event RightClickHandler? RightClick;

    public event ShiftLeftClickHandler? ShiftLeftClick;

    public event DblClickHandler? DblClick;

    public event ClickHandler? Click;

    /// <summary>
    /// Carries the edges of m_rtViewPane after each zoom step, reset or resize.
    /// </summary>
    public event ZoomHandler? Zoom;

    public event Action? Resize;

    public event OLEDragDropHandler? OLEDragDrop;

    public event OLEDragOverHandler? OLEDragOver;

    /// <summary>
    /// Positions are in pixels, or in panel percentages when PanoramaCtrl is set.
    /// </summary>
    public event MouseDownHandler? MouseDown;

    public event MouseEventHandler? MouseMove;

    public event MouseEventHandler? MouseWheel;

    public event MouseEventHandler? MouseUp;

    public event AppGotFocusHandler? AppGotFocus;

    public event AppLostFocusHandler? AppLostFocus;

    public event MouseLeaveHandler? MouseLeave;

    public event MouseEnterHandler? MouseEnter;


    public delegate void ClickHandler(Object? Sender, EventArgs e);

    public delegate void DblClickHandler(Object? Sender, EventArgs e);

    public delegate void MouseDownHandler(Object? Sender, MouseDownEventArgs e);

    public delegate void MouseEnterHandler(Object? Sender, EventArgs e);

    public delegate void MouseLeaveHandler(Object? Sender, EventArgs e);

    public delegate void OLEDragDropHandler(Object? Sender, OLEDragDropEventArgs e);

    public delegate void OLEDragOverHandler(Object? Sender, OLEDragOverEventArgs e);

    public delegate void PaintHandler(Object? Sender, PaintEventArgs e);

    public delegate void RightClickHandler(Object? Sender, RightClickEventArgs e);

    public delegate void ShiftLeftClickHandler(Object? Sender, EventArgs e);

    public delegate void ZoomHandler(object? Sender, ZoomEventArgs e);

    public delegate void AppGotFocusHandler(Object? Sender, EventArgs e);

    public delegate void AppLostFocusHandler(Object? Sender, EventArgs e);

    #region Windows Form Designer generated code
    /// <summary>
    /// Releases the COM renderer if Dispose did not already do so.
    /// </summary>
    ~MaskablePictureBox()
    {
        if (Renderer is not null)
        {
            Marshal.ReleaseComObject(Renderer);
            Renderer = null;
        }
    }

    //UserControl overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        // Only an explicit Dispose releases the components and the renderer; finalization is left
        // to the destructor.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
            if (Renderer != null)
            {
                Marshal.ReleaseComObject(Renderer);
                Renderer = null;
            }
        }
        base.Dispose(disposing);
    }

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private System.Windows.Forms.Panel? mainPanel;
    private PassThroughPanel? pnlVideo;
    private System.Windows.Forms.Timer? tmrCheckForeground;
    private System.Windows.Forms.Timer? tmrLostFocusKludge;
    private System.ComponentModel.IContainer? components = null!;

    /// <summary>
    /// Mouse, click and wheel events are wired to mainPanel, while pnlVideo only forwards Paint so
    /// the renderer is presented again. The foreground timer starts enabled; the lost-focus timer
    /// starts disabled until the form is deactivated.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tmrCheckForeground = new System.Windows.Forms.Timer(this.components);
        this.tmrLostFocusKludge = new System.Windows.Forms.Timer(this.components);
        this.mainPanel = new System.Windows.Forms.Panel();
        this.pnlVideo = new PassThroughPanel();
        this.mainPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // tmrCheckForeground
        // 
        tmrCheckForeground.Enabled = true;
        tmrCheckForeground.Interval = 1000;
        tmrCheckForeground.Tick += new System.EventHandler(tmrCheckForeground_Tick);
        //
        // tmrLostFocusKludge
        //
        tmrLostFocusKludge.Interval = 1000;
        tmrLostFocusKludge.Tick += new System.EventHandler(tmrLostFocusKludge_Tick);
        //
        // mainPanel
        // 
        mainPanel.Controls.Add(pnlVideo);
        mainPanel.Location = new System.Drawing.Point(0, 0);
        mainPanel.Name = "mainPanel";
        mainPanel.Size = new System.Drawing.Size(150, 137);
        mainPanel.TabIndex = 0;
        mainPanel.Click += new System.EventHandler(this.picVideo_Click);
        mainPanel.DoubleClick += new System.EventHandler(this.picVideo_DoubleClick);
        mainPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picVideo_MouseDown);
        mainPanel.MouseEnter += new System.EventHandler(this.picVideo_MouseEnter);
        mainPanel.MouseLeave += new System.EventHandler(this.picVideo_MouseLeave);
        mainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picVideo_MouseMove);
        mainPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picVideo_MouseUp);
        mainPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.picVideo_MouseWheel);
        //
        // pnlVideo
        // 
        // pnlVideo has to be passthrough to allow picturevideobox_mousewheel to trigger mainpanel_mouseent.
        pnlVideo.Location = new System.Drawing.Point(0, 0);
        pnlVideo.Name = "pnlVideo";
        pnlVideo.Size = new System.Drawing.Size(64, 72);
        pnlVideo.TabIndex = 1;
        pnlVideo.Paint += new System.Windows.Forms.PaintEventHandler(this.picVideo_Paint);
        //
        // MaskablePictureBox
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(mainPanel);
        this.Name = "MaskablePictureBox";
        this.SizeChanged += new System.EventHandler(this.MaskablePictureBox_Resize);
        mainPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion
}
