/*
 * Runs a remote browser session over a socket channel. Public methods, called from the UI side,
 * queue commands under a lock. One STA worker thread started by Start takes at most one command
 * per pass, sends it as an eWebBrowser request, drains incoming messages, and requests a new image
 * when updateImageEvent is signaled. GetImage replies carry base64 deflate-compressed bitmaps that
 * are passed to Update with the changed rectangle and the remote screen size. A failed connection
 * or a failed camera load sets errored, raises Error and ends the loop; Close signals stopEvent
 * and waits for the thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using VIGILClient.VIGILCom.Common;
using Vigil.Localization;

namespace VIGILClient.RemoteWebBrowser
{
    class RemoteWebBrowser
    {
        /// <summary>
        /// Quality value sent with every GetImage request.
        /// </summary>
        private const int QUALITY = 25;

        private readonly string host;
        private readonly int port;
        private readonly string user;
        private readonly bool encryptData;

        /// <summary>
        /// started gates every send; errored is never cleared, so once set it stops the loop and
        /// all later sends, including the final Close.
        /// </summary>
        private bool started = false;
        private bool errored = false;

        private Thread channelThread;
        private Channel channel;

        /// <summary>
        /// Time of the last mouse move actually queued, used for throttling.
        /// </summary>
        private DateTime lastSentMouseMove = DateTime.Now;

        /// <summary>
        /// Guards commandQueue, which callers fill and the worker thread empties.
        /// </summary>
        private readonly object lockObject = new object();
        private readonly Queue<RemoteWebBrowserCommand> commandQueue = new Queue<RemoteWebBrowserCommand>();

        public event UpdateEventHandler Update;
        public event ErrorEventHandler Error;

        /// <summary>
        /// Signaled on a new connection and after each GetImage reply, so a new frame is normally
        /// requested only after the previous one has arrived.
        /// </summary>
        private readonly ManualResetEvent updateImageEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);

        /// <summary>
        /// When true, mouse events are dropped; keyboard and navigation commands are still sent.
        /// </summary>
        public bool IsLocal { get; set; }

        public delegate void UpdateEventHandler(Bitmap bmp, Rectangle rect, Size remoteSize);

        public delegate void ErrorEventHandler(string message);

        public RemoteWebBrowser(string host, int port, string user, bool encryptData)
        {
            this.host = host;
            this.port = port;
            this.user = user;
            this.encryptData = encryptData;
        }

        public void Start()
        {
            started = true;

            // Reset so that a Start after Close does not make the new loop exit at once.
            stopEvent.Reset();

            channelThread = new Thread(ChannelThread);
            // The COM channel object is created and used only on this thread, which runs in an STA
            // apartment.
            channelThread.SetApartmentState(ApartmentState.STA);
            channelThread.Start();
        }

        public void SendKeyEvent(KeyEventArgs e, bool keyDown)
        {
            // ignore WINDOWS KEY events that will launch Windows start menu on VIGIL thick client
            if (e.KeyCode is Keys.LWin or Keys.RWin)
                return;

            var cmd = new RemoteWebBrowserCommand("Keyboard");
            // The key goes as the integer Keys value and the state as "True" or "False".
            cmd.AddParam("VK", ((int)e.KeyCode).ToString());
            cmd.AddParam("KeyDown", keyDown.ToString());
            QueueCommand(cmd);
        }

        public void ClearSpecialKeys()
        {
            // One command releases Shift, Control and Menu (Alt), repeating the VK and KeyDown
            // names three times in order.
            var cmd = new RemoteWebBrowserCommand("Keyboard");
            cmd.AddParam("VK", ((int)Keys.ShiftKey).ToString());
            cmd.AddParam("KeyDown", false.ToString());
            cmd.AddParam("VK", ((int)Keys.ControlKey).ToString());
            cmd.AddParam("KeyDown", false.ToString());
            cmd.AddParam("VK", ((int)Keys.Menu).ToString());
            cmd.AddParam("KeyDown", false.ToString());
            QueueCommand(cmd);
        }

        public void SendMouseEvent(MouseEventArgs e, bool mouseMove, bool buttonDown, bool rightButton)
        {
            // No remote control for self connection
            if (IsLocal)
                return;

            if (mouseMove)
            {
                // Example: a move at 0 ms is sent, one at 60 ms is dropped, and one at 120 ms is
                // sent. Button events skip this check and do not update the timestamp.
                if ((DateTime.Now - lastSentMouseMove).TotalMilliseconds < 100)
                    return;

                lastSentMouseMove = DateTime.Now;
            }

            var cmd = new RemoteWebBrowserCommand("Mouse");
            cmd.AddParam("MouseMove", mouseMove.ToString());
            cmd.AddParam("ButtonDown", buttonDown.ToString());
            cmd.AddParam("RightButton", rightButton.ToString());
            cmd.AddParam("X", e.X.ToString());
            cmd.AddParam("Y", e.Y.ToString());
            QueueCommand(cmd);
        }

        public void GoBack()
        {
            var cmd = new RemoteWebBrowserCommand("GoBack");
            QueueCommand(cmd);
        }

        public void Refresh()
        {
            var cmd = new RemoteWebBrowserCommand("Refresh");
            QueueCommand(cmd);
        }

        public void LoadCameraWebInterface(int camera)
        {
            var cmd = new RemoteWebBrowserCommand("LoadCameraWebInterface");
            cmd.AddParam("Camera", camera.ToString());
            QueueCommand(cmd);
        }

        public void LoadDesktop()
        {
            var cmd = new RemoteWebBrowserCommand("DesktopMode");
            QueueCommand(cmd);
        }

        public void Close()
        {
            if (channelThread != null)
            {
                // Join returns once the loop next polls stopEvent, after at most one pass of up to
                // about 50 ms plus send time. A second Close does nothing because the field is
                // null.
                stopEvent.Set();
                channelThread.Join();
                channelThread = null;
            }
        }

        private void QueueCommand(RemoteWebBrowserCommand cmd)
        {
            lock (lockObject)
            {
                // Only enqueues; the worker thread sends the command.
                commandQueue.Enqueue(cmd);
            }
        }

        private void ChannelThread()
        {
            try
            {
                // WaitOne(0) polls the stop signal without blocking.
                while (!errored && !stopEvent.WaitOne(0))
                {
                    // Send command to remote control
                    RemoteWebBrowserCommand cmd = null;
                    lock (lockObject)
                    {
                        // One command per pass, so a burst of input is sent across several passes.
                        if (commandQueue.Count > 0)
                            cmd = commandQueue.Dequeue();
                    }
                    if (cmd != null)
                    {
                        // The command name becomes Operation, and its parameters follow in
                        // insertion order.
                        var req = new CRequest { ServerCommand = eCommand.eWebBrowser };
                        req.AddParam("Operation", cmd.command);
                        foreach (var param in cmd.parameters)
                        {
                            req.AddParam(param.Item1, param.Item2);
                        }
                        SendChannelRequest(req);
                    }

                    // Get remote control infromation
                    GetChannelMessages();

                    // Request a new image after 50 ms if nothing has been received
                    if (updateImageEvent.WaitOne(50))
                    {
                        // Reset before requesting, so a reply that arrives during the request can
                        // set it again.
                        updateImageEvent.Reset();
                        UpdateImage();
                    }
                }
            }
            finally
            {
                // Runs even if the loop throws, but SendChannelRequest skips it when errored is
                // set or Start was never called.
                var req = new CRequest { ServerCommand = eCommand.eWebBrowser };
                req.AddParam("Operation", "Close");
                SendChannelRequest(req);
            }
        }

        private void SendChannelRequest(CRequest request)
        {
            if (errored || !started)
                return;

            // Created on first use, on the worker thread.
            if (channel == null)
                channel = new ChannelClass();

            var newConnection = false;
            // Reconnects whenever the channel is not connected, so a dropped link is retried on
            // the next send.
            if (!channel.IsConnected(host, port, true))
            {
                newConnection = true;
                channel.Timeout = 10;
                channel.Connect(host, port);
            }

            // Checks again after connecting; if there is still no connection, the session ends
            // with a localized error.
            if (!channel.IsConnected(host, port, true))
            {
                errored = true;
                Error(Languages.GetLanString("IDS_REMOTE_SESSION_ENDED", false));
                return;
            }

            // A fresh connection triggers an image request on the next pass so the view repaints.
            if (newConnection)
                updateImageEvent.Set();

            // Added to every request after the caller's parameters.
            request.AddParam("User", user);

            request.EncryptData = this.encryptData;
            // Encryption is applied per request from the constructor flag before DataEx serializes
            // the request.
            channel.PostChannelMessage(request.DataEx());
        }

        private void UpdateImage()
        {
            var req = new CRequest { ServerCommand = eCommand.eWebBrowser };
            req.AddParam("Operation", "GetImage");
            req.AddParam("Quality", QUALITY.ToString());
            SendChannelRequest(req);
        }

        private void GetChannelMessages()
        {
            if (channel == null)
                return;

            string message;
            do
            {
                // Polls without waiting; an empty string ends the do-while, so each pass handles
                // every queued message.
                message = channel.GetChannelMessage(0, false);
                if (message.Length > 0)
                {
                    var parser = new Parser { Data = message };
                    parser.DataEnd();

                    if (parser.Field("Operation", "") == "GetImage")
                    {
                        // A missing Image field falls back to "null", so no bitmap is shown, but a
                        // new image is still requested below.
                        if (parser.Field("Image", "null") != "null")
                        {
                            // Decompress the image
                            var decompress = new DeflateStream(new System.IO.MemoryStream(Convert.FromBase64String(parser.Field("Image", ""))), CompressionMode.Decompress);
                            var data = new System.IO.MemoryStream();
                            decompress.CopyTo(data);
                            // Rewinds the decompressed buffer so Bitmap reads it from the start.
                            data.Position = 0;
                            var bmp = new Bitmap(data);

                            // Get the update rectangle
                            var rect = new Rectangle
                            {
                                X = Convert.ToInt32(parser.Field("X", "")),
                                Y = Convert.ToInt32(parser.Field("Y", "")),
                                Width = Convert.ToInt32(parser.Field("Width", "")),
                                Height = Convert.ToInt32(parser.Field("Height", ""))
                            };

                            // Get the remote screen size
                            _ = int.TryParse(parser.Field("BaseWidth", ""), out var baseWidth);
                            // TryParse leaves 0 on failure, so missing base sizes produce Size(0,
                            // 0).
                            _ = int.TryParse(parser.Field("BaseHeight", ""), out var baseHeight);

                            // Perform the update callback
                            Update(bmp, rect, new Size(baseWidth, baseHeight));
                        }

                        // Request a new image
                        updateImageEvent.Set();
                    }
                    else if (parser.Field("Operation", "") == "LoadCameraWebInterface")
                    {
                        // Any result other than OK, including a missing one, ends the session.
                        if (parser.Field("Result", "") != "OK")
                        {
                            errored = true;
                            Error(Languages.GetLanString("IDS_FAIL_LOAD_WEB_INTERFACE", false));
                        }
                    }
                }
            }
            while (message.Length > 0);
        }

        /// <summary>
        /// Parameters are kept as an ordered list of pairs so that repeated names, as in
        /// ClearSpecialKeys, keep their order instead of overwriting each other.
        /// </summary>
        private class RemoteWebBrowserCommand
        {
            public string command;
            public List<Tuple<string, string>> parameters = [];

            public RemoteWebBrowserCommand(string command)
            {
                this.command = command;
            }

            public void AddParam(string param, string value)
            {
                parameters.Add(new Tuple<string, string>(param, value));
            }
        }
    }
}
