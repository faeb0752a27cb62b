/*
 * Shows a server's POS exception alarms in a grid of 25 rows per page, and lets the user
 * acknowledge, hide ("clear"), flag, annotate, play back, preview, search and export them. A
 * one-shot timer starts the first load through DisplayAlarms. DisplayAlarms calls FetchAlarms,
 * which builds stored-procedure calls and fills a Parser recordset. UpdateAlarmsToGrid then keeps
 * that recordset in m_rsAlarms, and UpdateGrid copies one page of it into the grid. Each action
 * updates the server and the matching record in m_rsAlarms, redraws or reloads, and notifies other
 * event views through CVPOSClient.RefreshVPOSEventsViews. m_bLoadingAlarms makes actions and
 * nested loads return early while a load is running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using ATLALARMSLib;
using ATLPARSERLib;
using ATLPOSREPORTINGLib;
using App.Resources;
using Microsoft.Win32;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using Vigil.Core;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Log;
using Vigil.PInvoke;
using Vigil.Theme;
using Vigil.Utils;
using VIGILClient.Alarms;
using VIGILClient.MainUI;
using VIGILClient.Playback;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.UI;

internal class frmVPOSAlarms : FormVigilBase, IVPOSEventsView
{
	/// <summary>
	/// Gives the BindingNavigator one list entry per page, so its position box and "/{0}" count
	/// show page numbers rather than record numbers.
	/// </summary>
	private class PageList : IListSource
	{
		/// <summary>
		/// One page entry, holding the page size and the offset of its first record. Only the
		/// number of entries affects the navigator.
		/// </summary>
		public class ItemPage
		{
			public readonly int Limit;

			public readonly int Offset;

			public ItemPage(int limit, int offset)
			{
				Limit = limit;
				Offset = offset;
			}
		}

		private readonly long totalitems;

		/// <summary>
		/// Never assigned here, so it stays false, and binding uses the list that GetList returns
		/// directly.
		/// </summary>
		public bool ContainsListCollection { get; protected set; }

		public PageList(long totalrecords)
		{
			totalitems = totalrecords;
		}

		/// <summary>
		/// Builds one page entry per 25 records; the last page may be partly filled. With 60
		/// records: Ceiling(2.4) = 3 pages, at offsets 0, 25 and 50. With 0 records the list is
		/// empty, which is why FetchAlarms passes 1 when the server count is zero.
		/// </summary>
		public IList GetList()
		{
			List<ItemPage> list = new List<ItemPage>();
			// The double division keeps the remainder, so 26 records give 1.04, which rounds up to
			// 2 pages instead of truncating to 1.
			int pageCount = (int)Math.Ceiling((double)totalitems / 25.0);
			list.AddRange(Enumerable.Range(0, pageCount).Select((int pageidx) => new ItemPage(25, pageidx * 25)));
			return list;
		}
	}

	private const int PAGE_SIZE = 25;

	private static readonly ILogger _logger = LogService.GetLogger();

	/// <summary>
	/// True only while Dispose runs. Navigator events that fire during teardown then skip
	/// UpdateData and do not query a form that is being destroyed.
	/// </summary>
	private bool inDisposing;

	private BindingSource BindingPages { get; set; }

	/// <summary>
	/// The recordset behind the grid. Every action finds its row by alarm_idx, edits fields locally
	/// with SetField, then redraws from it. Null means nothing is loaded, and most actions return
	/// early in that case.
	/// </summary>
	private Parser m_rsAlarms;

	/// <summary>
	/// Set for the whole of DisplayAlarms. The acknowledge, clear, playback and thumbnail actions
	/// return at once while it is set, and UpdateContextUI skips its server count query.
	/// </summary>
	private bool m_bLoadingAlarms;

	/// <summary>
	/// Set whenever an acknowledgment is sent. FormClosed drops the recordset when it is set, and
	/// InitializeAlarmParser resets it when it builds an empty recordset.
	/// </summary>
	private bool m_bRecordsAcknowledged;

	/// <summary>
	/// alarm_idx of the last record after a load, replaced by "0" when the text is not a number in
	/// the current culture.
	/// </summary>
	private string m_sLastAlarmIdx = string.Empty;

	private CVPOSSettings m_oSettings;

	/// <summary>
	/// Set from a server count of acknowledged, still-visible alarms in paginated mode.
	/// UpdateContextUI also ORs in the page-level state. Enables "clear all".
	/// </summary>
	private bool m_bHasVisibleAckedAlarms;

	/// <summary>
	/// Set once FormClosed has run, so that later dock-state changes no longer write to the
	/// registry.
	/// </summary>
	private bool m_bFormClosed;

	/// <summary>
	/// Current search criteria. Null or a default filter means no filtering; otherwise its filter
	/// string is appended to every alarm and count query as " AND (...)".
	/// </summary>
	private VPOSEventSearchFilter searchFilter;

	private frmVPOSAlarmSearch searchForm;

	/// <summary>
	/// Column names for the empty recordset that InitializeAlarmParser builds when a fetch returns
	/// nothing. They cover every field that UpdateGrid reads.
	/// </summary>
	private readonly string[] dataFields = new string[26]
	{
		"id", "alarm_idx", "exception_idx", "acknowledged", "visible", "pos_idx", "va_checked", "alarmflag", "alarmnotes", "exception_description",
		"idx", "receipt_no", "register_time", "server_time", "item", "value_char", "value_num", "sequence_num", "register_num", "dvr_id",
		"terminal_num", "void", "nosale", "quantity", "cashier", "receipt_no"
	};

	/// <summary>
	/// Recordset fields written to each CSV row, in column order.
	/// </summary>
	private readonly string[] exportDataFields = new string[10] { "alarm_idx", "exception_description", "server_time", "cashier", "register_num", "item", "receipt_no", "alarmflag", "alarmnotes", "acknowledged" };

	/// <summary>
	/// Localized header string IDs, in step with exportDataFields: entry i names column i, so both
	/// arrays must keep the same length and order.
	/// </summary>
	private readonly string[] exportFieldNameStringIDs = new string[10] { "IDS_EVENT_ID", "IDS_DESCRIPTION", "IDS_TIMESTAMP", "IDS_CASHIER", "IDS_DEFAULTREGISTER", "IDS_POSITEM", "IDS_POSRECEIPTNUM", "IDS_ALARM_FLAG", "IDS_NOTES", "IDS_ACKNOWLEDGED" };

	/// <summary>
	/// Last key typed in the page box. It is Return by default and after focus loss, so page
	/// changes made by the navigator buttons trigger a reload. While digits are being typed the
	/// reload is held back until Enter is pressed.
	/// </summary>
	private Keys preChar = Keys.Return;

	private IContainer components;

	public GroupBox gbAlerts;

	public ContextMenuStrip contextMenuAlarm;

	private AlarmGrid alarmDataGrid;

	private Timer tmrFlash;

	private Timer tmrDisplayAlarms;

	private ToolStripMenuItem mnuAlarmAcknowledge;

	private ToolStripMenuItem mnuAlarmAcknowledgePage;

	private ToolStripMenuItem mnuAlarmAcknowledgeAll;

	private ToolStripMenuItem mnuAlarmClearAcknowledged;

	private ToolStripMenuItem mnuAlarmClearPageAcknowledged;

	private ToolStripMenuItem mnuAlarmClearAllAcknowledged;

	private ToolStripMenuItem mnuAlarmShowAll;

	private ToolStripSeparator toolStripSeparator1;

	private ToolStripMenuItem mnuAlarmPlayback;

	private ToolStripMenuItem mnuAlarmShowThumbnail;

	private ToolStripMenuItem mnuAlarmSearchReceipt;

	private ToolStripMenuItem mnuAlarmNotes;

	private ToolStripMenuItem mnuAlarmFlag;

	private ToolStripMenuItem mnuAlarmFlagsClear;

	private ToolStripSeparator mnuSepAlarmFlag;

	private Timer DockableTimer;

	private ToolStripButton bindingNavigatorMoveFirstItem;

	private ToolStripButton bindingNavigatorMovePreviousItem;

	private ToolStripSeparator bindingNavigatorSeparator;

	private ToolStripTextBox bindingNavigatorPositionItem;

	private ToolStripLabel bindingNavigatorCountItem;

	private ToolStripSeparator bindingNavigatorSeparator1;

	private ToolStripButton bindingNavigatorMoveNextItem;

	private ToolStripButton bindingNavigatorMoveLastItem;

	private BindingNavigator rnPage;

	private TableLayoutPanel tableLayoutAlerts;

	private Label lblDisplaying;

	private VigilToolStrip mainToolbar;

	private ToolStripButton searchButton;

	private ToolStripButton resetButton;

	private ToolStripSeparator toolStripSeparator2;

	private ToolStripSplitButton acknowledgeButton;

	private ToolStripSplitButton clearButton;

	private ToolStripButton showAllButton;

	private ToolStripButton refreshButton;

	private ToolStripMenuItem acknowledgeSelectedToolMenu;

	private ToolStripMenuItem acknowledgeCurrentPageToolMenu;

	private ToolStripMenuItem acknowledgeAllToolMenu;

	private ToolStripMenuItem clearSelectedToolMenu;

	private ToolStripMenuItem clearCurrentPageToolMenu;

	private ToolStripMenuItem clearAllToolMenu;

	private ToolStripSeparator toolStripSeparator3;

	private ToolStripButton exportButton;

	private ToolStripSeparator toolStripSeparator5;

	public CVPOSSettings Settings
	{
		get
		{
			return m_oSettings;
		}
		set
		{
			m_oSettings = value;
		}
	}

	/// <summary>
	/// Casts the grid's current item. It is null when no row is current, and callers check for that
	/// before using it.
	/// </summary>
	public CVPOSAlarm CurrentAlarm => (CVPOSAlarm)alarmDataGrid.CurrentAlarm;

	/// <summary>
	/// Asks the dock controller whether the form with this form's GUID is docked. LaunchPlayback
	/// uses the answer to decide whether to minimize.
	/// </summary>
	public bool IsDocked
	{
		get
		{
			return DockController.IsFormDocked(GUID.ToString());
		}
	}

	/// <summary>
	/// Settings and the filter are stored before InitializeComponent because the grid and menus
	/// read them later. Enabling tmrDisplayAlarms last starts the first load one timer tick after
	/// construction, on the UI thread, rather than inside the constructor.
	/// </summary>
	public frmVPOSAlarms(CVPOSSettings oSettings, VPOSEventSearchFilter filter = null)
	{
		m_oSettings = oSettings;
		searchFilter = filter;
		InitializeComponent();
		InitializeVigilForm(false, 120);
		base.Owner = Program.MainForm;
		alarmDataGrid.BindingData(true);
		BindingPages = new BindingSource();
		lblDisplaying.Text = "";
		tmrDisplayAlarms.Enabled = true;
	}

	/// <summary>
	/// Applies localized text to the caption, menus and toolbar. The status label is reset to the
	/// "all alarms" text, and UpdateGrid later switches it when a filter is active.
	/// </summary>
	protected override void LoadResourceStrings()
	{
		RefreshCaption();
		mnuAlarmAcknowledge.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_SELECTED");
		mnuAlarmAcknowledgePage.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_PAGE");
		mnuAlarmAcknowledgeAll.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_ALL");
		mnuAlarmClearAcknowledged.Text = Languages.GetLanString("IDS_CLEAR_SELECTED");
		mnuAlarmClearPageAcknowledged.Text = Languages.GetLanString("IDS_CLEAR_PAGE");
		mnuAlarmClearAllAcknowledged.Text = Languages.GetLanString("IDS_CLEAR_ALL");
		mnuAlarmShowAll.Text = Languages.GetLanString("IDS_SHOW_ALL");
		mnuAlarmPlayback.Text = Languages.GetLanString("IDS_PLAYBACK");
		mnuAlarmShowThumbnail.Text = Languages.GetLanString("IDS_SHOW_THUMBNAIL");
		mnuAlarmSearchReceipt.Text = Languages.GetLanString("IDS_SEARCH_FOR_RECEIPT");
		mnuAlarmFlagsClear.Text = Languages.GetLanString("IDS_CLEAR");
		mnuAlarmNotes.Text = Languages.GetLanString("IDS_ADD_EDIT_NOTES");
		mnuAlarmFlag.Text = Languages.GetLanString("IDS_SET_ALARM_FLAG");
		lblDisplaying.Text = Languages.GetLanString("IDS_DISPLAYING_ALL_ALARMS");
		acknowledgeButton.Text = Languages.GetLanString("IDS_ACKNOWLEDGE");
		acknowledgeSelectedToolMenu.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_SELECTED");
		acknowledgeCurrentPageToolMenu.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_PAGE");
		acknowledgeAllToolMenu.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_ALL");
		clearButton.Text = Languages.GetLanString("IDS_CLEAR");
		clearSelectedToolMenu.Text = Languages.GetLanString("IDS_CLEAR_SELECTED");
		clearCurrentPageToolMenu.Text = Languages.GetLanString("IDS_CLEAR_PAGE");
		clearAllToolMenu.Text = Languages.GetLanString("IDS_CLEAR_ALL");
		showAllButton.Text = Languages.GetLanString("IDS_SHOW_ALL");
		refreshButton.Text = Languages.GetLanString("IDS_REFRESH");
		exportButton.Text = Languages.GetLanString("IDS_EXPORT");
		searchButton.Text = Languages.GetLanString("IDS_SEARCH");
		resetButton.Text = Languages.GetLanString("IDS_RESET");
	}

	/// <summary>
	/// Caption is the localized title followed by the server description in square brackets.
	/// </summary>
	private void RefreshCaption()
	{
		base.Text = Languages.GetLanString("IDS_POS_EXCEPTION_EVENTS") + " [" + m_oSettings.Server.Description + "]";
	}

	/// <summary>
	/// Acknowledges the selected rows. Several rows are allowed only when AllowAcknowledgeAll is
	/// set; a single selection is always allowed. Each selected alarm found in the recordset is
	/// sent to the server and marked "1" locally, and its ID is gathered so other event views can
	/// refresh.
	/// </summary>
	public void Acknowledge()
	{
		if (m_bLoadingAlarms || m_rsAlarms == null)
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		LocalServices.BusyAnimation.Show(this, false);
		if (m_oSettings.AllowAcknowledgeAll || alarmDataGrid.SelectedAlarmCollection.Count == 1)
		{
			List<long> list = new List<long>();
			m_bRecordsAcknowledged = true;
			foreach (CVPOSAlarm selectedAlarm in alarmDataGrid.SelectedAlarmCollection)
			{
				if (m_rsAlarms.FindRecord("alarm_idx", selectedAlarm.AlarmIDX.ToString(), ignorecase: true))
				{
					AckAlarm(selectedAlarm.AlarmIDX.ToString(), selectedAlarm.ExceptionDescription);
					m_rsAlarms.SetField("acknowledged", "1");
					list.Add(selectedAlarm.AlarmIDX);
				}
			}
			// Redraws only when something was selected; the server notification below is sent
			// either way.
			if (alarmDataGrid.SelectedAlarmCollection.Count > 0)
			{
				UpdateGrid();
			}
			CVPOSClient.RefreshVPOSEventsViews(this, m_oSettings.Server, list);
		}
		else
		{
			VigilMessageBox.Show(Languages.GetLanString("IDS_ACKNOWLEDGE_MULTIPLE_EVENTS_DISABLED"), Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		LocalServices.BusyAnimation.Hide();
		base.Cursor = Cursors.Default;
		UpdateContextUI();
	}

	/// <summary>
	/// Single-alarm variant used after playback when AcknowledgeOnView is set. It shows no busy
	/// animation and does not notify other views. The grid is redrawn even when the ID is not in
	/// the recordset.
	/// </summary>
	public void AcknowledgeByIndex(long nAlarmIdx)
	{
		if (!m_bLoadingAlarms && m_rsAlarms != null)
		{
			base.Cursor = Cursors.WaitCursor;
			if (m_rsAlarms.FindRecord("alarm_idx", nAlarmIdx.ToString(), ignorecase: true))
			{
				AckAlarm(nAlarmIdx.ToString(), m_rsAlarms.Field("exception_description", ""));
				m_rsAlarms.SetField("acknowledged", "1");
			}
			UpdateGrid();
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Acknowledges every row on the current page, including rows already acknowledged, which are
	/// sent again. Exceptions during the loop are swallowed, so the alarms handled before the
	/// failure stay acknowledged and the grid is still redrawn. Other views are not notified.
	/// </summary>
	private void AcknowledgePage()
	{
		if (m_bLoadingAlarms || m_rsAlarms == null)
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		LocalServices.BusyAnimation.Show(this, false);
		if (m_oSettings.AllowAcknowledgeAll)
		{
			m_bRecordsAcknowledged = true;
			try
			{
				foreach (CVPOSAlarm item in (IEnumerable)alarmDataGrid.AlarmCollection)
				{
					if (m_rsAlarms.FindRecord("alarm_idx", item.AlarmIDX.ToString(), ignorecase: true))
					{
						AckAlarm(item.AlarmIDX.ToString(), item.ExceptionDescription);
						m_rsAlarms.SetField("acknowledged", "1");
					}
				}
			}
			catch
			{
			}
			UpdateGrid();
		}
		else
		{
			VigilMessageBox.Show(Languages.GetLanString("IDS_ACKNOWLEDGE_MULTIPLE_EVENTS_DISABLED"), Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		base.Cursor = Cursors.Default;
		LocalServices.BusyAnimation.Hide();
		UpdateContextUI();
	}

	/// <summary>
	/// Rebuilds the visible page from m_rsAlarms and returns true when at least one row was added.
	/// The scroll position is saved first and restored afterwards. The footer (export button, reset
	/// button, status text) is updated even when building the page throws.
	/// </summary>
	private bool UpdateGrid()
	{
		if (base.Disposing || base.IsDisposed)
		{
			return false;
		}
		int count = 0;
		try
		{
			int firstDisplayedScrollingRowIndex = alarmDataGrid.GridControl.FirstDisplayedScrollingRowIndex;
			CVPOSAlarm oAlarm = null;
			alarmDataGrid.ClearAllAlarms();
			// A missing position box is read as page "0"; text that is not a number converts to 0
			// as well.
			string pageText = ((rnPage.PositionItem != null) ? rnPage.PositionItem.Text : "0");
			// With server pagination the recordset holds only the current page, so reading starts
			// at record 0. Otherwise the whole result is local and the start is (page - 1) * 25;
			// for example, page 3 starts at record 50.
			m_rsAlarms.CurrentRecord = ((!m_oSettings.Server.VPOSAlarmPaginationSupported) ? ((NoneExceptionConvert.ToInt32WithDefault(pageText, 0) - 1) * 25) : 0);
			alarmDataGrid.SuspendLayout();
			// Stops after 25 rows or at the end of the recordset, whichever comes first, so the
			// last page may be short.
			while (count < 25 && !m_rsAlarms.IsEOF())
			{
				oAlarm = new CVPOSAlarm
				{
					AlarmIDX = NoneExceptionConvert.ToLongWithDefault(m_rsAlarms.Field("alarm_idx", ""), 0L),
					POSIDX = NoneExceptionConvert.ToLongWithDefault(m_rsAlarms.Field("idx", ""), 0L),
					ExceptionDescription = m_rsAlarms.Field("exception_description", "")
				};
				// Removes a ".000" millisecond suffix before parsing. If parsing still fails,
				// AlarmTimestamp keeps its default value.
				if (DateTime.TryParse(m_rsAlarms.Field("server_time", "").Replace(".000", ""), out var result))
				{
					oAlarm.AlarmTimestamp = result;
				}
				oAlarm.Receipt = m_rsAlarms.Field("receipt_no", "");
				oAlarm.Cashier = m_rsAlarms.Field("cashier", "");
				oAlarm.TerminalNum = NoneExceptionConvert.ToInt32WithDefault(m_rsAlarms.Field("terminal_num", ""), 0);
				oAlarm.RegisterNum = NoneExceptionConvert.ToInt32WithDefault(m_rsAlarms.Field("register_num", ""), 0);
				oAlarm.Code = m_rsAlarms.Field("value_char", "");
				oAlarm.Quantity = NoneExceptionConvert.ToInt32WithDefault(m_rsAlarms.Field("quantity", ""), 0);
				oAlarm.Item = m_rsAlarms.Field("item", "");
				oAlarm.Price = m_rsAlarms.Field("value_num", "");
				// The acknowledged text is trimmed and parsed with the verbose boolean conversion;
				// anything it cannot read counts as not acknowledged.
				oAlarm.Acknowledged = NoneExceptionConvert.ToBooleanVerboseWithDefault(m_rsAlarms.Field("acknowledged", "").Trim(), false);
				oAlarm.AlarmFlag = m_rsAlarms.Field("alarmflag", "").Trim();
				oAlarm.AlarmNotes = m_rsAlarms.Field("alarmnotes", "").Trim();
				AddAlarmToGrid(oAlarm);
				count++;
				m_rsAlarms.MoveNext();
			}
			alarmDataGrid.GridControl.ClearSelection();
			if (alarmDataGrid.GridControl.RowCount > 0)
			{
				// Keeps the old first visible row if it still exists. For example, if row 30 was
				// at the top but the page now has 10 rows, the grid scrolls to row 0.
				alarmDataGrid.GridControl.FirstDisplayedScrollingRowIndex = ((firstDisplayedScrollingRowIndex >= 0 && firstDisplayedScrollingRowIndex < alarmDataGrid.GridControl.RowCount) ? firstDisplayedScrollingRowIndex : 0);
			}
			alarmDataGrid.ResumeLayout();
		}
		catch (Exception)
		{
		}
		// Export is offered only when the current page shows at least one row, although Export
		// itself queries the full filtered result.
		exportButton.Enabled = count > 0;
		// Shows the Reset button and the "search results" text only while a non-default filter is
		// active.
		bool isDefaultFilter = searchFilter == null || searchFilter.IsDefault();
		resetButton.Visible = !isDefaultFilter;
		lblDisplaying.Text = Languages.GetLanString(isDefaultFilter ? "IDS_DISPLAYING_ALL_ALARMS" : "IDS_DISPLAYING_SEARCH_RESULTS");
		return count > 0;
	}

	/// <summary>
	/// Splits the alarm's GridString on tabs and copies the pieces by position into the grid row.
	/// The string must have at least 13 tab-separated fields in this order. The alarm object itself
	/// is stored in "value" so selections can be cast back to CVPOSAlarm.
	/// </summary>
	private void AddAlarmToGrid(CVPOSAlarm oAlarm)
	{
		string gridString = oAlarm.GridString;
		DataRow row = alarmDataGrid.CreateNewDataRow();
		string[] array = gridString.Split('\t');
		row["eAlarmIdx"] = array[0];
		row["eAlarmPOSIDX"] = array[1];
		row["eAlarmExceptionDescription"] = array[2];
		// If the timestamp column rejects the text, the cell is set to DBNull instead of stopping
		// the whole row.
		try
		{
			row["eAlarmTimestamp"] = array[3];
		}
		catch
		{
			row["eAlarmTimestamp"] = DBNull.Value;
		}
		row["eAlarmReceipt"] = array[4];
		row["eAlarmCashier"] = array[5];
		row["eAlarmRegisterNum"] = array[6];
		row["eAlarmCode"] = array[7];
		row["eAlarmQuantity"] = array[8];
		row["eAlarmItem"] = array[9];
		row["eAlarmPrice"] = array[10];
		row["eAlarmFlag"] = array[11];
		row["eAlarmNotes"] = array[12];
		row["key"] = oAlarm.Key;
		row["value"] = oAlarm;
		row["serverguid"] = "";
		alarmDataGrid.AddDataRow(row, oAlarm.Key);
	}

	/// <summary>
	/// Drops the loaded recordset and clears the loading flag. Actions that need m_rsAlarms then
	/// return early until the next DisplayAlarms.
	/// </summary>
	public void SetReloadAlarms()
	{
		m_bLoadingAlarms = false;
		m_rsAlarms = null;
	}

	/// <summary>
	/// Used only when the reference is still null. It creates an empty recordset whose header lists
	/// dataFields, each name followed by U+0004 and the header closed by U+0005, so later Field and
	/// FindRecord calls work on a result with no rows.
	/// </summary>
	private void InitializeAlarmParser(ref Parser rsAlarms)
	{
		string header = string.Empty;
		if (rsAlarms == null)
		{
			rsAlarms = new ParserClass();
			m_bRecordsAcknowledged = false;
			for (int i = 0; i < dataFields.Length; i++)
			{
				header = header + dataFields[i] + "\u0004";
			}
			header += "\u0005";
			rsAlarms.Data = header;
			rsAlarms.DataEnd();
		}
	}

	/// <summary>
	/// Returns true on failure, not on success. Three queries are built: the page of alarms, the
	/// total count, and a count of visible acknowledged alarms. The search filter is appended to
	/// each, and the show-all flag is passed to the first two. In paginated mode, if the count
	/// query returns null, nothing is fetched and the method reports success with rsAlarms still
	/// null.
	/// </summary>
	private bool FetchAlarms(ref Parser rsAlarms, int nMaxRecords)
	{
		bool failed = false;
		bool showAll = showAllButton.Checked;
		int showAllFlag = (showAll ? 1 : 0);
		string filter = ((searchFilter != null) ? searchFilter.GetFilterString() : "");
		string alarmsSql = $"EXEC [Vigil-POS].[dbo].[sp_get_alarms] {showAllFlag}, [MAX_RECORDS], 0";
		if (filter.Length > 0)
		{
			alarmsSql = alarmsSql + ", ' AND (" + filter + ")'";
		}
		string countSql = $"EXEC [Vigil-POS].[dbo].[sp_get_alarm_count] {showAllFlag}";
		// The acknowledged count always passes 0 as the show-all argument and adds its own
		// "acknowledged = 1" condition.
		string ackedCountSql = "EXEC [VIGIL-POS].[dbo].[sp_get_alarm_count] 0";
		if (filter.Length > 0)
		{
			countSql = countSql + ", ' AND (" + filter + ")'";
			ackedCountSql = ackedCountSql + ", 'AND a.acknowledged = 1 AND (" + filter + ")'";
		}
		else
		{
			ackedCountSql += ", 'AND a.acknowledged = 1'";
		}
		// In paginated mode the server returns only the requested page. The total count sizes the
		// navigator, and the page number becomes an offset.
		if (m_oSettings.Server.VPOSAlarmPaginationSupported)
		{
			Parser countParser = CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, countSql, "IDS_POSDATATRUNCATEDWARNING", true);
			if (!failed && countParser != null)
			{
				int alarmCount = NoneExceptionConvert.ToInt32WithDefault(countParser.Field("alarmcount", ""), 0);
				if (alarmCount == 0)
				{
					BindingPages.DataSource = new PageList(1L);
				}
				else
				{
					BindingPages.DataSource = new PageList(alarmCount);
				}
				// The page list is bound before the position box is read, so the offset comes from
				// the box as it is after rebinding.
				rnPage.BindingSource = BindingPages;
				string pageText = ((rnPage.PositionItem != null) ? rnPage.PositionItem.Text : "0");
				// The offset is (page - 1) * 25; for example, page 4 gives "@offset_records = 75".
				alarmsSql += $", @offset_records = {(NoneExceptionConvert.ToInt32WithDefault(pageText, 0) - 1) * 25}";
				alarmsSql = alarmsSql.Replace("MAX_RECORDS", 25.ToString());
				m_bHasVisibleAckedAlarms = false;
				// The acknowledged count is queried only when acknowledged alarms are hidden,
				// because "clear all" is disabled in show-all mode.
				if (!failed && !showAll)
				{
					Parser ackedParser = CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, ackedCountSql, "IDS_POSDATATRUNCATEDWARNING", true);
					if (!failed && ackedParser != null)
					{
						m_bHasVisibleAckedAlarms = NoneExceptionConvert.ToInt32WithDefault(ackedParser.Field("alarmcount", ""), 0) > 0;
					}
				}
				failed = !CVPOSClient.VPOSGetAlarms(m_oSettings.Server, alarmsSql, ref rsAlarms);
			}
		}
		else
		{
			// Without server pagination, up to nMaxRecords rows are fetched at once. The navigator
			// is then sized from the local record count, and UpdateGrid pages through them.
			alarmsSql = alarmsSql.Replace("[MAX_RECORDS]", nMaxRecords.ToString());
			failed = !CVPOSClient.VPOSGetAlarms(m_oSettings.Server, alarmsSql, ref rsAlarms);
			if (rsAlarms != null)
			{
				BindingPages.DataSource = new PageList(rsAlarms.RecordCount);
				rnPage.BindingSource = BindingPages;
			}
		}
		return failed;
	}

	/// <summary>
	/// Keeps the new recordset only when it is non-null and reports a count of at least 0;
	/// otherwise the previous m_rsAlarms stays in place. Returns true only when the grid ends up
	/// with at least one row.
	/// </summary>
	private bool UpdateAlarmsToGrid(Parser rsAlarms, string sPagedIdx, int nMaxRecords)
	{
		bool result = false;
		if (rsAlarms != null && rsAlarms.RecordCount > -1)
		{
			m_rsAlarms = rsAlarms;
			// Reaching exactly the record limit (5000 from DisplayAlarms) is taken as truncation,
			// and a warning is shown with [XXX] replaced by the limit.
			if (m_rsAlarms.RecordCount == nMaxRecords)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_EVENTS_LIST_TRUNCATED_WARNING").Replace("[XXX]", nMaxRecords.ToString()), Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		if (m_rsAlarms != null && m_rsAlarms.RecordCount > 0)
		{
			// Moves to the last record to read its alarm_idx. The cursor position does not matter
			// afterwards because UpdateGrid sets CurrentRecord itself.
			m_rsAlarms.MoveLast();
			m_sLastAlarmIdx = m_rsAlarms.Field("alarm_idx", "");
			if (!double.TryParse(m_sLastAlarmIdx, NumberStyles.Number, CultureInfo.CurrentCulture.NumberFormat, out var _))
			{
				m_sLastAlarmIdx = "0";
			}
			if (sPagedIdx.Length > 0)
			{
				m_rsAlarms.FindRecord("alarm_Idx", sPagedIdx, ignorecase: true);
			}
			if (UpdateGrid())
			{
				// New rows bring a minimized window back to normal size.
				if (base.WindowState == FormWindowState.Minimized)
				{
					base.WindowState = FormWindowState.Normal;
				}
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Main reload path, used at startup, on refresh, after clear actions and when other views
	/// report changes. It returns at once while disposing. When a load is already running it skips
	/// the fetch but still refreshes menu states. The loading flag and the disabled navigator block
	/// nested reloads until the end.
	/// </summary>
	private bool DisplayAlarms(CVPOSSettings oSettings, bool bShowFailureMsg, string sPagedIdx, bool restoreForm = true)
	{
		if (base.Disposing || base.IsDisposed)
		{
			return false;
		}
		bool result = false;
		Parser rsAlarms = null;
		m_oSettings = oSettings;
		alarmDataGrid.GridControl.MultiSelect = m_oSettings.AllowAcknowledgeAll;
		if (!m_bLoadingAlarms)
		{
			m_bLoadingAlarms = true;
			rnPage.Enabled = false;
			base.Cursor = Cursors.WaitCursor;
			int maxRecords = 5000;
			bool failed = FetchAlarms(ref rsAlarms, maxRecords);
			// If the fetch gave no recordset, an empty one with the expected columns is used so
			// that later steps still have fields to read.
			if (rsAlarms == null)
			{
				InitializeAlarmParser(ref rsAlarms);
			}
			// A failed fetch while the form is hidden leaves m_rsAlarms null, and the check below
			// then closes the form.
			if (failed && !base.Visible)
			{
				m_rsAlarms = null;
			}
			else
			{
				if (failed)
				{
					// The fetch failure has already been reported elsewhere, so the "no
					// unacknowledged events" message is suppressed.
					bShowFailureMsg = false;
				}
				result = UpdateAlarmsToGrid(rsAlarms, sPagedIdx, maxRecords);
			}
			base.Cursor = Cursors.Default;
			Focus();
			// Reached when nothing could be loaded. The loading flag is cleared before Close so
			// that closing handlers are not blocked by it.
			if (m_rsAlarms == null)
			{
				m_bLoadingAlarms = false;
				Close();
				return result;
			}
			if (!result)
			{
				if (bShowFailureMsg)
				{
					VigilMessageBox.Show(Languages.GetLanString("IDS_NO_UNACKNOWLEDGED_EVENTS"), Languages.GetLanString("IDS_POS_REPORTER_APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// An empty result still goes through UpdateGrid so the grid is cleared and the
				// footer and Reset state are refreshed.
				UpdateGrid();
				if (restoreForm)
				{
					base.WindowState = ((base.WindowState == FormWindowState.Minimized) ? FormWindowState.Normal : base.WindowState);
				}
			}
			RefreshCaption();
			rnPage.Enabled = true;
			m_bLoadingAlarms = false;
		}
		UpdateContextUI();
		return result;
	}

	/// <summary>
	/// Opens playback for an alarm that exists in the loaded recordset. Null description, flag and
	/// notes become empty strings before the call. The alarm is passed as acknowledged if it
	/// already is or if viewing acknowledges it. On success the view is audited, a floating window
	/// is minimized, and AcknowledgeOnView acknowledges it here. Exceptions are logged and shown.
	/// </summary>
	private void LaunchPlayback(CVPOSAlarm alarm)
	{
		if (m_bLoadingAlarms || alarm == null)
		{
			return;
		}
		try
		{
			if (m_rsAlarms != null && m_rsAlarms.FindRecord("alarm_idx", alarm.AlarmIDX.ToString(), ignorecase: true))
			{
				if (alarm.ExceptionDescription == null)
				{
					alarm.ExceptionDescription = "";
				}
				if (alarm.AlarmFlag == null)
				{
					alarm.AlarmFlag = "";
				}
				if (alarm.AlarmNotes == null)
				{
					alarm.AlarmNotes = "";
				}
				if (m_oSettings != null && CVPOS.LoadPlaybackByIdxOrReceipt(m_oSettings, alarm.POSIDX.ToString(), "", out CPlayback _, (int)alarm.AlarmIDX, alarm.ExceptionDescription, alarm.Acknowledged || m_oSettings.AcknowledgeOnView, alarm.AlarmFlag, alarm.AlarmNotes, true, "IDS_PR_NO_POS_RECORDS_FOUND_MSG", ""))
				{
					CUserAudit.SendUserAuditVPOSViewEvent(m_oSettings.Server, alarm.AlarmIDX, alarm.ExceptionDescription);
					if (!IsDocked)
					{
						base.WindowState = FormWindowState.Minimized;
					}
					if (m_oSettings.AcknowledgeOnView)
					{
						AcknowledgeByIndex((int)alarm.AlarmIDX);
					}
				}
			}
		}
		catch (Exception ex)
		{
			_logger.DebugFormat("LaunchPlayback() exception : " + Environment.NewLine + "{0}", ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine + ex.TargetSite?.ToString() + Environment.NewLine);
			VigilMessageBox.Show(ex.Message + Environment.NewLine + "Please try again, if the exception happens again, please contact system administrator" + Environment.NewLine + ex.StackTrace, "", MessageBoxButtons.OKCancel, MessageBoxIcon.None);
		}
	}

	/// <summary>
	/// Sets the same flag on every selected alarm; an empty string clears it. Every selected ID is
	/// added to the notification list even if its record is not found. An audit event is sent only
	/// when the old or new flag is empty: setting a flag on an unflagged alarm, or clearing one.
	/// Changing one flag to another sends none.
	/// </summary>
	private void SetAlarmFlag(string sFlag)
	{
		if (CurrentAlarm == null || m_rsAlarms == null)
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		List<long> list = new List<long>();
		foreach (CVPOSAlarm selectedAlarm in alarmDataGrid.SelectedAlarmCollection)
		{
			list.Add(selectedAlarm.AlarmIDX);
			if (m_rsAlarms.FindRecord("alarm_idx", selectedAlarm.AlarmIDX.ToString(), ignorecase: true))
			{
				m_rsAlarms.SetField("alarmflag", sFlag);
				CVPOSClient.SetAlarmFlag(m_oSettings.Server, selectedAlarm.AlarmIDX, sFlag);
				// selectedAlarm still holds the old flag here, because only the recordset was
				// updated, not the grid object.
				if (string.IsNullOrEmpty(selectedAlarm.AlarmFlag) || string.IsNullOrEmpty(sFlag))
				{
					CUserAudit.SendUserAuditVPOSFlagAlarmEvent(m_oSettings.Server, selectedAlarm.AlarmIDX, selectedAlarm.AlarmTimestamp, selectedAlarm.ExceptionDescription, sFlag);
				}
			}
		}
		UpdateGrid();
		CVPOSClient.RefreshVPOSEventsViews(this, m_oSettings.Server, list);
		base.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Edits the current alarm's notes in a modal dialog. On OK it stores the notes in the
	/// recordset and on the server, audits the change, redraws, and notifies other views. The ID is
	/// read before the dialog opens and used for the update.
	/// </summary>
	private void EditNotes()
	{
		if (CurrentAlarm == null || m_rsAlarms == null)
		{
			return;
		}
		long alarmIDX = CurrentAlarm.AlarmIDX;
		using ShiftAnalysis.V2.frmShiftAnalysisEditNotes dlg = new ShiftAnalysis.V2.frmShiftAnalysisEditNotes(CurrentAlarm.AlarmNotes.Trim());
		if (DialogResult.OK == dlg.ShowDialog(this))
		{
			base.Cursor = Cursors.WaitCursor;
			if (m_rsAlarms.FindRecord("alarm_idx", alarmIDX.ToString(), ignorecase: true))
			{
				m_rsAlarms.SetField("alarmnotes", dlg.Notes);
				// Single quotes are doubled for the SQL string literal; for example, O'Neil is
				// sent as 'O''Neil'.
				CVPOS.RunSQL(m_oSettings.Server, "EXEC sp_set_alarm_notes " + alarmIDX + ", '" + dlg.Notes?.Replace("'", "''") + "'", true);
				CUserAudit.SendUserAuditVPOSEditNotesEvent(m_oSettings.Server, CurrentAlarm.AlarmIDX, CurrentAlarm.ExceptionDescription, dlg.Notes);
			}
			UpdateGrid();
			CVPOSClient.RefreshVPOSEventsViews(this, m_oSettings.Server, new List<long> { alarmIDX });
			base.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Applies a flag and notes change made elsewhere to the local recordset only, then redraws. No
	/// server call is made.
	/// </summary>
	public void UpdateAlarmFlagAndNotes(long nIDX, string sFlag, string sNotes)
	{
		base.Cursor = Cursors.WaitCursor;
		if (m_rsAlarms != null)
		{
			if (m_rsAlarms.FindRecord("alarm_idx", nIDX.ToString(), ignorecase: true))
			{
				m_rsAlarms.SetField("alarmnotes", sNotes);
				m_rsAlarms.SetField("alarmflag", sFlag);
			}
			UpdateGrid();
		}
		base.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Sends one acknowledgment to the server, then takes focus back to this form.
	/// </summary>
	private void AckAlarm(string sIndex, string exceptionDescription)
	{
		CVPOSClient.VPOSAcknowledgeAlarm(m_oSettings.Server, sIndex, exceptionDescription);
		Focus();
	}

	/// <summary>
	/// One server call with an empty index and description, followed by marking every local record
	/// as acknowledged. Other views are told to refresh everything with updateAll set to true.
	/// </summary>
	private void AcknowledgeAll()
	{
		if (m_oSettings.AllowAcknowledgeAll)
		{
			base.Cursor = Cursors.WaitCursor;
			m_bRecordsAcknowledged = true;
			AckAlarm("", "");
			base.Cursor = Cursors.Default;
			m_rsAlarms.MoveFirst();
			int length = m_rsAlarms.Length;
			for (int i = 0; i <= length; i++)
			{
				m_rsAlarms.SetField("acknowledged", "1");
				m_rsAlarms.MoveNext();
			}
			UpdateGrid();
			CVPOSClient.RefreshVPOSEventsViews(this, m_oSettings.Server, null, true);
		}
	}

	private void SearchForReceipt()
	{
		if (CurrentAlarm != null)
		{
			LocalServices.VPOSReport.SearchForReceipt(m_oSettings, CurrentAlarm.Receipt);
		}
	}

	/// <summary>
	/// Recomputes which menu and toolbar items are enabled from the selection, the page contents
	/// and a server count of unacknowledged alarms. hasReceipt looks only at the current row.
	/// OnlyAcknowledgeOnPlayback disables every acknowledge item. Clear items also need
	/// AllowClearAcknowledged and are disabled in show-all mode.
	/// </summary>
	private void UpdateContextUI()
	{
		bool hasUnacknowledgedAlarm = false;
		bool hasAcknowledgedAlarm = false;
		bool hasReceipt = false;
		int unacknowledgedCount = 0;
		string filter = ((searchFilter != null) ? searchFilter.GetFilterString() : "");
		bool singleSelection = alarmDataGrid.GridControl.SelectedRows.Count == 1;
		if (alarmDataGrid.GridControl.SelectedRows.Count > 0)
		{
			hasReceipt = ((CVPOSAlarm)alarmDataGrid.CurrentAlarm).Receipt.Length > 0;
		}
		foreach (IGridItem selectedAlarm in alarmDataGrid.SelectedAlarmCollection)
		{
			if (!((CVPOSAlarm)selectedAlarm).Acknowledged)
			{
				hasUnacknowledgedAlarm = true;
			}
			else
			{
				hasAcknowledgedAlarm = true;
			}
			// The scan stops once an unacknowledged alarm is found and the current alarm has a
			// receipt.
			if (hasUnacknowledgedAlarm && hasReceipt)
			{
				break;
			}
		}
		// The count query runs on each call outside a load, including every selection change. If
		// it returns null the count stays 0 and "acknowledge all" is disabled.
		if (!m_bLoadingAlarms)
		{
			int showAllFlag = (showAllButton.Checked ? 1 : 0);
			string countSql = $"EXEC [Vigil-POS].[dbo].[sp_get_alarm_count] {showAllFlag}";
			countSql = ((filter.Length <= 0) ? (countSql + ", 'AND a.acknowledged = 0'") : (countSql + ", 'AND a.acknowledged = 0 AND (" + filter + ")'"));
			Parser parser = CVPOSClient.VPOSRunSQLEx(m_oSettings.Server, countSql, "IDS_POSDATATRUNCATEDWARNING", false);
			if (parser != null)
			{
				unacknowledgedCount = NoneExceptionConvert.ToInt32WithDefault(parser.Field("alarmcount", ""), 0);
			}
		}
		mnuAlarmAcknowledge.Enabled = hasUnacknowledgedAlarm && !m_oSettings.OnlyAcknowledgeOnPlayback;
		acknowledgeSelectedToolMenu.Enabled = mnuAlarmAcknowledge.Enabled;
		mnuAlarmAcknowledgePage.Enabled = alarmDataGrid.HasUnacknowledgedAlarm && m_oSettings.AllowAcknowledgeAll && !m_oSettings.OnlyAcknowledgeOnPlayback;
		acknowledgeCurrentPageToolMenu.Enabled = mnuAlarmAcknowledgePage.Enabled;
		mnuAlarmAcknowledgeAll.Enabled = unacknowledgedCount > 0 && m_oSettings.AllowAcknowledgeAll && !m_oSettings.OnlyAcknowledgeOnPlayback;
		acknowledgeAllToolMenu.Enabled = mnuAlarmAcknowledgeAll.Enabled;
		mnuAlarmClearAcknowledged.Enabled = hasAcknowledgedAlarm && m_oSettings.AllowClearAcknowledged && !showAllButton.Checked;
		clearSelectedToolMenu.Enabled = mnuAlarmClearAcknowledged.Enabled;
		mnuAlarmClearPageAcknowledged.Enabled = alarmDataGrid.HasAcknowledgedAlarm && m_oSettings.AllowClearAcknowledged && !showAllButton.Checked;
		clearCurrentPageToolMenu.Enabled = mnuAlarmClearPageAcknowledged.Enabled;
		// Sticky: once any page shows an acknowledged alarm, "clear all" stays possible until
		// FetchAlarms resets the flag in paginated mode.
		m_bHasVisibleAckedAlarms |= mnuAlarmClearPageAcknowledged.Enabled;
		mnuAlarmClearAllAcknowledged.Enabled = m_bHasVisibleAckedAlarms && m_oSettings.AllowClearAcknowledged && !showAllButton.Checked;
		clearAllToolMenu.Enabled = mnuAlarmClearAllAcknowledged.Enabled;
		// Each split button is enabled when at least one item in its drop-down is enabled.
		acknowledgeButton.Enabled = acknowledgeSelectedToolMenu.Enabled || acknowledgeCurrentPageToolMenu.Enabled || acknowledgeAllToolMenu.Enabled;
		clearButton.Enabled = clearSelectedToolMenu.Enabled || clearCurrentPageToolMenu.Enabled || clearAllToolMenu.Enabled;
		mnuAlarmShowAll.Enabled = m_oSettings.AllowClearAcknowledged;
		mnuAlarmShowAll.Checked = showAllButton.Checked;
		showAllButton.Enabled = m_oSettings.AllowClearAcknowledged;
		mnuAlarmPlayback.Enabled = singleSelection;
		mnuAlarmShowThumbnail.Enabled = singleSelection;
		mnuAlarmSearchReceipt.Enabled = singleSelection && hasReceipt;
		mnuAlarmFlag.Enabled = CurrentAlarm != null && m_oSettings.AllowAlarmFlagNotesInAlert;
		mnuAlarmNotes.Enabled = CurrentAlarm != null && m_oSettings.AllowAlarmFlagNotesInAlert;
	}

	/// <summary>
	/// Hides every selected alarm found in the recordset by setting its visibility to 0 on the
	/// server, and audits each one. It then reloads fully and notifies other views with the
	/// affected IDs.
	/// </summary>
	private void ClearAcknowledged()
	{
		if (m_bLoadingAlarms || m_rsAlarms == null || !m_oSettings.AllowClearAcknowledged)
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		LocalServices.BusyAnimation.Show(this, false);
		List<long> list = new List<long>();
		foreach (CVPOSAlarm selectedAlarm in alarmDataGrid.SelectedAlarmCollection)
		{
			if (m_rsAlarms.FindRecord("alarm_idx", selectedAlarm.AlarmIDX.ToString(), ignorecase: true))
			{
				list.Add(selectedAlarm.AlarmIDX);
				CVPOS.RunSQL(m_oSettings.Server, "EXEC sp_set_alarm_visibility " + selectedAlarm.AlarmIDX + ", 0", false);
				m_rsAlarms.SetField("visible", "0");
				CUserAudit.SendUserAuditVPOSClearEvent(m_oSettings.Server, selectedAlarm);
			}
		}
		DisplayAlarms(m_oSettings, false, string.Empty);
		CVPOSClient.RefreshVPOSEventsViews(this, m_oSettings.Server, list);
		LocalServices.BusyAnimation.Hide();
		base.Cursor = Cursors.Default;
	}

	/// <summary>
	/// Hides only the page's acknowledged alarms, but the IDs of every found row on the page go
	/// into the notification list.
	/// </summary>
	private void ClearPageAcknowledged()
	{
		if (m_bLoadingAlarms || m_rsAlarms == null || !m_oSettings.AllowClearAcknowledged)
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		LocalServices.BusyAnimation.Show(this, false);
		List<long> list = new List<long>();
		foreach (CVPOSAlarm item in (IEnumerable)alarmDataGrid.AlarmCollection)
		{
			if (m_rsAlarms.FindRecord("alarm_idx", item.AlarmIDX.ToString(), ignorecase: true))
			{
				list.Add(item.AlarmIDX);
				if (NoneExceptionConvert.ToBooleanVerboseWithDefault(m_rsAlarms.Field("acknowledged", ""), false))
				{
					CVPOS.RunSQL(m_oSettings.Server, "EXEC sp_set_alarm_visibility " + item.AlarmIDX + ", 0", false);
					m_rsAlarms.SetField("visible", "0");
					CUserAudit.SendUserAuditVPOSClearEvent(m_oSettings.Server, item);
				}
			}
		}
		DisplayAlarms(m_oSettings, false, string.Empty);
		CVPOSClient.RefreshVPOSEventsViews(this, m_oSettings.Server, list);
		LocalServices.BusyAnimation.Hide();
		base.Cursor = Cursors.Default;
	}

	/// <summary>
	/// A single server call hides all acknowledged alarms. The local loop then marks the
	/// acknowledged records as invisible and collects their IDs for other views. The audit is sent
	/// with no specific alarm.
	/// </summary>
	private void ClearAllAcknowledged()
	{
		if (m_bLoadingAlarms || m_rsAlarms == null || !m_oSettings.AllowClearAcknowledged)
		{
			return;
		}
		base.Cursor = Cursors.WaitCursor;
		CVPOS.RunSQL(m_oSettings.Server, "EXEC sp_set_alarm_visibility 0, 0", true);
		m_rsAlarms.MoveFirst();
		int length = m_rsAlarms.Length;
		List<long> list = new List<long>();
		for (int i = 0; i <= length; i++)
		{
			if (NoneExceptionConvert.ToBooleanVerboseWithDefault(m_rsAlarms.Field("acknowledged", ""), false))
			{
				m_rsAlarms.SetField("visible", "0");
				list.Add(NoneExceptionConvert.ToLongWithDefault(m_rsAlarms.Field("alarm_idx", ""), 0L));
			}
			m_rsAlarms.MoveNext();
		}
		CUserAudit.SendUserAuditVPOSClearEvent(m_oSettings.Server, null);
		DisplayAlarms(m_oSettings, false, string.Empty);
		CVPOSClient.RefreshVPOSEventsViews(this, m_oSettings.Server, list);
		base.Cursor = Cursors.Default;
	}

	private void ShowAll()
	{
		DisplayAlarms(m_oSettings, false, string.Empty);
	}

	/// <summary>
	/// Every 1000 ms, flashes the main window while the grid shows any unacknowledged alarm.
	/// </summary>
	private void TmrFlash_Tick(object eventSender, EventArgs eventArgs)
	{
		if (alarmDataGrid.HasUnacknowledgedAlarm)
		{
			Win32.FlashWindow(Program.MainForm.Handle.ToInt32(), 1);
		}
	}

	/// <summary>
	/// One-shot: disables itself first, so each enable causes exactly one load. When configured,
	/// expired alarms older than DBAcknowledgeAlertDays are acknowledged on the server before the
	/// list is fetched.
	/// </summary>
	private void TmrDisplayAlarms_Tick(object eventSender, EventArgs eventArgs)
	{
		tmrDisplayAlarms.Enabled = false;
		if (m_oSettings.DBAcknowledgeAlertDaysFlag)
		{
			base.Cursor = Cursors.WaitCursor;
			CVPOS.RunSQL(m_oSettings.Server, "EXEC vigil_set_acknowledged_expired_alarms " + m_oSettings.DBAcknowledgeAlertDays, true);
			base.Cursor = Cursors.Default;
		}
		DisplayAlarms(m_oSettings, true, string.Empty);
	}

	/// <summary>
	/// Shows one still image for the current alarm. Permission 60 is required. The record's
	/// position in the recordset is used as the thumbnail key. If the register has no priority
	/// camera the user picks one; a negative camera means none was chosen. Fetching starts before
	/// the 704x480 dialog opens and stops after it closes.
	/// </summary>
	private void ShowThumbnail()
	{
		if (m_bLoadingAlarms || CurrentAlarm == null)
		{
			return;
		}
		if (!m_oSettings.Server.HasPermission(60))
		{
			VigilMessageBox.Show(Languages.GetLanString("IDS_NO_PLAYBACK_PERM"), Languages.GetLanString("IDS_WSAEACCES").Replace(".", ""), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		else
		{
			if (!m_rsAlarms.FindRecord("alarm_idx", CurrentAlarm.AlarmIDX.ToString(), ignorecase: true))
			{
				return;
			}
			int camera = m_oSettings.Server.GetPOSPriorityCam(CurrentAlarm.TerminalNum, CurrentAlarm.RegisterNum);
			if (camera < 0)
			{
				using frmVPOSCameraSelect cameraSelect = new frmVPOSCameraSelect(m_oSettings, CurrentAlarm.RegisterNum);
				if (cameraSelect.CamerasAvailable())
				{
					if (cameraSelect.ShowDialog() == DialogResult.OK)
					{
						camera = cameraSelect.SelectedCamera;
					}
				}
				else
				{
					VigilMessageBox.Show(Languages.GetLanString("IDS_NO_CAMERAS_AVAILABLE"), cameraSelect.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			if (camera >= 0)
			{
				ThumbnailFetcher fetcher = null;
				CVPOS.InitFetcher(m_oSettings, ref fetcher);
				fetcher.AddThumbInfo(CGlobals.FormatDateTime(CurrentAlarm.AlarmTimestamp), camera, m_rsAlarms.CurrentRecord);
				fetcher.SetVisibleRange(0, 1);
				fetcher.Fetching = true;
				using (frmVPOSThumbnail thumbnailForm = new frmVPOSThumbnail(fetcher, 0, CGlobals.FormatDateTime(CurrentAlarm.AlarmTimestamp), 704, 480))
				{
					thumbnailForm.ShowDialog();
				}
				fetcher.Fetching = false;
				fetcher.ResetRender();
			}
		}
	}

	/// <summary>
	/// The flag submenu is rebuilt each time the context menu opens, so it reflects the current
	/// settings and selection.
	/// </summary>
	private void ContextMenuAlarm_Opening(object sender, System.ComponentModel.CancelEventArgs e)
	{
		PopulateAlarmFlagMenu();
	}

	/// <summary>
	/// With server pagination a page change needs a new server query. Otherwise UpdateGrid only
	/// repositions within the local recordset, and a filter change made through this path is not
	/// refetched.
	/// </summary>
	private void UpdateData()
	{
		if (!inDisposing)
		{
			if (m_oSettings.Server.VPOSAlarmPaginationSupported)
			{
				DisplayAlarms(m_oSettings, false, string.Empty);
			}
			else
			{
				UpdateGrid();
			}
		}
	}

	/// <summary>
	/// Keeps menu enablement in step with the selection.
	/// </summary>
	private void AlarmDataGrid_GridSelectionChanged(object sender, EventArgs e)
	{
		UpdateContextUI();
	}

	/// <summary>
	/// Keeps the first two drop-down items (the clear item and its separator) and removes the rest,
	/// working from the end so indices stay valid. It then adds one item per configured flag name.
	/// "Clear" is enabled only if some selected alarm has a non-blank flag and the user has
	/// permission 11800.
	/// </summary>
	private void PopulateAlarmFlagMenu()
	{
		for (int index = mnuAlarmFlag.DropDownItems.Count - 1; index > 1; index--)
		{
			mnuAlarmFlag.DropDownItems.RemoveAt(index);
		}
		if (m_oSettings.AlarmFlags != null)
		{
			mnuSepAlarmFlag.Visible = m_oSettings.AlarmFlags.Count > 0;
			foreach (VPOSAlarmFlag alarmFlag in m_oSettings.AlarmFlags)
			{
				mnuAlarmFlag.DropDownItems.Add(alarmFlag.FlagName);
			}
		}
		mnuAlarmFlagsClear.Enabled = false;
		if (CurrentAlarm != null && m_rsAlarms != null)
		{
			foreach (CVPOSAlarm selectedAlarm in alarmDataGrid.SelectedAlarmCollection)
			{
				if (m_rsAlarms.FindRecord("alarm_idx", selectedAlarm.AlarmIDX.ToString(), ignorecase: true) && !string.IsNullOrWhiteSpace(m_rsAlarms.Field("alarmflag", string.Empty)))
				{
					mnuAlarmFlagsClear.Enabled = m_oSettings.Server.HasPermission(11800);
					return;
				}
			}
		}
	}

	/// <summary>
	/// The clear item is recognised by its Name. Any other item's text is used as the flag value,
	/// so flag names must match the configured text exactly.
	/// </summary>
	private void MnuAlarmFlag_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		if (e.ClickedItem.Name == mnuAlarmFlagsClear.Name)
		{
			SetAlarmFlag(string.Empty);
		}
		else
		{
			SetAlarmFlag(e.ClickedItem.Text);
		}
	}

	/// <summary>
	/// A double-click on the notes column edits notes when flags and notes are allowed. Any other
	/// cell starts playback, and header clicks (row -1) are ignored.
	/// </summary>
	private void AlarmDataGrid_CellDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
		if (e != null && e.RowIndex > -1)
		{
			if (alarmDataGrid.GridControl.Columns[e.ColumnIndex].Name == CVPOS.EnumVPOSAlarmColumns.eAlarmNotes.ToString() && m_oSettings.AllowAlarmFlagNotesInAlert)
			{
				EditNotes();
			}
			else
			{
				LaunchPlayback(CurrentAlarm);
			}
		}
	}

	/// <summary>
	/// Each window message is handled normally first, then passed to the dock controller together
	/// with the localized title used when docked.
	/// </summary>
	protected override void WndProc(ref Message m)
	{
		base.WndProc(ref m);
		DockController.ProcessProc(m, this, Languages.GetLanString("IDS_EVENTS"));
	}

	private void ButtonShowAll_CheckStateChanged(object sender, EventArgs e)
	{
		ShowAll();
	}

	/// <summary>
	/// Stops flashing and closes the search dialog if it is still open, since that dialog is owned
	/// by this form.
	/// </summary>
	private void FrmVPOSAlarms_FormClosing(object sender, FormClosingEventArgs e)
	{
		tmrFlash.Enabled = false;
		if (searchForm != null && !searchForm.IsDisposed)
		{
			searchForm.Close();
		}
	}

	/// <summary>
	/// Marks disposal in progress so UpdateData does nothing during teardown. A second Dispose call
	/// skips the base disposal.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		inDisposing = true;
		if (!IsDisposed)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		inDisposing = false;
	}

	/// <summary>
	/// Drops the recordset only when acknowledgments were made. The form is hidden and focus
	/// returns to the main window. The closed flag stops further dock-state writes.
	/// </summary>
	private void FrmVPOSAlarms_FormClosed(object sender, FormClosedEventArgs e)
	{
		if (m_bRecordsAcknowledged)
		{
			m_rsAlarms = null;
		}
		Visible = false;
		Program.MainForm.Focus();
		m_bFormClosed = true;
	}

	/// <summary>
	/// Enter reloads the typed page. Backspace and Delete pass through, and any other non-digit is
	/// blocked, so the box accepts only page numbers.
	/// </summary>
	private void BindingNavigatorPositionItem_KeyPress(object sender, KeyPressEventArgs e)
	{
		preChar = (Keys)e.KeyChar;
		if (e.KeyChar == '\r')
		{
			UpdateData();
		}
		else if (e.KeyChar != '\b' && e.KeyChar != '\u007f')
		{
			e.Handled = !char.IsNumber(e.KeyChar);
		}
	}

	/// <summary>
	/// Reloads only when the text changed outside typing, for example from the navigator buttons,
	/// since preChar is then Return.
	/// </summary>
	private void BindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
	{
		if (preChar == Keys.Return)
		{
			UpdateData();
		}
	}

	/// <summary>
	/// After focus leaves the box, button-driven page changes reload again.
	/// </summary>
	private void BindingNavigatorPositionItem_LostFocus(object sender, EventArgs e)
	{
		preChar = Keys.Return;
	}

	/// <summary>
	/// Stores the docked state in the current user's registry as a DWORD 1 or 0, so the form can
	/// reopen in the same state.
	/// </summary>
	public override void DockStateChanged(bool isDocked)
	{
		base.DockStateChanged(isDocked);
		if (!m_bFormClosed)
		{
			CRegistry.WriteRegKey(RegistryValueKind.DWord, Registry.CurrentUser, "Software\\ZENLELIX Tech\\Vigil Client", "VPOSAlarmsDocked", isDocked ? "1" : "0");
		}
	}

	/// <summary>
	/// Reuses one search dialog and prefills it with the current filter. A null result means the
	/// dialog was cancelled; a default result behaves like Reset.
	/// </summary>
	private void SearchButton_Click(object sender, EventArgs e)
	{
		if (searchForm == null || searchForm.IsDisposed)
		{
			searchForm = new frmVPOSAlarmSearch(m_oSettings);
		}
		VPOSEventSearchFilter searchSettings = searchForm.GetSearchFilter(this, searchFilter);
		if (searchSettings != null)
		{
			if (searchSettings.IsDefault())
			{
				ResetSearch();
				return;
			}
			searchFilter = searchSettings;
			UpdateData();
		}
	}

	private void ResetButton_Click(object sender, EventArgs e)
	{
		ResetSearch();
	}

	private void ResetSearch()
	{
		searchFilter = null;
		UpdateData();
	}

	/// <summary>
	/// Writes the whole filtered result to CSV, not just the current page. It runs a separate query
	/// with a 1,000,000-record limit and the same show-all flag and filter. Headers are localized
	/// and unquoted. Each value is trimmed, its quotes are doubled, and it is wrapped in quotes, so
	/// 12"x becomes "12""x". If the query fails, no file is written and no message appears.
	/// </summary>
	private void Export()
	{
		string exportFileName = "";
		using (SaveFileDialog saveFileDialog = new SaveFileDialog())
		{
			saveFileDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
			saveFileDialog.OverwritePrompt = true;
			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				exportFileName = saveFileDialog.FileName;
			}
		}
		if (string.IsNullOrEmpty(exportFileName))
		{
			return;
		}
		int showAllFlag = (showAllButton.Checked ? 1 : 0);
		string filter = ((searchFilter != null) ? searchFilter.GetFilterString() : "");
		string sql = $"EXEC [Vigil-POS].[dbo].[sp_get_alarms] {showAllFlag}, 1000000, 0";
		if (filter.Length > 0)
		{
			sql = sql + ", ' AND (" + filter + ")'";
		}
		Parser rsAlarms = null;
		if (CVPOSClient.VPOSGetAlarms(m_oSettings.Server, sql, ref rsAlarms))
		{
			base.Cursor = Cursors.WaitCursor;
			LocalServices.BusyAnimation.Show(this, false);
			using (StreamWriter streamWriter = new StreamWriter(exportFileName))
			{
				string[] headers = new string[exportDataFields.Length];
				for (int i = 0; i < headers.Length; i++)
				{
					headers[i] = Languages.GetLanString(exportFieldNameStringIDs[i]);
				}
				streamWriter.WriteLine(string.Join(",", headers));
				while (!rsAlarms.IsEOF())
				{
					string[] values = new string[exportDataFields.Length];
					for (int j = 0; j < values.Length; j++)
					{
						values[j] = "\"" + rsAlarms.Field(exportDataFields[j], "").Trim().Replace("\"", "\"\"") + "\"";
					}
					streamWriter.WriteLine(string.Join(",", values));
					rsAlarms.MoveNext();
				}
			}
			LocalServices.BusyAnimation.Hide();
			base.Cursor = Cursors.Default;
			VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), Languages.GetLanString("IDS_POS_EXCEPTION_EVENTS"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
	}

	private void ButtonExport_Click(object sender, EventArgs e)
	{
		Export();
	}

	private void FrmVPOSAlarms_Load(object sender, EventArgs e)
	{
		CenterToParent();
	}

	private void AcknowledgeSelectedMenu_Click(object sender, EventArgs e)
	{
		Acknowledge();
	}

	private void ButtonAcknowledgePage_Click(object sender, EventArgs e)
	{
		AcknowledgePage();
	}

	private void AcknowledgeAllToolStripMenuItemMenu_Click(object sender, EventArgs e)
	{
		AcknowledgeAll();
	}

	private void ClearSelectedToolStripMenuItem_Click(object sender, EventArgs e)
	{
		ClearAcknowledged();
	}

	private void ClearCurrentPageToolStripMenuItem_Click(object sender, EventArgs e)
	{
		ClearPageAcknowledged();
	}

	private void ClearAllToolStripMenuItem_Click(object sender, EventArgs e)
	{
		ClearAllAcknowledged();
	}

	/// <summary>
	/// Re-arms the one-shot timer, so a refresh takes the same path as startup, including the
	/// expired-alarm acknowledgment step.
	/// </summary>
	private void RefreshButton_Click(object sender, EventArgs e)
	{
		tmrDisplayAlarms.Enabled = true;
	}

	private void MnuAlarmAcknowledge_Click(object sender, EventArgs e)
	{
		Acknowledge();
	}

	private void MnuAlarmAcknowledgePage_Click(object sender, EventArgs e)
	{
		AcknowledgePage();
	}

	private void AcknowledgeCurrentPageMenu_Click(object sender, EventArgs e)
	{
		AcknowledgePage();
	}

	private void ShowAllButton_CheckStateChanged(object sender, EventArgs e)
	{
		ShowAll();
	}

	private void MnuAlarmAcknowledgeAll_Click(object sender, EventArgs e)
	{
		AcknowledgeAll();
	}

	private void MnuAlarmClearAcknowledged_Click(object sender, EventArgs e)
	{
		ClearAcknowledged();
	}

	private void MnuAlarmClearPageAcknowledged_Click(object sender, EventArgs e)
	{
		ClearPageAcknowledged();
	}

	private void MnuAlarmClearAllAcknowledged_Click(object sender, EventArgs e)
	{
		ClearAllAcknowledged();
	}

	/// <summary>
	/// Toggling the toolbar button raises CheckStateChanged, which reloads the list through
	/// ShowAll.
	/// </summary>
	private void MnuAlarmShowAll_Click(object sender, EventArgs e)
	{
		showAllButton.Checked = !showAllButton.Checked;
	}

	private void MnuAlarmPlayback_Click(object sender, EventArgs e)
	{
		LaunchPlayback(CurrentAlarm);
	}

	private void MnuAlarmShowThumbnail_Click(object sender, EventArgs e)
	{
		ShowThumbnail();
	}

	private void MnuAlarmSearchReceipt_Click(object sender, EventArgs e)
	{
		SearchForReceipt();
	}

	private void MnuAlarmNotes_Click(object sender, EventArgs e)
	{
		EditNotes();
	}

	/// <summary>
	/// The split button's main face acts on the selection only when "acknowledge selected" is
	/// currently enabled.
	/// </summary>
	private void AcknowledgeButton_ButtonClick(object sender, EventArgs e)
	{
		if (mnuAlarmAcknowledge.Enabled)
		{
			Acknowledge();
		}
	}

	/// <summary>
	/// Enablement is refreshed just before the drop-down shows.
	/// </summary>
	private void AcknowledgeButton_DropDownOpening(object sender, EventArgs e)
	{
		UpdateContextUI();
	}

	private void ClearButton_DropDownOpening(object sender, EventArgs e)
	{
		UpdateContextUI();
	}

	private void ClearButton_ButtonClick(object sender, EventArgs e)
	{
		if (mnuAlarmClearAcknowledged.Enabled)
		{
			ClearAcknowledged();
		}
	}

	private void ExportButton_Click(object sender, EventArgs e)
	{
		Export();
	}

	/// <summary>
	/// Reloads when another view reports changes on the same server, either for everything or for
	/// an ID shown on this page. With updateAll set, a null ID list is never searched. restoreForm
	/// is false, so a minimized window stays minimized.
	/// </summary>
	void IVPOSEventsView.UpdateEvents(CServer server, List<long> eventIds, bool updateAll)
	{
		if (server == m_oSettings.Server && (updateAll || alarmDataGrid.AlarmCollection.Any((IGridItem a) => eventIds.Contains(((CVPOSAlarm)a).AlarmIDX))))
		{
			DisplayAlarms(m_oSettings, false, string.Empty, restoreForm: false);
		}
	}

	/// <summary>
	/// When the form is narrower than the status text plus the navigator, the navigator moves to
	/// row 3 below the text. Once there is room again it moves back beside the text in row 2,
	/// column 1.
	/// </summary>
	private void FrmVPOSAlarms_Resize(object sender, EventArgs e)
	{
		int width = TextRenderer.MeasureText(lblDisplaying.Text, lblDisplaying.Font).Width;
		if (base.Width < width + rnPage.Width)
		{
			if (tableLayoutAlerts.GetRow(rnPage) != 3)
			{
				tableLayoutAlerts.SetCellPosition(rnPage, new TableLayoutPanelCellPosition(0, 3));
			}
		}
		else if (tableLayoutAlerts.GetRow(rnPage) == 3)
		{
			tableLayoutAlerts.SetCellPosition(rnPage, new TableLayoutPanelCellPosition(1, 2));
		}
	}

	/// <summary>
	/// Replaces the designer images with themed icons for the form and toolbar.
	/// </summary>
	protected override void LoadResourceIcons()
	{
		base.Icon = VigilThemeManager.LoadResourceIcon(base.Icon, "events_ico");
		acknowledgeButton.Image = VigilThemeManager.LoadResourceIcon(acknowledgeButton.Image, "acknowledge_16", IconSizeType.Small);
		acknowledgeSelectedToolMenu.Image = VigilThemeManager.LoadResourceIcon(acknowledgeSelectedToolMenu.Image, "acknowledge_16", IconSizeType.Small);
		acknowledgeCurrentPageToolMenu.Image = VigilThemeManager.LoadResourceIcon(acknowledgeCurrentPageToolMenu.Image, "acknowledgepage", IconSizeType.Small);
		acknowledgeAllToolMenu.Image = VigilThemeManager.LoadResourceIcon(acknowledgeAllToolMenu.Image, "acknowledge_all_16", IconSizeType.Small);
		clearButton.Image = VigilThemeManager.LoadResourceIcon(clearButton.Image, "clearselectedacknowledged1_16", IconSizeType.Small);
		clearSelectedToolMenu.Image = VigilThemeManager.LoadResourceIcon(clearSelectedToolMenu.Image, "clearselectedacknowledged1_16", IconSizeType.Small);
		clearCurrentPageToolMenu.Image = VigilThemeManager.LoadResourceIcon(clearCurrentPageToolMenu.Image, "ClearPageAcknowledged1_16", IconSizeType.Small);
		clearAllToolMenu.Image = VigilThemeManager.LoadResourceIcon(clearAllToolMenu.Image, "ClearAllAcknowledged_16", IconSizeType.Small);
		showAllButton.Image = VigilThemeManager.LoadResourceIcon(showAllButton.Image, "select_all_16", IconSizeType.Small);
		refreshButton.Image = VigilThemeManager.LoadResourceIcon(refreshButton.Image, "refresh", IconSizeType.Small);
		searchButton.Image = VigilThemeManager.LoadResourceIcon(searchButton.Image, "search2", IconSizeType.Small);
		resetButton.Image = VigilThemeManager.LoadResourceIcon(resetButton.Image, "reset", IconSizeType.Small);
		exportButton.Image = VigilThemeManager.LoadResourceIcon(exportButton.Image, "export", IconSizeType.Small);
	}

	/// <summary>
	/// Builds the layout: toolbar in row 0 and grid in row 1, both spanning two columns; status
	/// label at row 2, column 0; navigator at row 2, column 1; row 3 left free for the Resize
	/// handler. tmrFlash starts enabled at 1000 ms, while tmrDisplayAlarms stays off until the
	/// constructor enables it. The flag submenu starts with the clear item and a separator, which
	/// PopulateAlarmFlagMenu keeps. The page box allows at most 7 characters.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VIGILClient.VPOS.UI.frmVPOSAlarms));
		tmrFlash = new System.Windows.Forms.Timer(components);
		tmrDisplayAlarms = new System.Windows.Forms.Timer(components);
		gbAlerts = new System.Windows.Forms.GroupBox();
		tableLayoutAlerts = new System.Windows.Forms.TableLayoutPanel();
		mainToolbar = new Vigil.Gui.Ctrl.VigilToolStrip();
		acknowledgeButton = new System.Windows.Forms.ToolStripSplitButton();
		acknowledgeSelectedToolMenu = new System.Windows.Forms.ToolStripMenuItem();
		acknowledgeCurrentPageToolMenu = new System.Windows.Forms.ToolStripMenuItem();
		acknowledgeAllToolMenu = new System.Windows.Forms.ToolStripMenuItem();
		clearButton = new System.Windows.Forms.ToolStripSplitButton();
		clearSelectedToolMenu = new System.Windows.Forms.ToolStripMenuItem();
		clearCurrentPageToolMenu = new System.Windows.Forms.ToolStripMenuItem();
		clearAllToolMenu = new System.Windows.Forms.ToolStripMenuItem();
		toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		showAllButton = new System.Windows.Forms.ToolStripButton();
		refreshButton = new System.Windows.Forms.ToolStripButton();
		toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		searchButton = new System.Windows.Forms.ToolStripButton();
		resetButton = new System.Windows.Forms.ToolStripButton();
		toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		exportButton = new System.Windows.Forms.ToolStripButton();
		alarmDataGrid = new VIGILClient.Alarms.AlarmGrid();
		contextMenuAlarm = new System.Windows.Forms.ContextMenuStrip(components);
		mnuAlarmAcknowledge = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmAcknowledgePage = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmAcknowledgeAll = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmClearAcknowledged = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmClearPageAcknowledged = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmClearAllAcknowledged = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmShowAll = new System.Windows.Forms.ToolStripMenuItem();
		toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		mnuAlarmPlayback = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmShowThumbnail = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmSearchReceipt = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmNotes = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmFlag = new System.Windows.Forms.ToolStripMenuItem();
		mnuAlarmFlagsClear = new System.Windows.Forms.ToolStripMenuItem();
		mnuSepAlarmFlag = new System.Windows.Forms.ToolStripSeparator();
		lblDisplaying = new System.Windows.Forms.Label();
		rnPage = new System.Windows.Forms.BindingNavigator(components);
		bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
		bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
		bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
		bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
		bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
		bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
		bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
		DockableTimer = new System.Windows.Forms.Timer(components);
		gbAlerts.SuspendLayout();
		tableLayoutAlerts.SuspendLayout();
		mainToolbar.SuspendLayout();
		contextMenuAlarm.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)rnPage).BeginInit();
		rnPage.SuspendLayout();
		SuspendLayout();
		tmrFlash.Enabled = true;
		tmrFlash.Interval = 1000;
		tmrFlash.Tick += new System.EventHandler(TmrFlash_Tick);
		tmrDisplayAlarms.Interval = 1;
		tmrDisplayAlarms.Tick += new System.EventHandler(TmrDisplayAlarms_Tick);
		gbAlerts.Controls.Add(tableLayoutAlerts);
		gbAlerts.Dock = System.Windows.Forms.DockStyle.Fill;
		gbAlerts.Location = new System.Drawing.Point(6, 6);
		gbAlerts.Name = "gbAlerts";
		gbAlerts.Size = new System.Drawing.Size(615, 400);
		gbAlerts.TabIndex = 0;
		gbAlerts.TabStop = false;
		tableLayoutAlerts.AutoSize = true;
		tableLayoutAlerts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		tableLayoutAlerts.BackColor = System.Drawing.SystemColors.Control;
		tableLayoutAlerts.ColumnCount = 2;
		tableLayoutAlerts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		tableLayoutAlerts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		tableLayoutAlerts.Controls.Add(mainToolbar, 0, 0);
		tableLayoutAlerts.Controls.Add(alarmDataGrid, 0, 1);
		tableLayoutAlerts.Controls.Add(lblDisplaying, 0, 2);
		tableLayoutAlerts.Controls.Add(rnPage, 1, 2);
		tableLayoutAlerts.Dock = System.Windows.Forms.DockStyle.Fill;
		tableLayoutAlerts.Location = new System.Drawing.Point(3, 20);
		tableLayoutAlerts.Name = "tableLayoutAlerts";
		tableLayoutAlerts.RowCount = 4;
		tableLayoutAlerts.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutAlerts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
		tableLayoutAlerts.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutAlerts.RowStyles.Add(new System.Windows.Forms.RowStyle());
		tableLayoutAlerts.Size = new System.Drawing.Size(609, 377);
		tableLayoutAlerts.TabIndex = 7;
		mainToolbar.ClickThrough = false;
		tableLayoutAlerts.SetColumnSpan(mainToolbar, 2);
		mainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		mainToolbar.ImageScalingSize = new System.Drawing.Size(20, 20);
		mainToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[10] { acknowledgeButton, clearButton, toolStripSeparator3, showAllButton, refreshButton, toolStripSeparator2, searchButton, resetButton, toolStripSeparator5, exportButton });
		mainToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
		mainToolbar.Location = new System.Drawing.Point(0, 0);
		mainToolbar.Name = "mainToolbar";
		mainToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		mainToolbar.Size = new System.Drawing.Size(609, 54);
		mainToolbar.TabIndex = 0;
		mainToolbar.Text = "vigilToolStrip1";
		acknowledgeButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { acknowledgeSelectedToolMenu, acknowledgeCurrentPageToolMenu, acknowledgeAllToolMenu });
		acknowledgeButton.Image = App.Resources.Resources.acknowledge_16;
		acknowledgeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		acknowledgeButton.Name = "acknowledgeButton";
		acknowledgeButton.Size = new System.Drawing.Size(144, 24);
		acknowledgeButton.Text = "_Acknowledge";
		acknowledgeButton.ButtonClick += new System.EventHandler(AcknowledgeButton_ButtonClick);
		acknowledgeButton.DropDownOpening += new System.EventHandler(AcknowledgeButton_DropDownOpening);
		acknowledgeSelectedToolMenu.Image = App.Resources.Resources.acknowledge_16;
		acknowledgeSelectedToolMenu.Name = "acknowledgeSelectedToolMenu";
		acknowledgeSelectedToolMenu.Size = new System.Drawing.Size(276, 26);
		acknowledgeSelectedToolMenu.Text = "_Acknowledge Selected";
		acknowledgeSelectedToolMenu.Click += new System.EventHandler(AcknowledgeSelectedMenu_Click);
		acknowledgeCurrentPageToolMenu.Image = App.Resources.Resources.AcknowledgePage_16;
		acknowledgeCurrentPageToolMenu.Name = "acknowledgeCurrentPageToolMenu";
		acknowledgeCurrentPageToolMenu.Size = new System.Drawing.Size(276, 26);
		acknowledgeCurrentPageToolMenu.Text = "_Acknowledge Current Page";
		acknowledgeCurrentPageToolMenu.Click += new System.EventHandler(AcknowledgeCurrentPageMenu_Click);
		acknowledgeAllToolMenu.Image = App.Resources.Resources.acknowledgeall_16;
		acknowledgeAllToolMenu.Name = "acknowledgeAllToolMenu";
		acknowledgeAllToolMenu.Size = new System.Drawing.Size(276, 26);
		acknowledgeAllToolMenu.Text = "_Acknowledge All";
		acknowledgeAllToolMenu.Click += new System.EventHandler(AcknowledgeAllToolStripMenuItemMenu_Click);
		clearButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[3] { clearSelectedToolMenu, clearCurrentPageToolMenu, clearAllToolMenu });
		clearButton.Image = App.Resources.Resources.clearfield;
		clearButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		clearButton.Name = "clearButton";
		clearButton.Size = new System.Drawing.Size(88, 24);
		clearButton.Text = "_Clear";
		clearButton.ButtonClick += new System.EventHandler(ClearButton_ButtonClick);
		clearButton.DropDownOpening += new System.EventHandler(ClearButton_DropDownOpening);
		clearSelectedToolMenu.Image = App.Resources.Resources.clearfield;
		clearSelectedToolMenu.Name = "clearSelectedToolMenu";
		clearSelectedToolMenu.Size = new System.Drawing.Size(224, 26);
		clearSelectedToolMenu.Text = "_Clear Selected";
		clearSelectedToolMenu.Click += new System.EventHandler(ClearSelectedToolStripMenuItem_Click);
		clearCurrentPageToolMenu.Image = App.Resources.Resources.ClearPageAcknowledged1_16;
		clearCurrentPageToolMenu.Name = "clearCurrentPageToolMenu";
		clearCurrentPageToolMenu.Size = new System.Drawing.Size(224, 26);
		clearCurrentPageToolMenu.Text = "_Clear Current Page";
		clearCurrentPageToolMenu.Click += new System.EventHandler(ClearCurrentPageToolStripMenuItem_Click);
		clearAllToolMenu.Image = App.Resources.Resources.ClearAllAcknowledged_16;
		clearAllToolMenu.Name = "clearAllToolMenu";
		clearAllToolMenu.Size = new System.Drawing.Size(224, 26);
		clearAllToolMenu.Text = "_Clear All";
		clearAllToolMenu.Click += new System.EventHandler(ClearAllToolStripMenuItem_Click);
		toolStripSeparator3.Name = "toolStripSeparator3";
		toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
		showAllButton.CheckOnClick = true;
		showAllButton.Image = App.Resources.Resources.showall_16_73;
		showAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		showAllButton.Name = "showAllButton";
		showAllButton.Size = new System.Drawing.Size(97, 24);
		showAllButton.Text = "_Show All";
		showAllButton.CheckStateChanged += new System.EventHandler(ShowAllButton_CheckStateChanged);
		refreshButton.Image = App.Resources.Resources.refresh_16;
		refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		refreshButton.Name = "refreshButton";
		refreshButton.Size = new System.Drawing.Size(88, 24);
		refreshButton.Text = "_Refresh";
		refreshButton.Click += new System.EventHandler(RefreshButton_Click);
		toolStripSeparator2.Name = "toolStripSeparator2";
		toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
		searchButton.Image = App.Resources.Resources.search_16;
		searchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		searchButton.Name = "searchButton";
		searchButton.Size = new System.Drawing.Size(83, 24);
		searchButton.Text = "_Search";
		searchButton.Click += new System.EventHandler(SearchButton_Click);
		resetButton.Image = App.Resources.Resources.reset_16;
		resetButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		resetButton.Name = "resetButton";
		resetButton.Size = new System.Drawing.Size(75, 24);
		resetButton.Text = "_Reset";
		resetButton.Visible = false;
		resetButton.Click += new System.EventHandler(ResetButton_Click);
		toolStripSeparator5.Name = "toolStripSeparator5";
		toolStripSeparator5.Size = new System.Drawing.Size(6, 23);
		exportButton.Enabled = false;
		exportButton.Image = App.Resources.Resources.exportingto_16;
		exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
		exportButton.Name = "exportButton";
		exportButton.Size = new System.Drawing.Size(82, 24);
		exportButton.Text = "_Export";
		exportButton.Click += new System.EventHandler(ExportButton_Click);
		alarmDataGrid.AutoSize = true;
		alarmDataGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		tableLayoutAlerts.SetColumnSpan(alarmDataGrid, 2);
		alarmDataGrid.ContextMenuStrip = contextMenuAlarm;
		alarmDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		alarmDataGrid.GridMode = VIGILClient.Alarms.AlarmGrid.EnumGridMode.VPOSMode;
		alarmDataGrid.Location = new System.Drawing.Point(4, 58);
		alarmDataGrid.Margin = new System.Windows.Forms.Padding(4);
		alarmDataGrid.MaxAlarms = 1000;
		alarmDataGrid.MinimumSize = new System.Drawing.Size(200, 100);
		alarmDataGrid.Name = "alarmDataGrid";
		alarmDataGrid.Size = new System.Drawing.Size(601, 282);
		alarmDataGrid.TabIndex = 1;
		alarmDataGrid.VPOSSettings = null;
		alarmDataGrid.GridSelectionChanged += new System.EventHandler(AlarmDataGrid_GridSelectionChanged);
		alarmDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(AlarmDataGrid_CellDoubleClick);
		contextMenuAlarm.ImageScalingSize = new System.Drawing.Size(20, 20);
		contextMenuAlarm.Items.AddRange(new System.Windows.Forms.ToolStripItem[13]
		{
			mnuAlarmAcknowledge,
			mnuAlarmAcknowledgePage,
			mnuAlarmAcknowledgeAll,
			mnuAlarmClearAcknowledged,
			mnuAlarmClearPageAcknowledged,
			mnuAlarmClearAllAcknowledged,
			mnuAlarmShowAll,
			toolStripSeparator1,
			mnuAlarmPlayback,
			mnuAlarmShowThumbnail,
			mnuAlarmSearchReceipt,
			mnuAlarmNotes,
			mnuAlarmFlag
		});
		contextMenuAlarm.Name = "Ctx_frmVPOSPopup_mnuAlarm";
		contextMenuAlarm.Size = new System.Drawing.Size(313, 298);
		contextMenuAlarm.Opening += new System.ComponentModel.CancelEventHandler(ContextMenuAlarm_Opening);
		mnuAlarmAcknowledge.Name = "mnuAlarmAcknowledge";
		mnuAlarmAcknowledge.Size = new System.Drawing.Size(312, 24);
		mnuAlarmAcknowledge.Text = "mnuAlarmAcknowledge";
		mnuAlarmAcknowledge.Click += new System.EventHandler(MnuAlarmAcknowledge_Click);
		mnuAlarmAcknowledgePage.Name = "mnuAlarmAcknowledgePage";
		mnuAlarmAcknowledgePage.Size = new System.Drawing.Size(312, 24);
		mnuAlarmAcknowledgePage.Text = "mnuAlarmAcknowledgePage";
		mnuAlarmAcknowledgePage.Click += new System.EventHandler(MnuAlarmAcknowledgePage_Click);
		mnuAlarmAcknowledgeAll.Name = "mnuAlarmAcknowledgeAll";
		mnuAlarmAcknowledgeAll.Size = new System.Drawing.Size(312, 24);
		mnuAlarmAcknowledgeAll.Text = "mnuAlarmAcknowledgeAll";
		mnuAlarmAcknowledgeAll.Click += new System.EventHandler(MnuAlarmAcknowledgeAll_Click);
		mnuAlarmClearAcknowledged.Name = "mnuAlarmClearAcknowledged";
		mnuAlarmClearAcknowledged.Size = new System.Drawing.Size(312, 24);
		mnuAlarmClearAcknowledged.Text = "mnuAlarmClearAcknowledged";
		mnuAlarmClearAcknowledged.Click += new System.EventHandler(MnuAlarmClearAcknowledged_Click);
		mnuAlarmClearPageAcknowledged.Name = "mnuAlarmClearPageAcknowledged";
		mnuAlarmClearPageAcknowledged.Size = new System.Drawing.Size(312, 24);
		mnuAlarmClearPageAcknowledged.Text = "mnuAlarmClearPageAcknowledged";
		mnuAlarmClearPageAcknowledged.Click += new System.EventHandler(MnuAlarmClearPageAcknowledged_Click);
		mnuAlarmClearAllAcknowledged.Name = "mnuAlarmClearAllAcknowledged";
		mnuAlarmClearAllAcknowledged.Size = new System.Drawing.Size(312, 24);
		mnuAlarmClearAllAcknowledged.Text = "mnuAlarmClearAllAcknowledged";
		mnuAlarmClearAllAcknowledged.Click += new System.EventHandler(MnuAlarmClearAllAcknowledged_Click);
		mnuAlarmShowAll.Name = "mnuAlarmShowAll";
		mnuAlarmShowAll.Size = new System.Drawing.Size(312, 24);
		mnuAlarmShowAll.Text = "mnuAlarmShowAll";
		mnuAlarmShowAll.Click += new System.EventHandler(MnuAlarmShowAll_Click);
		toolStripSeparator1.Name = "toolStripSeparator1";
		toolStripSeparator1.Size = new System.Drawing.Size(309, 6);
		mnuAlarmPlayback.Name = "mnuAlarmPlayback";
		mnuAlarmPlayback.Size = new System.Drawing.Size(312, 24);
		mnuAlarmPlayback.Text = "mnuAlarmPlayback";
		mnuAlarmPlayback.Click += new System.EventHandler(MnuAlarmPlayback_Click);
		mnuAlarmShowThumbnail.Name = "mnuAlarmShowThumbnail";
		mnuAlarmShowThumbnail.Size = new System.Drawing.Size(312, 24);
		mnuAlarmShowThumbnail.Text = "mnuAlarmShowThumbnail";
		mnuAlarmShowThumbnail.Click += new System.EventHandler(MnuAlarmShowThumbnail_Click);
		mnuAlarmSearchReceipt.Name = "mnuAlarmSearchReceipt";
		mnuAlarmSearchReceipt.Size = new System.Drawing.Size(312, 24);
		mnuAlarmSearchReceipt.Text = "mnuAlarmSearchReceipt";
		mnuAlarmSearchReceipt.Click += new System.EventHandler(MnuAlarmSearchReceipt_Click);
		mnuAlarmNotes.Name = "mnuAlarmNotes";
		mnuAlarmNotes.Size = new System.Drawing.Size(312, 24);
		mnuAlarmNotes.Text = "mnuAlarmNotes";
		mnuAlarmNotes.Click += new System.EventHandler(MnuAlarmNotes_Click);
		mnuAlarmFlag.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[2] { mnuAlarmFlagsClear, mnuSepAlarmFlag });
		mnuAlarmFlag.Name = "mnuAlarmFlag";
		mnuAlarmFlag.Size = new System.Drawing.Size(312, 24);
		mnuAlarmFlag.Text = "mnuAlarmFlag";
		mnuAlarmFlag.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(MnuAlarmFlag_DropDownItemClicked);
		mnuAlarmFlagsClear.Name = "mnuAlarmFlagsClear";
		mnuAlarmFlagsClear.Size = new System.Drawing.Size(229, 26);
		mnuAlarmFlagsClear.Text = "mnuAlarmFlagsClear";
		mnuSepAlarmFlag.Name = "mnuSepAlarmFlag";
		mnuSepAlarmFlag.Size = new System.Drawing.Size(226, 6);
		lblDisplaying.Anchor = System.Windows.Forms.AnchorStyles.Left;
		lblDisplaying.AutoEllipsis = true;
		lblDisplaying.AutoSize = true;
		lblDisplaying.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
		lblDisplaying.Location = new System.Drawing.Point(3, 351);
		lblDisplaying.Name = "lblDisplaying";
		lblDisplaying.Size = new System.Drawing.Size(180, 18);
		lblDisplaying.TabIndex = 2;
		lblDisplaying.Text = "_Displaying: All Events";
		lblDisplaying.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		rnPage.AddNewItem = null;
		rnPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
		rnPage.CanOverflow = false;
		rnPage.CountItem = bindingNavigatorCountItem;
		rnPage.CountItemFormat = "/{0}";
		rnPage.DeleteItem = null;
		rnPage.Dock = System.Windows.Forms.DockStyle.None;
		rnPage.ImageScalingSize = new System.Drawing.Size(20, 20);
		rnPage.Items.AddRange(new System.Windows.Forms.ToolStripItem[8] { bindingNavigatorMoveFirstItem, bindingNavigatorMovePreviousItem, bindingNavigatorSeparator, bindingNavigatorPositionItem, bindingNavigatorCountItem, bindingNavigatorSeparator1, bindingNavigatorMoveNextItem, bindingNavigatorMoveLastItem });
		rnPage.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
		rnPage.Location = new System.Drawing.Point(395, 347);
		rnPage.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
		rnPage.MinimumSize = new System.Drawing.Size(183, 23);
		rnPage.MoveFirstItem = bindingNavigatorMoveFirstItem;
		rnPage.MoveLastItem = bindingNavigatorMoveLastItem;
		rnPage.MoveNextItem = bindingNavigatorMoveNextItem;
		rnPage.MovePreviousItem = bindingNavigatorMovePreviousItem;
		rnPage.Name = "rnPage";
		rnPage.PositionItem = bindingNavigatorPositionItem;
		rnPage.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		rnPage.Size = new System.Drawing.Size(214, 27);
		rnPage.TabIndex = 3;
		rnPage.Text = "bindingNavigator1";
		bindingNavigatorCountItem.Margin = new System.Windows.Forms.Padding(0, 3, 0, 2);
		bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
		bindingNavigatorCountItem.Size = new System.Drawing.Size(33, 20);
		bindingNavigatorCountItem.Text = "/{0}";
		bindingNavigatorCountItem.ToolTipText = "Total number of items";
		bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		bindingNavigatorMoveFirstItem.Image = App.Resources.Resources.first_frame_s__16;
		bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
		bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(29, 24);
		bindingNavigatorMoveFirstItem.Text = "Move first";
		bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		bindingNavigatorMovePreviousItem.Image = App.Resources.Resources.reverse_s__16;
		bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
		bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(29, 24);
		bindingNavigatorMovePreviousItem.Text = "Move previous";
		bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
		bindingNavigatorSeparator.Size = new System.Drawing.Size(6, 23);
		bindingNavigatorPositionItem.AccessibleName = "Position";
		bindingNavigatorPositionItem.AutoSize = false;
		bindingNavigatorPositionItem.Font = new System.Drawing.Font("Segoe UI", 9f);
		bindingNavigatorPositionItem.MaxLength = 7;
		bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
		bindingNavigatorPositionItem.Size = new System.Drawing.Size(50, 23);
		bindingNavigatorPositionItem.Text = "0";
		bindingNavigatorPositionItem.ToolTipText = "Current position";
		bindingNavigatorPositionItem.LostFocus += new System.EventHandler(BindingNavigatorPositionItem_LostFocus);
		bindingNavigatorPositionItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(BindingNavigatorPositionItem_KeyPress);
		bindingNavigatorPositionItem.TextChanged += new System.EventHandler(BindingNavigatorPositionItem_TextChanged);
		bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
		bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 23);
		bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		bindingNavigatorMoveNextItem.Image = App.Resources.Resources.play_s__16;
		bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
		bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(29, 24);
		bindingNavigatorMoveNextItem.Text = "Move next";
		bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		bindingNavigatorMoveLastItem.Image = App.Resources.Resources.last_frame_s__16;
		bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
		bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
		bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(29, 24);
		bindingNavigatorMoveLastItem.Text = "Move last";
		base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 17f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		AutoSize = true;
		BackColor = System.Drawing.SystemColors.Control;
		base.ClientSize = new System.Drawing.Size(627, 412);
		base.Controls.Add(gbAlerts);
		Cursor = System.Windows.Forms.Cursors.Default;
		DockedImageKey = "VPOSEvents";
		Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
		base.Location = new System.Drawing.Point(4, 23);
		MinimumSize = new System.Drawing.Size(140, 450);
		base.Name = "frmVPOSAlarms";
		base.Padding = new System.Windows.Forms.Padding(6);
		RightToLeft = System.Windows.Forms.RightToLeft.No;
		Text = "POS Exception Alerts";
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FrmVPOSAlarms_FormClosing);
		base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FrmVPOSAlarms_FormClosed);
		base.Load += new System.EventHandler(FrmVPOSAlarms_Load);
		base.Resize += new System.EventHandler(FrmVPOSAlarms_Resize);
		gbAlerts.ResumeLayout(false);
		gbAlerts.PerformLayout();
		tableLayoutAlerts.ResumeLayout(false);
		tableLayoutAlerts.PerformLayout();
		mainToolbar.ResumeLayout(false);
		mainToolbar.PerformLayout();
		contextMenuAlarm.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)rnPage).EndInit();
		rnPage.ResumeLayout(false);
		rnPage.PerformLayout();
		ResumeLayout(false);
	}
}
