/*
 * Shows and edits server-side settings for a scheduled email report: an enabled flag, a recipient
 * list and a repeat schedule. LoadSettings sends a get request through the server connection and
 * fills the controls. The user adds, edits and deletes recipients through an address dialog, and
 * each change goes into the recipients dictionary, which is then copied back to the list view. OK
 * sends everything in a set request. If that succeeds, it reloads to pick up the server's next
 * send time, shows that time, and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.ServerSettings;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using CServer = VIGILClient.VIGILCom.VigilCommon.CServer;

namespace VIGILClient.VPOS.EmployeeExceptions;

public class EmployeeExceptionsMailSettingsForm : FormVigilBase
{
    /// <summary>
    /// The single connection used by both the get request in LoadSettings and the set request in
    /// SaveSettings.
    /// </summary>
    private readonly CServer server;

    private readonly Dictionary<string, string> recipients = new Dictionary<string, string>();
    /// <summary>
    /// Stays empty until a load response carries a NextSend that DateTime.TryParse accepts;
    /// ShowReportNextSend stays silent while it is empty.
    /// </summary>
    private string nextSendDate = "";

    /// <summary>
    /// Fixed at construction; UpdateUI uses it to show or hide the interval and day-of-week
    /// controls.
    /// </summary>
    private readonly bool supportsExtendedSchedule;

    public EmployeeExceptionsMailSettingsForm(CServer server)
    {
        this.server = server;
        InitializeComponent();
        InitializeVigilForm(false, 120);

        // Only a version that compares greater than "12.00.0000" enables the extended controls;
        // exactly "12.00.0000" does not.
        supportsExtendedSchedule = server.Version.CompareTo("12.00.0000") > 0;

        // Selects indexes in cmbDay and cmbInterval, so it relies on their items having been added
        // by LoadResourceStrings first.
        LoadSettings();
    }

    protected override void LoadResourceIcons()
    {
        AddButton.Image = VigilThemeManager.LoadResourceIcon(AddButton.Image, "Add");
        EditButton.Image = VigilThemeManager.LoadResourceIcon(EditButton.Image, "Edit");
        DeleteButton.Image = VigilThemeManager.LoadResourceIcon(DeleteButton.Image, "Delete");
    }

    protected override void LoadResourceStrings()
    {
        Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT");

        gbSettings.Text = Languages.GetLanString("IDS_SETTINGS");
        chkEnabled.Text = Languages.GetLanString("IDS_ENABLED");

        gbRecipients.Text = Languages.GetLanString("IDS_RECIPIENTS");
        AddButton.Text = Languages.GetLanString("IDS_ADD");
        EditButton.Text = Languages.GetLanString("IDS_EDIT");
        DeleteButton.Text = Languages.GetLanString("IDS_DELETE");
        EmailAddressColumn.Text = Languages.GetLanString("IDS_EMAIL_ADDRESS");

        gbSchedule.Text = Languages.GetLanString("IDS_SCHEDULE");
        lblInterval.Text = Languages.GetLanString("IDS_INTERVAL") + ":";
        lblEvery.Text = Languages.GetLanString("IDS_EVERY");
        lblDayOfWeek.Text = Languages.GetLanString("IDS_DAY_OF_WEEK") + ":";
        lblTimeOfDay.Text = Languages.GetLanString("IDS_TIME_OF_DAY") + ":";

        btnOK.Text = Languages.GetLanString("IDS_OK");
        btnCancel.Text = Languages.GetLanString("IDS_CANCEL");

        // Casting 0 to 6 to DayOfWeek gives Sunday through Saturday, so a cmbDay index equals the
        // DayOfWeek value sent to the server.
        for (int i = 0; i < 7; i++)
        {
            cmbDay.Items.Add(DateTimeFormatInfo.CurrentInfo.GetDayName((DayOfWeek)i));
        }

        cmbDay.SelectedIndex = 0;

        // Days sits at index 0 and Weeks at index 1; this index is sent as IntervalType, and
        // UpdateUI enables the day choice only for Weeks.
        cmbInterval.Items.Add(Languages.GetLanString("IDS_DAYS"));
        cmbInterval.Items.Add(Languages.GetLanString("IDS_WEEKS"));
        cmbInterval.SelectedIndex = 0;
    }

    private void LoadSettings()
    {
        CRequest request = new CRequest
        {
            ServerCommand = eCommand.eGetOtherData
        };
        request.AddParam("Operator", "AdvancedReporting");
        request.AddParam("Operation", "GetEmployeeExceptionsSettings");
        Parser response = server.SendRequest(request);
        // A null response or any Result other than OK leaves the controls at their defaults, but
        // UpdateUI still runs.
        if (response?.Field("Result", "") == "OK")
        {
            chkEnabled.Checked = response.Field("Enabled", "").ToBooleanVerboseWithDefault(false);

            string[] recipientList = response.Field("Recipients", "").Split(';');
            foreach (string recipient in recipientList)
            {
                if (!string.IsNullOrWhiteSpace(recipient))
                {
                    // The dictionary is not cleared first, so a reload after saving overwrites the
                    // same keys instead of adding duplicates.
                    recipients[recipient.ToLower()] = recipient;
                }
            }

            UpdateRecipientsListView();

            // A missing or non-numeric value falls back to 1 interval of type 0 (Days) on day
            // index 0 (Sunday).
            udInterval.Value = response.Field("IntervalValue", "").ToInt32WithDefault(1);
            cmbInterval.SelectedIndex = response.Field("IntervalType", "").ToInt32WithDefault(0);
            cmbDay.SelectedIndex = response.Field("DayOfWeek", "").ToInt32WithDefault(0);
            // The picker shows only the time, so the parsed span, e.g. "08:30:00", is added to
            // today's date; if parsing fails, the picker keeps its value.
            if (TimeSpan.TryParse(response.Field("TimeOfDay", ""), out TimeSpan timeOfDay))
            {
                dtpTimeOfDay.Value = DateTime.Now.Date + timeOfDay;
            }

            if (DateTime.TryParse(response.Field("NextSend", ""), out DateTime nextSend))
            {
                // Reformatted with the current culture for display in ShowReportNextSend.
                nextSendDate = nextSend.ToString();
            }
        }

        UpdateUI();
    }

    /// <returns>True if settings saved successfully</returns>
    private bool SaveSettings()
    {
        CRequest request = new CRequest
        {
            ServerCommand = eCommand.eGetOtherData
        };
        request.AddParam("Operator", "AdvancedReporting");
        request.AddParam("Operation", "SetEmployeeExceptionsSettings");
        request.AddParam("Enabled", chkEnabled.Checked.ToString());
        // Sends addresses in their typed casing, joined by ';'; an empty list sends an empty
        // string.
        request.AddParam("Recipients", string.Join(";", recipients.Values));
        request.AddParam("IntervalValue", udInterval.Value.ToString());
        request.AddParam("IntervalType", cmbInterval.SelectedIndex.ToString());
        request.AddParam("DayOfWeek", cmbDay.SelectedIndex.ToString());
        // TimeSpan's default text, e.g. "08:30:00", is what TimeSpan.TryParse reads back in
        // LoadSettings.
        request.AddParam("TimeOfDay", dtpTimeOfDay.Value.TimeOfDay.ToString());

        Parser response = server.SendRequest(request);
        // A null response counts as a failed save.
        return response?.Field("Result", "") == "OK";
    }

    private void UpdateToolbar()
    {
        // Edit works on SelectedItems[0], so it needs exactly one selection; Delete handles any
        // number.
        EditButton.Enabled = lvwRecipients.SelectedItems.Count == 1;
        DeleteButton.Enabled = lvwRecipients.SelectedItems.Count > 0;
    }

    private void UpdateRecipientsListView()
    {
        // Rebuilding clears the selection, so the UpdateToolbar call below disables Edit and
        // Delete.
        lvwRecipients.Items.Clear();
        foreach (string recipient in recipients.Values)
        {
            lvwRecipients.Items.Add(recipient);
        }

        lvwRecipients.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        UpdateToolbar();
    }

    private void UpdateUI()
    {
        // Unchecking only disables the controls; SaveSettings still sends their values.
        gbRecipients.Enabled = gbSchedule.Enabled = chkEnabled.Checked;

        // Day of week applies only when Weeks (index 1) is chosen.
        lblDayOfWeek.Enabled = cmbDay.Enabled = cmbInterval.SelectedIndex > 0;

        bool extendedVisible = supportsExtendedSchedule;
        // Time of day stays visible on every server version; hidden controls still send their
        // current values.
        lblDayOfWeek.Visible = cmbDay.Visible = cmbInterval.Visible = udInterval.Visible = lblInterval.Visible = lblEvery.Visible = extendedVisible;
    }

    private void ShowReportNextSend()
    {
        // BtnOK reloads before calling this, so the date reflects the schedule just saved.
        if (chkEnabled.Checked && !string.IsNullOrEmpty(nextSendDate))
        {
            VigilMessageBox.Show(
                Languages.GetLanString("IDS_NEXT_REPORT_WILL_BE_SENT_X").Replace("[XXX]", nextSendDate),
                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    private void ChkEnabled_CheckedChanged(object sender, EventArgs e)
    {
        UpdateUI();
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
        using UI.frmEmailAddress form = new UI.frmEmailAddress();
        // A case-insensitive duplicate is dropped silently here, whereas Edit shows a message.
        if (form.ShowDialog() == DialogResult.OK &&
            !recipients.ContainsKey(form.Address.ToLower()))
        {
            string address = form.Address;
            recipients[address.ToLower()] = address;
            UpdateRecipientsListView();
        }
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        if (lvwRecipients.SelectedItems.Count == 0)
        {
            return;
        }

        using UI.frmEmailAddress form = new UI.frmEmailAddress();
        string origAddress = lvwRecipients.SelectedItems[0].Text;
        form.Address = origAddress;
        if (form.ShowDialog() != DialogResult.OK)
        {
            return;
        }

        string address = form.Address;
        // An identical address needs no change; a case-only edit passes the duplicate check
        // because the matching item is the selected one.
        if (address != origAddress)
        {
            // Make sure the address isn't already in the list
            foreach (ListViewItem item in lvwRecipients.Items)
            {
                // Typing the same address again should be fine
                if (string.Equals(item.Text, address, StringComparison.OrdinalIgnoreCase) && !item.Selected)
                {
                    VigilMessageBox.Show(Languages.GetLanString("IDS_EMAILALREADYEXISTS"),
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            recipients.Remove(origAddress.ToLower());
            recipients[address.ToLower()] = address;
            UpdateRecipientsListView();
        }
    }

    private void DeleteButton_Click(object sender, EventArgs e)
    {
        // Only the dictionary changes inside the loop, so SelectedItems can be enumerated safely;
        // the list view is rebuilt afterwards.
        foreach (ListViewItem item in lvwRecipients.SelectedItems)
        {
            recipients.Remove(item.Text.ToLower());
        }

        UpdateRecipientsListView();
    }

    private void LvwRecipients_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateToolbar();
    }

    private void CmbInterval_SelectedIndexChanged(object sender, EventArgs e)
    {
        UpdateUI();
    }

    private void BtnOK_Click(object sender, EventArgs e)
    {
        // On failure the dialog stays open with no message; Cancel closes without saving.
        if (SaveSettings())
        {
            // Reloads to fetch the NextSend value the server computed for the saved schedule.
            LoadSettings();
            ShowReportNextSend();
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Designer Code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private TableLayoutPanel tableLayoutMain;
    private System.Windows.Forms.GroupBox gbSettings;
    private System.Windows.Forms.TableLayoutPanel tableLayoutSettings;
    private System.Windows.Forms.GroupBox gbRecipients;
    private System.Windows.Forms.TableLayoutPanel tableLayoutRecipients;
    private System.Windows.Forms.GroupBox gbToolbar;
    private Vigil.Gui.Ctrl.VigilToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton AddButton;
    private System.Windows.Forms.ToolStripButton EditButton;
    private System.Windows.Forms.ToolStripButton DeleteButton;
    private Vigil.Gui.Controls.VigilCheckBox chkEnabled;
    private System.Windows.Forms.Label lblTimeOfDay;
    private System.Windows.Forms.DateTimePicker dtpTimeOfDay;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox gbSchedule;
    private System.Windows.Forms.TableLayoutPanel tableLayoutSchedule;
    private System.Windows.Forms.Label lblInterval;
    private System.Windows.Forms.Label lblDayOfWeek;
    private Vigil.Gui.Ctrl.VigilComboBox cmbDay;
    private System.Windows.Forms.Label lblEvery;
    private Vigil.Gui.Ctrl.VigilComboBox cmbInterval;
    private Vigil.Gui.Ctrl.VigilNumericUpDown udInterval;
    private Vigil.Gui.Controls.VigilListView lvwRecipients;
    private System.Windows.Forms.ColumnHeader EmailAddressColumn;
    private System.Windows.Forms.ColumnHeader columnHeader2;

    /// <summary>
    /// Sets the udInterval limits to 1–31 and starts gbRecipients disabled until UpdateUI applies
    /// the loaded enabled flag.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeExceptionsMailSettingsForm));
        this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
        this.gbSettings = new System.Windows.Forms.GroupBox();
        this.tableLayoutSettings = new System.Windows.Forms.TableLayoutPanel();
        this.gbRecipients = new System.Windows.Forms.GroupBox();
        this.tableLayoutRecipients = new System.Windows.Forms.TableLayoutPanel();
        this.gbToolbar = new System.Windows.Forms.GroupBox();
        this.toolStrip1 = new Vigil.Gui.Ctrl.VigilToolStrip();
        this.AddButton = new System.Windows.Forms.ToolStripButton();
        this.EditButton = new System.Windows.Forms.ToolStripButton();
        this.DeleteButton = new System.Windows.Forms.ToolStripButton();
        this.lvwRecipients = new Vigil.Gui.Controls.VigilListView();
        this.EmailAddressColumn = new System.Windows.Forms.ColumnHeader();
        this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
        this.chkEnabled = new Vigil.Gui.Controls.VigilCheckBox();
        this.btnOK = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.gbSchedule = new System.Windows.Forms.GroupBox();
        this.tableLayoutSchedule = new System.Windows.Forms.TableLayoutPanel();
        this.lblTimeOfDay = new System.Windows.Forms.Label();
        this.dtpTimeOfDay = new System.Windows.Forms.DateTimePicker();
        this.lblInterval = new System.Windows.Forms.Label();
        this.lblDayOfWeek = new System.Windows.Forms.Label();
        this.cmbDay = new Vigil.Gui.Ctrl.VigilComboBox();
        this.lblEvery = new System.Windows.Forms.Label();
        this.cmbInterval = new Vigil.Gui.Ctrl.VigilComboBox();
        this.udInterval = new Vigil.Gui.Ctrl.VigilNumericUpDown();
        ((System.ComponentModel.ISupportInitialize)(this.udInterval)).BeginInit();
        this.tableLayoutMain.SuspendLayout();
        this.gbSettings.SuspendLayout();
        this.tableLayoutSettings.SuspendLayout();
        this.gbRecipients.SuspendLayout();
        this.tableLayoutRecipients.SuspendLayout();
        this.gbToolbar.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.gbSchedule.SuspendLayout();
        this.tableLayoutSchedule.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutMain
        // 
        this.tableLayoutMain.AutoSize = true;
        this.tableLayoutMain.ColumnCount = 2;
        this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutMain.Controls.Add(this.gbSettings, 0, 0);
        this.tableLayoutMain.Controls.Add(this.btnOK, 0, 2);
        this.tableLayoutMain.Controls.Add(this.btnCancel, 1, 2);
        this.tableLayoutMain.Controls.Add(this.gbSchedule, 0, 1);
        this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutMain.Location = new System.Drawing.Point(8, 8);
        this.tableLayoutMain.Name = "tableLayoutMain";
        this.tableLayoutMain.RowCount = 3;
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.Size = new System.Drawing.Size(347, 391);
        this.tableLayoutMain.TabIndex = 0;
        // 
        // gbSettings
        // 
        this.gbSettings.AutoSize = true;
        this.tableLayoutMain.SetColumnSpan(this.gbSettings, 2);
        this.gbSettings.Controls.Add(this.tableLayoutSettings);
        this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbSettings.Location = new System.Drawing.Point(3, 3);
        this.gbSettings.Name = "gbSettings";
        this.gbSettings.Size = new System.Drawing.Size(341, 251);
        this.gbSettings.TabIndex = 0;
        this.gbSettings.TabStop = false;
        this.gbSettings.Text = "_Settings";
        // 
        // tableLayoutSettings
        // 
        this.tableLayoutSettings.AutoSize = true;
        this.tableLayoutSettings.ColumnCount = 2;
        this.tableLayoutSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutSettings.Controls.Add(this.gbRecipients, 0, 1);
        this.tableLayoutSettings.Controls.Add(this.chkEnabled, 0, 0);
        this.tableLayoutSettings.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutSettings.Location = new System.Drawing.Point(3, 16);
        this.tableLayoutSettings.Name = "tableLayoutSettings";
        this.tableLayoutSettings.RowCount = 2;
        this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutSettings.Size = new System.Drawing.Size(335, 232);
        this.tableLayoutSettings.TabIndex = 0;
        // 
        // gbRecipients
        // 
        this.gbRecipients.AutoSize = true;
        this.tableLayoutSettings.SetColumnSpan(this.gbRecipients, 2);
        this.gbRecipients.Controls.Add(this.tableLayoutRecipients);
        this.gbRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbRecipients.Enabled = false;
        this.gbRecipients.Location = new System.Drawing.Point(3, 26);
        this.gbRecipients.Name = "gbRecipients";
        this.gbRecipients.Size = new System.Drawing.Size(329, 203);
        this.gbRecipients.TabIndex = 1;
        this.gbRecipients.TabStop = false;
        this.gbRecipients.Text = "_Recipients";
        // 
        // tableLayoutRecipients
        // 
        this.tableLayoutRecipients.AutoSize = true;
        this.tableLayoutRecipients.ColumnCount = 1;
        this.tableLayoutRecipients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutRecipients.Controls.Add(this.gbToolbar, 0, 0);
        this.tableLayoutRecipients.Controls.Add(this.lvwRecipients, 0, 1);
        this.tableLayoutRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutRecipients.Location = new System.Drawing.Point(3, 16);
        this.tableLayoutRecipients.Name = "tableLayoutRecipients";
        this.tableLayoutRecipients.RowCount = 2;
        this.tableLayoutRecipients.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutRecipients.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutRecipients.Size = new System.Drawing.Size(323, 184);
        this.tableLayoutRecipients.TabIndex = 0;
        // 
        // gbToolbar
        // 
        this.gbToolbar.Controls.Add(this.toolStrip1);
        this.gbToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbToolbar.Location = new System.Drawing.Point(3, 3);
        this.gbToolbar.Name = "gbToolbar";
        this.gbToolbar.Padding = new System.Windows.Forms.Padding(0);
        this.gbToolbar.Size = new System.Drawing.Size(317, 41);
        this.gbToolbar.TabIndex = 0;
        this.gbToolbar.TabStop = false;
        // 
        // toolStrip1
        // 
        this.toolStrip1.CanOverflow = false;
        this.toolStrip1.ClickThrough = false;
        this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
        this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddButton,
            this.EditButton,
            this.DeleteButton});
        this.toolStrip1.Location = new System.Drawing.Point(6, 11);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
        this.toolStrip1.Size = new System.Drawing.Size(174, 25);
        this.toolStrip1.TabIndex = 0;
        // 
        // AddButton
        // 
        this.AddButton.Image = global::App.Resources.Resources.add_16;
        this.AddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.AddButton.Name = "AddButton";
        this.AddButton.Size = new System.Drawing.Size(54, 22);
        this.AddButton.Text = "_Add";
        this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
        // 
        // EditButton
        // 
        this.EditButton.Enabled = false;
        this.EditButton.Image = global::App.Resources.Resources.edit_16;
        this.EditButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.EditButton.Name = "EditButton";
        this.EditButton.Size = new System.Drawing.Size(52, 22);
        this.EditButton.Text = "_Edit";
        this.EditButton.Click += new System.EventHandler(this.EditButton_Click);
        // 
        // DeleteButton
        // 
        this.DeleteButton.Enabled = false;
        this.DeleteButton.Image = global::App.Resources.Resources.delete;
        this.DeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.DeleteButton.Name = "DeleteButton";
        this.DeleteButton.Size = new System.Drawing.Size(65, 22);
        this.DeleteButton.Text = "_Delete";
        this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
        // 
        // lvwRecipients
        // 
        this.lvwRecipients.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.lvwRecipients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.EmailAddressColumn,
            this.columnHeader2});
        this.lvwRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lvwRecipients.HideSelection = false;
        this.lvwRecipients.Location = new System.Drawing.Point(3, 50);
        this.lvwRecipients.Name = "lvwRecipients";
        this.lvwRecipients.OwnerDraw = true;
        this.lvwRecipients.Size = new System.Drawing.Size(317, 131);
        this.lvwRecipients.TabIndex = 1;
        this.lvwRecipients.UseCompatibleStateImageBehavior = false;
        this.lvwRecipients.View = System.Windows.Forms.View.Details;
        this.lvwRecipients.SelectedIndexChanged += new System.EventHandler(this.LvwRecipients_SelectedIndexChanged);
        // 
        // EmailAddressColumn
        // 
        this.EmailAddressColumn.Text = "_Email Address";
        this.EmailAddressColumn.Width = 369;
        // 
        // columnHeader2
        // 
        this.columnHeader2.Text = "";
        this.columnHeader2.Width = 309;
        // 
        // chkEnabled
        // 
        this.chkEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.chkEnabled.AutoSize = true;
        this.tableLayoutSettings.SetColumnSpan(this.chkEnabled, 2);
        this.chkEnabled.Location = new System.Drawing.Point(3, 3);
        this.chkEnabled.Name = "chkEnabled";
        this.chkEnabled.Size = new System.Drawing.Size(71, 17);
        this.chkEnabled.TabIndex = 0;
        this.chkEnabled.Text = "_Enabled";
        this.chkEnabled.UseVisualStyleBackColor = true;
        this.chkEnabled.CheckedChanged += new System.EventHandler(this.ChkEnabled_CheckedChanged);
        // 
        // btnOK
        // 
        this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.btnOK.Location = new System.Drawing.Point(188, 365);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 23);
        this.btnOK.TabIndex = 1;
        this.btnOK.Text = "_OK";
        this.btnOK.UseVisualStyleBackColor = true;
        this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(269, 365);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "_Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // gbSchedule
        // 
        this.gbSchedule.AutoSize = true;
        this.gbSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutMain.SetColumnSpan(this.gbSchedule, 2);
        this.gbSchedule.Controls.Add(this.tableLayoutSchedule);
        this.gbSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbSchedule.Location = new System.Drawing.Point(3, 260);
        this.gbSchedule.Name = "gbSchedule";
        this.gbSchedule.Size = new System.Drawing.Size(341, 99);
        this.gbSchedule.TabIndex = 3;
        this.gbSchedule.TabStop = false;
        this.gbSchedule.Text = "_Schedule";
        // 
        // tableLayoutSchedule
        // 
        this.tableLayoutSchedule.AutoSize = true;
        this.tableLayoutSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutSchedule.ColumnCount = 4;
        this.tableLayoutSchedule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutSchedule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutSchedule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutSchedule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutSchedule.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutSchedule.Controls.Add(this.lblTimeOfDay, 0, 2);
        this.tableLayoutSchedule.Controls.Add(this.dtpTimeOfDay, 1, 2);
        this.tableLayoutSchedule.Controls.Add(this.lblInterval, 0, 0);
        this.tableLayoutSchedule.Controls.Add(this.lblDayOfWeek, 0, 1);
        this.tableLayoutSchedule.Controls.Add(this.cmbDay, 1, 1);
        this.tableLayoutSchedule.Controls.Add(this.lblEvery, 1, 0);
        this.tableLayoutSchedule.Controls.Add(this.cmbInterval, 3, 0);
        this.tableLayoutSchedule.Controls.Add(this.udInterval, 2, 0);
        this.tableLayoutSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutSchedule.Location = new System.Drawing.Point(3, 16);
        this.tableLayoutSchedule.Name = "tableLayoutSchedule";
        this.tableLayoutSchedule.RowCount = 3;
        this.tableLayoutSchedule.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutSchedule.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutSchedule.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutSchedule.Size = new System.Drawing.Size(335, 80);
        this.tableLayoutSchedule.TabIndex = 0;
        // 
        // lblTimeOfDay
        // 
        this.lblTimeOfDay.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblTimeOfDay.AutoSize = true;
        this.lblTimeOfDay.Location = new System.Drawing.Point(3, 60);
        this.lblTimeOfDay.Name = "lblTimeOfDay";
        this.lblTimeOfDay.Size = new System.Drawing.Size(73, 13);
        this.lblTimeOfDay.TabIndex = 2;
        this.lblTimeOfDay.Text = "_Time of Day:";
        // 
        // dtpTimeOfDay
        // 
        this.tableLayoutSchedule.SetColumnSpan(this.dtpTimeOfDay, 2);
        this.dtpTimeOfDay.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dtpTimeOfDay.Format = System.Windows.Forms.DateTimePickerFormat.Time;
        this.dtpTimeOfDay.Location = new System.Drawing.Point(88, 57);
        this.dtpTimeOfDay.Name = "dtpTimeOfDay";
        this.dtpTimeOfDay.ShowUpDown = true;
        this.dtpTimeOfDay.Size = new System.Drawing.Size(101, 20);
        this.dtpTimeOfDay.TabIndex = 3;
        this.dtpTimeOfDay.Value = new System.DateTime(2021, 3, 17, 0, 0, 0, 0);
        // 
        // lblInterval
        // 
        this.lblInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblInterval.AutoSize = true;
        this.lblInterval.Location = new System.Drawing.Point(3, 7);
        this.lblInterval.Name = "lblInterval";
        this.lblInterval.Size = new System.Drawing.Size(51, 13);
        this.lblInterval.TabIndex = 4;
        this.lblInterval.Text = "_Interval:";
        // 
        // lblDayOfWeek
        // 
        this.lblDayOfWeek.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblDayOfWeek.AutoSize = true;
        this.lblDayOfWeek.Location = new System.Drawing.Point(3, 34);
        this.lblDayOfWeek.Name = "lblDayOfWeek";
        this.lblDayOfWeek.Size = new System.Drawing.Size(79, 13);
        this.lblDayOfWeek.TabIndex = 4;
        this.lblDayOfWeek.Text = "_Day of Week:";
        // 
        // cmbDay
        // 
        this.cmbDay.BackColor = System.Drawing.SystemColors.Window;
        this.tableLayoutSchedule.SetColumnSpan(this.cmbDay, 2);
        this.cmbDay.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cmbDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbDay.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbDay.FormattingEnabled = true;
        this.cmbDay.Location = new System.Drawing.Point(88, 30);
        this.cmbDay.Name = "cmbDay";
        this.cmbDay.Size = new System.Drawing.Size(101, 21);
        this.cmbDay.TabIndex = 5;
        // 
        // lblEvery
        // 
        this.lblEvery.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblEvery.AutoSize = true;
        this.lblEvery.Location = new System.Drawing.Point(88, 7);
        this.lblEvery.Name = "lblEvery";
        this.lblEvery.Size = new System.Drawing.Size(40, 13);
        this.lblEvery.TabIndex = 4;
        this.lblEvery.Text = "_Every";
        // 
        // cmbInterval
        // 
        this.cmbInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.cmbInterval.BackColor = System.Drawing.SystemColors.Window;
        this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbInterval.ForeColor = System.Drawing.SystemColors.WindowText;
        this.cmbInterval.FormattingEnabled = true;
        this.cmbInterval.Location = new System.Drawing.Point(195, 3);
        this.cmbInterval.Name = "cmbInterval";
        this.cmbInterval.Size = new System.Drawing.Size(76, 21);
        this.cmbInterval.TabIndex = 5;
        this.cmbInterval.SelectedIndexChanged += new System.EventHandler(this.CmbInterval_SelectedIndexChanged);
        // 
        // udInterval
        // 
        this.udInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.udInterval.Location = new System.Drawing.Point(134, 3);
        this.udInterval.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
        this.udInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
        this.udInterval.Name = "udInterval";
        this.udInterval.Size = new System.Drawing.Size(55, 20);
        this.udInterval.TabIndex = 6;
        this.udInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
        // 
        // EmployeeExceptionsMailSettingsForm
        // 
        this.AcceptButton = this.btnOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(363, 407);
        this.Controls.Add(this.tableLayoutMain);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "EmployeeExceptionsMailSettingsForm";
        this.Padding = new System.Windows.Forms.Padding(8);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "_Scheduled Email Reports";
        ((System.ComponentModel.ISupportInitialize)(this.udInterval)).EndInit();
        this.tableLayoutMain.ResumeLayout(false);
        this.tableLayoutMain.PerformLayout();
        this.gbSettings.ResumeLayout(false);
        this.gbSettings.PerformLayout();
        this.tableLayoutSettings.ResumeLayout(false);
        this.tableLayoutSettings.PerformLayout();
        this.gbRecipients.ResumeLayout(false);
        this.gbRecipients.PerformLayout();
        this.tableLayoutRecipients.ResumeLayout(false);
        this.gbToolbar.ResumeLayout(false);
        this.gbToolbar.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.gbSchedule.ResumeLayout(false);
        this.gbSchedule.PerformLayout();
        this.tableLayoutSchedule.ResumeLayout(false);
        this.tableLayoutSchedule.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion

    #endregion
}
