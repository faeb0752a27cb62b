using System;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.MainUI;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerDiagnostics
{
    /// <summary>
    /// The oldest and newest footage of each storage partition of a server (Sites tree, Footage
    /// Date/Time Range). Double-clicking a partition opens its range per channel.
    /// </summary>
    public partial class frmFootageRange : FormVigilBase
    {
        public frmFootageRange()
        {
            InitializeComponent();
            InitializeVigilForm(false, 120);
        }

        /// <summary>The server whose ranges are shown.</summary>
        public CServer Server { get; private set; }

        protected override void LoadResourceStrings()
        {
            colPartition.Text = Languages.GetLanString("IDS_PARTITION", false);
            colOldest.Text = Languages.GetLanString("IDS_OLDEST_FOOTAGE", false);
            colNewest.Text = Languages.GetLanString("IDS_NEWEST_FOOTAGE", false);
            cmdClose.Text = Languages.GetLanString("IDS_CLOSE", false);
        }

        /// <summary>
        /// Reads the server's ranges and shows the window; false, with nothing shown, when the
        /// server does not answer.
        /// </summary>
        public bool ShowForm(CServer server)
        {
            Server = server;
            Text = $"{Languages.GetLanString("IDS_FOOTAGE_RANGE", false)} [{server.Description}]";
            if (!UpdateInfo())
            {
                return false;
            }
            Show(Program.MainForm);
            return true;
        }

        /// <summary>
        /// One row per partition the server reports (PartitionType, StartTime, EndTime), in the
        /// order of the partition types.
        /// </summary>
        private bool UpdateInfo()
        {
            CRequest request = new()
            {
                ServerCommand = ATLREQUESTLib.eCommand.eFootageStatsCommand
            };
            request.AddParam("Operation", "GetFootageRange");

            Parser response = Server.SendRequest(request, false, 120, false);
            if (response == null || response.Field("Result", "") != "OK")
            {
                return false;
            }

            var starts = new string[(int)CClientServer.EnumPartitionType.ePartEnd];
            var ends = new string[(int)CClientServer.EnumPartitionType.ePartEnd];
            while (!response.IsEOF())
            {
                // Rows of unknown partitions are passed over.
                if (int.TryParse(response.Field("PartitionType", ""), out int partition) && partition >= 0 && partition < starts.Length)
                {
                    starts[partition] = response.Field("StartTime", "");
                    ends[partition] = response.Field("EndTime", "");
                }
                response.MoveNext();
            }

            lvwFootageRange.Items.Clear();
            for (int partition = 0; partition < starts.Length; partition++)
            {
                if (starts[partition] != null)
                {
                    var item = lvwFootageRange.Items.Add(CClientServer.PartitionName((CClientServer.EnumPartitionType)partition));
                    item.SubItems.Add(CClientServer.FormatFootageTime(starts[partition]));
                    item.SubItems.Add(CClientServer.FormatFootageTime(ends[partition]));
                    item.Tag = (CClientServer.EnumPartitionType)partition;
                }
            }
            lvwFootageRange.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            return true;
        }

        private void LvwFootageRange_DoubleClick(object sender, EventArgs e)
        {
            if (lvwFootageRange.SelectedItems.Count > 0)
            {
                using (var detailed = new frmDetailedFootageRange(Server, (CClientServer.EnumPartitionType)lvwFootageRange.SelectedItems[0].Tag))
                {
                    detailed.ShowDialog(this);
                }
            }
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
