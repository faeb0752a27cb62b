using System;
using System.IO;
using Vigil.Utils;

namespace Vigil.Settings
{
    /// <summary>
    /// Where the client keeps its data: the product folder below the user's local application data
    /// (settings files, caches, logs) and below the machine's common application data (shared
    /// alarm data). The full paths end with a directory separator, so callers may append a file
    /// name directly.
    /// </summary>
    public static class VigilClientDataPath
    {
        /// <summary>The product folder relative to an application data root.</summary>
        public static readonly string VigilClientRelativeDataPath = Path.Combine("ZENLELIX Tech", "Vigil Client");

        public static string VigilClientLocalAppDataPath => SpecialFolderHelper.GetProgramLocalAppDataPath(VigilClientRelativeDataPath);

        public static string VigilClientCommonAppDataPath =>
            EnsureFolder(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), VigilClientRelativeDataPath));

        internal static string EnsureFolder(string folder)
        {
            Directory.CreateDirectory(folder);
            return folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
        }
    }
}
