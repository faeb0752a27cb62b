/*
 * Keeps a fixed array of live video viewer windows, one per screen slot, and manages opening,
 * replacing, suspending, zooming and closing them. ShowLive picks or reuses a slot, builds a
 * viewer, registers it with the snap layout and then re-balances decoding and stream choice across
 * every open feed. StopLive, StopLiveByKey and KillAllFeeds remove viewers from the snap layout
 * before disposing or closing them, and clear the slot. A single camera control window is kept
 * alive between uses and filled from the open feeds. Shared flags for suspension, loading and
 * killing guard these paths against overlapping calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ATLLIVEFEEDCLIENTLib;
using ATLPARSERLib;
using BriraZo.NET;
using Vigil.Core;
using Vigil.Settings;
using VIGILClient.ClientSettings;
using VIGILClient.Live;
using LiveFeed = ATLLIVEFEEDCLIENTLib.LiveFeed;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using VIGILClient.POS;
using VIGILClient.Snaplayout;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.LocalServiceProviders
{
    /// <summary>
    /// Initialize must have run before any other member, since almost every method walks m_oLive
    /// and indexes m_gZoomEnabledFlag in step with it.
    /// </summary>
    public class LiveProvider : ILocalServiceProvider
    {
        /// <summary>
        /// Viewer slots indexed by screen index; an empty slot is null. Its length is
        /// MaxMainLiveFeeds as read when Initialize runs.
        /// </summary>
        private ILiveViewerForm[] m_oLive;
        /// <summary>
        /// Per-slot record of pictures whose PanoramaCtrl was switched off by ZoomEnabled, so that
        /// EndAllZoom can switch it back on for the same slots.
        /// </summary>
        private bool[] m_gZoomEnabledFlag;
        /// <summary>
        /// Round-robin slot used by FindNextLive when no slot is free; it wraps at
        /// MaxMainLiveFeeds, so with 4 slots it runs 0, 1, 2, 3, 0.
        /// </summary>
        int _nextAvailableScreenIndex = 0;
        frmCameraControl _frmCameraControl;
        /// <summary>
        /// True while every feed is meant to be suspended; SuspendOtherLives does nothing while it
        /// is set.
        /// </summary>
        bool m_bSuspendedAll = false;
        /// <summary>
        /// Slot of the viewer last reported active through FormActivate, or -1; used to preselect a
        /// camera in the camera control window.
        /// </summary>
        int _activeFormIndex = -1;
        bool _isKillingAllFeeds = false;
        /// <summary>
        /// Starts at construction time, so IsKillingAllFeeds reports true for about the first
        /// second after the provider is created.
        /// </summary>
        DateTime _dtLastKillAllUtcTime = DateTime.UtcNow;

        #region Constructor, Initialize, Run, Destroy, properties   

        /// <summary>
        /// The constructor sizes the slot arrays straight away, so the provider is usable without a
        /// separate Initialize call.
        /// </summary>
        public LiveProvider(LocalServiceStartOption startupOption)
        {
            StartOption = startupOption;
            Initialize();
        }

        /// <summary>
        /// Both arrays take the same setting value, which keeps their indexes aligned; calling this
        /// again replaces the arrays and drops references to any open viewers.
        /// </summary>
        public void Initialize()
        {
            m_gZoomEnabledFlag = new bool[SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds];
            m_oLive = new ILiveViewerForm[SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds];
        }


        public void Run()
        {
        }

        /// <summary>
        /// Disposes each viewer that is still alive but leaves the references in m_oLive, so
        /// LiveFeedCount still counts them afterwards.
        /// </summary>
        public void Destroy()
        {
            foreach (var live in m_oLive)
            {
                // A slot whose form is null after the cast counts as disposed through the ?? true
                // fallback and is skipped.
                if(live is not null && !(((Form)live)?.IsDisposed ?? true))
                {
                    live.Dispose();
                }
            }
        }

        #endregion
                 
        #region Com object wrappers  

        public LocalServiceStartOption StartOption { get; private set; }

        /// <summary>
        /// On finalization every feed is killed, since an empty guid matches all servers in
        /// KillAllFeeds.
        /// </summary>
        ~LiveProvider(){
            KillAllFeeds(string.Empty);
        }

        public ILiveViewerForm[] LiveForms { get { return m_oLive; } }

        /// <summary>
        /// Reports true while KillAllFeeds runs and for one second after it ends. Example: a kill
        /// finishing at 10.0 s makes this true at 10.5 s and false at 11.2 s.
        /// </summary>
        public bool IsKillingAllFeeds
        {
            get
            {
                bool isKilling = _isKillingAllFeeds;
                if (isKilling == false)
                {
                    //check if killing has just finished (in the last second); return true if so
                    if (DateTime.UtcNow.AddSeconds(-1) <= _dtLastKillAllUtcTime)
                    {
                        isKilling = true;
                    }
                }
                return isKilling;
            }
            private set
            {
                _isKillingAllFeeds = value;
            }
        }

        /// <summary>
        /// The value sits under the current user's registry hive. Only a stored "0" hides
        /// timestamps; a missing value reads as the "-1" default and counts as visible.
        /// </summary>
        public bool TimestampVisible
        {
            get
            {
                return (CRegistry.ReadRegKey(Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                    SettingConstants.REG_KEY_LIVE_TIMESTAMP_VISIBLE, "-1") != "0");                
            }
            set
            {
                // Stored as a DWord of -1 for visible or 0 for hidden, matching the read above.
                CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord,
                    Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client",
                    SettingConstants.REG_KEY_LIVE_TIMESTAMP_VISIBLE, value ? "-1" : "0");   
            }
        }

        /// <summary>
        /// Returns null once the camera control window has been disposed, even though the field may
        /// still hold the old instance.
        /// </summary>
        public frmCameraControl CameraControlUI
        {
            get
            {
                if (this.IsCameraControlUILoaded == false)
                {
                    return null;
                }
                return _frmCameraControl;
            }
        }

        public bool IsCameraControlUIVisible
        {
            get
            {
                return (_frmCameraControl is not null && _frmCameraControl.Visible);
            }
        }

        public bool IsCameraControlUILoaded
        {
            get
            {
                return (_frmCameraControl is not null && !_frmCameraControl.IsDisposed);
            }
        }

        /// <summary>
        /// Set by ShowLive for the length of one call and cleared in its finally block; a ShowLive
        /// entered while it is set returns false at once.
        /// </summary>
        public bool IsLoadingLiveFeed { get; set; }

        #endregion

        #region File Actions

        /// <summary>
        /// When nIndex is negative a slot is chosen and written back through the ref; otherwise the
        /// given slot is used. Returns true only when the viewer connected and was shown.
        /// </summary>
        public bool ShowLive(BriraZo.NET.Node node, ref int nIndex, bool bIsSavedGroup = false, bool noConnectionPrompt = false)
        {
            if (IsLoadingLiveFeed)
                return false;

            IsLoadingLiveFeed = true;
            try
            {
                if (node is null)
                    return false;
                if (LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(node.Data)] is null)
                    return false;
                if (CTreeViewClient.GetTVCCameraNo(node.Data) < 0)
                    return false;

                bool bShowLive = false;
                bool bReset = false;


                // first check if playbacks need to be suspended due to low computer performance
                RunningPlaybacksManager.SuspendPlaybackFeeds();

                // FindNextLive returns -1 when this camera is already live, which sends control to
                // the else branch below and only resets the maximized snap box.
                if (nIndex < 0)
                {
                    nIndex = FindNextLive(node.Data);
                }
                else
                {
                    // With a chosen slot, any viewer already showing this key is closed first so
                    // one camera never appears twice. If that viewer sat in nIndex itself the slot
                    // is now null, so a fresh viewer is created instead of a reset.
                    StopLiveByKey(node.Data);
                    bReset = true;
                }
                if (nIndex >= 0 && nIndex < m_oLive.Length)
                {
                    // Reset is faster than begin new live
                    if( (m_oLive[nIndex] is not null) && bReset)
                    {
                        m_oLive[nIndex].LiveFeed.Reset();
                    }
                    else
                    {
                        // A new viewer is created only for VIGIL servers.
                        StopLive(nIndex);
                        if (LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(node.Data)].Type == ServerType.VIGILServer)
                        {
                            m_oLive[nIndex] = new frmModularLive();
                        }
                        // Saved groups position their windows themselves, so the form must not
                        // pick its own start position.
                        if (bIsSavedGroup)
                        {
                            ((Form)m_oLive[nIndex]).StartPosition = FormStartPosition.Manual;
                        }
                    }
                    m_oLive[nIndex].FormIndex = nIndex;
                    // The viewer gets its slot number before connecting. The last arguments are
                    // passed as true in every ShowLive overload.
                    bShowLive = m_oLive[nIndex].ShowLive(node, noConnectionPrompt, true, true);
                    // A viewer that fails to connect is disposed and its slot freed, so the snap
                    // layout step below is skipped for it.
                    if(!bShowLive)
                    {
                        ((Form)m_oLive[nIndex]).Dispose();
                        m_oLive[nIndex] = null;
                    }
                    else
                    {
                        ((Form)m_oLive[nIndex]).Show();
                        ((Form)m_oLive[nIndex]).BringToFront();

                        // The timestamp setting is copied from the registry onto each newly shown
                        // viewer.
                        m_oLive[nIndex].TimestampVisible = this.TimestampVisible;
                        // Suspension is re-applied to all feeds, not just the new one, using the
                        // start-suspended rule at the end of this class.
                        SuspendAllLiveFeed(LiveShouldStartSuspended);
                        Program.MainForm.tbrGroups_Group.Enabled = true;
                    }
                    // The snap layout box is added after the show succeeded, so the layout
                    // arranges the viewer that is now visible.
                    if (m_oLive[nIndex] is not null)
                    {
                        CSnapLayout.AddSnapLayoutBox(m_oLive[nIndex] as ISnapLayoutBox);
                        m_oLive[nIndex].SnapLayoutBoxController.Refresh();
                    }

                    Program.MainForm.UpdateModularToolbar();
                }
                else
                {
                    CSnapLayout.ResetMaximizedSnapLayoutBox();
                }

                // The stop-all buttons are switched to live mode only when at least one undisposed
                // viewer exists and they are not already in that mode.
                if(m_oLive.Any(f => f is not null && ((Form)f)?.IsDisposed == false)
                    && Program.MainForm.StopAllButtons.Tag.ToString() != "StopAllLive")
                {
                    Program.MainForm.ChangeStopAllButtons("StopAllLive");
                }

                // Decode and stream choice depend on the total feed count, so both run after the
                // slot array has changed: a single feed gets main stream, two or more get
                // substreams.
                ToggleAllLiveHardwareDecode();
                ToggleAllLiveSubstreams();

                // The new camera is added to the camera control window only when that window is
                // open; the TreeNode overload has no such step.
                if (bShowLive && _frmCameraControl is not null && !_frmCameraControl.IsDisposed)
                {
                    _frmCameraControl.AddCamera(m_oLive[nIndex].LiveFeed.CameraName, m_oLive[nIndex].LiveFeed.CameraNumber, m_oLive[nIndex].LiveFeed.Server, true);
                }

                return bShowLive;
            }
            finally
            {
                IsLoadingLiveFeed = false;
            }

        }

        /// <summary>
        /// Same flow as the Node overload, but the key is node.Name and the server is looked up
        /// once. Here the stop-all button update runs only when a valid slot was used.
        /// </summary>
        public bool ShowLive(TreeNode node, ref int nIndex, bool bIsSavedGroup = false, bool noConnectionPrompt = false)
        {

            if (IsLoadingLiveFeed)
                return false;

            IsLoadingLiveFeed = true;

            try
            {
                if (node is null)
                    return false;
                CServer oServer = LocalServices.DvrServers[CTreeViewClient.GetTVCGetGUID(node.Name)];

                if (oServer is null)
                    return false;
                if (CTreeViewClient.GetTVCCameraNo(node.Name) < 0)
                    return false;

                bool bShowLive = false;
                bool bReset = false;


                // first check if playbacks need to be suspended due to low computer performance
                RunningPlaybacksManager.SuspendPlaybackFeeds();

                if (nIndex < 0)
                {
                    nIndex = FindNextLive(node.Name);
                }
                else
                {
                    StopLiveByKey(node.Name);
                    bReset = true;
                }
                if (nIndex >= 0 && nIndex < m_oLive.Length)
                {
                    // Reset is faster than begin new live
                    if (m_oLive[nIndex] is not null && bReset)
                    {
                        m_oLive[nIndex].LiveFeed.Reset();
                    }
                    else
                    {
                        StopLive(nIndex);
                        if (oServer.Type == ServerType.VIGILServer)
                        {
                            m_oLive[nIndex] = new frmModularLive();
                        }
                        if (bIsSavedGroup)
                        {
                            ((Form)m_oLive[nIndex]).StartPosition = FormStartPosition.Manual;
                        }
                    }
                    m_oLive[nIndex].FormIndex = nIndex;
                    bShowLive = m_oLive[nIndex].ShowLive(node, noConnectionPrompt, true, true);
                    if (!bShowLive)
                    {
                        ((Form)m_oLive[nIndex]).Dispose();
                        m_oLive[nIndex] = null;
                    }
                    else
                    {
                        ((Form)m_oLive[nIndex]).Show();
                        ((Form)m_oLive[nIndex]).BringToFront();

                        m_oLive[nIndex].TimestampVisible = this.TimestampVisible;
                        SuspendAllLiveFeed(LiveShouldStartSuspended);
                        Program.MainForm.tbrGroups_Group.Enabled = true;

                    }
                    if (m_oLive[nIndex] is not null)
                    {
                        CSnapLayout.AddSnapLayoutBox(m_oLive[nIndex] as ISnapLayoutBox);
                        m_oLive[nIndex].SnapLayoutBoxController.Refresh();
                    }

                    Program.MainForm.UpdateModularToolbar();
                    if (m_oLive.Any(f => f is not null && ((Form)f)?.IsDisposed == false)
                        && Program.MainForm.StopAllButtons.Tag.ToString() != "StopAllLive")
                    {
                        Program.MainForm.ChangeStopAllButtons("StopAllLive");
                    }

                }
                else
                {
                    CSnapLayout.ResetMaximizedSnapLayoutBox();
                }

                ToggleAllLiveHardwareDecode();
                ToggleAllLiveSubstreams();

                return bShowLive;
            }
            finally
            {
                IsLoadingLiveFeed = false;
            }
        }    

        /// <summary>
        /// Opens the camera in the next free slot and turns any exception into a false result
        /// written to the console.
        /// </summary>
        public bool ShowLive(TreeNode node, bool noConnectionPrompt = false)
        {
            int nIndex = -1;
            try
            {
                return this.ShowLive(node, ref nIndex, false, noConnectionPrompt);
            }
            catch (Exception expLoadLive)
            {
                Console.WriteLine(expLoadLive);
                return false;
            }
        }

        /// <summary>
        /// Opens the camera in the next free slot; unlike the TreeNode version, exceptions are not
        /// caught here.
        /// </summary>
        public bool ShowLive(BriraZo.NET.Node node, bool noConnectionPrompt = false)
        {
            int nIndex = -1;
            return this.ShowLive(node, ref nIndex, bIsSavedGroup: false, noConnectionPrompt: noConnectionPrompt);
        }

        /// <summary>
        /// Does nothing when the camera control window is not open.
        /// </summary>
        public void SwitchCameraControl(string sCamera, int nCamera, CServer srv)
        {
            if (_frmCameraControl is not null && !_frmCameraControl.IsDisposed)
            {
                _frmCameraControl.SwitchCamera(sCamera, nCamera, srv);
            }
        }

        /// <summary>
        /// Frees one slot and then re-balances decode and stream choice for the remaining feeds. An
        /// index out of range skips the removal but still runs the re-balancing.
        /// </summary>
        public void StopLive(int nIndex)
        {
          
            try
            {
                if (nIndex >= 0 && nIndex < m_oLive.Length)
                {
                    if (m_oLive[nIndex] is not null)
                    {
                        // unload remote UI
                        if (_frmCameraControl is not null && !_frmCameraControl.IsDisposed
                            && m_oLive[nIndex].LiveFeed.LiveFeedObject is not null && !m_oLive[nIndex].LiveFeed.IsDigitalPreset)
                        {
                            _frmCameraControl.RemoveCamera(m_oLive[nIndex].LiveFeed.CameraNumber, m_oLive[nIndex].LiveFeed.Server, true, true);
                        }
                        // The snap layout box is removed before the form is disposed.
                        CSnapLayout.RemoveSnapLayoutBox(m_oLive[nIndex] as ISnapLayoutBox);
                        {
                            try
                            {
                                if(m_oLive[nIndex] is not null)
                                {
                                    ((Form)m_oLive[nIndex]).Dispose();
                                    m_oLive[nIndex] = null;
                                }
                            }
                            catch (Exception)
                            {
                                // dispose can throw if a modal popup is open over it
                                // force the issue with null so reset works
                                m_oLive[nIndex] = null;
                            }
                        }

                        Program.MainForm.UpdateModularToolbar();
                    }
                }

                // Once no viewers remain, the suspend-all flag is cleared so SuspendOtherLives can
                // act again.
                if (LiveFeedCount() == 0)
                {
                    m_bSuspendedAll = false;
                }

                ToggleAllLiveHardwareDecode();
                ToggleAllLiveSubstreams();
                Program.MainForm.UpdateGroupsToolbar();
        
            }
            catch (Exception)
            {
                // already closed
            }

        }

        /// <summary>
        /// Focuses one viewer: with bSuspend true every other feed is suspended and the chosen one
        /// is switched to main stream. When GPU decoding is enabled, the chosen feed's DXVA2
        /// decoder is turned off while the others are suspended and back on when they resume.
        /// </summary>
        public void SuspendOtherLives(int nIndex, bool bSuspend)
        {
            ToggleMainSubStream(nIndex, !bSuspend);
            if (m_bSuspendedAll == false)
            {

                if (nIndex >= 0 && nIndex < m_oLive.Length)
                {
                    for (int i = 0; i < m_oLive.Length; i++)
                    {
                        if (m_oLive[i] is not null && m_oLive[i].LiveFeed is not null)
                        {
                            if (i != nIndex)
                            {
                                m_oLive[i].LiveFeed.Suspended = bSuspend;
                            }
                            else if ((bool)SettingsManager.GetSettingInstance<HardwareSettings>().IsUseGPUDecoding)
                            {
                                // The stream connection is reset before the decoder flag changes.
                                m_oLive[i].LiveFeed.LiveFeedObject.ResetStreamConnection();
                                m_oLive[i].LiveFeed.LiveFeedObject.UseFFDXVA2Decoder = !bSuspend;
                                m_oLive[i].UpdateDecodeIcon(!bSuspend, LiveRecordStatus.NoRecording);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Switches one viewer's DXVA2 decoding on or off, and only when the GPU setting is enabled
        /// and the value actually differs, which avoids needless stream resets. Only frmModularLive
        /// viewers are affected.
        /// </summary>
        private void ToggleGpuHardwareDecode(int index, bool isUseGpuDecode)
        {
            if ((bool)SettingsManager.GetSettingInstance<HardwareSettings>().IsUseGPUDecoding)
            {
                if (index >= 0 && index < m_oLive.Length)
                {
                    var liveView = m_oLive[index] as frmModularLive;
                    if (liveView is not null && liveView.LiveFeed is not null && liveView.LiveFeed.LiveFeedObject is not null
                        && liveView.LiveFeed.LiveFeedObject.UseFFDXVA2Decoder != isUseGpuDecode)
                    {
                        liveView.LiveFeed.LiveFeedObject.ResetStreamConnection();
                        liveView.LiveFeed.LiveFeedObject.UseFFDXVA2Decoder = isUseGpuDecode;
                    }
                }
            }
        }
        
        /// <summary>
        /// bSubStream true means substream or reduced resolution, false means main stream. This
        /// acts only when substreams or reduced resolution are enabled and main stream in single
        /// layout is also on.
        /// </summary>
        private void ToggleMainSubStream(int nIndex, bool bSubStream)
        {
            var settings = SettingsManager.GetSettingInstance<LiveVideoSettings>();            
            
            if ((bool)settings.UseSubStream || (bool)settings.ReducedResolution)
            {
                // Toggle to main stream without connection prompts
                if ((bool)settings.UseMainStreamInSingleLayout && nIndex >= 0 && nIndex < m_oLive.Length)
                {
                    var liveForm = m_oLive[nIndex];
                    if (liveForm is not null && liveForm.LiveFeed is not null && liveForm.LiveFeed.Server is not null)
                    {
                        // Without remote main-stream permission the feed is forced onto the
                        // substream whatever was asked for.
                        if (!liveForm.Server.HasRemoteMainStreamPermission())
                        {
                            bSubStream = true;
                        }
                        else if(bSubStream && liveForm.LiveFeed.StreamTypeManuallySelected) // when switching to substream
                        {
                            // check if stream was manually switched to Substream mode
                            bSubStream = liveForm.LiveFeed.SubStreamOrReducedStreamManuallySelected;
                        }

                        // Cameras with a substream switch through SubStream; others fall back to
                        // reduced resolution only when the server allows the rapid stream while
                        // live.
                        if (liveForm.Server.IsSubStreamEnabled(liveForm.LiveFeed.CameraNumber))
                        {
                            liveForm.LiveFeed.SubStream = bSubStream;
                        }
                        // reduced resolution will use shared stream logic; if camera QoS policies do not allow rapid stream while live, it will not be used
                        else if(liveForm.Server.IsAllowRapidStreamOnLive)
                        {
                            // Reduced resolution is changed only when that setting is on or the
                            // user picked the stream type by hand.
                            if((bool)settings.ReducedResolution || liveForm.LiveFeed.StreamTypeManuallySelected)
                            {
                                liveForm.LiveFeed.ReducedResolution = bSubStream;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes every slot whose LiveKey equals sKey exactly, removing its snap box first. Unlike
        /// FindNextLive this compares whole keys, not GUID, camera and preset parts.
        /// </summary>
        public void StopLiveByKey(string sKey)
        {
            for (int i = 0; i < m_oLive.Length; i++)
            {
                if ((m_oLive[i] is not null) && m_oLive[i].LiveKey == sKey && m_oLive[i] is not null)
                {
                    CSnapLayout.RemoveSnapLayoutBox(m_oLive[i] as ISnapLayoutBox);
                    {
                        ((Form)m_oLive[i]).Dispose();
                        m_oLive[i] = null;
                    }

                }
            }

        }

        /// <summary>
        /// Deactivating any form clears the active index, even if a different form was the one
        /// marked active.
        /// </summary>
        public void FormActivate(int nIndex, bool bActivate)
        {
            _activeFormIndex = (bActivate) ? nIndex : -1;
        }

        /// <summary>
        /// Returns -1 and shows the live snap page when a viewer with the same server GUID, camera
        /// number and digital preset is already open. Otherwise it returns the highest empty slot,
        /// for example 3 for slots [A, null, B, null]. With every slot full it returns the
        /// round-robin index, and that slot's viewer is then replaced.
        /// </summary>
        private int FindNextLive(string sKey)
        {
            int nIndex = -1;

            for (int i = 0; i < m_oLive.Length; i++)
            {
                if (m_oLive[i] is not null)
                {
                    if (CTreeViewClient.GetTVCGetGUID(m_oLive[i].LiveKey) == CTreeViewClient.GetTVCGetGUID(sKey) &&
                        CTreeViewClient.GetTVCCameraNo(m_oLive[i].LiveKey) == CTreeViewClient.GetTVCCameraNo(sKey) &&
                        CTreeViewClient.GetTVCDigitalPTZPresetNo(m_oLive[i].LiveKey) == CTreeViewClient.GetTVCDigitalPTZPresetNo(sKey))
                    {
                        CSnapLayout.DisplaySnapLayoutPage("live");
                        return -1; //If it is already running live don't run it again
                    }
                }
                else
                {
                    nIndex = i; // keep last empty index, so that we first fill captured empty spots
                }
            }

            // check if we need a new index 
            if (nIndex < 0)
            {
                nIndex = _nextAvailableScreenIndex;
                _nextAvailableScreenIndex++;
                _nextAvailableScreenIndex %= (int)SettingsManager.GetSettingInstance<LiveVideoSettings>().MaxMainLiveFeeds;
            }
            return nIndex;
        }

        /// <summary>
        /// Uses the same GUID, camera and preset match as FindNextLive, but only reports whether a
        /// match exists, showing the live page when it does.
        /// </summary>
        public bool FindExistingLive(string sKey)
        {
            for (int i = 0; i < m_oLive.Length; i++)
            {
                if ((m_oLive[i] is not null) && CTreeViewClient.GetTVCGetGUID(m_oLive[i].LiveKey) == CTreeViewClient.GetTVCGetGUID(sKey) &&
                  CTreeViewClient.GetTVCCameraNo(m_oLive[i].LiveKey) == CTreeViewClient.GetTVCCameraNo(sKey) &&
                  CTreeViewClient.GetTVCDigitalPTZPresetNo(m_oLive[i].LiveKey) == CTreeViewClient.GetTVCDigitalPTZPresetNo(sKey))
                {
                    CSnapLayout.DisplaySnapLayoutPage("live");
                    return true; //If it is already running live don't run it again
                }
            }
            return false;
        }

        #endregion

        #region Menu Actions

        /// <summary>
        /// Does nothing when no viewer is open; otherwise it dispatches on the toolbar button's
        /// Name.
        /// </summary>
        public void ToolBarClick(ToolStripItem Button)
        {
            if (LiveFeedCount() <= 0)
                return;

            switch (Button.Name)
            {
                case "Turbo":
                    foreach (ILiveViewerForm live in m_oLive)
                    {
                        if (live is not null)
                        {
                            CServer srv = live.LiveFeed.Server;
                            // Turbo speed is applied only to feeds whose server grants
                            // PERM_LIVE_VIEW_61.
                            if (srv is not null && srv.HasPermission(Permissions.PERM_LIVE_VIEW_61))
                            {
                                live.LiveFeed.FeedSpeed = ePlaySpeed.SPEED_TURBO;
                            }
                        }
                    }
                    break;

                case "TimestampOSD":
                    // The registry value is written first, then read back through the property for
                    // every live viewer.
                    TimestampVisible = ((ToolStripButton)Button).Checked;

                    for (int i = 0; i < m_oLive.Length; i++)
                    {
                        if ((m_oLive[i] is not null) && !(((Form)m_oLive[i])?.IsDisposed ?? true))
                        {
                            m_oLive[i].TimestampVisible = this.TimestampVisible;
                        }
                    }
                    break;

                case "OSD":
                    COSDConfig.OSDDisplayConfig();
                    break;

                case "PTZ":
                    // The button's checked state decides whether the camera control window opens,
                    // preselecting the active slot, or closes.
                    if (((ToolStripButton)Button).Checked)
                    {
                        this.ShowCameraControl(_activeFormIndex);
                    }
                    else
                    {
                        if (this.IsCameraControlUILoaded)
                        {
                            _frmCameraControl.Close();
                        }
                    }
                    break;

                case "SuspendFeed":
                    SuspendAllLiveFeed(((ToolStripButton)Button).Checked);
                    // The global flag makes later viewers start suspended through
                    // LiveShouldStartSuspended.
                    CGlobals.AllLiveFeedsSuspendByBtn = ((ToolStripButton)Button).Checked;
                    break;
            }

        }

        /// <summary>
        /// An empty or null guid kills every feed; any other value kills only feeds whose server
        /// GUID matches. When m_oLive is null the kill timestamp is moved a second back, so
        /// IsKillingAllFeeds turns false at once.
        /// </summary>
        public void KillAllFeeds(string guid, bool showBusyStatus = false)
        {
            this.IsKillingAllFeeds = true;

            if (m_oLive is null)
            {
                this.IsKillingAllFeeds = false;
                _dtLastKillAllUtcTime = DateTime.UtcNow.AddSeconds(-1); // force last kill to a second ago so other checks can proceed
                return;
            }

            if (LocalServices.BusyAnimation is not null && showBusyStatus)
            {
                LocalServices.BusyAnimation.Show(Program.MainForm,false);
            }

            // Snap layout updates stay locked for the whole loop, so the layout does not rebuild
            // after each removal.
            CSnapLayout.LockSnapLayoutUpdates();  // don't refresh or update
            for (int i = 0; i < m_oLive.Length; i++)
            {
                if (m_oLive[i] is not null)
                {
                    //if a guid is provided, only kill feeds associated with that device; there's no equivalent for playback, since we can kill all regardless of GUID 
                    if (String.IsNullOrEmpty(guid) || ((m_oLive[i].LiveFeed is not null) && (m_oLive[i].LiveFeed.Server is not null) && guid == m_oLive[i].LiveFeed.Server.GUID))
                    {
                        CSnapLayout.RemoveSnapLayoutBox((m_oLive[i] as ISnapLayoutBox).BuddyBox); // remove the buddy box first!
                        CSnapLayout.RemoveSnapLayoutBox(m_oLive[i] as ISnapLayoutBox); //closes snap layout to clean up slot
                        
                        // A slot is cleared only when its form is not yet disposed; a slot holding
                        // a disposed form keeps its reference.
                        if (m_oLive[i] is not null && !(((Form)m_oLive[i])?.IsDisposed ?? true))
                        {
                            // if open, close the form rather than disposing of it to allow for cleanup when stream's connect function fails (i.e. bad user/pass after adding new device)
                            // if not open, then we need to dispose of it directly
                            if (((Form)m_oLive[i]).Visible)
                            {
                                ((Form)m_oLive[i]).Close();
                            }                            
                            else
                            {
                                ((Form)m_oLive[i]).Dispose();
                            }
                            m_oLive[i] = null;
                        }
                    }
                }
            }
            CSnapLayout.UnlockSnapLayoutUpdates();

            if (LocalServices.BusyAnimation is not null && showBusyStatus)
            {
                LocalServices.BusyAnimation.Hide();
            }
            // The timestamp is written before the flag drops, so IsKillingAllFeeds keeps returning
            // true for one more second.
            _dtLastKillAllUtcTime = DateTime.UtcNow;
            this.IsKillingAllFeeds = false;
        }

        public void DeselectPriorityAudio() // de-selects priority audio for all cameras
        {
            foreach (var live in m_oLive)
            {
                if (live is not null && live.LiveFeed is not null)
                {
                    live.LiveFeed.SelectPriorityAudio = false;
                }
            }
        }

        #endregion

        #region List Creation

        /// <summary>
        /// Counts non-null slots, including forms that were disposed but not cleared.
        /// </summary>
        public int LiveFeedCount()
        {
            return m_oLive.Sum(ui => ui is null ? 0 : 1);
        }

        public int DigitalPresetCount()
        {
            return m_oLive.Sum(ui => (ui is null || ui.LiveFeed is null || !ui.LiveFeed.IsDigitalPreset) ? 0 : 1);
        }

        /// <summary>
        /// Keys the result by LiveKey; ToDictionary throws if two open viewers share the same key.
        /// </summary>
        public Dictionary<string, ILiveViewerForm> GetAllLiveFeeds()
        {
            return m_oLive.Where(elem => elem is not null).ToDictionary(elem => elem.LiveKey);
        }

        /// <summary>
        /// Walks the viewers through the provider held by LocalServices rather than this instance,
        /// and skips digital preset views, so it returns the physical feed or null.
        /// </summary>
        public ILiveViewerForm GetLiveFormByCamera(CServer srv, int cameraNumber)
        {
            foreach (ILiveViewerForm oForm in LocalServices.LiveProvider.LiveForms)
            {
                if (oForm is not null && oForm.Server == srv && oForm.CameraNumber == cameraNumber && !oForm.LiveFeed.IsDigitalPreset)
                {
                    return oForm;
                }
            }

            return null;
        }

        #endregion

        #region POS

        /// <summary>
        /// Sends parsed POS data only to POS-type overlays on the matching camera. Both sides pass
        /// through GetUnifiedServerId, so server IDs compare in the same trimmed form.
        /// </summary>
        public void OSDAddData(Parser pars, string guid, int nCamera, bool addBlank = false)
        {
            // known open issue:  Due to potential id truncation, we have to handle server matching differently.  
            // At the core level, a 36 character GUID will only match a 36 character GUID ID for OSD/server archive sync purposes.
            // The client strips leading characters for local use.  So to get the right, match compare both with leading characters stripped
            // If the ID is not a GUID and falls <= to our GUID length, then it will be unchanged and straight comparison works.

            foreach (ILiveViewerForm live in m_oLive)
            {
                if ((live is not null) && (live.LiveFeed is not null) && (live.LiveFeed.Server is not null) && (live.LiveFeed.OSDFeed == COSDConfig.EnumOSDFeed.POS))
                {
                    string liveServerID = ServersPOSLiveManager.GetUnifiedServerId(live.LiveFeed.Server);
                    string inputServerID = ServersPOSLiveManager.GetUnifiedServerId(guid);

                    // letting us fall through if srv notification is null opens up a possible weakness when sync'ing pos data from another device on the core
                    // (weakness is data falls through without a positive GUID match)
                    if (liveServerID == inputServerID && (live.LiveFeed.CameraNumber == nCamera))
                    {
                        LiveFeed liveFeed = live.LiveFeed.LiveFeedObject;
                        int OSDRegisterNumber = live.LiveFeed.OSDRegisterNumber;

                        COSDConfig.OSDAddRecords(live.LiveFeed.Server, liveFeed, pars, addBlank, live.LiveFeed.DigitalPresetNo, OSDRegisterNumber);
                    }
                }
            }

        }
        #endregion

        #region OSD configuration
        /// <summary>
        /// Applies one overlay style to every open viewer and clears its text. For a visible
        /// overlay on a connected server it then sets the header matching the POS or Garbenia feed
        /// type, and finally re-reads each feed's overlay switch from settings.
        /// </summary>
        public void OSDSetAllConfig(int nDwellTime, int nNumLines, string sFontName, int nFontSize, int nBackColor, int nFontColor, int nFontWeight, int nXOffset, int nYOffset)
        {
            foreach (ILiveViewerForm live in m_oLive)
            {
                if (live is not null)
                {
                    LiveFeed liveFeed = live.LiveFeed.LiveFeedObject;
                    liveFeed.OSDSetConfig(nDwellTime, nNumLines, sFontName, nFontSize, nBackColor, nFontColor, nFontWeight);
                    liveFeed.OSDSetOffsets(nXOffset, nYOffset);
                    liveFeed.OSDClear(true);
                    if (live.LiveFeed.Server is not null && liveFeed.OSDVisible)
                    {
                        if (live.LiveFeed.OSDFeed == COSDConfig.EnumOSDFeed.POS)
                        {
                            liveFeed.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeader());
                        }
                        else if (live.LiveFeed.OSDFeed == COSDConfig.EnumOSDFeed.Garbenia)
                        {
                            liveFeed.OSDSetFixedCaption(COSDConfig.OSDGetColumnHeaderGarbenia());
                        }
                    }
                    live.LiveFeed.ReadOSDSwitchFromSettings();
                }
            }
        }
        #endregion

        #region Remote Control

        /// <summary>
        /// Returns true only when a loaded window was asked to close.
        /// </summary>
        public bool CloseCameraControl()
        {
            if (this.IsCameraControlUILoaded)
            {
                this._frmCameraControl.Close();
                return true;
            }
            return false;

        }

        /// <summary>
        /// Rebuilds the camera list from the open feeds. The window is shown owned by the main form
        /// only when hidden, and the toolbar icons are refreshed afterwards.
        /// </summary>
        public void ShowCameraControl(int nSelectedIndex = -1)
        {
            this.InitializaCameraControl();

            // nIndex counts every slot, empty ones too, so it matches the slot index passed in as
            // nSelectedIndex.
            int nIndex = 0;

            foreach(ILiveViewerForm live in m_oLive)
            {
                if(live is not null)
                {
                    LiveFeed liveFeed = live.LiveFeed.LiveFeedObject;

                    if (liveFeed is not null)
                    {
                        CServer srv = live.LiveFeed.Server;
                        int cameraNumber = live.LiveFeed.CameraNumber;

                        // Only PTZ-enabled cameras with a panorama source that is not disabled,
                        // and that are not digital presets, are listed.
                        if (srv.IsPTZEnabled(cameraNumber) &&
                            live.LiveFeed.LiveFeedObject.get_PanoDisplayCtrl(cameraNumber) != ePanoDisplayType.eSourceDisabled &&
                            !live.LiveFeed.IsDigitalPreset)
                        {
                            //cameraNumber is 1 indexed, but we are asking for server name (which is not channel aligned) and then adding it the camera control UI, which is zero indexed
                            string cameraName = srv.GetCameraName(cameraNumber);
                            _frmCameraControl.AddCamera(cameraName, cameraNumber, srv, (nSelectedIndex == nIndex));
                        }
                    }
                }
                nIndex++;    
            }

            // Makes sure some camera is selected, covering the case where nSelectedIndex matched
            // no listed camera.
            _frmCameraControl.EnsureCameraSelected();
            if (!_frmCameraControl.Visible)
            {
                _frmCameraControl.Show(Program.MainForm);
            }
            Program.MainForm.CheckForModularIcons();
        }

        /// <summary>
        /// Reuses the loaded window after resetting its controls, or creates a new one. A visible
        /// window keeps its position, while a hidden or new one is moved next to the main form.
        /// </summary>
        private void InitializaCameraControl()
        {
            if (IsCameraControlUILoaded)
            {
                _frmCameraControl.ResetControls();
                if (!_frmCameraControl.Visible)
                {
                    AdjustCameraControlPosition();
                }
            }
            else
            {
                _frmCameraControl = new frmCameraControl();
                AdjustCameraControlPosition();
            }
        }

        /// <summary>
        /// Places the window at the main form's bottom-left. Example: main form left 100, bottom
        /// 900, control height 200 and bottom panel height 40 give (102, 658) in full screen, and
        /// (108, 692) windowed. The windowed placement is skipped while a modal form is showing.
        /// </summary>
        private void AdjustCameraControlPosition()
        {
            if (Program.MainForm.FullScreen)
            {
                _frmCameraControl.Location = new System.Drawing.Point(Program.MainForm.Left + 2, Program.MainForm.Bounds.Bottom - _frmCameraControl.Height - Program.MainForm.toolStripPanelBottom.Height - 2);
            }
            else
            {
                if (!CGlobals.IsModalFormShowing())
                {
                    _frmCameraControl.Location = new System.Drawing.Point(Program.MainForm.Left + 8, Program.MainForm.Bounds.Bottom - _frmCameraControl.Height - 8);
                }
            }
        }

        // get screen index of first ptz capable camera.  if none are open, it returns -1
        public int FirstControllableCameraScreenIndex
        {
            get
            {
                int nIndex = -1;

                for (int i = 0; i < m_oLive.Length; i++)
                {
                    if ((m_oLive[i] is not null) && (m_oLive[i].LiveFeed is not null) &&
                         (m_oLive[i].LiveFeed.Server is not null) && (m_oLive[i].LiveFeed.Server.IsPTZEnabled(m_oLive[i].LiveFeed.CameraNumber)))
                    {
                        nIndex = i;
                        break;
                    }
                }
                return nIndex;
            }
        }

        #endregion

        #region Digital PTZ Control

        // Get LiveFeed object corresponding to given camera
        private LiveFeedBase GetLiveFeedControl(CServer srv, int nCameraNumber)
        {
            LiveFeedBase liveFeedControl = null;

            try
            {
                // First throws InvalidOperationException when no viewer matches; that is caught
                // below and turned into null. Digital presets are excluded, so the physical feed
                // is found.
                liveFeedControl = m_oLive.First(item => (item is not null) && (item.LiveFeed.Server is not null) && (item.LiveFeed.Server == srv) && (item.LiveFeed.CameraNumber == nCameraNumber) && !item.LiveFeed.IsDigitalPreset).LiveFeed;
            }
            catch (InvalidOperationException)
            {
                liveFeedControl = null;
            }

            return liveFeedControl;
        }

        // Get LiveFeed control of particular video feed
        public LiveFeed GetDigitalPTZCameraControlObject(CServer srv, int nCameraNumber)
        {
            LiveFeed ocx = null;

            LiveFeedBase liveFeedControl = this.GetLiveFeedControl(srv, nCameraNumber);
            if (liveFeedControl is not null)
            {
                ocx = liveFeedControl.LiveFeedObject;
            }
            return ocx;
        }

        // Get remote camera control object per server
        public ICameraControlClient GetCameraControlObject(CServer srv)
        {
            ICameraControlClient oCameraControlPTZ = new CameraControlClientClass();
            oCameraControlPTZ.Initialize(srv.RemoteServer, srv.GetIPPort(CClientServer.EnumIPPortIndex.eCameraControlPort));
            oCameraControlPTZ.EncryptData = srv.UseEncryption;
            return oCameraControlPTZ;
        }

        // Get MaskablePictureBox control object of particular video feed
        public MaskablePictureBox GetDigitalPTZZoomRatioObject(CServer srv, int nCameraNumber)
        {
            MaskablePictureBox oPicBox = null;

            LiveFeedBase liveFeedControl = this.GetLiveFeedControl(srv, nCameraNumber);
            if (liveFeedControl is not null)
            {
                oPicBox = liveFeedControl.PictureScreen;
            }
            return oPicBox;
        }

        #endregion

        #region Live Configure

        /// <summary>
        /// Stores the flag, applies it to every feed and mirrors it on the SuspendFeed toolbar
        /// button when that button exists.
        /// </summary>
        public void SuspendAllLiveFeed(bool bEnabled)
        {
            m_bSuspendedAll = bEnabled;        
            foreach (var live in m_oLive)
            {
                if (live is not null && live.LiveFeed is not null)
                {
                    live.LiveFeed.Suspended = bEnabled;
                }
            }

            ToolStripButton btn = ((ToolStripButton)Program.MainForm?.tbrLive?.Items["SuspendFeed"]);
            if (btn is not null)
                btn.Checked = m_bSuspendedAll;
        }

        public bool SuspendAll
        {
            get { return m_bSuspendedAll; }
        }

        #endregion

        #region Save Groups

        /// <summary>
        /// Asks the main form for a new group and stops when it is refused or the group has no
        /// server node. Tiles are added in server order and channel display order, each keyed with
        /// its speed, stream, position, size, snap layout order, spans and wide-angle setting.
        /// </summary>
        public void SaveGroup()
        {
            string sRet;

            if (Program.MainForm.NewGroup(out sRet))
            {
                if (Program.MainForm.tvwGroups.Nodes[CTreeViewClient.TVCKey(CTreeViewClient.EnumTVCType.eTVCServersRoot, null, 0, "", ePlaySpeed.SPEED_3312MS, false, false, -1, -1, -1, -1, 1, 1, 1, 0)].GetNodeCount(false) < 1)
                    return; // these is no server group in current group

                // sort tiles by server and channel display order
                var sortedLiveFeeds = new List<ILiveViewerForm>();
                foreach (var live in LocalServices.DvrServers.GetAllServers(true))
                {
                    foreach (var cam in live.ChannelsByDisplayOrder)
                    {
                        // Viewers are matched to servers by Description and camera number.
                        sortedLiveFeeds.AddRange(m_oLive.Where(i => i is not null && i.Server.Description == live.Description && i.CameraNumber == cam));
                    }
                }

                foreach (var oLive in sortedLiveFeeds)
                {
                    if (oLive is not null)
                    {
                        // Defaults used when the viewer has no snap layout box: order 1, column
                        // span 1, row span 1.
                        int m = 1;
                        int n = 1;
                        int o = 1;
                        ISnapLayoutBox ctrl = CSnapLayout.FindSnapLayoutBoxByUI((Form)oLive);
                        if (ctrl is not null)
                        {
                            m = CSnapLayout.GetSnapLayoutBoxOrder(ctrl);
                            n = Convert.ToInt32(ctrl.SnapLayoutBoxController.ColSpan);
                            o = Convert.ToInt32(ctrl.SnapLayoutBoxController.RowSpan);
                        }
                        string sValue = CTreeViewClient.UpdateTVCCameraKey(oLive.LiveKey, "", oLive.FeedSpeed, oLive.SubStream, oLive.ReducedResolution, oLive.Left, oLive.Top,
                            oLive.Width, oLive.Height, m, n, o, oLive.LiveFeed.LiveFeedObject.WideAngleCtrl);

                        int nPreset = CTreeViewClient.GetTVCDigitalPTZPresetNo(sValue);
                        int nPhysPreset = CTreeViewClient.GetTVCPhysicalPTZPresetNo(sValue);

                        string sName = oLive.CameraName;
                        // Node text takes the form "[server] - camera", with the preset name added
                        // for a digital or physical PTZ preset.
                        sName = "[" + oLive.ServerDescription + "] - " + sName;
                        string sIcon = oLive.NodeIcon;

                        if (nPreset >= 0)
                        {
                            sName += " - " + oLive.CameraPTZPresetName;
                            sIcon = "DigitalPTZ";
                        }

                        // When both preset numbers are set, the preset name is appended twice and
                        // the physical PTZ icon wins.
                        if (nPhysPreset >= 0)
                        {
                            sName += " - " + oLive.CameraPTZPresetName;
                            sIcon = "PhysicalPTZ";
                        }

                        // The node goes under the selected group node in the groups tree, and
                        // SaveGroups then persists it under the chosen name.
                        Program.MainForm.tvwGroups.Nodes.Find(Program.MainForm.tvwGroups.SelectedNode.Name, true)[0].Nodes.Add(sValue, sName, sIcon, sIcon).EnsureVisible();
                    }
                }

                Program.MainForm.SaveGroups(sRet, "", -1);

            }

        }

        #endregion

        #region Zoom Control

        /// <summary>
        /// Turns off panorama control on each picture that has it and marks its slot so EndAllZoom
        /// can restore it; n tracks the slot index across empty slots too.
        /// </summary>
        public void ZoomEnabled()
        {
            int n = 0;
            foreach (var live in m_oLive)
            {
                if (live is not null && live.LiveFeed is not null)
                {
                    MaskablePictureBox oPicBox = live.LiveFeed.PictureScreen;
                    if (oPicBox is not null && oPicBox.PanoramaCtrl)
                    {
                        oPicBox.PanoramaCtrl = false;
                        m_gZoomEnabledFlag[n] = true;
                    }
                }

                n++;
            }
        }

        /// <summary>
        /// Starts zoom at origin and enables right-click zoom on every open feed's picture.
        /// </summary>
        public void StartAllZoom()
        {
            foreach (var live in m_oLive)
            {
                if (live is not null && live.LiveFeed is not null)
                {
                   MaskablePictureBox oPicBox = live.LiveFeed.PictureScreen;
                   oPicBox.StartZoom(0, 0);
                   oPicBox.RightClickZoom = true;
                }
            }
        }

        /// <summary>
        /// Ends zoom on each picture, restores panorama control where ZoomEnabled turned it off,
        /// and passes the zoom state and view rectangle to the native feed.
        /// </summary>
        public void EndAllZoom()
        {
            for (int i = 0; i < m_oLive.Length; i++)
            {
                if (m_oLive[i] is not null)
                {
                    MaskablePictureBox oPicBox = m_oLive[i].LiveFeed.PictureScreen;
                    if (oPicBox is not null)
                    {
                        oPicBox.EndZoom();
                        oPicBox.RightClickZoom = false;
                        if (m_gZoomEnabledFlag[i])
                        {
                            oPicBox.PanoramaCtrl = true;
                            m_gZoomEnabledFlag[i] = false;
                        }

                        LiveFeed ocx = m_oLive[i].LiveFeed.LiveFeedObject;
                        if (ocx is not null)
                        {
                            // Each edge is divided by Twips2PixelsRatio and truncated; with a
                            // ratio of 2, a left edge of 101 becomes 50.
                            ocx.PutZoom(oPicBox.IsZoomed, 
                                (int)(oPicBox.ViewPaneleft / SystemConfigure.Twips2PixelsRatio), (int)(oPicBox.ViewPaneTop / SystemConfigure.Twips2PixelsRatio),
                                (int)(oPicBox.ViewPaneRight / SystemConfigure.Twips2PixelsRatio), (int)(oPicBox.ViewPaneBottom / SystemConfigure.Twips2PixelsRatio));
                        }

                        if (m_oLive[i].LiveFeed.SldViewDegree is not null)
                        {
                            m_oLive[i].LiveFeed.SldViewDegree.Maximum = 99;
                        }
                    }

                }
            }
        }

        #endregion
                
        #region Local helpers

        /// <summary>
        /// Main stream goes to every slot when one feed is open and substreams when more are open;
        /// slots without a viewer are skipped inside ToggleMainSubStream.
        /// </summary>
        private void ToggleAllLiveSubstreams()
        {
            int liveCount = LiveFeedCount();
            for(int i = 0; i <= m_oLive.GetUpperBound(0); i++)
            {
                ToggleMainSubStream(i, (liveCount > 1));
            }
        }

        /// <summary>
        /// GPU decoding is on for every viewer only when more than one feed is open.
        /// </summary>
        private void ToggleAllLiveHardwareDecode()
        {
            int liveCount = LiveFeedCount();
            for (int i = 0; i <= m_oLive.GetUpperBound(0); i++)
            {
                ToggleGpuHardwareDecode(i, (liveCount > 1));
            }
        }

        /// <summary>
        /// Returns -1 when the form holds no slot.
        /// </summary>
        public int GetLiveFormIndex(frmModularLive frm)
        {
            return Array.IndexOf(m_oLive, frm);
        }

        public void ResetRenderers()
        {
            for(int i = 0; i <= m_oLive.GetUpperBound(0); i++)
            {
                if(m_oLive[i] is not null)
                {
                    m_oLive[i].ResetRenderer();
                }
            }
        }

        /// <summary>
        /// True when the suspend button is pressed. Otherwise true when playbacks are running and
        /// neither multipage snap layout nor simultaneous live and playback streams is enabled, or
        /// when multipage mode is on and the displayed page is not "live".
        /// </summary>
        private bool LiveShouldStartSuspended
        {
            get
            {
                var settings = SettingsManager.GetSettingInstance<StartupSettings>();
                var playbackSettings = SettingsManager.GetSettingInstance<PlaybackSettings>();
                if (!VIGILClient.VIGILCom.VigilCommon.CGlobals.AllLiveFeedsSuspendByBtn)
                {
                    if (!(bool)settings.SnapLayoutMultipageModeEnabled
                        && !(bool)playbackSettings.LiveAndPlaybackStreamsSimultaneously
                        && (RunningPlaybacksManager.GetPlaybackCount() > 0))
                    {
                        return true;
                    }
                    if ((bool)settings.SnapLayoutMultipageModeEnabled
                        && CSnapLayout.GetDisplayedSnapLayoutPage() != "live")
                    {
                        return true;
                    }
                    return false;
                }
                return true;
            }
        }

        #endregion
    }
}
