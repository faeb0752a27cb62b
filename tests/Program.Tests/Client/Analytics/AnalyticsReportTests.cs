/*
 * Checks three analytics forms: a people-counting report that turns a parsed server reply into
 * yearly and weekly figures, an external device's rule pruning, and a plate-recognition alarm
 * form's plate list. The static Analytics helper builds replies in the parser's record format. It
 * also reaches private fields and methods by reflection, so each test can set a form's state and
 * call ParseData, DisplayData or a handler directly, without a server connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ATLPARSERLib;
using VIGILClient.Analytics;
using VIGILClient.Analytics.ANPR;
using VIGILClient.ExternalAnalytics;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Analytics
{
    static class Analytics
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>A server reply: the first record names the fields, each row is comma separated.</summary>
        public static Parser Reply(string fields, params string[] rows)
        {
            // Each comma in a row becomes character 4 and each record is closed with character 5,
            // so a test writes readable comma-separated rows.
            var parser = new Parser
            {
                Data = string.Concat(new[] { fields }.Concat(rows).Select(r => r.Replace(',', (char)4) + (char)5))
            };
            parser.DataEnd();
            return parser;
        }

        public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Private).GetValue(owner);

        public static void SetField(object owner, string name, object value) => owner.GetType().GetField(name, Private).SetValue(owner, value);

        public static object Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Private).Invoke(owner, args);

        /// <summary>
        /// Camera 0 gets a name and the first display slot, so report labels read "Lobby - rule".
        /// </summary>
        public static VigilServer Server()
        {
            var server = new VigilServer { Description = "Site" };
            server.CameraNames[0] = "Lobby";
            server.ChannelDisplayOrder[0] = 0;
            return server;
        }
    }

    public class PeopleCountingTests
    {
        /// <summary>
        /// Walks the whole control tree, collecting every InfoLink at any depth.
        /// </summary>
        static IEnumerable<YearlyReport.InfoLink> Links(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => (c is YearlyReport.InfoLink link ? new[] { link } : new YearlyReport.InfoLink[0]).Concat(Links(c)));

        [Fact]
        public void TheYearShowsEachMonthsCountsPerRuleWithTheTotalAndTheDailyAverage()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Invariant culture fixes the decimal point in the average texts checked below.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                using (var report = new frmPeopleCounting(Analytics.Server()))
                {
                    // monthlyMode is switched off and the report date set, so DisplayData fills
                    // the yearly report.
                    Analytics.SetField(report, "monthlyMode", false);
                    Analytics.SetField(report, "reportDate", new DateTime(2024, 1, 1));

                    Analytics.Call(report, "ParseData", Analytics.Reply("day,camera,rule,value",
                        "2024-02-03,0,In,10",
                        "2024-02-20,0,In,20",
                        "2024-02-21,0,Out,8",
                        "2024-05-01,0,In,31"));
                    Analytics.Call(report, "DisplayData");

                    var year = Links(Analytics.Field<YearlyReport>(report, "yearlyReport")).ToList();
                    var february = year.Where(l => l.Month == 2).ToList();
                    // February's two In rows, 10 and 20, add up to 30. Out is kept apart under its
                    // own label.
                    Assert.Equal("30", february.Single(l => l.Label == "Lobby - In").Text);
                    Assert.Equal("8", february.Single(l => l.Label == "Lobby - Out").Text);
                    Assert.Equal("38", february.Single(l => l.IsTotal && !l.IsAverage).Text);
                    // 38 over the 29 days of February 2024.
                    Assert.Equal("1.31", february.Single(l => l.IsAverage).Text);

                    // The single May row of 31 averages 1.00 over May's 31 days.
                    Assert.Equal("1.00", year.Single(l => l.Month == 5 && l.IsAverage).Text);
                    // A month with no rows gets no links at all.
                    Assert.DoesNotContain(year, l => l.Month == 3);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AFirstWeekCutByTheMonthIsAveragedOverItsOwnDays()
        {
            using (var report = new frmPeopleCounting(Analytics.Server()))
            {
                // March 2024 starts on a Friday, so its first week holds only the 1st and the 2nd.
                Analytics.SetField(report, "reportDate", new DateTime(2024, 3, 1));
                // Placing the first day in cell 5 leaves only two days of March in the first week
                // row.
                Analytics.SetField(Analytics.Field<MonthlyReport>(report, "monthlyReport"), "firstDayCell", 5);

                Analytics.Call(report, "ParseData", Analytics.Reply("day,camera,rule,value",
                    "2024-03-01,0,In,10",
                    "2024-03-02,0,In,20"));

                var averages = Analytics.Field<Dictionary<int, Dictionary<string, double>>>(report, "weeklyAvgData");
                // 10 and 20 are averaged over the two days in that week, giving 15 rather than 30
                // over seven.
                Assert.Equal(15.0, averages[0].Values.Single());
            }
        }
    }

    public class ExternalAnalyticsDeviceTests
    {
        [Fact]
        public void TheMatchedRulesAreKeptWhenTheSettingsAreReadASecondTime()
        {
            var device = new AnalyticsDevice();
            device.Rules["Door"] = new RuleMap { Name = "Door" };
            device.Rules["Gate"] = new RuleMap { Name = "Gate" };
            device.DeleteRulesNotMatch();

            // Clearing, marking only Door, and pruning again leaves just the marked rule.
            device.ClearRuleMatch();
            device.MarkRuleMatch("Door");
            device.DeleteRulesNotMatch();

            Assert.Equal(new[] { "Door" }, device.Rules.Keys);
        }
    }

    public class AnprAlarmSetupTests
    {
        [Fact]
        public void ThePlatesOfAnAlarmAreSplitUppercasedAndKeptOnce()
        {
            VigilServer server = Analytics.Server();
            server.ANPRAlarmEnabledCameras[0] = true;
            var alarm = new AnprEventParameters { Camera = 0, RuleName = "Gate", Plates = new List<string> { "XY1" } };

            using (var form = new AnprAlarmSetupForm(server))
            {
                // settings is replaced before LoadCameras, so the form shows this alarm for the
                // enabled camera.
                Analytics.SetField(form, "settings", new List<AnprEventParameters> { alarm });
                Analytics.Call(form, "LoadCameras");
                TextBox plates = Analytics.Field<TextBox>(form, "txtPlates");
                Assert.Equal("XY1", plates.Text);

                // The input mixes spaces, commas, a semicolon, a tab and blank lines as
                // separators, and repeats AB12 in a different case.
                plates.Text = "ab 12, cd34;AB12\tef-5\r\n\r\n";
                Analytics.Call(form, "TxtPlates_Validating", plates, new CancelEventArgs());

                // Every separator splits, letters are uppercased, the repeated plate is kept once,
                // and a hyphen stays inside a plate.
                Assert.Equal(new[] { "AB12", "CD34", "EF-5" }, alarm.Plates);
            }
        }
    }
}
