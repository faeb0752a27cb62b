using System;
using Microsoft.Win32;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Core;
using Vigil.Utils;
using System.Globalization;

namespace VIGILClient.POS
{
    /// <summary>
    /// A generic POS Information Reporter that produces reports from ParserClient data. 
    /// </summary>
    public class POSInformationReporter
    {
        private long m_nProgressUpdateInterval;
        protected string m_sLocalCurrencySymbol;
        private string m_sPOSCurrencySymbol;
        protected bool m_bCancelled;

        /// <summary>
        /// Handler for report progress updates.
        /// </summary>
        /// <param name="nNumRecords">Number of records that have been reported on so far.</param>
        /// <param name="bCancel">Sets to true when you want to cancel report operation</param>
        public delegate void ProgressUpdateHandler(int nNumRecords, ref bool bCancel);
        /// <summary>
        /// Event Fires when something happened in reportgeneration
        /// </summary>
        public event ProgressUpdateHandler ProgressUpdate;
        public bool IsDepartedByReceiptNo { get; set; }

        /// <summary>
        /// Sets the currency symbol that should be put in reports rather than using the local default of $
        /// </summary>
        public string POSCurrencySymbol
        {
            get
            {
                return m_sPOSCurrencySymbol;
            }
            set
            {
                // A null or empty symbol is ignored, so the last valid symbol, or the local one,
                // is kept.
                if (!String.IsNullOrEmpty(value))
                {
                    m_sPOSCurrencySymbol = value;
                }
            }
        }

        /// <summary>
        /// Sets or Returns the interval that the report generation should fire the ProgressUpdate event. If the interval is set to 0 the event never fires. Otherwise, the event is fired after every n records.
        /// </summary>
        public long ProgressUpdateInterval
        {
            get
            {
                return m_nProgressUpdateInterval;
            }
            set
            {
                // Negative values are clamped to 0, which turns off progress events.
                m_nProgressUpdateInterval = Math.Max(0, value);
            }
        }

        /// <summary>
        /// Default Constructor
        /// </summary>
        public POSInformationReporter()
        {
            m_nProgressUpdateInterval = 0;
            this.IsDepartedByReceiptNo = false;
            m_sLocalCurrencySymbol = GetCurrency();
            m_sPOSCurrencySymbol = m_sLocalCurrencySymbol;
        }

        /// <summary>
        /// Returns the current Windows currency symbol.
        /// </summary>
        /// <returns>String of currency symbol. i.e. '$'</returns>
        protected string GetCurrency()
        {
            // Reads the user's Windows currency symbol from the registry and falls back to "$"
            // when it is missing.
            return CRegistry.ReadRegKey(Registry.CurrentUser, "Control Panel\\International", "sCurrency", "$");
        }

        /// <summary>
        /// Converts a string to decimal number and returns a string with format of 0.00
        /// </summary>
        protected string FormatDouble(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                // Parses with the invariant culture and formats with the current one. For example,
                // "3.5" becomes "3.50", or "3,50" under a comma-decimal culture. Text that does
                // not parse becomes 0.00.
                return NoneExceptionConvert.ToDecimalWithDefault(str, CultureInfo.InvariantCulture, decimal.Zero).ToString("0.00");
            }
            return string.Empty;
        }

        /// <summary>
        /// Formats a date and time string after removing the ".000" fractional seconds.
        /// </summary>
        /// <param name="dateTimeStr">String date in the format YYYY-MM-DD HH:MM:SS</param>
        /// <returns>Formatted date and time</returns>
        protected string FormatDateTimeEx(string dateTimeStr)
        {
            // Only the exact ".000" is removed. Other fractions such as ".123" are passed on
            // unchanged.
            return CGlobals.FormatDateTime(dateTimeStr.Replace(".000", ""), false); //Remove ".000" string (= DateTime precision: 1ms)
        }

        /// <summary>
        /// Sets the Cancellation flag, which will signal GenerateReport to stop generating the report.
        /// </summary>
        public void CancelReport()
        {
            m_bCancelled = true;
        }

        private string DecimalToPOSCurrencyString(decimal val)
        {
            // Formats with the current culture and then swaps its currency symbol for the POS one.
            // For example, 12.5 under a "$" culture with POS symbol "€" gives "€12.50".
            return val.ToString("C").Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, this.POSCurrencySymbol);
        }

        /// <summary>
        /// Converts a string number into a currency string using currency symbol defined at POSCurrencySymbol, local current setting is used if none was defined.
        /// </summary>
        /// <param name="sVal">A string that contains a number</param>
        /// <returns>A currency string, with currency symbol defined at POSCurrencySymbol</returns>
        public string GetCurrencyString(string sVal)
        {
            return this.DecimalToPOSCurrencyString(NoneExceptionConvert.ToDecimalWithDefault(sVal, CultureInfo.InvariantCulture, decimal.Zero));
        }

        /// <summary>
        /// Called every ProgressUpdateInterval records during report generation, passing in the record count processed so far. Not called if ProgressUpdateInterval=0.
        /// </summary>
        /// <param name="nNumRecords">Number of records processed so far.</param>
        /// <param name="bCancel">A Boolean referance to cancel the GenerateReport Call. Set true to cancel. </param>
        protected virtual void OnProgressUpdate(int nNumRecords, ref bool bCancel)
        {
            // If no handler is attached, bCancel is left unchanged, so the report runs to the end.
            if (ProgressUpdate != null)
            {
                ProgressUpdate(nNumRecords, ref bCancel);
            }
        }
    }
}
