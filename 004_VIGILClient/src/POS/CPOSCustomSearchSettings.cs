/*
 * Holds the settings of one custom POS search as public fields with no behavior of their own. The
 * settings cover text filters, a price comparison with a second bound, a quantity comparison,
 * matching flags, the VAFilter group and a checked flag per criterion. String fields start empty
 * rather than null. Numeric and bool fields, and the enums, start at their default zero or false
 * values.
 */
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.POS
{
    public class CPOSCustomSearchSettings
    {
        public string Description = string.Empty;
        public string StartTime = string.Empty;
        public string EndTime = string.Empty;
        public string Item = string.Empty;
        public string Code = string.Empty;
        public string Cashier = string.Empty;
        public string Reg = string.Empty;
        public string Term = string.Empty;

        /// <summary>
        /// Compare and Quantity share the type CGlobals.EnumPriceCompareType. CompareValueMax is a
        /// second double beside CompareValue.
        /// </summary>
        public CGlobals.EnumPriceCompareType Compare;
        public double CompareValue;
        public double CompareValueMax;
        public CGlobals.EnumPriceCompareType Quantity;
        public decimal QuantityValue;
        public bool IsCaseSensitive;
        public bool IsAndOr;
        public bool IsWholeAmounts;
        public bool IsVoidNoSale;
        public bool IsNewestRecordsFirst;
        public bool VAFilterEnabled;
        public int VAFilterCamera;
        public int VAFilterCompare;
        public int VAFilterValue;
        public string VAFilterRuleName = string.Empty;
        public bool IsItemChecked;
        public bool IsValueChecked;
        public bool IsQuantityChecked;
        public bool IsCodeChecked;
        public bool IsCashierChecked;
        public bool IsPOSRegisterChecked;
        public bool IsPOSTerminalChecked;
    }

}
