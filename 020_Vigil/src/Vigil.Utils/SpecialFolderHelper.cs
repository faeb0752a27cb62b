using System;
using System.IO;

namespace Vigil.Utils
{
    /// <summary>The per-user folders the client reads and writes its files in.</summary>
    public static class SpecialFolderHelper
    {
        /// <summary>The user's local (non-roaming) application data folder.</summary>
        public static string GetLocalAppDataRootPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
        }

        /// <summary>
        /// The program's folder below the local application data folder, e.g. "ZENLELIX Tech\Vigil
        /// Client". It is created when missing and the path ends with a directory separator.
        /// </summary>
        public static string GetProgramLocalAppDataPath(string relativePath)
        {
            return Settings.VigilClientDataPath.EnsureFolder(Path.Combine(GetLocalAppDataRootPath(), relativePath ?? ""));
        }

        /// <summary>The user's documents folder.</summary>
        public static string GetUserDocumentPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create);
        }
    }
}
