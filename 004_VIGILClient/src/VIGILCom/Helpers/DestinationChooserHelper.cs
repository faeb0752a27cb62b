/*
 * Points a destination chooser at a registry key chosen from the destination settings. The DVR
 * export flag is checked first, then the global export flag; with neither set, the per-user key is
 * used.
 */
using TelreRex;
using Microsoft.Win32;
using VIGILClient;
using VIGILClient.ClientSettings;

namespace VIGILClient.VIGILCom.Helpers
{
    public static class DestinationChooserHelper
    {
        public static void SetupDestinationBase(CDestinationChooser chooser)
        {
            if ((bool)SettingsManager.GetSettingInstance<DestinationsSettings>().UseDVRExportDestination)
            {
                string dvrFolder = "Software\\ZENLELIX Tech\\Vigil DVR";
                chooser.Initialize(Registry.LocalMachine, dvrFolder);
            }
            else if ((bool)SettingsManager.GetSettingInstance<DestinationsSettings>().UseGlobalExportDestination)
            {
                string regFolder = "Software\\ZENLELIX Tech\\Vigil Client";
                chooser.Initialize(Registry.LocalMachine, regFolder);
            }
            else
            {
                // This is the same subkey as the global branch, but under CurrentUser, so the
                // value comes from the current Windows user's hive instead of the machine-wide
                // one.
                string clientFolder = "Software\\ZENLELIX Tech\\Vigil Client";
                chooser.Initialize(Registry.CurrentUser, clientFolder);
            }
        }
    }
}
