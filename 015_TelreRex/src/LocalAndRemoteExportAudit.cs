/*
 * Two ways to record an export audit behind IExportAudit. CLocalExportAudit reads an on/off flag
 * from the local machine registry. It builds the audit record through the ExportAudit COM object
 * and stores the returned file name back on the audit object. CRemoteExportAuditDriver asks a
 * server over a socket whether auditing is required, and sends the audit fields to it as named
 * request parameters.
 */
using System.Collections.Generic;
using ATLEXPORTAUDITLib;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using Microsoft.Win32;
using VIGILClient.VIGILCom.Common;
using Vigil.Core;
using Vigil.Utils;

namespace TelreRex
{
    internal class CLocalExportAudit : IExportAudit
    {
        /// <summary>
        /// A missing value counts as "0", so auditing stays off unless the registry flag is set.
        /// </summary>
        public bool AuditRequired()
        {
            return CRegistry.ReadRegKey(RegistryHive.LocalMachine, "Software\\ZENLELIX Tech\\Vigil DVR", "ExportAuditingEnabled", "0").ToBooleanWithDefault();
        }

        /// <summary>
        /// Does nothing when the audit object is null or lists no exported file locations.
        /// GenericFields must hold at least four entries, since indexes 0 to 3 are read.
        /// </summary>
        public void RunAudit(CExportAudit oExportAudit)
        {
            List<int>    driveTypes    = new List<int>();
            List<string> fileLocations = new List<string>();

            if (oExportAudit != null && oExportAudit.ExportedFileLocations.Count > 0)
            {
                ExportAudit export = new ExportAudit();
                
                // The lists are copied so they can be passed as arrays; the drive types come from
                // ExportedDriveTypes as recorded, not recomputed from the paths.
                oExportAudit.ExportedDriveTypes.ForEach(driveType => driveTypes.Add(driveType));
                oExportAudit.ExportedFileLocations.ForEach(loc         => fileLocations.Add(loc));
                
                oExportAudit.AuditFileName = export.CreateExportAudit(oExportAudit.ExportSuccess,
                                                                      oExportAudit.StartDate,
                                                                      oExportAudit.EndDate,
                                                                      oExportAudit.AuditDirectory,
                                                                      oExportAudit.CameraName,
                                                                      oExportAudit.Dvr,
                                                                      oExportAudit.ExportDescription,
                                                                      oExportAudit.GenericFields[0],
                                                                      oExportAudit.GenericFields[1],
                                                                      oExportAudit.GenericFields[2],
                                                                      oExportAudit.GenericFields[3],
                                                                      oExportAudit.Logon,
                                                                      oExportAudit.OperatorName,
                                                                      oExportAudit.CameraNumber,
                                                                      driveTypes.ToArray(),
                                                                      fileLocations.ToArray(),
                                                                      oExportAudit.RemoteClientIp,
                                                                      oExportAudit.CaseNumber);
            }
        }
    }

    public class CRemoteExportAuditDriver : IExportAudit
    {
        /// <summary>
        /// Connection settings used by both requests: ShowSocketError is passed to
        /// IPSocket.Connect, and EncryptData is set on each request.
        /// </summary>
        public int    Port                { get; set; }
        public string Server              { get; set; }
        public bool   EncryptData         { get; set; }
        public bool   ShowSocketError     { get; set; }

        /// <summary>
        /// Returns true only when the socket reports no error, the reply's Result field is OK and
        /// its ExportAuditingRequired field converts to true; anything else reads as not required.
        /// </summary>
        public bool AuditRequired()
        {
            // Check if export auditing is enabled
            var              sock   = new IPSocket();
            ATLPARSERLib.Parser pars       = new ATLPARSERLib.Parser();
            CRequest            request    = new CRequest() { ServerCommand = eCommand.eExportAuditingRequired, EncryptData = EncryptData };

            Utils.ChunkParsData(ref pars, sock.Connect(Server, Port, request.DataEx(), false, ShowSocketError));

            if (sock.ErrorCode == 0)
            {
                if (pars != null && pars.Field("Result", "") == "OK")
                {
                    return NoneExceptionConvert.ToBooleanWithDefault(pars.Field("ExportAuditingRequired", ""));
                }
            }

            return false;
        }

        /// <summary>
        /// Sends every audit field as a named text parameter in one eRemoteExportAudit request,
        /// with ExportSuccess and CameraNumber turned into text. Unlike the local driver it has no
        /// empty-list check, so a request goes out even when no file locations are listed.
        /// GenericFields must again hold four entries.
        /// </summary>
        public void RunAudit(CExportAudit oExportAudit)
        {
            var              sock   = new IPSocket();
            ATLPARSERLib.Parser pars       = new ATLPARSERLib.Parser();
            CRequest            request    = new CRequest() { ServerCommand = eCommand.eRemoteExportAudit, EncryptData = EncryptData };

            request.AddParam("ExportSuccess", oExportAudit.ExportSuccess.ToString());
            request.AddParam("StartDate", oExportAudit.StartDate);
            request.AddParam("EndDate", oExportAudit.EndDate);
            request.AddParam("CameraName", oExportAudit.CameraName);
            request.AddParam("Dvr", oExportAudit.Dvr);
            request.AddParam("ExportDescription", oExportAudit.ExportDescription);
            request.AddParam("GenericField1", oExportAudit.GenericFields[0]);
            request.AddParam("GenericField2", oExportAudit.GenericFields[1]);
            request.AddParam("GenericField3", oExportAudit.GenericFields[2]);
            request.AddParam("GenericField4", oExportAudit.GenericFields[3]);
            request.AddParam("Logon", oExportAudit.Logon);
            request.AddParam("OperatorName", oExportAudit.OperatorName);
            request.AddParam("CameraNumber", oExportAudit.CameraNumber.ToString());
            request.AddParam("CaseNumber", oExportAudit.CaseNumber);
            
            // Add file directories
            for (int i = 0; i < oExportAudit.ExportedFileLocations.Count; i++)
            {
                // Each file location becomes a numbered pair starting at 0. For example, two
                // locations give DriveType0, FileLocation0, DriveType1 and FileLocation1. Here the
                // drive type is derived from the path rather than taken from ExportedDriveTypes.
                request.AddParam($"DriveType{i}", Utils.GetDriveType(oExportAudit.ExportedFileLocations[i]).ToString());
                request.AddParam($"FileLocation{i}", oExportAudit.ExportedFileLocations[i]);
            }

            Utils.ChunkParsData(ref pars, sock.Connect(Server, Port, request.DataEx(), false, ShowSocketError));
            
        }
    }
}
