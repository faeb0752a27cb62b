/*
 * Shows the oldest and newest recorded footage for each channel of one server partition in a list.
 * The constructor keeps the server and partition type, builds the form and calls UpdateInfo.
 * UpdateInfo sends a footage statistics request and fills the list from the response rows.
 * LoadResourceStrings sets the window title and column headers from the same partition type, and
 * uses an audio channel header for the audio partition.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.MainUI
{
    public partial class frmDetailedFootageRange : FormVigilBase
    {
        readonly CServer server;
        readonly CClientServer.EnumPartitionType partitionType;

        public frmDetailedFootageRange(
            CServer server,
            CClientServer.EnumPartitionType partitionType
            )
        {
            this.server = server;
            this.partitionType = partitionType;

            InitializeComponent();

            base.InitializeVigilForm(false, 120);

            // The list is filled once here. UpdateInfo is public, so it can be called again later
            // to refresh the rows.
            UpdateInfo();
        }

        protected override void LoadResourceStrings()
        {
            Text = $"{Languages.GetLanString("IDS_DETAILED_FOOTAGE_RANGE", false)} - {CClientServer.PartitionName(partitionType)} [{server.Description}]";

            if (partitionType == CClientServer.EnumPartitionType.ePartAudioGeneral)
            {
                colChannel.Text = Languages.GetLanString("IDS_AUDIO_CHANNEL", false);
            }
            else
            {
                colChannel.Text = Languages.GetLanString("IDS_CHANNEL", false);
            }

            colOldest.Text = Languages.GetLanString("IDS_OLDEST_FOOTAGE", false);
            colNewest.Text = Languages.GetLanString("IDS_NEWEST_FOOTAGE", false);
            cmdOK.Text = Languages.GetLanString("IDS_CLOSE", false);

        }

        public void UpdateInfo()
        {
            CRequest request = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eFootageStatsCommand
            };
            request.AddParam("Operation", "GetDetailedFootageRange");
            // The partition enum is sent as its integer value, written as text.
            request.AddParam("PartitionType", ((int)partitionType).ToString());

            Parser response = server.SendRequest(
                request,
                false,
                120,
                false
                );

            Dictionary<int, DetailedResult> Results = new();

            // If the response is null or Result is anything other than OK, the list is not
            // cleared, so any earlier rows stay on screen.
            if (response != null &&
                response.Field("Result", "") == "OK")
            {
                lvwFootageRange.Items.Clear();

                while (!response.IsEOF())
                {
                    // Rows whose Channel field does not parse as an integer are skipped. A
                    // repeated channel number overwrites the earlier entry, so the last row for a
                    // channel wins.
                    if (int.TryParse(response.Field("Channel", ""), out int ch))
                    {
                        // keep track of individual channels. audio channels are discrete, and due to a
                        // problem we're trying to corral, are getting duplicated in the response.
                        Results[ch] = new()
                        {
                            Start = CClientServer.FormatFootageTime(response.Field("StartTime", "")),
                            End = CClientServer.FormatFootageTime(response.Field("EndTime", ""))
                        };
                    }
                    response.MoveNext();
                }

                // now add them, audio channel is a special case
                if (partitionType == CClientServer.EnumPartitionType.ePartAudioGeneral)
                {
                    foreach (int ch in Results.Keys)
                    {
                        // Audio rows use one-based labels, so channel 0 is shown as 1.
                        var item = lvwFootageRange.Items.Add((ch + 1).ToString());
                        item.SubItems.Add(Results[ch].Start);
                        item.SubItems.Add(Results[ch].End);
                    }
                }
                else
                {
                    // Video rows follow the server's display order and are labelled with camera
                    // names. Channels that appear in the response but not in that order are not
                    // shown.
                    foreach (int ch in server.ChannelsByDisplayOrder)
                    {
                        if (Results.ContainsKey(ch))
                        {
                            var item = lvwFootageRange.Items.Add(server.GetCameraName(ch));
                            item.SubItems.Add(Results[ch].Start);
                            item.SubItems.Add(Results[ch].End);
                        }
                    }
                }

                // Column widths are fitted to the header text only after all rows have been added.
                lvwFootageRange.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Holds the formatted start and end times for one channel, gathered from the response
        /// before any list rows are added.
        /// </summary>
        private class DetailedResult
        {
            public int Channel { get; set; }
            public string? Start { get; set; }
            public string? End { get; set; }
        }
    }
}
