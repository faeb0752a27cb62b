/*
 * Shows a per-channel health list for one server in a WinForms window that hosts the WPF Channels
 * control. ShowForm stores the server, opens the window or brings it forward, and calls
 * RefreshChannelHealthyList. That method sends one channel-list request and, for each channel in
 * display order, reads Cam-numbered fields from the reply. It derives a status code for each
 * channel and fills the shared PluginInfo.Instance.Channels collection. ExportCSV writes that same
 * collection to a file the user picks, one quoted row per channel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ATLPARSERLib;
using BriraZo.NET;
using Vigil.Gui.Forms; 
using Vigil.Gui;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Localization;
using System.Windows.Forms;
using VIGILClient.VIGILCom;
using static VIGILClient.LocalServices;

namespace VIGILClient.ServerDiagnostics.ChannelDiagnostics
{
    /// <summary>
    /// Initialize Status Operation
    /// Check the Status of the CCTVs
    /// </summary>
    public partial class ChannelDiagnosticsForm : FormVigilBase
    {
        /// <summary>
        /// Server queried by RefreshChannelHealthyList; each ShowForm call replaces it.
        /// </summary>
        private CServer m_oServer;

        private readonly Channels channelsCtrl = new Channels();
        public ChannelDiagnosticsForm()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
            elementHost1.Child = channelsCtrl; // Set the Wpf control on this Winform
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            // Replaces the designer's placeholder captions with localized text.
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnExport.Text = Languages.GetLanString("IDS_EXPORT");
        }

        private int ParseRequestInt(Parser parser, string field, string defaultVal = "0")
        {
            // Text that is not an integer yields -1, so a bad value stays distinct from a real 0;
            // defaultVal is passed through to parser.Field.
            if (!int.TryParse(parser.Field(field, defaultVal), out int value))
            {
                value = -1;
            }
            return value;
        }

        private bool ParseRequestBool(Parser parser, string field, string defaultVal = "0")
        {
            // bool.TryParse accepts only "true" or "false" text in any letter case; any other
            // text, the default "0" included, leaves value false.
            bool.TryParse(parser.Field(field, defaultVal), out bool value);
            return value;
        }

        /// <summary>
        /// Refresh the Status of Each Channel
        /// </summary>
        /// <returns></returns>
        private bool RefreshChannelHealthyList()
        {
            try
            {
                // The animation is hidden in finally, so it goes away on both success and failure.
                LocalServices.BusyAnimation.Show(this, false);

                new CRequest();
                // One request brings back every channel's fields, which the loop below picks out
                // by name.
                Parser parser = m_oServer.SendSimpleRequest(ATLREQUESTLib.eCommand.eGetChannelList, false, true);

                // Cleared before filling, so the list holds only this refresh; an exception
                // part-way leaves the channels added so far.
                PluginInfo.Instance.Channels.Clear();

                foreach (int channel in m_oServer.ChannelsByDisplayOrder)
                {
                    // Reply field names count from 1: channel 0 reads the Cam1 fields.
                    int channelNo = channel + 1;
                    int initializeStatus = ParseRequestInt(parser, $"Cam{channelNo}InitializeStatus");
                    var isOnline = ParseRequestBool(parser, $"Cam{channelNo}Online");

                    // Numeric fields become -1 when unparsable, and IsOnline is 1 or 0 from the
                    // boolean.
                    var channelInfo = new ChannelInfo
                    {
                        CameraName = m_oServer.GetCameraName(channel),
                        IsActive = ParseRequestInt(parser, $"Cam{channelNo}Enabled"),
                        IsOnline = Convert.ToInt32(isOnline),

                        RecordMode = parser.Field($"Cam{channelNo}RecordingMode"),
                        Codec = parser.Field($"Cam{channelNo}Codec"),
                        Resolution = parser.Field($"Cam{channelNo}Resolution"),
                        BitrateAvg = ParseRequestInt(parser, $"Cam{channelNo}AvgBitrate"),
                        BitrateMin = ParseRequestInt(parser, $"Cam{channelNo}MinBitrates"),
                        BitrateMax = ParseRequestInt(parser, $"Cam{channelNo}MaxBitrate"),
                        Framerate = parser.Field($"Cam{channelNo}FrameRate"),
                        IsVbr = ParseRequestBool(parser, $"Cam{channelNo}IsVBR"),
                        KeyFrameInterval = ParseRequestInt(parser, $"Cam{channelNo}KeyFrameInterval"),

                        CameraType = parser.Field($"Cam{channelNo}CameraType"),
                        CameraBrand = parser.Field($"Cam{channelNo}CameraBrand"),
                        CameraModel = parser.Field($"Cam{channelNo}CameraModel"),
                        CameraFirmware = parser.Field($"Cam{channelNo}FirmwareVersion"),
                        CameraSerial = parser.Field($"Cam{channelNo}SerialNumber"),

                        ChannelNo = channelNo
                    };

                    // Example: Enabled 1 and Online true gives 1, while Enabled 0 gives 9 whatever
                    // the online flag. Enabled -1 or 2 with the camera online matches no branch,
                    // so the status keeps ChannelInfo's starting value.
                    if (channelInfo.IsActive == 0)
                    {
                        channelInfo.InitializeStatus = 9; // inactive
                    }
                    else if (channelInfo.IsOnline == 0)
                    {
                        channelInfo.InitializeStatus = 3; // offline
                    }
                    else if (channelInfo.IsOnline == 1 && channelInfo.IsActive == 1)
                    {
                        channelInfo.InitializeStatus = 1; // initialized
                    }

                    // Inactive channels leave IPAddress unset, which ExportCSV writes as an empty
                    // quoted cell.
                    if (channelInfo.InitializeStatus != 9)
                    {
                        channelInfo.IPAddress = parser.Field($"Cam{channelNo}IPAddress");
                    }

                    ProvisionAbilityCheckers.Check(channelInfo);
                    PluginInfo.Instance.Channels.Add(channelInfo);
                }

                // Any exception skips this return and reaches the final false, which ShowForm
                // turns into an error box on a first open.
                return true;
            }
            catch
            {
                // ignore
            }
            finally
            {
                BusyAnimation.Hide();
            }
            return false;
        }

        public bool ShowForm(CServer oServer = null)
        {
            m_oServer = oServer;
            Text = $"{Languages.GetLanString("IDS_CHANNEL_DIAGNOSTICS")} [{oServer.Description}]";
            var showError = true;
            // When the window is already open the list is still refreshed, but showError suppresses the
            // error box so repeated calls do not stack dialogs.
            if (Visible)
            {
                showError = false;
                BringToFront();
            }
            else
            {
                Show(Program.MainForm);
            }
            // Repaints before the blocking request so the window is drawn while the list loads.
            Refresh();

            var result = true;
            var checkResult = RefreshChannelHealthyList();
            // result becomes false only when the box is shown; a failed refresh of an already
            // visible window still returns true.
            if (showError && !checkResult)
            {
                VigilMessageBox.Show(this,
                                    Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER").Replace("[XXX]", Program.CurrentSelectedDVR.Description),
                                    $"{Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING")} [{Program.CurrentSelectedDVR.Description}]",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
                result = false;
            }


            // Queued with BeginInvoke, so focus is set after the current message finishes and
            // after any message box has closed.
            BeginInvoke(new MethodInvoker(() =>
            {
                Focus();
                return;
            }));
            return result;

        }
        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BtnExport_Click(object sender, EventArgs e)
        {
            ExportCSV();
        }
        private void ExportCSV()
        {
            var filePath = "";
            using (var sfg = new SaveFileDialog())
            {
                sfg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                sfg.OverwritePrompt = true;
                if (sfg.ShowDialog() == DialogResult.OK)
                {
                    filePath = sfg.FileName;
                }
            }
            // An empty path, as after Cancel, ends the export before any file is created.
            if (string.IsNullOrEmpty(filePath)) return;

            // The dialog's OverwritePrompt has already asked before an existing file is replaced
            // here.
            using (var writer = new StreamWriter(filePath))
            {
                // 18 column names, matching the 18 fields added for each channel below.
                writer.WriteLine("Status,ChannelNo,Name,IP Address,Record Mode,Codec,Resolution,Average Bitrate (kbps),Min Bitrate (kbps),Max Bitrate (kbps),FPS,VBR,Key Frame Interval(ms),Type,Brand,Model,Firmware Version,Serial Number");

                foreach (var info in PluginInfo.Instance.Channels)
                {
                    List<string> fields = new List<string>();

                    // Codes 1, 3 and 9 are the ones the refresh sets; any code not listed gives an
                    // empty cell.
                    switch (info.InitializeStatus)
                    {
                        case 0:
                            fields.Add("Initializing");
                            break;
                        case 1:
                            fields.Add("OK");
                            break;
                        case 2:
                            fields.Add("Aborted");
                            break;
                        case 3:
                            fields.Add("Signal Loss");
                            break;
                        case 9:
                            fields.Add("Inactive");
                            break;
                        default:
                            fields.Add("");
                            break;
                    }

                    fields.Add($"{info.ChannelNo}");
                    fields.Add(info.CameraName);
                    fields.Add(info.IPAddress);
                    fields.Add(info.RecordMode);
                    fields.Add(info.Codec);
                    fields.Add(info.Resolution);
                    fields.Add($"{info.BitrateAvg}");
                    fields.Add($"{info.BitrateMin}");
                    fields.Add($"{info.BitrateMax}");
                    fields.Add(info.Framerate);
                    fields.Add(info.IsVbr ? "Yes" : "No");
                    fields.Add($"{info.KeyFrameInterval}");
                    fields.Add(info.CameraType);
                    fields.Add(info.CameraBrand);
                    fields.Add(info.CameraModel);
                    fields.Add(info.CameraFirmware);
                    fields.Add(info.CameraSerial);

                    for (int i = 0; i < fields.Count; i++)
                    {
                        // Every cell is quoted and inner quotes are doubled, so a name such as
                        // Lobby "A" is written as "Lobby ""A""". A null becomes an empty quoted
                        // cell.
                        fields[i] = "\"" + (fields[i] ?? "").Replace("\"", "\"\"") + "\"";
                    }

                    writer.WriteLine(string.Join(",", fields));
                }
            }

            // Puts the busy animation and cursor into their idle state before the completion
            // message.
            LocalServices.BusyAnimation.Hide();
            Cursor = Cursors.Default;
            VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), Languages.GetLanString("IDS_EXPORT_GRID_DATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
