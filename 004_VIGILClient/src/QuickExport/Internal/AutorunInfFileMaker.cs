using System.IO;

namespace VIGILClient.QuickExport.Internal
{
    /// <summary>
    /// Writes the autorun.inf that goes on the root of an exported disc, so the disc opens the DV
    /// Player copied into the export's folder.
    /// </summary>
    internal class AutorunInfFileMaker
    {
        public const string DiscAutoRunInfFileName = "autorun.inf";

        /// <summary>
        /// Writes the file into workDirectory and returns its path; its name there is its own, as
        /// the DV Player's autorun files are staged in the same folder. exportDirectory is the
        /// export's folder as it will be on the disc (such as "E:\Site[...]").
        /// </summary>
        public string MakeAutorunInfFile(string workDirectory, string exportDirectory)
        {
            string folderOnDisc = exportDirectory.Substring(Path.GetPathRoot(exportDirectory).Length);
            string player = Path.Combine(folderOnDisc, Path.GetFileName(DvPlayerInstallationInfo.DvPlayerPath));

            string fileName = Path.Combine(workDirectory, "DiscRoot_" + DiscAutoRunInfFileName);
            File.WriteAllText(fileName, "[autorun]\r\nopen=\"" + player + "\"\r\n");
            return fileName;
        }
    }
}
