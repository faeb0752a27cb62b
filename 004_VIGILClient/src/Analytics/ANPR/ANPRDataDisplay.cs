/*
 * Presents a list of ANPR events as table rows through IDataDisplay. There is a header row of
 * localized captions, one text row per event and a default width for each column. FindItem maps a
 * target time to row indexes by scanning the events in list order, optionally reversed, and the
 * other members read the same list by row index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VIGILClient.POS;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics.ANPR;

internal class ANPRDataDisplay(IList<AnprEvent> data) : IDataDisplay
{
    /// <summary>
    /// Counts only event rows; the header is requested separately with a negative row index in
    /// GetRowText.
    /// </summary>
    int IDataDisplay.RowCount => data.Count;

    void IDataDisplay.CueItem(string sTargetDate) { }

    //success=>find nOutFirstOccurrence and nOutLastOccurrence, else return 0
    int IDataDisplay.FindItem(string sTargetDate, ref int nOutFirstOccurrence, ref int nOutLastOccurrence, ref bool bReversedList, ref bool bFavourResultLessThanTarget)
    {
        if (!DateTime.TryParse(sTargetDate, out DateTime targetDate)) return 0;

        // bThis ends the search for the first index and bThis2 ends the search for the last. Both
        // compare formatted time strings, so order follows string comparison of
        // CGlobals.FormatDateTime output, and the events are expected sorted by time in scan
        // order. Example: times 10:00, 10:01, 10:01, 10:02 with target 10:01 and
        // bFavourResultLessThanTarget true give first 1 and last 2, so the result is (1+2)/2 = 1.
        bool bThis = false, bThis2 = false;
        string sTarget = CGlobals.FormatDateTime(targetDate);

        // Reversed mode scans a reversed copy, and the list itself keeps its order.
        var datas = bReversedList ? data.Reverse().ToList() : data;
        for (int i = 0; i < datas.Count; i++)
        {
            string sTime = CGlobals.FormatDateTime(datas[i].Timestamp);
            if (!bThis)
            {
                if (sTime == sTarget)
                {
                    nOutFirstOccurrence = i; //found the first occurrences of time
                    bThis = true; // found a match, then skip to the next data ie. the time is less than target.
                }
                else if (sTime.CompareTo(sTarget) < 0)
                {
                    nOutFirstOccurrence = i; //found the first occurrences
                }
                else
                {
                    // A time past the target becomes the first index only when results below the
                    // target are not favoured; either way the first search stops here.
                    if (!bFavourResultLessThanTarget)
                        nOutFirstOccurrence = i; //not found in first, use lastone
                    bThis = true; //not found in first, and skip first,but need second to find
                }
            }
            if (!bThis2)
            {
                // Moves the last index over every time at or before the target, so it ends on the
                // last such row.
                if (sTime.CompareTo(sTarget) <= 0)
                {
                    nOutLastOccurrence = i; //less than and break
                }
                else
                {
                    if (!bFavourResultLessThanTarget)
                        nOutLastOccurrence = i; //not found in first, use lastone
                    bThis2 = true; //found, and skip the second
                }
            }
        }

        // Indexes found in the reversed copy are mapped back to the list's order: with 5 rows,
        // reversed index 1 becomes 5 - 1 - 1 = 3.
        if (bReversedList)
        {
            nOutFirstOccurrence = datas.Count - 1 - nOutFirstOccurrence;
            nOutLastOccurrence = datas.Count - 1 - nOutLastOccurrence;
        }
        // Returns the midpoint, rounded down. If no row sets an index, as with an empty list, the
        // caller's incoming values are kept and averaged.
        return (nOutFirstOccurrence + nOutLastOccurrence) / 2;
    }

    DateTime IDataDisplay.GetItemTimestamp(int nRow)
    {
        if (nRow >= 0 && nRow < data.Count)
            return data[nRow].Timestamp;
        // Rows outside 0..Count-1 give DateTime.MinValue instead of throwing.
        return DateTime.MinValue;
    }

    List<string> IDataDisplay.GetRowText(int nRow)
    {
        // A negative row asks for the header captions, in the same column order as the data rows
        // below.
        if (nRow < 0)
        {
            return
            [
                Vigil.Localization.Languages.GetLanString("IDS_TIMESTAMP"),
                Vigil.Localization.Languages.GetLanString("IDS_PLATE"),
                Vigil.Localization.Languages.GetLanString("IDS_COUNTRY"),
                Vigil.Localization.Languages.GetLanString("IDS_STATE"),
                Vigil.Localization.Languages.GetLanString("IDS_CLASS"),
                Vigil.Localization.Languages.GetLanString("IDS_COLOR"),
                Vigil.Localization.Languages.GetLanString("IDS_MAKE"),
                Vigil.Localization.Languages.GetLanString("IDS_MODEL"),
                Vigil.Localization.Languages.GetLanString("IDS_CONFIDENCE")
            ];
        }

        if (nRow < data.Count)
        {
            var dat = data[nRow];
            // Confidence is multiplied by 100 and rounded, so 0.874 is shown as "87%".
            return
            [
                CGlobals.FormatDateTime(dat.Timestamp),
                dat.Plate,
                dat.Country,
                dat.State,
                dat.Class,
                dat.Color,
                dat.Make,
                dat.Model,
                $"{(int)Math.Round(dat.Confidence * 100)}%"
            ];
        }

        // Rows past the end give an empty list.
        return [];
    }

    int IDataDisplay.GetDefaultColumnWidth(int nColumn)
    {
        // Widths follow the column order of GetRowText; any other column index gets 10.
        return nColumn switch
        {
            0 => 19,
            1 => 10,
            2 => 7,
            3 => 15,
            4 => 10,
            5 => 10,
            6 => 15,
            7 => 10,
            8 => 10,
            _ => 10,
        };
    }
}
