/*
 * Checks how a still image's default file name is built from the export-name settings: which of
 * site, camera and timestamp appear, in what order, and how characters a file name can't hold are
 * replaced. The test changes shared, stored settings, so it copies the two string settings before
 * the try and puts every setting back in the finally block, whether the asserts pass or not.
 */
using System;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using Xunit;

namespace Program.Tests.Client.Live
{
    public class StillshotNameTests
    {
        [Fact]
        public void LiveStillIsNamedFromTheChosenPartsInTheChosenOrder()
        {
            var settings = SettingsManager.GetSettingInstance<DestinationsSettings>();
            // Assigning to a string reads the current text, kept so it can be applied back
            // afterwards.
            string positions = settings.PositionsInExportFileName;
            string format = settings.UseTimestampInExportFileNameFormat;
            var server = new VigilServer { Description = "Main/Lobby" };
            var frame = new DateTime(2024, 3, 5, 14, 7, 9);
            try
            {
                settings.UseTimestampInExportFileNameFormat.Apply("yyyy-MM-dd HH-mm-ss");
                // Each digit picks a part, 1 site, 2 camera, 3 timestamp, as the two expected
                // names show, and the parts are joined with underscores.
                settings.PositionsInExportFileName.Apply("123");
                settings.UseSiteNameInExportFileName.Value = true;
                settings.UseCameraNameInExportFileName.Value = true;
                settings.UseTimestampInExportFileName.Value = true;

                // Characters a file name can't hold become underscores.
                Assert.Equal("Main_Lobby_Door_1_2024-03-05 14-07-09",
                    FilenameHelper.GenerateDefaultStillshotFilename(server, "Door/1", frame));

                // The server's own name wins over its description; the site goes last and the
                // camera is left out.
                server.ServerName = "HQ";
                settings.PositionsInExportFileName.Apply("312");
                settings.UseCameraNameInExportFileName.Value = false;
                Assert.Equal("2024-03-05 14-07-09_HQ",
                    FilenameHelper.GenerateDefaultStillshotFilename(server, "Door/1", frame));
            }
            finally
            {
                settings.PositionsInExportFileName.Apply(positions);
                settings.UseTimestampInExportFileNameFormat.Apply(format);
                // The three flags were set through Value rather than Apply, so they are undone
                // with Cancel instead of being applied back.
                settings.UseSiteNameInExportFileName.Cancel();
                settings.UseCameraNameInExportFileName.Cancel();
                settings.UseTimestampInExportFileName.Cancel();
            }
        }
    }
}
