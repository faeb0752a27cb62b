/*
 * Builds the full path of a named settings file inside the client's local application-data folder.
 */
using System.IO;
using Vigil.Settings;

namespace VIGILClient.ClientSettings
{
    static class ConfigFiles
    {
        public static string GetIniFileName(string sIniFile)
        {
            return Path.Combine(VigilClientDataPath.VigilClientLocalAppDataPath, sIniFile);
        }
    }
}
