using System;
using System.Collections.Generic;
using System.Windows.Forms;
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
                    var display = new CPOSDisplay { POSListView = list };
                    display.SetColumns(new List<CPOSDisplay.EnumDisplayColumns> { CPOSDisplay.EnumDisplayColumns.eServerTime, CPOSDisplay.EnumDisplayColumns.eItem });
                    DateTime? cued = null;
                    display.ItemClicked += time => cued = time;
                    ListViewItem row = display.AddRecord(new List<string> { "2024-03-05 14:30:00", "cola" }, 1);
                    form.Show();

                    list.FocusedItem = row;
                    list.ClickRow();

                    Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), cued);
                }
            });
        }
    }
}
