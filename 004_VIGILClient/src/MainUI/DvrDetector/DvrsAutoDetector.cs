/*
 * Finds servers on the local network over UDP. StartAutoFindUDPPort binds a listener to port 4112
 * and starts a background loop that reads datagrams and passes each matching reply to
 * AutoDetectUI.AddServer on the form's thread. BroadcastToDvrsRequestIp sends a fixed request to
 * the broadcast address on port 4111, once from each IPv4 address of the host and from loopback.
 * The listener must already be running when the broadcast goes out, or replies that reach port
 * 4112 are not read. Dispose closes the listener, which makes the blocked receive throw and ends
 * the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.MainUI.DvrDetector
{
    internal class DvrsAutoDetector : IDisposable
    {
        private UdpClient udpSender;
        private UdpClient udpListener;
        private IPEndPoint remoteIpEndPoint;
        public bool IsDisposed;
        public frmAutoDetectDVR AutoDetectUI;

        public DvrsAutoDetector()
        {

        }

        public bool StartAutoFindUDPPort()
        {
            // Runs on a thread pool thread. It stops when udpListener is cleared or Receive
            // throws, and any exception here just ends the loop.
            Action doFindAction = () =>
            {
                while (true)
                {
                    if (udpListener == default)
                        break;

                    byte[] bytes = default;
                    try
                    {
                        // Receive blocks until a datagram arrives and overwrites remoteIpEndPoint
                        // with the sender's address, which becomes the server IP handed to
                        // AddServer.
                        bytes = udpListener.Receive(ref remoteIpEndPoint);
                    }
                    catch
                    {
                        break;
                    }

                    var reply = Vigil.Localization.Languages.GetANSIEncoding().GetString(bytes);
                    // Example: the reply "VGLAD_S|Lobby|5000|REVIEWSTATION" gives the name
                    // "Lobby", the port "5000" and isReviewStation true; without the fourth field
                    // it is false.
                    if (Regex.IsMatch(reply, @"VGLAD_S\|.*\|.*"))
                    {
                        //Found
                        var words = reply.Split('|');
                        var sName = words[1];
                        var sPort = words[2];
                        // GetUpperBound(0) >= 3 checks that the optional fourth field exists
                        // before it is read.
                        var isReviewStation = (words.GetUpperBound(0) >= 3 && words[3] == "REVIEWSTATION");
                        if (AutoDetectUI != null && !AutoDetectUI.IsDisposed)
                        {
                            // The listener loop is never on the UI thread, so Invoke marshals the
                            // call to the form's thread and waits for it to finish.
                            if (AutoDetectUI.InvokeRequired)
                            {
                                AutoDetectUI.Invoke(new MethodInvoker(() =>
                                {
                                    // The form is checked again inside the delegate because it can
                                    // be disposed between the outer check and the moment the
                                    // delegate runs.
                                    if (AutoDetectUI != null && !AutoDetectUI.IsDisposed)
                                        AutoDetectUI.AddServer(sName, remoteIpEndPoint.Address.ToString(), sPort, isReviewStation);
                                }));
                            }
                            else
                            {
                                AutoDetectUI.AddServer(sName, remoteIpEndPoint.Address.ToString(), sPort, isReviewStation);
                            }
                        }
                    }
                }
            };

            bool brv = false;
            
            try
            {
                // This initial endpoint only satisfies the ref parameter of Receive, which
                // replaces it.
                remoteIpEndPoint = new IPEndPoint(IPAddress.Any, 4112);
                // If the port is already bound this throws, so the loop is not started, an error
                // box is shown and the method returns false.
                udpListener = new UdpClient(4112);
                Task.Run(doFindAction);

                brv = true;
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_COULD_NOT_INITIALIZE_UDP", false) + Environment.NewLine + ex.Message
                    , Languages.GetLanString("IDS_ERROR_CAPTION", false)
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation);

                brv = false;
            }
                
            return brv;
        }

        public void BroadcastToDvrsRequestIp()
        {
            try
            {
                var mapHost = new List<IPAddress>(Dns.GetHostAddresses(Dns.GetHostName()));
                mapHost.Add(IPAddress.Loopback);

                foreach (var ip in mapHost.Where(a => a.AddressFamily == AddressFamily.InterNetwork))
                {
                    // Each sender binds to one local address on port 4112 so the request leaves
                    // through that interface, and it is disposed after a single send.
                    using (UdpClient udpSender = new UdpClient(new IPEndPoint(ip, 4112))) 
                    {
                        udpSender.EnableBroadcast = true;

                        byte[] data = Encoding.ASCII.GetBytes("VGLAD_C|IP_Request");
                        // The first exception stops the remaining addresses and shows a single
                        // error box.
                        udpSender.Send(data, data.Length, IPAddress.Broadcast.ToString(), 4111);
                    }
                }
            }
            catch (Exception ex)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_COULD_NOT_INITIALIZE_UDP", false) + Environment.NewLine + ex.Message
                    , Languages.GetLanString("IDS_ERROR_CAPTION", false)
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Exclamation);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IsDisposed makes repeated calls do nothing. Sockets are closed only when disposing is
        /// true; the finalizer path only drops the form reference.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    //managed code
                    if (udpSender != null)
                    {
                        udpSender.Close();
                        udpSender = default;
                    }

                    if (udpListener != null)
                    {
                        // Closing the listener unblocks Receive in the background loop, which then
                        // throws and exits.
                        udpListener.Close();
                        udpListener = default;
                    }
                }
                
                AutoDetectUI = default;

                IsDisposed = true;
            }
        }

        ~DvrsAutoDetector()
        {
            Dispose(false);
        }
    }
}
