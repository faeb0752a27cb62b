/*
 * Connects the given servers that are not yet logged on, one at a time, on the UI thread, once the
 * window is first shown. The constructor filters the list and adds one row per server in the same
 * order, so index i ties m_colServers[i] to lvwServers.Items[i]. ConnectServers calls the main
 * window's DoLogin for each server, writes the result into the row's status column and advances
 * the progress bar. m_bConnecting and m_bCancelRequested let the button stop the loop between
 * servers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.MainUI;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.DVRsSetup
{
    /// <summary>
    /// Connects a list of servers one after the other (Connect All, auto logon at start, the
    /// virtual switch's servers), showing each server's result. Servers already connected are left
    /// out; the window closes by itself when every server connected.
    /// </summary>
    internal partial class frmMultiServerConnect : FormVigilBase
    {
        private readonly List<CServer> m_colServers;
        private readonly string m_sCaption;
        private bool m_bCancelRequested;
        private bool m_bConnecting;

        public frmMultiServerConnect(IEnumerable<CServer> servers, string caption)
        {
            // A null list gives no servers, and null entries and logged-on servers are dropped;
            // for example, three servers with one logged on leave two rows.
            m_colServers = (servers ?? Enumerable.Empty<CServer>()).Where(srv => srv != null && !srv.LoggedOn).ToList();
            m_sCaption = caption;
            InitializeComponent();
            InitializeVigilForm(true, 320);
            foreach (CServer srv in m_colServers)
            {
                ListViewItem item = lvwServers.Items.Add(srv.GUID, srv.Description, "");
                item.SubItems.Add("");
            }
            // Kept at least 1 so that an empty list still gives the bar a valid range.
            prgConnect.Maximum = Math.Max(1, m_colServers.Count);
        }

        /// <summary>
        /// True when at least one server passed the constructor's filter.
        /// </summary>
        public bool HasUnconnectedServers => m_colServers.Count > 0;

        protected override void LoadResourceStrings()
        {
            Text = string.IsNullOrEmpty(m_sCaption) ? Languages.GetLanString("IDS_CONNECTALL") : m_sCaption;
            colServer.Text = Languages.GetLanString("IDS_SERVER");
            colStatus.Text = Languages.GetLanString("IDS_STATUS");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void FrmMultiServerConnect_Shown(object sender, EventArgs e)
        {
            ConnectServers();
        }

        private void ConnectServers()
        {
            m_bConnecting = true;
            bool bAllConnected = true;
            for (int i = 0; i < m_colServers.Count && !m_bCancelRequested && !IsDisposed; i++)
            {
                CServer srv = m_colServers[i];
                ListViewItem item = lvwServers.Items[i];
                item.SubItems[1].Text = Languages.GetLanString("IDS_CONNECTINGTO") + " " + srv.RemoteServer;
                item.EnsureVisible();
                // Paints the row's new text and handles a pending Cancel click before the blocking
                // login call.
                Application.DoEvents();

                LoginResult result = Program.MainForm.DoLogin(srv.GUID, false, false, false, false,
                    out bool bCancelled, out bool _, out int _);
                // A success result counts only if the server also reports that it is logged on.
                bool bConnected = result == LoginResult.eLoginSuccess && srv.LoggedOn;
                bAllConnected &= bConnected;
                item.SubItems[1].Text = Languages.GetLanString(bConnected ? "IDS_CONNECTED" : "IDS_FAILED");
                prgConnect.Value = i + 1;
                // A login the user cancelled ends the whole run.
                m_bCancelRequested |= bCancelled;
            }
            m_bConnecting = false;

            // With no servers, bAllConnected stays true and the window closes with OK at once.
            // Otherwise the window stays open, and because m_bConnecting is now false, the
            // relabelled button's next click closes it with Cancel.
            if (bAllConnected && !m_bCancelRequested)
            {
                DialogResult = DialogResult.OK;
            }
            else if (!IsDisposed)
            {
                cmdCancel.Text = Languages.GetLanString("IDS_CLOSE");
            }
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // While servers connect, the click stops the run after the current server.
            if (m_bConnecting)
            {
                m_bCancelRequested = true;
                return;
            }
            DialogResult = DialogResult.Cancel;
        }
    }
}
