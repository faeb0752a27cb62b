/*
 * Wraps the client side of the point-of-sale (VPOS) service: each method builds a CRequest with
 * command eVPOSCommon and a SubCommand, sends it over a fresh socket to the server's VPOSPort
 * through NetworkHelper.ConnectSocket, and reads the reply from a Parser whose "Result" field must
 * be "OK". Higher-level entry points first fetch a CVPOSSettings object with VPOSLoadSettingsData
 * and then hand it to forms for alarms, exceptions, reports, settings or quick search. Several of
 * them fill that settings object further, with alarm flags, exception collections or report rows,
 * before the form sees it. Query results can be cut short by the server, and a shared helper then
 * tells the user the record limit.
 */
using ATLALARMSLib;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using Vigil.Localization;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Vigil.Log;
using Vigil.Gui;
using Vigil.Theme;
using Vigil.Utils;
using Vigil.Core;

namespace VIGILClient.VPOS
{
    /// <summary>
    /// Static helper class with no state beyond the logger. Every network call uses
    /// Program.SearchConnectionTimeout, shows a progress window and picks the dark progress style
    /// when the dark theme is active. VPOSLoadAlarms is an extension method on CServer.
    /// </summary>
    internal static class CVPOSClient
    {
        private static readonly ILogger _logger = LogService.GetLogger();
		

        /// <summary>
        /// Loads settings and then alarm flags into them, so the alarm form opens with the flag
        /// list already filled. A null server, or a settings load that returns null, ends the call
        /// with nothing shown. The optional filter is passed through to the form unchanged.
        /// </summary>
        internal static void VPOSLoadAlarms(this CServer srv, VPOSEventSearchFilter filter=null)
        {
            if (srv != null)
            {
                var settings = VPOSLoadSettingsData(srv, true);
                if (settings != null)
                {
                    // The return value is not checked: on failure the settings get an empty flag
                    // list and the form still opens.
                    VPOSGetAlarmFlag(settings);
                    
                    // note that the benefit to load the form by local service, since the alarm form is for general use. - don't load special dependent component directly.
                    var alarmForm = LocalServices.VPOSAlarms;
                    alarmForm.ShowForm(settings, srv, filter);
                }
            }
        }

        /// <summary>
        /// Shows the exceptions view for the server. A null server does nothing.
        /// </summary>
        internal static void VPOSLoadException(CServer srv)
        {
            if (srv != null)
            {
                LocalServices.VPOSExceptions.ShowExceptions(srv);
            }
        }

        /// <summary>
        /// Destroys the previous report view before anything else, even when srv is null. It then
        /// loads settings and shows the settings dialog modally.
        /// </summary>
        internal static void VPOSLoadSettings(CServer srv)
        {
            LocalServices.VPOSReport.DestoryPreviousView();

            if (srv != null)
            {
                CVPOSSettings oSettings = VPOSLoadSettingsData(srv, true);
                if (oSettings != null)
                {
                    // Exceptions thrown while building or showing the dialog are caught and
                    // written to the debug log with message, stack trace and target site, so they
                    // never reach the caller.
                    try
                    {
                        using var form = new VPOS.UI.frmVPOSSettings(oSettings);
                        form.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        _logger.DebugFormat("VPOSLoadSettings() exception : " + Environment.NewLine + "{0}", ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.TargetSite?.ToString() + Environment.NewLine);
                    }
                }
                else
                    VigilMessageBox.Show(Languages.GetLanString("IDS_VPOS_LOAD_SETTINGS_FAILED", false), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exceptions must be loaded into oSettings.colExceptions before the report is shown,
        /// because the report receives only the settings object.
        /// </summary>
        internal static void VPOSLoadReport(CServer srv)
        {
            if (srv != null)
            {
                CVPOSSettings oSettings = VPOSLoadSettingsData(srv, true);
                if (oSettings != null)
                {
                    VPOSLoadExceptionCollection(oSettings);
                    LocalServices.VPOSReport.ShowReport(oSettings, null);
                }
            }
        }

        /// <summary>
        /// Only one quick-search window is kept per server. If an open form already belongs to srv,
        /// it is brought to front and no settings request is sent.
        /// </summary>
        internal static void VPOSLoadQuickSearch(CServer srv)
        {
            if (srv == null) return;

            foreach (var form2 in Application.OpenForms)
            {
                if (form2 is VPOS.UI.frmVPOSQuickSearch f2 && f2.Server == srv)
                {
                    f2.Activate();
                    return;
                }
            }

            var oSettings = VPOSLoadSettingsData(srv, true);
            if (oSettings != null)
            {
                // Opened modeless and owned by the main form, so it stays above the main window
                // without blocking it.
                var form = new VPOS.UI.frmVPOSQuickSearch(oSettings);
                form.Show(Program.MainForm);
            }
        }

        /// <summary>
        /// An empty or null index becomes "0", and text that does not convert falls back to the
        /// default 0 passed here. For example, "42" runs "EXEC sp_set_alarm_acknowledged 42". The
        /// audit event is sent after the SQL call whatever that call returns.
        /// </summary>
        internal static void VPOSAcknowledgeAlarm(CServer srv, string sAlarmIdx, string exceptionDescription)
        {
            if (string.IsNullOrEmpty(sAlarmIdx))
                sAlarmIdx = "0";
            var alarmIdx = NoneExceptionConvert.ToLongWithDefault(sAlarmIdx, 0);
            VPOSRunSQL(srv, "EXEC sp_set_alarm_acknowledged " + alarmIdx.ToString(), false);

            CUserAudit.SendUserAuditVPOSAcknowledgeEvent(srv, alarmIdx, exceptionDescription);
        }

        /// <summary>
        /// Exact, case-sensitive match on "OK". A reply with no Result field reads as "" and counts
        /// as failure.
        /// </summary>
        private static bool IsVPOSParserResultOK(Parser pars)
        {
            return pars.Field("Result", "") == "OK";
        }

        /// <summary>
        /// The caller's Parser is always replaced by a new one. It is set to null when the reply is
        /// not OK. True needs both an OK reply and a progress window that was not cancelled. An OK
        /// reply from a cancelled request returns false but leaves pars filled.
        /// </summary>
        internal static bool VPOSGetAlarms(CServer srv, string sSQL, ref Parser pars)
        {
            bool bSuccess = false;

            var oReq = new CRequest();
            pars = new Parser();
            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "GetAlarms");
            oReq.AddParam("SQL", sSQL);
            var sock = new IPSocket()
            {
                Timeout = Program.SearchConnectionTimeout,
                ShowProgressWnd = true,
                STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark),
            };
            NetworkHelper.ConnectSocket(sock, pars, srv, oReq, srv.VPOSPort);

            if (IsVPOSParserResultOK(pars))
            {
                bSuccess = !sock.Cancelled;
            }
            else
            {
                pars = null;
            }

            return bSuccess;
        }


        /// <summary>
        /// Builds a query joining alarm to posdata over server_time in [dtStart, dtEnd], with a
        /// subquery that adds the exception description. Returns null for a null server or a failed
        /// request.
        /// </summary>
        public static Parser VPOSGetAlarmsDateRange(CServer oServer, DateTime dtStart, DateTime dtEnd, bool showError = true)
        {
            if (oServer != null)
            {
                string sSQL =
                    "select *, (SELECT exception_description FROM Exception WHERE exception_idx = a.exception_idx) AS description from alarm a join posdata p on a.pos_idx = p.idx where server_time between '"
                    + CGlobals.FormatDateTime(dtStart, true) + "' and '" +
                    CGlobals.FormatDateTime(dtEnd, true) + "'";
                // Passing an empty message ID when showError is false makes the truncation helper
                // skip its message box.
                return VPOSRunSQLEx(oServer, sSQL, showError ? "IDS_EXCEPTIONS_LIMITED_TO_X" : string.Empty, false);
            }

            return null;
        }

        /// <summary>
        /// Used for statements where only success matters. The row data is thrown away. The
        /// showStatus flag is passed through to ConnectSocket.
        /// </summary>
        internal static bool VPOSRunSQL(CServer srv, string sSQL, bool showStatus)
        {
            var oReq = new CRequest();
            var pars = new Parser();
            var sock = new IPSocketClass();
            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "RunSQL");
            oReq.AddParam("SQL", sSQL);
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, srv, oReq, srv.VPOSPort, showStatus);

            // Cancellation is checked before the result, so a cancelled call is a failure even if
            // the reply says OK.
            bool bSuccess = (!sock.Cancelled && IsVPOSParserResultOK(pars));
            if (bSuccess)
            {
                ShowRunSQLRecordsTruncatedMsgWhenHappend(pars);
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns the filled Parser only when the reply is OK, or null otherwise. Unlike
        /// VPOSRunSQL it does not look at cancellation. An empty truncatedMessageLangID suppresses
        /// the truncation message.
        /// </summary>
        internal static Parser VPOSRunSQLEx(CServer srv, string sSQL, string truncatedMessageLangID = "IDS_POSDATATRUNCATEDWARNING", bool bShowStatus = true)
        {
            Parser pars = null;

            var oReq = new CRequest();
            var pars2 = new Parser();
            var sock = new IPSocketClass();
            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "RunSQL");
            oReq.AddParam("SQL", sSQL);
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            // A separate parser is used, so the result stays null unless the reply is OK.
            NetworkHelper.ConnectSocket(sock, pars2, srv, oReq, srv.VPOSPort, bShowStatus);

            if (IsVPOSParserResultOK(pars2))
            {
                pars = pars2;
                ShowRunSQLRecordsTruncatedMsgWhenHappend(pars2, truncatedMessageLangID);
            }

            return pars;
        }

        /// <summary>
        /// Sends an AddAlarm request with the logged-on user's name. Acknowledged is sent as "1" or
        /// "0". The defaults pass exception 0, flag -1 and empty notes. Returns only whether the
        /// reply was OK.
        /// </summary>
        internal static bool VPOSAddEvent(CServer srv, long posIdx, int exceptionIdx = 0, int alarmFlagIdx = -1, string notes = "", bool acknowledged = false)
        {
			var req = new CRequest()
			{
				ServerCommand = eCommand.eVPOSCommon,
			};
			req.AddParam("SubCommand", "AddAlarm");
			req.AddParam("Username", srv.LoggedOnUser.UserName);
			req.AddParam("PosIdx", posIdx.ToString());
			req.AddParam("ExceptionIdx", exceptionIdx.ToString());
			req.AddParam("AlarmFlagIdx", alarmFlagIdx.ToString());
			req.AddParam("Notes", notes);
			req.AddParam("Acknowledged", acknowledged ? "1" : "0");

			var sock = new IPSocketClass()
			{
				Timeout = Program.SearchConnectionTimeout,
				ShowProgressWnd = true,
				STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
			};
			var pars = new Parser();
			NetworkHelper.ConnectSocket(sock, pars, srv, req, srv.VPOSPort);

            return IsVPOSParserResultOK(pars);
        }

        /// <summary>
        /// Reads one flag per row until the parser reaches EOF. Rows with an empty Name are
        /// skipped, and a colour that does not convert becomes 0. oSettings.AlarmFlags is replaced
        /// on every call, so a failed request leaves an empty list rather than the previous flags.
        /// </summary>
        private static bool VPOSGetAlarmFlag(CVPOSSettings oSettings)
        {
            bool bSuccess = false;

            var oReq = new CRequest();
            var pars = new Parser();
            var sock = new IPSocketClass();
            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "GetAlarmFlag");
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, oSettings.Server, oReq, oSettings.Server.VPOSPort);

            var alarmFlags = new List<VPOSAlarmFlag>();
            if (IsVPOSParserResultOK(pars))
            {
                // The loop relies on MoveNext advancing past every row, including skipped ones, or
                // it would never reach EOF.
                while (!pars.IsEOF())
                {
                    if (pars.Field("Name", "") != "")
                    {
                        alarmFlags.Add(new VPOSAlarmFlag()
                        {
                            FlagName = pars.Field("Name", ""),
                            FlagColor = NoneExceptionConvert.ToInt32WithDefault(pars.Field("color", ""), 0)
                        });
                    }

                    pars.MoveNext();
                }
                bSuccess = true;
            }
            oSettings.AlarmFlags = alarmFlags;

            return bSuccess;
        }

        /// <summary>
        /// Fills the caller's parser with every ExceptionRecipient row, ordered by exception_idx.
        /// On a failed reply the caller's reference is set to null.
        /// </summary>
        private static bool VPOSLoadEmails(CServer srv, ref Parser pars)
        {
            var oReq = new CRequest();
            var sock = new IPSocketClass();
            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "RunSQL");
            oReq.AddParam("SQL", "SELECT * FROM ExceptionRecipient ORDER BY exception_idx");
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, srv, oReq, srv.VPOSPort);

            if (IsVPOSParserResultOK(pars))
            {
                ShowRunSQLRecordsTruncatedMsgWhenHappend(pars);
            }
            else
            {
                pars = null;
            }

            return false;
        }

        /// <summary>
        /// The request carries several "SQL" parameters, added in order: delete exceptions, delete
        /// all recipients, then whatever each exception's Save appends. A null
        /// colDeletedExceptionIDs deletes every exception row. An empty list adds no exception
        /// delete at all. A list such as [5, 9] builds "5,9," and then drops the last comma, giving
        /// "WHERE exception_idx IN (5,9)".
        /// </summary>
        internal static bool VPOSSaveExceptionCollection(CVPOSSettings oSettings, Dictionary<string, CVPOSException> colExceptions, List<long> colDeletedExceptionIDs = null)
        {
            var oReq = new CRequest();
            var pars = new Parser();
            var sock = new IPSocket();
            CVersion serverVersion = null;
            // oSettings.colExceptions is reset to an empty dictionary here. It is a different
            // dictionary from the colExceptions argument being saved, so the settings object's
            // collection is left empty after the call.
            oSettings.colExceptions = new Dictionary<string, CVPOSException>();

            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "SaveExceptions");
            oReq.AddParam("ClientType", "vigilclient");
            // The version sent to the server can be overridden by a current-user registry value.
            // Otherwise it is the raw executable version string.
            var clientVersionStr = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "OverrideVersion", VigilClientExeFileVersion.VersionStringRaw);
            oReq.AddParam("ClientVersion", clientVersionStr);

            if (colDeletedExceptionIDs == null)
            {
                oReq.AddParam("SQL", "DELETE FROM Exception");
            }
            else if (colDeletedExceptionIDs.Count > 0)
            {
                var strBuilder = new StringBuilder();
                foreach (var id in colDeletedExceptionIDs)
                {
                    strBuilder.Append(id);
                    strBuilder.Append(",");
                }

                strBuilder.Remove(strBuilder.ToString().LastIndexOf(","), 1);

                oReq.AddParam("SQL", $"DELETE FROM Exception WHERE exception_idx IN ({strBuilder.ToString()})");
            }

            oReq.AddParam("SQL", "DELETE FROM ExceptionRecipient");

            if (oSettings.Server != null)
            {
                // Each exception's Save receives the server version, or null when the settings
                // have no server.
                serverVersion = oSettings.Server.Version;
            }

            foreach (var oExc in colExceptions.Values)
            {
                oExc.Save(ref oReq, serverVersion);
            }

            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, oSettings.Server, oReq, oSettings.Server.VPOSPort);

            // The result is read straight from the reply. Cancellation is not checked.
            return pars.Field("Result", "") == "OK";
        }

        /// <summary>
        /// Replaces oSettings.colExceptions, queries all exceptions, and sorts by rank first when
        /// the server supports exception rank. On an OK reply it loads recipients and builds the
        /// collection from both parsers. On failure the collection stays empty.
        /// </summary>
        internal static void VPOSLoadExceptionCollection(CVPOSSettings oSettings)
        {
            var oReq = new CRequest();
            var pars = new Parser();
            var parsEmail = new Parser();
            var sock = new IPSocketClass();
            oSettings.colExceptions = new Dictionary<string, CVPOSException>();

            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "RunSQL");
            if (oSettings.Server.SupportsVPOSExceptionRank)
            {
                oReq.AddParam("SQL", "SELECT * FROM Exception ORDER BY rank, exception_description");
            }
            else
            {
                oReq.AddParam("SQL", "SELECT * FROM Exception ORDER BY exception_description");
            }
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, oSettings.Server, oReq, oSettings.Server.VPOSPort);

            if (IsVPOSParserResultOK(pars))
            {
                VPOSLoadEmails(oSettings.Server, ref parsEmail);
                ProcessExceptionCollection(oSettings, pars, parsEmail);
                // The truncation check covers only the exception query, not the recipient query.
                ShowRunSQLRecordsTruncatedMsgWhenHappend(pars);
            }
        }

        /// <summary>
        /// Returns null when the GetSettings reply is not OK. The caller then has nothing to show.
        /// showLoadStatus is passed through to ConnectSocket.
        /// </summary>
        internal static CVPOSSettings VPOSLoadSettingsData(CServer srv, bool showLoadStatus = true)
        {
            CVPOSSettings oSettings = null;
            var oReq = new CRequest();
            var pars = new Parser();
            var sock = new IPSocketClass();

            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "GetSettings");
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, srv, oReq, srv.VPOSPort, showLoadStatus);

            if (IsVPOSParserResultOK(pars))
            {
                // Server is set before VPOSLoadAllSettings runs, so the returned settings are
                // always linked to srv.
                var csl = new CVPOSSettings()
                {
                    Server = srv
                };
                modVPOSSettings.VPOSLoadAllSettings(csl, pars);

                oSettings = csl;
            }

            return oSettings;
        }

        /// <summary>
        /// The caller builds the whole request, including command and parameters. This method only
        /// sends it and checks the reply.
        /// </summary>
        internal static bool VPOSSaveSettingsData(CServer srv, CRequest req)
        {
            var pars = new Parser();
            var sock = new IPSocketClass();
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, srv, req, srv.VPOSPort);
            return IsVPOSParserResultOK(pars);
        }

        /// <summary>
        /// Reads exceptions row by row until EOF or until exception_idx is missing, which the "no
        /// record" default reveals. Entries are keyed by the lower-cased index string.
        /// AlarmsVAEnabled is set to true if any exception has VA enabled, but it is never cleared
        /// here.
        /// </summary>
        private static void ProcessExceptionCollection(CVPOSSettings oSettings, Parser pars, Parser parsEmail)
        {
            while (!pars.IsEOF() && pars.Field("exception_idx", "no record") != "no record")
            {
                var oExc = new CVPOSException();

                if (oExc.LoadParser(pars))
                {
                    if (oExc.VAEnabled)
                    {
                        oSettings.AlarmsVAEnabled = true;
                    }
                    // Dictionary.Add throws on a key already present, so two rows with the same
                    // exception_idx would stop the load with an exception.
                    oSettings.colExceptions.Add(oExc.Idx.ToString().ToLower(), oExc);
                    pars.MoveNext();
                }
                else
                {
                    // The collection keeps whatever was added before the failing row.
                    return; // don't know what to do besides a quick return
                }
            }

            // now lets load emails
            foreach (var oExc in oSettings.colExceptions.Values)
            {
                // Every exception reads its recipients from the same parsEmail parser in
                // dictionary order. The first failure stops the loop, so later exceptions get no
                // recipients.
                if (!oExc.LoadEmailCollection(parsEmail))
                {
                    return; // don't know what to do besides a quick return
                }
            }
        }

        /// <summary>
        /// The rows stay in oSettings.m_rsReport for the caller, and bCancelled reports whether the
        /// progress window was cancelled. Success depends only on the OK reply. The result can be
        /// true with m_rsReport set to null.
        /// </summary>
        internal static bool VPOSGeneratePOSDataReport(ref CVPOSSettings oSettings, string sSQL, ref bool bCancelled, bool vposReport = false)
        {
            var oReq = new CRequest();
            var sock = new IPSocketClass();
            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "RunSQL");
            oReq.AddParam("SQL", sSQL);
            oSettings.m_rsReport = new Parser();
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, oSettings.m_rsReport, oSettings.Server, oReq, oSettings.Server.VPOSPort);
            bCancelled = sock.Cancelled;

            bool bSuccess = false;
            if (IsVPOSParserResultOK(oSettings.m_rsReport))
            {
                // Only for VPOS reports: an empty idx in the current row means the server sent an
                // empty record, so the COM parser is released and the field set to null.
                if (oSettings.m_rsReport.Field("idx", "").Length == 0 && vposReport)
                {
                    // if the server returned an ADO blank record then lets set it to nothing and let the client handle it
                    Marshal.FinalReleaseComObject(oSettings.m_rsReport);
                    oSettings.m_rsReport = null;
                }
                bSuccess = true;
            }
            // The null check is needed because the branch above may have released the parser.
            if (bSuccess && oSettings.m_rsReport != null)
            {
                ShowRunSQLRecordsTruncatedMsgWhenHappend(oSettings.m_rsReport);
            }
            return bSuccess;
        }

        /// <summary>
        /// Only the current row of the reply is read, so the query is expected to pick a single
        /// receipt. The out strings are left unchanged on failure.
        /// </summary>
        internal static bool VPOSGetReceiptByIdx(CVPOSSettings oSettings, string sSQL, ref string sReceipt, ref string sServerTime, ref string sRegisterNum)
        {
            bool bSuccess = false;
            var oReq = new CRequest();
            var sock = new IPSocketClass();
            var pars = new Parser();
            oReq.ServerCommand = eCommand.eVPOSCommon;
            oReq.AddParam("SubCommand", "RunSQL");
            oReq.AddParam("SQL", sSQL);
            sock.Timeout = Program.SearchConnectionTimeout;
            sock.ShowProgressWnd = true;
            sock.STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark);
            NetworkHelper.ConnectSocket(sock, pars, oSettings.Server, oReq, oSettings.Server.VPOSPort);

            if (IsVPOSParserResultOK(pars))
            {
                sReceipt = pars.Field("receipt_no", "");
                sServerTime = pars.Field("server_time", "");
                sRegisterNum = pars.Field("register_num", "");
                bSuccess = true;
            }

            if (bSuccess)
            {
                ShowRunSQLRecordsTruncatedMsgWhenHappend(pars);
            }

            return bSuccess;
        }

        /// <summary>
        /// Runs only when the server added a RecordsTruncatedTo field. The localized text has
        /// "[XXX]" replaced by that limit. For example, a limit of 5000 turns "...limited to
        /// [XXX]..." into "...limited to 5000...". A null parser or an empty message ID shows
        /// nothing.
        /// </summary>
        private static void ShowRunSQLRecordsTruncatedMsgWhenHappend(Parser pars, string truncatedMessageLangID = "IDS_POSDATATRUNCATEDWARNING")
        {
            if (pars != null && !string.IsNullOrEmpty(truncatedMessageLangID))
            {
                var strLimit = pars.Field("RecordsTruncatedTo", "");
                if (strLimit != "")
                {
                    VigilMessageBox.Show(Languages.GetLanString(truncatedMessageLangID, false).Replace("[XXX]", strLimit), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Tells every other open events view to update for the given server. The view that
        /// triggered the change is skipped. A null eventIds becomes an empty list before it is
        /// passed on.
        /// </summary>
        public static void RefreshVPOSEventsViews(UI.IVPOSEventsView sourceView, CServer server, List<long> eventIds = null, bool updateAll = false)
        {
            if (eventIds == null)
                eventIds = new List<long>();

            // View could be closed. Traverse reverse to avoid indexing error.
            try
            {
                for (var i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    var form = Application.OpenForms[i];
                    if (form is UI.IVPOSEventsView eventsView && form != sourceView)
                    {
                        eventsView.UpdateEvents(server, eventIds, updateAll);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while walking the forms is written to the console and ignored, so
                // one broken view cannot stop the caller.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Servers whose version compares at or above "11.90.0000" get a SetAlarmFlag request that
        /// includes the username. Older servers get a stored procedure run through VPOSRunSQL, with
        /// the status display off in both paths.
        /// </summary>
        public static bool SetAlarmFlag(CServer server, long alarmIdx, string flagName)
        {
            if (server.Version.CompareTo("11.90.0000") >= 0)
            {
                var req = new CRequest()
                {
                    ServerCommand = eCommand.eVPOSCommon
                };
                req.AddParam("SubCommand", "SetAlarmFlag");
                req.AddParam("AlarmIdx", alarmIdx.ToString());
                req.AddParam("FlagName", flagName);
                req.AddParam("Username", server.LoggedOnUser.UserName);

                var pars = new Parser();
                var sock = new IPSocketClass()
                {
                    Timeout = Program.SearchConnectionTimeout,
                    ShowProgressWnd = true,
                    STStyleProgress = (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
                };
                NetworkHelper.ConnectSocket(sock, pars, server, req, server.VPOSPort, false);

                return IsVPOSParserResultOK(pars);
            }
            // Single quotes in the flag name are doubled to fit the quoted SQL literal. For
            // example, don't becomes 'don''t'.
            return VPOSRunSQL(server, $"exec sp_set_alarm_flag {alarmIdx}, '{flagName.Replace("'", "''")}'", false);

        }
    }

}
