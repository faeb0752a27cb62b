/*
 * Holds one point-of-sale alarm record as public fields and renders it for a grid: Key gives a
 * string identifier built from the alarm index, and GridString flattens the fields into one
 * tab-separated row.
 */
namespace VIGILClient.VPOS
{
    using System;
    using VIGILClient.VIGILCom.VigilCommon;
    using ATLALARMSLib;

    /// <summary>
    /// CVPOSAlarm represents vp alarms.
    /// </summary>
    public class CVPOSAlarm : IGridItem
    {
        public long AlarmIDX;
        public long POSIDX;
        public string ExceptionDescription = string.Empty;
        /// <summary>
        /// Defaults to the OLE Automation zero date, not DateTime.MinValue, until a timestamp is
        /// assigned.
        /// </summary>
        public DateTime AlarmTimestamp = DateTime.FromOADate(0);
        public string Receipt = string.Empty;
        public string Cashier = string.Empty;
        public int TerminalNum;
        public int RegisterNum;
        public string Code = string.Empty;
        public int Quantity;
        public string Item = string.Empty;
        public string Price = string.Empty;
        public string AlarmFlag = string.Empty;
        public string AlarmNotes = string.Empty;
        public int SortColumn { get; set; }
        public bool Acknowledged { get; set; }

        public string Key
        {
            // Prefixed with an underscore, so alarm 42 yields "_42".
            get { return "_" + AlarmIDX.ToString().ToUpper(); }
        }

        public string GridString
        {
            get
            {
                // Columns follow field order except TerminalNum, which is left out; the last
                // column shows only whether AlarmNotes is non-empty, not its text.
                return AlarmIDX.ToString() + "\t" +
                POSIDX.ToString() + "\t" +
                ExceptionDescription + "\t" +
                AlarmTimestamp.ToString() + "\t" +
                Receipt + "\t" +
                Cashier + "\t" +
                RegisterNum.ToString() + "\t" +
                Code + "\t" +
                Quantity.ToString() + "\t" +
                Item + "\t" +
                Price + "\t" +
                AlarmFlag + "\t" +
                CGlobals.BoolToYesNo(AlarmNotes.Length > 0);
            }
        }
    }
}
