using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Adds or edits one alarm flag of the V-POS settings: its name, which no other flag may
    /// carry, its colour and whether an e-mail goes to its recipients when an event gets it.
    /// </summary>
    internal partial class frmVPOSEditAlarmFlag : FormVigilBase
    {
        private readonly List<VPOSAlarmFlag> m_colFlags;
        private readonly VPOSAlarmFlag m_oOriginal;

        /// <summary>The flag as edited; a new flag keeps FlagIndex -1 until the server numbers it.</summary>
        public VPOSAlarmFlag AlarmFlag { get; private set; }

        /// <param name="oSettings">the settings of the server the flags belong to</param>
        /// <param name="colFlags">the flags already set, for the name check</param>
        /// <param name="oFlag">the flag to edit; null adds one</param>
        public frmVPOSEditAlarmFlag(CVPOSSettings oSettings, List<VPOSAlarmFlag> colFlags, VPOSAlarmFlag oFlag = null)
        {
            m_colFlags = colFlags;
            m_oOriginal = oFlag;
            // The dialog works on a copy, so Cancel leaves the caller's flag as it was.
            AlarmFlag = oFlag == null ? new VPOSAlarmFlag() : oFlag.Clone();

            InitializeComponent();
            InitializeVigilForm(false);

            txtName.Text = AlarmFlag.FlagName;
            txtColor.BackColor = ColorTranslator.FromOle(AlarmFlag.FlagColor);
            chkEmail.Checked = AlarmFlag.EmailEnabled;
            txtRecipients.Text = AlarmFlag.EmailRecipients;
            txtRecipients.Enabled = chkEmail.Checked;
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString(m_oOriginal == null ? "IDS_ALARM_FLAG" : "IDS_EDIT_ALARM_FLAG");
            lblName.Text = Languages.GetLanString("IDS_NAME") + ":";
            lblColor.Text = Languages.GetLanString("IDS_COLOR") + ":";
            chkEmail.Text = Languages.GetLanString("IDS_EMAIL");
            lblRecipients.Text = Languages.GetLanString("IDS_RECIPIENT") + ":";
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        private void CmdColor_Click(object sender, EventArgs e)
        {
            using (var dlg = new ColorDialog { FullOpen = true, Color = txtColor.BackColor })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtColor.BackColor = dlg.Color;
                }
            }
        }

        private void ChkEmail_CheckedChanged(object sender, EventArgs e)
        {
            txtRecipients.Enabled = chkEmail.Checked;
        }

        private void CmdOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_ERRNONAME"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.None;
                return;
            }
            foreach (VPOSAlarmFlag flag in m_colFlags)
            {
                if (flag != m_oOriginal && string.Equals(flag.FlagName, name, StringComparison.OrdinalIgnoreCase))
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_ENTRYNOTUNIQUE"), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.None;
                    return;
                }
            }

            AlarmFlag.FlagName = name;
            AlarmFlag.FlagColor = ColorTranslator.ToOle(txtColor.BackColor);
            AlarmFlag.EmailEnabled = chkEmail.Checked;
            AlarmFlag.EmailRecipients = txtRecipients.Text.Trim();
            DialogResult = DialogResult.OK;
        }
    }
}
