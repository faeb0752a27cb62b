/*
 * Describes where an export is written: a root directory plus a DestinationDriveType. It can be
 * built by copying another destination, from a CDestination's file path, from a path whose drive
 * type is looked up among the drives present, or from explicit values. Static helpers classify a
 * path or check its drive letter.
 */
using System;
using ATLCANNEDFEEDCLIENTLib;
using TelreRex;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace VIGILClient.QuickExport
{
    public class ExportDestination
    {
        /// <summary>
        /// Copies only the drive type and root directory from the source.
        /// </summary>
        public ExportDestination(ExportDestination src)
        {
            this.DriveType = src.DriveType;
            this.ExportRootDirectory = src.ExportRootDirectory;
        }

        public ExportDestination(CDestination destination)
        {
            this.DriveType = destination.DriveType;
            // Only the directory part of the destination file path is kept as the export root.
            this.ExportRootDirectory = Path.GetDirectoryName(destination.FileName);
        }

        public ExportDestination(string sPath)
        {
            this.ExportRootDirectory = sPath;
            DestinationDriveType destDriveType;
            if (TryParseDriveType(sPath, out destDriveType))
            {
                this.DriveType = destDriveType;
            }
            else
            {
                // Throws when the path is empty or its drive type can't be determined, including
                // drives of Unknown or NoRootDirectory type.
                throw new ArgumentException("invalid path");
            }
        }

        public ExportDestination(string sPath, DestinationDriveType driveType)
        {
            this.ExportRootDirectory = sPath;
            this.DriveType = driveType;
        }

        public DestinationDriveType DriveType { get; private set; }
        public string ExportRootDirectory { get; set; }

        public bool IsNetworkDirectory()
        {
            // Checks only the \\ prefix. A mapped network drive letter gives false here, although
            // TryParseDriveType classifies it as eNetwork, so CheckNonDiscDestination checks it
            // through DriveInfo.
            return !string.IsNullOrEmpty(ExportRootDirectory) && ExportRootDirectory.StartsWith(@"\\");
        }

        /// <summary>
        /// Paths starting with \\ are UNC paths. Otherwise only the first character is matched,
        /// case-insensitively, against the letters of present drives. Drive types Unknown and
        /// NoRootDirectory return false, and so does a path whose letter matches no drive.
        /// driveType then stays ddtHardDrive.
        /// </summary>
        public static bool TryParseDriveType(string path, out DestinationDriveType driveType)
        {
            driveType = DestinationDriveType.ddtHardDrive;
            if (string.IsNullOrEmpty(path))
                return false;

            if (path.StartsWith(@"\\"))
            {
                driveType = DestinationDriveType.eNetwork;
                return true;
            }

            bool found = false;
            var drives = DriveInfo.GetDrives();

            
            // Only the first character is compared, case-insensitively, with each drive name.
            // "d:\clips" matches drive "D:\", but so does a relative path such as "data" when
            // drive D exists.
            if (drives.Any(d => string.Compare(d.Name.Substring(0, 1), path.Substring(0, 1), true) == 0))
            {
                foreach (var drive in drives)
                {
                    if (string.Compare(drive.Name.Substring(0, 1), path.Substring(0, 1), true) == 0)
                    {
                        switch (drive.DriveType)
                        {
                            case System.IO.DriveType.CDRom:
                                driveType = DestinationDriveType.eCDR_DVDR;
                                found = true;
                                break;
                            case System.IO.DriveType.Fixed:
                            case System.IO.DriveType.Ram:
                                driveType = DestinationDriveType.ddtHardDrive;
                                found = true;
                                break;
                            // Mapped network drives are network folders, as UNC paths are.
                            case System.IO.DriveType.Network:
                                driveType = DestinationDriveType.eNetwork;
                                found = true;
                                break;
                            case System.IO.DriveType.Removable:
                                driveType = DestinationDriveType.ddtRemovableDrive;
                                found = true;
                                break;
                            case System.IO.DriveType.Unknown:
                                break;
                            case System.IO.DriveType.NoRootDirectory:
                                break;
                            default:
                                break;
                        }

                        // Stops at the first matching drive with a recognised type. A matching
                        // drive of another type leaves found false.
                        if (found)
                            break;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Uses the same first-character test as TryParseDriveType but ignores the drive type. A
        /// drive of Unknown type still counts as valid.
        /// </summary>
        public static bool IsValidDrive(string sDriveName)
        {
            if (string.IsNullOrEmpty(sDriveName))
                return false;

            return DriveInfo.GetDrives().Any(d => string.Compare(d.Name.Substring(0, 1), sDriveName.Substring(0, 1), true) == 0);
        }
    }
}
