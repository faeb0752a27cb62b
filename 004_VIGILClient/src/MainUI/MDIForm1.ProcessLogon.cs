/*
 * Turns a logon reply held in a Parser into the state of Program.CurrentSelectedDVR and decides
 * the LoginResult. A failed reply, an expired password or a too-old client leaves through the
 * local LogonFailedCleanup, which may show a message and picks the failure code. A reply with
 * logged_on true fills the server's versions, time offset, per-camera lists, feature flags, ports
 * and the operator's groups and permissions. After that it refreshes the tree, registers the
 * server with several background services and may prompt about trial mode. Every exit path sets
 * RetValue before leaving, because the finally block reads it and calls HandlePostLogon only on
 * success.
 */
using ATLPARSERLib;
using ATLREQUESTLib;
using BriraZo.NET;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.ClientSettings;
using VIGILClient.VIGILCom.Common;
using VIGILClient.Garbenia.UI;
using Vigil.Core;
using Vigil.General;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Utils;
using Group = Vigil.Core.Group;

#pragma warning disable 108, 114, 618, 672

namespace VIGILClient.MainUI
	{
	internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
		{
		LoginResult ProcessLogon(Parser pars, bool bEnsureVisible = true, bool bManualLogon = false, bool bShowError = true)
		{
			// Starts as success and stays so only if no branch below replaces it; each early exit
			// uses "return RetValue = ..." so the finally block sees the real outcome rather than
			// this initial value.
			LoginResult RetValue = LoginResult.eLoginSuccess;

			try
			{
				VIGILClient.ClientSettings.StartupSettings startupSettings = VIGILClient.ClientSettings.SettingsManager.GetSettingInstance<VIGILClient.ClientSettings.StartupSettings>();

				// Shared failure path: it refreshes server icons and the search list, then reports
				// the failure only when errors may be shown and the logon was manual or the
				// startup settings ask to prompt on auto-logon failure. It captures pars,
				// bShowError and bManualLogon from the enclosing call.
				LoginResult LogonFailedCleanup()
				{
					LocalServices.ServersUi.UpdateIcons();
					LocalServices.SearchUi.RefreshServerList();

					if (bShowError)
					{
						if (bManualLogon || startupSettings.PromptAutoLogonFailure)
						{
							// Active Directory failures get their own message, but only when the
							// reply also carries a non-empty ADError text; an empty ADError falls
							// through to the generic checks below.
							if (pars.Field("Result", string.Empty) == "ADAuthenticatedFailed" &&
							!string.IsNullOrEmpty(pars.Field("ADError", string.Empty)))
							{
								Vigil.Gui.VigilMessageBox.Show(this, Vigil.Localization.Languages.GetLanString("IDS_AUTH_FAILED_ACTIVE_DIRECTORY", false), Vigil.Localization.Languages.GetLanString("IDS_LOGONFAILURE", false), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
							else if (!NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("logged_on", string.Empty), false))
							{
								// Reached when the reply does not say logged_on; the generic
								// failure text is joined with a hint to check the logon details.
								Vigil.Gui.VigilMessageBox.Show(this, Vigil.Localization.Languages.GetLanString("IDS_LOGONFAILURE", false) + ".  " + Vigil.Localization.Languages.GetLanString("IDS_INFCHECKLOGONINFO", false), Vigil.Localization.Languages.GetLanString("IDS_LOGONFAILURE", false), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
							}
							else if (CheckServerTrialVersion(pars))
							{
								// The only case that yields eLoginFailOther from this helper: the
								// reply reported logged_on, but CheckServerTrialVersion returned
								// true. Every other outcome, including no message at all, is
								// eLoginGeneralFail.
								return LoginResult.eLoginFailOther;
							}
						}
					}

					return LoginResult.eLoginGeneralFail;
				}

				// Any Result other than the exact text "OK", including a missing field read as
				// empty, goes down the failure path.
				if (pars.Field("Result", string.Empty) != "OK")
				{
					return RetValue = LogonFailedCleanup();
				}
				else
				{
					// The value "1" in this field leads to the expired-password prompt; any other
					// value, or no field, skips it.
					if (pars.Field("IsPasswordUpToDate", string.Empty) == "1")
					{
						// A silent logon cannot ask the user for a new password, so it fails
						// instead.
						if (!bShowError)
						{
							return RetValue = LoginResult.eLoginGeneralFail;
						}

						string strMessage = Vigil.Localization.Languages.GetLanString("IDS_USER_PASSWORD_EXPIRED", false).Replace("[XXX]", Program.CurrentSelectedDVR.UserName);

						if (Vigil.Gui.VigilMessageBox.Show(this, strMessage, VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
						{
							// Logon goes on only if the user agreed and UpdateUserPassword
							// returned true; cancelling the prompt or a failed update both end as
							// eLoginGeneralFail.
							if (!UpdateUserPassword(Program.CurrentSelectedDVR.UserName))
								return RetValue = LoginResult.eLoginGeneralFail;
						}
						else
						{
							return RetValue = LoginResult.eLoginGeneralFail;
						}
					}

					// Parsed before the permission loop below calls pars.MoveNext; the
					// camera-name, POS and relay sub-responses used near the end come from this
					// object.
					VIGILClient.ResponsesOfDvr.CompositeLoginResponse compositeLoginResponse = VIGILClient.ResponsesOfDvr.CompositeLoginResponse.ParseCompositeLogin(pars);

					string strServerMajorVer = String.Empty;
					string strServerMinorVer = String.Empty;
					string strServerRevesion = String.Empty;

					string guid = pars.Field("GUID", "");
					// The server reports its GUID on each logon; when it differs from the stored
					// serial, alarms kept under the old serial are moved to the new one before the
					// serial is replaced.
					if (Program.CurrentSelectedDVR.SerialNumber != guid)
					{
						LocalServices.AlarmsModule.AlarmManager.MigrateServerGUID(Program.CurrentSelectedDVR.SerialNumber, guid);
						Program.CurrentSelectedDVR.SerialNumber = guid; // store for subsequent logouts to do MigrateServerGUID (alarms)
						// Settings are saved locally only when the startup settings do not mark
						// the client as ManagedByVCM.
						if (!startupSettings.ManagedByVCM)
							LocalServices.DvrServers.SaveSettings();
						LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
					}

					int cliMjVersion = VigilClientExeFileVersion.Version.FileMajorPart;
					int cliMnVersion = VigilClientExeFileVersion.Version.FileMinorPart;
					int cliRvVersion = VigilClientExeFileVersion.Version.FilePrivatePart;

					string minSerMjVersion = pars.Field("min_client_version_major", "");
					string minSerMnVersion = pars.Field("min_client_version_minor", "");
					string minSerRvVersion = pars.Field("min_client_version_revision", "");

					strServerMajorVer = pars.Field("server_version_major", "");
					strServerMinorVer = pars.Field("server_version_minor", "");
					strServerRevesion = pars.Field("server_version_revision", "");

					// Client version packed as major, two-digit minor and four-digit revision,
					// e.g. 8.70.12 gives "8"+"70"+"0012" = 8700012; an unparsable result becomes
					// 0.
					int iMinVersionNum = NoneExceptionConvert.ToInt32WithDefault(cliMjVersion.ToString() + cliMnVersion.ToString("00") + cliRvVersion.ToString("0000"), 0);
					// The server's minimum client version fields are joined exactly as received,
					// with no padding added, e.g. "8","70","0012" gives 8700012; if any field is
					// missing the join is shorter, and an unparsable result becomes 0.
					int iMinReqVersionNum = NoneExceptionConvert.ToInt32WithDefault(minSerMjVersion + minSerMnVersion + minSerRvVersion, 0);
					int iUdpRequired = 0;

					// Server build that this logon requires: for a UDP-simulated recorder, the
					// prerequisite version string with its dots removed; for anything else, the
					// fixed value 5000000.
					iUdpRequired = VIGILClient.EdgeDevices.UdpCamSimulatedDvr.AdaptionUtil.IsUdpSimulatedDvr(pars.Field("SimulatedDVR", string.Empty)) ?
						NoneExceptionConvert.ToInt32WithDefault(VIGILClient.EdgeDevices.UdpCamSimulatedDvr.AdaptionUtil.UdpFirmvarePrerequisiteVersion.VersionString.Replace(".", ""), 0)
						: NoneExceptionConvert.ToInt32WithDefault("5000000", 0);

					int iServerVersionBuild = 0;
					// The server build stays 0 unless all three server version fields are present,
					// so a reply that lacks any one of them compares below any positive
					// requirement.
					if (strServerMajorVer != String.Empty &&
					strServerMinorVer != String.Empty &&
					strServerRevesion != String.Empty)
					{
						iServerVersionBuild = NoneExceptionConvert.ToInt32WithDefault(strServerMajorVer + strServerMinorVer + strServerRevesion, 0);
					}
					// The client is older than the server's minimum: the user is told both
					// versions, and the logon fails unless the IgnoreVersionNumber value under
					// HKEY_CURRENT_USER converts to true.
					if (iMinVersionNum < iMinReqVersionNum)
					{
						System.Text.StringBuilder strMessage = new System.Text.StringBuilder();
						strMessage.Append(Vigil.Localization.Languages.GetLanString("IDS_ERRINVALIDVERSION1", false)).Append(" '")
						.Append(Program.CurrentSelectedDVR.Description).Append("' ")
						.Append(Vigil.Localization.Languages.GetLanString("IDS_ERRINVALIDVERSION2", false).Replace("[YYY]", VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient))).Append(" ")
						.Append(minSerMjVersion)
						.Append(".").Append(minSerMnVersion.PadLeft(2, '0')).Append(".").Append(minSerRvVersion.PadLeft(4, '0'))
						.Append(Vigil.Localization.Languages.GetLanString("IDS_ERRINVALIDVERSION3", false))
						.Append(cliMjVersion.ToString())
						.Append(".").Append(cliMnVersion.ToString("00"))
						.Append(".").Append(cliRvVersion.ToString("0000"))
						.Append(".  ").Append(Vigil.Localization.Languages.GetLanString("IDS_GETNEWCLIENTVERSION", false));

						// The warning is shown even when bShowError is false; only the registry
						// check below decides whether the logon continues.
						Vigil.Gui.VigilMessageBox.Show(this, strMessage.ToString(), Vigil.Localization.Languages.GetLanString("IDS_NEWERVERSIONREQUIRED", false), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

						//
						// Check for ignore version number registry setting
						//
						if (!NoneExceptionConvert.ToBooleanVerboseWithDefault(CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client",
						"IgnoreVersionNumber", "-1"), false))
						{
							return RetValue = LogonFailedCleanup();
						}

					}
					// An old or unreported server build only informs the user; the logon goes on
					// either way, and nothing is shown in silent mode.
					if (iServerVersionBuild < iUdpRequired && bShowError)
					{
						// The short message is used only when all three server version fields are
						// empty; a partly filled version (build 0) falls to the detailed message,
						// which prints whatever fields arrived.
						if (strServerMajorVer == String.Empty && strServerMinorVer == String.Empty && strServerRevesion == String.Empty)
						{
							Vigil.Gui.VigilMessageBox.Show(this, Vigil.Localization.Languages.GetLanString("IDS_ERRINVALIDSERVERVER", false),
							Vigil.Localization.Languages.GetLanString("IDS_INVALIDSERVERVER", false), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						}
						else
						{
							System.Text.StringBuilder strInvalidMessage = new System.Text.StringBuilder();
							strInvalidMessage.Append(Vigil.Localization.Languages.GetLanString("IDS_ERRINVALIDSERVERVER1", false))
							.Append(strServerMajorVer).Append(".").Append(strServerMinorVer).Append(".").Append(strServerRevesion)
							.Append(Vigil.Localization.Languages.GetLanString("IDS_ERRINVALIDSERVERVER2", false))
							.Append("5").Append(".").Append("00").Append(".").Append("0000")
							.Append(Vigil.Localization.Languages.GetLanString("IDS_ERRINVALIDSERVERVER3", false));

							Vigil.Gui.VigilMessageBox.Show(this, strInvalidMessage.ToString(), Vigil.Localization.Languages.GetLanString("IDS_INVALIDSERVERVER", false), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						}
					}
					//
					// Grab server name
					//
					Program.CurrentSelectedDVR.ServerName = pars.Field("SiteName", string.Empty);

					// With UseSiteNameForDescription set, the description follows the server's
					// SiteName, and settings are saved and the list rebuilt only when the two
					// texts differ.
					if (Program.CurrentSelectedDVR.UseSiteNameForDescription && string.Compare(Program.CurrentSelectedDVR.Description, Program.CurrentSelectedDVR.ServerName) != 0)
					{
						Program.CurrentSelectedDVR.Description = Program.CurrentSelectedDVR.ServerName;
						LocalServices.DvrServers.SaveSettings();
						LocalServices.ServersUi.PopulateServerList();
					}

					// Only an explicit logged_on value that converts to true fills the server
					// state; otherwise the reply is handled as a failure at the else below.
					if (NoneExceptionConvert.ToBooleanWithDefault(pars.Field("logged_on", string.Empty), false))
					{
						LoadingServerEvent?.Invoke(this, new EventArgs());

						// Version parts are stored as integers, with empty or unparsable fields
						// becoming 0; the analytics check further down compares against this
						// value, so it must be set first.
						Program.CurrentSelectedDVR.Version.MajorVersion = NoneExceptionConvert.ToInt32WithDefault(strServerMajorVer, 0);
						Program.CurrentSelectedDVR.Version.MinorVersion = NoneExceptionConvert.ToInt32WithDefault(strServerMinorVer, 0);
						Program.CurrentSelectedDVR.Version.Revision = NoneExceptionConvert.ToInt32WithDefault(strServerRevesion, 0);

						//
						// time difference
						if (pars.Field("ServerCurrentTime", "").Length == 0)
						{
							// No server clock in the reply means no correction is applied.
							Program.CurrentSelectedDVR.ServerTimeDiff = 0;
						}
						else
						{
							// Seconds the server clock runs ahead of this machine, e.g. server
							// 12:00:30 against local 12:00:00 gives 30; a server clock behind
							// gives a negative value.
							TimeSpan t = LanguagesHelper.CDateRTL(pars.Field("ServerCurrentTime", "")) - DateTime.Now;
							Program.CurrentSelectedDVR.ServerTimeDiff = t.TotalSeconds;
						}

						Program.CurrentSelectedDVR.UpdateServerTimeZone(pars);
						Program.CurrentSelectedDVR.StandardTimeZone = NoneExceptionConvert.ToDoubleWithDefault(pars.Field("StandardTimeZone", ""), NumberFormatInfo.InvariantInfo, 0);
						Program.CurrentSelectedDVR.DayLightSavings = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("DayLightSavings", ""), false);

						//
						// Count of Cameras
						//
						Program.CurrentSelectedDVR.MaxCameras = NoneExceptionConvert.ToInt32WithDefault(pars.Field("camera_count", ""), 0);
						// build camera feature support lists
						Program.CurrentSelectedDVR.CameraControlTypes = new System.Collections.Generic.List<ATLLIVEFEEDCLIENTLib.EnumCameraType>();
						// The per-camera lists are rebuilt from scratch on each logon; index i
						// holds the fields suffixed i+1, so camera 1 is at index 0 and each list
						// ends with exactly MaxCameras entries.
						Program.CurrentSelectedDVR.CameraFoVs = new List<int>();
						Program.CurrentSelectedDVR.CameraLensTypes = new List<int>();
						Program.CurrentSelectedDVR.IPCameraTypes = new List<int>();
						Program.CurrentSelectedDVR.IPCameraRemoteWebInterface = new List<bool>();
						// A camera_count of 0, missing or unparsable, leaves every per-camera list
						// empty.
						for (int i = 0; i < Program.CurrentSelectedDVR.MaxCameras; i++)
						{
							ATLLIVEFEEDCLIENTLib.EnumCameraType xCamCapability = (ATLLIVEFEEDCLIENTLib.EnumCameraType)NoneExceptionConvert.ToInt32WithDefault(pars.Field("CameraControlType" + (i + 1).ToString(), ""), 0);
							Program.CurrentSelectedDVR.CameraControlTypes.Add(xCamCapability);
							// A missing CameraFoV field is read as "185"; only a present but
							// unparsable value turns into 0.
							int lens = NoneExceptionConvert.ToInt32WithDefault(pars.Field("CameraFoV" + (i + 1).ToString(), "185"), 0);
							Program.CurrentSelectedDVR.CameraFoVs.Add(lens);
							int lensType = NoneExceptionConvert.ToInt32WithDefault(pars.Field("CameraLensType" + (i + 1).ToString(), "0"), 0);
							Program.CurrentSelectedDVR.CameraLensTypes.Add(lensType);
							int ipcamType = NoneExceptionConvert.ToInt32WithDefault(pars.Field("IPCameraType" + (i + 1).ToString(), ""), 0);
							Program.CurrentSelectedDVR.IPCameraTypes.Add(ipcamType);
							var remInt = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("IPCameraRemoteWebInterface" + (i + 1).ToString(), ""), false);
							Program.CurrentSelectedDVR.IPCameraRemoteWebInterface.Add(remInt);
						}

						for (int i = 0; i < Program.CurrentSelectedDVR.MaxCameras; i++)
						{
							string suffix = (i + 1).ToString();
							var centerEnableString = (NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("CameraCenterEnable" + suffix, ""), false)) ? "1" : "0";
							// Each channel's digital PTZ centering flag is written as "1" or "0"
							// under a key named after RemoteServer; this happens before
							// ReadDigtalPTZEnable is called further down.
							Vigil.Core.CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser,
							@"Software\ZENLELIX Tech\Vigil Client\DigitalPTZ\" + Program.CurrentSelectedDVR.RemoteServer + @"\Channel" + suffix,
							"DigitalPTZCenterlizeEnable", centerEnableString);
						}

						Program.CurrentSelectedDVR.POSRunning = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("POSRunning", ""), false);
						Program.CurrentSelectedDVR.AdjustableClientFeed = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("AdjustableClientFeed", ""), false);
						Program.CurrentSelectedDVR.LimitSearchToOneDay = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("LimitSearchToOneDay", ""), false);
						Program.CurrentSelectedDVR.PanoramaPTZRegistration = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("PanoramaPTZRegistration", ""), false);

						// board type
						Program.CurrentSelectedDVR.DVRBoard = (ChannelSettings.NET.Channels.EnumLanlanexBoards)NoneExceptionConvert.ToInt32WithDefault(pars.Field("RecorderType", ""), (int)Program.CurrentSelectedDVR.DVRBoard);

						//
						// NTSC Cameras?
						Program.CurrentSelectedDVR.IsNTSC = (pars.Field("NTSCCameras", "").ToUpper() == "FALSE" ? false : true);

						//
						// VPOS Enabled
						Program.CurrentSelectedDVR.VPOSEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("VPOSEnabled", ""), false);
						// ReduceResolutionForClient also serves as the fallback for rapid
						// streaming on live just below.
						Program.CurrentSelectedDVR.AllowReducedResolution = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("ReduceResolutionForClient", ""), false);
						// When the server sends no IsAllowRapidStreamOnLive field, the flag copies
						// AllowReducedResolution.
						if (pars.Field("IsAllowRapidStreamOnLive", "").Length > 0)
							Program.CurrentSelectedDVR.IsAllowRapidStreamOnLive = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("IsAllowRapidStreamOnLive", ""), false);
						else
							Program.CurrentSelectedDVR.IsAllowRapidStreamOnLive = Program.CurrentSelectedDVR.AllowReducedResolution;
						Program.CurrentSelectedDVR.TaggedFootageSupported = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("TaggedFootageSupported", ""), false);
						//User Audit
						Program.CurrentSelectedDVR.LoadUserAuditSettingsFromParser(pars);
						Program.CurrentSelectedDVR.ClientUserAuditSupported = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("ClientUserAuditSupported", ""), false);
						Program.CurrentSelectedDVR.UserAuditRequired = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("UserAuditRequired", ""), false);
						Program.CurrentSelectedDVR.UserAuditIdleTimeout = NoneExceptionConvert.ToInt32WithDefault(pars.Field("UserAuditIdleTimeout", ""), 0);

						//Performance report
						Program.CurrentSelectedDVR.UserHasUsageCriteria = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("UserHasUsageCriteria", ""), false);
						// Thresholds fall back to 80 and 100 when the fields are missing or
						// unparsable.
						Program.CurrentSelectedDVR.UsagePerformanceYellowThreshold = NoneExceptionConvert.ToInt32WithDefault(pars.Field("UsagePerformanceYellowThreshold", ""), 80);
						Program.CurrentSelectedDVR.UsagePerformanceGreenThreshold = NoneExceptionConvert.ToInt32WithDefault(pars.Field("UsagePerformanceGreenThreshold", ""), 100);
						Program.CurrentSelectedDVR.UsagePerformanceRedGreenOnly = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("UsagePerformanceRedGreenOnly", ""), false);
						Program.CurrentSelectedDVR.ShowMonthlyPerformance = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("ShowMonthlyPerformance", ""), false);
						// Cached performance figures are reset to -1 and the async-update flags
						// cleared, so values from an earlier session on this server are not
						// reused.
						Program.CurrentSelectedDVR.CurrentUserUsagePerformance = -1;
						Program.CurrentSelectedDVR.CurrentUserMonthlyPerformance = -1;
						Program.CurrentSelectedDVR.UpdatingMonthlyUserPerformanceAsync = false;
						Program.CurrentSelectedDVR.UpdatingUserPerformanceAsync = false;

						// POS Alarm Paganization
						Program.CurrentSelectedDVR.VPOSAlarmPaginationSupported = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("VPOSAlarmPaginationSupported", ""), false);
						Program.CurrentSelectedDVR.ServerLocalExportSupported = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("ServerLocalExportSupported", ""), false);
						Program.CurrentSelectedDVR.IsReviewStation = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("IsReviewStation", ""), false);
						Program.CurrentSelectedDVR.VPOSReportPaginationSupported = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("VPOSReportPaginationSupported", ""), false);

						//Analytics
						Program.CurrentSelectedDVR.AnalyticsBridgeEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("AnalyticsBridgeEnabled", ""), false);
						// The version text is kept as sent, empty when the server does not report
						// it.
						Program.CurrentSelectedDVR.AnalyticsBridgeVersion = pars.Field("AnalyticsBridgeVersion", "");
						// Called after AnalyticsBridgeEnabled and AnalyticsBridgeVersion are
						// stored, so it sees this logon's values.
						ExternalAnalytics.ExternalAnalytics.SetOnboardAnalyticsSupportCameras(Program.CurrentSelectedDVR);

						Program.CurrentSelectedDVR.VigilAnalyticsEnabled =
						NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("VigilAnalyticsEnabled", ""), false) ||
						Program.CurrentSelectedDVR.Version.CompareTo("8.70.0000") < 0; // will treat missing version as true because servers pre-8.70 are using AnalyticsBridge only
						// -1 marks a server that sends no usable PlaybackProtocolVersion.
						Program.CurrentSelectedDVR.PlaybackProtocolVersion = NoneExceptionConvert.ToInt32WithDefault(pars.Field("PlaybackProtocolVersion", ""), -1);


						Program.CurrentSelectedDVR.UsersManagedByVCM = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("UsersManagedByVCM", ""), false);
						Program.CurrentSelectedDVR.HTTPSOnlyEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("HTTPSOnlyEnabled", ""), false);
						Program.CurrentSelectedDVR.RequireComplexPasswords = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("RequireComplexPasswords", ""), false);

						//Scrub
						Program.CurrentSelectedDVR.IsLinux = string.Compare(pars.Field("ServerOS", ""), "Linux", true) == 0;
						Program.CurrentSelectedDVR.ScrubEnabled = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("DvrScrubEnabled", ""), false);
						// Without a POSCurrencySymbol field the symbol of this machine's current
						// culture is used.
						Program.CurrentSelectedDVR.POSCurrencySymbol = pars.Field("POSCurrencySymbol", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol);

						// has PoE
						Program.CurrentSelectedDVR.HasPoE = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("HasPoE", ""), false);

						// Both simulated-recorder flags come from the same SimulatedDVR field; the
						// IsSimulatedDvr test below is evaluated only after both are set.
						Program.CurrentSelectedDVR.IsUdpSimulatedDvr = VIGILClient.EdgeDevices.UdpCamSimulatedDvr.AdaptionUtil.IsUdpSimulatedDvr(pars.Field("SimulatedDVR", string.Empty));
						Program.CurrentSelectedDVR.IsHikSimulatedDvr = VIGILClient.EdgeDevices.HikCamSimulatedDvr.HikCamAdaptionUtil.IsHikSimulatedDvr(pars.Field("SimulatedDVR", string.Empty));

						if (Program.CurrentSelectedDVR.IsSimulatedDvr)
						{
							// Ports from the reply are applied only when the server is not reached
							// through VigilConnect, or when a relay is in use; each missing or
							// unparsable port keeps its current value.
							if (!Program.CurrentSelectedDVR.UseVigilConnect || Program.CurrentSelectedDVR.UsingRelay)
							{
								Dictionary<CClientServer.EnumIPPortIndex, string> portsParseInfo = new Dictionary<CClientServer.EnumIPPortIndex, string>() {
									{ CClientServer.EnumIPPortIndex.eDataPort, "DataPort" },
									{ CClientServer.EnumIPPortIndex.eLivePort, "LivePort"},
									{ CClientServer.EnumIPPortIndex.ePlaybackPort, "PlaybackPort"},
									{ CClientServer.EnumIPPortIndex.eRemoteUpdatesPort, "RemoteUpdatesPort"},
									{ CClientServer.EnumIPPortIndex.eCameraControlPort, "CameraControlPort"},
									{ CClientServer.EnumIPPortIndex.eRemoteRegPort, "RemoteRegPort"},
									{ CClientServer.EnumIPPortIndex.eSmartSearchPort, "SmartSearchPort"},
									{ CClientServer.EnumIPPortIndex.eHTTPPort, "HTTPPort"},
								};

								foreach (var keyVal in portsParseInfo)
								{
									Program.CurrentSelectedDVR.SetIpport(keyVal.Key, NoneExceptionConvert.ToInt32WithDefault(pars.Field(keyVal.Value, string.Empty), Program.CurrentSelectedDVR.GetIPPort(keyVal.Key)));
								}
							}

							// The native HTTP port falls back to 80 here, while the live-port
							// override below falls back to UdpCameraDefaultNativeHttpPort.
							Program.CurrentSelectedDVR.UdpHttpNativePort = NoneExceptionConvert.ToInt32WithDefault(pars.Field("UdpHttpNativePort", string.Empty), 80); // 80 as default
							// Inverted flag: a missing or false IsVigilLivePort means the device's
							// native HTTP port is used for live video.
							Program.CurrentSelectedDVR.IsUdpUsingHttpNativeLivePort = !(NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("IsVigilLivePort", string.Empty), false));

							if (Program.CurrentSelectedDVR.IsUdpUsingHttpNativeLivePort)
							{
								// Replaces the live port set by the loop above, so a native HTTP
								// live port wins over any LivePort field.
								Program.CurrentSelectedDVR.SetIpport(CClientServer.EnumIPPortIndex.eLivePort, NoneExceptionConvert.ToInt32WithDefault(pars.Field("UdpHttpNativePort", string.Empty), VIGILClient.EdgeDevices.UdpCamSimulatedDvr.AdaptionUtil.UdpCameraDefaultNativeHttpPort));
							}

							// An expired edge device is logged off right away; the return still
							// runs the finally block, which skips HandlePostLogon because RetValue
							// is a failure.
							if (NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("IsExpired", string.Empty), false))
							{
								Vigil.Gui.VigilMessageBox.Show(this, Vigil.Localization.Languages.GetLanString("IDS_MODULE_EXPIRED", false).Replace("%s", "VIGIL Edge Device"),
								VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMProductName(VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMClient),
								MessageBoxButtons.OK,
								MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

								Program.CurrentSelectedDVR.Logoff(false, true, true);

								LocalServices.ServersUi.UpdateIcons();

								return RetValue = LoginResult.eLoginGeneralFail;
							}
						}

						// If no group matches ServerGroupKey or it is not a ServerGroup, the
						// member access below throws and the catch turns that into eLoginFailOther
						// with a logoff.
						BriraZo.NET.ServerGroup groupForThisServer = Sites.GetServerGroup(Program.CurrentSelectedDVR.ServerGroupKey) as BriraZo.NET.ServerGroup;

						if (Program.CurrentSelectedDVR.IsReviewStation)
						{
							// Single throws unless the group has exactly one review-station
							// section, and that also ends in the catch block.
							Node reviewStationNode = groupForThisServer.Children.Single(c => c is BriraZo.NET.ReviewStationSection) as BriraZo.NET.Node;
							reviewStationNode.IsExpanded = true;
							if (!LocalServices.VCM.UsingVCMSettings)
								LocalServices.DvrServers.SaveSettings();
						}
						else
						{
							// SingleOrDefault tolerates a group with no servers section, but still
							// throws when there is more than one.
							Node serversSectionNode = groupForThisServer.Children.SingleOrDefault(c => c is BriraZo.NET.ServersSection) as BriraZo.NET.Node;
							if (serversSectionNode != null)
								serversSectionNode.IsExpanded = true;
						}

						Program.CurrentSelectedDVR.AudioTalk = new List<bool>();
						Program.CurrentSelectedDVR.SubStream = new List<bool>();

						// Holds the raw PriorityAudioChannel text per channel, empty where the
						// server sends none.
						string[] priorityAudioChannels = new string[Program.CurrentSelectedDVR.MaxCameras];
						for (int i = 0; i < Program.CurrentSelectedDVR.MaxCameras; i++)
						{
							string suffix = (i + 1).ToString();
							Program.CurrentSelectedDVR.AudioTalk.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("AudioTalk" + suffix, ""), false));
							Program.CurrentSelectedDVR.SubStream.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("SubStream" + suffix, ""), false));
							priorityAudioChannels[i] = pars.Field("Channel" + suffix + "PriorityAudioChannel", "");
						}
						Program.CurrentSelectedDVR.PriorityAudioChannels = priorityAudioChannels;

						Program.CurrentSelectedDVR.GenerateHeatmap = new List<bool>();
						for (int i = 0; i < Program.CurrentSelectedDVR.MaxCameras; i++)
							Program.CurrentSelectedDVR.GenerateHeatmap.Add(NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("GenerateHeatmap" + (i + 1).ToString(), ""), false));

						//
						// User ID
						User operatorUser = new User();

						// Stays null for a non-administrator whose reply carries no GroupName
						// rows.
						Group userGroup = null;
						//
						// Administrator?
						if (NoneExceptionConvert.ToBooleanWithDefault(pars.Field("account_administrator", ""), false))
						{
							// An administrator gets a single local group named "Administrators"
							// and no permission rows are read.
							userGroup = new Group();
							userGroup.GroupName = "Administrators";

							operatorUser.AssignToGroup(userGroup);
							operatorUser.Initialized = true;
							userGroup.Initialized = true;
						}
						else
						{
							//
							// No? Then hope there are permissions.
							string groupName = pars.Field("GroupName", "");
							// Each parser record is one permission of one group; rows are read
							// until a record has no GroupName, and rows naming a group already
							// seen add to that group instead of creating a second one.
							while (groupName != string.Empty)
							{
								Permission perm = new Permission();
								perm.PermID = NoneExceptionConvert.ToInt32WithDefault(pars.Field("PermID", ""), 0);
								perm.PermDescID = NoneExceptionConvert.ToInt32WithDefault(pars.Field("PermDescID", ""), 0);
								perm.DefaultDescription = pars.Field("PermDescStr", "");
								userGroup = operatorUser.GetGroupByGroupName(groupName);
								if (userGroup == null)
								{
									userGroup = new Group();
									userGroup.GroupName = groupName;
									operatorUser.AssignToGroup(userGroup);
								}
								userGroup.AssignPermission(perm);
								// Moves the parser to the next record; every per-server field
								// above has already been read before the first call.
								pars.MoveNext();
								groupName = pars.Field("GroupName", "");
							}
						}

						//
						// Last - Populate UserName and Password
						operatorUser.UserName = Program.CurrentSelectedDVR.UserName;
						operatorUser.ClearTextPassword = Program.CurrentSelectedDVR.Password;
						Program.CurrentSelectedDVR.LoggedOnUser = operatorUser;

						//
						// Assign User logged on information.
						Program.CurrentSelectedDVR.LoggedOn = true;
						// LoggedOn and Online are set before LoadGroups and the tree refresh,
						// which run after these assignments.
						Program.CurrentSelectedDVR.Online = true;

						//
						// Load the Groups
						LoadGroups();

						// Set camera names in the CurrentDVR server object
						SetServerCamNames(compositeLoginResponse.GetCompositeCmdResponse(eCommand.eGetCameraNamesForSearch));


						// Clear POS Camera Defaults in CurrentDVR server object
						ClearPOSPriorityCameras();

						// Set POS default values in CurrentDVR server object

						SetPOSPriorityChannels(compositeLoginResponse.GetCompositeCmdResponse(eCommand.eGetPOSPriorityCameras));
						// ClearPOSPriorityCameras runs before these two calls so defaults from an
						// earlier logon are not mixed with this reply's values.
						SetPOSMappings(compositeLoginResponse.GetCompositeCmdResponse(eCommand.eGetPOSMappings));


						// Refresh the tree
						RefreshServerTree(null, bEnsureVisible, false, false, compositeLoginResponse.GetCompositeCmdResponse(eCommand.eGetCameraNames), compositeLoginResponse.GetCompositeCmdResponse(eCommand.eAudioChannelInfo), compositeLoginResponse.GetCompositeCmdResponse(eCommand.eGetRelayStatus));

						// Check digital PTZ Center Function flag
						Program.CurrentSelectedDVR.ReadDigtalPTZEnable();

						// Every successful logon is added to the relay updater; only review
						// stations are also added to the pinger below.
						LocalServices.RelayUpdater.AddServer(Program.CurrentSelectedDVR);

						if (Program.CurrentSelectedDVR.IsReviewStation)
						{
							ReviewStationPinger.AddServer(
									VIGILClient.VIGILCom.Helpers.NetworkHelper.GetServerTcpVigilConnectAddressWhenUseUdp(Program.CurrentSelectedDVR.RemoteServer),
									Program.CurrentSelectedDVR.GetIPPort(VIGILClient.VIGILCom.Common.CClientServer.EnumIPPortIndex.eDataPort),
									15, 1);
						}

						// Server and search lists are refreshed after the tree, once all of this
						// server's state is in place.
						LocalServices.ServersUi.ResetUI();
						LocalServices.SearchUi.RefreshServerList();

						// Registers the server for re-authentication and sends the audit login
						// event only after LoggedOnUser and the audit settings are filled.
						LocalServices.ServerReauthenticator.RegisterServer(Program.CurrentSelectedDVR);
						VIGILClient.VIGILCom.VigilCommon.CUserAudit.SendUserAuditLoginEvent(Program.CurrentSelectedDVR);
						UpdateUsagePerformanceServers(Program.CurrentSelectedDVR);

#region Check on the server trial mode
						// The trial prompt appears only when errors may be shown; its day count is
						// inserted as the raw ServerTrialDaysLeft text.
						if (NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("ServerInTrialMode", ""), false) && bShowError)
						{
							string strCaption = Vigil.Localization.Languages.GetLanString("IDS_REGTRIALVERSION", false) + " [" + Program.CurrentSelectedDVR.Description + "]";

							if (Vigil.Gui.VigilMessageBox.Show((Vigil.Localization.Languages.GetLanString("IDS_VIGIL_SERVER_TRIAL_INFO_PROMPT", false).Replace("[XXX]", VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMCompanyName()).Replace("[YYY]", VIGILClient.VIGILCom.VigilCommon.COEM.GetOEMEMailAddress(VIGILClient.VIGILCom.VigilCommon.COEM.EnumOEMProductType.eOEMServer)).Replace("[ZZZ]", pars.Field("ServerTrialDaysLeft", "")) + System.Environment.NewLine + System.Environment.NewLine + Vigil.Localization.Languages.GetLanString("IDS_REGISTER_NOW_PROMPT", false)), strCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
							{
								// The registration form is shown only if its RefreshList returns
								// true; the using block disposes it either way.
								using (VIGILClient.DVRsSetup.frmRegisterNew frmRegNew = new VIGILClient.DVRsSetup.frmRegisterNew())
								{
									if (frmRegNew.RefreshList())
									{
										frmRegNew.ShowDialog(this);
									}
								}
							}
						}
#endregion

						// Auto-view servers are updated only for a logon the user started.
						if (bManualLogon)
							UpdateAutoViewServers();

						// Its return value is not used on this path, unlike in LogonFailedCleanup.
						CheckServerTrialVersion(pars);
					}
					else
					{
						// Result was "OK" but logged_on did not convert to true, so the shared
						// failure path decides the code and message.
						RetValue = LogonFailedCleanup();
					}
				}
			}
			catch (Exception)
			{
				// Any exception in the steps above, including the Single lookups and the group
				// cast, ends as eLoginFailOther with the server logged off and its icon updated.
				RetValue = LoginResult.eLoginFailOther;
				Program.CurrentSelectedDVR.Logoff(false, true, true);
				LocalServices.ServersUi.UpdateIcons();
			}
			finally
			{
				// Runs on every exit, early returns included, so the alarms view reflects the
				// final state; HandlePostLogon runs only when RetValue is still eLoginSuccess.
				LocalServices.AlarmsModule.UpdateSettings2AlarmsView();
				if (RetValue == LoginResult.eLoginSuccess)
				{
					HandlePostLogon(Program.CurrentSelectedDVR);
				}
			}

			// Reached after a full success, after the logged_on failure branch, or after the catch
			// block.
			return RetValue;
		}
	}
}
