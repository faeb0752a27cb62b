/*
 * Shows one server's VIGIL Connect details as name/value rows. When the window is first shown, it
 * queries the service by the server's serial number and shows a wait cursor during the call. The
 * alias and serial number are always listed. The status rows are added only when the query found
 * the device and returned a status.
 */
using System;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VIGILCom.VigilConnect;

namespace VIGILClient.ServerDiagnostics
{
    /// <summary>
    /// Lists what the VIGIL Connect service knows of a server: its addresses, which connections
    /// are online, and the relay it uses.
    /// </summary>
    internal partial class frmVigilConnectInfo : FormVigilBase
    {
        private readonly CServer m_oServer;

        public frmVigilConnectInfo(CServer srv)
        {
            m_oServer = srv;
            InitializeComponent();
            InitializeVigilForm(true, 300);
        }

        protected override void LoadResourceStrings()
        {
            // The title prefix is fixed text, not a localized string.
            Text = "VIGIL Connect - " + m_oServer.Description;
            colName.Text = Languages.GetLanString("IDS_NAME");
            colValue.Text = Languages.GetLanString("IDS_STATUS");
            cmdClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        private void FrmVigilConnectInfo_Shown(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            bool bCancelled = false;
            // bCancelled goes in by reference so the query can report a cancel; a cancelled query
            // shows no failure message.
            bool bFound = CVigilConnect.GetDeviceStatus(m_oServer.SerialNumber, ref bCancelled, out VigilConnectDeviceStatus status);
            Cursor = Cursors.Default;

            AddRow("Alias", m_oServer.VigilConnectAlias);
            AddRow("Serial number", m_oServer.SerialNumber);
            // A found flag that comes with a null status is handled as not found.
            if (!bFound || status == null)
            {
                if (!bCancelled)
                {
                    VigilMessageBox.Show(this, Languages.GetLanString("IDS_VIGIL_CONNECT_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            AddRow("Internal IP", status.InternalIP);
            AddRow("External IP", status.ExternalIP);
            AddRow("UDP enabled", YesNo(status.UdpEnabled));
            AddRow("UDP online", YesNo(status.UdpOnline));
            AddRow("Data online", YesNo(status.DataOnline));
            AddRow("TCP online", YesNo(status.TcpOnline));
            AddRow("HTTP online", YesNo(status.HttpOnline));
            AddRow("Relay address", status.RelayAddress);
            AddRow("Relay port", status.RelayPort.ToString());
            AddRow("Relay group", status.RelayGroup.ToString());
            AddRow("Relay data usage", status.RelayDataUsage.ToString());
            AddRow("Try direct", YesNo(status.TryDirect));
            AddRow("Allow UDT", YesNo(status.AllowUdt));
            AddRow("Maximum live minutes", status.MaxLiveMinutes.ToString());
        }

        /// <summary>
        /// Any nonzero flag reads as Yes, so 1 or -1 gives Yes and 0 gives No; like the row names,
        /// these words are not localized.
        /// </summary>
        private static string YesNo(long value) => value != 0 ? "Yes" : "No";

        private void AddRow(string name, string value)
        {
            // The name goes in the first column and the value in the sub-item; a null value
            // becomes an empty cell.
            lvwInfo.Items.Add(name).SubItems.Add(value ?? string.Empty);
        }

        private void CmdClose_Click(object sender, EventArgs e)
        {
            // Close works whether the form was shown modal or modeless.
            Close();
        }
    }
}
