/*
 * Hosts an interactive map: a background image with rectangular hotspots drawn on SpotsCanvas.
 * Hotspots are edited with the mouse in design mode, and clicked or followed as links in run mode.
 * ReadFromFile and WriteToFile wrap Deserialize and Serialize, which share one binary layout: a
 * size prefix, a versioned header, the image bytes, then each hotspot's own record. Mouse handlers
 * feed HitTest, which updates the pressed and hovering hotspot fields and reports whether anything
 * changed, so the caller can call Repaint to rebuild the canvas children. Link hotspots load other
 * map files through Hyperlink, which records visits in a bounded back/forward history. SetDirty
 * marks unsaved edits, except while a load is in progress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Vigil.PInvoke;
using Vigil.General;

namespace BriraZo.NET
{
    public partial class Sitemap : UserControl
    {

        #region variables

        #region private
        private const int BUF_SIZE = 32768; // buffer length
        /// <summary>
        /// Clear resets m_nVersion to this and Serialize always stamps it. Deserialize reads the
        /// border-color block only for files stamped 2 or higher, and the top-level flag only for 3
        /// or higher.
        /// </summary>
        private const int CURRENT_VERSION = 3; // Latest file VER stamp
        private const int DEFAULT_HISTORY_SIZE = 10; // default history list size
        /// <summary>
        /// Pixels the pointer must travel on either axis before a design-time drag starts moving a
        /// hotspot. SiteMap_MouseDown sets m_nMouseMoveThreshold to it, and the first real move
        /// drops that to 0.
        /// </summary>
        private const int INITIAL_MOUSE_MOVE_THRESHOLD = 4; // default mouse move threshold

        /// <summary>
        /// Clear sets this to CURRENT_VERSION before each load, so the first header block is always
        /// read. After that, the file's own stamp decides which later blocks are read.
        /// </summary>
        private int m_nVersion; // Stamp on the file
        /// <summary>
        /// Byte count of the embedded image. Deserialize reads exactly this many bytes for the
        /// background, and EnumerateTopLevelMaps treats zero as a map without an image.
        /// </summary>
        private int m_nImageSize; // WMF buffer size
        private string m_sImageFileName = string.Empty; // image file name
        private string m_sMapFileName = string.Empty; // Map file name
        /// <summary>
        /// Image bytes kept from the last loaded map, so Serialize can write them back when no
        /// separate image file has been chosen.
        /// </summary>
        private byte[] m_abImage; // image bytes read from the map file

        private bool m_bIsTopLevel; // saved in the sitemap
        /// <summary>
        /// Clear, ClearHotSpots and Deserialize replace this with a fresh list. Each of them also
        /// sets alarmAlerts to null, so Repaint rebuilds the alarm overlays for the new set.
        /// </summary>
        private List<CHotSpot> m_colHotSpots; //collection of hotspots
        /// <summary>
        /// Alarm overlays that Repaint builds lazily for sensor and digital-input hotspots; null
        /// means the cache must be rebuilt.
        /// </summary>
        private List<AlarmAlert> alarmAlerts;
        private Image m_oMemPic = new Image(); // image placeholder;
        /// <summary>
        /// Visited map paths, oldest first; AddToHistory trims it to HistorySize entries.
        /// </summary>
        private List<string> m_colHistoryList; // History list 
        /// <summary>
        /// One-based position of the current map, so the current path is
        /// m_colHistoryList[m_nHistoryIndex - 1] and 0 means nothing has been visited. For example,
        /// with three entries and index 3 the third entry is current and CanGoForward is false.
        /// </summary>
        private int m_nHistoryIndex;
        /// <summary>
        /// Set by GoBack, GoForward and EnumerateTopLevelMaps around their ReadFromFile calls;
        /// while it is set, AddToHistory leaves the list and index untouched.
        /// </summary>
        private bool m_bLoadingFromHistory;
        /// <summary>
        /// Maximum history length, stored as a double and clamped to at least 0 by HistorySize.
        /// </summary>
        private double m_nHistorySize;

        private string m_sDescription = string.Empty;

        /// <summary>
        /// When true, releasing the pointer over a link hotspot at run time loads its SiteMapLink
        /// map instead of raising HotSpotClick.
        /// </summary>
        private bool m_bAutoLink; // Automatically hyperlink to lower layer of sitemaps.
        private string m_sCurrentDirectory = string.Empty;

        // Grid
         private double m_nGridSize;

        // Design time/Run time
         private bool m_bRunTime;

        // Dirty bit
         private bool m_bDirty;

        // Icons
         private CHotSpot.EnumHAlignConstants m_eIconHAlign;
         private CHotSpot.EnumVAlignConstants m_eIconVAlign;
         /// <summary>
         /// Icon key copied into each hotspot drawn in design mode. Pressing an existing hotspot
         /// copies that hotspot's key back here.
         /// </summary>
         private string m_sIconKey = string.Empty;
         private Dictionary<string, string> ilsStockIcons24 = new Dictionary<string, string>();

        // for mouse down events
         private CHotSpot m_hsPressed;
         /// <summary>
         /// The hotspot under the pointer after the last HitTest; Repaint draws it last so it sits
         /// above the others. The field above holds the pressed or selected hotspot, which
         /// SiteMap_MouseMove drags and resizes.
         /// </summary>
         private CHotSpot m_hsHovering;

        // Pen colors (indexes)
         private int m_hPenSelected;
         /// <summary>
         /// Pen indexes returned by GetBorderPen. The selected and design pens apply in design
         /// mode; the hover, pressed and border pens apply at run time.
         /// </summary>
         private int m_hPenDesign;

        // Hover
         private int m_hPenHover;
         private int m_nHoverBorderWidth;
         private Color m_clrHoverBorder;

        // Pressed
         private int m_hPenPressed;
         private int m_nPressedBorderWidth;
         private Color m_clrPressedBorder;

        // Border
         private int m_hPenBorder;
         private int m_nBorderWidth;
         private Color m_clrBorder;

         /// <summary>
         /// HSAlarmLargeBorderColor and HSNewAlarmSmallBorderColor both read and write this one
         /// field.
         /// </summary>
         private Color m_clrNewAlarmBorder;
         private Color m_clrAckedAlarmBorder;
         /// <summary>
         /// Blink phase, flipped on each tick of tmrHotSpotDispAlarm.
         /// </summary>
         private bool m_bDispAlarmSmallCircle;
         private System.Windows.Threading.DispatcherTimer tmrHotSpotDispAlarm;
         private EnumSitemapAlarmSize m_eSiteAlarmSize;

        // image stretching
         private bool m_bStretchImage;

        // Zoom origional image ascpet ratio
         private double m_nScaleFactorX;
         /// <summary>
         /// Ratio of displayed to stored coordinates. SiteMap_MouseUp divides by these to get a
         /// hotspot's unscaled position, and Clear and Deserialize set both to 1.
         /// </summary>
         private double m_nScaleFactorY;
         private float m_nPixelWidth;
         private float m_nPixelHeight;

        // zero height and width forces original image
         public double ImageWidth;
         /// <summary>
         /// Pixel size of the background decoded from a map file; OriginalAspectRatio is computed
         /// from these.
         /// </summary>
         public double ImageHeight;

        // active mouse down on runtime map
         private double m_nMouseDownX;
         private double m_nMouseDownY;
         /// <summary>
         /// INITIAL_MOUSE_MOVE_THRESHOLD after a press, and 0 once a move drag has started.
         /// </summary>
         private float m_nMouseMoveThreshold;

        // active mouse down on designtime map
         private CHotSpot.EnumAnchorConstants m_nMouseDownAnchor;

        // Loading file flag
         private bool m_bLoading;

        // Map file is loaded
         private bool m_bMapLoaded;
        #endregion

        #endregion

        public Sitemap()
        {
            InitializeComponent();
            // InitProperties runs first, and its color setters call SetDirty.
            // UserControl_Initialize then ends in Clear, which resets the dirty flag and creates
            // the hotspot list, so a new control starts clean.
            InitProperties();
            UserControl_Initialize();
        }

        #region Public Class Events
        // Raised when notification that a hotspot was clicked on the map.
        public event EventHandler<HotSpotClickEventArgs> HotSpotClick;

        // Raised when the map is loaded from a file.
        public event EventHandler MapLoaded;
        #endregion

        #region Public Interface
        public string Description
        {
            get { return m_sDescription; }
            set
            {
                // Assigning the same text leaves the dirty flag untouched.
                if (m_sDescription != value)
                {
                    SetDirty();
                    m_sDescription = value;
                }
            }
        }

        public bool Dirty
        {
            get { return m_bDirty; }
            set { m_bDirty = value; }
        }

        public bool HasImage
        {
            // True whenever m_oMemPic is set; Clear sets it to null.
            get { return m_oMemPic != null; }
        }

        public int GridSize
        {
            get { return Convert.ToInt32(m_nGridSize); ; }
            // Values below 1 are raised to 1, so SnapToGrid never receives 0 or a negative size;
            // setting -5, for example, stores 1.
            set { m_nGridSize = Convert.ToDouble(Math.Max(1, value)); }
        }

        public string FileName
        {
            get { return m_sMapFileName; }
        }

        public bool RunTime
        {
            get { return m_bRunTime; }
            set
            {
                // Switching mode redraws at once, because each HotSpot control is built with the
                // current mode.
                m_bRunTime = value;
                Repaint(false);
            }
        }

        public int HSHoverBorderWidth
        {
            get { return m_nHoverBorderWidth; }
            set { m_nHoverBorderWidth = value; }
        }

        /// <summary>
        /// Color changes mark the map dirty because Serialize stores the three border colors. The
        /// widths are not stored, so their setters do not.
        /// </summary>
        public Color HSHoverBorderColor
        {
            get { return m_clrHoverBorder; }
            set { m_clrHoverBorder = value; SetDirty(); }
        }

        public int HSPressedBorderWidth
        {
            get { return m_nPressedBorderWidth; }
            set { m_nPressedBorderWidth = value; }
        }

        public Color HSPressedBorderColor
        {
            get { return m_clrPressedBorder; }
            set { m_clrPressedBorder = value; SetDirty(); }
        }
        public int HSBorderWidth
        {
            get { return m_nBorderWidth; }
            set { m_nBorderWidth = value; }
        }

        public Color HSBorderColor
        {
            get { return m_clrBorder; }
            set { m_clrBorder = value; SetDirty(); }
        }

        public CHotSpot.EnumVAlignConstants IconVAlign
        {
            get { return m_eIconVAlign; }
            set
            {
                // The value is kept for hotspots drawn later and is also applied to the selected
                // hotspot. The map is redrawn and marked dirty only if that hotspot's value
                // differs.
                m_eIconVAlign = value;
                if (m_hsPressed != null)
                {
                    if (m_hsPressed.IconVAlign != value)
                    {
                        SetDirty();
                        m_hsPressed.IconVAlign = value;
                        Repaint(false);
                    }
                }
            }
        }

        public CHotSpot.EnumHAlignConstants IconHAlign
        {
            get { return m_eIconHAlign; }
            set
            {
                // Same pattern as IconVAlign, for the horizontal alignment.
                m_eIconHAlign = value;
                if (m_hsPressed != null)
                {
                    if (m_hsPressed.IconHAlign != value)
                    {
                        SetDirty();
                        m_hsPressed.IconHAlign = value;
                        Repaint(false);
                    }
                }
            }
        }

        public string IconKey
        {
            get { return m_sIconKey; }
            set
            {
                // Same pattern as IconVAlign, for the icon key.
                m_sIconKey = value;
                if (m_hsPressed != null)
                {
                    if (m_hsPressed.IconKey != value)
                    {
                        SetDirty();
                        m_hsPressed.IconKey = value;
                        Repaint(false);
                    }
                }
            }
        }

        public double OriginalAspectRatio
        {
            // Width over height of the decoded background; an 800 by 600 image gives 1.333. Before
            // any image is decoded both values are 0, and the double division gives NaN.
            get { return ImageWidth / ImageHeight; }
        }

        public bool StretchImage
        {
            get { return m_bStretchImage; }
            set
            {
                if (m_bStretchImage != value)
                {
                    m_bStretchImage = value;
                }
            }
        }

        /// <seealso cref="CHotSpot"/>
        public List<CHotSpot> HotSpots
        {
            // Returns the list itself rather than a copy. The reference changes whenever Clear,
            // ClearHotSpots or Deserialize replaces it.
            get { return m_colHotSpots; }

        }

        public bool IsTopLevel
        {
            get { return m_bIsTopLevel; }
            set
            {
                if (m_bIsTopLevel != value)
                {
                    m_bIsTopLevel = value;
                    SetDirty();
                }
            }
        }

        public bool CanGoBack
        {
            // The current map sits at m_nHistoryIndex - 1, so going back needs an index of 2 or
            // more. At index 1 the current map is already the first entry.
            get { return (m_nHistoryIndex > 1); }
        }

        public bool CanGoForward
        {
            // True while entries remain after the current one, such as index 2 in a list of 3.
            get { return (m_nHistoryIndex < m_colHistoryList.Count); }
        }

        public string CurrentDirectory
        {
            get { return m_sCurrentDirectory; }
            set
            {
                // Changes the process working directory, then stores the resolved path with a
                // trailing slash. Hyperlink and ReadFromFile can then append file names directly.
                System.IO.Directory.SetCurrentDirectory(value);
                m_sCurrentDirectory = System.IO.Directory.GetCurrentDirectory() + @"/";
            }
        }

        public bool AutoLink
        {
            get { return m_bAutoLink; }
            set { m_bAutoLink = value; }
        }

        public int HistorySize
        {
            get { return Convert.ToInt32(m_nHistorySize); }
            // Negative sizes are stored as 0; AddToHistory still keeps the newest entry in that
            // case.
            set { m_nHistorySize = Convert.ToDouble(Math.Max(0, value)); }
        }

        #region Public Methods


        /// <summary>
        /// Set by a successful Deserialize and reset by Clear.
        /// </summary>
        public bool MapLoaded_Renamed
        {
            get { return m_bMapLoaded; }
        }


        public void SetHotspotalarmstatus(CHotSpot hs, CHotSpot.EnumHotSpotAlarmStatus value)
        {
            // Hotspots are matched by IsSameHotSpot, not by reference. Every hotspot with the same
            // type, host, port and camera gets the status.
            foreach (CHotSpot item in m_colHotSpots)
            {
                if (IsSameHotSpot(hs, item))
                {
                    if (item.DispAlarmStatus != value)
                    {
                        item.DispAlarmStatus = value;
                        // Only a new alarm forces an immediate redraw; other status changes appear
                        // on the next timer repaint.
                        if (value == CHotSpot.EnumHotSpotAlarmStatus.zenlelixNewAlarm)
                        {
                            Repaint(false);
                        }
                    }
                }
            }
            // The map is marked dirty even when no hotspot matched or the status was already set.
            SetDirty();
        }

        public Color HSAlarmLargeBorderColor
        {
            get { return m_clrNewAlarmBorder; }
            // Writes the same field as HSNewAlarmSmallBorderColor.
            set { m_clrNewAlarmBorder = value; }
        }


        public Color HSNewAlarmSmallBorderColor
        {
            get { return m_clrNewAlarmBorder; }
            set { m_clrNewAlarmBorder = value; }
        }

        public Color HSAckedAlarmBorderColor
        {
            get { return m_clrAckedAlarmBorder; }
            set { m_clrAckedAlarmBorder = value; }
        }

        public EnumSitemapAlarmSize SiteAlarmRadiusSize
        {
            get { return m_eSiteAlarmSize; }
            set { m_eSiteAlarmSize = value; }
        }

        /// <summary>
        /// Values held by SiteAlarmRadiusSize; UserControl_Initialize selects Medium.
        /// </summary>
        public enum EnumSitemapAlarmSize
        {
            eSitemapAlarm_Little = 0,
            eSitemapAlarm_Medium = 1,
            eSitemapAlarm_Large = 2
        }

        /// <summary>
        /// Hot spot hit test process.
        /// </summary>
        /// <param name="button">Mouse button of the event.</param>
        /// <param name="X">Horizontal position.</param>
        /// <param name="Y">Vertical position.</param>
        /// <returns>Returns True if any hotspot changed state otherwise False.</returns>
        private bool HitTest(MouseButton button, double X, double Y)
        {
            // Set when any hotspot's hover or pressed state changes, or when a design-time
            // selection is released. It tells the caller to Repaint.
            bool bDirty = false;
            bool bPrevDown = false;
            CHotSpot.EnumAnchorConstants nAnchorHit = CHotSpot.EnumAnchorConstants.zenlelixAnchorNone;
            CHotSpot.EnumAnchorConstants nCursorAnchor = CHotSpot.EnumAnchorConstants.zenlelixAnchorNone;
            string sLink = string.Empty;
            CHotSpot hsLinkedHotSpot = null;

            // RunTime only MouseUp == release pointer
            // Layout uses MouseDown to move, resize AND press.
            if (m_hsPressed != null)
            {
                // At run time any button releases the pressed hotspot. In design mode only the
                // left button does, so other buttons keep the selection.
                if (m_bRunTime || button == MouseButton.Left)
                {
                    m_hsPressed.Selected = false;
                    m_hsPressed = null;

                    // hotspot was pressed but not anymore
                    if (!m_bRunTime)
                        bDirty = true;
                }
            }

            // Check for hit
            m_hsHovering = null;
            // Only a left-button pass keeps the anchor recorded at mouse down; any other button
            // drops it.
            if (button != MouseButton.Left)
                m_nMouseDownAnchor = CHotSpot.EnumAnchorConstants.zenlelixAnchorNone;
            foreach (CHotSpot hs in m_colHotSpots)
            {
                // The previous states are captured before hs.HitTest updates MouseOver and
                // MouseDown, so transitions can be detected.
                bool bPrevHover = hs.MouseOver;
                bPrevDown = hs.MouseDown;

                // hit algorithm
                nAnchorHit = (CHotSpot.EnumAnchorConstants)hs.HitTest(button, Convert.ToInt32(X), Convert.ToInt32(Y));

                // Hyperlink detection
                if (hs.MouseOver || !m_bRunTime)
                {
                    // A hotspot counts as clicked on release, when it was down before this test
                    // and is not down now. At run time the pointer must still be over it; in
                    // design mode it need not be.
                    if (bPrevDown && !hs.MouseDown)
                    {
                        // Auto-linking applies only at run time and only to link hotspots; every
                        // other release becomes a HotSpotClick.
                        if (m_bAutoLink && hs.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSLink && m_bRunTime)
                        {
                            sLink = hs.SiteMapLink;

                            // perform the link at a break in the routine
                        }
                        else
                        {
                            // single hotspot detected from LeftMouseUp
                            hsLinkedHotSpot = hs;
                        }
                    }
                }

                // When hotspots overlap, the last one in the list that reports MouseOver wins. The
                // same holds for the pressed hotspot below.
                if (hs.MouseOver)
                {
                    // Design time mouse back resize
                    if (!m_bRunTime)
                        nCursorAnchor = nAnchorHit;

                    m_hsHovering = hs;
                }

                // Design time mouve down
                if (hs.MouseDown == true)
                {
                    // In design mode a pressed hotspot becomes the selection, which Render draws
                    // with a fixed border width of 2.
                    if (!m_bRunTime)
                        hs.Selected = true;

                    m_hsPressed = hs;
                    // The anchor under the pointer is remembered so SiteMap_MouseMove knows which
                    // edges to drag.
                    if (button == MouseButton.Left)
                        m_nMouseDownAnchor = nAnchorHit;
                }

                // Keep track of state change
                if (bPrevHover ^ hs.MouseOver || bPrevDown ^ hs.MouseDown)
                {
                    // For example, a hotspot that was not hovered before and is now makes the
                    // first XOR true.
                    bDirty = true;
                }
            }

            if (m_nMouseDownAnchor != CHotSpot.EnumAnchorConstants.zenlelixAnchorNone)
            {
                // During a drag, the anchor from mouse down decides the cursor, so it stays a
                // resize cursor even if the pointer slips off the edge.
                nCursorAnchor = m_nMouseDownAnchor;
            }

            // Set cursor
            if (m_bRunTime)
            {
                if (m_hsHovering == null)
                    this.Cursor = Cursors.Arrow;
                else
                    this.Cursor = Cursors.Hand;
            }
            else
            {
                // In design mode the cursor shows which edge or corner a press would drag.
                switch (nCursorAnchor)
                {
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorTopLeft:
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorBottomRight:
                        this.Cursor = Cursors.SizeNWSE;
                        break;
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorTopRight:
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorBottomLeft:
                        this.Cursor = Cursors.SizeNESW;
                        break;
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorMiddleLeft:
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorMiddleRight:
                        this.Cursor = Cursors.SizeWE;
                        break;
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorTopCenter:
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorBottomCenter:
                        this.Cursor = Cursors.SizeNS;
                        break;
                    case CHotSpot.EnumAnchorConstants.zenlelixAnchorMiddleCenter:
                        this.Cursor = Cursors.Arrow;
                        break;
                    default:
                        // Over empty space with nothing selected, the cross shows that a press
                        // will draw a new hotspot, as SiteMap_MouseDown does.
                        if (m_hsPressed == null)
                            this.Cursor = Cursors.Cross;
                        else
                            this.Cursor = Cursors.Arrow;
                        break;
                }
            }

            // Perform actions after hit detection succeeds
            if (sLink.Length > 0)
            {
                // The link is followed only after the loop and the cursor update, because loading
                // a map replaces the hotspot list and the pressed and hover fields. When a link is
                // followed, no HotSpotClick is raised.
                Hyperlink(ref sLink);
            }
            else if (hsLinkedHotSpot != null)
            {
                if (HotSpotClick != null)
                {
                    // Raised with no mouse arguments, because the click was inferred from a state
                    // change rather than from a control event.
                    HotSpotClick(this, new HotSpotClickEventArgs(hsLinkedHotSpot, null));
                }
            }

            return bDirty;
        }

        
        private void UserControl_Initialize()
        {
            //‘initialize start directory
            m_sCurrentDirectory = System.IO.Directory.GetCurrentDirectory() + @"/";
            // The history list is created here, so the history members depend on the constructor
            // having run this.
            m_colHistoryList = new List<string>();

            this.HSAlarmLargeBorderColor = Colors.Red;
            this.HSNewAlarmSmallBorderColor = Colors.Red;
            this.HSAckedAlarmBorderColor = Colors.Yellow;
            this.m_bDispAlarmSmallCircle = true;
            // The alarm blink: each tick repaints the map with the other blink phase.
            tmrHotSpotDispAlarm = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };
            tmrHotSpotDispAlarm.Tick += tmrHotSpotDispAlarm_Tick;
            tmrHotSpotDispAlarm.Start();
            this.m_eSiteAlarmSize = EnumSitemapAlarmSize.eSitemapAlarm_Medium;
            // Clear creates the hotspot list and resets the version, scale and dirty state.
            Clear();
        }

        /// <summary>
        /// Remove a single given or selected hotspot in the map.
        /// </summary>
        /// <param name="hs">Pointer to hotspot object or reference to return hotspot.</param>
        public void RemoveHotSpot(ref CHotSpot hs)
        {
            // Any exception in this block is ignored, and the map is repainted either way.
            try
            {
                // With no hotspot given, the selected one is removed and, through the ref
                // parameter, handed back to the caller.
                if (hs == null)
                {
                    //use selected hotspot
                    hs = m_hsPressed;
                }
                m_colHotSpots.Remove(hs);
                // Dropping the alarm cache makes Repaint discard the removed hotspot's overlay.
                alarmAlerts = null;
                SetDirty();

                // unregister hotspot
                if (hs.Key == m_hsPressed.Key)
                {
                    // The pressed and hovering references are cleared so HitTest and Repaint stop
                    // using the removed hotspot.
                    m_hsPressed = null;
                }
                if (hs.Key == m_hsHovering.Key)
                {
                    m_hsHovering = null;
                }
            }
            catch (Exception)
            {
            }
            Repaint(false);
        }

        public void RemoveHotSpot()
        {
            CHotSpot dummy = null;
            RemoveHotSpot(ref dummy);
        }

        /// <summary>
        /// Remove all hotspots in the map.
        /// </summary>
        public void ClearHotSpots()
        {
            // An empty map is left alone, so clearing nothing does not mark it dirty.
            if (m_colHotSpots.Count > 0)
            {
                SetDirty();
                m_colHotSpots = new List<CHotSpot>();
                alarmAlerts = null;
                Repaint(false);
            }
        }

        public void Repaint(bool bSizeChanged = false)
        {
            // Each call discards all child controls and creates new HotSpot controls, so their
            // handlers and visual state last only until the next repaint.
            SpotsCanvas.Children.Clear();
            foreach (CHotSpot hs in m_colHotSpots)
            {
                if (hs != m_hsHovering)
                {
                    Render(hs);
                }
            }
            // The hovered hotspot is added last so it is drawn above overlapping ones; Render
            // ignores null.
            Render(m_hsHovering);

            // Overlays are rebuilt only after the hotspot list has changed. Otherwise the same
            // AlarmAlert objects are updated and re-added.
            if (alarmAlerts == null)
            {
                alarmAlerts = new List<AlarmAlert>();
                foreach (CHotSpot hs in m_colHotSpots.Where(h => h.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSSensor
                    || h.HotSpotType == CHotSpot.EnumHotSpotType.zenlelixHSDigitalInput))
                {
                    alarmAlerts.Add(new AlarmAlert(hs));
                }
            }
            foreach (AlarmAlert alert in alarmAlerts)
            {
                alert.Update();
                // The children were cleared above, so this check normally passes, and each overlay
                // is added once per repaint.
                if (!SpotsCanvas.Children.Contains(alert))
                {
                    SpotsCanvas.Children.Add(alert);
                }
            }
        }
        /// <summary>
        /// Border width precedence is: selected (fixed at 2), then pressed, then hovered, then the
        /// normal width.
        /// </summary>
        private void Render(CHotSpot hs)
        {
            if (hs == null) return;

            // render image
            HotSpot hotSpot = new HotSpot(hs, m_bRunTime);
            // Each control's click is forwarded through hotSpot_Clicked to HotSpotClick, with this
            // map as sender.
            hotSpot.Clicked += hotSpot_Clicked;
            if (hs.Selected)
            {
                hotSpot.BorderWidth = 2;
            }
            else if (hs.MouseDown)
            {
                hotSpot.BorderWidth = HSPressedBorderWidth;
            }
            else if (hs.MouseOver)
            {
                hotSpot.BorderWidth = HSHoverBorderWidth;
            }
            else
            {
                hotSpot.BorderWidth = HSBorderWidth;
            }
            SpotsCanvas.Children.Add(hotSpot);
        }

        private void hotSpot_Clicked(object sender, HotSpotClickEventArgs e)
        {
            if (HotSpotClick != null)
            {
                HotSpotClick(this, new HotSpotClickEventArgs(e.HotSpot, e.MouseArgs));
            }
        }

        /// <summary>
        /// At run time the pressed pen beats the hover pen, which beats the normal border. In
        /// design mode only selection matters.
        /// </summary>
        public int GetBorderPen(CHotSpot hs)
        {
            if (m_bRunTime)
            {
                if (hs.MouseDown)
                    return m_hPenPressed;
                else if (hs.MouseOver)
                    return m_hPenHover;
                else
                    return m_hPenBorder;
            }
            else
            {
                if (hs.Selected)
                    return m_hPenSelected;
                else
                    return m_hPenDesign;
            }
        }

        /// <summary>
        ///  Read in from file.
        /// </summary>
        public bool ReadFromFile(string sFileName, bool bReadHeaderOnly = false, bool bAddToHistory = false)
        {
            // Any exception, such as a missing file under FileMode.Open, ends in Clear and a false
            // result.
            bool bSuccess = false;

            // Exception trap
            try
            {
                //‘Open file
                using (FileStream fsFile = new FileStream(sFileName, FileMode.Open))
                {
                    // Read
                    if (Deserialize(fsFile, bReadHeaderOnly))
                    {
                        // A path with a folder makes that folder current, so relative links in the
                        // loaded map resolve against it; a bare name is prefixed with the current
                        // directory. For example, C:\maps\floor1.smp sets the directory to
                        // C:\maps/ and keeps the full name, while floor1.smp becomes the current
                        // directory plus floor1.smp.
                        string sMapPath = Path.GetDirectoryName(sFileName);
                        if (!string.IsNullOrEmpty(sMapPath))
                        {
                            CurrentDirectory = sMapPath;
                            m_sMapFileName = sFileName;
                        }
                        else
                        {
                            m_sMapFileName = m_sCurrentDirectory + sFileName;
                        }
                        if (bAddToHistory)
                        {
                            AddToHistory(m_sMapFileName);
                        }

                        // Raise event
                        if (MapLoaded != null)
                        {
                            // MapLoaded is raised on every successful read, including header-only
                            // reads.
                            MapLoaded(this, null);
                        }

                        bSuccess = true;
                    }
                }
                // Repaint runs even when Deserialize returned false; Clear follows below in that
                // case.
                Repaint(false);
            }
            catch
            {
            }

            // If no success, clear internal buffer
            if (!bSuccess)
                Clear();

            return bSuccess;
        }

        /// <summary>
        /// Used by .Net editor to let user browse directory to save.
        /// </summary>
        public bool WriteToFile(string sFileName)
        {
            // FileMode.Create truncates an existing file. If an exception escapes, the file at
            // that path is deleted.
            bool bSuccess = false;

            // Exception trap
            try
            {
                using (FileStream fsFile = new FileStream(sFileName, FileMode.Create))
                {
                    if (Serialize(fsFile))
                    {
                        // Remember the file name saved too
                        m_sMapFileName = sFileName;
                        // Only a successful write updates FileName.
                        bSuccess = true;
                    }
                }
            }
            catch (Exception)
            {
                if (File.Exists(sFileName))
                    File.Delete(sFileName);
            }

            return bSuccess;
        }

        /// <summary>
        /// Reads the header and all hotspots from the given input stream.  
        /// </summary>
        /// <param name="inStream">Stream to read from.</param>
        /// <param name="bReadHeaderOnly">Read the header only.</param>
        /// <returns>True if able to deserialize successfully; otherwise return false.</returns>
        public bool Deserialize(FileStream inStream, bool bReadHeaderOnly = false)
        {
            // Exception trap
            bool bSuccess = false;
            // Every number in the stream is a 4-byte BitConverter integer. The layout is: total
            // size, version, image size, hotspot count, description length and description bytes.
            // Version 2 adds three OLE border colors and version 3 the top-level flag. The image
            // bytes and each hotspot's record follow.
            int nPropBagSize = 0;
            int nCount = 0;
            CHotSpot hs = null;
            try
            {
                // Loading suppresses SetDirty, so the border color setters below do not mark the
                // map dirty.
                m_bLoading = true;
                //‘re-client the map
                Clear();
                // Clear has just set m_nVersion to CURRENT_VERSION, so the first header block
                // below is always read.
                byte[] bytes = new byte[4];

                // start file read
                using (inStream)
                {
                    // The leading total size is read to move past it to the version field.
                    inStream.Read(bytes, 0, 4);
                    int nPropBagRawSize = BitConverter.ToInt32(bytes, 0);

                    //‘read version
                    if (m_nVersion >= 1)
                    {
                        inStream.Read(bytes, 0, 4);
                        m_nVersion = BitConverter.ToInt32(bytes, 0);

                        inStream.Read(bytes, 0, 4);
                        m_nImageSize = BitConverter.ToInt32(bytes, 0);
                        // Each length is checked against the bytes left in the stream before it is
                        // used. For example, with 100 bytes in the stream and position 16, a value
                        // of 90 exceeds the 84 remaining and throws; the catch turns that into
                        // Clear and false.
                        CheckLength(inStream, m_nImageSize);

                        inStream.Read(bytes, 0, 4);
                        nCount = BitConverter.ToInt32(bytes, 0);
                        CheckLength(inStream, nCount);

                        inStream.Read(bytes, 0, 4);
                        nPropBagSize = BitConverter.ToInt32(bytes, 0);
                        CheckLength(inStream, nPropBagSize);

                        // description
                        byte[] buffer = new byte[nPropBagSize];
                        inStream.Read(buffer, 0, nPropBagSize);
                        // Decoded with the platform default encoding, the same one Serialize uses.
                        m_sDescription = System.Text.Encoding.Default.GetString(buffer);
                    }

                    // version 2 = border colors
                    if (m_nVersion >= 2)
                    {
                        inStream.Read(bytes, 0, 4);
                        // Colors are stored as OLE color integers. Setting them through the
                        // properties calls SetDirty, which m_bLoading suppresses.
                        this.HSBorderColor = Utilities.GetMediaColorByDrawingColor(System.Drawing.ColorTranslator.FromOle(BitConverter.ToInt32(bytes, 0)));

                        inStream.Read(bytes, 0, 4);
                        this.HSHoverBorderColor = Utilities.GetMediaColorByDrawingColor(System.Drawing.ColorTranslator.FromOle(BitConverter.ToInt32(bytes, 0)));

                        inStream.Read(bytes, 0, 4);
                        this.HSPressedBorderColor = Utilities.GetMediaColorByDrawingColor(System.Drawing.ColorTranslator.FromOle(BitConverter.ToInt32(bytes, 0)));
                    }

                    // version 3 = top level flag
                    if (m_nVersion >= 3)
                    {
                        inStream.Read(bytes, 0, 4);
                        // Any nonzero value means top level; Serialize writes -1 for true.
                        m_bIsTopLevel = BitConverter.ToInt32(bytes, 0) != 0 ? true : false;
                    }

                    // A header-only read stops here, leaving the image, hotspots and scale factors
                    // as Clear set them.
                    if (bReadHeaderOnly == false)
                    {
                        //‘load image
                        LoadBackgroundFromStream(inStream);

                        //‘load hotspots
                        m_colHotSpots = new List<CHotSpot>();
                        // The new list needs a fresh alarm cache.
                        alarmAlerts = null;

                        //‘populate hotspots one by one
                        for (int i = 0; i < nCount; i++)
                        {
                            hs = new CHotSpot();
                            // Each CHotSpot reads its own record from the current position, so the
                            // records must follow in the order they were written.
                            hs.Deserialize(inStream);
                            m_colHotSpots.Add(hs);
                        }

                        //‘preset unit conversion
                        m_nScaleFactorX = 1.0F;
                        m_nScaleFactorY = 1.0F;
                    }
                }
                // Also reached by a header-only read, so MapLoaded_Renamed is true then too.
                m_bMapLoaded = true;
                bSuccess = true;
            }
            catch
            {
                // A failure leaves an empty map rather than a half-loaded one.
                Clear();
            }
            // Reset outside the try, so a failure does not leave SetDirty suppressed.
            m_bLoading = false;

            return bSuccess;
        }

        private static void CheckLength(FileStream inStream, int nLength)
        {
            // Negative values and values larger than the remaining bytes are rejected; a length of
            // zero passes.
            if (nLength < 0 || nLength > inStream.Length - inStream.Position)
                throw new InvalidDataException();
        }

        public void Clear()
        {
            // Resets the map to an empty, clean state, but keeps the history, mode, colors and
            // current directory.
            this.m_bMapLoaded = false;
            // Restoring the current version lets the next Deserialize read the first header block.
            m_nVersion = CURRENT_VERSION;
            m_nScaleFactorX = 1.0f;
            m_nScaleFactorY = 1.0f;
            // A fresh map counts as top level until a file says otherwise.
            m_bIsTopLevel = true;

            m_oMemPic = null;
            m_colHotSpots = new List<CHotSpot>();
            alarmAlerts = null;

            m_hsPressed = null;
            m_hsHovering = null;

            m_sImageFileName = "";
            m_sMapFileName = "";
            m_sDescription = "";
            m_nImageSize = 0;
            m_abImage = null;

            m_bDirty = false;
        }

        /// <summary>
        /// Saves the header and all hotspots to the given output stream.  
        /// </summary>
        /// <param name="outStream">Stream to write to.</param>
        /// <returns>True if able to serialize successfully; otherwise return false.</returns>
        public bool Serialize(FileStream outStream)
        {
            try
            {
                // The stream is disposed here, so callers must not use it afterwards.
                using (outStream)
                {
                    // Header starts byte information
                    byte[] abImage = m_sImageFileName != "" ? File.ReadAllBytes(m_sImageFileName) : (m_abImage ?? new byte[0]);
                    // The image comes from the file chosen by LoadBackground if one is set,
                    // otherwise from bytes kept by the last load, otherwise it is empty. The size
                    // is nine 4-byte fields plus the description, image and hotspot sizes. For
                    // example, a 5-character description, a 1000-byte image and two hotspots of
                    // Size 50 give 36 + 5 + 1000 + 100 = 1141.
                    int nPropBagRawSize = 4 * 9 + m_sDescription.Length + abImage.Length + m_colHotSpots.Sum(t => t.Size);

                    // write number of bytes
                    var nPropBagSize = BitConverter.GetBytes(nPropBagRawSize);
                    outStream.Write(nPropBagSize, 0, 4);

                    // write stream version
                    var nVersion = BitConverter.GetBytes(CURRENT_VERSION);
                    outStream.Write(nVersion, 0, 4);

                    // write image size
                    var nBitmapSize = BitConverter.GetBytes(abImage.Length);
                    outStream.Write(nBitmapSize, 0, 4);

                    // write hotspot count
                    var nHotSpotCount = BitConverter.GetBytes(m_colHotSpots.Count);
                    outStream.Write(nHotSpotCount, 0, 4);

                    // write description length
                    var nDescriptionLength = BitConverter.GetBytes(System.Text.Encoding.Default.GetByteCount(m_sDescription));
                    // The length is the encoded byte count, which is what Deserialize reads back.
                    outStream.Write(nDescriptionLength, 0, 4);

                    // write description
                    var strBytes = System.Text.Encoding.Default.GetBytes(m_sDescription);
                    outStream.Write(strBytes, 0, strBytes.Length);

                    //‘version 2, write img border
                    var nBorderColor = BitConverter.GetBytes(System.Drawing.ColorTranslator.ToOle(Utilities.GetDrawingColorByMediaColor(this.HSBorderColor)));
                    outStream.Write(nBorderColor, 0, 4);

                    var nHoverBorderColor = BitConverter.GetBytes(System.Drawing.ColorTranslator.ToOle(Utilities.GetDrawingColorByMediaColor(this.HSHoverBorderColor)));
                    outStream.Write(nHoverBorderColor, 0, 4);

                    var nPressedBorderColor = BitConverter.GetBytes(System.Drawing.ColorTranslator.ToOle(Utilities.GetDrawingColorByMediaColor(this.HSPressedBorderColor)));
                    outStream.Write(nPressedBorderColor, 0, 4);

                    // version 3 = top level flag
                    var bTop = BitConverter.GetBytes(m_bIsTopLevel ? -1 : 0);
                    // -1 is written for true; Deserialize accepts any nonzero value.
                    outStream.Write(bTop, 0, 4);

                    // Write image
                    if (abImage.Length > 0)
                    {
                        // Nothing is written for an empty image, matching an image size of 0 in
                        // the header.
                        outStream.Write(abImage, 0, abImage.Length);
                    }

                    // write hotspots
                    foreach (CHotSpot hs in m_colHotSpots)
                    {
                        hs.Serialize(outStream);
                    }
                    // A successful save clears the dirty flag.
                    m_bDirty = false;
                }
                return true;
            }
            catch
            {
            }
            // Any exception returns false; bytes already written stay in the stream.
            return false;
        }

        /// <summary>
        /// Add a background image from file.
        /// </summary>
        /// <returns>True if success; otherwise false.</returns>
        public bool LoadBackground(string sFileName)
        {
            try
            {
                // The Uri constructor needs an absolute path or URI; a relative name throws, and
                // the method returns false.
                BitmapImage bmpImage = new BitmapImage(new Uri(sFileName));
                this.BackgroundImage.ImageSource = bmpImage;
                // Once an image file name is set, the next Serialize reads the image from this
                // file instead of using the bytes of a loaded map.
                m_sImageFileName = sFileName;
                m_nImageSize = (int)new FileInfo(sFileName).Length;
                SetDirty();
                return true;
            }
            catch { }
            return false;
        }

        private bool LoadBackgroundFromStream(FileStream inStream)
        {
            bool bSuccess = false;
            // The buffer size comes from the header, which CheckLength has already limited to the
            // remaining bytes.
            byte[] buffer = new byte[m_nImageSize];
            try
            {
                // The bytes are read before decoding, so even if decoding fails the stream is
                // already at the first hotspot.
                inStream.Read(buffer, 0, m_nImageSize);
                BitmapImage bmpImage = new BitmapImage();

                bmpImage.BeginInit();
                // OnLoad decodes the whole image during EndInit, so the MemoryStream is not needed
                // afterwards.
                bmpImage.CacheOption = BitmapCacheOption.OnLoad;
                bmpImage.StreamSource = new MemoryStream(buffer);
                bmpImage.EndInit();

                ImageWidth = bmpImage.PixelWidth;
                ImageHeight = bmpImage.PixelHeight;

                // The canvas takes the image's pixel size, so hotspot coordinates line up with
                // image pixels.
                this.SpotsCanvas.Width = bmpImage.PixelWidth;
                this.SpotsCanvas.Height = bmpImage.PixelHeight;

                this.BackgroundImage.ImageSource = bmpImage;
                // Kept so Serialize can write the same image back.
                m_abImage = buffer;
                bSuccess = true;
            }
            catch (Exception)
            {
                bSuccess = false;
            }
            return bSuccess;
        }
        #endregion

        private void InitProperties()
        {
            // Defaults applied before UserControl_Initialize. The color setters mark the map
            // dirty, but the Clear that follows resets the flag.
            this.m_bStretchImage = true;
            this.m_bRunTime = true;
            this.m_nGridSize = 1;
            this.HSBorderColor = Colors.Blue;
            this.HSBorderWidth = 2;
            this.HSHoverBorderColor = Colors.LightBlue;
            this.HSHoverBorderWidth = 2;
            this.HSPressedBorderColor = Colors.DarkMagenta;
            this.HSPressedBorderWidth = 2;
            this.AutoLink = true;
            this.HistorySize = DEFAULT_HISTORY_SIZE;
        }

        private void SiteMap_KeyDown(object eventSender, System.Windows.Input.KeyEventArgs eventArgs)
        {
            if (eventArgs.Key == System.Windows.Input.Key.Delete)
            {
                // Deleting works only in design mode, with a hotspot selected.
                if (!m_bRunTime)
                {
                    if (m_hsPressed != null)
                    {
                        // Passing the field by ref makes RemoveHotSpot remove exactly the selected
                        // hotspot, and that call also clears m_hsPressed.
                        RemoveHotSpot(ref m_hsPressed);
                        SetDirty();
                        if (HotSpotClick != null)
                        {
                            // A click with no hotspot tells listeners that nothing is selected any
                            // more.
                            HotSpotClick(this, new HotSpotClickEventArgs(null, null));
                        }
                    }
                }
            }
        }

  

        private void SiteMap_MouseDown(object eventSender, System.Windows.Input.MouseEventArgs eventArgs)
        {
            double X = eventArgs.GetPosition(SpotsCanvas).X;
            double Y = eventArgs.GetPosition(SpotsCanvas).Y;
            // Records whether something was selected before this press, to tell a deselecting
            // click from a drawing click.
            bool bHit = m_hsPressed != null;

            // for threshold checks
            m_nMouseDownX = X;
            m_nMouseDownY = Y;
            // Each press re-arms the move threshold, so small jitters during a click do not move a
            // hotspot.
            m_nMouseMoveThreshold = INITIAL_MOUSE_MOVE_THRESHOLD;

            // The press goes through HitTest as a left-button event, which updates the pressed
            // hotspot and its anchor.
            if (HitTest(MouseButton.Left, X, Y))
                Repaint(false);

            // Layout mode draw hot spots
            if (!(m_bRunTime))
            {
                // Create new hot spot if empty space
                if (m_hsPressed == null)
                {
                    // Pressing empty space while a hotspot was selected only deselects it and
                    // notifies listeners; the next press there draws a new hotspot.
                    if (bHit)
                    {
                        if (HotSpotClick != null)
                        {
                            HotSpotClick(this, new HotSpotClickEventArgs(null, null));
                        }
                    }
                    else
                    {
                        // The new hotspot starts at the pointer, takes the current icon settings
                        // and is selected at once.
                        m_hsPressed = new CHotSpot();
                        m_hsPressed.Top = Convert.ToInt32(Y);
                        m_hsPressed.Left = Convert.ToInt32(X);
                        m_hsPressed.IconKey = this.IconKey;
                        m_hsPressed.IconHAlign = this.IconHAlign;
                        m_hsPressed.IconVAlign = this.IconVAlign;
                        m_hsPressed.Selected = true;

                        //'allow resize immediately
                        m_nMouseDownAnchor = (CHotSpot.EnumAnchorConstants)m_hsPressed.HitTest(MouseButton.Left, Convert.ToInt32(X), Convert.ToInt32(Y));

                        // Its anchor comes from its own hit test just above, so the same drag
                        // sizes it. Adding it to the list makes it part of the map and of the next
                        // repaint.
                        m_colHotSpots.Add(m_hsPressed);
                        SetDirty();
                    }
                }
                else
                {
                    // for existing hot spot
                    // This automatically copies the icon setting in the layout mode
                    // to display when the user draws a new hotspot.
                    this.IconKey = m_hsPressed.IconKey;
                }
            }
        }

        private void SiteMap_MouseMove(object eventSender, System.Windows.Input.MouseEventArgs eventArgs)
        {
            double X = eventArgs.GetPosition(SpotsCanvas).X;
            double Y = eventArgs.GetPosition(SpotsCanvas).Y;

            // Helper vars
            X = Convert.ToSingle(Math.Max(0, Math.Min(SpotsCanvas.ActualWidth, X)));
            // Both coordinates are clamped to the canvas, so a hotspot cannot be dragged past an
            // edge; an X of -7, for example, becomes 0.
            Y = Convert.ToSingle(Math.Max(0, Math.Min(SpotsCanvas.ActualHeight, Y)));

            // Layout mode
            if (!(m_bRunTime) && m_hsPressed != null)
            {
                //'TOP
                if ((m_nMouseDownAnchor & CHotSpot.EnumAnchorConstants.zenlelixAnchorTop) != 0)
                {
                    // Dragging the top edge below the bottom flips the rectangle: the old bottom
                    // becomes the top, and the anchor switches from top to bottom. For example,
                    // with bottom 100 and Y 120, the top becomes 100 and the height 20.
                    if (Y > m_hsPressed.Bottom)
                    {
                        m_hsPressed.Top = m_hsPressed.Bottom;
                        m_hsPressed.Height = Convert.ToInt32(Y - m_hsPressed.Top);

                        //'remove current anchor
                        m_nMouseDownAnchor = m_nMouseDownAnchor ^ (CHotSpot.EnumAnchorConstants.zenlelixAnchorTop
                                                              | CHotSpot.EnumAnchorConstants.zenlelixAnchorBottom);
                    }
                    else
                    {
                        // Otherwise the bottom stays fixed while the top follows the pointer.
                        m_hsPressed.Height = Convert.ToInt32(m_hsPressed.Bottom - Y);
                        m_hsPressed.Top = Convert.ToInt32(Y);
                    }
                    SetDirty();
                }
                else if ((m_nMouseDownAnchor & CHotSpot.EnumAnchorConstants.zenlelixAnchorBottom) != 0)
                {
                    if (Y < m_hsPressed.Top)
                    {
                        // Mirror of the top case: crossing above the top makes the pointer the new
                        // top, the old top the bottom, and flips the anchor to top.
                        m_hsPressed.Height = Convert.ToInt32(m_hsPressed.Top - Y);
                        m_hsPressed.Top = Convert.ToInt32(Y);

                        //'remove current anchor
                        m_nMouseDownAnchor = m_nMouseDownAnchor ^ (CHotSpot.EnumAnchorConstants.zenlelixAnchorTop
                                                              | CHotSpot.EnumAnchorConstants.zenlelixAnchorBottom);
                    }
                    else
                    {
                        m_hsPressed.Bottom = Convert.ToInt32(Y);
                    }
                    SetDirty();
                }

                //'LEFT
                if ((m_nMouseDownAnchor & CHotSpot.EnumAnchorConstants.zenlelixAnchorLeft) != 0)
                {
                    // Checked independently of the vertical edges, so a corner anchor resizes both
                    // axes in one move. Crossing the right edge flips the anchor from left to
                    // right, as in the top case.
                    if (X > m_hsPressed.Right)
                    {
                        m_hsPressed.Left = m_hsPressed.Right;
                        m_hsPressed.Width = Convert.ToInt32(X - m_hsPressed.Left);

                        //'remove current anchor
                        m_nMouseDownAnchor = m_nMouseDownAnchor ^ (CHotSpot.EnumAnchorConstants.zenlelixAnchorLeft
                                                              | CHotSpot.EnumAnchorConstants.zenlelixAnchorRight);
                    }
                    else
                    {
                        m_hsPressed.Width = Convert.ToInt32(m_hsPressed.Right - X);
                        m_hsPressed.Left = Convert.ToInt32(X);
                    }
                    SetDirty();
                }

                else if ((m_nMouseDownAnchor & CHotSpot.EnumAnchorConstants.zenlelixAnchorRight) != 0)
                {
                    // Mirror of the left case: crossing the left edge makes the pointer the new
                    // left and flips the anchor to left.
                    if (X < m_hsPressed.Left)
                    {
                        m_hsPressed.Width = Convert.ToInt32(m_hsPressed.Left - X);
                        m_hsPressed.Left = Convert.ToInt32(X);

                        //'remove current anchor
                        m_nMouseDownAnchor = m_nMouseDownAnchor ^ (CHotSpot.EnumAnchorConstants.zenlelixAnchorLeft
                                                              | CHotSpot.EnumAnchorConstants.zenlelixAnchorRight);
                    }
                    else
                    {
                        m_hsPressed.Right = Convert.ToInt32(X);
                    }
                    SetDirty();
                }

                //'Move
                if (m_nMouseDownAnchor == CHotSpot.EnumAnchorConstants.zenlelixAnchorMiddleCenter)
                {
                    //'set move threshold to avoid jiggering
                    if (Math.Abs(X - m_nMouseDownX) > m_nMouseMoveThreshold ||
                        Math.Abs(Y - m_nMouseDownY) > m_nMouseMoveThreshold)
                    {
                        // Once past the threshold, the hotspot moves by the pointer's offset and
                        // the reference point follows it. The threshold drops to 0 so the rest of
                        // the drag is smooth. For example, from a press at (50, 50), a move to
                        // (53, 52) does nothing, while (55, 50) moves the hotspot 5 to the right.
                        m_hsPressed.Translate(Convert.ToInt32(X - m_nMouseDownX), Convert.ToInt32(Y - m_nMouseDownY));
                        m_nMouseDownX = X;
                        m_nMouseDownY = Y;
                        m_nMouseMoveThreshold = 0;
                        SetDirty();
                    }
                }
            }

            // Process mouse hit
            if (HitTest(MouseButton.Left, X, Y) | (m_nMouseDownAnchor != CHotSpot.EnumAnchorConstants.zenlelixAnchorNone))
                Repaint(false);
        }

        private void SiteMap_MouseUp(object eventSender, System.Windows.Input.MouseEventArgs eventArgs)
        {
            double X = eventArgs.GetPosition(SpotsCanvas).X;
            double Y = eventArgs.GetPosition(SpotsCanvas).Y;

            // set new container for creation
            if (!this.m_bRunTime)
            {
                if (m_hsPressed != null)
                {
                    // A finished hotspot is made at least 16 by 16 and then snapped to the grid,
                    // so a plain click still leaves a usable rectangle.
                    m_hsPressed.Height = Convert.ToInt32(Math.Max(16, m_hsPressed.Height));
                    m_hsPressed.Width = Convert.ToInt32(Math.Max(16, m_hsPressed.Width));
                    m_hsPressed.SnapToGrid(Convert.ToInt32(m_nGridSize));

                    //'scale top and left back to unscaled coordinates
                    //'if image loaded was large and ocx height and width much smaller
                    m_hsPressed.UnscaledTop = Convert.ToInt32(m_hsPressed.Top / m_nScaleFactorY);
                    // Dividing by the scale factors converts displayed coordinates back to image
                    // coordinates. With both factors at 1, as after a load or Clear, a Left of 37
                    // stays 37.
                    m_hsPressed.UnscaledLeft = Convert.ToInt32(m_hsPressed.Left / m_nScaleFactorX);
                    m_hsPressed.UnscaledWidth = Convert.ToInt32(m_hsPressed.Width / m_nScaleFactorX);
                    m_hsPressed.UnscaledHeight = Convert.ToInt32(m_hsPressed.Height / m_nScaleFactorY);
                }
            }

            // Process mouse hit
            if (HitTest(MouseButton.Left, X, Y))
                Repaint(false);
        }

        private void SetDirty()
        {
            // Loads set many properties that call this, and the m_bLoading check keeps a freshly
            // read map clean.
            if (!m_bLoading) //'not raise dirty when load is loading
            m_bDirty = true;
        }

        public bool Hyperlink(ref string sSiteMapLocation)
        {
            bool bSuccess = false;
            // Filled by Utilities.CrackURL when the location is not found as a file.
            Win32.URL_COMPONENTS componentuc = Win32.URL_COMPONENTS.CreateInstance();

            string sFile = string.Empty;

            // An empty location does nothing and returns false.
            if (sSiteMapLocation.Length > 0)
            {
                //‘separate it into 3 cases
                //‘1. response.redirect root wwwroot
                //‘2. response.redirect file in the same root memDirectory
                //‘3. response.redirect file in different root memDirectory
                if (Win32.GetFileAttributes(m_sCurrentDirectory + sSiteMapLocation) == -1)
                {
                    //https://docs.microsoft.com/zh-cn/windows/win32/api/fileapi/nf-fileapi-getfileattributesa
                    //หากไม่พบข้อมูลสําหรับไฟล์หรือไดเรกทอร ที่ระบุ ฟังก์ชันจะส่งกลับ
                    //INVALID_FILE_ATTRIBUTES และ GetLastError จะส่งคืน ERROR_FILE_NOT_FOUND
                    //
                    //• If GetFileAttributes does not find attributes for the file or directory
                    //specified, the function returns INVALID_FILE_ATTRIBUTES and
                    //GetLastError returns ERROR_FILE_NOT_FOUND.
                    if (Win32.GetFileAttributes(sSiteMapLocation) != -1)
                    {
                        // The location is tried first relative to the current map directory, then
                        // as given; the first one that exists is loaded.
                        sFile = sSiteMapLocation;
                    }
                }
                else
                {
                    sFile = m_sCurrentDirectory + sSiteMapLocation;
                }
                if (sFile.Length > 0)
                {
                    //‘in memDirectory as exe
                    ReadFromFile(sFile, false, true);
                    // ReadFromFile clears the map on failure, which empties the file name, so a
                    // non-empty name means the load worked.
                    bSuccess = m_sMapFileName.Length > 0;
                }
                else if (Utilities.CrackURL(ref sSiteMapLocation, ref componentuc, 0) && componentuc.lpszScheme.ToLower() == "file")
                {
                    //‘a site map file
                    ReadFromFile(componentuc.lpszUrlPath, false, true);
                    // A file-scheme URL is loaded from its path part; no other scheme is followed.
                    bSuccess = m_sMapFileName.Length > 0;
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Add the given map file name to the history list.
        /// </summary>
        private void AddToHistory(string sFileName)
        {
            // Entries after the current one are discarded first, so a new visit after GoBack
            // starts a new branch of the history.
            string sLast = string.Empty;

            // add to history list
            // don't add if this is a back/forward
            if (!m_bLoadingFromHistory)
            {
                // remove any 'forward' items
                while (m_colHistoryList.Count > m_nHistoryIndex)
                    m_colHistoryList.RemoveAt(m_colHistoryList.Count - 1);

                // Get last item
                if (m_nHistoryIndex > 0)
                {
                    // The current entry; reloading the same map, compared ignoring case, adds
                    // nothing.
                    sLast = Convert.ToString(m_colHistoryList[(m_nHistoryIndex - 1)]);
                }

                // if new map selected
                if (string.Compare(sFileName, sLast, true) != 0)
                {
                    // remove any 'excess' items if so configured
                    while (m_colHistoryList.Count > Convert.ToDouble(Math.Max(0, m_nHistorySize - 1)))
                    {
                        // The oldest entries are dropped until one slot is free. With HistorySize
                        // 10 and 10 entries, one is removed, the new map is added and the index
                        // becomes 10. With HistorySize 0, all entries are removed and the list
                        // holds just the new map.
                        m_colHistoryList.RemoveAt(0);
                    }

                    // add item
                    m_colHistoryList.Add(sFileName);

                    // and point to it
                    m_nHistoryIndex = m_colHistoryList.Count;
                }
            }
        }

        /// <summary>
        /// Back to older item in the map list.
        /// </summary>
        /// <seealso cref="GoForward"/>
        public void GoBack()
        {
            // For example, with entries a, b, c and index 3, going back sets the index to 2 and
            // loads b. The index moves before the load, so a failed load still changes the
            // position.
            if (CanGoBack)
            {
                // Back button pressed
                m_nHistoryIndex -= 1;
                // Don't add to history
                m_bLoadingFromHistory = true;
                ReadFromFile(Convert.ToString(m_colHistoryList[(m_nHistoryIndex - 1)]));
                m_bLoadingFromHistory = false;
            }
        }

        /// <summary>
        /// Goes to the more recent item in the map list.
        /// </summary>
        /// <seealso cref="GoBack"/>
        public void GoForward()
        {
            // Mirror of GoBack: at index 2 of a, b, c, the index moves to 3 and c is loaded.
            if (CanGoForward)
            {
                // Forward button pressed
                m_nHistoryIndex += 1;
                // Don't add to history
                m_bLoadingFromHistory = true;
                ReadFromFile(Convert.ToString(m_colHistoryList[(m_nHistoryIndex - 1)]));
                m_bLoadingFromHistory = false;
            }
        }

        public List<string> EnumerateTopLevelMaps(string sDir = "")
        {
            List<string> colItems = new List<string>();

            // Setting CurrentDirectory also changes the process working directory, which the bare
            // file names below rely on.
            if (sDir.Length > 0)
                CurrentDirectory = sDir;

            //'for each top level sm file in directory
            foreach (string sPath in Directory.GetFiles(m_sCurrentDirectory, "*.smp"))
            {
                // Each header read goes through ReadFromFile, so it replaces the loaded map, sets
                // FileName and raises MapLoaded.
                string sFile = Path.GetFileName(sPath);
                //‘Load header information only
                ReadFromFile(sFile, true, false);
                //'if top level map add image name to colItems
                if (m_nImageSize > 0)
                {
                    // A map is listed when it has an embedded image and its top-level flag is set.
                    // A file that fails to read has been cleared to an image size of 0 and is
                    // skipped.
                    if (m_bIsTopLevel)
                    {
                        colItems.Add(sFile);
                    }
                }
            }
            //'Reload the last browsed memDirectory
            if (m_nHistoryIndex > 0)
            {
                // The scan has overwritten the loaded map, so the current history entry is
                // reloaded, or the map is cleared when there is no history.
                m_bLoadingFromHistory = true;
                ReadFromFile(Convert.ToString(m_colHistoryList[(m_nHistoryIndex - 1)]));
                m_bLoadingFromHistory = false;
            }
            else
            {
                Clear();
            }

            return colItems;
        }

        /// <summary>
        /// Deletes the history list
        /// </summary>
        public void ClearHistory()
        {
            // Afterwards CanGoBack and CanGoForward are both false.
            m_colHistoryList = new List<string>();
            m_nHistoryIndex = 0;
        }

        private bool IsSameHotSpot(CHotSpot firstHotSpot, CHotSpot secondHotSpot)
        {
            bool isSame = false;
            if (firstHotSpot.HotSpotType == secondHotSpot.HotSpotType)
            {
                // Hosts are compared after trimming and lowercasing, ports by their text and
                // camera numbers exactly; the type and all three must match.
                if (firstHotSpot.RemoteHost.Trim().ToLower() == secondHotSpot.RemoteHost.Trim().ToLower())
                {
                    if (firstHotSpot.RemotePort.ToString().Trim().ToLower() == secondHotSpot.RemotePort.ToString().Trim().ToLower()
                        && firstHotSpot.CameraNumber == secondHotSpot.CameraNumber)
                    {
                        isSame = true;
                    }
                }
            }
            return isSame;
        }

        private void tmrHotSpotDispAlarm_Tick(object eventSender, System.EventArgs eventArgs)
        {
            // DispatcherTimer raises Tick on the UI thread, so the canvas can be rebuilt directly.
            // Every tick repaints all hotspots, not only the alarmed ones.
            m_bDispAlarmSmallCircle = !m_bDispAlarmSmallCircle;
            Repaint(false);
        }

        #endregion
    }
}
