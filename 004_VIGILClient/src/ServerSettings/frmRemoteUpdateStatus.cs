/*
 * Shows a progress dialog that asks a server whether a client-side package may be sent, then hands
 * the transfer to a COM Updater and tracks it. The first activation calls DoUpdate, which reads
 * the package's version and file type, sends a check request over the data port and, from the
 * reply code, either calls RunUpdate or shows a message and closes. RunUpdate passes the window
 * handles of three listeners to the updater. Their events then drive the progress bar, or show
 * success or error and close. m_sRemoteServer and m_nIPPort must be set before the form is first
 * activated, because RunUpdate copies them into the updater.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREMOTEUPDATELib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using Vigil.ATLComUtils;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using VIGILClient.VIGILCom.VigilCommon;

#endregion

namespace VIGILClient.ServerSettings
{
    internal class frmRemoteUpdateStatus : FormVigilBase
    {
        public string m_sRemoteServer = string.Empty;
        public int m_nIPPort;
        public string m_sLocalFile = string.Empty;
        public bool IsDiposed;
        public Button cmdCancel;
        public VigilProgressBar ProgressBar1;
        public Label lblStatus;
        /// <summary>
        /// Each listener's window handle goes to Updater.Update, and a message arriving on it
        /// raises VigilCOMWndMsgArrived, which the constructor routes to the status, done or error
        /// handler.
        /// </summary>
        private readonly ATLCOMWndMsgListener _ListenerUpdateStatus = new(5);
        private readonly ATLCOMWndMsgListener _ListenerUpdateDone = new(5);
        private readonly ATLCOMWndMsgListener _ListenerUpdateError = new(5);
        /// <summary>
        /// Cleared by the first progress event so the form is brought to the front only once, not
        /// on every status message.
        /// </summary>
        private bool firstUpdateStatusEvent = true;
        private readonly CServer oServer;
        /// <summary>
        /// Stays null until DoUpdate creates it; the Activated handler treats null as "check not
        /// yet run", so later activations do not start it again.
        /// </summary>
        private Updater m_Updater;

        public frmRemoteUpdateStatus(CServer svr)
        {
            InitializeComponent();
            InitializeVigilForm();
            m_Updater = null;
            oServer = svr;

            _ListenerUpdateStatus.VigilCOMWndMsgArrived += UpdateStatusEventHandle;
            _ListenerUpdateDone.VigilCOMWndMsgArrived += UpdateDoneEventHandle;
            _ListenerUpdateError.VigilCOMWndMsgArrived += UpdateErrorEventHandle;
        }

        /// <summary>
        /// Fully releases the COM updater with FinalReleaseComObject before base disposal; when
        /// IsDiposed is true nothing at all is done, including the base call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!IsDiposed)
            {
                if (m_Updater != null)
                {
                    Marshal.FinalReleaseComObject(m_Updater);
                    m_Updater = null;
                }
                base.Dispose(disposing);
            }
        }

        private void DoUpdate()
        {
            try
            {
                int nUpdateStatus = 0;
                string britevanVersion = string.Empty;
                IPSocketClass peerSocket = new();
                ParserClass oMsgParser = new();
                CRequest oRequest = new();
                CVersion oServerVersion = new();
                oRequest.ServerCommand = eCommand.eBRITEVANUpdateCheck;
                oServerVersion = oServer.Version;
                // UpdateSource is set before GetBRITEVANInfo, which returns the package version
                // and, through the out parameter, its file type used below.
                m_Updater = new UpdaterClass { UpdateSource = "Client" };
                britevanVersion =
                    m_Updater.GetBRITEVANInfo(out int britevanFileType);
                // The package extension must match the target OS: a ".pvgl" file passes only when
                // oServer.IsLinux is true, any other extension only when it is false; e.g.
                // "pkg.pvgl" to a non-Linux server gives true != false, so the dialog closes.
                if (System.IO.File.Exists(m_Updater.LocalFile) &&
                    m_Updater.LocalFile.ToLower().EndsWith(".pvgl") != oServer.IsLinux)
                {
                    VigilMessageBox.Show(
                       Languages.GetLanString("IDS_UPGRADS_PACKAGE_DOESNOT_MATCH_SYSTEM"),
                       Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                    return;
                }

                BringToFront();
                oRequest.AddParam("BRITEVANFileID", britevanFileType.ToString());
                oRequest.AddParam("BRITEVANVersion", britevanVersion);
                // For file type zero or below with an existing local file, the file name is sent
                // as well; an exception while adding it is swallowed so the request still goes out
                // with ID and version only.
                if (britevanFileType <= 0 && System.IO.File.Exists(m_Updater.LocalFile))
                {
                    try
                    {
                        oRequest.AddParam("BRITEVANFileName",
                            Path.GetFileName(
                                m_Updater.LocalFile));
                    }
                    catch
                    {
                    }
                }
                else if (britevanFileType == 1)
                {
                    CVersion oVersionMinWCF = new("9.00.0000");
                    CVersion oVersionMaxWCF = new("9.40.0000");
                    CVersion oClientVersion = new(britevanVersion);

                    //the WCF service websocket deamon was introduced in version 9.00.0000,ensure the minimum server when we want to update the client with the WCF version
                    if (oServerVersion.CompareTo(oVersionMinWCF) < 0 &&
                        oClientVersion.CompareTo(oVersionMaxWCF) >= 0)
                    {
                        VigilMessageBox.Show(
                            Languages.GetLanString("IDS_UPDATE_REQUIRES_V9_SERVER"),
                            COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Close();
                        return;
                    }
                }

                CClientServer.EnumIPPortIndex eIPPortIndex = CClientServer.EnumIPPortIndex.eDataPort;
                peerSocket.Timeout = Program.ServerConnectionTimeoutSeconds;
                peerSocket.ShowProgressWnd = true;
                peerSocket.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
                // Sends the request on the data port; the reply is read afterwards through
                // oMsgParser's fields.
                NetworkHelper.ConnectSocket(peerSocket, oMsgParser, oServer, oRequest,
                    eIPPortIndex, true, true);
                // Any reply other than "OK" skips the code check and starts the transfer anyway.
                if (oMsgParser.Field("Result", "") == "OK")
                {
                    nUpdateStatus = oMsgParser.Field("BRITEVANUpdateCheckResult", "").ToInt32WithDefault();
                    // Code 0 starts the transfer, 1 starts it only for packages IsIsolatedProduct
                    // accepts, 2 to 5 show a message and close (2 and 5 show the same text), and
                    // any other value returns without starting the transfer or closing.
                    switch (nUpdateStatus)
                    {
                        case 1:

                            if (!IsIsolatedProduct(m_Updater.LocalFile, britevanVersion))
                            {
                                VigilMessageBox.Show(
                                    Languages.GetLanString("IDS_NEED_UPDATE_SERVER"),
                                    COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                Close();
                                break;
                            }

                            RunUpdate(oServerVersion);

                            break;

                        case 2:

                            VigilMessageBox.Show(Languages.GetLanString("IDS_BRITEVAN_OLD_VERSION"),
                                COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            Close();
                            break;
                        case 3:

                            VigilMessageBox.Show(Languages.GetLanString("IDS_BRITEVAN_SAME_VERSION"),
                                COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            Close();
                            break;

                        case 4:

                            VigilMessageBox.Show(Languages.GetLanString("IDS_NO_APP_INSTALLED"),
                                COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            Close();
                            break;

                        case 5:

                            VigilMessageBox.Show(Languages.GetLanString("IDS_BRITEVAN_OLD_VERSION"),
                                COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient), MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            Close();
                            break;

                        case 0:

                            RunUpdate(oServerVersion);
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    RunUpdate(oServerVersion);
                }
            }
            catch (Exception)
            {
                // Any failure during the check closes the dialog without a message.
                Close();
            }
        }

        /// <summary>
        /// Server address and port are copied just before Update; the listener handles are passed
        /// as ints so the updater can post status, done and error notifications, and the server
        /// version goes split into major, minor and revision.
        /// </summary>
        private void RunUpdate(CVersion oServerVersion)
        {
            m_Updater.RemoteServer = m_sRemoteServer;
            m_Updater.Port = m_nIPPort;
            m_Updater.Update(_ListenerUpdateStatus.Handle.ToInt32(), _ListenerUpdateDone.Handle.ToInt32(),
                _ListenerUpdateError.Handle.ToInt32(), oServerVersion.MajorVersion, oServerVersion.MinorVersion,
                oServerVersion.Revision);
        }

        /// <summary>
        /// True only when the file name contains one of the listed markers (one matched
        /// case-insensitively via ToLower) and the package version is at least 9.50.0000; e.g.
        /// "VigilEasySetupUpdate" at 9.60 gives true, at 9.40 false.
        /// </summary>
        private bool IsIsolatedProduct(string britevanFile, string britevanVersion)
        {
            bool blnRet;

            //it's a britevan package for the special updater,don't need the server version is newer
            CVersion oVersionWannaIsolated = new("9.50.0000");
            CVersion oClientVersion = new(britevanVersion);

            if ((britevanFile.Contains("VIGIL Client Update ") ||
                 britevanFile.ToLower().Contains("vigilclientupdate ") ||
                 britevanFile.Contains("VigilEasySetupUpdate") ||
                 britevanFile.Contains("VIGILRemoteUpdaterUpdate") ||
                 britevanFile.Contains("VigilVCMClientUpdate")) &&
                oClientVersion.CompareTo(oVersionWannaIsolated) >= 0)
            {
                blnRet = true;
            }
            else
            {
                blnRet = false;
            }

            return blnRet;
        }

        #region Handle Event

        private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
        {
            // Asks the updater to stop the transfer before the dialog closes.
            m_Updater.Cancel();
            Close();
        }

        private void UpdateStatusEventHandle(object eventSender, EventArgs eventArgs)
        {
            if (m_Updater != null)
            {
                if (firstUpdateStatusEvent)
                {
                    firstUpdateStatusEvent = false;
                    BringToFront();
                }

                // Byte counts become whole KB by integer division; e.g. 2,500,000 bytes to send
                // gives 2441 KB.
                int nTotal = (int)(m_Updater.BytesToSend / 1024);
                int nSend = (int)(m_Updater.BytesSent / 1024);
                lblStatus.Text =
                    $"{Languages.GetLanString("IDS_SEND")} {nSend.ToString("###,###,##0")} / {nTotal.ToString("###,###,##0")} KB";
                // Minimum is 1, so Value is clamped into [1, nTotal]; before any KB is sent, nSend
                // 0 shows as 1.
                ProgressBar1.Minimum = 1;
                ProgressBar1.Maximum = nTotal;
                ProgressBar1.Value = Math.Min(ProgressBar1.Maximum, Math.Max(ProgressBar1.Minimum, nSend));
            }
        }

        private void UpdateDoneEventHandle(object eventSender, EventArgs eventArgs)
        {
            // Sent through the done listener; after the user confirms, the dialog closes.
            VigilMessageBox.Show(Languages.GetLanString("IDS_INFREMOTEUPDATESUCCESS"),
                Languages.GetLanString("IDS_INFREMOTEUPDATESUCCESSCAPTION"), MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            Close();
        }

        private void UpdateErrorEventHandle(object eventSender, EventArgs eventArgs)
        {
            // Sent through the error listener; the same close follows the message.
            VigilMessageBox.Show(Languages.GetLanString("IDS_ERRREMOTEUPDATE"),
                Languages.GetLanString("IDS_ERRREMOTEUPDATECAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        #endregion

        #region Localization

        /// <summary>
        /// Replaces the designer's fixed caption and button text with localized strings.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_REMOTEUPDATESTATUS");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        #endregion

        private void FrmRemoteUpdateStatus_Activated(object sender, EventArgs e)
        {
            // Activated fires whenever the form regains focus; the null check keeps the check and
            // transfer from running more than once after the updater exists.
            if (m_Updater == null)
            {
                DoUpdate();
            }
        }

        /// <summary>
        /// ControlBox is off, so Cancel is the user's only way to close; CancelButton also maps Esc
        /// to it, and the Activated hookup here is what starts the work.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            cmdCancel = new Button();
            ProgressBar1 = new VigilProgressBar();
            lblStatus = new Label();
            SuspendLayout();
            //
            // cmdCancel
            //
            cmdCancel.AutoSize = true;
            cmdCancel.BackColor = SystemColors.Control;
            cmdCancel.Cursor = Cursors.Arrow;
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.FlatStyle = FlatStyle.System;
            cmdCancel.ForeColor = SystemColors.ControlText;
            cmdCancel.Location = new Point(115, 64);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.RightToLeft = RightToLeft.No;
            cmdCancel.Size = new Size(84, 23);
            cmdCancel.TabIndex = 1;
            cmdCancel.Text = "Cancel";
            cmdCancel.TextImageRelation = TextImageRelation.Overlay;
            cmdCancel.UseVisualStyleBackColor = false;
            cmdCancel.Click += CmdCancel_Click;
            //
            // ProgressBar1
            //
            ProgressBar1.Location = new Point(8, 8);
            ProgressBar1.Name = "ProgressBar1";
            ProgressBar1.Size = new Size(297, 25);
            ProgressBar1.TabIndex = 0;
            ProgressBar1.Value = 20;
            //
            // lblStatus
            //
            lblStatus.BackColor = SystemColors.Control;
            lblStatus.Cursor = Cursors.Default;
            lblStatus.FlatStyle = FlatStyle.System;
            lblStatus.ForeColor = SystemColors.ControlText;
            lblStatus.Location = new Point(8, 40);
            lblStatus.Name = "lblStatus";
            lblStatus.RightToLeft = RightToLeft.No;
            lblStatus.Size = new Size(297, 17);
            lblStatus.TabIndex = 2;
            lblStatus.TextAlign = ContentAlignment.TopCenter;
            //
            // frmRemoteUpdateStatus
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            CancelButton = cmdCancel;
            ClientSize = new Size(313, 96);
            ControlBox = false;
            Controls.Add(cmdCancel);
            Controls.Add(ProgressBar1);
            Controls.Add(lblStatus);
            Cursor = Cursors.Default;
            Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Location = new Point(3, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRemoteUpdateStatus";
            RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Remote DVR Update Status";
            Activated += FrmRemoteUpdateStatus_Activated;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
