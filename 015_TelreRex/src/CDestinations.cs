/*
 * Reads and writes destination settings kept as numbered subkeys under a Destinations registry
 * key, turning each subkey into a CDestination. LoadDestinations and SaveDestinations each set the
 * shared static root key and paths that LoadDestination and ClearDestinationsKey then rely on, so
 * one of those two has to run first. Saving reads the current list and notes which video data
 * drive was marked current. It then wipes the key, rewrites the given list as Dest01, Dest02 and
 * so on, and re-points the current data drive. Last, it appends the deactivated drives from the
 * old list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.Log;
using Vigil.Utils;

namespace TelreRex
{
    public static class CDestinations
    {
        private const string DESTINATIONS_KEY = "Destinations";

        /// <summary>
        /// Shared state for every method here: the key under which paths resolve, the root path
        /// with a trailing backslash, and the root path plus Destinations\. Only LoadDestinations
        /// and SaveDestinations set these fields.
        /// </summary>
        private static RegistryKey m_eKeyRoot;
        private static string      m_sKeyPathRoot;
        private static string      m_sKeyPathDestinations;

        /// <summary>
        /// Deletes every subkey of the destinations path, then calls ClearRegKey on the
        /// Destinations key under the root; when the key does not exist it returns early and
        /// touches nothing.
        /// </summary>
        private static void ClearDestinationsKey()
        {
            using (RegistryKey destKey = m_eKeyRoot.OpenSubKey(m_sKeyPathDestinations))
            {
                if (destKey == null)
                {
                    return;
                }

                string[] destSubKeys = destKey.GetSubKeyNames();
                foreach (string key in destSubKeys)
                {
                    CRegistry.DeleteRegKey(m_eKeyRoot, m_sKeyPathDestinations, key);
                }
            }

            CRegistry.ClearRegKey(m_eKeyRoot, m_sKeyPathRoot, DESTINATIONS_KEY);
        }

        /// <summary>
        /// Builds one destination from a subkey name relative to the destinations path. Missing
        /// values fall back to defaults: Type and DriveType to 0, strings to empty, the audit flags
        /// to "0" and RememberSelectionState to "1". DriveType is parsed as a double and then cast,
        /// so "2" and "2.0" both give value 2.
        /// </summary>
        public static CDestination LoadDestination(string subKey)
        {
            string                keyPath  = Path.Combine(m_sKeyPathDestinations, subKey);
            DestinationType       destType = (DestinationType) NoneExceptionConvert.ToLongWithDefault(CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "Type", "0"), 0);
            string                path     = CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "Path", "");
            CDestination destination = new CDestination
                                       {
                                           KeyName          = subKey,
                                           Name             = CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "DisplayName", ""),
                                           DriveType        = (DestinationDriveType) NoneExceptionConvert.ToDoubleWithDefault(CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "DriveType", "0"), 0),
                                           IncludeAuditLog  = NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "IncludeAuditLog", "0")),
                                           IncludeExportAudit  = NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "IncludeExportAudit", "0")),
                                           Path             = path,
                                           RootPath         = CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "RootPath", ""),
                                           IncludeFilePaths = CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "IncludeFilePaths", ""),
                                           DestType         = destType
                                       };
            // The reserved counts are read only for type 0 or eDeactivatedDrive; for other types
            // they keep whatever value CDestination gives them.
            if (destination.DestType == 0 || destination.DestType == DestinationType.eDeactivatedDrive)
            {
                destination.AlarmReserved = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "AlarmReserved", "0"), 0);
                destination.PosReserved   = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "PosReserved", "0"), 0);
            }

            destination.RememberSelectionState = CRegistry.ReadRegKey(m_eKeyRoot, keyPath, "RememberSelectionState", "1").ToBooleanVerboseWithDefault<string>();

            // Ignore Recycling bin
            return Utils.IsRecycleBin(destination.Path) ? null : destination;
        }

        /// <summary>
        /// Returns the destinations under the root's Destinations key, or an empty list when that
        /// key is absent. An entry is dropped when LoadDestination returns null or its path is
        /// empty. It is also dropped when its type value is at or above eDataRecorder, unless
        /// bIncludeDeactivated is set.
        /// </summary>
        public static List<CDestination> LoadDestinations(RegistryKey eKeyRoot, string sKeyPathRoot, bool bIncludeDeactivated = false)
        {
            m_eKeyRoot             = eKeyRoot;
            m_sKeyPathRoot         = StringUtil.AddTrailingBackslash(sKeyPathRoot);
            m_sKeyPathDestinations = m_sKeyPathRoot + @"Destinations\";

            Dictionary<string, CDestination> destinationList = new Dictionary<string, CDestination>();
            using (RegistryKey destKey = m_eKeyRoot.OpenSubKey(m_sKeyPathDestinations))
            {
                if (destKey == null)
                {
                    return new List<CDestination>(); // None yet so return empty
                }
                
                string[] destSubKeys = destKey.GetSubKeyNames();
                foreach (string key in destSubKeys)
                {
                    CDestination destination = LoadDestination(key);
                    if (destination != null && ((int)destination.DestType < (int)DestinationType.eDataRecorder || bIncludeDeactivated) && !string.IsNullOrEmpty(destination.Path))
                    {
                        // Destinations are keyed by Path, so when two subkeys share a path only
                        // the first one enumerated is kept; the default string comparison is
                        // case-sensitive, so paths that differ only in case both survive.
                        if (!destinationList.ContainsKey(destination.Path))
                        {
                            destinationList[destination.Path] = destination;
                        }
                    }
                }
            }
            return destinationList.Values.ToList();
        }

        /// <summary>
        /// Replaces everything under the destinations key with colDests. The old list, including
        /// deactivated entries, has to be read before ClearDestinationsKey runs, because it
        /// supplies both the current data drive path and the deactivated drives that are written
        /// back at the end.
        /// </summary>
        public static void SaveDestinations(List<CDestination> colDests, RegistryKey eKeyRoot, string sKeyPathRoot)
        {
            string sData;
            string sMainDataPath = "";

            m_eKeyRoot             = eKeyRoot;
            m_sKeyPathRoot         = StringUtil.AddTrailingBackslash(sKeyPathRoot);
            m_sKeyPathDestinations = m_sKeyPathRoot + @"Destinations\";

            List<CDestination> colDestsOld = LoadDestinations(m_eKeyRoot, m_sKeyPathRoot, true);

            // Read the old root data path
            // I cannot rely on the root data path stored in the registry because
            // The data path could be stored on a removable drive and its ID could
            // Be different if the administrator changes the note book it is plugged
            // Each time these destinations are saved they are walked and if the paths are the 
            // same, the root data path is updated with the ID of the matching path.
            long lOldRootDataPath = NoneExceptionConvert.ToLongWithDefault(CRegistry.ReadRegKey(m_eKeyRoot, m_sKeyPathRoot, "CurrentRootDataPath", ""), 1);

            // Get Old Data Path
            long lDestNum = 1;
            // CurrentRootDataPath holds a 1-based position counted only among eVideoDataDrive
            // entries, and it defaults to 1 when missing or unparsable. Example: old list [export,
            // video A, video B] with stored value 2 gives sMainDataPath = path of B; the export
            // entry does not advance the count.
            foreach (CDestination dest in colDestsOld)
            {
                if (dest.DestType == DestinationType.eVideoDataDrive)
                {
                    if (lOldRootDataPath == lDestNum)
                    {
                        sMainDataPath = dest.Path;
                    }
                    lDestNum++;
                }
            }

            bool bFoundNewDataPath = false;
            ClearDestinationsKey();

            // Update the current root data drive to the new ID from the list
            lDestNum = 1;
            // Finds the remembered path in the new list and stores its new position, comparing
            // case-insensitively and again counting video data drives only. Continuing the
            // example, a new list [video B, video A] writes 1.
            foreach (CDestination dest in colDests)
            {
                if (dest.DestType == DestinationType.eVideoDataDrive)
                {
                    if (String.Compare(dest.Path, sMainDataPath, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, m_sKeyPathRoot, "CurrentRootDataPath", lDestNum.ToString());
                        bFoundNewDataPath = true;
                        break;
                    }
                    lDestNum++;
                }
            }

            // When no video data drive in the new list has the remembered path, the current data
            // drive falls back to position 1.
            if (!bFoundNewDataPath)
            {
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, m_sKeyPathRoot, "CurrentRootDataPath", "1");
            }

            // Write out the new destinations.
            int destIndex = 0;
            foreach (CDestination dest in colDests)
            {
                destIndex++;
                // Subkey names are numbered from 01 with at least two digits, e.g. Dest01 to
                // Dest09 and then Dest10; from 100 on the format gives three digits.
                sData = m_sKeyPathDestinations + "Dest" + destIndex.ToString("00");
                CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "DisplayName", dest.Name);
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "DriveType", ((int) (dest.DriveType)).ToString());
                CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "IncludeFilePaths", dest.IncludeFilePaths);
                CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "Path", dest.Path);
                CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "RootPath", dest.RootPath);
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "Type", ((int) (dest.DestType)).ToString());
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "AlarmReserved", dest.AlarmReserved.ToString());
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "PosReserved", dest.PosReserved.ToString());
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "IncludeAuditLog", dest.IncludeAuditLog ? "1" : "0");
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "IncludeExportAudit", dest.IncludeExportAudit ? "1" : "0");
                CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "RememberSelectionState", dest.RememberSelectionState ? "1" : "0");

                // KeyName is set to the full relative key path here, whereas LoadDestination
                // stores only the subkey name.
                dest.KeyName = sData;
                VFSCreateNestedDirectory(dest.Path);
            }

            // Save deactivated Drives
            foreach (CDestination dest in colDestsOld)
            {
                // Deactivated drives are taken from the old list, not from colDests, and numbered
                // after the new entries. For example, three new destinations followed by one
                // deactivated drive give Dest04 for the deactivated drive.
                if ((int) dest.DestType >= (int) DestinationType.eDataRecorder)
                {
                    destIndex++;
                    sData = m_sKeyPathDestinations + "Dest" + destIndex.ToString("00");
                    CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "DisplayName", dest.Name);
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "DriveType", ((int) (dest.DriveType)).ToString());
                    CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "IncludeFilePaths", dest.IncludeFilePaths);
                    CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "Path", dest.Path);
                    CRegistry.WriteRegKey(RegistryValueKind.String, m_eKeyRoot, sData, "RootPath", dest.RootPath);
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "Type", ((int) (dest.DestType)).ToString());
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "AlarmReserved", dest.AlarmReserved.ToString());
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "PosReserved", dest.PosReserved.ToString());
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "IncludeAuditLog", dest.IncludeAuditLog ? "1" : "0");
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "IncludeExportAudit", dest.IncludeExportAudit ? "1" : "0");
                    CRegistry.WriteRegKey(RegistryValueKind.DWord, m_eKeyRoot, sData, "RememberSelectionState", dest.RememberSelectionState ? "1" : "0");
                }
            }
        }

        /// <summary>
        /// Creates the destination folder and any missing parent folders when it does not exist.
        /// Any exception is swallowed, so the registry writes already made stand and the save loop
        /// goes on.
        /// </summary>
        private static void VFSCreateNestedDirectory(string destPath)
        {
            if (!Directory.Exists(destPath))
            {
                try
                {
                    Directory.CreateDirectory(destPath);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
