/*
 * Builds default export file names (stillshots, frames, data, POS and audit-log exports) from up
 * to three fields: a server name, a camera or register name, and a formatted time. Each public
 * method gathers those values from a server, playback, live feed or plain arguments. It then fills
 * a composite format string whose field order and presence come from DestinationsSettings.
 * GetFilenameFormat turns those settings into that format, with placeholder 0 for the server, 1
 * for the camera and 2 for the time, joined by underscores. The time pattern is
 * UseTimestampInExportFileNameFormat from the same settings.
 */
using System;
using System.IO;
using System.Text;
using Vigil.Log;
using Vigil.Localization;
using Vigil.Utils.Extensions.String;
using VIGILClient.ClientSettings;
using VIGILClient.Playback;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VIGILCom.Helpers
{
    public static class FilenameHelper
    {
        public static string GenerateDefaultStillshotFilename(CServer oServer, string cameraName, DateTime dtFrame)
        {
            var filename = new System.Text.StringBuilder();

            var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();

            // Falls back to the server's Description when ServerName is null or empty; invalid
            // file-name characters in both names are replaced with underscores so the result can
            // be used as a file name.
            var serverDesc = !string.IsNullOrEmpty(oServer.ServerName) ? oServer.ServerName : oServer.Description;
            serverDesc = serverDesc.Replace(Path.GetInvalidFileNameChars(), "_");
            cameraName = cameraName.Replace(Path.GetInvalidFileNameChars(), "_");
            // The timestamp is already formatted with the settings pattern here, so the format
            // string only decides which of the three strings appear and in what order.
            filename.AppendFormat(GetFilenameFormat(ref mySettings), serverDesc, cameraName,
                dtFrame.ToString(mySettings.UseTimestampInExportFileNameFormat.ToString()));
            return filename.ToString();
        }

        /// <summary>
        ///     Convenience method to generate the default Stillshot filename
        /// </summary>
        /// <param name="oPlayback">The playback instance</param>
        /// <returns>the default Stillshot filename</returns>
        public static string GenerateDefaultStillshotFilename(CPlayback oPlayback)
        {
            // A null playback, or a playback without a server, yields an empty name.
            var server = oPlayback?.Server;
            if (server == null)
                return string.Empty;

            var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();

            var date = "";
            // If FrameDateStamp does not parse, date stays empty and the third field is just an
            // underscore and the milliseconds, e.g. "_250" for 250 ms.
            if (DateTime.TryParse(oPlayback.Player.FrameDateStamp, out var dtDSTSatisfied))
            {
                var _strDateFormat = mySettings.UseTimestampInExportFileNameFormat.ToString();
                date = dtDSTSatisfied.ToString(_strDateFormat);
            }

            // ServerName and the camera name are used unchanged here; the third field always ends
            // with an underscore and the frame's milliseconds.
            var filename = string.Format(GetFilenameFormat(ref mySettings), server.ServerName, oPlayback.CameraAndDigitalPresetName,
                $"{date}_{oPlayback.Player.FrameMilliseconds}");

            return filename;
        }

        public static string GenerateDefaultStillshotFilename(Live.LiveFeedBase liveFeed)
        {
            var filename = new StringBuilder();
            // A null live feed produces an empty string.
            if (liveFeed != null)
            {
                var server = liveFeed.Server;
                // An unparsable feed timestamp is replaced by the local current time, so the time
                // field is never empty.
                if (!DateTime.TryParse(liveFeed.LiveFeedObject.Timestamp, out var timestamp))
                     timestamp = DateTime.Now;

                var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();

                var serverDesc = !string.IsNullOrEmpty(server.ServerName) ? server.ServerName : server.Description;
                serverDesc = serverDesc.Replace(Path.GetInvalidFileNameChars(), "_");
                var cameraName = liveFeed.CameraName.Replace(Path.GetInvalidFileNameChars(), "_");
                filename.AppendFormat(GetFilenameFormat(ref mySettings), serverDesc, cameraName,
                    timestamp.ToString(mySettings.UseTimestampInExportFileNameFormat.ToString()));
            }
            return filename.ToString();
        }

        /// <summary>
        ///     Convenience method to generate the default Frame filename
        /// </summary>
        /// <param name="oPlayback">The playback instance</param>
        /// <returns>the default Frame filename</returns>
        public static string GenerateDefaultFrameFilename(CPlayback oPlayback)
        {
            var sb = new StringBuilder();
            // The time field is the timestamp of FirstExportFrame formatted with the settings
            // pattern (empty if it does not parse), then an underscore and that frame's
            // milliseconds; a null playback gives an empty string.
            if (oPlayback != null)
            {
                var server = oPlayback.Server;
                var player = oPlayback.Player;
                var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();
                sb.AppendFormat(GetFilenameFormat(ref mySettings), server.ServerName, oPlayback.CameraAndDigitalPresetName,
                    string.Concat(DateTime.TryParse(player.get_TimestampByFrame(player.FirstExportFrame), out var result)
                        ? result.ToString(mySettings.UseTimestampInExportFileNameFormat.ToString())
                        : string.Empty
                    , "_", player.get_MillisecondsByFrame(player.FirstExportFrame).ToString()));
            }
            return sb.ToString();
        }

        /// <summary>
        ///     Convenience method to generate the default POS filename
        /// </summary>
        public static string GenerateDefaultPOSFilename(string serverName, string registerFilter, DateTime dtPOS)
        {
            var sb = new StringBuilder();
            var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();
            // The register filter fills the camera slot ({1}), so the camera-name flag and
            // position decide whether and where it appears.
            sb.AppendFormat(GetFilenameFormat(ref mySettings), serverName, registerFilter,
                dtPOS.ToString(mySettings.UseTimestampInExportFileNameFormat.ToString()));
            return sb.ToString();
        }

        /// Convenience method to get the filename format for DestinationsSettings
        private static string GetFilenameFormat(ref DestinationsSettings _mySettings)
        {
            // Starts with three spaces, one slot per output position; each enabled field writes
            // its own index (0 site, 1 camera, 2 time) into the slot named by its digit in
            // PositionsInExportFileName.
            var filenameOrderFormat = new StringBuilder("", 9);
            var posInFilename = new StringBuilder("   ", 6);
            int index;
            // Positions are suitable to be used as indices
            for (var pos = 0; pos < _mySettings.PositionsInExportFileName.ToString().Length; pos++)
            {
                // A continue inside this switch continues the for loop, so a disabled field leaves
                // its slot as a space; indexes above 2 have no flag and are always placed.
                switch (pos)
                {
                    case 0:
                        if (!_mySettings.UseSiteNameInExportFileName.VolatileValue) continue;
                        break;
                    case 1:
                        if (!_mySettings.UseCameraNameInExportFileName.VolatileValue) continue;
                        break;
                    case 2:
                        if (!_mySettings.UseTimestampInExportFileName.VolatileValue) continue;
                        break;
                }
                // Each digit is a 1-based position and must be 1 to 3 for Remove and Insert to
                // stay inside the buffer; removing one character and inserting one digit keeps the
                // length at three. Example: positions "213" with all flags on give " 0 ", then "10
                // ", then "102".
                index = (int) char.GetNumericValue(_mySettings.PositionsInExportFileName.ToString()[pos]) - 1;
                posInFilename.Remove(index, 1);
                // If two fields share a digit, the later field overwrites the earlier one in that
                // slot.
                posInFilename.Insert(index, pos);
            }
            var posInFilenameStr = posInFilename.ToString();
            // Order in which the fields will be printed
            for (var i = 0; i < posInFilenameStr.Length; i++)
            {
                var c = posInFilenameStr[i];
                // Spaces from disabled or unassigned slots are skipped, so "102" becomes
                // "{1}_{0}_{2}_" and "1 2" (site off) becomes "{1}_{2}_"; the doubled braces emit
                // literal braces around the index.
                if (!char.IsDigit(c)) continue;
                filenameOrderFormat.AppendFormat("{{{0}}}_", c);
            }
            // Remove the last underscore
            if (filenameOrderFormat.Length > 0)
                filenameOrderFormat.Remove(filenameOrderFormat.Length - 1, 1);
            // After the trailing underscore is dropped, e.g. "{1}_{0}_{2}", a setting with every
            // field off leaves an empty format, and callers then return an empty file name.
            return filenameOrderFormat.ToString();
        }

        /// <summary>
        ///     Convenience method to generate the default Data filename
        /// </summary>
        /// <param name="oPlayback">The CPlayback instance</param>
        /// <returns>The default Data filename</returns>
        public static string GenerateDefaultDataFilename(CPlayback oPlayback)
        {
            var sb = new StringBuilder();
            if (oPlayback != null)
            {
                var server = oPlayback.Server;
                var player = oPlayback.Player;
                var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();

                // Repeats the GetFilenameFormat algorithm inline, but reads the three flags
                // through Value rather than VolatileValue.
                var filenameOrderFormat = new StringBuilder("", 9);
                var posInFilename = new StringBuilder("   ", 6);
                int index;
                // Positions are suitable to be used as indices
                for (var pos = 0; pos < mySettings.PositionsInExportFileName.ToString().Length; pos++)
                {
                    switch (pos)
                    {
                        case 0:
                            if (!mySettings.UseSiteNameInExportFileName.Value) continue;
                            break;
                        case 1:
                            if (!mySettings.UseCameraNameInExportFileName.Value) continue;
                            break;
                        case 2:
                            if (!mySettings.UseTimestampInExportFileName.Value) continue;
                            break;
                    }
                    index = (int) char.GetNumericValue(mySettings.PositionsInExportFileName.ToString()[pos]) - 1;
                    posInFilename.Remove(index, 1);
                    posInFilename.Insert(index, pos);
                }
                var posInFilenameStr = posInFilename.ToString();
                // Order in which the fields will be printed
                for (var i = 0; i < posInFilenameStr.Length; i++)
                {
                    var c = posInFilenameStr[i];
                    if (!char.IsDigit(c)) continue;
                    filenameOrderFormat.AppendFormat("{{{0}}}_", c);
                }
                // Remove the last underscore
                if (filenameOrderFormat.Length > 0)
                    filenameOrderFormat.Remove(filenameOrderFormat.Length - 1, 1);

                // The third field is the first export frame's formatted timestamp (empty if it
                // does not parse), an underscore, and the localized IDS_DATA text.
                sb.AppendFormat(filenameOrderFormat.ToString(), server.ServerName, oPlayback.CameraAndDigitalPresetName,
                    string.Concat(DateTime.TryParse(player.get_TimestampByFrame(player.FirstExportFrame), out var result)
                        ? result.ToString(mySettings.UseTimestampInExportFileNameFormat.ToString())
                        : string.Empty, "_", Languages.GetLanString("IDS_DATA", false)));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Audit-log names pass an empty camera name and the current local time.
        /// </summary>
        public static string GenerateDefaultAuditLogExportFileName(CServer server)
        {
            return GenerateDefaultExportFilename(server, "", DateTime.Now);
        }

        public static string GenerateDefaultExportFilename(CServer server, string cameraName, DateTime timestamp)
        {
            var sb = new StringBuilder();
            if (server != null)
            {
                var mySettings = SettingsManager.GetSettingInstance<DestinationsSettings>();
                // The camera flag is set from whether cameraName is non-empty before
                // GetFilenameFormat runs, and Cancel is called on the settings once the name is
                // built.
                mySettings.UseCameraNameInExportFileName.Value = !string.IsNullOrEmpty(cameraName);
                sb.AppendFormat(GetFilenameFormat(ref mySettings), server.ServerName, cameraName,
                    timestamp.ToString(mySettings.UseTimestampInExportFileNameFormat.ToString()));
                mySettings.Cancel();
            }
            return sb.ToString();
        }
    }
}
