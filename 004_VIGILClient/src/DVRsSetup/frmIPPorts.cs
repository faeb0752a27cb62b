/*
 * Edits a DVR server's nine IP ports, one text box per EnumIPPortIndex value. Ports are held
 * twice: as text in the boxes and as last-parsed integers in m_dicPortIndex2Port, which callers
 * read and write through GetIpport and SetIpport. Every text change goes through
 * TxtIPPort_TextChanged, which validates, stores the number and calls FindPreset to show in cmbDVR
 * whichever of 16 numbered presets the ports match, or the custom entry; choosing a preset writes
 * all enabled boxes back. A Loading counter stops dirty marking and validation prompts while code
 * writes boxes, and OK closes with DialogResult.OK only when the form is dirty and the ports
 * validate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Common;
using Vigil.Gui;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.Helpers;
using Vigil.Gui.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using ATLSOCKETLib;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Gui.Ctrl;
using Vigil.Utils;

namespace VIGILClient.DVRsSetup;

public class frmIPPorts : FormVigilBase
{
    /// <summary>
    /// Label for each port index, used to caption and disable that port's row.
    /// </summary>
    private readonly Dictionary<CClientServer.EnumIPPortIndex, Label> m_dicPortIndex2IPPortLblCtrl = new();
    /// <summary>
    /// Text box for each port index; the preset, reset and FindPreset loops index it with every
    /// enum value, so each value needs an entry.
    /// </summary>
    private readonly Dictionary<CClientServer.EnumIPPortIndex, TextBox> m_dicPortIndex2IPPortTextCtrl = new();
    public Vigil.Gui.Ctrl.VigilComboBox cmbDVR;

    /// <summary>
    /// Ports hidden by DisablePort: GetIpport reports 0 for them, SetIpport ignores them and
    /// FindPreset skips them.
    /// </summary>
    private readonly List<CClientServer.EnumIPPortIndex> _disabledPortIndices = new();

    /// <summary>
    /// Last integer parsed from each box, and the value ValidateIPPortTextBox restores on bad
    /// input. An entry exists only once SetIpport or a parsed text change stores it, and
    /// TxtIPPort_TextChanged reads it for the changed box, so an enabled box needs one before its
    /// text changes.
    /// </summary>
    private readonly Dictionary<CClientServer.EnumIPPortIndex, int> m_dicPortIndex2Port = new();
    private readonly string m_sRemoteServer = string.Empty;
    private readonly string m_sProductName = string.Empty;

    /// <summary>
    /// Nesting count behind Loading; each true must be matched by a false.
    /// </summary>
    private int m_nLoadingRefCount;
    /// <summary>
    /// Set by the first port change made outside Loading; CmdOK_Click closes with OK only when it
    /// is true, and nothing in this class clears it.
    /// </summary>
    private bool m_bDirty;
    /// <summary>
    /// True while CmbDVR_SelectedIndexChanged writes a preset into the boxes.
    /// </summary>
    private bool m_bChangingMultiplePorts;
    private bool m_bUndoMultiplePorts;
    /// <summary>
    /// Copied into the request's EncryptData flag in CmdGetSettings_Click.
    /// </summary>
    private readonly bool useEncryption;

    private System.ComponentModel.IContainer components;
    public ToolTip ToolTipMain;
    private VigilTextBox _txtIPPort_8;
    private VigilTextBox _txtIPPort_7;
    private VigilTextBox _txtIPPort_6;
    private VigilTextBox _txtIPPort_5;
    private VigilTextBox _txtIPPort_4;
    private VigilTextBox _txtIPPort_3;
    private VigilTextBox _txtIPPort_2;
    private VigilTextBox _txtIPPort_1;
    private VigilTextBox _txtIPPort_0;
    public Button cmdResetDefaults;
    public Button cmdGetSettings;
    private Label _lblIPPort_8;
    private Label _lblIPPort_6;
    public Label lblPreset;
    private Label _lblIPPort_4;
    private Label _lblIPPort_3;
    private Label _lblIPPort_2;
    private Label _lblIPPort_1;
    private Label _lblIPPort_0;
    private Label _lblIPPort_5;
    private Label _lblIPPort_7;
    public GroupBox fraIPPorts;
    public Button cmdCancel;
    public Button cmdOK;
    private TableLayoutPanel tableLayoutPanelPorts;
    private FlowLayoutPanel flowLayoutPanelBottom;
    private TableLayoutPanel tableLayoutPanelForm;

    public frmIPPorts(string sRemoteServer = "", bool useEncryption = true)
    {
        this.useEncryption = useEncryption;
        InitializeComponent();
        // The control maps must be filled before FindPreset, which indexes them.
        SetupIPPortControlsArray();

        // Loading is raised so the initial combo selection is not taken as a user edit. The boxes
        // are still empty here, so FindPreset matches no preset and selects the custom entry.
        Loading = true;
        m_sProductName = COEM.GetOEMProductName(COEM.EnumOEMProductType.eOEMClient);
        m_sRemoteServer = sRemoteServer;
        InitCmbDVR();
        FindPreset();
        Loading = false;

        InitializeVigilForm();
    }

    /// <summary>
    /// The text is cleared while the box is still enabled, so TxtIPPort_TextChanged still handles
    /// that change and reads this index's stored value; only then is the box switched off. Nothing
    /// in this class enables a port again.
    /// </summary>
    public void DisablePort(CClientServer.EnumIPPortIndex index)
    {
        if (!_disabledPortIndices.Contains(index))
        {
            _disabledPortIndices.Add(index);
        }

        m_dicPortIndex2IPPortLblCtrl[index].Enabled = false;
        m_dicPortIndex2IPPortTextCtrl[index].Text = string.Empty;
        m_dicPortIndex2IPPortTextCtrl[index].Enabled = false;
    }

    /// <summary>
    /// Box _txtIPPort_N and label _lblIPPort_N share the same N, and the designer grid shows them
    /// in that order.
    /// </summary>
    private void SetupIPPortControlsArray()
    {
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eDataPort] = _txtIPPort_0;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eLivePort] = _txtIPPort_1;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.ePlaybackPort] = _txtIPPort_2;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eRemoteUpdatesPort] = _txtIPPort_3;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eCameraControlPort] = _txtIPPort_4;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eRemoteRegPort] = _txtIPPort_5;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eSmartSearchPort] = _txtIPPort_6;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eHTTPPort] = _txtIPPort_7;
        m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eWebBrowserPort] = _txtIPPort_8;
        foreach (VigilTextBox textBox in m_dicPortIndex2IPPortTextCtrl.Values)
        {
            // The foreach variable is a fresh variable per iteration in C#, so each handler
            // selects the text of its own box, letting typing replace the whole port.
            textBox.Enter += (_, _) => textBox.SelectAll();
        }

        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eDataPort] = _lblIPPort_0;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eLivePort] = _lblIPPort_1;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.ePlaybackPort] = _lblIPPort_2;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eRemoteUpdatesPort] = _lblIPPort_3;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eCameraControlPort] = _lblIPPort_4;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eRemoteRegPort] = _lblIPPort_5;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eSmartSearchPort] = _lblIPPort_6;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eHTTPPort] = _lblIPPort_7;
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eWebBrowserPort] = _lblIPPort_8;
    }

    /// <summary>
    /// For an enabled port with no stored value the dictionary indexer throws KeyNotFoundException.
    /// </summary>
    public int GetIpport(CClientServer.EnumIPPortIndex eIndex)
    {
        return _disabledPortIndices.Contains(eIndex) ? 0 : m_dicPortIndex2Port[eIndex];
    }

    /// <summary>
    /// The value is stored before the text is set because the text change re-enters
    /// TxtIPPort_TextChanged, which reads this entry as its revert value. Loading is not raised, so
    /// a call after construction that changes the text marks the form dirty.
    /// </summary>
    public void SetIpport(CClientServer.EnumIPPortIndex eIndex, int value)
    {
        if (!_disabledPortIndices.Contains(eIndex))
        {
            m_dicPortIndex2Port[eIndex] = value;
            m_dicPortIndex2IPPortTextCtrl[eIndex].Text = value.ToString();
            FindPreset();
        }
    }

    /// <summary>
    /// Counts nested raises, so the form stays loading until the outermost caller lowers it.
    /// </summary>
    private bool Loading
    {
        get => m_nLoadingRefCount > 0;
        set
        {
            if (value)
            {
                m_nLoadingRefCount++;
            }
            else
            {
                m_nLoadingRefCount--;
            }
        }
    }

    protected override void LoadResourceStrings()
    {
        Text = Languages.GetLanString("IDS_EXTABIPSETTINGS");
        lblPreset.Text = Languages.GetLanString("IDS_PRESETS") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eDataPort].Text = Languages.GetLanString("IDS_EXTDATAPORT") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eLivePort].Text = Languages.GetLanString("IDS_EXTLIVEVIDEO") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.ePlaybackPort].Text = Languages.GetLanString("IDS_EXTPLAYBACKVIDEO") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eRemoteUpdatesPort].Text = Languages.GetLanString("IDS_EXTREMOTEUPDATES") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eCameraControlPort].Text = Languages.GetLanString("IDS_EXTCAMERACONTROL") + ":";

        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eRemoteRegPort].Text = Languages.GetLanString("IDS_IPPORT_REMOTEREG") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eSmartSearchPort].Text = Languages.GetLanString("IDS_IPPORT_SMARTSEARCH") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eHTTPPort].Text = Languages.GetLanString("IDS_HTTP") + ":";
        m_dicPortIndex2IPPortLblCtrl[CClientServer.EnumIPPortIndex.eWebBrowserPort].Text = Languages.GetLanString("IDS_REMOTE_WEB_INTERFACE") + ":";

        cmdGetSettings.Text = Languages.GetLanString("IDS_GETSETTINGS");
        cmdResetDefaults.Text = Languages.GetLanString("IDS_EXTDEFAULTPORTS");
        cmdOK.Text = Languages.GetLanString("IDS_OK");
        cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
    }

    /// <summary>
    /// Items 0–15 are the presets "DVR 1" to "DVR 16", matching FindPreset's 16-step loop; the
    /// custom entry must stay last because FindPreset and CmbDVR_SelectedIndexChanged treat
    /// Items.Count - 1 as custom.
    /// </summary>
    private void InitCmbDVR()
    {
        for (var i = 1; i <= 16; i++)
        {
            cmbDVR.Items.Add(Languages.GetLanString("IDS_DVR") + " " + i);
        }

        cmbDVR.Items.Add(Languages.GetLanString("IDS_CUSTOMIPPORTS"));
    }

    /// <summary>
    /// Checks in order that the data port box is non-empty (focusing it otherwise) and then
    /// ArePortsUnique; the first failure shows a message and returns false.
    /// </summary>
    private bool ValidateInput()
    {
        var bRetVal = true;
        if (m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eDataPort].Text == "")
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_DATAPORTINPUTERR"), m_sProductName, MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eDataPort].Focus();
            return false;
        }
        if (ArePortsUnique() == false)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_PORTNOTUNIQUEORINVALID"), m_sProductName, MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
            return false;
        }

        return bRetVal;
    }

    /// <summary>
    /// An enabled box with a non-zero numeric value fails the check when any other box, enabled or
    /// not, holds exactly the same text; empty or zero boxes never count as clashes. E.g. data
    /// 22801 and live 22801 return false. The match compares raw text, not parsed numbers.
    /// </summary>
    private bool ArePortsUnique()
    {
        bool retVal = true;

        foreach (TextBox portText in m_dicPortIndex2IPPortTextCtrl.Values)
        {
            if (portText.Enabled == true &&
                NoneExceptionConvert.ToInt32WithDefault(portText.Text.Trim(), 0) != 0 &&
                m_dicPortIndex2IPPortTextCtrl.Any(elem => elem.Value != portText
                                                          && elem.Value.Text == portText.Text
                                                          && portText.Text != string.Empty))
            {
                retVal = false;
                break;
            }
        }

        return retVal;
    }

    /// <summary>
    /// Non-empty, non-numeric text outside Loading gets an error message and is replaced by
    /// nDefault, the port last stored for that box. Otherwise the change marks the form dirty, and
    /// the text is reset only if it is still not dirty outside Loading or while
    /// m_bUndoMultiplePorts is set. Each reset runs under Loading, so the TextChanged it raises
    /// neither prompts nor resets again.
    /// </summary>
    private void ValidateIPPortTextBox(TextBox txt, int nDefault = 0)
    {
        if (NoneExceptionConvert.IsNumeric(txt.Text) == false && txt.Text != "" && Loading == false)
        {
            VigilMessageBox.Show(Languages.GetLanString("IDS_ERRIPPORTINPUT"), m_sProductName, MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
            Loading = true;
            txt.Text = nDefault.ToString();
            Loading = false;
        }
        else
        {
            SetIPPortsDirty();
            if (((Loading == false && m_bDirty == false) || m_bUndoMultiplePorts) == true)
            {
                Loading = true;
                txt.Text = nDefault.ToString();
                Loading = false;
            }
        }
    }

    #region "UI events"
    /// <summary>
    /// Preset index i writes base 22801 + 50·i plus each port's IPPortOffset into every enabled
    /// box; e.g. index 2 gives base 22901. The custom entry leaves the boxes alone. This also fires
    /// when FindPreset changes SelectedIndex.
    /// </summary>
    private void CmbDVR_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
    {
        // Without this flag each box's TextChanged would call FindPreset while the boxes are half
        // updated, find no match and switch the combo to the custom entry part-way through.
        m_bChangingMultiplePorts = true;
        m_bUndoMultiplePorts = false;

        if (cmbDVR.SelectedIndex != cmbDVR.Items.Count - 1)
        {
            var iDasePort = 22801 + (cmbDVR.SelectedIndex * 50);
            foreach (CClientServer.EnumIPPortIndex eIndex in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
            {
                if (m_dicPortIndex2IPPortTextCtrl[eIndex].Enabled == true)
                {
                    m_dicPortIndex2IPPortTextCtrl[eIndex].Text = (iDasePort + CClientServer.IPPortOffset(eIndex)).ToString();
                }
            }
        }
        m_bChangingMultiplePorts = false;
        m_bUndoMultiplePorts = false;
    }

    private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
    {
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Requests port settings from m_sRemoteServer on the data port currently typed and copies the
    /// reply's fields into the boxes. Each assignment to an enabled box runs TxtIPPort_TextChanged,
    /// which stores the value, marks the form dirty and recomputes the preset.
    /// </summary>
    private void CmdGetSettings_Click(object eventSender, EventArgs eventArgs)
    {
        int retVal = 0;
        var objParser = new ParserClass();

        var requestMessage = new CRequest();
        var objSckIP = new IPSocketClass();

        if (m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eDataPort].Text == "")
        {
            VigilMessageBox.Show(this, Languages.GetLanString("IDS_DATAPORTINPUTERR"), m_sProductName, MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eDataPort].Focus();
            return;
        }

        if (m_sRemoteServer.Equals("") == true)
        {
            VigilMessageBox.Show(this, Languages.GetLanString("IDS_IPPORTS_GETSETTINGS_ERR"), m_sProductName, MessageBoxButtons.OK,
                                   MessageBoxIcon.Information);
            return;
        }

        Cursor = Cursors.WaitCursor;

        // Parsed through double, so the box must hold a number; the KeyPress filter limits typed
        // input to digits.
        int nDataPort = Convert.ToInt32(double.Parse(m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eDataPort].Text));
        requestMessage.EncryptData = useEncryption;
        requestMessage.ServerCommand = eCommand.eGetPortSettings;
        objSckIP.Timeout = Program.ServerConnectionTimeoutSeconds;
        objSckIP.ShowProgressWnd = true;
        objSckIP.STStyleProgress = VigilThemeManager.CurrentTheme == VigilTheme.Dark;
        // A zero return is treated as success; any other value shows the connection error below.
        retVal = NetworkHelper.ConnectSocket(objSckIP, objParser, "", m_sRemoteServer, requestMessage.DataEx(), nDataPort, false);
        if (retVal == 0)
        {
            // get data and update settings
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eDataPort].Text = objParser.Field("DataPort", "");
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eLivePort].Text = objParser.Field("LivePort", "");
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.ePlaybackPort].Text = objParser.Field("PlaybackPort", "");
            // These two boxes are only overwritten when enabled, so a disabled one stays empty.
            if (m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eRemoteUpdatesPort].Enabled)
            {
                m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eRemoteUpdatesPort].Text = objParser.Field("RemoteUpdatesPort", "");
            }
            if (m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eCameraControlPort].Enabled)
            {
                m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eCameraControlPort].Text = objParser.Field("CameraControlPort", "");
            }
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eRemoteRegPort].Text = objParser.Field("RemoteRegPort", "");
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eSmartSearchPort].Text = objParser.Field("SmartSearchPort", "");
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eHTTPPort].Text = objParser.Field("HTTPPort", "");
            m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eWebBrowserPort].Text = objParser.Field("WebBrowserPort", "");

            // When the reply says the live port is not the Vigil one and carries a parsable
            // UdpHttpNativePort, that port replaces the live port just written; -1 marks a missing
            // or unparsable value.
            bool isVigilLivePort = NoneExceptionConvert.ToBooleanVerboseWithDefault(objParser.Field("IsVigilLivePort", ""), false);
            if (isVigilLivePort == false)
            {
                var udpHttpNativePort = NoneExceptionConvert.ToInt32WithDefault(objParser.Field("UdpHttpNativePort", ""), -1);
                if (udpHttpNativePort != -1)
                {
                    m_dicPortIndex2IPPortTextCtrl[CClientServer.EnumIPPortIndex.eLivePort].Text = udpHttpNativePort.ToString();
                }
            }

            FindPreset();
        }
        else
        {
            VigilMessageBox.Show(this, Languages.GetLanString("IDS_UNABLE_TO_CONNECT_TO_SERVER").Replace("[XXX]", m_sRemoteServer),
                Languages.GetLanString("IDS_SOCKET_ERROR_WHILE_CONNECTING") + " [" + m_sRemoteServer + "]", MessageBoxButtons.OK,
                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }
        // Reached on both the success and the failure path.
        Cursor = Cursors.Default;

        requestMessage = null;
        objSckIP = null;
        objParser = null;
    }

    /// <summary>
    /// Without any change the dialog stays open (DialogResult.None); with changes it closes with OK
    /// only when ValidateInput passes.
    /// </summary>
    private void CmdOK_Click(object eventSender, EventArgs eventArgs)
    {
        if (m_bDirty == true)
        {
            if (ValidateInput() == false)
                return;
            DialogResult = DialogResult.OK;
        }
        else
            DialogResult = DialogResult.None;
    }

    /// <summary>
    /// Writes the "DVR 1" numbers (base 22801 plus each offset) into every enabled box under
    /// Loading, so the writes do not prompt. SetIPPortsDirty marks the form dirty first. Each write
    /// still reaches FindPreset, so the combo ends on "DVR 1" once every enabled box matches.
    /// </summary>
    private void CmdResetDefaults_Click(object eventSender, EventArgs eventArgs)
    {
        if (SetIPPortsDirty())
        {
            Loading = true;
            foreach (CClientServer.EnumIPPortIndex eIndex in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
            {
                if (m_dicPortIndex2IPPortTextCtrl[eIndex].Enabled == true)
                {
                    m_dicPortIndex2IPPortTextCtrl[eIndex].Text = (22801 + CClientServer.IPPortOffset(eIndex)).ToString();
                }
            }
            Loading = false;
        }
    }

    /// <summary>
    /// Shared by all nine boxes; Single finds the port index of the sender, and disabled boxes are
    /// ignored. Text that does not parse as int, such as an empty box, leaves the stored port
    /// unchanged.
    /// </summary>
    private void TxtIPPort_TextChanged(object eventSender, EventArgs eventArgs)
    {
        TextBox sender = eventSender as TextBox;
        var eIndex = m_dicPortIndex2IPPortTextCtrl.Single(x => x.Value == sender).Key;
        if (m_dicPortIndex2IPPortTextCtrl[eIndex].Enabled == true)
        {
            ValidateIPPortTextBox(m_dicPortIndex2IPPortTextCtrl[eIndex], m_dicPortIndex2Port[eIndex]);
            if (int.TryParse(m_dicPortIndex2IPPortTextCtrl[eIndex].Text, out int val))
            {
                m_dicPortIndex2Port[eIndex] = val;
            }
            // Skipped during a preset write so the combo keeps the chosen preset.
            if (m_bChangingMultiplePorts == false)
            {
                FindPreset();
            }
        }
    }

    /// <summary>
    /// Lets only digits and backspace (char 8) through, so typed ports are numeric; text set from
    /// code does not pass through this filter.
    /// </summary>
    private void TxtIPPort_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
    {
        if ((char.IsDigit(eventArgs.KeyChar) || eventArgs.KeyChar == (char)8))
        {
            eventArgs.Handled = false;
        }
        else
        {
            eventArgs.Handled = true;
        }
    }
    #endregion

    /// <summary>
    /// Tries presets 0–15 in order: preset i matches when every enabled, non-disabled box parses
    /// and equals 22801 + 50·i + its offset, e.g. i = 1 needs the data port at 22851 plus its
    /// offset. The first match is selected, otherwise the last (custom) entry; with no box to
    /// check, preset 0 matches.
    /// </summary>
    private void FindPreset()
    {
        for(int i = 0; i < 16; i++)
        {
            var basePort = 22801 + (i * 50);
            var foundPreset = true;
            foreach (CClientServer.EnumIPPortIndex eIndex in Enum.GetValues(typeof(CClientServer.EnumIPPortIndex)))
            {
                if (m_dicPortIndex2IPPortTextCtrl[eIndex].Enabled == true && !_disabledPortIndices.Contains(eIndex))
                {
                    // An unparsable box, such as an empty one, rules this preset out.
                    if (int.TryParse(m_dicPortIndex2IPPortTextCtrl[eIndex].Text, out int val))
                    {
                        foundPreset = val == basePort + CClientServer.IPPortOffset(eIndex);
                    }
                    else
                    {
                        foundPreset = false;
                    }
                    if (foundPreset == false)
                    {
                        break;
                    }
                }
            }

            if (foundPreset == true)
            {
                cmbDVR.SelectedIndex = i;
                return;
            }
        }

        // custom
        cmbDVR.SelectedIndex = cmbDVR.Items.Count - 1;
    }

    /// <summary>
    /// Marks the form dirty at most once, outside Loading, unless both m_bChangingMultiplePorts and
    /// m_bUndoMultiplePorts are set. Returns true when the form is dirty or loading, which
    /// CmdResetDefaults_Click takes as its go-ahead.
    /// </summary>
    private bool SetIPPortsDirty()
    {
        if (Loading == false && m_bDirty == false && (m_bChangingMultiplePorts == false || m_bUndoMultiplePorts == false))
        {
            m_bDirty = true;
            SetDirty();
        }

        return m_bDirty || Loading;
    }

    /// <summary>
    /// Applies the same Loading guard as SetIPPortsDirty before setting m_bDirty.
    /// </summary>
    private void SetDirty()
    {
        if (Loading == false)
        {
            m_bDirty = true;
        }
    }

    protected override void LoadResourceIcons()
    {
        Icon = VigilThemeManager.LoadResourceIcon(Icon, "tcp_ip_ico");
    }

    /// <summary>
    /// Lays out an 11-row grid: the preset combo on row 0, _lblIPPort_N and _txtIPPort_N for N =
    /// 0–8 on rows 1–9, and Get Settings and Reset on row 10, above a right-to-left OK/Cancel
    /// strip. All nine boxes share the TextChanged and KeyPress handlers and take at most 5
    /// characters; OK and Cancel are the form's Accept and Cancel buttons.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIPPorts));
        ToolTipMain = new ToolTip(components);
        fraIPPorts = new GroupBox();
        tableLayoutPanelPorts = new TableLayoutPanel();
        _lblIPPort_6 = new Label();
        _lblIPPort_8 = new Label();
        _lblIPPort_7 = new Label();
        lblPreset = new Label();
        cmdGetSettings = new Button();
        cmdResetDefaults = new Button();
        _lblIPPort_0 = new Label();
        _txtIPPort_8 = new VigilTextBox();
        cmbDVR = new VigilComboBox();
        _txtIPPort_7 = new VigilTextBox();
        _txtIPPort_0 = new VigilTextBox();
        _txtIPPort_6 = new VigilTextBox();
        _txtIPPort_1 = new VigilTextBox();
        _txtIPPort_5 = new VigilTextBox();
        _txtIPPort_2 = new VigilTextBox();
        _txtIPPort_4 = new VigilTextBox();
        _txtIPPort_3 = new VigilTextBox();
        _lblIPPort_1 = new Label();
        _lblIPPort_2 = new Label();
        _lblIPPort_5 = new Label();
        _lblIPPort_4 = new Label();
        _lblIPPort_3 = new Label();
        cmdCancel = new Button();
        cmdOK = new Button();
        flowLayoutPanelBottom = new FlowLayoutPanel();
        tableLayoutPanelForm = new TableLayoutPanel();
        fraIPPorts.SuspendLayout();
        tableLayoutPanelPorts.SuspendLayout();
        flowLayoutPanelBottom.SuspendLayout();
        tableLayoutPanelForm.SuspendLayout();
        SuspendLayout();
        // 
        // fraIPPorts
        // 
        fraIPPorts.AutoSize = true;
        fraIPPorts.Controls.Add(tableLayoutPanelPorts);
        fraIPPorts.Dock = DockStyle.Fill;
        fraIPPorts.Location = new Point(3, 3);
        fraIPPorts.Name = "fraIPPorts";
        fraIPPorts.Size = new Size(272, 328);
        fraIPPorts.TabIndex = 0;
        fraIPPorts.TabStop = false;
        // 
        // tableLayoutPanelPorts
        // 
        tableLayoutPanelPorts.AutoSize = true;
        tableLayoutPanelPorts.ColumnCount = 2;
        tableLayoutPanelPorts.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanelPorts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_6, 0, 7);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_8, 0, 9);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_7, 0, 8);
        tableLayoutPanelPorts.Controls.Add(lblPreset, 0, 0);
        tableLayoutPanelPorts.Controls.Add(cmdGetSettings, 0, 10);
        tableLayoutPanelPorts.Controls.Add(cmdResetDefaults, 1, 10);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_0, 0, 1);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_8, 1, 9);
        tableLayoutPanelPorts.Controls.Add(cmbDVR, 1, 0);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_7, 1, 8);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_0, 1, 1);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_6, 1, 7);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_1, 1, 2);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_5, 1, 6);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_2, 1, 3);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_4, 1, 5);
        tableLayoutPanelPorts.Controls.Add(_txtIPPort_3, 1, 4);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_1, 0, 2);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_2, 0, 3);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_5, 0, 6);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_4, 0, 5);
        tableLayoutPanelPorts.Controls.Add(_lblIPPort_3, 0, 4);
        tableLayoutPanelPorts.Dock = DockStyle.Fill;
        tableLayoutPanelPorts.Location = new Point(3, 17);
        tableLayoutPanelPorts.Name = "tableLayoutPanelPorts";
        tableLayoutPanelPorts.RowCount = 11;
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Percent, 9.09091F));
        tableLayoutPanelPorts.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        tableLayoutPanelPorts.Size = new Size(266, 308);
        tableLayoutPanelPorts.TabIndex = 21;
        // 
        // _lblIPPort_6
        // 
        _lblIPPort_6.Anchor = AnchorStyles.Left;
        _lblIPPort_6.AutoSize = true;
        _lblIPPort_6.BackColor = SystemColors.Control;
        _lblIPPort_6.Cursor = Cursors.Default;
        _lblIPPort_6.FlatStyle = FlatStyle.System;
        _lblIPPort_6.ForeColor = SystemColors.ControlText;
        _lblIPPort_6.Location = new Point(3, 196);
        _lblIPPort_6.Name = "_lblIPPort_6";
        _lblIPPort_6.RightToLeft = RightToLeft.No;
        _lblIPPort_6.Size = new Size(38, 13);
        _lblIPPort_6.TabIndex = 29;
        _lblIPPort_6.Text = "Label1";
        _lblIPPort_6.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _lblIPPort_8
        // 
        _lblIPPort_8.Anchor = AnchorStyles.Left;
        _lblIPPort_8.AutoSize = true;
        _lblIPPort_8.BackColor = SystemColors.Control;
        _lblIPPort_8.Cursor = Cursors.Default;
        _lblIPPort_8.FlatStyle = FlatStyle.System;
        _lblIPPort_8.ForeColor = SystemColors.ControlText;
        _lblIPPort_8.Location = new Point(3, 250);
        _lblIPPort_8.Name = "_lblIPPort_8";
        _lblIPPort_8.RightToLeft = RightToLeft.No;
        _lblIPPort_8.Size = new Size(38, 13);
        _lblIPPort_8.TabIndex = 31;
        _lblIPPort_8.Text = "Label1";
        _lblIPPort_8.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _lblIPPort_7
        // 
        _lblIPPort_7.Anchor = AnchorStyles.Left;
        _lblIPPort_7.AutoSize = true;
        _lblIPPort_7.BackColor = SystemColors.Control;
        _lblIPPort_7.Cursor = Cursors.Default;
        _lblIPPort_7.FlatStyle = FlatStyle.System;
        _lblIPPort_7.ForeColor = SystemColors.ControlText;
        _lblIPPort_7.Location = new Point(3, 223);
        _lblIPPort_7.Name = "_lblIPPort_7";
        _lblIPPort_7.RightToLeft = RightToLeft.No;
        _lblIPPort_7.Size = new Size(38, 13);
        _lblIPPort_7.TabIndex = 21;
        _lblIPPort_7.Text = "Label1";
        _lblIPPort_7.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // lblPreset
        // 
        lblPreset.Anchor = AnchorStyles.Left;
        lblPreset.AutoSize = true;
        lblPreset.BackColor = SystemColors.Control;
        lblPreset.Cursor = Cursors.Default;
        lblPreset.FlatStyle = FlatStyle.System;
        lblPreset.ForeColor = SystemColors.ControlText;
        lblPreset.Location = new Point(3, 7);
        lblPreset.Name = "lblPreset";
        lblPreset.RightToLeft = RightToLeft.No;
        lblPreset.Size = new Size(38, 13);
        lblPreset.TabIndex = 28;
        lblPreset.Text = "Label1";
        lblPreset.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cmdGetSettings
        // 
        cmdGetSettings.Anchor = AnchorStyles.None;
        cmdGetSettings.AutoSize = true;
        cmdGetSettings.BackColor = SystemColors.Control;
        cmdGetSettings.Cursor = Cursors.Default;
        cmdGetSettings.FlatStyle = FlatStyle.System;
        cmdGetSettings.ForeColor = SystemColors.ControlText;
        cmdGetSettings.Location = new Point(3, 278);
        cmdGetSettings.Name = "cmdGetSettings";
        cmdGetSettings.RightToLeft = RightToLeft.No;
        cmdGetSettings.Size = new Size(115, 22);
        cmdGetSettings.TabIndex = 17;
        cmdGetSettings.Text = "Get Settings";
        cmdGetSettings.TextImageRelation = TextImageRelation.Overlay;
        cmdGetSettings.UseVisualStyleBackColor = false;
        cmdGetSettings.Click += CmdGetSettings_Click;
        // 
        // cmdResetDefaults
        // 
        cmdResetDefaults.Anchor = AnchorStyles.None;
        cmdResetDefaults.AutoSize = true;
        cmdResetDefaults.BackColor = SystemColors.Control;
        cmdResetDefaults.Cursor = Cursors.Default;
        cmdResetDefaults.FlatStyle = FlatStyle.System;
        cmdResetDefaults.ForeColor = SystemColors.ControlText;
        cmdResetDefaults.Location = new Point(136, 278);
        cmdResetDefaults.Name = "cmdResetDefaults";
        cmdResetDefaults.RightToLeft = RightToLeft.No;
        cmdResetDefaults.Size = new Size(115, 22);
        cmdResetDefaults.TabIndex = 18;
        cmdResetDefaults.Text = "Reset to Defaults";
        cmdResetDefaults.TextImageRelation = TextImageRelation.Overlay;
        cmdResetDefaults.UseVisualStyleBackColor = false;
        cmdResetDefaults.Click += CmdResetDefaults_Click;
        // 
        // _lblIPPort_0
        // 
        _lblIPPort_0.Anchor = AnchorStyles.Left;
        _lblIPPort_0.AutoSize = true;
        _lblIPPort_0.BackColor = SystemColors.Control;
        _lblIPPort_0.Cursor = Cursors.Default;
        _lblIPPort_0.FlatStyle = FlatStyle.System;
        _lblIPPort_0.ForeColor = SystemColors.ControlText;
        _lblIPPort_0.Location = new Point(3, 34);
        _lblIPPort_0.Name = "_lblIPPort_0";
        _lblIPPort_0.RightToLeft = RightToLeft.No;
        _lblIPPort_0.Size = new Size(38, 13);
        _lblIPPort_0.TabIndex = 23;
        _lblIPPort_0.Text = "Label1";
        _lblIPPort_0.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _txtIPPort_8
        // 
        _txtIPPort_8.AcceptOnlyNumber = false;
        _txtIPPort_8.AcceptsReturn = true;
        _txtIPPort_8.AutoSelectAll = false;
        _txtIPPort_8.BackColor = SystemColors.Window;
        _txtIPPort_8.Cursor = Cursors.IBeam;
        _txtIPPort_8.Dock = DockStyle.Fill;
        _txtIPPort_8.ForeColor = SystemColors.WindowText;
        _txtIPPort_8.Location = new Point(124, 246);
        _txtIPPort_8.MaxLength = 5;
        _txtIPPort_8.Name = "_txtIPPort_8";
        _txtIPPort_8.RightToLeft = RightToLeft.No;
        _txtIPPort_8.Size = new Size(139, 21);
        _txtIPPort_8.TabIndex = 30;
        _txtIPPort_8.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_8.KeyPress += TxtIPPort_KeyPress;
        // 
        // cmbDVR
        // 
        cmbDVR.BackColor = SystemColors.Window;
        cmbDVR.Cursor = Cursors.Default;
        cmbDVR.Dock = DockStyle.Fill;
        cmbDVR.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbDVR.ForeColor = SystemColors.WindowText;
        cmbDVR.Location = new Point(124, 3);
        cmbDVR.Name = "cmbDVR";
        cmbDVR.RightToLeft = RightToLeft.No;
        cmbDVR.Size = new Size(139, 21);
        cmbDVR.TabIndex = 0;
        cmbDVR.SelectedIndexChanged += CmbDVR_SelectedIndexChanged;
        // 
        // _txtIPPort_7
        // 
        _txtIPPort_7.AcceptOnlyNumber = false;
        _txtIPPort_7.AcceptsReturn = true;
        _txtIPPort_7.AutoSelectAll = false;
        _txtIPPort_7.BackColor = SystemColors.Window;
        _txtIPPort_7.Cursor = Cursors.IBeam;
        _txtIPPort_7.Dock = DockStyle.Fill;
        _txtIPPort_7.ForeColor = SystemColors.WindowText;
        _txtIPPort_7.Location = new Point(124, 219);
        _txtIPPort_7.MaxLength = 5;
        _txtIPPort_7.Name = "_txtIPPort_7";
        _txtIPPort_7.RightToLeft = RightToLeft.No;
        _txtIPPort_7.Size = new Size(139, 21);
        _txtIPPort_7.TabIndex = 16;
        _txtIPPort_7.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_7.KeyPress += TxtIPPort_KeyPress;
        // 
        // _txtIPPort_0
        // 
        _txtIPPort_0.AcceptOnlyNumber = false;
        _txtIPPort_0.AcceptsReturn = true;
        _txtIPPort_0.AutoSelectAll = false;
        _txtIPPort_0.BackColor = SystemColors.Window;
        _txtIPPort_0.Cursor = Cursors.IBeam;
        _txtIPPort_0.Dock = DockStyle.Fill;
        _txtIPPort_0.ForeColor = SystemColors.WindowText;
        _txtIPPort_0.Location = new Point(124, 30);
        _txtIPPort_0.MaxLength = 5;
        _txtIPPort_0.Name = "_txtIPPort_0";
        _txtIPPort_0.RightToLeft = RightToLeft.No;
        _txtIPPort_0.Size = new Size(139, 21);
        _txtIPPort_0.TabIndex = 2;
        _txtIPPort_0.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_0.KeyPress += TxtIPPort_KeyPress;
        // 
        // _txtIPPort_6
        // 
        _txtIPPort_6.AcceptOnlyNumber = false;
        _txtIPPort_6.AcceptsReturn = true;
        _txtIPPort_6.AutoSelectAll = false;
        _txtIPPort_6.BackColor = SystemColors.Window;
        _txtIPPort_6.Cursor = Cursors.IBeam;
        _txtIPPort_6.Dock = DockStyle.Fill;
        _txtIPPort_6.ForeColor = SystemColors.WindowText;
        _txtIPPort_6.Location = new Point(124, 192);
        _txtIPPort_6.MaxLength = 5;
        _txtIPPort_6.Name = "_txtIPPort_6";
        _txtIPPort_6.RightToLeft = RightToLeft.No;
        _txtIPPort_6.Size = new Size(139, 21);
        _txtIPPort_6.TabIndex = 14;
        _txtIPPort_6.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_6.KeyPress += TxtIPPort_KeyPress;
        // 
        // _txtIPPort_1
        // 
        _txtIPPort_1.AcceptOnlyNumber = false;
        _txtIPPort_1.AcceptsReturn = true;
        _txtIPPort_1.AutoSelectAll = false;
        _txtIPPort_1.BackColor = SystemColors.Window;
        _txtIPPort_1.Cursor = Cursors.IBeam;
        _txtIPPort_1.Dock = DockStyle.Fill;
        _txtIPPort_1.ForeColor = SystemColors.WindowText;
        _txtIPPort_1.Location = new Point(124, 57);
        _txtIPPort_1.MaxLength = 5;
        _txtIPPort_1.Name = "_txtIPPort_1";
        _txtIPPort_1.RightToLeft = RightToLeft.No;
        _txtIPPort_1.Size = new Size(139, 21);
        _txtIPPort_1.TabIndex = 4;
        _txtIPPort_1.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_1.KeyPress += TxtIPPort_KeyPress;
        // 
        // _txtIPPort_5
        // 
        _txtIPPort_5.AcceptOnlyNumber = false;
        _txtIPPort_5.AcceptsReturn = true;
        _txtIPPort_5.AutoSelectAll = false;
        _txtIPPort_5.BackColor = SystemColors.Window;
        _txtIPPort_5.Cursor = Cursors.IBeam;
        _txtIPPort_5.Dock = DockStyle.Fill;
        _txtIPPort_5.ForeColor = SystemColors.WindowText;
        _txtIPPort_5.Location = new Point(124, 165);
        _txtIPPort_5.MaxLength = 5;
        _txtIPPort_5.Name = "_txtIPPort_5";
        _txtIPPort_5.RightToLeft = RightToLeft.No;
        _txtIPPort_5.Size = new Size(139, 21);
        _txtIPPort_5.TabIndex = 12;
        _txtIPPort_5.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_5.KeyPress += TxtIPPort_KeyPress;
        // 
        // _txtIPPort_2
        // 
        _txtIPPort_2.AcceptOnlyNumber = false;
        _txtIPPort_2.AcceptsReturn = true;
        _txtIPPort_2.AutoSelectAll = false;
        _txtIPPort_2.BackColor = SystemColors.Window;
        _txtIPPort_2.Cursor = Cursors.IBeam;
        _txtIPPort_2.Dock = DockStyle.Fill;
        _txtIPPort_2.ForeColor = SystemColors.WindowText;
        _txtIPPort_2.Location = new Point(124, 84);
        _txtIPPort_2.MaxLength = 5;
        _txtIPPort_2.Name = "_txtIPPort_2";
        _txtIPPort_2.RightToLeft = RightToLeft.No;
        _txtIPPort_2.Size = new Size(139, 21);
        _txtIPPort_2.TabIndex = 6;
        _txtIPPort_2.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_2.KeyPress += TxtIPPort_KeyPress;
        // 
        // _txtIPPort_4
        // 
        _txtIPPort_4.AcceptOnlyNumber = false;
        _txtIPPort_4.AcceptsReturn = true;
        _txtIPPort_4.AutoSelectAll = false;
        _txtIPPort_4.BackColor = SystemColors.Window;
        _txtIPPort_4.Cursor = Cursors.IBeam;
        _txtIPPort_4.Dock = DockStyle.Fill;
        _txtIPPort_4.ForeColor = SystemColors.WindowText;
        _txtIPPort_4.Location = new Point(124, 138);
        _txtIPPort_4.MaxLength = 5;
        _txtIPPort_4.Name = "_txtIPPort_4";
        _txtIPPort_4.RightToLeft = RightToLeft.No;
        _txtIPPort_4.Size = new Size(139, 21);
        _txtIPPort_4.TabIndex = 10;
        _txtIPPort_4.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_4.KeyPress += TxtIPPort_KeyPress;
        // 
        // _txtIPPort_3
        // 
        _txtIPPort_3.AcceptOnlyNumber = false;
        _txtIPPort_3.AcceptsReturn = true;
        _txtIPPort_3.AutoSelectAll = false;
        _txtIPPort_3.BackColor = SystemColors.Window;
        _txtIPPort_3.Cursor = Cursors.IBeam;
        _txtIPPort_3.Dock = DockStyle.Fill;
        _txtIPPort_3.ForeColor = SystemColors.WindowText;
        _txtIPPort_3.Location = new Point(124, 111);
        _txtIPPort_3.MaxLength = 5;
        _txtIPPort_3.Name = "_txtIPPort_3";
        _txtIPPort_3.RightToLeft = RightToLeft.No;
        _txtIPPort_3.Size = new Size(139, 21);
        _txtIPPort_3.TabIndex = 8;
        _txtIPPort_3.TextChanged += TxtIPPort_TextChanged;
        _txtIPPort_3.KeyPress += TxtIPPort_KeyPress;
        // 
        // _lblIPPort_1
        // 
        _lblIPPort_1.Anchor = AnchorStyles.Left;
        _lblIPPort_1.AutoSize = true;
        _lblIPPort_1.BackColor = SystemColors.Control;
        _lblIPPort_1.Cursor = Cursors.Default;
        _lblIPPort_1.FlatStyle = FlatStyle.System;
        _lblIPPort_1.ForeColor = SystemColors.ControlText;
        _lblIPPort_1.Location = new Point(3, 61);
        _lblIPPort_1.Name = "_lblIPPort_1";
        _lblIPPort_1.RightToLeft = RightToLeft.No;
        _lblIPPort_1.Size = new Size(38, 13);
        _lblIPPort_1.TabIndex = 24;
        _lblIPPort_1.Text = "Label1";
        _lblIPPort_1.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _lblIPPort_2
        // 
        _lblIPPort_2.Anchor = AnchorStyles.Left;
        _lblIPPort_2.AutoSize = true;
        _lblIPPort_2.BackColor = SystemColors.Control;
        _lblIPPort_2.Cursor = Cursors.Default;
        _lblIPPort_2.FlatStyle = FlatStyle.System;
        _lblIPPort_2.ForeColor = SystemColors.ControlText;
        _lblIPPort_2.Location = new Point(3, 88);
        _lblIPPort_2.Name = "_lblIPPort_2";
        _lblIPPort_2.RightToLeft = RightToLeft.No;
        _lblIPPort_2.Size = new Size(38, 13);
        _lblIPPort_2.TabIndex = 25;
        _lblIPPort_2.Text = "Label1";
        _lblIPPort_2.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _lblIPPort_5
        // 
        _lblIPPort_5.Anchor = AnchorStyles.Left;
        _lblIPPort_5.AutoSize = true;
        _lblIPPort_5.BackColor = SystemColors.Control;
        _lblIPPort_5.Cursor = Cursors.Default;
        _lblIPPort_5.FlatStyle = FlatStyle.System;
        _lblIPPort_5.ForeColor = SystemColors.ControlText;
        _lblIPPort_5.Location = new Point(3, 169);
        _lblIPPort_5.Name = "_lblIPPort_5";
        _lblIPPort_5.RightToLeft = RightToLeft.No;
        _lblIPPort_5.Size = new Size(38, 13);
        _lblIPPort_5.TabIndex = 22;
        _lblIPPort_5.Text = "Label1";
        _lblIPPort_5.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _lblIPPort_4
        // 
        _lblIPPort_4.Anchor = AnchorStyles.Left;
        _lblIPPort_4.AutoSize = true;
        _lblIPPort_4.BackColor = SystemColors.Control;
        _lblIPPort_4.Cursor = Cursors.Default;
        _lblIPPort_4.FlatStyle = FlatStyle.System;
        _lblIPPort_4.ForeColor = SystemColors.ControlText;
        _lblIPPort_4.Location = new Point(3, 142);
        _lblIPPort_4.Name = "_lblIPPort_4";
        _lblIPPort_4.RightToLeft = RightToLeft.No;
        _lblIPPort_4.Size = new Size(38, 13);
        _lblIPPort_4.TabIndex = 27;
        _lblIPPort_4.Text = "Label1";
        _lblIPPort_4.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // _lblIPPort_3
        // 
        _lblIPPort_3.Anchor = AnchorStyles.Left;
        _lblIPPort_3.AutoSize = true;
        _lblIPPort_3.BackColor = SystemColors.Control;
        _lblIPPort_3.Cursor = Cursors.Default;
        _lblIPPort_3.FlatStyle = FlatStyle.System;
        _lblIPPort_3.ForeColor = SystemColors.ControlText;
        _lblIPPort_3.Location = new Point(3, 115);
        _lblIPPort_3.Name = "_lblIPPort_3";
        _lblIPPort_3.RightToLeft = RightToLeft.No;
        _lblIPPort_3.Size = new Size(38, 13);
        _lblIPPort_3.TabIndex = 26;
        _lblIPPort_3.Text = "Label1";
        _lblIPPort_3.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // cmdCancel
        // 
        cmdCancel.AutoSize = true;
        cmdCancel.BackColor = SystemColors.Control;
        cmdCancel.Cursor = Cursors.Default;
        cmdCancel.DialogResult = DialogResult.Cancel;
        cmdCancel.FlatStyle = FlatStyle.System;
        cmdCancel.ForeColor = SystemColors.ControlText;
        cmdCancel.Location = new Point(188, 3);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.RightToLeft = RightToLeft.No;
        cmdCancel.Size = new Size(84, 23);
        cmdCancel.TabIndex = 20;
        cmdCancel.Text = "&Cancel";
        cmdCancel.TextImageRelation = TextImageRelation.Overlay;
        cmdCancel.UseVisualStyleBackColor = false;
        cmdCancel.Click += CmdCancel_Click;
        // 
        // cmdOK
        // 
        cmdOK.AutoSize = true;
        cmdOK.BackColor = SystemColors.Control;
        cmdOK.Cursor = Cursors.Default;
        cmdOK.FlatStyle = FlatStyle.System;
        cmdOK.ForeColor = SystemColors.ControlText;
        cmdOK.Location = new Point(98, 3);
        cmdOK.Name = "cmdOK";
        cmdOK.RightToLeft = RightToLeft.No;
        cmdOK.Size = new Size(84, 23);
        cmdOK.TabIndex = 19;
        cmdOK.Text = "&OK";
        cmdOK.TextImageRelation = TextImageRelation.Overlay;
        cmdOK.UseVisualStyleBackColor = false;
        cmdOK.Click += CmdOK_Click;
        // 
        // flowLayoutPanelBottom
        // 
        flowLayoutPanelBottom.AutoSize = true;
        flowLayoutPanelBottom.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        flowLayoutPanelBottom.Controls.Add(cmdCancel);
        flowLayoutPanelBottom.Controls.Add(cmdOK);
        flowLayoutPanelBottom.Dock = DockStyle.Fill;
        flowLayoutPanelBottom.FlowDirection = FlowDirection.RightToLeft;
        flowLayoutPanelBottom.Location = new Point(3, 337);
        flowLayoutPanelBottom.Margin = new Padding(3, 3, 0, 3);
        flowLayoutPanelBottom.Name = "flowLayoutPanelBottom";
        flowLayoutPanelBottom.Size = new Size(275, 23);
        flowLayoutPanelBottom.TabIndex = 21;
        flowLayoutPanelBottom.WrapContents = false;
        // 
        // tableLayoutPanelForm
        // 
        tableLayoutPanelForm.AutoSize = true;
        tableLayoutPanelForm.ColumnCount = 1;
        tableLayoutPanelForm.ColumnStyles.Add(new ColumnStyle());
        tableLayoutPanelForm.Controls.Add(fraIPPorts, 0, 0);
        tableLayoutPanelForm.Controls.Add(flowLayoutPanelBottom, 0, 1);
        tableLayoutPanelForm.Dock = DockStyle.Fill;
        tableLayoutPanelForm.Location = new Point(8, 8);
        tableLayoutPanelForm.Name = "tableLayoutPanelForm";
        tableLayoutPanelForm.RowCount = 2;
        tableLayoutPanelForm.RowStyles.Add(new RowStyle());
        tableLayoutPanelForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tableLayoutPanelForm.Size = new Size(278, 363);
        tableLayoutPanelForm.TabIndex = 22;
        // 
        // frmIPPorts
        // 
        AcceptButton = cmdOK;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoSize = true;
        BackColor = SystemColors.Control;
        CancelButton = cmdCancel;
        ClientSize = new Size(294, 379);
        Controls.Add(tableLayoutPanelForm);
        Cursor = Cursors.Default;
        Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Icon = (Icon)resources.GetObject("$this.Icon");
        Location = new Point(3, 22);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmIPPorts";
        Padding = new Padding(8);
        RightToLeft = RightToLeft.No;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Form1";
        TopMost = true;
        fraIPPorts.ResumeLayout(false);
        fraIPPorts.PerformLayout();
        tableLayoutPanelPorts.ResumeLayout(false);
        tableLayoutPanelPorts.PerformLayout();
        flowLayoutPanelBottom.ResumeLayout(false);
        flowLayoutPanelBottom.PerformLayout();
        tableLayoutPanelForm.ResumeLayout(false);
        tableLayoutPanelForm.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
