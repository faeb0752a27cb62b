/*
 * Keeps POS search history text per DVR, in one INI-style file per GUID inside the client's local
 * app-data folder. Saving non-blank text writes it under a single section and key, and saving
 * blank text deletes the file. A cleanup pass removes files whose entry is empty, and file errors
 * during deletion are ignored.
 */
using System;
using System.IO;
using Vigil.Settings;
using Vigil.Utils;

namespace VIGILClient.POS
{
    internal sealed class PosSearchHistory
    {
        private const string PosSearchHistoryFileHeader = "POSSearchHistory-";
        private const string SectionName = "Items";
        private const string KeyName = "ItemList";
        private const string HistoryFileExtention = ".dat";

        /// <summary>
        /// Goes through every "POSSearchHistory-*.dat" file. Any exception, including one from
        /// listing the folder, ends the pass silently, so later files may be left in place.
        /// </summary>
        public static void DeleteEmptyServerHistories()
        {
            try
            {
                foreach (string srcDekoringFile in Directory.GetFiles(VigilClientDataPath.VigilClientLocalAppDataPath, PosSearchHistoryFileHeader + "*" + HistoryFileExtention))
                {
                    if (string.IsNullOrEmpty(IniFileAccessor.GetIniString(srcDekoringFile, SectionName, KeyName, null)))
                    {
                        DeleteFileWithoutException(srcDekoringFile);
                    }
                }
            }
            catch (Exception)
            {
                ;
            }
        }

        public static void SaveSearchHistory(string sDvrGuid, string saveContents)
        {
            string srvPosSearchHistoryFileFullPath = GetSrvPosSearchHistoryFileFullPath(sDvrGuid);

            // Null, empty or whitespace-only text deletes the file rather than storing a blank
            // entry, in line with DeleteEmptyServerHistories.
            if (!string.IsNullOrEmpty(saveContents) && !string.IsNullOrWhiteSpace(saveContents))
            {
                IniFileAccessor.SetIniString(srvPosSearchHistoryFileFullPath, SectionName, KeyName, saveContents);
            }
            else
            {
                DeleteFileWithoutException(srvPosSearchHistoryFileFullPath);
            }
        }

        public static string GetSearchHistory(string sDvrGuid, string defaultIfNotFound)
        {
            return IniFileAccessor.GetIniString(GetSrvPosSearchHistoryFileFullPath(sDvrGuid), SectionName, KeyName, defaultIfNotFound);
        }

        /// <summary>
        /// For example, GUID "abc" maps to "POSSearchHistory-abc.dat" in that folder; the GUID is
        /// used as given.
        /// </summary>
        private static string GetSrvPosSearchHistoryFileFullPath(string sDvrGuid)
        {
            return Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, PosSearchHistoryFileHeader + sDvrGuid + HistoryFileExtention);
        }

        /// <summary>
        /// Missing files are skipped and any delete error is ignored.
        /// </summary>
        private static void DeleteFileWithoutException(string fileFullPath)
        {
            try
            {
                if (File.Exists(fileFullPath))
                {
                    File.Delete(fileFullPath);
                }
            }
            catch (Exception)
            {
                ;
            }
        }
    }
}
