/*
 * Builds a heatmap request from a server's connection settings and the filter properties,
 * downloads the image into a temporary file and keeps an in-memory copy of it. GenerateHeatmap
 * must run before Export, which saves that copy or copies the temporary file. The temporary file
 * is reused across calls and deleted by Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using ATLLIVEFEEDCLIENTLib;
using Vigil.Localization;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Analytics
{
    internal class HeatmapGenerator : IDisposable
    {
        private readonly VIGILCom.VigilCommon.CServer server;
        private string tempFile;
        private Image heatmapImage;
        public int CameraNumber { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public bool TransparencyEnabled { get; set; }
        public int TransparencyValue { get; set; }
        public bool PeakPercentEnabled { get; set; }
        public int PeakPercentValue { get; set; }
        public bool PeakSamplesEnabled { get; set; }
        public int PeakSamplesValue { get; set; }

        public HeatmapGenerator(VIGILCom.VigilCommon.CServer server)
        {
            this.server = server;
        }

        public void Dispose()
        {
            // The path is cleared after the delete attempt, and any delete error is ignored.
            if (!string.IsNullOrEmpty(tempFile))
            {
                try
                {
                    File.Delete(tempFile);
                }
                catch
                {
                }
                tempFile = "";
            }
        }

        public Image GenerateHeatmap()
        {
            // Reset first so that a download whose image cannot be decoded returns null, not the
            // previous image.
            heatmapImage = null;
            string str;
            string url;
            if (server.UsingRelay)
            {
                // Takes the text after '@' and splits it on ':' into relay host and port, e.g.
                // "id@host:8080" gives host "host" and port "8080".
                string[] strArray = server.RemoteServer.Substring(server.RemoteServer.IndexOf('@') + 1).Split(':');
                // The trailing '&' lets the shared camera and date parameters be appended the same
                // way as in the direct URL, which ends in '?'.
                url = $"http://{strArray[0]}:{strArray[1]}/heatmap?dstport={server.GetIPPort(CClientServer.EnumIPPortIndex.eHTTPPort)}&dstmac={server.SerialNumber}&";
            }
            else
            {
                bool isLoopback = false;
                foreach (IPAddress address in Dns.GetHostAddresses(server.RemoteServer))
                {
                    if (address.ToString() == "127.0.0.1")
                    {
                        isLoopback = true;
                        break;
                    }
                }
                // HTTPS is used only when HTTPS-only is enabled and the host does not resolve to
                // 127.0.0.1.
                url = $"{(server.HTTPSOnlyEnabled && !isLoopback ? "https" : "http")}://{server.RemoteServer}:{server.GetIPPort(CClientServer.EnumIPPortIndex.eHTTPPort)}/heatmap?";
            }
            str = $"{url}camera={CameraNumber}&from={CGlobals.FormatDateTime(FromDate, true)}&to={CGlobals.FormatDateTime(ToDate, true)}";
            if (TransparencyEnabled)
                str += "&alpha=" + TransparencyValue;
            if (PeakPercentEnabled)
                str += "&peakpercent=" + PeakPercentValue;
            if (PeakSamplesEnabled)
                str += "&peakbysamples=" + PeakSamplesValue;
            try
            {
                // The same temporary file is created once and overwritten by each later download.
                if (string.IsNullOrEmpty(tempFile))
                    tempFile = Path.GetTempFileName();
                if (new HeatmapFetcherClass().GetHeatmapImage(str, server.UserName, server.Password, tempFile))
                {
                    try
                    {
                        // The bitmap is copied so the in-memory image does not keep the temporary
                        // file locked. A decode failure is swallowed and leaves the result null.
                        using (var bitmap = new Bitmap(tempFile))
                        {
                            heatmapImage = (Image)new Bitmap(bitmap);
                        }
                    }
                    catch
                    {
                    }
                }
                else
                    throw new Exception();
            }
            catch (Exception ex)
            {
                throw new HeatmapGeneratorException(Languages.GetLanString("IDS_FAIL_DOWNLOAD_HEATMAP", false), ex);
            }
            return heatmapImage;
        }

        /// <summary>
        /// Without a successful prior GenerateHeatmap, the image or the temporary file is missing,
        /// and the resulting error is rethrown as an export failure.
        /// </summary>
        public void Export(string exportFile)
        {
            try
            {
                // Extensions other than .bmp or .png copy the downloaded file unchanged, over any
                // existing file.
                if (Path.GetExtension(exportFile).ToLower() == ".bmp")
                    heatmapImage.Save(exportFile, ImageFormat.Bmp);
                else if (Path.GetExtension(exportFile).ToLower() == ".png")
                    heatmapImage.Save(exportFile, ImageFormat.Png);
                else
                    File.Copy(tempFile, exportFile, true);
            }
            catch (Exception ex)
            {
                throw new HeatmapGeneratorException(Languages.GetLanString("IDS_EXPORT_FAILED", false), ex);
            }
        }
    }
}
