/*
 * Shows either a remote desktop or one camera's web interface in a modal window, drawing frames
 * sent by a RemoteWebBrowser client and passing local keyboard and mouse input back to it. A
 * caller picks the mode with ShowDesktop or ShowCameraWebInterface, which set the mode flags and
 * open the dialog. The first Activated event then asks the server to launch its side and starts
 * the client. Update frames either replace the picture or are painted onto it, an Error closes the
 * form, and closing the form closes the client.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ATLREQUESTLib;
using ATLPARSERLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.General;

namespace VIGILClient.RemoteWebBrowser
{
    public class frmRemoteWebBrowser : Vigil.Gui.Forms.FormVigilBase
    {
        /// <summary>
        /// Streams frames and takes input events; it is created once per form, so each reopening
        /// through the Show methods reuses the same connection object.
        /// </summary>
        private readonly RemoteWebBrowser client;
        private readonly CServer server;
        /// <summary>
        /// Cleared by both Show methods and set by the first Activated event, so the remote session
        /// starts once per showing even though Activated fires every time the window regains focus.
        /// </summary>
        private bool activated;
        private bool desktopMode;
        private int m_camera; //Active camera or 0 for desktop

        private System.ComponentModel.IContainer components;
        private PictureBox picRemote;
        private VigilToolStrip tsBrowser;
        private ToolStripButton tsbBack;
        private ToolStripButton tsbRefresh;
        private Label lblLoading;

        public frmRemoteWebBrowser(CServer srv)
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);

            server = srv;

            // The port comes from the server's web browser port slot, not from the main connection
            // port.
            int port = server.GetIPPort(CClientServer.EnumIPPortIndex.eWebBrowserPort);

            client = new RemoteWebBrowser(server.RemoteServer, port, srv.LoggedOnUser.UserName, srv.UseEncryption);
            // The client's Update and Error events are handled with Invoke checks, so they are
            // safe to raise from a non-UI thread.
            client.IsLocal = server.IsLocalServer();
            client.Update += new RemoteWebBrowser.UpdateEventHandler(Client_Update);
            client.Error += new RemoteWebBrowser.ErrorEventHandler(Client_Error);
        }

        private void StartCameraWebInterface()
        {
            string result;
            // A result of "NoSession" gets an information message, and any other failure
            // (including no reply, which leaves the result empty) gets an error message before the
            // form closes.
            if(LaunchRemoteWebBrowser(out result))
            {
                client.Start();
            }
            else
            {
                if(result == "NoSession")
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_FEATURE_NEEDS_DESKTOP_SESSION"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_FAIL_LOAD_WEB_INTERFACE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Close();
            }
            
            client.LoadCameraWebInterface(m_camera);
        }

        public void ShowDesktop()
        {
            desktopMode = true;
            activated = false;
            Text = Languages.GetLanString("IDS_DESKTOP") + " [" + server.Description + "]";
            tsBrowser.Visible = false;
            // ShowDialog blocks until the form closes, and the session itself starts from the
            // Activated handler once the window is on screen.
            ShowDialog();
        }

        public void ShowCameraWebInterface(int camera)
        {
            desktopMode = false;
            m_camera = camera;
            activated = false;
            // Camera numbers passed in are shifted down by one before the name lookup.
            Text = Languages.GetLanString("IDS_WEB_INTERFACE") + " [" + server.GetCameraName(m_camera - 1) + "]";
            tsBrowser.Visible = true;
            ShowDialog();
        }

        private void StartDesktop()
        {
            string result;
            if(LaunchRemoteWebBrowser(out result))
            {
                client.Start();
            }
            else
            {
                if(result == "NoSession")
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_FEATURE_NEEDS_DESKTOP_SESSION"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_FAIL_LOAD_DESKTOP"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Close();
            }
            client.LoadDesktop();
        }

        /// <summary>
        /// Replaces the placeholder designer texts with localized strings and appends an ellipsis
        /// to the loading text.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            tsbBack.Text = Languages.GetLanString("IDS_BACK");
            tsbRefresh.Text = Languages.GetLanString("IDS_REFRESH");
            lblLoading.Text = LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_LOADING"));
        }

        private void Client_Update(Bitmap bmp, Rectangle rect, Size remoteSize)
        {
            // Frames can arrive off the UI thread, so the call is marshalled back with Invoke
            // before touching any control.
            if (InvokeRequired)
            {
                Invoke(new RemoteWebBrowser.UpdateEventHandler(Client_Update), new object[] { bmp, rect, remoteSize });
                return;
            }
            // The docked loading label covers the picture until the first frame arrives.
            lblLoading.Visible = false;
            // The frame replaces the whole image when there is none yet, when it is at least as
            // large as the current one in both dimensions, or when it matches a non-empty remote
            // size. Otherwise it is a partial update: with an 800x600 image, a 100x50 bitmap and a
            // rect at (10,20), the bitmap is painted into that rect of the existing image. &&
            // binds tighter than ||, which yields these three alternatives.
            if (picRemote.Image == null || bmp.Width >= picRemote.Image.Width && bmp.Height >= picRemote.Image.Height || !remoteSize.IsEmpty && bmp.Width == remoteSize.Width && bmp.Height == remoteSize.Height)
            {
                picRemote.Image = bmp;
            }
            else
            {
                Graphics g = Graphics.FromImage(picRemote.Image);
                g.DrawImage(bmp, rect);
                picRemote.Refresh();
            }
        }

        private void Client_Error(string message)
        {
            if (InvokeRequired)
            {
                Invoke(new RemoteWebBrowser.ErrorEventHandler(Client_Error), new object[] { message });
                return;
            }
            // The message box is skipped when the form is not visible, but the form is closed
            // either way.
            if(Visible)
            {
                VigilMessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            Close();
        }

        private void FrmRemoteWebBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            client.Close();
        }

        private void FrmRemoteWebBrowser_Resize(object sender, EventArgs e)
        {
            RepositionPicture();
        }

        private void FrmRemoteWebBrowser_KeyDown(object sender, KeyEventArgs e)
        {
            client.SendKeyEvent(e, true);
        }

        private void FrmRemoteWebBrowser_KeyUp(object sender, KeyEventArgs e)
        {
            client.SendKeyEvent(e, false);
        }

        private void PicRemote_MouseDown(object sender, MouseEventArgs e)
        {
            // The second flag marks a move and the third a button press; only press and release
            // report whether the right button is used.
            client.SendMouseEvent(e, false, true, e.Button == MouseButtons.Right);
        }

        private void PicRemote_MouseUp(object sender, MouseEventArgs e)
        {
            client.SendMouseEvent(e, false, false, e.Button == MouseButtons.Right);
        }

        private void PicRemote_MouseMove(object sender, MouseEventArgs e)
        {
            client.SendMouseEvent(e, true, false, false);
        }

        /// <summary>
        /// Shows the busy animation around the blocking server request and reports success only
        /// when the reply's Result field is exactly "OK". The raw Result (empty if there was no
        /// reply) is handed back so callers can tell "NoSession" apart.
        /// </summary>
        private bool LaunchRemoteWebBrowser(out string result)
        {
            result = "";
            LocalServices.BusyAnimation.Show(this);
            var request = new CRequest { ServerCommand = eCommand.eWebBrowser };
            request.AddParam("Operation", "LaunchRemoteWebBrowserServer");
            var resultParser = server.SendRequest(request);
            LocalServices.BusyAnimation.Hide();

            if (resultParser != null)
            {
                result = resultParser.Field("Result");
            }

            return result == "OK";
        }

        private void TsbBack_Click(object sender, EventArgs e)
        {
            client.GoBack();
        }

        private void TsbRefresh_Click(object sender, EventArgs e)
        {
            client.Refresh();
        }

        private void PicRemote_SizeChanged(object sender, EventArgs e)
        {
            RepositionPicture();
        }

        /// <summary>
        /// Centers the picture in the client area, keeping it below the toolbar when the toolbar is
        /// shown. With a 1234x862 client area, a 904x574 picture and a 20-high button, Left =
        /// (1234-904)/2 = 165 and Top = max(20, (862-574-20)/2) = 134. A window smaller than the
        /// picture clamps Left to 0 and Top to the toolbar height, and AutoScroll lets the user
        /// reach the rest.
        /// </summary>
        private void RepositionPicture()
        {
            picRemote.Left = Math.Max(0, (ClientSize.Width - picRemote.Width) / 2);
            picRemote.Top = Math.Max(tsBrowser.Visible ? tsbRefresh.Height : 0, (ClientSize.Height - picRemote.Height - (tsBrowser.Visible ? tsbRefresh.Height : 0)) / 2);
        }

        private void FrmRemoteWebBrowser_Deactivate(object sender, EventArgs e)
        {
            // When the window loses focus, the client is told to clear its special keys.
            client.ClearSpecialKeys();
        }

        private void FrmRemoteWebBrowser_Activated(object sender, EventArgs e)
        {
            if(!activated)
            {
                activated = true;
                // The mode flag was set by whichever Show method opened the dialog.
                if(desktopMode)
                {
                    StartDesktop();
                }
                else
                {
                    StartCameraWebInterface();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// picRemote uses AutoSize, so replacing its image resizes it and raises SizeChanged, which
        /// re-centers it. lblLoading is docked to fill the form and hides the picture until the
        /// first update.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemoteWebBrowser));
            picRemote = new PictureBox();
            tsBrowser = new VigilToolStrip();
            tsbBack = new ToolStripButton();
            tsbRefresh = new ToolStripButton();
            lblLoading = new Label();
            ((System.ComponentModel.ISupportInitialize)picRemote).BeginInit();
            tsBrowser.SuspendLayout();
            SuspendLayout();
            //
            // picRemote
            //
            picRemote.BackColor = Color.White;
            picRemote.Location = new Point(0, 24);
            picRemote.Name = "picRemote";
            picRemote.Size = new Size(904, 574);
            picRemote.SizeMode = PictureBoxSizeMode.AutoSize;
            picRemote.TabIndex = 0;
            picRemote.TabStop = false;
            picRemote.SizeChanged += new EventHandler(PicRemote_SizeChanged);
            picRemote.MouseDown += new MouseEventHandler(PicRemote_MouseDown);
            picRemote.MouseMove += new MouseEventHandler(PicRemote_MouseMove);
            picRemote.MouseUp += new MouseEventHandler(PicRemote_MouseUp);
            //
            // tsBrowser
            //
            tsBrowser.AutoSize = false;
            tsBrowser.ClickThrough = false;
            tsBrowser.GripStyle = ToolStripGripStyle.Hidden;
            tsBrowser.Items.AddRange(new ToolStripItem[] { tsbBack, tsbRefresh });
            tsBrowser.Location = new Point(0, 0);
            tsBrowser.Name = "tsBrowser";
            tsBrowser.RenderMode = ToolStripRenderMode.System;
            tsBrowser.Size = new Size(1234, 23);
            tsBrowser.TabIndex = 1;
            tsBrowser.Text = "tsBrowser";
            //
            // tsbBack
            //
            tsbBack.Image = App.Resources.Resources.prev_16;
            tsbBack.ImageTransparentColor = Color.Magenta;
            tsbBack.Name = "tsbBack";
            tsbBack.Size = new Size(57, 20);
            tsbBack.Text = "_Back";
            tsbBack.Click += new EventHandler(TsbBack_Click);
            //
            // tsbRefresh
            //
            tsbRefresh.Image = App.Resources.Resources.refresh_16;
            tsbRefresh.ImageTransparentColor = Color.Magenta;
            tsbRefresh.Name = "tsbRefresh";
            tsbRefresh.Size = new Size(71, 20);
            tsbRefresh.Text = "_Refresh";
            tsbRefresh.Click += new EventHandler(TsbRefresh_Click);
            //
            // lblLoading
            //
            lblLoading.BackColor = Color.White;
            lblLoading.Dock = DockStyle.Fill;
            lblLoading.Font = new Font("Tahoma", 27.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLoading.Location = new Point(0, 23);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new Size(1234, 839);
            lblLoading.TabIndex = 2;
            lblLoading.Text = "_Loading...";
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            //
            // frmRemoteWebBrowser
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            ClientSize = new Size(1234, 862);
            Controls.Add(lblLoading);
            Controls.Add(tsBrowser);
            Controls.Add(picRemote);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimizeBox = false;
            MinimumSize = new Size(300, 200);
            Name = "frmRemoteWebBrowser";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Activated += new EventHandler(FrmRemoteWebBrowser_Activated);
            Deactivate += new EventHandler(FrmRemoteWebBrowser_Deactivate);
            FormClosing += new FormClosingEventHandler(FrmRemoteWebBrowser_FormClosing);
            KeyDown += new KeyEventHandler(FrmRemoteWebBrowser_KeyDown);
            KeyUp += new KeyEventHandler(FrmRemoteWebBrowser_KeyUp);
            Resize += new EventHandler(FrmRemoteWebBrowser_Resize);
            ((System.ComponentModel.ISupportInitialize)picRemote).EndInit();
            tsBrowser.ResumeLayout(false);
            tsBrowser.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
