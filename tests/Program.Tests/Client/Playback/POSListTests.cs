/*
 * Tests for the point-of-sale list shown beside a playback, for its plain-text receipt report and
 * for the register choice on the search-result form. The list tests drive a CPOSDisplay bound to a
 * real ListView on a shown form, and they run inside UiThread.Run. The report test feeds a parser
 * table straight to the reporter and reads back the temporary file it writes. The register test
 * builds the form without its constructor and sets its private fields by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui.Ctrl;
using VIGILClient.POS;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Playback
{
    /// <summary>The POS list beside a playback, whose row clicks move the video.</summary>
    public class POSListTests
    {
        /// <summary>A list view whose click the test can raise, as the user's click does.</summary>
        class ClickableListView : ListView
        {
            /// <summary>
            /// OnClick is protected on ListView, so this wrapper lets the test raise the same Click
            /// event a user's click raises without sending real mouse input.
            /// </summary>
            public void ClickRow() => OnClick(EventArgs.Empty);
        }

        [Fact]
        public void ClickingARowCuesTheVideoToItsTime()
        {
            UiThread.Run(() =>
            {
                using (var form = new Form())
                {
                    var list = new ClickableListView { Parent = form };
                    // The display is given the test's list, so rows that AddRecord adds and the
                    // Click that ClickRow raises both go through that one control.
                    var display = new CPOSDisplay { POSListView = list };
                    // With this column order the first field of each record is the server time,
                    // which the click handler reads back as the cue time.
                    display.SetColumns(new List<CPOSDisplay.EnumDisplayColumns> { CPOSDisplay.EnumDisplayColumns.eServerTime, CPOSDisplay.EnumDisplayColumns.eItem });
                    DateTime? cued = null;
                    // The handler captures the time, so cued stays null unless the click reaches
                    // ItemClicked.
                    display.ItemClicked += time => cued = time;
                    // The returned row is kept so the test can focus it. The click acts on the
                    // focused item, not on a position under the mouse.
                    ListViewItem row = display.AddRecord(new List<string> { "2024-03-05 14:30:00", "cola" }, 1);
                    form.Show();

                    // Without a focused item the click has no row to read a time from.
                    list.FocusedItem = row;
                    list.ClickRow();

                    // The string from the first column comes back parsed as a DateTime with no
                    // time-zone change, 14:30:00 on the same day.
                    Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), cued);
                }
            });
        }

        [Fact]
        public void AReportByReceiptWritesTheReceiptsOfItsPageWithEachRecordOnOneLine()
        {
            var parser = new ParserClass { Data = "idx\u0004server_time\u0004receipt_no\u0004item\u0004cashier\u0005"
                + "1\u00042024-03-05 14:30:00\u00041\u0004cola\u0004Ann\u0005"
                + "2\u00042024-03-05 14:30:10\u00041\u0004cola\u0004Ann\u0005"
                + "3\u00042024-03-05 14:31:00\u00042\u0004chips\u0004Ann\u0005"
                + "4\u00042024-03-05 14:32:00\u00043\u0004candy\u0004Bob\u0005" };
            // DataEnd is called once all of Data is set and before the reporter reads the table.
            parser.DataEnd();
            string file = Path.GetTempFileName();
            try
            {
                // The second page of two records holds receipts 2 and 3.
                new POSPlainTextReporter { IsDepartedByReceiptNo = true }.GenerateReport(parser, ref file, 2, 2);
                // Four records in pages of two put records 3 and 4 on the second page. Their
                // receipt numbers are 2 and 3, and the report lists those in the form ": [n]".
                string report = File.ReadAllText(file);

                Assert.Contains(": [2]", report);
                Assert.Contains(": [3]", report);
                // Splitting on '\n' checks that the last record's item and cashier end up on the
                // same line of the report.
                Assert.Contains(report.Split('\n'), line => line.Contains("candy") && line.Contains("Bob"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void FindingATimeInTheNewestFirstListGivesItsRow()
        {
            UiThread.Run(() =>
            {
                using (var form = new Form())
                {
                    var display = new CPOSDisplay { POSListView = new ListView { Parent = form } };
                    display.SetColumns(new List<CPOSDisplay.EnumDisplayColumns> { CPOSDisplay.EnumDisplayColumns.eServerTime, CPOSDisplay.EnumDisplayColumns.eItem });
                    // Each row is put first, so the list reads 14:30:40, :30, :20, :10, :00.
                    for (int s = 0; s <= 40; s += 10)
                        display.AddRecord(new List<string> { "2024-03-05 14:30:" + s.ToString("00"), "item" + s }, 1);

                    int first = -1, last = -1;
                    bool reversed = false, favourLess = true;
                    // The rows were inserted at the top, so 14:30:30 is the second row, index 1.
                    // FindItem returns that index and fills the ref arguments as it searches.
                    Assert.Equal(1, display.FindItem("2024-03-05 14:30:30", ref first, ref last, ref reversed, ref favourLess));
                }
            });
        }

        [Fact]
        public void ClosingTheSelectedRegistersPlaybackSelectsTheRegisterLeft()
        {
            // The form's table layout cannot be built under Mono, so the form gets only its
            // register combo and the key list kept in step with it.
            var form = (frmServerSearchResultPOS)FormatterServices.GetUninitializedObject(typeof(frmServerSearchResultPOS));
            // The object never ran its constructor, so its finalizer is suppressed to keep it from
            // running on a half-built form.
            GC.SuppressFinalize(form);
            const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
            var combo = new VigilComboBox();
            // Only the register combo and the key list are set, and they hold everything
            // AddRegister, SelectRegister and RemoveRegister use in this test.
            typeof(frmServerSearchResultPOS).GetField("cmbRegister", Private).SetValue(form, combo);
            typeof(frmServerSearchResultPOS).GetField("m_colRegisterKeys", Private).SetValue(form, new List<string>());
            MethodInfo changed = typeof(frmServerSearchResultPOS).GetMethod("CmbRegister_SelectedIndexChanged", Private);
            // No constructor ran, so nothing wired the private handler to the combo. The test
            // hooks it up itself so that selection changes reach RegisterSelected.
            combo.SelectedIndexChanged += (sender, e) => changed.Invoke(form, new[] { sender, e });
            string all = "1_all", reg = "1_2";
            form.AddRegister("All", ref all);
            form.AddRegister("Register 2", ref reg);
            // The handler is attached after this call, so this first selection is not recorded in
            // the list.
            form.SelectRegister(all);
            var selected = new List<string>();
            form.RegisterSelected += (key, reload) => selected.Add(key);

            // Removing the selected item leaves the combo with no selection for a moment.
            form.RemoveRegister(all);

            // Exactly one event is expected. Removing the selected "all" entry must select the
            // register that is left, and the brief moment with no selection must raise nothing.
            Assert.Equal(new List<string> { reg }, selected);
        }
    }
}
