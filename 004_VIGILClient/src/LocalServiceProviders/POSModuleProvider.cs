/*
 * Owns a live POS manager and a search POS manager that exist only between Run and Destroy. Run
 * calls Destroy first, so running again disposes the old managers before new ones are built.
 */
using VIGILClient.POS;

namespace VIGILClient.LocalServiceProviders;

internal class POSModuleProvider : ILocalServiceProvider
{
    public LocalServiceStartOption StartOption { get; private set; }
    public ServersPOSLiveManager? POSLiveEngine { get; private set; }
    public ServersPOSSearchManager? POSSearchEngine { get; private set; }

    public POSModuleProvider(LocalServiceStartOption startupOption)
    {
        StartOption = startupOption;
    }

    public void Run()
    {
        Destroy();
        POSLiveEngine = new ServersPOSLiveManager();
        POSSearchEngine = new ServersPOSSearchManager();
    }

    /// <summary>
    /// Each manager is disposed and cleared on its own, so a repeated Destroy does nothing.
    /// </summary>
    public void Destroy()
    {
        if (POSLiveEngine != null)
        {
            POSLiveEngine.Dispose();
            POSLiveEngine = null;
        }
        if (POSSearchEngine != null) 
        {
            POSSearchEngine.Dispose();
            POSSearchEngine = null;
        }
    }
}
