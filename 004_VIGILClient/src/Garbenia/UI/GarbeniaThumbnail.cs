/*
 * Shows one video thumbnail from a camera at a given moment, with server, camera and timestamp
 * labels and a playback button. The constructor binds a Renderer to the picture panel and creates
 * two textures. Initialize must then be called to build a ThumbnailFetcher that draws into them.
 * Paint and resize events queue a Redraw, which does nothing until the fetcher exists. The button
 * only raises PlaybackClicked, so the host acts on TimestampUTC and DoorId.
 */
using System;
using System.Windows.Forms;
using ATLDIRECTDRAWRENDERERLib;
using ATLPOSREPORTINGLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;

namespace VIGILClient.Garbenia.UI
{
    public partial class GarbeniaThumbnail : UserControl
    {
        public event EventHandler PlaybackClicked;
        /// <summary>
        /// Stored exactly as passed to Initialize, before the server time-zone shift.
        /// </summary>
        public DateTime TimestampUTC { get; private set; }
        public string DoorId { get; private set; }

        private ThumbnailFetcher fetcher;
        private readonly ToolTip tooltip = new ToolTip();
        private Renderer renderer = new RendererClass();
        private string tooltipText;

        /// <summary>
        /// Texture handles created by the renderer in the constructor and handed to the fetcher in
        /// Initialize.
        /// </summary>
        int videoLayer;
        int videoSrcLayer;

        public GarbeniaThumbnail()
        {
            InitializeComponent();
            LoadResourceString();

            // The renderer draws onto the picture panel's window handle, so the panel must exist,
            // which InitializeComponent ensures.
            renderer.Initialize(picture.Handle.ToInt32(), true);
            videoLayer = renderer.CreateUserTexture(1, 1, false);
            // The source texture takes the panel's size at construction time, while the other
            // texture is 1 by 1.
            videoSrcLayer = renderer.CreateUserTexture(picture.Width, picture.Height, true);
        }

        protected void LoadResourceString()
        {
            server.Text = Languages.GetLanString("IDS_SERVER") + ":";
            camera.Text = Languages.GetLanString("IDS_CAMERA") + ":";
            timestamp.Text = Languages.GetLanString("IDS_SERVER_TIMESTAMP") + ":";
            tooltipText = Languages.GetLanString("IDS_PLAYBACK");
        }

        /// <summary>
        /// Initializes the control to show a thumbnail image from the specified camera at the specified timestamp.  The time zone of the timestamp should be UTC and is adjusted internally to be relative to the specified server's local time zone.
        /// </summary>
        public void Initialize(CServer server, int camera, DateTime timestampUTC, string doorId)
        {
            TimestampUTC = timestampUTC;
            DoorId = doorId;
            // Adds the server's bias to reach server local time. For example, 12:00 UTC with a
            // bias of -300 gives 07:00. This local time is both shown and sent to the fetcher.
            DateTime serverTime = timestampUTC.AddMinutes(server.TimeZoneBiasMinutes);

            serverValue.Text = server.Description;
            cameraValue.Text = server.GetCameraName(camera);
            timestampValue.Text = serverTime.ToString();

            fetcher = new ThumbnailFetcherClass
            {
                SearchPort = server.GetIPPort(CClientServer.EnumIPPortIndex.eSmartSearchPort),
                PlaybackPort = server.GetIPPort(CClientServer.EnumIPPortIndex.ePlaybackPort),
                Server = server.RemoteServer,
                MaxThumbnails = 1
            };
            // A single thumbnail at index 0 matches MaxThumbnails = 1 and a visible range of 0 to
            // 1. The range and renderer are set before Fetching is switched on.
            fetcher.AddThumbInfo(CGlobals.FormatDateTime(serverTime, true), camera, 0, false);
            fetcher.SetVisibleRange(0, 1);
            fetcher.SetRenderer(false, picture.Handle.ToInt32(), renderer, videoLayer, -1, videoSrcLayer);
            fetcher.Fetching = true;
        }

        private void Redraw()
        {
            // Before Initialize, the fetcher is null and the call is skipped.
            fetcher?.Redraw(false, -1, 0);
        }

        private void Picture_Paint(object sender, PaintEventArgs e)
        {
            // BeginInvoke throws when the control has no handle, hence the check. The redraw runs
            // after the current event handling returns.
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(() => { Redraw(); }));
        }

        private void Picture_Resize(object sender, EventArgs e)
        {
            if (IsHandleCreated)
                BeginInvoke(new MethodInvoker(() => { Redraw(); }));
        }

        private void Playback_Click(object sender, EventArgs e)
        {
            PlaybackClicked?.Invoke(this, new EventArgs());
        }

        private void Playback_MouseEnter(object sender, EventArgs e)
        {
            tooltip.Show(tooltipText, playback);
        }

        private void Playback_MouseLeave(object sender, EventArgs e)
        {
            tooltip.Hide(playback);
        }

        #region Component Designer generated code

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Button playback;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDetails;
        private System.Windows.Forms.Label server;
        private System.Windows.Forms.Label timestamp;
        private System.Windows.Forms.Label timestampValue;
        private System.Windows.Forms.Label serverValue;
        private System.Windows.Forms.Label camera;
        private System.Windows.Forms.Label cameraValue;
        private System.Windows.Forms.Panel picture;

        #endregion
    }
}
