/*
 * Builds user-audit requests, each an eUserAuditCommand carrying an "Operation" parameter, and
 * sends them through a CServer. The read helpers return a parser, a number or a list, and treat
 * any response whose "Result" is not "OK" as a failure. The write helpers save settings and
 * exclusion dates and post audit events such as login, idle, playback, search, POS and V-POS
 * actions. Session state lives on the CServer: LoginSessionID, IdleSessionID, UserAuditRequired
 * and the performance fields. A login event creates the session ID that later events carry, and
 * idle start must come before idle end. Asynchronous performance requests run on capped background
 * threads, publish raw responses through GetUserPerformanceResponseEvent, and are applied later by
 * SetUserPerformanceData.
 */
using ATLPARSERLib;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.POS;
using VIGILClient.Playback;
using VIGILClient.Search;
using VIGILClient.UserUsage;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VPOS;

namespace VIGILClient.VIGILCom.VigilCommon
{
    internal static class CUserAudit
    {
        /// <summary>
        /// Values of the "criteria_type" field in usage-criteria rows;
        /// BuildCriteriaRecordDictonaryEx maps them to the integer UA_REPORT_TYPE_* codes.
        /// </summary>
        public const string UA_CRITERIA_TYPE_DAILY = "Daily";
        public const string UA_CRITERIA_TYPE_MONTHLY = "Monthly";
        public const string UA_CRITERIA_TYPE_WEEKLY = "Weekly";
        /// <summary>
        /// Report keywords; IDLE_TIME and TIME_LOGGED_IN get "_SUM" appended when sent as
        /// ReportType by GetIdleTimeToday and GetTotalLoggedInTimeToday.
        /// </summary>
        public const string UA_REPORT_ACTIVE_TIME_SUM = "ACTIVE_TIME_SUM";
        public const string UA_REPORT_FOOTAGE_VIEWED = "FOOTAGE_VIEWED";
        public const string UA_REPORT_FRAMES_VIEWED = "FRAMES_VIEWED";
        public const string UA_REPORT_IDLE_TIME = "IDLE_TIME";
        public const string UA_REPORT_POS_QUERY = "POS_QUERY";
        public const string UA_REPORT_POS_QUERY_SUM = "POS_QUERY_SUM";
        public const string UA_REPORT_SEARCHES_DONE = "SEARCHES_DONE";
        public const string UA_REPORT_TIME_LOGGED_IN = "TIME_LOGGED_IN";
        /// <summary>
        /// Time-span codes stored in CUserAuditCriteria.TimeSpan and read by GetTimeSpanString: 0
        /// daily, 1 weekly, 2 monthly. GetTimeSpanString shows any other value as daily.
        /// </summary>
        public const int UA_REPORT_TYPE_DAILY = 0;
        public const int UA_REPORT_TYPE_MONTHLY = 2;
        public const int UA_REPORT_TYPE_WEEKLY = 1;
        /// <summary>
        /// Fallbacks used by SetUserPerformanceData when the server response lacks these fields or
        /// they cannot be parsed; green 100 and yellow 80 are on the same 0 to 100 scale as the
        /// saved thresholds.
        /// </summary>
        public const int USER_PERF_GREEN_THRESHOLD_DEFAULT = 100;
        public const bool USER_PERF_RED_GREEN_ONLY_DEFAULT = false;
        public const int USER_PERF_YELLOW_THRESHOLD_DEFAULT = 80;
        /// <summary>
        /// Event names sent as the "Event" parameter of an AddEvent request.
        /// </summary>
        private const string UA_EVENT_IDLE_END = "idle_end";
        private const string UA_EVENT_IDLE_START = "idle_start";
        /// <summary>
        /// Detail labels joined with commas into the DetailTypes parameter; each label pairs by
        /// position with the value at the same position in Details.
        /// </summary>
        private const string UA_EVENT_INFO_ACTION = "Action";
        private const string UA_EVENT_INFO_CAMERA_NUMBER = "CameraNumber";
        private const string UA_EVENT_INFO_CAMERA_NUMBERS = "CameraNumbers";
        private const string UA_EVENT_INFO_CASHIER = "Cashier";
        private const string UA_EVENT_INFO_CURRENT_FRAME = "CurrentFrame";
        private const string UA_EVENT_INFO_CURRENT_PLAY_TIME = "CurrentPlayTime";
        private const string UA_EVENT_INFO_DATE_FROM = "DateFrom";
        private const string UA_EVENT_INFO_DATE_TO = "DateTo";
        private const string UA_EVENT_INFO_FOOTAGE_TYPE = "FootageType";
        private const string UA_EVENT_INFO_IDLE_SESSION = "IdleSession";
        private const string UA_EVENT_INFO_IDX = "Idx";
        private const string UA_EVENT_INFO_ITEM = "Item";
        private const string UA_EVENT_INFO_LOGIN_SESSION = "LoginSession";
        private const string UA_EVENT_INFO_PLAYBACK_SESSION = "PlaybackSession";
        private const string UA_EVENT_INFO_QUANTITY = "Quantity";
        private const string UA_EVENT_INFO_RECEIPT_NO = "ReceiptNo";
        private const string UA_EVENT_INFO_REGISTER_NO = "RegisterNo";
        private const string UA_EVENT_LOGIN = "login";
        private const string UA_EVENT_LOGOFF = "logoff";
        private const string UA_EVENT_PING = "ping";
        private const string UA_EVENT_PLAYBACK_START = "playback_start";
        private const string UA_EVENT_PLAYBACK_STOP = "playback_stop";
        private const string UA_EVENT_PLAYBACK_PING = "playback_ping";
        private const string UA_EVENT_POS_QUERY = "pos_query";
        private const string UA_EVENT_SEARCH = "search";
        private const string UA_EVENT_SHIFT_ANALYSIS_TAG_VIEW = "sa_tag_view";

        /// <summary>
        /// These labels appear inline as strings too: the login event writes "Device" and "Version"
        /// literally. UA_EVENT_INFO_DATE is also the parameter name for each date in
        /// SaveExclusionDates and for the optional date in GetSummaryPerformance.
        /// </summary>
        private const string UA_EVENT_INFO_DEVICE = "Device";
        private const string UA_EVENT_INFO_VERSION = "Version";
        private const string UA_EVENT_INFO_MAX_VALUE = "MaxValue";
        private const string UA_EVENT_INFO_MIN_VALUE = "MinValue";
        private const string UA_EVENT_INFO_RULE_NAME = "RuleName";
        private const string UA_EVENT_INFO_DATE = "Date";

        /// <summary>
        /// V-POS event names are public so other code can refer to them; each is sent by one of the
        /// SendUserAuditVPOS* methods below.
        /// </summary>
        public const string UA_EVENT_VPOS_FLAG_EVENT = "vpos_flag_event";
        public const string UA_EVENT_VPOS_CLEAR_FLAG = "vpos_clear_flag";
        public const string UA_EVENT_VPOS_SET_NOTES = "vpos_set_notes";
        public const string UA_EVENT_VPOS_CLEAR_NOTES = "vpos_clear_notes";
        public const string UA_EVENT_VPOS_VIEW_EVENT = "vpos_view_event";
        public const string UA_EVENT_VPOS_CLEAR_EVENT = "vpos_clear_event";
        public const string UA_EVENT_VPOS_ACKNOWLEDGE_EVENT = "vpos_acknowledge_event";
        public const string UA_EVENT_VPOS_CREATE_EXCEPTION = "vpos_create_exception";
        public const string UA_EVENT_VPOS_RENAME_EXCEPTION = "vpos_rename_exception";
        public const string UA_EVENT_VPOS_UPDATE_EXCEPTION = "vpos_update_exception";
        public const string UA_EVENT_VPOS_DELETE_EXCEPTION = "vpos_delete_exception";
        public const string UA_EVENT_VPOS_IMPORT_EXCEPTION = "vpos_import_exception";
        public const string UA_EVENT_VPOS_EXPORT_EXCEPTION = "vpos_export_exception";
        public const string UA_EVENT_VPOS_SYNC_EXCEPTION = "vpos_sync_exception";

        /// <summary>
        /// Public detail labels for V-POS events; File is used by import and export, Source by
        /// SaveUserAuditSettings.
        /// </summary>
        public const string UA_EVENT_INFO_VPOS_ALARM_IDX = "VPOSAlarmIDX";
        public const string UA_EVENT_INFO_VPOS_ALARM_DATE = "VPOSAlarmDate";
        public const string UA_EVENT_INFO_EXCEPTION_DESCRIPTION = "ExceptionDescription";
        public const string UA_EVENT_INFO_OLD_EXCEPTION_DESCRIPTION = "OldExceptionDescription";
        public const string UA_EVENT_INFO_FILE = "File";
        public const string UA_EVENT_INFO_SOURCE = "Source";

        /// <summary>
        /// Raised on a background thread started by StartThread, with a null sender and the raw
        /// response text, for both the current and the daily performance requests. Handlers run on
        /// that worker thread, so any UI work has to be marshalled.
        /// </summary>
        internal static event EventHandler<GetUserPerformanceResponseEventArgs> GetUserPerformanceResponseEvent;
        /// <summary>
        /// Worker threads started by StartThread; finished ones are pruned on each start and
        /// WaitAllThreads joins the rest.
        /// </summary>
        private static readonly List<Thread> threads = new List<Thread>();

        /// <summary>
        /// Carries the server GUID instead of the CServer itself, so a subscriber can find which
        /// server the response belongs to and parse it there.
        /// </summary>
        internal class GetUserPerformanceResponseEventArgs : EventArgs
        {
            public string ServerGUID { get; set; }
            public string ResponseParserString { get; set; }
        }

        /// <summary>
        /// Asks the server to sync its audit user list; the parser is discarded and errors are not
        /// shown, so a failure is silent.
        /// </summary>
        internal static void SyncUserAuditUsers(CServer oServer)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "SyncUser");
            _ = GetResultsParser(oServer, oReq);
        }

        /// <summary>
        /// Turns every row of GetUsageCriteriaAll into a CUserAuditCriteria keyed by index, name,
        /// user-or-group flag and report type; returns an empty dictionary when the request fails.
        /// </summary>
        internal static Dictionary<string, CUserAuditCriteria> BuildCriteriaRecordDictonaryEx(CServer oServer)
        {
            Dictionary<string, CUserAuditCriteria> oUaCriteria = new();
            Parser oParser = GetUsageCriteriaAll(oServer);
            if (oParser != null)
            {
                while (!oParser.IsEOF())
                {
                    // The numeric string IDs are converted to language keys; a missing or
                    // non-numeric value becomes 0 before the lookup.
                    string sReportType = Vigil.Localization.VigilLocalization.GetLanguageKey((uint)NoneExceptionConvert.ToInt32WithDefault(oParser.Field("ids_report", ""), 0));
                    string sUnitsId = Vigil.Localization.VigilLocalization.GetLanguageKey((uint)NoneExceptionConvert.ToInt32WithDefault(oParser.Field("ids_units", ""), 0));
                    CUserAuditCriteria oUaCriteriaObj = new()
                    {
                        UserOrGroup = oParser.Field("username", ""),
                        IsGroup = NoneExceptionConvert.ToBooleanVerboseWithDefault(oParser.Field("group_bit", ""), false),
                        ReportType = sReportType,
                        UnitsId = sUnitsId
                    };
                    // A non-empty criteria_idx marks a criterion already stored on the server, so
                    // it is flagged enabled and existing. Rows without one keep the
                    // CUserAuditCriteria defaults for Idx, Enabled and Exists.
                    if (oParser.Field("criteria_idx", "").Length > 0)
                    {
                        oUaCriteriaObj.Idx = NoneExceptionConvert.ToInt32WithDefault(oParser.Field("criteria_idx", ""), 0);
                        oUaCriteriaObj.Enabled = true;
                        oUaCriteriaObj.Exists = true;
                    }
                    if (oParser.Field("report_idx", "").Length > 0)
                    {
                        oUaCriteriaObj.ReportIdx = NoneExceptionConvert.ToInt32WithDefault(oParser.Field("report_idx", ""), 0);
                    }
                    if (oParser.Field("criteria_val", "").Length > 0)
                    {
                        oUaCriteriaObj.CriteriaValue = NoneExceptionConvert.ToInt32WithDefault(oParser.Field("criteria_val", ""), 0);
                    }
                    // Only the three known strings set TimeSpan; any other value leaves TimeSpan
                    // at its default.
                    if (oParser.Field("criteria_type", "").Length > 0)
                    {
                        switch (oParser.Field("criteria_type", ""))
                        {
                            case UA_CRITERIA_TYPE_DAILY:
                                oUaCriteriaObj.TimeSpan = UA_REPORT_TYPE_DAILY;
                                break;
                            case UA_CRITERIA_TYPE_WEEKLY:
                                oUaCriteriaObj.TimeSpan = UA_REPORT_TYPE_WEEKLY;
                                break;
                            case UA_CRITERIA_TYPE_MONTHLY:
                                oUaCriteriaObj.TimeSpan = UA_REPORT_TYPE_MONTHLY;
                                break;
                        }
                    }

                    // Example: Idx 5, group "Cashiers", report type "R" gives "5_Cashiers_G_R".
                    // Dictionary.Add throws if two rows produce the same key.
                    string sUsageCriteriaKey = oUaCriteriaObj.Idx.ToString() + "_" + oUaCriteriaObj.UserOrGroup + (oUaCriteriaObj.IsGroup ? "_G" : "_U") + "_" + oUaCriteriaObj.ReportType;
                    CUserAuditCriteria oCriteria = oUaCriteriaObj;
                    oUaCriteria.Add(sUsageCriteriaKey, oCriteria);
                    oParser.MoveNext();
                }
            }
            return oUaCriteria;
        }

        /// <summary>
        /// Returns the exclusion dates for the user and group, lowercased, in server order. It
        /// returns an empty list when the request fails or returns no rows.
        /// </summary>
        internal static List<string> GetExclusionDates(CServer oServer, string sUsername, string sGroupname)
        {
            List<string> oReturn = new();
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetExclusionDates");
            oReq.AddParam("Username", sUsername);
            oReq.AddParam("Groupname", sGroupname);
            Parser oParser = GetResultsParser(oServer, oReq);
            if (oParser != null)
            {
                if (oParser.Field("Result", "") == "OK")
                {
                    while (!oParser.IsEOF())
                    {
                        oReturn.Add(oParser.Field("date", "").ToLower());
                        oParser.MoveNext();
                    }
                }
            }
            return oReturn;
        }

        /// <summary>
        /// Returns the summed idle time for the range from the "Total" field, parsed with the
        /// invariant culture. Failure and a real zero both return 0; compare
        /// GetTotalLoggedInTimeToday, which reports failure separately.
        /// </summary>
        internal static double GetIdleTimeToday(CServer oServer, DateTime dtStart, DateTime dtEnd, string user)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetReportData");
            // An empty or null user falls back to the user logged on to this server.
            if (string.IsNullOrEmpty(user))
            {
                user = oServer.LoggedOnUser.UserName;
            }
            oReq.AddParam("UserOrGroup", user);
            oReq.AddParam("StartTime", CGlobals.FormatDateTime(dtStart, true));
            oReq.AddParam("EndTime", CGlobals.FormatDateTime(dtEnd, true));
            oReq.AddParam("ReportType", UA_REPORT_IDLE_TIME + "_SUM");
            Parser oParser = GetResultsParser(oServer, oReq);
            if (oParser != null)
            {
                if (oParser.Field("Result", "") == "OK")
                {
                    return NoneExceptionConvert.ToDoubleWithDefault(oParser.Field("Total", ""), NumberFormatInfo.InvariantInfo, 0.0);
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs an arbitrary report for a user or group. The report type is sent as its integer and
        /// the group flag as "True" or "False"; returns null on failure.
        /// </summary>
        internal static Parser GetReportData(CServer oServer, string sUserOrGroup, int nReportType, DateTime dtStart, DateTime dtEnd, bool bIsGroupReport)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetReportData");
            oReq.AddParam("UserOrGroup", sUserOrGroup);
            oReq.AddParam("IsGroupReport", bIsGroupReport.ToString());
            oReq.AddParam("StartTime", CGlobals.FormatDateTime(dtStart, true));
            oReq.AddParam("EndTime", CGlobals.FormatDateTime(dtEnd, true));
            oReq.AddParam("ReportType", nReportType.ToString());
            return GetResultsParser(oServer, oReq);
        }

        /// <summary>
        /// The only read here that passes showError: true, so a failure is shown to the user before
        /// null is returned.
        /// </summary>
        internal static Parser GetReportsComboList(CServer oServer)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetReportsComboList");
            return GetResultsParser(oServer, oReq, showError: true);
        }

        /// <summary>
        /// Returns the keyword for a numeric report type, or an empty string if the request fails.
        /// </summary>
        internal static string GetReportTypeKeyword(CServer oServer, int nReportType)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetReportTypeKeyword");
            oReq.AddParam("ReportType", nReportType.ToString());
            Parser oParser = GetResultsParser(oServer, oReq);
            if (oParser != null)
            {
                if (oParser.Field("Result", "") == "OK")
                {
                    return oParser.Field("keyword", "");
                }
            }
            return "";
        }

        /// <summary>
        /// Summary across all reports for a user or group over the date range; null on failure.
        /// </summary>
        internal static Parser GetSummaryAll(CServer oServer, string sUser, DateTime dtStart, DateTime dtEnd, bool bIsGroup)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetSummaryAll");
            oReq.AddParam("User", sUser);
            oReq.AddParam("StartTime", CGlobals.FormatDateTime(dtStart, true));
            oReq.AddParam("EndTime", CGlobals.FormatDateTime(dtEnd, true));
            oReq.AddParam("IsGroup", bIsGroup.ToString());
            return GetResultsParser(oServer, oReq);
        }

        /// <summary>
        /// The date is optional; when given it goes through the string overload of FormatDateTime
        /// under the "Date" parameter name.
        /// </summary>
        internal static Parser GetSummaryPerformance(CServer oServer, string sUser, string? sDate = null)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetSummaryPerformance");
            oReq.AddParam("User", sUser);
            if (sDate != null)
            {
                oReq.AddParam(UA_EVENT_INFO_DATE, CGlobals.FormatDateTime(sDate, true));
            }
            return GetResultsParser(oServer, oReq);
        }

        /// <summary>
        /// Same request as GetIdleTimeToday but for logged-in time. The out flag lets callers tell
        /// a failed request, which sets failed to true, from a real zero total.
        /// </summary>
        internal static double GetTotalLoggedInTimeToday(CServer oServer, DateTime dtStart, DateTime dtEnd, out bool failed, string user)
        {
            failed = false;
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetReportData");
            if (string.IsNullOrEmpty(user))
            {
                user = oServer.LoggedOnUser.UserName;
            }
            oReq.AddParam("UserOrGroup", user);
            oReq.AddParam("StartTime", CGlobals.FormatDateTime(dtStart, true));
            oReq.AddParam("EndTime", CGlobals.FormatDateTime(dtEnd, true));
            oReq.AddParam("ReportType", UA_REPORT_TIME_LOGGED_IN + "_SUM");
            Parser oParser = GetResultsParser(oServer, oReq);
            double fTimeLoggedIn = 0;
            if (oParser != null && oParser.Field("Result", "") == "OK")
            {
                fTimeLoggedIn = NoneExceptionConvert.ToDoubleWithDefault(oParser.Field("Total", ""), NumberFormatInfo.InvariantInfo, 0.0);
            }
            else
            {
                failed = true;
            }
            return fTimeLoggedIn;
        }

        /// <summary>
        /// Fetches every usage-criteria row; BuildCriteriaRecordDictonaryEx is the consumer in this
        /// class.
        /// </summary>
        internal static Parser GetUsageCriteriaAll(CServer oServer)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetUsageCriteriaAll");
            return GetResultsParser(oServer, oReq);
        }

        /// <summary>
        /// Lists users and groups; errors are shown only when the caller asks.
        /// </summary>
        internal static Parser GetUserData(CServer oServer, bool showError = false)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "GetUsersAndGroups");
            return GetResultsParser(oServer, oReq, showError);
        }

        /// <summary>
        /// This method send a request to the server to get all information of user performance.
        /// </summary>
        /// <param name="oServer">The server which user is connected to</param>
        /// <param name="bAsync">
        /// True: send the request on a background thread and report the response through GetUserPerformanceResponseEvent.
        /// False: wait for the response and apply it to the server.
        /// </param>
        /// <returns>The current user performance, or 0 when the request is asynchronous or fails.</returns>
        internal static double GetUserPerformance(CServer oServer, bool bAsync)
        {
            // A null server yields 0, the same value as an async call or a failed one.
            if (oServer == null)
                return 0;

            // Throttle: while an async update is flagged as running, new async requests are
            // skipped for 600 seconds from the last one. After that a new request goes out even if
            // the flag was never cleared, for example because no response was processed.
            if (bAsync && oServer.UpdatingUserPerformanceAsync)
            {
                if ((DateTime.UtcNow - oServer.LastAsyncUserPerformanceRequest).TotalSeconds < 600)
                    return 0;
            }

            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand,
                EncryptData = oServer.UseEncryption
            };

            oReq.AddParam("Operation", "GetUserPerformance");
            oReq.AddParam("User", oServer.LoggedOnUser.UserName);

            if (bAsync)
            {
                // The flag and timestamp are set before the thread starts. SetUserPerformanceData
                // clears the flag when it applies a non-daily response.
                oServer.UpdatingUserPerformanceAsync = true;
                oServer.LastAsyncUserPerformanceRequest = DateTime.UtcNow;
                // Address, port and serialized request are captured into locals so the worker
                // thread never touches oServer.
                string serverGuid = oServer.GUID;
                var remoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oServer.RemoteServer);
                var port = oServer.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort);
                var requestString = oReq.DataEx();
                // If ten threads are still alive, StartThread starts nothing. No response then
                // arrives, and the flag set above holds off further async calls until the
                // 600-second window passes.
                StartThread(() =>
                {
                    var tcpSocket = new ATLSOCKETLib.IPSocketClass
                    {
                        Timeout = 600//seconds
                    };
                    var sResponse = tcpSocket.Connect(remoteServer, port, requestString, false, false);

                    // Handlers get only the GUID and raw text; applying the data is up to them,
                    // usually by building a parser and calling SetUserPerformanceData.
                    GetUserPerformanceResponseEvent?.Invoke(null, new GetUserPerformanceResponseEventArgs
                    {
                        ServerGUID = serverGuid,
                        ResponseParserString = sResponse
                    });
                    // Releases the COM socket object once the response has been handed to the
                    // event.
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(tcpSocket);
                });

                return 0;
            }
            else
            {
                // Synchronous path: applies thresholds and settings to the server, then returns
                // the performance value just stored.
                Parser oParser = GetResultsParser(oServer, oReq);
                if (oParser != null && oParser.Field("Result", "") == "OK")
                {
                    SetUserPerformanceData(oServer, oParser);
                    return oServer.CurrentUserUsagePerformance;
                }
            }
            return 0;
        }

        /// <summary>
        /// Drops finished threads, then starts the new one only if fewer than ten remain. STA
        /// apartment is set before Start because the thread creates a COM socket object.
        /// </summary>
        private static void StartThread(ThreadStart start)
        {
            threads.RemoveAll(t => !t.IsAlive);
            if (threads.Count < 10)
            {
                var thread = new Thread(start);
                thread.SetApartmentState(ApartmentState.STA);
                thread.Name = "UserAudit";
                thread.Start();
                threads.Add(thread);
            }
        }

        /// <summary>
        /// Blocks until every tracked thread finishes. Each one may wait up to the 600-second
        /// socket timeout.
        /// </summary>
        internal static void WaitAllThreads()
        {
            foreach (var thread in threads)
                thread.Join();
        }

        /// <summary>
        /// Daily performance for a date range. In async mode it returns null, the same as a failed
        /// synchronous call, and the response arrives through GetUserPerformanceResponseEvent.
        /// SetUserPerformanceData picks the daily branch from the response's "Operation" field.
        /// </summary>
        internal static Parser GetDailyUserPerformance(CServer oServer, string sUser, string sStartDate, string sEndDate, bool bAsync)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand,
                EncryptData = oServer.UseEncryption
            };

            oReq.AddParam("Operation", "GetDailyUserPerformance");
            oReq.AddParam("User", sUser);
            oReq.AddParam("StartDate", sStartDate);
            oReq.AddParam("EndDate", sEndDate);

            if (bAsync)
            {
                // The monthly flag is cleared only by SetUserPerformanceData's daily branch. This
                // method has no throttle like GetUserPerformance's.
                oServer.UpdatingMonthlyUserPerformanceAsync = true;
                string serverGuid = oServer.GUID;
                var remoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(oServer.RemoteServer);
                var port = oServer.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort);
                var requestString = oReq.DataEx();
                StartThread(() =>
                {
                    var tcpSocket = new ATLSOCKETLib.IPSocketClass
                    {
                        Timeout = 600//seconds
                    };
                    var sResponse = tcpSocket.Connect(
                        remoteServer,
                        port,
                        requestString,
                        false,
                        false);

                    GetUserPerformanceResponseEvent?.Invoke(null,
                        new GetUserPerformanceResponseEventArgs
                        {
                            ServerGUID = serverGuid,
                            ResponseParserString = sResponse
                        });

                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(tcpSocket);
                });
                return null;
            }
            else
                return GetResultsParser(oServer, oReq);
        }

        /// <summary>
        /// V-POS activity for the date range across the server; null on failure.
        /// </summary>
        internal static Parser GetVPOSActivity(CServer server, DateTime startDate, DateTime endDate)
        {
            using var req = new CRequest
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            req.AddParam("Operation", "GetVPOSActivity");
            req.AddParam("StartDate", CGlobals.FormatDateTime(startDate, true));
            req.AddParam("EndDate", CGlobals.FormatDateTime(endDate, true));
            return GetResultsParser(server, req);
        }

        /// <summary>
        /// Replaces the exclusion dates for a user and group. Each date is added as a repeated
        /// "Date" parameter in list order. The response is not checked, and the last argument to
        /// SendRequest lets errors be shown.
        /// </summary>
        internal static void SaveExclusionDates(CServer oServer, List<string> colDates, string sUsername, string sGroupname)
        {
            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "SaveExclusionDates");
            oReq.AddParam("Username", sUsername);
            oReq.AddParam("Groupname", sGroupname);
            // The loop counts 1 to Count and reads index i - 1, so it covers every element; an
            // empty list sends no date parameters.
            for (int i = 1; i <= colDates.Count; i++)
            {
                oReq.AddParam(UA_EVENT_INFO_DATE, Convert.ToString(colDates[i - 1]));
            }
            _ = oServer.SendRequest(oReq, false, 0, true);
        }

        /// <summary>
        /// Save the current user's user usage settings.
        /// </summary>
        /// <param name="oServer">CServer object representing the connection to the server</param>
        /// <param name="bEnabled">indicates if user usage is enabled or not</param>
        /// <param name="dcUserAuditCriteria">dictionary containing all of the user's criteria</param>
        /// <param name="nIdleTimeout">idle timeout value in seconds</param>
        /// <param name="nYellowThreshold">yellow threshold value from 0 to 100</param>
        /// <param name="nGreenThreshold">green threshold value from 0 to 100</param>
        /// <param name="bRedGreenOnly">red/green only indicator for fuel gauge</param>
        /// <param name="bShowMonthlyPerformance">indicates if monthly performance is shown</param>
        internal static void SaveUserAuditSettings(CServer oServer, bool bEnabled, Dictionary<string, CUserAuditCriteria> dcUserAuditCriteria,
            int nIdleTimeout, int nYellowThreshold, int nGreenThreshold, bool bRedGreenOnly, bool bShowMonthlyPerformance)
        {
            // When auditing is turned off, logoff is sent before the flag is cleared. Any open
            // idle session is closed inside logoff with sendOnlyIfRequired true, so this order
            // lets that idle-end event still go out.
            if (oServer.UserAuditRequired && !bEnabled)
            {
                SendUserAuditLogoffEvent(oServer);
                oServer.UserAuditRequired = false;
            }

            using (CRequest oReq = new())
            {
                oReq.ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand;
                oReq.AddParam("Operation", "SaveUserAuditSettings");
                oReq.AddParam(UA_EVENT_INFO_SOURCE, "Client");
                oReq.AddParam("User", oServer.LoggedOnUser.UserName);
                oReq.AddParam("LoginSessionID", oServer.LoginSessionID);
                oReq.AddParam("UserAuditEnabled", bEnabled.ToString());
                oReq.AddParam("IdleTimeout", nIdleTimeout.ToString());
                oReq.AddParam("YellowThreshold", nYellowThreshold.ToString());
                oReq.AddParam("GreenThreshold", nGreenThreshold.ToString());
                oReq.AddParam("RedGreenOnly", bRedGreenOnly.ToString());
                oReq.AddParam("ShowMonthlyPerformance", bShowMonthlyPerformance.ToString());

                // Each criterion adds the same ten parameter names in a fixed order, so several
                // criteria produce repeated names. The order of the blocks follows the
                // dictionary's enumeration order.
                foreach (var usageCriteria in dcUserAuditCriteria.Values)
                {
                    oReq.AddParam("Exists", usageCriteria.Exists.ToString());
                    oReq.AddParam("IsGroup", usageCriteria.IsGroup.ToString());
                    oReq.AddParam("UserOrGroup", usageCriteria.UserOrGroup);
                    oReq.AddParam("Enabled", usageCriteria.Enabled.ToString());
                    oReq.AddParam("ReportType", usageCriteria.ReportType);
                    oReq.AddParam("ReportIdx", usageCriteria.ReportIdx.ToString());
                    oReq.AddParam("IDX", usageCriteria.Idx.ToString());
                    oReq.AddParam("CriteriaValue", usageCriteria.CriteriaValue.ToString());
                    oReq.AddParam("TimeSpan", usageCriteria.TimeSpan.ToString());
                    oReq.AddParam("UnitsId", usageCriteria.UnitsId.ToString());
                }
                // Settings are sent before a login event is raised below, so the new session
                // starts under the saved settings.
                oServer.SendRequest(oReq, true, 0, true);
            }

            // When auditing is turned on, a fresh login session is created. The flag is set first
            // so later events in this session that depend on UserAuditRequired are sent.
            if (!oServer.UserAuditRequired & bEnabled)
            {
                oServer.UserAuditRequired = true;
                SendUserAuditLoginEvent(oServer);
            }

            // The login request is sent again only to reload the audit settings; they are applied
            // only when the server reports logged_on as true.
            var oParser = oServer.SendRequest(oServer.GetLoginRequest(), true, 0, true);
            if (oParser != null && NoneExceptionConvert.ToBooleanWithDefault(oParser.Field("logged_on", ""), false))
            {
                oServer.LoadUserAuditSettingsFromParser(oParser);
            }
        }

        /// <summary>
        /// Adds the elapsed idle time to the session total, truncated to whole seconds (95.7 s adds
        /// 95), then sends idle_end with both session IDs. Clearing IdleSessionID tells logoff and
        /// ping that no idle period is open.
        /// </summary>
        internal static void SendUserAuditIdleEndEvent(CServer oServer)
        {
            oServer.TotalSessionIdleTimeSeconds += (int)(DateTime.Now - oServer.IdleStartDate).TotalSeconds;
            SendUserAuditEvent(oServer, UA_EVENT_IDLE_END, oServer.LoginSessionID + "," + oServer.IdleSessionID,
                UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_IDLE_SESSION, true);
            oServer.IdleSessionID = "";
        }

        internal static void SendUserAuditIdleStartEvent(CServer oServer)
        {
            // The ID and start time are set before sending, so they are recorded even when the
            // event itself is skipped because auditing is not required.
            oServer.IdleSessionID = Guid.NewGuid().ToString();
            oServer.IdleStartDate = DateTime.Now;
            SendUserAuditEvent(oServer, UA_EVENT_IDLE_START, oServer.LoginSessionID + "," + oServer.IdleSessionID,
                UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_IDLE_SESSION, true);
        }

        /// <summary>
        /// Starts a new login session: new GUID, idle total reset to zero, login time recorded. The
        /// event is sent whenever the server is logged on, whatever UserAuditRequired says.
        /// </summary>
        internal static void SendUserAuditLoginEvent(CServer oServer)
        {
            oServer.LoginSessionID = Guid.NewGuid().ToString();
            oServer.TotalSessionIdleTimeSeconds = 0;
            oServer.LoginDate = DateTime.Now;

            // Details "id,CLIENT,version" pair with types "LoginSession,Device,Version" by
            // position.
            SendUserAuditEvent(
                oServer,
                UA_EVENT_LOGIN,
                oServer.LoginSessionID + ",CLIENT," + Program.Version.VersionString,
                UA_EVENT_INFO_LOGIN_SESSION + ",Device,Version",
                sendOnlyIfRequired: false);
        }

        /// <summary>
        /// Closes any open idle session first, so its time is counted, then logs off and clears the
        /// login session ID used by every later event.
        /// </summary>
        internal static void SendUserAuditLogoffEvent(CServer oServer)
        {
            if (!string.IsNullOrEmpty(oServer.IdleSessionID))
            {
                SendUserAuditIdleEndEvent(oServer);
            }
            SendUserAuditEvent(oServer, UA_EVENT_LOGOFF, oServer.LoginSessionID, UA_EVENT_INFO_LOGIN_SESSION, sendOnlyIfRequired: false);
            oServer.LoginSessionID = "";
        }

        /// <summary>
        /// Example: login ID "a" and idle ID "b" give details "a,b" and types
        /// "LoginSession,IdleSession"; outside an idle period only "a" and "LoginSession" are sent.
        /// </summary>
        internal static void SendUserAuditPingEvent(CServer oServer)
        {
            var sDetails = string.Empty;
            var sDetailsInfo = string.Empty;
            AddAuditDetail(ref sDetails, ref sDetailsInfo, oServer.LoginSessionID, UA_EVENT_INFO_LOGIN_SESSION);
            if (!string.IsNullOrEmpty(oServer.IdleSessionID))
            {
                AddAuditDetail(ref sDetails, ref sDetailsInfo, oServer.IdleSessionID, UA_EVENT_INFO_IDLE_SESSION);
            }
            SendUserAuditEvent(oServer, UA_EVENT_PING, sDetails, sDetailsInfo);
        }

        /// <summary>
        /// The three playback wrappers differ only in the event name passed to
        /// SendUserAuditPlaybackEvent.
        /// </summary>
        internal static void SendUserAuditPlaybackStartEvent(CPlayback oPlayback)
        {
            SendUserAuditPlaybackEvent(oPlayback, UA_EVENT_PLAYBACK_START);
        }
        internal static void SendUserAuditPlaybackStopEvent(CPlayback oPlayback)
        {
            SendUserAuditPlaybackEvent(oPlayback, UA_EVENT_PLAYBACK_STOP);
        }
        internal static void SendUserAuditPlaybackPingEvent(CPlayback oPlayback)
        {
            SendUserAuditPlaybackEvent(oPlayback, UA_EVENT_PLAYBACK_PING);
        }

        /// <summary>
        /// Records one POS query. A POS index wins over a receipt number, and a receipt number wins
        /// over the filter fields. Only the non-empty filters are recorded, and the login session
        /// is appended last.
        /// </summary>
        internal static void SendUserAuditPOSSearchEvent(CServer oServer, CPOSSearchParameters oSearchParams)
        {
            var sDetails = string.Empty;
            var sDetailsInfo = string.Empty;
            if (oSearchParams.POSIDX != "")
            {
                AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.POSIDX, UA_EVENT_INFO_IDX);
            }
            else if (oSearchParams.ReceiptNo != "")
            {
                AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.ReceiptNo, UA_EVENT_INFO_RECEIPT_NO);
            }
            else
            {
                if (oSearchParams.StartDate.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.StartDate, UA_EVENT_INFO_DATE_FROM);
                }
                if (oSearchParams.EndDate.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.EndDate, UA_EVENT_INFO_DATE_TO);
                }
                if (oSearchParams.RegisterNo.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.RegisterNo, UA_EVENT_INFO_REGISTER_NO);
                }
                if (oSearchParams.MinValue.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.MinValue, UA_EVENT_INFO_MIN_VALUE);
                }
                if (oSearchParams.MaxValue.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.MaxValue, UA_EVENT_INFO_MAX_VALUE);
                }
                if (oSearchParams.Item.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.Item, UA_EVENT_INFO_ITEM);
                }
                if (oSearchParams.Action.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.Action, UA_EVENT_INFO_ACTION);
                }
                if (oSearchParams.Cashier.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.Cashier, UA_EVENT_INFO_CASHIER); ;
                }
                if (oSearchParams.Quantity.Length > 0)
                {
                    AddAuditDetail(ref sDetails, ref sDetailsInfo, oSearchParams.Quantity, UA_EVENT_INFO_QUANTITY);
                }
            }
            AddAuditDetail(ref sDetails, ref sDetailsInfo, oServer.LoginSessionID, UA_EVENT_INFO_LOGIN_SESSION);
            SendUserAuditEvent(oServer, UA_EVENT_POS_QUERY, sDetails, sDetailsInfo);
        }

        /// <summary>
        /// An empty flag means the flag was cleared, so the clear event is sent instead of the flag
        /// event. Both carry the same four details.
        /// </summary>
        internal static void SendUserAuditVPOSFlagAlarmEvent(CServer oServer, long vposAlarmIdx, DateTime vposAlarmDate, string exceptionDescription, string flag)
        {
            var eventType = string.IsNullOrEmpty(flag) ? UA_EVENT_VPOS_CLEAR_FLAG : UA_EVENT_VPOS_FLAG_EVENT;
            SendUserAuditEvent(oServer, eventType, oServer.LoginSessionID + "," +
                                                       vposAlarmIdx + "," +
                                                       CGlobals.FormatDateTime(vposAlarmDate, true) + "," +
                                                       exceptionDescription,
                                                       UA_EVENT_INFO_LOGIN_SESSION + "," +
                                                       UA_EVENT_INFO_VPOS_ALARM_IDX + "," +
                                                       UA_EVENT_INFO_VPOS_ALARM_DATE + "," +
                                                       UA_EVENT_INFO_EXCEPTION_DESCRIPTION,
                                                       sendOnlyIfRequired: false);

            // Server time is the local time shifted by ServerTimeDiff seconds. If the alarm is two
            // or more calendar days old, for example server date the 10th and alarm the 8th, the
            // next monthly performance update is scheduled for now. An alarm from the 9th changes
            // nothing.
            var serverNow = DateTime.Now.AddSeconds(oServer.ServerTimeDiff);
            if ((serverNow.Date - vposAlarmDate.Date).TotalDays >= 2)
            {
                //As VPOS data changed we need to recalculate monthly performance
                oServer.NextUserMonthlyPerformanceUpdate = serverNow;
            }
        }

        /// <summary>
        /// Blank or whitespace-only notes count as clearing them; a null notes string throws at
        /// Trim.
        /// </summary>
        internal static void SendUserAuditVPOSEditNotesEvent(CServer server, long vposAlarmIdx, string exceptionDescription, string notes)
        {
            var eventType = string.IsNullOrEmpty(notes.Trim()) ? UA_EVENT_VPOS_CLEAR_NOTES : UA_EVENT_VPOS_SET_NOTES;
            SendUserAuditEvent(server, eventType, server.LoginSessionID + "," +
                                              vposAlarmIdx + "," +
                                              exceptionDescription,
                                              UA_EVENT_INFO_LOGIN_SESSION + "," +
                                              UA_EVENT_INFO_VPOS_ALARM_IDX + "," +
                                              UA_EVENT_INFO_EXCEPTION_DESCRIPTION,
                                              sendOnlyIfRequired: false);
        }

        /// <summary>
        /// Besides the audit event, this writes a separate review entry to the server's audit log
        /// that carries the alarm ID.
        /// </summary>
        internal static void SendUserAuditVPOSViewEvent(CServer server, long alarmIdx, string exceptionDescription)
        {
            SendUserAuditEvent(server, UA_EVENT_VPOS_VIEW_EVENT, server.LoginSessionID + "," + alarmIdx + "," + exceptionDescription,
                UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_VPOS_ALARM_IDX + "," + UA_EVENT_INFO_EXCEPTION_DESCRIPTION, sendOnlyIfRequired: false);
            // Auditing of V-POS events access
            var sourceDetails = ("User: " + server.LoggedOnUser.UserName + ", Device: CLIENT, Session ID: " + server.LoginSessionID);
            server.AddAuditLogEntry("Review V-POS Event", eLogEvent.Event_Review, "", sourceDetails, 0, $"Event ID: {alarmIdx}");
        }

        internal static void SendUserAuditVPOSClearEvent(CServer server, CVPOSAlarm alarm)
        {
            // A null alarm still produces an event, with index 0 and no description.
            var details = server.LoginSessionID + "," + (alarm?.AlarmIDX ?? 0);
            var detailTypes = UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_VPOS_ALARM_IDX;
            if (alarm != null)
            {
                details += "," + alarm.ExceptionDescription;
                detailTypes += "," + UA_EVENT_INFO_EXCEPTION_DESCRIPTION;
            }
            SendUserAuditEvent(server, UA_EVENT_VPOS_CLEAR_EVENT, details, detailTypes, sendOnlyIfRequired: false);
        }

        /// <summary>
        /// The description and its label are added together, or not at all, so the two lists stay
        /// the same length.
        /// </summary>
        internal static void SendUserAuditVPOSAcknowledgeEvent(CServer server, long alarmIdx, string exceptionDescription)
        {
            var details = server.LoginSessionID + "," + alarmIdx;
            var detailTypes = UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_VPOS_ALARM_IDX;
            if (!string.IsNullOrEmpty(exceptionDescription))
            {
                details += "," + exceptionDescription;
                detailTypes += "," + UA_EVENT_INFO_EXCEPTION_DESCRIPTION;
            }
            SendUserAuditEvent(server, UA_EVENT_VPOS_ACKNOWLEDGE_EVENT, details, detailTypes, sendOnlyIfRequired: false);
        }

        /// <summary>
        /// The four exception wrappers pass their event name to SendUserAuditVPOSExceptionEvent;
        /// only rename adds the old description there.
        /// </summary>
        internal static void SendUserAuditVPOSCreateExceptionEvent(CServer server, CVPOSException exception)
        {
            SendUserAuditVPOSExceptionEvent(server, UA_EVENT_VPOS_CREATE_EXCEPTION, exception);
        }

        internal static void SendUserAuditVPOSRenameExceptionEvent(CServer server, CVPOSException exception)
        {
            SendUserAuditVPOSExceptionEvent(server, UA_EVENT_VPOS_RENAME_EXCEPTION, exception);
        }

        internal static void SendUserAuditVPOSUpdateExceptionEvent(CServer server, CVPOSException exception)
        {
            SendUserAuditVPOSExceptionEvent(server, UA_EVENT_VPOS_UPDATE_EXCEPTION, exception);
        }

        internal static void SendUserAuditVPOSDeleteExceptionEvent(CServer server, CVPOSException exception)
        {
            SendUserAuditVPOSExceptionEvent(server, UA_EVENT_VPOS_DELETE_EXCEPTION, exception);
        }

        /// <summary>
        /// Import and export record only the session and the file name.
        /// </summary>
        internal static void SendUserAuditVPOSImportExceptionEvent(CServer server, string file)
        {
            var details = server.LoginSessionID + "," + file;
            var detailTypes = UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_FILE;
            SendUserAuditEvent(server, UA_EVENT_VPOS_IMPORT_EXCEPTION, details, detailTypes, sendOnlyIfRequired: false);
        }

        internal static void SendUserAuditVPOSExportExceptionEvent(CServer server, string file)
        {
            var details = server.LoginSessionID + "," + file;
            var detailTypes = UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_FILE;
            SendUserAuditEvent(server, UA_EVENT_VPOS_EXPORT_EXCEPTION, details, detailTypes, sendOnlyIfRequired: false);
        }

        /// <summary>
        /// Every exception event carries the session and the current description. A rename also
        /// appends OldDescription as a third pair.
        /// </summary>
        private static void SendUserAuditVPOSExceptionEvent(CServer server, string eventType, CVPOSException exception)
        {
            var details = server.LoginSessionID + "," + exception.Description;
            var detailTypes = UA_EVENT_INFO_LOGIN_SESSION + "," + UA_EVENT_INFO_EXCEPTION_DESCRIPTION;
            if (eventType == UA_EVENT_VPOS_RENAME_EXCEPTION)
            {
                details += "," + exception.OldDescription;
                detailTypes += "," + UA_EVENT_INFO_OLD_EXCEPTION_DESCRIPTION;
            }
            SendUserAuditEvent(server, eventType, details, detailTypes, sendOnlyIfRequired: false);
        }

        /// <summary>
        /// Records a video search with the selected cameras, footage mode, login session and date
        /// range; empty date strings are dropped by AddAuditDetail.
        /// </summary>
        internal static void SendUserAuditSearchEvent(CServer oServer, Dictionary<string, CameraSelection> aCameras, string sDateFrom, string sDateTo, int nMode)
        {
            List<int> aCamNumbers = [];
            foreach (var kvp in aCameras)
            {
                if (kvp.Value == CameraSelection.YES)
                {
                    // Keys are zero-based camera numbers as strings; they are shown one-based. A
                    // non-numeric key becomes 0 and is recorded as camera 1.
                    aCamNumbers.Add(NoneExceptionConvert.ToInt32WithDefault(kvp.Key, 0) + 1);
                }
            }
            aCamNumbers.Sort();
            // Example: keys "2" and "0" selected give "1|3". The pipe separator keeps the list
            // from splitting the comma-separated details.
            var sCams = string.Join("|", aCamNumbers);
            // "All" is recorded when nothing is selected, or when the dictionary holds more than
            // one camera and the selected count equals the number of available cameras.
            if (string.IsNullOrEmpty(sCams) || aCameras.Count > 1 && aCamNumbers.Count == oServer.GetAvailableCameraNumbers().Count)
            {
                sCams = "All";
            }
            string sDetails = string.Empty, sDetailTypes = string.Empty;
            AddAuditDetail(ref sDetails, ref sDetailTypes, sCams, UA_EVENT_INFO_CAMERA_NUMBERS);
            string sFootageType;
            // Mode 0 is constant, 1 motion and 2 alarm footage; any other value is recorded as
            // "All".
            switch (nMode)
            {
                case 0:
                    sFootageType = "Constant";
                    break;
                case 1:
                    sFootageType = "Motion";
                    break;
                case 2:
                    sFootageType = "Alarm";
                    break;
                default:
                    sFootageType = "All";
                    break;
            }
            AddAuditDetail(ref sDetails, ref sDetailTypes, oServer.LoginSessionID, UA_EVENT_INFO_LOGIN_SESSION);
            AddAuditDetail(ref sDetails, ref sDetailTypes, sFootageType, UA_EVENT_INFO_FOOTAGE_TYPE);
            AddAuditDetail(ref sDetails, ref sDetailTypes, sDateFrom, UA_EVENT_INFO_DATE_FROM);
            AddAuditDetail(ref sDetails, ref sDetailTypes, sDateTo, UA_EVENT_INFO_DATE_TO);
            SendUserAuditEvent(oServer, UA_EVENT_SEARCH, sDetails, sDetailTypes);
        }

        /// <summary>
        /// Commas in the cashier and rule name are replaced by spaces so they cannot split the
        /// comma-separated details. The date is passed through unchanged.
        /// </summary>
        internal static void SendUserAuditShiftAnalysisTagViewedEvent(CServer oServer, string cashier, string ruleName, string date)
        {
            var sDetails = "";
            var sDetailsInfo = "";
            AddAuditDetail(ref sDetails, ref sDetailsInfo, oServer.LoginSessionID, UA_EVENT_INFO_LOGIN_SESSION);
            AddAuditDetail(ref sDetails, ref sDetailsInfo, cashier.Replace(',', ' '), UA_EVENT_INFO_CASHIER);
            AddAuditDetail(ref sDetails, ref sDetailsInfo, ruleName.Replace(',', ' '), UA_EVENT_INFO_RULE_NAME);
            AddAuditDetail(ref sDetails, ref sDetailsInfo, date, UA_EVENT_INFO_DATE);
            SendUserAuditEvent(oServer, UA_EVENT_SHIFT_ANALYSIS_TAG_VIEW, sDetails, sDetailsInfo, sendOnlyIfRequired: false);
        }

        /// <summary>
        /// Localized label for a time-span code; codes other than weekly and monthly fall back to
        /// daily.
        /// </summary>
        internal static string GetTimeSpanString(int timespanType)
        {
            return timespanType == UA_REPORT_TYPE_WEEKLY
                ? Languages.GetLanString("IDS_WEEKLY", false)
                : timespanType == UA_REPORT_TYPE_MONTHLY
                    ? Languages.GetLanString("IDS_MONTHLY", false)
                    : Languages.GetLanString("IDS_DAILY", false);
        }

        /// <summary>
        /// Appends a value and its label as a pair, or skips both when the value is null or empty,
        /// so the two lists stay aligned. Example: starting from "", adding "abc" with
        /// "LoginSession" gives ",abc", which is trimmed to "abc".
        /// </summary>
        private static void AddAuditDetail(ref string sDetails, ref string sDetailsInfo, string sDetail, string sDetailInfo)
        {
            if (!string.IsNullOrEmpty(sDetail))
            {
                sDetails += "," + sDetail;
                sDetailsInfo += "," + sDetailInfo;
            }
            // Only the first appended value can leave a leading comma, so trimming on every call
            // affects only that first pair.
            if (sDetails.StartsWith(","))
            {
                sDetails = sDetails[1..];
            }
            if (sDetailsInfo.StartsWith(","))
            {
                sDetailsInfo = sDetailsInfo[1..];
            }
        }

        /// <summary>
        /// Returns the parser only when the response exists and its "Result" is "OK"; otherwise it
        /// returns null, which callers treat as failure.
        /// </summary>
        private static Parser GetResultsParser(CServer oServer, CRequest oReq, bool showError = false)
        {
            var oParser = oServer.SendRequest(oReq, false, 300, showError);
            return oParser != null && oParser.Field("Result", "") == "OK" ? oParser : null;
        }

        /// <summary>
        /// Posts one AddEvent request without waiting for a reply. Nothing is sent when the server
        /// is not logged on, or when the event needs auditing and UserAuditRequired is false.
        /// </summary>
        private static void SendUserAuditEvent(CServer oServer, string sEvent, string sDetails = "",
                                               string sDetailTypes = "", bool sendOnlyIfRequired = true)
        {
            if (!oServer.LoggedOn)
                return;

            if (sendOnlyIfRequired && !oServer.UserAuditRequired)
                return;

            using CRequest oReq = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eUserAuditCommand
            };
            oReq.AddParam("Operation", "AddEvent");
            oReq.AddParam("User", oServer.LoggedOnUser.UserName);
            oReq.AddParam("Event", sEvent);
            oReq.AddParam("Details", sDetails);
            oReq.AddParam("DetailTypes", sDetailTypes);
            oServer.SendAsyncRequest(oReq, 0);
        }

        /// <summary>
        /// Shared by the playback start, stop and ping events. The camera number is shown
        /// one-based, and the current frame and its timestamp are included.
        /// </summary>
        private static void SendUserAuditPlaybackEvent(CPlayback oPlayback, string sEvent)
        {
            string sDetails = string.Empty, sDetailTypes = string.Empty;
            AddAuditDetail(ref sDetails, ref sDetailTypes, oPlayback.Server.LoginSessionID, UA_EVENT_INFO_LOGIN_SESSION);
            AddAuditDetail(ref sDetails, ref sDetailTypes, oPlayback.PlaybackSessionID, UA_EVENT_INFO_PLAYBACK_SESSION);
            AddAuditDetail(ref sDetails, ref sDetailTypes, (oPlayback.CameraNumber + 1).ToString(), UA_EVENT_INFO_CAMERA_NUMBER);
            AddAuditDetail(ref sDetails, ref sDetailTypes, oPlayback.Player.CurrentFrame.ToString(), UA_EVENT_INFO_CURRENT_FRAME);
            AddAuditDetail(ref sDetails, ref sDetailTypes, CGlobals.FormatDateTime(oPlayback.Player.FrameDateStamp, true), UA_EVENT_INFO_CURRENT_PLAY_TIME);
            SendUserAuditEvent(oPlayback.Server, sEvent, sDetails, sDetailTypes);
        }

        /// <summary>
        /// Applies either response shape: a daily list, detected by its "Operation" field, or the
        /// current-performance record. This is the sync path's handler and the place async event
        /// handlers hand the parsed response to.
        /// </summary>
        internal static void SetUserPerformanceData(CServer oServer, Parser oData)
        {
            if (oServer == null || oData == null)
                return;

            if (oData.Field("Operation", "") == "GetDailyUserPerformance")
            {
                var totalCount = 0;
                var greenCount = 0; //>=greenThreshold
                // Counts days whose "perf" is at or above the green threshold already on the
                // server. That threshold should be loaded by the other branch or by login before
                // this runs.
                while (!oData.IsEOF())
                {
                    totalCount++;
                    if (NoneExceptionConvert.ToDoubleWithDefault(oData.Field("perf", ""), NumberFormatInfo.InvariantInfo, 0.0) >= oServer.UsagePerformanceGreenThreshold)
                        greenCount++;
                    oData.MoveNext();
                }
                // Example: 15 green days out of 20 give 75.0. An empty list gives 0 instead of
                // dividing by zero.
                if (totalCount > 0)
                    oServer.CurrentUserMonthlyPerformance = greenCount * 100.0 / totalCount;
                else
                    oServer.CurrentUserMonthlyPerformance = 0;

                // Schedules the next monthly update for midnight at the start of the next day in
                // server time. At 23:30 server time, that is 30 minutes later.
                var nextMonthStr = DateTime.Now.AddSeconds(oServer.ServerTimeDiff).AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00";

                oServer.NextUserMonthlyPerformanceUpdate = DateTime.Parse(nextMonthStr);

                oServer.UpdatingMonthlyUserPerformanceAsync = false;
            }
            else
            {
                //Redraw on UI if current performance is not yet set and performance data was updated to enable it
                var forceRedraw = oServer.CurrentUserUsagePerformance < 0;

                oServer.UsagePerformanceYellowThreshold = NoneExceptionConvert.ToInt32WithDefault(oData.Field("UsagePerformanceYellowThreshold", ""), USER_PERF_YELLOW_THRESHOLD_DEFAULT);
                oServer.UsagePerformanceGreenThreshold = NoneExceptionConvert.ToInt32WithDefault(oData.Field("UsagePerformanceGreenThreshold", ""), USER_PERF_GREEN_THRESHOLD_DEFAULT);
                oServer.UsagePerformanceRedGreenOnly = NoneExceptionConvert.ToBooleanVerboseWithDefault(oData.Field("UsagePerformanceRedGreenOnly", ""), USER_PERF_RED_GREEN_ONLY_DEFAULT);
                oServer.UserAuditIdleTimeout = NoneExceptionConvert.ToInt32WithDefault(oData.Field("UserAuditIdleTimeout", ""), 0);
                oServer.ShowMonthlyPerformance = NoneExceptionConvert.ToBooleanVerboseWithDefault(oData.Field("ShowMonthlyPerformance", ""), false);

                // The value is taken as sent, with no clamping; a missing or unparsable field
                // gives 0.
                oServer.CurrentUserUsagePerformance = NoneExceptionConvert.ToDoubleWithDefault(oData.Field("Performance", ""), NumberFormatInfo.InvariantInfo, 0.0);

                // Clearing the flag lets the next async GetUserPerformance go out without waiting
                // for the 600-second window.
                oServer.UpdatingUserPerformanceAsync = false;
                if (forceRedraw)
                {
                    Program.MainForm.TriggerUserAuditRefresh();
                }
            }
        }
    }
}
