/*
 * Picks where a quick export goes and remembers the last choice. The default is the first CD-ROM
 * type drive that CCD_DVDBurner reports as a recorder; otherwise it is a QuickExport folder under
 * My Documents, created if needed; otherwise null. The last destination's root directory is stored
 * as a string under a current-user registry key and read back into a new ExportDestination.
 */
using System;
using Microsoft.Win32;
using System.IO;
using TelreRex;
using System.Linq;
using Vigil.Core;

namespace VIGILClient.QuickExport
{
    /// <summary>
    /// Responsible for maintaining the approved export destinations on this pc
    /// </summary>
    internal static class DestinationConfig
    {
        /// <summary>
        /// Registry value name shared by the read and the write below, so both always address the
        /// same value.
        /// </summary>
        private static readonly string LastExportDestination = "QuickExportDestination";

        public static ExportDestination GetDefaultExportDestination()
        {
            // Stays null if no recorder is found and the folder step fails, and callers then
            // receive null.
            ExportDestination defaultDestination = null;

            var drives = EnumerateAllDiscDrives();

            // CD-Drives are the first thing we look for
            try
            {
                // An exception from creating CCD_DVDBurner or probing any drive is caught, leaving
                // the result null so the folder fallback runs.
                var dvdBurner = new CCD_DVDBurner();
                foreach (var d in drives)
                {
                    if (!dvdBurner.IsDriveARecorder(d.Name)) continue;

                    defaultDestination = new ExportDestination(d.Name, DestinationDriveType.eCDR_DVDR);
                    // The first recorder in drive enumeration order wins.
                    break;
                }
            }
            catch (Exception e) { }

            // Next we look for our quick export folder
            if (defaultDestination == null)
            {
                var qePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "QuickExport");
                try
                {
                    // CreateDirectory does nothing if the folder already exists, so repeated calls
                    // reuse the same folder.
                    Directory.CreateDirectory(qePath);
                    defaultDestination = new ExportDestination(qePath, DestinationDriveType.ddtHardDrive);
                }
                catch (Exception e) { }
            }

            return defaultDestination;
        }

        public static ExportDestination GetLastExportDestination()
        {
            ExportDestination dest = null;
            // A missing value comes back as the empty default, which the check below treats as no
            // stored destination.
            String destinationPath = CRegistry.ReadRegKey(Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", LastExportDestination, "");

            if (!string.IsNullOrEmpty(destinationPath))
            {
                try
                {
                    // If the constructor throws for the stored path, null is returned instead of
                    // the exception.
                    dest = new ExportDestination(destinationPath);
                }
                catch (Exception e) { dest = null; }
            }

            return dest;
        }

        public static void SaveLastExportDestination(ExportDestination destination)
        {
            // Only ExportRootDirectory is stored, not the drive type, so reading it back uses the
            // one-argument constructor. The destination must be non-null.
            CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.String, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", LastExportDestination, destination.ExportRootDirectory);
        }

        /// <summary>
        /// Get all the drives on the system that are CD-ROM.  Hence DVD drives too probably.
        /// </summary>
        private static DriveInfo[] EnumerateAllDiscDrives()
        {
            // Returns an empty array when there is no optical drive, so the recorder loop simply
            // does nothing.
            return DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.CDRom).ToArray();
        }
    }
}
