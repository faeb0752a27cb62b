using System;
using System.Windows.Forms;

namespace Vigil.Gui.Controls
{
    /// <summary>
    /// Pages through NumRecords records, PageSize at a time. Value is the 1-based number of the
    /// first record on the shown page; the first/previous/next/last buttons move it by pages and
    /// raise Change. Setting the properties in code raises no Change.
    /// </summary>
    public class VigilPager : UserControl
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };
        private readonly ToolStripLabel position = new ToolStripLabel();
        private int numRecords = 1;
        private int pageSize = 1;
        private int value = 1;
        private bool hasPageLimit;
        private int lastPageForLimit = 1;

        public VigilPager()
        {
            strip.Items.Add(new ToolStripButton("|<", null, (s, e) => MoveTo(1)));
            strip.Items.Add(new ToolStripButton("<", null, (s, e) => MoveTo(PageNum - 1)));
            strip.Items.Add(position);
            strip.Items.Add(new ToolStripButton(">", null, (s, e) => MoveTo(PageNum + 1)));
            strip.Items.Add(new ToolStripButton(">|", null, (s, e) => MoveTo(PageCount)));
            Controls.Add(strip);
            UpdatePosition();
        }

        /// <summary>Raised when the user moves to another page.</summary>
        public event EventHandler Change;

        public int NumRecords
        {
            get => numRecords;
            set { numRecords = value; UpdatePosition(); }
        }

        public int PageSize
        {
            get => pageSize;
            set { pageSize = Math.Max(1, value); UpdatePosition(); }
        }

        public int Value
        {
            get => value;
            set { this.value = value; UpdatePosition(); }
        }

        /// <summary>The shown page, counted from 1.</summary>
        public int PageNum
        {
            get => (Value - 1) / PageSize + 1;
            set => Value = (value - 1) * PageSize + 1;
        }

        /// <summary>When set, paging stops at LastPageForLimit even if there are more records.</summary>
        public bool HasPageLimit
        {
            get => hasPageLimit;
            set { hasPageLimit = value; UpdatePosition(); }
        }

        public int LastPageForLimit
        {
            get => lastPageForLimit;
            set { lastPageForLimit = value; UpdatePosition(); }
        }

        private int PageCount
        {
            get
            {
                int pages = Math.Max(1, (NumRecords + PageSize - 1) / PageSize);
                return HasPageLimit ? Math.Max(1, Math.Min(pages, LastPageForLimit)) : pages;
            }
        }

        public void Init(int numRecords, int currentValue, int recordsPerPage)
        {
            this.numRecords = numRecords;
            pageSize = Math.Max(1, recordsPerPage);
            Value = currentValue;
        }

        private void MoveTo(int page)
        {
            page = Math.Max(1, Math.Min(page, PageCount));
            if (page == PageNum)
            {
                return;
            }
            PageNum = page;
            Change?.Invoke(this, EventArgs.Empty);
        }

        private void UpdatePosition()
        {
            position.Text = PageNum + " / " + PageCount;
        }
    }
}
