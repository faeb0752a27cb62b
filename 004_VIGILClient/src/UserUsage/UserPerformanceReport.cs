/*
 * Builds a per-user performance report over an inclusive day range, fetching one server summary
 * per day, and renders it as HTML and CSV. GenerateReports and GenerateReportsEx both walk the
 * days. They turn each summary row into a PerformanceItem keyed by its localized report name,
 * average the capped percentages into a daily status and mark excluded days. GetGenericReport then
 * turns that list into a format-neutral GenericReport. GenerateReports also retries failed fetches
 * and writes both renderings to temp files. SaveReport copies from those files and Dispose deletes
 * them, so both depend on the paths it sets.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ATLPARSERLib;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.UserUsage
{
    class UserPerformanceReport : IDisposable
    {
        public const string MIN_SERVER_VERSION = "7.70.1559";
        /// <summary>
        /// One report line for a day: Value is the measured amount, and Performance is a percentage
        /// that is capped at 100 wherever it is used.
        /// </summary>
        internal class PerformanceItem
        {
            public double Value;
            public double Performance;
        }

        /// <summary>
        /// Per-day result; PerformanceItems is keyed by localized report name, and those names must
        /// equal the criteria keys for GetGenericReport to find them; StatusPercent stays 0 when
        /// the day returned no rows.
        /// </summary>
        internal class DailyPerformanceData
        {
            public DateTime Day;
            public Dictionary<string, PerformanceItem> PerformanceItems = new Dictionary<string, PerformanceItem>();
            public double StatusPercent;
            public bool Excluded;
        }

        /// <summary>
        /// Format-neutral report content that GetReportHTML and GetReportCSV render; each Details
        /// row holds the date, the status, then one cell per criterion in DetailHeaders order.
        /// </summary>
        public class GenericReport
        {
            public string Title = "";
            public Dictionary<string, string> HeaderInfo = new Dictionary<string, string>();
            public Dictionary<string, string> Criteria = new Dictionary<string, string>();
            public Dictionary<string, string> Summary = new Dictionary<string, string>();
            public List<string> DetailHeaders = new List<string>();
            public List<List<string>> Details = new List<List<string>>();
            public double OverallPerformance;
            public int ThresholdPercent;
        }

        /// <summary>
        /// Paths of the rendered files, set by GenerateReports and read by SaveReport and Dispose.
        /// </summary>
        public string HTMLFile { get; set; }
        public string CSVFile { get; set; }

        /// <summary>
        /// Deletes both rendered files; each delete is tried separately and any failure, including
        /// an unset path, is ignored.
        /// </summary>
        public void Dispose()
        {
            try
            {
                File.Delete(HTMLFile);
            }
            catch
            {
            }
            try
            {
                File.Delete(CSVFile);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same day walk as GenerateReports but without retries or file output; it returns the
        /// built report for the caller to render.
        /// </summary>
        public GenericReport GenerateReportsEx(CServer oServer, string sUser,
            DateTime dtStart, DateTime dtEnd,
            Dictionary<string, CUserAuditCriteria> criteria,
            List<string> colExclusionDates, int nThresholdPercent)
        {
            string sStart = dtStart.ToString("yyyy-MM-dd");
            string sEnd = dtEnd.ToString("yyyy-MM-dd");
            string sDay = sStart;
            List<DailyPerformanceData> colPerfData = new List<DailyPerformanceData>();
            // Ordinal comparison of yyyy-MM-dd strings matches date order, so the loop covers
            // dtStart through dtEnd inclusive and runs zero times if dtStart is later.
            while (String.CompareOrdinal(sDay, sEnd) <= 0)
            {
                var data = new DailyPerformanceData();
                Parser parser = null;
                data.Day = DateTime.Parse(sDay);

                parser = CUserAudit.GetSummaryPerformance(oServer, sUser, sDay);
                if (parser != null)
                {
                    while (!parser.IsEOF())
                    {
                        // Report ids become localized names, which serve as lookup keys, so a
                        // repeated id on one day overwrites the earlier row.
                        string sKey = Languages.GetLanString(VigilLocalization.GetLanguageKey((uint)(parser.Field("ids_report", "").ToInt32WithDefault(0))), false);
                        double dValue = parser.Field("value", "").ToDoubleWithDefault(NumberFormatInfo.InvariantInfo, 0.0);
                        double dPerformance = parser.Field("perf", "").ToDoubleWithDefault(NumberFormatInfo.InvariantInfo, 0.0);
                        data.PerformanceItems[sKey] = new PerformanceItem
                        {
                            Value = dValue,
                            Performance = dPerformance
                        };
                        parser.MoveNext();
                    }
                    if (data.PerformanceItems.Count > 0)
                    {
                        // Each item is capped at 100 before averaging, e.g. performances 150 and
                        // 50 give (100 + 50) / 2 = 75.
                        double dTotal = data.PerformanceItems.Values.Sum(i => Math.Min(100.0, i.Performance));
                        data.StatusPercent = dTotal / data.PerformanceItems.Count;
                    }
                }
                // Exclusion dates are matched as strings, so they must be in the same yyyy-MM-dd
                // form.
                data.Excluded = colExclusionDates.Contains(sDay);
                colPerfData.Add(data);

                // Stepping through DateTime handles month and year rollover before converting back
                // to the comparison string.
                DateTime dtDay = DateTime.Parse(sDay);
                dtDay = dtDay.AddDays(1);
                sDay = dtDay.ToString("yyyy-MM-dd");
            }

            return GetGenericReport(dtStart, dtEnd, oServer.ServerName, sUser,
                criteria, colPerfData, nThresholdPercent);
        }


        /// <summary>
        /// Builds the report for the day range and writes its HTML and CSV renderings to temporary
        /// files, returning false if either write fails.
        /// </summary>
        public bool GenerateReports(CServer oServer, string sUser,
            DateTime dtStart, DateTime dtEnd,
            Dictionary<string, CUserAuditCriteria> criteria,
            List<string> colExclusionDates, int nThresholdPercent)
        {
            bool bError = false;
            string sStart = dtStart.ToString("yyyy-MM-dd");
            string sEnd = dtEnd.ToString("yyyy-MM-dd");
            string sDay = sStart;
            List<DailyPerformanceData> colPerfData = new List<DailyPerformanceData>();
            while (String.CompareOrdinal(sDay, sEnd) <= 0)
            {
                var data = new DailyPerformanceData();
                Parser parser = null;
                data.Day = DateTime.Parse(sDay);

                int retry = 0;
                parser = CUserAudit.GetSummaryPerformance(oServer, sUser, sDay);
                // A null summary is retried up to three times, 500 ms apart, so one day can cost
                // four calls and 1.5 s of waiting; if all fail, the day keeps no items and a
                // status of 0.
                while (retry < 3 && parser == null)
                {
                    retry++;
                    System.Threading.Thread.Sleep(500);
                    parser = CUserAudit.GetSummaryPerformance(oServer, sUser, sDay);
                }
                if (parser != null)
                {
                    while (!parser.IsEOF())
                    {
                        string sKey = Languages.GetLanString(VigilLocalization.GetLanguageKey((uint)(parser.Field("ids_report", "").ToInt32WithDefault(0))), false);
                        double dValue = parser.Field("value", "").ToDoubleWithDefault(NumberFormatInfo.InvariantInfo, 0.0);
                        double dPerformance = parser.Field("perf", "").ToDoubleWithDefault(NumberFormatInfo.InvariantInfo, 0.0);
                        data.PerformanceItems[sKey] = new PerformanceItem
                        {
                            Value = dValue,
                            Performance = dPerformance
                        };
                        parser.MoveNext();
                    }
                    if (data.PerformanceItems.Count > 0)
                    {
                        double dTotal = data.PerformanceItems.Values.Sum(i => Math.Min(100.0, i.Performance));
                        data.StatusPercent = dTotal / data.PerformanceItems.Count;
                    }
                }
                data.Excluded = colExclusionDates.Contains(sDay);
                colPerfData.Add(data);

                DateTime dtDay = DateTime.Parse(sDay);
                dtDay = dtDay.AddDays(1);
                sDay = dtDay.ToString("yyyy-MM-dd");
            }

            GenericReport report = GetGenericReport(dtStart, dtEnd,
                oServer.ServerName, sUser, criteria, colPerfData, nThresholdPercent);
            try
            {
                // HTMLFile is assigned before writing, so it is already set if a later step fails
                // and Dispose will still try to delete it.
                HTMLFile = CGlobals.GetAppTempFile(true);
                using (StreamWriter sw = new StreamWriter(HTMLFile))
                {
                    sw.Write(GetReportHTML(report, criteria));
                }
                CSVFile = CGlobals.GetAppTempFile(true);
                using (StreamWriter sw = new StreamWriter(CSVFile))
                {
                    sw.Write(GetReportCSV(report));
                }
            }
            catch
            {
                bError = true;
            }
            return !bError;
        }

        /// <summary>
        /// Copies the CSV rendering when fileName ends in .csv in any letter case, and the HTML
        /// rendering for any other name; returns false on any failure, such as a name shorter than
        /// four characters or paths never set.
        /// </summary>
        public bool SaveReport(string fileName)
        {
            bool bRes = false;
            try
            {
                if (fileName.Substring(fileName.Length - 4).ToLower() == ".csv")
                {
                    File.Copy(CSVFile, fileName, true);
                }
                else
                {
                    File.Copy(HTMLFile, fileName, true);
                }
                bRes = true;
            }
            catch
            {

            }
            return bRes;
        }

        /// <summary>
        /// Turns daily data into the GenericReport: header info, one detail row per day, criteria
        /// descriptions and met/not-met counts against the threshold. Criteria are enumerated in
        /// the same dictionary order for headers, cells and criteria text, and GetReportHTML relies
        /// on that order too.
        /// </summary>
        internal GenericReport GetGenericReport(DateTime dtStart, DateTime dtEnd,
            string sSiteName, string sUser,
            Dictionary<string, CUserAuditCriteria> criteria,
            List<DailyPerformanceData> colPerfData, int nThresholdPercent)
        {
            GenericReport report = new GenericReport();
            report.Title = Languages.GetLanString("IDS_USER_PERFORMANCE_REPORT", false);
            report.ThresholdPercent = nThresholdPercent;

            report.HeaderInfo[Languages.GetLanString("IDS_DATE_RANGE", false)] = dtStart.ToShortDateString() + " " +
                Languages.GetLanString("IDS_TO", false).ToLower() + " " + dtEnd.ToShortDateString();
            report.HeaderInfo[Languages.GetLanString("IDS_SITE_NAME", false)] = sSiteName;
            report.HeaderInfo[Languages.GetLanString("IDS_EMPLOYEE", false)] = sUser;

            report.DetailHeaders.Add(Languages.GetLanString("IDS_DATE", false));
            report.DetailHeaders.Add(Languages.GetLanString("IDS_STATUS", false));
            // One column per criterion, labelled with its localized units.
            foreach (var key in criteria.Keys)
            {
                report.DetailHeaders.Add(key + " (" + Languages.GetLanString(criteria[key].UnitsId, false) + ")");
            }

            int nExcluded = 0;
            int nMet = 0;
            int nNotMet = 0;

            foreach (var detailItem in colPerfData)
            {
                List<string> details = new List<string>();
                details.Add(detailItem.Day.ToShortDateString());
                details.Add(detailItem.Excluded ? Languages.GetLanString("IDS_EXCLUDED", false) :
                    detailItem.StatusPercent.ToString("0.00") + "%");
                foreach (var key in criteria.Keys)
                {
                    // A criterion with no matching item for the day shows as "-".
                    string sValue = (!detailItem.PerformanceItems.ContainsKey(key) ?
                        "-" : detailItem.PerformanceItems[key].Value.ToString(criteria[key].ValueDisplayFormat));
                    // The capped percentage is appended only when the cell text differs from the
                    // display format applied to zero, so a reading that formats like zero is shown
                    // without it.
                    if (sValue != "-" && sValue != String.Format(criteria[key].ValueDisplayFormat, 0))
                    {
                        sValue += " (" + Math.Min(100.0, detailItem.PerformanceItems[key].Performance).ToString("0.00") + "%)";
                    }
                    details.Add(sValue);
                }
                report.Details.Add(details);

                // Excluded days count only toward the excluded total; every other day is met when
                // StatusPercent >= threshold, so a day with no data (status 0) is not met unless
                // the threshold is 0.
                if (detailItem.Excluded)
                {
                    nExcluded++;
                }
                else
                {
                    nMet += (detailItem.StatusPercent >= nThresholdPercent) ? 1 : 0;
                    nNotMet += (detailItem.StatusPercent < nThresholdPercent) ? 1 : 0;
                }
            }

            foreach (var key in criteria.Keys)
            {
                report.Criteria[key] = criteria[key].CriteriaValue.ToString() + " " +
                    Languages.GetLanString(criteria[key].UnitsId, false) + " " +
                    CUserAudit.GetTimeSpanString(criteria[key].TimeSpan);
            }
            report.Summary[Languages.GetLanString("IDS_TOTAL_DAYS", false)] = colPerfData.Count.ToString();
            report.Summary[Languages.GetLanString("IDS_EXCLUDED_DAYS", false)] = nExcluded.ToString();
            report.Summary[Languages.GetLanString("IDS_DAYS_WITH_AT_LEAST_PERCENT", false).Replace("[XXX]", nThresholdPercent.ToString())] = nMet.ToString();
            report.Summary[Languages.GetLanString("IDS_DAYS_WITH_LESS_THAN_PERCENT", false).Replace("[XXX]", nThresholdPercent.ToString())] = nNotMet.ToString();
            // Share of met days among non-excluded days, e.g. 12 met and 6 not met give 12 / 18 *
            // 100 = 66.67; it stays 0 when every day is excluded or the range is empty.
            if (nMet > 0 || nNotMet > 0)
            {
                report.OverallPerformance = (Convert.ToDouble(nMet) / Convert.ToDouble(nMet + nNotMet)) * 100.0;
            }
            return report;
        }

        /// <summary>
        /// Sunday-to-Saturday week around dtDay, since DayOfWeek counts from Sunday = 0; a
        /// Wednesday (3) gives dtDay - 3 to dtDay + 3.
        /// </summary>
        private void GetWeeklyPeriodRange(DateTime dtDay, out DateTime dtStart, out DateTime dtEnd)
        {
            dtStart = dtDay.AddDays(0 - (int)dtDay.DayOfWeek);
            dtEnd = dtDay.AddDays(6 - (int)dtDay.DayOfWeek);
        }

        /// <summary>
        /// First to last day of dtDay's month: adding a month and then subtracting that date's day
        /// number lands on the month's last day. For the 31st followed by a 30-day month, AddMonths
        /// clamps to the 30th and subtracting 30 days returns to the 31st.
        /// </summary>
        private void GetMonthlyPeriodRange(DateTime dtDay, out DateTime dtStart, out DateTime dtEnd)
        {
            dtStart = dtDay.AddDays(1 - dtDay.Day);
            dtEnd = dtDay.AddMonths(1);
            dtEnd = dtEnd.AddDays(-dtEnd.Day);
        }

        /// <summary>
        /// Renders the report as a standalone HTML page with inline CSS. Weekly and monthly
        /// criterion columns are drawn as one cell spanning each period, which needs the criteria
        /// in the order GetGenericReport used.
        /// </summary>
        private string GetReportHTML(GenericReport data, Dictionary<string, CUserAuditCriteria> criteria)
        {
            //
            // header
            //
            string strHead = "<table class='info'>";
            foreach (var key in data.HeaderInfo.Keys)
            {
                strHead += "<tr><td class='label'>" + key + ":</td><td class='value'>" +
                    data.HeaderInfo[key] + "</td></tr>";
            }
            strHead += "</table>";

            //
            // criteria
            //
            string strCriteria = "<table class='info'>";
            foreach (var key in data.Criteria.Keys)
            {
                strCriteria += "<tr><td class='label'>" + key + ":</td><td class='value'>" +
                    data.Criteria[key] + "</td></tr>";
            }
            // The daily threshold row follows the criteria, after a blank spacer row.
            strCriteria += "<tr><td>&nbsp;</td></tr><tr><td class='label'>" +
                Languages.GetLanString("IDS_DAILY_PERFORMANCE", false) + ":</td><td class='value'>" +
                data.ThresholdPercent.ToString() + "%</td></tr>";
            strCriteria += "</table>";

            //
            // summary
            //
            string strSummary = "<table class='info'>";
            foreach (var key in data.Summary.Keys)
            {
                strSummary += "<tr><td class='label'>" + key + ":</td><td class='value'>" +
                    data.Summary[key] + "</td></tr>";
            }
            strSummary += "</table>";

            //
            // detail table
            //
            string strDetail = "<table class='details'><tr>";
            foreach (var head in data.DetailHeaders)
            {
                strDetail += "<th>" + head + "</th>";
            }
            strDetail += "</tr>";
            bool bLineColor = false;
            bool bWeeklyLineColor = false, bMonthlyLineColor = false;

            for (int i = 0; i < data.Details.Count; i++)
            {
                var detail = data.Details[i];
                // Alternating row shading, toggled on every row whether or not the day is
                // excluded.
                bLineColor = !bLineColor;
                strDetail += "<tr" + (bLineColor ? " class='odd'" : "") + ">";

                // indexes of date and status cells (0 and 1)
                strDetail += "<td>" + detail[0] + "</td>";
                // Excluded days are recognized by comparing the status text with the localized
                // excluded label, and get the bold strong class.
                strDetail += "<td" + (detail[1] == Languages.GetLanString("IDS_EXCLUDED", false) ?
                    " class='strong'" : "") + ">" + detail[1] + "</strong></td>";

                // The date cell was produced by ToShortDateString, so it parses back in the same
                // culture.
                DateTime dtDay = DateTime.Parse(detail[0]);
                bool bLineColorWeekly = true;
                bool bLineColorMonthly = true;
                // Cells from index 2 map to criteria by position, hence ElementAt(j - 2).
                for (int j = 2; j < detail.Count; j++)
                {
                    CUserAuditCriteria critDef = criteria[criteria.Keys.ElementAt(j - 2)];
                    // TimeSpan 1 means a weekly summary, 0 a daily value, and any other value a
                    // monthly summary.
                    bool weeklySummary = critDef.TimeSpan == 1;
                    bool monthlySummary = critDef.TimeSpan != 0 && !weeklySummary;

                    if (weeklySummary || monthlySummary)
                    {
                        //
                        // we only print the weekly or monthly summary for
                        // the first day of the week/month
                        //
                        DateTime dtStart, dtEnd;
                        if (weeklySummary)
                        {
                            GetWeeklyPeriodRange(dtDay, out dtStart, out dtEnd);
                        }
                        else
                        {
                            GetMonthlyPeriodRange(dtDay, out dtStart, out dtEnd);
                        }

                        // Within a period only its first day, or the first row of the report,
                        // emits the cell; the other rows are covered by its rowspan and add
                        // nothing.
                        if (i != 0 && dtDay.Date.CompareTo(dtStart.Date) != 0)
                        {
                            continue;
                        }

                        bool lineColors;

                        if (weeklySummary)
                        {
                            // The per-row flag lets the shared weekly shade flip at most once per
                            // row, so all weekly columns starting on the same row share a shade,
                            // while successive periods alternate.
                            if (bLineColorWeekly)
                            {
                                bLineColorWeekly = false;
                                bWeeklyLineColor = !bWeeklyLineColor;
                            }

                            lineColors = bWeeklyLineColor;
                        }
                        else
                        {
                            if (bLineColorMonthly)
                            {
                                bLineColorMonthly = false;
                                bMonthlyLineColor = !bMonthlyLineColor;
                            }

                            lineColors = bMonthlyLineColor;
                        }

                        // Spans from this row to the period's end, e.g. a report starting on a
                        // Thursday with a weekly column gives Saturday - Thursday + 1 = 3 rows.
                        int rowspan = (dtEnd - dtDay).Days + 1;
                        strDetail += "<td class='" + (lineColors ? "odd" : "even") + "' rowspan=" +
                            rowspan.ToString() + ">" + detail[j] + "</td>";
                    }
                    else
                    {
                        strDetail += "<td>" + detail[j] + "</td>";
                    }
                }
                strDetail += "</tr>";
            }
            strDetail += "</table>";

            // Assembles the page: title, inline styles, right-to-left direction when the language
            // needs it, then header, criteria, summary, overall figure and details.
            string strHTML = "<!DOCTYPE HTML>\r\n<html><head><meta charset='utf-8'><title>" + data.Title;
            strHTML += "</title><style type='text/css'>body{font-family:verdana,arial,sans-serif}" +
                "h1{font-size:14pt;margin:0;border-bottom:4px solid}" +
                "h2{font-size:11pt;border-bottom:2px solid;margin-top:2em}" +
                "h3{font-size:11pt}" +
                "table{font-size:8pt;border:none;border-collapse:collapse}" +
                "tr.odd{background-color:#DBDBDB}" +
                "td{white-space:nowrap}" +
                "td.label{width:15em}" +
                "td.value{font-weight:700}" +
                "td.odd{background-color:#DBDBDB}" +
                "td.even{background-color:#FFF}" +
                "td.strong{font-weight:bold;}" +
                "table.info{margin-top:1em}" +
                "table.info td{padding-top:1px;padding-bottom:1px}" +
                "table.details{width:100%}" +
                "table.details th{text-align:center}" +
                "table.details td{padding-top:5px;padding-bottom:5px;text-align:center;border-top:1px solid #888;border-bottom:1px solid #888}" +
                "div#header{font-size:8pt;margin-top:1em;margin-bottom:1em}</style></head><body" +
                (Languages.IsRightToLeft() ? " dir='rtl'" : "") + ">";
            strHTML += "<h1>" + data.Title + "</h1>";
            // Generation time uses the local clock and current-culture formatting.
            strHTML += "<div id='header'>" + Languages.GetLanString("IDS_REPORT_GENERATED", false) +
                ": <em>" + DateTime.Now.ToString() + "</em>" + strHead + "</div>";
            strHTML += "<h2>" + Languages.GetLanString("IDS_PERFORMANCE_CRITERIA", false) + "</h2>" + strCriteria;
            strHTML += "<h2>" + Languages.GetLanString("IDS_PERFORMANCE_SUMMARY", false) + "</h2>" + strSummary;
            strHTML += "<h3>" + Languages.GetLanString("IDS_OVERALL_PERFORMANCE", false) +
                ": " + data.OverallPerformance.ToString("0.00") + "%</h3>";
            strHTML += "<h2>" + Languages.GetLanString("IDS_DETAILS", false) + "</h2>" + strDetail;
            strHTML += "</body></html>";
            return strHTML;
        }

        /// <summary>
        /// Renders the same content as CSV sections separated by blank lines; header, criteria and
        /// summary lines are written unquoted as label,value pairs.
        /// </summary>
        private string GetReportCSV(GenericReport data)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Languages.GetLanString("IDS_USER_PERFORMANCE_REPORT", false));
            sb.AppendLine(Languages.GetLanString("IDS_REPORT_GENERATED", false) + "," + DateTime.Now.ToString());
            sb.AppendLine();
            foreach (var key in data.HeaderInfo.Keys)
            {
                sb.AppendLine(key + "," + data.HeaderInfo[key]);
            }
            sb.AppendLine();
            sb.AppendLine(Languages.GetLanString("IDS_PERFORMANCE_CRITERIA", false));
            foreach (var key in data.Criteria.Keys)
            {
                sb.AppendLine(key + "," + data.Criteria[key]);
            }
            sb.AppendLine(Languages.GetLanString("IDS_DAILY_PERFORMANCE", false) + "," + data.ThresholdPercent.ToString() + "%");
            
            sb.AppendLine();
            sb.AppendLine(Languages.GetLanString("IDS_PERFORMANCE_SUMMARY", false));
            foreach (var key in data.Summary.Keys)
            {
                sb.AppendLine(key + "," + data.Summary[key]);
            }
            sb.AppendLine();
            sb.AppendLine(Languages.GetLanString("IDS_OVERALL_PERFORMANCE", false) + ",\"" + data.OverallPerformance.ToString("0.00") + "%\"");
            sb.AppendLine();
            sb.AppendLine(Languages.GetLanString("IDS_DETAILS", false));
            // Detail headers are written unquoted, unlike the detail rows below.
            sb.AppendLine(string.Join(",", data.DetailHeaders));
            foreach (var detail in data.Details)
            {
                // Fields are quoted, so a comma inside a localized or formatted value stays in
                // its column.
                sb.AppendLine(string.Join(",", detail.Select(f => "\"" + f.Replace("\"", "\"\"") + "\"")));
            }

            return sb.ToString();
        }
    }
}
