/*
 * Runs a bandwidth test against one server and shows the results in a dialog with up to three
 * rows: single live stream, single playback stream and, for newer non-simulated servers, total
 * bandwidth. The Start button runs each test type in turn through a BandwidthTestUtility, which
 * reports back through two events. Speed updates become formatted text in the row's box, and
 * status changes swap the row's status icon; on finish, the speed in the box is parsed back and
 * graded. The flag _bandwidthTestRunning, set by StartTest and cleared by StopTest, gates each
 * test start and whether the button text is reset. All control updates from the events pass
 * through helpers that marshal onto the UI thread when needed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;
using Vigil.Gui.Controls;
using Vigil.Utils;
using App.Resources;
using Vigil.Theme;
using System.Drawing;
using static VIGILClient.LocalServices;

namespace VIGILClient.ServerDiagnostics.BandwidthTest
{
    public class frmBandwidthTest : FormVigilBase
    {
        /// <summary>
        /// Runs the tests for the server passed to the constructor; its two events, subscribed once
        /// there, drive every result the dialog shows.
        /// </summary>
        readonly BandwidthTestUtility BTUtility;
        /// <summary>
        /// Time StopTest last re-enabled the Start button. BtnStartTest_Click ignores clicks within
        /// 100 ms of it, so a second click queued while stopping does not start a new run at once.
        /// </summary>
        DateTime lastTimeStartEnabled = DateTime.UtcNow;

        /// <summary>
        /// _ifDoTotalBandwidthTest is set once by InitBandwidthTest; _bandwidthTestRunning is
        /// checked before each test type starts and before the Start text is restored.
        /// </summary>
        bool _ifDoTotalBandwidthTest = false, _bandwidthTestRunning = false;

        #region Form Methods
        public frmBandwidthTest(CServer srv)
        {
            this.InitializeComponent();

            base.InitializeVigilForm( false, 120);

            this.Text = Languages.GetLanString("IDS_BANDWIDTH_TEST") + " [" + srv.Description + "]";
            this.groupBoxMain.Text = Languages.GetLanString("IDS_BANDWIDTH_TEST");

            this.BTUtility = new BandwidthTestUtility(srv);
            // Both handlers reach controls only through UpdateControlText and ChangeStatusImage,
            // which use Invoke when raised off the UI thread.
            this.BTUtility.UpdateDownloadSpeedEvent += new BandwidthTestUtility.UpdateDownloadSpeedHandler(this.UPdateDownloadSpeed);
            this.BTUtility.BandwidthTestStatusChangedEvent += this.BandwidthTestStatusChanged;

            // Needs the controls from InitializeComponent, because it shows or hides the
            // total-bandwidth row and resets every row's icon.
            this.InitBandwidthTest(srv);
        }

        /// <summary>
        /// Sealing the override means the Text assignment in the constructor cannot dispatch into a
        /// derived class's override; the property only forwards to the base.
        /// </summary>
        public sealed override string Text { get => base.Text; set => base.Text = value; }

        protected override void LoadResourceStrings()
        {
            this.btnStartTest.Text = Languages.GetLanString("IDS_START");
            this.btnClose.Text = Languages.GetLanString("IDS_CLOSE");
            this.lblSingleLiveStream.Text = Languages.GetLanString("IDS_BANDWIDTH_SINGLE_LIVE_TEST_TITLE");

            this.lblSinglePlaybackStream.Text = Languages.GetLanString("IDS_BANDWIDTH_SINGLE_PLAYBACK_TEST_TITLE");
            this.lblTotalBandwidth.Text = Languages.GetLanString("IDS_BANDWIDTH_TOTAL_BANDWIDTH_TEST_TITLE");
        }

        void InitBandwidthTest(CServer srv)
        {
            // Total bandwidth needs server version 9.40.288 or later within 9.4x, any 9.50+, or
            // any major above 9. For example, 9.40.288 passes, 9.45.100 fails (minor below 50,
            // revision below 288), 9.50.0 passes and 8.99.999 fails.
            this._ifDoTotalBandwidthTest = srv.Version.MajorVersion > 9 || (srv.Version.MajorVersion == 9 && (srv.Version.MinorVersion >= 50 || (srv.Version.MinorVersion >= 40 && srv.Version.Revision >= 288)));
            this._ifDoTotalBandwidthTest = this._ifDoTotalBandwidthTest && !srv.IsSimulatedDvr;
            // When the test is not supported the whole row is hidden, and StartTest never runs
            // that type.
            this.tablePanelTotalBandwidth.Visible = this._ifDoTotalBandwidthTest;

            this.InitControls();

        }
        void InitControls()
        {
            // All three rows get the ready icon, even a hidden total-bandwidth row, so a later run
            // starts from a known state.
            this.ChangeStatusImage(this.GetTestStatusControl(BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest), BandwidthTestStatus.ReadyTest);
            this.ChangeStatusImage(this.GetTestStatusControl(BandwidthTestUtility.EnumBandwidthTestType.SinglePlaybackTest), BandwidthTestStatus.ReadyTest);
            this.ChangeStatusImage(this.GetTestStatusControl(BandwidthTestUtility.EnumBandwidthTestType.TotalBandwidth), BandwidthTestStatus.ReadyTest);

            // These clears are skipped while the form is not yet visible, as UpdateControlText
            // returns early then; from the constructor they change nothing.
            this.UpdateControlText(this.GetDownloadSpeedControl(BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest), "");
            this.UpdateControlText(this.GetDownloadSpeedControl(BandwidthTestUtility.EnumBandwidthTestType.SinglePlaybackTest), "");
            this.UpdateControlText(this.GetDownloadSpeedControl(BandwidthTestUtility.EnumBandwidthTestType.TotalBandwidth), "");

        }
        void StopTest()
        {
            this._bandwidthTestRunning = false;
            this.BTUtility.StopTest(true);
            this.btnStartTest.Text = Languages.GetLanString("IDS_START");
            this.btnStartTest.Enabled = true;

            this.lastTimeStartEnabled = DateTime.UtcNow;
        }
        void StartTest()
        {
            // Clears icons and speeds left over from the previous run before the flag is raised.
            this.InitControls();
            this._bandwidthTestRunning = true;
            this.btnStartTest.Text = Languages.GetLanString("IDS_STOP");
            // Types run in a fixed order: live, then playback, then total. Each call returns early
            // once the flag has been cleared, so a stop between tests skips the rest.
            this.StartTest(BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest);
            this.StartTest(BandwidthTestUtility.EnumBandwidthTestType.SinglePlaybackTest);

            if (this._ifDoTotalBandwidthTest)
            {
                this.StartTest(BandwidthTestUtility.EnumBandwidthTestType.TotalBandwidth);
            }

            // If nothing cleared the flag during the sequence, the run ends here normally, and
            // StopTest restores the Start button.
            if (this._bandwidthTestRunning)
            {
                this.StopTest();
            }
        }
        void StartTest(BandwidthTestUtility.EnumBandwidthTestType testType)
        {
            if (!this._bandwidthTestRunning)
                return;

            // Sets Text directly rather than through UpdateControlText; the only caller chain
            // begins at the button click, which is already on the UI thread.
            this.GetDownloadSpeedControl(testType).Text = Languages.GetLanString("IDS_WAITING");
            this.BTUtility.ExecuteTest(testType);
        }
        void BandwidthTestStatusChanged(object sender, BandwidthTestUtility.BandwidthTestEventArgs e)
        {
            // Only ErrorStopped, Finished and Starting are acted on; any other status is ignored.
            if (e.TestStatus == BandwidthTestUtility.EnumBandwidthTestStatus.ErrorStopped)
            {
                this.ReceivedError(e.TestType);
            }
            else if (e.TestStatus == BandwidthTestUtility.EnumBandwidthTestStatus.Finished)
            {
                this.TestFinished(e.TestType, e.TransferType);
            }
            else if (e.TestStatus == BandwidthTestUtility.EnumBandwidthTestStatus.Starting)
            {
                // Starting swaps the row to the testing icon, which is the only state that also
                // sets a background image.
                this.Focus();
                this.ChangeStatusImage(this.GetTestStatusControl(e.TestType), BandwidthTestStatus.Testing);
            }
        }
        void TestFinished(BandwidthTestUtility.EnumBandwidthTestType testType, BandwidthTestUtility.EnumBandwidthTransferType transferType)
        {
            // The utility reports Finished for the whole test (AllType), which updates the button
            // and rates the result. Any other transfer type finishing is ignored.
            if (transferType == BandwidthTestUtility.EnumBandwidthTransferType.AllType)
            {
                // The button returns to Start only once StopTest has cleared the flag; during a
                // run it keeps its Stop text.
                if (!this._bandwidthTestRunning)
                {
                    this.UpdateControlText(this.btnStartTest, Languages.GetLanString("IDS_START"));
                }

                // Grades from the text in the box, not from a raw number: commas from
                // FormatDoubleValue are stripped and the value truncated. "2,048" becomes 2048 and
                // "512.7" becomes 512; "", the waiting text or the error text all give 0, which
                // grades as the lowest band.
                int downloadSpeed = double.TryParse(this.GetDownloadSpeedControl(testType).Text.Replace(",", ""), out double parsedSpeed) ? (int)parsedSpeed : 0;

                // Single-stream bands against the value beside the Kbps label: up to 250 gives
                // orange, up to 2048 gives yellow, and above that green. For example, 2048 is
                // yellow and 2049 is green.
                if (testType == BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest || testType == BandwidthTestUtility.EnumBandwidthTestType.SinglePlaybackTest)
                {
                    if (downloadSpeed <= 250)
                    {
                        this.ChangeStatusImage(this.GetTestStatusControl(testType), BandwidthTestStatus.OrrangeWarning);
                    }
                    else if (downloadSpeed <= 2048)
                    {
                        this.ChangeStatusImage(this.GetTestStatusControl(testType), BandwidthTestStatus.YellowOk);
                    }
                    else
                    {
                        this.ChangeStatusImage(this.GetTestStatusControl(testType), BandwidthTestStatus.GreenOk);
                    }
                }
                else
                {
                    // Total bandwidth uses higher bands: up to 512 gives orange, up to 3048 gives
                    // yellow, and above that green. For example, 600 is yellow.
                    if (downloadSpeed <= 512)
                    {
                        this.ChangeStatusImage(this.GetTestStatusControl(testType), BandwidthTestStatus.OrrangeWarning);
                    }
                    else if (downloadSpeed <= 3048)
                    {
                        this.ChangeStatusImage(this.GetTestStatusControl(testType), BandwidthTestStatus.YellowOk);
                    }
                    else
                    {
                        this.ChangeStatusImage(this.GetTestStatusControl(testType), BandwidthTestStatus.GreenOk);
                    }
                }
            }
        }
        #endregion

        #region Private Methods
        void UPdateDownloadSpeed(BandwidthTestUtility.EnumBandwidthTestType testType, double nBps)
        {
            // The reported value is turned into text here, and TestFinished later parses that text
            // back, so both must keep the same format.
            this.UpdateControlText(this.GetDownloadSpeedControl(testType), this.FormatDoubleValue(nBps));
        }
        void ReceivedError(BandwidthTestUtility.EnumBandwidthTestType testType)
        {
            // The error text replaces any speed shown, so TestFinished would parse it as 0 if it
            // ran afterwards for this row.
            UpdateControlText(this.GetDownloadSpeedControl(testType), Languages.GetLanString("IDS_ERROR_CAPTION"));

            if (!this._bandwidthTestRunning)
            {
                this.UpdateControlText(this.btnStartTest, Languages.GetLanString("IDS_START"));
            }

            this.ChangeStatusImage(this.GetTestStatusControl(testType), BandwidthTestStatus.Error);

        }
        string FormatDoubleValue(double val)
        {
            // Values of 1000 or more get group separators and no decimals, rounded: 12345.6
            // becomes "12,346". Values between 0 and 1000 keep one decimal: 512.34 becomes
            // "512.3", and 0.5 becomes ".5" because "#" drops the leading zero.
            if (val >= 1000.0)
            {
                return val.ToString("#,#");
            }
            else if (val > 0.0)
            {
                return val.ToString("#.0");
            }
            else
                return "";
        }

        #endregion

        #region Test Event Handlers
        PictureBox GetTestStatusControl(BandwidthTestUtility.EnumBandwidthTestType testType)
        {
          // Maps a test type to its row's status picture; any type outside the three known ones
          // yields null.
          switch(testType)
            {
                case BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest:
                    return picSingleLiveTest;

                case BandwidthTestUtility.EnumBandwidthTestType.SinglePlaybackTest:
                    return this.picSinglePlaybackTest;

                case BandwidthTestUtility.EnumBandwidthTestType.TotalBandwidth:
                    return this.picTotalBandwidthTest;

                default:
                    return null;
            }
        }
        TextBox GetDownloadSpeedControl(BandwidthTestUtility.EnumBandwidthTestType testType)
        {
            // Maps a test type to its row's read-only speed box, with the same null result for
            // unknown types.
            switch (testType)
            {
                case BandwidthTestUtility.EnumBandwidthTestType.SingleLiveTest:
                    return this.txtSingleLiveDownloadSpeed;

                case BandwidthTestUtility.EnumBandwidthTestType.SinglePlaybackTest:
                    return this.txtSinglePlayBackDownloadSpeed;

                case BandwidthTestUtility.EnumBandwidthTestType.TotalBandwidth:
                    return this.txtTotalBandwidthDownloadSpeed;

                default:
                    return null;
            }
        }
        void UpdateControlText(Control con, string newText)
        {
            // Once the form is hidden, for example while closing, late updates from the utility
            // are dropped instead of touching controls.
            if(!this.Visible)
            {
                return;
            }

            // Invoke blocks the calling thread until the UI thread has set the text.
            if(con.InvokeRequired)
            {
                con.Invoke(new MethodInvoker(delegate
                {
                    con.Text = newText;
                }));
            }
            else
            {
                con.Text = newText;
            }
        }

        /// <summary>
        /// Sets the icon, background and visibility of a row's status picture, and stores the
        /// tooltip text in its Tag for the hover handlers. In the dark theme the raw resource
        /// bitmap is used; otherwise LoadResourceIcon supplies a themed small icon. A status
        /// outside the switch leaves the icon null and imgVisible false, which hides the picture.
        /// </summary>
        void ChangeStatusImage(PictureBox statusImg, BandwidthTestStatus status)
        {
            Bitmap icon = null;
            Bitmap backgroundImg = null;
            bool imgVisible = false;
            string strTooltip = string.Empty;

            switch (status)
            {
                case BandwidthTestStatus.Error:
                    icon = VigilThemeManager.CurrentTheme == VigilTheme.Dark ? App.Resources.Resources.error : (Bitmap)VigilThemeManager.LoadResourceIcon(App.Resources.Resources.error, "error", IconSizeType.Small);
                    imgVisible = true;
                    strTooltip = "Error Checking Bandwidth";
                    break;

                case BandwidthTestStatus.ReadyTest:
                    icon = VigilThemeManager.CurrentTheme == VigilTheme.Dark ? App.Resources.Resources.beforeTest : (Bitmap)VigilThemeManager.LoadResourceIcon(App.Resources.Resources.beforeTest, "beforeTest", IconSizeType.Small);
                    imgVisible = true;
                    strTooltip = "";
                    break;

                case BandwidthTestStatus.Testing:
                    icon = VigilThemeManager.CurrentTheme == VigilTheme.Dark ? App.Resources.Resources.testing : (Bitmap)VigilThemeManager.LoadResourceIcon(App.Resources.Resources.testing, "testing", IconSizeType.Small);
                    backgroundImg = VigilThemeManager.CurrentTheme == VigilTheme.Dark ? App.Resources.Resources.testingBackground : (Bitmap)VigilThemeManager.LoadResourceIcon(App.Resources.Resources.testingBackground, "testingBackground", IconSizeType.Small);
                    imgVisible = true;
                    strTooltip = "";
                    break;

                case BandwidthTestStatus.GreenOk:
                    icon = VigilThemeManager.CurrentTheme == VigilTheme.Dark ? App.Resources.Resources.check : (Bitmap)VigilThemeManager.LoadResourceIcon(App.Resources.Resources.check, "bandwidthtestcheck", IconSizeType.Small);
                    imgVisible = true;
                    strTooltip = "Mid to High Bandwidth";
                    break;

                case BandwidthTestStatus.YellowOk:
                    icon = VigilThemeManager.CurrentTheme == VigilTheme.Dark ? App.Resources.Resources.BandwidthTestYellowOK : (Bitmap)VigilThemeManager.LoadResourceIcon(App.Resources.Resources.BandwidthTestYellowOK, "BandwidthTestYellowOK", IconSizeType.Small);
                    imgVisible = true;
                    strTooltip = "Low to Mid Bandwidth";
                    break;

                case BandwidthTestStatus.OrrangeWarning:
                    icon = VigilThemeManager.CurrentTheme == VigilTheme.Dark ? App.Resources.Resources.BandwidthTestOrangeWarning : (Bitmap)VigilThemeManager.LoadResourceIcon(App.Resources.Resources.BandwidthTestOrangeWarning, "BandwidthTestOrangeWarning", IconSizeType.Small);
                    imgVisible = true;
                    strTooltip = "Low Bandwidth";
                    break;
            }

            // All four properties are set together in one delegate, so a cross-thread update never
            // leaves a new icon with an old tooltip.
            if (statusImg.InvokeRequired)
            {
                statusImg.Invoke(new MethodInvoker(delegate
                {
                    statusImg.Image = icon;
                    statusImg.Visible = imgVisible;
                    statusImg.BackgroundImage = backgroundImg;
                    statusImg.Tag = strTooltip;
                }));
            }
            else
            {
                statusImg.Image = icon;
                statusImg.Visible = imgVisible;
                statusImg.BackgroundImage = backgroundImg;
                statusImg.Tag = strTooltip;
            }
        }

        #endregion

        #region Events

        void FrmBandwidthTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing during a run disables both buttons and stops the utility before the form
            // goes away, with a busy animation shown while StopTest runs.
            if (this.BTUtility.IsThreadRunning)
            {
                BusyAnimation.Show(this, false);
                this.btnStartTest.Enabled = false;
                this.btnClose.Enabled = false;
                this.StopTest();
                BusyAnimation.Hide();
            }
        }

        void BtnStartTest_Click(object sender, EventArgs e)
        {
            // Debounce window measured from StopTest re-enabling the button: a click 50 ms later
            // is ignored, while one 150 ms later toggles.
            if((DateTime.UtcNow - this.lastTimeStartEnabled).TotalMilliseconds < 100)
            {
                return;
            }

            this.Focus();
            if (this.BTUtility.IsThreadRunning)
            {
                // The button is disabled before stopping, and StopTest enables it again once
                // BTUtility.StopTest returns.
                this.btnStartTest.Enabled = false;
                this.StopTest();
            }
            else
            {
                this.StartTest();
            }
        }
        void TxtBoxDownloadSpeed_Enter(object sender, EventArgs e)
        {
            // The speed boxes are read-only, so entering one passes focus straight to the Start
            // button.
            this.btnStartTest.Focus();
        }

        void BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PicSingleLiveTest_MouseHover(object sender, EventArgs e)
        {
            // Tag always holds a string here, since the constructor's InitControls runs
            // ChangeStatusImage on every row. A new ToolTip with a 100 ms delay is made on each
            // hover.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 100;
            toolTip1.SetToolTip(this.picSingleLiveTest, this.picSingleLiveTest.Tag.ToString());
        }

        private void PicSinglePlaybackTest_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 100;
            toolTip1.SetToolTip(this.picSinglePlaybackTest, this.picSinglePlaybackTest.Tag.ToString());
        }

        private void PicTotalBandwidthTest_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.InitialDelay = 100;
            toolTip1.SetToolTip(this.picTotalBandwidthTest, this.picTotalBandwidthTest.Tag.ToString());
        }

        #endregion

        protected override void LoadResourceIcons()
        {
            // Replaces the designer's testing image on all three rows with the themed ready icon,
            // and themes the form icon.
            this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "bandwidth_test_ico");
            this.picSingleLiveTest.Image = VigilThemeManager.LoadResourceIcon(this.picSingleLiveTest.Image, "beforeTest", IconSizeType.Small);
            this.picSinglePlaybackTest.Image = VigilThemeManager.LoadResourceIcon(this.picSinglePlaybackTest.Image, "beforeTest", IconSizeType.Small);
            this.picTotalBandwidthTest.Image = VigilThemeManager.LoadResourceIcon(this.picTotalBandwidthTest.Image, "beforeTest", IconSizeType.Small);
        }

        #region Code auto gen by VS
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows, each holding a caption, a read-only speed box, a Kbps label and a
        /// 20x20 status picture. The button panel flows right to left, so Close sits at the right
        /// with Start beside it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBandwidthTest));
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tablePanelSinglePlayback = new System.Windows.Forms.TableLayoutPanel();
            this.picSinglePlaybackTest = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSinglePlayBackDownloadSpeed = new System.Windows.Forms.TextBox();
            this.lblSinglePlaybackStream = new System.Windows.Forms.Label();
            this.tablePanelSingleLive = new System.Windows.Forms.TableLayoutPanel();
            this.picSingleLiveTest = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSingleLiveStream = new System.Windows.Forms.Label();
            this.txtSingleLiveDownloadSpeed = new System.Windows.Forms.TextBox();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.ButtonPannel = new System.Windows.Forms.FlowLayoutPanel();
            this.tablePanelTotalBandwidth = new System.Windows.Forms.TableLayoutPanel();
            this.picTotalBandwidthTest = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTotalBandwidth = new System.Windows.Forms.Label();
            this.txtTotalBandwidthDownloadSpeed = new System.Windows.Forms.TextBox();
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tablePanelSinglePlayback.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSinglePlaybackTest)).BeginInit();
            this.tablePanelSingleLive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSingleLiveTest)).BeginInit();
            this.ButtonPannel.SuspendLayout();
            this.tablePanelTotalBandwidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTotalBandwidthTest)).BeginInit();
            this.groupBoxMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new System.Drawing.Point(474, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-75, -158);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(0, 0);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // tablePanelSinglePlayback
            // 
            this.tablePanelSinglePlayback.AutoSize = true;
            this.tablePanelSinglePlayback.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanelSinglePlayback.ColumnCount = 4;
            this.tablePanelSinglePlayback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelSinglePlayback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelSinglePlayback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelSinglePlayback.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tablePanelSinglePlayback.Controls.Add(this.picSinglePlaybackTest, 3, 0);
            this.tablePanelSinglePlayback.Controls.Add(this.label2, 2, 0);
            this.tablePanelSinglePlayback.Controls.Add(this.txtSinglePlayBackDownloadSpeed, 1, 0);
            this.tablePanelSinglePlayback.Controls.Add(this.lblSinglePlaybackStream, 0, 0);
            this.tablePanelSinglePlayback.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelSinglePlayback.Location = new System.Drawing.Point(3, 36);
            this.tablePanelSinglePlayback.Name = "tablePanelSinglePlayback";
            this.tablePanelSinglePlayback.RowCount = 1;
            this.tablePanelSinglePlayback.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelSinglePlayback.Size = new System.Drawing.Size(537, 27);
            this.tablePanelSinglePlayback.TabIndex = 2;
            // 
            // picSinglePlaybackTest
            // 
            this.picSinglePlaybackTest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picSinglePlaybackTest.Image = App.Resources.Resources.testing;
            this.picSinglePlaybackTest.Location = new System.Drawing.Point(489, 3);
            this.picSinglePlaybackTest.Name = "picSinglePlaybackTest";
            this.picSinglePlaybackTest.Size = new System.Drawing.Size(20, 20);
            this.picSinglePlaybackTest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSinglePlaybackTest.TabIndex = 6;
            this.picSinglePlaybackTest.TabStop = false;
            this.picSinglePlaybackTest.MouseHover += new System.EventHandler(this.PicSinglePlaybackTest_MouseHover);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(444, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 12, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Kbps";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSinglePlayBackDownloadSpeed
            // 
            this.txtSinglePlayBackDownloadSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSinglePlayBackDownloadSpeed.Location = new System.Drawing.Point(364, 3);
            this.txtSinglePlayBackDownloadSpeed.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.txtSinglePlayBackDownloadSpeed.Name = "txtSinglePlayBackDownloadSpeed";
            this.txtSinglePlayBackDownloadSpeed.ReadOnly = true;
            this.txtSinglePlayBackDownloadSpeed.Size = new System.Drawing.Size(65, 21);
            this.txtSinglePlayBackDownloadSpeed.TabIndex = 2;
            this.txtSinglePlayBackDownloadSpeed.Enter += new System.EventHandler(this.TxtBoxDownloadSpeed_Enter);
            // 
            // lblSinglePlaybackStream
            // 
            this.lblSinglePlaybackStream.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSinglePlaybackStream.AutoSize = true;
            this.lblSinglePlaybackStream.Location = new System.Drawing.Point(2, 7);
            this.lblSinglePlaybackStream.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
            this.lblSinglePlaybackStream.Name = "lblSinglePlaybackStream";
            this.lblSinglePlaybackStream.Size = new System.Drawing.Size(121, 13);
            this.lblSinglePlaybackStream.TabIndex = 1;
            this.lblSinglePlaybackStream.Text = "Single Playback Stream:";
            this.lblSinglePlaybackStream.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tablePanelSingleLive
            // 
            this.tablePanelSingleLive.AutoSize = true;
            this.tablePanelSingleLive.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanelSingleLive.ColumnCount = 4;
            this.tablePanelSingleLive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelSingleLive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelSingleLive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelSingleLive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tablePanelSingleLive.Controls.Add(this.picSingleLiveTest, 3, 0);
            this.tablePanelSingleLive.Controls.Add(this.label1, 2, 0);
            this.tablePanelSingleLive.Controls.Add(this.lblSingleLiveStream, 0, 0);
            this.tablePanelSingleLive.Controls.Add(this.txtSingleLiveDownloadSpeed, 1, 0);
            this.tablePanelSingleLive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelSingleLive.Location = new System.Drawing.Point(3, 3);
            this.tablePanelSingleLive.Name = "tablePanelSingleLive";
            this.tablePanelSingleLive.RowCount = 1;
            this.tablePanelSingleLive.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelSingleLive.Size = new System.Drawing.Size(537, 27);
            this.tablePanelSingleLive.TabIndex = 2;
            // 
            // picSingleLiveTest
            // 
            this.picSingleLiveTest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picSingleLiveTest.Image = App.Resources.Resources.testing;
            this.picSingleLiveTest.Location = new System.Drawing.Point(489, 3);
            this.picSingleLiveTest.Name = "picSingleLiveTest";
            this.picSingleLiveTest.Size = new System.Drawing.Size(20, 20);
            this.picSingleLiveTest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSingleLiveTest.TabIndex = 6;
            this.picSingleLiveTest.TabStop = false;
            this.picSingleLiveTest.MouseHover += new System.EventHandler(this.PicSingleLiveTest_MouseHover);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(444, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 12, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Kbps";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSingleLiveStream
            // 
            this.lblSingleLiveStream.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSingleLiveStream.AutoSize = true;
            this.lblSingleLiveStream.Location = new System.Drawing.Point(2, 7);
            this.lblSingleLiveStream.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
            this.lblSingleLiveStream.Name = "lblSingleLiveStream";
            this.lblSingleLiveStream.Size = new System.Drawing.Size(98, 13);
            this.lblSingleLiveStream.TabIndex = 1;
            this.lblSingleLiveStream.Text = "Single Live Stream:";
            this.lblSingleLiveStream.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSingleLiveDownloadSpeed
            // 
            this.txtSingleLiveDownloadSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSingleLiveDownloadSpeed.Location = new System.Drawing.Point(364, 3);
            this.txtSingleLiveDownloadSpeed.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.txtSingleLiveDownloadSpeed.Name = "txtSingleLiveDownloadSpeed";
            this.txtSingleLiveDownloadSpeed.ReadOnly = true;
            this.txtSingleLiveDownloadSpeed.Size = new System.Drawing.Size(65, 21);
            this.txtSingleLiveDownloadSpeed.TabIndex = 2;
            this.txtSingleLiveDownloadSpeed.Enter += new System.EventHandler(this.TxtBoxDownloadSpeed_Enter);
            // 
            // btnStartTest
            // 
            this.btnStartTest.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStartTest.AutoSize = true;
            this.btnStartTest.ForeColor = System.Drawing.Color.Black;
            this.btnStartTest.Location = new System.Drawing.Point(393, 3);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(75, 23);
            this.btnStartTest.TabIndex = 1;
            this.btnStartTest.Text = "Start";
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new System.EventHandler(this.BtnStartTest_Click);
            // 
            // ButtonPannel
            // 
            this.ButtonPannel.AutoSize = true;
            this.ButtonPannel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ButtonPannel.Controls.Add(this.btnClose);
            this.ButtonPannel.Controls.Add(this.btnStartTest);
            this.ButtonPannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonPannel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.ButtonPannel.Location = new System.Drawing.Point(3, 130);
            this.ButtonPannel.Margin = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.ButtonPannel.Name = "ButtonPannel";
            this.ButtonPannel.Size = new System.Drawing.Size(552, 29);
            this.ButtonPannel.TabIndex = 7;
            // 
            // tablePanelTotalBandwidth
            // 
            this.tablePanelTotalBandwidth.AutoSize = true;
            this.tablePanelTotalBandwidth.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePanelTotalBandwidth.ColumnCount = 4;
            this.tablePanelTotalBandwidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePanelTotalBandwidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelTotalBandwidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tablePanelTotalBandwidth.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tablePanelTotalBandwidth.Controls.Add(this.picTotalBandwidthTest, 3, 0);
            this.tablePanelTotalBandwidth.Controls.Add(this.label3, 2, 0);
            this.tablePanelTotalBandwidth.Controls.Add(this.lblTotalBandwidth, 0, 0);
            this.tablePanelTotalBandwidth.Controls.Add(this.txtTotalBandwidthDownloadSpeed, 1, 0);
            this.tablePanelTotalBandwidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePanelTotalBandwidth.Location = new System.Drawing.Point(3, 69);
            this.tablePanelTotalBandwidth.Name = "tablePanelTotalBandwidth";
            this.tablePanelTotalBandwidth.RowCount = 1;
            this.tablePanelTotalBandwidth.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePanelTotalBandwidth.Size = new System.Drawing.Size(537, 31);
            this.tablePanelTotalBandwidth.TabIndex = 2;
            // 
            // picTotalBandwidthTest
            // 
            this.picTotalBandwidthTest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picTotalBandwidthTest.Image = App.Resources.Resources.testing;
            this.picTotalBandwidthTest.Location = new System.Drawing.Point(489, 5);
            this.picTotalBandwidthTest.Name = "picTotalBandwidthTest";
            this.picTotalBandwidthTest.Size = new System.Drawing.Size(20, 20);
            this.picTotalBandwidthTest.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTotalBandwidthTest.TabIndex = 6;
            this.picTotalBandwidthTest.TabStop = false;
            this.picTotalBandwidthTest.MouseHover += new System.EventHandler(this.PicTotalBandwidthTest_MouseHover);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(444, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 0, 12, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Kbps";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotalBandwidth
            // 
            this.lblTotalBandwidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalBandwidth.AutoSize = true;
            this.lblTotalBandwidth.Location = new System.Drawing.Point(2, 9);
            this.lblTotalBandwidth.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
            this.lblTotalBandwidth.Name = "lblTotalBandwidth";
            this.lblTotalBandwidth.Size = new System.Drawing.Size(88, 13);
            this.lblTotalBandwidth.TabIndex = 1;
            this.lblTotalBandwidth.Text = "Total Bandwidth:";
            this.lblTotalBandwidth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtTotalBandwidthDownloadSpeed
            // 
            this.txtTotalBandwidthDownloadSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTotalBandwidthDownloadSpeed.Location = new System.Drawing.Point(364, 5);
            this.txtTotalBandwidthDownloadSpeed.Margin = new System.Windows.Forms.Padding(3, 3, 12, 3);
            this.txtTotalBandwidthDownloadSpeed.Name = "txtTotalBandwidthDownloadSpeed";
            this.txtTotalBandwidthDownloadSpeed.ReadOnly = true;
            this.txtTotalBandwidthDownloadSpeed.Size = new System.Drawing.Size(65, 21);
            this.txtTotalBandwidthDownloadSpeed.TabIndex = 2;
            this.txtTotalBandwidthDownloadSpeed.Enter += new System.EventHandler(this.TxtBoxDownloadSpeed_Enter);
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.AutoSize = true;
            this.groupBoxMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxMain.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMain.Location = new System.Drawing.Point(3, 3);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(549, 123);
            this.groupBoxMain.TabIndex = 9;
            this.groupBoxMain.TabStop = false;
            this.groupBoxMain.Text = "Bandwidth Test";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.tablePanelSingleLive, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tablePanelTotalBandwidth, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tablePanelSinglePlayback, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(543, 103);
            this.tableLayoutPanel2.TabIndex = 8;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxMain, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.ButtonPannel, 0, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 2;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(555, 160);
            this.tableLayoutPanelMain.TabIndex = 10;
            // 
            // frmBandwidthTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(571, 172);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBandwidthTest";
            this.Padding = new System.Windows.Forms.Padding(8, 8, 8, 4);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bandwidth Test: VIGIL Server";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBandwidthTest_FormClosing);
            this.tablePanelSinglePlayback.ResumeLayout(false);
            this.tablePanelSinglePlayback.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSinglePlaybackTest)).EndInit();
            this.tablePanelSingleLive.ResumeLayout(false);
            this.tablePanelSingleLive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSingleLiveTest)).EndInit();
            this.ButtonPannel.ResumeLayout(false);
            this.ButtonPannel.PerformLayout();
            this.tablePanelTotalBandwidth.ResumeLayout(false);
            this.tablePanelTotalBandwidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTotalBandwidthTest)).EndInit();
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSingleLiveStream;
        private System.Windows.Forms.TextBox txtSingleLiveDownloadSpeed;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox picSingleLiveTest;
        private System.Windows.Forms.Button btnStartTest;
        private TableLayoutPanel tablePanelSingleLive;
        private TableLayoutPanel tablePanelSinglePlayback;
        private PictureBox picSinglePlaybackTest;
        private Label label2;
        private Label lblSinglePlaybackStream;
        private TextBox txtSinglePlayBackDownloadSpeed;
        private FlowLayoutPanel ButtonPannel;
        private TableLayoutPanel tablePanelTotalBandwidth;
        private PictureBox picTotalBandwidthTest;
        private Label label3;
        private Label lblTotalBandwidth;
        private TextBox txtTotalBandwidthDownloadSpeed;
        private GroupBox groupBoxMain;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanel2;

        #endregion

    }
}
