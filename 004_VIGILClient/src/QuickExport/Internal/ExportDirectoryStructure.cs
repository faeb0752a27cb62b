namespace VIGILClient.QuickExport.Internal;
using System;
using System.IO;
using Vigil.Utils.Extensions.String;


internal class ExportDirectoryStructure
{
    private const string TimeFormat = "yyMMdd_HH-mm-ss";
    /// <summary>
    /// Path separators and invalid file name characters are removed from the site name so it forms a
    /// single folder name. For example, "A/B" with a 1 March 2024 09:05:00 start gives
    /// "AB[240301_09-05-00 ...]".
    /// </summary>
    public static string GetFinalSubDirectoryName(string siteName, DateTime startTime, DateTime endTime)
    {
        siteName = siteName.Replace(Path.GetInvalidFileNameChars(), "");
        siteName = siteName.Replace("\\", "");
        siteName = siteName.Replace("/", "");
        string start_time = startTime.ToString(TimeFormat);
        string end_time = endTime.ToString(TimeFormat);
        string subDirName = string.Format("{0}[{1} {2}]", siteName, start_time, end_time);
        return subDirName;
    }
    
    public static string GetStartEndTimeRangeDirectoryName(DateTime startTime, DateTime endTime)
    {
        string start_time = startTime.ToString(TimeFormat);
        string end_time = endTime.ToString(TimeFormat);
        string subDirName = string.Format("[{0} {1}]", start_time, end_time);
        return subDirName;
    }
}
