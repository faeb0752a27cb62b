/*
 * A modal dialog that collects search criteria for POS exception events and returns them as a
 * VPOSEventSearchFilter. The public GetSearchFilter refreshes the pick lists (at most once a
 * minute), loads the given filter into the controls, shows the dialog, and on OK reads the
 * controls back into a new filter. Each criterion has a checkbox that enables its editor. The
 * timeframe is split across separate date and time pickers, which are recombined when read. Search
 * checks the range before the dialog is allowed to close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui;
using Vigil.Gui.Controls;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI;

internal class frmVPOSAlarmSearch : FormVigilBase
{
	private readonly CVPOSSettings m_oSettings;

	private readonly CServer m_oServer;

	private IContainer components;

	private GroupBox fraSearchCriteria;

	private DateTimePicker dtpToTime;

	private CustomDateTimePicker dtpToDate;

	private DateTimePicker dtpFromTime;

	private CustomDateTimePicker dtpFromDate;

	public Label lblTo;

	public Label lblFrom;

	private CheckBox chkNotes;

	private CheckBox chkFlag;

	private CheckBox chkRegister;

	private CheckBox chkCashier;

	private CheckBox chkException;

	public RadioButton optAnd;

	public RadioButton optOr;

	public Button buttonReset;

	public Button buttonSearch;

	public Button btnCancel;

	private TableLayoutPanel tableLayoutCriteria;

	private FlowLayoutPanel flowLayoutPanel3;

	private FlowLayoutPanel flowLayoutTimeframe;

	private FlowLayoutPanel flowLayoutPanel1;

	private VigilCheckedListBox lstExceptions;

	private CheckBox chkId;

	private TableLayoutPanel tableLayoutMain;

	private CheckBox chkTimeframe;

	private TextBox txtId;

	public VigilComboBox cboNotes;

	public VigilComboBox cboFlag;

	public VigilComboBox cboRegister;

	public VigilComboBox cboCashier;

	/// <summary>
	/// Starts at MinValue so the first PopulateDropdowns call always refreshes. It is compared
	/// against UtcNow, so local clock changes do not affect the throttle.
	/// </summary>
	private DateTime lastDropdownsRefresh = DateTime.MinValue;

	public frmVPOSAlarmSearch(CVPOSSettings oSettings)
	{
		m_oSettings = oSettings;
		m_oServer = oSettings.Server;
		InitializeComponent();
		InitializeVigilForm(true, 120);
	}

	protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
	{
		base.PerformCustomScaling(fontFactor, dpiFactor);
		CustomDateTimePicker fromDatePicker = dtpFromDate;
		DateTimePicker fromTimePicker = dtpFromTime;
		// All four pickers take the scaled width of dtpToTime, so they stay equal. For example, 97
		// * 1.25 = 121.25 truncates to 121.
		int width = (int)((float)dtpToTime.Width * fontFactor.Width);
		dtpToTime.Width = width;
		dtpToDate.Width = width;
		fromTimePicker.Width = width;
		fromDatePicker.Width = width;
	}

	protected override void LoadResourceStrings()
	{
		base.Text = Languages.GetLanString("IDS_SEARCH") + " " + Languages.GetLanString("IDS_POS_EXCEPTION_EVENTS") + " [" + m_oServer.Description + "]";
		fraSearchCriteria.Text = Languages.GetLanString("IDS_SEARCH_CRITERIA");
		chkTimeframe.Text = Languages.GetLanString("IDS_TIMEFRAME") + ":";
		lblFrom.Text = Languages.GetLanString("IDS_FROM") + ":";
		lblTo.Text = Languages.GetLanString("IDS_TO") + ":";
		chkException.Text = Languages.GetLanString("IDS_EXCEPTION");
		chkCashier.Text = Languages.GetLanString("IDS_CASHIER");
		chkRegister.Text = Languages.GetLanString("IDS_DEFAULTREGISTER");
		chkFlag.Text = Languages.GetLanString("IDS_FLAG");
		chkNotes.Text = Languages.GetLanString("IDS_NOTES");
		chkId.Text = Languages.GetLanString("IDS_ID");
		optAnd.Text = Languages.GetLanString("IDS_AND_MATCH_ALL_SELECTED");
		optOr.Text = Languages.GetLanString("IDS_OR_MATCH_ANY_SELECTED");
		buttonReset.Text = Languages.GetLanString("IDS_RESET");
		buttonSearch.Text = Languages.GetLanString("IDS_SEARCH");
		btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
		// Clearing first keeps exactly two items. Index 0 means Yes and index 1 means No;
		// GetSearchFilter and ResetUI both depend on that order.
		cboNotes.Items.Clear();
		cboNotes.Items.Add(Languages.GetLanString("IDS_YES"));
		cboNotes.Items.Add(Languages.GetLanString("IDS_NO"));
	}

	public VPOSEventSearchFilter GetSearchFilter(Form owner, VPOSEventSearchFilter filter)
	{
		// Must run before ResetUI, which selects combo entries and checks list items by matching
		// them against the lists' current contents.
		PopulateDropdowns();
		ResetUI(filter);
		if (ShowDialog(owner) == DialogResult.OK)
		{
			// Any result other than OK, including Cancel or closing the window, returns null.
			return GetSearchFilter();
		}
		return null;
	}

	private VPOSEventSearchFilter GetSearchFilter()
	{
		VPOSEventSearchFilter filter = new VPOSEventSearchFilter
		{
			TimeframeEnabled = chkTimeframe.Checked
		};
		// Only the date part of the date picker and only the time of day of the time picker are
		// used. The other half of each picker's value is ignored.
		filter.FromDate = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
		filter.ToDate = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;
		filter.AndMatch = optAnd.Checked;
		filter.ExceptionEnabled = chkException.Checked;
		filter.CashierEnabled = chkCashier.Checked;
		// The combos are DropDownList, so Text is empty when nothing is selected.
		filter.CashierFilter = cboCashier.Text;
		filter.RegisterEnabled = chkRegister.Checked;
		filter.RegisterFilter = cboRegister.Text;
		filter.FlagEnabled = chkFlag.Checked;
		filter.FlagFilter = cboFlag.Text;
		filter.NotesEnabled = chkNotes.Checked;
		filter.NotesYes = cboNotes.SelectedIndex == 0;
		filter.IDEnabled = chkId.Checked;
		filter.IDFilter = txtId.Text;
		foreach (object item in lstExceptions.CheckedItems)
		{
			filter.ExceptionFilter.Add(item.ToString());
		}
		return filter;
	}

	private bool ValidateFilter()
	{
		// Enabled reads false when the parent timeframe panel is disabled, so the range is checked
		// only while Timeframe is ticked. Equal From and To times pass, since only From > To is
		// rejected.
		if (dtpFromDate.Enabled)
		{
			DateTime value = dtpFromDate.Value.Date + dtpFromTime.Value.TimeOfDay;
			DateTime value2 = dtpToDate.Value.Date + dtpToTime.Value.TimeOfDay;
			if (value > value2)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_ERRDATE"), Languages.GetLanString("IDS_ERRORCAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				dtpFromDate.Focus();
				return false;
			}
		}
		return true;
	}

	private void PopulateDropdowns()
	{
		// Example: if the dialog is reopened 30 seconds after a refresh, this returns at once and
		// the lists keep their previous items.
		if ((DateTime.UtcNow - lastDropdownsRefresh).TotalSeconds < 60.0)
		{
			return;
		}
		lstExceptions.Items.Clear();
		if (m_oSettings.colExceptions == null)
		{
			// Loaded lazily. The second null check covers a failed load; in that case the list
			// stays empty and even "No Description" is not added.
			CVPOSClient.VPOSLoadExceptionCollection(m_oSettings);
		}
		if (m_oSettings.colExceptions != null)
		{
			foreach (CVPOSException value in m_oSettings.colExceptions.Values)
			{
				if (value.DisplayInReportPredefinedExceptionsList)
				{
					lstExceptions.Items.Add(value.Description);
				}
			}
			// Appended after the configured descriptions, so it always comes last and can be
			// checked like any other exception.
			lstExceptions.Items.Add("No Description");
		}
		cboCashier.Items.Clear();
		ComboBox.ObjectCollection objectCollection = cboCashier.Items;
		object[] items = CVPOS.GetDistinctAlarmColumnValues(m_oSettings, CVPOS.EnumVPOSAlarmColumns.eAlarmCashier).ToArray();
		objectCollection.AddRange(items);
		cboRegister.Items.Clear();
		objectCollection = cboRegister.Items;
		items = CVPOS.GetDistinctAlarmColumnValues(m_oSettings, CVPOS.EnumVPOSAlarmColumns.eAlarmRegisterNum).ToArray();
		objectCollection.AddRange(items);
		cboFlag.Items.Clear();
		if (m_oSettings.AlarmFlags != null)
		{
			foreach (VPOSAlarmFlag alarmFlag in m_oSettings.AlarmFlags)
			{
				cboFlag.Items.Add(alarmFlag.FlagName);
			}
		}
		// Set only after every list has been filled, so a throw partway through leaves the old
		// timestamp and the next call retries.
		lastDropdownsRefresh = DateTime.UtcNow;
	}

	private void ResetUI(VPOSEventSearchFilter filter)
	{
		// A null filter means defaults; the Reset button relies on this.
		if (filter == null)
		{
			filter = new VPOSEventSearchFilter();
		}
		chkTimeframe.Checked = filter.TimeframeEnabled;
		// Even when the timeframe is off, the pickers get a default range, so ticking the checkbox
		// shows sensible values.
		if (!filter.TimeframeEnabled)
		{
			if (m_oServer.IsReviewStation)
			{
				SetReviewStationDates(m_oServer);
			}
			else
			{
				CLocalServerTimeSwitch cLocalServerTimeSwitch = new CLocalServerTimeSwitch();
				DateTime time = cLocalServerTimeSwitch.ToClientSearchDisplayTime(m_oServer, DateTime.Now);
				// Example: a display time of 00:30 gives a From value of 23:30 on the previous
				// day. Both the date and time pickers receive that full value.
				DateTime dateTime = time.AddMinutes(-60.0);
				dtpFromDate.Value = dateTime;
				dtpFromTime.Value = dateTime;
				dtpToDate.Value = time;
				dtpToTime.Value = time;
			}
		}
		else
		{
			dtpFromDate.Value = filter.FromDate;
			dtpFromTime.Value = filter.FromDate;
			dtpToDate.Value = filter.ToDate;
			dtpToTime.Value = filter.ToDate;
		}
		optAnd.Checked = filter.AndMatch;
		chkException.Checked = filter.ExceptionEnabled;
		for (int i = 0; i < lstExceptions.Items.Count; i++)
		{
			// Matching ignores case. Filter entries that no longer appear in the list are silently
			// dropped.
			lstExceptions.SetItemChecked(i, filter.ExceptionFilter.Select((string x) => x.ToLower()).Contains(lstExceptions.Items[i].ToString().ToLower()));
		}
		chkCashier.Checked = filter.CashierEnabled;
		// FindString matches the first item that starts with the text, so "12" can select "123".
		// When no item matches, it returns -1, which clears the selection.
		cboCashier.SelectedIndex = cboCashier.FindString(filter.CashierFilter);
		chkRegister.Checked = filter.RegisterEnabled;
		cboRegister.SelectedIndex = cboRegister.FindString(filter.RegisterFilter);
		chkFlag.Checked = filter.FlagEnabled;
		cboFlag.SelectedIndex = cboFlag.FindString(filter.FlagFilter);
		chkNotes.Checked = filter.NotesEnabled;
		// NotesYes true selects index 0 (Yes); false selects index 1 (No).
		cboNotes.SelectedIndex = ((!filter.NotesYes) ? 1 : 0);
		chkId.Checked = filter.IDEnabled;
		txtId.Text = filter.IDFilter;
	}

	/// <summary>
	/// Requests the POS data start and end times from the server. Only when both fields parse
	/// (using current culture) are the four pickers set; otherwise they keep whatever values they
	/// already held.
	/// </summary>
	private void SetReviewStationDates(CServer server)
	{
		if (server.IsReviewStation)
		{
			Parser parser = server.SendSimpleRequest(eCommand.eGetPOSInfo, false, true);
			string startText = parser.Field("VPOSDataStartTime", "");
			string endText = parser.Field("VPOSDataEndTime", "");
			if (DateTime.TryParse(startText, out var start) && DateTime.TryParse(endText, out var end))
			{
				dtpFromDate.Value = start;
				dtpFromTime.Value = start;
				dtpToDate.Value = end;
				dtpToTime.Value = end;
			}
		}
	}

	/// <summary>
	/// Each criterion checkbox enables its editor and focuses it when ticked. Editors start
	/// disabled in InitializeComponent, and only these handlers change that.
	/// </summary>
	private void ChkException_CheckedChanged(object sender, EventArgs e)
	{
		lstExceptions.Enabled = chkException.Checked;
		if (lstExceptions.Enabled)
		{
			lstExceptions.Focus();
		}
	}

	private void ChkCashier_CheckedChanged(object sender, EventArgs e)
	{
		cboCashier.Enabled = chkCashier.Checked;
		if (cboCashier.Enabled)
		{
			cboCashier.Focus();
		}
	}

	private void ChkRegister_CheckedChanged(object sender, EventArgs e)
	{
		cboRegister.Enabled = chkRegister.Checked;
		if (cboRegister.Enabled)
		{
			cboRegister.Focus();
		}
	}

	private void ChkFlag_CheckedChanged(object sender, EventArgs e)
	{
		cboFlag.Enabled = chkFlag.Checked;
		if (cboFlag.Enabled)
		{
			cboFlag.Focus();
		}
	}

	private void ChkNotes_CheckedChanged(object sender, EventArgs e)
	{
		cboNotes.Enabled = chkNotes.Checked;
		if (cboNotes.Enabled)
		{
			cboNotes.Focus();
		}
	}

	private void ChkId_CheckedChanged(object sender, EventArgs e)
	{
		txtId.Enabled = chkId.Checked;
		if (txtId.Enabled)
		{
			txtId.Focus();
		}
	}

	/// <summary>
	/// The button's DialogResult is already OK before this handler runs. Hide ends the modal loop
	/// with that result.
	/// </summary>
	private void ButtonSearch_Click(object sender, EventArgs e)
	{
		if (ValidateFilter())
		{
			Hide();
		}
		else
		{
			// Resetting to None cancels the close, so the dialog stays open after a failed
			// validation.
			base.DialogResult = DialogResult.None;
		}
	}

	private void ButtonReset_Click(object sender, EventArgs e)
	{
		// Only control values return to defaults; the pick-list contents are left as they are.
		ResetUI(null);
	}

	private void BtnCancel_Click(object sender, EventArgs e)
	{
		// btnCancel's DialogResult is Cancel, so the caller receives null.
		Hide();
	}

	private void ChkTimeframe_CheckedChanged(object sender, EventArgs e)
	{
		// Disabling the panel disables all four pickers, which turns off range validation.
		flowLayoutTimeframe.Enabled = chkTimeframe.Checked;
		if (flowLayoutTimeframe.Enabled)
		{
			dtpFromDate.Focus();
		}
	}

	protected override void LoadResourceIcons()
	{
		base.Icon = Vigil.Theme.VigilThemeManager.LoadResourceIcon(base.Icon, "search_ico");
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out the criteria grid (label or checkbox in columns 0 and 2, editors in columns 1 and
	/// 3) above a right-to-left button row. It wires the CheckedChanged and Click handlers. Search
	/// is set as the AcceptButton and Cancel as the CancelButton, so Enter and Escape map to them.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmVPOSAlarmSearch));
		fraSearchCriteria = new GroupBox();
		tableLayoutCriteria = new TableLayoutPanel();
		chkTimeframe = new CheckBox();
		flowLayoutTimeframe = new FlowLayoutPanel();
		lblFrom = new Label();
		dtpFromDate = new CustomDateTimePicker();
		dtpFromTime = new DateTimePicker();
		lblTo = new Label();
		dtpToDate = new CustomDateTimePicker();
		dtpToTime = new DateTimePicker();
		flowLayoutPanel1 = new FlowLayoutPanel();
		optAnd = new RadioButton();
		optOr = new RadioButton();
		cboFlag = new VigilComboBox();
		cboNotes = new VigilComboBox();
		chkException = new CheckBox();
		cboRegister = new VigilComboBox();
		cboCashier = new VigilComboBox();
		chkCashier = new CheckBox();
		chkNotes = new CheckBox();
		chkRegister = new CheckBox();
		chkFlag = new CheckBox();
		lstExceptions = new VigilCheckedListBox();
		chkId = new CheckBox();
		txtId = new TextBox();
		flowLayoutPanel3 = new FlowLayoutPanel();
		btnCancel = new Button();
		buttonSearch = new Button();
		buttonReset = new Button();
		tableLayoutMain = new TableLayoutPanel();
		fraSearchCriteria.SuspendLayout();
		tableLayoutCriteria.SuspendLayout();
		flowLayoutTimeframe.SuspendLayout();
		flowLayoutPanel1.SuspendLayout();
		flowLayoutPanel3.SuspendLayout();
		tableLayoutMain.SuspendLayout();
		SuspendLayout();
		fraSearchCriteria.AutoSize = true;
		fraSearchCriteria.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		fraSearchCriteria.Controls.Add(tableLayoutCriteria);
		fraSearchCriteria.Dock = DockStyle.Fill;
		fraSearchCriteria.Location = new Point(3, 3);
		fraSearchCriteria.Name = "fraSearchCriteria";
		fraSearchCriteria.Size = new Size(586, 266);
		fraSearchCriteria.TabIndex = 0;
		fraSearchCriteria.TabStop = false;
		fraSearchCriteria.Text = "_Search Criteria";
		tableLayoutCriteria.AutoSize = true;
		tableLayoutCriteria.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutCriteria.ColumnCount = 4;
		tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
		tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle());
		tableLayoutCriteria.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayoutCriteria.Controls.Add(chkTimeframe, 0, 0);
		tableLayoutCriteria.Controls.Add(flowLayoutTimeframe, 1, 0);
		tableLayoutCriteria.Controls.Add(flowLayoutPanel1, 1, 1);
		tableLayoutCriteria.Controls.Add(cboFlag, 3, 3);
		tableLayoutCriteria.Controls.Add(cboNotes, 3, 4);
		tableLayoutCriteria.Controls.Add(chkException, 0, 2);
		tableLayoutCriteria.Controls.Add(cboRegister, 1, 4);
		tableLayoutCriteria.Controls.Add(cboCashier, 1, 3);
		tableLayoutCriteria.Controls.Add(chkCashier, 0, 3);
		tableLayoutCriteria.Controls.Add(chkNotes, 2, 4);
		tableLayoutCriteria.Controls.Add(chkRegister, 0, 4);
		tableLayoutCriteria.Controls.Add(chkFlag, 2, 3);
		tableLayoutCriteria.Controls.Add(lstExceptions, 1, 2);
		tableLayoutCriteria.Controls.Add(chkId, 0, 5);
		tableLayoutCriteria.Controls.Add(txtId, 1, 5);
		tableLayoutCriteria.Dock = DockStyle.Fill;
		tableLayoutCriteria.Location = new Point(3, 17);
		tableLayoutCriteria.Name = "tableLayoutCriteria";
		tableLayoutCriteria.RowCount = 6;
		tableLayoutCriteria.RowStyles.Add(new RowStyle());
		tableLayoutCriteria.RowStyles.Add(new RowStyle());
		tableLayoutCriteria.RowStyles.Add(new RowStyle());
		tableLayoutCriteria.RowStyles.Add(new RowStyle());
		tableLayoutCriteria.RowStyles.Add(new RowStyle());
		tableLayoutCriteria.RowStyles.Add(new RowStyle());
		tableLayoutCriteria.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableLayoutCriteria.Size = new Size(580, 246);
		tableLayoutCriteria.TabIndex = 0;
		chkTimeframe.Anchor = AnchorStyles.Left;
		chkTimeframe.AutoSize = true;
		chkTimeframe.Location = new Point(3, 6);
		chkTimeframe.Name = "chkTimeframe";
		chkTimeframe.Size = new Size(82, 17);
		chkTimeframe.TabIndex = 0;
		chkTimeframe.Text = "_Timeframe";
		chkTimeframe.UseVisualStyleBackColor = true;
		chkTimeframe.CheckedChanged += new EventHandler(ChkTimeframe_CheckedChanged);
		flowLayoutTimeframe.AutoSize = true;
		flowLayoutTimeframe.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutCriteria.SetColumnSpan(flowLayoutTimeframe, 3);
		flowLayoutTimeframe.Controls.Add(lblFrom);
		flowLayoutTimeframe.Controls.Add(dtpFromDate);
		flowLayoutTimeframe.Controls.Add(dtpFromTime);
		flowLayoutTimeframe.Controls.Add(lblTo);
		flowLayoutTimeframe.Controls.Add(dtpToDate);
		flowLayoutTimeframe.Controls.Add(dtpToTime);
		flowLayoutTimeframe.Dock = DockStyle.Fill;
		flowLayoutTimeframe.Enabled = false;
		flowLayoutTimeframe.Location = new Point(88, 0);
		flowLayoutTimeframe.Margin = new Padding(0);
		flowLayoutTimeframe.Name = "flowLayoutTimeframe";
		flowLayoutTimeframe.Size = new Size(492, 30);
		flowLayoutTimeframe.TabIndex = 1;
		flowLayoutTimeframe.WrapContents = false;
		lblFrom.Anchor = AnchorStyles.Left;
		lblFrom.AutoSize = true;
		lblFrom.BackColor = SystemColors.Control;
		lblFrom.Cursor = Cursors.Default;
		lblFrom.FlatStyle = FlatStyle.System;
		lblFrom.ForeColor = SystemColors.ControlText;
		lblFrom.Location = new Point(3, 8);
		lblFrom.Name = "lblFrom";
		lblFrom.RightToLeft = RightToLeft.No;
		lblFrom.Size = new Size(35, 13);
		lblFrom.TabIndex = 0;
		lblFrom.Text = "From:";
		lblFrom.TextAlign = ContentAlignment.TopRight;
		dtpFromDate.Anchor = AnchorStyles.Left;
		dtpFromDate.Format = DateTimePickerFormat.Short;
		dtpFromDate.Location = new Point(44, 3);
		dtpFromDate.MinimumSize = new Size(0, 24);
		dtpFromDate.Name = "dtpFromDate";
		dtpFromDate.Size = new Size(97, 24);
		dtpFromDate.TabIndex = 1;
		dtpFromTime.Anchor = AnchorStyles.Left;
		dtpFromTime.Format = DateTimePickerFormat.Time;
		dtpFromTime.Location = new Point(147, 3);
		dtpFromTime.MinimumSize = new Size(0, 24);
		dtpFromTime.Name = "dtpFromTime";
		dtpFromTime.ShowUpDown = true;
		dtpFromTime.Size = new Size(97, 24);
		dtpFromTime.TabIndex = 2;
		lblTo.Anchor = AnchorStyles.Left;
		lblTo.AutoSize = true;
		lblTo.BackColor = SystemColors.Control;
		lblTo.Cursor = Cursors.Default;
		lblTo.FlatStyle = FlatStyle.System;
		lblTo.ForeColor = SystemColors.ControlText;
		lblTo.Location = new Point(250, 8);
		lblTo.Name = "lblTo";
		lblTo.RightToLeft = RightToLeft.No;
		lblTo.Size = new Size(23, 13);
		lblTo.TabIndex = 3;
		lblTo.Text = "To:";
		lblTo.TextAlign = ContentAlignment.TopRight;
		dtpToDate.Anchor = AnchorStyles.Left;
		dtpToDate.Format = DateTimePickerFormat.Short;
		dtpToDate.Location = new Point(279, 3);
		dtpToDate.MinimumSize = new Size(0, 24);
		dtpToDate.Name = "dtpToDate";
		dtpToDate.Size = new Size(97, 24);
		dtpToDate.TabIndex = 4;
		dtpToTime.Anchor = AnchorStyles.Left;
		dtpToTime.Format = DateTimePickerFormat.Time;
		dtpToTime.Location = new Point(382, 3);
		dtpToTime.MinimumSize = new Size(0, 24);
		dtpToTime.Name = "dtpToTime";
		dtpToTime.ShowUpDown = true;
		dtpToTime.Size = new Size(97, 24);
		dtpToTime.TabIndex = 5;
		flowLayoutPanel1.AutoSize = true;
		flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutCriteria.SetColumnSpan(flowLayoutPanel1, 3);
		flowLayoutPanel1.Controls.Add(optAnd);
		flowLayoutPanel1.Controls.Add(optOr);
		flowLayoutPanel1.Dock = DockStyle.Fill;
		flowLayoutPanel1.Location = new Point(91, 33);
		flowLayoutPanel1.Name = "flowLayoutPanel1";
		flowLayoutPanel1.Size = new Size(486, 24);
		flowLayoutPanel1.TabIndex = 2;
		flowLayoutPanel1.WrapContents = false;
		optAnd.Anchor = AnchorStyles.Left;
		optAnd.AutoSize = true;
		optAnd.BackColor = SystemColors.Control;
		optAnd.Checked = true;
		optAnd.Cursor = Cursors.Default;
		optAnd.FlatStyle = FlatStyle.System;
		optAnd.ForeColor = SystemColors.ControlText;
		optAnd.Location = new Point(3, 3);
		optAnd.Name = "optAnd";
		optAnd.RightToLeft = RightToLeft.No;
		optAnd.Size = new Size(149, 18);
		optAnd.TabIndex = 0;
		optAnd.TabStop = true;
		optAnd.Text = "AND - Match All Selected";
		optAnd.UseVisualStyleBackColor = false;
		optOr.Anchor = AnchorStyles.Left;
		optOr.AutoSize = true;
		optOr.BackColor = SystemColors.Control;
		optOr.Cursor = Cursors.Default;
		optOr.FlatStyle = FlatStyle.System;
		optOr.ForeColor = SystemColors.ControlText;
		optOr.Location = new Point(158, 3);
		optOr.Name = "optOr";
		optOr.RightToLeft = RightToLeft.No;
		optOr.Size = new Size(151, 18);
		optOr.TabIndex = 1;
		optOr.Text = "OR - Match Any Selected";
		optOr.UseVisualStyleBackColor = false;
		cboFlag.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		cboFlag.BackColor = SystemColors.Window;
		cboFlag.Cursor = Cursors.Default;
		cboFlag.DropDownStyle = ComboBoxStyle.DropDownList;
		cboFlag.Enabled = false;
		cboFlag.ForeColor = SystemColors.WindowText;
		cboFlag.Location = new Point(370, 169);
		cboFlag.MaxLength = 20;
		cboFlag.Name = "cboFlag";
		cboFlag.RightToLeft = RightToLeft.No;
		cboFlag.Size = new Size(207, 21);
		cboFlag.TabIndex = 8;
		cboNotes.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		cboNotes.BackColor = SystemColors.Window;
		cboNotes.Cursor = Cursors.Default;
		cboNotes.DropDownStyle = ComboBoxStyle.DropDownList;
		cboNotes.Enabled = false;
		cboNotes.ForeColor = SystemColors.WindowText;
		cboNotes.Location = new Point(370, 196);
		cboNotes.MaxLength = 256;
		cboNotes.Name = "cboNotes";
		cboNotes.RightToLeft = RightToLeft.No;
		cboNotes.Size = new Size(207, 21);
		cboNotes.TabIndex = 12;
		chkException.AutoSize = true;
		chkException.Location = new Point(3, 63);
		chkException.Name = "chkException";
		chkException.Size = new Size(79, 17);
		chkException.TabIndex = 3;
		chkException.Text = "_Exception";
		chkException.UseVisualStyleBackColor = true;
		chkException.CheckedChanged += new EventHandler(ChkException_CheckedChanged);
		cboRegister.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		cboRegister.BackColor = SystemColors.Window;
		cboRegister.Cursor = Cursors.Default;
		cboRegister.DropDownStyle = ComboBoxStyle.DropDownList;
		cboRegister.Enabled = false;
		cboRegister.ForeColor = SystemColors.WindowText;
		cboRegister.FormatString = "N0";
		cboRegister.Location = new Point(91, 196);
		cboRegister.MaxLength = 4;
		cboRegister.Name = "cboRegister";
		cboRegister.RightToLeft = RightToLeft.No;
		cboRegister.Size = new Size(207, 21);
		cboRegister.TabIndex = 10;
		cboCashier.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		cboCashier.BackColor = SystemColors.Window;
		cboCashier.Cursor = Cursors.Default;
		cboCashier.DropDownStyle = ComboBoxStyle.DropDownList;
		cboCashier.Enabled = false;
		cboCashier.ForeColor = SystemColors.WindowText;
		cboCashier.Location = new Point(91, 169);
		cboCashier.MaxLength = 50;
		cboCashier.Name = "cboCashier";
		cboCashier.RightToLeft = RightToLeft.No;
		cboCashier.Size = new Size(207, 21);
		cboCashier.TabIndex = 6;
		chkCashier.Anchor = AnchorStyles.Left;
		chkCashier.AutoSize = true;
		chkCashier.Location = new Point(3, 171);
		chkCashier.Name = "chkCashier";
		chkCashier.Size = new Size(68, 17);
		chkCashier.TabIndex = 5;
		chkCashier.Text = "_Cashier";
		chkCashier.UseVisualStyleBackColor = true;
		chkCashier.CheckedChanged += new EventHandler(ChkCashier_CheckedChanged);
		chkNotes.Anchor = AnchorStyles.Left;
		chkNotes.AutoSize = true;
		chkNotes.Location = new Point(304, 197);
		chkNotes.Name = "chkNotes";
		chkNotes.Size = new Size(60, 17);
		chkNotes.TabIndex = 11;
		chkNotes.Text = "_Notes";
		chkNotes.UseVisualStyleBackColor = true;
		chkNotes.CheckedChanged += new EventHandler(ChkNotes_CheckedChanged);
		chkRegister.Anchor = AnchorStyles.Left;
		chkRegister.AutoSize = true;
		chkRegister.Location = new Point(3, 197);
		chkRegister.Name = "chkRegister";
		chkRegister.Size = new Size(72, 17);
		chkRegister.TabIndex = 9;
		chkRegister.Text = "_Register";
		chkRegister.UseVisualStyleBackColor = true;
		chkRegister.CheckedChanged += new EventHandler(ChkRegister_CheckedChanged);
		chkFlag.Anchor = AnchorStyles.Left;
		chkFlag.AutoSize = true;
		chkFlag.Location = new Point(304, 171);
		chkFlag.Name = "chkFlag";
		chkFlag.Size = new Size(52, 17);
		chkFlag.TabIndex = 7;
		chkFlag.Text = "_Flag";
		chkFlag.UseVisualStyleBackColor = true;
		chkFlag.CheckedChanged += new EventHandler(ChkFlag_CheckedChanged);
		lstExceptions.CheckOnClick = true;
		tableLayoutCriteria.SetColumnSpan(lstExceptions, 3);
		lstExceptions.Dock = DockStyle.Fill;
		lstExceptions.Enabled = false;
		lstExceptions.FormattingEnabled = true;
		lstExceptions.IntegralHeight = false;
		lstExceptions.Location = new Point(91, 63);
		lstExceptions.Name = "lstExceptions";
		lstExceptions.Size = new Size(486, 100);
		lstExceptions.TabIndex = 4;
		chkId.Anchor = AnchorStyles.Left;
		chkId.AutoSize = true;
		chkId.Location = new Point(3, 224);
		chkId.Name = "chkId";
		chkId.Size = new Size(43, 17);
		chkId.TabIndex = 13;
		chkId.Text = "_ID";
		chkId.UseVisualStyleBackColor = true;
		chkId.CheckedChanged += new EventHandler(ChkId_CheckedChanged);
		txtId.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		txtId.Enabled = false;
		txtId.Location = new Point(91, 222);
		txtId.MaxLength = 19;
		txtId.Name = "txtId";
		txtId.Size = new Size(207, 21);
		txtId.TabIndex = 14;
		flowLayoutPanel3.Anchor = AnchorStyles.Right;
		flowLayoutPanel3.AutoSize = true;
		flowLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		flowLayoutPanel3.Controls.Add(btnCancel);
		flowLayoutPanel3.Controls.Add(buttonSearch);
		flowLayoutPanel3.Controls.Add(buttonReset);
		flowLayoutPanel3.FlowDirection = FlowDirection.RightToLeft;
		flowLayoutPanel3.Location = new Point(322, 276);
		flowLayoutPanel3.Margin = new Padding(0);
		flowLayoutPanel3.Name = "flowLayoutPanel3";
		flowLayoutPanel3.Size = new Size(270, 29);
		flowLayoutPanel3.TabIndex = 1;
		flowLayoutPanel3.WrapContents = false;
		btnCancel.Anchor = AnchorStyles.Left;
		btnCancel.AutoSize = true;
		btnCancel.BackColor = SystemColors.Control;
		btnCancel.Cursor = Cursors.Default;
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.FlatStyle = FlatStyle.System;
		btnCancel.ForeColor = SystemColors.ControlText;
		btnCancel.Location = new Point(183, 3);
		btnCancel.Name = "btnCancel";
		btnCancel.RightToLeft = RightToLeft.No;
		btnCancel.Size = new Size(84, 23);
		btnCancel.TabIndex = 2;
		btnCancel.Text = "Cancel";
		btnCancel.TextImageRelation = TextImageRelation.ImageAboveText;
		btnCancel.UseVisualStyleBackColor = false;
		btnCancel.Click += new EventHandler(BtnCancel_Click);
		buttonSearch.Anchor = AnchorStyles.Left;
		buttonSearch.AutoSize = true;
		buttonSearch.BackColor = SystemColors.Control;
		buttonSearch.Cursor = Cursors.Default;
		buttonSearch.DialogResult = DialogResult.OK;
		buttonSearch.FlatStyle = FlatStyle.System;
		buttonSearch.ForeColor = SystemColors.ControlText;
		buttonSearch.Location = new Point(93, 3);
		buttonSearch.Name = "buttonSearch";
		buttonSearch.RightToLeft = RightToLeft.No;
		buttonSearch.Size = new Size(84, 23);
		buttonSearch.TabIndex = 1;
		buttonSearch.Text = "Search";
		buttonSearch.TextImageRelation = TextImageRelation.ImageAboveText;
		buttonSearch.UseVisualStyleBackColor = false;
		buttonSearch.Click += new EventHandler(ButtonSearch_Click);
		buttonReset.Anchor = AnchorStyles.Left;
		buttonReset.AutoSize = true;
		buttonReset.BackColor = SystemColors.Control;
		buttonReset.Cursor = Cursors.Default;
		buttonReset.FlatStyle = FlatStyle.System;
		buttonReset.ForeColor = SystemColors.ControlText;
		buttonReset.Location = new Point(3, 3);
		buttonReset.Name = "buttonReset";
		buttonReset.RightToLeft = RightToLeft.No;
		buttonReset.Size = new Size(84, 23);
		buttonReset.TabIndex = 0;
		buttonReset.Text = "Reset";
		buttonReset.TextImageRelation = TextImageRelation.ImageAboveText;
		buttonReset.UseVisualStyleBackColor = false;
		buttonReset.Click += new EventHandler(ButtonReset_Click);
		tableLayoutMain.AutoSize = true;
		tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutMain.ColumnCount = 1;
		tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableLayoutMain.Controls.Add(flowLayoutPanel3, 0, 1);
		tableLayoutMain.Controls.Add(fraSearchCriteria, 0, 0);
		tableLayoutMain.Dock = DockStyle.Fill;
		tableLayoutMain.Location = new Point(8, 8);
		tableLayoutMain.Name = "tableLayoutMain";
		tableLayoutMain.RowCount = 2;
		tableLayoutMain.RowStyles.Add(new RowStyle());
		tableLayoutMain.RowStyles.Add(new RowStyle());
		tableLayoutMain.Size = new Size(592, 309);
		tableLayoutMain.TabIndex = 0;
		base.AcceptButton = buttonSearch;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		AutoSize = true;
		base.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.CancelButton = btnCancel;
		base.ClientSize = new Size(608, 325);
		base.Controls.Add(tableLayoutMain);
		base.DisableAutoTabOrder = true;
		Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "frmVPOSAlarmSearch";
		base.Padding = new Padding(8);
		base.ShowInTaskbar = false;
		base.StartPosition = FormStartPosition.CenterParent;
		Text = "_Exception Event Search";
		fraSearchCriteria.ResumeLayout(false);
		fraSearchCriteria.PerformLayout();
		tableLayoutCriteria.ResumeLayout(false);
		tableLayoutCriteria.PerformLayout();
		flowLayoutTimeframe.ResumeLayout(false);
		flowLayoutTimeframe.PerformLayout();
		flowLayoutPanel1.ResumeLayout(false);
		flowLayoutPanel1.PerformLayout();
		flowLayoutPanel3.ResumeLayout(false);
		flowLayoutPanel3.PerformLayout();
		tableLayoutMain.ResumeLayout(false);
		tableLayoutMain.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
