/*
 * Holds the localized captions used as node headers. The static constructor fills every property
 * once from Languages.GetLanString, the first time any member of the class is touched, so the
 * strings reflect the language active at that moment. Nodes copy these strings into Header when
 * they are built, so reassigning a property here later does not rename nodes that already exist. A
 * few captions are adjusted after lookup, and several share one language key.
 */
using Vigil.Localization;

namespace BriraZo.NET
{
    public static class NodeHeaders
    {
        /// <summary>
        /// Setters are public, so a caption can be overwritten after initialization, but only nodes
        /// constructed afterwards pick up the new text.
        /// </summary>
        public static string ReviewStations { get; set; }

        public static string Cameras { get; set; }

        /// <summary>
        /// ServersSection takes its caption from here.
        /// </summary>
        public static string Servers { get; set; }

        /// <summary>
        /// Comes from a different key than Cameras; CameraGroup uses this one.
        /// </summary>
        public static string Camera { get; set; }

        public static string PhysicalPreset { get; set; }

        public static string DigitalPreset { get; set; }

        public static string QuickExport { get; set; }

        public static string Audio { get; set; }

        public static string Relay { get; set; }

        public static string Refresh { get; set; }

        public static string Vpos { get; set; }

        public static string Exceptions { get; set; }

        public static string Events { get; set; }

        public static string Settings { get; set; }

        public static string PosAtmSearch { get; set; }

        public static string QuickSearch { get; set; }

        public static string UserAudit { get; set; }

        public static string Reports { get; set; }

        public static string Other { get; set; }

        public static string Diagnostics { get; set; }

        public static string ServerAlarms { get; set; }

        public static string PosLive { get; set; }

        public static string ChannelDiagnostics { get; set; }

        public static string AuditLog { get; set; }

        public static string TaggedFootage { get; set; }

        public static string FootageDateTimeRange { get; set; }

        public static string DataDrive { get; set; }

        public static string ServerExports { get; set; }

        public static string LocalExports { get; set; }

        public static string BandwidthTest { get; set; }

        public static string DisplayAll { get; set; }

        public static string Default { get; set; }

        /// <summary>
        /// The Loading item reads this caption, which already ends with four dots.
        /// </summary>
        public static string Loading { get; set; }

        public static string RemoteExports { get; set; }

        public static string ServerSettings { get; set; }

        public static string Analytics { get; set; }

        public static string EmployeeExceptions { get; set; }

        public static string ShiftAnalysis { get; set; }

        public static string PeopleCounting { get; set; }

        public static string AverageDwellTime { get; set; }

        /// <summary>
        /// Set to a fixed string instead of a lookup, so it reads the same in every language.
        /// </summary>
        public static string Garbenia { get; set; }

        public static string GarbeniaDoors { get; set; }

        public static string GarbeniaPeople { get; set; }

        public static string GarbeniaLiveEvents { get; set; }

        public static string GarbeniaSearchEvents { get; set; }

        public static string GarbeniaLiveVideo { get; set; }

        public static string Heatmaps { get; set; }

        public static string ManageRestrictedFootage { get; set; }

        public static string ManageLockedFootage { get; set; }

        public static string OnboardAnalytics { get; set; }

        public static string PerformanceMonitor { get; set; }

        public static string POEDiagnostics { get; set; }

        public static string Search { get; set; }

        public static string AlarmSettings { get; set; }

        /// <summary>
        /// Filled from the objects key, not from an analytics key.
        /// </summary>
        public static string ObjectAnalytics { get; set; }

        public static string ObjectSearch { get; set; }

        public static string ObjectExceptions { get; set; }

        public static string ObjectEvents { get; set; }

        public static string Demographics { get; set; }

        public static string VigilConnectInfo { get; set; }

        public static string ANPR { get; set; }

        public static string Faces { get; set; }

        public static string FaceProfiles { get; set; }

        public static string Rules { get; set; }

        public static string RuleExceptions { get; set; }

        public static string RuleEvents { get; set; }

        /// <summary>
        /// Runs once, before the first access to any member. If a lookup throws here, the type
        /// fails to initialize and every later access throws TypeInitializationException.
        /// </summary>
        static NodeHeaders()
        {
            // Node.IsVisible looks up this same key and compares it with Header, which is how the
            // review stations section hides itself while it has no children.
            ReviewStations = Languages.GetLanString("IDS_REVIEW_STATIONS");
            Cameras = Languages.GetLanString("IDS_UDP_CAMERAS");
            Servers = Languages.GetLanString("IDS_SERVERS");
            Camera = Languages.GetLanString("IDS_CAMERA");
            DigitalPreset = Languages.GetLanString("IDS_DIGITAL_PRESET");
            PhysicalPreset = Languages.GetLanString("IDS_PHYSICAL_PRESET");
            QuickExport = Languages.GetLanString("IDS_QUICK_EXPORT");
            Audio = Languages.GetLanString("IDS_MDIAUDIO");
            Relay = Languages.GetLanString("IDS_RELAY");
            Refresh = Languages.GetLanString("IDS_REFRESH");
            Vpos = Languages.GetLanString("IDS_PR_POS_REPORTER");
            Exceptions = Languages.GetLanString("IDS_PR_EXCEPTIONS");
            Events = Languages.GetLanString("IDS_EVENTS");
            Settings = Languages.GetLanString("IDS_SETTINGS");
            PosAtmSearch = Languages.GetLanString("IDS_POSSEARCH");
            QuickSearch = Languages.GetLanString("IDS_QUICKSEARCH");
            UserAudit = Languages.GetLanString("IDS_USER_AUDIT");
            Reports = Languages.GetLanString("IDS_PR_REPORTS");
            Other = Languages.GetLanString("IDS_OTHER_FEATURES");
            Diagnostics = Languages.GetLanString("IDS_SERVER_DIAGNOSTICS");
            ServerAlarms = Languages.GetLanString("IDS_SERVERALARMS");
            PosLive = Languages.GetLanString("IDS_POSLIVE");
            ChannelDiagnostics = Languages.GetLanString("IDS_CHANNEL_DIAGNOSTICS");
            AuditLog = Languages.GetLanString("IDS_AUDIT_LOG");
            TaggedFootage = Languages.GetLanString("IDS_TAGGED_FOOTAGE");
            FootageDateTimeRange = Languages.GetLanString("IDS_FOOTAGE_RANGE");
            DataDrive = Languages.GetLanString("IDS_DATA_DRIVES");
            // The looked-up text carries a [[XXX]] placeholder, which is removed and the
            // surrounding spaces trimmed. Example: a text of the form "label [[XXX]]" becomes
            // "label".
            ServerExports = Languages.GetLanString("IDS_SERVER_EXPORTS_STATUS_XXX").Replace("[[XXX]]", string.Empty).Trim();
            LocalExports = Languages.GetLanString("IDS_LOCAL_EXPORTS");
            BandwidthTest = Languages.GetLanString("IDS_BANDWIDTH_TEST");
            DisplayAll = Languages.GetLanString("IDS_DISPLAY_ALL");
            Default = Languages.GetLanString("IDS_DEFAULT");
            // Four dots are appended after the localized word, and they are not translated.
            Loading = Languages.GetLanString("IDS_LOADING") + "....";
            RemoteExports = Languages.GetLanString("IDS_REMOTE_EXPORTS_BROWSER");
            ServerSettings = Languages.GetLanString("IDS_SERVERSETTINGS");
            Analytics = Languages.GetLanString("IDS_ANALYTICS");
            EmployeeExceptions = Languages.GetLanString("IDS_EMPLOYEE_EXCEPTIONS");
            ShiftAnalysis = Languages.GetLanString("IDS_SHIFT_ANALYSIS");
            PeopleCounting = Languages.GetLanString("IDS_PEOPLE_COUNTING");
            AverageDwellTime = Languages.GetLanString("IDS_AVERAGE_DWELL_TIME");
            Garbenia = "garbenia";
            GarbeniaDoors = Languages.GetLanString("IDS_DOORS");
            GarbeniaPeople = Languages.GetLanString("IDS_PEOPLE");
            GarbeniaLiveEvents = Languages.GetLanString("IDS_GARBENIA_LIVE_EVENTS");
            GarbeniaSearchEvents = Languages.GetLanString("IDS_GARBENIA_SEARCH_EVENTS");
            GarbeniaLiveVideo = Languages.GetLanString("IDS_EXTLIVEVIDEO");
            Heatmaps = Languages.GetLanString("IDS_HEATMAPS");
            ManageRestrictedFootage = Languages.GetLanString("IDS_RESTRICTED_VIDEO");
            ManageLockedFootage = Languages.GetLanString("IDS_LOCKED_VIDEO");
            OnboardAnalytics = Languages.GetLanString("IDS_ONBOARD_ANALYTICS");
            PerformanceMonitor = Languages.GetLanString("IDS_PERFORMANCEMONITOR");
            POEDiagnostics = Languages.GetLanString("IDS_POE_DIAGNOSTICS");
            // Search and ObjectSearch below share the IDS_SEARCH key, so they always show the same
            // text.
            Search = Languages.GetLanString("IDS_SEARCH");
            AlarmSettings = Languages.GetLanString("IDS_VA_ALARM_SETTINGS");
            ObjectAnalytics = Languages.GetLanString("IDS_OBJECTS");
            ObjectSearch = Languages.GetLanString("IDS_SEARCH");
            // Exceptions, ObjectExceptions and RuleExceptions all read IDS_PR_EXCEPTIONS, and
            // Events, ObjectEvents and RuleEvents all read IDS_EVENTS. Nodes using these captions
            // cannot be told apart by Header alone.
            ObjectExceptions = Languages.GetLanString("IDS_PR_EXCEPTIONS");
            ObjectEvents = Languages.GetLanString("IDS_EVENTS");
            Demographics = Languages.GetLanString("IDS_DEMOGRAPHICS");
            VigilConnectInfo = Languages.GetLanString("IDS_VIGIL_CONNECT_INFORMATION");
            // The localized licence-plate text gets a fixed " (ANPR)" suffix that is not
            // translated.
            ANPR = Languages.GetLanString("IDS_LICENSE_PLATE") + " (ANPR)";       
            Faces = Languages.GetLanString("IDS_FACES");
            FaceProfiles = Languages.GetLanString("IDS_PROFILES");          
            Rules = Languages.GetLanString("IDS_RULES");
            RuleExceptions = Languages.GetLanString("IDS_PR_EXCEPTIONS");
            RuleEvents = Languages.GetLanString("IDS_EVENTS");
        }
    }
}
