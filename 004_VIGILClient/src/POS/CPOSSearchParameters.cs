/*
 * Holds POS search parameters as public fields with no behavior of their own. Every value,
 * including dates, amounts and quantity, is kept as a string that starts empty rather than null.
 */
using System;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.POS
{
    public class CPOSSearchParameters
    {
        public string RegisterNo = string.Empty;
        public string StartDate = string.Empty;
        public string EndDate = string.Empty;
        public string MinValue = string.Empty;
        public string MaxValue = string.Empty;
        public string Item = string.Empty;
        public string Action = string.Empty;
        public string Cashier = string.Empty;
        public string ReceiptNo = string.Empty;
        public string POSIDX = string.Empty;
        public string Quantity = string.Empty;
        public string TerminalNo = string.Empty;
        /// <summary>
        /// ORSearch is the only field that starts at a non-default value, true.
        /// </summary>
        public bool ORSearch = true;

        /// <summary>
        /// Until it is set, this holds the enum's zero value.
        /// </summary>
        public CGlobals.EnumPriceCompareType PriceCompareType;
    }
}
