using System;
using Vigil.Core;

namespace VIGILClient.ClientSettings
{
    #region SettingsConstants

    /// <summary>
    /// SettingConstants. Defines major keywords to maintain settings.
    /// </summary>
    static class SettingConstants
    {
        /// <summary>The login key.</summary>
        public const string CLIENT_LOGIN_KEY   = "ClientLogin";

        /// <summary>The automatic logon enabled key.</summary>
        public const string CLIENT_AUTO_LOGON_ENABLED_KEY = "AutoLogonEnabled";

        /// <summary>Name of the client user key.</summary>
        public const string CLIENT_USER_KEY     = "ClientUser";

        /// <summary>The client password key.</summary>
        public const string CLIENT_PASSWORD_KEY = "ClientAuth";

        /// <summary>Name of the client group key.</summary>
        public const string CLIENT_GROUP_KEY    = "ClientGroup";

        /// <summary>
        /// Indicates whether autologoff feature is enabled.
        /// </summary>
        public const string CLIENT_USER_AUTOLOGOFF_ENABLED_KEY = "AutoLogoffEnabled";

        /// <summary>
        /// Indicates the logoff timeout.
        /// </summary>
        public const string CLIENT_USER_AUTOLOGOFF_TIMEOUT_KEY = "AutoLogoffTimeoutMinutes";

        /// <summary>
        /// Indicates a specific user if autologon has failed.
        /// </summary>
        public const string CLIENT_USER_AUTOLOGON_USER_KEY = "AutoLogonUser";

        /// <summary>
        /// Indicates the default view to use on this client.
        /// </summary>
        public const string CLIENT_USER_DEFAULT_VIEW_KEY = "DefaultView";

        #region VCM Key's

        /// <summary>Name of the vcm ip address key.</summary>
        public const string VCM_IP_ADDRESS_KEY  = "VCMIPAddress";

        /// <summary>Name of the vcm ip port key.</summary>
        public const string VCM_IP_PORT_KEY     = "VCMPort";

        /// <summary>The default vcm ip port key.</summary>
        public const string VCM_DEFAULT_IP_PORT_KEY = "10507";

        /// <summary>Name of the VCM DVR user key.</summary>
        public const string VCM_DVR_USER_KEY    = "VCMUniversalServerUser";

        /// <summary>The VCM DVR password key.</summary>
        public const string VCM_DVR_PASSWORD_KEY = "VCMUniversalServerPassword";

        #endregion

        #region Startup keys

        /// <summary>The digital PTZ on start.</summary>
        public const string DIGITAL_PTZ_ON_START = "DigitalPTZOnStart";

        /// <summary>The advanced reporting timeout.</summary>
        public const string ADVANCED_REPORTING_TIMEOUT = "AdvancedReportingTimeout";

        #endregion

        #region Migration

        /// <summary>The migration.</summary>
        public const string MIGRATION_KEY = "Migration";

        /// <summary>
        /// The current migration version.
        /// </summary>
        public const string CURRENT_MIGRATION_VERSION = "11";

        #endregion

        #region local client default value's

        /// <summary>Attached DVR Client default user name.</summary>
        public const string CLIENT_DEFAULT_ADMIN   = "administrator";

        /// <summary>Attached DVR Client default user name.</summary>
        public const string CLIENT_DEFAULT_USER    = "user";

        /// <summary>Attached DVR Client default password.</summary>
        public const string CLIENT_DEFAULT_PASSWORD = "123";

        /// <summary>Remote DVR default user name.</summary>
        public const string VCM_DVR_DEFAULT_USER     = "";

        /// <summary>Remote DVR default password.</summary>
        public const string VCM_DVR_DEFAULT_PASSWORD = "";

        #endregion

        /// <summary>
        /// Client preference to determine if multiple instances are allowed to run simutaneously. This 
        /// usage is obsolete. Use handled independent of instances allowed. Function programmed out.
        /// </summary>
        public const string CLIENT_REG_KEY_ALLOW_MULTI_INSTANCE = "ClientAllowMultipleInstances";

        /// <summary>Version number warning indicator.</summary>
        public const string IGNORE_VERSION_KEY = "IgnoreVersionNumber";

        /// <summary> Default preference value for multiple instances. Multiple instances not
        ///           allowed.</summary>
        public const string CLIENT_DEFAULT_ALLOW_MULTI_INSTANCE = "0";

        /// <summary>The reg key remember DVR username and password when using vcm.</summary>
        public const string REG_KEY_REMEMBER_DVR_USERNAME_PASSWORD_WHEN_USING_VCM = "RememberDVRUsernameAndPasswordWhenUsingVCM";

        /// <summary>
        /// Checkbox that controls whether to put remote desktop serveries in the VCM
        /// server list.
        /// </summary>
        public const string ENABLE_REMOTE_DESKTOP = "EnableRemoteDesktop";

        /// <summary> Preserve folder hierarchy under VCM server tree.</summary>
        public const string REG_KEY_PRESERVE_VCM_SERVER_LIST_HIERARCHY = "PreserveVCMServerListHierarchy";

        /// <summary>
        /// Registry key to indicate if VCM multisite is supported.
        /// </summary>
        public const string REG_KEY_VCM_MULTISITE = "VCMMultiSite";

        /// <summary>The Optimize Images option key when transferring live</summary>
        public const string LIVE_TRANSFER_MOTION_BLOCK = "LiveTransferMotionBlock";
        /// <summary>The auto speed adjustor for live viewing key</summary>
        public const string LIVE_AUTO_ADJUST_SPEED = "LiveAutoAdjustSpeed";
        /// <summary>The viewing sub stream when not viewing in full screen key</summary>
        public const string LIVE_SUB_STREAM = "LiveSubStream";
        /// <summary>The Sub Stream key when the CPU is being reduced resolution</summary>
        public const string LIVE_REDUCED_RESOLUTION = "LiveReducedResolution";
        /// <summary>The Auto Main Stream key when viewing in full screen</summary>
        public const string LIVE_AUTO_MAIN_STREAM = "LiveAutoMainStream";

        /// <summary>Check box key for alarm playback pre-event time</summary>
        public const string AlARM_PLAYBACK_PRE_EVENT = "AlarmPlaybackPreEvent";
        /// <summary>Check box key for alarm playback post-event time</summary>
        public const string AlARM_PLAYBACK_POST_EVENT = "AlarmPlaybackPostEvent";

        /// <summary>Defines the default interval (in seconds) between pings for each connection.</summary>
        public const int DEFAULT_SERVER_PING_INTERVAL = 300;

        #region export related keys

        /// <summary>
        /// the registry key represents if automatic export is disabled 
        /// </summary>
        public const string REG_KEY_EXPORT_AUDIT_ENABLED = "ExportAuditEnabled";

        /// <summary>
        /// Indicates use Remote Verifiable video export protocol
        /// false indicates using the trisector server and trisector client based export process
        /// </summary>
        public const string REG_KEY_USE_DVR_DESTINATIONS = "UseDVRDestinations";

        /// <summary>
        /// the registry key represents the export default visual search enabled/disabled as a persistant state for BVA clients
        /// </summary>
        public const string REG_KEY_VISUAL_SEARCH_DEFAULT_ENABLED = "VisualSearchDefaultEnabled";

        /// <summary>
        /// the registry key represents the default auto search setting
        /// </summary>
        public const string REG_KEY_AUTO_SEARCH_DEFAULT_ENABLED = "AutoSearchDefaultEnabled";

        /// <summary>
        /// the registry key represents the auto search state trigger
        /// </summary>
        public const string REG_KEY_AUTO_SEARCH_RESET_ENABLED = "AutoSearchResetEnabled";

        /// <summary>
        /// the registry key represents multi-server search state trigger.
        /// </summary>
        public const string REG_KEY_MULTI_SERVER_SEARCH_ENABLED = "MultiServerSearchResetEnabled";

        /// <summary> the registry key preserves the users selected servers when performing a search reset </summary>
        public const string REG_KEY_PRESERVE_SELECTED_SERVERS_ON_SEARCH_RESET = "PreserveSelectedServersOnSearchReset";

        /// <summary>
        /// the registry key represents the default visual search results per page
        /// </summary>
        public const string REG_KEY_VISUAL_SEARCH_RESULTS_PER_PAGE = "VisualSearchResultsPerPage";

        /// <summary>
        /// the registry key represents the Site Name in the saved files
        /// </summary>
        public const string REG_KEY_USE_SITENAME_IN_EXPORT_FILENAME = "UseSiteNameInExportFileName";

        /// <summary>
        /// the registry key represents the Camera Name in the saved files
        /// </summary>
        public const string REG_KEY_USE_CAMERANAME_IN_EXPORT_FILENAME = "UseCameraNameInExportFileName";

        /// <summary>
        /// the registry key represents the use time stamp in exported files
        /// </summary>
        public const string REG_KEY_USE_TIMESTAMP_IN_EXPORT_FILENAME = "UseTimestampInExportFileName";

        /// <summary>
        /// represents the format of the time stamp in exported files
        /// </summary>
        public const string REG_KEY_USE_TIMESTAMP_IN_EXPORT_FILENAME_FORMAT = "UseTimestampInExportFileNameFormat";

        /// <summary>
        /// the registry key represents the positions in the saved files
        /// </summary>
        public const string REG_KEY_POSITIONS_IN_EXPORT_FILENAME = "PositionsInExportFileName";

        /// <summary>
        /// Quick export default destination
        /// </summary>
        public const string REG_KEY_QUICK_EXPORT_DEFAULT_DESTINATION = "QuickExportDefaultDestination";

        /// <summary>
        /// Quick export default time range select method
        /// </summary>
        public const string REG_KEY_QUICK_EXPORT_DEFAULT_TIMERANGE_METHOD = "QuickExportDefaultTimeRangeSelectMethod";

        /// <summary>
        /// Always include DV player during quick exporting
        /// </summary>
        public const string REG_KEY_AlwaysIncludeDvPlayer = "AlwaysIncludeDvPlayer";

        /// <summary>
        /// The string is the name the value is stored under, so changing it makes previously saved
        /// values unreadable.
        /// </summary>
        public const string REG_KEY_EnableOtherDestination = "EnableOtherDestination";

        #endregion

        /// <summary>
        /// Playback buffering connections.
        /// </summary>
        public const string PLAYBACK_BUFFERING_CONNECTIONS = "PlaybackBufferingConnections";

        /// <summary>
        /// Playback buffering look ahead frames.
        /// </summary>
        public const string PLAYBACK_BUFFERING_LOOK_AHEAD_FRAMES = "PlaybackBufferingLookAheadFrames";

        /// <summary>
        /// Playback buffering automatic sense.
        /// </summary>
        public const string PLAYBACK_BUFFERING_AUTO_SENSE = "PlaybackBufferingAutoSense";

        /// <summary>
        /// Playback buffering minimum look ahead frames.
        /// </summary>
        public const int PLAYBACK_BUFFERING_MIN_LOOK_AHEAD_FRAMES = 1;

        /// <summary>
        /// Playback buffering maximum look ahead frames.
        /// </summary>
        public const int PLAYBACK_BUFFERING_MAX_LOOK_AHEAD_FRAMES = 1800;

        /// <summary>
        /// Playback buffering maximum look ahead connections.
        /// </summary>
        public const int PLAYBACK_BUFFERING_MAX_CONNECTIONS = 10;

        /// <summary>
        /// Playback disk cache enable.
        /// </summary>
        public const string PLAYBACK_DISK_CACHE_ENABLED = "PlaybackDiskCacheEnabled";

        /// <summary>
        /// Playback disk cache location.
        /// </summary>
        public const string PLAYBACK_DISK_CACHE_LOCATION = "PlaybackDiskCacheLocation";

        /// <summary>
        /// Playback disk cache limit.
        /// </summary>
        public const string PLAYBACK_DISK_CACHE_LIMIT = "PlaybackDiskCacheLimit";

        /// <summary>
        /// Playback disk cache all.
        /// </summary>
        public const string PLAYBACK_DISK_CACHE_ALL = "PlaybackDiskCacheAll";

        /// <summary>
        /// Playback disk cache minimum free space.
        /// </summary>
        public const string PLAYBACK_DISK_CACHE_MIN_FREE_SPACE = "PlaybackDiskCacheMinFreeSpace";

        /// <summary>
        /// Default playback disk cache limit.
        /// </summary>
        public const int DEFAULT_PLAYBACK_DISK_CACHE_LIMIT = 512;

        /// <summary>
        /// Default playback disk cache minimum free space.
        /// </summary>
        public const int DEFAULT_PLAYBACK_DISK_CACHE_MIN_FREE_SPACE = 1024;

        /// <summary> Default value of number of seconds that are read before an alarm's
        ///           start time should a user choose to playback an alarm event.</summary>
        public const int DEFAULT_ALARM_PLAYBACK_PRE_EVENT = 5;

        /// <summary> Default value of number of seconds that are read after an alarm's
        ///           start time should a user choose to playback an alarm event.</summary>
        public const int DEFAULT_ALARM_PLAYBACK_POST_EVENT = 5;

        /// <summary>
        /// Flag for enabling synchronized playback by default.
        /// </summary>
        public const string REG_KEY_DEFAULT_SYNCHRONIZED_PLAYBACK = "DefaultSynchronizedPlayback";

        /// <summary>
        /// Indicates whether client will select priority audio server on playback.
        /// </summary>
        public const string REG_KEY_SELECT_PRIORITY_AUDIO_ON_PLAYBACK = "SelectPriorityAudioOnPlayback";

        /// <summary>
        /// Indicates whether client will set the Time Stamp when using the Sync button.
        /// </summary>
        public const string REG_KEY_SYNC_BUTTON_SETS_TIMESTAMP = "SyncButtonSetsTimestamp";

        /// <summary>
        /// Indicates whether client will sync all footage during alarm playback.
        /// </summary>
        public const string REG_KEY_ALLOW_ALARM_FOOTAGE_SYNC = "AllowAlarmFootageSync";

        /// <summary>
        /// Default flag value for enabling synchronized playback.
        /// </summary>
        public const string DEFAULT_REG_KEY_DEFAULT_SYNCHRONIZED_PLAYBACK = "0";

        /// <summary>
        /// Default flag value for audio server selection on playback.
        /// </summary>
        public const string DEFAULT_REG_KEY_SELECT_PRIORITY_AUDIO_ON_PLAYBACK = "0";

        /// <summary>
        /// Default value for sync button time stamp setting.
        /// </summary>
        public const string DEFAULT_REG_KEY_SYNC_BUTTON_SETS_TIMESTAMP = "0";

        /// <summary>
        /// Default value for alarm footage sync setting.
        /// </summary>
        public const string DEFAULT_REG_KEY_ALLOW_ALARM_FOOTAGE_SYNC = "0";

        /// <summary>
        /// Global Export: add footage to the beginning and end of clips
        /// </summary>
        public const string REG_KEY_ADD_FOOTAGE_MINUTES = "AddFootageMinutes";

        /// <summary>
        /// Global Export: User Specified Footage Minutes
        /// </summary>
        public const string REG_KEY_USER_SPECIFIED_ADD_FOOTAGE_MINUTES = "UserSpecifiedAddFootageMinutes";

        /// <summary>
        /// Registry key for whether Print Snapshot, Save Snapshot and the Headers section from Print Details
        /// should include a portal image when printing live video.
        /// </summary>
        public const string REG_KEY_EMBED_DETAILS_CLIPBOARD_IMAGES_LIVE = "EmbedDetailsClipboardImagesLive";

        /// <summary>
        /// Registry key for whether Print Snapshot, Save Snapshot and the Headers section from Print Details
        /// should include a portal image when printing playback video.
        /// </summary>
        public const string REG_KEY_EMBED_DETAILS_CLIPBOARD_IMAGES_PLAYBACK = "EmbedDetailsClipboardImagesPlayback";

        /// <summary>Default playback thumbnails</summary>
        public const int DEFAULT_PLAYBACK_THUMBNAILS = 6;

        /// <summary>Registry key for whether playback scrub is enabled or disabled.</summary>
        public const string REG_KEY_PLAYBACK_SCRUB_ENABLED = "PlaybackScrubEnabled";

        /// <summary>Number of threads to use while performing scrub.</summary>
        public const string REG_KEY_PLAYBACK_SCRUB_THREADS = "PlaybackScrubThreads";

        /// <summary>Amount of cache to use while scrub is running.</summary>
        public const string REG_KEY_PLAYBACK_SCRUB_CACHE_LIMIT_MB = "PlaybackScrubCacheLimitMB";

        /// <summary>Show a message on the loading screen if something is taking too long when playing back images.</summary>
        public const string REG_KEY_PLAYBACK_SHOW_STALE_IMAGE_MESSAGE = "PlaybackShowStaleImageMessage";

        /// <summary> Boolean to archive the old VPOS playback behavior. Disables Add POS. </summary>
        public const string REG_KEY_VPOS_SINGLE_PLAYBACK_MODE = "VPOSSinglePlaybackMode";

        /// <summary>Indicates whether or not playback has cue to frame controls</summary>
        public const string REG_KEY_SHOW_CUE_TO_FRAME_CONTROLS = "ShowCueToFrameControls";

        /// <summary>Indicates whether analytics data forms will automatically be displayed when the analytics button is pressed.</summary>
        public const string REG_KEY_AUTO_DISPLAY_ANALYTICS_DATA_FORMS = "AutoDisplayAnalyticsDataForms";

        /// <summary>
        /// Obsolete without the error flag, so any remaining reference still builds and only raises
        /// a warning. The key string stays defined.
        /// </summary>
        [Obsolete("deleted.")]
        public const string COUNTERFOURCE_ENABLED = "CounterfourceEnabled"; //!< Enables CounterFource feature for playback windows
        /// <summary>
        /// A bare file name. ConfigFiles.GetIniFileName places it under the client's local
        /// application data folder, and SitemapsSettings reads and writes its "Sitemaps" section.
        /// </summary>
        public const string INI_CLIENT_SETTINGS = "ClientSettings.dat";           //!< Name of the client settings file
        public const string INI_GROUP_SETTINGS = "GroupSettings"; //!< Name of the group settings file section

        public const string CPU_USAGE_ENABLED = "CPUUsageEnabled";
        public const string GPU_DECODING_ENABLED = "GPUDecodingEnabled"; //!< Flag that enables GPU based decoding (DirectX VA) for live viewing
        public const string ALLOW_P2P_CONNECTION_ENABLED = "AllowP2PConnectionEnabled";       //!< Enables opportunistic peer to peer connection for any stream

        #region Snap Layout Registry Keys

        /// <summary>
        /// The aspect ratio to set the video
        /// </summary>
        public const string REG_KEY_SNAP_LAYOUT_VIDEO_ASPECT_RATIO = "SnapLayoutDesiredVideoAspectRatio";

        /// <summary>
        /// Reg key to enable multipage mode
        /// </summary>
        public const string REG_KEY_SNAP_LAYOUT_MULTIPAGE_MODE_ENABLED = "SnapLayoutMultiPageModeEnabled";
        /// <summary>
        /// The reg key to set whether or not the header auto hides during full screen
        /// </summary>
        public const string REG_KEY_SNAP_LAYOUT_AUTO_HIDE_HEADER = "SnapLayoutAutoHideHeader";
        /// <summary>
        /// The reg key to set whether or not the side controls auto hide during full screen
        /// </summary>
        public const string REG_KEY_SNAP_LAYOUT_AUTO_HIDE_SIDE_CONTROLS = "SnapLayoutAutoHideSideControls";
        /// <summary>
        /// The reg key to set whether or not the footer auto hides during full screen
        /// </summary>
        public const string REG_KEY_SNAP_LAYOUT_AUTO_HIDE_FOOTER = "SnapLayoutAutoHideFooter"; 
        /// <summary>
        /// Registry key to control whether new VMC and snap clients start up in fullscreen mode
        /// </summary>
        public const string REG_KEY_STARTUP_FULLSCREEN = "StartupFullscreen";

        /// <summary>
        /// Registry key to control whether the fullscreen toolbar is automatically hidden or always shown during fullscreen mode
        /// </summary>
        public const string REG_KEY_AUTOHIDE_FULLSCREEN_TOOLBAR = "AutoHideFullScreenToolbar";

        /// <summary>
        /// Registry key to control whether the mouse can access the taskbar during fullscreen mode
        /// </summary>
        public const string REG_KEY_TASKBAR_MOUSE_ACCESS_FULLSCREEN = "TaskbarMouseAccessFullscreen";
        #endregion

        #region Custom menu item Keys
        /// <summary>
        /// Version number
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_VERSION = "Version";
        /// <summary>
        /// Flag to indicate that the custom help item has been turned on
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_ENABLED = "CustomHelpMenuEnabled";
        /// <summary>
        /// Flag to indicate that the custom help item is going to replace the about item
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_ENABLE_REPLACE_ABOUT_BUTTON = "CustomHelpMenuReplaceAboutButton";
        /// <summary>
        /// The item index to place the custom menu if it is not replacing the about menu
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_ITEM_INDEX = "CustomHelpMenuItemIndexReplaceAboutButton";
        /// <summary>
        /// The visibility of the custom menu item
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_SHOW = "CustomHelpMenuShow";
        /// <summary>
        /// The action code of the custom menu item
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_ACTION = "CustomHelpMenuAction";
        /// <summary>
        /// The params of the custom menu item
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_PARAMS = "CustomHelpMenuParams";
        /// <summary>
        /// The display text for the custom menu item
        /// </summary>
        public const string REG_KEY_CUSTOM_HELP_MENU_TEXT = "CustomHelpMenuText";
        #endregion

        /// <summary>
        /// POS Tree Node Text - visible text in the left navigation for all POS sources
        /// </summary>
        public const string REG_KEY_VPOS_TREE_TEXT = "POSTreeNodeText";

        /// <summary>Number of POS transactions to return in a single request when using POS Livescroll</summary>
        public const string REG_KEY_MAX_POS_LIVE_SCROLL = "MaxPOSLiveScroll";

        #region archive export

        /// <summary>
        /// The vigil archive application relative path with the normal install confiuration.
        /// </summary>
        public const string VIGIL_ARCHIVE_RELATIVE_PATH = "..\\Archive\\VigilArchive.exe";

        /// <summary> Initial width of the sites navigation control adjusted by sites navigation
        ///           icon splitter. </summary>
        public const int INITIAL_SITES_SPLITTER_POS = 200;

        #endregion

        /// <summary>Indicates whether DVR Kiosk Mode (enter Fullscreen when selecting a video) is enabled or not.</summary>
        public const string REG_KEY_DVR_KIOSK_MODE_ENABLED = "KioskModeEnabled";

        /// <summary>
        /// DVR's KioskMode flag. If true client should disable or hide maximize and minimize buttons
        /// if they are not disabled already.
        /// </summary>
        public const string REG_KEY_DVR_KIOSK_MODE_DISABLE_CLIENT_MINMAXBTNS = "KioskModeDisableClientMinMaxBtns";

        /// <summary>
        /// DVR's KioskMode flag. If true client should disable or hide control box
        /// if they are not disabled already.
        /// </summary>
        public const string REG_KEY_DVR_KIOSK_MODE_DISABLE_CLIENT_CONTROL_BOX = "KioskModeDisableClientControlBox";

        /// <summary>
        /// Default width of standard tool strip button.
        /// </summary>
        public const int STANDARD_TOOL_STRIP_BUTTON_WIDTH = 92;

        //!< VigilClient UI handle registry key.  Used to inter-spy client with VigilMission.
        public const string VIGILCLIENT_HANDLE_REGISTRY_KEY = "VigilClientHandle";

        /// <summary>
        /// Indicates the default path to save live snapshots
        /// </summary>
        public const string VIGILCLIENT_LIVE_SAVE_SNAPSHOT_PATH = "LiveSaveSnapshotPath";

        /// <summary>
        /// Registry key used to communicate whether the client was closed in
        /// fullscreen mode, and if so, to re-open in fullscreen upon restart.
        /// </summary>
        public const string CLOSED_IN_FULLSCREEN_MODE = "ClosedInFullscreenMode";

        /// <summary>
        /// Whether keyboard abuse detection is enabled or disabled.
        /// </summary>
        public const string REG_KEY_KEYBOARD_ABUSE_DETECTION_ENABLED = "KeyboardAbuseDetectionEnabled";

        /// <summary>
        /// The longest time (seconds) that a keyboard key can be pressed before being denied
        /// access to client.  This is used to detect when the user put something like a
        /// weight on the keyboard
        /// </summary>
        public const string REG_KEY_KEYBOARD_ABUSE_MAX_SAME_KEY_DOWN_SECONDS = "KeyboardAbuseMaxSameKeyDownSeconds";

        #region Garbenia registry key constants

        /// <summary>
        /// Key that indicates whether or not we should run in Garbenia mode.
        /// </summary>
        public const string REG_KEY_GARBENIA_ENABLED = "GarbeniaEnabled"; //!< Name of the INI parameter to indicate whether or not we should run in Garbenia mode.

        /// <summary>
        /// The endpoint of the Garbenia API that we are communicating with.
        /// </summary>
        public const string REG_KEY_GARBENIA_API_ENDPOINT = "APIEndpoint"; //!< Name of the INI parameter indiciating the endpoint of the Garbenia API that we are communicating with.

        /// <summary>
        /// The username we'll supply via the web service API to provide credentials.
        /// </summary>
        public const string REG_KEY_GARBENIA_API_USERNAME = "APIUsername"; //!< Name of the INI parameter indicating the username we'll supply to the API.

        /// <summary>
        /// The password we'll supply via the web service API to provide credentials.
        /// </summary>
        public const string REG_KEY_GARBENIA_API_PASSWORD = "APIPassword"; //!< Name of the INI parameter indicating the password we'll supply to the API.

        /// <summary>
        /// Key that indicates whether or not we should use token authentication.
        /// </summary>
        public const string REG_KEY_GARBENIA_USE_TOKEN_AUTH = "UseTokenAuth"; //!< Name of the INI parameter to indicate whether or not we should use token authentication.

        /// <summary>
        /// The license key, as supplied by the Garbenia Cloud provider.
        /// </summary>
        public const string REG_KEY_GARBENIA_API_LICENSE_KEY = "APILicenseKey"; //!< Name of the INI parameter indicating the license key to supply to the API.

        /// <summary>
        /// Indicates whether or not we should check Garbenia periodically to find any
        /// status updates for the doors.
        /// </summary>
        public const string REG_KEY_GARBENIA_AUTO_UPDATE_DOORS = "AutoUpdateDoors"; //!< Name of the INI parameter indicating whether or not to auto-update door statuses we receive from Garbenia.

        /// <summary>
        /// Indicats the interval (in seconds) at which we should check Garbenia for
        /// status or information updates regarding doors.
        /// </summary>
        public const string REG_KEY_GARBENIA_DOOR_UPDATE_INTERVAL_SECONDS = "DoorUpdateIntervalSeconds"; //!< Name of the INI parameter indicating the interval at which we should pull door information updates from Garbenia.

        /// <summary>
        /// Indicats the interval (in seconds) at which we should check Garbenia for
        /// new events.
        /// </summary>
        public const string REG_KEY_GARBENIA_EVENT_UPDATE_INTERVAL_SECONDS = "EventUpdateIntervalSeconds"; //!< Name of the INI parameter indicating the interval at which we should pull new Garbenia door events.

        /// <summary>
        /// Indicates if events should be shown on the live events tab by default
        /// </summary>
        public const string REG_KEY_GARBENIA_LIVE_EVENTS_DOCKED = "LiveEventsDocked";

        /// <summary>
        /// Indicates the number of minutes that should be initially padded into the playback once a user selects an event.  This number is started and ended
        /// with the reported event time.
        /// </summary>
        public const string REG_KEY_GARBENIA_EVENT_PLAYBACK_PADDING_MINUTES = "EventPlaybackPaddingMinutes"; //!< Name of the INI parameter indicating the amount of time before and after the event to show by default.

        /// <summary>
        /// Indicates the minimum "alarm value" required to show a door event in the event list.  Doors without alarms will not show, and doors with an alarm value of 1 (low, ignore)
        /// will show or not show as defined by this value.
        /// </summary>
        public const string REG_KEY_GARBENIA_EVENT_MIN_ALARM_VALUE = "EventMinAlarmValue"; //!< Name of the INI parameter indicating the minimum alarm value used to display an event in the UI.

        /// <summary>
        /// Indicates whether or not we should automatically log a user out after a specific timeout is reached.
        /// </summary>
        public const string REG_KEY_GARBENIA_AUTOLOGOFF_ENABLED = "AutoLogoffEnabled"; //!< Name of the INI parameter indicating whether or not to automatically log out.

        /// <summary>
        /// Indicates the timeout (in minutes) of inactivity in the client prior to automatically logging the user off.
        /// </summary>
        public const string REG_KEY_GARBENIA_AUTOLOGOFF_TIMEOUT_MINUTES = "AutoLogoffTimeoutMinutes"; //!< Name of the INI parameter indicating which timeout, in minutes, to use for calculating when to auto-logoff the client.

        /// <summary>
        /// Indicates whether or not to display the door control icons on a live image
        /// </summary>
        public const string REG_KEY_GARBENIA_SHOW_DOOR_ICON_ON_LIVE = "ShowDoorIconOnLive";

        /// <summary>
        /// indicates where or not to display the door status icons on a live image.
        /// </summary>
        public const string REG_KEY_GARBENIA_SHOW_DOOR_STATUS_ICONS = "ShoorDoorStatusIcons";

        /// <summary>
        /// Indicates whether or not to display the persons image for a door event during live viewing
        /// </summary>
        public const string REG_KEY_GARBENIA_SHOW_PERSON_IMAGE_ON_LIVE = "ShowPersonImageOnLive";

        /// <summary>
        /// Indicates whether or not to display the persons image for a door event during playback
        /// </summary>
        public const string REG_KEY_GARBENIA_SHOW_PERSON_IMAGE_ON_PLAYBACK = "ShowPersonImageOnPlayback";

        /// <summary>
        /// Indicates the number of seconds to display the persons image banner after a door event is seen
        /// </summary>
        public const string REG_KEY_GARBENIA_PERSON_IMAGE_DWELL_SECONDS = "PersonImageDwellSeconds";

        /// <summary>
        /// Reads video appliances from legacy Garbenia Door Events triggered from remote clients
        /// </summary>
        public const string REG_KEY_GARBENIA_LOAD_VIDEO_APPLIANCES = "LoadVideoAppliances";

        /// <summary>
        /// Defines how many zones we can have per request, this is a serious performance factor
        /// </summary>
        public const string REG_KEY_GARBENIA_MAX_ZONES = "MaxZones";

        /// <summary>
        /// Defines the amount of time in seconds to wait before timing out private (not visible to the public) REST requests
        /// to the Garbenia REST API. API calls that originate with the markers used for live/playback will be subject to this timeout.
        /// </summary>
        public const string REG_KEY_GARBENIA_API_TIMEOUT_SECONDS = "APITimeoutSeconds";

        #endregion

        /// <summary> Registry Setting indicates wether or not to buffer before playback
        ///           begins. </summary>
        public const string REG_KEY_CUSTOMED_PRE_BUFFER = "PreBufferCustomized";

        /// <summary> Registry setting indicates whether or not to buffer before playback
        ///           begins in an automatically determined way. </summary>
        public const string REG_KEY_IS_AUTO_CUSTOMED_PRE_BUFFER = "IsAutoPreBufferCustomized";

        /// <summary>
        /// Endpoint for Garbenia API (use for spot testing); otherwise client will need to fetch specific endpoint
        /// </summary>
        public const string DEFAULT_GARBENIA_API_ENDPOINT = "https://ia.vendor.example:18780";

        /// <summary>
        /// API License key used when communicating with Garbenia API's (use for spot testing); otherwise client will need to fetch key from AppServer when user logs in to VMC.
        /// </summary>
        public const string DEFAULT_GARBENIA_API_LICENSE_KEY = "YOUR-API-LICENSE-KEY";

        #region Blur Faces

        /// <summary>
        /// Enable blurring of faces during video playback
        /// </summary>
        public const string BLUR_FACES_ENABLED = "BlurFacesEnabled";
        #endregion // Blur Faces

        /// <summary>
        /// Registry setting to make the Export dialog default to the Global Destinations. The Global
        /// Destinations can be configured in the Settings dialog.
        /// </summary>
        public static string REG_KEY_USE_GLOBAL_EXPORT_DESTINATIONS = "UseGlobalExportDestinations";

        /// <summary>
        /// Registry setting to Disable Buffered playback for Multiple connections.
        /// </summary>
        public static string REG_KEY_Disable_Buffer_For_Multiple_Playback = "DisableBufferForMultiplePlayback";

        /// <summary>
        /// default begaviors of playback when the client is launched is tied to DefaultPlaybackThumbnails, added 'index + 1' first param when call 'SetPlaybackScreenCount' function
        /// </summary>
        public static string REG_KEY_DEFAULT_PLAYBACK_THUMBNAILS = "DefaultPlaybackThumbnails";

        /// <summary>
        /// Like the keys just above it, this is a static field rather than a const. It is read at
        /// run time, can be reassigned, and cannot be used as a switch case label or an attribute
        /// argument.
        /// </summary>
        public static string REG_KEY_PLAYBACK_THUMBNAILS_ENABLED = "PlaybackThumbnailsEnabled";

        public static string REG_KEY_LIVE_TIMESTAMP_VISIBLE = "LiveTimestampVisible";

        /// <summary>
        /// The three RapidSeek keys share one prefix and are stored as separate entries.
        /// </summary>
        public static string REG_KEY_RAPID_SEEK_ENABLED = "RapidSeekEnabled";

        public static string REG_KEY_RAPID_SEEK_RESOLUTION = "RapidSeekResolution";

        public static string REG_KEY_RAPID_SEEK_QUALITY = "RapidSeekQuality";

        public static string REG_KEY_SHOW_FOLDER_FOR_VCM = "ShowFolderForVCM";

        public static string REG_KEY_DEFAULT_ADD_BURNED_IN_OSD = "DefaultAddBurnedInOSD";
    }
    #endregion  // SettingsConstants
}
