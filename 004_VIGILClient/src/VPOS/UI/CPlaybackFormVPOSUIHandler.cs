using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS;
using VIGILClient.Playback;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Connects the alarm controls of a point-of-sale playback window to the playback context it is
    /// showing. It saves flag and note changes, acknowledges alarms, and builds the printed report.
    /// </summary>
    internal class CPlaybackFormVPOSUIHandler : IDisposable
    {
        private string m_sOldAlarmFlag = string.Empty;
        private string m_sOldAlarmNotes = string.Empty;
        private string m_sTempHTMLFile = string.Empty;
        private string m_sTempJPGFile = string.Empty;
        private string m_sVPOSAlarmFlag = string.Empty;
        private string m_sVPOSAlarmNotes = string.Empty;

        private ComboBox _cboCameras;
        private ComboBox _cboVPOSAlarmFlag;
        private ToolStripButton _cmdAcknowledgePOSAlarm;
        private ToolStripButton _cmdShowVPOSData;
        private ToolStripButton _cmdVPOSPrint;
        private ToolStripButton _cmdVPOSSendEmail;
        private Form _hostFrm;
        private ToolStrip _tbrPlayback;
        private TextBox _txtVPOSAlarmNotes;
        private int m_nVPOSAlarmFlagListIndex;

        private CPlayback m_oPlayback;
        private CVPOSPlaybackContext m_oVPOSContext;

        private POS.VPOSContextMenuStrip mFrmPopup;

        private WebBrowser wbVPOSReport;

        public bool IsDisposed = false;

        private bool updatingUI;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Temp files are deleted on both paths, including from the finalizer. A failed delete is
        /// ignored so that disposal always completes and sets IsDisposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // The popup and the browser are managed objects, so they are released only
                    // when disposing is true, never from the finalizer.
                    if (mFrmPopup != null)
                    {
                        mFrmPopup.Dispose();
                        mFrmPopup = null;
                    }

                    // Going through the setter disposes the current browser instead of only
                    // dropping the reference.
                    ReportBrowser = null;
                }

                try
                {
                    if (System.IO.File.Exists(m_sTempJPGFile))
                    {
                        System.IO.File.Delete(m_sTempJPGFile);
                    }

                    if (System.IO.File.Exists(m_sTempHTMLFile))
                    {
                        System.IO.File.Delete(m_sTempHTMLFile);
                    }
                }
                catch (Exception)
                {
                }

                m_oVPOSContext = null;
                m_oPlayback = null;
        
                IsDisposed = true;
            }
        }

        ~CPlaybackFormVPOSUIHandler()
        {
            Dispose(false);
        }

        public CPlayback PlaybackObject
        {
            get { return m_oPlayback; }

            set { m_oPlayback = value; }
        }

        public CVPOSPlaybackContext VPOSContext
        {
            get { return m_oVPOSContext; }

            // The previous alarm's controls are cleared before the new context is stored. Without
            // this, its notes and baselines would remain while UpdateVPOSUI rebuilds the lists.
            set
            {
                // ResetVPOSUIState touches the controls, so it runs only when a context was
                // already set.
                if (IsVPOSPlayback)
                {
                    ResetVPOSUIState();
                }

                if (mFrmPopup != null)
                {
                    mFrmPopup.Dispose();
                    mFrmPopup = null;
                }

                m_oVPOSContext = value;
                UpdateVPOSUI();
            }
        }

        public IVPOSPlaybackUI VPOSPlaybackUI
        {
            // Each assignment goes through a property setter that moves the event handlers.
            // Passing null therefore detaches every handler from the old controls.
            set
            {
                if (value != null)
                {
                    TxtVPOSAlarmNotes = value.TxtVPOSAlarmNotes;
                    CboVPOSAlarmFlag = value.CboVPOSAlarmFlag;
                    CboCameras = value.CboCameras;
                    CmdAcknowledgePOSAlarm = value.CmdAcknowledgePOSAlarm;
                    HostFrm = value.Frm;
                    TbrPlayback = value.TbrPlayback;

                    // store default values so we can detect if user changed anything
                    m_sOldAlarmFlag = string.Empty;
                    m_sOldAlarmNotes = string.Empty;
                }
                else
                {
                    TxtVPOSAlarmNotes = null;
                    CboVPOSAlarmFlag = null;
                    CboCameras = null;
                    CmdAcknowledgePOSAlarm = null;
                    CmdShowVPOSData = null;
                    CmdVPOSSendEmail = null;
                    CmdVPOSPrint = null;
                    ReportBrowser = null;
                    HostFrm = null;
                    TbrPlayback = null;

                    // Null rather than empty, so any later comparison with AlarmFlag or the notes
                    // counts as a change.
                    m_sOldAlarmFlag = null;
                    m_sOldAlarmNotes = null;
                }
            }
        }

        private WebBrowser ReportBrowser
        {
            // Created on first use and pointed at a blank page, so that a later Navigate has a
            // loaded document to replace.
            get
            {
                if (wbVPOSReport == null)
                {
                    wbVPOSReport = new WebBrowser();
                    wbVPOSReport.Navigate(new Uri("about:blank"));
                }

                return wbVPOSReport;
            }

            set
            {
                // The browser owned by this handler is disposed before it is replaced or cleared.
                if (wbVPOSReport != null)
                {
                    wbVPOSReport.Dispose();
                }

                wbVPOSReport = value;
            }
        }

        /// <summary>
        /// List entry 0 is the "no flag" item, so that selection maps to an empty string. This
        /// keeps "no flag" equal to an empty stored flag when looking for changes.
        /// </summary>
        private string AlarmFlag
        {
            get
            {
                string sTemp = string.Empty;

                if (m_nVPOSAlarmFlagListIndex > 0)
                {
                    sTemp = m_sVPOSAlarmFlag;
                }

                return sTemp;
            }
        }

        public ComboBox CboCameras
        {
            get { return _cboCameras; }

            // This pattern repeats in every control property: handlers come off the old control
            // before the field changes and go onto the new one. Assigning the same instance again
            // does nothing, so a handler is never attached twice.
            set
            {
                if (!ReferenceEquals(_cboCameras, value))
                {
                    if (_cboCameras != null)
                    {
                        CboCameras.SelectedIndexChanged -= CboCameras_SelectedIndexChanged;
                    }

                    _cboCameras = value;
                    if (_cboCameras != null)
                    {
                        CboCameras.SelectedIndexChanged += CboCameras_SelectedIndexChanged;
                    }
                }
            }
        }

        public ComboBox CboVPOSAlarmFlag
        {
            get { return _cboVPOSAlarmFlag; }

            set
            {
                if (!ReferenceEquals(_cboVPOSAlarmFlag, value))
                {
                    if (_cboVPOSAlarmFlag != null)
                    {
                        CboVPOSAlarmFlag.SelectedIndexChanged -= CboVPOSAlarmFlag_SelectedIndexChanged;
                    }

                    _cboVPOSAlarmFlag = value;
                    if (_cboVPOSAlarmFlag != null)
                    {
                        CboVPOSAlarmFlag.SelectedIndexChanged += CboVPOSAlarmFlag_SelectedIndexChanged;
                    }
                }
            }
        }

        /// <summary>
        /// These public setters swap one control and then rebuild the whole UI. Both combo boxes
        /// and the notes box must already be set, because UpdateVPOSUI uses all three.
        /// </summary>
        public ComboBox CamerasComboBox
        {
            set
            {
                CboCameras = value;
                UpdateVPOSUI();
            }
        }

        public TextBox AlarmNotesTextBox
        {
            set
            {
                TxtVPOSAlarmNotes = value;
                UpdateVPOSUI();
            }
        }

        public ComboBox AlarmFlagComboBox
        {
            set
            {
                CboVPOSAlarmFlag = value;
                UpdateVPOSUI();
            }
        }

        private ToolStripButton CmdAcknowledgePOSAlarm
        {
            get { return _cmdAcknowledgePOSAlarm; }

            set
            {
                if (!ReferenceEquals(_cmdAcknowledgePOSAlarm, value))
                {
                    if (_cmdAcknowledgePOSAlarm != null)
                    {
                        CmdAcknowledgePOSAlarm.Click -= CmdAcknowledgePOSAlarm_Click;
                    }

                    _cmdAcknowledgePOSAlarm = value;
                    if (_cmdAcknowledgePOSAlarm != null)
                    {
                        CmdAcknowledgePOSAlarm.Click += CmdAcknowledgePOSAlarm_Click;
                    }
                }
            }
        }

        private ToolStripButton CmdShowVPOSData
        {
            get { return _cmdShowVPOSData; }

            set
            {
                if (!ReferenceEquals(_cmdShowVPOSData, value))
                {
                    if (_cmdShowVPOSData != null)
                    {
                        CmdShowVPOSData.Click -= CmdShowVPOSData_Click;
                    }

                    _cmdShowVPOSData = value;
                    if (_cmdShowVPOSData != null)
                    {
                        CmdShowVPOSData.Click += CmdShowVPOSData_Click;
                    }
                }
            }
        }

        private ToolStripButton CmdVPOSPrint
        {
            get { return _cmdVPOSPrint; }

            set
            {
                if (!ReferenceEquals(_cmdVPOSPrint, value))
                {
                    if (_cmdVPOSPrint != null)
                    {
                        CmdVPOSPrint.Click -= CmdVPOSPrint_Click;
                    }

                    _cmdVPOSPrint = value;
                    if (_cmdVPOSPrint != null)
                    {
                        CmdVPOSPrint.Click += CmdVPOSPrint_Click;
                    }
                }
            }
        }

        private ToolStripButton CmdVPOSSendEmail
        {
            get { return _cmdVPOSSendEmail; }

            set
            {
                if (!ReferenceEquals(_cmdVPOSSendEmail, value))
                {
                    if (_cmdVPOSSendEmail != null)
                    {
                        CmdVPOSSendEmail.Click -= CmdVPOSSendEmail_Click;
                    }

                    _cmdVPOSSendEmail = value;
                    if (_cmdVPOSSendEmail != null)
                    {
                        CmdVPOSSendEmail.Click += CmdVPOSSendEmail_Click;
                    }
                }
            }
        }

        private Form HostFrm
        {
            get { return _hostFrm; }

            set
            {
                if (!ReferenceEquals(_hostFrm, value))
                {
                    if (_hostFrm != null)
                    {
                        HostFrm.Deactivate -= HostFrm_Deactivate;
                        HostFrm.Closed -= HostFrm_Unload;
                    }

                    _hostFrm = value;
                    if (_hostFrm != null)
                    {
                        HostFrm.Deactivate += HostFrm_Deactivate;
                        HostFrm.Closed += HostFrm_Unload;
                    }
                }
            }
        }

        /// <summary>
        /// Closing the form and losing focus both go through the prompted save. Edits are kept even
        /// if the user never presses save.
        /// </summary>
        private void HostFrm_Unload(object sender, EventArgs e)
        {
            if (IsVPOSPlayback)
            {
                SaveAlarmFlagAndNotes();
            }
        }

        private bool IsNotesAvailable
        {
            // Text made only of whitespace counts as no notes. This sets what the print options
            // dialog offers.
            get { return TxtVPOSAlarmNotes.Text.Trim().Length > 0; }
        }

        private bool IsVPOSPlayback
        {
            get { return (VPOSContext != null); }
        }

        private ToolStrip TbrPlayback
        {
            get { return _tbrPlayback; }

            set
            {
                if (!ReferenceEquals(_tbrPlayback, value))
                {
                    if (_tbrPlayback != null)
                    {
                        TbrPlayback.ItemClicked -= TbrPlayback_ButtonClick;
                    }

                    _tbrPlayback = value;
                    if (_tbrPlayback != null)
                    {
                        TbrPlayback.ItemClicked += TbrPlayback_ButtonClick;
                    }
                }
            }
        }

        public TextBox TxtVPOSAlarmNotes
        {
            get { return _txtVPOSAlarmNotes; }

            set
            {
                if (!ReferenceEquals(_txtVPOSAlarmNotes, value))
                {
                    if (_txtVPOSAlarmNotes != null)
                    {
                        TxtVPOSAlarmNotes.TextChanged -= TxtVPOSAlarmNotes_TextChanged;
                    }

                    _txtVPOSAlarmNotes = value;
                    if (_txtVPOSAlarmNotes != null)
                    {
                        TxtVPOSAlarmNotes.TextChanged += TxtVPOSAlarmNotes_TextChanged;
                    }
                }
            }
        }

        /// <summary>
        /// True when the flag or the notes differ from the last saved or loaded values. It uses the
        /// same test as SaveAlarmFlagAndNotes.
        /// </summary>
        public bool SaveEventEnabled()
        {
            return m_sOldAlarmFlag != AlarmFlag || m_sOldAlarmNotes != m_sVPOSAlarmNotes;
        }

        private void CboCameras_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            // SelectedIndex is -1 after Items.Clear in UpdateVPOSUI, and nothing is launched then.
            Cursor.Current = Cursors.AppStarting;

            if (CboCameras.SelectedIndex > -1)
            {
                int nNewCameraIndex = ((ListComboBoxItemData<string, int>)CboCameras.SelectedItem).Data;

                if (m_oPlayback.CameraNumber != nNewCameraIndex)
                {
                    // The requested camera is kept in the context, and the combo goes back to the
                    // camera now playing. This window keeps showing its own camera while
                    // PlaybackNewCamera opens the requested one. Setting the index fires this
                    // handler again, but the camera numbers then match, so nothing more happens.
                    VPOSContext.NewCameraNoToDisplay = nNewCameraIndex;

                    CboCameras.SelectedIndex = ListComboBoxItemData<string, int>.FindItemDataIndex(CboCameras, m_oPlayback.CameraNumber);

                    PlaybackNewCamera();
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void CboVPOSAlarmFlag_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            // Changes made while UpdateVPOSUI fills the list are ignored. A remembered index
            // beyond the current list is also ignored, so a stale index is never used.
            if (updatingUI || m_nVPOSAlarmFlagListIndex > CboVPOSAlarmFlag.Items.Count - 1)
            {
                return;
            }

            // Moving from a set flag back to entry 0 (clearing it) needs this server permission.
            // Without it, the previous selection is restored and the user is told why.
            if (m_nVPOSAlarmFlagListIndex > 0 && CboVPOSAlarmFlag.SelectedIndex == 0 && !m_oVPOSContext.Server.HasPermission(11800))
            {
                CboVPOSAlarmFlag.SelectedIndex = m_nVPOSAlarmFlagListIndex;

                VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PERM_CLEAR_EVENT_FLAGS"), Languages.GetLanString("IDS_EVENT"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                m_nVPOSAlarmFlagListIndex = CboVPOSAlarmFlag.SelectedIndex;
                m_sVPOSAlarmFlag = CboVPOSAlarmFlag.Text;
                // Every accepted flag change is saved at once, with no prompt, through the
                // playback's handler.
                m_oPlayback.VPOSUI.SaveEvent();
            }
        }

        private void ChkPlay_Click(object eventSender, EventArgs eventArgs)
        {
            if (!((ToolStripButton)TbrPlayback.Items["Play"]).Checked)
            {
                UpdateAckPOSBtnState();
            }
        }

        private void CmdAcknowledgePOSAlarm_Click(object eventSender, EventArgs eventArgs)
        {
            AcknowledgeEvent();
        }

        public bool AcknowledgeEventEnabled()
        {
            // An alarm index of 0 or below means there is no alarm to acknowledge.
            return (!VPOSContext.AlarmAcknowledged && VPOSContext.AlarmIDX > 0);
        }

        public void AcknowledgeEvent()
        {
            try
            {
                // AlarmAcknowledged is set only after the server call returns. If the call throws,
                // the alarm stays unacknowledged and the views are not refreshed.
                if (!VPOSContext.AlarmAcknowledged)
                {
                    CVPOSClient.VPOSAcknowledgeAlarm(VPOSContext.Server, VPOSContext.AlarmIDX.ToString(), VPOSContext.ExceptionName);
                    VPOSContext.AlarmAcknowledged = true;
                    // The host form is cast to IVPOSEventsView, so the host must implement that
                    // interface.
                    CVPOSClient.RefreshVPOSEventsViews((IVPOSEventsView)HostFrm, VPOSContext.Server, new List<long> { VPOSContext.AlarmIDX }, false);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public void SaveEvent()
        {
            // Skips the confirmation prompt, because the user asked to save.
            SaveAlarmFlagAndNotes(true);
        }

        private void CmdShowVPOSData_Click(object eventSender, EventArgs eventArgs)
        {
            CPlaybackPOSReceiptManager.AddPlayback(m_oPlayback, -1, true, false);
        }

        private void CmdVPOSPrint_Click(object eventSender, EventArgs eventArgs)
        {
            ShowPrint();
        }

        public void ShowPrint()
        {
            // The dialog is told whether notes exist, and its choices decide what the report
            // includes.
            using (frmVPOSPrintOptions frmVPOSPrintOptions = new frmVPOSPrintOptions(IsNotesAvailable))
            {
           
                if (frmVPOSPrintOptions.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                   
                    PrintHTML(frmVPOSPrintOptions.IncludeNotes, frmVPOSPrintOptions.IncludeData);
                }
            }
        }

        private void CmdVPOSSendEmail_Click(object eventSender, EventArgs eventArgs)
        {
            ShowSendEmail();
        }

        public void ShowSendEmail()
        {
            // The menu is built once with the camera, flag and notes text from that moment. Later
            // edits do not change it until this handler is disposed or given a new context.
            if (mFrmPopup == null)
            {
                mFrmPopup = new POS.VPOSContextMenuStrip(m_oPlayback, VPOSContext, CboCameras.Text, CboVPOSAlarmFlag.Text, TxtVPOSAlarmNotes.Text);
            }
            mFrmPopup.Show(Cursor.Position, ToolStripDropDownDirection.AboveLeft);
        }

        private string CustomizeHTML(string sHTML, string sImageFile, string sContentID = "")
        {
            string sData = string.Empty;

            // An empty image path adds nothing, and the image placeholder is simply removed from
            // the template.
            if (sImageFile.Length != 0)
            {
                // A content ID gives a "cid:" link for an embedded email image. Otherwise the
                // image is linked to the local file.
                string sLink = (sContentID.Length != 0) ? "cid:" + sContentID : "file:///" + sImageFile;
                sData += Environment.NewLine + "<p><img alt=\"" + sImageFile + "\" src=\"" + sLink + "\" width=\"100%\" <br border = \"1\"><br></p>" + Environment.NewLine;
            }

            sHTML = sHTML.Replace("<!-- @Images -->", sData);

            return sHTML;
        }

        private string GenerateHTML(bool bWithNotes = true, bool bWithData = true)
        {
            string sHTML = string.Empty;

            // Without raw report data the result is an empty string.
            if (VPOSContext.VPOSReportRawData != null)
            {
                POS.POSHTMLReporter oHTMLReporter = new POS.POSHTMLReporter();

                oHTMLReporter.SiteName = VPOSContext.VPOSSettings.SiteName;
                oHTMLReporter.Location = VPOSContext.VPOSSettings.SiteLocation;
                oHTMLReporter.Manager = VPOSContext.VPOSSettings.ManagerName;
                oHTMLReporter.ContactNumber = VPOSContext.VPOSSettings.ContactNumber;
                oHTMLReporter.ServerName = VPOSContext.VPOSSettings.ServerName;
                oHTMLReporter.POSCurrencySymbol = VPOSContext.Server.POSCurrencySymbol;

                // The IP is shown only when it adds something beyond the server name.
                if (VPOSContext.VPOSSettings.ServerName != VPOSContext.VPOSSettings.ServerIP)
                {
                    oHTMLReporter.ServerIP = VPOSContext.VPOSSettings.ServerIP;
                }

                oHTMLReporter.Camera = CboCameras.Text;

                if (m_oPlayback != null)
                {
                    oHTMLReporter.Timestamp = m_oPlayback.Player.FrameDateStamp;
                }

                // Alarm fields are filled only for a real alarm, where AlarmIDX is above 0.
                // Otherwise the report shows just the transaction data.
                if (VPOSContext.AlarmIDX > 0)
                {
                    oHTMLReporter.AlarmFlag = CboVPOSAlarmFlag.Text;
                    oHTMLReporter.AlarmIdx = (int)VPOSContext.AlarmIDX;
                    if (bWithNotes)
                    {
                        oHTMLReporter.AlarmNotes = TxtVPOSAlarmNotes.Text;
                    }

                    oHTMLReporter.ExceptionName = VPOSContext.ExceptionName;
                    oHTMLReporter.HighlightIdx = (int)VPOSContext.DefaultPOSIdx;
                }

                if (VPOSContext.VPOSSettings.CustomTemplateEnabled)
                {
                    string sDataFields = "";
                    // The end is passed as LastRecordNo + 1. For records 5 to 9, the arguments are
                    // 5 and 10.
                    sHTML = oHTMLReporter.GenerateReport(bWithData ? VPOSContext.VPOSReportRawData : null, ref sDataFields, VPOSContext.FirstRecordNo, VPOSContext.LastRecordNo + 1,
                                                        VPOSContext.VPOSSettings.TemplateDirectory, VPOSContext.VPOSSettings.CSSDirectory);
                }
                else
                {
                    string sDataFields = "";
                    sHTML = oHTMLReporter.GenerateReport(bWithData ? VPOSContext.VPOSReportRawData : null, ref sDataFields, VPOSContext.FirstRecordNo, VPOSContext.LastRecordNo + 1, "", "");
                }
            }

            return sHTML;
        }

        private string GenerateHTMLFile(bool bWithNotes = true, bool bWithData = true)
        {
            bool bSnapShotSaved = false;

            // The previous report's files are removed before new temp names are taken, so repeated
            // prints do not leave files behind. A failed delete is ignored.
            try
            {
                if (System.IO.File.Exists(m_sTempJPGFile))
                {
                    System.IO.File.Delete(m_sTempJPGFile);
                }

                if (System.IO.File.Exists(m_sTempHTMLFile))
                {
                    System.IO.File.Delete(m_sTempHTMLFile);
                }
            }
            catch (Exception)
            {
            }

            m_sTempJPGFile = CGlobals.GetAppTempFile(true);
            m_sTempHTMLFile = CGlobals.GetAppTempFile(true);

            if (PlaybackObject != null)
            {
                // The current frame is exported as a JPEG at quality 100. The HTML file is written
                // only if this export succeeds.
                bSnapShotSaved = PlaybackObject.Player.ExportJPG(m_sTempJPGFile, 100, true, PlaybackObject.IsDigitalPreset, true);
            }

            if (bSnapShotSaved)
            {
                string sHTML = GenerateHTML(bWithNotes, bWithData);
                string sHTMLCustom = CustomizeHTML(sHTML, m_sTempJPGFile);

                System.IO.File.WriteAllText(m_sTempHTMLFile, sHTMLCustom, System.Text.Encoding.Default);
            }

            // The path is returned even when no snapshot was saved and nothing was written to it.
            return m_sTempHTMLFile;
        }

        private void HostFrm_Deactivate(object eventSender, EventArgs eventArgs)
        {
            if (IsVPOSPlayback)
            {
                SaveAlarmFlagAndNotes();
            }
        }

        private void PlaybackNewCamera()
        {
            CSearchParameters oSearchParameters = new CSearchParameters();
            POS.POSPlaybackCreator oPosPlaybackCreator = new POS.POSPlaybackCreator();

            oSearchParameters.Server = VPOSContext.Server;
            // Both times use the database form, which reads back the same in any culture.
            oSearchParameters.RequestedStartTime = CGlobals.FormatDateTime(VPOSContext.FootageStartTime, true);
            oSearchParameters.RequestedEndTime = CGlobals.FormatDateTime(VPOSContext.FootageEndTime, true);
            oSearchParameters.CameraNumber = VPOSContext.NewCameraNoToDisplay;
            oSearchParameters.CameraName = oSearchParameters.Server.GetCameraName(oSearchParameters.CameraNumber);
            oSearchParameters.Server = VPOSContext.Server;
            oSearchParameters.Mode = -1;
            // The register linked to the chosen camera is passed in, so the new playback opens on
            // that camera's terminal data.
            int nCameraRelatedRegister = VPOSContext.Server.GetCameraRelatedRegister(oSearchParameters.CameraNumber);
            CPlayback oPlayback;
            oPosPlaybackCreator.LaunchPOSPlayBack(oSearchParameters, VPOSContext.TerminalNo, nCameraRelatedRegister,
                                            VPOSContext.PlaybackInitialTimeStamp, out oPlayback, VPOSContext, true);
        }

        private void PrintHTML(bool bWithNotes = true, bool bWithData = true)
        {
            Uri oUrl = new Uri(GenerateHTMLFile(bWithNotes, bWithData));

            // The page is navigated twice, and each time the code waits until loading completes.
            // Only then is the browser printed.
            for (int i = 0; i < 2; i++)
            {
                ReportBrowser.Navigate(oUrl);

                do
                {
                    // DoEvents pumps the message queue, so other handlers on this form can run
                    // during the wait.
                    Application.DoEvents();
                }
                while (ReportBrowser.ReadyState != WebBrowserReadyState.Complete);
            }

            CVPOS.PrintWebBrowser(ReportBrowser);
        }

        private void ResetVPOSUIState()
        {
            // The previous alarm's notes are cleared while its change handler is still attached.
            // The stored notes therefore become empty too.
            TxtVPOSAlarmNotes.Enabled = false;
            CboVPOSAlarmFlag.Enabled = false;
            CmdAcknowledgePOSAlarm.Enabled = false;
            m_sOldAlarmFlag = "";
            m_sOldAlarmNotes = "";
            TxtVPOSAlarmNotes.Text = "";
        }

        private void SaveAlarmFlagAndNotes(bool bNoMsg = false)
        {
            // With no context or settings there is nothing to save to, and the method returns
            // quietly.
            if (VPOSContext == null)
            {
                return;
            }

            if (VPOSContext.VPOSSettings == null)
            {
                return;
            }

            if (VPOSContext.AlarmIDX > 0)
            {
                if (m_sOldAlarmFlag != AlarmFlag || m_sOldAlarmNotes != m_sVPOSAlarmNotes)
                {
                    // bNoMsg skips the Yes/No question and saves directly.
                    bool bOverwriteFlag = bNoMsg || VigilMessageBox.Show(Languages.GetLanString("IDS_ALARM_FLAG_NOTES_CHANGED"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

                    if (bOverwriteFlag)
                    {
                        try
                        {
                            // Each of flag and notes is written only if it changed, so saving
                            // unchanged notes does not add a notes audit entry.
                            if (m_sOldAlarmFlag != AlarmFlag)
                            {
                                CVPOSClient.SetAlarmFlag(VPOSContext.VPOSSettings.Server, VPOSContext.AlarmIDX, AlarmFlag);

                                // An audit entry for the flag is sent only when the alarm had no
                                // flag before. Changing from one flag to another is saved but not
                                // audited.
                                if (string.IsNullOrEmpty(m_sOldAlarmFlag))
                                {
                                    CUserAudit.SendUserAuditVPOSFlagAlarmEvent(m_oPlayback.Server, VPOSContext.AlarmIDX, VPOSContext.PlaybackInitialTimeStamp,
                                                                               VPOSContext.ExceptionName, AlarmFlag);
                                }
                                m_sOldAlarmFlag = AlarmFlag;
                            }

                            if (m_sOldAlarmNotes != m_sVPOSAlarmNotes)
                            {
                                // Single quotes in the notes are doubled before being placed in
                                // the SQL string.
                                CVPOS.RunSQL(VPOSContext.VPOSSettings.Server, "sp_set_alarm_notes " + VPOSContext.AlarmIDX.ToString() + ", '" + TxtVPOSAlarmNotes.Text.Replace("'", "''") + "'", true);
                                CUserAudit.SendUserAuditVPOSEditNotesEvent(m_oPlayback.Server, VPOSContext.AlarmIDX, VPOSContext.ExceptionName, TxtVPOSAlarmNotes.Text);
                                m_sOldAlarmNotes = m_sVPOSAlarmNotes;
                            }

                            CVPOSClient.RefreshVPOSEventsViews((IVPOSEventsView)HostFrm, VPOSContext.Server, new List<long> { VPOSContext.AlarmIDX }, false);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                            return;
                        }
                    }

                    // The baselines move forward even when the user answers No. The same edit is
                    // not asked about again on the next deactivate or close. A failed save keeps
                    // the baseline of what was not saved, so that edit is offered again.
                    m_sOldAlarmFlag = AlarmFlag;
                    m_sOldAlarmNotes = m_sVPOSAlarmNotes;
                }
            }
        }

        private void TbrPlayback_ButtonClick(object eventSender, ToolStripItemClickedEventArgs eventArgs)
        {
            var eventItem = eventArgs.ClickedItem;

            // Only clicks on the Play button that leave it checked update the acknowledge button.
            // Items without a tag are skipped.
            if (eventItem.Tag != null && eventItem.Tag.ToString() == "Play" && ((ToolStripButton)eventItem).Checked == true)
            {
                UpdateAckPOSBtnState();
            }
        }

        private void TxtVPOSAlarmNotes_TextChanged(object eventSender, EventArgs eventArgs)
        {
            // The last typed text is kept here for change detection and for the save check.
            m_sVPOSAlarmNotes = TxtVPOSAlarmNotes.Text;
        }

        private void UpdateAckPOSBtnState()
        {
            if (IsVPOSPlayback)
            {
                CmdAcknowledgePOSAlarm.Enabled = (!VPOSContext.AlarmAcknowledged && VPOSContext.AlarmIDX > 0);
            }
        }

        /// <summary>
        /// updatingUI is set for the whole rebuild so that filling and selecting the flag list does
        /// not trigger a save.
        /// </summary>
        public void UpdateVPOSUI()
        {
            updatingUI = true;

            CboCameras.Items.Clear();
            CboVPOSAlarmFlag.Items.Clear();

            if (VPOSContext != null)
            {
                CServer oServer = VPOSContext.Server;
                if (oServer != null)
                {
                    // Camera numbers run from 0 to MaxCameras - 1; with MaxCameras = 16, cameras 0
                    // to 15 are checked. Inactive cameras are listed only on a review station.
                    for (int nCameraId = 0; nCameraId <= (oServer.MaxCameras - 1); nCameraId++)
                    {
                        if (oServer.HasPermissionToCamera(nCameraId))
                        {
                            if (oServer.GetCameraActive(nCameraId) || oServer.IsReviewStation)
                            {
                                string sCameraName = oServer.GetCameraName(nCameraId);
                                CboCameras.Items.Add(new ListComboBoxItemData<string, int>(sCameraName, nCameraId));
                            }
                        }
                    }
                }

                // The camera is matched by name. If names repeat, the last match stays selected.
                for (int i = 0; i < CboCameras.Items.Count; i++)
                {
                    if (((ListComboBoxItemData<string, int>)CboCameras.Items[i]).Item == VPOSContext.NewCameraName)
                    {
                        CboCameras.SelectedIndex = i;
                    }
                }

                // The camera list only shows the current camera and stays disabled.
                CboCameras.Enabled = false;

                // Flag and notes editing is enabled only when playing back a real alarm.
                if (VPOSContext.AlarmIDX > 0 && VPOSContext.AlarmPlayback)
                {
                    TxtVPOSAlarmNotes.Enabled = true;
                    CboVPOSAlarmFlag.Enabled = true;

                    // Index 0 must stay the "no flag" item, because AlarmFlag and the permission
                    // check depend on that position.
                    CboVPOSAlarmFlag.Items.Add(Languages.GetLanString("IDS_NO_FLAG"));
                    CboVPOSAlarmFlag.SelectedIndex = 0;

                    if (VPOSContext.VPOSSettings.AlarmFlags != null)
                    {
                        foreach (VPOSAlarmFlag oAlarmFlag in VPOSContext.VPOSSettings.AlarmFlags)
                        {
                            CboVPOSAlarmFlag.Items.Add(oAlarmFlag.FlagName);
                        }

                        // Matching starts at 1, so a stored flag named like the "no flag" text is
                        // not matched to entry 0.
                        for (int i = 1; i <= CboVPOSAlarmFlag.Items.Count - 1; i++)
                        {
                            if (CboVPOSAlarmFlag.Items[i].ToString() == VPOSContext.AlarmFlag)
                            {
                                CboVPOSAlarmFlag.SelectedIndex = Convert.ToInt32(i);
                            }
                        }
                    }

                    TxtVPOSAlarmNotes.Text = VPOSContext.AlarmNotes;
                }

                // The loaded values become the baseline, so the change checks start with no
                // changes.
                m_nVPOSAlarmFlagListIndex = CboVPOSAlarmFlag.SelectedIndex;
                m_sOldAlarmFlag = m_sVPOSAlarmFlag = VPOSContext.AlarmFlag;
                m_sOldAlarmNotes = m_sVPOSAlarmNotes = VPOSContext.AlarmNotes;
            }

            updatingUI = false;
        }
    }
}
