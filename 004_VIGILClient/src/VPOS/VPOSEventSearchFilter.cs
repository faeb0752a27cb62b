/*
 * Holds the user's criteria for searching VPOS alarm events and turns them into a SQL condition
 * string. Each enabled criterion becomes one parenthesized clause. The clauses are joined with AND
 * or OR, and the timeframe, when valid, is ANDed around the result. Literals are written with
 * doubled quotes and embedded apostrophes are quadrupled, so the text reads as SQL only after one
 * more level of quote unescaping. Equality and default checks compare these generated strings
 * rather than the property values.
 */
using System;
using System.Collections.Generic;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS
{
    internal class VPOSEventSearchFilter
    {
        public bool TimeframeEnabled { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public bool AndMatch { get; set; }
        public bool ExceptionEnabled { get; set; }
        public List<string> ExceptionFilter { get; set; }
        public bool CashierEnabled { get; set; }
        public string CashierFilter { get; set; }
        public bool RegisterEnabled { get; set; }
        public string RegisterFilter { get; set; }
        public bool FlagEnabled { get; set; }
        public string FlagFilter { get; set; }
        public bool NotesEnabled { get; set; }
        public bool NotesYes { get; set; }
        public bool IDEnabled { get; set; }
        public string IDFilter { get; set; }

        public VPOSEventSearchFilter()
        {
            // Every Enabled flag starts false, so a new instance produces an empty string.
            this.AndMatch = true;
            this.ExceptionFilter = new List<string>();
            this.NotesYes = true;
        }

        public string GetFilterString()
        {
            List<string> searchFilters = new List<string>();

            // ExceptionFilter must be non-null; an enabled but empty list adds no clause.
            if (this.ExceptionEnabled && this.ExceptionFilter.Count > 0)
            {
                List<string> adaptedFilters = new List<string>();
                bool noExceptionSelected = false;

                foreach (string exceptionFilter in this.ExceptionFilter)
                {
                    // This entry matches events with exception_idx 0 instead of a description.
                    if (exceptionFilter.Equals("No Description"))
                    {
                        noExceptionSelected = true;
                    }
                    else
                    {
                        // O'Brien becomes ''O''''Brien''.
                        adaptedFilters.Add("''" + exceptionFilter.Replace("'", "''''") + "''");
                    }
                }

                if (adaptedFilters.Count > 0)
                {
                    if (noExceptionSelected)
                    {
                        // With A and "No Description" chosen this gives ((desc in (''A'')) OR
                        // (a.exception_idx = 0)), where desc is the description column's name.
                        searchFilters.Add(string.Format("(({0} in ({1})) OR ({2} {3} 0))", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmExceptionDescription), string.Join(", ", adaptedFilters), "a.exception_idx", "="));
                    }
                    else
                    {
                        searchFilters.Add(string.Format("({0} in ({1}))", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmExceptionDescription), string.Join(", ", adaptedFilters)));
                    }
                }
                else if (noExceptionSelected)
                {
                    searchFilters.Add(string.Format("({0} {1} 0)", "a.exception_idx", "="));
                }
            }

            // CashierFilter and RegisterFilter must be non-null when enabled; an empty value
            // matches an empty column.
            if (this.CashierEnabled) { 
                searchFilters.Add(string.Format("({0} = ''{1}'')", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmCashier), this.CashierFilter.Replace("'", "''''"))); 
            }
            if (this.RegisterEnabled) { 
                searchFilters.Add(string.Format("({0} = ''{1}'')", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmRegisterNum), this.RegisterFilter.Replace("'", "''''"))); 
            }
            // Flag and ID clauses are skipped when their text is empty, or for ID whitespace only.
            if (this.FlagEnabled && !string.IsNullOrEmpty(this.FlagFilter)) { 
                searchFilters.Add(string.Format("({0} = ''{1}'')", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmFlag), this.FlagFilter.Replace("'", "''''"))); 
            }
            if (this.NotesEnabled) { 
                // Compares the notes column with an empty string literal; NotesYes picks <>,
                // meaning notes exist.
                searchFilters.Add(string.Format("({0} {1} '''')", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmNotes), this.NotesYes ? "<>" : "=")); 
            }
            if (this.IDEnabled && !string.IsNullOrWhiteSpace(this.IDFilter)) { 
                searchFilters.Add(string.Format("({0} = ''{1}'')", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmIdx), this.IDFilter.Replace("'", "''''"))); 
            }

            // AndMatch affects only these clauses, never the timeframe.
            string filter = string.Join(this.AndMatch ? " AND " : " OR ", searchFilters);

            // A range with FromDate after ToDate is dropped without notice. Otherwise, with
            // clauses A and B joined by OR, the result is (ts BETWEEN ''from'' AND ''to'') AND
            // ((A) OR (B)), where ts is the timestamp column's name.
            if (this.TimeframeEnabled && this.FromDate <= this.ToDate)
            {
                string timeframeFilter = string.Format("({0} BETWEEN ''{1}'' AND ''{2}'')", CVPOS.AlarmGetColumnDBName(CVPOS.EnumVPOSAlarmColumns.eAlarmTimestamp), CGlobals.FormatDateTime(this.FromDate, true), CGlobals.FormatDateTime(this.ToDate, true));
                if (!string.IsNullOrEmpty(filter))
                {
                    filter = timeframeFilter + " AND (" + filter + ")";
                }
                else
                {
                    filter = timeframeFilter;
                }
            }
            return filter;
        }

        /// <summary>
        /// Values of disabled criteria do not affect the result. This overload leaves object.Equals
        /// and GetHashCode unchanged.
        /// </summary>
        public bool Equals(VPOSEventSearchFilter filter)
        {
            return filter != null && GetFilterString() == filter.GetFilterString();
        }

        public bool IsDefault()
        {
            // Also true for enabled criteria that add no clause, such as an empty exception list
            // or an inverted timeframe.
            return GetFilterString() == new VPOSEventSearchFilter().GetFilterString();
        }
    }
}
