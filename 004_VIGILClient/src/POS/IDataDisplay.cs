using System;
using System.Collections.Generic;

namespace VIGILClient.POS
{
    /// <summary>
    /// A row list of POS data that video playback can cue by timestamp.
    /// </summary>
    public interface IDataDisplay
    {
        /// <summary>
        /// The date text is expected in the format shown for FindItem below.
        /// </summary>
        void CueItem(string sTargetDate);

        /// <summary>
        /// Finds the data item of a certain time from Data_Display.
        /// </summary>
        /// <param name="sTargetDate">Target time which is set per video playback. Example: 2020-08-10 20:34:56.456</param>
        /// <returns>Return item number found.</returns>
        int FindItem(string sTargetDate,
                     ref int nOutFirstOccurrence,
                     ref int nOutLastOccurrence,
                     ref bool bReversedList,
                     ref bool bFavourResultLessThanTarget);

        /// <summary>
        /// Get the timestamp of an item. Each item is represented by a row.
        /// </summary>
        /// <param name="nRow">Row index. 0-based.</param>
        /// <returns>The datetime of a POS data of certain row (item).</returns>
        DateTime GetItemTimestamp(int nRow);

        /// <summary>
        /// The object's a list of strings -- representing the columns of the row.
        /// </summary>
        /// <param name="nRow">Row index. 0-based.</param>
        /// <returns>The text of a POS data of certain row (item).</returns>
        List<string> GetRowText(int nRow);

        /// <summary>
        /// Valid row indexes for GetItemTimestamp and GetRowText run from 0 to RowCount - 1.
        /// </summary>
        int RowCount { get; }

        int GetDefaultColumnWidth(int nColumn);
    }
}
