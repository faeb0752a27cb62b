/*
 * Shows one month as a six-row, seven-column grid of day cells plus weekly total and average
 * cells, and lets callers fill those cells with clickable value items. The constructor looks up
 * the designer's controls by name into index-ordered lists. Reset then numbers the grid for
 * currentMonth, records in firstDayCell where day 1 falls, empties every cell and raises Updated.
 * Items added afterwards through AddDayItem, AddTotalItem and AddAverageItem use firstDayCell to
 * find their cell, so they belong to the month of the last Reset. Clicking an item raises
 * DayItemClicked, TotalItemClicked or AverageItemClicked with the item as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Vigil.Gui.Ctrl;
using Vigil.Localization;

namespace VIGILClient.Analytics
{
    /// <summary>
    /// The panel in the middle of the Title Analytics window.
    /// 
    /// Shows a grid of days of the selected month on one side, and a report of the day selected (obtained by mouse-over)
    /// on the other side.
    /// </summary>
    public partial class MonthlyReport : UserControl
    {
        /// <summary>
        /// Raised at the end of every Reset, after the grid has been renumbered and all cells
        /// emptied.
        /// </summary>
        public event EventHandler<UpdatedEventArgs> Updated;
        public event EventHandler DayItemClicked;
        public event EventHandler TotalItemClicked;
        public event EventHandler AverageItemClicked;

        /// <summary>
        /// Starts at midnight on the first of the current month; the ReportDate setter and the
        /// Prev/Next handlers keep the day at 1.
        /// </summary>
        private DateTime currentMonth = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-01"));
        /// <summary>
        /// Grid index of the cell holding day 1, equal to that date's day of week with Sunday as 0;
        /// a month starting on a Wednesday gives 3, so cells 0 to 2 show the previous month's last
        /// days.
        /// </summary>
        private int firstDayCell;
        /// <summary>
        /// Filled once by InitializeCalendar in index order: 42 day labels and cells (6 rows of 7),
        /// and 6 total and 6 average cells, one per grid row.
        /// </summary>
        private readonly List<Label> dayLabels = new List<Label>();
        private readonly List<TableLayoutPanel> dayCells = new List<TableLayoutPanel>();
        private readonly List<TableLayoutPanel> totalCells = new List<TableLayoutPanel>();
        private readonly List<TableLayoutPanel> avgCells = new List<TableLayoutPanel>();
        /// <summary>
        /// Keeps LoadResourceStrings to a single run even if Load fires more than once.
        /// </summary>
        private bool loaded;

        private IContainer components;
        private DoubleBufferedTableLayoutPanel tableLayoutMain;
        private Label lblDayOfWeek3;
        private Label lblDayOfWeek4;
        private Label lblDayOfWeek5;
        private Label lblDayOfWeek6;
        private Label lblDayOfWeek2;
        private Label lblDayOfWeek1;
        private Label lblDayOfWeek0;
        private TableLayoutPanel tableLayoutDay0;
        private Label lblDay0;
        private TableLayoutPanel tableLayoutDay34;
        private Label lblDay34;
        private TableLayoutPanel tableLayoutDay33;
        private Label lblDay33;
        private TableLayoutPanel tableLayoutDay32;
        private Label lblDay32;
        private TableLayoutPanel tableLayoutDay31;
        private Label lblDay31;
        private TableLayoutPanel tableLayoutDay30;
        private Label lblDay30;
        private TableLayoutPanel tableLayoutDay29;
        private Label lblDay29;
        private TableLayoutPanel tableLayoutDay28;
        private Label lblDay28;
        private TableLayoutPanel tableLayoutDay27;
        private Label lblDay27;
        private TableLayoutPanel tableLayoutDay26;
        private Label lblDay26;
        private TableLayoutPanel tableLayoutDay25;
        private Label lblDay25;
        private TableLayoutPanel tableLayoutDay24;
        private Label lblDay24;
        private TableLayoutPanel tableLayoutDay23;
        private Label lblDay23;
        private TableLayoutPanel tableLayoutDay22;
        private Label lblDay22;
        private TableLayoutPanel tableLayoutDay21;
        private Label lblDay21;
        private TableLayoutPanel tableLayoutDay20;
        private Label lblDay20;
        private TableLayoutPanel tableLayoutDay19;
        private Label lblDay19;
        private TableLayoutPanel tableLayoutDay18;
        private Label lblDay18;
        private TableLayoutPanel tableLayoutDay17;
        private Label lblDay17;
        private TableLayoutPanel tableLayoutDay16;
        private Label lblDay16;
        private TableLayoutPanel tableLayoutDay15;
        private Label lblDay15;
        private TableLayoutPanel tableLayoutDay14;
        private Label lblDay14;
        private TableLayoutPanel tableLayoutDay13;
        private Label lblDay13;
        private TableLayoutPanel tableLayoutDay12;
        private Label lblDay12;
        private TableLayoutPanel tableLayoutDay11;
        private Label lblDay11;
        private TableLayoutPanel tableLayoutDay10;
        private Label lblDay10;
        private TableLayoutPanel tableLayoutDay9;
        private Label lblDay9;
        private TableLayoutPanel tableLayoutDay8;
        private Label lblDay8;
        private TableLayoutPanel tableLayoutDay7;
        private Label lblDay7;
        private TableLayoutPanel tableLayoutDay6;
        private Label lblDay6;
        private TableLayoutPanel tableLayoutDay5;
        private Label lblDay5;
        private TableLayoutPanel tableLayoutDay4;
        private Label lblDay4;
        private TableLayoutPanel tableLayoutDay3;
        private Label lblDay3;
        private TableLayoutPanel tableLayoutDay2;
        private Label lblDay2;
        private TableLayoutPanel tableLayoutDay1;
        private Label lblDay1;
        private TableLayoutPanel tableLayoutDay35;
        private Label lblDay35;
        private TableLayoutPanel tableLayoutDay40;
        private Label lblDay40;
        private TableLayoutPanel tableLayoutDay38;
        private Label lblDay38;
        private TableLayoutPanel tableLayoutDay37;
        private Label lblDay37;
        private TableLayoutPanel tableLayoutDay36;
        private Label lblDay36;
        private TableLayoutPanel tableLayoutDay39;
        private Label lblDay39;
        private TableLayoutPanel tableLayoutDay41;
        private Label lblDay41;
        private TableLayoutPanel tableLayoutPanel43;
        private Label lblMonth;
        private Button btnNext;
        private Button btnPrev;
        private Label lblTotal;
        private Label lblAverage;
        private TableLayoutPanel dayCell35;
        private TableLayoutPanel dayCell40;
        private TableLayoutPanel dayCell38;
        private TableLayoutPanel dayCell37;
        private TableLayoutPanel dayCell36;
        private TableLayoutPanel dayCell39;
        private TableLayoutPanel dayCell41;
        private TableLayoutPanel dayCell34;
        private TableLayoutPanel dayCell33;
        private TableLayoutPanel dayCell32;
        private TableLayoutPanel dayCell31;
        private TableLayoutPanel dayCell30;
        private TableLayoutPanel dayCell29;
        private TableLayoutPanel dayCell28;
        private TableLayoutPanel dayCell27;
        private TableLayoutPanel dayCell26;
        private TableLayoutPanel dayCell25;
        private TableLayoutPanel dayCell24;
        private TableLayoutPanel dayCell23;
        private TableLayoutPanel dayCell22;
        private TableLayoutPanel dayCell21;
        private TableLayoutPanel dayCell20;
        private TableLayoutPanel dayCell19;
        private TableLayoutPanel dayCell18;
        private TableLayoutPanel dayCell17;
        private TableLayoutPanel dayCell16;
        private TableLayoutPanel dayCell15;
        private TableLayoutPanel dayCell14;
        private TableLayoutPanel dayCell13;
        private TableLayoutPanel dayCell12;
        private TableLayoutPanel dayCell11;
        private TableLayoutPanel dayCell10;
        private TableLayoutPanel dayCell9;
        private TableLayoutPanel dayCell8;
        private TableLayoutPanel dayCell7;
        private TableLayoutPanel dayCell6;
        private TableLayoutPanel dayCell5;
        private TableLayoutPanel dayCell4;
        private TableLayoutPanel dayCell3;
        private TableLayoutPanel dayCell2;
        private TableLayoutPanel dayCell1;
        private TableLayoutPanel dayCell0;
        private TableLayoutPanel totalCell0;
        private TableLayoutPanel totalCell1;
        private TableLayoutPanel totalCell2;
        private TableLayoutPanel totalCell3;
        private TableLayoutPanel totalCell4;
        private TableLayoutPanel totalCell5;
        private TableLayoutPanel avgCell0;
        private TableLayoutPanel avgCell1;
        private TableLayoutPanel avgCell2;
        private TableLayoutPanel avgCell3;
        private TableLayoutPanel avgCell4;
        private TableLayoutPanel avgCell5;

        public MonthlyReport()
        {
            // Must come first, because InitializeCalendar finds the controls it creates by name.
            InitializeComponent();
            InitializeCalendar();
        }

        /// <summary>
        /// Kept out of designer serialization, so the form designer writes no month into the
        /// generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DateTime ReportDate
        {
            get => currentMonth;
            set
            {
                //Force day to be first of month
                currentMonth = value.AddDays(-value.Day + 1);
                Reset();
            }
        }

        /// <summary>
        /// Appended directly to each item's value with no separator; left null, string
        /// concatenation appends nothing.
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// Hide the totals column.
        /// Must be executed before ShowTotalsColumn or AddTotalItem is called.
        /// </summary>
        public void HideTotalsColumn()
        {
            //Hide the controls
            lblTotal.Visible = false;
            // Removing the header and each total cell from the layout frees their grid positions
            // before the average controls are placed.
            tableLayoutMain.Controls.Remove(lblTotal);
            foreach (var cell in totalCells)
            {
                cell.Visible = false;
                tableLayoutMain.Controls.Remove(cell);
            }

            //Put the totals column controls in its place
            tableLayoutMain.Controls.Add(lblAverage, 8, 1);
            // Average cell index maps to row 2 + index, so week 0 sits in row 2 under the header
            // in row 1.
            for (var index = 0; index < avgCells.Count; index++)
                tableLayoutMain.Controls.Add(avgCells[index], 8, 2 + index);

            //Reduce the number of columns
            tableLayoutMain.ColumnCount--;
        }

        public bool ShowTotalsColumn { get; set; }

        /// <summary>
        /// Gets the calendar week of the day.
        /// </summary>
        public int GetWeekNumber(int day)
        {
            // Integer division turns the day's cell index into its grid row, 0 to 5. For a month
            // starting on Saturday (firstDayCell 6), day 1 gives 6 / 7 = 0, day 2 gives 7 / 7 = 1
            // and day 31 gives 36 / 7 = 5; the result is the week index AddTotalItem and
            // AddAverageItem expect.
            return (firstDayCell + day - 1) / 7;
        }

        /// <summary>
        /// Update calendar and display for current month
        /// </summary>
        public void Reset()
        {
            // Month name and year follow the current culture.
            lblMonth.Text = currentMonth.ToString("MMMM yyyy");
            var gCalendar = new GregorianCalendar();
            var prevMonth = currentMonth.AddMonths(-1);
            var nextMonth = currentMonth.AddMonths(1);
            // GregorianCalendar.GetDayOfWeek returns the DayOfWeek enum, where Sunday is 0,
            // matching the Sunday-first headers set in InitializeCalendar.
            firstDayCell = (int)gCalendar.GetDayOfWeek(currentMonth);

            var prevMonthDay = gCalendar.GetDaysInMonth(prevMonth.Year, prevMonth.Month);
            // Walks backwards from the cell before day 1 so the previous month's last day lands
            // next to it; with firstDayCell 2 and a 30-day previous month, cell 1 shows 30 and
            // cell 0 shows 29.
            for (var j = firstDayCell - 1; j >= 0; j--)
            {
                dayLabels[j].Text = prevMonthDay.ToString();
                dayLabels[j].Enabled = false;
                prevMonthDay--;
            }

            // At most 6 leading cells plus 31 days uses 37 of the 42 cells, so the index stays in
            // range for every month.
            for (var j = 1; j <= gCalendar.GetDaysInMonth(currentMonth.Year, currentMonth.Month); j++)
            {
                var index = firstDayCell + j - 1;
                dayLabels[index].Text = j.ToString();
                dayLabels[index].Enabled = true;
            }

            var nextMonthDay = 1;
            // Fills whatever cells remain after the last day with 1, 2, 3 and so on from the
            // following month.
            for (var j = firstDayCell + gCalendar.GetDaysInMonth(currentMonth.Year, currentMonth.Month); j < dayLabels.Count; j++)
            {
                dayLabels[j].Text = nextMonthDay.ToString();
                dayLabels[j].Enabled = false;
                nextMonthDay++;
            }

            // Emptied on every month change, so items added for the old month never remain on the
            // new grid.
            ClearCells();

            //Determine if prev and next buttons should be disabled
            btnNext.Enabled = DateTime.Now.Date > nextMonth;
            // The earliest month reachable with Prev is January 2000.
            btnPrev.Enabled = prevMonth.Year >= 2000;

            // Raised last so handlers see the new numbering and empty cells. During construction
            // no handler can be attached yet, so the first Reset raises nothing.
            Updated?.Invoke(this, new UpdatedEventArgs { CurrentMonth = currentMonth });
        }

        /// <summary>
        /// Clears all cells.
        /// </summary>
        public void ClearCells()
        {
            // Union also drops duplicates, though the three lists hold separate panels.
            var allCells = dayCells.Union(totalCells).Union(avgCells);
            foreach (var cell in allCells)
            {
                // ToList takes a snapshot because disposing a control removes it from the cell's
                // Controls collection while it is being iterated.
                foreach (var control in cell.Controls.Cast<Control>().ToList())
                {
                    var font = control.Font;
                    control.Dispose();
                    // Bold fonts created in AddItem for total items are released here; a control
                    // without its own font reports the ambient parent font, which the check leaves
                    // alone.
                    if (font != cell.Font)
                        font.Dispose();
                }
                cell.Controls.Clear();
                // Resets the rows that adding items made the panel grow, so the next month's items
                // start from an empty layout.
                cell.RowCount = 0;
            }
        }

        /// <summary>
        /// Day is 1-based and mapped to the same cell index that Reset gave that day number.
        /// </summary>
        public void AddDayItem(int day, string label, int camera, string rule, string value, bool isTotal = false)
        {
            var link = new DayInfoLink
            {
                Text = value + Units,
                Label = label,
                Day = day,
                IsTotal = isTotal,
                Camera = camera,
                Rule = rule
            };

            link.LinkClicked += DayItem_LinkClicked;
            // With firstDayCell 3, day 1 goes to cell 3 and day 10 to cell 12.
            AddItem(dayCells[firstDayCell + day - 1], link);
        }

        /// <summary>
        /// Week is the grid row index 0 to 5 as returned by GetWeekNumber.
        /// </summary>
        public void AddTotalItem(int week, string label, int camera, string rule, string value, bool isTotal = false)
        {
            var link = new WeekInfoLink
            {
                Text = value + Units,
                Label = label,
                Week = week,
                IsTotal = isTotal,
                Camera = camera,
                Rule = rule
            };

            link.LinkClicked += TotalItem_LinkClicked;
            AddItem(totalCells[week], link);
        }

        /// <summary>
        /// Same as AddTotalItem except for the target cell list and the event raised on click.
        /// </summary>
        public void AddAverageItem(int week, string label, int camera, string rule, string value, bool isTotal = false)
        {
            var link = new WeekInfoLink
            {
                Text = value + Units,
                Label = label,
                Week = week,
                IsTotal = isTotal,
                Camera = camera,
                Rule = rule
            };

            link.LinkClicked += AverageItem_LinkClicked;
            AddItem(avgCells[week], link);
        }

        private void LoadResourceStrings()
        {
            btnPrev.Text = Languages.GetLanString("IDS_PREVIOUS", false);
            btnNext.Text = Languages.GetLanString("IDS_NEXT", false);
            lblTotal.Text = Languages.GetLanString("IDS_TOTAL_HEADER", false);
            lblAverage.Text = Languages.GetLanString("IDS_VA_AVERAGE", false);
        }

        private void InitializeCalendar()
        {
            //Keep track of controls in each cell of the calendar
            for (var j = 0; j < 7*6; j++)
            {
                // Controls.Find searches all nested controls, and the first match for each name is
                // taken; a missing name would make the [0] index throw.
                dayLabels.Add((Label)Controls.Find("lblDay" + j, true)[0]);
                dayCells.Add((TableLayoutPanel)Controls.Find("dayCell" + j, true)[0]);
            }
            for (var j = 0; j < 6; j++)
            {
                totalCells.Add((TableLayoutPanel)Controls.Find("totalCell" + j, true)[0]);
                avgCells.Add((TableLayoutPanel)Controls.Find("avgCell" + j, true)[0]);
            }

            // Steps back to the Sunday on or before the first of the month, so header j gets the
            // culture's full name of day j with Sunday as 0.
            var weekStart = currentMonth - TimeSpan.FromDays((int)currentMonth.DayOfWeek);
            for (var j = 0; j < 7; j++)
                ((Label)Controls.Find("lblDayOfWeek" + j, true)[0]).Text = (weekStart + TimeSpan.FromDays(j)).ToString("dddd");

            // Numbers the grid right away so the control shows the current month before any
            // ReportDate is set.
            Reset();
        }

        private void AddItem(TableLayoutPanel cell, InfoLink link)
        {
            //Room for scrollbar
            cell.Padding = new Padding(0,0, SystemInformation.VerticalScrollBarWidth, 0);
            
            //Add item to control
            var label = new Label
            {
                Text = link.Label  + ": ",
                AutoSize = true,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                Margin = new Padding(0, 0, 3, 6)
            };
            // Total items get bold captions and values anchored to the top; these new Font objects
            // are disposed by ClearCells.
            if (link.IsTotal)
            {
                label.Font = new Font(label.Font, FontStyle.Bold);
                label.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                link.Font = new Font(label.Font, FontStyle.Bold);
                link.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            }

            cell.Controls.Add(label);
            cell.Controls.Add(link);

            //Prevent fix overlap of controls
            for (var j = 0; j < cell.RowStyles.Count; j++)
                cell.RowStyles[j].SizeType = SizeType.AutoSize;
            cell.Padding = new Padding(0, 0, 0, 0);
        }

        private void BtnPrev_Click(object sender, EventArgs e)
        {
            // AddMonths keeps day 1, since every month has a first day.
            currentMonth = currentMonth.AddMonths(-1);
            Reset();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            currentMonth = currentMonth.AddMonths(1);
            Reset();
        }

        private void MonthlyReport_Load(object sender, EventArgs e)
        {
            // Localized captions are applied on the first Load only.
            if (!loaded)
            {
                loaded = true;
                LoadResourceStrings();
            }
        }

        private void TableLayoutMain_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            //Draw the gray background for the totals columns
            if (e.Column == 7)
                e.Graphics.FillRectangle(Brushes.Gray, e.CellBounds);
        }

        private void DayItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is the clicked DayInfoLink, so handlers can read Day, Camera, Rule and
            // IsTotal from it.
            DayItemClicked?.Invoke(sender, e);
        }

        private void TotalItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sender is the clicked WeekInfoLink, which carries Week, Camera, Rule and
            // IsTotal.
            TotalItemClicked?.Invoke(sender, e);
        }

        private void AverageItem_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AverageItemClicked?.Invoke(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created components; the base call then disposes the
            // child controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Link label class that contains the labels to display for cameras and rules.
        /// </summary>
        public class InfoLink : System.Windows.Forms.LinkLabel
        {
            /// <summary>String containing the label to display in the UI.</summary>
            public string Label;

            /// <summary>Whether this label refers to all alerts across all cameras.</summary>
            public bool IsTotal;

            /// <summary>Camera number, 0-based.</summary>
            public int Camera;

            /// <summary>Rule name as a string.</summary>
            public string Rule;

            /// <summary>
            /// Constructor.
            /// </summary>
            public InfoLink()
            {
                // Link items stretch across their cell and size to their text.
                this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
                this.AutoSize = true;

                // Define primary link color (adapt to theme)
                this.LinkColor = this.VisitedLinkColor = (Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark) ? System.Drawing.Color.FromArgb(230, 230, 230) : System.Drawing.Color.FromArgb(50, 50, 50);
                // The 6-pixel bottom margin matches the caption label's bottom margin set in
                // AddItem.
                this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 6);                
            }
        }

        /// <summary>
        /// Link label class that contains the labels for days of the month.
        /// </summary>
        public class DayInfoLink : InfoLink
        {
            /// <summary>Day number to display.</summary>
            public int Day;
        }

        /// <summary>
        /// Link label class that contains the labels for week numbers.
        /// </summary>
        public class WeekInfoLink : MonthlyReport.InfoLink
        {
            /// <summary>Week number to display.</summary>
            public int Week;
        }

        /// <summary>
        /// Event arguments that is sent inside an UpdatedEvent.
        /// </summary>
        public class UpdatedEventArgs : EventArgs
        {
            /// <summary>The month that is currently shown in the Month Report window.</summary>
            public DateTime CurrentMonth;
        }
    }
}
