/*
 * Tests for the point-of-sale rules that work without a server: the SQL filter built from
 * shift-analysis search criteria, the exception and shift-analysis rules' XML round trips, the
 * per-cashier totals of a shift-analysis rule, and the settings read from the server's settings
 * reply. Server replies are built with Reply as parser tables, and both exception loading and
 * settings loading read them by column name. Each test builds its own objects, so none shares
 * state with another.
 */
using System.Text;
using ATLPARSERLib;
using Vigil.Crypto;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.VPOS.ShiftAnalysis.V2;
using Xunit;

namespace Program.Tests.Client.VPOS
{
    /// <summary>
    /// The V-POS rules that run without a server: exception and search compare types, the shift
    /// analysis totals per cashier, and the settings (e-mail and alarm flags) read from the
    /// server's settings reply.
    /// </summary>
    public class VPOSRulesTests
    {
        /// <summary>A reply in the parser's table form: the header record, then one record per row.</summary>
        private static Parser Reply(string[] header, params string[][] rows)
        {
            var data = new StringBuilder(string.Join("\u0004", header) + "\u0005");
            foreach (string[] row in rows)
            {
                data.Append(string.Join("\u0004", row) + "\u0005");
            }
            var parser = new ParserClass { Data = data.ToString() };
            // The table is finished before the parser is returned, so callers can read it straight
            // away.
            parser.DataEnd();
            return parser;
        }

        [Fact]
        public void ShiftAnalysisCriteriaTurnEachCompareTypeIntoItsFilter()
        {
            var criteria = new ShiftAnalysisSearchCriteria
            {
                Item = "cola",
                ValueCompareType = CGlobals.EnumPriceCompareType.eBetween,
                ValueNum = 1.5,
                ValueNumMax = 2.25,
                QuantityCompareType = CGlobals.EnumPriceCompareType.eStrictlyGreater,
                Quantity = 3,
                Code = "V'X",
            };

            // Each set field adds one clause. The item becomes a case-insensitive LIKE, eBetween
            // uses both ValueNum and ValueNumMax, eStrictlyGreater uses ">", and the quote in V'X
            // is doubled inside N'...'. Clauses are joined with AND.
            Assert.Equal("( item COLLATE Latin1_General_CI_AS LIKE N'%cola%' ) AND value_num BETWEEN 1.5 AND 2.25 AND quantity > 3 AND value_char = N'V''X'",
                criteria.GetSqlFilter());

            criteria.Item = null;
            criteria.Code = null;
            // FilterOr is set, but only one clause is left, so the filter has no joining word at
            // all.
            criteria.FilterOr = true;
            criteria.ValueCompareType = CGlobals.EnumPriceCompareType.eLessOrEqual;
            criteria.QuantityCompareType = CGlobals.EnumPriceCompareType.eCompareNone;
            // eLessOrEqual gives "<=", and a quantity with eCompareNone adds nothing.
            Assert.Equal("value_num <= 1.5", criteria.GetSqlFilter());

            criteria.ValueCompareType = CGlobals.EnumPriceCompareType.eCompareNone;
            // With no item, no code and both compare types at eCompareNone, the criteria count as
            // empty.
            Assert.True(criteria.IsEmpty());
        }

        [Fact]
        public void AnExceptionKeepsItsCompareTypesThroughExportAndTheServerRow()
        {
            var exception = new CVPOSException
            {
                Description = "Big refunds",
                Item = "refund",
                Price = 10.5m,
                PriceMax = 99.95m,
                CompareType = CGlobals.EnumPriceCompareType.eBetween,
                Quantity = 2,
                QuantityCompareType = CGlobals.EnumPriceCompareType.eStrictlyLess,
                WholeDollarAmounts = true,
            };
            exception.AddEmail(new CVPOSEmailRecipient { Address = "boss@example.com", Name = "Boss" });

            var imported = new CVPOSException();
            // Every field set above must survive ToXML and FromXML, including the compare types,
            // both decimal bounds and the e-mail recipient.
            imported.FromXML(exception.ToXML());

            Assert.Equal(CGlobals.EnumPriceCompareType.eBetween, imported.CompareType);
            Assert.Equal(CGlobals.EnumPriceCompareType.eStrictlyLess, imported.QuantityCompareType);
            Assert.Equal(10.5m, imported.Price);
            Assert.Equal(99.95m, imported.PriceMax);
            Assert.True(imported.WholeDollarAmounts);
            Assert.Equal("boss@example.com", Assert.Single(imported.EmailRecipients).Address);

            var fromServer = new CVPOSException();
            // LoadParser reads the first row by column name and returns true once it has read it.
            Assert.True(fromServer.LoadParser(Reply(
                new[] { "exception_idx", "exception_description", "compare_type", "quantity_compare_type", "value_num", "start_hour", "end_hour" },
                new[] { "7", "Voids", "4", "1", "2.50", "-1", "17" })));
            // The test expects compare type "4" to map to eStrictlyGreater and quantity compare
            // type "1" to eGreaterOrEqual.
            Assert.Equal(CGlobals.EnumPriceCompareType.eStrictlyGreater, fromServer.CompareType);
            Assert.Equal(CGlobals.EnumPriceCompareType.eGreaterOrEqual, fromServer.QuantityCompareType);
            // "2.50" loads as the decimal 2.5.
            Assert.Equal(2.5m, fromServer.Price);
            // No start hour means no time window, whatever end hour comes with it.
            Assert.Equal(-1, fromServer.EndHour);
        }

        [Fact]
        public void ShiftAnalysisTotalsAreKeptPerCashierAsCountTotalOrAverage()
        {
            // The data object keeps the rule it was built with, so later changes to CountType
            // change what GetData returns for the same stored values.
            var rule = new ShiftAnalysisRule { CountType = ShiftAnalysisRule.EnumCountType.Occurrences };
            var data = new ShiftAnalysisRuleData(rule);
            Assert.True(data.IsEmpty());

            // Two values for one cashier and one for another. Tag dates are kept apart from these
            // values.
            data.AddData("ann", -4);
            data.AddData("ann", -8);
            data.AddData("bob", 5);
            data.AddTagDate("ann", "2024-03-01");
            data.AddTagDate("ann", "2024-03-01");

            // With Occurrences the first cashier has 2 values and the second has 1. An unknown
            // cashier gives 0.
            Assert.Equal(2, data.GetData("ann"));
            Assert.Equal(1, data.GetData("bob"));
            Assert.Equal(0, data.GetData("carl"));
            // Counts are formatted as whole numbers, "N0".
            Assert.Equal("N0", data.GetDataStringFormat());
            // The same date added twice is counted twice, so tags are not made unique.
            Assert.Equal(2, data.GetTagCount("ann"));
            Assert.Equal(0, data.GetTagCount("bob"));

            // Refunds come as negative values; the totals show their size.
            rule.CountType = ShiftAnalysisRule.EnumCountType.TotalValue;
            // TotalValue adds the sizes 4 and 8, giving 12.
            Assert.Equal(12, data.GetData("ann"));
            rule.CountType = ShiftAnalysisRule.EnumCountType.AverageValue;
            // AverageValue divides that 12 by the 2 values, giving 6.
            Assert.Equal(6, data.GetData("ann"));
            // Totals and averages are money, so they are formatted as currency, "C".
            Assert.Equal("C", data.GetDataStringFormat());
        }

        [Fact]
        public void EmailSettingsAndAlarmFlagsAreReadFromTheSettingsReply()
        {
            string[] header = { "field_type", "field_name", "field_value", "alarmflag_idx", "alarmflag_name", "alarmflag_color", "alarmflag_email_enabled", "alarmflag_email_recipients" };
            // Settings rows fill the field columns and leave the alarm-flag columns empty. The
            // last row is an alarm flag and leaves the field columns empty.
            Parser reply = Reply(header,
                new[] { "Local", "SMTPServer", "local.example.com", "", "", "", "", "" },
                new[] { "Global", "SMTPServer", "smtp.example.com", "", "", "", "", "" },
                new[] { "Global", "SMTPPort", "70000", "", "", "", "", "" },
                new[] { "Global", "SMTPRequiresSSL", "1", "", "", "", "", "" },
                new[] { "Global", "SMTPRequiresAuth", "True", "", "", "", "", "" },
                new[] { "Global", "SMTPUser", VigilCrypto.EncodeText("mailer"), "", "", "", "", "" },
                new[] { "Global", "SMTPPassword", VigilCrypto.EncodeText("s3cret"), "", "", "", "", "" },
                new[] { "Global", "DVRSiteName", "Store 12", "", "", "", "", "" },
                new[] { "", "", "", "3", "Theft", "255", "True", "a@example.com;b@example.com" });

            var settings = new CVPOSSettings();
            // The settings reply fills both the e-mail fields and the alarm-flag list of the one
            // settings object.
            modVPOSSettings.VPOSLoadAllSettings(settings, reply);

            // Only rows typed Global count for the global settings.
            Assert.Equal("smtp.example.com", settings.SMTPServer);
            // A port of 70000 is above 65535, the largest TCP port, and the test expects it to be
            // cut down to 65535.
            Assert.Equal(65535, settings.SMTPPort);
            // SSL is given as "1" and authentication as "True", and the test expects both forms to
            // read as true.
            Assert.True(settings.EmailRequiresSSL);
            Assert.True(settings.EmailRequiresAuth);
            // The user name and password are stored encoded with VigilCrypto.EncodeText and come
            // back decoded.
            Assert.Equal("mailer", settings.EmailUsername);
            Assert.Equal("s3cret", settings.EmailPassword);
            // The reply has no from-name or charset rows, so these two are defaults.
            Assert.Equal("POS Reporter", settings.EmailFromName);
            Assert.Equal("iso-8859-1", settings.EmailCharset);
            Assert.Equal("Store 12", settings.SiteName);

            // Only the row with an alarmflag_idx becomes a flag. The settings rows add none.
            VPOSAlarmFlag flag = Assert.Single(settings.AlarmFlags);
            Assert.Equal(3, flag.FlagIndex);
            Assert.Equal("Theft", flag.FlagName);
            Assert.True(flag.EmailEnabled);
            Assert.Equal("a@example.com;b@example.com", flag.EmailRecipients);

            // Without a reply every setting takes its default; an unset port means 25.
            var defaults = new CVPOSSettings();
            // A null reply is allowed and leaves every setting at its default.
            modVPOSSettings.VPOSLoadAllSettings(defaults, null);
            Assert.Equal(25, defaults.SMTPPort);
            Assert.Equal("", defaults.SMTPServer);
            Assert.Empty(defaults.AlarmFlags);
        }

        [Fact]
        public void AnItemSearchKeepsAPhraseThatEndsWithAnEarlierWord()
        {
            var criteria = new ShiftAnalysisSearchCriteria { Item = "cola | diet cola" };

            // The item text is split on "|" into two LIKE clauses joined by OR inside one set of
            // parentheses. The second phrase is kept whole even though it ends with the first
            // one's word.
            Assert.Equal("( item COLLATE Latin1_General_CI_AS LIKE N'%cola%'  OR  item COLLATE Latin1_General_CI_AS LIKE N'%diet cola%' )",
                criteria.GetSqlFilter());
        }

        [Fact]
        public void AnExceptionKeepsItsAlarmPriorityThroughExport()
        {
            var imported = new CVPOSException();
            // The priority is set only in the initializer, so the round trip must write it into
            // the XML and read it back.
            imported.FromXML(new CVPOSException { Description = "Voids", AlarmPriority = 7 }.ToXML());

            Assert.Equal(7, imported.AlarmPriority);
        }

        [Fact]
        public void AnExceptionKeepsItsRecipientsTypeAndEnabledThroughExport()
        {
            var exception = new CVPOSException { Description = "Voids" };
            // The recipient type and the disabled flag are both non-default values, so the round
            // trip shows they are written and read, not just defaulted.
            exception.AddEmail(new CVPOSEmailRecipient { Address = "cc@example.com", RecipientType = CVPOSEmailRecipient.EMailRecipientType.eCC, Enabled = false });
            var imported = new CVPOSException();
            imported.FromXML(exception.ToXML());

            var recipient = Assert.Single(imported.EmailRecipients);
            Assert.Equal(CVPOSEmailRecipient.EMailRecipientType.eCC, recipient.RecipientType);
            Assert.False(recipient.Enabled);
        }

        [Fact]
        public void AShiftAnalysisRuleKeepsANonAsciiQueryThroughExport()
        {
            var doc = new System.Xml.XmlDocument();
            var imported = new ShiftAnalysisRule();
            // The name and the query both hold "é", so the XML round trip must keep characters
            // outside ASCII.
            imported.FromXml(new ShiftAnalysisRule { Name = "Café", DataSource = "item LIKE N'%café%'" }.ToXml(doc));

            Assert.Equal("item LIKE N'%café%'", imported.DataSource);
        }
    }
}
