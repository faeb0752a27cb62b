/*
 * Shows a non-modal window with the Power-over-Ethernet state of one server's ports and lets the
 * user cut and restore power on one port or on all of them. Display opens the window and calls
 * RefreshData, which sends a GetPoeInfo request to the server, reads three JSON fields into the
 * nested classes, fills the grid with one row per port and updates the bank and total power
 * labels. ResetPower sends a ResetPoePower request and, when it succeeds, calls RefreshData so the
 * grid shows the new state. The buttons and the grid's Reset link column reach these methods
 * through handlers wired in InitializeComponent.
 */
using System;
using System.Text.Json;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.General;
using Vigil.Gui.Controls;

namespace VIGILClient.ServerDiagnostics.POE
{
    public partial class POEDiagnosticsForm : FormVigilBase
    {
        //Public Properties
        public VIGILCom.VigilCommon.CServer Server { get; private set; }

        // JSON classes we use for parsing the service data.
        private class PoEDeviceInfo
        {
            /// <summary>
            /// Device-wide totals. Wattages are divided by 1000 and shown with one decimal, so
            /// 12500 appears as 12.5 W. portsPerBank sets the port range that each bank label
            /// names.
            /// </summary>
            public int totalWattage { get; set; }
            public int totalWattageLimit { get; set; }
            public int portsPerBank { get; set; }
        }

        /// <summary>
        /// One entry per bank. Only the first two are shown, because the form has two label pairs
        /// for banks.
        /// </summary>
        private class PoEBankInfo
        {
            public int bank { get; set; }
            public int totalWattage { get; set; }
            public int totalWattageLimit { get; set; }
        }

        /// <summary>
        /// Property names must match the JSON keys exactly, because JsonSerializer is called with
        /// default options, which compare names case-sensitively. For powerState, 1 means on, 2
        /// off, 3 fault, and any other value unknown. The linked, loopDetected and shortCircuit
        /// flags count as true only when they equal 1.
        /// </summary>
        private class PoEPortInfo
        {
            public int port { get; set; }            
            public int powerState { get; set; }
			public int linked { get; set; }
            public int AFATMode { get; set; }
            public int wattage { get; set; }            
            public int wattagePeak { get; set; }
            public int voltage { get; set; }
            public int current { get; set; } 
			public int loopDetected { get; set; }
            public int shortCircuit { get; set; }          
        }
        //Initialize
        public POEDiagnosticsForm(VIGILCom.VigilCommon.CServer server)
        {
            Server = server;
            InitializeComponent();
            InitializeVigilForm(false, 120);

            // Clears the designer placeholder texts "ports" and "total" so the labels stay empty
            // until RefreshData fills them.
            lblPowerPortsVal1.Text = string.Empty;
            lblPowerPortsVal2.Text = string.Empty;
            lblTotalPowerVal.Text = string.Empty;
            // Uses the grid's normal text color for both link colors, so the Reset links do not
            // change color after they are clicked.
            colReset.LinkColor = dgPorts.DefaultCellStyle.ForeColor;
            colReset.VisitedLinkColor = dgPorts.DefaultCellStyle.ForeColor;
        }

        // Load string resources
        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            gbPorts.Text = Languages.GetLanString("IDS_PORT_DETAILS");
            colPort.HeaderText = Languages.GetLanString("IDS_PORT");
            colPower.HeaderText = Languages.GetLanString("IDS_POWER");
			colLinkStatus.HeaderText = Languages.GetLanString("IDS_LINK_STATUS");
            colPoeMode.HeaderText = Languages.GetLanString("IDS_POE_MODE");
            colWattage.HeaderText = Languages.GetLanString("IDS_WATTAGE");
            colWattagePeak.HeaderText = Languages.GetLanString("IDS_WATTAGE_PEAK");
            colVoltage.HeaderText = Languages.GetLanString("IDS_VOLTAGE");
			colCurrent.HeaderText = Languages.GetLanString("IDS_CURRENT");
            colLoop.HeaderText = Languages.GetLanString("IDS_LOOP");
            colShort.HeaderText = Languages.GetLanString("IDS_SHORT");
			colReset.HeaderText = Languages.GetLanString("IDS_RESET_POWER");
            gbPower.Text = Languages.GetLanString("IDS_POWER_CONSUMPTION");
            // These titles assume 8 ports per bank. RefreshData rewrites them from portsPerBank
            // once data arrives, so portsPerBank = 4 gives 1 to 4 and 5 to 8.
            lblPowerPorts1.Text = Languages.GetLanString("IDS_PORTS_X_TO_Y").Replace("[XXX]", "1").Replace("[YYY]", "8") + ":";
            lblPowerPorts2.Text = Languages.GetLanString("IDS_PORTS_X_TO_Y").Replace("[XXX]", "9").Replace("[YYY]", "16") + ":";
            lblPowerTotal.Text = Languages.GetLanString("IDS_TOTAL");            
            btnResetAllPorts.Text = Languages.GetLanString("IDS_RESET_POE_POWER");
            btnRefresh.Text = Languages.GetLanString("IDS_REFRESH");
            btnClose.Text = Languages.GetLanString("IDS_CLOSE");
        }

        // Adjust column width for some fonts and languages
        protected override void PerformCustomScaling(System.Drawing.SizeF fontFactor, System.Drawing.SizeF dpiFactor)
        {
            base.PerformCustomScaling(fontFactor, dpiFactor);

            // Switching AutoSizeMode to AllCells and then to None sizes each column to its content
            // once and then fixes that width so it can be widened. With a font factor of 1.25,
            // each column gains 10 pixels.
            foreach (DataGridViewColumn c in dgPorts.Columns)
            {
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                c.Width = c.Width + (int)(8 * fontFactor.Width);
                c.Resizable = DataGridViewTriState.False;
            }

            // The Reset column gets the extra width a second time, so it ends with 16 times the
            // font factor added in total.
            colReset.Width += (int)(8 * fontFactor.Width);
        }        

        // Show the dialog and refresh data.
        public void Display(Form parent)
        {
            // When the window is already visible, it is restored and brought to the front without
            // reloading. Data is fetched again only by the Refresh button or after a successful
            // reset.
            if (!Visible)
            {
                Text = Languages.GetLanString("IDS_POE_DIAGNOSTICS") + " [" + Server.Description + "]";

                Show(parent);
                CenterToParent();
                // Repaints the window before RefreshData sends its request, so the window is drawn
                // first.
                Refresh();
                RefreshData();
            }
            else
            {
                WindowState = FormWindowState.Normal;
                Activate();
            }
        }

        // Load and display port and PoE data from the server.
        private void RefreshData()
        {
            // The busy animation is hidden right after the request returns and before the result
            // is checked, so it is gone whichever error path follows.
            LocalServices.BusyAnimation.Show(this, false);
            LocalServices.BusyAnimation.UpdateString(Languages.GetLanString("IDS_LOADING").AppendEllipses());

            VIGILCom.Common.CRequest req = new VIGILCom.Common.CRequest();
            req.ServerCommand = ATLREQUESTLib.eCommand.eRemoteServerSettingsCommand;
            req.AddParam("Operator", "GetPoeInfo");
            ATLPARSERLib.IParser resp = Server.SendRequest(req);
            LocalServices.BusyAnimation.Hide();

            // Any Result other than "OK", including a missing field that yields the default "",
            // shows an error and leaves the grid and labels as they were.
            if (resp.Field("Result", "") != "OK")
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_GET_POE_INFO"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Parse JSON formatted device information
            PoEDeviceInfo device = null;
            List<PoEBankInfo> banks = null;
            List<PoEPortInfo> ports = null;

            // An exception here is swallowed. Because all three variables start as null, a failure
            // at any step (for example, device parsed but BanksJSON invalid), or a JSON null
            // literal, is caught by the null check below.
            try
            {
                device = JsonSerializer.Deserialize<PoEDeviceInfo>(resp.Field("DeviceJSON", ""));
                banks = JsonSerializer.Deserialize<List<PoEBankInfo>>(resp.Field("BanksJSON", ""));
                ports = JsonSerializer.Deserialize<List<PoEPortInfo>>(resp.Field("PortsJSON", ""));
            }
            catch
            {
                // Ignore 
            }

            if (device == null || banks == null || ports == null)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_LOAD_POE_INFO"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Add the port information to the ports grid
            dgPorts.Rows.Clear();

            // Port numbers come from list position (i + 1), not from the port field, so the first
            // entry is shown, and later reset, as port 1. Each row is a string array indexed by
            // column Index, so values land in the right columns whatever the array order.
            for (int i = 0; i < ports.Count; i++)
            {
                string[] row = new string[dgPorts.ColumnCount];
                row[colPort.Index] = (i + 1).ToString();
                bool enable = false;
                bool warnPower = false;
                bool warnLoop = false;
                bool warnShort = false;

                // enable decides whether link details are filled in. The on and unknown states set
                // it. Off and fault leave the remaining cells blank, and fault also turns the
                // power cell red.
                switch (ports[i].powerState)
                {
                    case 1:
                        row[colPower.Index] = Languages.GetLanString("IDS_ON");
                        enable = true;
                        break;
                    case 2:
                        row[colPower.Index] = Languages.GetLanString("IDS_OFF");
                        break;
                    case 3:
                        // port is unknown due to fault
                        warnPower = true;
                        row[colPower.Index] = Languages.GetLanString("IDS_FAULT");
                        break;
                    default:
                        row[colPower.Index] = Languages.GetLanString("IDS_UNKNOWN");
                        enable = true;
                        break;
                }

                if (enable)
                {
                    // port is powered on
					if (ports[i].linked == 1)
					{
	 					// Mode, measurements, loop and short are filled only when linked equals 1.
	 					// An unlinked port shows only the inactive status, with its other cells
	 					// blank.
	 					row[colLinkStatus.Index] = Languages.GetLanString("IDS_CONNECTED");
	                    // only valid when linked
	                    switch (ports[i].AFATMode)
	                    {
	                        case 1:
	                            row[colPoeMode.Index] = "AF";
	                            break;
	                        case 2:
	                            row[colPoeMode.Index] = "AT EV1";
	                            break;
	                        case 3:
	                            row[colPoeMode.Index] = "AT EV2";
	                            break;
	                        default:
	                            row[colPoeMode.Index] = Languages.GetLanString("IDS_UNKNOWN");
	                            break;
	                    }

	                    // Converts milli-units to units: wattage 15400 becomes "15.4 W" and
	                    // voltage 53000 becomes "53.0 V". Current is shown unconverted in mA. The
	                    // decimal separator follows the current culture.
	                    row[colWattage.Index] = string.Format("{0:0.0} W", ports[i].wattage / 1000.0);
	                    row[colWattagePeak.Index] = string.Format("{0:0.0} W", ports[i].wattagePeak / 1000.0);
	                    row[colVoltage.Index] = string.Format("{0:0.0} V", ports[i].voltage / 1000.0);
	                    row[colCurrent.Index] = string.Format("{0} mA", ports[i].current);
						warnLoop = ports[i].loopDetected == 1;
	                    row[colLoop.Index] = Languages.GetLanString(warnLoop ? "IDS_YES" : "IDS_NO");
	                    warnShort = ports[i].shortCircuit == 1;
	                    row[colShort.Index] = Languages.GetLanString(warnShort ? "IDS_YES" : "IDS_NO");
					}
					else
					{
						row[colLinkStatus.Index] = Languages.GetLanString("IDS_INACTIVE");
					}
                }

                // Every row gets a Reset link, including ports that are off or faulted.
                row[colReset.Index] = Languages.GetLanString("IDS_RESET");

                dgPorts.Rows.Add(row);

                // Change the Power color if necessary
                if (warnPower)
                {
                    // Rows.Count - 1 is the row just added. This holds because AllowUserToAddRows
                    // is false, so no blank new-row entry sits last.
                    dgPorts.Rows[dgPorts.Rows.Count - 1].Cells[colPower.Index].Style.BackColor = System.Drawing.Color.Red;
                }

                // Change the Loop color if necessary
                if (warnLoop)
                {
                    dgPorts.Rows[dgPorts.Rows.Count - 1].Cells[colLoop.Index].Style.BackColor = System.Drawing.Color.Red;
                }

                // Change the Short color if necessary
                if (warnShort)
                {
                    dgPorts.Rows[dgPorts.Rows.Count - 1].Cells[colShort.Index].Style.BackColor = System.Drawing.Color.Red;
                }
            }

            // Add the bank information to the PoE groupbox
            List<Label> bankTitleControls = new List<Label>() { lblPowerPorts1, lblPowerPorts2 };
            List<Label> bankValControls = new List<Label>() { lblPowerPortsVal1, lblPowerPortsVal2 };

            // Shows at most two banks, one per label pair. Extra banks are ignored, and if fewer
            // are returned, the second pair keeps its earlier state. With portsPerBank = 8 and i =
            // 1, the range is 9 to 16.
            for (int i = 0; i < Math.Min(banks.Count, bankTitleControls.Count); i++)
            {
                int portFirst = i * device.portsPerBank + 1;
                int portLast = portFirst + device.portsPerBank - 1;

                // Set the label
                bankTitleControls[i].Text = Languages.GetLanString("IDS_PORTS_X_TO_Y")
                    .Replace("[XXX]", portFirst.ToString())
                    .Replace("[YYY]", portLast.ToString()) + ":";
                bankTitleControls[i].Visible = true;

                // Set the value
                PoEBankInfo bank = banks[i];
                // A bank at 30000 of 60000 displays as "30.0 / 60.0 W".
                bankValControls[i].Text = string.Format("{0:0.0} / {1:0.0} W", bank.totalWattage / 1000.0, bank.totalWattageLimit / 1000.0);
                bankValControls[i].Visible = true;
            }

            // Set the total power
            lblTotalPowerVal.Text = string.Format("{0:0.0} / {1:0.0} W", device.totalWattage / 1000.0, device.totalWattageLimit / 1000.0);
        }

        // Reset power
        private void ResetPower(int port = 0)
        {
            // The default port of 0 means all ports: no Port parameter is added to the request.
            LocalServices.BusyAnimation.Show(this, false);
            LocalServices.BusyAnimation.UpdateString(Languages.GetLanString("IDS_PLEASE_WAIT").AppendEllipses());

            VIGILCom.Common.CRequest req = new VIGILCom.Common.CRequest();
            req.ServerCommand = ATLREQUESTLib.eCommand.eRemoteServerSettingsCommand;
            req.AddParam("Operator", "ResetPoePower");
            if (port > 0)
            {
                req.AddParam("Port", port.ToString());
            }
            ATLPARSERLib.IParser resp = Server.SendRequest(req);
            LocalServices.BusyAnimation.Hide();

            // The error message names either the single port or all ports. On success, RefreshData
            // reloads the grid and shows its own busy animation.
            if (resp.Field("Result", "") != "OK")
            {
                if (port > 0)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_RESET_POWER_PORT_X").Replace("[XXX]", port.ToString()), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_FAIL_RESET_POWER_ALL_PORTS"), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                RefreshData();
            }
        }

        // Close
        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Closing the form is also triggered by Escape, because btnClose is the form's
            // CancelButton.
            Close();
        }

        // Refresh POE data
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        // Reset Poe power on all ports
        private void BtnResetAllPorts_Click(object sender, EventArgs e)
        {
            // Power is cut only after the user confirms with OK.
            if (VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_RESET_POWER_ALL_PORTS"), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                ResetPower();
            }
        }

        // Reset Poe power on port by pressing the reset cell button
        private void dgPorts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reset Port
            if (e.ColumnIndex == colReset.Index)
            {
                // RowIndex is -1 for a header click, which is ignored.
                if (e.RowIndex >= 0)
                {
                    int portNo;
                    // The port number is read back from the Port cell text that RefreshData wrote,
                    // so it is the row's position plus one. If the text does not parse, nothing
                    // happens.
                    if (int.TryParse((string)(dgPorts[colPort.Index, e.RowIndex]).Value, out portNo))
                    {
                        if (VigilMessageBox.Show(Languages.GetLanString("IDS_PROMPT_RESET_POWER_PORT_X").Replace("[XXX]", portNo.ToString()), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            ResetPower(portNo);
                        }
                    }
                }
            }
        }
    }
}
