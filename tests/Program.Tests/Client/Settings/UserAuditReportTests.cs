/*
 * Builds a report with UserPerformanceReport.GetGenericReport from hand-made daily data for March
 * 2024, then reads back its Summary dictionary, OverallPerformance and Details rows. Summary keys
 * are looked up through Languages, so the checks follow whatever language is loaded. Day builds
 * each input day, with an optional "Logins" item. The third test calls the non-public GetReportCSV
 * through reflection under a German culture.
 */
using System;
using System.Collections.Generic;
using Vigil.Localization;
using VIGILClient.UserUsage;
using Xunit;

namespace Program.Tests.Client.Settings
{
    /// <summary>The user performance report's day counts and overall performance.</summary>
    public class UserAuditReportTests
    {
        /// <summary>
        /// Builds the day 2024-03-&lt;day&gt;. The "Logins" item is added only when a value is
        /// passed, and its Performance is fixed at 150 so that the cap on the report's percentage
        /// can be seen.
        /// </summary>
        static UserPerformanceReport.DailyPerformanceData Day(int day, double status, bool excluded = false, double? logins = null)
        {
            var data = new UserPerformanceReport.DailyPerformanceData { Day = new DateTime(2024, 3, day), StatusPercent = status, Excluded = excluded };
            if (logins.HasValue)
            {
                data.PerformanceItems["Logins"] = new UserPerformanceReport.PerformanceItem { Value = logins.Value, Performance = 150 };
            }
            return data;
        }

        [Fact]
        public void ExcludedDaysCountInTheTotalOnlyAndTheOverallIsTheShareOfDaysMet()
        {
            var criteria = new Dictionary<string, CUserAuditCriteria> { ["Logins"] = new CUserAuditCriteria { CriteriaValue = 4, UnitsId = "IDS_LOGINS" } };
            // With a threshold of 80, days 1, 2 and 5 (100, 80, 95) meet it and day 3 (79.99) does
            // not. So 80 itself counts as met and the lower bound is inclusive. Day 4 is excluded.
            var days = new List<UserPerformanceReport.DailyPerformanceData>
            {
                Day(1, 100, logins: 6), Day(2, 80), Day(3, 79.99), Day(4, 0, excluded: true), Day(5, 95),
            };

            // The last argument, 80, is the threshold percentage. The same number replaces [XXX]
            // in the two summary labels below.
            var report = new UserPerformanceReport().GetGenericReport(new DateTime(2024, 3, 1), new DateTime(2024, 3, 5), "North", "ann", criteria, days, 80);

            Assert.Equal("5", report.Summary[Languages.GetLanString("IDS_TOTAL_DAYS", false)]);
            // The excluded day still counts toward the total of 5.
            Assert.Equal("1", report.Summary[Languages.GetLanString("IDS_EXCLUDED_DAYS", false)]);
            Assert.Equal("3", report.Summary[Languages.GetLanString("IDS_DAYS_WITH_AT_LEAST_PERCENT", false).Replace("[XXX]", "80")]);
            Assert.Equal("1", report.Summary[Languages.GetLanString("IDS_DAYS_WITH_LESS_THAN_PERCENT", false).Replace("[XXX]", "80")]);
            // Only the 4 days that are not excluded are counted: 3 met out of 4 gives 3 / 4 * 100
            // = 75.
            Assert.Equal(75.0, report.OverallPerformance);
            // A criterion's performance is capped at 100%; a day without the criterion shows "-".
            Assert.EndsWith("(100.00%)", report.Details[0][2]);
            Assert.Equal("-", report.Details[1][2]);
            // Row 3 is day 4, the excluded day; its column 1 holds the localized "excluded" text.
            Assert.Equal(Languages.GetLanString("IDS_EXCLUDED", false), report.Details[3][1]);
        }

        [Fact]
        public void AllDaysExcludedGiveNoOverallPerformance()
        {
            var days = new List<UserPerformanceReport.DailyPerformanceData> { Day(1, 100, excluded: true) };

            var report = new UserPerformanceReport().GetGenericReport(new DateTime(2024, 3, 1), new DateTime(2024, 3, 1), "North", "ann",
                new Dictionary<string, CUserAuditCriteria>(), days, 80);

            // With no counted days the share would be 0/0; the report gives 0.0 instead.
            Assert.Equal(0.0, report.OverallPerformance);
        }

        [Fact]
        public void CsvKeepsCommaDecimalValuesInTheirColumns()
        {
            // The thread culture is saved and then set to de-DE, so numbers use a comma decimal
            // separator and dates use dd.MM.yyyy. The finally block restores the culture so later
            // tests on this thread are not affected.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var reporter = new UserPerformanceReport();
                var report = reporter.GetGenericReport(new DateTime(2024, 3, 1), new DateTime(2024, 3, 1), "North", "ann",
                    new Dictionary<string, CUserAuditCriteria>(), new List<UserPerformanceReport.DailyPerformanceData> { Day(1, 79.5) }, 80);
                // GetReportCSV is an instance method that is not public, so it is reached through
                // reflection.
                var csv = (string)typeof(UserPerformanceReport).GetMethod("GetReportCSV", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(reporter, new object[] { report });

                // Each value is quoted, so the comma in "79,50%" does not split the row into an
                // extra column.
                Assert.Contains("\"01.03.2024\",\"79,50%\"", csv);
                // The only day (79.5) is below 80, so 0 of 1 days are met and the overall is
                // "0,00%".
                Assert.Contains(Languages.GetLanString("IDS_OVERALL_PERFORMANCE", false) + ",\"0,00%\"", csv);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
