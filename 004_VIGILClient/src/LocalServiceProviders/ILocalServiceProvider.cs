/*
 * Local service contract: Run, Destroy, and a StartOption choosing start before or after the main
 * UI, or manual start.
 */
namespace VIGILClient.LocalServiceProviders
{
    public enum LocalServiceStartOption
    {
        StartBeforeMainUiDisplayed,

        StartAfterMainUiDisplayed,

        StartManually
    }


    public interface ILocalServiceProvider
    {
        void Run();
        void Destroy();
        LocalServiceStartOption StartOption { get; }
    }
}
