using VIGILClient.ClientSettings;

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module initializer attribute, which net48 doesn't declare.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Program.Tests
{
    internal static class ModuleSetup
    {
        /// <summary>
        /// The client's local services, which several client classes start when first used, run a
        /// live-speed timer that reads the CPU load from Windows' performance counters (Pdh.dll);
        /// under Mono its ticks would throw into whatever dialog a later test shows. The tests
        /// turn that setting off before any service starts.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void TurnOffLiveSpeedAdjusting()
        {
            SettingsManager.GetSettingInstance<LiveVideoSettings>().AutoAdjustSpeed.Apply(false);
        }
    }
}
