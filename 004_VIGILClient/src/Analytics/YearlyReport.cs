using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Vigil.Localization;

namespace VIGILClient.Analytics
{
    /// <summary>
    /// The yearly counterpart of MonthlyReport: the twelve months of the selected year, each with the
    /// items of that month. A click on a month's name opens that month, a click on an item its hourly
    /// report.
    /// </summary>
    public partial class YearlyReport : UserControl
    {
        /// <summary>
        /// Raised at the end of every Reset with the year now shown.
        /// </summary>
        public event EventHandler<UpdatedEventArgs> Updated;
        public event EventHandler<MonthClickedEventArgs> MonthClicked;
        public event EventHandler ItemClicked;

        /// <summary>
        /// January 1st of the current year at midnight.
        /// </summary>
        private DateTime currentYear = new DateTime(DateTime.Now.Year, 1, 1);
        private readonly List<LinkLabel> monthLinks = new List<LinkLabel>();
        private readonly List<TableLayoutPanel> monthCells = new List<TableLayoutPanel>();
        private bool loaded;

        public YearlyReport()
        {
            InitializeComponent();
            InitializeCalendar();
        }

        public DateTime ReportDate
        {
            get => currentYear;
            // Moves to January 1st; setting this runs Reset, which clears every item and raises
            // Updated.
            set
            {
                currentYear = new DateTime(value.Year, 1, 1);
                Reset();
            }
        }

        public string Units { get; set; }

        /// <summary>
        /// Update the month names and buttons for the current year.
        /// </summary>
        public void Reset()
        {
            lblYear.Text = currentYear.ToString("yyyy");
            for (var month = 1; month <= 12; month++)
                monthLinks[month - 1].Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month);

            ClearCells();

            btnNext.Enabled = DateTime.Now.Date >= currentYear.AddYears(1);
            btnPrev.Enabled = currentYear.Year > 2000;

            Updated?.Invoke(this, new UpdatedEventArgs { CurrentYear = currentYear });
        }

        /// <summary>
        /// Clears all month cells.
        /// </summary>
        public void ClearCells()
        {
            foreach (var cell in monthCells)
            {
                foreach (var control in cell.Controls.Cast<Control>().ToList())
                {
                    var font = control.Font;
                    control.Dispose();
                    if (font != cell.Font)
                        font.Dispose();
                }
                cell.Controls.Clear();
                cell.RowCount = 0;
            }
        }

        /// <summary>
        /// Adds an item to the cell of month (1 to 12).
        /// </summary>
        public void AddItem(int month, string label, int camera, string rule, string value, bool isTotal, bool isAverage)
        {
            var link = new InfoLink
            {
                Text = value + Units,
                Label = label,
                Month = month,
                IsTotal = isTotal,
                IsAverage = isAverage,
                Camera = camera,
                Rule = rule
            };
            link.LinkClicked += Item_LinkClicked;

            var cell = monthCells[month - 1];
            var caption = new Label
            {
                Text = label + ": ",
                AutoSize = true,
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                Margin = new Padding(0, 0, 3, 6)
            };
            if (isTotal)
            {
                caption.Font = new Font(caption.Font, FontStyle.Bold);
                link.Font = new Font(caption.Font, FontStyle.Bold);
            }

            cell.Controls.Add(caption);
            cell.Controls.Add(link);
            for (var j = 0; j < cell.RowStyles.Count; j++)
                cell.RowStyles[j].SizeType = SizeType.AutoSize;
        }

        private void LoadResourceStrings()
        {
            btnPrev.Text = Languages.GetLanString("IDS_PREVIOUS", false);
            btnNext.Text = Languages.GetLanString("IDS_NEXT", false);
        }

        private void InitializeCalendar()
        {
            // Four rows of three months under the year header.
            for (var month = 1; month <= 12; month++)
            {
                var monthLink = new LinkLabel { AutoSize = true, Tag = month, Margin = new Padding(0, 0, 0, 6) };
                monthLink.LinkClicked += MonthLink_LinkClicked;
                var cell = new TableLayoutPanel { AutoScroll = true, ColumnCount = 2, Dock = DockStyle.Fill };
                cell.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
                cell.ColumnStyles.Add(new ColumnStyle());
                var monthPanel = new TableLayoutPanel { ColumnCount = 1, RowCount = 2, Dock = DockStyle.Fill, CellBorderStyle = TableLayoutPanelCellBorderStyle.Single };
                monthPanel.RowStyles.Add(new RowStyle());
                monthPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                monthPanel.Controls.Add(monthLink, 0, 0);
                monthPanel.Controls.Add(cell, 0, 1);
                tableLayoutMonths.Controls.Add(monthPanel, (month - 1) % 3, (month - 1) / 3);
                monthLinks.Add(monthLink);
                monthCells.Add(cell);
            }

            Reset();
        }

        private void BtnPrev_Click(object sender, EventArgs e)
        {
            currentYear = currentYear.AddYears(-1);
            Reset();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            currentYear = currentYear.AddYears(1);
            Reset();
        }

        private void YearlyReport_Load(object sender, EventArgs e)
        {
            if (!loaded)
            {
                loaded = true;
                LoadResourceStrings();
            }
        }

        private void MonthLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MonthClicked?.Invoke(this, new MonthClickedEventArgs { Month = currentYear.AddMonths((int)((LinkLabel)sender).Tag - 1) });
        }

        private void Item_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // sender is the clicked InfoLink, so handlers can read its Month, Camera and Rule.
            ItemClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// Link label of one item of a month.
        /// </summary>
        public class InfoLink : MonthlyReport.InfoLink
        {
            /// <summary>Month of the item, 1 to 12.</summary>
            public int Month;

            /// <summary>Whether the value is the month's average rather than a count.</summary>
            public bool IsAverage;
        }

        public class MonthClickedEventArgs : EventArgs
        {
            /// <summary>The first day of the clicked month.</summary>
            public DateTime Month;
        }

        public class UpdatedEventArgs : EventArgs
        {
            /// <summary>January 1st of the year that is shown.</summary>
            public DateTime CurrentYear;
        }
    }
}
