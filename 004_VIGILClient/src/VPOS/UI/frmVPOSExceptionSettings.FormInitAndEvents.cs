/*
 * Builds and checks the editing dialog for one POS rule record held in `_exception`. FormInit
 * fills the combo lists with localized entries and defaults, then, when a record is present,
 * copies its fields into the controls and into `VAFilter`; server capability and version checks
 * then decide what is visible. Change handlers route through SetDirty, which turns on `cmdOK` only
 * while `loading` is false. ValidateInput checks the description, its uniqueness, the e-mail
 * recipients and whether any criterion is set, asking the user to confirm in the last two cases.
 * PerformCustomScaling resizes the tab strips and wrapping checkboxes after font or DPI scaling.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Utils;
using VIGILClient.VPOS.UI;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.UI
{
    internal partial class frmVPOSExceptionSettings : Vigil.Gui.Forms.FormVigilBase
	{
        /// <summary>
        /// Fills every list before any record value is applied, because later steps select entries
        /// by index or by item data. A null `_exception` leaves the defaults set here as the form's
        /// starting state.
        /// </summary>
        private void FormInit()
        {
            // Both price boxes start with zero in the server's POS currency format, so they
            // already hold parseable text for ValidateInput's currency parse.
            this.txtValue.Text = this._settings.Server.DecimalToPOSCurrencyString(0);
            this.txtValueMax.Text = this._settings.Server.DecimalToPOSCurrencyString(0);
            // Each entry pairs a localized label with the compare type's integer value, so the
            // saved value is found through `Data` rather than through the list position.
            this.cboValueCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ANY_PRICE"), (int)CGlobals.EnumPriceCompareType.eCompareNone));
            this.cboValueCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_THAN"), (int)CGlobals.EnumPriceCompareType.eStrictlyGreater));
            this.cboValueCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_EQUAL"), (int)CGlobals.EnumPriceCompareType.eGreaterOrEqual));
            this.cboValueCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_EQUAL"), (int)CGlobals.EnumPriceCompareType.eEqualTo));
            this.cboValueCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_EQUAL"), (int)CGlobals.EnumPriceCompareType.eLessOrEqual));
            this.cboValueCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_THAN"), (int)CGlobals.EnumPriceCompareType.eStrictlyLess));
            this.cboValueCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_BETWEEN"), (int)CGlobals.EnumPriceCompareType.eBetween));
            this.cboValueCompare.SelectedIndex = 0;
            // These data values are not in ascending order down the list, so a stored quantity
            // compare type is matched through `Data` further down, never used as an index.
            this.cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_ANY_QUANTITY"), 0));
            this.cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_THAN"), 4));
            this.cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_GREATER_EQUAL"), 1));
            this.cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_EQUAL"), 2));
            this.cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_EQUAL"), 3));
            this.cboQuantityCompare.Items.Add(new ListComboBoxItemData<string, int>(Languages.GetLanString("IDS_LESS_THAN"), 5));
            this.cboQuantityCompare.SelectedIndex = 0;
            // The code list holds plain strings, so its meaning rests only on position; index 0 is
            // the "any type" entry that IsExceptionEmpty treats as unset.
            this.cboCode.Items.Add(Languages.GetLanString("IDS_POS_CODE_ANY_TYPE"));
            this.cboCode.Items.Add(Languages.GetLanString("IDS_POS_CODE_NO_SALE"));
            this.cboCode.Items.Add(Languages.GetLanString("IDS_POS_CODE_VOID"));
            this.cboCode.SelectedIndex = 0;
            // The position of each period entry matters, because the stored period type is turned
            // into an index by adding one.
            this.cboPeriodType.Items.Add(Languages.GetLanString("IDS_MINUTES"));
            this.cboPeriodType.Items.Add(Languages.GetLanString("IDS_HOURS"));
            this.cboPeriodType.Items.Add(Languages.GetLanString("IDS_DAYS"));
            this.cboPeriodType.Items.Add(Languages.GetLanString("IDS_WEEKS"));
            this.cboPeriodType.SelectedIndex = 0;
            // Sunday comes first, so a stored day value is used directly as an index from 0 to 6.
            this.cboSpecificDay.Items.Add(Languages.GetLanString("IDS_SUNDAY"));
            this.cboSpecificDay.Items.Add(Languages.GetLanString("IDS_MONDAY"));
            this.cboSpecificDay.Items.Add(Languages.GetLanString("IDS_TUESDAY"));
            this.cboSpecificDay.Items.Add(Languages.GetLanString("IDS_WEDNESDAY"));
            this.cboSpecificDay.Items.Add(Languages.GetLanString("IDS_THURSDAY"));
            this.cboSpecificDay.Items.Add(Languages.GetLanString("IDS_FRIDAY"));
            this.cboSpecificDay.Items.Add(Languages.GetLanString("IDS_SATURDAY"));
            this.cboSpecificDay.SelectedIndex = 0;
            this.chkDisplayInReportPredefinedExceptionsList.CheckState = CheckState.Checked;
            // The recipient lists and the e-mail option groups all start disabled at this point.
            this.lvwCC.Enabled =
                this.lvwBCC.Enabled =
                this.lvwTo.Enabled =
                this.tabEmails.Enabled =
                this.gbEmailFrequency.Enabled =
                this.gbEmailType.Enabled = false;
            // Passed by ref, so the call can assign the `VAFilter` field itself as well as change
            // its contents.
            CVPOS.InitVAFilter(this._settings, ref this.VAFilter);
            this.cmbAlarmPriority.SelectedIndex = 0;

            // A null record means a new entry, and everything below is skipped.
            if (this._exception != null)
            {
                this.VAFilter.Exception = this._exception;
                this.txtDescription.Text = this._exception.Description;
                this.chkAlertEnabled.Checked = this._exception.AlertEnabled;
                // The server alarm box can only be changed while alerts are enabled for the
                // record.
                this.chkServerAlarm.Enabled = this.chkAlertEnabled.Checked;
                this.chkServerAlarm.Checked = this._exception.TriggerServerAlarm;
                // Priority is matched by its text, so the number's ToString must equal an entry
                // exactly; on no match FindStringExact gives -1 and index 0 stays selected.
                int foundAlarmPriorityIndex = this.cmbAlarmPriority.FindStringExact(this._exception.AlarmPriority.ToString());
                if ((foundAlarmPriorityIndex >= 0) && (foundAlarmPriorityIndex < this.cmbAlarmPriority.Items.Count)) {
                    this.cmbAlarmPriority.SelectedIndex = foundAlarmPriorityIndex;
                }
                this.cboItem.Text = this._exception.Item;
                // The loop does not stop at the first hit, so if two entries carry the same data
                // the later one wins; if none matches, the "any price" default stays.
                for (int i = 0; i < this.cboValueCompare.Items.Count; i++)
                {
                    if (((ListComboBoxItemData<string, int>)this.cboValueCompare.Items[i]).Data == (int)this._exception.CompareType)
                    {
                        this.cboValueCompare.SelectedIndex = i;
                    }
                }
                this.txtValue.Text = this._settings.Server.DecimalToPOSCurrencyString(this._exception.Price);
                this.txtValueMax.Text = this._settings.Server.DecimalToPOSCurrencyString(this._exception.PriceMax);
                this.ValueCode = this._exception.Code;
                this.chkWholeDollarAmounts.Checked = this._exception.WholeDollarAmounts;
                this.chkVoidNoSaleTransactions.Checked = this._exception.VoidNoSaleTransactions;
                this.chkDisplayInReportPredefinedExceptionsList.Checked = this._exception.DisplayInReportPredefinedExceptionsList;
                this.txtCashier.Text = this._exception.Cashier;
                // A register of 0 is shown as an empty box, and IsExceptionEmpty reads empty text
                // back as 0, so both mean "no register filter".
                this.txtRegister.Text = this._exception.Register == 0 ? string.Empty : this._exception.Register.ToString();
                // Looked up by `Data` because the quantity values are out of order; for example a
                // stored type whose value is 1 selects the third entry, index 2.
                for (int i = 0; i < this.cboQuantityCompare.Items.Count; i++)
                {
                    if (((ListComboBoxItemData<string, int>)this.cboQuantityCompare.Items[i]).Data == (int)this._exception.QuantityCompareType)
                    {
                        this.cboQuantityCompare.SelectedIndex = i;
                    }
                }
                // A negative quantity is shown as an empty box.
                this.txtQuantity.Text = this._exception.Quantity < 0 ? string.Empty : this._exception.Quantity.ToString();
                this.txtTerminal.Text = this._exception.Terminal == 0 ? string.Empty : this._exception.Terminal.ToString();
                this.chkScheduledAlert.Checked = this._exception.EmailEnabled;
                this.optHTML.Checked = this._exception.EmailIsHTML;
                this.nudPeriod.Value = this._exception.EmailPeriod;
                // The stored period type is one lower than the list index, so a value v selects
                // entry v + 1; with four entries, only values -1 to 2 give a valid index.
                this.cboPeriodType.SelectedIndex = (int)this._exception.EmailPeriodType + 1;
                this.chkSpecificDay.Checked = this._exception.EmailSpecificDayEnabled;
                this.cboSpecificDay.SelectedIndex = (int)this._exception.EmailSpecificDay;
                this.cboSpecificDay.Enabled = this.chkSpecificDay.Checked;
                this.chkSpecificHour.Checked = this._exception.EmailSpecificHourEnabled;
                this.dtpSpecificHour.Enabled = this.chkSpecificHour.Checked;
                // Builds a time such as "14:00:00" from the stored hour; the date part is today's,
                // and only the time portion matters to the picker.
                this.dtpSpecificHour.Value = DateTime.Parse(this._exception.EmailSpecificHour.ToString() + ":00:00");
                // A threshold of 0 or less means the threshold option is off.
                this.chkExceptionThreshold.Checked = this._exception.EmailExceptionThreshold > 0;
                this.nudExceptionThreshold.Maximum = this._settings.MaxEmailReportRecords;
                // The value shown is clamped into 1 to MaxEmailReportRecords. For example, a
                // stored 0 shows 1, and a stored 900 with a maximum of 500 shows 500. The maximum
                // is set first so the clamped value fits the control.
                this.nudExceptionThreshold.Text = Convert.ToString(Math.Min(Math.Max(this._exception.EmailExceptionThreshold, 1), this._settings.MaxEmailReportRecords));
                this.nudExceptionThreshold.Enabled = this.chkExceptionThreshold.Checked;
                this.nudExceptionThreshold.Enabled = this.nudExceptionThreshold.Enabled;
                this.chkCaseSensitive.Checked = this._exception.ItemCaseSensitive;
                // An hour of -1 on either end means no time window. Both pickers then get a fixed
                // noon placeholder and are disabled.
                if (this._exception.StartHour == -1 || this._exception.EndHour == -1)
                {
                    this.optAllTheTime.Checked = true;
                    this.dtpStartTime.Enabled = false;
                    this.dtpEndTime.Enabled = false;
                    this.dtpStartTime.Value = DateTime.Parse("12:00:00 PM");
                    this.dtpEndTime.Value = DateTime.Parse("12:00:00 PM");
                }
                else
                {
                    this.optTimeFilter.Checked = true;
                    // Hour, minute and second are combined into one time; for example start values
                    // 9, 30 and 15 give 09:30:15.
                    this.dtpStartTime.Value = DateTime.Parse(this._exception.StartHour.ToString() + ":00:00").AddMinutes(this._exception.StartMinute).AddSeconds(this._exception.StartSecond);
                    this.dtpEndTime.Value = DateTime.Parse(this._exception.EndHour.ToString() + ":00:00").AddMinutes(this._exception.EndMinute).AddSeconds(this._exception.EndSecond);
                }

                //Do we have any email address?
                foreach (CVPOSEmailRecipient recp in this._exception.EmailRecipients)
                {
                    if (recp.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eTo)
                    {
                        this.lvwTo.Items.Add(recp.Address, recp.Address, "").Checked = recp.Enabled;
                    }
                    else if (recp.RecipientType == CVPOSEmailRecipient.EMailRecipientType.eCC)
                    {
                        this.lvwCC.Items.Add(recp.Address, recp.Address, "").Checked = recp.Enabled;
                    }
                    else
                    {
                        this.lvwBCC.Items.Add(recp.Address, recp.Address, "").Checked = recp.Enabled;
                    }
                }
                //Filter options
                this.optAnd.Checked = this._exception.FilterConjunctionAND;
                // Both radio buttons are set explicitly, so exactly one is checked whatever the
                // stored flag is.
                this.optOr.Checked = !this._exception.FilterConjunctionAND;
                // These assignments happen before the Changed subscription at the end of FormInit,
                // so they do not reach SetDirty through VAFilter_Changed.
                this.VAFilter.FilterEnabled = this._exception.VAEnabled;
                this.VAFilter.Camera = this._exception.VACamera;
                this.VAFilter.Rulename = this._exception.VARuleName;
                this.VAFilter.CompareType = this._exception.VACompare;
                this.VAFilter.Value = this._exception.VAValue;
                this.cboItem2.Text = this._exception.Item2;
                // The two options are set as opposites, keeping the same-transaction and
                // next-receipt choices mutually exclusive.
                this.optSameTrans.Checked = !this._exception.Item2InNextReceipt;
                this.optNextTrans.Checked = this._exception.Item2InNextReceipt;
            }

            // These rules run for new and existing records alike, after the values above, so they
            // see the loaded check states.
            this.chkAlertEnabled.Visible = this._settings.Server.SupportsVPOSAlertsToggle;
            // Server versions are compared as text with String.CompareTo, so ordering follows
            // character comparison of the dotted strings rather than numeric parts.
            this.chkServerAlarm.Visible = (this._settings.Server.Version.CompareTo("10.60.0001") >= 0 ? true : false);
            // The priority list and its label can only be used while the server alarm box is
            // checked.
            this.cmbAlarmPriority.Enabled = this.lblAlarmPriority.Enabled = this.chkServerAlarm.Checked;
            this.cmbAlarmPriority.Visible = this.lblAlarmPriority.Visible = (this._settings.Server.Version.CompareTo("11.90.0000") >= 0 ? true : false);

            // Subscribed last so the filter values set while loading do not mark the form changed.
            this.VAFilter.Changed += new VAFilter.ChangedHandler(this.VAFilter_Changed);
        }

        /// <summary>
        /// Any change inside the analytics filter counts as an edit of the record.
        /// </summary>
        private void VAFilter_Changed(object Sender, EventArgs e)
        {
            this.SetDirty();
        }

        #region "Main menu functions"

        /// <summary>
        /// Does a linear, case-sensitive comparison of each item's text; a list with no items
        /// reports the address as unique.
        /// </summary>
        private bool IsEmailUnique(ListView lvw, string sEmail)
        {
            for (int i = 0; i < lvw.Items.Count; i++)
            {
                if (lvw.Items[i].Text == sEmail)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region "Form Events"

        /// <summary>
        /// Only the first two tabs move focus to a starting control; other tabs leave focus
        /// unchanged, but every switch records the new index.
        /// </summary>
        private void MainTabs_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
        {
            switch (this.mainTabControl.SelectedIndex)
            {
                case 0:
                    this.txtDescription.Focus();
                    break;
                case 1:
                    this.chkScheduledAlert.Focus();
                    break;
            }
            this.mainTabsPreviousSelectedIndex = this.mainTabControl.SelectedIndex;
        }

        /// <summary>
        /// The key is checked as a one-character string, and character code 8 (backspace) is always
        /// let through.
        /// </summary>
        private void NudExceptionThreshold_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
        {
            //We only allow numbers here.
            if (!NoneExceptionConvert.IsNumeric(eventArgs.KeyChar.ToString()) && eventArgs.KeyChar != 8)
            {
                // A non-numeric key other than backspace is dropped.
                eventArgs.Handled = true;
            }
        }

        /// <summary>
        /// Checking one radio button unchecks the other, and both handlers fire. Only the one that
        /// became checked updates the time controls, so that happens once per switch, while both
        /// mark the form changed.
        /// </summary>
        private void OptAllTheTime_CheckedChanged(object eventSender, EventArgs eventArgs)
        {
            if (((RadioButton)eventSender).Checked)
            {
                this.EnableTimeFilterUI(!this.optAllTheTime.Checked);
            }
            this.SetDirty();
        }

        private void OptTimeFilter_CheckedChanged(object eventSender, EventArgs eventArgs)
        {
            if (((RadioButton)eventSender).Checked)
            {
                this.EnableTimeFilterUI(this.optTimeFilter.Checked);
            }
            this.SetDirty();
        }

        /// <summary>
        /// Rewrites the text as a round trip through decimal and back, so on leaving the box the
        /// value always shows in the server's currency format.
        /// </summary>
        private void TxtValue_Leave(object eventSender, EventArgs eventArgs)
        {
            this.txtValue.Text = this._settings.Server.DecimalToPOSCurrencyString(this._settings.Server.POSCurrencyStringToDecimal(this.txtValue.Text));
        }

        private void TxtValueMax_Leave(object sender, EventArgs e)
        {
            this.txtValueMax.Text = this._settings.Server.DecimalToPOSCurrencyString(this._settings.Server.POSCurrencyStringToDecimal(this.txtValueMax.Text));
        }

        #endregion

        #region "Controls event"
        /// <summary>
        /// Add needs only scheduled alerts to be on; edit needs exactly one selected item and
        /// delete needs at least one. For example, two selected addresses enable delete but not
        /// edit.
        /// </summary>
        private void UpdateToolbarButtons()
        {
            this.addTo.Enabled = this.chkScheduledAlert.Checked;
            this.editTo.Enabled = this.chkScheduledAlert.Checked && this.lvwTo.Items.Count > 0 && this.lvwTo.SelectedItems.Count == 1;
            this.deleteTo.Enabled = this.chkScheduledAlert.Checked && this.lvwTo.Items.Count > 0 && this.lvwTo.SelectedItems.Count > 0;
            this.addCC.Enabled = this.chkScheduledAlert.Checked;
            this.editCC.Enabled = this.chkScheduledAlert.Checked && this.lvwCC.Items.Count > 0 && this.lvwCC.SelectedItems.Count == 1;
            this.deleteCC.Enabled = this.chkScheduledAlert.Checked && this.lvwCC.Items.Count > 0 && this.lvwCC.SelectedItems.Count > 0;
            this.addBCC.Enabled = this.chkScheduledAlert.Checked;
            this.editBCC.Enabled = this.chkScheduledAlert.Checked && this.lvwBCC.Items.Count > 0 && this.lvwBCC.SelectedItems.Count == 1;
            this.deleteBCC.Enabled = this.chkScheduledAlert.Checked && this.lvwBCC.Items.Count > 0 && this.lvwBCC.SelectedItems.Count > 0;
        }
        #endregion

        #region "Misc functions"

        /// <summary>
        /// Runs the checks in order: swap the price range, check the description and its
        /// uniqueness, check the recipients, then check for empty criteria. Any failing step leaves
        /// the result false, and the last two can be accepted by a Yes answer.
        /// </summary>
        private bool ValidateInput()
        {
            bool returnValue = false;

            // The swap only applies to the "between" compare type; 0 is the fallback passed to
            // GetCurrentSelectedData.
            if (ListComboBoxItemData<string, int>.GetCurrentSelectedData(this.cboValueCompare, 0) == (int)CGlobals.EnumPriceCompareType.eBetween)
            {
                // Both boxes are parsed with the current culture's currency style. For example, 20
                // and 5 are swapped so the range reads 5 to 20.
                if (double.Parse(this.txtValue.Text, NumberStyles.Currency) > double.Parse(this.txtValueMax.Text, NumberStyles.Currency))
                {
                    //The initial value is greater than the final value, switch both
                    string tmpStr = this.txtValue.Text;
                    this.txtValue.Text = this.txtValueMax.Text;
                    this.txtValueMax.Text = tmpStr;
                }
            }

            // A description of only spaces counts as empty after Trim.
            if (this.txtDescription.Text.Trim().Length == 0)
            {
                //Description is empty...
                VigilMessageBox.Show(Languages.GetLanString("IDS_IGNORETEXTEMPTY"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                //Focus first page
                this.mainTabControl.SelectedIndex = 0;
                this.txtDescription.Focus();
            }
            else if (this.Exceptions != null && this.Exceptions.ContainsKey("_" + this.txtDescription.Text.Trim().ToLower()))
            {
                if (this._exception != null) //We are editing
                {
                    // When editing, a match against the record's own key is allowed, so saving
                    // without a rename, or changing only the case, passes.
                    if (this._exception.Key.ToLower() != "_" + this.txtDescription.Text.Trim().ToLower())
                    {
                        VigilMessageBox.Show(Languages.GetLanString("IDS_ERRSERVEREXISTS"), Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtDescription.Focus();
                    }
                    else
                    {
                        returnValue = true;
                    }
                }
                else
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_ERRSERVEREXISTS"), Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtDescription.Focus();
                }
            }
            else
            {
                returnValue = true;
            }

            // At least one checked address in any of the three lists is required. The inner break
            // leaves the item loop and the outer one leaves the list loop on the first hit;
            // without one, the user may still choose to continue.
            if (returnValue && this.chkScheduledAlert.Checked)
            {
                bool isValid = false;
                foreach (ListView list in new ListView[] { this.lvwTo, this.lvwCC, this.lvwBCC })
                {
                    foreach (ListViewItem item in list.Items)
                    {
                        if (item.Checked)
                        {
                            isValid = true;
                            break;
                        }
                    }
                    if (isValid)
                    {
                        break;
                    }
                }
                if (!isValid)
                {
                    returnValue = VigilMessageBox.Show(Languages.GetLanString("IDS_NO_ENABLED_EMAIL_CONTINUE"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
            }

            // The empty check runs only after every earlier step has passed, and its Yes or No
            // answer becomes the result.
            if (returnValue && this.IsExceptionEmpty())
            {
                returnValue = VigilMessageBox.Show(Languages.GetLanString("IDS_VPOS_EMPTY_EXCEPTION_WARNING"), Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }

            return returnValue;
        }

        /// <summary>
        /// True only when every criterion sits at its default. Register or terminal text that does
        /// not parse counts as 0. The price boxes, quantity text and the analytics filter are not
        /// looked at here, because the compare lists at index 0 already mean "any".
        /// </summary>
        private bool IsExceptionEmpty()
        {
            return string.IsNullOrEmpty(this.cboItem.Text)
                && this.cboValueCompare.SelectedIndex == 0
                && !this.chkWholeDollarAmounts.Checked
                && this.cboQuantityCompare.SelectedIndex == 0
                && this.cboCode.SelectedIndex == 0
                && NoneExceptionConvert.ToInt32WithDefault(this.txtRegister.Text, 0) == 0
                && NoneExceptionConvert.ToInt32WithDefault(this.txtTerminal.Text, 0) == 0
                && string.IsNullOrEmpty(this.txtCashier.Text)
                && !this.chkVoidNoSaleTransactions.Checked
                && this.optAllTheTime.Checked
                && string.IsNullOrEmpty(this.cboItem2.Text);
        }

        #endregion

        #region "Tab backgrounds"

        /// <summary>
        /// Owner-drawn tab header: the area is filled with the control colour, shrunk by 2 pixels
        /// on each side and moved 3 pixels right before drawing the text. For example, bounds at
        /// (0,0) of 100×24 become (5,2) of 96×20.
        /// </summary>
        private void MainTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            Rectangle tmpRectangle = e.Bounds;
            tmpRectangle.Inflate(-2, -2);
            tmpRectangle.Location = new Point(tmpRectangle.Location.X + 3, tmpRectangle.Location.Y);
            e.Graphics.DrawString(this.mainTabControl.TabPages[e.Index].Text, this.Font, SystemBrushes.WindowText, tmpRectangle);

        }

        /// <summary>
        /// Same drawing as the main tab headers, applied to the filter tabs.
        /// </summary>
        private void FilterTabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);
            Rectangle tmpRectangle = e.Bounds;
            tmpRectangle.Inflate(-2, -2);
            tmpRectangle.Location = new Point(tmpRectangle.Location.X + 3, tmpRectangle.Location.Y);
            e.Graphics.DrawString(this.filterTabControl.TabPages[e.Index].Text, this.Font, SystemBrushes.WindowText, tmpRectangle);
        }

        #endregion

        /// <summary>
        /// Only digits, minus sign, dot, comma and backspace (code 8) are let through; the format
        /// is checked on Leave.
        /// </summary>
        private void TxtValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ("0123456789-.,".IndexOf(e.KeyChar) == -1 && e.KeyChar != 8)
            {
                //Ignore the key pressed....
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same character filter as the minimum price box.
        /// </summary>
        private void TxtValueMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ("0123456789-.,".IndexOf(e.KeyChar) == -1 && e.KeyChar != 8)
            {
                //Ignore the key pressed....
                e.Handled = true;
            }
        }

        private void DtpStartTime_ValueChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }

        private void DtpEndTime_ValueChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }

        /// <summary>
        /// Same filter, with backspace written as "\b" inside the allowed set.
        /// </summary>
        private void TxtQuantity_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ("0123456789-.,\b".IndexOf(e.KeyChar) == -1)
            {
                //Ignore the key pressed....
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the three recipient lists, so a selection change in any of them refreshes all
        /// toolbar buttons.
        /// </summary>
        private void Lvw_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateToolbarButtons();
        }

        private void AddTo_Click(object sender, EventArgs e)
        {
            this.AddEmail(this.lvwTo);
        }

        private void EditTo_Click(object sender, EventArgs e)
        {
            this.EditEmail(this.lvwTo);
        }

        private void DeleteTo_Click(object sender, EventArgs e)
        {
            this.DeleteEmail(this.lvwTo);
        }

        private void AddCC_Click(object sender, EventArgs e)
        {
            this.AddEmail(this.lvwCC);
        }

        private void EditCC_Click(object sender, EventArgs e)
        {
            this.EditEmail(this.lvwCC);
        }

        private void DeleteCC_Click(object sender, EventArgs e)
        {
            this.DeleteEmail(this.lvwCC);
        }

        private void AddBCC_Click(object sender, EventArgs e)
        {
            this.AddEmail(this.lvwBCC);
        }

        private void EditBCC_Click(object sender, EventArgs e)
        {
            this.EditEmail(this.lvwBCC);
        }

        private void DeleteBCC_Click(object sender, EventArgs e)
        {
            this.DeleteEmail(this.lvwBCC);
        }

		/// <summary>
		/// Scales the tab header size by the font factor and gives both tab controls the same size;
		/// for example, a height of 20 with a factor of 1.25 becomes 25, and the int casts
		/// truncate.
		/// </summary>
		protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
		{
			base.PerformCustomScaling(fontFactor, dpiFactor);

			Size tmp = this.mainTabControl.ItemSize;
			tmp.Height = (int)(tmp.Height * fontFactor.Height);
			tmp.Width = (int)(tmp.Width * fontFactor.Width);
			this.mainTabControl.ItemSize = tmp;
			this.filterTabControl.ItemSize = tmp;
			this.mainTabControl.Width = (int)(this.mainTabControl.Width * fontFactor.Width);
            // The width of the auto-sized checkbox with empty text gives the space taken by the
            // box glyph and padding. The text is then restored with autosize off so the width
            // stays fixed.
            string tmpText = this.chkVoidNoSaleTransactions.Text;
            this.chkVoidNoSaleTransactions.AutoSize = true;
            this.chkVoidNoSaleTransactions.Text = "";
            int textMargin = this.chkVoidNoSaleTransactions.Width;
            this.chkVoidNoSaleTransactions.AutoSize = false;
            this.chkVoidNoSaleTransactions.Text = tmpText;
            using (Graphics g = this.CreateGraphics())
            {
                // Each height comes from measuring the wrapped text within the width left after
                // the glyph. The same margin is used for both checkboxes.
                this.chkVoidNoSaleTransactions.Height = (int)g.MeasureString(this.chkVoidNoSaleTransactions.Text, this.chkVoidNoSaleTransactions.Font, this.chkVoidNoSaleTransactions.Width - textMargin).Height;
                this.chkDisplayInReportPredefinedExceptionsList.Height = (int)g.MeasureString(this.chkDisplayInReportPredefinedExceptionsList.Text, this.chkDisplayInReportPredefinedExceptionsList.Font, this.chkDisplayInReportPredefinedExceptionsList.Width - textMargin).Height;
            }
            this.dtpStartTime.Width = this.dtpEndTime.Width = (int)(this.dtpEndTime.Width * fontFactor.Width);
			// The secondary item group only counts toward the height when the server supports it;
			// otherwise the primary group's bottom sets it. Three top margins are added as spacing
			// in both cases.
			if (this._settings.Server.VPOSSecondaryItemSupported)
			{
				this.filterTabControl.Height = tmp.Height + this.gbSecondaryItem.Bottom + this.gbPrimaryItem.Margin.Top * 3;
			}
			else
			{
				this.filterTabControl.Height = tmp.Height + this.gbPrimaryItem.Bottom + this.gbPrimaryItem.Margin.Top * 3;
			}
			// The main tab height follows the criteria frame's bottom plus the header height and
			// two margins, so it must run after the frame has been scaled.
			this.mainTabControl.Height = tmp.Height + this.fraExceptionCriteria.Bottom + this.fraExceptionCriteria.Margin.Top * 2;
		}

        /// <summary>
        /// Selects the whole text on entry, so typing replaces the previous item.
        /// </summary>
        private void CboItem2_Enter(object sender, EventArgs e)
        {
            this.cboItem2.SelectAll();
        }

        private void TxtDescription_TextChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }

        /// <summary>
        /// Only enables OK; nothing here disables it again, so once enabled it stays on.
        /// </summary>
        private void SetDirty()
        {
            if (!this.loading)
            {
                this.cmdOK.Enabled = true;
            }
        }

        private void CboItem_TextChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }

        private void ChkCaseSensitive_CheckedChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }

        private void TxtRegister_TextChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }

        private void TxtCashier_TextChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }

        private void TxtTerminal_TextChanged(object sender, EventArgs e)
        {
            this.SetDirty();
        }
    }
}
