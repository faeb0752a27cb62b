/*
 * Shows point-of-sale records for a single cashier in a virtual-mode grid and lets the user open a
 * receipt, start video playback and acknowledge, flag or annotate alarms tied to those records.
 * Display stores its parameters in fields, derives column visibility from the parsers' field
 * names, loads settings, shows the form and calls RefreshData. RefreshData rebuilds gridData,
 * which DgData_CellValueNeeded serves to the grid, then fills vposAlarms keyed by POS idx; that
 * dictionary drives row colours, the Event ID column and which buttons and menu items are enabled.
 * Receipt drill-down opens a second instance of this form and forwards its playback events.
 * UpdateEvents reloads the grid when alarms shown here change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VIGILClient.Playback;
using VIGILClient.Utils;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using VIGILClient.VPOS.UI;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.Log;
using Vigil.Theme.Drawing;
using Vigil.Utils;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
	public partial class frmShiftAnalysisDataView : ReportForm, IVPOSEventsView
	{
		/// <summary>
		/// Raised by LaunchPlayback, and re-raised with this form as sender when the nested receipt
		/// form loads a playback.
		/// </summary>
		public event EventHandler<PlaybackEventLoadedArgs>? PlaybackLoaded;

		/// <summary>
		/// Rows whose cashier field is not exactly this string are skipped; it is also used in the
		/// alarm query filter.
		/// </summary>
		private string cashier;
		/// <summary>
		/// Cache of receipt query results; shown code adds entries but never removes them, so it
		/// lasts as long as the form.
		/// </summary>
		private readonly Dictionary<string, ATLPARSERLib.Parser> receiptParsers = [];
		/// <summary>
		/// Alarms for the displayed rows keyed by POS idx, rebuilt on every refresh; only positive
		/// idx values are stored.
		/// </summary>
		private readonly Dictionary<long, CVPOSAlarm> vposAlarms = [];
		private bool enableReceiptDrilldown;
		/// <summary>
		/// Nested form for receipt drill-down, created on first use and reused until disposed; its
		/// visibility follows this form's.
		/// </summary>
		private frmShiftAnalysisDataView? dataViewForm;
		
		/// <summary>
		/// Sources of the grid rows; RefreshData rewinds and rereads each one on every refresh, so
		/// they must stay usable while the form is open.
		/// </summary>
		private List<ATLPARSERLib.Parser> dataParsers = [];
		private ShiftAnalysisRule? rule;
		private CVPOSSettings? vposSettings;
		private DateTime startDate;
		private DateTime endDate;
		/// <summary>
		/// The row whose idx text equals this value is shown in bold and selected.
		/// </summary>
		private string selectedIdx = "";
		/// <summary>
		/// One string array per grid row, indexed by column Index, including hidden columns; the
		/// backing store for virtual mode.
		/// </summary>
		private readonly List<string[]> gridData = [];

		/// <summary>
		/// Dates as yyyy-MM-dd text; rows on these dates get a gold timestamp cell.
		/// </summary>
		private List<string>? highlightDates;
		/// <summary>
		/// When true, highlightDates must be non-null, because RefreshData dereferences it without
		/// a check.
		/// </summary>
		private bool displayHighlightDatesOnly = false;

		private int totalRawRecords = 0;

		public frmShiftAnalysisDataView(CServer server)
			: base(server)
		{
			this.InitializeComponent();
			this.InitializeVigilForm(true, 120);
		}

		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();
			this.Text = Languages.GetLanString("IDS_DATA_VIEW");
			colQuantity.HeaderText = Languages.GetLanString("IDS_QUANTITY");
			colItem.HeaderText = Languages.GetLanString("IDS_POSITEM");
			colValue.HeaderText = Languages.GetLanString("IDS_VALUE");
			colCode.HeaderText = Languages.GetLanString("IDS_POSCODE");
			colCashier.HeaderText = Languages.GetLanString("IDS_CASHIER");
			colReceipt.HeaderText = Languages.GetLanString("IDS_POSRECEIPTNUM");
			colTimestamp.HeaderText = Languages.GetLanString("IDS_POSTIMESTAMP");
			colRegister.HeaderText = Languages.GetLanString("IDS_POSREGISTERNUM");
			colIdx.HeaderText = Languages.GetLanString("IDS_POSIDX");
			colConnection.HeaderText = Languages.GetLanString("IDS_POS_TERMINAL_ABBREV");
			colEventId.HeaderText = Languages.GetLanString("IDS_EVENT_ID");
			contextMenuViewReceipt.Text = Languages.GetLanString("IDS_VIEW_RECEIPT");
			contextMenuPlayback.Text = Languages.GetLanString("IDS_VIEW_VIDEO");
			contextMenuVpos.Text = Languages.GetLanString("IDS_PR_POS_REPORTER");
			contextMenuVposEditNotes.Text = Languages.GetLanString("IDS_ADD_EDIT_NOTES");
			contextMenuVposAcknowledge.Text = Languages.GetLanString("IDS_ACKNOWLEDGE");
			contextMenuVposFlag.Text = Languages.GetLanString("IDS_SET_ALARM_FLAG");
			contextMenuVposFlagClear.Text = Languages.GetLanString("IDS_CLEAR");
			btnReceipt.Text = Languages.GetLanString("IDS_VIEW_RECEIPT");
			btnPlayback.Text = Languages.GetLanString("IDS_VIEW_VIDEO");
			btnAcknowledge.Text = Languages.GetLanString("IDS_ACKNOWLEDGE");
			btnExport.Text = Languages.GetLanString("IDS_PR_EXPORT_REPORT");
			btnEmail.Text = Languages.GetLanString("IDS_PR_EMAIL_REPORT");
			btnClose.Text = Languages.GetLanString("IDS_CLOSE");
		}

		public void Display(DateTime startDate, DateTime endDate, ATLPARSERLib.Parser pars, string cashier, string subTitle, bool enableDrilldown, string selectedIdx, ShiftAnalysisRule? rule, Form parentForm, List<string>? highlightDates = null, bool displayHighlightDatesOnly = false)
		{
			// Wraps the single parser in a list and delegates to the list overload.
			Display(startDate, endDate, [pars], cashier, subTitle, enableDrilldown, selectedIdx, rule, parentForm, highlightDates, displayHighlightDatesOnly);
		}

		public void Display(DateTime startDate, DateTime endDate, List<ATLPARSERLib.Parser> parsers, string cashier, string subTitle, bool enableDrilldown, string selectedIdx, ShiftAnalysisRule? rule, Form parentForm, List<string>? highlightDates = null, bool displayHighlightDatesOnly = false)
		{
			// Hidden until RefreshVPOSAlarmData finds at least one alarm.
			colEventId.Visible = btnAcknowledge.Visible = false;
			this.startDate = startDate;
			this.endDate = endDate;
			this.highlightDates = highlightDates;
			this.dataParsers = parsers;
			this.cashier = cashier;
			this.enableReceiptDrilldown = enableDrilldown;
			this.rule = rule;
			this.selectedIdx = selectedIdx;
			this.displayHighlightDatesOnly = displayHighlightDatesOnly;
			// Must run before the next two lines, which read colReceipt.Visible and
			// colIdx.Visible.
			this.UpdateColumnVisibility();
			btnPlayback.Visible = contextMenuPlayback.Visible = (colReceipt.Visible || colIdx.Visible) && Server.HasPermission(60);
			btnReceipt.Visible = contextMenuViewReceipt.Visible = enableDrilldown && colReceipt.Visible;
			// Loaded before RefreshData because alarm colouring and selection handlers dereference
			// vposSettings with the null-forgiving operator.
			this.UpdateVPOSSettings();
			if (!string.IsNullOrEmpty(subTitle))
				this.Text += ": " + subTitle;
			// Closes a receipt form left open from an earlier display so it cannot show stale
			// data.
			if (dataViewForm is not null && !dataViewForm.IsDisposed)
				dataViewForm.Close();
			// The first call shows the form owned by parentForm and centred on it; later calls
			// only restore it if minimized.
			if (!this.Visible)
			{
				this.Show(parentForm);
				this.CenterToParent();
			}
			else if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
			this.RefreshData();
		}

		/// <summary>
		/// Hides every column except Event ID, then shows each column whose source field appears in
		/// any parser, so the result is the union across parsers. For example, a single parser with
		/// fields server_time, cashier and idx leaves only Timestamp, Cashier and Idx visible.
		/// </summary>
		private void UpdateColumnVisibility()
		{
			foreach (DataGridViewColumn col in dgData.Columns)
			{
				if (col != colEventId)
					col.Visible = false;
			}

			var fields = new Dictionary<string, bool>();
			foreach (ATLPARSERLib.Parser pars in this.dataParsers)
			{
				int fieldIndex = 0;
				while (true)
				{
					// Field names are compared in lower case, and reading stops at the first empty
					// name.
					var fieldName = pars.get_FieldName(fieldIndex).ToLower();
					if (string.IsNullOrEmpty(fieldName))
						break;

					fields[fieldName] = true;
					fieldIndex++;
				}
			}

			colTimestamp.Visible |= fields.ContainsKey("server_time");
			colCashier.Visible |= fields.ContainsKey("cashier");
			colItem.Visible |= fields.ContainsKey("item");
			colCode.Visible |= fields.ContainsKey("value_char");
			colValue.Visible |= fields.ContainsKey("value_num");
			colQuantity.Visible |= fields.ContainsKey("quantity");
			colReceipt.Visible |= fields.ContainsKey("receipt_no");
			colRegister.Visible |= fields.ContainsKey("register_num");
			colConnection.Visible |= fields.ContainsKey("terminal_num");
			colIdx.Visible |= fields.ContainsKey("idx");
		}

		/// <summary>
		/// Rebuilds gridData from all parsers in list order, keeping the record order within each
		/// parser, then refreshes alarms, colours, selection and the export buttons. With
		/// preserveScroll, the first visible row index is restored if it still exists.
		/// </summary>
		private void RefreshData(bool preserveScroll = false)
		{
			LocalServices.BusyAnimation.Show(this);
			// Read before Rows.Clear resets it.
			int rowIndex = dgData.FirstDisplayedScrollingRowIndex;
			dgData.Rows.Clear();
			gridData.Clear();
			this.totalRawRecords = 0;

			// Stays -1 when no row's idx matches selectedIdx; if several rows match, the last one
			// wins.
			int i = -1;
			
			foreach (var pars in this.dataParsers)
			{
				// Rewinds the parser so repeated refreshes start from the first record.
				pars.MoveFirst();
				while (!pars.IsEOF())
				{
					this.totalRawRecords++;

					// Skipped records have already been counted in totalRawRecords.
					if (pars.Field("cashier", "") != this.cashier)
					{
						pars.MoveNext();
						continue;
					}

					var serverTime = pars.Field("server_time", "");
					if (displayHighlightDatesOnly)
					{
						// server_time is parsed with DateTime.Parse and reduced to its yyyy-MM-dd
						// date before comparison.
						if (!this.highlightDates!.Contains(DateTime.Parse(serverTime).ToString("yyyy-MM-dd")))
						{
							pars.MoveNext();
							continue;
						}
					}

					// Sized to every column, hidden or not, so each cell can be addressed by the
					// column's Index.
					var row = new string[dgData.Columns.Count];
					row[colTimestamp.Index] = serverTime;
					row[colQuantity.Index] = pars.Field("quantity", "");
					row[colItem.Index] = pars.Field("item", "");

					var value = pars.Field("value_num", "");
					if (!string.IsNullOrEmpty(value))
						value = Server.DecimalToPOSCurrencyString(NoneExceptionConvert.ToDecimalWithDefault(value, System.Globalization.NumberFormatInfo.InvariantInfo, 0));

					row[colValue.Index] = value;
					row[colCode.Index] = pars.Field("value_char", "");
					row[colCashier.Index] = pars.Field("cashier", "");
					row[colReceipt.Index] = pars.Field("receipt_no", "");
					row[colRegister.Index] = pars.Field("register_num", "");
					var idx = pars.Field("idx", "");
					row[colIdx.Index] = idx;
					row[colConnection.Index] = pars.Field("terminal_num", "");
					// Left blank here; RefreshVPOSAlarmRow writes the alarm id for alarm rows.
					row[colEventId.Index] = "";
					gridData.Add(row);

					if (idx == selectedIdx)
					{
						i = gridData.Count - 1;
					}

					pars.MoveNext();
				}
			}

			// In virtual mode, setting RowCount makes the grid pull cell values through
			// DgData_CellValueNeeded.
			dgData.RowCount = gridData.Count;

			// Must follow the RowCount assignment because the alarm query reads timestamps from
			// the first and last grid rows.
			RefreshVPOSAlarmData();
			RefreshAllRowColors();
			dgData.AutoResizeColumns();
			if (i >= 0)
			{
				for (var j = 0; j < dgData.Columns.Count; j++)
				{
					// Every cell of the matching row gets a bold font one point larger than the
					// grid font.
					dgData[j, i].Style.Font = new(dgData.Font.FontFamily, dgData.Font.Size + 1, FontStyle.Bold);
				}
				dgData.Rows[i].Selected = true;
			}
			else
			{
				dgData.ClearSelection();
			}

			btnEmail.Enabled = btnExport.Enabled = dgData.Rows.Count > 0;

			// Restore scroll position if requested
			if (preserveScroll && rowIndex >= 0 && rowIndex < dgData.RowCount)
				dgData.FirstDisplayedScrollingRowIndex = rowIndex;

			LocalServices.BusyAnimation.Hide();
		}

		/// <summary>
		/// Needs drill-down enabled and a selected row with a receipt number. On a cache miss it
		/// queries vw_posdata for that receipt number within one hour either side of the row's
		/// timestamp, ordered by idx. The result opens in the nested form with drill-down off and
		/// no rule, so that form shows no alarms, with the current row's idx highlighted.
		/// </summary>
		private void ShowReceipt()
		{
			if (!enableReceiptDrilldown || dgData.SelectedRows.Count == 0)
				return;

			string receiptNum = dgData[colReceipt.Index, dgData.SelectedRows[0].Index].Value.ToString()!;
			if (string.IsNullOrEmpty(receiptNum))
				return;

			var idx = dgData[colIdx.Index, dgData.SelectedRows[0].Index].Value.ToString()!;

			ATLPARSERLib.Parser receiptParser;
			// Receipt numbers repeat, so the cache is keyed by the number and the row's time.
			var timestamp = dgData[colTimestamp.Index, dgData.SelectedRows[0].Index].Value.ToString()!;
			var receiptKey = receiptNum + " " + timestamp;
			if (receiptParsers.ContainsKey(receiptKey))
			{
				receiptParser = receiptParsers[receiptKey];
			}
			else
			{
				var posTime = DateTime.Parse(timestamp);
				var fromStr = CGlobals.FormatDateTime(posTime.AddHours(-1), true);
				var toStr = CGlobals.FormatDateTime(posTime.AddHours(1), true);
				// Single quotes in the receipt number are doubled so it stays inside its SQL
				// string literal.
				var sql = $"SELECT * FROM vw_posdata WHERE receipt_no = '{receiptNum.Replace("'", "''")}' AND server_time BETWEEN '{fromStr}' AND '{toStr}' ORDER BY idx";
				CRequest r = new() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
				r.AddParam("SubCommand", "RunSQL");
				r.AddParam("SQL", sql);
				var parser = Server.SendRequest(Server.VPOSPort, r, bShowStatus: true, bShowError: true);
				receiptParser = parser;
			}

			if (receiptParser is not null)
			{
				// On a cache hit this writes the same parser back under the same key.
				receiptParsers[receiptKey] = receiptParser;
				string subtitle = Languages.GetLanString("IDS_RECEIPT_NUMBER") + " " + receiptNum;
				if (this.dataViewForm is null || dataViewForm.IsDisposed)
				{
					this.dataViewForm = new(Server);
					this.dataViewForm.PlaybackLoaded += this.DataViewForm_PlaybackLoaded;
				}
				this.dataViewForm.Display(startDate, endDate, receiptParser, cashier, subtitle, false, idx, null, this);
			}
		}

		private void UpdateVPOSSettings(bool forceUpdate = false)
		{
			if (forceUpdate || vposSettings is null)
			{
				// Falls back to default settings when loading returns null, so later dereferences
				// have an object.
				vposSettings = CVPOSClient.VPOSLoadSettingsData(Server) ?? new();

				if (this.contextMenuVposFlag is not null && this.contextMenuVposFlagSep is not null && vposSettings is not null && vposSettings.AlarmFlags is not null)
				{
					// as this selection has a submenu, remove all but the fist 2 items
					while (this.contextMenuVposFlag.DropDownItems.Count > 2)
						this.contextMenuVposFlag.DropDownItems.RemoveAt(2);

					// One menu item per configured flag, placed after the Clear item and the
					// separator; the item text is later sent back as the flag name.
					foreach (var flag in vposSettings.AlarmFlags)
					{
						this.contextMenuVposFlag.DropDownItems.Add(flag.FlagName);
					}
					// The separator shows only when at least one flag follows it.
					contextMenuVposFlagSep.Visible = vposSettings.AlarmFlags.Count > 0;
				}
			}
		}

		/// <summary>
		/// Looks up the selected row's idx in vposAlarms. An unparsable idx becomes 0, which never
		/// matches because only positive idx values are stored.
		/// </summary>
		private CVPOSAlarm? GetSelectedVPOSAlarm()
		{
			if (dgData.SelectedRows.Count > 0)
			{
				var idx = NoneExceptionConvert.ToLongWithDefault(dgData[colIdx.Index, dgData.SelectedRows[0].Index].Value.ToString(), 0);
				if (vposAlarms.ContainsKey(idx))
				{
					return vposAlarms[idx];
				}
			}
			return null;
		}

		/// <summary>
		/// For an alarm row, loads playback from the alarm's idx and receipt along with its
		/// metadata; on success it sends an audit event and, if AcknowledgeOnView is set,
		/// acknowledges the alarm. For other rows, a receipt number together with the row timestamp
		/// is preferred, and the idx is used only when the receipt is empty.
		/// </summary>
		private void LaunchPlayback()
		{
			if (dgData.SelectedRows.Count == 0)
				return;

			var alarm = this.GetSelectedVPOSAlarm();

			CPlayback? playback;
			if (alarm is not null)
			{
				// The alarm is passed as already acknowledged when viewing it will acknowledge it.
				if (CVPOS.LoadPlaybackByIdxOrReceipt(vposSettings!, alarm.POSIDX.ToString(), alarm.Receipt, out playback, alarm.AlarmIDX, alarm.ExceptionDescription, alarm.Acknowledged || vposSettings!.AcknowledgeOnView, alarm.AlarmFlag, alarm.AlarmNotes))
				{
					CUserAudit.SendUserAuditVPOSViewEvent(Server, alarm.AlarmIDX, alarm.ExceptionDescription);
					if (vposSettings!.AcknowledgeOnView)
						this.AcknowledgeVposAlarm();
				}
			}
			else
			{ 
				string receiptNum = dgData[colReceipt.Index, dgData.SelectedRows[0].Index].Value.ToString()!;
				var timestamp = dgData[colTimestamp.Index, dgData.SelectedRows[0].Index].Value.ToString()!;
				var idx = dgData[colIdx.Index, dgData.SelectedRows[0].Index].Value.ToString()!;
				if (!string.IsNullOrEmpty(receiptNum))
				{
					CVPOS.LoadPlaybackByIdxOrReceipt(vposSettings!, "", receiptNum, out playback, 0, "", false, "", "", false, "IDS_PR_NO_POS_RECORDS_FOUND_MSG", timestamp);
				}
				else
				{
					CVPOS.LoadPlaybackByIdxOrReceipt(vposSettings!, idx, "", out playback, 0, "", false, "", "", false, "IDS_PR_NO_POS_RECORDS_FOUND_MSG");
				}
			}

			// Raised only when a playback was produced and there is at least one subscriber.
			if (playback is not null && PlaybackLoaded is not null)
				PlaybackLoaded(this, new() { Playback = playback });
		}

		/// <summary>
		/// Runs only when there are rows, a rule that generates tags, and permission 11200. The
		/// time bounds are the timestamps of the first and last grid rows, which follow parser
		/// order.
		/// </summary>
		private void RefreshVPOSAlarmData()
		{
			this.vposAlarms.Clear();
			if (dgData.Rows.Count == 0 || this.rule is null || !this.rule.GenerateTags || !Server.HasPermission(11200))
				return;

			// Quotes are quadrupled because the value sits inside a quoted literal within the
			// N'...' filter literal. Each nesting level halves the quotes, so one quote in the
			// data reaches the inner query as one quote.
			var dateFrom = dgData[colTimestamp.Index, 0].Value.ToString()!.Replace("'", "''''");
			var dateTo = dgData[colTimestamp.Index, dgData.Rows.Count - 1].Value.ToString()!.Replace("'", "''''");
			var dataSource = Convert.ToString(rule.DataSource)?.Replace("'", "''''");

			// Doubled quotes around each value become single quotes once the outer N'...' literal
			// is parsed.
			string filter = $"AND e.alert_enabled = 1 AND pd.cashier = ''{this.cashier?.Replace("'", "''''")}'' AND e.exception_guid = ''{dataSource}'' AND server_time BETWEEN ''{dateFrom}'' AND ''{dateTo}''";
			string sql = $"EXEC sp_get_alarms @showall = 1, @row_count = {this.totalRawRecords}, @filter = N'{filter}'";
			CRequest r = new() { ServerCommand = ATLREQUESTLib.eCommand.eVPOSCommon };
			r.AddParam("SubCommand", "RunSQL");
			r.AddParam("SQL", sql);
			var pars = Server.SendRequest(Server.VPOSPort, r, bShowStatus: true, bShowError: true);
			while (pars is not null && !pars.IsEOF())
			{
				// Rows with no positive idx are ignored; a repeated idx overwrites the earlier
				// alarm.
				var posIdx = NoneExceptionConvert.ToLongWithDefault(pars.Field("idx", ""), 0);
				if (posIdx > 0)
				{
					this.vposAlarms[posIdx] = new()
					{
						AlarmIDX = NoneExceptionConvert.ToLongWithDefault(pars.Field("alarm_idx", ""), 0),
						POSIDX = posIdx,
						ExceptionDescription = pars.Field("exception_description", ""),
						AlarmTimestamp = DateTime.Parse(pars.Field("server_time", "")),
						Receipt = pars.Field("receipt_no", ""),
						Cashier = pars.Field("cashier", ""),
						TerminalNum = NoneExceptionConvert.ToInt32WithDefault(pars.Field("terminal_num", ""), 0),
						RegisterNum = NoneExceptionConvert.ToInt32WithDefault(pars.Field("register_num", ""), 0),
						Code = pars.Field("value_char", ""),
						Quantity = NoneExceptionConvert.ToInt32WithDefault(pars.Field("quantity", ""), 0),
						Item = pars.Field("item", ""),
						Price = pars.Field("value_num", ""),
						AlarmFlag = pars.Field("flag", "").Trim(),
						AlarmNotes = pars.Field("notes", "").Trim(),
						Acknowledged = NoneExceptionConvert.ToBooleanVerboseWithDefault(pars.Field("acknowledged", ""), false),
					};
				}
				pars.MoveNext();
			}
			if (vposAlarms.Count > 0)
			{
				this.colEventId.Visible = true;
				// The Acknowledge button stays hidden when settings allow acknowledging only
				// through playback.
				this.btnAcknowledge.Visible = !vposSettings!.OnlyAcknowledgeOnPlayback;
			}
			else
			{
				this.colEventId.Visible = this.btnAcknowledge.Visible = false;
			}
		}

		/// <summary>
		/// For an alarm row, the background is the matching configured flag's colour, or the Event
		/// ID column's default back colour when no flag name matches. It is applied to every cell
		/// except Event ID, and skipped when the Cashier cell already has it. The Event ID cell
		/// then gets the alarm id and turns yellow if acknowledged, red if not.
		/// </summary>
		private void RefreshVPOSAlarmRow(int rowIndex)
		{
			var idx = NoneExceptionConvert.ToLongWithDefault(dgData[colIdx.Index, rowIndex].Value.ToString(), 0);
			if (vposAlarms.ContainsKey(idx))
			{
				var alarm = vposAlarms[idx];
				var color = colEventId.DefaultCellStyle.BackColor;
				var flag = vposSettings!.AlarmFlags.SingleOrDefault(f => f.FlagName == alarm.AlarmFlag);
				if (flag is not null)
				{
					color = vposSettings!.GetAlarmFlagColor(alarm.AlarmFlag);
				}

				if (dgData[colCashier.Index, rowIndex].Style.BackColor != color)
				{
					for (var i = 0; i < dgData.ColumnCount; i++)
					{
						if (i != colEventId.Index)
							dgData[i, rowIndex].Style.BackColor = color;
					}
				}
				gridData[rowIndex][colEventId.Index] = alarm.AlarmIDX.ToString();
				dgData[colEventId.Index, rowIndex].Style.BackColor = alarm.Acknowledged ? Color.Yellow : Color.Red;
			}
		}

		private void RefreshHighlightRow(int rowIndex)
		{
			// Colours only the timestamp cell, and only when the row's date is in the highlight
			// list.
			var date = DateTime.Parse(gridData[rowIndex][colTimestamp.Index]).ToString("yyyy-MM-dd");
			if (highlightDates!.Contains(date))
				dgData[colTimestamp.Index, rowIndex].Style.BackColor = Color.Gold;
		}

		private void RefreshAllRowColors()
		{
			// Skips the loop when there are no alarms and no highlight dates.
			if (this.vposAlarms.Count == 0 && (this.highlightDates is null || this.highlightDates.Count == 0))
				return;

			for (var r = 0; r < gridData.Count; r++)
				RefreshRowColors(r);
		}

		/// <summary>
		/// An index out of range, such as the default -1, falls back to the selected row; with no
		/// selection nothing is painted.
		/// </summary>
		private void RefreshRowColors(int rowIndex = -1)
		{
			// show alarm color if this is a vpos alarm
			if (rowIndex < 0 || rowIndex > gridData.Count - 1)
			{
				if (dgData.SelectedRows.Count > 0)
				{
					rowIndex = dgData.SelectedRows[0].Index;
				}
				else
				{
					return;
				}
			}

			if (this.vposAlarms.Count > 0)
				RefreshVPOSAlarmRow(rowIndex);

			if (this.highlightDates is not null && this.highlightDates.Count > 0)
				RefreshHighlightRow(rowIndex);
		}

		private void EditVposNotes()
		{
			var alarm = this.GetSelectedVPOSAlarm();
			if (alarm is not null)
			{
				using V2.frmShiftAnalysisEditNotes dlg = new(alarm.AlarmNotes);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// Quotes in the notes are doubled for the SQL literal; the local alarm is
					// updated afterwards so later dialogs show the new text.
					string sql = $"EXEC sp_set_alarm_notes {alarm.AlarmIDX}, '{dlg.Notes.Replace("'", "''")}'";
					CVPOS.RunSQL(Server, sql);
					CUserAudit.SendUserAuditVPOSEditNotesEvent(Server, alarm.AlarmIDX, alarm.ExceptionDescription, dlg.Notes);
					alarm.AlarmNotes = dlg.Notes;
					CVPOSClient.RefreshVPOSEventsViews(this, Server, [alarm.AlarmIDX]);
				}
			}
		}

		private void EditVposFlag(string flag)
		{
			var alarm = this.GetSelectedVPOSAlarm();
			if (alarm is not null)
			{
				CVPOSClient.SetAlarmFlag(Server, alarm.AlarmIDX, flag);
				// Audited only when setting a flag where none existed or when clearing one, not
				// when switching between two flags.
				if (string.IsNullOrEmpty(alarm.AlarmFlag) || string.IsNullOrEmpty(flag))
				{
					CUserAudit.SendUserAuditVPOSFlagAlarmEvent(Server, alarm.AlarmIDX, alarm.AlarmTimestamp, alarm.ExceptionDescription, flag);
				}
				alarm.AlarmFlag = flag;
				this.RefreshRowColors();
				CVPOSClient.RefreshVPOSEventsViews(this, Server, [alarm.AlarmIDX]);
			}
		}

		private void AcknowledgeVposAlarm()
		{
			var alarm = this.GetSelectedVPOSAlarm();
			if (alarm is not null)
			{
				CVPOSClient.VPOSAcknowledgeAlarm(Server, alarm.AlarmIDX.ToString(), alarm.ExceptionDescription);
				alarm.Acknowledged = true;
				this.RefreshRowColors();
				CVPOSClient.RefreshVPOSEventsViews(this, Server, [alarm.AlarmIDX]);
			}
		}

		/// <summary>
		/// Re-raises with this form as sender so subscribers need only listen here.
		/// </summary>
		private void DataViewForm_PlaybackLoaded(object? sender, PlaybackEventLoadedArgs e)
		{
			PlaybackLoaded?.Invoke(this, e);
		}

		private void FrmShiftAnalysisDataView_VisibleChanged(object? sender, EventArgs e)
		{
			if (dataViewForm is not null && !dataViewForm.IsDisposed)
				dataViewForm.Visible = this.Visible;
		}

		private void FrmShiftAnalysisDataView_FormClosed(object? sender, FormClosedEventArgs e)
		{
			// Returns focus to the owning form after this one closes.
			if (this.Owner is not null && !this.Owner.IsDisposed)
				this.Owner.Activate();
		}

		private void DgData_CellDoubleClick(object? sender, DataGridViewCellEventArgs e)
		{
			// Acts like the Playback button only while that button is visible and enabled.
			if (btnPlayback.Visible && btnPlayback.Enabled)
				LaunchPlayback();
		}

		private void DgData_MouseDown(object? sender, MouseEventArgs e)
		{
			// Selects the row under any mouse button before the context menu opens; clicking
			// outside the rows clears the selection, so ContextMenu_Opening cancels the menu.
			DataGridView.HitTestInfo hitTestInfo = dgData.HitTest(e.X, e.Y);
			if (hitTestInfo.RowIndex >= 0)
				dgData.Rows[hitTestInfo.RowIndex].Selected = true;
			else
				dgData.ClearSelection();
		}

		private void DgData_SelectionChanged(object? sender, EventArgs e)
		{
			CVPOSAlarm? alarm = GetSelectedVPOSAlarm();
			if (enableReceiptDrilldown)
			{
				// View Receipt is enabled only for a selected row with a non-empty receipt number.
				btnReceipt.Enabled = contextMenuViewReceipt.Enabled = dgData.SelectedRows.Count > 0 && !string.IsNullOrEmpty(dgData[colReceipt.Index, dgData.SelectedRows[0].Index].Value.ToString());
			}
			btnPlayback.Enabled = contextMenuPlayback.Enabled = dgData.SelectedRows.Count > 0;
			btnAcknowledge.Enabled = alarm is not null && !alarm.Acknowledged && !this.vposSettings!.OnlyAcknowledgeOnPlayback;
			// The alarm submenu is shown only when the Event ID column is visible and the selected
			// row has an alarm id.
			contextMenuVpos.Visible = colEventId.Visible && dgData.SelectedRows.Count > 0 && !string.IsNullOrEmpty(dgData[colEventId.Index, dgData.SelectedRows[0].Index].Value.ToString());
		}

		private void DgData_KeyDown(object? sender, KeyEventArgs e)
		{
			// F5 reloads settings, which rebuilds the flag submenu, then the data while keeping
			// the scroll position; it works only for rules that generate tags.
			if (e.KeyCode == Keys.F5 && rule is not null && rule.GenerateTags)
			{
				UpdateVPOSSettings(true);
				RefreshData(true);
			}
		}

		private void BtnReceipt_Click(object? sender, EventArgs e)
		{
			this.ShowReceipt();
		}

		private void BtnPlayback_Click(object? sender, EventArgs e)
		{
			this.LaunchPlayback();
		}

		private void BtnAcknowledge_Click(object? sender, EventArgs e)
		{
			// Disabled first so a second click cannot repeat the request.
			btnAcknowledge.Enabled = false;
			this.AcknowledgeVposAlarm();
		}

		private void BtnExport_Click(object? sender, EventArgs e)
		{
			DataGridHelper.ExportCSV(this.dgData, this);
		}

		private void BtnEmail_Click(object? sender, EventArgs e)
		{
			var start = this.startDate;
			// A midnight end date becomes 23:59:59 of that same day, so the whole final day is
			// included.
			var end = this.endDate.AddDays(1).AddSeconds(-1); // end of the day
			EmailReport(this.dgData, start, end);
		}

		private void BtnClose_Click(object? sender, EventArgs e)
		{
			this.Close();
		}

		private void ContextMenuVposEditNotes_Click(object? sender, EventArgs e)
		{
			EditVposNotes();
		}

		private void ContextMenu_Opening(object? sender, System.ComponentModel.CancelEventArgs e)
		{
			if (dgData.SelectedRows.Count == 0)
				e.Cancel = true;
		}

		private void ContextMenuViewReceipt_Click(object? sender, EventArgs e)
		{
			this.ShowReceipt();
		}

		private void ContextMenuPlayback_Click(object? sender, EventArgs e)
		{
			this.LaunchPlayback();
		}

		private void ContextMenuVposFlag_DropDownItemClicked(object? sender, ToolStripItemClickedEventArgs e)
		{
			// The Clear item sends an empty flag, which clears it; any other item sends its text
			// as the flag name.
			if (e.ClickedItem == contextMenuVposFlagClear)
				EditVposFlag("");
			else
				EditVposFlag(e.ClickedItem.Text!);
		}

		private void ContextMenuVposFlag_DropDownOpening(object? sender, EventArgs e)
		{
			var alam = this.GetSelectedVPOSAlarm();
			// Clear is enabled only with permission 11800, settings allowing flags and notes, and
			// a selected alarm that already has a flag.
			contextMenuVposFlagClear.Enabled = Server.HasPermission(11800) && vposSettings!.AllowAlarmFlagNotesInAlert && alam is not null && !string.IsNullOrEmpty(alam.AlarmFlag);
		}

		private void ContextMenuVposAcknowledge_Click(object? sender, EventArgs e)
		{
			AcknowledgeVposAlarm();
		}

		private void ContextMenuVpos_DropDownOpening(object? sender, EventArgs e)
		{
			var alarm = this.GetSelectedVPOSAlarm();
			// Acknowledge is blocked when acknowledging is limited to playback or the alarm is
			// already acknowledged.
			contextMenuVposAcknowledge.Enabled = !vposSettings!.OnlyAcknowledgeOnPlayback && alarm is not null && !alarm.Acknowledged;
			contextMenuVposEditNotes.Enabled = contextMenuVposFlag.Enabled = vposSettings!.AllowAlarmFlagNotesInAlert && alarm is not null;
		}

		private void DgData_CellValueNeeded(object? sender, DataGridViewCellValueEventArgs e)
		{
			// Virtual-mode lookup; row and column indexes match gridData rows and array slots.
			e.Value = gridData[e.RowIndex][e.ColumnIndex];
		}

		void IVPOSEventsView.UpdateEvents(CServer server, List<long> eventIds, bool updateAll)
		{
			// Reloads with scroll preserved only for the same server, and only when updateAll is
			// set or one of the given ids belongs to an alarm shown here.
			if (server == this.Server)
			{
				// Only respond on this view event if it is on the current page
				if (updateAll || vposAlarms.Values.Any(a => eventIds.Contains(a.AlarmIDX)))
					this.RefreshData(true);
			}
		}

		private void DgData_CellPainting(object? sender, DataGridViewCellPaintingEventArgs e)
		{
			// handle color themes to ensure text is visible on background
			if (e.ColumnIndex >= 0)
			{
				// The text colour is chosen against each cell's own background, such as a flag
				// colour or gold highlight, to keep it readable.
				e.CellStyle!.ForeColor = ThemeUtility.FindaProperForegroundColor(dgData.DefaultCellStyle.ForeColor, e.CellStyle.BackColor);
			}
		}
	}
}
