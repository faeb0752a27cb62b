/*
 * A static registry builds one instance of each local service provider and pairs each with a
 * callback that clears the matching public property. It runs the providers in phases and tears
 * them all down together. The static constructor fills the dictionary, and the entry point calls
 * StartBeforeMainUiCreatedServices before the main UI is created and
 * StartAfterMainUiCreatedServices after. Providers marked StartManually are never run here, and
 * ServerReauthenticatorProvider gets no start option argument, so its own default decides whether
 * a phase runs it. ShutdownAllServices destroys every provider, nulls its property and empties the
 * dictionary, so later start calls find nothing to run.
 */
using System;
using System.Collections.Generic;
using VIGILClient.LocalServiceProviders;
using VIGILClient.MainUI;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient
{
    internal static class LocalServices
    {
        /// <summary>
        /// Keys are the provider objects and values are callbacks that null the matching property.
        /// Lookups use the providers' own equality, and Dictionary does not promise to enumerate in
        /// the order of registration.
        /// </summary>
        private static readonly Dictionary<ILocalServiceProvider, Action> _services = new Dictionary<ILocalServiceProvider, Action>();

        /// <summary>
        /// The runtime runs this once, before the first access to any member. Reading any single
        /// property therefore constructs every provider, though none is run yet. If a provider
        /// constructor throws, the type initialization fails and the whole class is unusable for
        /// the rest of the process.
        /// </summary>
        static LocalServices()
        {
            ConfigLocalServices();
        }

        /// <summary>
        /// Each call stores the provider in its property and registers a lambda that sets that same
        /// property back to null. This is how ShutdownAllServices can clear all the properties
        /// without naming them. A new provider needs both a line here and a property below.
        /// </summary>
        private static void ConfigLocalServices()
        {
            MonitorLogger = AddLocalService(new MonitorLoggerProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { MonitorLogger = null; });
            LiveProvider = AddLocalService(new LiveProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { LiveProvider = null; });
            ServersUi = AddLocalService(new ServersUIProvider(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { ServersUi = null; });
            DvrSrvsProvider = AddLocalService(new DVRServersProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { DvrSrvsProvider = null; });
            ZoomProvider = AddLocalService(new ZoomUIProvider(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { ZoomProvider = null; });
            AudioTalkService = AddLocalService(new AudioTalkService(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { AudioTalkService = null; });
            SearchUi = AddLocalService(new SearchUIService(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { SearchUi = null; });
            PosModule = AddLocalService(new POSModuleProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { PosModule = null; });
            AlarmsModule = AddLocalService(new AlarmsModuleProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { AlarmsModule = null; });
            VirtualSwitchModule = AddLocalService(new VirtualSwitchProvider(LocalServiceStartOption.StartManually), () => { VirtualSwitchModule = null; });
            FormCounterDis = AddLocalService(new CounterFourceUIProvider(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { FormCounterDis = null; });
            LiveStreamStatistics = AddLocalService(new LiveStreamStatisticsTrigger(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { LiveStreamStatistics = null; });
            AuditLogView = AddLocalService(new AuditLogViewerProvider(LocalServiceStartOption.StartManually), () => { AuditLogView = null; });
            CpuUsagedProvider = AddLocalService(new CPUTotalUsageProvider(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { CpuUsagedProvider = null; });
            SiteMap = AddLocalService(new SiteMapProvider(LocalServiceStartOption.StartManually), () => { SiteMap = null; });
            VCM = AddLocalService(new VCMServerProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { VCM = null; });
            LiveSpeedAdjuster = AddLocalService(new LiveSpeedAdjusterProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { LiveSpeedAdjuster = null; });
            VPOSExceptions = AddLocalService(new VPOSExceptionsProvider(LocalServiceStartOption.StartManually), () => { VPOSExceptions = null; });
            VPOSReport = AddLocalService(new VPOSReportProvider(LocalServiceStartOption.StartManually), () => { VPOSReport = null; });
            SearchMonitorUI = AddLocalService(new SearchMonitorHistoryUI(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { SearchMonitorUI = null; });
            VPOSAlarms = AddLocalService(new VPOSAlarmsProvider(LocalServiceStartOption.StartManually), () => { VPOSAlarms = null; });
            DummyBox = AddLocalService(new DummyBoxProvider(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { DummyBox = null; });
            TaggedFootage = AddLocalService(new TaggedFootageProvider(LocalServiceStartOption.StartManually), () => { TaggedFootage = null; });
            UserUsageReports = AddLocalService(new UserUsageReportsProvider(LocalServiceStartOption.StartManually), () => { UserUsageReports = null; });
            UserSummary = AddLocalService(new UserSummaryProvider(LocalServiceStartOption.StartManually), () => { UserSummary = null; });
            PlaybackTimeline = AddLocalService(new PlaybackTimelineProvider(LocalServiceStartOption.StartManually), () => { PlaybackTimeline = null; });
            FootageRange = AddLocalService(new FootageRangeProvider(LocalServiceStartOption.StartManually), () => { FootageRange = null; });
            ChannelDiagnostics = AddLocalService(new ChannelHealthyProvider(LocalServiceStartOption.StartManually), () => { ChannelDiagnostics = null; });
            BusyAnimation = AddLocalService(new BusyAnimationProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { BusyAnimation = null; });
            StitchedPlaybacks = AddLocalService(new StitchedPlaybacksProivder(LocalServiceStartOption.StartManually), () => { StitchedPlaybacks = null; });
            RelayUpdater = AddLocalService(new RelayUpdateProvider(LocalServiceStartOption.StartBeforeMainUiDisplayed), () => { RelayUpdater = null; });
            Garbenia = AddLocalService(new GarbeniaProvider(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { Garbenia = null; });
            ServerHealth = AddLocalService(new ServerHealthProvider(LocalServiceStartOption.StartAfterMainUiDisplayed), () => { ServerHealth = null; });
            // Unlike every other provider here, this one is constructed without a
            // LocalServiceStartOption argument.
            ServerReauthenticator = AddLocalService(new ServerReauthenticatorProvider(), () => { ServerReauthenticator = null; });
        }

        /// <summary>
        /// A private method that add local service
        /// </summary>
        /// <typeparam name="T">Generic parameter</typeparam>
        /// <param name="localService">local service</param>
        /// <param name="releasePropetyAction">A function to restore property to null</param>
        /// <returns>a new service instance</returns>
        private static T AddLocalService<T>(T localService, Action releasePropetyAction) where T : ILocalServiceProvider
        {
            // The indexer is used instead of Add, so registering the same key twice replaces the
            // callback instead of throwing. The key then keeps a single entry.
            _services[localService] = releasePropetyAction;
            return localService;
        }

        /// <summary>
        /// Starts all local services which with start option StartBeforeMainUiDisplayed
        /// </summary>
        /// <remarks>
        /// This method is called by VIGIL client main entry before Main UI created to initialize and run all the services which should run before Main UI created.
        /// </remarks>
        public static void StartBeforeMainUiCreatedServices()
        {
            // Only providers whose StartOption equals StartBeforeMainUiDisplayed are run. Nothing
            // records that this phase already ran, so a second call runs each matching provider
            // again.
            foreach (KeyValuePair<ILocalServiceProvider, Action> netMessageTransceiver in _services)
            {
                // A provider whose Run throws stops the loop, and providers later in the
                // enumeration are not started.
                if (netMessageTransceiver.Key.StartOption == LocalServiceStartOption.StartBeforeMainUiDisplayed)
                {
                    netMessageTransceiver.Key.Run();
                }
            }
        }

        /// <summary>
        /// Starts all local services which with start option StartAfterMainUiDisplayed  
        /// </summary>
        /// <remarks>
        /// This method is called by VIGIL client main entry after Main UI created to initialize and run all the services which should run after Main UI created.
        /// </remarks>
        public static void StartAfterMainUiCreatedServices()
        {
            // This is the same pattern as the earlier phase, filtered on
            // StartAfterMainUiDisplayed. It must come after the main UI exists, because that is
            // the phase these providers were tagged for.
            foreach (KeyValuePair<ILocalServiceProvider, Action> netMessageTransceiver in _services)
            {
                if (netMessageTransceiver.Key.StartOption == LocalServiceStartOption.StartAfterMainUiDisplayed)
                {
                    netMessageTransceiver.Key.Run();
                }
            }
        }

        /// <summary>
        /// Shutdowns all the local services.
        /// </summary>
        public static void ShutdownAllServices()
        {
            // Each provider is destroyed first, and only then is its property cleared. This means
            // the callback never nulls a property whose provider is still running.
            foreach (KeyValuePair<ILocalServiceProvider, Action> netMessageTransceiver in _services)
            {
                netMessageTransceiver.Key.Destroy();
                // The callback only assigns null to the static property and leaves the provider
                // object itself alone.
                netMessageTransceiver.Value();
            }
            // Clearing happens after the loop because changing a Dictionary during foreach throws
            // InvalidOperationException. If any Destroy or callback throws, execution never gets
            // here and the remaining entries stay registered.
            _services.Clear();
        }

        /// <summary>
        /// Every provider property has a private setter. It is assigned only in ConfigLocalServices
        /// and set back to null only by the registered callbacks, so it reads null after
        /// ShutdownAllServices.
        /// </summary>
        public static MonitorLoggerProvider MonitorLogger { get; private set; }

        public static LiveProvider LiveProvider { get; private set; }

        public static ServersUIProvider ServersUi { get; private set; }

        /// <summary>
        /// This is a shortcut to the server collection held by DvrSrvsProvider. The
        /// null-conditional means it returns null instead of throwing once shutdown has cleared the
        /// provider.
        /// </summary>
        public static CServers DvrServers
        {
            get
            {
                return DvrSrvsProvider?.DVRServers;
            }
        }

        /// <summary>
        /// This is registered for StartBeforeMainUiDisplayed, so DvrServers can be read before the
        /// main UI is created, as long as that phase has run.
        /// </summary>
        public static DVRServersProvider DvrSrvsProvider { get; private set; }

        public static ZoomUIProvider ZoomProvider { get; private set; }

        public static AudioTalkService AudioTalkService { get; private set; }

        public static SearchUIService SearchUi { get; private set; }

        public static SearchMonitorHistoryUI SearchMonitorUI { get; private set; }

        /// <summary> The vpsNetModule utilized by VPS. </summary>
        /// <value> The POS Module. </value>
        public static POSModuleProvider PosModule { get; private set; }

        public static AlarmsModuleProvider AlarmsModule { get; private set; }

        /// <summary>
        /// Registered as StartManually, so this is constructed but never run by either start
        /// method.
        /// </summary>
        public static VirtualSwitchProvider VirtualSwitchModule { get; private set; }

        public static CounterFourceUIProvider FormCounterDis { get; private set; }

        public static LiveStreamStatisticsTrigger LiveStreamStatistics { get; private set; }

        public static AuditLogViewerProvider AuditLogView { get; private set; }

        /// <summary> Gets or sets the CPU usage provider. </summary>
        /// <value> The CPU usage provider. </value>
        private static CPUTotalUsageProvider CpuUsagedProvider { get; set; }

        /// <summary>
        /// Unlike DvrServers, this getter reads the private CpuUsagedProvider with no null check.
        /// Callers must use it only while the providers are registered, meaning after static
        /// initialization and before ShutdownAllServices.
        /// </summary>
        public static CCPUUsage CpuUsageDetecor
        {
            get
            {
                return CpuUsagedProvider.CPUUsageDetector;
            }
        }

        /// <summary>
        /// This is one of the StartManually providers, whose properties are non-null from
        /// initialization but whose Run has to be called by other code.
        /// </summary>
        public static SiteMapProvider SiteMap { get; private set; }

        public static VCMServerProvider VCM { get; private set; }

        public static LiveSpeedAdjusterProvider LiveSpeedAdjuster { get; private set; }

        public static VPOSExceptionsProvider VPOSExceptions { get; private set; }
        
        public static VPOSReportProvider VPOSReport { get; private set; }

        /// <summary> Gets or sets the Alarms reguest sender class. </summary>
        /// <value> The Alarms. </value>
        public static VPOSAlarmsProvider VPOSAlarms { get; private set; }

        public static DummyBoxProvider DummyBox { get; private set; }

        public static TaggedFootageProvider TaggedFootage { get; private set; }

        public static UserUsageReportsProvider UserUsageReports { get; private set; }

        public static UserSummaryProvider UserSummary { get; private set; }

        public static PlaybackTimelineProvider PlaybackTimeline { get; private set; }

        public static FootageRangeProvider FootageRange { get; private set; }

        public static ChannelHealthyProvider ChannelDiagnostics { get; private set; }

        public static BusyAnimationProvider BusyAnimation { get; private set; }

        public static StitchedPlaybacksProivder StitchedPlaybacks { get; private set; }

        public static RelayUpdateProvider RelayUpdater { get; private set; }

        public static GarbeniaProvider Garbenia { get; private set; }

        public static ServerHealthProvider ServerHealth { get; private set; }

        /// <summary>
        /// This is constructed without a start option, so whether either start phase runs it
        /// depends on the value StartOption returns for it.
        /// </summary>
        public static ServerReauthenticatorProvider ServerReauthenticator { get; private set; }
    }
}
