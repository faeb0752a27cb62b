/*
 * Loads and saves the list of export destination folders, which is stored as XML in a current-user
 * registry value, and keeps the parsed list in a static cache. GetDestinations turns each child of
 * the root <Paths> element into a CDestination and skips CD-ROM drives. SaveDestinations writes
 * the non-cloud paths back and clears the cache, so the next read parses the registry again.
 * DestinationsAvailable reports whether that list has any entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TelreRex;
using Microsoft.Win32;
using Vigil.Core;

namespace VIGILClient.Export
{
    public class InstantExportHelper
    {
        /// <summary>
        /// Shared by all callers. Null means not yet loaded, and only SaveDestinations resets it.
        /// </summary>
        private static List<CDestination> cachedDestinations;

        public static List<CDestination> GetDestinations()
        {
            // The same list instance is returned each time, so a caller that modifies it also
            // changes the cache.
            if (cachedDestinations != null) return cachedDestinations;

            List<CDestination> destinations = new List<CDestination>();

            string pathsXml = CRegistry.ReadRegKey(Registry.CurrentUser,
                "Software\\ZENLELIX Tech\\Vigil Client", 
                "LiveSaveSnapshotPath", 
                "");
            // The value must start exactly with "<Paths>". Otherwise an empty list is cached and
            // returned.
            if (!string.IsNullOrEmpty(pathsXml) && pathsXml.StartsWith("<Paths>"))
            {
                // The text of each child element of the root becomes one destination path.
                List<string> destinationPaths = XDocument.Parse(pathsXml).Root
                    .Nodes().Cast<XElement>().Select(node => node.Value).ToList();

                CDestinationChooser dc = new CDestinationChooser();

                foreach (string destinationPath in destinationPaths)
                {
                    CDestination destination = dc.CreateCDestination();
                    destination.Path = destinationPath;
                    destination.RootPath = Path.GetPathRoot(destinationPath);
                    // If DriveInfo throws, for example on a root it cannot resolve, the error is
                    // swallowed and the destination is still added with the drive type the factory
                    // gave it.
                    try
                    {
                        DriveInfo di = new DriveInfo(destination.RootPath);
                        // CD-ROM drives are left out of the list entirely.
                        if (di.DriveType == DriveType.CDRom)
                        {
                            continue;
                        }
                        destination.DriveType = DestinationDriveType.ddtHardDrive;
                    }
                    catch { }
                    // A successful drive check always sets the hard drive type, so a cloud
                    // destination gets a temp file here only if the check above threw.
                    if (string.IsNullOrEmpty(destination.TempFilename) &&
                        destination.DriveType == DestinationDriveType.eDriveCloud)
                    {
                        destination.TempFilename = Path.GetTempFileName();
                    }

                    destinations.Add(destination);
                }
            }

            cachedDestinations = destinations;
            return destinations;
        }

        public static void SaveDestinations(List<CDestination> destinations)
        {
            // A null or empty list writes nothing to the registry, but the cache is still cleared
            // below.
            if (destinations is { Count: > 0 })
            {
                XDocument doc = new XDocument();
                doc.Add(new XElement("Paths"));
                foreach (CDestination dest in destinations)
                {
                    // Cloud destinations are never saved, so they do not come back from the
                    // registry.
                    if (dest.DriveType != DestinationDriveType.eDriveCloud)
                    {
                        doc.Root.Add(new XElement("Path", dest.Path));
                    }
                }

                CRegistry.WriteRegKey(RegistryValueKind.String,
                    Registry.CurrentUser,
                    "Software\\ZENLELIX Tech\\Vigil Client",
                    "LiveSaveSnapshotPath",
                    doc.ToString());
            }
            cachedDestinations = null;
        }

        /// <summary>
        /// Returns true if at least one destination is available
        /// </summary>
        /// <returns></returns>
        public static bool DestinationsAvailable()
        {
            var destinations = GetDestinations();

            return destinations.Count > 0;
        }
    }
}
