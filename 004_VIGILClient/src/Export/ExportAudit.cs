/*
 * Gathers and records audit details for a video export made from one server. The static
 * RemoteExportAuditReady asks servers at version 9.40.309 or later whether auditing can proceed,
 * and shows a localized error and returns false when it cannot. Initialize must run before
 * RunAudit. It stores the server, points the remote audit driver and a permissions driver at it,
 * and, when an audit is required, collects operator details through the auditor. RunAudit fills
 * the export record, sends it through the remote driver when an audit is required, and then logs
 * it locally in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATLREQUESTLib;
using TelreRex;
using VIGILClient.VIGILCom.Common;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Export
{
    public class ExportAudit
    {
        /// <summary>
        /// Not readonly because Initialize replaces it with the record that the auditor returns.
        /// </summary>
        private CExportAudit _exportAudit = new CExportAudit();
        private readonly CExportAuditor _exportAuditor = new CExportAuditor();
        private readonly CRemoteExportAuditDriver _remoteExportAuditDriver = new CRemoteExportAuditDriver();
        /// <summary>
        /// Set by Initialize, and RunAudit reads RemoteServer from it, so RunAudit depends on
        /// Initialize having been called first.
        /// </summary>
        private CServer server;

        public static bool RemoteExportAuditReady(CServer server)
        {
            // Servers older than 9.40.309 have no readiness query, so they skip straight to the
            // final return true.
            if (server.Version.CompareTo(new CVersion("9.40.309")) >= 0)
            {
                var request = new CRequest();
                request.ServerCommand = eCommand.eRemoteExportAudit;
                request.AddParam("Operation", "IsAuditReady");
                var result = server.SendRequest(request, false, 0, true);
                // A missing or unparsable IsAuditReady field falls back to false, so the export is
                // treated as not ready and the error box is shown.
                if (!NoneExceptionConvert.ToBooleanVerboseWithDefault(result.Field("IsAuditReady", ""), false))
                {
                    // The generic message is kept for any reason other than "NoFolder" and
                    // "NoFreeSpace", including an empty ErrorReason.
                    var reasonString = "IDS_REMOTE_AUDIT_FAIL_UNKNOWN";
                    if (result.Field("ErrorReason", "") == "NoFolder")
                    {
                        reasonString = "IDS_REMOTE_AUDIT_FAIL_NODIR";
                    }
                    else if (result.Field("ErrorReason", "") == "NoFreeSpace")
                    {
                        reasonString = "IDS_NO_FREE_SPACE_FOR_AUDIT_LOG";
                    }

                    VigilMessageBox.Show(Languages.GetLanString(reasonString), 
                        Languages.GetLanString("IDS_EXPORT_AUDITING"), 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                        
                    return false;
                }

                return true;
            }

            return true;
        }

        public bool AuditRequired { get; private set; }

        public string Logon => _exportAudit.Logon;

        public string OperatorName => _exportAudit.OperatorName;

        public string Description => _exportAudit.ExportDescription;

        /// <summary>
        /// The four generic field properties map one-based names to zero-based indexes, so
        /// GenericField1 reads index 0 and GenericField4 reads index 3.
        /// </summary>
        public string GenericField1 => _exportAudit.get_GenericField(0);

        public string GenericField2 => _exportAudit.get_GenericField(1);

        public string GenericField3 => _exportAudit.get_GenericField(2);

        public string GenericField4 => _exportAudit.get_GenericField(3);

        public string CaseNumber => _exportAudit.CaseNumber;

        public bool Initialize(CServer server)
        {
            this.server = server;
            _remoteExportAuditDriver.Server = server.RemoteServer;
            _remoteExportAuditDriver.Port =
                server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort);
            _remoteExportAuditDriver.ShowSocketError = false;
            _remoteExportAuditDriver.EncryptData = server.UseEncryption;
            _exportAudit.Logon = server.UserName;
            _exportAudit.Password = string.Empty;
            var driver = new CRemotePermissionsDriver
            {
                Guid = server.GUID.ToString().ToUpper(),
                Port = server.GetIPPort(CClientServer.EnumIPPortIndex.eDataPort),
                ServerIP = server.RemoteServer,
                EncryptData = server.UseEncryption
            };
            _exportAuditor.PermissionsDriver = driver;
            // The remote driver is queried only after its server, port and encryption settings
            // have been assigned above.
            AuditRequired = _remoteExportAuditDriver.AuditRequired();
            if (AuditRequired)
            {
                // The auditor's returned record replaces the stored one, and its LogonIsValid
                // decides the result; when no audit is required, nothing is collected and
                // Initialize returns true.
                _exportAudit = _exportAuditor.CollectAuditInformation(_exportAudit);
                return _exportAudit.LogonIsValid;
            }
            return true;
        }

        public void RunAudit(bool success, List<string> fileNames, string cameraName,
            int zeroBasedCameraNumber, DateTime startTime, DateTime endTime)
        {
            var fileLocations = new List<string>();
            // Blank and whitespace-only names are dropped; for example {"a.avi", "  ", ""} becomes
            // {"a.avi"}.
            foreach (var fileName in fileNames.Where(fileName => fileName.Trim().Length > 0))
            {
                fileLocations.Add(fileName);
            }

            _exportAudit.ExportSuccess = success;
            _exportAudit.ExportedFileLocations = fileLocations;
            _exportAudit.CameraName = cameraName;
            // For example, a zero-based index of 0 is recorded as camera 1.
            _exportAudit.CameraNumber = zeroBasedCameraNumber + 1; //one-based camera number
            _exportAudit.Dvr = server.RemoteServer;
            _exportAudit.StartDate = CGlobals.FormatDateTime(startTime, true);
            _exportAudit.EndDate = CGlobals.FormatDateTime(endTime, true);

            // The driver is asked again here rather than relying on the AuditRequired value stored
            // by Initialize.
            if (_remoteExportAuditDriver.AuditRequired())
            {
                IExportAudit remote = _remoteExportAuditDriver;
                _exportAuditor.RunAudit(_exportAudit, remote);
            }

           // Local logging happens whether or not the remote audit ran.
           CGlobals. LogExport(_exportAudit);
        }
    }
}
