/*
 * Fills the main window's menus, toolbars, tabs, labels and status text with language strings
 * looked up by string id, and chooses which tool the Tools split button on the main toolbar shows.
 * LoadResourceStrings first refreshes the main toolbar captions, then assigns text item by item,
 * partly through dictionaries that map items or item names to ids. It hides the update-check item
 * when no remote updater path is configured. UpdateToolsButtonMenu picks a tool name, kept in the
 * button's Tag, from the startup settings, the last-used tool in the registry, or the first
 * enabled drop-down item. It then sets the button's icon, caption and tooltip from that name; the
 * Tag lasts between calls, so outside main-interface mode the registry is read only while the Tag
 * is empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Vigil.Core;
using Vigil.General;
using Vigil.Gui.Extension;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.ClientSettings;
using VIGILClient.Garbenia.UI;
using VIGILClient.QuickExport;

namespace VIGILClient.MainUI;

internal partial class MDIForm1 : FormVigilBase, IGarbeniaUI
{
	/// <summary>
	/// Captions are assigned, never appended, so calling this again replaces the text shown before
	/// with the current language's strings.
	/// </summary>
	protected override void LoadResourceStrings()
	{
		UpdateMainToolbarCaptions();

		// These toolbar items are addressed by name string rather than by reference; the same
		// three names get tooltips further down from different, longer ids.
		tbrGroups.SetItemsTextByStrID(new Dictionary<string, string>
		{
			["tbrGroups_Group"] = "IDS_CLIENT_SAVE_VIEW",
			["tbrGroups_Delete"] = "IDS_DELETE",
			["tbrGroups_GoLive"] = "IDS_DISPLAY"
		});

		// Only tooltips are set for the live toolbar buttons; their Text is not touched here.
		tbrLive.SetItemsToolTip(new Dictionary<string, string>
		{
			["Turbo"] = "IDS_INCREASE_TO_MAXIMUN_FPS",
			["TimestampOSD"] = "IDS_DISPLAY_SERVER_TIMESTAMP",
			["OSD"] = "IDS_CONFIGUREOSD",
			["PTZ"] = "IDS_CAMERACONTROL",
			["SuspendFeed"] = "IDS_SUSPEND_RESUME_LIVE_VIEW"
		});

		mnuFile.Text = Languages.GetLanString("IDS_MDIMNUFILE");
		mnuSettingsImport.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_IMPORT_SETTINGS"));
		mnuSettingsExport.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_EXPORT_SETTINGS"));
		mnuFileVigilArchive.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_VIGIL_ARCHIVE"));
		mnuServersConnectVCM.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CONNECT_VCM"));
		mnuFileAutoDetectDVRs.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_AUTO_DETECT_DVR_SERVERS"));

		// The keys are the item objects and the ids are the values, so several submenu items can
		// share IDS_SELECTED_CAMERA or IDS_ALL_DISPLAYED_CAMERAS. Index initializers call the
		// dictionary setter, so a repeated item key would keep only its last id instead of
		// throwing.
		SetToolStripItemsText(new Dictionary<ToolStripItem, string>
		{
			[mnuFileExit] = "IDS_MDIMNUEXIT",

			[mnuView] = "IDS_VIEW",
			[mnuViewToolbar] = "IDS_VIEWTOOLBAR",
			[mnuViewSidebar] = "IDS_SIDEBAR",

			[mnuSearch] = "IDS_MDIMNUSEARCH",
			[mnuSearchScreen] = "IDS_MDISEARCHTIP",
			[mnuSearchMonitor] = "IDS_SEARCH_MONITOR_OUTPUT",
			[mnuCustomSearch] = "IDS_CUSTOM_SEARCH",

			[mnuServers] = "IDS_SERVERS",
			[mnuServersServers] = "IDS_SERVERS",
			[mnuServersLocalSettings] = "IDS_LOCAL_SETTINGS",

			[mnuSettings] = "IDS_MDISETTINGS",
			[mnuSettingsSettings] = "IDS_MDISETTINGS",
			[mnuViewSwitch] = "IDS_SWITCH",
			[mnuViewAlarm] = "IDS_SERVERALARMS",
			[mnuViewSiteMap] = "IDS_MDISITEMAP",
			[mnuViewCounterfource] = "IDS_VCM_SITE_ID",
			[mnuQuickExport] = "IDS_QUICK_EXPORT",
			[mnuFileBrowser] = "IDS_MDIMNUEXPORTFILEBROWSER",

			[mnuHelp] = "IDS_MDIMNUHELP",
			[mnuHelpUserGuide] = "IDS_USERGUIDE",
			[mnuOnlineHelp] = "IDS_ONLINE_HELP",
			[mnuHelpAbout] = "IDS_MDIMNUABOUT",

			[mnuRemoveFeed] = "IDS_CLOSE",

			[mnuQuadView] = "IDS_QUAD_VIEW",
			[mnuPanoramaView] = "IDS_PANORAMA_VIEW",
			[mnuPlayback360andSrc] = "IDS_SOURCE_360_VIEW",
			[mnuPanaPTZCtrl] = "IDS_PANORAMA_PTZ",
			[mnuExitFullscreenPlayback] = "IDS_EXIT_FULL_SCREEN_MODE",
			[mnuDigitalPresets] = "IDS_DIGITAL_PRESET",

			[mnuRestrictVideo] = "IDS_RESTRICT_VIDEO",
			[mnuRestrictVideoAll] = "IDS_RESTRICT_ENTIRE_PLAYBACK",
			[mnuRestrictVideoAllSingleCam] = "IDS_SELECTED_CAMERA",
			[mnuRestrictVideoAllAllCams] = "IDS_ALL_DISPLAYED_CAMERAS",
			[mnuRestrictVideoRegion] = "IDS_RESTRICT_MARKED_REGION_ONLY",
			[mnuRestrictVideoRegionSingleCam] = "IDS_SELECTED_CAMERA",
			[mnuRestrictVideoRegionAllCams] = "IDS_ALL_DISPLAYED_CAMERAS",

			[mnuLockVideo] = "IDS_LOCK_VIDEO",
			[mnuLockVideoAll] = "IDS_LOCK_ENTIRE_PLAYBACK",
			[mnuLockVideoAllSingleCam] = "IDS_SELECTED_CAMERA",
			[mnuLockVideoAllAllCams] = "IDS_ALL_DISPLAYED_CAMERAS",
			[mnuLockVideoRegion] = "IDS_LOCK_MARKED_REGION_ONLY",
			[mnuLockVideoRegionSingleCam] = "IDS_SELECTED_CAMERA",
			[mnuLockVideoRegionAllCams] = "IDS_ALL_DISPLAYED_CAMERAS",

			[mnuCheckForUpdates] = "IDS_CHECK_FOR_UPDATES"
		});

		// The caption is built from three strings in a fixed order, e.g. source-video-only text,
		// then " (", rotate, a space, enabled and ")". The order and punctuation come from this
		// code, not from the translation.
		mnuPlaybackSrcVideoOnlyRotateEnabled.Text = Languages.GetLanString("IDS_SOURCE_VIDEO_ONLY") + " (" + Languages.GetLanString("IDS_ROTATE") + " " + Languages.GetLanString("IDS_ENABLED") + ")";
		mnuPlaybackSrcVideoOnlyRotateDisabled.Text = Languages.GetLanString("IDS_SOURCE_VIDEO_ONLY") + " (" + Languages.GetLanString("IDS_ROTATE") + " " + Languages.GetLanString("IDS_DISABLED") + ")";


		mnuAudioRightClickShowLive.Text = Languages.GetLanString("IDS_ASSIGNED_LIVE_VIEW");


		// Second pass over the same three group toolbar items, this time for tooltips, using ids
		// that differ from the caption ids set above.
		tbrGroups.SetItemsToolTip(new Dictionary<string, string>
		{
			["tbrGroups_Group"] = "IDS_CLIENT_SAVE_AS_A_VIEW",
			["tbrGroups_Delete"] = "IDS_CLIENT_DELETE_CAM_OR_VIEW",
			["tbrGroups_GoLive"] = "IDS_CLIENT_SHOW_SELECTED_VIEW"
		});

		fraAudio.SetTextBy("IDS_MDIAUDIO");
		// The trailing colon is added in code, so the translated strings themselves hold no colon.
		lblCurrentChannel.Text = Languages.GetLanString("IDS_CURRENT_CHANNEL") + ":";
		lblAudioChannelDetail.Text = Languages.GetLanString("IDS_NONE");
		lblDetectSensitivity.Text = Languages.GetLanString("IDS_SENSITIVITY") + ":";
		btnAudioStop.SetTextBy("IDS_START");

		// Tab pages are looked up by enum id rather than by position, so reordering the tabs does
		// not change which page gets which caption.
		TabMain.GetTabPage(TabMainPageId.TabPageGroup).Text = Languages.GetLanString("IDS_CLIENT_VIEWS");
		TabMain.GetTabPage(TabMainPageId.TabPageSites).Text = Languages.GetLanString("IDS_SITES");
		TabModular.GetTabPage(TabModularId.TabLayout).Text = Languages.GetLanString("IDS_LAYOUT");
		TabModular.GetTabPage(TabModularId.TabLive).Text = Languages.GetLanString("IDS_LIVE");

		mnuServerRightClick.Text = Languages.GetLanString("IDS_SERVER");
		mnuServerRightClickConnect.Text = Languages.GetLanString("IDS_CONNECT");
		mnuServerRightClickConnectAs.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_CONNECTAS"));
		mnuServerRightClickRefreshServer.Text = Languages.GetLanString("IDS_REFRESH");
		mnuServerRightClickDisconnect.Text = Languages.GetLanString("IDS_DISCONNECT");
		mnuServerRightClickShowDesktop.Text = Languages.GetLanString("IDS_SHOW_DESKTOP");
		mnuServerRightClickServerSettings.Text = Languages.GetLanString("IDS_SERVERSETTINGS");
		mnuServerRightClickRecorderStatus.Text = Languages.GetLanString("IDS_RECORDER_STATUS");
		mnuServerRightClickSearch.Text = Languages.GetLanString("IDS_SEARCH");
		mnuServerRightClickEditServer.Text = Languages.GetLanString("IDS_EDIT_DVR");
		mnuServerRightClickRemoveServer.Text = Languages.GetLanString("IDS_REMOVE_SERVER");

		mnuServerRootRightClick.Text = Languages.GetLanString("IDS_SERVER");
		mnuServerRootRightClick_ConnectALL.Text = Languages.GetLanString("IDS_CONNECTALL");
		mnuServerRootRightClick_RefreshALL.Text = Languages.GetLanString("IDS_REFRESHALL");
		mnuServerRootRightClick_DisconnectALL.Text = Languages.GetLanString("IDS_DISCONNECTALL");
		mnuServerRootRightClick_CollapseAll.Text = Languages.GetLanString("IDS_COLLAPSE_ALL");
		mnuServerRootRightClick_ExpandAll.Text = Languages.GetLanString("IDS_EXPAND_ALL");
		mnuServerRootRightClick_Search.Text = Languages.GetLanString("IDS_SEARCH");
		mnuServerRootRightClickAddServer.Text = Languages.GetLanString("IDS_ADD_DVR");

		mnuSitesRightClickAddServer.Text = Languages.GetLanString("IDS_ADD_DVR");

		mnuSmartSearchClear.Text = Languages.GetLanString("IDS_CLEAR");
		mnuSmartSearchSetAll.Text = Languages.GetLanString("IDS_SETALL");
		mnuSmartSearchInvert.Text = Languages.GetLanString("IDS_INVERT");

		mnuCopyImg.Text = Languages.GetLanString("IDS_COPY");
		mnuCopyImgZoomed.Text = Languages.GetLanString("IDS_COPY_ZOOMED");
		mnuPrintImage.Text = Languages.GetLanString("IDS_PRINT_STILL_IMAGE");

		mnuCameraRightClickReplayCamera.Text = Languages.GetLanString("IDS_INSTANT_REPLAY");
		mnuCameraRightClickAudioTalk.Text = Languages.GetLanString("IDS_AUDIO_TALK");
		mnuCameraRightClickWebInterface.Text = Languages.GetLanString("IDS_WEB_INTERFACE");
		mnuCameraRightClickOnboardAnalytics.Text = Languages.GetLanString("IDS_ONBOARD_ANALYTICS_SETTINGS");
		mnuCameraRightClickDoor.Text = Languages.GetLanString("IDS_GARBENIA_DOOR");
		mnuCameraRightClickDoorUnlock.Text = Languages.GetLanString("IDS_GARBENIA_MOMENTARY_UNLOCK");
		mnuCameraRightClickDoorLiveEvents.Text = Languages.GetLanString("IDS_GARBENIA_LIVE_EVENTS");
		mnuCameraRightClickDoorSearchEvents.Text = Languages.GetLanString("IDS_GARBENIA_SEARCH_EVENTS");
		mnuCameraRightClickDoorRefresh.Text = Languages.GetLanString("IDS_GARBENIA_REFRESH_STATUS");

		mnuPlaybackWindow.Text = Languages.GetLanString("IDS_MDIMNUWINDOW");
		mnuShowHeader.Text = Languages.GetLanString("IDS_SHOW_TITLE");
		mnuShowSideControls.Text = Languages.GetLanString("IDS_SHOW_SIDE_CONTROLS");
		mnuShowFooter.Text = Languages.GetLanString("IDS_SHOW_STREAM_INFO");

		// RTL is applied only to the parenthesized hint. The separator " : " is 3 characters
		// padded to 32, so 29 spaces follow it before whatever value is later shown.
		CpuUsageStatus.Text = Languages.GetLanString("IDS_HM_CPU_USAGE") + LanguagesHelper.RTL(" (" + Languages.GetLanString("IDS_CLICK_FOR_DETAILS") + ")") + " : ".PadRight(32, ' ');

		mnuSync.Text = Languages.GetLanString("IDS_SYNCHRONIZED_PLAYBACK");
		mnuUnsyncPlayback.Text = Languages.GetLanString("IDS_UNSYNC_PLAYBACK");
		mnuUnsyncAllPlaybacks.Text = Languages.GetLanString("IDS_UNSYNC_ALL_PLAYBACKS");
		mnuSyncPlayback.Text = Languages.GetLanString("IDS_SYNC_TO_MASTER");
		mnuSyncPlaybackAsMaster.Text = Languages.GetLanString("IDS_SYNC_AS_MASTER");
		mnuSyncAllPlaybacks.Text = Languages.GetLanString("IDS_SYNC_ALL_TO_MASTER");
		mnuSyncAllPlaybacksAsMaster.Text = Languages.GetLanString("IDS_SYNC_ALL_AS_MASTER");
		mnuAddCameraToSync.Text = Languages.GetLanString("IDS_ADD_SYNC_CAMERAS");

		mnuExport.Text = Languages.GetLanString("IDS_SAVE_STILL_IMAGE_OR_MOTION_VIDEO");
		mnuExportStillImage.Text = Languages.GetLanString("IDS_STILL_IMAGE");
		mnuExportBMP.Text = Languages.GetLanString("IDS_BITMAP");
		// This caption is a fixed literal and is not looked up by string id.
		mnuExportJPG.Text = "JPG";
		mnuExportFullBMP.Text = Languages.GetLanString("IDS_FULL_BMP");
		mnuExportFullJPG.Text = Languages.GetLanString("IDS_FULL_JPG");
		mnuExportCurrentBMP.Text = Languages.GetLanString("IDS_CURRENT_BMP");
		mnuExportCurrentJPG.Text = Languages.GetLanString("IDS_CURRENT_JPG");

		mnuExportMP4.Text = Languages.GetLanString("IDS_EXPORTMP4");
		mnuExportMP4Ex.Text = Languages.GetLanString("IDS_EXPORTMP4");
		mnuExportMP4Single.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
		mnuExportMP4Multiple.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");
		mnuExportMJP.Text = Languages.GetLanString("IDS_EXPORTMJP");
		mnuExportMJPEx.Text = Languages.GetLanString("IDS_EXPORTMJP");
		mnuExportMJPSingle.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
		mnuExportMJPMultiple.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");

		mnuExportMP4_R.Text = Languages.GetLanString("IDS_MP4_VIDEO_R");
		mnuExportMJP_R.Text = Languages.GetLanString("IDS_AUTHENTIC_VIDEO_R");
		mnuExportMP4_REx.Text = Languages.GetLanString("IDS_MP4_VIDEO_R");
		mnuExportMP4_RSingle.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
		mnuExportMP4_RMultiple.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");
		mnuExportMJP_REx.Text = Languages.GetLanString("IDS_AUTHENTIC_VIDEO_R");
		mnuExportMJP_RSingle.Text = Languages.GetLanString("IDS_SELECTED_CAMERA");
		mnuExportMJP_RMultiple.Text = Languages.GetLanString("IDS_ALL_DISPLAYED_CAMERAS");
		mnuExportAudio.Text = Languages.GetLanString("IDS_AUDIO_ONLY");
		mnuExportData.Text = Languages.GetLanString("IDS_DATA_ONLY");

		mnuViewThumbnails.Text = Languages.GetLanString("IDS_VIEW_THUMBNAILS");

		cfSiteSearch.Text = Languages.GetLanString("IDS_SEARCH");
		optSearchServers.Text = Languages.GetLanString("IDS_SERVERS");
		optSearchCameras.Text = Languages.GetLanString("IDS_CAMERAS");
		optSearchAudio.Text = Languages.GetLanString("IDS_MDIAUDIO");
		optSearchRelays.Text = Languages.GetLanString("IDS_RELAYS");

		mnuGarbeniaZoneRefreshDoorStatuses.Text = Languages.GetLanString("IDS_GARBENIA_REFRESH_DOOR_STATUSES");
		mnuGarbeniaDoorRefreshStatus.Text = Languages.GetLanString("IDS_GARBENIA_REFRESH_STATUS");
		mnuGarbeniaDoorMomentaryUnlock.Text = Languages.GetLanString("IDS_GARBENIA_MOMENTARY_UNLOCK");

		lblAutoView.Text = Languages.GetLanString("IDS_AUTOVIEW");
		lblAutoViewServer.Text = Languages.GetLanString("IDS_SERVER") + ":";
		mnuAutoViewAdd.Text = Languages.GetLanString("IDS_ADD_AUTOVIEW_BUTTON");
		mnuAutoViewEdit.Text = Languages.GetLanString("IDS_EDIT_AUTOVIEW_BUTTON");
		mnuAutoViewRemove.Text = Languages.GetLanString("IDS_REMOVE_AUTOVIEW_BUTTON");

		contextMenuViewsRename.Text = Languages.GetLanString("IDS_RENAME");
		contextMenuViewsViewNotes.Text = Languages.GetLanString("IDS_VIEW_NOTES");


		// The update item has already received its caption above; it is hidden when the updater
		// path is null or empty.
		if (string.IsNullOrEmpty(Vigil.Core.CheckForUpdates.GetRemoteUpdaterPath()))
			mnuCheckForUpdates.Visible = false;
	}

	/// <summary>Sets each item's text to the language string of its id.</summary>
	private static void SetToolStripItemsText(Dictionary<ToolStripItem, string> itemToStringId)
	{
		// Each item's Text is overwritten with whatever GetLanString returns for its id, in the
		// dictionary's enumeration order.
		foreach (KeyValuePair<ToolStripItem, string> pair in itemToStringId)
		{
			pair.Key.Text = Languages.GetLanString(pair.Value);
		}
	}

	/// <summary>
	/// Returns early when the Tools button is disabled, which leaves its previous icon, caption and
	/// tooltip in place.
	/// </summary>
	void UpdateToolsButtonMenu()
	{
		// All three start empty; if the chosen tool name matches no case below, iconKey stays
		// empty and the button is not changed.
		string captionTools = string.Empty;
		string captionSearchTools = string.Empty;
		string iconKey = string.Empty;

		ToolStripItem mnuTools = tbrMain.Items["Tools"];
		if (!mnuTools.Enabled) return;

		// In main-interface mode the Tag is forced to QuickExport on every call, overriding any
		// earlier choice.
		if ((bool)SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
		{
			mnuTools.Tag = "QuickExport";
		}
		else if (Convert.ToString(mnuTools.Tag) == string.Empty)
		{
			// Reads the last-used tool name from the current user's registry key, with Browse
			// passed as the fallback argument.
			mnuTools.Tag = CRegistry.ReadRegKey(Registry.CurrentUser, @"Software\ZENLELIX Tech\Vigil Client", "LastUsedTool", "Browse");

			// Outside main-interface mode, an empty value or QuickExport is replaced with Browse.
			if (Convert.ToString(mnuTools.Tag) == string.Empty || Convert.ToString(mnuTools.Tag) == "QuickExport")
			{
				mnuTools.Tag = "Browse";
			}
		}

		// The Tag must name an existing drop-down item, and the button must be a
		// ToolStripSplitButton for these casts to work. If the named item is unavailable or
		// disabled, a replacement is searched for.
		if (!((ToolStripSplitButton)mnuTools).DropDownItems[Convert.ToString(mnuTools.Tag)].Available
		    || !((ToolStripSplitButton)mnuTools).DropDownItems[Convert.ToString(mnuTools.Tag)].Enabled)
		{
			// The foreach casts each drop-down entry to ToolStripMenuItem, so every entry must be
			// a menu item. The first enabled one wins, e.g. if SiteMap is disabled and Browse is
			// the first enabled item, the Tag becomes Browse.
			foreach (ToolStripMenuItem mnu in ((ToolStripSplitButton)mnuTools).DropDownItems)
			{
				if (!mnu.Enabled) continue;

				// The item's Name becomes the Tag, so drop-down item names must match the case
				// labels below for the icon and caption to update. If no item is enabled, the Tag
				// keeps the unusable name.
				mnuTools.Tag = mnu.Name;
				break;
			}
		}

		// Maps the tool name to an image key, a button caption and a tooltip. Most cases use the
		// name itself as the image key, but Counterfource uses VCMSiteID.
		switch (Convert.ToString(mnuTools.Tag))
		{
			case "QuickExport":
				{
					iconKey = "QuickExport";
					// Quick export takes its caption and tooltip from the module's own
					// localization rather than from a string id.
					captionSearchTools = captionTools = ModuleCommonLocalization.ModuleName;
					break;
				}

			case "Browse":
				{
					iconKey = "Browse";
					// Browse is the only case shown with separate ids for the caption and the
					// tooltip text.
					captionTools = Languages.GetLanString("IDS_BROWSEFILES");
					captionSearchTools = Languages.GetLanString("IDS_EXPORTFILEBROWSER");
					break;
				}

			case "SiteMap":
				{
					iconKey = "SiteMap";
					captionTools = Languages.GetLanString("IDS_MDISITEMAP");
					captionSearchTools = Languages.GetLanString("IDS_MDISITEMAPTIP");
					break;
				}

			case "Alarms":
				{
					iconKey = "Alarms";
					captionTools = Languages.GetLanString("IDS_ALARMS");
					captionSearchTools = Languages.GetLanString("IDS_ALARMS_TIP");
					break;
				}

			case "Switch":
				{
					iconKey = "Switch";
					captionSearchTools =
						captionTools =
							Languages.GetLanString("IDS_SWITCH");
					break;
				}

			case "Counterfource":
				{
					iconKey = "VCMSiteID";
					captionSearchTools =
						captionTools =
							Languages.GetLanString("IDS_VCM_SITE_ID");
					break;
				}

			case "Archive":
				{
					iconKey = "Archive";
					captionSearchTools = captionTools = Languages.GetLanString("IDS_VIGIL_ARCHIVE");
					break;
				}
		}

		// Runs only when a case matched; an unmatched name leaves the button exactly as it was.
		if (!string.IsNullOrEmpty(iconKey))
		{
			mnuTools.ImageKey = iconKey;
			// In full-screen mode the caption is cleared so only the icon shows, while the tooltip
			// is still updated.
			mnuTools.Text = FullScreen ? string.Empty : captionTools;
			mnuTools.ToolTipText = captionSearchTools;
		}
	}
}
