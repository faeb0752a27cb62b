/*
 * Keeps the client's open playbacks in a fixed table of seventeen slots: sixteen regular slots
 * plus a final slot used for tagged footage export. CreatePlaybackWindow claims a slot, builds a
 * playback form around it and loads the index list; UnloadPlaybackObjects stops, disposes or parks
 * each player and frees its slot. A player still exporting moves to a parallel table until
 * UnloadPlaybackObjectAfterExporting or app shutdown disposes it. Static flags for loading,
 * closing and reentrancy are shared by these methods, so creation and unloading each bail out
 * while the other is running. The remaining members count, search, pause, resume and resynchronize
 * whatever the slots hold.
 */
using ATLCANNEDFEEDCLIENTLib;
using ATLLIVEFEEDCLIENTLib;
using ePanoDisplayType = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType;
using ATLPARSERLib;
using TelreRex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.General;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Log;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using Vigil.Utils;
using System.Runtime.InteropServices;

namespace VIGILClient.Playback;

internal static class RunningPlaybacksManager
{
    /// <summary>
    /// Set while UnloadPlaybackObjects runs; CreatePlaybackWindow refuses to start while it is
    /// true.
    /// </summary>
    internal static bool IsClosingPlayback;

    /// <summary>
    /// True while a playback is being created. UnloadPlaybackObjects and ChangeDigitalPreset return
    /// at once while it is set, so creation clears it briefly whenever it needs a slot unloaded.
    /// </summary>
    internal static bool IsLoadingPlayback = false;

    /// <summary>
    /// When true, new playback forms never auto-display the analytics data forms, whatever the
    /// setting or the caller's arguments say.
    /// </summary>
    internal static bool IsLoadingMultiplePlaybacks = false;

    private static readonly ILogger _myLogger = LogService.GetLogger();
    internal const int MAX_REGULAR_PLAYBACKS = 16;

    /// <summary>
    /// Equal to MAX_REGULAR_PLAYBACKS, so it names the one slot past the regular range.
    /// GetAvailablePlaybackArrayIndex never hands it out, and several loops below stop before it.
    /// </summary>
    internal const int TAGGED_FOOTAGE_EXPORT_PLAYBACK_INDEX = 16;

    /// <summary>
    /// Slot table indexed by playback array index; a null entry is a free slot. Its length is 17,
    /// so index 16 is valid here even though only 0 to 15 are regular.
    /// </summary>
    private static readonly CPlayback[] _playbackObjects = new CPlayback[MAX_REGULAR_PLAYBACKS + 1];

    /// <summary>
    /// Same indexing as _playbackObjects. It holds players taken out of their slot while still
    /// exporting, so the slot can be reused while the export finishes.
    /// </summary>
    private static readonly CPlayback[] _exportingPlaybackObjects = new CPlayback[MAX_REGULAR_PLAYBACKS + 1];

    /// <summary>
    /// Reentrancy guard shared by UnloadPlaybackObjects and ChangeDigitalPreset. While either runs,
    /// a nested call to either one returns without doing anything.
    /// </summary>
    private static bool _guardInUnloadPlaybackObjects;

    /// <summary>
    /// Reentrancy guard for playback creation. It is set once a slot is being claimed and cleared
    /// on every exit path after that point.
    /// </summary>
    private static bool bInFunction = false;

    public static List<CDestination> SelectedDestinationsCache { get; set; } = [];

    public static List<CDestination> SelectedRemoteDestinationsCache { get; set; } = [];

    static RunningPlaybacksManager()
    {
        // -1 means no playback is active; the index properties below treat any negative value as
        // none.
        CurrentActivePlaybackIndex = -1;
    }

    internal static int CurrentActivePlaybackIndex { get; set; }

    /// <summary>
    /// True for 0 through 16, so the tagged footage export slot also counts as valid.
    /// </summary>
    internal static bool IsCurrentAcitvePlaybackIndexValid
    {
        get
        {
            if (CurrentActivePlaybackIndex >= 0)
            {
                return CurrentActivePlaybackIndex < _playbackObjects.Length;
            }

            return false;
        }
    }

    /// <summary>
    /// Returns null both for an out-of-range index and for an empty slot in range.
    /// </summary>
    internal static CPlayback CurrentActivePlayback
    {
        get
        {
            if (CurrentActivePlaybackIndex >= 0 && CurrentActivePlaybackIndex < _playbackObjects.Length)
            {
                return _playbackObjects[CurrentActivePlaybackIndex];
            }
            return null;
        }
    }

    /// <summary>
    /// Returns the live table itself, so writes through it change the manager's slots.
    /// </summary>
    internal static CPlayback[] AllPlaybacks => _playbackObjects;

    internal static CPlayback[] ExportingPlaybacks => _exportingPlaybackObjects;

    internal static CPlayback[] RegularPlaybacks
    {
        get
        {
            // Copies only the sixteen regular slots into a new array on every get, so changes to
            // the result never reach the manager.
            CPlayback[] array = new CPlayback[16];
            Array.Copy(_playbackObjects, array, 16);
            return array;
        }
    }

    public static bool MultipleLoading { get; set; }

    /// <summary>
    /// Public entry point for opening a playback. It checks the guards and camera permission, picks
    /// or validates a slot, empties that slot, then hands off to CreateVIGILPlaybackWindow. An
    /// nArrayIndex outside 0 to 16 means choose the first free regular slot. maxPlaybacksReached is
    /// true only when no regular slot is free. A parser passed by ref is released and set to null
    /// before the call returns.
    /// </summary>
    internal static bool CreatePlaybackWindow(CSearchParameters sp, int nArrayIndex, bool bAbsoluteTime, ref Parser pars, CVPOSPlaybackContext oVPOSContext, out bool maxPlaybacksReached, out CPlayback newPlayback, string sCueTimestamp = null, Snaplayout.ISnapLayoutBox oBuddyBox = null, bool bVisible = true, bool bSynchronizable = true, bool isStitchedPlayback = false, bool cueToEnd = false, int nOverridePOSRegister = -1, bool bShowMessage = true, bool autoDisplayANPRDataForm = false, bool autoDisplayObjectDataForm = false)
    {
        maxPlaybacksReached = false;
        newPlayback = null;
        if (IsClosingPlayback)
        {
            return false;
        }

        // Set before the guard check, so a nested call during creation leaves it true; only a
        // non-nested call that fails the permission check clears it again.
        IsLoadingPlayback = true;
        if (bInFunction || !sp.Server.HasPermissionToCamera(sp.CameraNumber))
        {
            if (!bInFunction)
            {
                IsLoadingPlayback = false;
            }

            return false;
        }

        bInFunction = true;
        if (nArrayIndex < 0 || nArrayIndex >= AllPlaybacks.Length)
        {
            nArrayIndex = -1;
        }

        // Any suspended playbacks are resumed before a new one is opened.
        ResumePlaybackFeeds();
        if (nArrayIndex < 0)
        {
            nArrayIndex = GetAvailablePlaybackArrayIndex();
        }

        if (nArrayIndex < 0)
        {
            if (bShowMessage)
            {
                // The 16 in the message matches the number of regular slots that
                // GetAvailablePlaybackArrayIndex searches.
                VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED").Replace("[XXX]", 16.ToString()), Program.MainForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            maxPlaybacksReached = true;
            bInFunction = false;
            IsLoadingPlayback = false;
            return false;
        }

        // Frees the chosen slot without closing its form. IsLoadingPlayback is cleared for this
        // call so UnloadPlaybackObjects stops and releases any player in the slot, then set again.
        IsLoadingPlayback = false;
        UnloadPlaybackObjects(nArrayIndex, bCloseForm: false);
        IsLoadingPlayback = true;
        return CreateVIGILPlaybackWindow(sp, nArrayIndex, bAbsoluteTime, ref pars, oVPOSContext, out newPlayback, sCueTimestamp, oBuddyBox, bVisible, bSynchronizable, isStitchedPlayback, cueToEnd, nOverridePOSRegister, bShowMessage, autoDisplayANPRDataForm, autoDisplayObjectDataForm);
    }

    /// <summary>
    /// Builds the form and playback object for the chosen slot, then loads the parsed index list
    /// into it. On success it applies POS or VPOS context, picks the audio channel, sets up disk
    /// cache, export and OSD state, and cues. The slot is filled and made current before loading,
    /// so the loading code already sees it as the active playback. Any failure unloads the slot.
    /// The form is then shown and docked into the snap layout, with optional pairing to a buddy
    /// box. Finally, the shared flags are cleared and the parser is released.
    /// </summary>
    private static bool CreateVIGILPlaybackWindow(CSearchParameters sp, int nArrayIndex, bool bAbsoluteTime, ref Parser pars, CVPOSPlaybackContext oVPOSContext, out CPlayback newPlayback, string sCueTimestamp = null, Snaplayout.ISnapLayoutBox oBuddyBox = null, bool bVisible = true, bool bSynchronizable = true, bool isStitchedPlayback = false, bool cueToEnd = false, int nOverridePOSRegister = -1, bool bShowMessage = true, bool autoDisplayANPRDataForm = true, bool autoDisplayObjectDataForm = true)
    {
        bool result = false;
        bool buddyMaximized = false;
        newPlayback = null;
        // Auto-display of each analytics form needs three things: no multi-load in progress, the
        // global setting on, and the caller's own flag.
        frmSnapLayoutPlayback frmPlayback = new frmSnapLayoutPlayback()
        {
            FormIndex = nArrayIndex,
            ServerGuid = sp.Server.GUID,
            Server = sp.Server,
            AutoDisplayANPRDataForm = (!IsLoadingMultiplePlaybacks && (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().AutoDisplayAnalyticsDataForms) && autoDisplayANPRDataForm,
            AutoDisplayObjectDataForm = (!IsLoadingMultiplePlaybacks && (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().AutoDisplayAnalyticsDataForms) && autoDisplayObjectDataForm
        };
        frmPlayback.PlaybackContainer.PlaybackObject.Server = sp.Server;
        frmPlayback.PlaybackContainer.PlaybackObject.PanoramaPTZRegisted = sp.Server != null && sp.Server.PanoramaPTZRegistration;
        // The slot is filled before any loading, so failure paths below must unload it to free the
        // slot again.
        AllPlaybacks[nArrayIndex] = frmPlayback.PlaybackContainer.PlaybackObject;
        // The previous active index is kept so the ProcessIndexList failure path can restore it.
        int currentActivePlaybackIndex = CurrentActivePlaybackIndex;
        CurrentActivePlaybackIndex = nArrayIndex;
        frmPlayback.PlaybackContainer.PlaybackObject.PanoDisplay = ePanoDisplayType.eSourceVideoOnly;
        frmPlayback.PlaybackContainer.PlaybackObject.PanoRotateEnable = false;
        frmPlayback.PlaybackContainer.PlaybackObject.ResetDigitalPTZ();
        frmPlayback.PlaybackContainer.PlaybackObject.StopPlayer();
        frmPlayback.PlaybackContainer.PlaybackObject.ClearRange();
        frmPlayback.PlaybackContainer.PlaybackObject.StatusRegion.Refresh();
        frmPlayback.PlaybackContainer.PlaybackObject.ScreenControl.GridRows = (sp.Server.IsNTSC ? 15 : 18);
        // -1 means the caller left the screen index unset, so the playback object's own screen
        // index is written back into the search parameters.
        if (sp.ScreenIndex == -1)
        {
            sp.ScreenIndex = frmPlayback.PlaybackContainer.PlaybackObject.ScreenIndex;
        }

        frmPlayback.PlaybackContainer.PlaybackObject.SearchParameters = sp;
        frmPlayback.PlaybackContainer.PlaybackObject.ActualStartTime = sp.ActualStartTime;
        frmPlayback.PlaybackContainer.PlaybackObject.ActualEndTime = sp.ActualEndTime;
        frmPlayback.PlaybackContainer.PlaybackObject.ArrayIndex = nArrayIndex;
        frmPlayback.PlaybackContainer.PlaybackObject.Caption = $"{Languages.GetLanString("IDS_PLAYBACK")}: {sp.CameraName} {Languages.GetLanString("IDS_CAM_ON_SERVER")} {sp.Server.Description}";
        // Only standalone playbacks appear on the playback timeline; buddy-box and stitched
        // playbacks are kept off it.
        frmPlayback.PlaybackContainer.PlaybackObject.ShowInTimeline = oBuddyBox == null && !isStitchedPlayback;
        frmPlayback.PlaybackContainer.PlaybackObject.Synchronizable = bSynchronizable;
        frmPlayback.PlaybackContainer.PlaybackObject.Player.AllowRestrictedFootage = sp.Server.CanViewRestrictedVideo;
        // With no parser supplied, the index list is fetched for this single camera. A supplied
        // parser marks the playback as not multi-camera.
        if (pars == null)
        {
            pars = frmPlayback.PlaybackContainer.PlaybackObject.GetIndexList(false, bAbsoluteTime);
        }
        else
        {
            frmPlayback.PlaybackContainer.PlaybackObject.MultipleCameras = false;
        }

        if (pars != null)
        {
            pars.MoveFirst();
            // A numeric TotalFrames field in the first record is what makes the index list usable;
            // otherwise the slot is unloaded and the method reports failure.
            if (NoneExceptionConvert.IsNumeric(pars.Field("TotalFrames", "")))
            {
                // Synchronized only if the playback may be synchronized, the search was not
                // flagged unsynced, and synchronized playback is on by default in settings.
                frmPlayback.PlaybackContainer.PlaybackObject.SynchronizedPlayback = frmPlayback.PlaybackContainer.PlaybackObject.Synchronizable && (!sp.Unsync && (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().DefaultSynchronizedPlayback);
                // When the form is disposed, its feeds are removed from the disk cache policy. If
                // no playback forms remain in the MDI client, the timeline window is closed too.
                frmPlayback.Disposed += delegate
                {
                    PlaybacksDiskCachePolicy.RemoveAndApplyFeedsDiskCachePolicy(frmPlayback);
                    if (!Program.MainForm.GetMdiClientWindow().Controls.OfType<frmSnapLayoutPlayback>().Any())
                    {
                        LocalServices.PlaybackTimeline.CloseForm();
                    }
                };
                frmPlayback.PlaybackIndex = frmPlayback.PlaybackContainer.PlaybackObject.ArrayIndex;
                frmPlayback.PlaybackContainer.PlaybackObject.ScreenControl = frmPlayback.ScreenControl;
                frmPlayback.PlaybackContainer.PlaybackObject.ScreenControl.PanoramaCtrl = true;
                frmPlayback.PlaybackContainer.PlaybackObject.ShowMask = false;
                frmPlayback.PlaybackContainer.PlaybackObject.UI.ResizeControls();
                frmPlayback.PlaybackContainer.PlaybackObject.ClearRange();
                frmPlayback.PlaybackContainer.PlaybackObject.OverridePOSRegister = nOverridePOSRegister;
                frmPlayback.PlaybackContainer.PlaybackObject.UpdateGarbeniaData((int)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.GarbeniaSettings>().EventMinAlarmValue);
                // This failure path also restores the previously active index and clears
                // bInFunction itself, because it returns before the common cleanup at the end.
                if (!frmPlayback.PlaybackContainer.PlaybackObject.ProcessIndexList(pars.Data, false, bVisible, null, false, bShowMessage))
                {
                    IsLoadingPlayback = false;
                    UnloadPlaybackObjects(nArrayIndex);
                    CurrentActivePlaybackIndex = currentActivePlaybackIndex;
                    bInFunction = false;
                    return false;
                }

                // With no VPOS context, POS data is searched only when POS OSD is on for this
                // camera; a supplied VPOS context is applied instead.
                if (oVPOSContext == null)
                {
                    if (sp.Server.POSOSDEnabled(sp.CameraNumber))
                    {
                        frmPlayback.PlaybackContainer.PlaybackObject.SearchPOS(bAbsoluteTime, bVisible, true);
                    }
                }
                else
                {
                    frmPlayback.PlaybackContainer.PlaybackObject.SetVPOSContext(oVPOSContext, true);
                }

                // The priority-channel lookup runs only when the camera number indexes into the
                // server's priority list. A name match selects that combo entry, and no match
                // falls back to entry 0. Without audio, or with the setting off, channel 0 is
                // used.
                if (frmPlayback.PlaybackContainer.PlaybackObject.Server.AudioChannelCount > 0 && (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().SelectPriorityAudioOnPlayback)
                {
                    if (frmPlayback.PlaybackContainer.PlaybackObject.CameraNumber >= 0 && frmPlayback.PlaybackContainer.PlaybackObject.CameraNumber < frmPlayback.PlaybackContainer.PlaybackObject.Server.PriorityAudioChannels.Length)
                    {
                        int priorityAudioChannelPosition = GetPriorityAudioChannelPosition(frmPlayback.PlaybackContainer.PlaybackObject);
                        if (priorityAudioChannelPosition != -1)
                        {
                            frmPlayback.PlaybackContainer.PlaybackObject.AudioChannel = priorityAudioChannelPosition;
                            frmPlayback.PlaybackContainer.PlaybackObject.UI.CmbAudioChannel.SelectedIndex = priorityAudioChannelPosition;
                        }
                        else
                        {
                            frmPlayback.PlaybackContainer.PlaybackObject.UI.CmbAudioChannel.SelectedIndex = 0;
                            frmPlayback.PlaybackContainer.PlaybackObject.AudioChannel = 0;
                        }
                    }
                }
                else
                {
                    frmPlayback.PlaybackContainer.PlaybackObject.AudioChannel = 0;
                }

                PlaybacksDiskCachePolicy.AddAndApplyFeedsDiskCachePolicy(frmPlayback);
                // Reduced resolution can be toggled only if the server allows it. The toggle then
                // starts from the player's current state.
                frmPlayback.PlaybackContainer.PlaybackObject.UI.TbReducedResolution.Enabled = (sp.Server != null) && sp.Server.AllowReducedResolution;
                if (frmPlayback.PlaybackContainer.PlaybackObject.UI.TbReducedResolution.Enabled && frmPlayback.PlaybackContainer.PlaybackObject.Player != null)
                {
                    frmPlayback.PlaybackContainer.PlaybackObject.UI.TbReducedResolution.Checked = frmPlayback.PlaybackContainer.PlaybackObject.Player.ReducedResolution;
                }
                frmPlayback.PlaybackContainer.PlaybackObject.AudioBased = false;
                // Export is enabled if the user may export any of footage, audio on a server that
                // has audio channels, or data on a playback that has data.
                frmPlayback.PlaybackContainer.PlaybackObject.UI.TbrMain.Items["Export"].Enabled = frmPlayback.PlaybackContainer.PlaybackObject.Server.HasFootageExportPermission() || (frmPlayback.PlaybackContainer.PlaybackObject.Server.AudioChannelCount > 0 && frmPlayback.PlaybackContainer.PlaybackObject.Server.HasAudioExportPermission()) || (frmPlayback.PlaybackContainer.PlaybackObject.HasData() && frmPlayback.PlaybackContainer.PlaybackObject.Server.HasDataExportPermission());
                frmPlayback.PlaybackContainer.PlaybackObject.OSDVisible = frmPlayback.PlaybackContainer.PlaybackObject.HasOSDData() && (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().EnableOSDOnPlayback;
                // With no explicit cue time, a synchronized playback joins the timeline at the
                // timeline's current timestamp.
                if (string.IsNullOrEmpty(sCueTimestamp) && frmPlayback.PlaybackContainer.PlaybackObject.SynchronizedPlayback && LocalServices.PlaybackTimeline.FrmPlaybackTimeline != null)
                {
                    sCueTimestamp = LocalServices.PlaybackTimeline.FrmPlaybackTimeline.GetCurrentTimestamp();
                }

                if (!string.IsNullOrEmpty(sCueTimestamp))
                {
                    // The playback is paused and cued later. A timestamp that fails to parse falls
                    // back to the current time, which is passed as the conversion default.
                    frmPlayback.PlaybackContainer.PlaybackObject.Paused = true;
                    frmPlayback.PlaybackContainer.PlaybackObject.DeferredCueToTime(NoneExceptionConvert.ToDateTimeWithDefault(sCueTimestamp, DateTime.Now));
                }

                if (cueToEnd)
                {
                    frmPlayback.PlaybackContainer.PlaybackObject.DeferredCueToEnd();
                }

                result = true;
            }
            else
            {
                IsLoadingPlayback = false;
                UnloadPlaybackObjects(frmPlayback.PlaybackContainer.PlaybackObject.ArrayIndex);
            }
        }
        else
        {
            IsLoadingPlayback = false;
            UnloadPlaybackObjects(frmPlayback.PlaybackContainer.PlaybackObject.ArrayIndex);
        }

        // Shown only if the form survived loading and the caller wants it visible.
        if (frmPlayback != null && !frmPlayback.IsDisposed && bVisible)
        {
            // With a buddy box, layout updates are locked here, so the Show call below is skipped.
            // The form becomes visible through the layout once the boxes are swapped and updates
            // are unlocked.
            if (oBuddyBox != null)
            {
                Snaplayout.CSnapLayout.LockSnapLayoutUpdates();
                Snaplayout.CSnapLayout.AssociateSnapLayoutBoxBuddies(frmPlayback, oBuddyBox);
                // The buddy's maximized state is read before the swap so the new form can take it
                // over.
                buddyMaximized = oBuddyBox.SnapLayoutBoxController.Maximized;
            }

            if (isStitchedPlayback)
            {
                frmPlayback.SwitchToStitchedPlaybackStyle();
            }

            if (!Snaplayout.CSnapLayout.UpdatesLocked && !((Control)frmPlayback).IsDisposed)
            {
                ((Control)frmPlayback).Show();
            }

            Snaplayout.CSnapLayout.AddSnapLayoutBox(frmPlayback);
            if (oBuddyBox != null)
            {
                Snaplayout.CSnapLayout.SwitchSnapLayoutBuddyBoxes(oBuddyBox);
                if (buddyMaximized)
                {
                    Snaplayout.CSnapLayout.MaximizeSnapLayoutBox(frmPlayback);
                }

                Snaplayout.CSnapLayout.UnlockSnapLayoutUpdates();
            }
        }

        // When live and playback streams may run together, and live feeds were suspended by the
        // user's button, a successful open suspends all live feeds again.
        if (result && (bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.PlaybackSettings>().LiveAndPlaybackStreamsSimultaneously && CGlobals.AllLiveFeedsSuspendByBtn)
        {
            LocalServices.LiveProvider.SuspendAllLiveFeed(true);
        }

        IsLoadingPlayback = false;
        bInFunction = false;
        if (pars != null)
        {
            // The COM parser is fully released and the caller's reference cleared, so a parser
            // passed in cannot be reused after this call.
            Marshal.FinalReleaseComObject(pars);
            pars = null;
        }

        // Any open playback outside the tagged footage slot switches the main Stop All buttons to
        // playback mode, unless this playback belongs to a buddy box.
        if (oBuddyBox == null && _playbackObjects.Any((CPlayback p) => p != null && !p.IsDisposed && p.ArrayIndex != 16) && Program.MainForm.StopAllButtons.Tag.ToString() != "StopAllPlayback")
        {
            Program.MainForm.ChangeStopAllButtons("StopAllPlayback");
        }

        if (result)
        {
            // newPlayback is set only on success; it comes from the form, not from the slot table.
            newPlayback = frmPlayback.OPlayback;
        }

        _myLogger.Debug("Exit : CreatePlaybackWindow");
        return result;
    }

    /// <summary>
    /// Convenience overload with no parser, VPOS context or buddy box. It shows the playback and
    /// both analytics forms are allowed to auto-display, subject to the settings.
    /// </summary>
    internal static bool CreatePlaybackWindow(CSearchParameters sp, int nArrayIndex = -1, bool bAbsoluteTime = false, int nOverridePosRegister = -1)
    {
        Parser pars = null;
        return CreatePlaybackWindow(sp, nArrayIndex, bAbsoluteTime, ref pars, null, out var _, out var _, null, null, bVisible: true, bSynchronizable: true, isStitchedPlayback: false, cueToEnd: false, nOverridePosRegister, bShowMessage: true, autoDisplayANPRDataForm: true, autoDisplayObjectDataForm: true);
    }

    /// <summary>
    /// Reloads a playback's video for another digital preset, but only when the preset differs. It
    /// does nothing while slots are empty, a playback is loading, or an unload or reload is already
    /// in progress.
    /// </summary>
    internal static void ChangeDigitalPreset(int nArrayIndex, int nDigitalPresetNo)
    {
        if (AllPlaybacks.All((CPlayback p) => p == null) || IsLoadingPlayback)
        {
            return;
        }

        if (_guardInUnloadPlaybackObjects)
        {
            return;
        }

        if (nArrayIndex < 0)
        {
            // Only negative indices are rejected here; an index past the end of the table is not
            // checked.
            return;
        }

        if (AllPlaybacks[nArrayIndex] != null && !AllPlaybacks[nArrayIndex].IsDisposed && AllPlaybacks[nArrayIndex].ScreenControl != null)
        {
            if (AllPlaybacks[nArrayIndex].DigitalPresetNo != nDigitalPresetNo)
            {
                // The shared guard stays set during the reload, so any UnloadPlaybackObjects call
                // made meanwhile returns at once.
                _guardInUnloadPlaybackObjects = true;
                AllPlaybacks[nArrayIndex].ReloadVideoForDigitalPreset(nDigitalPresetNo);
                _guardInUnloadPlaybackObjects = false;
            }
        }
    }

    /// <summary>
    /// Tears down one slot, or all seventeen when nArrayIndex is -1. For each slot it pauses and
    /// stops the player and takes it out of the snap layout, timeline and POS receipts. It then
    /// disposes the player, or parks it in ExportingPlaybacks if still exporting, and unloads its
    /// UI. bCloseForm is passed to the UI unload. IstaggedFootage also disposes the playback's snap
    /// layout form. The work is skipped entirely while a playback is loading or every slot is
    /// empty.
    /// </summary>
    internal static void UnloadPlaybackObjects(int nArrayIndex = -1, bool bCloseForm = true, bool IstaggedFootage = false)
    {
        if (AllPlaybacks.All((CPlayback p) => p == null) || IsLoadingPlayback)
        {
            return;
        }

        IsClosingPlayback = true;
        if (_guardInUnloadPlaybackObjects)
        {
            return;
        }

        // Layout updates stay locked for the whole teardown and are unlocked only at the end.
        Snaplayout.CSnapLayout.LockSnapLayoutUpdates();
        _guardInUnloadPlaybackObjects = true;
        int lower;
        int upper;
        // For example, -1 covers indices 0 to 16 and index 3 covers only slot 3.
        if (nArrayIndex == -1)
        {
            lower = 0;
            upper = AllPlaybacks.Length;
        }
        else
        {
            lower = nArrayIndex;
            upper = nArrayIndex + 1;
        }

        // Every box in the range is marked closing before the next loop starts tearing any of them
        // down.
        for (int i = lower; i < upper; i++)
        {
            Snaplayout.ISnapLayoutBox box = Snaplayout.CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(i);
            if (box != null)
            {
                box.IsClosing = true;
            }
        }

        for (int i = lower; i < upper; i++)
        {
            if (AllPlaybacks[i] != null && !AllPlaybacks[i].IsDisposed && AllPlaybacks[i].ScreenControl != null)
            {
                // The UI and screen index are read before the slot is cleared and the player
                // stopped, because UI.Unload at the end of the iteration needs both.
                IPlaybackUI UI = AllPlaybacks[i].UI;
                AllPlaybacks[i].Paused = true;
                if (AllPlaybacks[i].Player != null)
                {
                    AllPlaybacks[i].Player.hWndPlaybackStatus = 0;
                }

                AllPlaybacks[i].SmartSearchClearAll();
                int screenIndex = AllPlaybacks[i].ScreenIndex;
                AllPlaybacks[i].StopPlayer();
                Snaplayout.CSnapLayout.RemoveSnapLayoutBox(Snaplayout.CSnapLayout.FindSnapLayoutBoxByPlaybackIndex(i));
                CPlaybackTimeline.RemovePlaybackTimeline(i);
                CPlaybackPOSReceiptManager.RemovePlayback(AllPlaybacks[i]);
                if (IstaggedFootage && AllPlaybacks[i].SnapLayoutPlaybackUI != null)
                {
                    AllPlaybacks[i].SnapLayoutPlaybackUI.GetForm().Dispose();
                    AllPlaybacks[i].SnapLayoutPlaybackUI = null;
                }

                // A player still exporting is moved, not disposed, so the slot frees up while the
                // export keeps its object. UnloadPlaybackObjectAfterExporting disposes it later.
                if (AllPlaybacks[i].IsExporting)
                {
                    CPlayback oPlaybackForExport = AllPlaybacks[i];
                    ExportingPlaybacks[i] = oPlaybackForExport;
                    AllPlaybacks[i] = null;
                }
                else
                {
                    AllPlaybacks[i].Dispose();
                    AllPlaybacks[i] = null;
                }

                UI.Unload(screenIndex, bCloseForm);
            }
        }

        // At app shutdown, parked exporting players are disposed as well, whatever the range.
        if (Program.IsAppShuttingDown)
        {
            for (int i = 0; i < ExportingPlaybacks.Length; i++)
            {
                if (ExportingPlaybacks[i] != null)
                {
                    ExportingPlaybacks[i].Dispose();
                    ExportingPlaybacks[i] = null;
                }
            }
        }

        CPlaybackTimeline.SelectNonStalePlayback();
        if (!(bool)ClientSettings.SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>().SnapLayoutMultipageModeEnabled)
        {
            // Outside multipage mode, once no usable playback remains, the Stop All buttons go
            // back to live mode if live feeds exist, or to the plain mode otherwise.
            if (AllPlaybacks.All((CPlayback p) => p == null) || AllPlaybacks.Any((CPlayback p) => p != null && p.IsDisposed))
            {
                if (LocalServices.LiveProvider != null && LocalServices.LiveProvider.LiveFeedCount() > 0)
                {
                    Program.MainForm.ChangeStopAllButtons("StopAllLive");
                }
                else
                {
                    Program.MainForm.ChangeStopAllButtons("StopAll");
                }
            }
        }

        // Live feeds suspended by something other than the user's button are resumed when no
        // playbacks are left. They are also resumed when the live page is displayed and no buddy
        // boxes exist.
        if (LocalServices.LiveProvider != null && LocalServices.LiveProvider.SuspendAll && !CGlobals.AllLiveFeedsSuspendByBtn)
        {
            if (GetPlaybackCount() == 0)
            {
                LocalServices.LiveProvider.SuspendAllLiveFeed(false);
            }
            else if (Snaplayout.CSnapLayout.GetDisplayedSnapLayoutPage() == "live" && Snaplayout.CSnapLayout.GetSnapLayoutBuddyBoxCount() == 0)
            {
                LocalServices.LiveProvider.SuspendAllLiveFeed(false);
            }
        }

        // Audio is refreshed on the playbacks that remain, since one was just closed.
        foreach (CPlayback visiblePlayback in GetVisiblePlaybacks())
        {
            visiblePlayback.SnapLayoutPlaybackUI.UpdateAudio();
        }

        _guardInUnloadPlaybackObjects = false;
        Snaplayout.CSnapLayout.UnlockSnapLayoutUpdates();
        IsClosingPlayback = false;
    }

    /// <summary>
    /// Ends the export hold on one slot, or on the sixteen regular slots when given -1. A parked
    /// exporting player has its flag cleared and is disposed. If nothing is parked, the flag is
    /// cleared on the slot's current player.
    /// </summary>
    internal static void UnloadPlaybackObjectAfterExporting(int nArrayIndex)
    {
        if (nArrayIndex > 16 || ExportingPlaybacks == null)
        {
            return;
        }

        if (nArrayIndex == -1)
        {
            for (int i = 0; i < 16; i++)
            {
                if (ExportingPlaybacks[i] != null)
                {
                    ExportingPlaybacks[i].IsExporting = false;
                    ExportingPlaybacks[i].Dispose();
                    ExportingPlaybacks[i] = null;
                }
                else if (AllPlaybacks[i] != null)
                {
                    AllPlaybacks[i].IsExporting = false;
                }
            }
        }
        else if (ExportingPlaybacks[nArrayIndex] != null)
        {
            ExportingPlaybacks[nArrayIndex].IsExporting = false;
            ExportingPlaybacks[nArrayIndex].Dispose();
            ExportingPlaybacks[nArrayIndex] = null;
        }
        else if (AllPlaybacks[nArrayIndex] != null)
        {
            AllPlaybacks[nArrayIndex].IsExporting = false;
        }
    }

    public static void UnloadUnsyncedPlaybacks()
    {
        UnloadPlaybacks(syncedPlaybacks: false);
    }

    public static void UnloadSyncedPlaybacks()
    {
        UnloadPlaybacks(syncedPlaybacks: true);
    }

    /// <summary>
    /// Unloads every non-instant playback form whose synchronized flag equals syncedPlaybacks, one
    /// slot at a time. A wait cursor, busy animation and locked layout cover the whole batch.
    /// </summary>
    private static void UnloadPlaybacks(bool syncedPlaybacks)
    {
        Application.UseWaitCursor = true;
        Snaplayout.CSnapLayout.LockSnapLayoutUpdates();
        LocalServices.BusyAnimation.Show(Program.MainForm, false);
        Program.MainForm.SuspendLayout();
        foreach (Snaplayout.ISnapLayoutBox box in Snaplayout.CSnapLayout.GetSnapLayoutPlaybackForms(true))
        {
            frmSnapLayoutPlayback playback = box as frmSnapLayoutPlayback;
            // The form's PlaybackIndex is used directly to index the slot table when reading its
            // synchronized flag.
            if (playback != null && !playback.IsInstantPlayback && syncedPlaybacks == AllPlaybacks[playback.PlaybackIndex].SynchronizedPlayback)
            {
                UnloadPlaybackObjects(playback.PlaybackIndex);
            }
        }

        Program.MainForm.ResumeLayout();
        LocalServices.BusyAnimation.Hide();
        Snaplayout.CSnapLayout.UnlockSnapLayoutUpdates();
        Application.UseWaitCursor = false;
    }

    /// <summary>
    /// Switches every playback form into or out of synchronized mode, with layout and timeline
    /// updates locked and a progress count shown. When synchronizing, a valid regular index picks
    /// the reference playback; otherwise the timeline resynchronizes itself.
    /// </summary>
    public static void TogglePlaybackSynchonization(bool bSynchronize, int nSyncPlaybackIndex = -1)
    {
        Program.MainForm.SuspendLayout();
        LocalServices.BusyAnimation.Show(Program.MainForm, false);
        Snaplayout.CSnapLayout.LockSnapLayoutUpdates();
        LocalServices.PlaybackTimeline.LockTimelineUpdates();
        Snaplayout.CSnapLayout.ResetMaximizedSnapLayoutBox();
        List<Snaplayout.ISnapLayoutBox> list = Snaplayout.CSnapLayout.GetSnapLayoutPlaybackForms(false).ToList();
        for (int i = 0; i < list.Count; i++)
        {
            // The busy text counts forms one-based, for example 1/4 through 4/4.
            LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")) + (i + 1) + "/" + list.Count);
            frmSnapLayoutPlayback form = list[i] as frmSnapLayoutPlayback;
            if (form != null)
            {
                form.UpdateSynchronized(bSynchronize);
            }
        }

        CPlayback cPlayback = null;
        if (bSynchronize)
        {
            if (nSyncPlaybackIndex >= 0 && nSyncPlaybackIndex < 16)
            {
                cPlayback = AllPlaybacks[nSyncPlaybackIndex];
            }

            if (cPlayback != null)
            {
                // Assigns the current frame to itself, so the CurrentFrame setter runs again at
                // the present position of the chosen playback.
                cPlayback.CurrentFrame = cPlayback.CurrentFrame;
            }
            else
            {
                LocalServices.PlaybackTimeline.Resynchronize();
            }
        }

        LocalServices.PlaybackTimeline.UnlockTimelineUpdates();
        // Layout updates are unlocked without refreshing UI controls.
        Snaplayout.CSnapLayout.UnlockSnapLayoutUpdates(bRefreshUIControls: false);
        LocalServices.BusyAnimation.Hide();
        Program.MainForm.ResumeLayout();
        // The timeline cursor is drawn only after updates are unlocked, at the reference
        // playback's current frame time.
        if (cPlayback != null)
        {
            LocalServices.PlaybackTimeline.RenderTimelineCursor(cPlayback.ArrayIndex, CGlobals.FormatDateTime<string>(cPlayback.Player.FrameDateStamp, true));
        }
    }

    /// <summary>
    /// Returns the slot of an open playback with the same server, the same camera and equal search
    /// parameters, or -1 if none. Searches involving smart search on either side never match. On a
    /// match the existing screen index is copied into sp, so the caller's parameters point at the
    /// same screen.
    /// </summary>
    internal static int CheckForExistingParameters(CSearchParameters sp, out CPlayback playback)
    {
        playback = null;
        int result = -1;
        for (int i = 0; i < AllPlaybacks.Length; i++)
        {
            if (AllPlaybacks[i] != null)
            {
                CSearchParameters searchParameters = AllPlaybacks[i].SearchParameters;
                if (searchParameters.Server.GUID == sp.Server.GUID && searchParameters.CameraNumber == sp.CameraNumber && searchParameters.Equals(sp) && !searchParameters.IsWithSmartSearch && !sp.IsWithSmartSearch)
                {
                    sp.ScreenIndex = searchParameters.ScreenIndex;
                    result = i;
                    playback = AllPlaybacks[i];
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Clears the suspended flag on every slot, the tagged footage slot included.
    /// </summary>
    internal static void ResumePlaybackFeeds()
    {
        CPlayback[] allPlaybacks = AllPlaybacks;
        foreach (CPlayback cPlayback in allPlaybacks)
        {
            if (cPlayback != null)
            {
                cPlayback.Suspended = false;
            }
        }
    }

    /// <summary>
    /// Returns the combo position of the entry whose text equals, ignoring case, the server's
    /// priority channel name for this camera. It returns -1 if none matches. The caller checks the
    /// camera number against the priority list first.
    /// </summary>
    private static int GetPriorityAudioChannelPosition(CPlayback oPlayback)
    {
        var priorityAudioChannels = oPlayback.Server.PriorityAudioChannels;
        int cmera_index = oPlayback.CameraNumber;
        int result = -1;
        for (int i = 0; i < oPlayback.UI.CmbAudioChannel.Items.Count; i++)
        {
            if (oPlayback.UI.CmbAudioChannel.Items[i].ToString().ToLower() == priorityAudioChannels[cmera_index].ToLower())
            {
                result = i;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Counts open playbacks, never counting those for tagged footage. Optional filters keep only
    /// VIGIL servers, only the given server (matched by GUID), and only synchronized playbacks. For
    /// example, with two synchronized playbacks and one unsynchronized playback on server A,
    /// GetPlaybackCount(true, A) returns 2 and GetPlaybackCount(false, A) returns 3.
    /// </summary>
    public static int GetPlaybackCount(bool bSynchronizedOnly = false, CServer oServer = null, bool vigilServerTypeOnly = false)
    {
        int playbackCount = 0;
        var allPlaybacks = AllPlaybacks.Where(p => p != null && !p.IsForTaggedFootage && (!vigilServerTypeOnly || p.Server.Type == ServerType.VIGILServer));
        foreach (CPlayback item in allPlaybacks)
        {
            if (oServer == null)
            {
                if (bSynchronizedOnly)
                {
                    if (item.SynchronizedPlayback)
                    {
                        playbackCount++;
                    }
                }
                else
                {
                    playbackCount++;
                }
            }
            else if (item.Server.GUID == oServer.GUID)
            {
                if (bSynchronizedOnly)
                {
                    if (item.SynchronizedPlayback)
                    {
                        playbackCount++;
                    }
                }
                else
                {
                    playbackCount++;
                }
            }
        }

        return playbackCount;
    }

    /// <summary>
    /// Returns the first empty regular slot, from 0 to 15, or -1 when all sixteen are taken; slot
    /// 16 is never returned.
    /// </summary>
    public static int GetAvailablePlaybackArrayIndex()
    {
        for (int i = 0; i < 16; i++)
        {
            if (AllPlaybacks[i] == null)
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Returns the first slot showing the same server and camera as sp, whatever the time range or
    /// other parameters. The lower bound minus one is -1 for this zero-based table and serves as
    /// the not-found value.
    /// </summary>
    internal static int FindServerCameraPlaybackIndex(CSearchParameters sp)
    {
        int playbackIndex = _playbackObjects.GetLowerBound(0) - 1;
        for (int i = 0; i < _playbackObjects.Length; i++)
        {
            if (_playbackObjects[i] != null)
            {
                CSearchParameters searchParameters = _playbackObjects[i].SearchParameters;
                if (searchParameters.Server.GUID == sp.Server.GUID && searchParameters.CameraNumber == sp.CameraNumber)
                {
                    playbackIndex = i;
                    break;
                }
            }
        }

        return playbackIndex;
    }

    /// <summary>
    /// Only the sixteen regular slots have their renderers reset.
    /// </summary>
    public static void ResetRenderers()
    {
        for (int i = 0; i < 16; i++)
        {
            if (AllPlaybacks[i] != null)
            {
                AllPlaybacks[i].ResetRenderer();
            }
        }
    }

    /// <summary>
    /// Applies the fast frame increment only to synchronized playbacks in the regular slots.
    /// </summary>
    internal static void LockFastPlaybackSpeedForSyncPlayback(int nFastFrameIncrement)
    {
        for (int i = 0; i < 16; i++)
        {
            if (AllPlaybacks[i] != null && !AllPlaybacks[i].IsDisposed && AllPlaybacks[i].SynchronizedPlayback)
            {
                AllPlaybacks[i].LockFastPlaybackSpeed(nFastFrameIncrement);
            }
        }
    }

    /// <summary>
    /// Pauses regular playbacks whose form is still loaded. It sets only Paused, unlike
    /// ResumePlaybackFeeds, which clears the Suspended flag.
    /// </summary>
    internal static void SuspendPlaybackFeeds()
    {
        for (int i = 0; i < 16; i++)
        {
            if (AllPlaybacks[i] != null && !AllPlaybacks[i].IsDisposed && CGlobals.IsFormLoaded((Form)AllPlaybacks[i].UI))
            {
                AllPlaybacks[i].Paused = true;
            }
        }
    }

    /// <summary>
    /// Lists live, non-disposed playbacks that have a screen control and are not for tagged
    /// footage. UnloadPlaybackObjects uses this list to refresh audio.
    /// </summary>
    internal static List<CPlayback> GetVisiblePlaybacks()
    {
        return AllPlaybacks.Where(p => p != null && !p.IsDisposed && p.ScreenControl != null && !p.IsForTaggedFootage).ToList();
    }
}
