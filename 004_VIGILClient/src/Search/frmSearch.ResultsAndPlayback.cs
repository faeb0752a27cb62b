/*
 * Turns per-server search results into rows and bullets on a visual timeline, splits those servers
 * into pages, handles timeline zoom, runs POS searches and opens playback windows for a chosen
 * result. DisplayResults builds pageServers through PaginateSearchResults when it is empty, clamps
 * the requested page and hands that page's servers to BuildVisualSearchResults. That method reads
 * the stored parsers in detailedSearchResultsByServer and vposAlarmsByServer, gathers restricted
 * footage and starts the scrub. ClearSearchResults empties pageServers, so the next DisplayResults
 * call repaginates. LaunchPlayback expects _clickedItem and DraggedListItem to be set first;
 * LaunchPlaybackByTitle sets both by matching a title against the result list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using ChannelSettings.NET;
using Microsoft.Win32;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using ATLREQUESTLib;
using ATLPARSERLib;
using VIGILClient.POS;
using VIGILClient.Snaplayout;
using VIGILClient.Playback;
using VIGILClient.Scrub;
using System.Windows.Media;
using System.Data.Common;
using System.Windows.Forms.Integration;
using System.Windows.Media.Effects;
using static VIGILClient.VIGILCom.VigilCommon.CGlobals;
using BriraZo.NET;
using ATLSOCKETLib;
using static VIGILClient.VIGILCom.Common.CClientServer;
using VIGILClient.WndStatusSerializer;
using Vigil.Log;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Gui.Controls;
using Vigil.Utils;
using Vigil.Gui.Ctrl;
using VIGILClient.ClientSettings;
using Vigil.Localization;
using ATLFILESYSTEMLib;
using System.Linq;

namespace VIGILClient.Search
{
    /// <summary>
    /// Summary description for frmSearch.
    /// </summary>
    internal partial class frmSearch : FormVigilBase, ISearchForm, IWndStatusSerializable
    {
        /// <summary>
        /// Asks the server's smart search port for marked-footage records and appends one item per
        /// record whose channel the user may view to restrictededFootageItemsFromSearchedServers.
        /// It only appends, so the caller has to clear the list before a rebuild. The three dates
        /// go through DateTime.Parse, so an unparsable date throws out of this method to the
        /// caller.
        /// </summary>
        private void GetRestrictedFootage(CServer Server)
        {
            CRequest requestToGetRestrictedFootage = new CRequest()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eMarkedFootageCommand
            };
            requestToGetRestrictedFootage.AddParam("Operation", "GetRestrictedFootage");
            Parser resultParser = Server.SendRequest(Server.GetIPPort(EnumIPPortIndex.eSmartSearchPort), requestToGetRestrictedFootage);
            // A null reply, or any Result other than OK, leaves the list unchanged.
            if ((resultParser != null) && (resultParser.Field("Result", "") == "OK"))
            {
                // An empty Idx on the current row counts as no records, and the whole loop is
                // skipped.
                if (!String.IsNullOrEmpty(resultParser.Field("Idx", "")))
                {
                    while (!resultParser.IsEOF())
                    {
                        // A missing or non-numeric channel becomes -1 before the permission check.
                        int Channel = NoneExceptionConvert.ToInt32WithDefault(resultParser.Field("Channel", ""), -1);
                        if (Server.HasPermissionToCamera(Channel))
                        {
                            RestrictededFootageItem restrictededFootageItem = new RestrictededFootageItem()
                            {
                                Idx = resultParser.Field("Idx", ""),
                                Channel = Channel,
                                StartDate = DateTime.Parse(resultParser.Field("StartDate", "")),
                                EndDate = DateTime.Parse(resultParser.Field("EndDate", "")),
                                Username = resultParser.Field("Username", ""),
                                CreatedDate = DateTime.Parse(resultParser.Field("CreatedDate", "")),
                                FootageName = resultParser.Field("Name", ""),
                                Notes = resultParser.Field("Notes", ""),
                                serverSerialNumber = Server.SerialNumber
                            };
                            restrictededFootageItem.CameraName = Server.GetCameraName(restrictededFootageItem.Channel);
                            // If the server has no name for the channel, the localized
                            // not-applicable text is shown instead.
                            if (String.IsNullOrEmpty(restrictededFootageItem.CameraName))
                            {
                                restrictededFootageItem.CameraName = Languages.GetLanString(@"IDS_NOT_APPLICIABLE");
                            }
                            restrictededFootageItemsFromSearchedServers.Add(restrictededFootageItem);
                        }
                        // Advances for every record, including ones filtered out by permission;
                        // without this the loop would never end.
                        resultParser.MoveNext();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the timeline for one page of servers. Each server's detailed results become
        /// coloured segments per camera, clipped to the last search window, and its POS alarms
        /// become bullets on the matching camera rows. Restricted footage is gathered again along
        /// the way. Cancelling the busy animation stops processing, but rows already added still
        /// get their dates and are shown.
        /// </summary>
        private void BuildVisualSearchResults(List<CServer> servers)
        {
            // Every segment is clipped to this window, and every row is later given it as its date
            // range.
            DateTime startTime = m_dtLastSearchFrom;
            DateTime endTime = m_dtLastSearchTo;
            bool showCameraNumbers = SettingsManager.GetSettingInstance<StartupSettings>().ShowCameraNumber;

            ResetZoom();
            tlVisualSearch.Rows.Clear();
            // The restricted footage is collected again below for the servers of these results.
            restrictededFootageItemsFromSearchedServers.Clear();

            // Integer arithmetic. For a one-hour search, TotalMinutes + 1 = 61. GetZoomValue
            // returns at least DefaultZoomStepValue, so the divisor is at least 3, and 61 / 3 =
            // 20. If the zoom value is four steps, the divisor is 6 and the threshold is 61 / 6 =
            // 10.
            tlVisualSearch.ConcatenationThreshold = (int)(endTime.Subtract(startTime).TotalMinutes + 1) / (2 + (int)(GetZoomValue() / tlVisualSearch.DefaultZoomStepValue));
            foreach (CServer server in servers)
            {
                // Stops before the next server. Rows from earlier servers stay and still get dates
                // and a refresh below.
                if (LocalServices.BusyAnimation.Cancelled)
                    break;

                // A server with no stored detailed results adds nothing to the timeline.
                Parser searchResults = detailedSearchResultsByServer.ContainsKey(server) ? detailedSearchResultsByServer[server] : null;
                if (searchResults != null)
                {
                    bool bMotionAlarmsPresent = false;

                    Dictionary<int, String> cameraNames = new Dictionary<int, string>();

                    // Rewinds the stored parser so the same results can be read again each time
                    // this page is rebuilt.
                    searchResults.MoveFirst();

                    Dictionary<int, List<VisualSearchResultSegment>> searchResultSegmentsByCamera = new Dictionary<int, List<VisualSearchResultSegment>>();

                    while (!searchResults.IsEOF() && !LocalServices.BusyAnimation.Cancelled)
                    {
                        // A non-numeric camera number falls back to camera 0.
                        int cameraNumber = NoneExceptionConvert.ToInt32WithDefault(searchResults.Field("CameraNumber", ""), 0);

                        if (!searchResultSegmentsByCamera.ContainsKey(cameraNumber))
                        {
                            searchResultSegmentsByCamera[cameraNumber] = new List<VisualSearchResultSegment>();
                        }

                        // With multi-search, server description "Store", camera numbers shown and
                        // camera 2 named "Door", this gives "Store: 3 - Door". The number is shown
                        // one-based.
                        string cameraDisplayName = (MultiSearchSupported ? server.Description + @": " : "") + (showCameraNumbers ? $@"{cameraNumber + 1} - " : "") + searchResults.Field("CameraName", "");
                        // The first name seen for a camera is kept for all of its segments.
                        if (!cameraNames.ContainsKey(cameraNumber))
                        {
                            cameraNames.Add(cameraNumber, cameraDisplayName);
                        }

                        // Only cameras 0 to 255 get segments. Others still get a name and an empty
                        // list but never show up as entries.
                        if (cameraNumber >= 0 && cameraNumber < 256)
                        {
                            int recordMode = NoneExceptionConvert.ToInt32WithDefault(searchResults.Field(@"RecordMode", ""), 0);
                            // Overwritten on each in-range row, so after the loop it holds the
                            // record mode test of the last such row read.
                            bMotionAlarmsPresent = (recordMode > 0);

                            // Clips the row to the search window. With a search from 08:00 to
                            // 10:00, a segment from 07:30 to 08:15 becomes 08:00 to 08:15.
                            DateTime ctrlStartTime = startTime > DateTime.Parse(searchResults.Field("StartTime", "")) ? startTime : DateTime.Parse(searchResults.Field("StartTime", ""));
                            DateTime ctrlEndTime = endTime < DateTime.Parse(searchResults.Field("EndTime", "")) ? endTime : DateTime.Parse(searchResults.Field("EndTime", ""));

                            System.Windows.Media.Color recordModeColor = UIHelper.GetRecordModeColor(recordMode);
                            searchResultSegmentsByCamera[cameraNumber].Add(new VisualSearchResultSegment
                            {
                                Color = recordModeColor,
                                Start = ctrlStartTime,
                                End = ctrlEndTime
                            });
                        }

                        searchResults.MoveNext();
                    }

                    // Entries are added in the server's display order, not in result order.
                    // Cameras missing from ChannelsByDisplayOrder get no entries. The name lookup
                    // cannot miss, because every camera with a segment list also got a name.
                    foreach (var displayChannel in server.ChannelsByDisplayOrder)
                    {
                        if (searchResultSegmentsByCamera.ContainsKey(displayChannel))
                        {
                            foreach (var seg in searchResultSegmentsByCamera[displayChannel])
                            {
                                tlVisualSearch.AddEntry(cameraNames[displayChannel], seg.Color, seg.Start, seg.End, displayChannel.ToString());
                            }
                        }
                    }

                    // The busy animation is suppressed while the modal message is open and
                    // restored afterwards. The same pattern is used for the alarm limit message
                    // below.
                    if (!bMotionAlarmsPresent && !LocalServices.BusyAnimation.Cancelled)
                    {
                        LocalServices.BusyAnimation.Suppress();
                        VigilMessageBox.Show(Languages.GetLanString("IDS_CLIENT_VISUAL_SEARCH_WARNING"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        LocalServices.BusyAnimation.UnSuppress();
                    }

                    Parser vposAlarms = vposAlarmsByServer.ContainsKey(server) ? vposAlarmsByServer[server] : null;
                    if (vposAlarms != null)
                    {
                        int AlarmCount = 0;
                        vposAlarms.MoveFirst();
                        // At most 1000 bullets per server. Alarms whose POS camera has no named
                        // row on this page are skipped and not counted.
                        while (!vposAlarms.IsEOF() && AlarmCount < 1000 && !LocalServices.BusyAnimation.Cancelled)
                        {
                            // Maps the alarm's terminal and register to a priority camera. A
                            // negative value means there is none, and the alarm is skipped.
                            int posDisplayChannel = server.GetPOSPriorityCam(NoneExceptionConvert.ToInt32WithDefault(vposAlarms.Field("terminal_num", ""), 0), NoneExceptionConvert.ToInt32WithDefault(vposAlarms.Field("register_num", ""), 0));
                            if (posDisplayChannel >= 0)
                            {
                                string cameraDisplayNameForPOS = "";
                                if (cameraNames.ContainsKey(posDisplayChannel))
                                    cameraDisplayNameForPOS = cameraNames[posDisplayChannel];

                                if (cameraDisplayNameForPOS.Length > 0)
                                {
                                    // The bullet carries pos_idx, receipt_no and alarm_idx joined
                                    // by semicolons, for example "12;R55;7", plus the channel
                                    // number as a string.
                                    tlVisualSearch.AddBullet(cameraDisplayNameForPOS, DateTime.Parse(vposAlarms.Field("server_time", "")), vposAlarms.Field("description", ""), $@"{vposAlarms.Field("pos_idx", "")};{vposAlarms.Field("receipt_no", "")};{vposAlarms.Field("alarm_idx", "")}", posDisplayChannel.ToString());
                                    AlarmCount++;
                                }
                            }

                            vposAlarms.MoveNext();
                        }

                        // The parser not being at its end here means the loop stopped at the 1000
                        // cap, so the user is told how many alarms were shown.
                        if (!vposAlarms.IsEOF() && !LocalServices.BusyAnimation.Cancelled)
                        {
                            LocalServices.BusyAnimation.Suppress();
                            VigilMessageBox.Show(Languages.GetLanString(@"IDS_EXCEPTIONS_LIMITED_TO_X").Replace("[XXX]", AlarmCount.ToString()), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            LocalServices.BusyAnimation.UnSuppress();
                        }

                        // Restricted footage is collected only for servers that returned alarm
                        // data.
                        GetRestrictedFootage(server);
                    }
                }
            }

            // Gives every row the full search window, so all rows share one time axis whatever
            // their segments cover.
            foreach (CTimelineRow row in tlVisualSearch.Rows)
            {
                row.StartDate = m_dtLastSearchFrom;
                row.EndDate = m_dtLastSearchTo;
            }

            tlVisualSearch.Refresh();
            tlVisualSearch.Visibility = System.Windows.Visibility.Visible;

            // Runs after the timeline is made visible, and the scrub starts only once the rows
            // exist.
            SetTimelineHeight();
            StartScrub();
        }

        /// <summary>
        /// Sends the audit event, starts the POS search engine for the server and then runs one of
        /// two searches. A receipt number or POS index searches by those alone, and all other
        /// filters are ignored. Otherwise the price compare type is mapped to a min and max pair.
        /// For example, eLessOrEqual with MinValue "20" gives min "" and max "20", eEqualTo "20"
        /// gives both "20", and eBetween uses MinValue and MaxValue. A non-numeric MinValue leaves
        /// both empty, so no price filter is sent.
        /// </summary>
        private void SearchPOS(CServer server, CPOSSearchParameters searchParams)
        {
            if (server == null || searchParams == null)
                return;

            CUserAudit.SendUserAuditPOSSearchEvent(server, searchParams);

            LocalServices.PosModule.POSSearchEngine.StartToSearchPOS(server);

            if (!String.IsNullOrEmpty(searchParams.ReceiptNo) || !String.IsNullOrEmpty(searchParams.POSIDX))
            {
                CSearch.PerformPOSSearch(server, searchParams.POSIDX, searchParams.ReceiptNo, "", "", "", "", "", "", "", "", "", "", "AND");
            }
            else
            {
                var MinPrice = "";
                var MaxPrice = "";

                if (NoneExceptionConvert.IsNumeric(searchParams.MinValue))
                {
                    if (searchParams.PriceCompareType == EnumPriceCompareType.eEqualTo)
                    {
                        MinPrice = searchParams.MinValue;
                        MaxPrice = searchParams.MinValue;
                    }
                    else if (searchParams.PriceCompareType == EnumPriceCompareType.eGreaterOrEqual)
                    {
                        MinPrice = searchParams.MinValue;
                    }
                    else if (searchParams.PriceCompareType == EnumPriceCompareType.eLessOrEqual)
                    {
                        MaxPrice = searchParams.MinValue;
                    }
                    else if (searchParams.PriceCompareType == EnumPriceCompareType.eBetween)
                    {
                        MinPrice = searchParams.MinValue;
                        MaxPrice = searchParams.MaxValue;
                    }
                }

                // The time range comes from the form's date pickers, not from searchParams. The OR
                // flag selects how the filters are combined.
                CSearch.PerformPOSSearch(server, "", "", searchParams.TerminalNo, searchParams.RegisterNo, FormatDateTime<DateTime>(dtpFromTime.Value, true), FormatDateTime<DateTime>(dtpToTime.Value, true), searchParams.Item, searchParams.Action, searchParams.Cashier, searchParams.Quantity, MinPrice, MaxPrice, searchParams.ORSearch ? "OR" : "AND");
            }
        }

        /// <summary>
        /// Stops the scrub before the timeline is emptied. It then clears the list, the timeline
        /// and the per-server result maps. Emptying pageServers makes the next DisplayResults
        /// repaginate, and the paging controls fall back to page 1.
        /// </summary>
        private void ClearSearchResults()
        {
            StopScrub();

            lvwSearchResults.Items.Clear();
            tlVisualSearch.ClearLines();
            tlVisualSearch.Rows.Clear();
            tlVisualSearch.Refresh();

            tlVisualSearch.Visibility = System.Windows.Visibility.Hidden;

            searchResultsByServer.Clear();
            detailedSearchResultsByServer.Clear();
            pageServers.Clear();

            currentPage = 0;
            UpdatePagingControls();
        }

        private void ClearListviewSelection()
        {
            lvwSearchResults.SelectedItems.Clear();
        }

        /// <summary>
        /// Shows the load-selected button only when the active view has a selection: timeline rows
        /// in visual mode, list items otherwise. Any exception is written to the console and leaves
        /// the button hidden.
        /// </summary>
        private void UpdateFootageSelection()
        {
            bool bActiveLoadFootage = false;
            try
            {
                if (VisualSearchEnabled)
                {
                    bActiveLoadFootage = tlVisualSearch.Rows.Count(r => r.IsSelected) > 0;
                }
                else
                {
                    if (lvwSearchResults.Items.Cast<ListViewItem>().Any(item => item.Selected))
                        bActiveLoadFootage = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }

            loadselected.Visible = bActiveLoadFootage;
        }

        /// <summary>
        /// Load-all is offered whenever the list has results. Restrict and lock is offered when at
        /// least one result server is a VIGIL server.
        /// </summary>
        private void RefreshSearchResultsUI()
        {
            loadall.Visible = lvwSearchResults.Items.Count > 0;
            RestrictLockFootageAvailable = GetSearchResultServers().Any(s => s.Type == ServerType.VIGILServer);
        }

        /// <summary>
        /// Collects each distinct server from the list items. It relies on every item's Tag being a
        /// CSearchParameters; the dictionary serves only as a set.
        /// </summary>
        private List<CServer> GetSearchResultServers()
        {
            Dictionary<CServer, bool> distinctServer = new Dictionary<CServer, bool>();
            foreach (ListViewItem li in lvwSearchResults.Items)
            {
                distinctServer[((CSearchParameters)li.Tag).Server] = true;
            }
            return distinctServer.Keys.ToList();
        }

        /// <summary>
        /// Groups servers into pages without ever splitting a server's results. A page closes once
        /// its running result count reaches the per-page setting. With a limit of 100 and counts
        /// 60, 50 and 30, page one holds the first two servers (110) and page two the third. A
        /// single server with 250 results fills a page by itself.
        /// </summary>
        private void PaginateSearchResults()
        {
            List<CServer> serversToDisplay = new List<CServer>();
            int fetchedResultsCount = 0;
            pageServers.Clear();
            foreach (CServer server in searchResultsByServer.Keys)
            {
                serversToDisplay.Add(server);
                fetchedResultsCount += searchResultsByServer[server].Count;

                if (fetchedResultsCount >= SettingsManager.GetSettingInstance<SearchSettings>().VisualSearchResultsPerPage)
                {
                    pageServers.Add(serversToDisplay);
                    serversToDisplay = new List<CServer>();
                    fetchedResultsCount = 0;
                }
            }

            if (serversToDisplay.Count > 0)
            {
                pageServers.Add(serversToDisplay);
            }
        }

        /// <summary>
        /// Builds the page list on first use, clamps the page number and rebuilds the timeline for
        /// it. With three pages, a request for 5 becomes 2 and a request for -1 becomes 0. With no
        /// pages, the clamp gives 0, the check below fails, and nothing is built or updated.
        /// </summary>
        private void DisplayResults(int requestedPage)
        {
            LocalServices.BusyAnimation.Show(this, false);

            if (pageServers.Count == 0)
            {
                PaginateSearchResults();
            }

            requestedPage = Math.Max(0, Math.Min(pageServers.Count - 1, requestedPage));

            if (requestedPage < pageServers.Count)
            {
                BuildVisualSearchResults(pageServers[requestedPage]);
                currentPage = requestedPage;
                UpdatePagingControls();
            }

            LocalServices.BusyAnimation.Hide();
        }

        private void UpdatePagingControls()
        {
            // Paging controls appear only with more than one page. Page index 1 of 3 shows "2" and
            // "/3".
            pageControls.Visible = pageServers.Count > 1;
            pageControlFirst.Enabled = currentPage > 0;
            pageControlPrev.Enabled = currentPage > 0;
            pageControlNext.Enabled = currentPage < (pageServers.Count - 1);
            pageControlLast.Enabled = currentPage < (pageServers.Count - 1);
            pageControlText.Text = (currentPage + 1).ToString();
            pageControlLabel.Text = @"/" + pageServers.Count.ToString();

        }

        /// <summary>
        /// Widens the host by value, capped at the timeline's maximum width. ZoomLevel rises only
        /// when the host was below that maximum.
        /// </summary>
        private void ZoomIn(double value)
        {
            if (eHost.Width < tlVisualSearch.MaximumWidth)
            {
                SetTimelineWidth(Math.Min(eHost.Width + value, tlVisualSearch.MaximumWidth));
                tlVisualSearch.ZoomLevel++;
            }
        }

        /// <summary>
        /// If shrinking would make the host narrower than the results panel, it snaps back to the
        /// panel width and zoom level 0 instead.
        /// </summary>
        private void ZoomOut(double value)
        {
            if (eHost.Width - value < panelResults.ClientSize.Width)
            {
                ResetZoom();
            }
            else
            {
                SetTimelineWidth(eHost.Width - value);
                tlVisualSearch.ZoomLevel--;
            }
        }

        private void ResetZoom()
        {
            // The timeline may not exist yet, and in that case nothing is reset.
            if (tlVisualSearch != null)
            {
                SetTimelineWidth(panelResults.ClientSize.Width);
                tlVisualSearch.ZoomLevel = 0;
            }
        }

        /// <summary>
        /// Converts device pixels to WPF units through TransformFromDevice. At 150% scaling, M11 is
        /// 1/1.5, so 1500 pixels become 1000 units. The host keeps the pixel width. Nothing changes
        /// while the timeline has no presentation source.
        /// </summary>
        private void SetTimelineWidth(double width)
        {
            var source = System.Windows.PresentationSource.FromVisual(tlVisualSearch);
            if (source == null)
                return;

            var matrix = source.CompositionTarget.TransformFromDevice;

            tlVisualSearch.Width = width * matrix.M11;
            eHost.Width = (int)width;

            // The zoom buttons are enabled from the new host width against the maximum and the
            // panel width.
            zoomin.Enabled = eHost.Width < (int)tlVisualSearch.MaximumWidth;
            zoomout.Enabled = eHost.Width > panelResults.ClientSize.Width;
        }

        /// <summary>
        /// Scales the zoom step by the stopwatch's elapsed seconds, with one step as the floor.
        /// With a step of 50, 3 seconds gives 150 and 0.5 seconds gives 50.
        /// </summary>
        private double GetZoomValue() => Math.Max(tlVisualSearch.DefaultZoomStepValue, sWatch.Elapsed.TotalSeconds * tlVisualSearch.DefaultZoomStepValue);

        /// <summary>
        /// Opens playback for _clickedItem using the camera in DraggedListItem. With no clicked
        /// item it returns false and reports no creation failure. With no dragged item it only
        /// switches the snap layout page and returns false. An existing playback with the same
        /// parameters is reused, or cued if a cue time is given. Otherwise any playback of the same
        /// server and camera is unloaded, and a new window is created.
        /// </summary>
        public bool LaunchPlayback(out bool createPlaybackFailed, int nArrayIndex = -1, int nScreenIndex = -1, string sCuetimestamp = null, int nDigitalPresetNo = -1)
        {
            scrubForm?.HideScrub();

            bool bResult = false;
            createPlaybackFailed = false;

            if (_clickedItem != null)
            {
                // Switches to the playback layout page before the server is checked.
                CSnapLayout.DisplaySnapLayoutPage("playback", true);

                var cSearchParameters = new CSearchParameters()
                {
                    Server = _clickedItem.Server
                };

                if (cSearchParameters.Server == null)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_UNABLETOSEARCH"), Languages.GetLanString("IDS_ERRPLAYBACK"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    _clickedItem = null;
                    return false;
                }
                else
                {
                    // Attaches this server's stored results. The indexer throws if the server has
                    // no entry in searchResultsByServer.
                    cSearchParameters.Server.SearchResults = searchResultsByServer[cSearchParameters.Server];
                }

                int posDisplayChannel = -1;

                if (DraggedListItem != null)
                {
                    // Column 4 of the result row holds the camera number and column 1 its name.
                    // int.Parse throws on a non-numeric cell.
                    cSearchParameters.CameraNumber = int.Parse(DraggedListItem.SubItems[4].Text);
                    var digitalPtzPreset = cSearchParameters.Server.GetDigitalPTZPreset(cSearchParameters.CameraNumber, nDigitalPresetNo);
                    if (digitalPtzPreset != null)
                    {
                        posDisplayChannel = digitalPtzPreset.POSNO;
                        cSearchParameters.DigitalPresetNo = nDigitalPresetNo;
                        cSearchParameters.DigitalPresetName = digitalPtzPreset.Description;
                    }
                    cSearchParameters.CameraName = DraggedListItem.SubItems[1].Text;
                    cSearchParameters.RequestedStartTime = FormatDateTime<DateTime>(m_dtLastSearchFrom, true);
                    cSearchParameters.RequestedEndTime = FormatDateTime<DateTime>(m_dtLastSearchTo, true);

                    // Servers limited to one day get an end time of 23:59:59 on the day after the
                    // start. A search from day D 10:00 to day D+3 ends at D+1 23:59:59.
                    if (cSearchParameters.Server.LimitSearchToOneDay && m_dtLastSearchTo > m_dtLastSearchFrom.AddDays(1))
                    {
                        cSearchParameters.RequestedEndTime = FormatDateTime<DateTime>(DateTime.Parse(m_dtLastSearchFrom.AddDays(1).ToShortDateString() + " 23:59:59"), true);
                    }
                    // Mode indexes 0 to 3 take the combo's data value, defaulting to ePlayback;
                    // any later index uses ePlaybackStart.
                    if (cboMode.SelectedIndex <= 3)
                    {
                        cSearchParameters.Mode = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboMode, (int)EnumPlaybackMode.ePlayback);
                    }
                    else
                    {
                        cSearchParameters.Mode = (int)EnumPlaybackMode.ePlaybackStart;
                    }

                    // A slot of -1 means no running playback matches these parameters.
                    var nSlot = RunningPlaybacksManager.CheckForExistingParameters(cSearchParameters, out CPlayback playback);

                    if (nSlot > -1)
                    {
                        // With a cue time, a live window in the slot is cued to it; otherwise a
                        // new window is created for the slot.
                        if (!string.IsNullOrEmpty(sCuetimestamp))
                        {
                            if (RunningPlaybacksManager.AllPlaybacks[nSlot] != null && !RunningPlaybacksManager.AllPlaybacks[nSlot].IsDisposed)
                            {
                                RunningPlaybacksManager.AllPlaybacks[nSlot].CueToTime(DateTime.Parse(sCuetimestamp), 0, ATLCANNEDFEEDCLIENTLib.EnumFrameCueConstants.eFrameCueCodeByTimestamp);
                            }
                            else if (RunningPlaybacksManager.CreatePlaybackWindow(cSearchParameters, nArrayIndex, false, posDisplayChannel))
                            {
                                bResult = true;
                            }
                            else
                            {
                                createPlaybackFailed = true;
                            }
                        }

                        // When the screen matches or none was requested, it returns here without
                        // opening another window. A different screen falls through and reopens the
                        // playback there.
                        if (nScreenIndex == cSearchParameters.ScreenIndex || nScreenIndex < 0)
                        {
                            DraggedListItem = null;
                            return bResult;
                        }
                    }

                    // Unloads every one of the 16 slots showing the same server and camera, so the
                    // new window replaces them.
                    for (int i = 0; i < 16; i++)
                    {
                        if (RunningPlaybacksManager.AllPlaybacks[i] != null && !RunningPlaybacksManager.AllPlaybacks[i].IsDisposed &&
                            RunningPlaybacksManager.AllPlaybacks[i].Server == cSearchParameters.Server && RunningPlaybacksManager.AllPlaybacks[i].CameraNumber == cSearchParameters.CameraNumber)
                        {
                            RunningPlaybacksManager.UnloadPlaybackObjects(i, true, false);
                        }
                    }

                    cSearchParameters.ScreenIndex = nScreenIndex;
                    Parser newSearchResults = null;
                    if (RunningPlaybacksManager.CreatePlaybackWindow(cSearchParameters, nArrayIndex, false, ref newSearchResults, null, out _, out playback, sCuetimestamp, null, true, true, false, false, posDisplayChannel, m_bShowMessage))
                    {
                        bResult = true;
                    }
                    else
                    {
                        createPlaybackFailed = true;
                    }
                    // When the setting disallows live and playback streams together, live feeds
                    // are suspended after the launch attempt, whether it succeeded or not.
                    if (!SettingsManager.GetSettingInstance<PlaybackSettings>().LiveAndPlaybackStreamsSimultaneously)
                        LocalServices.LiveProvider.SuspendAllLiveFeed(true);

                    DraggedListItem = null;
                }

                _clickedItem = null;

                // The search form is minimized after a successful launch unless selected footage
                // is being loaded.
                if (!IsLoadingSelectedFootage & bResult)
                    this.WindowState = FormWindowState.Minimized;
            }

            return bResult;
        }

        /// <summary>
        /// Finds the first list item whose title matches, trimmed and ignoring case. The title is
        /// the camera name column, or with multi-search the item text plus ": " plus that name, so
        /// "Store: Door" matches item "Store" with camera "Door". It returns null and a null item
        /// when nothing matches.
        /// </summary>
        private CSearchParameters GetSearchParametersByTitle(string title, out ListViewItem searchResultItem)
        {
            searchResultItem = null;
            foreach (ListViewItem item in this.lvwSearchResults.Items)
            {
                var test = item.SubItems[1].Text.Trim();
                if (this.MultiSearchSupported)
                    test = string.Concat(item.Text.Trim(), @": ", item.SubItems[1].Text.Trim());

                if (string.Compare(test, title.Trim(), StringComparison.OrdinalIgnoreCase) == 0)
                {
                    searchResultItem = item;
                    return (CSearchParameters)item.Tag;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the two fields LaunchPlayback reads from the matching list item and launches with
        /// snap layout updates locked around the call. An unknown title returns false with
        /// createPlaybackFailed left true.
        /// </summary>
        public bool LaunchPlaybackByTitle(string title, out bool createPlaybackFailed, string sSyncTime = null, int nDigitalPresetNo = -1)
        {
            createPlaybackFailed = true;
            ListViewItem item;
            var sp = GetSearchParametersByTitle(title, out item);
            if (sp == null)
            {
                return false;
            }
            _clickedItem = sp;
            DraggedListItem = item;
            CSnapLayout.LockSnapLayoutUpdates();
            var result = LaunchPlayback(out createPlaybackFailed, sCuetimestamp: sSyncTime, nDigitalPresetNo: nDigitalPresetNo);
            CSnapLayout.UnlockSnapLayoutUpdates();
            return result;
        }
    }
}
