/*
 * Renders a WPF timeline whose rows show colored time-span entries and point bullets along one
 * shared date range, with a playback cursor and drag-box or Ctrl/Shift row selection. Callers fill
 * Rows through AddEntry and AddBullet and then call Refresh. Refresh clears the old visuals,
 * recomputes StartDate and EndDate, builds one grid row per data row plus a header row, and draws
 * each row into a fixed-width canvas that a Viewbox stretches to fit the line column. Shapes are
 * positioned in canvas units through DrawRatio, and the playback cursor in screen pixels through
 * LineRatio. Size changes recompute the cursor geometry and rescale bullets and row cursors.
 * Selection lives both in each row's IsSelected and in a translucent cover rectangle per row,
 * whose visibility writes back to IsSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace BriraZo.NET
{
    public partial class Timeline
    {
        /// <summary>
        /// Signature of the events that carry a TimelineEventArgs describing the entry, bullet,
        /// title or cursor date involved.
        /// </summary>
        public delegate void TimelineHandler(object s, TimelineEventArgs e);

        private int _zoomLevel;
        public List<CTimelineRow> Rows { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// Setting ZoomLevel raises ZoomLevelChanged with a null sender on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public int ZoomLevel
        {
            get => _zoomLevel;
            set
            {
                _zoomLevel = value;
                ZoomLevelChanged?.Invoke(null, new EventArgs());
            }
        }
        public DateTime CursorDate { get; set; }
        public bool Playing { get; set; }
        public bool AllowSelect { get; set; }
        public bool ShowCursor { get; set; }
        public bool Aliased { get; set; }
        public int DefaultZoomStepValue { get; set; }
        /// <summary>
        /// Changing RowHeight only recomputes the control's size; canvases, entries and bullets
        /// built earlier keep the old height until Refresh rebuilds them.
        /// </summary>
        public int RowHeight
        {
            get => _rowHeight;
            set
            {
                _rowHeight = value;
                UpdateSize();
            }
        }
        /// <summary>
        /// Passed to CTimelineRow.AddEntry on every AddEntry call.
        /// </summary>
        public int ConcatenationThreshold { get; set; }

        /// <summary>
        /// Seconds per screen pixel of the line column, used to place the playback cursor; a
        /// 100-second range in an 800-pixel column gives 0.125 s per pixel. Before layout the
        /// column width is 0 and the ratio becomes infinite.
        /// </summary>
        private double LineRatio => (EndDate - StartDate).TotalSeconds / MainGrid.ColumnDefinitions[_columnOfLine].ActualWidth;
        /// <summary>
        /// Seconds per canvas unit inside each row's canvas, which is _lineWidth units wide before
        /// the Viewbox stretches it; a one-hour range with _lineWidth 8400 gives 3600 / 8400 ≈ 0.43
        /// s per unit.
        /// </summary>
        private double DrawRatio => (EndDate - StartDate).TotalSeconds / _lineWidth;

        /// <summary>
        /// Height of the header row plus every data row, plus 2; for 3 rows at height 20 it returns
        /// (3 + 1) * 20 + 2 = 82, and it returns 0 when there are no rows.
        /// </summary>
        public int HostHeight
        {
            get
            {
                if (Rows.Count == 0) return 0;
                return (Rows.Count + 1) * _rowHeight + 2;
            }
        }

        /// <summary>
        /// Canvas width of a line plus the current on-screen width of the title column.
        /// </summary>
        public double MaximumWidth => _lineWidth + MainGrid.ColumnDefinitions[_columnOfTitle].ActualWidth;

        private const int BulletWidth = 5;
        private const int RowCursorWidth = 4;
        /// <summary>
        /// Bullet ellipses drawn by the last AddRows, kept so AdjustBulletSize can rescale and
        /// reposition them after a resize.
        /// </summary>
        private readonly List<Ellipse> ellipses = new List<Ellipse>();
        /// <summary>
        /// One translucent cover per data row, in Rows order; its Tag is the 0-based row index and
        /// its visibility is the row's selection highlight.
        /// </summary>
        private readonly List<Rectangle> covers = new List<Rectangle>();
        /// <summary>
        /// One row cursor per data row, in Rows order, so RenderRowCursor's rowIndex is the 0-based
        /// data row; each Tag holds the DateTime it last marked.
        /// </summary>
        private readonly List<Rectangle> rowCursors = new List<Rectangle>();
        /// <summary>
        /// Grid column indexes for titles and lines, set to 0 and 1 by the constructor.
        /// </summary>
        private int _columnOfTitle;
        private int _columnOfLine;
        /// <summary>
        /// _selecting is true from a plain left press until its release while AllowSelect is on;
        /// _selectStartX and _selectStartY hold the press point in RootGrid coordinates.
        /// </summary>
        private bool _selecting;
        /// <summary>
        /// Width in canvas units of each row's canvas, recomputed by AddRows.
        /// </summary>
        private double _lineWidth = 8400;
        private double _selectStartX;
        private double _selectStartY;
        /// <summary>
        /// Set by DeselectRow so that the next button-up on an entry only clears this flag instead
        /// of moving the cursor and raising EntryClick.
        /// </summary>
        private bool _lockMouseEvent;
        private int _rowHeight = 20;
        /// <summary>
        /// _isMouseOverData and _isMouseOverTitle track hovering over entries or bullets and over
        /// titles, so that a click on empty canvas space can clear the selection.
        /// </summary>
        private bool _isMouseOverData;
        /// <summary>
        /// Last margin accepted by SetCursorMargin; starts at 0.
        /// </summary>
        private double _previousX;
        private bool _isMouseOverTitle;
        public bool AutoFocus { get; set; }

        /// <summary>
        /// Most of these events are raised with a null sender; EntryClick, LabelClick and
        /// LabelMouseMove pass the clicked element, and TimelineSizeChanged passes this control.
        /// </summary>
        public event EventHandler TimelineSizeChanged;
        public event EventHandler SelectionUpdated;
        public event EventHandler ZoomLevelChanged;
        public event EventHandler EntryMouseLeave;
        public event EventHandler Selecting;
        public event EventHandler StartSelecting;
        public event TimelineHandler EntryClick;
        public event TimelineHandler EntryMouseMove;
        public event TimelineHandler LabelClick;
        public event TimelineHandler LabelMouseMove;
        public event TimelineHandler BulletClick;
        public event TimelineHandler BulletMouseEnter;
        public event TimelineHandler BulletMouseLeave;
        public event TimelineHandler CursorPositionChanged;
        public string SearchStatus { get; set; } // Currently not used, but can be if desired.
        /// <summary>
        /// True while the current drag box extends upward from its press point and false while it
        /// extends downward; it is only set during a drag.
        /// </summary>
        public bool ReverseSelecting { get; set; }

        public Timeline()
        {
            // Merged before InitializeComponent so that the shared theme resources are available
            // when the markup is loaded.
            Resources.MergedDictionaries.Add(ThemeStyle.SharedDictionary);
            InitializeComponent();
            _columnOfLine = 1;
            _columnOfTitle = 0;
            DefaultZoomStepValue = 120;
            Rows = new List<CTimelineRow>();
            // With AutoManageDateRange on, each Refresh derives StartDate and EndDate from the
            // rows; turn it off to keep dates set from outside.
            AutoManageDateRange = true;
        }

        /// <summary>
        /// This is the signature call. Call it light any time you load new data.
        /// </summary>
        public void Refresh()
        {
            // Selection is cleared while the old covers still exist, so they are hidden and every
            // row's IsSelected is reset before the visuals are discarded.
            ClearSelection();
            ClearLines();
            // The date range must be known before AddRows, which derives _lineWidth and every
            // position from StartDate and EndDate.
            UpdateDateTimes();
            // Grid rows are created before the elements are added, so each Grid.SetRow value has a
            // row to land in.
            SetRowsToMainGrid();
            AddRows();
            // Runs after drawing so that the border height, cursor shape and hover line match the
            // new row count, then raises TimelineSizeChanged.
            UpdateSize();
        }

        public Point GetMousePoint()
        {
            return Mouse.GetPosition(this);
        }

        public double GetCursorLeft()
        {
            // X of the playback cursor's top-left corner in this control's coordinates, so it
            // reflects the margin set by SetCursorMargin.
            return pathCursor.TranslatePoint(new Point(0, 0), this).X;
        }

        private double GetBulletWidth()
        {
            // Returns a bullet width in canvas units that the Viewbox scales to about 5 screen
            // pixels; with _lineWidth 8400 and an 840-pixel column it is 8400 * 5 / 840 = 50
            // units. The width never drops below 5 units, and a zero column width before layout is
            // treated as 1.
            return Math.Max(5, (_lineWidth * 5) / Math.Max(MainGrid.ColumnDefinitions[_columnOfLine].ActualWidth, 1));
        }

        private double GetRowCursorWidth()
        {
            // Uses the same scaling as GetBulletWidth, targeting about 4 screen pixels with a
            // floor of 4 canvas units.
            return Math.Max(4, (_lineWidth * 4) / Math.Max(MainGrid.ColumnDefinitions[_columnOfLine].ActualWidth, 1));
        }

        /// <summary>
        /// Adds an Entry to an existing or new row.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="brush"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="oPlayback"></param>
        public void AddEntry(string key, Color brush, DateTime startDate, DateTime endDate, object oPlayback = null)
        {
            // Rows are matched by Key. A new key creates a row whose Title is the key and whose
            // Playback is oPlayback, while an existing row keeps its earlier Playback.
            if (Rows.All(r => r.Key != key))
                Rows.Add(new CTimelineRow { Key = key, Title = key, Playback = oPlayback });
            CTimelineRow row = Rows.SingleOrDefault(r => r.Key == key);
            // The dates are put in ascending order so the row always receives start ≤ end; equal
            // dates pass through unchanged.
            if (startDate < endDate)
                row.AddEntry(brush, startDate, endDate, ConcatenationThreshold);
            else
                row.AddEntry(brush, endDate, startDate, ConcatenationThreshold);
            // Only StartDate, EndDate and their labels are updated here; nothing is drawn until
            // Refresh.
            UpdateDateTimes();
        }

        // Explicitly set a date range that does not change with updated data.
        // Requires a key to reference the row.
        public void SetRowDateRange(string key, DateTime startDate, DateTime endDate, object oPlayback = null)
        {
            // An unknown key is ignored. UpdateDateTimes and MakeRowDateRangeRectangle read the
            // dates set here for the row, and Playback is replaced even when oPlayback is null.
            CTimelineRow row = Rows.Find(r => r.Key == key);
            if (row != null)
            {
                row.StartDate = startDate;
                row.EndDate = endDate;
                row.Playback = oPlayback;
            }           
        }

        public void AddBullet(string key, DateTime bulletTime, string caption, string data, object oPlayback = null)
        {
            // Like AddEntry, this creates the row on first use of the key, but it does not update
            // the date range, so a bullet outside the current range gets a Canvas.Left below 0 or
            // past _lineWidth when drawn.
            if (Rows.All(r => r.Key != key)) Rows.Add(new CTimelineRow { Key = key, Title = key, Playback = oPlayback });
            Rows.SingleOrDefault(r => r.Key == key).AddBullet(bulletTime, caption, data);
        }

        private void Timeline_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Pixel positions depend on the line column's width, so the cursor shape and line, the
            // cursor position for CursorDate, and the bullet and row cursor widths are all
            // recomputed.
            UpdateCursorPathAndLineCoordinates();
            CueCursorByTime(CursorDate);
            AdjustBulletSize();
            AdjustRowCursorSize();
        }

        private void UpdateCursorPathAndLineCoordinates()
        {
            UpdateCursorPathData();
            UpdateLineCoordinates();
        }

        private double GetTimelineHeight()
        {
            return (Rows.Count + 1) * _rowHeight;
        }

        public void UpdateSize()
        {
            // The border is pinned to the header plus the rows only when AllowSelect is on, and it
            // is top-aligned; 4 rows at height 20 give 100.
            if (AllowSelect)
            {
                MainBorder.Height = GetTimelineHeight();
                MainBorder.VerticalAlignment = VerticalAlignment.Top;
            }
            UpdateCursorPathAndLineCoordinates();
            TimelineSizeChanged?.Invoke(this, new EventArgs());
        }

        private void AdjustBulletSize()
        {
            // Each ellipse's Tag is its CTimelineBullet; the left edge is shifted by half the
            // width so the bullet stays centered on its time.
            foreach (Ellipse ell in ellipses)
            {
                ell.Width = GetBulletWidth();
                Canvas.SetLeft(ell, TimeSpanToPixel(((CTimelineBullet)ell.Tag).BulletTime - StartDate) - GetBulletWidth() / 2);
            }
        }

        private void AdjustRowCursorSize()
        {
            // Each Tag holds the DateTime the cursor marks, so after a width change the cursor
            // stays centered on that time.
            foreach (Rectangle rowCursor in rowCursors)
            {
                rowCursor.Width = GetRowCursorWidth();
                Canvas.SetLeft(rowCursor, TimeSpanToPixel((DateTime)rowCursor.Tag - StartDate) - GetRowCursorWidth() / 2);
            }
        }

        private void Timeline_OnMouseEnter(object sender, MouseEventArgs e)
        {
            // With AutoFocus, entering or leaving the control takes keyboard focus; the vertical
            // hover line is shown only while the pointer is over the control.
            if (AutoFocus) Focus();
            lineCursor.Visibility = Visibility.Visible;
        }

        private void Timeline_OnMouseLeave(object sender, MouseEventArgs e)
        {
            if (AutoFocus) Focus();
            lineCursor.Visibility = Visibility.Hidden;
        }

        private void Timeline_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // During a plain drag the box follows the pointer, and holding Ctrl or Shift pauses
            // it; when no drag is in progress, the hover line tracks the pointer instead.
            if (_selecting && !IsCtrlDown() && !IsShiftDown())
            {
                SelectionBox.Visibility = Visibility.Visible;

                // The edges are normalized so that start is always the smaller coordinate,
                // whichever way the pointer moves from the press point.
                double startX = 0;
                double endX = 0;

                double startY = 0;
                double endY = 0;

                // User drags from the UPPER left corner to the LOWER right corner.
                Point pt = e.GetPosition(RootGrid);
                if (pt.X > _selectStartX)
                {
                    startX = _selectStartX;
                    endX = pt.X;
                }

                // User drags from the lower right corner UP and BACK to the upper LEFT corner.
                else
                {
                    startX = pt.X;
                    endX = _selectStartX;
                }

                // User drags the mouse DOWN.
                if (pt.Y > _selectStartY)
                {
                    startY = _selectStartY;
                    endY = pt.Y;
                    ReverseSelecting = false;
                }
                else
                {
                    startY = pt.Y;
                    endY = _selectStartY;
                    ReverseSelecting = true;
                }

                // Set the box margins and sizes.
                if (endX - startX > 1 || endY - startY > 1)
                {
                    // The box is only resized once it spans more than one pixel on either axis, so
                    // a press without movement keeps the 1x1 box set on press.
                    SelectionBox.Margin = new Thickness(startX, startY, 0, 0);
                    SelectionBox.Width = endX - startX;
                    SelectionBox.Height = endY - startY;
                }

                // Selection is recomputed on every move, so covers appear and disappear live as
                // the box grows and shrinks.
                UpdateSelection();
                Selecting?.Invoke(null, new EventArgs());
            }
            else
            {
                // The hover line is shown only for a positive X relative to DecGrid. It starts
                // below the header through Y1 and sits one pixel left of the pointer.
                var pt = e.GetPosition(DecGrid);
                if (pt.X > 0)
                {
                    // For now, no line comes into the header.
                    lineCursor.Visibility = Visibility.Visible;
                    lineCursor.Y1 = bdHead.ActualHeight; 
                    lineCursor.Margin = new Thickness(pt.X - 1, 0, 0, 0);
                }
                else
                {
                    lineCursor.Visibility = Visibility.Hidden;
                }
            }
        }

        private void UpdateSelection()
        {
            // Picks up all objects on screen behind the selection box and sets visibility.
            foreach (Rectangle rectangle in covers)
            {
                // Both rectangles are compared in screen coordinates because the covers sit in
                // MainGrid cells while the box is placed by margins in RootGrid coordinates.
                // Hidden covers still have a layout size, since Hidden, unlike Collapsed, keeps an
                // element in layout.
                Rect r1 = new Rect { Location = rectangle.PointToScreen(new Point(0, 0)),
                    Height = rectangle.ActualHeight, 
                    Width = rectangle.ActualWidth };

                Rect r2 = new Rect { Location = SelectionBox.PointToScreen(new Point(0, 0)),
                    Height = SelectionBox.ActualHeight,
                    Width = SelectionBox.ActualWidth };
                
                // Any overlap shows the cover, and the cover's IsVisibleChanged handler then sets
                // the row's IsSelected; covers outside the box are hidden and their rows
                // deselected the same way.
                rectangle.Visibility = (r1.IntersectsWith(r2)) ? Visibility.Visible : Visibility.Hidden;
            }
        }

        /// <summary>
        /// Currently not used. Left here in case it's needed.
        /// </summary>
        /// <param name="y"></param>
        /// <returns></returns>
        private int GetRowByPoint(double y)
        {
            // Maps a Y offset to a grid row, with 0 as the header and equal row heights assumed;
            // with a 120-pixel grid and 5 rows each row is 20 high, so y = 45 gives 2, the second
            // data row.
            return (int)Math.Floor(y / (MainGrid.ActualHeight / (Rows.Count + 1)));
        }

        public void RenderCursor(string frameDateStamp)
        {
            DateTime dateTime;
            // An unparsable stamp is ignored. CursorPositionChanged carries the parsed date even
            // when CueCursorByTime clamps it to the range or skips it because the cursor is
            // hidden.
            if (DateTime.TryParse(frameDateStamp, out dateTime))
            {
                CueCursorByTime(dateTime);
                CursorPositionChanged?.Invoke(null, new TimelineEventArgs {CursorDate = dateTime});
            }
        }

        public void RenderRowCursor(int rowIndex, string frameDateStamp = "")
        {
            // Out-of-range indexes are ignored, and rowIndex is the 0-based data row. An empty
            // stamp re-shows the cursor at its stored time, which MakeRowCursor sets to StartDate.
            if (rowIndex >= 0 && rowIndex < rowCursors.Count) 
            {
                bool success = false;
                DateTime dateValue = DateTime.MinValue;
                if (string.IsNullOrEmpty(frameDateStamp))
                {
                    if (rowCursors[rowIndex].Tag != null)
                    {
                        dateValue = (DateTime)rowCursors[rowIndex].Tag;
                        success = true;
                    }
                }
                else
                {
                    success = DateTime.TryParse(frameDateStamp, out dateValue);
                }

                if (success)
                {
                    // The cursor is centered on the time using its current Width, and the Tag
                    // keeps that time for later resizes and empty-stamp calls.
                    Canvas.SetLeft(rowCursors[rowIndex], TimeSpanToPixel(dateValue - StartDate) - rowCursors[rowIndex].Width / 2);

                    // Ensures the width is always current on first showing
                    rowCursors[rowIndex].Width = GetRowCursorWidth();
                    rowCursors[rowIndex].Visibility = Visibility.Visible;
                    rowCursors[rowIndex].Tag = dateValue;
                }
            }
        }

        public void UpdateCursorPathData()
        {
            // Shows or hides the playback cursor according to ShowCursor; CueCursorByTime does
            // nothing while the cursor is hidden.
            if (ShowCursor)
            {
                pathCursor.Visibility = Visibility.Visible;
                double height = MainGrid.RowDefinitions[0].ActualHeight;
                // The header height is 0 before the first layout pass, so the shape is only built
                // once the rows have real heights.
                if (height > 0)
                {
                    // Traces one closed outline: from the left edge just below the header, up to
                    // mid-header at the right, down the right side to the bottom of MainBorder,
                    // left to x = 8 and back up. The result is a wedge in the lower half of the
                    // header above a vertical bar through the rows.
                    PathFigure pathFigure = new PathFigure
                    {
                        StartPoint = new Point(0, height + 1),
                        IsClosed = true
                    };
                    pathFigure.Segments.Add(new LineSegment(new Point(pathCursor.Width - 1, height / 2), true));
                    pathFigure.Segments.Add(new LineSegment(new Point(pathCursor.Width - 1, MainBorder.ActualHeight),
                        true));
                    pathFigure.Segments.Add(new LineSegment(new Point(8, MainBorder.ActualHeight), true));
                    pathFigure.Segments.Add(new LineSegment(new Point(8, height + 1), true));
                    pathFigure.Segments.Add(new LineSegment(new Point(0, height + 1), true));
                    PathGeometry pathGeometry = new PathGeometry();
                    pathGeometry.Figures.Add(pathFigure);
                    pathCursor.Data = pathGeometry;
                }
            }
            else
            {
                pathCursor.Visibility = Visibility.Hidden;
            }
        }
        
        private void UpdateLineCoordinates()
        {
            // The hover line runs down to the bottom of MainBorder.
            lineCursor.Y2 = MainBorder.ActualHeight;
        }
        
        private void CueCursorByTime(DateTime timeSpot)
        {
            // The cursor only moves after UpdateCursorPathData has made it visible.
            if (pathCursor.Visibility != Visibility.Visible)
                return;

            // User wants to cue lower than start time.
            if (timeSpot < StartDate) timeSpot = StartDate;

            // User wants to cue higher than end time.
            if (timeSpot > EndDate) timeSpot = EndDate;

            // Scroll the playback cursor, including pan.
            double margin = -MainGrid.ColumnDefinitions[_columnOfLine].ActualWidth + (timeSpot - StartDate).TotalSeconds / LineRatio;
            // The margin runs from minus the line column's width at StartDate to 0 at EndDate;
            // with an 800-pixel column, a 100-second range and a time 25 s in, 25 / 0.125 = 200
            // gives -600. It is NaN when StartDate equals EndDate, because the offset and
            // LineRatio are then both 0, and the cursor then stays where it is.
            if (!double.IsNaN(margin))
            {
                SetCursorMargin(margin);
                // CursorDate stores the clamped time, so later resizes re-cue to a point inside
                // the range.
                CursorDate = timeSpot;
            }
        }

        /// <summary>
        /// ...Herein weest the flip switch for the cursor triangle. Negative 5 is a lot
        /// more accommodating than ONE added to the cursor width...it still stops
        /// the switch... It's the last zero position before the border, but one pixel
        /// should allow for a much better experience when playing over various ZoomLevels.
        /// </summary>
        /// <param name="x"></param>
        private void SetCursorMargin(double x)
        {
            // Changes under one pixel are dropped; because _previousX starts at 0, a first request
            // within a pixel of 0 is also dropped.
            if (Math.Abs(x - _previousX) < 1) return;

            _previousX = x;
            double newMargin;

            // Within one cursor width of 0, that is near EndDate, the shape is drawn unflipped and
            // moved left by its own width, with one pixel added back when x > -1; everywhere else
            // it is mirrored with ScaleX -1.
            if (Math.Abs(x) < pathCursor.Width)
            {
                cursorScale.ScaleX = 1;
                newMargin = x - pathCursor.Width;
                if (x > -1) newMargin++; // one more pixel to compensate for tight grid margin.
            }
            else
            {
                // Example: at x = -600 the margin becomes -600.5, and if the column is 600 wide
                // then 600 + -600 < 1, so it becomes -601.5.
                cursorScale.ScaleX = -1;
                newMargin = x - 0.5; // A half point keeps the playback cursor from "hopping".
                if (MainGrid.ColumnDefinitions[_columnOfLine].ActualWidth + x < 1) newMargin--; // This returns the error of the half point. It solves a problem at alias end.
            }

            pathCursor.Margin = new Thickness(newMargin, 0, 0, 0);
        }
        
        public void ClearLines()
        {
            // This prevents clearing head and empty.
            MainGrid.Children.Remove(bdHead);
            // A WPF element can have only one parent, so each element is removed from MainGrid
            // before joining RootGrid and the reverse happens below; afterwards both are the last
            // children of MainGrid.
            RootGrid.Children.Add(bdHead);
            MainGrid.Children.Remove(bdEmpty);
            RootGrid.Children.Add(bdEmpty);

            // Drops every title, line and cover left from the previous Refresh.
            MainGrid.Children.Clear();

            // Add back those items.
            RootGrid.Children.Remove(bdHead);
            MainGrid.Children.Add(bdHead);
            RootGrid.Children.Remove(bdEmpty);
            MainGrid.Children.Add(bdEmpty);
        }
        
        private void SetRowsToMainGrid()
        {
            int rowCount = Rows.Count + 1; // +1 to include header row
            // Clearing first leaves the grid with exactly Rows.Count + 1 rows: row 0 is the
            // header, and data row i uses grid row i + 1.
            MainGrid.RowDefinitions.Clear();
            for (int index = 0; index < rowCount; index++)
                MainGrid.RowDefinitions.Add(new RowDefinition());            
        }

        public bool AutoManageDateRange { get; set; }

        private void UpdateDateTimes()
        {
            // With no rows, or with AutoManageDateRange off, the existing StartDate and EndDate
            // are kept and only the labels refresh.
            if (Rows.Count > 0 && AutoManageDateRange)
            {
                // DateTime.MinValue marks an unset start, so the first row always supplies it, and
                // the end takes the latest row EndDate; rows spanning minutes 10–20 and 5–15 give
                // minute 5 to minute 20.
                DateTime startDate = DateTime.MinValue;
                DateTime endDate = DateTime.MinValue;
                foreach (CTimelineRow row in Rows)
                {
                    if (startDate == DateTime.MinValue || startDate > row.StartDate)
                        startDate = row.StartDate;
                    if (endDate < row.EndDate)
                        endDate = row.EndDate;
                }

                StartDate = startDate;
                EndDate = endDate;
            }

            // Update screen labels with new time range values.
            lblStartTime.Content = StartDate.ToString();
            lblEndTime.Content = EndDate.ToString();
        }

        /// <summary>
        /// This is the meat and butter function that draws all lines by aggregating data from
        /// the Rows list, which is the source.
        /// </summary>
        private void AddRows()
        {
            // Ten canvas units per second, capped at 8400: a 60-second range gives 600 units, and
            // any range over 840 seconds gets 8400.
            _lineWidth = Math.Min((EndDate - StartDate).TotalSeconds * 10, 8400); // Set line width to be fixed for performance.
            // The tracking lists are rebuilt so their order matches Rows, which RenderRowCursor
            // and the covers' Tags rely on.
            ellipses.Clear();
            covers.Clear();
            rowCursors.Clear();

            for (int index = 0; index < Rows.Count; index++)
            {
                CTimelineRow row = Rows[index];
                // Data row index goes to grid row index + 1 because grid row 0 is the header;
                // AddSelectedCover takes the 0-based index and adds 1 itself.
                AddTitle(row.Title, index + 1);
                AddLine(row, index + 1);
                AddSelectedCover(index);
            }

            // Update playback cursor on add.
            CueCursorByTime(CursorDate);
        }

        private void AddSelectedCover(int rowIndex)
        {
            // The cover starts hidden, and its Tag is the 0-based data row that the selection
            // handlers use.
            Rectangle recCover = new Rectangle
            {
                Fill = ThemeStyle.MainUiForgroundColor,
                Opacity = .3,
                Tag = rowIndex,
                Visibility = Visibility.Hidden
            };
            // Pressing a cover with Ctrl held deselects its row; this handler is attached to the
            // button-down event despite its name.
            recCover.MouseLeftButtonDown += selectedRectangle_MouseLeftButtonUp;
            recCover.IsVisibleChanged += rectangle_IsVisibleChanged;// When this changes, the ROW should reflect chnage.
            // The cover spans both the title and line columns of its row and is drawn above them
            // because it is added after them.
            Grid.SetColumnSpan(recCover, 2);
            Grid.SetRow(recCover, rowIndex + 1);
            MainGrid.Children.Add(recCover);
            covers.Add(recCover);
        }

        /// <summary>
        /// The rowCursor is is contained within the Line grid itself and allows the user to 
        /// identify the specific, current frame time for any view that is represented.
        /// </summary>
        /// <returns></returns>
        private Rectangle MakeRowCursor()
        {
            // Uses the playback cursor's fill and starts hidden at StartDate, so an empty-stamp
            // RenderRowCursor shows it at the start of the range.
            Rectangle rowCursor = new Rectangle
            {
                Fill = pathCursor.Fill,
                Height = RowHeight,
                Tag = StartDate,
                Stroke = ThemeStyle.MainUiForgroundColor,
                StrokeThickness = 1,
                Visibility = Visibility.Hidden
            };
            return rowCursor;
        }

        // Links Row.IsSelected property to rectangle.
        private void rectangle_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Keeps Rows[index].IsSelected in step with the cover whenever its visibility changes,
            // whether from the drag box, SelectRowByIndex, DeselectRow or ClearSelection.
            Rectangle rectangle = sender as Rectangle;
            int index = (int)rectangle.Tag;
            if (Rows.Count > index) // This is a list, need to verify it.
            {
                Rows[index].IsSelected = rectangle.IsVisible;
            }
        }

        private void AddTitle(string title, int rowNum)
        {
            // The border's Tag keeps the title, which LabelClick reports. The handlers find the
            // data row from this border's grid row.
            Border border = new Border {Tag = title };
            Grid.SetRow(border, rowNum);
            Grid.SetColumn(border, _columnOfTitle);
            TextBlock tb = new TextBlock
            {
                Text = title,
                Cursor = Cursors.Hand,
                ToolTip = title,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            tb.MouseEnter += title_MouseEnter;
            tb.MouseLeave += title_MouseLeave;
            tb.MouseMove += title_MouseMove;
            tb.PreviewMouseLeftButtonDown += title_PreviewMouseLeftButtonDown;
            tb.MouseLeftButtonUp += title_MouseLeftButtonUp;
            border.Child = tb;
            MainGrid.Children.Add(border);
        }
        
        private void title_MouseMove(object sender, MouseEventArgs e)
        {
            if (LabelMouseMove != null)
            {
                // Raised with the TextBlock as sender and its text as Title.
                TimelineEventArgs ee = new TimelineEventArgs {Title = ((TextBlock) sender).Text};
                LabelMouseMove(sender, ee);
            }
        }

        private void title_MouseLeave(object sender, MouseEventArgs e)
        {
            ((TextBlock)sender).Foreground = ThemeStyle.MainUiForgroundColor;
            _isMouseOverTitle = false;
        }

        private void title_MouseEnter(object sender, MouseEventArgs e)
        {
            ((TextBlock) sender).Foreground = Brushes.DarkGray;
            _isMouseOverTitle = true;
        }

        private void AddLine(CTimelineRow row, int rowNumber)
        {
            // Each data row is a border in the line column holding a Viewbox that stretches a
            // _lineWidth-by-_rowHeight canvas to fill the cell, so every shape inside is laid out
            // in canvas units.
            Border border = new Border
            {
                Background = MainBorder.Background,
                Padding = new Thickness(1, 1, 1, 0)
            };
            // Ctrl or Shift presses on the row go to selection; a plain press on empty canvas
            // space reaches Timeline_OnMouseLeftButtonDown.
            border.PreviewMouseLeftButtonDown += border_PreviewMouseLeftButtonDown;
            Grid.SetRow(border, rowNumber);
            Grid.SetColumn(border, _columnOfLine);
            Viewbox viewbox = new Viewbox { Stretch = Stretch.Fill };
            border.Child = viewbox;
            Canvas canvas = new Canvas
            {
                Height = _rowHeight,
                Width = _lineWidth
            };
            canvas.MouseLeftButtonDown += Timeline_OnMouseLeftButtonDown;
            viewbox.Child = canvas;

            // Children are added back to front: the optional grey date range, then entries, then
            // bullets, with the row cursor on top.
            if (ShowRowDateRange)
            {
                Rectangle rowRange = MakeRowDateRangeRectangle(row);
                canvas.Children.Add(rowRange);
            }

            foreach (CTimelineEntry entry in row.Entries)
            {
                Rectangle rectangle = MakeEntryRectangle(entry);
                canvas.Children.Add(rectangle);
            }

            foreach (CTimelineBullet bullet in row.Bullets)
            {
                Ellipse ellipse = MakeBulletEllipse(bullet);
                canvas.Children.Add(ellipse);
            }

            // One row cursor is added per row even when the row is empty, which keeps rowCursors
            // parallel to Rows.
            rowCursors.Add(MakeRowCursor());
            canvas.Children.Add(rowCursors[rowCursors.Count - 1]);
            MainGrid.Children.Add(border);
        }

        private Ellipse MakeBulletEllipse(CTimelineBullet bullet)
        {
            // Bullets take the full row height and a width from GetBulletWidth, and they are
            // centered on BulletTime.
            Ellipse ellipse = new Ellipse
            {
                Tag = bullet,
                Fill = new SolidColorBrush(bullet.Color),
                Cursor = Cursors.Hand,
                Height = _rowHeight,
                Width = GetBulletWidth(),
                Stroke = Brushes.White,
                StrokeThickness = 1
            };

            if (bullet.ShowCaption)
                ellipse.ToolTip = bullet.Caption;

            if (Aliased)
                RenderOptions.SetEdgeMode(ellipse, EdgeMode.Aliased);

            ellipse.MouseEnter += bullet_MouseEnter;
            ellipse.MouseLeave += bullet_MouseLeave;
            ellipse.PreviewMouseLeftButtonDown += bullet_PreviewMouseLeftButtonDown;

            Canvas.SetLeft(ellipse, TimeSpanToPixel(bullet.BulletTime - StartDate) - GetBulletWidth() / 2);
            ellipses.Add(ellipse);
            return ellipse;
        }
        
        private void bullet_MouseLeave(object sender, MouseEventArgs e)
        {
            Ellipse ell = (Ellipse)sender;
            _isMouseOverData = false;
            if (BulletMouseLeave != null)
            {
                CTimelineBullet bullet = ell.Tag as CTimelineBullet;
                TimelineEventArgs ee = new TimelineEventArgs { Bullet = bullet };
                BulletMouseLeave(null, ee);
            }
        }

        private void bullet_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks with Ctrl or Shift held, or while the drag box is visible, are left to
            // selection and raise no BulletClick.
            if (IsCtrlDown() || IsShiftDown() || SelectionBox.Visibility == Visibility.Visible)
                return;

            Ellipse ell = (Ellipse)sender;
            if (BulletClick != null)
            {
                CTimelineBullet bullet = ell.Tag as CTimelineBullet;
                TimelineEventArgs ee = new TimelineEventArgs { Bullet = bullet };
                BulletClick(null, ee);
            }
        }

        private void bullet_MouseEnter(object sender, MouseEventArgs e)
        {
            Ellipse ell = (Ellipse)sender;
            _isMouseOverData = true;
            if (BulletMouseEnter != null)
            {
                CTimelineBullet bullet = ell.Tag as CTimelineBullet;
                TimelineEventArgs ee = new TimelineEventArgs { Bullet = bullet };
                BulletMouseEnter(null, ee);
            }
        }

        private Rectangle MakeEntryRectangle(CTimelineEntry entry)
        {
            // The width is the entry's duration and the left edge its offset from StartDate, both
            // in canvas units; a 30-minute entry in a one-hour range with _lineWidth 8400 is 4200
            // units wide.
            Rectangle rectangle = new Rectangle
            {
                Tag = entry,
                Fill = new SolidColorBrush(entry.Color),
                Cursor = Cursors.Hand,
                Height = _rowHeight,
                Width = TimeSpanToPixel(entry.EndDate - entry.StartDate)
            };

            if (Aliased)
                RenderOptions.SetEdgeMode(rectangle, EdgeMode.Aliased);

            rectangle.MouseEnter += entry_MouseEnter;
            rectangle.MouseLeave += entry_MouseLeave;
            rectangle.MouseLeftButtonUp += entry_MouseLeftButtonUp;
            rectangle.MouseMove += entry_MouseMove;

            Canvas.SetLeft(rectangle, TimeSpanToPixel(entry.StartDate - StartDate));
            return rectangle;
        }

        /// <summary>
        /// Adds a possible date range to a row.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private Rectangle MakeRowDateRangeRectangle(CTimelineRow row)
        {
            // When ShowRowDateRange is on, this draws the row's own StartDate–EndDate span as a
            // grey band behind its entries.
            double width = TimeSpanToPixel(row.EndDate - row.StartDate);
            Rectangle rectangle = new Rectangle { Width = width, Height = _rowHeight };
            rectangle.Fill = new SolidColorBrush(Color.FromRgb(200, 200, 200));
            Canvas.SetLeft(rectangle, TimeSpanToPixel(row.StartDate - StartDate));
            return rectangle;
        }

        private void entry_MouseMove(object sender, MouseEventArgs e)
        {
            Rectangle rec = (Rectangle)sender;
            CTimelineEntry entry = (CTimelineEntry)rec.Tag;
            // The position is in the rectangle's own canvas units, before Viewbox scaling, so
            // DrawRatio converts it directly; at 0.5 s per unit, X = 40 is 20 s after the entry's
            // start.
            Point pt = e.GetPosition(rec);
            DateTime timeSpot = entry.StartDate + (PixelToTimeSpan(pt.X));
            if (EntryMouseMove != null)
            {
                TimelineEventArgs ee = new TimelineEventArgs { Title = entry.Row.Title, CursorDate = timeSpot, Entry = entry };
                EntryMouseMove(null, ee);
            }
        }

        private void entry_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A pending flag from DeselectRow swallows exactly one button-up.
            if (_lockMouseEvent)
                _lockMouseEvent = false;
            else
            {
                // Ctrl, Shift or an active drag suppresses the click.
                if (IsCtrlDown() || IsShiftDown() || _selecting) return;

                Rectangle rec = (Rectangle) sender;
                CTimelineEntry entry = (CTimelineEntry) rec.Tag;

                Point pt = e.GetPosition(rec);

                DateTime timeSpot = entry.StartDate + (PixelToTimeSpan(pt.X));
                // Moves the playback cursor to the clicked time, when the cursor is shown, before
                // EntryClick is raised.
                CueCursorByTime(timeSpot);
                if (EntryClick != null)
                {
                    TimelineEventArgs ee = new TimelineEventArgs {Entry = entry, Title = entry.Row.Title, CursorDate = timeSpot};
                    EntryClick(sender, ee);
                }
            }
        }

        private void entry_MouseLeave(object sender, MouseEventArgs e)
        {
            ((Rectangle) sender).Opacity = 1;
            _isMouseOverData = false;
            if (EntryMouseLeave != null) EntryMouseLeave(null, new EventArgs());
        }

        private void entry_MouseEnter(object sender, MouseEventArgs e)
        {
            ((Rectangle) sender).Opacity = .5;
            _isMouseOverData = true;
        }
        
        private double TimeSpanToPixel(TimeSpan timeSpan)
        {
            // Converts a span to canvas units by dividing by DrawRatio. Spans under 0.01 s map to
            // DrawRatio / DrawRatio, which is 1 for any finite nonzero ratio, so zero-length
            // entries are still one unit wide and items exactly at StartDate sit at offset 1.
            return Math.Abs(timeSpan.TotalSeconds - 0) < .01 ? DrawRatio / DrawRatio : timeSpan.TotalSeconds / DrawRatio;
        }

        private TimeSpan PixelToTimeSpan(double pixels)
        {
            // Inverse of TimeSpanToPixel for canvas units, without the near-zero special case.
            return TimeSpan.FromSeconds(pixels * DrawRatio);
        }
        
        private void title_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Ctrl or Shift on a title selects its row unless it is already selected; grid row
            // numbers are one more than data indexes, hence rowNum - 1.
            if (IsCtrlDown() || IsShiftDown())
            {
                int rowNum = Grid.GetRow((Border)((TextBlock)sender).Parent);
                if (!Rows[rowNum - 1].IsSelected)
                    SelectRow(rowNum, IsShiftDown());
            }
        }

        private void title_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Modifier clicks are handled as selection on button-down, so LabelClick fires only
            // for plain clicks.
            if (!IsCtrlDown() && !IsShiftDown()) // This prevents it from firing twice.
            {
                if (LabelClick != null)
                {
                    // The title comes from the Tag of the parent border set in AddTitle.
                    TimelineEventArgs ee = new TimelineEventArgs {Title = ((TextBlock) sender).Parent.GetValue(TagProperty).ToString()};
                    LabelClick(sender, ee);
                }
            }
        }

        private void border_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Shift extends the selection to a range, and Ctrl adds just this row.
            if (IsCtrlDown() || IsShiftDown())
            {
                int rowNum = Grid.GetRow((Border)sender);
                SelectRow(rowNum, IsShiftDown());
            }
        }

        /// <summary>
        /// rowIndex is a grid row, one more than the data index. With Shift, the selection runs
        /// from the lowest to the highest of the already selected rows and the clicked row; with
        /// data row 2 selected and grid row 6 clicked, indices are {2, 5} and data rows 2 through 5
        /// are selected. Nothing is deselected.
        /// </summary>
        private void SelectRow(int rowIndex, bool multi)
        {
            if (multi) // Shift key down
            {
                // Create list of the selected rows, add the current row index, find the 
                // bounds, set new bounds from bounds.
                List<int> indices = new List<int>();
                for (int i = 0; i < Rows.Count; i++)
                    if (Rows[i].IsSelected)
                        indices.Add(i);
                indices.Add(rowIndex - 1);
                if (indices.Any())
                {
                    int theMin = indices[0];
                    foreach (int ind in indices)
                        if (ind < theMin)
                            theMin = ind;
                    int theMax = indices[0];
                    foreach (int ind in indices)
                        if (ind > theMax)
                            theMax = ind;

                    for (int i = theMin; i <= theMax; i++)
                        SelectRowByIndex(i + 1);
                }
                else
                {
                    SelectRowByIndex(rowIndex);
                }
            }
            else // Control key down.
            {
                SelectRowByIndex(rowIndex);
            }

            // Raised once after the whole change.
            SelectionUpdated?.Invoke(null, new EventArgs());
        }

        public void SelectRowByIndex(int index)
        {
            // index is a grid row number, 1 for the first data row; the matching cover is found by
            // its 0-based Tag.
            Rows[index - 1].IsSelected = true;
            foreach (Rectangle rec in covers)
                if ((int)rec.Tag == index - 1)
                    rec.Visibility = Visibility.Visible;
        }

        private void selectedRectangle_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (IsCtrlDown())
            {
                Rectangle rec = sender as Rectangle;
                DeselectRow(rec);
            }
        }

        private void DeselectRow(Rectangle rectangle)
        {
            int index = (int)rectangle.Tag;
            Rows[index].IsSelected = false;
            rectangle.Visibility = Visibility.Hidden;
            // Makes the next button-up on an entry be ignored.
            _lockMouseEvent = true;
            SelectionUpdated?.Invoke(null, new EventArgs());
        }

        /// <summary>
        /// Handles the clearing of all selections.
        /// </summary>
        public void ClearSelection()
        {
            foreach (CTimelineRow row in Rows)
            {
                if (row.IsSelected)
                    row.IsSelected = false;
            }

            // Hiding the covers fires their IsVisibleChanged, which sets IsSelected to false
            // again; SelectionUpdated is raised even when nothing was selected.
            foreach (Rectangle rec in covers)
                rec.Visibility = Visibility.Hidden;

            SelectionUpdated?.Invoke(null, new EventArgs());
        }

        public bool ShowRowDateRange { get; set; }

        private void Timeline_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A plain press starts a drag. The subtree capture keeps mouse moves coming while the
            // pointer is outside the control, and the box starts at 1 by 1 at the press point,
            // shown on the first move.
            if (AllowSelect)
            {
                if (!IsCtrlDown() && !IsShiftDown())
                {
                    StartSelecting?.Invoke(null, new EventArgs());
                    Mouse.Capture(this, CaptureMode.SubTree);
                    _selecting = true;
                    var pt = e.GetPosition(RootGrid);
                    _selectStartX = pt.X;
                    _selectStartY = pt.Y;

                    SelectionBox.Margin = new Thickness(pt.X, pt.Y, 0, 0);
                    SelectionBox.Width = 1;
                    SelectionBox.Height = 1;
                }
            }
        }

        private void Timeline_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Finishes the drag and releases the mouse capture taken on press.
            CompleteSelection();
            ReleaseMouseCapture();
        }

        private void CompleteSelection()
        {
            // With Ctrl or Shift held at release, the drag state and the box are left unchanged.
            if (AllowSelect)
            {
                if (!IsCtrlDown() && !IsShiftDown())
                {
                    _selecting = false;
                    SelectionUpdated?.Invoke(null, new EventArgs());
                    SelectionBox.Visibility = Visibility.Hidden;
                }
            }
        }

        public void SelectAll()
        {
            // Only flags the rows: the covers stay as they are and SelectionUpdated is not raised.
            Rows.ForEach(r => r.IsSelected = true);
        }

        public double GetCursorWidth()
        {
            return pathCursor.ActualWidth;
        }

        private void Timeline_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Attached to every row canvas, so a plain click on empty space, not over an entry,
            // bullet or title, clears the selection.
            if (!_isMouseOverData && !_isMouseOverTitle && !IsCtrlDown() && !IsShiftDown())
                ClearSelection();
        }

        private bool IsCtrlDown()
        {
            // Either Ctrl key counts, as either Shift key does below.
            return Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
        }

        private bool IsShiftDown()
        {
            return Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);
        }
        
    }
}
