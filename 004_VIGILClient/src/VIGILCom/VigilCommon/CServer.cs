/*
 * Holds the client-side state of one remote recording server, and sends it requests. The state
 * covers the server's identity, its camera, audio and POS metadata, the logon and P2P flags, a
 * port map and capability flags. Most capability properties compare Version against a threshold
 * string and, where needed, check LoggedOnUser through HasPermission. Each synchronous request
 * builds an IPSocketClass with the shared timeout and progress settings and passes it to
 * NetworkHelper.ConnectSocket on a port from m_dicPortIndex2Port. Setting LoggedOn to true can
 * start a background P2P connect and a one-shot polling timer that reschedules itself. Logoff
 * undoes logon state and closes the windows, feeds and playbacks bound to this instance.
 */
namespace VIGILClient.VIGILCom.VigilCommon
{
    using ATLLIVEFEEDCLIENTLib;
    using ATLPARSERLib;
    using ATLREQUESTLib;
    using ATLSOCKETLib;
    using BriraZo.NET;
    using System;
    using System.Collections;
    using System.Buffers.Text;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Net.Security;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using VIGILClient;
    using VIGILClient.POS;
    using VIGILClient.Requests2Dvr;
    using VIGILClient.Analytics;
    using VIGILClient.Analytics.ANPR;
    using VIGILClient.Analytics.Faces;
    using VIGILClient.Analytics.ObjectAnalytics;
    using VIGILClient.ClientSettings;
    using VIGILClient.DVRsSetup;
    using VIGILClient.Export;
    using VIGILClient.MainUI;
    using VIGILClient.Playback;
    using VIGILClient.ServerSettings;
    using VIGILClient.VIGILCom.Common;
    using VIGILClient.VIGILCom.Helpers;
    using static VIGILClient.VIGILCom.Common.CClientServer;
    using VIGILClient.VPOS;
    using Vigil.Core;
    using Vigil.General;
    using Vigil.Gui;
    using Vigil.Localization;
    using VIGILClient.VPOS.UI;
    using Vigil.PInvoke;
    using Vigil.Theme;
    using Vigil.ThreadHelpers;
    using Vigil.Utils;
    using VIGILClient.MarkedFootage;
    using VIGILClient.ServerDiagnostics;
    using VIGILClient.VIGILCom.VigilConnect;

    /// <summary>
    /// Subclasses supply only Type. NoEncryptionWarning, IconKey and SupportsVSMU branch on it, so
    /// a new subclass changes those results through that one value.
    /// </summary>
    public abstract class CServer
    {
        /// <summary>
        /// Each threshold string is compared with Version.CompareTo(...) &gt;= 0 by the capability
        /// properties near the end of the class. A server reporting exactly the listed version
        /// therefore already counts as supporting the feature.
        /// </summary>
        public const string VERSION_CENTRAL_EMAIL_SETTINGS_SUPPORT = "8.80.0000";		// Version in which support of the encryption key for the email server password was added
		public const string VERSION_RESTRICTED_VIDEO_SUPPORT = "9.70.0095";
		public const string VERSION_LOCKED_VIDEO_SUPPORT = "9.70.0099";
		public const string VERSION_VPOS_SECONDARY_ITEM_SUPPORT = "9.70.0106";                         // Version in which support for secondary items was added
        public const string VERSION_SUPPORTS_RECENT_VPOS_ACTIVITY = "9.70.0108";
		public const string VERSION_SUPPORTS_VPOS_EXCEPTION_RANK = "10.50.0001";                       // Version in which configurable POS rank filter was added
		public const string VERSION_SUPPORTS_VPOS_SERVER_ALARM = "10.60.0001";                         // Version in which VPOS server alarm was added
		public const string VERSION_SUPPORTS_GRANULAR_TIME_FRAME = "10.60.0263"; // supports granular timeframe selection in POS Live & Alert, Analytics reports, Driving Events reports
		public const string VERSION_SUPPORTS_VPOS_SERVER_ALARM_PRIORITY = "11.90.0000";               // Version in which VPOS Server Alarm priority was added

		/// <summary>
		/// Root key under the current user's hive. Logoff reads the DebugLogoff value from it, and
		/// the DigitalPTZ subkey below it holds the per-server, per-channel digital PTZ values.
		/// </summary>
		private const string REGISTRY_PATHNAME = @"Software\ZENLELIX Tech\Vigil Client";
		private const string REGISTRY_PATHNAME_DIGITAL_PTZ = REGISTRY_PATHNAME + @"\DigitalPTZ";

		/// <summary>
		/// Control-type codes stored in CameraControlTypes and in the registry. IsPTZEnabled and
		/// IsRealPTZEnabled reject five of them: every constant here except the last.
		/// ReadDigtalPTZEnable forces digital PTZ on for a different five: every constant except
		/// the first.
		/// </summary>
		private const int CAMERA_TYPE_VICON_CORP = 37;
		private const int CAMERA_TYPE_VIDEO_INSIGHT = 38;
		private const int CAMERA_TYPE_PANASONIC = 54;
		private const int CAMERA_TYPE_NEU_ENCODER = 57;
		private const int CAMERA_TYPE_NEU_DSP = 58;
		private const int CAMERA_TYPE_PELCO_SARIX = 59;

		public abstract ServerType Type { get; }
        /// <summary>
        /// True only when encryption has been switched off and Type is the one ServerType value it
        /// tests. UseEncryption starts as true, so a new instance shows no warning.
        /// </summary>
        public bool NoEncryptionWarning { get { return !UseEncryption && (Type == ServerType.VIGILServer); } }

		private string description = string.Empty;
		public string Description {
			get {
				return description;
			}
			set {
				// Null or empty input is stored as an empty string and other input is trimmed, so
				// the getter never returns null. For example, "  Store 1 " is stored as "Store 1".
				description = !string.IsNullOrEmpty(value) ? value.Trim() : string.Empty;
			}
		}
		public string GUID = "";
        public string SerialNumber = "";
        public bool LimitSearchToOneDay;
        public bool AdjustableClientFeed;
        public bool TriedDirectConnect;
		private bool loggedOn;
		/// <summary>
		/// A real change of value first clears P2PIsReady. A change to true starts the P2P connect
		/// and a 5-second poll only when RemoteServerOriginal begins with "[U]" and the hardware
		/// settings allow P2P. Any other real change stops polling.
		/// </summary>
		public bool LoggedOn {
			get {
				return loggedOn;
			}
			set {
				if (loggedOn != value) {
					this.P2PIsReady = false;
					if (value == true && this.RemoteServerOriginal.StartsWith("[U]") && ClientSettings.SettingsManager.GetSettingInstance<HardwareSettings>().AllowP2PConnection == true) {
						this.StartP2PConnectionInBackground();
						this.StartP2PStatusCheck(5000);
					}
					else {
						this.StopP2PStatusCheck();
					}
				}
				loggedOn = value;
				// This block runs on every assignment, not only on changes. A repeated LoggedOn =
				// true restamps the five display times and calls ServerHealth.AddServer again.
				// Assigning false removes the server from ServerHealth unless the client runs as
				// the main interface.
				if (loggedOn == true) {
					this.NextDisplayCriticalErrors = DateTime.UtcNow;
					this.NextDisplayIssues = DateTime.UtcNow;
					this.NextDisplayHDDErrors = DateTime.UtcNow;
					this.NextDisplayUnacknowledgedErrors = DateTime.UtcNow;
					this.LastDisplayServerIssues = DateTime.UtcNow;
					LocalServices.ServerHealth.AddServer(this);
				}
				else if (ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface == false) {
					LocalServices.ServerHealth.RemoveServer(this);
				}
				if (loggedOn != value) {
					loggedOn = value;
					if (loggedOn == true) {
						this.StartP2PStatusCheck(5000);
					}
					else {
						this.StopP2PStatusCheck();
					}
				}
			}
		}
		
		/// <summary>
		/// These fields start at construction time and are reset to the logon moment by the
		/// LoggedOn setter.
		/// </summary>
		public int CriticalErrorsHash;
		public DateTime NextDisplayCriticalErrors = DateTime.UtcNow;
		public DateTime NextDisplayIssues = DateTime.UtcNow;
		public DateTime NextDisplayHDDErrors = DateTime.UtcNow;
        public DateTime NextDisplayUnacknowledgedErrors = DateTime.UtcNow;
        public DateTime LastDisplayServerIssues = DateTime.UtcNow;



		public bool POSRunning;
		public bool SaveLogon;
		public User LoggedOnUser;
		public bool UseAlias;
		public string RemoteServer = "";
		public string RemoteServerOriginal = "";
		public bool IsNTSC;
		public bool VPOSEnabled;
		public bool PanoramaPTZRegistration;
		public bool VPOSAlarmPaginationSupported;
		public IDictionary<int, CSearchParameters> SearchResults;
		public string[] PriorityAudioChannels;
		private string serverName = string.Empty;
		public string ServerName {
			get {
				return serverName;
			}
			set {
				serverName = !string.IsNullOrEmpty(value) ? value.Trim() : string.Empty;
			}
		}
		/// <summary>
		/// The constructor overwrites this initial board value with BOARD_KEB.
		/// GetCameraRecordingSpeed reads it to detect the integrated four-camera board.
		/// </summary>
		public ChannelSettings.NET.Channels.EnumLanlanexBoards DVRBoard = ChannelSettings.NET.Channels.EnumLanlanexBoards.NTSC;
		public CVersion Version;
		public int MaxCameras;
		public bool Online;
		/// <summary>
		/// CameraNames is keyed by zero-based camera number. A missing key or an empty name means
		/// the camera is not available to the name-based lookups below.
		/// </summary>
		public Dictionary<int, string> CameraNames = new Dictionary<int, string>();
		public Dictionary<int, string> OriginalCameraNames = new Dictionary<int, string>();
		public Dictionary<int, int> ChannelDisplayOrder { get; set; } = new Dictionary<int, int>();
		
		/// <summary>
		/// Sorts the entries by display position and returns the channel keys. For example, {0:2,
		/// 1:0, 2:1} yields 1, 2, 0. OrderBy is stable, so channels that share a position keep
		/// their enumeration order.
		/// </summary>
		public IEnumerable<int> ChannelsByDisplayOrder {
			get {
				return this.ChannelDisplayOrder.OrderBy(x => x.Value).ToDictionary(x => x.Key, x => x.Value).Keys;
			}
		}
		/// <summary>
		/// These lists are indexed by zero-based camera number. The getters below check Count
		/// before indexing and return false for cameras past the end.
		/// </summary>
		public List<bool> CameraActive = new List<bool>();
		public List<bool> IPCameraEnabled = new List<bool>();
		public List<int> IPCameraTypes = new List<int>();
		public List<bool> IPCameraRemoteWebInterface = new List<bool>();
		public Dictionary<int, Dictionary<int, CDigitalPTZ>> CameraDigitalPTZPresets = new Dictionary<int, Dictionary<int, CDigitalPTZ>>();
		public Dictionary<int, Dictionary<int, CPhysicalPTZ>> CameraPhysicalPTZPresets = new Dictionary<int, Dictionary<int, CPhysicalPTZ>>();
		public List<EnumCameraType> CameraControlTypes = new List<EnumCameraType>();
		/// <summary>
		/// ReadDigtalPTZEnable indexes this array with values up to MaxCameras - 1, so MaxCameras
		/// must not exceed 256.
		/// </summary>
		public bool[] CameraAvailable = new bool[256];
		public List<int> CameraFoVs = new List<int>();
		public List<int> CameraLensTypes = new List<int>();
		public int LastLogonTime;
		public double ServerTimeDiff;
		public double StandardTimeZone;
		public bool DayLightSavings;
		public bool UseVigilConnect;
		public bool ServerLocalExportSupported;
		public bool IsReviewStation;
		public bool VPOSReportPaginationSupported;
		public List<int> AudioChannelNumber = new List<int>();
		public List<string> AudioNames = new List<string>();
		public List<string> AudioDescriptions = new List<string>();
		public List<int> AudioSampleRates = new List<int>();
		public List<int> AudioCodecs = new List<int>();
		public List<int> AudioCaptureVolumes = new List<int>();
		public List<int> AudioDetectVolumes = new List<int>();
		public List<int> AudioSources = new List<int>();
		public List<bool> AudioTalk = new List<bool>();
		public List<bool> SubStream = new List<bool>();
		public List<int> POSPriorityCams = new List<int>();
		public List<string> POSMappings = new List<string>();
		public bool UseSiteNameForDescription;
		public double TimeZoneBiasMinutes;
		public bool POSCheckMode;
		public int POSCheckIntervalSec;
		public bool ClientUserAuditSupported;
		public bool UserAuditRequired;
		public int UserAuditIdleTimeout;
		public bool UserHasUsageCriteria;
		public string LoginSessionID;
		public DateTime LoginDate;
		public string IdleSessionID;
		public int TotalSessionIdleTimeSeconds;
		public DateTime IdleStartDate;
		public int UsagePerformanceYellowThreshold;
		public int UsagePerformanceGreenThreshold;
		public bool UsagePerformanceRedGreenOnly;
		public bool ShowMonthlyPerformance;
		public double CurrentUserUsagePerformance;
		public double CurrentUserMonthlyPerformance;
		public DateTime NextUserMonthlyPerformanceUpdate;
		/// <summary>
		/// Used together with UpdatingUserPerformanceAsync. The monthly flag has no field of its
		/// own and is derived from LastUserMonthlyPerformanceUpdateStart below.
		/// </summary>
		public DateTime LastAsyncUserPerformanceRequest = DateTime.UtcNow;
		private DateTime LastUserMonthlyPerformanceUpdateStart = DateTime.MinValue;
		public bool UpdatingUserPerformanceAsync;
        public bool UsersManagedByVCM;
		public bool HTTPSOnlyEnabled;
		public string VigilConnectAlias = "";
		public List<bool> GenerateHeatmap = new List<bool>();
		public bool LiveRelayMode = true;
		public int LiveRelayIntervalSec = 1;
		/// <summary>
		/// PlaybackProtocolVersion starts at -1 until something assigns it. LiveRelayMode and
		/// Persist start as true.
		/// </summary>
		public bool Persist = true;
		public int PlaybackProtocolVersion = -1;

		/// <summary>
		/// Only the setters of AllowReducedResolution, IsAllowRapidStreamOnLive and ScrubEnabled
		/// write these flags. The getters combine them with settings, version and permissions, so
		/// reading a property back can return false after true was written.
		/// </summary>
		private bool serverSupportsLiveRapidStream;
		private bool serverSupportsPlaybackRapidStream;
		private bool scrubEnabled;

		/// <summary>
		/// Returns false when the server lacks playback rapid stream or the client runs as the main
		/// interface. On 11.90.0120 or later it also needs permission 2026400 on the local server
		/// or 2026500 otherwise. For example, a supporting server at 11.90.0119 returns true
		/// without any permission check.
		/// </summary>
		public bool AllowReducedResolution {
			get {
				if (serverSupportsPlaybackRapidStream && ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface == false) {
					if (Version.CompareTo("11.90.0120") >= 0)
						return HasPermission(IsLocalServer() ? 2026400 : 2026500);
					return true;
				}
				return false;
			}
			set {
				serverSupportsPlaybackRapidStream = value;
			}
		}

		/// <summary>
		/// Same rule as AllowReducedResolution, but for live rapid stream, with permission 2026200
		/// on the local server and 2026300 otherwise.
		/// </summary>
		public bool IsAllowRapidStreamOnLive {
			get {
				if (serverSupportsLiveRapidStream && ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface == false) {
					if (Version.CompareTo("11.90.0120") >= 0)
						return HasPermission(IsLocalServer() ? 2026200 : 2026300);
					return true;
				}
				return false;
			}
			set {
				serverSupportsLiveRapidStream = value;
			}
		}

		public bool AlarmPullMode { get; set; }
		public int AlarmPullIntervalMillSec { get; set; }
		public int RelayCount { get; set; }
		public int InputCount { get; set; }

		public bool ScrubEnabled {
			get {
				// All three conditions must hold: the server flag, the client's playback setting,
				// and a server version of 12.40.0000 or later.
				return scrubEnabled && ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().ScrubEnabled && Version.CompareTo("12.40.0000") >= 0;
			}
			set {
				scrubEnabled = value;
			}
		}

		public string POSCurrencySymbol {
			get {
				return posCurrencySymbol;
			}
			set {
				// A null or empty value falls back to the current culture's currency symbol. The
				// POS currency conversion methods therefore always have a symbol to replace or
				// strip.
				posCurrencySymbol = !string.IsNullOrEmpty(value) ? value : CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol;
			}
		}

		public bool UpdatingMonthlyUserPerformanceAsync {
			get {
				// Acts as a flag that clears itself. After being set to true it reads true for 10
				// minutes and then false with no further write. Writing false moves the start to
				// DateTime.MinValue, so it reads false at once.
				return (DateTime.UtcNow - LastUserMonthlyPerformanceUpdateStart).TotalMinutes < 10;
			}
			set {
				LastUserMonthlyPerformanceUpdateStart = value ? DateTime.UtcNow : DateTime.MinValue;
			}
		}
		
		public string AnalyticsBridgeVersion { get; set; } = "";
		public bool AnalyticsBridgeEnabled { get; set; }
		public bool VigilAnalyticsEnabled { get; set; }
		public Dictionary<int, bool> OnboardAnalyticsCameras { get; set; } = new Dictionary<int, bool>();
		public Dictionary<int, bool> ANPREnabledCameras { get; set; } = new Dictionary<int, bool>();
		public Dictionary<int, bool> ANPRAlarmEnabledCameras { get; set; } = new Dictionary<int, bool>();
		public Dictionary<int, bool> FacesEnabledCameras { get; set; } = new Dictionary<int, bool>();
		public Dictionary<int, bool> ObjectAnalyticsEnabledCameras { get; set; } = new Dictionary<int, bool>();
		public Dictionary<int, bool> DemographicsEnabledCameras { get; set; } = new Dictionary<int, bool>();
		public bool IsUdpSimulatedDvr { get; set; }
		public bool IsUdpUsingHttpNativeLivePort { get; set; }
		public bool IsHikSimulatedDvr { get; set; }
		public bool IsSimulatedDvr { get { return this.IsUdpSimulatedDvr || this.IsHikSimulatedDvr; } }
		public string CounterfourceId { get; set; }
		public string ServerGroupKey { get; set; } = "";

		/// <summary>
		/// Review stations get a localized prefix in parentheses before Description, passed through
		/// LanguagesHelper.LTR. Other servers return Description unchanged.
		/// </summary>
		public string SearchFormDescription { get { return (IsReviewStation ? LanguagesHelper.LTR("(" + Vigil.Localization.Languages.GetLanString("IDS_REVIEW_STATION_PREFIX", false) + ") ") : string.Empty) +  Description; } }
		public bool RequireComplexPasswords { get; set; }
		public bool HasPoE { get; set; }
		public bool UseEncryption { get; set; } = true;
		public string Path { get; set; } = "";

		/// <summary>
		/// The LoggedOn = false assignment runs through the setter. Because loggedOn is already
		/// false, no P2P work starts, but ServerHealth.RemoveServer is still called when the client
		/// is not the main interface.
		/// </summary>
		public CServer()
		{
			this.LoggedOn = false;
			this.POSRunning = false;
			this.SaveLogon = false;
			this.CameraControlTypes = new List<ATLLIVEFEEDCLIENTLib.EnumCameraType>();
			this.AudioTalk = new List<bool>();
			this.LoggedOnUser = new User();
			this.IsNTSC = true;
			this.DVRBoard = ChannelSettings.NET.Channels.EnumLanlanexBoards.BOARD_KEB;
			// Gives every EnumIPPortIndex value a port of 22801 plus its offset, so GetIPPort
			// finds a key for any index. For example, an offset of 2 gives port 22803. SetIpport
			// can later overwrite single entries.
			foreach (EnumIPPortIndex enumValue in Enum.GetValues(typeof(EnumIPPortIndex))) {
				m_dicPortIndex2Port[enumValue] = 22801 + Common.CClientServer.IPPortOffset(enumValue);
			}
			this.Version = new CVersion();
			this.AlarmPullMode = true;
			this.AlarmPullIntervalMillSec = 1000; //default 1 sec
			this.POSCheckMode = true;
			this.POSCheckIntervalSec = 1; //default 1 sec
            this.IsUdpSimulatedDvr = false;
            IsLinux = false;
        }

		/// <summary>
		/// Checks RemoteServer, not RemoteServerOriginal, for the "[T]", "[U]" and "[F]" prefixes.
		/// The LoggedOn setter and StartP2PConnectionInBackground test only the original address
		/// for "[U]".
		/// </summary>
		public bool UsingRelay { get { return (RemoteServer.StartsWith("[T]") || RemoteServer.StartsWith("[U]") || RemoteServer.StartsWith("[F]")); } }
		/// <summary>
		/// Audio talk takes precedence and is split by real PTZ. Next come real PTZ, then multi or
		/// alarm-station cameras, then central-station cameras. Audio talk and real PTZ both
		/// require user permissions, so a user without them sees a lower-priority key for the same
		/// camera.
		/// </summary>
		public string GetCameraIconKey(int cameraNumber)
        {
            if (IsAudioTalkEnabled(cameraNumber)) {
                if (!IsRealPTZEnabled(cameraNumber)) {
                    return "CameraWithAudio";
                } else {
                    return "PTZCameraWithAudio";
                }
            } else {
				if (this.IsRealPTZEnabled(cameraNumber)) {
					return "PTZ";
				}
				else if ((IsMultipleCamera(cameraNumber) || IsAlarmStationCamera(cameraNumber))) {
					return "MultiCam";
				}  
				else if(IsCentralStationCamera(cameraNumber))
				{
					return "CentralStationCam";
				}
				else {
					return "Camera";
				}
            }
        }

		/// <summary>
		/// Filled for every enum value in the constructor. GetIPPort reads it without a presence
		/// check.
		/// </summary>
		private readonly Dictionary<EnumIPPortIndex, int> m_dicPortIndex2Port = new Dictionary<EnumIPPortIndex, int>();

        /// <summary>
        /// Sends a full eGetServerSettings request on every call instead of reading the cached
        /// ServerSettings. The key uses nCamera as passed: nCamera 3 reads
        /// Channel3PushButtonPTZEnabled. A missing or unparseable value gives false, because
        /// TryParse sets its out value to false.
        /// </summary>
        public bool GetCameraControlPushButton(int nCamera) {
            Parser result = SendSimpleRequest(eCommand.eGetServerSettings, false);
            bool enabled;
            bool.TryParse(result.Field("Channel" + nCamera.ToString() + "PushButtonPTZEnabled"), out enabled);
            return enabled;
        }

        public Parser ServerSettings { get; set; }
        /// <summary>
        /// Replaces ServerSettings with a new Parser before connecting, so ServerSettings is
        /// non-null afterwards whether or not the request succeeds. The request carries the client
        /// version and uses UseEncryption for its data.
        /// </summary>
        public void RetrieveServerSettings()
        {
            CRequest request = new CRequest();
            IPSocketClass socket = new IPSocketClass();
            this.ServerSettings = new Parser();
            request.EncryptData = this.UseEncryption;
            request.ServerCommand = eCommand.eGetServerSettings;
            request.AddParam("Source", "Client");
			request.AddParam("Version", Program.Version.VersionString);
            socket.Timeout = Program.ServerConnectionTimeoutSeconds;
            socket.ShowProgressWnd = true;
            socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
            NetworkHelper.ConnectSocket(socket, this.ServerSettings, this, request, CClientServer.EnumIPPortIndex.eDataPort, false, false, false, null, true, false, true, "", false);
        }

        /// <summary>
        /// nCamera is zero-based and the setting keys are one-based: nCamera 0 reads
        /// Channel1RecordSpeed. The MPEG flag is read only for IP cameras. The result is the FPS
        /// value formatted by ChannelFPSCaption.
        /// </summary>
        public string GetCameraRecordingSpeed(int nCamera) {
            if (ServerSettings == null) {
                return string.Empty;
            }
            bool bCameraMPEGIPCamera = false;
            bool bCameraIPCameraEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "IPCameraEnabled"), false);
            if (bCameraIPCameraEnabled) {
                bCameraMPEGIPCamera = NoneExceptionConvert.ToBooleanVerboseWithDefault(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "MPEGIPCamera"), false);
            }
            // On the integrated four-camera board, a non-IP camera always uses the plain
            // RecordSpeed value and skips the record-mode selection below.
            bool bIsFourCameraModel = DVRBoard == ChannelSettings.NET.Channels.EnumLanlanexBoards.BOARD_J02_Integrated_4 && !bCameraIPCameraEnabled; //Some issues with this board when IPCam or Local Camera
            double dChannelFPS = NoneExceptionConvert.ToDoubleWithDefault(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "RecordSpeed"), CultureInfo.InvariantCulture, 0);
            if (!bIsFourCameraModel) {
                int recordMode = (int)Vigil.General.Constants.DEFAULT_RECORD_MODE;
				// An absent RecordMode field keeps the default mode, while a present but
				// unparseable value becomes 0. A mode that matches none of the three branches
				// keeps the plain RecordSpeed value.
				if (!string.IsNullOrEmpty(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "RecordMode"))) {
					recordMode = NoneExceptionConvert.ToInt32WithDefault(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "RecordMode"), default(int));
                }
                if (recordMode == (int)ERecordMode.Constant) {
                    dChannelFPS = NoneExceptionConvert.ToDoubleWithDefault(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "RecordSpeedConstant"), CultureInfo.InvariantCulture, 0);
				} else if (recordMode == (int)ERecordMode.MotionOnly) {
                    dChannelFPS = NoneExceptionConvert.ToDoubleWithDefault(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "RecordSpeedMotion"), CultureInfo.InvariantCulture, 0);
				} else if (recordMode == (int)ERecordMode.AlarmOnly) {
                    dChannelFPS = NoneExceptionConvert.ToDoubleWithDefault(ServerSettings.Field("Channel" + (nCamera + 1).ToString() + "RecordSpeedAlarm"), CultureInfo.InvariantCulture, 0);
                }
            }
            return Common.CClientServer.ChannelFPSCaption(dChannelFPS, bCameraMPEGIPCamera);
        }

        /// <summary>
        /// Returns null when the camera has no preset map or the preset number is absent, so
        /// callers must check for null before use.
        /// </summary>
        public CDigitalPTZ GetDigitalPTZPreset(int cameraIndex, int ptzIndex)
        {
			if (this.CameraDigitalPTZPresets != null && this.CameraDigitalPTZPresets.ContainsKey(cameraIndex))
			{
				Dictionary<int, CDigitalPTZ> presets = this.CameraDigitalPTZPresets[cameraIndex];
				if (presets != null && presets.ContainsKey(ptzIndex))
					return presets[ptzIndex];
			}
			return null;
		}

		public Dictionary<int, CDigitalPTZ> GetDigitalPTZPresetsByCamera(int cameraIndex)
		{
			if (this.CameraDigitalPTZPresets != null && this.CameraDigitalPTZPresets.ContainsKey(cameraIndex))
				return this.CameraDigitalPTZPresets[cameraIndex];
			return null;
		}

		/// <summary>
		/// Scans the camera's presets in key enumeration order and returns the first one whose
		/// POSNO equals the register. nDigitalPresetNo is written only on a match, so the caller's
		/// value survives a miss, which returns null.
		/// </summary>
		public CDigitalPTZ GetDigitalPTZPresetByPosRegisterNo(int cameraIndex, int nPosRegisterNo, ref int nDigitalPresetNo)
		{
			if (this.CameraDigitalPTZPresets != null && this.CameraDigitalPTZPresets.ContainsKey(cameraIndex))
			{
				Dictionary<int, CDigitalPTZ> presets = this.CameraDigitalPTZPresets[cameraIndex];
				if (presets != null && presets.Count > 0)
				{
					foreach (int digitalPresetNo in presets.Keys)
					{
						if (presets[digitalPresetNo].POSNO == nPosRegisterNo)
						{
							nDigitalPresetNo = digitalPresetNo;
							return presets[digitalPresetNo];
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// True only when the camera has a non-null map with at least one preset.
		/// </summary>
		public bool CheckDigitalPTZPresets(int cameraIndex)
		{
			if (this.CameraDigitalPTZPresets != null && this.CameraDigitalPTZPresets.ContainsKey(cameraIndex))
			{
				Dictionary<int, CDigitalPTZ> presets = this.CameraDigitalPTZPresets[cameraIndex];
				if (presets != null && presets.Count > 0)
					return true;
			}
			return false;
		}

		public CPhysicalPTZ GetPhysicalPTZPreset(int cameraIndex, int ptzIndex)
		{
			if (this.CameraPhysicalPTZPresets != null && this.CameraPhysicalPTZPresets.ContainsKey(cameraIndex))
			{
				Dictionary<int, CPhysicalPTZ> presets = this.CameraPhysicalPTZPresets[cameraIndex];
				if (presets != null && presets.ContainsKey(ptzIndex))
					return presets[ptzIndex];
			}
			return null;
		}

		public Dictionary<int, CPhysicalPTZ> GetPhysicalPTZPresetsByCamera(int cameraIndex)
		{
			if (this.CameraPhysicalPTZPresets != null && this.CameraPhysicalPTZPresets.ContainsKey(cameraIndex))
				return this.CameraPhysicalPTZPresets[cameraIndex];
			return null;
		}

		/// <summary>
		/// Unknown camera numbers give an empty string, not null, matching how the availability
		/// lists treat empty names as missing cameras.
		/// </summary>
		public string GetCameraName(int nZeroBasedIndex)
		{
			if (this.CameraNames != null && this.CameraNames.ContainsKey(nZeroBasedIndex))
				return this.CameraNames[nZeroBasedIndex];
			return string.Empty;
		}

		public string GetOriginalCameraName(int nZeroBasedIndex)
		{
			if (this.OriginalCameraNames != null && this.OriginalCameraNames.ContainsKey(nZeroBasedIndex))
				return this.OriginalCameraNames[nZeroBasedIndex];
			return string.Empty;
		}

		/// <summary>
		/// Exact, case-sensitive match on the display name. With duplicate names, the first key in
		/// enumeration order wins. It returns -1 when no name matches.
		/// </summary>
		public int GetZeroBasedCameraNumber(string cameraName)
		{
			if (this.CameraNames != null)
			{
				foreach (int zeroBased in this.CameraNames.Keys)
				{
					if (this.CameraNames[zeroBased] == cameraName)
						return zeroBased;
				}
			}
			return -1;
		}

		/// <summary>
		/// Lists every camera that has a non-empty name, whether active or not. GetActiveCameras
		/// adds the CameraActive check on top of this.
		/// </summary>
		public List<int> GetAvailableCameraNumbers()
		{
			List<int> cameraNumbers = new List<int>();
			if (this.CameraNames != null)
			{
				foreach (int nNumber in this.CameraNames.Keys)
				{
					if (!string.IsNullOrEmpty(this.CameraNames[nNumber]))
						cameraNumbers.Add(nNumber);
				}
			}
			return cameraNumbers;
		}

		/// <summary>
		/// A named camera whose number is at or beyond CameraActive.Count is left out, because
		/// GetCameraActive returns false outside the list.
		/// </summary>
		public List<int> GetActiveCameras()
		{
			List<int> cameraNumbers = new List<int>();
			if (this.CameraNames != null)
			{
				foreach (int nNumber in this.CameraNames.Keys)
				{
					if (!string.IsNullOrEmpty(this.CameraNames[nNumber]) && this.GetCameraActive(nNumber))
						cameraNumbers.Add(nNumber);
				}
			}
			return cameraNumbers;
		}

		public bool GetCameraActive(int nZeroBasedIndex)
		{
			return this.CameraActive != null && nZeroBasedIndex > -1 && nZeroBasedIndex < this.CameraActive.Count && this.CameraActive[nZeroBasedIndex];
		}

		/// <summary>
		/// The server counts as online when the reply parser has any content (Length greater than
		/// 0). The reply's fields are not inspected.
		/// </summary>
		public bool CheckOnline(bool showSocketErr = true, bool showStatus = false)
		{
			int count = SendSimpleRequest(eCommand.eCheckServer, showStatus, showSocketErr).Length;
			return count > 0;
		}

		/// <summary>
		/// Each POSMappings entry has colon-separated fields, and the first two are shifted by +1
		/// before comparing. For example, "0:2:5" with nIndex 1 and nRegister 3 returns camera 5.
		/// Every entry needs at least three fields, or indexing fields[2] throws.
		/// </summary>
		public int GetPOSPriorityCam(int nIndex, int nRegister = -1)
		{
			int nPOSPriorityCam = -1;
			if (nRegister >= 0)
			{
				for (int nMapping = 0; nMapping < POSMappings.Count; nMapping++)
				{
					string[] fields = POSMappings[nMapping].Split(':');
					int nTerminal = NoneExceptionConvert.ToInt32WithDefault(fields[0], -1) + 1;
					int nRegisterNo = NoneExceptionConvert.ToInt32WithDefault(fields[1], -1) + 1;
					int nCamera = NoneExceptionConvert.ToInt32WithDefault(fields[2], -1);
					if (nTerminal == nIndex && nRegisterNo == nRegister)
					{
						nPOSPriorityCam = nCamera;
						break;
					}
				}
			}

			// When no mapping matched, or nRegister was negative, nIndex is used directly as a
			// zero-based position in POSPriorityCams. An out-of-range index leaves -1.
			if (nPOSPriorityCam < 0)
			{
				if (nIndex > -1 && nIndex < POSPriorityCams.Count)
					nPOSPriorityCam = POSPriorityCams[nIndex];
			}

			return nPOSPriorityCam;
		}

		public int GetCameraRelatedRegister(int nCamSearched)
		{
			int nRegisterRelated = -1;
			// Returns the second field plus one from the first mapping whose third field equals
			// the camera. For example, "0:2:5" for camera 5 gives 3. A non-numeric register field
			// parses to -1 and so yields 0.
			for (int nMapping = 0; nMapping < POSMappings.Count; nMapping++)
			{
				string[] fields = POSMappings[nMapping].Split(':');
				int nRegisterNo = NoneExceptionConvert.ToInt32WithDefault(fields[1], -1) + 1;
				int nCamera = NoneExceptionConvert.ToInt32WithDefault(fields[2], -1);
				if (nCamera == nCamSearched)
				{
					nRegisterRelated = nRegisterNo;
					break;
				}
			}

			// When no mapping names the camera, the fallback returns the camera's position in
			// POSPriorityCams. It returns -1 only if the camera is absent from that list.
			if (nRegisterRelated < 0)
			{
				int nPOSPriorityCamIndex = POSPriorityCams.IndexOf(nCamSearched);
				if(nPOSPriorityCamIndex != -1) { 
					nRegisterRelated = nPOSPriorityCamIndex;
				}
			}
			return nRegisterRelated;
		}

		/// <summary>
		/// Returns how many mappings name the camera, and fills the out values from the first such
		/// mapping only. Both stay -1 when none match.
		/// </summary>
		public int GetPosRegisterAndTerminalByCameraNumber(int cameraNumber, out int registerNumber, out int terminalNumber)
		{
			registerNumber = -1;
			terminalNumber = -1;
			int cameraMapCount = 0;
			// registerNumber receives the second field plus one and terminalNumber the first field
			// plus one. For example, mappings "0:2:5" and "1:3:5" for camera 5 return 2 with
			// registerNumber 3 and terminalNumber 1.
			for (int i = 0; i < POSMappings.Count; i++)
			{
				string[] data = POSMappings[i].Split(':');
				int camera = NoneExceptionConvert.ToInt32WithDefault(data[2], -1);
				if (camera == cameraNumber)
				{
					int register = NoneExceptionConvert.ToInt32WithDefault(data[0], -1) + 1;
					int terminal = NoneExceptionConvert.ToInt32WithDefault(data[1], -1) + 1;
					// Only return the first POS register terminal for the required camera
					if (registerNumber == -1 && terminalNumber == -1)
					{
						registerNumber = terminal;
						terminalNumber = register;
					}
					cameraMapCount++;
				}
			}
			return cameraMapCount;
		}

        /// <summary>
        /// Returns false when no user is set. Logoff replaces LoggedOnUser with a new User, so
        /// checks made after logoff depend on that empty user.
        /// </summary>
        public virtual bool HasPermission(int nPermID)
        {
			return this.LoggedOnUser != null && this.LoggedOnUser.HasPermission(nPermID);
		}

        /// <summary>
        /// Cameras 0 to 31 map to 100 + 100·n, so camera 0 gives 100 and camera 31 gives 3200. From
        /// camera 32 the base is 1003300: camera 32 gives 1003300 and camera 33 gives 1003400.
        /// </summary>
        public virtual bool HasPermissionToCamera(int nCamera)
        {
            if (nCamera < 32)
            {
                return HasPermission(100 + (nCamera * 100));
            }
            else
            {
                return HasPermission(1003300 + (nCamera - 32) * 100);
            }
        }
        /// <summary>
        /// Servers older than 6.00.0181 check only permission 69. Newer ones accept any of several
        /// export permissions. The client variant adds 78 and 79 and leaves out 71.
        /// </summary>
        public bool HasFootageExportPermission(bool bClient = false)
        {
            if (Version.CompareTo("6.00.0181") < 0)
                return HasPermission(69);
            else if (bClient==true)
                return HasPermission(70) || HasPermission(72) || HasPermission(73) || HasPermission(3650) || HasPermission(78)||HasPermission(79);
            else
                return HasPermission(70) || HasPermission(71) || HasPermission(72) || HasPermission(73) || HasPermission(3650);
        }
        /// <summary>
        /// Servers older than 8.80.0040 grant printing without a permission check. Screen recording
        /// below follows the same pattern with 8.80.0126.
        /// </summary>
        public bool HasPrintPermission()
        {
            return HasPermission(11900) || (Version.CompareTo("8.80.0040") < 0);
        }
        public bool HasScreenRecPermission()
        {
            return HasPermission(12000) || (Version.CompareTo("8.80.0126") < 0);
        }
        public bool HasAudioExportPermission()
        {
            return HasPermission(3650);
        }
        /// <summary>
        /// The export checks that follow share one pattern: servers older than 6.00.0181 check
        /// permission 69, and newer ones check one format-specific permission.
        /// </summary>
        public bool HasDataExportPermission()
        {
            if (Version.CompareTo("6.00.0181") < 0)
                return HasPermission(69);
            else
                return HasPermission(74);
        }
        public bool HasStillImageExportPermission()
        {
            if (Version.CompareTo("6.00.0181") < 0)
                return HasPermission(69);
            else
                return HasPermission(70);
        }

        public bool HasMP4RapidExportPermission()
        {
            if (Version.CompareTo("6.00.0181") < 0)
                return HasPermission(69);
            else
                return HasPermission(78);
        }
        public bool HasMP4ExportPermission()
        {
            if (Version.CompareTo("6.00.0181") < 0)
                return HasPermission(69);
            else
                return HasPermission(72);
        }

        public bool HasAuthenticVideoRapidExportPermission()
        {
            if (Version.CompareTo("6.00.0181") < 0)
                return HasPermission(69);
            else
                return HasPermission(79);
        }
        public bool HasAuthenticVideoExportPermission()
        {
            if (Version.CompareTo("6.00.0181") < 0)
                return HasPermission(69);
            else
                return HasPermission(73);
        }

        /// <summary>
        /// Granted when the client runs as the main interface, when the server is older than
        /// 9.70.0028, or when the user holds permission 12300.
        /// </summary>
        public bool HasRemoteMainStreamPermission()
        {
			return ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface || (Version.CompareTo("9.70.0028") < 0) || HasPermission(12300);
		}

		public bool IsLinux { get; set; }
		/// <summary>
		/// Each read sends a synchronous eHardwareInfo request on the data port and returns the
		/// HardwareID field of that reply. Nothing is cached, so repeated reads repeat the network
		/// round trip.
		/// </summary>
		public string HardwareID
		{
			get
			{
				CRequest req = new CRequest();
				req.ServerCommand = eCommand.eHardwareInfo;
				IPSocketClass socket = new IPSocketClass();
				socket.Timeout = Program.ServerConnectionTimeoutSeconds;
				socket.ShowProgressWnd = true;
				socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
				Parser res = new Parser();
				NetworkHelper.ConnectSocket(socket, res, this, req, CClientServer.EnumIPPortIndex.eDataPort, false, true, false, null, true, false, true, "", false);
				return res.Field("HardwareID");
			}
		}

		private string m_sPersistentUserName = string.Empty;
		private string m_sPersistentPassword = string.Empty;
		/// <summary>
		/// When UseAlias is true, the password is stored on LoggedOnUser, and with no user a set is
		/// dropped and a get returns empty. Otherwise it is kept in a private field. Changing
		/// UseAlias switches which store is read without copying values between them.
		/// </summary>
		public string Password {
            get {
                if (UseAlias) {
                    if (this.LoggedOnUser != null) {
						return this.LoggedOnUser.ClearTextPassword;
					} else
						return string.Empty;
                } else {
                    return m_sPersistentPassword;
                }
            }
            set {
                if (UseAlias) {
                    if (this.LoggedOnUser != null) {
						this.LoggedOnUser.ClearTextPassword = value;
					}
                } else {
                    m_sPersistentPassword = value;
                }
            }
        }

        /// <summary>
        /// Uses the same two-store rule as Password. GetLoginRequest reads both properties, so
        /// UseAlias decides which credentials are sent at logon.
        /// </summary>
        public string UserName
        {
            get
            {
                if (UseAlias)
                {
					if (this.LoggedOnUser != null) {
						return this.LoggedOnUser.UserName;
					} else
						return string.Empty;
                }
                else
                {
                    return m_sPersistentUserName;
                }
            }
            set
            {
                if (UseAlias)
                {
					if (this.LoggedOnUser != null) {
						this.LoggedOnUser.UserName = value;
					}
                }
                else
                {
                    m_sPersistentUserName = value;
                }
            }
        }
		/// <summary>
		/// Initial value used until POSCurrencySymbol is assigned. Its setter applies the same
		/// culture fallback for empty input.
		/// </summary>
		private string posCurrencySymbol = CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol; // Eg. '$'

        /// <summary>
        /// Cannot miss for a defined enum value, because the constructor fills every one. SetIpport
        /// replaces an entry in place.
        /// </summary>
        public int GetIPPort(EnumIPPortIndex eIndex) { return m_dicPortIndex2Port[eIndex]; }
        public void SetIpport(EnumIPPortIndex eIndex, int value) {
            m_dicPortIndex2Port[eIndex] = value;
        }

        public int AudioChannelCount
        {
            get
            {
                if ((AudioNames != null))
                    return AudioNames.Count;
                else
                    return 0;
            }
        }

		/// <summary>
		/// Returns a one-based channel number, or 0 when the name is absent. For example, with
		/// AudioNames ["Front", "Back"], "Back" gives 2.
		/// </summary>
		public int GetAudioChannelByName(string name)
		{
			for (int i = 0; i < AudioNames.Count; i++)
				if (AudioNames[i] == name)
					return i + 1;
			return 0;
		}
		

		/// <summary>
		/// Routes to the port overload with the data port. The returned parser is the only result,
		/// so callers check its fields to tell success from failure.
		/// </summary>
		public Parser SendRequest(CRequest req, bool bShowStatus = true, int nTimeoutSeconds = 0, bool bShowError = true)
        {
            return SendRequest(GetIPPort(EnumIPPortIndex.eDataPort), req, bShowStatus, nTimeoutSeconds, bShowError);
		}
		

		public Parser SendRequest(int nPort, CRequest req, bool bShowStatus = true, int nTimeoutSeconds = 0, bool bShowError = true)
        {
            IPSocketClass socket = new IPSocketClass();
            // A timeout of zero or less means the program-wide connection timeout.
            socket.Timeout = nTimeoutSeconds > 0 ? nTimeoutSeconds : Program.ServerConnectionTimeoutSeconds;
            socket.ShowProgressWnd = true;
            socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
            Parser res = new Parser();
            NetworkHelper.ConnectSocket(socket, res, this, req, nPort, bShowStatus, bShowError);
            return res;
        }

        /// <summary>
        /// Passes false for error display to ConnectSocket and shows its own message instead,
        /// naming this server's Description. It returns true only on IP_SUCCESS.
        /// </summary>
        public bool SendRequest(int nPort, CRequest req, Parser result, bool bShowStatus = true, int nTimeoutSeconds = 0, bool bShowError = true)
        {
            IPSocketClass socket = new IPSocketClass();
            socket.Timeout = nTimeoutSeconds > 0 ? nTimeoutSeconds : Program.ServerConnectionTimeoutSeconds;
            socket.ShowProgressWnd = true;
            socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
            if (NetworkHelper.ConnectSocket(socket, result, this, req, nPort, bShowStatus, false) != (int)eSocketErrors.IP_SUCCESS) {
                if (bShowError) {
                    // The busy animation is hidden while the warning box is open. It is shown
                    // again on its previous parent only if it was visible before.
                    bool wasShowing = false;
                    if (LocalServices.BusyAnimation.Visible) {
                        wasShowing = true;
                        LocalServices.BusyAnimation.Hide();
                    }
                    VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER").Replace("[XXX]", Description), Vigil.Localization.Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING") + " [" + Description + "]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (wasShowing)
                    {
                        LocalServices.BusyAnimation.Show(LocalServices.BusyAnimation.ParentForm);
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a command with no parameters on the data port. bShowStatus and showSocketError are
        /// passed straight to SendRequest.
        /// </summary>
        public Parser SendSimpleRequest(eCommand eCmd, bool bShowStatus = true, bool showSocketError = true)
        {
            CRequest req = new CRequest();
            req.ServerCommand = eCmd;
            return SendRequest(req, bShowStatus, 0, showSocketError);
        }

		/// <summary>
		/// Within each state the checks run in a fixed order: review station, then simulated
		/// recorder, then the one Type-specific key, then the default. Only the online default
		/// distinguishes relay and P2P. For example, a logged-on, online server using relay with
		/// P2PIsReady true gives "client_p2p_16".
		/// </summary>
		public string IconKey {
			get {
				if (LoggedOn) {
					if (Online) {
                        if (this.IsReviewStation)
                        {
							return "ReviewStationOnline";
                        } else if (this.IsSimulatedDvr)
                        {
							if (!this.UsingRelay)
								return "UdpSimulatedDvrOnline";
							else
								return "UdpSimulatedDvrOnlineByVigilConnect";
						} else if (this.Type == ServerType.HikServer) {
							return "HikServerOnline";
						}
                        else
                        {
							if (this.UseVigilConnect && this.UsingRelay)
							{
								if (this.P2PIsReady == true)
									return "client_p2p_16";
								else
									return "OnlineByVigilConnect";
							}
							else
                            {
								return "Online";
                            }
                        }
					}
                    else
                    {
                        if (this.IsReviewStation)
                        {
							return "ReviewStationOnlineWarning";
                        }
                        else if (this.IsSimulatedDvr)
                        {
							return "UdpSimulatedDvrOnlineWarning";
						} else if (this.Type == ServerType.HikServer) {
							return "HikServerWarning";
						}
                        else
                        {
							return "OnlineWarning";

						}
					}
				} else {
                    if (this.IsReviewStation)
                    {
						return "ReviewStationOffline";
                    }
                    else if (this.IsSimulatedDvr)
                    {
						return "UdpSimulatedDvrOffline";
                    } else if (this.Type == ServerType.HikServer) {
						return "HikServerOffline";
					}
                    else
                    {
						return "Offline";
                    }

				}
			}
		}

		/// <summary>
		/// Both arrays hold 256 cameras. The POS accessors check bounds, while the digital PTZ
		/// accessors index the array directly.
		/// </summary>
		private readonly bool[] m_bDigitalPTZEnabled = new bool[256];
		private readonly bool[] m_bCameraPOSEnabled = new bool[256];

		/// <summary>
		/// Out-of-range numbers read as false, and writes to them are ignored.
		/// </summary>
		public bool GetCameraPOSEnabled(int nZeroBasedCameraNumber)
		{
			return nZeroBasedCameraNumber >= 0 && nZeroBasedCameraNumber < 256 && m_bCameraPOSEnabled[nZeroBasedCameraNumber];
		}

		public void SetCameraPOSEnabled(int nZeroBasedCameraNumber, bool value)
		{
			if (nZeroBasedCameraNumber >= 0 && nZeroBasedCameraNumber < 256)
				m_bCameraPOSEnabled[nZeroBasedCameraNumber] = value;
		}

		/// <summary>
		/// These three checks compare the camera's IPCameraTypes entry with fixed codes. Cameras
		/// past the end of the list return false.
		/// </summary>
		public bool IsMultipleCamera(int nZeroBasedCameraNumber)
        {
			return nZeroBasedCameraNumber > -1 && nZeroBasedCameraNumber < this.IPCameraTypes.Count && IPCameraTypes[nZeroBasedCameraNumber] == 37;
        }

		public bool IsAlarmStationCamera(int nZeroBasedCameraNumber) {
			return nZeroBasedCameraNumber > -1 && nZeroBasedCameraNumber < this.IPCameraTypes.Count && IPCameraTypes[nZeroBasedCameraNumber] == 71;
		}

		public bool IsCentralStationCamera(int nZeroBasedCameraNumber)
		{
			return nZeroBasedCameraNumber > -1 && nZeroBasedCameraNumber < this.IPCameraTypes.Count && IPCameraTypes[nZeroBasedCameraNumber] == 68;
		}
		/// <summary>
		/// Requires an in-range index, permission 3670, permission to the camera and the camera's
		/// AudioTalk flag. Missing any one gives false, which also changes the icon chosen by
		/// GetCameraIconKey.
		/// </summary>
		public bool IsAudioTalkEnabled(int nZeroBasedCameraNumber)
		{
			return nZeroBasedCameraNumber > -1 && nZeroBasedCameraNumber < this.AudioTalk.Count && HasPermission(3670) && HasPermissionToCamera(nZeroBasedCameraNumber) && this.AudioTalk[nZeroBasedCameraNumber];
		}

		/// <summary>
		/// Needs an in-range index and permission to the camera. On 11.90.0120 and later it also
		/// needs permission 2026000 on the local server or 2026100 otherwise. Older servers rely
		/// only on the SubStream flag.
		/// </summary>
		public virtual bool IsSubStreamEnabled(int nZeroBasedCameraNumber)
		{
            if(nZeroBasedCameraNumber > -1 && nZeroBasedCameraNumber < this.SubStream.Count && HasPermissionToCamera(nZeroBasedCameraNumber)){
                if (this.Version.CompareTo("11.90.0120") >= 0) {
                    return HasPermission(this.IsLocalServer() ? 2026000 : 2026100) && this.SubStream[nZeroBasedCameraNumber];
                } else {
                    return this.SubStream[nZeroBasedCameraNumber];
                }
            }
            return false;
		}

		/// <summary>
		/// Requires permission 90 and permission to the camera. A positive control type outside the
		/// excluded set counts as PTZ. Otherwise, including type 0, the result falls back to the
		/// camera's digital PTZ flag.
		/// </summary>
		public bool IsPTZEnabled(int nZeroBasedCameraNumber)
		{
			if (nZeroBasedCameraNumber > -1 && nZeroBasedCameraNumber < this.CameraControlTypes.Count && HasPermission(90) && HasPermissionToCamera(nZeroBasedCameraNumber))
			{
				int controlType = (int)CameraControlTypes[nZeroBasedCameraNumber];
				if (controlType > 0 &&
					controlType != CAMERA_TYPE_VIDEO_INSIGHT &&
					controlType != CAMERA_TYPE_VICON_CORP &&
					controlType != CAMERA_TYPE_PANASONIC &&
					controlType != CAMERA_TYPE_NEU_DSP && 
					controlType != CAMERA_TYPE_NEU_ENCODER)
					return true;
				else
					return m_bDigitalPTZEnabled[nZeroBasedCameraNumber];
			}
			return false;
		}

		/// <summary>
		/// Same checks as IsPTZEnabled but with no digital fallback. For example, control type 54
		/// returns false here, while IsPTZEnabled returns that camera's digital PTZ flag.
		/// </summary>
		public bool IsRealPTZEnabled(int nZeroBasedCameraNumber)
		{
			if (nZeroBasedCameraNumber > -1 && nZeroBasedCameraNumber < this.CameraControlTypes.Count && HasPermission(90) && HasPermissionToCamera(nZeroBasedCameraNumber))
			{
				int controlType = (int)CameraControlTypes[nZeroBasedCameraNumber];
				return controlType > 0 &&
					controlType != CAMERA_TYPE_VIDEO_INSIGHT &&
					controlType != CAMERA_TYPE_VICON_CORP &&
					controlType != CAMERA_TYPE_PANASONIC &&
					controlType != CAMERA_TYPE_NEU_ENCODER &&
					controlType != CAMERA_TYPE_NEU_DSP;
			}
			return false;
		}

		/// <summary>
		/// The index must be 0 to 255, because the array is read without a bounds check.
		/// </summary>
		public bool GetDigitalPTZEnabled(int nZeroBasedCameraNumber)
		{
			return m_bDigitalPTZEnabled[nZeroBasedCameraNumber];
		}

		/// <summary>
		/// Updates the in-memory flag and stores "1" or "0" under the current-user key for this
		/// RemoteServer and one-based channel. Camera 0 is written under
		/// ...\DigitalPTZ\&lt;RemoteServer&gt;\Channel1.
		/// </summary>
		public void SetDigitalPTZEnabled(int nZeroBasedCameraNumber, bool value)
		{
			m_bDigitalPTZEnabled[nZeroBasedCameraNumber] = value;
			CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser,
								REGISTRY_PATHNAME_DIGITAL_PTZ + @"\" + this.RemoteServer + @"\Channel" + (nZeroBasedCameraNumber + 1), "DigitalPTZEnabled", value == true ? "1" : "0");
		}

		/// <summary>
		/// Visits cameras 0 to MaxCameras - 1 that are marked available. Five stored control types
		/// force digital PTZ on. For the others, an absent DigitalPTZEnabled value defaults to "1",
		/// so a camera with no stored choice starts enabled.
		/// </summary>
		public void ReadDigtalPTZEnable()
		{
            for (int i = 0; i < this.MaxCameras; i++)
			{
				if (!this.CameraAvailable[i])
					continue;
				int nControl = NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, REGISTRY_PATHNAME_DIGITAL_PTZ + @"\" + this.RemoteServer + @"\Channel" + (i + 1), "CameraControlType", ""), 0);
				m_bDigitalPTZEnabled[i] = (nControl == CAMERA_TYPE_VIDEO_INSIGHT
                    || nControl == CAMERA_TYPE_PANASONIC
                    || nControl == CAMERA_TYPE_NEU_ENCODER
					|| nControl == CAMERA_TYPE_NEU_DSP
					|| nControl == CAMERA_TYPE_PELCO_SARIX)
                    ? true
                    : NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, REGISTRY_PATHNAME_DIGITAL_PTZ + @"\" + this.RemoteServer + @"\Channel" + (i + 1), "DigitalPTZEnabled", "1"), false);
            }
		}

		/// <summary>
		/// POS overlay needs both the server-wide POSRunning flag and the camera's own POS flag.
		/// </summary>
		public bool POSOSDEnabled(int nCamera)
		{
			return this.POSRunning && GetCameraPOSEnabled(nCamera);
		}

		public bool Support2SearchAlarms
		{
			get
			{
				// Builds the 6.0.206 threshold as an object instead of a string, then compares the
				// server version against it.
				CVersion vBaseVersion = new CVersion();
				vBaseVersion.MajorVersion = 6;
				vBaseVersion.MinorVersion = 0;
				vBaseVersion.Revision = 206;
				return this.Version.CompareTo(vBaseVersion) >= 0;
			}
		}

		/// <summary>
		/// Servers at 7.0.327 or later answer POS requests on the smart-search port, and older ones
		/// on the data port.
		/// </summary>
		public int VPOSPort
		{
			get
			{
				// version when VPOS server port was separate
                CVersion vBaseVersion = new CVersion();
                vBaseVersion.MajorVersion = 7;
                vBaseVersion.MinorVersion = 0;
                vBaseVersion.Revision = 327;
				if (Version.CompareTo(vBaseVersion) >= 0)
					return this.GetIPPort(EnumIPPortIndex.eSmartSearchPort);
				else
					return this.GetIPPort(EnumIPPortIndex.eDataPort);
			}
		}

		public bool VPOSUserServerMailer
		{
			get
			{
				return Version.CompareTo("7.70.1690") >= 0;
			}
		}

		public bool TaggedFootageSupported { get; set; }
		public int UdpHttpNativePort { get; set; }

		/// <summary>
		/// Compares the DVRGUID value from the local machine's registry with this server's
		/// SerialNumber on every call. The rapid-stream and substream checks use the result to
		/// choose between their local and remote permission IDs.
		/// </summary>
		public bool IsLocalServer() {
			return Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "DVRGUID", "") == SerialNumber;
		}

		/// <summary>
		/// Collects the second mapping field as is, without the +1 used elsewhere, optionally only
		/// for entries whose third field equals nPriorityCam. Values are kept distinct and
		/// ascending. An exception ends the scan and returns what has been collected so far.
		/// </summary>
		public List<int> GetMappedPOSRegisters(int nPriorityCam = -1)
		{
			List<int> mappedRegisterNumbers = new List<int>();
			try {
				if (POSMappings != null) {
					foreach (string strPOSMapping in POSMappings) {
						string[] fields = strPOSMapping.Split(':');
						if(nPriorityCam < 0 || nPriorityCam == Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(fields[2], 0)) {
							// For example, mappings "0:3:5", "1:1:5" and "2:3:6" with nPriorityCam
							// 5 give [1, 3]. With -1 they also give [1, 3], because the second 3
							// is a duplicate.
							InsertIntoSortedNumericCollection(mappedRegisterNumbers, Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(fields[1], 0));
						}
					}
				}
			} catch (Exception) {
			}
			return mappedRegisterNumbers;
		}

		/// <summary>
		/// Keeps c sorted ascending and free of duplicates. The search uses one-based positions,
		/// and after the loop mid equals the number of items smaller than nItem, which is the
		/// insert index.
		/// </summary>
		private void InsertIntoSortedNumericCollection(List<int> c, int nItem)
		{
			if (c.Contains(nItem))
				return;

			// Binary search for insertion
			int lower = 1;
			int upper = c.Count;
			// Trace of inserting 2 into [1, 3]: mid starts at 2 and c[1]=3 is larger, so upper
			// becomes 1 and mid 1. Then c[0]=1 is smaller, so lower becomes 2 and the loop ends
			// with mid 1, and 2 is inserted at index 1.
			int mid = (lower + upper + 1) / 2;
			while (upper >= lower)
			{
				int midItem = c[mid - 1];
				if (nItem > midItem)
				{
					lower = mid + 1;
				}
				else if (nItem < midItem)
				{
					upper = mid - 1;
				}
				else
				{
					break;
				}
				mid = (lower + upper) / 2;
			}

			// For an empty list mid stays 1 and Count is 0, so the item is appended. mid becomes 0
			// only when the item is smaller than every entry.
			if (mid == 0)
				c.Insert(0, nItem);
			else if (c.Count >= mid)
				c.Insert(mid, nItem);
			else
				c.Add(nItem);
		}

		public bool UpdateServerTimeInfo()
		{
			CRequest req = new CRequest();
			Parser result = new Parser();
			req.ServerCommand = eCommand.eGetTimeStamp;
			// The bool overload shows a connection warning itself. A failed connection returns
			// false and leaves the stored time values unchanged.
			if (SendRequest(GetIPPort(EnumIPPortIndex.eDataPort), req, result) == false) {
				return false;
			}

			if (result != null)
            {
                string sTimestamp = result.Field("TimestampLocal");

				if (String.IsNullOrEmpty(sTimestamp) == false) {
					// ServerTimeDiff is server local time minus client local time, in seconds. For
					// example, a server at 10:00:30 and a client at 10:00:00 give 30.
					ServerTimeDiff = (LanguagesHelper.CDateRTL(sTimestamp) - DateTime.Now).TotalSeconds;
					StandardTimeZone = NoneExceptionConvert.ToDoubleWithDefault(result.Field("StandardTimeZone"), NumberFormatInfo.InvariantInfo, 0);
					DayLightSavings = NoneExceptionConvert.ToBooleanVerboseWithDefault(result.Field("DayLightSavings"), false);
				}

                // Must run after ServerTimeDiff is updated, because UpdateServerTimeZone's
                // fallback path reads it.
                UpdateServerTimeZone(result);

				return true;
			}

			return false;
		}

		public void UpdateServerTimeZone(Parser pars)
		{
			if (pars != null)
			{
                // In the new version of the server, the time zone bias attributes were included
                // If the server doesn't return them, compute results based on the time diff
				string timestampLocal = pars.Field("TimestampLocal");
				string timestampUTC = pars.Field("TimestampUTC");
				if (!string.IsNullOrEmpty(timestampLocal) && !string.IsNullOrEmpty(timestampUTC)) {
					// Time Zone Bias = LocalTime - UTCTime
					TimeZoneBiasMinutes = (DateTime.Parse(timestampLocal) - DateTime.Parse(timestampUTC)).TotalMinutes; // Use TotalMinutes so can deal with non-whole number of hours, such as India
				} else {
					// Compute values based on Client Current Time + ServerTimeDiff
					TimeZoneBiasMinutes = ((DateTime.Now - DateTime.UtcNow).TotalSeconds + ServerTimeDiff) / 60;
				}
			}
		}

		/// <summary>
		/// Sets EncryptData on the caller's request object. Port, serialized data and address are
		/// captured on the calling thread before queuing, so later changes to this instance do not
		/// affect the queued send.
		/// </summary>
		public void SendAsyncRequest(CRequest req, int timeoutSeconds = 0) {
			// fire & forget
			req.EncryptData = this.UseEncryption;
			int port = GetIPPort(EnumIPPortIndex.eDataPort);
			string cmdData = req.DataEx();
			string remoteServer = NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(this.RemoteServer);
			
			// The queued task ignores the reply and swallows exceptions. The finally block
			// releases the COM socket whether or not Connect throws.
			StaBackgroundExecutiveThread.SingletonInstance.EnqueueAysncTask(() => {
				IPSocket socket = null;
				try {
					socket = new IPSocketClass();
					socket.Timeout = timeoutSeconds > 0 ? timeoutSeconds : Program.ServerConnectionTimeoutSeconds;
					socket.ShowProgressWnd = true;
					socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
					socket.Connect(remoteServer, port, cmdData, false, false);
				} catch (Exception) {
				} finally {
					if(socket != null)
						Marshal.FinalReleaseComObject(socket);
				}
			});
		}

		internal Parser GetRelayStatus(bool bShowStatus = false, bool bShowError = true) {
			CRequest request = GetRelayStatusRequest.CreateGetRelayStatusRequest(this.UseEncryption);
			Parser result = new Parser();
			IPSocketClass socket = new IPSocketClass();
			socket.Timeout = Program.ServerConnectionTimeoutSeconds;
			socket.ShowProgressWnd = true;
            socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
			NetworkHelper.ConnectSocket(socket, result, this, request, CClientServer.EnumIPPortIndex.eDataPort, bShowStatus, bShowError);
			// A reply whose Command field is not the relay-status command returns null. Callers
			// treat null as no status.
			if (result.Field("Command") != request.CommandString(eCommand.eGetRelayStatus))
				return null;

			return result;
		}

		/// <summary>
		/// Both lists are created first, so callers get empty lists when no status comes back.
		/// RelayCount and InputCount are updated only from a valid reply.
		/// </summary>
		internal void GetEnabledDIO(out List<int> inputs, out List<int> relays) {
			inputs = new List<int>();
			relays = new List<int>();
			Parser pars = this.GetRelayStatus(false, false);
			if (pars != null) {
				// A missing RelayCount defaults to 8, and relays are numbered from 1. Inputs are
				// listed when their status is greater than 0, and a missing InputCount defaults to
				// 0, which adds none.
				this.RelayCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("RelayCount"), 8);
				for (int i = 1; i <= this.RelayCount; i++) {
					if (NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("RelayEnabled" + Convert.ToString(i)), false)) {
						relays.Add(i);
					}
				}
				this.InputCount = NoneExceptionConvert.ToInt32WithDefault(pars.Field("InputCount"), 0);
				for (int i = 1; i <= this.InputCount; i++) {
					int status = NoneExceptionConvert.ToInt32WithDefault(pars.Field("InputStatus" + Convert.ToString(i)), 0);
					if (status > 0) {
						inputs.Add(i);
					}
				}
				var data = new RelayStatusData();
				data.LoadFromParser(pars);
				Program.MainForm.RefreshRelayTree(this, data);
			}
		}

		internal bool SetRelay(int nRelay, bool bEnabled) {
			// The caller passes a zero-based relay, which is sent one-based and passed one-based
			// to RefreshRelayNode. For example, 0 sends RelayNo "1". Enabled is sent as "True" or
			// "False".
			nRelay++;
			CRequest request = new CRequest();
			request.EncryptData = this.UseEncryption;
			request.ServerCommand = eCommand.eSetRelay;
			request.AddParam("Username", this.LoggedOnUser.UserName);
			request.AddParam("RelayNo", nRelay.ToString());
			request.AddParam("Enabled", bEnabled.ToString());
			IPSocketClass socket = new IPSocketClass();
			socket.Timeout = Program.ServerConnectionTimeoutSeconds;
			socket.ShowProgressWnd = true;
            socket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
			Parser result = new Parser();
			// The tree node is refreshed only when the connection reports IP_SUCCESS, so a failed
			// request leaves the displayed relay state unchanged.
			bool success = NetworkHelper.ConnectSocket(socket, result, this, request, CClientServer.EnumIPPortIndex.eDataPort, false, true) == (int)eSocketErrors.IP_SUCCESS;
			if (success == true) {
				Program.MainForm.RefreshRelayNode(this, nRelay, bEnabled);
			}
			return success;
		}
		
		internal void Logoff(bool bPrompt = true, bool refreshSearchServerList = true, bool showBusyStatus = true) {
			// Answering No returns before any state changes, so the server stays fully logged on.
			if (bPrompt) {
				if (VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_DISCONNECTFROMSERVER").Replace("[XXX]", this.Description), Vigil.Localization.Languages.GetLanString("IDS_DISCONNECTFROMSERVERCAPTION"),
					 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					return;
			}

            try
            {
                // When the DebugLogoff value parses as true, a timestamped line and the current
                // stack trace are appended to a log file. Any failure in this logging is swallowed
                // so it cannot stop the logoff.
                if (Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault
                    (CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.CurrentUser, REGISTRY_PATHNAME, "DebugLogoff", ""), false))
                {
                    var s = $"{DateTime.Now}: LogoffServer called for [{Description}]\n{Environment.StackTrace}\n\n";
                    Directory.CreateDirectory(@"C:\ProgramData\belbeTec\Client");
                    File.AppendAllText(@"C:\ProgramData\belbeTec\Client\DebugLogoff.txt", s);
                }
			}
			catch { }

			LocalServices.ServerReauthenticator.UnregisterServer(this);

			// CanvasOn is paired with CanvasOff on both exits: the early return when the side tree
			// has no node, and the end of the method.
			Program.MainForm.CanvasOn();
			if (showBusyStatus) {
				LocalServices.BusyAnimation.Show(Program.MainForm);
			}
			if (ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface) {
				LocalServices.Garbenia.Deinitialize();
			}
			LocalServices.RelayUpdater.RemoveServer(this);
			((IIPServerPinger)Program.MainForm.ReviewStationPinger).RemoveServer(NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(this.RemoteServer), GetIPPort(CClientServer.EnumIPPortIndex.eDataPort));
			CUserAudit.SendUserAuditLogoffEvent(this);

			// Runs through the setter, which stops P2P polling and can remove the server from
			// ServerHealth. It comes before the UI updates so the IconKey reads that follow give
			// offline keys.
			LoggedOn = false;
			Online = false;
			if (UseAlias || ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface) {
				// While UseAlias is still true these writes clear LoggedOnUser's credentials. When
				// UseAlias is already false (main-interface case) they clear the private fields.
				// Only then is UseAlias turned off.
				UserName = "";
				Password = "";
				UseAlias = false;
			}
			if (LocalServices.ServersUi.ServerForm is frmServers) {
				LocalServices.ServersUi.UpdateLogoffServerUI(this);
				if (LocalServices.ServersUi.IsFormServersLoaded) {
					frmServers servers = LocalServices.ServersUi.ServerForm as frmServers;
					if (servers != null) {
						Dvr dvr = servers.Sites.GetNodeByData<Dvr>(this.GUID);
						if (dvr != null) {
							dvr.Icon = this.IconKey;
						}
					}
				}
			}

			// When the side tree has no node for this server, the method ends here. Feed, window,
			// playback and alarm cleanup below is then skipped.
			Node serverNode = Program.MainForm.GetDvrFromSideTree(this);

			if (serverNode == null) {
				Program.MainForm.CanvasOff();
				LocalServices.BusyAnimation.Hide();
				return;
			}
			serverNode.Icon = this.IconKey;
			serverNode.Header = this.Description;
			Program.MainForm.Sites.ClearDvr(serverNode);
			Program.MainForm.ShowAudioTree(this);
			serverNode.Collapse();
			if (this.IsSimulatedDvr) {
				ServerSettingsHelper.CloseUdpCameraSettingsWindow(serverNode.Data);
			}

			// Each window is closed only if it is open and bound to this exact instance, compared
			// by reference.
			if (CGlobals.IsFormLoaded(LocalServices.VPOSAlarms.FrmVPOSAlarms) && LocalServices.VPOSAlarms.FrmVPOSAlarms.Settings.Server == this) {
				LocalServices.VPOSAlarms.FrmVPOSAlarms.Close();
			}
			if (CGlobals.IsFormLoaded(LocalServices.VPOSReport.FrmVPOSReport) && LocalServices.VPOSReport.FrmVPOSReport.Server == this) {
				LocalServices.VPOSReport.CloseForm();
			}
			if (CGlobals.IsFormLoaded(LocalServices.VPOSExceptions.FrmVPOSException) && LocalServices.VPOSExceptions.FrmVPOSException.Settings.Server == this) {
				LocalServices.VPOSExceptions.CloseForm();
			}
			if (CGlobals.IsFormLoaded(LocalServices.AlarmsModule.AlarmsView) && LocalServices.AlarmsModule.AlarmsView.ExculsiveAlarmServer == this) {
				LocalServices.AlarmsModule.HideAlarmForm();
			}
			if (CGlobals.IsFormLoaded(LocalServices.TaggedFootage.FrmTaggedFootage) && LocalServices.TaggedFootage.FrmTaggedFootage.Server == this) {
				LocalServices.TaggedFootage.CloseForm();
			}
			if (CGlobals.IsFormLoaded(LocalServices.FootageRange.Form) && LocalServices.FootageRange.Form.Server == this) {
				LocalServices.FootageRange.CloseForm();
			}
			if (CGlobals.IsFormLoaded(LocalServices.UserUsageReports.FrmUserUsageReport) && LocalServices.UserUsageReports.FrmUserUsageReport.Server == this) {
				LocalServices.UserUsageReports.FrmUserUsageReport.Close();
			}
			if (CGlobals.IsFormLoaded(LocalServices.UserSummary.FrmUserSummary) && LocalServices.UserSummary.FrmUserSummary.Server == this) {
				LocalServices.UserSummary.FrmUserSummary.Close();
			}
			
			LocalServices.PosModule.POSLiveEngine.RemoveServerLivePOSDataView(this);
			LocalServices.PosModule.POSLiveEngine.RemoveLivePOSDataViewServer(this);

			// Kill all live & vs feeds of this server
			LocalServices.LiveProvider.KillAllFeeds(this.GUID, showBusyStatus);

			// Remove exclusive alarm server of this server
			if (LocalServices.AlarmsModule.AlarmsView != null) {
				LocalServices.AlarmsModule.AlarmsView.RemoveExclusiveAlarmServer(this);
				// This instance already has LoggedOn false, so it does not count itself. Alarms
				// are removed only when no other logged-on pull-mode entry shares the
				// SerialNumber.
				bool anotherServerAlivePullMode = LocalServices.DvrServers.Any(s => s.SerialNumber == this.SerialNumber && s.LoggedOn && s.AlarmPullMode);
				if (!anotherServerAlivePullMode) {
					LocalServices.AlarmsModule.AlarmsView.RemoveAlarmsForServer(this);
				}
			}
			
			LocalServices.VirtualSwitchModule.KillVSFeeds(this.GUID);

			if (refreshSearchServerList) {
				// When no searchable server remains, the search UI is destroyed. Otherwise only
				// its server list is refreshed.
				int nSearchableServers = LocalServices.DvrServers.GetSearchableServers(true).Count();
				if (nSearchableServers == 0) {
					LocalServices.SearchUi.Destroy();
				}
				else {
					LocalServices.SearchUi.RefreshServerList();
				}
			}

			// Playbacks are matched by GUID rather than by reference. Slots that are empty or
			// already disposed are skipped.
			for (int i = 0; i < RunningPlaybacksManager.AllPlaybacks.Length; i++) {
				if (RunningPlaybacksManager.AllPlaybacks[i] != null && !RunningPlaybacksManager.AllPlaybacks[i].IsDisposed && RunningPlaybacksManager.AllPlaybacks[i].Server.GUID == this.GUID) {
					RunningPlaybacksManager.UnloadPlaybackObjects(i, true, false);
				}
			}

			// Live audio stops only when the last live audio key belongs to this server's GUID.
			if (CTreeViewClient.GetTVCGetGUID(Program.MainForm.m_sLastLiveAudioKey) == this.GUID) {
				Program.MainForm.AudioLive("");
				Program.MainForm.m_sLastLiveAudioKey = "";
			}

			// Same sibling check as for the alarm view, applied here to the pull-mode
			// registration, which is keyed by SerialNumber.
			bool anotherServerStillLoggedOn = LocalServices.DvrServers.Any(s => s.SerialNumber == this.SerialNumber && s.LoggedOn && s.AlarmPullMode);
			if (!anotherServerStillLoggedOn) {
				LocalServices.AlarmsModule.RemoveAlarmPullModeServer(this.SerialNumber);
			}

			if (LocalServices.AudioTalkService.CurrentDVR == this) {
				LocalServices.AudioTalkService.StopAudiotalk();
			}

			//close audit log viewer if open
			if (CGlobals.IsFormLoaded(LocalServices.AuditLogView.FrmAuditLogViewer) && LocalServices.AuditLogView.FrmAuditLogViewer.Database.Server == this) {
				LocalServices.AuditLogView.CloseForm();
			}
			Program.MainForm.HideRemoteExportBrowser(this);

			// Close POS Results window on logoff
			List<Form> childsToClose = new List<Form>();
			foreach (Form childForm in Application.OpenForms) {
				frmServerSearchResultPOS frmPOS = childForm as frmServerSearchResultPOS;
				if (frmPOS != null && frmPOS.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				VIGILClient.VPOS.ReportForm reportForm = childForm as VIGILClient.VPOS.ReportForm;
				if (reportForm != null && reportForm.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				VIGILClient.Analytics.ReportForm analyticsReportForm = childForm as VIGILClient.Analytics.ReportForm;
				if (analyticsReportForm != null && analyticsReportForm.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				frmHeatmaps heatmaps = childForm as frmHeatmaps;
				if (heatmaps != null && heatmaps.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				frmManageRestrictedFootage restrictedFootage = childForm as frmManageRestrictedFootage;
				if (restrictedFootage != null && restrictedFootage.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				frmManageLockedFootage lockedFootage = childForm as frmManageLockedFootage;
				if (lockedFootage != null && lockedFootage.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				frmDataDrives dataDrives = childForm as frmDataDrives;
				if (dataDrives != null && dataDrives.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				OnboardAnalyticsStatusForm onboardAnalyticsStatus = childForm as OnboardAnalyticsStatusForm;
				if (onboardAnalyticsStatus != null && onboardAnalyticsStatus.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				PerformanceMonitorForm performanceMonitor = childForm as PerformanceMonitorForm;
				if (performanceMonitor != null && performanceMonitor.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				ObjectSearchForm search = childForm as ObjectSearchForm;
				if (search != null && search.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}
				ObjectExceptionsForm except = childForm as ObjectExceptionsForm;
				if (except != null && except.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}
				ObjectEventsForm events = childForm as ObjectEventsForm;
				if (events != null && events.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				AnprSearchForm anprSearch = childForm as AnprSearchForm;
				if (anprSearch != null && anprSearch.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}
				AnprAlarmSetupForm anprAlarms = childForm as AnprAlarmSetupForm;
				if (anprAlarms != null && anprAlarms.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}

				FacesSearchForm faceSearch = childForm as FacesSearchForm;
				if (faceSearch != null && faceSearch.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}
				FaceProfilesForm faceProfiles = childForm as FaceProfilesForm;
				if (faceProfiles != null && faceProfiles.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}
				
				frmVPOSQuickSearch quickPOS = childForm as frmVPOSQuickSearch;
				if (quickPOS != null && quickPOS.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}
				
				VIGILClient.ServerDiagnostics.POE.POEDiagnosticsForm poeDiagnostics = childForm as VIGILClient.ServerDiagnostics.POE.POEDiagnosticsForm;
				if (poeDiagnostics != null && poeDiagnostics.Server == this) {
					childsToClose.Add(childForm);
					continue;
				}
			}
			foreach (Form child in childsToClose) {
				child.Close();
			}

			//close local export window if open for this server
			if (Program.ServerLocalExportWindow.Server == this) {
				Program.ServerLocalExportWindow.Close();
			}

			// These refreshes run after LoggedOn, Online and the credentials are cleared.
			// LoggedOnUser is then replaced, so later permission checks see an empty user.
			LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
			Program.MainForm.UpdateUsagePerformanceServers();
			Program.MainForm.UpdateClientAsMainInterfacePermissions();
			LocalServices.SiteMap.ClearServerState(this);
			Program.ClientMainUIAutoReloggedOn = false;
			LoggedOnUser = new User();
			Program.MainForm.LoadGroups();

			Program.MainForm.CanvasOff();
			if (showBusyStatus) {
				LocalServices.BusyAnimation.Hide();
			}
			LocalServices.StitchedPlaybacks.RemoveFromExportsList(this);
		}

		/// <summary>
		/// Missing fields fall back to false, 0, or thresholds of 80 and 100. Both performance
		/// values reset to -1 and both update flags are cleared, so fresh values are fetched after
		/// logon.
		/// </summary>
		internal void LoadUserAuditSettingsFromParser(Parser pars) {
			this.ClientUserAuditSupported = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("ClientUserAuditSupported"), false);
			this.UserAuditRequired = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("UserAuditRequired"), false);
			this.UserAuditIdleTimeout = NoneExceptionConvert.ToInt32WithDefault(pars.Field("UserAuditIdleTimeout"), 0);
			this.UserHasUsageCriteria = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("UserHasUsageCriteria"), false);
			this.UsagePerformanceYellowThreshold = NoneExceptionConvert.ToInt32WithDefault(pars.Field("UsagePerformanceYellowThreshold"), 80);
			this.UsagePerformanceGreenThreshold = NoneExceptionConvert.ToInt32WithDefault(pars.Field("UsagePerformanceGreenThreshold"), 100);
			this.UsagePerformanceRedGreenOnly = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("UsagePerformanceRedGreenOnly"), false);
			this.ShowMonthlyPerformance = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("ShowMonthlyPerformance"), false);
			this.CurrentUserUsagePerformance = -1;
			this.CurrentUserMonthlyPerformance = -1;
			this.UpdatingMonthlyUserPerformanceAsync = false;
			this.UpdatingUserPerformanceAsync = false;
		}

		internal CRequest GetLoginRequest()
		{
			// Credentials come from UserName and Password, so the UseAlias setting decides which
			// store is sent.
			return LoginRequest.CreateLoginRequest(this.UserName, this.Password, this.GUID, CGlobals.ClientGUID, this.UseEncryption);
		}

		/// <summary>
		/// Review stations and simulated recorders never support locking or restriction. For
		/// example, a server at 9.70.0098 supports restricted video (from 0095) but not locked
		/// video (from 0099).
		/// </summary>
		internal bool LockedVideoSupported { get { return !this.IsReviewStation && !this.IsSimulatedDvr && Version.CompareTo(VERSION_LOCKED_VIDEO_SUPPORT) >= 0; } }
		internal bool RestrictedVideoSupported { get { return !this.IsReviewStation && !this.IsSimulatedDvr && Version.CompareTo(VERSION_RESTRICTED_VIDEO_SUPPORT) >= 0; } }
		/// <summary>
		/// Servers older than the feature version let everyone view. Newer ones need either the
		/// view permission or the manage permission.
		/// </summary>
		internal bool CanViewRestrictedVideo { get { return Version.CompareTo(VERSION_RESTRICTED_VIDEO_SUPPORT) < 0 || HasPermission(12400) || HasPermission(12600); } }
		internal bool CanViewLockedVideo { get { return Version.CompareTo(VERSION_LOCKED_VIDEO_SUPPORT) < 0 || HasPermission(12650) || HasPermission(12800); } }
		internal bool CanRestrictVideo { get { return RestrictedVideoSupported && (HasPermission(12500) || HasPermission(12600)); } }
		internal bool CanManageRestrictedVideo { get { return RestrictedVideoSupported && HasPermission(12600); } }
		internal bool CanLockVideo { get { return LockedVideoSupported && (HasPermission(12700) || HasPermission(12800)); } }
		internal bool CanManageLockedVideo { get { return LockedVideoSupported && HasPermission(12800); } }

		internal int MarkedFootageVersion {
			get {
				// Strictly greater than 12.90.0000 gives 2, so a server at exactly 12.90.0000
				// gives 1. Anything below 10.50.0004 gives 0.
				if (Version.CompareTo("12.90.0000") > 0)
					return 2;
				else if (Version.CompareTo("10.50.0004") >= 0)
					return 1;
				else
					return 0;
			}
		}

		internal int AdvancedReportingVersion {
			get {
				if (Version.CompareTo("10.50.0008") >= 0)
					return 1;
				else
					return 0;
			}
		}
		internal bool VPOSSecondaryItemSupported { get { return this.Version.CompareTo(CServer.VERSION_VPOS_SECONDARY_ITEM_SUPPORT) >= 0; } }
		internal bool CanViewRecentVPOSActivity { get { return this.Version.CompareTo(CServer.VERSION_SUPPORTS_RECENT_VPOS_ACTIVITY) >= 0 && this.HasPermission(10100); } }

		internal void CloseChannelFile(int channel) {
			var req = new CRequest();
			req.ServerCommand = eCommand.eCloseChannelFile;
			req.AddParam("Channel", channel.ToString());
			// Sends silently with no status or error display, and the reply is discarded.
			this.SendRequest(req, bShowStatus: false, bShowError:false);
		}

		internal bool CameraSupportOnboardAnalytics(int camera)
		{
			// A camera missing from the map counts as unsupported. The other per-camera analytics
			// checks below apply the same rule.
			return this.OnboardAnalyticsCameras != null && this.OnboardAnalyticsCameras.ContainsKey(camera) && this.OnboardAnalyticsCameras[camera];
		}

		internal bool CameraSupportsANPR(int camera) {
			return this.ANPREnabledCameras.TryGetValue(camera, out var ret) && ret;
		}
		internal bool CameraSupportsANPRAlarm(int camera)
		{
			return this.ANPRAlarmEnabledCameras.TryGetValue(camera, out var ret) && ret;
		}
		internal bool CameraSupportsFaces(int camera)
		{
			return this.FacesEnabledCameras.TryGetValue(camera, out var ret) && ret;
		}
		internal bool CameraSupportsObjectAnalytics(int camera)
		{
			return this.ObjectAnalyticsEnabledCameras.ContainsKey(camera) && this.ObjectAnalyticsEnabledCameras[camera];
		}
		internal bool SupportsRuleExceptions {
			get {
				return this.Version.CompareTo("13.10.0000") >= 0;
			}
		}

		public int GetCameraNumber(string cameraName)
		{
			foreach (var camera in this.CameraNames)
				if (camera.Value == cameraName)
					return camera.Key;
			return -1;
		}

		/// <summary>
		/// Servers older than 9.70.0157 drop the entry without sending. Newer ones get a
		/// fire-and-forget request with a 5-second timeout, so the caller never learns the outcome.
		/// </summary>
		public void AddAuditLogEntry(string message, int errorLevel, string functionName, string state, int errorCode, string description)
		{
			if (this.Version.CompareTo("9.70.0157") >= 0)
			{
				var req = new CRequest();
				req.ServerCommand = eCommand.eAuditLogCommand;
				req.AddParam("Operation", "AddEntry");
				req.AddParam("Message", message);
				req.AddParam("ErrorLevel", errorLevel.ToString());
				req.AddParam("FunctionName", functionName);
				req.AddParam("State", state);
				req.AddParam("ErrorCode", errorCode.ToString());
				req.AddParam("Description", description);
				this.SendAsyncRequest(req, 5);
			}
		}

		public bool SupportsVPOSExceptionRank
        {
            get { return Version.CompareTo(VERSION_SUPPORTS_VPOS_EXCEPTION_RANK) >= 0; }
        }

		public bool SupportsVPOSAlertsToggle
		{
			get { return Version.CompareTo("10.50.0013") >= 0; }
		}
		
        public bool SupportsVSMU
        {
            get { return Type == ServerType.VIGILServer && Version.CompareTo("12.50.0000") >= 0; }
        }

		/// <summary>
		/// Version 1 or 2 based off ShiftAnalysisVersionOverride. Defaults to 1 if the servers version is less than or equal to 10.60.0215 or if the registry is set.
		/// </summary>
		public int ShiftAnalysisVersion
		{
			get
			{
				// The registry read defaults to "1", so version 2 needs an override value present
				// and not equal to 1, plus a server newer than 10.60.0215. An unparseable value
				// parses to 0 and so also allows 2.
				if (Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser,
						@"Software\ZENLELIX Tech\Vigil Client", "ShiftAnalysisVersionOverride", "1"), 0) == 1 || Version.CompareTo("10.60.0215") <= 0)
				{
					return 1;
				}
				return 2;
			}
		}

		public override string ToString()
        {
            return Description;
        }

		public bool GetRemoteExportDriveFormat(string driveLetter, out string format)
		{
			var req = new CRequest();
			req.ServerCommand = eCommand.eGetRemoteDriveFormatTypeCommand;
			req.AddParam("DriveLetter", driveLetter);
			var res = this.SendRequest(req, false);
			// format is assigned from the reply even when the call fails. Only a Result field of
			// exactly "OK" gives true.
			format = res.Field("Format");
			return res.Field("Result", "") == "OK";
		}

		public string DecimalToPOSCurrencyString(decimal val)
		{
			// Formats with the current culture, then swaps that culture's symbol for the POS
			// symbol. With a "$" culture and POS symbol "€", 12.5 becomes "$12.50" and then
			// "€12.50".
			return val.ToString("C").Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, this.POSCurrencySymbol);
		}

		public decimal POSCurrencyStringToDecimal(string val)
		{
			if (val == null)
				return decimal.Zero;

			decimal res;
			// Strips the POS symbol, then parses with the current culture. "€12.50" becomes 12.50,
			// while text that still contains another symbol fails to parse and returns zero.
			if (decimal.TryParse(val.Replace(this.POSCurrencySymbol, ""), out res))
			{
				return res;
			}

			return decimal.Zero;
		}
		/// <summary>
		/// The maximum number of minutes this server can go live for based on camera channel counts and model restrictions.
		/// </summary>
		private long _maxLiveMinutes = -1;
		public long MaxLiveMinutes
		{
			get
			{
				// -1 means not fetched yet. A value is cached only after a successful
				// device-status lookup, so failed lookups are retried on the next read.
				if(_maxLiveMinutes < 0)
				{
					var recordOnly = false;
					VigilConnectDeviceStatus status;
					if (CVigilConnect.GetDeviceStatus(this.SerialNumber, ref recordOnly, out status))
					{
						_maxLiveMinutes = status.MaxLiveMinutes;
					}
				}
				return _maxLiveMinutes;
			}
		}

		/// <summary>
		/// Set to true when P2P connection is established.
		/// </summary>
		public bool P2PIsReady { get; set; }

		/// <summary>
		/// Starts a timer that periodically checks whether the P2P connection is established.
		/// </summary>
		/// <param name="intervalMs">Polling interval in milliseconds (default 5000).</param>
		public void StartP2PStatusCheck(double intervalMs = 5000)
		{
			// Any existing timer is torn down first, so at most one timer is active. AutoReset is
			// false, so each expiry fires once, and CheckP2PStatus restarts the timer when polling
			// should continue.
			this.StopP2PStatusCheck();
			this._p2pStatusTimer = new System.Timers.Timer(intervalMs);
			this._p2pStatusTimer.Elapsed += this.P2PStatusTimer_Elapsed;
			this._p2pStatusTimer.AutoReset = false;
			this._p2pStatusTimer.Start();
		}

		public void StopP2PStatusCheck()
		{
			if (this._p2pStatusTimer != null)
			{
				// Clearing the start time makes the next StartP2PStatusCheck begin a fresh
				// two-minute window.
				this._p2pStatusCheckStartTime = null;
				this._p2pStatusTimer.Stop();
				this._p2pStatusTimer.Elapsed -= this.P2PStatusTimer_Elapsed;
				this._p2pStatusTimer.Dispose();
				this._p2pStatusTimer = null;
			}
		}

		private System.Timers.Timer _p2pStatusTimer;
		private DateTime? _p2pStatusCheckStartTime = null;

		private void P2PStatusTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// The handler runs on a timer thread. Once the server is logged off it stops polling
			// instead of querying the native P2P state.
			if (!this.LoggedOn)
			{
				this.StopP2PStatusCheck();
				return;
			}

			this.CheckP2PStatus();
		}

		protected virtual void CheckP2PStatus()
		{
			// The first check after a start records the window start. With a 5000 ms interval the
			// checks run at 5, 10 ... 125 seconds, so about 25 checks happen before giving up.
			if (!this._p2pStatusCheckStartTime.HasValue)
				this._p2pStatusCheckStartTime = DateTime.Now;

			// An empty SerialNumber never counts as ready, so such a server keeps polling until
			// the two-minute limit.
			if (!String.IsNullOrEmpty(this.SerialNumber) && Vigil.PInvoke.vigil.SctpIsP2PReady(this.SerialNumber))
			{
				this.StopP2PStatusCheck();
				this.P2PIsReady = true;

				// The icon update is posted with BeginInvoke because this code runs on the timer
				// thread. It reads IconKey after P2PIsReady is set, so the new key reflects P2P.
				Program.MainForm.BeginInvoke(new Action(() => {
					Node dvr = Program.MainForm.GetDvrFromSideTree(this);
					if (dvr == null) {
						return;
					}
					dvr.Icon = this.IconKey;
					LocalServices.ServersUi.UpdateIcons();
				}));
				return;
			}

			if ((DateTime.Now - this._p2pStatusCheckStartTime.Value).TotalMinutes >= 2)
			{
				this.StopP2PStatusCheck();
				return;
			}

			// Re-arms the one-shot timer for the next check.
			this._p2pStatusTimer.Start();
		}
		public void StartP2PConnectionInBackground()
        {
			// The address and port are copied before the thread starts, so the background connect
			// does not read this instance's fields later.
			var localRemoteServer = this.RemoteServerOriginal;
			var localPort = this.GetIPPort(EnumIPPortIndex.eDataPort);

            if (!localRemoteServer.StartsWith("[U]"))
                return;

            // Runs a quiet eCheckServer request with a 5-second timeout on a thread of its own.
            // The COM socket is released in finally.
            var t = new System.Threading.Thread(new ThreadStart(() =>
            {
                IPSocket socket = null;
                try
                {
                    socket = new IPSocketClass();
                    socket.SilentProgress = true;
                    socket.Timeout = 5;

                    var req = new CRequest();
                    req.ServerCommand = eCommand.eCheckServer;

                    socket.Connect(localRemoteServer, localPort, req.DataEx(), false, false);
					// We don't care how this goes, this the point since its a background task to get p2p moving
					return;
                }
                catch
                {
                    return; // squelch errors at this point.
                }
                finally
                {
                    if(socket != null)
                        Marshal.FinalReleaseComObject(socket);
                }
            }));
            // The thread is set to STA for the COM socket, and it is marked as background so it
            // does not keep the process alive at exit.
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }
    }
}
