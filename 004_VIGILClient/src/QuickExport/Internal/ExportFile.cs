/*
 * Holds the final path and a temporary path of one exported file, plus the extension used for
 * exported video files.
 */
namespace VIGILClient.QuickExport.Internal;
using Vigil.Core;
using Vigil.Log;
using VIGILClient.COMWrapper;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

public class ExportFile
{
    public ExportFile()
    {
    }
    public static readonly string VideoFileExtension = ".mjp";

    public string FullPathName { get; set; }
    public string TempFullPathName { get; set; }
}
