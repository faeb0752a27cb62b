using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Vigil.General;
using System.Windows.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.VigilCommon
{
    using POS;
    public class CPhysicalPTZ
    {
        public string Description { get; set; }

        public int PositionLeft { get; set; }

        public int PositionTop { get; set; }

        public int PositionRight { get; set; }

        public int PositionBottom { get; set; }
    }

    /***************************************************************
     * Displays POS data and provides interface to highlight POS
     * transactions for display in video.
     **************************************************************/
    public class CPOSDisplay : IDataDisplay, IDisposable
    {
        #region member classes
        public class ListViewItemComparerForOrdinalIndex : IComparer
        {
            private readonly int col;

            public ListViewItemComparerForOrdinalIndex()
            {
                col = 0;
            }

            public ListViewItemComparerForOrdinalIndex(int column)
            {
                col = column;
            }

            public int Compare(object x, object y)
            {
                // Subtracts x from y, which sorts rows in descending numeric order. Text that is
                // not a number counts as 0.
                return NoneExceptionConvert.ToInt32WithDefault(((ListViewItem)y).SubItems[col].Text, 0)
                     - NoneExceptionConvert.ToInt32WithDefault(((ListViewItem)x).SubItems[col].Text, 0);
            }
        }

        public class ListViewItemComparerForInversedOrdinalIndex : IComparer
        {
            private readonly int col;

            public ListViewItemComparerForInversedOrdinalIndex()
            {
                col = 0;
            }

            public ListViewItemComparerForInversedOrdinalIndex(int column)
            {
                col = column;
            }

            public int Compare(object x, object y)
            {
                // Subtracts y from x, which sorts rows in ascending numeric order. Text that is
                // not a number counts as 0.
                return NoneExceptionConvert.ToInt32WithDefault(((ListViewItem)x).SubItems[col].Text, 0)
                     - NoneExceptionConvert.ToInt32WithDefault(((ListViewItem)y).SubItems[col].Text, 0);
            }
        }
        #endregion member classes

        #region members
        public bool IsDisposed = false;

        /// <summary>
        /// A value of 0 or less turns off the row cap in AddRecord.
        /// </summary>
        public int MaxRows = 1000;

        private ListView _POSListView;
        public ListView POSListView
        {
            get
            {
                return _POSListView;
            }
            set
            {
                // The click handler moves with the list, so a replaced list stops reporting
                // clicks.
                if (_POSListView != value)
                {
                    if (_POSListView != null)
                    {
                        _POSListView.Click -= new EventHandler(POSListView_ItemClick);
                    }
                    _POSListView = value; 
                    if (_POSListView != null)
                    {
                        _POSListView.Click += new EventHandler(POSListView_ItemClick);
                    }
                }
            }
        }
        
        private List<EnumDisplayColumns> m_colPreviousDisplayColumns = null;

        /// <summary>
        /// A value of -1 accepts every register; any other value keeps only rows from that register
        /// number.
        /// </summary>
        public long RegisterFilter = -1;

        public bool AllowBoldItems = false;

        public enum EnumDisplayColumns
        {
            eRegisterTime = 0,
            eIdx,
            eServerTime,
            eReceiptNo,
            eRegisterNum,
            eCashier,
            eValueChar,
            eQuantity,
            eItem,
            eValueNum,
            eTerminalNum,
            eSequenceNum,
            eNumPOSColumns
        };

        // database field number to container column number
        private readonly Dictionary<EnumDisplayColumns, int> m_colDisplayedColumns = new Dictionary<EnumDisplayColumns,int>();

        // container column number to screen column header text
        private readonly Dictionary<EnumDisplayColumns, string> m_arrHeaderText = new Dictionary<EnumDisplayColumns,string>();

        // container column number to cell text alignment
        private readonly Dictionary<EnumDisplayColumns, HorizontalAlignment> m_arrAlignment = new Dictionary<EnumDisplayColumns,HorizontalAlignment>();

        // column holding the timestamp used for cueing
        private int m_nTimestampColumn;

        private List<ListViewItem> m_colBoldItems = new List<ListViewItem>();

        public delegate void ItemClickedHandler(DateTime currentTime);

        [field: NonSerializedAttribute()]
        public event ItemClickedHandler ItemClicked;
        #endregion members


        public CPOSDisplay()
        {
            m_colDisplayedColumns.Clear();
            m_arrHeaderText[EnumDisplayColumns.eRegisterTime] = Languages.GetLanString("IDS_POSREGISTERTIME", false);
            m_arrHeaderText[EnumDisplayColumns.eIdx] = Languages.GetLanString("IDS_POSIDX", false);
            m_arrHeaderText[EnumDisplayColumns.eServerTime] = Languages.GetLanString("IDS_POSTIMESTAMP", false);
            m_arrHeaderText[EnumDisplayColumns.eReceiptNo] = Languages.GetLanString("IDS_POSRECEIPTNUM", false);
            m_arrHeaderText[EnumDisplayColumns.eRegisterNum] = Languages.GetLanString("IDS_POSREGISTERNUM", false);
            m_arrHeaderText[EnumDisplayColumns.eCashier] = Languages.GetLanString("IDS_CASHIER", false);
            m_arrHeaderText[EnumDisplayColumns.eValueChar] = Languages.GetLanString("IDS_POSCODE", false);
            m_arrHeaderText[EnumDisplayColumns.eQuantity] = Languages.GetLanString("IDS_QUANTITY_ABBREV", false);
            m_arrHeaderText[EnumDisplayColumns.eItem] = Languages.GetLanString("IDS_POSITEM", false);
            m_arrHeaderText[EnumDisplayColumns.eValueNum] = Languages.GetLanString("IDS_POSAMOUNT", false);
            m_arrHeaderText[EnumDisplayColumns.eSequenceNum] = Languages.GetLanString("IDS_POSSEQUENCENUM", false);
            m_arrHeaderText[EnumDisplayColumns.eTerminalNum] = Languages.GetLanString("IDS_POS_TERMINAL_ABBREV", false);

            m_arrAlignment[EnumDisplayColumns.eRegisterTime] = HorizontalAlignment.Left;
            m_arrAlignment[EnumDisplayColumns.eIdx] = HorizontalAlignment.Center;
            m_arrAlignment[EnumDisplayColumns.eServerTime] = HorizontalAlignment.Left;
            m_arrAlignment[EnumDisplayColumns.eReceiptNo] = HorizontalAlignment.Center;
            m_arrAlignment[EnumDisplayColumns.eRegisterNum] = HorizontalAlignment.Center;
            m_arrAlignment[EnumDisplayColumns.eCashier] = HorizontalAlignment.Left;
            m_arrAlignment[EnumDisplayColumns.eValueChar] = HorizontalAlignment.Center;
            m_arrAlignment[EnumDisplayColumns.eQuantity] = HorizontalAlignment.Center;
            m_arrAlignment[EnumDisplayColumns.eItem] = HorizontalAlignment.Left;
            m_arrAlignment[EnumDisplayColumns.eValueNum] = HorizontalAlignment.Right;
            m_arrAlignment[EnumDisplayColumns.eSequenceNum] = HorizontalAlignment.Center;
            m_arrAlignment[EnumDisplayColumns.eTerminalNum] = HorizontalAlignment.Center;
        }

        public void SetDisplayColumns(List<EnumDisplayColumns> displayColumns)
        {
            m_colDisplayedColumns.Clear();
            m_nTimestampColumn = 0;
            var nColumnIdx = 0;
            foreach (var enumCol in displayColumns)
            {
                // add to container table our mapping for the display to our table
                m_colDisplayedColumns.Add(enumCol, nColumnIdx);
                // save timestamp column for cueing purpose
                if (enumCol == EnumDisplayColumns.eRegisterTime
                 || (enumCol == EnumDisplayColumns.eServerTime && m_nTimestampColumn == 0))
                {
                    m_nTimestampColumn = nColumnIdx;
                }
                ++ nColumnIdx;
            }
        }

        public void SetColumns(List<EnumDisplayColumns> columnsToDisplay)
        {
            // The requested columns are stored even when no list is attached yet, so AddRecord can
            // rebuild the headers on a detached list.
            m_colPreviousDisplayColumns = columnsToDisplay;

            if (POSListView != null && columnsToDisplay != null)
            {
                POSListView.Columns.Clear();
                m_colDisplayedColumns.Clear();
                m_nTimestampColumn = 0;
                var nColumnIdx = 0;
                foreach (var enumCol in columnsToDisplay)
                {
                    // add column to screen
                    m_colDisplayedColumns.Add(enumCol, nColumnIdx);
                    var chnHeader = POSListView.Columns.Add(m_arrHeaderText[enumCol], 94);
                    // The tag stores the enum's numeric value as text, which identifies each
                    // column independently of its header language.
                    chnHeader.Tag = enumCol.ToString("d");
                    // The first column is always left-aligned, whatever alignment was configured
                    // for it.
                    if (nColumnIdx == 0)
                    {
                        chnHeader.TextAlign = HorizontalAlignment.Left;
                    }
                    else
                    {
                        chnHeader.TextAlign = m_arrAlignment[enumCol];
                    }
                    // save timestamp column for cueing purpose
                    if (enumCol == EnumDisplayColumns.eRegisterTime
                     || (enumCol == EnumDisplayColumns.eServerTime && m_nTimestampColumn == 0))
                    {
                        m_nTimestampColumn = nColumnIdx;
                    }
                    ++nColumnIdx;
                }
                POSListView.Refresh();
            }
        }

        private string GetField(List<string> colFields, EnumDisplayColumns eColumn, string defaultResult = "")
        {
            var tmpResult = defaultResult;
            if (m_colDisplayedColumns.ContainsKey(eColumn))
            {
                var nArrayPosition = m_colDisplayedColumns[eColumn];
                // Fields beyond the incoming record's length fall back to the default instead of
                // throwing.
                if (nArrayPosition < colFields.Count)
                {
                    tmpResult = colFields[nArrayPosition];
                }
            }
            return tmpResult;
        }

        public long GetLongField(List<string> colFields, EnumDisplayColumns eColumn, long defaultResult = 0)
        {
            return NoneExceptionConvert.ToLongWithDefault(GetField(colFields, eColumn, defaultResult.ToString()), defaultResult);
        }

        private string GetItemfield(ListViewItem itm, EnumDisplayColumns eColumn)
        {
            var tmpResult = string.Empty;
            if (m_colDisplayedColumns.ContainsKey(eColumn))
            {
                var nArrayPosition = m_colDisplayedColumns[eColumn];
                // Position 0 is the item text itself; higher positions are read from subitems.
                if (nArrayPosition > 0)
                {
                    tmpResult = itm.SubItems[nArrayPosition].Text;
                }
                else
                {
                    tmpResult = itm.Text;
                }
            }
            return tmpResult;
        }

        public int RowCount
        {
            get
            {
                var tmpResult = 0;
                if (POSListView != null)
                {
                    tmpResult = POSListView.Items.Count;
                }
                return tmpResult;
            }
        }

        /*************************************************************
         * Support POS data retrieval
         */

        public ListViewItem AddRecord(List<string> colFields, int terminal, bool isPrepend = true)
        {            
            // A list with no parent gets a hidden host form, and the last column set is reapplied
            // to it, so records can still be stored while no visible list is attached.
            if (POSListView == null || POSListView.Parent == null)
            {
                // use detached control in Form form collection, in worst case
                POSListView = new ListView { Parent = new Form() };
                SetColumns(m_colPreviousDisplayColumns);
            }

            ListViewItem result = null;
            var registerNum = GetLongField(colFields, EnumDisplayColumns.eRegisterNum, -1);
            // Index of the row that will be evicted when the cap is hit. When prepending, this is
            // the last row, which is the end opposite the one where new rows are inserted.
            var posIndex = isPrepend ? POSListView.Items.Count - 1 : 0;

            if (RegisterFilter == -1 || RegisterFilter == registerNum)
            {
                if (m_colDisplayedColumns.Count > 0)
                {
                    // The first field always becomes the item text, whatever column was configured
                    // first. A blank text is replaced with a space, which keeps data rows from
                    // being treated as blank separators.
                    var sTime = LanguagesHelper.LTR(colFields[0]);
                    if (sTime.Length == 0)
                    {
                        sTime = " ";
                    }
                    if (POSListView.Items.Count > 0)
                    {
                        //remove last item from queue when registerNumber  == registerFilter
                        if (RegisterFilter > -1 && RegisterFilter == registerNum 
                            && 0 < MaxRows && MaxRows <= POSListView.Items.Count)
                        {
                                POSListView.Items.RemoveAt(posIndex);
                        }

                        //check for change on receiptnumber, a blank row marks the receipt break
                        var oldReceipt = GetItemfield(POSListView.Items[isPrepend ? 0 : POSListView.Items.Count - 1], EnumDisplayColumns.eReceiptNo);
                        var newReceipt = GetField(colFields, EnumDisplayColumns.eReceiptNo);
                        if (!oldReceipt.Equals(newReceipt))
                        {
                            result = isPrepend ? POSListView.Items.Insert(0, string.Empty) : POSListView.Items.Add(string.Empty);
                            // The separator gets one subitem per extra field so its column count
                            // matches the data rows. Any lookup by column index then stays in
                            // range.
                            for (var nLoop = 1; nLoop < colFields.Count; nLoop++)
                            {
                                result.SubItems.Add("");
                            }
                        }
                    }

                    // A MaxRows of 0 or less disables the cap. The check comes after the separator
                    // is inserted, so the separator itself counts toward the cap.
                    if (0 < MaxRows && MaxRows <= POSListView.Items.Count)
                    {
                        POSListView.Items.RemoveAt(posIndex); // if prepend, the item at the other end is deleted
                    }
                    if (isPrepend)
                    {
                        result = POSListView.Items.Insert(0, sTime);
                    }
                    else
                    {
                        result = POSListView.Items.Add(sTime);
                    }

                    for (var nLoop = 1; nLoop < colFields.Count; nLoop++)
                    {
                        result.SubItems.Add(LanguagesHelper.LTR(colFields[nLoop]));
                    }

                    // remember terminal of currently added item
                    result.Tag = terminal;
                }
            }
            return result;
        }

        public DateTime GetItemTimestamp(ListViewItem itm)
        {
            try
            {
                // Column 0 is the item text and is read through Text; any later column is read
                // from its subitem.
                var sDateTime = (m_nTimestampColumn > 0) ? itm.SubItems[m_nTimestampColumn].Text : itm.Text;
                // A blank timestamp marks a separator row. It gets the midpoint of its neighbours.
                // The first or last row has no neighbour, so the lookup throws, and the catch
                // below returns DateTime's default value.
                if (sDateTime == string.Empty)
                {
                    var sPreviousDateTime = (m_nTimestampColumn > 0) ? itm.ListView.Items[itm.Index - 1].SubItems[m_nTimestampColumn].Text : itm.ListView.Items[itm.Index - 1].Text;
                    var sNextDateTime = (m_nTimestampColumn > 0) ? itm.ListView.Items[itm.Index + 1].SubItems[m_nTimestampColumn].Text : itm.ListView.Items[itm.Index + 1].Text;
                    // get span between two items
                    var span = LanguagesHelper.CDateRTL(sPreviousDateTime) - LanguagesHelper.CDateRTL(sNextDateTime);
                    // get half of span, so we are somewhere in the middle
                    var ticks = span.Ticks / 2;
                    // add ticks to next datetime, so we are the middle now (this way we don't have to subtract the half)
                    var newTime = LanguagesHelper.CDateRTL(sNextDateTime);
                    newTime = newTime.AddTicks(ticks);
                    return newTime;
                }
                return LanguagesHelper.CDateRTL(sDateTime);
            }
            catch
            {
            }
            return new DateTime();
        }

        // isReversedList - when true - shows list in reversed order (when previously searched date time is greater than date time where the moment is moved via slider or rows of this list itself)
        public void CuePOSItem(string targetDateString, bool isReversedList = false)
        {
            var foundResult = new List<ListViewItem>();
            var colListViewItems = POSListView.Items;
            if (colListViewItems.Count > 0 && DateTimeHelper.IsDate(targetDateString))
            {
                bool favourResultLessThanTarget = true;
                // The first and last indices are kept in shared globals, so they persist between
                // cue calls.
                FindItem(targetDateString,
                    ref CGlobals.FirstIdx,
                    ref CGlobals.LastIdx,
                    ref isReversedList,
                    ref favourResultLessThanTarget);

                if (CGlobals.FirstIdx >= 0 && CGlobals.LastIdx >= 0)
                {
                    // trick because multi select gets weird when setting any item to selected 
                    if (POSListView.MultiSelect)
                    {
                        POSListView.MultiSelect = false;
                        colListViewItems[CGlobals.FirstIdx].Selected = true;
                        POSListView.MultiSelect = true;
                        for (var i = CGlobals.FirstIdx + 1; i <= CGlobals.LastIdx; i++)
                        {
                            colListViewItems[i].Selected = true;
                            foundResult.Add(colListViewItems[i]);
                        }
                    }
                    else
                    {
                        // In single-select mode the selection is left alone when the focused row
                        // already lies within the matching run. This avoids jumping away from a
                        // row the user picked.
                        if (POSListView.FocusedItem != null)
                        {
                            if (POSListView.FocusedItem.Index < CGlobals.FirstIdx
                              || POSListView.FocusedItem.Index > CGlobals.LastIdx)
                            {
                                colListViewItems[CGlobals.FirstIdx].Selected = true;
                            }
                        }
                        else
                        {
                            colListViewItems[CGlobals.FirstIdx].Selected = true;
                        }
                    }

                    colListViewItems[CGlobals.FirstIdx].EnsureVisible();
                    foundResult.Add(colListViewItems[CGlobals.FirstIdx]);
                    if (CGlobals.FirstIdx != CGlobals.LastIdx)
                    {
                        if (POSListView.MultiSelect)
                        {
                            colListViewItems[CGlobals.LastIdx].EnsureVisible();
                        }
                    }
                }
            }
            // Fonts are rebuilt only when the set of matches changes. Comparison is by reference
            // and in order, so the same rows found in a different order still count as a change.
            if (AllowBoldItems && !ObjectCollectionsEqual(m_colBoldItems, foundResult))
            {
                // revert bolded items to regular
                foreach (var existingItem in m_colBoldItems)
                {
                    SetRowBold(existingItem, false);
                }

                // bolds found items
                m_colBoldItems = foundResult;
                // The found list becomes the bold set. It is replaced on the next change and never
                // copied.
                foreach (var item in m_colBoldItems)
                {
                    SetRowBold(item);
                }
                POSListView.Refresh();
            }
        }

        public ListViewItem FindPOSItemByIdx(long index)
        {
            ListViewItem foundPosItem = null;
            var colListViewItems = POSListView.Items;
            if (colListViewItems.Count > 0 && index > 0)
            {
                var cnt = colListViewItems.Count;
                for (int i = 0; i < cnt; i++)
                {
                    // The match is made against the item text, which is the first configured
                    // column. Non-numeric text becomes 0 and so never matches, because index must
                    // be greater than 0.
                    if (NoneExceptionConvert.ToLongWithDefault(colListViewItems[i].Text, 0) == index)
                    {
                        foundPosItem = colListViewItems[i];
                        break;
                    }
                }
            }
            return foundPosItem;
        }

        /// <summary>
        /// Sets the font and color of the entire row
        /// </summary>
        /// <param name="itm">item whose row to change</param>
        /// <param name="color">color to set rows</param>
        /// <param name="bBold">make the text bold</param>
        public void SetRowColor(ListViewItem itm, Color color, bool bBold = false)
        {
            if (itm != null)
            {
                // set the first SubItem's (which is the row itself)
                itm.ForeColor = color;
                if (bBold)
                {
                    itm.Font = new Font(itm.Font, FontStyle.Bold);
                }
                // The loop runs over the list's column count, so every row must have at least as
                // many subitems as there are columns.
                for (var nLoop = 1; nLoop < POSListView.Columns.Count; nLoop++)
                {
                    itm.SubItems[nLoop].ForeColor = color;
                }
            }

        }

        /// <summary>
        /// Copies an item's columns to the clipboard
        /// </summary>
        /// <param name="itm">Item to copy</param>
        public void CopyToClipboard(ListViewItem itm = null)
        {
            var sb = new StringBuilder();

            // order is important, DisplayIndex goes from left to right, and we want to preserve the Header order, so it 
            // works out that we can put the headers in one order, and reorder with DisplayIndex, and indices will
            // return to us the user defined order
            var colSortedColumnsHeaders = from ColumnHeader col in POSListView.Columns
                where col.Width > 0 && col.Text.Length > 0
                orderby col.DisplayIndex
                select col;
            if (itm == null)
            {
                itm = POSListView.FocusedItem;
            }
            if (colSortedColumnsHeaders.Count() > 0 && itm != null)
            {
                foreach (var col in colSortedColumnsHeaders)
                {
                    // Each field is written with a leading comma, and the first comma is removed
                    // below. Values that contain commas are not quoted.
                    sb.AppendFormat(",{0}", itm.SubItems[col.Index].Text.Trim());
                }

                // drop the leading ','
                Clipboard.SetText(sb.ToString().Substring(1) + Environment.NewLine);
            }
        }


        public void CueItem(string targetDate)
        {
            CuePOSItem(targetDate, false);
        }

        // Bisection search algorithm utilized
        // pos table returned in date descending order    
        // outFirstOccurrence, outLastOccurrence - first and last index of the items having the found timestamp
        public int FindItem(string targetDateString, ref int outFirstOccurrence, ref int outLastOccurrence, ref bool isReversedList, ref bool isFavourResultLessThanTarget)
        {
            int result = 0;
            ListView.ListViewItemCollection colItems = null; 
            if (POSListView != null)
            {
                colItems = POSListView.Items;
            }

            if (colItems != null && colItems.Count > 0 && DateTimeHelper.IsDate(targetDateString))
            {
                if (colItems.Count == 1)
                {
                    // only one item - return immediatelly
                    outFirstOccurrence = 0;
                    outLastOccurrence = 0;
                }
                else
                {
                    // find number of item that is cued for and returns first and last position within df of items having same timestamp
                    DateTime targetDate = LanguagesHelper.CDateRTL(targetDateString);
                    int nLowerIndex = 0;                    // index in which first part of the list ends
                    // Start of the live search window. The window always spans at least two rows,
                    // so the loop stops once the bounds are adjacent and the final comparison
                    // below decides between them.
                    int nUpperIndex = colItems.Count - 1;   // index in which second part of the list starts
                    // Sign used to step toward a neighbour and to choose a half. It is 1 for the
                    // default descending list, so a later target (target > midpoint) moves the
                    // upper bound down toward index 0.
                    int nListOrderIncoef = 
                        isReversedList ? -1 : 1; // list is returned in reversed order so if "true" the percentage disproportion of this list must be reversed
                    bool bHasSameValueSplit = false;
                    int nCurrentIterationResult;
                    int nCurrIndex = 0;
                    while (nUpperIndex - nLowerIndex > 1) // end the searching when the distance between lower and upper part of the array goes 1
                    {
                        nCurrIndex = (nLowerIndex + nUpperIndex) / 2; // take the middle item (index) as current iteration item
                        DateTime sReferenceDate;                
                        // A blank row is a receipt break. Its time is taken as the midpoint of its
                        // two neighbours, and it can never sit at either end here because the loop
                        // keeps nCurrIndex strictly between the bounds.
                        if (colItems[nCurrIndex].Text.Equals(string.Empty))
                        {
                            // if we come across a skipped item - get timestamp of item that is n+1 (or n-1 if it's the last item) and 
                            // add n to half duration
                            var nextItemTimestamp 
                                = GetItemTimestamp(colItems[nCurrIndex + nListOrderIncoef]); 
                            var span 
                                = GetItemTimestamp(colItems[nCurrIndex - nListOrderIncoef]) 
                                    - GetItemTimestamp(colItems[nCurrIndex + nListOrderIncoef]);
                            // Example: neighbours at 10:00:00 and 10:00:10 give a span of 10 s, so
                            // the reference time becomes 10:00:05.
                            sReferenceDate = nextItemTimestamp.AddTicks(span.Ticks / 2);
                        }
                        else
                        {
                            // get timestamp of current iterated rows
                            sReferenceDate = GetItemTimestamp(colItems[nCurrIndex]);
                        }
                        if (targetDate > sReferenceDate)
                        {
                            nCurrentIterationResult = -nListOrderIncoef;
                        }
                        else if (targetDate < sReferenceDate)
                        {
                            nCurrentIterationResult = nListOrderIncoef;
                        }
                        else
                        {
                            // in this case - if we come acros the item(s) having exactly same timestamp - take internal cycles off
                            bHasSameValueSplit = true;
                            break;
                        }
                        
                        // divide array (list), exclude officialy which part of the divided array (list) will next be the source partition
                        if (nCurrentIterationResult < 0)
                        {
                            nUpperIndex = nCurrIndex;
                        }
                        else
                        {
                            nLowerIndex = nCurrIndex;
                        }
                    }
                    if (!bHasSameValueSplit)
                    {
                        // make a last comparison of when we exited the bisection algorithm iterations loop
                        var lowerIdxTs = GetItemTimestamp(colItems[nLowerIndex]);
                        var upperIdxTs = GetItemTimestamp(colItems[nUpperIndex]);
                        // After the loop only two adjacent rows remain. An exact match on either
                        // one wins before any proximity rule is applied.
                        if (targetDate == lowerIdxTs)
                        {
                            nCurrIndex = nLowerIndex;
                        }
                        else if (targetDate == upperIdxTs)
                        {
                            nCurrIndex = nUpperIndex;
                        }
                        else if (targetDate > lowerIdxTs && targetDate < upperIdxTs) // one of the extreme values
                        {
                            nCurrIndex = isFavourResultLessThanTarget ^ isReversedList ? nLowerIndex : nUpperIndex;
                        }
                        else
                        {
                            // e.g. the 2009-05-123 is searched to be located within 2009-04-12 - 2009-02-23 thus closest minimum either the absolutely same cannot be found,
                            // so we get the closest of extremes to it
                            var lowerDiff = targetDate - lowerIdxTs;
                            var upperDiff = targetDate - upperIdxTs;
                            nCurrIndex = Math.Abs(lowerDiff.TotalSeconds) < Math.Abs(upperDiff.TotalSeconds) ? nLowerIndex : nUpperIndex;
                        }
                    }
                    // find all occurrences of alike items (by timestamp)
                    var sTsValue = GetItemTimestamp(colItems[nCurrIndex]);
                    outFirstOccurrence = nCurrIndex;
                    outLastOccurrence = nCurrIndex;
                    // first occurence
                    for (int i = nCurrIndex - 1; i >= 0 ; i--)
                    {
                        var referencedTs = GetItemTimestamp(colItems[i]);
                        if (referencedTs == sTsValue)
                        {
                            outFirstOccurrence = i;
                        }
                        else
                        {
                           break;
                        }
                    }
                    // last occurence
                    var cnt = colItems.Count;
                    for (int i = nCurrIndex + 1; i < cnt; i++)
                    {
                        var referencedTs = GetItemTimestamp(colItems[i]);
                        if (referencedTs == sTsValue)
                        {
                            outLastOccurrence = i;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                // The return value is the middle of the matching run. Example: a run from 4 to 7
                // returns 5.
                result = (outFirstOccurrence + outLastOccurrence) / 2;
            }
            return result;
        }

        // passing registered time registered of a POS row return time without span - that time literally is in between of 
        // previous and next row's time registered times devided into halves
        public DateTime GetItemTimestamp(int rowIndex)
        {
            // OLE date 0 is the fallback value when no row is focused or the index is out of
            // range.
            var sDateTime = DateTime.FromOADate(0);
            // A row index of -1 means "use the focused row".
            if (rowIndex == -1 && POSListView.FocusedItem != null)
            {
                rowIndex = POSListView.FocusedItem.Index;
            }
            if (rowIndex >= 0 && rowIndex < POSListView.Items.Count)
            {
                sDateTime = GetItemTimestamp(POSListView.Items[rowIndex]);
            }
            return sDateTime;
        }

        public string GetItemPosIdx(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eIdx]].Text : "";
        }


        public string GetItemReceipt(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eReceiptNo]].Text : "";
        }

        public string GetItemDescription(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eItem]].Text : "";
        }

        public string GetItemQuantity(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eQuantity]].Text : "";
        }

        public string GetItemValue(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eValueNum]].Text : "";
        }

        public string GetItemCode(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eValueChar]].Text : "";
        }

        public string GetItemCashier(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eCashier]].Text : "";
        }

        public string GetItemRegister(ListViewItem itm)
        {
            return (itm != null) ? itm.SubItems[m_colDisplayedColumns[EnumDisplayColumns.eRegisterNum]].Text : "";
        }

        /// <summary>
        /// Pass -1 to get the column header texts
        /// </summary>
        public List<string> GetRowText(int rowIndex)
        {
            var colFields = new List<string>();
            ListView lst = POSListView;
            // Both branches produce fields in the same order, so the header list lines up with the
            // row list. Every listed column must be displayed, or the dictionary lookup throws.
            if (rowIndex >= 0 && rowIndex < lst.Items.Count)
            {
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eQuantity, rowIndex, lst));
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eItem, rowIndex, lst));
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eValueNum, rowIndex, lst));
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eValueChar, rowIndex, lst));
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eRegisterNum, rowIndex, lst));
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eCashier, rowIndex, lst));
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eReceiptNo, rowIndex, lst));
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eServerTime, rowIndex, lst));
                // The ninth field is the item text, which lines up with the eIdx header in the
                // header branch.
                colFields.Add(lst.Items[rowIndex].Text);
                colFields.Add(GetFormattedColumnContentText(EnumDisplayColumns.eTerminalNum, rowIndex, lst));
            }
            else if (rowIndex == -1)
            {
                // get header - instead of formatted text of rows being displayed
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eQuantity]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eItem]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eValueNum]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eValueChar]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eRegisterNum]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eCashier]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eReceiptNo]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eServerTime]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eIdx]].Text);
                colFields.Add(lst.Columns[m_colDisplayedColumns[EnumDisplayColumns.eTerminalNum]].Text);
            }
            return colFields;
        }

        private string GetFormattedColumnContentText(EnumDisplayColumns column, int rowIndex, ListView listView)
        {
            return listView.Items[rowIndex].SubItems[m_colDisplayedColumns[column]].Text;
        }

        /*
         * Summary: Displays the row in bold (focused) or reverts it to regular (unfocused) 
         * Parameters: 
            itm - item whose row to toggle bold or not bold
            IsFocused - bold if true, regular if false
         * Returns: none
         */
        public void SetRowBold(ListViewItem itm, bool IsFocused = true)
        {
            try
            {

                if (itm != null)
                {
                    // set the first SubItem's (which is the row itself
                    if (IsFocused)
                    {
                        // Each font is rebuilt from the family and size, so any other style on the
                        // row is replaced by plain bold or plain regular.
                        itm.Font = new Font(itm.Font.FontFamily, itm.Font.Size, FontStyle.Bold);
                        for (var nLoop = 1; nLoop < itm.SubItems.Count; nLoop++)
                        {
                            itm.SubItems[nLoop].Font = new Font(itm.Font.FontFamily, itm.Font.Size, FontStyle.Bold);
                        }
                    }
                    else
                    {
                        itm.Font = new Font(itm.Font.FontFamily, itm.Font.Size, FontStyle.Regular);
                        for (var nLoop = 1; nLoop < itm.SubItems.Count; nLoop++)
                        {
                            itm.SubItems[nLoop].Font = new Font(itm.Font.FontFamily, itm.Font.Size, FontStyle.Regular);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /*
         * Summary: Determine if both collections are completely equal 
         * Parameters: listOne and listTwo 
         */
        private bool ObjectCollectionsEqual(List<ListViewItem> listOne, List<ListViewItem> listTwo)
        {
            bool result = false;
            // Two lists compare equal only when neither is null, the counts match, and each item
            // is the same object in the same position.
            bool eitherNull = listOne == null || listTwo == null;
            bool notNull = listOne != null || listTwo != null;
            if(!eitherNull)
            { 
                if(notNull && listOne.Count == listTwo.Count)
                {
                    result = true;
                    for(int i = 0; i < listOne.Count; i++)
                    {
                        if(listOne[i] != listTwo[i])
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }
            return result;
        }
         
        private void POSListView_ItemClick(object sender, EventArgs e)
        {
            if (POSListView.FocusedItem != null)
            {
                var sTs = GetItemTimestamp(POSListView.FocusedItem);
                // Clicks on rows whose time cannot be resolved are ignored, so video is never sent
                // to an empty-time value.
                if (ItemClicked != null && !sTs.Equals(LanguagesHelper.CDateRTL(string.Empty)))
                {
                    ItemClicked(sTs);
                }
            }
        }

        // IDisposable implementation
        public void Dispose() 
        {
            Dispose(true);
            //This object will be cleaned up by the Dispose method.  Therefore, you should call GC.SupressFinalize to take this object off the finalization queue and 
            //prevent finalization code for this object from executing a second time.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.  If disposing equals true, the method has been called directly 
        // or indirectly by a user's code. Managed and unmanaged resources can be disposed. 
        // If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other   objects. Only unmanaged resources can be disposed. 
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called. 
            if(!IsDisposed)              
            {
                if (POSListView != null)
                {
                    // remove event handler binding
                    POSListView.Click -= new EventHandler(POSListView_ItemClick);
                    // Clearing the list through the property setter detaches the click handler a
                    // second time, which is harmless.
                    POSListView = null;
                }

                ItemClicked = null;

                m_colDisplayedColumns.Clear();
                m_arrHeaderText.Clear();
                m_arrAlignment.Clear();
                m_colBoldItems.Clear();

                IsDisposed = true;
            }
        }

        public bool GetReceiptTimestamps(string receipt, out DateTime startTime, out DateTime endTime)
        {
            startTime = DateTime.MinValue;
            endTime = DateTime.MaxValue;

            if (POSListView == null)
            {
                return false;
            }

            var startTimeString = "";
            var endTimeString = "";
            foreach (ListViewItem item in POSListView.Items)
            {
                // Receipt is read from column index 3, whatever columns are configured; time is
                // read from the timestamp column.
                if (item.SubItems[3].Text == receipt)
                {
                    if (string.IsNullOrEmpty(startTimeString))
                    {
                        startTimeString = item.SubItems[m_nTimestampColumn].Text;
                    }
                    endTimeString = item.SubItems[m_nTimestampColumn].Text; 
                }
            }
            return DateTime.TryParse(startTimeString, out startTime) && DateTime.TryParse(endTimeString, out endTime);
        }

        int IDataDisplay.GetDefaultColumnWidth(int nColumn)
        {
            return 0;
        }
    } // end of class CPOSDisplay
} // end of namespace
