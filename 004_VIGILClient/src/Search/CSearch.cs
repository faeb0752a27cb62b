/*
 * Runs footage and point-of-sale searches against a server and turns the replies into per-camera
 * results. PerformSearch builds an eSearchFootage request, sends it through
 * NetworkHelper.ConnectSocket and returns the parser that holds the reply rows; ProcessSearch then
 * reads those rows into a dictionary keyed by camera number plus one. QuickPlayback chains the two
 * for a single camera and opens a playback window from the result. It reads the static curIndex
 * that ProcessSearch leaves behind, so the two calls must run in that order with nothing else
 * changing curIndex between them. The quick retrieve helpers give the search form its preset
 * intervals, their ranges and their labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.ClientSettings;
using VIGILClient.Playback;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Search
{
    internal static class CSearch
    {
        private static readonly ILogger _myLogger = LogService.GetLogger();
        /// <summary>
        /// Key of the last entry ProcessSearch added to its result dictionary, which is that
        /// camera's number plus one. It is shared static state, and QuickPlayback reads it straight
        /// after calling ProcessSearch.
        /// </summary>
        private static int curIndex = 0;

        /// <summary>
        /// The search form's quick retrieve choices, in minutes back from now: the current day
        /// (0) first, then the intervals under an hour when the search settings ask for short
        /// intervals, then the hours.
        /// </summary>
        internal static List<int> GetQuickRetrieveIntervals(bool shortIntervals)
        {
            // Example: shortIntervals true gives [0, 5, 10, 15, 30, 60, 120, 240, 480, 720, 1440,
            // 2880]; false leaves out 5 to 30.
            var intervals = new List<int> { 0 };
            if (shortIntervals)
            {
                intervals.AddRange(new[] { 5, 10, 15, 30 });
            }
            intervals.AddRange(new[] { 60, 2 * 60, 4 * 60, 8 * 60, 12 * 60, 24 * 60, 48 * 60 });
            return intervals;
        }

        /// <summary>
        /// The range a quick retrieve choice searches: the current day (0) from midnight up to
        /// now, any other choice that many minutes up to now.
        /// </summary>
        internal static void GetQuickRetrieveRange(int minutes, DateTime now, out DateTime from, out DateTime to)
        {
            to = now;
            // Both 0 and negative values mean the current day, starting at midnight of now's date.
            // Example: 30 at 14:10 gives 13:40 to 14:10.
            from = minutes > 0 ? now.AddMinutes(-minutes) : now.Date;
        }

        /// <summary>The text of a quick retrieve choice, e.g. "30 minutes" or "4 hours".</summary>
        internal static string GetQuickRetrieveText(int minutes)
        {
            // Consistent with GetQuickRetrieveRange, which also treats any value of 0 or less as
            // the current day.
            if (minutes <= 0)
            {
                return Languages.GetLanString("IDS_CURRENT_DAY");
            }
            if (minutes < 60)
            {
                return minutes + " " + Languages.GetLanString(minutes == 1 ? "IDS_MINUTE_LCASE" : "IDS_MINUTES_LCASE");
            }
            // Integer division drops leftover minutes: 90 gives 1 with the singular hour string,
            // and 150 gives 2 with the plural one. The singular string is chosen only for exactly
            // 1.
            int hours = minutes / 60;
            return hours + " " + Languages.GetLanString(hours == 1 ? "IDS_HOUR_LCASE" : "IDS_HOURS_LCASE");
        }


        /// <summary>
        /// Returns null without contacting the server when server.Description is empty, after
        /// telling the user that no server is connected. Otherwise it returns Pars whatever
        /// ConnectSocket did, without checking the outcome here. A caller may pass its own socket;
        /// if not, a new IPSocketClass is used.
        /// </summary>
        internal static Parser PerformSearch(CServer server, Dictionary<string, CameraSelection> cameras,
            string searchDateFrom, string searchDateTo, int mode, int alarmMask = 0, bool isCloseChannelFile = false,
            bool isAbsoluteTime = false, bool bDetailedSearch = false, Form parentForm = null, bool showStatus = true,
            IPSocket socket = null)
        {
            var searchRequest = new CRequest { EncryptData = server.UseEncryption };
            var Socket = socket ?? new IPSocketClass();
            var Pars = new ParserClass();
            var iNumSelectedCameras = 0;

            if (string.IsNullOrEmpty(server.Description))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNOTCONNECTSEVER"),
                    Languages.GetLanString("IDS_ERRNOSERVERCONNECTED"), MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return null;
            }

            searchRequest.ServerCommand = eCommand.eSearchFootage;
            // The optional flags are added only when set, so otherwise the request carries no
            // CloseChannelFile or CurrentTime key at all.
            if (isCloseChannelFile) searchRequest.AddParam("CloseChannelFile", "True");

            if (isAbsoluteTime)
                searchRequest.AddParam("CurrentTime", CGlobals.FormatDateTime(DateTime.Now));

            // Each camera in the dictionary is sent as Cam plus its key, with YES or NO, and only
            // the YES ones are counted. A null dictionary sends no camera keys and a count of -1,
            // and also skips the audit event at the end.
            if (cameras != null)
                foreach (var res in cameras)
                    if (res.Value == CameraSelection.YES)
                    {
                        searchRequest.AddParam("Cam" + res.Key, CameraSelection.YES.ToString());
                        ++iNumSelectedCameras;
                    }
                    else
                    {
                        searchRequest.AddParam("Cam" + res.Key, CameraSelection.NO.ToString());
                    }
            else
                iNumSelectedCameras = -1;

            searchRequest.AddParam("NumberCamsSelected", iNumSelectedCameras.ToString());
            searchRequest.AddParam("StartTime", searchDateFrom);
            searchRequest.AddParam("EndTime", searchDateTo);
            searchRequest.AddParam("Mode", mode.ToString());
            searchRequest.AddParam("AlarmMask",
                alarmMask.ToString());
            searchRequest.AddParam("UserName", server.UserName);
            searchRequest.AddParam("Password", server.Password);
            // The same Program.SearchConnectionTimeout value is sent to the server as minutes and
            // is also set as the socket's Timeout.
            searchRequest.AddParam("ConnectionTimeoutMins", Program.SearchConnectionTimeout.ToString());
            searchRequest.AddParam("DetailedSearch", bDetailedSearch.ToString());
            Socket.Timeout = Program.SearchConnectionTimeout;
            Socket.ShowProgressWnd = true; // Show Busy window with status

            Socket.STStyleProgress = VigilThemeManager.CurrentTheme ==
                                     VigilTheme.Dark;
            // showStatus and parentForm come from this call's arguments; the other positional
            // flags are fixed for footage searches.
            NetworkHelper.ConnectSocket(Socket, Pars, server, searchRequest, CClientServer.EnumIPPortIndex.eDataPort,
                showStatus, true, false, parentForm, false, true, true, "", false);

            // A search audit event is sent only when a camera dictionary was given.
            if (cameras != null) CUserAudit.SendUserAuditSearchEvent(server, cameras, searchDateFrom, searchDateTo, mode);
            return Pars;
        }

        /// <summary>
        /// Convenience overload that formats both DateTimes with CGlobals.FormatDateTime. It leaves
        /// parentForm, showStatus and socket at their defaults, so the search always shows status
        /// and opens a new socket.
        /// </summary>
        internal static Parser PerformSearch(CServer server, Dictionary<string, CameraSelection> cameras,
            DateTime searchDateFrom, DateTime searchDateTo, int mode, int alarmMask = 0,
            bool isCloseChannelFile = false, bool isAbsoluteTime = false, bool bDetailedSearch = false)
        {
            var strFromTime = CGlobals.FormatDateTime(searchDateFrom);
            var strToTime = CGlobals.FormatDateTime(searchDateTo);
            return PerformSearch(server, cameras, strFromTime, strToTime, mode, alarmMask, isCloseChannelFile,
                isAbsoluteTime, bDetailedSearch);
        }

        /// <summary>
        /// Reads every row of pars from its current position to EOF, so pars is left at EOF.
        /// Results are grouped by camera, and the keys are camera number plus one, so camera 0 is
        /// key 1. It also shows the no-records and truncation messages.
        /// </summary>
        internal static Dictionary<int, CSearchParameters> ProcessSearch(int nMode, ref Parser pars, CServer srv,
            bool bShowNoRecordsMessage = true, bool bDetailedSearch = false)
        {
            CSearchParameters searchResult = null;
            Dictionary<int, CSearchParameters> searchResults = new Dictionary<int, CSearchParameters>();

            var nCameraNumber = 0;
            // The setting is read once per call. When it is on, names get a one-based prefix:
            // camera 4 named Door becomes "5 - Door".
            var bShowCameraNumber =
                (bool)SettingsManager.GetSettingInstance<StartupSettings>().ShowCameraNumber;
            var iNumResults =
                0;
            if (!bDetailedSearch)
            {
                // Summary mode expects one row per camera. Rows with an empty CameraName are
                // skipped but still counted in iNumResults. A camera number that appears twice
                // makes Dictionary.Add throw ArgumentException.
                while (!pars.IsEOF())
                {
                    if (!string.IsNullOrEmpty(pars.Field("CameraName", string.Empty)))
                    {
                        // A missing or non-numeric camera number becomes 0.
                        nCameraNumber = NoneExceptionConvert.ToInt32WithDefault(pars.Field("CameraNumber", string.Empty), 0);
                        // Here the times are reformatted with CGlobals.FormatDateTime(..., false),
                        // while the detailed branch keeps the raw strings from the reply.
                        searchResult = new CSearchParameters
                        {
                            CameraNumber = nCameraNumber,
                            Server = srv,
                            CameraName = (bShowCameraNumber ? $"{nCameraNumber + 1} - " : string.Empty) + pars.Field("CameraName", string.Empty),
                            ActualStartTime = CGlobals.FormatDateTime(pars.Field("StartTime", ""), false),
                            ActualEndTime = CGlobals.FormatDateTime(pars.Field("EndTime", ""), false),
                            Mode = nMode
                        };
                        // curIndex follows the key just added, so after the loop it holds the key
                        // of the last camera read.
                        curIndex = searchResult.CameraNumber + 1;
                        searchResults.Add(curIndex, searchResult);
                    }
                    iNumResults++;
                    pars.MoveNext();
                };
            }
            else
            {
                // Detailed mode checks CameraName only on the first row; if it is empty, no rows
                // are read and the result stays empty.
                if (pars.Field("CameraName", "") != "")
                {
                    var nPrevCamNum = -1;

                    // Rows for one camera must come one after another. Each run of equal camera
                    // numbers is merged into one entry spanning its earliest start and latest end.
                    // A camera whose rows come in two separate runs gets added twice, and Add
                    // throws.
                    while (!pars.IsEOF())
                    {
                        nCameraNumber =
                            NoneExceptionConvert.ToInt32WithDefault(pars.Field("CameraNumber", ""), 0);
                        if (nCameraNumber != nPrevCamNum)
                        {
                            // The previous run's entry is stored when the camera number changes,
                            // and the last run is stored after the loop.
                            if (searchResult != null) searchResults.Add(nPrevCamNum + 1, searchResult);

                            searchResult = new CSearchParameters
                            {
                                Server = srv,
                                CameraNumber = nCameraNumber,
                                CameraName =
                                    (bShowCameraNumber ? $"{nCameraNumber + 1} - " : string.Empty) +
                                    pars.Field("CameraName", ""),
                                ActualStartTime = pars.Field("StartTime", ""),
                                ActualEndTime = pars.Field("EndTime", ""),
                                Mode = nMode
                            };
                            nPrevCamNum = nCameraNumber;
                        }
                        else
                        {
                            var strStart = pars.Field("StartTime", "");
                            // Start and end times are compared as strings, so "earliest" and
                            // "latest" follow the text order of the server's timestamp format.
                            // Example: rows 10:00-10:30 and 09:00-09:15 for one camera merge into
                            // 09:00-10:30.
                            if (strStart.CompareTo(searchResult.ActualStartTime) < 0)
                                searchResult.ActualStartTime = strStart;
                            var strEnd = pars.Field("EndTime", "");
                            if (strEnd.CompareTo(searchResult.ActualEndTime) > 0)
                                searchResult.ActualEndTime = strEnd;
                        }

                        iNumResults++;
                        pars.MoveNext();
                    }

                    if (searchResult != null)
                    {
                        // curIndex gets the key of the last run's camera, the same key added on
                        // the next line.
                        curIndex = nCameraNumber + 1;
                        searchResults.Add(nCameraNumber + 1, searchResult);
                    }
                }
            }

            // The busy animation is hidden before each message box. With bShowNoRecordsMessage
            // false, an empty result simply returns an empty dictionary.
            if ((searchResults.Count == 0) & bShowNoRecordsMessage)
            {
                LocalServices.BusyAnimation.Hide();
                VigilMessageBox.Show(Languages.GetLanString("IDS_NORECORDFOUND"),
                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Simulated DVR types get a truncation notice once the row count reaches their cap,
            // 400 for the Hik type and 1000 for the UDP type. iNumResults counts every row,
            // including those without a camera name, and the cap replaces [XXX] in the localized
            // text.
            if (srv.IsHikSimulatedDvr && iNumResults >= 400)
            {
                LocalServices.BusyAnimation.Hide();
                VigilMessageBox.Show(Languages.GetLanString("IDS_UDP_SEARCH_RESULT_TRUNCATED_TO").Replace("[XXX]", "400"),
                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            if (srv.IsUdpSimulatedDvr && iNumResults >= 1000)
            {
                LocalServices.BusyAnimation.Hide();
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_UDP_SEARCH_RESULT_TRUNCATED_TO")
                        .Replace("[XXX]", "1000"),
                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            return searchResults;
        }

        /// <summary>
        /// Searches one camera over the last nNumSearchMinutes, ending at sToTimestamp or at the
        /// server's clock when that is empty, and opens playback of what is found. Only VIGILServer
        /// servers are handled; any other server type returns false. The result is true only when a
        /// playback window was created.
        /// </summary>
        internal static bool QuickPlayback(CServer srv, int nCameraNumber, int nNumSearchMinutes,
            string sToTimestamp = "", bool bInstantReplay = false, ISnapLayoutBox oBuddyBox = null,
            int nOverridePOSRegister = -1, int digitalPresetNo = -1, int physicalPresetNo = -1, string sCueTimestamp = "")
        {
            _myLogger.DebugFormat("\r\nServer IP: {0}, \r\nnCameraNumber: {1}, \r\nnNumSearchMinutes: {2}, \r\nsToTimestamp: {3}, \r\nbInstantReplay: {4}, \r\noBuddyBox: {5}, \r\nOverridePOSRegister: {6}, \r\ndigitalPresetNo: {7}, \r\nphysicalPresetNo: {8}",
                srv.RemoteServer, nCameraNumber, nNumSearchMinutes, sToTimestamp, bInstantReplay, oBuddyBox, nOverridePOSRegister, digitalPresetNo, physicalPresetNo);
            var bSuccess = false;

            // Server time is local time plus srv.ServerTimeDiff seconds. An sToTimestamp that
            // cannot be converted becomes OLE Automation date zero. Example: nNumSearchMinutes 10
            // with toTime T searches from T minus 10 minutes to T.
            var toTime = !string.IsNullOrEmpty(sToTimestamp)
                ? NoneExceptionConvert.ToDateTimeWithDefault(sToTimestamp, DateTime.FromOADate(0))
                : DateTime.Now.AddSeconds(srv.ServerTimeDiff);
            var quickStartTime = CGlobals.FormatDateTime(toTime.AddMinutes(-1 * nNumSearchMinutes));
            var quickEndTime = CGlobals.FormatDateTime(toTime);
            if (srv.Type == ServerType.VIGILServer)
            {
                var oThisCamera = new Dictionary<string, CameraSelection>
                {
                    { nCameraNumber.ToString(), CameraSelection.YES }
                };

                // The server time info must be refreshed before the search. If that fails, nothing
                // is searched and the method returns false.
                bool bSuccess2 = srv.UpdateServerTimeInfo();
                if (!bSuccess2) return false;
                CGlobals.ProcTimeDifference = true;
                // Searches with mode -1 and CloseChannelFile set, and passes the same -1 to
                // ProcessSearch.
                var pPars = PerformSearch(srv, oThisCamera, quickStartTime, quickEndTime, -1, 0, true);
                if (pPars != null)
                {
                    srv.SearchResults = ProcessSearch(-1, ref pPars, srv, true);
                    if (srv.SearchResults.Count > 0)
                    {
                        // From here on, quickStartTime and quickEndTime hold the actual range
                        // found for the entry at curIndex, which ProcessSearch has just set. That
                        // range is then stored as the requested range.
                        quickStartTime = srv.SearchResults[curIndex].ActualStartTime;
                        quickEndTime = srv.SearchResults[curIndex].ActualEndTime;
                        // Falls back to the first entry in the dictionary when no key equals
                        // nCameraNumber.
                        var curStatus = srv.SearchResults.ContainsKey(nCameraNumber)
                            ? srv.SearchResults[nCameraNumber]
                            : srv.SearchResults.ElementAt(0).Value;
                        curStatus.RequestedStartTime = quickStartTime;
                        curStatus.RequestedEndTime = quickEndTime;
                        curStatus.DigitalPresetNo = digitalPresetNo;
                        curStatus.PhysicalPresetNo = physicalPresetNo;

                        // A digital preset that exists replaces nOverridePOSRegister with its POS
                        // number before playback opens.
                        if (digitalPresetNo >= 0)
                        {
                            var dPTZ = srv.GetDigitalPTZPreset(nCameraNumber, digitalPresetNo);
                            if (dPTZ != null)
                            {
                                curStatus.DigitalPresetName = dPTZ.Description;
                                nOverridePOSRegister = dPTZ.POSNO;
                            }
                        }

                        // Instant replay cues at the end of the found footage and normal playback
                        // at its start. The two CreatePlaybackWindow calls also differ in several
                        // positional flags.
                        if (bInstantReplay)
                        {
                            curStatus.CueTime = curStatus.ActualEndTime;
                            Parser pars = null;
                            bSuccess = RunningPlaybacksManager.CreatePlaybackWindow(curStatus, -1, false, ref pars, null, out _,
                                out _, sCueTimestamp, oBuddyBox, true, oBuddyBox is null, false, true, nOverridePOSRegister);
                        }
                        else
                        {
                            curStatus.CueTime = curStatus.ActualStartTime;
                            Parser pars1 = null;
                            bSuccess = RunningPlaybacksManager.CreatePlaybackWindow(curStatus, -1, false, ref pars1, null, out _,
                                out _, sCueTimestamp, oBuddyBox, true, true, false, false, nOverridePOSRegister);
                        }

                        // After a successful playback, live feeds are suspended unless the
                        // playback settings allow live and playback streams at the same time.
                        if (bSuccess && !(bool)SettingsManager.GetSettingInstance<PlaybackSettings>()
                                .LiveAndPlaybackStreamsSimultaneously)
                            LocalServices.LiveProvider.SuspendAllLiveFeed(true);
                    }
                }
            }

            return bSuccess;
        }

        /// <summary>
        /// Sends an eSearchPOS request and hands the reply to the POS search engine. Does nothing
        /// when srv is null.
        /// </summary>
        public static void PerformPOSSearch(CServer srv, string sIDX = "", string sReceiptNum = "",
            string sTerminal = "", string sRegister = "", string sStartTime = "", string sEndTime = "",
            string sItem = "", string sCode = "", string sCashier = "", string sQuantity = "", string sMinValue = "",
            string sMaxValue = "", string sAndOr = "AND")
        {
            var searchRequest = new CRequest();
            var socket = new IPSocketClass();
            var pars = new ParserClass();

            if (srv != null)
            {
                var engine = LocalServices.PosModule.POSSearchEngine;
                // The engine is told a search is starting before the request is sent, and
                // ProcessSearchPOS receives the filled parser afterwards along with sIDX.
                engine.StartToSearchPOS(srv);
                searchRequest.ServerCommand = eCommand.eSearchPOS;
                // A receipt number or idx takes precedence, and then none of the filters,
                // including the time range, are sent. Otherwise every filter is sent, even when it
                // is empty.
                if (!string.IsNullOrEmpty(sReceiptNum) || !string.IsNullOrEmpty(sIDX)) // regular or using receipt#
                {
                    searchRequest.AddParam("ReceiptNo", sReceiptNum.Trim());
                    searchRequest.AddParam("idx", sIDX.Trim());
                }
                else // filtered search
                {
                    searchRequest.AddParam("StartTime", sStartTime);
                    searchRequest.AddParam("EndTime", sEndTime);
                    searchRequest.AddParam("RegisterNo", sRegister.Trim());
                    searchRequest.AddParam("MinValue", sMinValue);
                    searchRequest.AddParam("MaxValue", sMaxValue);
                    searchRequest.AddParam("Item", sItem);
                    searchRequest.AddParam("Action", sCode.Trim());
                    searchRequest.AddParam("Cashier", sCashier.Trim());
                    searchRequest.AddParam("Quantity", sQuantity.Trim());
                    searchRequest.AddParam("andor", sAndOr);
                    searchRequest.AddParam("TerminalNo", sTerminal.Trim());
                }

                // Results are requested in ascending order. The timeout here is
                // Program.ServerConnectionTimeoutSeconds, not the search timeout that
                // PerformSearch uses.
                searchRequest.AddParam("Order", "ASC");
                socket.Timeout = Program.ServerConnectionTimeoutSeconds;
                socket.ShowProgressWnd = true; // Show Busy window with status
                socket.STStyleProgress = VigilThemeManager.CurrentTheme ==
                                         VigilTheme.Dark;
                NetworkHelper.ConnectSocket(socket, pars, srv, searchRequest, CClientServer.EnumIPPortIndex.eDataPort,
                    true, true, false, null, true, false, true, "", false);
                engine.ProcessSearchPOS(srv, pars, sIDX);
            }
        }
    }
}
