namespace TelreRex
{
    /// <summary>
    /// One export or data destination: where it is, what kind it is, and, once chosen for an
    /// export, the file names written there.
    /// </summary>
    public class CDestination
    {
        /// <summary>
        /// The registry subkey the destination was loaded from or saved to.
        /// </summary>
        public string KeyName { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        public string RootPath { get; set; }
        public DestinationType DestType { get; set; }
        public DestinationDriveType DriveType { get; set; }
        /// <summary>
        /// Files copied along with each export, separated by ';'.
        /// </summary>
        public string IncludeFilePaths { get; set; }
        public bool IncludeAuditLog { get; set; }
        public bool IncludeExportAudit { get; set; }
        public int AlarmReserved { get; set; }
        public int PosReserved { get; set; }
        public bool RememberSelectionState { get; set; } = true;

        /// <summary>
        /// The path before a file-name subfolder was added to it for this export.
        /// </summary>
        public string UnalteredPath { get; set; }
        public string FileName { get; set; }
        public string UnalteredFileName { get; set; }
        /// <summary>
        /// The file actually written; for CD/DVD a temporary file that is burned afterwards.
        /// </summary>
        public string TempFilename { get; set; }
        public bool IsFolder { get; set; }
        public bool EmbeddedData { get; set; }

        public CDestination Clone()
        {
            return (CDestination)MemberwiseClone();
        }
    }
}
