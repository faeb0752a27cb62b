/*
 * Turns the search form's selected results into playback windows, reloads playbacks that are
 * already open, and implements the search-form interface other parts of the client use to drive
 * this form. The form also locks or restricts marked footage on the servers behind the current
 * results. LoadSelectedFootage and DoReloadVideo share one shape. They disable the form, lock
 * snap-layout and timeline updates, set IsLoadingSelectedFootage and
 * RunningPlaybacksManager.IsLoadingMultiplePlaybacks, and launch each feed while pumping messages.
 * Then they clear those flags and unlock in reverse order. IsLoadingPlaybacks, m_bShowMessage and
 * selectedCameraRowKeyList are form state that LoadSelectedFootage sets or reads along the way.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Vigil.Gui;
using Vigil.Gui.Forms;
using System.Diagnostics;
using Vigil.General;
using BriraZo.NET;
using ATLSOCKETLib;
using ATLPARSERLib;
using VIGILClient.WndStatusSerializer;
using Vigil.Theme;
using Vigil.PInvoke;
using VIGILClient.Playback;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.Snaplayout;
using VIGILClient.ClientSettings;
using VIGILClient.MarkedFootage;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.Requests2Dvr;
using VIGILClient.POS;
using Vigil.Localization;

namespace VIGILClient.Search
{
    internal partial class frmSearch : FormVigilBase, VIGILCom.VigilCommon.ISearchForm, IWndStatusSerializable
    {
        /// <summary>
        /// Collects the titles of the selected cameras and asks the user when the selection exceeds
        /// the window limit or no playback slot is free. It then launches each feed behind a
        /// cancellable busy animation. Afterwards it restores the main form, minimizes this form
        /// and clears the visual-search selection.
        /// </summary>
        private void LoadSelectedFootage()
        {
            // Returning here leaves IsLoadingPlaybacks, the selection and the window state
            // untouched.
            if (RunningPlaybacksManager.IsClosingPlayback)
            {
                return; // Avoid loading issue if video is been close when this method been trigger.
            }
            // Stays true for the whole load; it is cleared on the Cancel path and again at the end
            // of the method.
            IsLoadingPlaybacks = true;
            var selectedCams = new List<string>();
            // Titles from the visual-search tree are filtered through PlaybackExists, so cameras
            // that already have a matching playback are skipped. List-view rows are added without
            // that check.
            if (VisualSearchEnabled)
            {
                var rows = tlVisualSearch.Rows
                    .Where(r => r.IsSelected);
                foreach (var row in rows)
                {
                    if (PlaybackExists(row.Title))
                    {
                        continue;
                    }
                    selectedCams.Add(row.Title);
                }
            }
            else
            {
                foreach (ListViewItem row in lvwSearchResults.Items)
                {
                    if (row.Selected)
                    {
                        // When multi-search is supported, the title has the same "server: camera"
                        // shape that PlaybackExists builds. For example, row text "Store1" with
                        // camera subitem "Cam 3" gives "Store1: Cam 3".
                        selectedCams.Add((MultiSearchSupported ? row.Text + ": " : string.Empty) + row.SubItems[1].Text);
                    }
                }
            }

            // With nothing selected, or every tree title already playing, loading is skipped and
            // only the minimize and cleanup at the end run.
            if (selectedCams.Count > 0)
            {
                // Caps both the prompt's threshold and the loop count below, and is substituted
                // into the prompt text.
                int maxPlayBackWindow = 16;
                // The prompt appears when more than 16 titles are selected or when
                // GetAvailablePlaybackArrayIndex reports no free slot (a negative value). Choosing
                // OK continues with at most 16 titles.
                if (selectedCams.Count > maxPlayBackWindow || RunningPlaybacksManager.GetAvailablePlaybackArrayIndex() < 0)
                {
                    if (VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_MAX_PLAYBACK_REACHED").Replace("[XXX]", maxPlayBackWindow.ToString()), Program.MainForm.Text,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
                    {
                        // On Cancel, the earlier selection is reapplied from
                        // selectedCameraRowKeyList. Tree rows are matched by Key and list rows by
                        // their index as a string. The list is then replaced with an empty one so
                        // the same keys are not reapplied later.
                        m_bShowMessage = true;

                        //RestoreSelectedCamera
                        if (selectedCameraRowKeyList != null)
                        {
                            if (VisualSearchEnabled)
                            {
                                foreach (var row in this.tlVisualSearch.Rows)
                                {
                                    row.IsSelected = selectedCameraRowKeyList.Contains(row.Key);
                                }
                            }
                            else
                            {
                                foreach (ListViewItem row in lvwSearchResults.Items)
                                {
                                    // List-view keys are row indexes written as text, so "0" and
                                    // "3" reselect the first and fourth rows.
                                    row.Selected = selectedCameraRowKeyList.Contains(row.Index.ToString());
                                }
                            }
                            selectedCameraRowKeyList = new List<string>();
                        }
                        IsLoadingPlaybacks = false;
                        return;
                    }
                    else
                    {
                        // m_bShowMessage is false only when the user accepted the over-capacity
                        // prompt; the other paths set it to true.
                        m_bShowMessage = false;
                    }
                }
                else
                {
                    m_bShowMessage = true;
                }

                // For example, 20 selected titles give 16 launches, and 5 give 5.
                int selectedFootageSize = Math.Min(selectedCams.Count, maxPlayBackWindow);
                if (selectedFootageSize > 0)
                {
                    // Disabling this form and suppressing main-form operations blocks user input
                    // during the load; both are undone after the loop.
                    Enabled = false;
                    Program.MainForm.IsSuppressingOperation = true;

                    LocalServices.BusyAnimation.Show(Program.MainForm, true);  // Performance, for loading multi-playback.

                    // Snap-layout and timeline updates stay locked while feeds launch. They are
                    // unlocked in reverse order after the loop.
                    CSnapLayout.LockSnapLayoutUpdates();
                    LocalServices.PlaybackTimeline.LockTimelineUpdates();
                    // Set only when more than one feed will load. It is cleared after the loop,
                    // where it also decides whether the truncated-POS message is shown.
                    RunningPlaybacksManager.IsLoadingMultiplePlaybacks = selectedFootageSize > 1;
                    // Cleared right after the loop, before the layout and timeline are unlocked.
                    IsLoadingSelectedFootage = true; // Avoid event trigger when SnapLayoutBox selected change.
                    // The canvas is turned on and then locked. After the loop it is unlocked and
                    // turned off in the reverse order.
                    Program.MainForm.CanvasOn();
                    Program.MainForm.CanvasLocked = true;
                    // Start tick for the elapsed milliseconds written to the log after the loop.
                    var startTime = Environment.TickCount;
                    _logger.InfoFormat("Start load feeds, count: {0}, start time: {1}", selectedFootageSize, DateTime.Now);
                    string sWait = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT"));
                    for (int i = 0; i < selectedFootageSize; i++)
                    {
                        // The busy animation's Cancelled flag is checked before each launch, so
                        // cancelling stops at the next feed and still runs the cleanup below.
                        if (LocalServices.BusyAnimation.Cancelled)
                            break;

                        // Progress reads as the wait text followed by, for example, "3/16".
                        // Right-to-left layouts put "3/16" before the text.
                        string newComment = string.Format("{0}{1}/{2}", sWait, i + 1, selectedFootageSize);
                        if (RightToLeftProvider.IsRightToLeft)
                            newComment = string.Format("{0}/{1}{2}", i + 1, selectedFootageSize, sWait);

                        LocalServices.BusyAnimation.UpdateString(newComment);

                        try
                        {
                            // The free-slot check is repeated for every title. When no slot is
                            // free, the title is skipped with no message and the loop moves on.
                            if (RunningPlaybacksManager.GetAvailablePlaybackArrayIndex() >= 0)
                            {
                                // On failure, the user is asked whether to continue only when the
                                // playback was not found and more titles remain. Cancel ends the
                                // loop; otherwise the next title is tried and DoEvents is skipped
                                // for this one.
                                if (!LaunchPlaybackByTitle(selectedCams[i], out var isPlaybackNotFound))
                                {
                                    if (isPlaybackNotFound && i != selectedFootageSize - 1 && VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_LOAD_PLAYBACK_X_CONTINUE").Replace("[XXX]", selectedCams[i]), Text,
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                                    {
                                        break; //Exit the for loop
                                    }
                                    continue;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception from a launch is logged with its stack trace and ends
                            // the loop. Because the catch sits inside the loop, the unlock and
                            // restore steps after it still run.
                            _logger.DebugFormat("RefreshTimeline() exception : " + Environment.NewLine + "{0}", ex.Message + Environment.NewLine + ex.StackTrace +
                                Environment.NewLine + ex.TargetSite + Environment.NewLine);
                            break; //Exit the for loop.
                        }
                        // Pumping messages between launches lets the busy animation repaint and
                        // lets a click on its Cancel register before the next launch.
                        Application.DoEvents();
                    }
                    _logger.InfoFormat("End load feeds, count: {0}, end time: {1}, Time used(ms): {2}", selectedFootageSize, DateTime.Now, Environment.TickCount - startTime);
                    IsLoadingSelectedFootage = false;

                    // The timeline is unlocked before the snap layout, the reverse of the lock
                    // order above.
                    LocalServices.PlaybackTimeline.UnlockTimelineUpdates();
                    CSnapLayout.UnlockSnapLayoutUpdates(true);
                    CSnapLayout.UpdateSnapLayoutBoxFocus(null, true);
                    LocalServices.BusyAnimation.Hide();
                    Program.MainForm.CanvasLocked = false;
                    Program.MainForm.CanvasOff();
                    //For timeline row refresh.
                    var mdiClient = Program.MainForm.GetMdiClientWindow();
                    mdiClient?.Refresh();

                    if (LocalServices.PlaybackTimeline.FrmPlaybackTimeline != null)
                        LocalServices.PlaybackTimeline.FrmPlaybackTimeline.Refresh();

                    // After a multi-feed load, any POS truncation count is shown once. The count
                    // is then reset to zero so the next load starts fresh.
                    if (RunningPlaybacksManager.IsLoadingMultiplePlaybacks)
                    {
                        RunningPlaybacksManager.IsLoadingMultiplePlaybacks = false;
                        if (CGlobals.TruncatedPOSRecords > 0)
                        {
                            VigilMessageBox.Show(Languages.GetLanString("IDS_POS_DATA_LIMITED_X_RECORDS").
                                Replace("[XXX]", CGlobals.TruncatedPOSRecords.ToString()), Languages.GetLanString("IDS_PLAYBACK"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            CGlobals.TruncatedPOSRecords = 0;
                        }
                    }

                    // Re-enables the form and main-form operations that were suppressed for the
                    // load.
                    Enabled = true;
                    Program.MainForm.IsSuppressingOperation = false;

                    //To avoid the error: The SetDIBitsToDevice function is failing
                    try
                    {
                        this.Activate();
                    }
                    catch {/*Nothing*/}
                }
            }
            // This is reached after a load and also when nothing new was selected. The Cancel path
            // above returns earlier and leaves the window state as it was.
            WindowState = FormWindowState.Minimized;
            // The loading flag is cleared only after the form has been minimized.
            IsLoadingPlaybacks = false;
            if (tlVisualSearch != null)
            {
                // tlVisualSearch is null-checked here, although the selection-gathering code above
                // uses it without a check.
                tlVisualSearch.ClearSelection();
            }
        }

        /// <summary>
        /// Reloads, in their current slots, every result row whose camera already has a playback
        /// slot. It makes two passes over the rows with the same test. The first counts the rows
        /// for the progress text and the multi-load flag. The second unloads each slot and
        /// relaunches into it. The catch resets the shared flags and unlocks, so the form is not
        /// left disabled after an error.
        /// </summary>
        private void DoReloadVideo()
        {
            try
            {
                Enabled = false;
                Program.MainForm.IsSuppressingOperation = true;
                // SuspendLayout is matched by ResumeLayout at the end and in the catch.
                Program.MainForm.SuspendLayout();

                LocalServices.BusyAnimation.Show(Program.MainForm, false); // Performance, for reload multiple cameras.

                CSnapLayout.LockSnapLayoutUpdates();
                // The snap-layout arrangement is pushed here and popped after the relaunches, so
                // the boxes come back in their previous arrangement.
                CSnapLayout.PushSnapLayoutBoxLayout();
                LocalServices.PlaybackTimeline.LockTimelineUpdates();
                Program.MainForm.CanvasOn();

                int selectedCams = 0;
                CSearchParameters oParams;
                int nIndex;
                CPlayback playback;
                foreach (ListViewItem row in lvwSearchResults.Items)
                {
                    oParams = ((CSearchParameters)row.Tag);
                    nIndex = RunningPlaybacksManager.FindServerCameraPlaybackIndex(oParams);
                    // A row counts when FindServerCameraPlaybackIndex returns a slot at or above
                    // the array's lower bound and CheckForExistingParameters returns anything
                    // other than that slot plus one. For example, a slot of 2 with a result of 3
                    // is skipped. The second pass must use the same test so "i/selectedCams" ends
                    // at the total.
                    if (nIndex >= RunningPlaybacksManager.AllPlaybacks.GetLowerBound(0) && RunningPlaybacksManager.CheckForExistingParameters(oParams, out playback) != nIndex + 1)
                    {
                        selectedCams++;
                    }
                }

                RunningPlaybacksManager.IsLoadingMultiplePlaybacks = selectedCams > 1;

                IsLoadingSelectedFootage = true;

                int i = 0;
                foreach (ListViewItem row in lvwSearchResults.Items)
                {
                    oParams = ((CSearchParameters)row.Tag);
                    nIndex = RunningPlaybacksManager.FindServerCameraPlaybackIndex(oParams);
                    if (nIndex >= RunningPlaybacksManager.AllPlaybacks.GetLowerBound(0) && RunningPlaybacksManager.CheckForExistingParameters(oParams, out playback) != nIndex + 1)
                    {
                        i++;
                        // Progress is the wait text followed by, for example, "2/5", where 5 is
                        // the count from the first pass.
                        LocalServices.BusyAnimation.UpdateString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_PLEASE_WAIT")) + i + "/" + selectedCams);
                        // The slot is unloaded first, and LaunchPlayback is then given the same
                        // index. _clickedItem and CGlobals.DraggedListItem are set to this row
                        // just before the launch.
                        RunningPlaybacksManager.UnloadPlaybackObjects(nIndex, true, false);
                        _clickedItem = ((CSearchParameters)row.Tag);
                        CGlobals.DraggedListItem = row;
                        LaunchPlayback(out _, nIndex);
                        Application.DoEvents();
                    }
                }

                if (RunningPlaybacksManager.IsLoadingMultiplePlaybacks)
                {
                    RunningPlaybacksManager.IsLoadingMultiplePlaybacks = false;
                }

                // Minimizes before the layout is popped and updates are unlocked.
                WindowState = FormWindowState.Minimized;

                IsLoadingSelectedFootage = false;

                CSnapLayout.PopSnapLayoutBoxLayout();
                LocalServices.PlaybackTimeline.UnlockTimelineUpdates();
                CSnapLayout.UnlockSnapLayoutUpdates(true);
                CSnapLayout.UpdateSnapLayoutBoxFocus(null, true);
                Program.MainForm.CanvasOff();

                LocalServices.BusyAnimation.Hide();

                Program.MainForm.ResumeLayout();
                Program.MainForm.IsSuppressingOperation = false;
                Enabled = true;
            }
            catch (Exception ex)
            {
                // Logs the exception and undoes the shared flags, locks, busy animation, layout
                // suspension and disabled state set at the start of the method.
                _logger.ErrorFormat("DoReloadVideo() exception: {0}", ex);
                IsLoadingSelectedFootage = false;
                RunningPlaybacksManager.IsLoadingMultiplePlaybacks = false;
                LocalServices.PlaybackTimeline.UnlockTimelineUpdates();
                CSnapLayout.UnlockSnapLayoutUpdates(true);
                Program.MainForm.CanvasOff();
                LocalServices.BusyAnimation.Hide();
                Program.MainForm.ResumeLayout();
                Program.MainForm.IsSuppressingOperation = false;
                Enabled = true;
            }
        }

        /// <summary>
        /// Finds the list row whose display title equals sCameraName, using "server: camera" when
        /// multi-search is on. It builds search parameters from that row's server and camera plus
        /// the last search's from and to times and the current mode. It returns true when
        /// CheckForExistingParameters reports a running playback with the same parameters (a result
        /// above -1). If no row matches, it returns false.
        /// </summary>
        private bool PlaybackExists(string sCameraName)
        {
            CSearchParameters oSearchParams = null;
            foreach (ListViewItem item in lvwSearchResults.Items)
            {
                string sName = item.SubItems[1].Text;
                if (MultiSearchSupported)
                {
                    sName = item.SubItems[0].Text + ": " + item.SubItems[1].Text;
                }
                if (sName == sCameraName)
                {
                    // Only the first matching row is used; the loop breaks after building these
                    // parameters.
                    oSearchParams = new CSearchParameters
                    {
                        Server = ((CSearchParameters)item.Tag).Server,
                        CameraNumber = ((CSearchParameters)item.Tag).CameraNumber,
                        RequestedStartTime = CGlobals.FormatDateTime(m_dtLastSearchFrom),
                        RequestedEndTime = CGlobals.FormatDateTime(m_dtLastSearchTo),
                        Mode = cboMode.SelectedIndex < 3 ? ((ListComboBoxItemData<string, int>)cboMode.SelectedItem).Data : 2 // It support Redact now.
                    };
                    break;
                }
            }
            return oSearchParams != null && RunningPlaybacksManager.CheckForExistingParameters(oSearchParams, out CPlayback _) > -1;
        }

        #region interface

        /// <summary>
        /// Runs a video search, a POS search, or both, then updates the context-menu items and
        /// refreshes the results. If POS parameters carry a receipt number or POSIDX, the POS
        /// search runs first. Its server statistics supply the video date range, and the
        /// date-out-of-range message is forced on. Otherwise the date pickers give the range, and
        /// the POS search runs only when RetrieveVideo returns true.
        /// </summary>
        public void Retrieve(bool isShowNoRecordMessage = true, bool isShowDateOutofRange = true, CPOSSearchParameters posSearchParams = null)
        {
            bool searchCompleted = false;
            if (posSearchParams != null)
            {
                if (!string.IsNullOrEmpty(posSearchParams.ReceiptNo) || !string.IsNullOrEmpty(posSearchParams.POSIDX))
                {
                    // The server is captured here for the statistics call; video is fetched only
                    // when that call reports at least one POS record.
                    CServer server = GetSelectedServer();
                    SearchPOS(GetSelectedServer(), posSearchParams);
                    if (LocalServices.PosModule.POSSearchEngine != null && server != null)
                    {
                        int iTotalCount = 0;
                        // Placeholders that GetServerPOSStatisticsInfo overwrites through ref.
                        DateTime dtFrom = DateTime.FromOADate(0);
                        DateTime dtTo = DateTime.FromOADate(0);
                        LocalServices.PosModule.POSSearchEngine.GetServerPOSStatisticsInfo(server, ref iTotalCount, ref dtFrom, ref dtTo);
                        if (iTotalCount > 0)
                        {
                            RetrieveVideo(dtFrom, dtTo, isShowNoRecordMessage, true);
                        }
                    }
                    searchCompleted = true;
                }
                else
                {
                    // The date and time pickers are joined as text and parsed back, so the
                    // short-date and long-time formats of the current culture must parse with
                    // DateTime.Parse.
                    DateTime dtFrom = DateTime.Parse(dtpFromDate.Value.ToShortDateString() + " " + dtpFromTime.Value.ToLongTimeString());
                    DateTime dtTo = DateTime.Parse(dtpToDate.Value.ToShortDateString() + " " + dtpToTime.Value.ToLongTimeString());

                    if (RetrieveVideo(dtFrom, dtTo, isShowNoRecordMessage, isShowDateOutofRange))
                    {
                        SearchPOS(GetSelectedServer(), posSearchParams);
                    }
                    searchCompleted = true;
                }
            }

            // Reached only when no POS parameters were passed; it repeats the picker-range search
            // used above.
            if (!searchCompleted)
            {
                DateTime dtFrom = DateTime.Parse(dtpFromDate.Value.ToShortDateString() + " " + dtpFromTime.Value.ToLongTimeString());
                DateTime dtTo = DateTime.Parse(dtpToDate.Value.ToShortDateString() + " " + dtpToTime.Value.ToLongTimeString());

                if (RetrieveVideo(dtFrom, dtTo, isShowNoRecordMessage, isShowDateOutofRange))
                {
                    SearchPOS(GetSelectedServer(), posSearchParams);
                }
            }

            // Stops at the first search result that has a running playback (index 0 or above).
            // That single hit is enough to show the Reload Video menu item.
            bool haveActivePlaybacks = false;
            if (searchResultsByServer != null)
            {
                foreach (var serverResults in searchResultsByServer.Values)
                {
                    foreach (var result in serverResults.Values)
                    {
                        if (RunningPlaybacksManager.FindServerCameraPlaybackIndex(result) >= 0)
                        {
                            haveActivePlaybacks = true;
                            break;
                        }
                    }
                    if (haveActivePlaybacks)
                    {
                        break;
                    }
                }
            }
            reloadVideo.Visible = haveActivePlaybacks;
            loadselected.Visible = false; // Hide the "Load Selected" menu temporarily now, and use left click of Playback Menu to perform load selected function. 

            UpdateFootageSelection();
            RefreshSearchResultsUI();
            Focus();
        }

        /// <summary>
        /// Does nothing when the server or the list is null. Negative camera numbers are dropped,
        /// and the camera list is refreshed once after all cameras are set.
        /// </summary>
        public void SetCameras(CServer server, List<int> cameraNumbers)
        {
            if (server != null && cameraNumbers != null)
            {
                List<int> numbers = cameraNumbers.Where(n => n >= 0).ToList();
                foreach (int number in numbers)
                {
                    SetSearchCamera(server, number);
                }
                RefreshCameraList();
            }
        }

        /// <summary>
        /// Does nothing for a null server; otherwise it marks all of its cameras for search and
        /// refreshes the list.
        /// </summary>
        public void SetAllCams(CServer server)
        {
            if (server != null)
            {
                SetSearchAllCameras(server);
                RefreshCameraList();
            }
        }

        /// <summary>
        /// Clamps the start to the from-date picker's MinDate and MaxDate, then writes the same
        /// value into both the time and date pickers, time first. For example, a start later than
        /// MaxDate sets both pickers to MaxDate.
        /// </summary>
        public void SetStartDateTime(DateTime dtStart)
        {
            if (dtpFromDate.MaxDate < dtStart)
            {
                dtpFromTime.Value = dtpFromDate.MaxDate;
                dtpFromDate.Value = dtpFromDate.MaxDate;
            }
            else if (dtpFromDate.MinDate > dtStart)
            {
                dtpFromTime.Value = dtpFromDate.MinDate;
                dtpFromDate.Value = dtpFromDate.MinDate;
            }
            else
            {
                dtpFromTime.Value = dtStart;
                dtpFromDate.Value = dtStart;
            }
        }
        /// <summary>
        /// Same clamping as SetStartDateTime, against the to-date picker's range, applied to the
        /// to-time and to-date pickers.
        /// </summary>
        public void SetEndDateTime(DateTime dtEnd)
        {
            if (dtpToDate.MaxDate < dtEnd)
            {
                dtpToTime.Value = dtpToDate.MaxDate;
                dtpToDate.Value = dtpToDate.MaxDate;
            }
            else if (dtpToDate.MinDate > dtEnd)
            {
                dtpToTime.Value = dtpToDate.MinDate;
                dtpToDate.Value = dtpToDate.MinDate;
            }
            else
            {
                dtpToTime.Value = dtEnd;
                dtpToDate.Value = dtEnd;
            }
        }
        /// <summary>
        /// Wraps the single server in a list, so it unchecks every other server just as the list
        /// version does.
        /// </summary>
        public bool SetServerToSearch(CServer server)
        {
            return SetServersToSearch(new List<CServer>() { server });
        }

        /// <summary>
        /// Checks exactly the listed servers and unchecks all others. The selected index ends on
        /// the last matching item. It returns true if at least one server in the list matched.
        /// </summary>
        public bool SetServersToSearch(List<CServer> servers)
        {
            bool serverAdded = false;
            for (int i = 0; i < lstServers.Items.Count; i++)
            {
                ServerListItem item = (ServerListItem)lstServers.Items[i];
                if (servers.Contains(item.Server))
                {
                    lstServers.SetItemChecked(i, true);
                    lstServers.SelectedIndex = i;
                    serverAdded = true;
                }
                else
                {
                    lstServers.SetItemChecked(i, false);
                }
            }
            return serverAdded;
        }

        /// <summary>
        /// Reports only whether the camera list has any entries; it does not fill the list.
        /// </summary>
        public bool PrepCamList()
        {
            return lstCameras.Items.Count > 0;
        }

        /// <summary>
        /// Explicit interface implementation that requests camera names from the server over its
        /// data port. It returns 256 entries, one per channel, read from the parser fields
        /// Channel0Name through Channel255Name. Missing names stay as empty strings so a list index
        /// matches its channel number. A null server gives an empty list.
        /// </summary>
        List<String> VIGILCom.VigilCommon.ISearchForm.GetCameraNames(CServer oServer)
        {
            ATLSOCKETLib.IPSocket clsPPS = new ATLSOCKETLib.IPSocketClass();
            ATLPARSERLib.Parser oParser = new ATLPARSERLib.ParserClass();
            List<string> cameraNames = new List<string>();

            CServer oUse = oServer;

            bool showCameraNumber = ClientSettings.SettingsManager.GetSettingInstance<StartupSettings>().ShowCameraNumber;

            if (oUse != null)
            {
                CRequest arrGetCameraNamesForSearchRequest = GetCameraNamesForSearchRequest.CreateGetCameraNamesForSearchRequest(oUse.UserName, oUse.Password, oUse.UseEncryption);

                // The socket uses the program-wide connection timeout and shows a progress window
                // styled to match the dark theme when it is active.
                clsPPS.Timeout = Program.ServerConnectionTimeoutSeconds;

                clsPPS.ShowProgressWnd = true;

                clsPPS.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;

                NetworkHelper.ConnectSocket(clsPPS, oParser, oUse, arrGetCameraNamesForSearchRequest, CClientServer.EnumIPPortIndex.eDataPort, true, true, false, null, true, false, true);

                for (int number = 0; number < 256; number++)
                {
                    string name = oParser.Field($@"Channel{number}Name", "");

                    if (showCameraNumber && !string.IsNullOrEmpty(name))
                    {
                        // Displayed numbers start at 1, so channel 0 named "Lobby" becomes "1 -
                        // Lobby". Empty names get no number.
                        name = $"{number + 1} - {name}";
                    }
                    cameraNames.Add(name);
                }
            }
            return cameraNames;
        }

        /// <summary>
        /// Only servers that are currently logged on are returned.
        /// </summary>
        public List<CServer> GetServers()
        {
            return LocalServices.DvrServers.Where(dvr => dvr.LoggedOn).ToList();
        }

        public void LogonToServer(string guid)
        {
            Program.MainForm.DoLogin(guid, false, false, true, true);
        }

        /// <summary>
        /// Searches logged-on servers only and returns null when none has this GUID.
        /// </summary>
        public CServer FindServer(string guid)
        {
            return LocalServices.DvrServers.Where(dvr => dvr.LoggedOn).FirstOrDefault(dvr => dvr.GUID == guid);
        }

        /// <summary>
        /// Unlike FindServer, this checks every known server, logged on or not.
        /// </summary>
        public bool VerifyServerExists(string guid)
        {
            return LocalServices.DvrServers.Any(s => s.GUID == guid);
        }

        /// <summary>
        /// Returns the Description of the first server with this GUID. First throws
        /// InvalidOperationException when no server matches.
        /// </summary>
        public string GetServerNameFromTreeview(string guid, string sName = "")
        {
            return LocalServices.DvrServers.First(s => s.GUID == guid).Description;
        }

        public void SetCallByAutomation(bool bAutomation)
        {
            CalledByAutomation = bAutomation;
        }

        #endregion

        #region IWndStatusSerializable
        /// <summary>
        /// Both interface methods delegate to _wndStatusPersistence.
        /// </summary>
        void IWndStatusSerializable.LoadWndStateAndDesktopBounds()
        {
            _wndStatusPersistence.LoadWndStateAndDesktopBounds();
        }
        void IWndStatusSerializable.SaveWndStateAndDesktopBounds()
        {
            _wndStatusPersistence.SaveWndStateAndDesktopBounds();
        }
        #endregion

        /// <summary>
        /// Locks the current results on every VIGILServer-type server behind them. One
        /// name-and-notes dialog is shown for all servers, and cancelling it ends the method. Each
        /// server then gets its own message after the capability and size checks and the lock call.
        /// A login error stops the remaining servers without a message.
        /// </summary>
        private void LockFootage()
        {
            var markServers = GetSearchResultServers().Where(s => s.Type == ServerType.VIGILServer).ToList();
            // True when any of these servers reports a marked-footage version below 1; the value
            // is passed to the edit dialog.
            bool allMarkVersionsSupport = markServers.Any(s => s.MarkedFootageVersion < 1);

            string footageName = "";
            string notes = "";

            using (var form = new MarkedFootage.frmEditMarkedFootage(false, allMarkVersionsSupport, true))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    footageName = form.FootageName;
                    notes = form.Notes;
                }
                else
                {
                    return;
                }
            }

            foreach (var markServer in markServers)
            {
                if (!markServer.CanLockVideo)
                {
                    VigilMessageBox.Show(
                        $"[{markServer.Description}]: {Languages.GetLanString("IDS_FAIL_LOCK_VIDEO")}",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                var oFootage = GetMarkedFootageItems(markServer);
                if (!MarkedFootageHelper.IsFootageLockable(markServer, oFootage))
                {
                    VigilMessageBox.Show(
                        $"[{markServer.Description}]: {Languages.GetLanString("IDS_LOCK_VIDEO_FAIL_TOO_BIG")}",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                // Every footage item for this server gets the dialog's name and notes before the
                // lock request.
                foreach (var item in oFootage)
                {
                    item.Name = footageName;
                    item.Notes = notes;
                }

                bool success = MarkedFootageHelper.LockFootage(markServer, oFootage, out var loginError);
                if (loginError)
                {
                    return;
                }

                if (success)
                {
                    VigilMessageBox.Show(
                        $"[{markServer.Description}]: {Languages.GetLanString("IDS_VIDEO_HAS_BEEN_LOCKED")}",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    VigilMessageBox.Show(
                        $"[{markServer.Description}]: {Languages.GetLanString("IDS_FAIL_LOCK_VIDEO")}",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Same flow as LockFootage, but it checks CanRestrictVideo, has no size check, calls
        /// RestrictFootage, and passes true as the dialog's first argument.
        /// </summary>
        private void RestrictFootage()
        {
            var markServers = GetSearchResultServers().Where(s => s.Type == ServerType.VIGILServer).ToList();
            bool allMarkVersionsSupport = markServers.Any(s => s.MarkedFootageVersion < 1);

            string footageName = "";
            string notes = "";

            using (var form = new MarkedFootage.frmEditMarkedFootage(true, allMarkVersionsSupport, true))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    footageName = form.FootageName;
                    notes = form.Notes;
                }
                else
                {
                    return;
                }
            }

            foreach (var markServer in markServers)
            {
                if (!markServer.CanRestrictVideo)
                {
                    VigilMessageBox.Show(
                        $"[{markServer.Description}]: {Languages.GetLanString("IDS_FAIL_RESTRICT_VIDEO")}",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                var oFootage = GetMarkedFootageItems(markServer);
                foreach (var item in oFootage)
                {
                    item.Name = footageName;
                    item.Notes = notes;
                }

                bool success = MarkedFootageHelper.RestrictFootage(markServer, oFootage, out var loginError);
                // A login error ends the method, leaving later servers unprocessed and unreported.
                if (loginError)
                {
                    return;
                }

                if (success)
                {
                    VigilMessageBox.Show(
                        $"[{markServer.Description}]: {Languages.GetLanString("IDS_VIDEO_HAS_BEEN_RESTRICTED")}",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    VigilMessageBox.Show(
                        $"[{markServer.Description}]: {Languages.GetLanString("IDS_FAIL_RESTRICT_VIDEO")}",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
