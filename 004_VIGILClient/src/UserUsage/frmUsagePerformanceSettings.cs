/*
 * Edits one server's user-audit settings in a modal dialog. PrepareToShow loads the server's
 * values, builds the shared criteria dictionary and shows the dialog. After the dialog closes it
 * saves through CUserAudit.SaveUserAuditSettings, but only if Close was clicked. While the dialog
 * is open, the option buttons and combo pick a user, a group or all users, and UpdateCriteriaList
 * rebuilds the list rows from m_dcUserAuditCriteria. The check and edit handlers change those
 * records in place. Two nested splitters map pixel widths to the yellow and green percentages.
 * m_bLoading stops that mapping and the check handler from reacting to changes made by code.
 */
using System;
using System.Collections.Generic;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Utils;
using Vigil.Theme;
using Vigil.Gui.Ctrl;
using System.Windows.Forms;
using Vigil.Gui.Controls;
using System.Drawing;
using System.Drawing.Imaging;
using ATLPARSERLib;

namespace VIGILClient.UserUsage;

internal partial class frmUsagePerformanceSettings : FormVigilBase
{
    /// <summary>
    /// Compared as text with the server's Version, so a server reporting "8.80.0000" sorts after
    /// it. That comparison decides whether the two VPOS rows appear in both the help page and the
    /// criteria list.
    /// </summary>
    private const string VPOS_EVENT_FLAG_SUPPORTED_VERSION = "8.70.0000";
    /// <summary>
    /// Column keys for lvwCriteria. Their order fixes the subitem indices used elsewhere: 2 is the
    /// minimum value and 4 is the time span.
    /// </summary>
    private const string UA_REPORT_ENABLED = "Enabled";
    private const string UA_REPORT_REPORT_TYPE = "Report Type";
    private const string UA_REPORT_MIN_VALUE = "Minimum Value";
    private const string UA_REPORT_UNITS = "Units";
    private const string UA_REPORT_TIME_SPAN = "Time Span";

    /// <summary>
    /// Set to true before the dialog is shown, and cleared only by CmdOK_Click. Cancel, Escape or
    /// the title-bar close leave it true, so nothing is saved.
    /// </summary>
    private bool m_bIsCancel;
    /// <summary>
    /// Keyed as "Idx_Name_G|U_ReportType", the same string used as each list row's Name. That
    /// shared key is how the row handlers find the record behind a row.
    /// </summary>
    private Dictionary<string, CUserAuditCriteria> m_dcUserAuditCriteria;
    /// <summary>
    /// Percentages from 0 to 100. UpdateThresholdValues keeps green at or above yellow.
    /// </summary>
    private int m_nPercentYellow;
    private int m_nPercentGreen;
    private bool m_bRedGreenOnly;
    /// <summary>
    /// The pixel width that stands for 100%: spRed's width minus four splitter widths.
    /// </summary>
    private int m_nTotalThresholdWidth;

    private CServer m_oServer;

    /// <summary>
    /// True while PrepareToShow sets controls or EditCriteria checks a row by code. It suppresses
    /// threshold recomputation and the ItemChecked logic.
    /// </summary>
    private bool m_bLoading;

    public frmUsagePerformanceSettings()
    {
        this.InitializeComponent();

        this.InitializeVigilForm(true, 150);
    }

    /// <summary>
    /// Returns true only if the user closed with the Close button, in which case the settings were
    /// also saved.
    /// </summary>
    public bool PrepareToShow(CServer oServer)
    {
        this.m_bLoading = true;

        this.Text = Languages.GetLanString("IDS_USER_AUDIT_SETTINGS") + " [" + oServer.Description + "]";
        this.m_oServer = oServer;
        this.chkEnabled.Checked = oServer.UserAuditRequired;

        CUserAudit.SyncUserAuditUsers(this.m_oServer);
        this.m_dcUserAuditCriteria = CUserAudit.BuildCriteriaRecordDictonaryEx(this.m_oServer);

        this.optUser.Checked = true;
        this.m_bIsCancel = true;
        // IsGroup is false at this point because optUser was just checked.
        this.SetUpUserCombo(this.IsGroup);

        // Splitter widths are set before the total is taken because the total subtracts them. For
        // example, a 393 px spRed gives 393 − 12 = 381.
        this.spRed.SplitterWidth = 3;
        this.spYellowGreen.SplitterWidth = 3;
        this.spRed.Panel1.BackColor = Color.Red;
        this.spYellowGreen.Panel1.BackColor = Color.Yellow;
        this.spYellowGreen.Panel2.BackColor = Color.Lime;
        this.m_nTotalThresholdWidth = this.spRed.Width - 4 * this.spRed.SplitterWidth;

        // The stored percentages must be in place before InitializeSplitters, which converts them
        // to pixels. m_bLoading stops them being recomputed back from the rounded pixel positions.
        this.m_nPercentYellow = oServer.UsagePerformanceYellowThreshold;
        this.m_nPercentGreen = oServer.UsagePerformanceGreenThreshold;
        this.m_bRedGreenOnly = oServer.UsagePerformanceRedGreenOnly;
        this.chkShowMonthlyPerformance.Checked = oServer.ShowMonthlyPerformance;
        this.InitializeSplitters();

        // The timeout is kept in milliseconds and shown in whole seconds, so 90500 becomes "90".
        // Saving multiplies by 1000, which drops the sub-second part.
        this.txtDwell.Text = (oServer.UserAuditIdleTimeout / 1000).ToString();
        this.chkRedGreenOnlyToggle.Checked = this.m_bRedGreenOnly;
        // Called explicitly because setting Checked to its current value raises no CheckedChanged
        // event.
        this.SetRedGreenOnly(this.m_bRedGreenOnly);

        // Review stations can see the criteria but cannot edit them or the idle time.
        if (this.m_oServer.IsReviewStation)
        {
            this.tbEdit.Enabled = false;
            this.fraIdleTime.Enabled = false;
            this.lblWaite.Enabled = false;
            this.txtDwell.Enabled = false;
            this.lblSeconds.Enabled = false;
            this.lvwCriteria.Enabled = false;
        }

        // Cleared before ShowDialog so splitter drags and row checks by the user are processed.
        this.m_bLoading = false;

        LocalServices.BusyAnimation.Hide();

        _ = this.ShowDialog();

        if (!this.m_bIsCancel)
        {
            // A dwell text that does not parse is saved as 0 ms.
            CUserAudit.SaveUserAuditSettings(oServer, this.chkEnabled.Checked, this.m_dcUserAuditCriteria, (NoneExceptionConvert.ToInt32WithDefault(this.txtDwell.Text, 0) * 1000), this.m_nPercentYellow, this.m_nPercentGreen, this.m_bRedGreenOnly, this.chkShowMonthlyPerformance.Checked);
        }
        return !this.m_bIsCancel;
    }

    private void CmdCancel_Click(object eventSender, EventArgs eventArgs)
    {
        this.Close();
    }

    private void CmdOK_Click(object eventSender, EventArgs eventArgs)
    {
        // The only place that marks the dialog as accepted.
        this.m_bIsCancel = false;
        this.Close();
    }

    /// <summary>
    /// Replaces the designer's placeholder captions with localized strings. A colon is appended to
    /// the wait label.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        this.Text = Languages.GetLanString("IDS_USER_AUDIT_SETTINGS");
        this.chkEnabled.Text = Languages.GetLanString("IDS_USER_AUDIT_ENABLED");
        this.cmdOK.Text = Languages.GetLanString("IDS_OK");
        this.cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        this.toolStripbtnEdit.Text = Languages.GetLanString("IDS_EDIT");
        this.optAll.Text = Languages.GetLanString("IDS_ALL_USERS");
        this.optUser.Text = Languages.GetLanString("IDS_INDIVIDUAL_USER");
        this.optGroup.Text = Languages.GetLanString("IDS_USER_GROUP");
        this.lblWaite.Text = Languages.GetLanString("IDS_WAIT") + ":";
        this.lblSeconds.Text = Languages.GetLanString("IDS_SECONDS");
        this.fraIdleTime.Text = Languages.GetLanString("IDS_IDLE_TIME");
        this.fraThresholds.Text = Languages.GetLanString("IDS_PERFORMANCE_THRESHOLDS");
        this.chkRedGreenOnlyToggle.Text = Languages.GetLanString("IDS_RED_GREEN_ONLY");
        this.chkShowMonthlyPerformance.Text = Languages.GetLanString("IDS_SHOW_MONTHLY_PERFORMANCE_METER");
        this.fraPerformanceCriteria.Text = Languages.GetLanString("IDS_PERFORMANCE_CRITERIA");
        this.fraUsers.Text = Languages.GetLanString("IDS_USERS");
    }

    /// <summary>
    /// "All users" uses an empty name with the group flag set. Its rows are therefore stored under
    /// their own "_G" records, and the combo is disabled but keeps its previous list.
    /// </summary>
    private void OptAll_CheckedChanged(object eventSender, EventArgs eventArgs)
    {
        if (this.optAll.Checked)
        {
            this.UpdateCriteriaList();
            this.cboUserOrGroup.Enabled = false;
        }
    }

    /// <summary>
    /// Runs after the about:blank navigation started in the Load handler. It writes the generated
    /// help HTML into the blank document.
    /// </summary>
    private void WbHelp_Navigated(object eventSender, WebBrowserNavigatedEventArgs eventArgs)
    {
        this.wbHelp.Document.Write(this.GetHelpString());
    }

    /// <summary>
    /// Builds the help page. The style block follows the dark or light theme, and the body gets a
    /// right-to-left direction when the language needs it. The VPOS and shift-analysis entries use
    /// the same server checks as UpdateCriteriaList, so the help matches the rows shown.
    /// </summary>
    private string GetHelpString()
    {
        var strStyle = VigilThemeManager.CurrentTheme == VigilTheme.Dark
            ? "<style type=\"text/css\">body {background-color: #14151B; font-family: verdana, arial, sans-serif; font-size: 10pt; color: #E6E6E6;} .report_title {font-size: 12pt; font-weight:bold; color:#1E90FF;}</style>"
            : "<style type=\"text/css\">body {font-family: verdana, arial, sans-serif; font-size: 10pt;} .report_title {font-size: 12pt; font-weight:bold; color:#000080;}</style>";

        var strHelpDesc = "<html><head><meta charset='utf-8'>" + strStyle + "</head><body scroll='auto'" + (Languages.IsRightToLeft() ? " dir='rtl'" : "") + ">";
        strHelpDesc += "<p class=\"report_title\">" + Languages.GetLanString("IDS_USER_AUDIT_REPORT_TYPE_DESCRIPTIONS") + ":</p>";
        strHelpDesc += "<b>" + Languages.GetLanString("IDS_FOOTAGE_VIEWED") + ":</b> " + Languages.GetLanString("IDS_FOOTAGE_VIEWED_HELP_STRING_ALT") + "<br><br>";
        strHelpDesc += "<b>" + Languages.GetLanString("IDS_FRAMES_VIEWED") + ":</b> " + Languages.GetLanString("IDS_FRAMES_VIEWED_HELP_STRING_ALT") + "<br><br>";
        strHelpDesc += "<b>" + Languages.GetLanString("IDS_POS_QUERY") + ":</b> " + Languages.GetLanString("IDS_POS_QUERY_HELP_STRING_ALT") + "<br><br>";
        strHelpDesc += "<b>" + Languages.GetLanString("IDS_SEARCHES_DONE") + ":</b> " + Languages.GetLanString("IDS_SEARCHES_DONE_HELP_STRING_ALT") + "<br><br>";
        strHelpDesc += "<b>" + Languages.GetLanString("IDS_TIME_LOGGED_IN") + ":</b> " + Languages.GetLanString("IDS_TIME_LOGGED_IN_HELP_STRING_ALT") + "<br><br>";
        strHelpDesc += "<b>" + Languages.GetLanString("IDS_ACTIVE_TIME") + ":</b> " + Languages.GetLanString("IDS_ACTIVE_TIME_HELP_STRING_ALT") + "<br>";
        if (this.m_oServer.Version.CompareTo(VPOS_EVENT_FLAG_SUPPORTED_VERSION) >= 0)
        {
            strHelpDesc += "<br><b>" + Languages.GetLanString("IDS_VPOS_EVENTS_FLAGGED") + ":</b> " + Languages.GetLanString("IDS_VPOS_EVENT_FLAG_HELP_STRING_ALT") + "<br>";
            strHelpDesc += "<br><b>" + Languages.GetLanString("IDS_PERCENT_VPOS_EVENTS_FLAGGED") + ":</b> " + Languages.GetLanString("IDS_VPOS_EVENT_FLAG_PERCENT_HELP_STRING_ALT") + "<br>";
        }
        if (this.m_oServer.AdvancedReportingVersion >= 1)
        {
            strHelpDesc += "<br><b>" + Languages.GetLanString("IDS_SHIFT_ANALYSIS_TAGS_VIEWED") + ":</b> " + Languages.GetLanString("IDS_SHIFT_ANALYSIS_TAGS_VIEWED_HELP_STRING") + "<br>";
        }
        strHelpDesc += "</body></html>";
        return strHelpDesc;
    }

    /// <summary>
    /// "All users" counts as a group, so its records carry the "_G" flag.
    /// </summary>
    private bool IsGroup
    {
        get
        {
            return this.optGroup.Checked || this.optAll.Checked;
        }
    }

    private string UserOrGroupName
    {
        get
        {
            if (this.optAll.Checked)
            {
                return "";
            }
            else
            {
                return this.cboUserOrGroup.Text;
            }
        }
    }

    /// <summary>
    /// Opens the editor for one row's record and writes the result back to both the record and the
    /// row. The row's Name must be a key in m_dcUserAuditCriteria, or the dictionary lookup throws.
    /// Returns true only when the editor returns OK.
    /// </summary>
    private bool EditCriteria(ListViewItem oItem)
    {
        if (oItem is not null)
        {
            var strKey = oItem.Name;
            var oUserCriteria = this.m_dcUserAuditCriteria[strKey];

            // Percentage units are capped at 100; every other unit allows up to 999999999.
            var lngMaxValue = oUserCriteria.UnitsId == "IDS_PERCENT_CAP" ? 100 : 999999999;

            using (var frmME = new frmEditUserPerformanceCriteria(Languages.GetLanString(oUserCriteria.ReportType), oUserCriteria.CriteriaValue, Languages.GetLanString(oUserCriteria.UnitsId), lngMaxValue))
            {
                frmME.cboTimeSpan.Items.Clear();
                _ = frmME.cboTimeSpan.Items.Add(Languages.GetLanString("IDS_DAILY"));
                _ = frmME.cboTimeSpan.Items.Add(Languages.GetLanString("IDS_WEEKLY"));
                _ = frmME.cboTimeSpan.Items.Add(Languages.GetLanString("IDS_MONTHLY"));
                // Stored TimeSpan values are indices into this list: 0 daily, 1 weekly, 2 monthly.
                frmME.cboTimeSpan.SelectedIndex = oUserCriteria.TimeSpan;

                if (frmME.ShowDialog() == DialogResult.OK)
                {
                    oUserCriteria.TimeSpan = frmME.cboTimeSpan.SelectedIndex;
                    oUserCriteria.CriteriaValue = NoneExceptionConvert.ToInt32WithDefault(frmME.txtValue.Text, 0);
                    // An entry of 0, or text that does not parse, disables the criterion, and the
                    // row is unchecked below.
                    oUserCriteria.Enabled = oUserCriteria.CriteriaValue > 0;
                    // Setting Checked raises ItemChecked. Raising m_bLoading stops that handler
                    // from zeroing the value and opening the editor again. The earlier value is
                    // restored afterwards, not simply cleared.
                    var bWasLoading = this.m_bLoading;
                    this.m_bLoading = true;
                    oItem.Checked = oUserCriteria.Enabled;
                    this.m_bLoading = bWasLoading;
                    // Indices 2 and 4 are the minimum value and time span columns from
                    // SetUpLVColumnHeaders.
                    oItem.SubItems[2].Text = oUserCriteria.CriteriaValue.ToString();
                    oItem.SubItems[4].Text = this.GetUniqueTimeSpanFromIndex(oUserCriteria.TimeSpan);
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Selecting an entry, including the automatic selection of index 0 in SetUpUserCombo, rebuilds
    /// the rows for that name.
    /// </summary>
    private void CboUserOrGroup_SelectedIndexChanged(object eventSender, EventArgs eventArgs)
    {
        this.UpdateCriteriaList();
    }

    /// <summary>
    /// Refills the combo with group names; the selection at its end then refreshes the list.
    /// </summary>
    private void OptGroup_CheckedChanged(object eventSender, EventArgs eventArgs)
    {
        if (this.optGroup.Checked)
        {
            this.SetUpUserCombo(true);
            this.cboUserOrGroup.Enabled = true;
        }
    }

    private void OptUser_CheckedChanged(object eventSender, EventArgs eventArgs)
    {
        if (this.optUser.Checked)
        {
            this.SetUpUserCombo(false);
            this.cboUserOrGroup.Enabled = true;
        }
    }

    /// <summary>
    /// Fills the combo with user or group names from the server's user data and selects the first
    /// entry. That selection triggers UpdateCriteriaList. If no data comes back, editing is
    /// disabled, the list is emptied and the combo is left unchanged.
    /// </summary>
    private void SetUpUserCombo(bool bIsGroup)
    {
        var strPreviousGroup = string.Empty;
        var oUserParser = CUserAudit.GetUserData(this.m_oServer, false);
        if (oUserParser is null)
        {
            this.toolStripbtnEdit.Enabled = false;
            this.lvwCriteria.Items.Clear();
            return;
        }
        this.cboUserOrGroup.Items.Clear();
        if (bIsGroup)
        {
            for (; !oUserParser.IsEOF(); oUserParser.MoveNext())
            {
                // Each group name is compared only with the row before it, so one name per group
                // relies on rows of the same group coming together. The combo's Sorted setting
                // orders what is displayed.
                if (oUserParser.Field("groupname", "") != strPreviousGroup) //prevent adding same group more than once
                {
                    strPreviousGroup = oUserParser.Field("groupname", "");
                    _ = this.cboUserOrGroup.Items.Add(strPreviousGroup);
                }
            }
        }
        else // is user
        {
            for (; !oUserParser.IsEOF(); oUserParser.MoveNext())
            {
                _ = this.cboUserOrGroup.Items.Add(oUserParser.Field("username", ""));
            }
        }
        // After Items.Clear there is no selection, so selecting index 0 is a real change and fires
        // SelectedIndexChanged.
        if (this.cboUserOrGroup.Items.Count > 0)
        {
            this.cboUserOrGroup.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Run from the Load handler. The column order set here fixes the SubItems indices used by
    /// EditCriteria and LvwCriteria_ItemChecked.
    /// </summary>
    private void SetUpLVColumnHeaders()
    {
        this.lvwCriteria.Columns.Clear();
        _ = this.lvwCriteria.Columns.Add(UA_REPORT_ENABLED, "");
        _ = this.lvwCriteria.Columns.Add(UA_REPORT_REPORT_TYPE, Languages.GetLanString("IDS_REPORT_TYPE"));
        _ = this.lvwCriteria.Columns.Add(UA_REPORT_MIN_VALUE, Languages.GetLanString("IDS_MIN_VALUE"));
        _ = this.lvwCriteria.Columns.Add(UA_REPORT_UNITS, Languages.GetLanString("IDS_UNITS"));
        _ = this.lvwCriteria.Columns.Add(UA_REPORT_TIME_SPAN, Languages.GetLanString("IDS_TIME_SPAN"));
        this.lvwCriteria.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
    }

    /// <summary>
    /// Any index other than 1 or 2, including negative values, is shown as daily.
    /// </summary>
    private string GetUniqueTimeSpanFromIndex(int lngIndex)
    {
        var strResult = Languages.GetLanString("IDS_DAILY");
        switch (lngIndex)
        {
            case 1:
                strResult = Languages.GetLanString("IDS_WEEKLY");
                break;
            case 2:
                strResult = Languages.GetLanString("IDS_MONTHLY");
                break;
        }

        return strResult;
    }

    private void AddCriteriaRecordToLV(CUserAuditCriteria oUserCriteria)
    {
        // The key becomes the row's Name; for example, Idx 0, group "Managers" and IDS_POS_QUERY
        // give "0_Managers_G_IDS_POS_QUERY". The first column's text is empty because it only
        // holds the check box.
        var oItem = this.lvwCriteria.Items.Add(oUserCriteria.Idx.ToString() + "_" + oUserCriteria.UserOrGroup + (oUserCriteria.IsGroup ? "_G" : "_U") + "_" + oUserCriteria.ReportType, "",
            "");
        // The check is set while the row has only one subitem. LvwCriteria_ItemChecked ignores
        // rows in that state, so building rows never resets values or opens the editor.
        oItem.Checked = oUserCriteria.Enabled;
        // Both branches add the same four subitems, which gives the row its five columns.
        if (oItem.SubItems.Count == 1)
        {
            _ = oItem.SubItems.Add(Languages.GetLanString(oUserCriteria.ReportType));
            _ = oItem.SubItems.Add(oUserCriteria.CriteriaValue.ToString());
            _ = oItem.SubItems.Add(Languages.GetLanString(oUserCriteria.UnitsId));
            _ = oItem.SubItems.Add(this.GetUniqueTimeSpanFromIndex(oUserCriteria.TimeSpan));
        }
        else
        {
            oItem.SubItems.Add(Languages.GetLanString(oUserCriteria.ReportType));
            oItem.SubItems.Add(oUserCriteria.CriteriaValue.ToString());
            oItem.SubItems.Add(Languages.GetLanString(oUserCriteria.UnitsId));
            oItem.SubItems.Add(this.GetUniqueTimeSpanFromIndex(oUserCriteria.TimeSpan));
        }
    }

    /// <summary>
    /// Finds a record by a linear scan on report type, name and group flag. If none matches, it
    /// creates a blank record and stores it under the same key format used for row names.
    /// Displaying any user or group therefore adds records for it, and those records are later
    /// saved.
    /// </summary>
    private CUserAuditCriteria FindCriteriaRecord(string lngReportType, string strUserOrGroup,
        bool bIsGroup)
    {
        foreach (string strKey in this.m_dcUserAuditCriteria.Keys)
        {
            var oUserCriteria = this.m_dcUserAuditCriteria[strKey];
            if (oUserCriteria.ReportType == lngReportType && oUserCriteria.UserOrGroup == strUserOrGroup && oUserCriteria.IsGroup == bIsGroup)
            {
                return oUserCriteria;
            }
        }
        // If we do not find one, create a new one.
        var oNewCriteria = new CUserAuditCriteria();
        oNewCriteria.ReportType = lngReportType.ToString();
        oNewCriteria.UserOrGroup = strUserOrGroup;
        oNewCriteria.IsGroup = bIsGroup;
        this.m_dcUserAuditCriteria[oNewCriteria.Idx.ToString() + "_" + oNewCriteria.UserOrGroup + (oNewCriteria.IsGroup ? "_G" : "_U") + "_" + oNewCriteria.ReportType] = oNewCriteria;

        return oNewCriteria;
    }

    /// <summary>
    /// Rebuilds the rows for the current user or group. Six report types are always listed. The two
    /// VPOS types appear only on versions at or after the VPOS constant, and shift analysis only
    /// when the server's advanced reporting version is at least 1.
    /// </summary>
    private void UpdateCriteriaList()
    {
        CUserAuditCriteria oUserCriteria;
        this.lvwCriteria.Items.Clear();

        oUserCriteria = this.FindCriteriaRecord("IDS_FOOTAGE_VIEWED", this.UserOrGroupName, this.IsGroup);
        this.AddCriteriaRecordToLV(oUserCriteria);

        oUserCriteria = this.FindCriteriaRecord("IDS_FRAMES_VIEWED", this.UserOrGroupName, this.IsGroup);
        this.AddCriteriaRecordToLV(oUserCriteria);

        oUserCriteria = this.FindCriteriaRecord("IDS_POS_QUERY", this.UserOrGroupName, this.IsGroup);
        this.AddCriteriaRecordToLV(oUserCriteria);

        oUserCriteria = this.FindCriteriaRecord("IDS_SEARCHES_DONE", this.UserOrGroupName, this.IsGroup);
        this.AddCriteriaRecordToLV(oUserCriteria);

        oUserCriteria = this.FindCriteriaRecord("IDS_TIME_LOGGED_IN", this.UserOrGroupName, this.IsGroup);
        this.AddCriteriaRecordToLV(oUserCriteria);

        oUserCriteria = this.FindCriteriaRecord("IDS_ACTIVE_TIME", this.UserOrGroupName, this.IsGroup);
        this.AddCriteriaRecordToLV(oUserCriteria);

        if (this.m_oServer.Version.CompareTo(VPOS_EVENT_FLAG_SUPPORTED_VERSION) >= 0)
        {
            oUserCriteria = this.FindCriteriaRecord("IDS_VPOS_EVENTS_FLAGGED", this.UserOrGroupName, this.IsGroup);
            this.AddCriteriaRecordToLV(oUserCriteria);

            oUserCriteria = this.FindCriteriaRecord("IDS_PERCENT_VPOS_EVENTS_FLAGGED", this.UserOrGroupName, this.IsGroup);
            this.AddCriteriaRecordToLV(oUserCriteria);
        }

        if (this.m_oServer.AdvancedReportingVersion >= 1)
        {
            oUserCriteria = this.FindCriteriaRecord("IDS_SHIFT_ANALYSIS_TAGS_VIEWED", this.UserOrGroupName, this.IsGroup);
            this.AddCriteriaRecordToLV(oUserCriteria);
        }

        // Select the first item in the list so that edit is available by default
        if (this.lvwCriteria.Items.Count != 0)
        {
            // When the list is empty, the Edit button is disabled so it cannot act on nothing.
            this.lvwCriteria.Items[0].Selected = true;
            this.toolStripbtnEdit.Enabled = true;
        }
        else
        {
            this.toolStripbtnEdit.Enabled = false;
        }
    }

    /// <summary>
    /// Switches between three-colour and red/green-only display. When leaving red/green-only, the
    /// yellow/green splitter is first recentred, because its old position is meaningless. For
    /// example, a 393 px spRed gives it a width of 196 and a distance of 98.
    /// </summary>
    private void SetRedGreenOnly(bool bSet)
    {
        if (!bSet && this.m_bRedGreenOnly)
        {
            //Middle the yellow green splitter
            this.spYellowGreen.Width = this.spRed.Width / 2;
            this.spYellowGreen.SplitterDistance = Math.Max(1, this.spYellowGreen.Width / 2);
        }

        this.m_bRedGreenOnly = bSet;
        this.spYellowGreen.Visible = !this.m_bRedGreenOnly;
        // Undocking while hidden keeps the width set above from being overridden by the fill
        // layout.
        this.spYellowGreen.Dock = this.m_bRedGreenOnly ? DockStyle.None : DockStyle.Fill;

        this.lblYellowThreshold.Visible = !this.m_bRedGreenOnly;
        // Recomputes the percentages from the current splitter positions. While loading, this only
        // refreshes the labels.
        this.UpdateThresholdValues(this.spRed.SplitterDistance, this.spYellowGreen.SplitterDistance);
    }

    /// <summary>
    /// Converts the stored percentages to splitter positions. For example, with a total of 381,
    /// yellow 40 and green 70, the red panel gets round(152.4) = 152 px and the yellow panel gets
    /// round(114.3) = 114 px. The yellow value is kept between 1 and the panel's width minus the
    /// splitter minus 1.
    /// </summary>
    private void InitializeSplitters()
    {
        this.spRed.SplitterDistance = Math.Max(0, (int)Math.Round(this.m_nTotalThresholdWidth * this.m_nPercentYellow / 100.0));
        if (!this.m_bRedGreenOnly)
        {
            this.spYellowGreen.SplitterDistance = Math.Max(1, Math.Min(this.spYellowGreen.Width - this.spYellowGreen.SplitterWidth - 1, (int)Math.Round(this.m_nTotalThresholdWidth * (this.m_nPercentGreen - this.m_nPercentYellow) / 100.0)));
        }
        this.UpdateThresholdValues(this.spRed.SplitterDistance, this.spYellowGreen.SplitterDistance);
    }

    /// <summary>
    /// The inverse of InitializeSplitters. A width of −1 means "unchanged" and leaves that
    /// percentage as it is. For example, with a total of 381, red 152 gives round(100 −
    /// 229·100/381) = 40. Yellow 114 then gives round(40 + 29.9) = 70.
    /// </summary>
    private void UpdateThresholdValues(int redWidth, int yellowWidth)
    {
        // A zero total would make every division meaningless, so the labels are left untouched.
        if (this.m_nTotalThresholdWidth == 0)
        {
            return;
        }

        // Getting called on form load prior to initilization.
        //   Check the m_bLoading flag as a workaround during that time.
        if (!this.m_bLoading)
        {
            //We are setting red green only mode so yellow/green is not dynamic
            if (this.m_bRedGreenOnly)
            {
                //Only base of the red width change
                this.m_nPercentGreen = Math.Max(0, Math.Min(100, (int)Math.Round(100.0 - (this.m_nTotalThresholdWidth - redWidth) * 100.0 / this.m_nTotalThresholdWidth)));
                // In red/green-only mode one boundary remains, so both percentages take the red
                // splitter's value.
                this.m_nPercentYellow = this.m_nPercentGreen;
            }
            else
            {
                if (redWidth >= 0)
                {
                    this.m_nPercentYellow = Math.Min(100, (int)Math.Round(100.0 - (this.m_nTotalThresholdWidth - redWidth) * 100.0 / this.m_nTotalThresholdWidth));
                }
                if (yellowWidth >= 0)
                {
                    this.m_nPercentGreen = (int)Math.Round(Math.Min(100, this.m_nPercentYellow + yellowWidth * 100.0 / this.m_nTotalThresholdWidth));
                }
            }
        }

        // Applied even while loading, so a stored green below yellow is raised to equal yellow.
        this.m_nPercentGreen = Math.Max(this.m_nPercentGreen, this.m_nPercentYellow);

        // The localized templates contain "[XXX]", which is replaced by the number.
        this.lblYellowThreshold.Text = Languages.GetLanString("IDS_YELLOW_THRESHOLD_X_PERCENT").Replace("[XXX]", this.m_nPercentYellow.ToString());
        this.lblGreenThreshold.Text = Languages.GetLanString("IDS_GREEN_THRESHOLD_X_PERCENT").Replace("[XXX]", this.m_nPercentGreen.ToString());
    }

    /// <summary>
    /// Navigating to about:blank is what raises Navigated, where the help HTML gets written.
    /// </summary>
    private void FrmUsagePerformanceSettings_Load(object sender, EventArgs e)
    {
        this.SetUpLVColumnHeaders();
        this.wbHelp.Navigate(new Uri("about:blank"));
    }

    /// <summary>
    /// Reacts only to user changes on fully built rows whose Name is a dictionary key. Checking a
    /// row zeroes its value and opens the editor. Unchecking disables the record and shows 0.
    /// </summary>
    private void LvwCriteria_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
        var oItem = e.Item;
        if (!this.m_bLoading && oItem.SubItems.Count != 1 && this.m_dcUserAuditCriteria.ContainsKey(oItem.Name))
        {
            if (oItem.Checked)
            {
                this.m_dcUserAuditCriteria[oItem.Name].Enabled = true;
                this.m_dcUserAuditCriteria[oItem.Name].CriteriaValue = 0;
                if (!this.EditCriteria(oItem))
                {
                    // If the editor is cancelled, the row is unchecked again. That re-enters this
                    // handler through the unchecked path, which disables the record.
                    oItem.Checked = false;
                }
            }
            else
            {
                this.m_dcUserAuditCriteria[oItem.Name].Enabled = false;
                this.m_dcUserAuditCriteria[oItem.Name].CriteriaValue = 0;
                oItem.SubItems[2].Text = "0";
            }
        }
    }

    /// <summary>
    /// Edits only the first selected row.
    /// </summary>
    private void ToolStripbtnEdit_Click(object sender, EventArgs e)
    {
        if (this.lvwCriteria.Items.Count > 0 && this.lvwCriteria.SelectedItems.Count > 0)
        {
            _ = this.EditCriteria(this.lvwCriteria.SelectedItems[0]);
        }
    }

    /// <summary>
    /// spRed's second panel is the background behind the yellow/green splitter. In red/green-only
    /// mode that splitter is hidden, so this colour becomes the visible green band.
    /// </summary>
    private void ChkRedGreenOnlyToggle_CheckedChanged(object sender, EventArgs e)
    {
        //Red background without green background pops out too much
        // Maintain appearance of just yellow with no bg color over pure white.
        this.spRed.Panel2.BackColor = this.chkRedGreenOnlyToggle.Checked ? Color.LimeGreen : Color.White;

        this.SetRedGreenOnly(this.chkRedGreenOnlyToggle.Checked);
    }

    /// <summary>
    /// Updates the percentages live during a drag. The −1 leaves the green share as it is.
    /// </summary>
    private void SpRed_SplitterMoving(object sender, SplitterCancelEventArgs e)
    {
        this.UpdateThresholdValues(e.SplitX, -1);
    }

    /// <summary>
    /// The −1 leaves the yellow percentage unchanged, so only green follows this drag.
    /// </summary>
    private void SpYellowGreen_SplitterMoving(object sender, SplitterCancelEventArgs e)
    {
        this.UpdateThresholdValues(-1, e.SplitX);
    }

    /// <summary>
    /// Moving the red splitter resizes the docked yellow/green splitter. Its split is reset from
    /// the stored percentages so the yellow band keeps its share, but it is never placed before the
    /// current yellow panel width.
    /// </summary>
    private void SpRed_SplitterMoved(object sender, SplitterEventArgs e)
    {
        var yellowGreenWidth = Math.Max(0, Math.Min(this.spYellowGreen.Width - this.spYellowGreen.SplitterWidth - 1, (int)Math.Round(this.m_nTotalThresholdWidth * (this.m_nPercentGreen - this.m_nPercentYellow) / 100.0)));
        this.spYellowGreen.SplitterDistance = yellowGreenWidth < this.spYellowGreen.Panel1.Width ? this.spYellowGreen.Panel1.Width : yellowGreenWidth;
    }

    /// <summary>
    /// Both frames start disabled in the designer. They become usable only when auditing is
    /// enabled, either from the server's setting or by the user.
    /// </summary>
    private void ChkEnabled_CheckedChanged(object sender, EventArgs e)
    {
        this.fraPerformanceCriteria.Enabled = this.chkEnabled.Checked;
        this.fraThresholds.Enabled = this.chkEnabled.Checked;
    }

    protected override void LoadResourceIcons()
    {
        // Replaces the form and Edit button icons with versions from the current theme.
        this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "settings_ico");
        this.toolStripbtnEdit.Image = VigilThemeManager.LoadResourceIcon(this.toolStripbtnEdit.Image, "edit", IconSizeType.Small);
    }
}
