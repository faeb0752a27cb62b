/*
 * Drives the search form's interactive side: choosing servers and cameras, running and resetting
 * searches, switching between the tabular list and the visual timeline, zooming, paging, and
 * opening playback or scrub previews from results. Results appear in two views: list items in
 * lvwSearchResults, each tagged with its CSearchParameters, and rows in the WPF timeline
 * tlVisualSearch. Many handlers map between the two by row title or key text. The server and
 * camera checklists use the serversChecking and camerasChecking flags so that their own
 * SetItemChecked calls do not re-enter the ItemCheck handlers. Scrub previews need scrubForm and
 * an entry in detailedSearchResultsByServer for the row's server, and the footage they fetch is
 * queued and removed through ScrubDownloader.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Sockets;
using ATLSOCKETLib;
using ATLPARSERLib;
using ATLFILESYSTEMLib;
using BriraZo.NET;
using Vigil.Gui;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.ClientSettings;
using VIGILClient.Scrub;
using Vigil.Utils;
using VIGILClient.WndStatusSerializer;
using Vigil.Core;
using Vigil.Localization;
using RM = Vigil.Localization.Languages;
using Vigil.Gui.Controls;

namespace VIGILClient.Search
{
    #region frmSearch
    /// <summary>
    /// Summary description for frmSearch.
    /// </summary>
    internal partial class frmSearch : Vigil.Gui.Forms.FormVigilBase, VIGILCom.VigilCommon.ISearchForm, IWndStatusSerializable
    {
        #region Private Methods
        /// <summary>
        /// The marked items are built from the rows of the results list that belong to the server,
        /// with the start and end read from the third and fourth columns. A date that fails to parse
        /// becomes DateTime.MinValue. A null server gives an empty list. Rows from other servers are
        /// skipped.
        /// </summary>
        private List<MarkedFootage.MarkedFootageItem> GetMarkedFootageItems(VIGILClient.VIGILCom.VigilCommon.CServer server)
        {
            var retVal = new List<MarkedFootage.MarkedFootageItem>() { };

            // The search results may contain footage from multiple servers, so make sure that the camera belong to this server.
            if (server != null)
            {
                foreach (ListViewItem lvi in lvwSearchResults.Items)
                {
                    // The cast expects every list item to have been tagged with its
                    // CSearchParameters when the results were filled in.
                    var searchParams = (VIGILClient.VIGILCom.VigilCommon.CSearchParameters)(lvi.Tag);
                    if (searchParams.Server != server)
                    {
                        continue;
                    }
                    int channel = searchParams.CameraNumber;

                    DateTime startDate = NoneExceptionConvert.ToDateTimeWithDefault(lvi.SubItems[2].Text, DateTime.MinValue);
                    DateTime endDate = NoneExceptionConvert.ToDateTimeWithDefault(lvi.SubItems[3].Text, DateTime.MinValue);

                    retVal.Add(new MarkedFootage.MarkedFootageItem() { Channel = channel, StartDate = startDate, EndDate = endDate });
                }
            }

            return retVal;
        }
        /// <summary>
        /// Returns true only when a scrub preview was shown, so a caller such as
        /// TlVisualSearch_EntryMouseMove can hide the preview in every other case. The row is
        /// looked up by the bullet's RowKey when the event carries a bullet, and by the event title
        /// otherwise.
        /// </summary>
        private bool HandleTimelineScrub(TimelineEventArgs e)
        {
            var searchParams = GetSearchParametersByTitle(e.Bullet?.RowKey ?? e.Title, out _);
            if (searchParams != null && scrubForm != null && searchParams.Server.ScrubEnabled && detailedSearchResultsByServer.ContainsKey(searchParams.Server))
            {
                bool isMarkerData = false;
                var timestamp = e.Bullet?.BulletTime ?? e.CursorDate;
                // The preview is flagged as marker data when the timestamp falls inside any
                // restricted item with the same channel and server serial number. Both ends are
                // inclusive: an item from 10:00 to 10:05 matches a timestamp of exactly 10:05.
                foreach (var restrictededFootageItem in restrictededFootageItemsFromSearchedServers.Where(item => item.Channel == searchParams.CameraNumber && item.serverSerialNumber == searchParams.Server.SerialNumber).ToList())
                {
                    if (restrictededFootageItem.StartDate <= timestamp && timestamp <= restrictededFootageItem.EndDate)
                    {
                        isMarkerData = true;
                        break;
                    }
                }

                // The whole detailed result set for the server is passed, together with the camera
                // and the same bullet-or-cursor time used in the range check above.
                scrubForm.ShowScrub(detailedSearchResultsByServer[searchParams.Server], searchParams.Server, searchParams.CameraNumber, (e.Bullet?.BulletTime ?? e.CursorDate), isMarkerData);

                return true;
            }

            return false;
        }
        /// <summary>
        /// Queues scrub downloads for each timeline row whose server has scrub enabled and has
        /// detailed results on display. Rows whose ActualStartTime or ActualEndTime fails to parse
        /// are skipped, and so are rows for which no download requests are built.
        /// </summary>
        private void StartScrub()
        {
            foreach (var row in tlVisualSearch.Rows)
            {
                ListViewItem lvi;
                var searchParams = GetSearchParametersByTitle(row.Title, out lvi);
                // Only do this on servers that both have scrub enabled and are actively being presented (i.e. "detailedSearchResultsByServer.ContainsKey")
                if (searchParams != null && searchParams.Server.ScrubEnabled && detailedSearchResultsByServer.ContainsKey(searchParams.Server) &&
                    DateTime.TryParse(searchParams.ActualStartTime, out DateTime actualStartTime) && DateTime.TryParse(searchParams.ActualEndTime, out DateTime actualEndTime))
                {
                    var downloadRequests = ScrubDownloader.CreateScrubDownloadRequests(detailedSearchResultsByServer[searchParams.Server], searchParams.Server, searchParams.CameraNumber);
                    if (downloadRequests.Count > 0)
                    {
                        // The midpoint of the row's actual range, used to order the downloads. For
                        // example, a start of 10:00:00 and an end of 10:10:00 give 600 s, half is
                        // 300 s, and the result is 10:05:00.
                        DateTime timestamp = actualStartTime.AddSeconds((actualEndTime - actualStartTime).TotalSeconds / 2);

                        ScrubDownloader.SetCameraDownloadRequests(searchParams.Server, searchParams.CameraNumber, ScrubDownloader.PrioritizeRequests(downloadRequests, timestamp), false);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the scrub camera of every timeline row whose server has scrub enabled. Unlike
        /// StartScrub, it does not check detailedSearchResultsByServer, so cameras are removed even
        /// when their server's results are no longer shown.
        /// </summary>
        private void StopScrub()
        {
            foreach (var row in tlVisualSearch.Rows)
            {
                ListViewItem lvi;
                var searchParams = GetSearchParametersByTitle(row.Title, out lvi);
                if (searchParams != null && searchParams.Server.ScrubEnabled)
                {
                    ScrubDownloader.RemoveCamera(searchParams.Server, searchParams.CameraNumber);
                }
            }
        }
        /// <summary>
        /// The timeline is a WPF control hosted in eHost. Its Height is in device-independent
        /// units, while the host's Height is in pixels, so the host is scaled by the vertical
        /// transform M22. For example, 400 units at 150% scaling give M22 = 1.5 and a host of 600
        /// pixels.
        /// </summary>
        private void SetTimelineHeight()
        {
            var source = System.Windows.PresentationSource.FromVisual(tlVisualSearch);
            // Without a presentation source, for example before the WPF control is connected to a
            // window, there is no transform to read, so nothing is resized.
            if (source == null)
                return;

            // With no rows, the timeline and its host both collapse to height 0.
            int hostHeight = tlVisualSearch.Rows.Any() ? tlVisualSearch.HostHeight : 0;

            var matrix = source.CompositionTarget.TransformToDevice;
            tlVisualSearch.Height = hostHeight;
            eHost.Height = (int)(hostHeight * matrix.M22);
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Auto-scrolls the results panel while the user drags a selection on the timeline, where y
        /// is the mouse position from the timeline.
        /// </summary>
        private void ScrollByY(double y)
        {
            // During a reverse selection the panel scrolls straight to y, so it can move back up.
            if (tlVisualSearch.ReverseSelecting)
            {
                //In reverse selection we should be back upwards
                panelResults.AutoScrollPosition = new System.Drawing.Point(panelResults.AutoScrollPosition.X, (int)y);
                return;
            }
            // make sure it is not the last time on main timeline
            if (y > panelResults.ClientSize.Height)
            {
                double diff = y - panelResults.ClientSize.Height;
                // _preDiff keeps the largest overshoot below the visible area seen during this
                // selection, and TlVisualSearch_StartSelecting resets it. The panel only moves
                // further down. For example, with a client height of 300, y = 350 scrolls to 50; a
                // later y = 340 gives 40, which is less than 50, so nothing changes.
                if (_preDiff < diff)
                {
                    panelResults.AutoScrollPosition = new System.Drawing.Point(panelResults.AutoScrollPosition.X, (int)diff);
                    _preDiff = diff;
                }
            }
        }

        private void FrmSearch_Load(object sender, EventArgs e)
        {
            CenterToParent();
            ClearSearchResults();
        }

        /// <summary>
        /// ResetZoom refits the timeline to the new size.
        /// </summary>
        private void FrmSearch_SizeChanged(object sender, EventArgs e)
        {
            ResetZoom();

            // When the main form is still flagged as minimized but its window is no longer
            // minimized, the flag is cleared and this form minimizes itself. BeginInvoke posts the
            // change to the UI thread when the event arrives on another thread.
            if (Program.MainForm.IsMinimized && Program.MainForm.WindowState != FormWindowState.Minimized)
            {
                Program.MainForm.IsMinimized = false;
                if (this.InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        this.WindowState = FormWindowState.Minimized;
                    }));
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }

            // In right-to-left layouts the timeline host is pinned to the left edge.
            if (Vigil.Gui.RightToLeftProvider.IsRightToLeft)
            {
                eHost.Left = 0;
            }
        }

        private void FrmSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While several playbacks are loading, the close request is left as it is, without the
            // hide and cancel below.
            if (Playback.RunningPlaybacksManager.IsLoadingMultiplePlaybacks)
            {
                return;
            }

            Hide();
		    Owner = null;
            Program.MainForm.BringToFront();

            // Ordinary closes are cancelled, so the form is only hidden and the same instance
            // stays alive. Owner closing and Windows shutdown are let through so the form can
            // really close.
            if ((e.CloseReason != CloseReason.FormOwnerClosing) && (e.CloseReason != CloseReason.WindowsShutDown))
            {
                e.Cancel = true;
            }
        }

        private void FrmSearch_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // An automatic search on show happens only in single-server mode, when the setting
                // is on, when the form was not opened by automation, and when the show was not
                // flagged to skip it.
                if (!MultiSearchSupported && SettingsManager.GetSettingInstance<SearchSettings>().AutoSearchDefaultEnabled && !CalledByAutomation && !SuppressAutoSearchOnShow)
                {
                    try
                    {
                        // Exceptions from the reset are written to the console and do not reach
                        // the caller.
                        this.Invoke((MethodInvoker)(() => ResetAll()));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
                // The suppress flag lasts for one show only, so it is cleared on every show
                // whether or not it was used.
                SuppressAutoSearchOnShow = false;
            }
        }

      private void CustomSearchButton_Click(object sender, EventArgs e)
      {
         DisplayCustomSearch();
      }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            Focus();
            if (!IsSearching)
            {
                // Clicks are ignored while a search runs and within 500 ms after the previous
                // Retrieve finished. This drops clicks that queued up while Retrieve held the UI
                // thread. For example, if Retrieve ends at t, a click at t + 300 ms is dropped and
                // one at t + 600 ms starts a new search.
                if ((DateTime.UtcNow - lastSearchButtonRetrieveEnd).TotalMilliseconds > 500)
                {

                    IsSearching = true;
                    Retrieve();
                    // The timestamp is taken after Retrieve returns, so the 500 ms window is
                    // measured from the end of the search, not from its start.
                    lastSearchButtonRetrieveEnd = DateTime.UtcNow;
                    IsSearching = false;
                }
            }
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            if (!IsSearching)
            {
                ResetAll();
            }
        }

        private void ViewsDropdown_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // The text is copied into a local before the delay so the deferred call loads the
                // view that was clicked.
                string clickedItemText = e.ClickedItem.Text;
                var delayRunner = new Vigil.Utils.DelayRunner();
                // LoadView runs 150 ms later on the caller's synchronization context, after the
                // dropdown has finished handling the click. Exceptions thrown while scheduling are
                // written to the console.
                delayRunner.DelayRunInCallerSyncContext(150, () => LoadView(clickedItemText));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void DataButton_Click(object sender, EventArgs e)
        {
            if (!IsSearching)
            {
                // Close only hides this form unless the owner is closing or Windows is shutting
                // down, as FrmSearch_FormClosing shows.
                VIGILClient.VPOS.CVPOSClient.VPOSLoadReport(GetSelectedServer());
                Close();
            }
        }

        private void ChkShowExceptions_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is stored as a DWord under the current user: "-1" when checked
            // and "0" when unchecked.
            CRegistry.WriteRegKey(Microsoft.Win32.RegistryValueKind.DWord, Microsoft.Win32.Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "DisplayExceptionsOnSearchTimeline", (chkShowExceptions.Checked ? "-1" : "0"));
        }

        
        

      private void CboQuickRetrieve_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
		{
			// When no item is selected, the fallback value 0 is passed to ResetCriteria.
			ResetCriteria(ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboQuickRetrieve, 0));
		}

        private void LstServers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // SetItemChecked below raises ItemCheck again. The serversChecking flag makes those
            // nested calls return at once, and list refreshes are skipped the same way.
            if (serversChecking || serversRefreshing)
            {
                return;
            }

            serversChecking = true;

            // In single-server mode, or with a single entry, every checked item is cleared and the
            // clicked one is forced on. The user therefore cannot uncheck the last server, and
            // exactly one item stays checked.
            if (!MultiSearchSupported || lstServers.Items.Count == 1)
            {
                // Multi-server searching is not supported, so forcibly uncheck any other checked item.
                foreach (int index in lstServers.CheckedIndices)
                {
                    lstServers.SetItemChecked(index, false);
                }
                e.NewValue = CheckState.Checked;
            }
            else if (MultiSearchSupported)
            {
                ServerListItem newServerListItem = (ServerListItem)lstServers.Items[e.Index];

                // Item 0 is the "All servers" entry. Any change to it, whether checking or
                // unchecking, leaves it checked and clears every real server from index 1 onward.
                if (newServerListItem.IsAllServers)
                {
                    // "All servers" item changed: give it precedence and clear all other (server) items.
                    e.NewValue = CheckState.Checked;
                    for (int index = 1; index < lstServers.Items.Count; index++)
                    {
                        lstServers.SetItemChecked(index, false);
                    }
                }
                else
                {
                    // ItemCheck fires before WinForms applies the new state, so this list still
                    // holds the state before the click.
                    List<CServer> checkedServers = GetCheckedServers();
                    // "All servers" is checked again only when the click unchecks the one
                    // remaining checked server. For example, with only A checked, unchecking A
                    // gives a count of 1 that contains A, so item 0 is checked. Checking B while A
                    // is checked unchecks item 0.
                    bool isSelectedAllServers = (e.NewValue == CheckState.Unchecked) && (checkedServers.Count == 1) && checkedServers.Contains(newServerListItem.Server);
                    lstServers.SetItemChecked(0, isSelectedAllServers);
                }
            }

            serversChecking = false;
        }

        private void LstServers_SelectedIndexChanged(object sender, EventArgs e)
        {
            CServer server = GetSelectedServer();
            // The data button needs one selected server that is running POS and holds permission
            // 11300. With "All servers" selected, GetSelectedServer returns null and the button is
            // hidden.
            DataButtonVisible = (server != null) && server.POSRunning && server.HasPermission(11300);

            List<CServer> searchServers = GetSearchResultServers();
            // Restrict and lock are offered when at least one server in the current results is of
            // type VIGILServer.
            RestrictLockFootageAvailable = searchServers.Any(s => s.Type == ServerType.VIGILServer);

            RefreshCameraList();

            // Do a full search reset if we just switched to another server than the one from the multi-server search result,
            // but only if this behavior is not disabled via the settings.
            if (!serversRefreshing && !loadingView && !MultiSearchSupported &&
                SettingsManager.GetSettingInstance<SearchSettings>().AutoSearchResetEnabled &&
                !searchServers.Contains(server))
            {
                ResetAll();
            }
        }

        private void LstCameras_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Same re-entry guard as the server list. UpdateCameraListCheckedState below changes
            // other checkboxes and raises ItemCheck for each of them.
            if (camerasChecking || camerasRefreshing)
            {
                return;
            }

            camerasChecking = true;

            CameraListItem newCameraListItem = (CameraListItem)lstCameras.Items[e.Index];
            bool isChecked = e.NewValue == CheckState.Checked;

            // The per-server camera selection model is updated first. The checkboxes are redrawn
            // from that model afterwards.
            if (newCameraListItem.IsAllCameras)
            {
                // "All cameras" item changed: give it precedence and clear all other camera items of every server.
                SetSearchAllCameras(newCameraListItem.Server, isChecked);
            }
            else
            {
                SetSearchCamera(newCameraListItem.Server, newCameraListItem.CameraNumber, isChecked);
            }

            // Determine whether the current server has any cameras configured for searching.
            if (isChecked && MultiSearchSupported && !lstServers.CheckedIndices.Contains(0))
            {
                // Select the server in the list if it isn't already so.
                for (int i = 1; i < lstServers.Items.Count; i++)
                {
                    if (newCameraListItem.Server == ((ServerListItem)lstServers.Items[i]).Server)
                    {
                        lstServers.SetItemChecked(i, true);
                        break;
                    }
                }
            }

            // Empty selections are not allowed. With "All servers" selected, if no server has any
            // camera left, all cameras of all servers are selected (server null). Otherwise, if
            // the camera's own server has none left, all of that server's cameras are selected.
            if (GetSelectedServer() == null) // i.e. "All servers" selected
            {
                bool hasAnyServerAnyCameraSelected = false;
                foreach (CServer server in GetAllServers())
                {
                    if (GetSearchCameras(server).Count > 0)
                    {
                        hasAnyServerAnyCameraSelected = true;
                        break;
                    }
                }

                if (!hasAnyServerAnyCameraSelected)
                {
                    SetSearchAllCameras(null, true);
                }
            }
            else if (GetSearchCameras(newCameraListItem.Server).Count == 0)
            {
                SetSearchAllCameras(newCameraListItem.Server, true);
            }

            UpdateCameraListCheckedState();


            // Ensure the checked state we configured for the current list item is the one it took.
            if (newCameraListItem.IsAllCameras)
            {
                if (newCameraListItem.Server == null) // i.e. "All servers" selected
                {
                    e.NewValue = CheckState.Checked;
                }
                else
                {
                    e.NewValue = GetSearchAllCameras(newCameraListItem.Server) ? CheckState.Checked : CheckState.Unchecked;
                }
            }
            else
            {
                e.NewValue = GetSearchCamera(newCameraListItem.Server, newCameraListItem.CameraNumber) ? CheckState.Checked : CheckState.Unchecked;
            }

            camerasChecking = false;
        }

        private void Displaymode_ButtonClick(object sender, EventArgs e)
        {
            // The current mode is read from the localized button text. Image 1 goes with the
            // tabular mode and image 0 with the visual mode.
            if (displaymode.Text == RM.GetLanString("IDS_VISUAL"))
            {
                displaymode.Text = RM.GetLanString("IDS_TABULAR");
                displaymode.Image = imageListSearchResult.Images[1];
                TabularToolStripMenuItem_Click(sender, new EventArgs());
                
            }
            else
            {
                displaymode.Text = RM.GetLanString("IDS_VISUAL");
                displaymode.Image = imageListSearchResult.Images[0];
                VisualToolStripMenuItem_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// One zoom step happens at once on press. tmrZoom then keeps zooming while the button is
        /// held, and sWatch is restarted so the hold time is counted from this press.
        /// </summary>
        private void Zoomin_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomIn(tlVisualSearch.DefaultZoomStepValue);

            tmrZoom.Enabled = true;
            sWatch.Reset();
            sWatch.Start();
        }

        /// <summary>
        /// Releasing the button stops both the repeat timer and the hold timer.
        /// </summary>
        private void Zoomin_MouseUp(object sender, MouseEventArgs e)
        {
            tmrZoom.Enabled = false;
            sWatch.Stop();
        }

        private void Zoomout_MouseDown(object sender, MouseEventArgs e)
        {
            ZoomOut(tlVisualSearch.DefaultZoomStepValue);

            tmrZoom.Enabled = true;
            sWatch.Reset();
            sWatch.Start();
        }

        private void Zoomout_MouseUp(object sender, MouseEventArgs e)
        {
            tmrZoom.Enabled = false;
            sWatch.Stop();
        }

        private void ReloadVideo_Click(object sender, EventArgs e)
        {
            if (!Playback.RunningPlaybacksManager.IsClosingPlayback)
            {
                DoReloadVideo();
                // The reload button is hidden once the reload has run, and stays visible when
                // playback is closing.
                reloadVideo.Visible = false;
            }
        }

        private void Loadselected_Click(object sender, EventArgs e)
        {
            if (!Playback.RunningPlaybacksManager.IsClosingPlayback)
            {
                LoadSelectedFootage();
            }
        }

        /// <summary>
        /// The existing selection is saved in selectedCameraRowKeyList before everything is
        /// selected and loaded. The visual mode saves timeline row keys. The tabular mode saves
        /// list item indexes as strings. The Contains checks keep the list free of duplicates.
        /// </summary>
        private void Loadall_Click(object sender, EventArgs e)
        {
            if (!Playback.RunningPlaybacksManager.IsClosingPlayback)
            {
                selectedCameraRowKeyList = new List<String>() { };

                if (VisualSearchEnabled)
                {
                    tlVisualSearch.Rows.ForEach((row) =>
                    {
                        if (row.IsSelected && !selectedCameraRowKeyList.Contains(row.Key))
                        {
                            selectedCameraRowKeyList.Add(row.Key);
                        }
                    });
                    tlVisualSearch.SelectAll();
                }
                else
                {
                    foreach (ListViewItem lvi in lvwSearchResults.Items)
                    {
                        if (lvi.Selected)
                        {
                            if (!selectedCameraRowKeyList.Contains(lvi.Index.ToString()))
                            {
                                selectedCameraRowKeyList.Add(lvi.Index.ToString());
                            }
                        }
                        lvi.Selected = true;
                    }
                }
                LoadSelectedFootage();
            }


        }

        private void RestrictAll_Click(object sender, EventArgs e)
        {
            RestrictFootage();
        }

        private void LockAll_Click(object sender, EventArgs e)
        {
            LockFootage();
        }
        private void LvwSearchResults_MouseUp(object sender, MouseEventArgs e)
        {
            // A double click is only flagged in LvwSearchResults_DoubleClick and is acted on here
            // at mouse-up. The item under the pointer becomes _clickedItem, and it is null when
            // the pointer is over no item. Footage selection is refreshed after every mouse-up.
            if (m_bDoubleClicking)
            {
                m_bDoubleClicking = false;
                ListViewItem lvi = lvwSearchResults.GetItemAt(e.X, e.Y);
                _clickedItem = (CSearchParameters)lvi?.Tag;
                LaunchPlayback(out _, -1, -1, null, -1);
            }
            UpdateFootageSelection();
        }

        private void LvwSearchResults_DoubleClick(object eventSender, EventArgs eventArgs)
        {
            m_bDoubleClicking = true;
        }

        private void LvwSearchResults_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The dragged item is stored globally and the sites-tree selection is cleared, so a
            // drop target takes the list item as its source. The drag only offers Copy.
            CGlobals.DraggedListItem = e.Item as ListViewItem;
            Program.MainForm.SelectedNodeInSites = null;
            lvwSearchResults.DoDragDrop(new DataObject(e.Item), DragDropEffects.Copy);
        }

        private void LvwSearchResults_MouseDown(object eventSender, MouseEventArgs e)
        {
            // Only select a single entry, and ignore multiple selection
            // via Ctrl+LMB or Shift+LMB - we are only interested in the case where the item is dragged.
            if ((ModifierKeys != Keys.Shift) && (ModifierKeys != Keys.Control))
            {
                CGlobals.DraggedListItem = lvwSearchResults.GetItemAt(e.X, e.Y);

                Program.MainForm.SelectedNodeInSites = null;
            }
        }
        private void LvwSearchResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            _clickedItem = (CSearchParameters)e.Item.Tag;
        }

        private void TlVisualSearch_StartSelecting(object sender, EventArgs e)
        {
            // Resets the overshoot that ScrollByY tracks for the new selection drag.
            _preDiff = 0;
        }

        private void TlVisualSearch_Selecting(object sender, EventArgs e)
        {
            // Since the off-screen fix reenabled most of the functionality from the start anyway,
            //   and since we allow reversed selection now, we can safely reenable scrolling as well.
            ScrollByY(tlVisualSearch.GetMousePoint().Y);
        }

        private void TlVisualSearch_TimelineSizeChanged(object sender, EventArgs e)
        {
            ResetZoom();
        }

        private void TlVisualSearch_BulletClick(object eventSender, TimelineEventArgs e)
        {
            if (Playback.RunningPlaybacksManager.IsClosingPlayback)
            {
                return;
            }

            CServer server = null;
            // When the client is the main interface, the first local DVR server is used. Otherwise
            // the result row is matched by comparing the trimmed "server: camera" text with the
            // bullet's RowKey, ignoring case. For example, a row "Store 1 " with camera "Cam 2"
            // gives "Store 1: Cam 2".
            if (SettingsManager.GetSettingInstance<StartupSettings>().UseClientAsMainInterface)
            {
                server = LocalServices.DvrServers.FirstOrDefault();
            }
            else
            {
                foreach (ListViewItem lvi in lvwSearchResults.Items)
                {
                    if (String.Compare(lvi.Text.Trim() + ": " + lvi.SubItems[1].Text.Trim(), e.Bullet.RowKey, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        server = ((CSearchParameters)lvi.Tag).Server;
                        break;
                    }
                }
            }

            if (server != null)
            {
                VIGILClient.VPOS.CVPOSSettings posSettings = VIGILClient.VPOS.CVPOSClient.VPOSLoadSettingsData(server, true);
                if (posSettings != null)
                {
                    // The bullet data is split on ";" into an index string, a receipt, and a
                    // numeric index. The numeric index falls back to 0 when it does not parse.
                    var splits = Vigil.General.Utilities.Explode(e.Bullet.Data, ";", true, false, false);
                    string idx = Convert.ToString(splits[0]);
                    string receipt = Convert.ToString(splits[1]);
                    long idxLongValue = NoneExceptionConvert.ToLongWithDefault(splits[2].ToString(), 0);

                    VIGILClient.Playback.CPlayback posPlaybackSettings;
                    if (VIGILClient.VPOS.CVPOS.LoadPlaybackByIdxOrReceipt(posSettings, idx, receipt, out posPlaybackSettings, idxLongValue, string.Empty, false, string.Empty, string.Empty, true, "IDS_PR_NO_POS_RECORDS_FOUND_MSG", ""))
                    {
                        // The search form is minimized only when the POS playback loads.
                        this.WindowState = FormWindowState.Minimized;
                    }

                    // The audit event is sent, and the alarm acknowledged if the settings ask for
                    // it, whether or not the playback loaded.
                    CUserAudit.SendUserAuditVPOSViewEvent(server, idxLongValue, e.Bullet.Caption);
                    if (posSettings.AcknowledgeOnView)
                    {
                        VIGILClient.VPOS.CVPOSClient.VPOSAcknowledgeAlarm(server, idxLongValue.ToString(), e.Bullet.Caption);
                    }
                }
            }//if
        }

        private void TlVisualSearch_BulletMouseEnter(object eventSender, TimelineEventArgs e)
        {
            // Bullets show their caption and time in the status bar and open a scrub preview when
            // one is available.
            if (null != e.Bullet)
            {
                sbDetailedSearch.Text = e.Bullet.Caption + ": " + CGlobals.FormatDateTime(e.Bullet.BulletTime, false);
                HandleTimelineScrub(e);
            }
        }
        private void TlVisualSearch_BulletMouseLeave(object s, TimelineEventArgs e)
        {
            scrubForm?.HideScrub();
        }

        private void TlVisualSearch_EntryClick(object sender, TimelineEventArgs e)
        {
            if (Playback.RunningPlaybacksManager.IsClosingPlayback)
            {
                return;
            }

            // m_bShowMessage is set before the launch, and the cursor time is passed as the
            // playback position.
            m_bShowMessage = true;

            LaunchPlaybackByTitle(e.Title, out _, CGlobals.FormatDateTime(e.CursorDate, true), -1);
        }

        private void TlVisualSearch_EntryMouseMove(object sender, TimelineEventArgs e)
        {
            bool isScrubbing = false;
            // Only a timeline with a positive time range updates the status. A cursor before the
            // start or an empty title clears the text.
            if (tlVisualSearch.EndDate > tlVisualSearch.StartDate)
            {
                if (e.CursorDate < tlVisualSearch.StartDate || e.Title == "")
                {
                    sbDetailedSearch.Text = "";
                }
                else
                {
                    // Each doubled ampersand in the title is shown as a single "&".
                    sbDetailedSearch.Text = " " + e.Title.Replace("&&", "&") + " : " + CGlobals.FormatDateTime(e.CursorDate, false);
                    sbDetailedSearch.Font = new System.Drawing.Font(sbDetailedSearch.Font, System.Drawing.FontStyle.Bold);
                    
                    
                    // Scrub preview
                    isScrubbing = HandleTimelineScrub(e);
                }
            }

            // The preview is hidden whenever this move did not show one, including when the
            // timeline range is empty.
            if (!isScrubbing)
            {
                scrubForm?.HideScrub();
            }
        }

        private void TlVisualSearch_EntryMouseLeave(object sender, EventArgs e)
        {
            scrubForm?.HideScrub();
        }

        private void TlVisualSearch_LabelClick(object sender, TimelineEventArgs e)
        {
            if (Playback.RunningPlaybacksManager.IsClosingPlayback)
            {
                return;
            }

            LaunchPlaybackByTitle(e.Title, out _, null, -1);
        }

        private void TlVisualSearch_LabelMouseMove(object sender, TimelineEventArgs e)
        {
            // As with entries, the label title is shown only when the timeline has a positive time
            // range.
            if (tlVisualSearch.EndDate > tlVisualSearch.StartDate)
            {
                sbDetailedSearch.Text = " " + e.Title.Replace("&&", "&");
                sbDetailedSearch.Font = new System.Drawing.Font(sbDetailedSearch.Font, System.Drawing.FontStyle.Bold);
            }
        }

        private void TlVisualSearch_MouseLeaveEvent(object sender, EventArgs e)
        {
            sbDetailedSearch.Text = "";
        }

        private void TlVisualSearch_SelectionUpdated(object sender, EventArgs e)
        {
            UpdateFootageSelection();
        }

        private void TabularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displaymode.Text = RM.GetLanString("IDS_TABULAR");
            displaymode.Image = imageListSearchResult.Images[1];
            lvwSearchResults.SelectedItems.Clear();
            // The timeline selection is carried over to the list by matching each selected row's
            // title with the list item's second column. Every list item with that text is
            // selected.
            foreach (CTimelineRow r in tlVisualSearch.Rows)
            {
                if (r.IsSelected)
                {
                    for (int i = 0; i < lvwSearchResults.Items.Count; i++)
                    {
                        if (lvwSearchResults.Items[i].SubItems[1].Text == r.Title)
                        {
                            lvwSearchResults.Items[i].Selected = true;
                        }
                    }
                }
            }

            // The tabular mode hides the timeline host, the zoom buttons and the results footer.
            eHost.Visible = false;
            lvwSearchResults.Visible = true;
            zoomin.Visible = false;
            zoomout.Visible = false;
            lvwSearchResults.Focus();
            tableLayoutSearchResultsFooter.Visible = false;
        }
        private void VisualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            displaymode.Text = RM.GetLanString("IDS_VISUAL");
            displaymode.Image = imageListSearchResult.Images[0];
            lvwSearchResults.Visible = false;
            eHost.Visible = true;
            zoomin.Visible = true;
            zoomout.Visible = true;
            loadselected.Visible = false;

            List<string> selectedList = new List<string>() { };
            // Titles of the selected list items are saved before the timeline is refreshed, so the
            // selection can be carried over.
            if (lvwSearchResults.SelectedItems.Count > 0)
            {
                foreach (ListViewItem slv in lvwSearchResults.SelectedItems)
                {
                    selectedList.Add(slv.SubItems[1].Text);
                }
            }

            // If no server has detailed results yet but the results include servers, Retrieve runs
            // first so the timeline has data to draw.
            if (detailedSearchResultsByServer.Values.Where(v => v != null).Count() == 0 && GetSearchResultServers().Count > 0)
            {
                Retrieve();
            }

            tlVisualSearch.ClearSelection();

            foreach (string s in selectedList)
            {
                for (int i = 0; i < tlVisualSearch.Rows.Count; i++)
                {
                    if (tlVisualSearch.Rows[i].Title == s)
                    {
                        // Each timeline row whose title matches a saved title is selected by its
                        // position plus one.
                        tlVisualSearch.SelectRowByIndex(i + 1);
                    }
                }
            }

            UpdateFootageSelection();
            tableLayoutSearchResultsFooter.Visible = true;
        }

        private void PanelResults_RightToLeftChanged(object sender, EventArgs e)
        {
            // Any change to RightToLeft is undone, so the results panel always keeps a
            // left-to-right layout.
            panelResults.RightToLeft = RightToLeft.No;
        }

        private void TmrZoom_Tick(object sender, EventArgs e)
        {
            // On each tick while a zoom button stays pressed, GetZoomValue gives the step size.
            if (zoomin.Pressed)
            {
                ZoomIn(GetZoomValue());
            }

            if (zoomout.Pressed)
            {
                ZoomOut(GetZoomValue());
            }
        }
        private void PageControlFirst_Click(object sender, EventArgs e)
        {
            DisplayResults(0);
        }
        private void PageControlPrev_Click(object sender, EventArgs e)
        {
            DisplayResults(currentPage - 1);
        }
        private void PageControlNext_Click(object sender, EventArgs e)
        {
            DisplayResults(currentPage + 1);
        }
        private void PageControlLast_Click(object sender, EventArgs e)
        {
            // The last page index is pageServers.Count - 1, so each entry of pageServers is one
            // page, and an empty list gives -1.
            DisplayResults(pageServers.Count - 1);
        }

        private void PageControlText_Enter(object sender, EventArgs e)
        {
            // Entering the box selects its text, so typing replaces the current page number.
            pageControlText.SelectAll();
        }
        #endregion
    }
    #endregion
}
