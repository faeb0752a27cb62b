// Stand-in for the COM library ATLEXPORTAUDITLib, which the first commit uses and does not hold.
// ExportAudit writes one plain text audit file per export, a "name: value" line for each
// detail, and returns its path. Only the member that 015 calls is here.
using System;
using System.IO;
using System.Text;

namespace ATLEXPORTAUDITLib
{
    public class ExportAudit
    {
        public string CreateExportAudit(bool bExportSuccess, string sStartDate, string sEndDate, string sAuditDirectory,
            string sCameraName, string sDvr, string sExportDescription, string sGenericField1, string sGenericField2,
            string sGenericField3, string sGenericField4, string sLogon, string sOperatorName, int nCameraNumber,
            int[] aDriveTypes, string[] aFileLocations, string sRemoteClientIp, string sCaseNumber)
        {
            var text = new StringBuilder();
            text.AppendLine("ExportSuccess: " + bExportSuccess);
            text.AppendLine("StartDate: " + sStartDate);
            text.AppendLine("EndDate: " + sEndDate);
            text.AppendLine("CameraName: " + sCameraName);
            text.AppendLine("CameraNumber: " + nCameraNumber);
            text.AppendLine("Dvr: " + sDvr);
            text.AppendLine("ExportDescription: " + sExportDescription);
            text.AppendLine("CaseNumber: " + sCaseNumber);
            text.AppendLine("Logon: " + sLogon);
            text.AppendLine("OperatorName: " + sOperatorName);
            text.AppendLine("RemoteClientIp: " + sRemoteClientIp);
            text.AppendLine("GenericField1: " + sGenericField1);
            text.AppendLine("GenericField2: " + sGenericField2);
            text.AppendLine("GenericField3: " + sGenericField3);
            text.AppendLine("GenericField4: " + sGenericField4);
            for (int i = 0; i < aFileLocations.Length; i++)
            {
                text.AppendLine("FileLocation: " + aFileLocations[i] + (i < aDriveTypes.Length ? " (drive type " + aDriveTypes[i] + ")" : ""));
            }

            Directory.CreateDirectory(sAuditDirectory);
            string sFile = Path.Combine(sAuditDirectory, "ExportAudit_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".txt");
            File.WriteAllText(sFile, text.ToString());
            return sFile;
        }
    }
}
