/*
 * Owns the client's CServers collection, building it on Run with the client's relative data path
 * and dropping it on Destroy. Destroy saves the settings first only when SaveOnTerminate is set.
 */
using Vigil.Settings;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders
{
    public class DVRServersProvider : ILocalServiceProvider
    {
        public DVRServersProvider(LocalServiceStartOption startupOption)
        {
            StartOption = startupOption;
        }

        public CServers DVRServers { get; private set; }

        public void Run()
        {
            // A repeated Run releases any earlier instance through Destroy first.
            Destroy();
            DVRServers = new CServers() { AppDataPath = VigilClientDataPath.VigilClientRelativeDataPath };
        }

        public void Destroy()
        {
            if (DVRServers != null && DVRServers.SaveOnTerminate)
            {
                DVRServers.SaveSettings();
            }

            DVRServers = null;
        }

        public LocalServiceStartOption StartOption { get; private set; }
    }
}
