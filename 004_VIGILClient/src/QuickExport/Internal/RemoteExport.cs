/*
 * Asks a DVR to export camera media to a destination on the server itself. ExecuteExport builds
 * one export request with fixed session and format parameters and optional audit fields. It then
 * adds one tab-separated entry per item for cameras, audio, times and file names. It can also add
 * POS data, which is produced locally and sent inline as Base64. The request is sent once at the
 * end, and no reply is handled here.
 */
namespace VIGILClient.QuickExport.Internal;
using System;
using System.Collections.Generic;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.Common;
using System.IO;
using ATLREQUESTLib;
using Microsoft.Win32;
using VIGILClient.Export;

internal class RemoteExport
{
    public static void ExecuteExport(CServer server, string remoteDestinationName, string remotePath, List<ExportItem> exportItems, bool posIsEmbeeded, ExportAudit exportAudit)
    {
        // Reads exportItems[0], so an empty list throws here; the site folder name comes from the
        // server name and the first item's time span, and every file goes under it.
        string subDirName = ExportDirectoryStructure.GetFinalSubDirectoryName(server.ServerName, exportItems[0].StartTime, exportItems[0].EndTime);
        remotePath = Path.Combine(remotePath, subDirName);

        CRequest request = new CRequest();
        request.ServerCommand = eCommand.eExportCommand;
        request.AddParam("Operation", "ServerLocalExport");
        request.AddParam("Username", server.LoggedOnUser.UserName);
        request.AddParam("LoginSessionID", server.LoginSessionID);
        request.AddParam("Device", "CLIENT");
        request.AddParam("ExportType", ((int)ATLCANNEDFEEDCLIENTLib.eExportType.eEXPORT_MJP).ToString()); // send type always MJP 
        request.AddParam("Destination", remoteDestinationName);

        //Audit params
        if (exportAudit.AuditRequired)
        {
            request.AddParam("ExportAuditLogon", exportAudit.Logon);
            request.AddParam("ExportAuditOperatorName", exportAudit.OperatorName);
            request.AddParam("ExportAuditDescription", exportAudit.Description);
            request.AddParam("ExportAuditGenericField1", exportAudit.GenericField1);
            request.AddParam("ExportAuditGenericField2", exportAudit.GenericField2);
            request.AddParam("ExportAuditGenericField3", exportAudit.GenericField3);
            request.AddParam("ExportAuditGenericField4", exportAudit.GenericField4);
            request.AddParam("ExportAuditCaseNumber", exportAudit.CaseNumber);
        }

        string cameraEncoded = string.Empty;
        string audioEncoded = string.Empty;
        string startTimeEncoded = string.Empty;
        string endTimeEncoded = string.Empty;
        string fileNameEncoded = string.Empty;
        string posDataEncoded = string.Empty;
        string posDataEmbeddedEncoded = string.Empty;
        // Each entry is keyed by camera number plus one and ends with a tab. For example, camera 0
        // with audio channel 2 adds "1\t" to the camera string and "1:2\t" to the audio string.
        // Items for the same camera produce repeated keys.
        foreach (var item in exportItems)
        {
            cameraEncoded = cameraEncoded + (item.CameraNumber + 1) + "\t";
            audioEncoded = audioEncoded + (item.CameraNumber + 1) + ":" + item.AudioChannelNumber + "\t";
            startTimeEncoded = startTimeEncoded + (item.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(item.StartTime, true) + "\t";
            endTimeEncoded = endTimeEncoded + (item.CameraNumber + 1) + ":" + CGlobals.FormatDateTime(item.EndTime, true) + "\t";
            // Each file is named CameraName plus .mjp, inside the site folder under the remote
            // path.
            fileNameEncoded = fileNameEncoded + (item.CameraNumber + 1) + ":" + Path.Combine(remotePath, item.CameraName + ".mjp") + "\t";

            if (item.IncludePosData)
            {
                var exportCannedFeed = CreateExportCannedFeed(item);
                if (exportCannedFeed.HasPosData)
                {
                    // POS data is written to a local temp file and read back. Items whose feed has
                    // no POS data, or whose file is empty, add nothing to either POS parameter.
                    using (var util = new CDataUtils())
                    {
                        util.Initialize(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client");
                        util.DataSource = exportCannedFeed.PosDataSource;
                        util.IsEmbedded = posIsEmbeeded;
                        // Register -1 selects no single register and maps to the "All" filter.
                        util.RegisterFilter = item.POSRegister == -1 ? "All" : item.POSRegister.ToString();                                                
                        util.GenerateDataExportFileAll("", false, DataExportType.POS);
                        // write the POSData parameter to the request
                        if (!string.IsNullOrEmpty(util.TempFileName))
                        {
                            var posData = File.ReadAllBytes(util.TempFileName);
                            if (posData != null && posData.Length > 0)
                            {
                                posDataEncoded = posDataEncoded + (item.CameraNumber + 1) + ":" + Convert.ToBase64String(posData) + "\t";
                                posDataEmbeddedEncoded = posDataEmbeddedEncoded + (item.CameraNumber + 1) + ":" + util.IsEmbedded + "\t";
                            }
                        }
                    }
                }
            }
        }


        // [..^1] drops the trailing tab; these strings are non-empty because at least one item was
        // processed.
        request.AddParam("CameraNumber", cameraEncoded[..^1]);
        request.AddParam("AudioChannel", audioEncoded[..^1]);
        request.AddParam("StartTime", startTimeEncoded[..^1]);
        request.AddParam("EndTime", endTimeEncoded[..^1]);
        request.AddParam("FileName", fileNameEncoded[..^1]);
        // Send pos data as extra text, not a separate file.
        if (!string.IsNullOrEmpty(posDataEncoded))
            request.AddParam("POSData", posDataEncoded[..^1]);
        if (!string.IsNullOrEmpty(posDataEmbeddedEncoded))
            request.AddParam("POSDataEmbedded", posDataEmbeddedEncoded[..^1]);

        server.SendRequest(request, false, 0, true);
    }

    /// <summary>
    /// The canned feed is built only for its POS data source and HasPosData flag. The camera name
    /// is looked up from the item's DVR, and the times use the same formatting as the request.
    /// </summary>
    private static ExportCannnedFeed CreateExportCannedFeed(ExportItem exportItem)
    {
        return new ExportCannnedFeed(new CSearchParameters()
        {
            Server = exportItem.Dvr,
            CameraNumber = exportItem.CameraNumber,
            CameraName = exportItem.Dvr.GetCameraName(exportItem.CameraNumber),
            RequestedStartTime = CGlobals.FormatDateTime(exportItem.StartTime, true),
            RequestedEndTime = CGlobals.FormatDateTime(exportItem.EndTime, true),
        }, exportItem.IncludePosData, exportItem.POSRegister);
    }

}
