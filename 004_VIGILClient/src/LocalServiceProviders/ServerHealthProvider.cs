/*
 * Tracks the health of DVR servers through one ServerHealthUpdater created with the provider. Run
 * starts it and Destroy stops it. In between, servers are added and removed by GUID.
 */
using VIGILClient.ServerHealth;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders;

internal class ServerHealthProvider : ILocalServiceProvider
{
    private readonly LocalServiceStartOption startOption;
    public LocalServiceStartOption StartOption => startOption;

    private readonly ServerHealthUpdater healthUpdater = new ServerHealthUpdater();

    public ServerHealthProvider(LocalServiceStartOption startOption = LocalServiceStartOption.StartAfterMainUiDisplayed)
    {
        this.startOption = startOption;
    }

    public void Destroy()
    {
        healthUpdater.Stop();
    }

    public void Run()
    {
        healthUpdater.Start();
    }

    public void AddServer(CServer server)
    {
        // Only servers whose Type converts to 0 are tracked. Others are ignored.
        if (((int)server.Type) != 0) return;

        // The server is registered with its remote address and data port.
        healthUpdater.AddServer(
            server.GUID,
            server.RemoteServer,
            server.GetIPPort(VIGILClient.VIGILCom.Common.CClientServer.EnumIPPortIndex.eDataPort));
    }

    public void RemoveServer(CServer server)
    {
        healthUpdater.RemoveServer(server.GUID);
    }

    /// <summary>
    /// Returns the <see cref="ServerHealthInfo"/> snapshot for the given
    /// server, or null.
    /// </summary>
    public ServerHealthInfo? GetHealthInfo(CServer server)
    {
        if (server == null) return null;
        return healthUpdater.GetHealthInfo(server.GUID);
    }
}
