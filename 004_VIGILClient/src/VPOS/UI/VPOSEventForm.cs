/*
 * Shows one POS line in read-only boxes filled through write-only setters, and returns what the
 * user picks through three getters: the alarm flag index, the trimmed notes and the acknowledged
 * state. The flag list is built once in the constructor from the settings passed in. Labels are
 * replaced with localized text in LoadResourceStrings.
 */
using System;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI
{
    /// <summary>
    /// Creates a V-POS event from a POS line of a playback's search results: shows the line and
    /// asks for the alarm flag (one of the settings' flags, or none), the notes and whether the
    /// event is acknowledged at once.
    /// </summary>
    internal partial class VPOSEventForm : FormVigilBase
    {
        public VPOSEventForm(CVPOSSettings oSettings)
        {
            InitializeComponent();
            InitializeVigilForm(false);

            // The blank first entry carries -1, the same fallback AlarmFlag returns when nothing
            // is selected, so "no flag" reads as -1 either way.
            cboAlarmFlag.Items.Add(new ListComboBoxItemData<string, int>(string.Empty, -1));
            // A null settings object or a null flag list leaves only the blank entry.
            if (oSettings?.AlarmFlags != null)
            {
                foreach (VPOSAlarmFlag flag in oSettings.AlarmFlags)
                {
                    cboAlarmFlag.Items.Add(new ListComboBoxItemData<string, int>(flag.FlagName, flag.FlagIndex));
                }
            }
            // Preselecting the blank entry makes "no flag" the default choice.
            cboAlarmFlag.SelectedIndex = 0;
        }

        /// <summary>
        /// These setters only copy the string into their text box; nothing reads them back.
        /// </summary>
        public string Timestamp { set { txtTimestamp.Text = value; } }
        public string Receipt { set { txtReceipt.Text = value; } }
        public string Item { set { txtItem.Text = value; } }
        public string Quantity { set { txtQuantity.Text = value; } }
        public string Value { set { txtValue.Text = value; } }
        public string Code { set { txtCode.Text = value; } }
        public string Cashier { set { txtCashier.Text = value; } }
        public string Register { set { txtRegister.Text = value; } }

        /// <summary>The index of the chosen alarm flag; -1 for none.</summary>
        public int AlarmFlag => ListComboBoxItemData<string, int>.GetCurrentSelectedData(cboAlarmFlag, -1);

        /// <summary>
        /// Trimming turns notes made only of blanks into an empty string.
        /// </summary>
        public string Notes => txtNotes.Text.Trim();

        public bool Acknowledged => chkAcknowledged.Checked;

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();
            Text = Languages.GetLanString("IDS_CREATE_VPOS_EVENT");
            // Each label takes the localized string plus a colon, matching the designer's
            // placeholder text.
            lblTimestamp.Text = Languages.GetLanString("IDS_TIMESTAMP") + ":";
            lblReceipt.Text = Languages.GetLanString("IDS_POSRECEIPTNUM") + ":";
            lblItem.Text = Languages.GetLanString("IDS_POSITEM") + ":";
            lblQuantity.Text = Languages.GetLanString("IDS_QUANTITY") + ":";
            lblValue.Text = Languages.GetLanString("IDS_VALUE") + ":";
            lblCode.Text = Languages.GetLanString("IDS_DEFAULTACTION") + ":";
            lblCashier.Text = Languages.GetLanString("IDS_CASHIER") + ":";
            lblRegister.Text = Languages.GetLanString("IDS_DEFAULTREGISTER") + ":";
            lblAlarmFlag.Text = Languages.GetLanString("IDS_ALARM_FLAG") + ":";
            lblNotes.Text = Languages.GetLanString("IDS_NOTES") + ":";
            chkAcknowledged.Text = Languages.GetLanString("IDS_ACKNOWLEDGED");
            cmdOK.Text = Languages.GetLanString("IDS_OK");
            cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }
    }
}
