/*
 * Holds the details recorded about one export: who ran it, which camera and case, the time range,
 * four free-text fields, and the locations and drive types written to. CExportAuditor fills the
 * operator fields from a dialog. Clone produces a copy whose lists and field array are separate
 * objects from the original's.
 */
using System.Collections.Generic;
using Vigil.Utils;

namespace TelreRex
{
    public class CExportAudit
    {
        public CExportAudit()
        {
            ExportedFileLocations = new List<string>();
            ExportedDriveTypes = new List<int>();
        }

        /// <summary>
        /// True once at least one drive type has been added to ExportedDriveTypes; an empty list
        /// gives false.
        /// </summary>
        public bool DriveTypesSet()
        {
            return (ExportedDriveTypes.Count > 0);
        }

        /// <summary>
        /// Looks up the type of the given drive through Utils.GetDriveType without recording it in
        /// ExportedDriveTypes.
        /// </summary>
        public int GetMediaType(string sExportDrive)
        {
            return Utils.GetDriveType(sExportDrive);
        }

        public string AuditDirectory { get; set; }
        public string AuditFileName { get; set; }
        public string CameraName { get; set; }
        public int CameraNumber { get; set; }
        public string CaseNumber { get; set; }
        public string Dvr { get; set; }
        public string EndDate { get; set; }
        public string ExportDescription { get; set; }
        public bool ExportSuccess { get; set; }
        public string Logon { get; set; }
        public string Password { get; set; }
        public bool LogonIsValid { get; set; }
        public string OperatorName { get; set; }
        public string StartDate { get; set; }
        public string RemoteClientIp { get; set; }

        /// <summary>
        /// Four slots, matching the four notes the audit dialog reads and writes by index 0 to 3.
        /// </summary>
        public string[] GenericFields { get; set; } = ["", "", "", ""];
        public List<string> ExportedFileLocations { get; set; }
        public List<int> ExportedDriveTypes { get; set; }

        /// <summary>
        /// Copies all public variables.
        /// </summary>
        /// <returns></returns>
        public CExportAudit Clone()
        {
            CExportAudit exAudit = new CExportAudit
            {
                AuditDirectory = AuditDirectory,
                AuditFileName = AuditFileName,
                CameraName = CameraName,
                CameraNumber = CameraNumber,
                CaseNumber = CaseNumber,
                Dvr = Dvr,
                StartDate = StartDate,
                EndDate = EndDate,
                Logon = Logon,
                LogonIsValid = LogonIsValid,
                OperatorName = OperatorName,
                ExportDescription = ExportDescription,
                ExportSuccess = ExportSuccess,
            };
            // Items are added one by one into the clone's own lists, so later changes to either
            // object's lists don't reach the other.
            ExportedDriveTypes.ForEach((int t) => exAudit.ExportedDriveTypes.Add(t));
            ExportedFileLocations.ForEach((string l) => exAudit.ExportedFileLocations.Add(l));

            for (int i = 0; i < GenericFields.Length; i++)
            {
                exAudit.GenericFields[i] = GenericFields[i];
            }
            return exAudit;
        }

        public void AddToExportedFileLocations(string exportInfoFile)
        {
            ExportedFileLocations.Add(exportInfoFile);
        }

        /// <summary>
        /// Out-of-range indexes give an empty string instead of throwing; with the default four
        /// fields, v = 4 or v = -1 returns "".
        /// </summary>
        public string get_GenericField(int v)
        {
            if (v >= 0 && v < GenericFields.Length)
            {
                return GenericFields[v];
            }
            else return string.Empty;
        }
    }
}
