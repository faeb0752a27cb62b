/*
 * Event handlers for a settings form, most of which only call SetDirty when a control changes. A
 * few also enable or disable dependent alert controls, or show an informational note when the
 * void/no-sale option is checked. The combo's Validated handler copies its text into ValueCode,
 * and Dispose detaches the form from VAFilter.Changed and releases autoCompleter.
 */
using System;
using System.Windows.Forms;

using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI {
    internal partial class frmVPOSExceptionSettings : FormVigilBase {
        private void ChkVoidNoSaleTransactions_CheckedChanged(object sender, EventArgs e) {
            // check message
            if (!loading && chkVoidNoSaleTransactions.Checked) {
                VigilMessageBox.Show(
                    Languages.GetLanString("IDS_VOID_FOLLOWED_BY_NOSALE_NOTE", false),
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            SetDirty();
        }

        private void OptOr_CheckedChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void TxtValue_TextChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void TxtValueMax_TextChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void ChkWholeDollarAmounts_CheckedChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void TxtQuantity_TextChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void CboCode_TextChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void OptAnd_CheckedChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void CboItem2_TextChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void OptPlainText_CheckedChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void OptHTML_CheckedChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void NudPeriod_ValueChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void CboPeriodType_SelectedIndexChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void CboSpecificDay_SelectedIndexChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void DtpSpecificHour_ValueChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void NudExceptionThreshold_ValueChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void OptSameTrans_CheckedChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void OptNextTrans_CheckedChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void ChkAlertEnabled_CheckedChanged(object sender, EventArgs e) {                        
            // alert enabled
            chkServerAlarm.Enabled = chkAlertEnabled.Checked;

            SetDirty();
        }

        private void ChkServerAlarm_CheckedChanged(object sender, EventArgs e) {
            // The chained assignment sets both the label and the priority combo's Enabled from the
            // one checked value.
            lblAlarmPriority.Enabled = cmbAlarmPriority.Enabled = chkServerAlarm.Checked;

            SetDirty();
        }
                
        private void CboCode_Validated(object sender, EventArgs e) {
            // Validated fires after the combo loses focus and passes validation, so ValueCode is
            // updated only then; the TextChanged handler above just calls SetDirty on each edit.
            ValueCode = cboCode.Text;
        }

        protected override void Dispose(bool disposing) {
            // This runs on both the disposing and the finalizer paths, before base.Dispose, so the
            // handler is detached either way.
            VAFilter.Changed -= VAFilter_Changed;

            if (disposing) {
                // autoCompleter is released only on the explicit dispose path, following the
                // standard Dispose(bool) pattern.
                autoCompleter.Dispose();
            }

            base.Dispose(disposing);
        }

        private void CmbAlarmPriority_SelectedIndexChanged(object sender, EventArgs e) {
            SetDirty();
        }

        private void lvwTo_ItemChecked(object sender, ItemCheckedEventArgs e) {
            // A check change calls SetDirty only when mainTabsPreviousSelectedIndex is 1; with any
            // other value, such as 0, it is ignored.
            if (mainTabsPreviousSelectedIndex == 1) {
                SetDirty();
            }
        }

        private void lvwCC_ItemChecked(object sender, ItemCheckedEventArgs e) {
            if (mainTabsPreviousSelectedIndex == 1) {
                SetDirty();
            }
        }

        private void lvwBCC_ItemChecked(object sender, ItemCheckedEventArgs e) {
            if (mainTabsPreviousSelectedIndex == 1) {
                SetDirty();
            }
        }

        /// <summary>
        /// A NumericUpDown usually raises ValueChanged for typed text only once the entry is
        /// committed, so this handler calls SetDirty on every key press, including keys that change
        /// nothing.
        /// </summary>
        private void nudPeriod_KeyPress(object sender, KeyPressEventArgs e) {
            SetDirty();
        }
    }
}
