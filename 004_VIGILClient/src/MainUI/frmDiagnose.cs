/*
 * Shows live-stream diagnostics as a tree of text nodes, one branch per open live camera view or
 * virtual switch feed, and refreshes it on a timer. RefreshDetails clears and rebuilds the whole
 * tree. It adds CPU usage and three placeholder total nodes, then has each distinct server refresh
 * its settings, and then walks the open forms, calling AddRenderInfo, AddRecordingFPSInfo and
 * AddLiveStatisticInfo for each feed in that order. The two info methods add to shared counter
 * fields, which RefreshDetails resets beforehand and writes into the total nodes afterwards.
 * Recording speeds are cached per camera number until Refresh is pressed, and Save writes the tree
 * out as indented text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.PInvoke;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.Live;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VirtualSwitch;

namespace VIGILClient.MainUI
{
    internal partial class frmDiagnose : FormVigilBase
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent must run first so the controls exist before the base initialisation
        /// and before chkPause is recoloured.
        /// </summary>
        public frmDiagnose()
        {
            InitializeComponent();
            base.InitializeVigilForm(false, 120);

            // One slot for each camera number from 0 to 255, filled lazily by AddRecordingFPSInfo.
            RecordingSpeed = new string[256];
            // chkPause is shown as a button, and this gives it the form's own background.
            chkPause.BackColor = BackColor;
        }

        #endregion

        #region Private Member
        //
        // Member

        const int INDENT_SPACE = 4;
        /// <summary>
        /// Sum of nBitrate over every feed that has statistics, reset on each refresh.
        /// </summary>
        private int m_nTotalBitrate;
        /// <summary>
        /// Sum over feeds of displayed frames per second times pixel count; RefreshDetails divides
        /// it by 1024² for the megapixel total.
        /// </summary>
        private double m_dTotalResolution;
        /// <summary>
        /// Counts feeds whose renderer was read in AddRenderInfo.
        /// </summary>
        private int m_nTotalCam;
        /// <summary>
        /// Pixel count of the feed last passed to AddRenderInfo, which AddLiveStatisticInfo reads
        /// for the same feed right after.
        /// </summary>
        private int m_nResolution;
        /// <summary>
        /// Cached recording-speed text, indexed by camera number; an empty slot means not fetched
        /// yet.
        /// </summary>
        private string[] RecordingSpeed { get; set; }

        #endregion

        #region Overrides

        /// <summary>
        /// Sealing the override means the read of BackColor in the constructor cannot reach an
        /// override in a derived class.
        /// </summary>
        public sealed override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; }
        }

        protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            // The buttons auto-size but chkPause does not, so after scaling it is given
            // cmdRefresh's size to keep the row even.
            chkPause.Size = cmdRefresh.Size;
        }
        #endregion

        #region Events

        #region Form Events
        private void CmdClose_Click(Object eventSender, EventArgs eventArgs)
        {
            // Closing raises Closed, where statistics collection is stopped and the timer
            // disposed.
            Close();
        }

        private void CmdRefresh_Click(Object eventSender, EventArgs eventArgs)
        {
            LocalServices.BusyAnimation.Show(this);
            // A new empty cache makes AddRecordingFPSInfo ask each server again, which also clears
            // cached connection errors.
            RecordingSpeed = new string[256];
            RefreshDetails();
            LocalServices.BusyAnimation.Hide();
        }

        private void FrmDiagnose_Load(Object eventSender, EventArgs eventArgs)
        {
             // Statistics collection is started before the first rebuild, so the feeds have data
             // to report.
             LocalServices.LiveStreamStatistics.StartStatistics();
             // With the designer values (enabled, 5000 ms) this sets 5. The ValueChanged handler
             // then re-applies the interval as 5 × 1000. The designer interval must stay within
             // the control's range (Maximum is 10), or NumericUpDown rejects the value.
             udUpdateFrequency.Value = (tmrUpdate.Enabled ? tmrUpdate.Interval : 0) / 1000;
             LocalServices.BusyAnimation.Show(this);
             RefreshDetails();
             LocalServices.BusyAnimation.Hide();
        }

        private void FrmDiagnose_Closed(object eventSender, EventArgs eventArgs)
        {
            // Statistics are stopped only when the service still exists.
            if (LocalServices.LiveStreamStatistics != null)
                LocalServices.LiveStreamStatistics.StopStatistics();
            // Disposing the timer ensures no Tick can rebuild the tree of a closed form.
            tmrUpdate.Dispose();
        }

        private void ChkPause_CheckStateChanged(object eventSender, EventArgs eventArgs)
        {
            // Checking Pause stops the timer and greys out the frequency controls; unchecking sets
            // all four back to enabled.
            tmrUpdate.Enabled = lblSeconds.Enabled = lblUpdateFrequency.Enabled = udUpdateFrequency.Enabled =  (chkPause.CheckState == CheckState.Unchecked);
        }

        private void TmrUpdate_Tick(object eventSender, EventArgs eventArgs)
        {
            RefreshDetails();
        }
        #endregion

        /// <summary>
        /// Replaces the designer captions with localized text.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_INFORMATION");
            cmdClose.Text = Languages.GetLanString("IDS_CLOSE");
            cmdSave.Text = Languages.GetLanString("IDS_SAVE");
            cmdRefresh.Text = Languages.GetLanString("IDS_REFRESH");
            chkPause.Text = Languages.GetLanString("IDS_PAUSE");
            lblUpdateFrequency.Text = Languages.GetLanString("IDS_UPDATE_FREQUENCY");
            lblSeconds.Text = Languages.GetLanString("IDS_SECONDS_ABBREV");
        }

        #endregion

        #region Automatic Tree Control

        private void RefreshDetails()
		{
            // The timer is held off during the rebuild, and its earlier state is restored at the
            // end so a paused form stays paused.
            var bWasTimerEnabled = tmrUpdate.Enabled;
            tmrUpdate.Enabled = false;

			// save the scroll info for restore
			Win32.SCROLLINFO oScrollInfo = new Win32.SCROLLINFO();
			// GetScrollInfo needs cbSize set to the struct size. The vertical scroll position is
			// saved here because Clear resets it, and SetScrollInfo puts it back after the
			// rebuild.
			oScrollInfo.cbSize = (uint)Marshal.SizeOf(oScrollInfo);
			oScrollInfo.fMask = Win32.SIF_ALL;
			Win32.GetScrollInfo(tvDetails.Handle, Win32.SB_VERT, ref oScrollInfo);

            //
            // Init Counter
            m_nTotalBitrate = 0;
            // m_nResolution is not reset here because AddRenderInfo resets it for every feed.
            m_nTotalCam = 0;
            m_dTotalResolution = 0;

			//
			// Rebuild Tree
            tvDetails.BeginUpdate();
            tvDetails.Nodes.Clear();

            // The reading is rounded up for display, so 80.2 shows as 81.
            float cpuUsage = LocalServices.CpuUsageDetecor.CurrentUsagePercentage();
            tvDetails.Nodes.Add($"{Languages.GetLanString("IDS_HM_LAST_UPDATED")}: {CGlobals.FormatDateTime(DateTime.Now, true)}");
            TreeNode tvNode = tvDetails.Nodes.Add(Languages.GetLanString("IDS_HM_CPU_USAGE") + ": " + ((int)Math.Ceiling((double)cpuUsage)).ToString());

            // Above 90 is red and above 80 is yellow; exactly 80 gets no colour and exactly 90 is
            // yellow.
            if (cpuUsage > 90f)
            {
                ColorNode(tvNode, Color.Red);
            }
            else if (cpuUsage > 80f)
            {
                ColorNode(tvNode, Color.Yellow);
            }

            // The three total nodes are added first so they sit above the feed branch, and their
            // text is filled in only after AddLiveDetails has summed the counters.
            TreeNode tvRoot1 = tvDetails.Nodes.Add(Languages.GetLanString("IDS_TOTAL"));
            TreeNode tvRoot3 = tvDetails.Nodes.Add(Languages.GetLanString("IDS_TOTAL"));
            TreeNode tvRoot4 = tvDetails.Nodes.Add(Languages.GetLanString("IDS_BITRATE"));

            // Each server refreshes its settings before the feed nodes, including recording
            // speeds, are built.
            RetrieveServerSettings();

            AddLiveDetails();

            // Update Total Size Info
            tvRoot1.Text = Languages.GetLanString("IDS_CAMERAS") + " " + Languages.GetLanString("IDS_TOTAL") + m_nTotalCam;
            // Example: one 1920×1080 feed displayed at 25 fps gives 51,840,000, and 51,840,000 /
            // 1,048,576 is shown as 49.438.
            tvRoot3.Text = Languages.GetLanString("IDS_IMAGESIZE") + " " + Languages.GetLanString("IDS_TOTAL") + " " + string.Format("{0:###0.000}", m_dTotalResolution / (1024.0 * 1024.0)) + " MegaPixel Per Second";
            // Example: a total of 4,000,000 is divided by 1,048,576 and shown as 3.815.
            tvRoot4.Text = Languages.GetLanString("IDS_BITRATE") + " " + Languages.GetLanString("IDS_TOTAL") + " " + string.Format("{0:###0.000}", m_nTotalBitrate / (1024.0 * 1024.0)) + "Mbps";

            tvDetails.ExpandAll();
			tvDetails.EndUpdate();

			// Restored after EndUpdate so the scroll bar reflects the rebuilt tree.
			Win32.SetScrollInfo(tvDetails.Handle, Win32.SB_VERT, ref oScrollInfo, true);

            tmrUpdate.Enabled = bWasTimerEnabled;
		}

        /// <summary>
        /// Adds the recording speed line for one camera. A slot is filled only when it is empty and
        /// a server is given; callers always pass a non-null server.
        /// </summary>
        private void AddRecordingFPSInfo(TreeNode oNode, CServer oServer, int nCameraNumber)
        {
            if (string.IsNullOrEmpty(RecordingSpeed[nCameraNumber]) && oServer != null)
            {
                // Simulated DVRs get a fixed label instead of a server query.
                if (oServer.IsSimulatedDvr)
                {
                    RecordingSpeed[nCameraNumber] = Languages.GetLanString("IDS_SET_BY_CAMERA");
                }
                else
                {
                  // An empty reply is cached as the connection-error text, so the error stays
                  // until Refresh clears the cache.
                  string recordingSpeed = oServer.GetCameraRecordingSpeed(nCameraNumber);
                  if (!string.IsNullOrEmpty(recordingSpeed))
                    RecordingSpeed[nCameraNumber] = recordingSpeed;
                  else
                    RecordingSpeed[nCameraNumber] = Languages.GetLanString("IDS_CONNECTION_ERROR");
                }
            }

            var recordingFPSString = Languages.GetLanString("IDS_RECORDING_FPS") + ": " + RecordingSpeed[nCameraNumber];
            TreeNode tvNode = oNode.Nodes.Add("", recordingFPSString);
            // The line turns red when the cached text matches the current localized
            // connection-error string.
            if (RecordingSpeed[nCameraNumber].CompareTo(Languages.GetLanString("IDS_CONNECTION_ERROR")) == 0)
            {
                ColorNode(tvNode, Color.Red);
            }
        }

        /// <summary>
        /// Asks every server behind a visible feed to refresh its settings. The HashSet makes this
        /// happen once per server even when many feeds share it.
        /// </summary>
        private void RetrieveServerSettings()
        {
            var retriveServers = new HashSet<CServer>();

            // Forms that have MDI children are searched for live views; forms without any are
            // checked for a virtual switch. AddLiveDetails uses the same filters, so the servers
            // match the feeds shown.
            foreach (var f in Application.OpenForms.Cast<Form>())
            {
                if (f.MdiChildren.Length > 0)
                {
                    foreach (var child in f.MdiChildren)
                    {
                        //
                        // Live
                        var form = child as frmModularLive;
                        // Views with no feed or server, or for which GetSuspended(0) is true, are
                        // skipped.
                        if (form != null && form.LiveFeed != null && form.LiveFeed.Server != null && !form.GetSuspended(0))
                        {
                            retriveServers.Add(form.LiveFeed.Server);
                        }
                    }
                }
                else
                {
                    //
                    // Virtual Switch
                    frmVirtualSwitch vsForm = f as frmVirtualSwitch;
                    if (vsForm != null)
                    {
                        foreach (var lf in vsForm.LiveFeeds)
                        {
                            if (lf != null && lf.Server != null)
                            {
                                retriveServers.Add(lf.Server);
                            }
                        }
                    }
                }
            }

            foreach (var server in retriveServers)
            {
                server.RetrieveServerSettings();
            }
        }

        /// <summary>
        /// Adds one child under a single parent node for each qualifying live view or virtual
        /// switch feed. AddRenderInfo must run before AddLiveStatisticInfo, because it sets
        /// m_nResolution and creates the keyed surface-format node that the statistics method looks
        /// up.
        /// </summary>
        private void AddLiveDetails()
        {
            //
            // Ext Live Video
            TreeNode tvExtLiveNode = tvDetails.Nodes.Add(Languages.GetLanString("IDS_EXTLIVEVIDEO"));
            tvExtLiveNode.Expand();

            foreach (var f in Application.OpenForms.Cast<Form>())
            {
                if (f.MdiChildren.Length > 0)
                {
                    foreach (var child in f.MdiChildren)
                    {
                        //
                        // Live
                        var form = child as frmModularLive;
                        if (form != null && form.LiveFeed != null && form.LiveFeed.Server != null && !form.GetSuspended(0))
                        {
                            string strCameraName = form.CameraName;

                            // For a digital preset, the preset's description is appended to the
                            // camera name when it is found.
                            if (form.LiveFeed.IsDigitalPreset)
                            {
                                CDigitalPTZ dPTZ = form.LiveFeed.Server.GetDigitalPTZPreset(form.LiveFeed.CameraNumber, form.LiveFeed.DigitalPresetNo);
                                if (dPTZ != null)
                                {
                                    strCameraName = strCameraName + " - " + dPTZ.Description;
                                }
                            }

                            TreeNode tvTemp = tvExtLiveNode.Nodes.Add("", form.ServerDescription + " - " + strCameraName);
                            tvTemp.Expand();

                            // For live views the GPU-decoding flag comes from the form; virtual
                            // switch feeds derive it at 573.
                            AddRenderInfo(tvTemp, form.LiveFeed.PictureScreen.Renderer, form.IsUsingGpuHardwareDecoding);
                            AddRecordingFPSInfo(tvTemp, form.LiveFeed.Server, form.LiveFeed.CameraNumber);
                            AddLiveStatisticInfo(tvTemp, form.LiveFeed.LiveFeedObject);
                        }
                    }
                }
                else
                {
                    //
                    // Virtual Switch
                    frmVirtualSwitch vsForm = f as frmVirtualSwitch;
                    if (vsForm != null)
                    {
                        foreach (var lf in vsForm.LiveFeeds)
                        {
                            if (lf != null && lf.Server != null)
                            {
                                TreeNode tvTemp = tvExtLiveNode.Nodes.Add("", lf.ServerName + " - " + lf.CameraName);
                                tvTemp.Expand();

                                // A feed counts as GPU-decoded only if its object exists, has no
                                // signal loss and uses the DXVA2 decoder.
                                AddRenderInfo(tvTemp, lf.PictureScreen.Renderer, lf.LiveFeedObject != null && !lf.LiveFeedObject.SignalLoss && lf.LiveFeedObject.UseFFDXVA2Decoder);
                                AddRecordingFPSInfo(tvTemp, lf.Server, lf.CameraNumber);
                                AddLiveStatisticInfo(tvTemp, lf.LiveFeedObject);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any exception while reading statistics is swallowed by the catch, so the method stops
        /// quietly and keeps the nodes already added.
        /// </summary>
        private void AddLiveStatisticInfo(TreeNode oNode, ATLLIVEFEEDCLIENTLib.LiveFeed liveFeedObject)
        {
            try
            {
                if (liveFeedObject != null)
                {
                    //
                    // Receieve Process Info
                    ATLLIVEFEEDCLIENTLib.tagLiveStatistics LiveInfo = liveFeedObject.Statistics;
                    // A feed with no bitrate yet gets only a yellow wait line and adds nothing to
                    // the totals.
                    if (LiveInfo.nBitrate > 0)
                    {
                        //
                        // Average Speed
                        double dReceiveSpeed = 0;
                        if (LiveInfo.dReceiveMean > 0)
                        {
                            // The mean is treated as a frame interval in ms, so a mean of 40 gives
                            // 1000 / 40 = 25 fps; a zero mean gives 0.
                            dReceiveSpeed = 1000 / LiveInfo.dReceiveMean;
                        }
                        else
                        {
                            dReceiveSpeed = 0;
                        }

                        double dDisplaySpeed = 0;
                        if (LiveInfo.dDisplayMean > 0)
                        {
                            dDisplaySpeed = 1000 / LiveInfo.dDisplayMean;
                        }
                        else
                        {
                            dDisplaySpeed = 0;
                        }

                        // FPS Warning
                        bool bFPSWarning = false;
                        // Warns when display lags reception by at least 5%. Example: received 25,
                        // displayed 23.5 gives 1.5 / 25 = 0.06, so it warns; displayed 23.8 gives
                        // 0.048, so it does not.
                        if (dReceiveSpeed > 0 && dDisplaySpeed > 0 && (((dReceiveSpeed - dDisplaySpeed) / dReceiveSpeed) >= 0.05))
                        {
                            bFPSWarning = true;
                        }

                        // TransferWarning
                        bool bTransferWarning = false;
                        double dServerSendSpeed = liveFeedObject.CaptureFPS;
                        int nFPS = (int)(liveFeedObject.FeedSpeed);
                        // Checked only when the requested speed is 30 or more, which the text
                        // shows as maximum. Example: server 30, received 28 gives 2 / 30 ≈ 0.067,
                        // so it warns.
                        if (nFPS >= 30 && dReceiveSpeed > 0 && dServerSendSpeed > 0 && (((dServerSendSpeed - dReceiveSpeed) / dServerSendSpeed) >= 0.05))
                        {
                            bTransferWarning = true;
                        }

                        // Update Total FrameSize Per Second
                        m_dTotalResolution += dDisplaySpeed * m_nResolution;

                        if (oNode != null)
                        {
                            string strLiveSpeed = "FPS - " + Languages.GetLanString("IDS_SERVER_PROCESSED") + ": " + string.Format("{0:####0.0}", dServerSendSpeed);
                            strLiveSpeed += " / " + Languages.GetLanString("IDS_REQUESTED") + ": " + (nFPS >= 30 ? Languages.GetLanString("IDS_SPEEDMAXIMUM") : nFPS.ToString());
                            strLiveSpeed += " / " + Languages.GetLanString("IDS_RECEIVED") + ": " + string.Format("{0:####0.0}", dReceiveSpeed);
                            strLiveSpeed += " / " + Languages.GetLanString("IDS_DISPLAYED") + ": " + string.Format("{0:####0.0}", dDisplaySpeed);


                            TreeNode tvTemp = oNode.Nodes.Add("", strLiveSpeed);

                            if (bFPSWarning || bTransferWarning)
                            {
                                // The speed line is red when a display warning exists and yellow
                                // when only the transfer warning does; each warning also gets its
                                // own line.
                                ColorNode(tvTemp, bFPSWarning ? Color.Red : Color.Yellow);
                                if (bTransferWarning)
                                {
                                    ColorNode(oNode.Nodes.Add("", Languages.GetLanString("IDS_WARNING_LCASE") + ": " + Languages.GetLanString("IDS_FRAME_TRANSFER_WARNING")), Color.Yellow);
                                }
                                if (bFPSWarning)
                                {
                                    ColorNode(oNode.Nodes.Add("", Languages.GetLanString("IDS_ERRORCAPTION") + ": " + Languages.GetLanString("IDS_FRAME_DISPLAY_WARNING")), Color.Red);
                                }
                            }

                            // skip SD handling since FPS is usually higher than 5
                            bool bDeviationWarning = false;

                            // Example: a display mean of 40 ms with a standard deviation of 20 ms
                            // gives 0.5, so it warns at 25 fps.
                            if (LiveInfo.dDisplayMean > 0 && dDisplaySpeed > 5 && (LiveInfo.dDisplayStdDev / LiveInfo.dDisplayMean >= 0.5))
                            {
                                bDeviationWarning = true;
                            }

                            oNode.Nodes.Add("", Languages.GetLanString("IDS_STANDARD_DEVIATION") + " - " + Languages.GetLanString("IDS_RECEIVED") + ": " + string.Format("{0:####0.0}", LiveInfo.dReceiveStdDev) + "ms" +
                                    " / " + Languages.GetLanString("IDS_DISPLAYED") + ": " + string.Format("{0:####0.0}", LiveInfo.dDisplayStdDev) + "ms");

                            if (bDeviationWarning)
                            {
                                oNode.Nodes.Add("", Languages.GetLanString("IDS_WARNING_LCASE") + ": " + Languages.GetLanString("IDS_UNEVEN_FRAME_INTERVAL"));
                            }

                            oNode.Nodes.Add("", Languages.GetLanString("IDS_INTERVAL") + " (" + Languages.GetLanString("IDS_SPEEDMAXIMUM") + ") - " + Languages.GetLanString("IDS_RECEIVED") + ": " + LiveInfo.nReceiveMax + "ms" +
                                " / " + Languages.GetLanString("IDS_DISPLAYED") + ": " + LiveInfo.nDisplayMax + "ms");

                            oNode.Nodes.Add("", Languages.GetLanString("IDS_INTERVAL") + " (" + Languages.GetLanString("IDS_MINIMUM") + ") - " + Languages.GetLanString("IDS_RECEIVED") + ": " + LiveInfo.nReceiveMin + "ms" +
                                " / " + Languages.GetLanString("IDS_DISPLAYED") + ": " + LiveInfo.nDisplayMin + "ms");

                            // Example: 2,500,000 is shown as 2500.0Kbps.
                            oNode.Nodes.Add("", Languages.GetLanString("IDS_BITRATE") + ": " + string.Format("{0:###0.0}", LiveInfo.nBitrate / 1000.0) + "Kbps");
                        }

                        // The bitrate is added to the total even when no node is given.
                        m_nTotalBitrate += LiveInfo.nBitrate;
                    }
                    else if (oNode != null)
                    {
                        ColorNode(oNode.Nodes.Add("", $"{Languages.GetLanString("IDS_WAIT_FOR_STATISTIC_INFORMATION")} ... "), Color.Yellow);
                        // The surface node is found by the key AddRenderInfo gave it, and its
                        // colour is cleared. If the feed had no renderer, the search result is
                        // empty, indexing it throws, and the catch below swallows the error after
                        // the wait line is added.
                        ColorNode(oNode.Nodes.Find("SurfaceFormatNode", false)[0], Color.Empty);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds the renderer lines for one feed. m_nResolution is reset first, so a null renderer
        /// or a failed read leaves 0 for the statistics step.
        /// </summary>
        private void AddRenderInfo(TreeNode oNode, ATLDIRECTDRAWRENDERERLib.Renderer oRender, bool isUsingGpuHardwareDecoding)
        {
            try
            {
                m_nResolution = 0;
                if (oRender != null)
                {
                    //
                    // Render Resolution
                    int nResolutionWidth = oRender.VideoInputWidth;
                    int nResolutionHeight = oRender.VideoInputHeight;
                    // Example: 1920 × 1080 gives 2,073,600 pixels.
                    m_nResolution = nResolutionWidth * nResolutionHeight;

                    if (oNode != null)
                    {
                        //
                        // Rendering Info
                        oNode.Nodes.Add("", Languages.GetLanString("IDS_DISPLAY_DEVICE") + ": " + oRender.DisplayDescription);
                        oNode.Nodes.Add("", Languages.GetLanString("IDS_SCREENRESOLUTION") + ": " + nResolutionWidth.ToString() + "X" + nResolutionHeight.ToString());
                        oNode.Nodes.Add("", Languages.GetLanString("IDS_WINDOW_SIZE") + ": " + oRender.ClientWidth + "X" + oRender.ClientHeight);
                        // Under GPU decoding, the surface count and format lines show fixed values
                        // instead of the renderer's.
                        oNode.Nodes.Add("", Languages.GetLanString("IDS_USER_SURFACE_COUNT") + ": " + (isUsingGpuHardwareDecoding ? "2" : oRender.UserTextureCount.ToString()));

                        //
                        // Surface Info
                        TreeNode tvSurface = oNode.Nodes.Add("SurfaceFormatNode", Languages.GetLanString("IDS_VIDEO_SURFACE_FORMAT") + ": " + (isUsingGpuHardwareDecoding ? "NV12" : CClientServer.FourCC(oRender.RawRenderFormat)));

                        // Warning YUY2 mode
                        if (nResolutionWidth <= 2048 && nResolutionHeight <= 2048 && oRender.RawRenderFormat == 0/*YUY2*/)
                        {
                            // Flagged yellow only when both dimensions are at most 2048;
                            // AddLiveStatisticInfo may clear this colour again.
                            ColorNode(tvSurface, Color.Yellow);
                        }
                    }

                    //
                    // Update Total Camera Info
                    m_nTotalCam++;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Colours a node's background; a null node is ignored. Color.Empty resets it to the
        /// default.
        /// </summary>
        private void ColorNode(TreeNode oNode, System.Drawing.Color clr)
        {
            if (oNode != null)
            {
                oNode.BackColor = clr;

                if (VigilThemeManager.CurrentTheme == VigilTheme.Dark)
                {
                    // In the dark theme, red and yellow backgrounds get black text; other colours
                    // leave the text colour unchanged.
                    if (clr == Color.Yellow || clr == Color.Red)
                        oNode.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// An empty filename means the dialog was cancelled, and nothing is written. StreamWriter
        /// creates or overwrites the file, and any failure is shown in a message box.
        /// </summary>
        private void CmdSave_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                string sFilename = SaveFileName();
                if (sFilename.Length > 0)
                {
                    using (System.IO.StreamWriter saveFile = new System.IO.StreamWriter(sFilename))
                    {
                        int nIndent = 0;
                        // Starting at the first top-level node is enough, because ParseAndSaveTree
                        // follows both child and sibling links and so writes the whole tree.
                        ParseAndSaveTree(tvDetails.Nodes[0], ref nIndent, saveFile);
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED") + " " + ex.Message,
                             AssemblyHelper.GetTitle(Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Description : Prompt a Save dialog and return the filename that the user selected.  If no file was selected - return empty string.
        /// Return        :   Returns the complete path of the filename selected or , string.Empty if not valid.
        /// </summary>
        private string SaveFileName()
        {
            // Any failure while showing the dialog also leaves this empty, so the caller treats it
            // as cancelled.
            string sFileName = string.Empty;
            try
            {
                // Prompt for a file
                using (SaveFileDialog oSaveFile = new SaveFileDialog())
                {
                    oSaveFile.RestoreDirectory = false;
                    oSaveFile.Filter = "Text File (*.txt)|*.txt";
                    oSaveFile.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    if (oSaveFile.ShowDialog() == DialogResult.OK)
                    {
                        // make sure the filename selected is valid.
                        if (oSaveFile.FileName.Substring(Math.Max(oSaveFile.FileName.Length - 4, 0)) != oSaveFile.DefaultExt)
                        {
                            sFileName = oSaveFile.FileName + oSaveFile.DefaultExt;
                        }
                        else
                        {
                            sFileName = oSaveFile.FileName;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return sFileName;
        }


        /// <summary>
        /// Writes nodes in pre-order, indenting four spaces per level. It recurses into the first
        /// child, then into the next sibling, so the stack grows with sibling count as well as
        /// depth. The shared ref counter rises before children and falls after the last sibling of
        /// a list. Example: top-level X and Y, with Z under Y, gives "X", "Y" and "    Z".
        /// </summary>
        private void ParseAndSaveTree(System.Windows.Forms.TreeNode oNode, ref int nIndent, System.IO.StreamWriter saveFile)
        {
            //
            // Save Item
            System.Text.StringBuilder sbSaveString = new System.Text.StringBuilder();
            sbSaveString.Append(' ', nIndent * INDENT_SPACE);
            sbSaveString.Append(oNode.Text);

            saveFile.WriteLine(sbSaveString.ToString());

            //
            // Process only if there is child nodes
            if (oNode.GetNodeCount(false) > 0)
            {
                nIndent++;
                ParseAndSaveTree(oNode.FirstNode, ref nIndent, saveFile);
            }
            oNode = oNode.NextNode;
            if (oNode != null)
            {
                ParseAndSaveTree(oNode, ref nIndent, saveFile);
            }
            else
            {
                nIndent--;
            }
        }
        #endregion

    /// <summary>
    /// Keeps the value inside the control's range, then applies it. 0 stops refreshing, and e.g. 3
    /// sets a 3000 ms interval and starts the timer. The Load handler triggers this when it sets
    /// the first value.
    /// </summary>
    private void UdUpdateFrequency_Change(Object eventSender, EventArgs eventArgs)
    {
      try
      {
        udUpdateFrequency.Value = Math.Min(udUpdateFrequency.Maximum, Math.Max(udUpdateFrequency.Minimum, udUpdateFrequency.Value));

        tmrUpdate.Enabled = false;
        if (udUpdateFrequency.Value == 0)
        {
          tmrUpdate.Enabled = false;
        }
        else
        {
          // A failed conversion gives 0, which makes the interval 0. Timer rejects that value, and
          // the catch swallows the error with the timer left disabled.
          tmrUpdate.Interval = NoneExceptionConvert.ToInt32WithDefault(udUpdateFrequency.Value.ToString(), 0) * 1000;
          tmrUpdate.Enabled = true;
        }
      }
      catch (Exception)
      {
      }
    }
  }
}
