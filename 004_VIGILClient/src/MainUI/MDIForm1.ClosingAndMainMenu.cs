/*
 * Shuts down the main MDI window and runs the handlers behind its main menu. A close goes through
 * MDIForm1_FormClosing, which may refuse, confirm or cancel it. If the close goes ahead, it uses
 * CanvasOn, CloseAllWindows and CanvasOff to tear down child forms and services behind a covering
 * panel. MDIForm1_FormClosed then unhooks input, calls ShutDown and ShutdownAllServices, and ends
 * with Application.Exit. Program.IsAppShuttingDown is state shared by these steps: it limits a
 * repeated FormClosing pass to Garbenia cleanup, lets frmExportingProgress be closed, and makes
 * the Exit menu ignore clicks. The other handlers switch settings sources, log on or off, and open
 * dialogs, help and search, or change view modes of the current active playback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.ClientSettings;
using VIGILClient.Snaplayout;
using System.IO;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.MainUI
{
    partial class MDIForm1
    {
        /// <summary>
        /// True only while CloseAllWindows runs: its entry sets it and its finally block clears it.
        /// Only this class can change it, and outside code can read it to tell that a teardown is
        /// in progress.
        /// </summary>
        public bool IsClosingAllWindows { get; private set; } = false;
        /// <summary>
        /// While true, CanvasOn and CanvasOff do nothing, so the covering panel and the MDI client
        /// colour stay as they are.
        /// </summary>
        public bool CanvasLocked { get; set; } = false;

        /// <summary>
        /// Brings pnlForClosingAllWindows above the other controls and shows it. FormClosing calls
        /// this just before CloseAllWindows, so the panel covers the MDI area while child forms are
        /// torn down.
        /// </summary>
        public void CanvasOn()
        {
            if (!this.CanvasLocked)
            {
                this.pnlForClosingAllWindows.BringToFront();
                this.pnlForClosingAllWindows.Visible = true;
            }
        }

        /// <summary>
        /// Hides the covering panel and resets the MDI client background. FormClosing calls it
        /// right after CloseAllWindows.
        /// </summary>
        public void CanvasOff()
        {
            if (!this.CanvasLocked)
            {
                this.pnlForClosingAllWindows.Visible = false;

                MdiClient mdiClient = this.GetMdiClientWindow();
                if (CGlobals.NotNull(mdiClient, "client"))
                {
                    // The dark theme gets RGB (20, 21, 27) and every other theme gets plain black.
                    mdiClient.BackColor = Vigil.Theme.VigilThemeManager.CurrentTheme == Vigil.Theme.VigilTheme.Dark ? Color.FromArgb(20, 21, 27) : Color.Black;
                }
            }
        }

        /// <summary>
        /// Closes a fixed set of forms by name and then closes or destroys a series of
        /// service-owned windows, feeds and views. When bToHideAlarmView is true, the alarm form is
        /// hidden instead of closed. FormClosing calls it, and so does ShutDown from FormClosed.
        /// </summary>
        private void CloseAllWindows(bool bToHideAlarmView = false)
        {
            // Protect against re-entrancy from deactivation events raised during teardown,
            // including LocalServices.BusyAnimation.Show(this) below.
            if (IsClosingAllWindows)
            {
                return;
            }
            IsClosingAllWindows = true;

            try
            {
                // Wait cursor, suspended layout, locked snap-layout updates and the busy animation
                // are set up in this order, and the finally block undoes each of them.
                this.Cursor = Cursors.WaitCursor;
                SuspendLayout();
                CSnapLayout.LockSnapLayoutUpdates();
                LocalServices.BusyAnimation.Show(this, false);

                // Playbacks are unloaded before any form is closed; this call passes -1 where
                // MnuRemoveFeed_Click passes the current active index.
                VIGILClient.Playback.RunningPlaybacksManager.UnloadPlaybackObjects(-1, true, false);

                // Matching forms are collected first and closed in a second loop. Closing a form
                // removes it from Application.OpenForms, and changing that collection while it is
                // being enumerated throws InvalidOperationException.
                var closingFormslist = new List<Form>();

                foreach (Form oFormInVigilUiApp in Application.OpenForms)
                {
                    // Forms are matched on their Name property with exact, case-sensitive string
                    // equality. Any open form not named here is left to the service calls below.
                    if (oFormInVigilUiApp.Name == "frmServerSearchResultPOS" ||
                        oFormInVigilUiApp.Name == "frmAlarmSearch" ||
                        oFormInVigilUiApp.Name == "frmEditAlarmSuppression" ||
                        oFormInVigilUiApp.Name == "frmUsagePerformanceSettings" ||
                        oFormInVigilUiApp.Name == "frmVPOSSettings" ||
                        oFormInVigilUiApp.Name == "frmVPOSQuickSearch" ||
                        oFormInVigilUiApp.Name == "frmVPOSCameraSelect" ||
                        oFormInVigilUiApp.Name == "frmCustomSearch" ||
                        oFormInVigilUiApp.Name == "frmClientSettings" ||
                        oFormInVigilUiApp.Name == "frmSettingsTransfer" ||
                        oFormInVigilUiApp.Name == "frmOSDConfig" ||
                        oFormInVigilUiApp.Name == "frmAddCamerasGroup" ||
                        oFormInVigilUiApp.Name == "frmTaggedFootageDetails" ||
                        oFormInVigilUiApp.Name == "frmServerLocalExport" ||
                        oFormInVigilUiApp.Name == "frmExport" ||
                        oFormInVigilUiApp.Name == "frmExportingProgress" ||
                        oFormInVigilUiApp.Name == "frmTransparentFullScreen" ||
                        oFormInVigilUiApp.Name == "frmGarbeniaThumbnails" ||
                        oFormInVigilUiApp.Name == "frmEmployeeExceptions" ||
                        oFormInVigilUiApp.Name == "frmShiftAnalysisOverview" ||
                        oFormInVigilUiApp.Name == "frmPeopleCounting" ||
                        oFormInVigilUiApp.Name == "frmDwellTime" ||
                        oFormInVigilUiApp.Name == "frmManageMarkedFootage" ||
                        oFormInVigilUiApp.Name == "frmManageRestrictedFootage" ||
                        oFormInVigilUiApp.Name == "frmManageLockedFootage" ||
                        oFormInVigilUiApp.Name == "frmDataDrives" ||
                        oFormInVigilUiApp.Name == "OnboardAnalyticsStatusForm" ||
                        oFormInVigilUiApp.Name == "PerformanceMonitorForm" ||
                        oFormInVigilUiApp.Name == "frmVigilConnectInfo" ||
                        oFormInVigilUiApp.Name == "POEDiagnosticsForm")
                    {
                        // When close-all runs while the application is not shutting down, the
                        // export progress window stays open. During shutdown FormClosing has
                        // already cancelled the exports, so this window is closed like the others.
                        if (oFormInVigilUiApp.Name == "frmExportingProgress" && !Program.IsAppShuttingDown)
                        {
                            continue;
                        }

                        closingFormslist.Add(oFormInVigilUiApp);
                    }
                }

                foreach (Form oFormInVigilUiApp in closingFormslist)
                {
                    // Each collected form is closed and then disposed, so its resources are
                    // released at once and not left to the garbage collector.
                    oFormInVigilUiApp.Close();
                    oFormInVigilUiApp.Dispose();
                }

                // The service teardown runs in this fixed order with no guard between steps. An
                // exception in any one step skips all later steps, including the alarm and
                // diagnose views, and goes to the catch block below.
                LocalServices.ZoomProvider.Destroy();

                LocalServices.AudioTalkService.StopAudiotalk(false);

                LocalServices.SiteMap.Close();

                LocalServices.ServersUi.Destroy();

                LocalServices.FormCounterDis.Destroy();

                LocalServices.SearchUi.Destroy();

                LocalServices.VirtualSwitchModule.CloseVirtualSwtichController();

                LocalServices.UserUsageReports.Close();

                LocalServices.FootageRange.CloseForm();

                LocalServices.VPOSExceptions.CloseForm();

                LocalServices.VPOSAlarms.CloseForm();

                LocalServices.VPOSReport.CloseForm();

                LocalServices.AuditLogView.CloseForm();

                LocalServices.TaggedFootage.CloseForm();

                LocalServices.Garbenia.CloseForms();

                // Every live feed is stopped; an empty string is passed as the first argument.
                LocalServices.LiveProvider.KillAllFeeds(string.Empty, false);

                LocalServices.PosModule.POSLiveEngine.RemoveAllServerLivePOSDataViews();

                LocalServices.PlaybackTimeline.CloseForm();

                VIGILClient.ServerSettings.ServerSettingsHelper.CloseAllUdpCameraSettingsWindows();

                //To fix @Ticket #502471: Additional Okay prompt when clicking Okay - [POS] VPOS needs to be closed before logout of client
                if (CGlobals.NotNull(LocalServices.AlarmsModule, "LocalServices.AlarmsModule"))
                {
                    // Whether the alarm form is hidden or closed depends on the caller's flag.
                    // FormClosing and ShutDown both use the default, so the form is closed.
                    if (bToHideAlarmView)
                    {
                        LocalServices.AlarmsModule.HideAlarmForm();
                    }
                    else
                    {
                        LocalServices.AlarmsModule.CloseForm();
                    }
                }

                // The diagnose view is the last window closed.
                _diagnoseView.Close();
            }
            catch (Exception ex)
            {
                // Exceptions are logged as fatal and not rethrown, so FormClosing and ShutDown go
                // on with their own later steps.
                _myLogger.FatalFormat("Close all window exception: {0}", ex);
            }
            finally
            {
                // Layout and snap-layout updates are resumed, and the busy animation hidden, even
                // when a close step threw, so the next close-all is not turned away.
                ResumeLayout();

                // Snap-layout updates are unlocked with true as the argument, after layout has
                // been resumed.
                CSnapLayout.UnlockSnapLayoutUpdates(true);
                // The flag is cleared before the busy animation is hidden. This ends the guard
                // against re-entry for this pass.
                IsClosingAllWindows = false;
                LocalServices.BusyAnimation.Hide();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Decides whether the main window may close. For a user close it may ask for confirmation.
        /// If the close goes ahead, it cancels exports and tears down windows before FormClosed
        /// runs.
        /// </summary>
        private void MDIForm1_FormClosing(System.Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
        {
            // A close is refused with no prompt while the main form is not loaded yet, while
            // several playbacks are loading, or while a search is running.
            if (!_isMainFormLoaded
                || VIGILClient.Playback.RunningPlaybacksManager.IsLoadingMultiplePlaybacks
                || (LocalServices.SearchUi.IsLoaded && LocalServices.SearchUi.SearchForm.IsSearching))
            {
                eventArgs.Cancel = true;
                return;
            }

            // Cancel is set to false here, so only the checks below decide the result.
            eventArgs.Cancel = false;

            // A second pass through this handler arrives after shutdown has already started, for
            // example from Application.Exit in FormClosed. Only Garbenia is deinitialized here, so
            // the prompts and teardown below never run twice.
            if (Program.IsAppShuttingDown)
            {
                LocalServices.Garbenia.Deinitialize();
                return;
            }

            // The shutdown flag is set before any prompt is shown. If the user cancels, it is
            // cleared again in the else branch at the end. The interop pipe is stopped only once
            // the close goes ahead.
            Program.IsAppShuttingDown = true;

            // Window state is saved before the close reason is checked. It is saved even if the
            // user later declines the prompt.
            this.SaveWindowState();

            // Closes not started by the user, such as an owner close, Application.Exit, a task
            // manager kill or a Windows shutdown, skip confirmation and full teardown. They only
            // restore the taskbar, deinitialize Garbenia and log the reason.
            if (eventArgs.CloseReason != CloseReason.UserClosing)
            {
                // Restore taskbar visibility if client is closed in full screen mode
                if (this.FullScreen)
                {
                    // If the client was in full screen, the taskbar state saved before entering
                    // full screen is put back.
                    SetTaskbarState(this.preFullScreenTaskbarState);
                }

                // On this path the interop pipe is stopped and Garbenia is deinitialized with no
                // window teardown. IsAppShuttingDown stays true.
                VIGILClient.ClientInterop.InteropPipeServer.StopServer();
                LocalServices.Garbenia.Deinitialize();
                _myLogger.InfoFormat("Main UI is closing, Reason = {0}", eventArgs.CloseReason);
                return;
            }

            // Prompts appear only when the system is not shutting down and the client is not
            // restarting. Otherwise Cancel stays false and the teardown below runs with no
            // confirmation.
            if (!m_systemShuttingDown && eventArgs.CloseReason != CloseReason.TaskManagerClosing && eventArgs.CloseReason != CloseReason.WindowsShutDown
                && !this.clientRestarting)
            {
                // A minimized window is maximized before any dialog is shown.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Maximized;
                }

                // Kiosk handling applies only when both the main-interface setting and the kiosk
                // setting are on. Otherwise the standard yes/no prompt is used.
                if (SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>().UseClientAsMainInterface &&
                   SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>().KioskModeEnabled)
                {
                    frmShutdown.EnumShutDownTypes nOption = frmShutdown.EnumShutDownTypes.eCancel;

                    // When the Exit menu item is disabled, the close is cancelled and no shutdown
                    // dialog is shown.
                    if (mnuFileExit.Enabled)
                    {
                        using(frmShutdown dlg = new frmShutdown())
                        {
                            // The dialog is disposed as soon as its response is read. eCancel is
                            // the default if the dialog is not shown.
                            nOption = dlg.ReponseMode();
                        }
                        if (nOption == frmShutdown.EnumShutDownTypes.eCancel)
                        {
                            eventArgs.Cancel = true;
                        }
                        else
                        {
                            // ExitOs gets true only for eRestart; any other option that is not a
                            // cancel passes false. Cancel stays false, so the client teardown
                            // below still runs.
                            CGlobals.ExitOs(nOption == frmShutdown.EnumShutDownTypes.eRestart);
                        }
                    }
                    else
                    {
                        eventArgs.Cancel = true;
                    }
                }
                else
                {
                    // In the prompt text, [XXX] becomes two line breaks and [YYY] becomes the OEM
                    // client product name.
                    string strCaption = Languages.GetLanString("IDS_INFISEXITCAPTION");
                    string strPrompt = Languages.GetLanString("IDS_CLOSECLIENTPROMPT").Replace("[XXX]", Environment.NewLine + Environment.NewLine).Replace("[YYY]", COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient));

                    // If a regular, quick or remote export is running, the prompt text that
                    // mentions exporting replaces the standard one. It uses the same placeholder
                    // substitutions.
                    if (VIGILClient.Playback.ExportHelper.IsRegularExportRunning
                        || VIGILClient.QuickExport.ExportCore.Instance.IsExporting
                        || IsRemoteExportRunning)
                    {
                        strPrompt = Languages.GetLanString("IDS_CLOSECLIENTPROMPT_WITH_EXPORTING").Replace("[XXX]", Environment.NewLine + Environment.NewLine).Replace("[YYY]", COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient));
                    }

                    // Button2 (No) is the default button, so pressing Enter declines the close.
                    if (VigilMessageBox.Show(this, strPrompt, strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // SystemEvents.UserPreferenceChanged is a static event, so the form must
                        // unsubscribe or the event source keeps a reference to it. This happens
                        // only on the Yes path.
                        Microsoft.Win32.SystemEvents.UserPreferenceChanged -= SystemEvents_UserPreferenceChanged;
                    }
                    else
                    {
                        eventArgs.Cancel = true;
                    }
                }
            }

            // Exports are cancelled before CloseAllWindows runs. Because IsAppShuttingDown is
            // true, the export progress form is then closed along with the rest.
            if (!eventArgs.Cancel)
            {
                Program.IsAppShuttingDown = true;
                VIGILClient.ClientInterop.InteropPipeServer.StopServer();

                if (VIGILClient.QuickExport.ExportCore.Instance.IsExporting)
                {
                    VIGILClient.QuickExport.ExportCore.Instance.CancelExports();
                }

                // Remote burning is cancelled only when a remote export is running and the browser
                // form still exists.
                if (IsRemoteExportRunning && _frmRemoteExportBrowser != null)
                {
                    _frmRemoteExportBrowser.CancelBurning();
                }

                if (VIGILClient.Playback.ExportHelper.IsRegularExportRunning)
                {
                    VIGILClient.Playback.ExportHelper.CancelExport();
                }

                // Garbenia is deinitialized before the canvas goes up and the windows are closed.
                LocalServices.Garbenia.Deinitialize();

                // CanvasOn and CanvasOff bracket CloseAllWindows, so the panel is shown only while
                // the child windows are closed.
                this.CanvasOn();

                this.CloseAllWindows();

                this.CanvasOff();

                if (this.FullScreen)
                {
                    SetTaskbarState(this.preFullScreenTaskbarState);
                }

                // The user audit timer is stopped last, so it does not fire during the rest of the
                // close.
                tmrUserAudit.Enabled = false;
            }
            else
            {
                // After a cancel the shutdown flag is cleared, so the Exit menu and later close
                // attempts work again.
                Program.IsAppShuttingDown = false;
            }
        }

        /// <summary>
        /// Runs once the window has closed. It unhooks the mouse hook, stops helpers, calls
        /// ShutDown and ShutdownAllServices, and always ends in Application.Exit, even after an
        /// exception.
        /// </summary>
        private void MDIForm1_FormClosed(Object? sender, FormClosedEventArgs e)
        {
            _myLogger.InfoFormat("Main UI is Closed, Reason = {0}", e.CloseReason);
            try
            {
                // The mouse hook is removed before its delegate reference is cleared. Clearing the
                // delegate while the hook is still installed could let it be collected while
                // Windows still calls it.
                Vigil.PInvoke.Win32.UnhookWindowsHookEx(CGlobals.g_mdiFormMouseHook);
                CGlobals.delegateMDIFormMouseProc = null;

                // Each helper is stopped and its field set to null, so a second pass finds nothing
                // to stop.
                if (keyboardAbuseDetector != null)
                {
                    keyboardAbuseDetector.Stop();
                    keyboardAbuseDetector = null;
                }

                // Aspect ratio settings are saved before ShutDown logs off servers and closes
                // windows.
                SaveAspectRatioSettings();
                ShutDown();

                if (m_dvrSettingsSynchronizer != null)
                {
                    m_dvrSettingsSynchronizer.Exit();
                    m_dvrSettingsSynchronizer = null;
                }

                if (m_clientRunningEvent != null)
                {
                    m_clientRunningEvent.Exit();
                    m_clientRunningEvent = null;
                }

                // All services are shut down last, after the per-form helpers have exited.
                LocalServices.ShutdownAllServices();
            }
            catch (Exception ex)
            {
                _myLogger.FatalFormat("Main UI is Closed with exception: {0}, CloseReason = {1}", ex, e.CloseReason);
            }
            finally
            {
                // Application.Exit is in finally, so the process ends even when a shutdown step
                // throws.
                Application.Exit();
            }
        }

        /// <summary>
        /// Clears the stored VCM credentials, detaches the CPU usage handler, and logs off every
        /// server. It then resumes playback feeds, runs CloseAllWindows again, and destroys the
        /// servers UI and the virtual switch. Any exception is logged, not rethrown.
        /// </summary>
        private void ShutDown()
        {
            try
            {
                CGlobals.DvrUserNameForVcmLogin = string.Empty;
                CGlobals.DvrPasswordForVcmLogin = string.Empty;

                // The handler is removed before servers are logged off, so no CPU update reaches
                // the form during teardown.
                LocalServices.CpuUsageDetecor.CPUUsageUpdated -= this.CPUUsagePercentageDector_Changed;
                CGlobals.LogOffAllServers();
                VIGILClient.Playback.RunningPlaybacksManager.ResumePlaybackFeeds();

                // If the close-all started in FormClosing has finished, its flag is clear again,
                // so this second call runs in full.
                this.CloseAllWindows();

                LocalServices.ServersUi.Destroy();

                LocalServices.VirtualSwitchModule.Destroy();

                m_oAudioLive = null;

                // The switch object is disposed after the module's Destroy, and only if the module
                // still holds one.
                if (LocalServices.VirtualSwitchModule.VirtualSwitch != null)
                {
                    LocalServices.VirtualSwitchModule.VirtualSwitch.Dispose();
                }
            }
            catch (Exception ex)
            {
                _myLogger.FatalFormat("Exception: {0}", ex);
            }
        }

        /// <summary>
        /// false selects import; MnuSettingsExport_Click passes true for export.
        /// </summary>
        private void MnuSettingsImport_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            CGlobals.TransferSettings(false);
        }

        private void MnuSettingsExport_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            CGlobals.TransferSettings(true);
        }

        private void MnuFileVigilArchive_Click(System.Object sender, EventArgs e)
        {
            // Launches the archive application from a relative path; the empty string is passed as
            // its arguments.
            CGlobals.LaunchApplication(@"..\Archive\VigilArchive.exe", string.Empty, true);
        }

        /// <summary>
        /// Switches to VCM-provided settings, reloads settings, then reloads the server list with
        /// false.
        /// </summary>
        private void MnuServersConnectVCM_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            LocalServices.VCM.UsingVCMSettings = true;
            LoadSettings();
            LoadServerListSettings(false);
        }

        /// <summary>
        /// Returns to local settings only when VCM settings are in use. Otherwise it just tells the
        /// user that local settings are already in effect.
        /// </summary>
        private void MnuServersLocalSettings_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (LocalServices.VCM.UsingVCMSettings)
            {
                LocalServices.VCM.UsingVCMSettings = false;
                LoadSettings();
                LoadServerListSettings(true);
            }
            else
            {
                VigilMessageBox.Show(this, Languages.GetLanString("IDS_USE_LOCAL_SETTINGS"), COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Shows the auto-detect dialog as a modal window and disposes it when the dialog closes.
        /// </summary>
        private void MnuFileAutoDetectDVRs_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            using (VIGILClient.MainUI.DvrDetector.frmAutoDetectDVR newfrmAutoDetectDVR = new VIGILClient.MainUI.DvrDetector.frmAutoDetectDVR())
            {
                newfrmAutoDetectDVR.ShowDialog();
            }
        }

        /// <summary>
        /// Automation requests are blocked first. Only the VCM-managed, not-locally-managed branch
        /// turns them back on and replays the delayed request in this method.
        /// </summary>
        private void MnuFileLogon_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Indicate that the client can not handle any AutomationProcessManager actions.
            VIGILClient.ClientInterop.AutomationProcessManager.CanHandleAutomationRequest = false;

            if (SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>().ManagedByVCM == true)
            {
                // For a VCM-managed client whose servers are managed locally, this item logs off.
                // Otherwise it reloads settings, hides the Login item and loads the server list.
                if (this._areServersManagedByLocal)
                {
                    this.Logoff(false);
                }
                else
                {
                    this.LoadSettings();
                    this.Login.Available = false;
                    this.LoadServerListSettings(false);

                    // Indicate that the client can handle any AutomationProcessManager actions.
                    VIGILClient.ClientInterop.AutomationProcessManager.CanHandleAutomationRequest = true;

                    // Handle any Automation request command that was received while in the middle of a login/logoff action.
                    VIGILClient.ClientInterop.AutomationProcessManager.ExecuteDelayedRequest();
                }

            }
            else
            {
                // For a client not managed by VCM, the item toggles: it logs on when no user is
                // logged on and logs off otherwise.
                if (Program.LoggedOnUser == null)
                {
                    this.Logon();	// Just to get it logged in
                }
                else
                {
                    this.Logoff(false);	// Just to get it logged off
                }
            }
        }

        /// <summary>
        /// After shutdown has begun, clicks on Exit are ignored, so Close is not called again
        /// during teardown.
        /// </summary>
        private void MnuFileExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (!Program.IsAppShuttingDown)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Toggles the top toolbar panel, and the menu check mark follows the panel's new
        /// visibility.
        /// </summary>
        private void MnuViewToolbar_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.pnlTop.Visible = !pnlTop.Visible;
            this.mnuViewToolbar.Checked = this.pnlTop.Visible;
        }

        /// <summary>
        /// The toolbar item is looked up by its key "Sidebar". The menu flips that button's check
        /// state and passes the new state to ShowHideSidePannel.
        /// </summary>
        private void MnuViewSidebar_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            ToolStripButton binSidebar = (ToolStripButton)this.tbrMain.Items["Sidebar"];
            binSidebar.Checked = !binSidebar.Checked;
            ShowHideSidePannel(binSidebar.Checked, false);
        }

        /// <summary>
        /// Audio talk is destroyed before the servers UI is shown.
        /// </summary>
        private void MnuServersServers_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            LocalServices.AudioTalkService.Destroy();
            LocalServices.ServersUi.Show();
        }

        /// <summary>
        /// Works out permission flags, initializes the destination browser from a registry key
        /// chosen by the destination settings, and shows it as a modal dialog.
        /// </summary>
        private void MnuFileBrowser_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool hasPermission = false;
            bool isAdmin = false;

            if (SettingsManager.GetSettingInstance<ClientSettings.StartupSettings>().UseClientAsMainInterface)
            {
                // In main-interface mode, permissions come from the local DVR server, found by the
                // GUID read from the registry. Both flags stay false unless that server exists and
                // is logged on.
                CServer serverObject = LocalServices.DvrServers.GetServerByRemoteGUID(Vigil.Core.CRegistry.ReadRegKey(Microsoft.Win32.RegistryHive.LocalMachine, @"Software\ZENLELIX Tech\Vigil DVR", "DVRGUID", string.Empty), false);

                if (CGlobals.NotNull(serverObject, "oSrv"))
                {
                    if (serverObject.LoggedOn)
                    {
                        // The two numeric permission IDs are checked on the server exactly as
                        // given.
                        hasPermission = serverObject.HasPermission(76);
                        isAdmin = serverObject.HasPermission(10200);
                    }
                }
            }
            else
            {
                // Outside main-interface mode, browsing is always allowed, and admin rights come
                // from the logged-on user, if there is one.
                hasPermission = true;
                isAdmin = Program.LoggedOnUser != null && Program.LoggedOnUser.IsAdministrator();
            }

            try
            {
                // One browser form is initialized and shown: the getter makes a new form while the
                // current one has no handle yet.
                TelreRex.frmDestinationBrowser browser = DestinationBrowser;

                // The DVR export destination reads the DVR subkey under LocalMachine. The global
                // destination reads the client subkey under LocalMachine. Any other setting reads
                // the client subkey under CurrentUser.
                if (SettingsManager.GetSettingInstance<ClientSettings.DestinationsSettings>().UseDVRExportDestination)
                {
                    string subKeyStr = string.Empty;
                    subKeyStr = @"Software\ZENLELIX Tech\Vigil DVR";
                    browser.Initialize(Microsoft.Win32.Registry.LocalMachine, subKeyStr, hasPermission, isAdmin);
                }
                else if (SettingsManager.GetSettingInstance<ClientSettings.DestinationsSettings>().UseGlobalExportDestination)
                {
                    string subKeyStr = string.Empty;
                    subKeyStr = @"Software\ZENLELIX Tech\Vigil Client";
                    browser.Initialize(Microsoft.Win32.Registry.LocalMachine, subKeyStr, hasPermission, isAdmin);
                }
                else
                {
                    string subKeyStr = string.Empty;
                    subKeyStr = @"Software\ZENLELIX Tech\Vigil Client";
                    browser.Initialize(Microsoft.Win32.Registry.CurrentUser, subKeyStr, hasPermission, isAdmin);
                }

                browser.ShowDialog(this);
            }
            catch (COMException ex)
            {
                // Only this one COM error code shows the temp-file error message. Any other
                // COMException is rethrown with its original stack trace.
                if (ex.ErrorCode == -2146827807)
                {
                    VigilMessageBox.Show(Vigil.Localization.Languages.GetLanString("IDS_CLIENT_CANT_CREATE_TEMP_FILE"), Vigil.Localization.Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                {
                    throw;
                }
            }
        }

        private void MnuViewSiteMap_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            LocalServices.SiteMap.ShowSiteMap();
        }

        private void MnuViewAlarm_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            LocalServices.AlarmsModule.DisplayAlarms(null);
        }

        private void MnuViewSwitch_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (LocalServices.VirtualSwitchModule.IsVirtualSwitchRunning)
            {
                LocalServices.VirtualSwitchModule.ShowVirtualSwitchController();
            }
        }

        private void MnuSettingsSettings_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            CRegister reg = new CRegister();
            if (reg.IsNetCard)
            {
                ShowClientSettings();
            }
        }

        private void MnuViewCounterfource_Click(object sender, EventArgs e)
        {
            this.ShowCounterFourceUI();
        }

        private void MnuSearchScreen_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Opens the standard search screen. MnuCustomSearch_Click makes the same call with
            // true and then switches the form to custom search.
            ShowSearchScreen(null, -1, false);
        }

        private void MnuSearchMonitor_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Shows the search monitor, then brings its history form to the front and activates
            // it.
            LocalServices.SearchMonitorUI.Show();
            LocalServices.SearchMonitorUI.SearchMonitorHistoryForm.BringToFront();
            LocalServices.SearchMonitorUI.SearchMonitorHistoryForm.Activate();
        }

        private void MnuCustomSearch_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            ShowSearchScreen(null, -1, true);
            LocalServices.SearchUi.SearchForm.DisplayCustomSearch();
        }

        /// <summary>
        /// Builds the manual path as the executable's folder, then "Languages\", then "ManCli", the
        /// language module string and ".pdf". With a language string of X, the result is
        /// Languages\ManCliX.pdf next to the executable.
        /// </summary>
        private string GetHelpFileFullPathName()
        {
            string helpFilePath = Path.GetDirectoryName(Application.ExecutablePath);
            return Path.Combine(helpFilePath, @"Languages\") + "ManCli" + Vigil.Localization.Languages.GetLanString("IDS_MODULE_LANGUAGE") + ".pdf";
        }

        /// <summary>
        /// Path.Combine does not resolve "..", so the path points to a Software folder that is a
        /// sibling of the executable's folder, and Windows resolves the ".." when the file is
        /// opened.
        /// </summary>
        private string GetSumatraPdfExePath()
        {
            string exeBasePath = Path.GetDirectoryName(Application.ExecutablePath);

            return Path.Combine(exeBasePath, @"..\Software\SumatraPDF.exe");
        }

        /// <summary>
        /// Runs when the Help menu opens, and enables the User Guide item only if the manual file
        /// exists. An exception is swallowed and leaves the item's Enabled state as it was.
        /// </summary>
        private void MnuHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                mnuHelpUserGuide.Enabled = File.Exists(GetHelpFileFullPathName());
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the manual in the bundled PDF viewer when that executable exists, passing
        /// -restrict and the quoted PDF path. Otherwise it asks the shell to open the PDF with its
        /// default handler.
        /// </summary>
        private void MnuHelpUserGuide_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            string exe = GetSumatraPdfExePath();
            string pdf = GetHelpFileFullPathName();

            if (File.Exists(exe))
            {
                try
                {
                    System.Diagnostics.ProcessStartInfo ps = new System.Diagnostics.ProcessStartInfo()
                    {
                        FileName = exe,
                        Arguments = "-restrict \"" + pdf + "\"",
                        UseShellExecute = true,
                        Verb = "Open",
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal
                    };

                    System.Diagnostics.Process.Start(ps);
                }
                catch (Exception e)
                {
                    VigilMessageBox.Show(this, e.Message, Vigil.Localization.Languages.GetLanString("IDS_ERRLOADINGMANUAL"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                try
                {
                    CGlobals.LaunchApplication(pdf, string.Empty, false);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // ignore "The system cannot find the file specified" error
                    // only show Adobe alert
                    VigilMessageBox.Show(this, Vigil.Localization.Languages.GetLanString("IDS_ERRNOADOBEREADERINSTALLED"), Vigil.Localization.Languages.GetLanString("IDS_ERROPENUSERGUIDE"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                catch (Exception ex)
                {
                    VigilMessageBox.Show(this, ex.Message, Vigil.Localization.Languages.GetLanString("IDS_ERRLOADINGMANUAL"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void MnuHelpAbout_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The About box is modal and is disposed when it closes.
            using (frmAbout frmAboutDlg = new frmAbout())
            {
                frmAboutDlg.ShowDialog();
            }
        }

        // ICR#82765, #240724
        private void MnuQuadView_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Sets quad view mode on the current active playback's wide-angle control.
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.WideAngleCtrl = ATLCANNEDFEEDCLIENTLib.eViewMode.eQuadViewMode;
        }

        // ICR#82765, #240724
        private void MnuPanoramaView_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Sets panorama view mode on the current active playback's wide-angle control.
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.WideAngleCtrl = ATLCANNEDFEEDCLIENTLib.eViewMode.ePanaViewMode;
        }

        private void MnuPlaybackSrcVideoOnlyRotateEnabled_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Clicking this item also sets PanaViewType to -1. The rotate-disabled handler sets
            // only the display type and rotation, and leaves PanaViewType as it is.
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanaViewType = -1;
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanoDisplay = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType.eSourceVideoOnly;
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanoRotateEnable = true;
        }

        private void MnuPlaybackSrcVideoOnlyRotateDisabled_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanoDisplay = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType.eSourceVideoOnly;
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanoRotateEnable = false;
        }

        private void MnuPlayback360andSrc_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Shows the source video and the 360 view together on the current active playback.
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanoDisplay = ATLCANNEDFEEDCLIENTLib.ePanoDisplayType.eSourceAnd360;
        }

        private void MnuPlaybackPerimeter_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // The Perimeter item writes 2 to PanaViewType; the PTZ item below writes 0.
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanaViewType = 2;
        }

        private void MnuPlaybackPTZ_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.PanaViewType = 0;
        }

        /// <summary>
        /// Rebuilds the digital preset drop-down for the current active playback. If the menu is
        /// not available or the camera has no digital presets, it returns early and leaves the old
        /// items in place. The first item is the camera name, tagged -1. Then comes one item per
        /// preset, and the item whose number equals DigitalPresetNo is checked. With presets 1 and
        /// 3 and DigitalPresetNo 3, the list has three items and the last one is checked.
        /// </summary>
        public void InitMnuDigitalPresets()
        {
            if (!this.mnuDigitalPresets.Available)
            {
                return;
            }

            if (!VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.Server.CheckDigitalPTZPresets(VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.CameraNumber))
            {
                return;
            }

            mnuDigitalPresets.DropDownItems.Clear();

            Dictionary<int, CDigitalPTZ> presets = VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.Server.GetDigitalPTZPresetsByCamera(VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.CameraNumber);

            ToolStripMenuItem originalMenuItem = new ToolStripMenuItem()
            {
                Text = VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.CameraName,
                Tag = -1,
                AutoSize = true,
            };
            if (VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.DigitalPresetNo == -1)
            {
                originalMenuItem.Checked = true;
            }

            originalMenuItem.Click += (itemSender, itemE) =>
            {
                // Choosing the camera-name item passes -1, the same value that marks it as checked
                // when DigitalPresetNo is -1.
                VIGILClient.Playback.RunningPlaybacksManager.ChangeDigitalPreset(VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlaybackIndex, -1);
            };

            mnuDigitalPresets.DropDownItems.Add(originalMenuItem);

            foreach (int presetNo in presets.Keys)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem()
                {
                    Text = presets[presetNo].Description,
                    Tag = presetNo,
                    AutoSize = true,
                };

                if (VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.DigitalPresetNo == presetNo)
                {
                    menuItem.Checked = true;
                }

                menuItem.Click += (itemSender, itemE) =>
                {
                    // Since C# 5 each foreach pass captures its own presetNo, so every item sends
                    // its own number. CurrentActivePlaybackIndex is read when the item is clicked,
                    // not when the menu is built.
                    VIGILClient.Playback.RunningPlaybacksManager.ChangeDigitalPreset(VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlaybackIndex, presetNo);
                };

                mnuDigitalPresets.DropDownItems.Add(menuItem);
            }
        }

        private void MnuRemoveFeed_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Unloads only the playback at the current active index.
            VIGILClient.Playback.RunningPlaybacksManager.UnloadPlaybackObjects(VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlaybackIndex, true, false);
        }

        private void MnuCopyImg_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Copies the current active playback's image to the clipboard; the zoomed variant
            // below passes true as the first argument.
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.CopyImageToClipboard(false, false);
        }

        private void MnuCopyImgZoomed_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            VIGILClient.Playback.RunningPlaybacksManager.CurrentActivePlayback.CopyImageToClipboard(true, false);
        }
    }
}
