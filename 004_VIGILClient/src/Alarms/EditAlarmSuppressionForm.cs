/*
 * Runs a dialog that edits one alarm suppression entry: the server, the alarm type, an input
 * number or network status, and an expiry. The constructor keeps only the logged-on servers and a
 * clone of the given alarm, builds the controls, fills the combos and then selects the values that
 * match the alarm. CmdOK_Click writes the choices back into EditingAlarm. EndTime holds
 * milliseconds on the Windows file-time scale, and 0 means the suppression never expires; the load
 * and save paths both rely on that convention.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using ATLALARMSLib;
using Vigil.Gui.Forms;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;


namespace VIGILClient.Alarms
{
    internal class EditAlarmSuppressionForm : FormVigilBase
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        public ToolTip ToolTipMain;
        public Button cmdCancel;
        public Button cmdOK;
        public CheckBox chkNeverExpires;
        public VigilNumericUpDown udExpirationMinutes;
        public VigilNumericUpDown udAlarmInput;
        public Label lblAlarmType;
        public Label lblExpirationMinutes;
        public Label lblMinutes;
        public Label lblAlarmInput;
        public Label lblServer;
        private TableLayoutPanel tableLayoutPanelMain;
        private Label lblStatus;
        private GroupBox gbAlarm;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel2;
        public VigilComboBox cboStatus;
        public VigilComboBox cboAlarmType;
        public VigilComboBox cboServer;

        #endregion

        #region Properties

        /// <summary>
        /// Set from the constructor argument; UpdateDataToUI uses it to show or hide the server
        /// label and combo.
        /// </summary>
        private bool ShowServerColumn { get; set; }

        /// <summary>
        /// Holds either null or the result of Clone on the alarm passed in; CmdOK_Click creates a
        /// new Alarm when it is null and fills in the chosen values.
        /// </summary>
        public Alarm EditingAlarm { get; private set; }

        /// <summary>
        /// Contains only logged-on servers, one per serial number; it feeds the server combo and
        /// the server lookup when OK is clicked.
        /// </summary>
        public CServers DVRServers { get; private set; }

        private string[] visualControls = new string[]{"components", "ToolTipMain", "cboStatus", "cboAlarmType",
                "fr", "cmdCancel", "cmdOK", "chkNeverExpires", "txtExpirationMinutes", "txtAlarmInput", "cboServer",
                "udExpirationMinutes", "udAlarmInput", "lblAlarmType", "lblExpirationMinutes", "lblMinutes",
                "lblAlarmInput", "lblServer"
            };

        #endregion

        #region Constructor & Initialization

        /// <summary>
        /// The order matters: InitializeData must run before UpdateDataToUI, which reads
        /// ShowServerColumn and EditingAlarm, and InitializeComponent must create the controls
        /// before anything fills them.
        /// </summary>
        public EditAlarmSuppressionForm(
            bool bShowServerColumn,
            Alarm oSuppressionData = null,
            CServers colServers = null)
        {
            InitializeData(bShowServerColumn, oSuppressionData, colServers);
            InitializeComponent();
            UpdateDataToUI();
            InitializeVigilForm(false, 120);
        }

        /// <summary>
        /// Each server in colServers is checked once. A logged-on server is added unless one with
        /// the same serial number is already present; a server that is not logged on is removed if
        /// a match was added earlier.
        /// </summary>
        private void InitializeData(bool bShowServerColumn, Alarm oSuppressionData, CServers colServers)
        {
            ShowServerColumn = bShowServerColumn;

            // Copy only logged on servers
            DVRServers = new CServers();
            if (colServers != null)
            {
                foreach (CServer oServer in colServers)
                {
                    if (oServer.LoggedOn)
                    {
                        // Copy over this server if it is not already in the list.
                        if (DVRServers.GetServerByRemoteGUID(oServer.SerialNumber, false) == null)
                        {
                            DVRServers.AddServer(oServer);
                        }
                    }
                    else
                    {
                        // Its not logged in, remove this server if we have it.
                        if (DVRServers.GetServerByRemoteGUID(oServer.SerialNumber, false) != null)
                        {
                            DVRServers.Remove(oServer.GUID);
                        }
                    }
                }
            }

            EditingAlarm = (oSuppressionData == null ? null : (Alarm)oSuppressionData.Clone());
            ShowServerColumn = bShowServerColumn;
        }

        /// <summary>
        /// The combos must be filled first, because FindItemDataIndex searches their items for the
        /// alarm's values; it returns -1 when nothing matches.
        /// </summary>
        private void UpdateDataToUI()
        {
            // Display appropriate control sizes, visibility, etc.
            lblServer.Visible = ShowServerColumn;
            cboServer.Visible = ShowServerColumn;

            // Populate the controls.
            PopulateServers();
            PopulateAlarmTypeCombo();
            PopulateNetworkStatusCombo();

            // Load alarm suppression data information into the UI controls.
            if (EditingAlarm != null)
            {
                // Populate controls with the current suppression.
                chkNeverExpires.Checked = (EditingAlarm.EndTime == 0);
                // The SelectedIndexChanged handler is already wired at this point, so this
                // assignment also sets the input label and toggles between the input and status
                // controls.
                cboAlarmType.SelectedIndex = ListComboBoxItemData<string, EnumAlarmType>.FindItemDataIndex(cboAlarmType, EditingAlarm.AlarmType);

                // The alarm input is not used for either Network or Any Alarms. 
                // This value should be set to zero, but if it is not then change it.
                // Fix bug in VIGIL Server which allows input value setting when nothing should be set.
                if ((EditingAlarm.AlarmInput != 0) && (EditingAlarm.AlarmType == EnumAlarmType.atNetworkStatusAlarm))
                {
                    EditingAlarm.AlarmInput = 1;
                }

                cboStatus.SelectedIndex = ListComboBoxItemData<string, int>.FindItemDataIndex(cboStatus, EditingAlarm.AlarmInput);
                // Clamped into the control's 1..999 range. For example, a digital input alarm
                // stored with input 0 is shown as 1, and a network status alarm always shows 1
                // here because cboStatus carries its value.
                udAlarmInput.Value = Math.Max(udAlarmInput.Minimum, Math.Min(udAlarmInput.Maximum, EditingAlarm.AlarmType == EnumAlarmType.atNetworkStatusAlarm ? 1 : EditingAlarm.AlarmInput));

                // Keep the remaining time within the allowed range, else a negative number shows in the UI.
                DateTime dtUtcNow = DateTime.UtcNow;
                // Dividing ToFileTime by 10000 turns 100 ns ticks into milliseconds, so the
                // difference divided by 60000 gives the minutes left. An EndTime 1,800,000 ms
                // ahead gives 30, and an EndTime of 0 gives a large negative number, which the
                // next line clamps to the minimum of 1.
                decimal dExpires = (EditingAlarm.EndTime - (decimal)(dtUtcNow.ToFileTime() / 10000)) / 60000m;
                udExpirationMinutes.Value = Math.Max(udExpirationMinutes.Minimum, Math.Min(udExpirationMinutes.Maximum, dExpires));

                // The server combo's item data is the serial number, so ServerGUID is matched
                // against serial numbers.
                cboServer.SelectedIndex = ListComboBoxItemData<string, string>.FindItemDataIndex(cboServer, EditingAlarm.ServerGUID);
            }

            // Set some sane defaults if nothing is selected.
            if ((cboServer.Items.Count > 0) && (cboServer.SelectedIndex == -1))
            {
                cboServer.SelectedIndex = 0;
            }

            if ((cboAlarmType.Items.Count > 0) && (cboAlarmType.SelectedIndex == -1))
            {
                cboAlarmType.SelectedIndex = 0;
            }

            if ((cboStatus.Items.Count > 0) && (cboStatus.SelectedIndex == -1))
            {
                cboStatus.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The item data (0 offline, 1 online) becomes AlarmInput when a network status alarm is
        /// saved.
        /// </summary>
        private void PopulateNetworkStatusCombo()
        {
            cboStatus.Items.Clear();
            cboStatus.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_OFFLINE"), 0));
            cboStatus.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ONLINE"), 1));
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// If nothing is selected, the alarm type falls back to digital input. Types with no case
        /// here leave the label text as it was, and only the network status type swaps the input
        /// spinner for the status combo. Suspending layout avoids a relayout after each visibility
        /// change.
        /// </summary>
        private void CboAlarmType_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool isNetworkStatus = false;
            SuspendLayout();

            // Toggle visibility of alarminput or camerastatus labels and selection controls. #16903
            EnumAlarmType alarmType = ListComboBoxItemData<string, EnumAlarmType>.GetCurrentSelectedData(cboAlarmType, EnumAlarmType.atDigitalInputAlarm);
            switch (alarmType)
            {
                case EnumAlarmType.atDigitalInputAlarm:
                    lblAlarmInput.Text = Languages.GetLanString("IDS_DIOINPUTNUMBER") + ":";
                    break;

                case EnumAlarmType.atNetworkStatusAlarm:
                    isNetworkStatus = true;
                    break;

                case EnumAlarmType.atMotionAlarm:
                    lblAlarmInput.Text = Languages.GetLanString("IDS_CAMERANUMBER") + ":";
                    break;

                case EnumAlarmType md when (int)md >= 101 && (int)md <= 200:  // Motion detect
                    lblAlarmInput.Text = Languages.GetLanString("IDS_CAMERANUMBER") + ":";
                    break;
            }

            // Toggle Status Camera selection and label
            lblStatus.Visible = isNetworkStatus;
            cboStatus.Visible = isNetworkStatus;

            // Toggle Alarm Input control and label
            udAlarmInput.Visible = !isNetworkStatus;
            lblAlarmInput.Visible = !isNetworkStatus;

            ResumeLayout();
        }

        private void ChkNeverExpires_ClickEvent(System.Object eventSender, System.EventArgs eventArgs)
        {
            bool bChecked = chkNeverExpires.Checked;
            lblExpirationMinutes.Enabled = bChecked;
            udExpirationMinutes.Enabled = bChecked;
            lblMinutes.Enabled = bChecked;
        }

        /// <summary>
        /// cmdOK has DialogResult.OK, so the form closes after this handler returns, whichever path
        /// it takes.
        /// </summary>
        private void CmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            if (EditingAlarm == null)
            {
                EditingAlarm = new Alarm();
            }
            EditingAlarm.IsMetaData = true;
            EditingAlarm.ServerName = cboServer.Text;
            // ServerGUID is rewritten only when the selected index lies within DVRServers;
            // otherwise an existing alarm keeps its previous value. A server found by the lookup
            // stores its serial number, and a failed lookup stores an empty string.
            if (DVRServers != null && cboServer.SelectedIndex >= 0 && cboServer.SelectedIndex < DVRServers.Count)
            {
                CServer oServer = DVRServers.GetServerByRemoteGUID(ListComboBoxItemData<string, string>.GetCurrentSelectedData(cboServer, null), false);
                EditingAlarm.ServerGUID = (oServer != null) ? oServer.SerialNumber : string.Empty;
            }

            // Apply alarm settings
            if (cboAlarmType.SelectedIndex < 0)
            {
                EditingAlarm.AlarmType = EnumAlarmType.atDigitalInputAlarm;
            }
            else
            {
                EditingAlarm.AlarmType = ListComboBoxItemData<string, EnumAlarmType>.GetCurrentSelectedData(cboAlarmType, EnumAlarmType.atDigitalInputAlarm);
            }

            // For the Network alarm type, the alarm input becomes the Network Status.
            var networkStatus = ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboStatus, 0);
            // For network alarms the status item data (0 or 1) is stored; for every other type the
            // spinner value is stored, and it is never below 0.
            EditingAlarm.AlarmInput = EditingAlarm.AlarmType == EnumAlarmType.atNetworkStatusAlarm
                ? networkStatus
                : Math.Max(0, (int)udAlarmInput.Value);

            // Setup new expiration information.
            if (chkNeverExpires.Checked)
            {
                // The early return skips the expiry calculation; 0 is the value UpdateDataToUI
                // reads back as "never expires".
                EditingAlarm.EndTime = 0;
                return;
            }
            DateTime dtUtcNow = DateTime.UtcNow;
            // Adds the chosen minutes to the current UTC time and stores the result in file-time
            // milliseconds. For example, 15 minutes adds 900,000 ms to the current value.
            EditingAlarm.EndTime = (decimal)(dtUtcNow.AddMinutes(Convert.ToDouble(udExpirationMinutes.Value)).ToFileTime() / 10000);
        }

        /// <summary>
        /// Probes every enum value from 0 to 200 through AlarmTypeString on a scratch Alarm, and
        /// lists only those whose name is neither empty nor "Unknown". Items appear in numeric
        /// order, and no type above 200 can be offered.
        /// </summary>
        private void PopulateAlarmTypeCombo()
        {
            Alarm pAlarm = new Alarm();
            cboAlarmType.Items.Clear();
            for (int nCounter = 0; nCounter <= 200; nCounter++)
            {
                pAlarm.AlarmType = (EnumAlarmType)nCounter;
                string sItemName = pAlarm.AlarmTypeString;
                if (sItemName != "" && sItemName != "Unknown")
                {
                    cboAlarmType.Items.Add(new ListComboBoxItemData<string, EnumAlarmType>(sItemName, pAlarm.AlarmType));
                }
            }
        }

        #endregion

        /// <summary>
        /// lblAlarmInput starts with the digital input caption; the alarm type handler replaces it
        /// when the selection changes.
        /// </summary>
        protected override void LoadResourceStrings()
        {
            Text = Languages.GetLanString("IDS_SUPPRESSED_ALARM");
            lblServer.Text = Languages.GetLanString("IDS_SERVER") + ":";
            lblAlarmType.Text = Languages.GetLanString("IDS_ALARM_TYPE") + ":";
            lblAlarmInput.Text = Languages.GetLanString("IDS_DIOINPUTNUMBER") + ":";
            chkNeverExpires.Text = Languages.GetLanString("IDS_NEVER_EXPIRES");
            lblExpirationMinutes.Text = Languages.GetLanString("IDS_EXPIRES_IN") + ":";
            lblMinutes.Text = Languages.GetLanString("IDS_MINUTES_ABBREV");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
            lblStatus.Text = Languages.GetLanString("IDS_RASSTATUS") + ":";
        }

        /// <summary>
        /// Items show the server description and carry the serial number, which is the key used by
        /// UpdateDataToUI and CmdOK_Click.
        /// </summary>
        private void PopulateServers()
        {
            cboServer.Items.Clear();
            if (DVRServers != null)
            {
                foreach (CServer DVRServer in DVRServers)
                {
                    cboServer.Items.Add(new ListComboBoxItemData<string, string>(DVRServer.Description, DVRServer.SerialNumber));
                }
            }
        }


        /// <summary>
        /// Fixes the laid-out size as the minimum and lets only the width grow, up to double.
        /// AutoSize is turned off so auto-sizing does not override these limits.
        /// </summary>
        private void EditAlarmSuppressionForm_Shown(object sender, EventArgs e)
        {
            // update constraints for base form
            this.MinimumSize = new Size(Width, Height);
            this.MaximumSize = new Size(Width * 2, Height);
            this.AutoSize = false;

            // ensure ambient controls re-size accordingly
            this.Refresh();
        }

        /// <summary>
        /// This is the handler wired to the check box; it disables the expiry spinner and its
        /// labels while "never expires" is checked.
        /// </summary>
        private void ChkNeverExpires_CheckedChanged(object sender, EventArgs e)
        {
            bool bEnabled = !(chkNeverExpires.Checked);
            lblExpirationMinutes.Enabled = bEnabled;
            udExpirationMinutes.Enabled = bEnabled;
            lblMinutes.Enabled = bEnabled;
        }

        #region Designer

        /// <summary>
        /// Builds the layout: a 4-column, 5-row table inside the group box, with the buttons below
        /// it. The expiry spinner ranges from 1 to 1440 with a default of 15, and the input spinner
        /// ranges from 1 to 999. The alarm type, OK, check box and Shown handlers are wired here.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAlarmSuppressionForm));
            this.ToolTipMain = new ToolTip(this.components);
            this.cboStatus = new VigilComboBox();
            this.cboAlarmType = new VigilComboBox();
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.chkNeverExpires = new CheckBox();
            this.udExpirationMinutes = new VigilNumericUpDown();
            this.udAlarmInput = new VigilNumericUpDown();
            this.lblAlarmType = new Label();
            this.lblExpirationMinutes = new Label();
            this.lblMinutes = new Label();
            this.lblAlarmInput = new Label();
            this.lblServer = new Label();
            this.tableLayoutPanelMain = new TableLayoutPanel();
            this.cboServer = new VigilComboBox();
            this.panel2 = new Panel();
            this.lblStatus = new Label();
            this.gbAlarm = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel1 = new Panel();
            ((System.ComponentModel.ISupportInitialize)(this.udExpirationMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAlarmInput)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbAlarm.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboStatus
            // 
            this.cboStatus.BackColor = SystemColors.Window;
            this.tableLayoutPanelMain.SetColumnSpan(this.cboStatus, 3);
            this.cboStatus.Cursor = Cursors.Default;
            this.cboStatus.Dock = DockStyle.Fill;
            this.cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStatus.FlatStyle = FlatStyle.Flat;
            this.cboStatus.ForeColor = SystemColors.WindowText;
            this.cboStatus.Location = new Point(90, 95);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.RightToLeft = RightToLeft.No;
            this.cboStatus.Size = new Size(266, 25);
            this.cboStatus.TabIndex = 14;
            // 
            // cboAlarmType
            // 
            this.cboAlarmType.BackColor = SystemColors.Window;
            this.tableLayoutPanelMain.SetColumnSpan(this.cboAlarmType, 3);
            this.cboAlarmType.Cursor = Cursors.Default;
            this.cboAlarmType.Dock = DockStyle.Fill;
            this.cboAlarmType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAlarmType.FlatStyle = FlatStyle.Flat;
            this.cboAlarmType.ForeColor = SystemColors.WindowText;
            this.cboAlarmType.Location = new Point(90, 34);
            this.cboAlarmType.Name = "cboAlarmType";
            this.cboAlarmType.RightToLeft = RightToLeft.No;
            this.cboAlarmType.Size = new Size(266, 25);
            this.cboAlarmType.TabIndex = 12;
            this.cboAlarmType.SelectedIndexChanged += new EventHandler(this.CboAlarmType_SelectedIndexChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.AutoSize = true;
            this.cmdCancel.BackColor = SystemColors.Control;
            this.cmdCancel.Cursor = Cursors.Default;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.FlatStyle = FlatStyle.System;
            this.cmdCancel.ForeColor = SystemColors.ControlText;
            this.cmdCancel.Location = new Point(289, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = RightToLeft.No;
            this.cmdCancel.Size = new Size(79, 26);
            this.cmdCancel.TabIndex = 11;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.TextImageRelation = TextImageRelation.Overlay;
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.AutoSize = true;
            this.cmdOK.BackColor = SystemColors.Control;
            this.cmdOK.Cursor = Cursors.Default;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.FlatStyle = FlatStyle.System;
            this.cmdOK.ForeColor = SystemColors.ControlText;
            this.cmdOK.Location = new Point(203, 3);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = RightToLeft.No;
            this.cmdOK.Size = new Size(80, 26);
            this.cmdOK.TabIndex = 10;
            this.cmdOK.Text = "OK";
            this.cmdOK.TextImageRelation = TextImageRelation.Overlay;
            this.cmdOK.UseVisualStyleBackColor = false;
            this.cmdOK.Click += new EventHandler(this.CmdOK_Click);
            // 
            // chkNeverExpires
            // 
            this.chkNeverExpires.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.chkNeverExpires.AutoSize = true;
            this.chkNeverExpires.Location = new Point(198, 129);
            this.chkNeverExpires.Margin = new Padding(0);
            this.chkNeverExpires.Name = "chkNeverExpires";
            this.chkNeverExpires.Size = new Size(161, 17);
            this.chkNeverExpires.TabIndex = 7;
            this.chkNeverExpires.CheckedChanged += new EventHandler(this.ChkNeverExpires_CheckedChanged);
            // 
            // udExpirationMinutes
            // 
            this.udExpirationMinutes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.udExpirationMinutes.Location = new Point(90, 126);
            this.udExpirationMinutes.Maximum = new decimal(new int[] { 1440, 0, 0, 0 });
            this.udExpirationMinutes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udExpirationMinutes.Name = "udExpirationMinutes";
            this.udExpirationMinutes.Size = new Size(57, 24);
            this.udExpirationMinutes.TabIndex = 4;
            this.udExpirationMinutes.TextAlign = HorizontalAlignment.Center;
            this.udExpirationMinutes.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // udAlarmInput
            // 
            this.udAlarmInput.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.udAlarmInput.Location = new Point(90, 65);
            this.udAlarmInput.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.udAlarmInput.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udAlarmInput.Name = "udAlarmInput";
            this.udAlarmInput.Size = new Size(57, 24);
            this.udAlarmInput.TabIndex = 2;
            this.udAlarmInput.TextAlign = HorizontalAlignment.Center;
            this.udAlarmInput.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblAlarmType
            // 
            this.lblAlarmType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblAlarmType.AutoSize = true;
            this.lblAlarmType.BackColor = SystemColors.ButtonFace;
            this.lblAlarmType.Cursor = Cursors.Default;
            this.lblAlarmType.FlatStyle = FlatStyle.System;
            this.lblAlarmType.ForeColor = SystemColors.ControlText;
            this.lblAlarmType.Location = new Point(0, 38);
            this.lblAlarmType.Margin = new Padding(0);
            this.lblAlarmType.Name = "lblAlarmType";
            this.lblAlarmType.RightToLeft = RightToLeft.No;
            this.lblAlarmType.Size = new Size(87, 17);
            this.lblAlarmType.TabIndex = 13;
            this.lblAlarmType.Text = "_Alarm Type";
            // 
            // lblExpirationMinutes
            // 
            this.lblExpirationMinutes.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblExpirationMinutes.AutoSize = true;
            this.lblExpirationMinutes.BackColor = SystemColors.ButtonFace;
            this.lblExpirationMinutes.Cursor = Cursors.Default;
            this.lblExpirationMinutes.FlatStyle = FlatStyle.System;
            this.lblExpirationMinutes.ForeColor = SystemColors.ControlText;
            this.lblExpirationMinutes.Location = new Point(0, 129);
            this.lblExpirationMinutes.Margin = new Padding(0);
            this.lblExpirationMinutes.Name = "lblExpirationMinutes";
            this.lblExpirationMinutes.RightToLeft = RightToLeft.No;
            this.lblExpirationMinutes.Size = new Size(87, 17);
            this.lblExpirationMinutes.TabIndex = 9;
            this.lblExpirationMinutes.Text = "_Expires in";
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.BackColor = SystemColors.Control;
            this.lblMinutes.Cursor = Cursors.Default;
            this.lblMinutes.Dock = DockStyle.Left;
            this.lblMinutes.FlatStyle = FlatStyle.System;
            this.lblMinutes.ForeColor = SystemColors.ControlText;
            this.lblMinutes.Location = new Point(0, 2);
            this.lblMinutes.Margin = new Padding(0, 8, 0, 0);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Padding = new Padding(0, 3, 0, 0);
            this.lblMinutes.RightToLeft = RightToLeft.No;
            this.lblMinutes.Size = new Size(20, 20);
            this.lblMinutes.TabIndex = 8;
            this.lblMinutes.Text = "m";
            this.lblMinutes.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAlarmInput
            // 
            this.lblAlarmInput.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblAlarmInput.AutoSize = true;
            this.lblAlarmInput.BackColor = SystemColors.ButtonFace;
            this.lblAlarmInput.Cursor = Cursors.Default;
            this.lblAlarmInput.FlatStyle = FlatStyle.System;
            this.lblAlarmInput.ForeColor = SystemColors.ControlText;
            this.lblAlarmInput.Location = new Point(0, 68);
            this.lblAlarmInput.Margin = new Padding(0);
            this.lblAlarmInput.Name = "lblAlarmInput";
            this.lblAlarmInput.RightToLeft = RightToLeft.No;
            this.lblAlarmInput.Size = new Size(87, 17);
            this.lblAlarmInput.TabIndex = 6;
            this.lblAlarmInput.Text = "_Alarm Input";
            // 
            // lblServer
            // 
            this.lblServer.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblServer.AutoSize = true;
            this.lblServer.BackColor = SystemColors.ButtonFace;
            this.lblServer.Cursor = Cursors.Default;
            this.lblServer.FlatStyle = FlatStyle.System;
            this.lblServer.ForeColor = SystemColors.ControlText;
            this.lblServer.Location = new Point(0, 7);
            this.lblServer.Margin = new Padding(0);
            this.lblServer.Name = "lblServer";
            this.lblServer.RightToLeft = RightToLeft.No;
            this.lblServer.Size = new Size(87, 17);
            this.lblServer.TabIndex = 5;
            this.lblServer.Text = "_Server";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSize = true;
            this.tableLayoutPanelMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.ColumnCount = 4;
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.lblServer, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.cboServer, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panel2, 2, 4);
            this.tableLayoutPanelMain.Controls.Add(this.udExpirationMinutes, 1, 4);
            this.tableLayoutPanelMain.Controls.Add(this.cboStatus, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.lblExpirationMinutes, 0, 4);
            this.tableLayoutPanelMain.Controls.Add(this.lblAlarmType, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.cboAlarmType, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.lblAlarmInput, 0, 2);
            this.tableLayoutPanelMain.Controls.Add(this.udAlarmInput, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.lblStatus, 0, 3);
            this.tableLayoutPanelMain.Controls.Add(this.chkNeverExpires, 3, 4);
            this.tableLayoutPanelMain.Dock = DockStyle.Top;
            this.tableLayoutPanelMain.Location = new Point(3, 17);
            this.tableLayoutPanelMain.Margin = new Padding(0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 5;
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            this.tableLayoutPanelMain.Size = new Size(359, 153);
            this.tableLayoutPanelMain.TabIndex = 17;
            // 
            // cboServer
            // 
            this.cboServer.BackColor = SystemColors.Window;
            this.tableLayoutPanelMain.SetColumnSpan(this.cboServer, 3);
            this.cboServer.Cursor = Cursors.Default;
            this.cboServer.Dock = DockStyle.Fill;
            this.cboServer.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboServer.FlatStyle = FlatStyle.Flat;
            this.cboServer.ForeColor = SystemColors.WindowText;
            this.cboServer.Location = new Point(90, 3);
            this.cboServer.Name = "cboServer";
            this.cboServer.RightToLeft = RightToLeft.No;
            this.cboServer.Size = new Size(266, 25);
            this.cboServer.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblMinutes);
            this.panel2.Location = new Point(153, 126);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(0, 2, 0, 0);
            this.panel2.Size = new Size(42, 21);
            this.panel2.TabIndex = 12;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(0, 99);
            this.lblStatus.Margin = new Padding(0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(87, 17);
            this.lblStatus.TabIndex = 15;
            this.lblStatus.Text = "_Status";
            // 
            // gbAlarm
            // 
            this.gbAlarm.AutoSize = true;
            this.gbAlarm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.gbAlarm.BackColor = SystemColors.ButtonFace;
            this.gbAlarm.Controls.Add(this.tableLayoutPanelMain);
            this.gbAlarm.Dock = DockStyle.Fill;
            this.gbAlarm.Location = new Point(3, 3);
            this.gbAlarm.Name = "gbAlarm";
            this.gbAlarm.Padding = new Padding(3, 0, 3, 3);
            this.gbAlarm.Size = new Size(365, 173);
            this.gbAlarm.TabIndex = 18;
            this.gbAlarm.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = SystemColors.ButtonFace;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbAlarm, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(8, 8);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(371, 172);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.cmdCancel);
            this.flowLayoutPanel1.Controls.Add(this.cmdOK);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(0, 179);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(371, 32);
            this.flowLayoutPanel1.TabIndex = 22;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panel1.Location = new Point(11, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0, 0);
            this.panel1.TabIndex = 20;
            // 
            // EditAlarmSuppressionForm
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(8F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(387, 188);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Cursor = Cursors.Default;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(4, 30);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditAlarmSuppression";
            this.Padding = new Padding(8);
            this.RightToLeft = RightToLeft.No;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "_Suppressed Alarm";
            this.Shown += new EventHandler(this.EditAlarmSuppressionForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.udExpirationMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAlarmInput)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbAlarm.ResumeLayout(false);
            this.gbAlarm.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
