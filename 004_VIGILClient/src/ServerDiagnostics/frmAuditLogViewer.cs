/*
 * Shows the server's audit table in a grid and lets the user narrow, sort and export it. Search
 * rebuilds m_sWhereClause from the ticked criteria. Filter and Exclude by Selection append to
 * m_sFilterClause. RefreshDataGrid joins both with the base select and an ORDER BY, runs the query
 * through Database.Execute and binds the first table to the grid; sorting is then done by the grid
 * alone. Database must be set before the form loads, because the module list and every refresh
 * query it. Export writes the bound table to CSV on a pool thread while a modal cancel dialog
 * blocks the UI until the task's continuation closes it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.Helpers;
using Vigil.Gui;
using Vigil.Gui.Ctrl;
using ATLREQUESTLib;
using ATLPARSERLib;
using System.IO.Pipes;
using System.Threading;
using System.Threading.Tasks;
using Vigil.Theme;
using System.Drawing.Text;
using System.Text;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.General;
using Vigil.Utils;

namespace VIGILClient.ServerDiagnostics
{	
internal class frmAuditLogViewer : FormVigilBase
{
	/// <summary>
	/// SaveFileDialog filter in the form display text | pattern, so only .csv files are offered.
	/// </summary>
	private const string FILE_FILTER = "Comma-Separated File (*.csv)|*.csv";
	/// <summary>
	/// The alias s is the column name RefreshModuleList reads from each returned row.
	/// </summary>
	private const string DISTINCT_MODULES_RECORD_SOURCE = "SELECT DISTINCT source s FROM audit ORDER BY source";
	/// <summary>
	/// The column aliases match the DataPropertyName of the designer grid columns, so the bound
	/// table fills those columns rather than adding new ones. The State expression swaps the
	/// characters char(4) and char(5) for | and || before display.
	/// </summary>
	private static readonly string BASE_SELECT_STATEMENT = "SELECT source AS Module, audit_time AS [Time Stamp], Message, error_level AS [Error Level], error_code AS [Error Code], error_description AS [Error Description], remote_ip AS [IP Address], function_name AS [Function], replace(replace(State, char(4), '|'), char(5), '||') as State FROM Audit";

	/// <summary>
	/// Lets OnSavingSearchResultCallBack reach the dialog that ExportCSV is showing; it is assigned
	/// each time an export starts.
	/// </summary>
	private VIGILClient.VIGILCom.VigilCommon.frmCancelDialog m_fCancelDialog;
	/// <summary>
	/// Result of the last query; stays null until the first refresh, so the sort and filter
	/// commands do nothing before a search has run.
	/// </summary>
	private DataSet m_auditLogDataSet = null;
	/// <summary>
	/// Search conditions without the WHERE keyword, joined by " AND "; it is empty when no
	/// criterion is ticked.
	/// </summary>
	private string m_sWhereClause = string.Empty;
	/// <summary>
	/// Selection filters joined by the lower-case " aNd "; UndoFilter searches for exactly that
	/// joiner to drop the last filter, so a change here must match it.
	/// </summary>
	private string m_sFilterClause = string.Empty;
	/// <summary>
	/// In the shown code this is only ever reset to empty, and while it is empty RefreshDataGrid
	/// orders by idx DESC.
	/// </summary>
	private string m_sOrderByClause = string.Empty;
	/// <summary>
	/// Column widths captured just before a rebind so they can be reapplied after DataSource
	/// changes; any width change empties the list.
	/// </summary>
	private List<int> m_colWidths = new List<int>();
	
	public CVigilDVRDatabase Database {get; set;}

	/// <summary>
	/// Each column's Tag holds the SQL expression that AddFilter puts on the left of its
	/// comparison. Column 8 repeats the replace expression so that a State filter compares against
	/// the text the grid shows, not the raw column. The From bound starts ticked and the To bound
	/// unticked, and both pickers are enabled to match their boxes.
	/// </summary>
	public frmAuditLogViewer()
	{
		InitializeComponent();
		dgvAuditLog.Columns[0].Tag = "source";
		dgvAuditLog.Columns[1].Tag = "audit_time";
		dgvAuditLog.Columns[2].Tag = "message";
		dgvAuditLog.Columns[3].Tag = "error_level";
		dgvAuditLog.Columns[4].Tag = "error_code";
		dgvAuditLog.Columns[5].Tag = "error_description";
		dgvAuditLog.Columns[6].Tag = "remote_ip";
		dgvAuditLog.Columns[7].Tag = "function_name";
		dgvAuditLog.Columns[8].Tag = "(replace(replace(State, char(4), '|'), char(5), '||'))";
		tbrMain.Renderer = new Vigil.Gui.NoneWhiteLineToolStripRenderer();
		
		chkFromTime.Checked = true;
		dtpFrom.Enabled = chkFromTime.Checked;
		dtpTo.Enabled = chkToTime.Checked;
		InitializeVigilForm(true, 120);
	}

	/// <summary>
	/// Widens the form by the font scale after the base scaling, e.g. a width of 774 and a factor
	/// of 1.25 give (int)967.5 = 967.
	/// </summary>
	protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
	{
		base.PerformCustomScaling(fontFactor, dpiFactor);

		Width = (int)(Width * fontFactor.Width);
	}	
	
	
  /// <summary>
  /// These handlers are wired to CheckedChanged. Each one enables its input only while its checkbox
  /// is ticked, and BuildSimpleWhereClause reads the same checkboxes to decide which conditions to
  /// add.
  /// </summary>
  private void ChkErrorDescription_ClickEvent(object eventSender, System.EventArgs eventArgs)
  {
    txtErrorDescription.Enabled = chkErrorDescription.Checked;
  }

	private void ChkIPAddress_ClickEvent(object eventSender, System.EventArgs eventArgs)
	{
		txtIPAddress.Enabled = chkIPAddress.Checked;
	}

	private void ChkMaxErrorLevel_ClickEvent(object eventSender, System.EventArgs eventArgs)
	{
		cboMaxErrorLevel.Enabled = chkMaxErrorLevel.Checked;
	}

	private void ChkMessage_ClickEvent(object eventSender, System.EventArgs eventArgs)
	{
		txtMessage.Enabled = chkMessage.Checked;
	}

	private void ChkMinErrorLevel_ClickEvent(object eventSender, System.EventArgs eventArgs)
	{
		cboMinErrorLevel.Enabled = chkMinErrorLevel.Checked;
	}

	private void ChkModule_ClickEvent(object eventSender, System.EventArgs eventArgs)
	{
		cboModule.Enabled = chkModule.Checked;
	}

	/// <summary>
	/// Adds a "column &lt;&gt; value" condition for the current cell and requeries. Any exception
	/// is swallowed, including the one a null cell value raises at ToString, so the grid is then
	/// left unchanged.
	/// </summary>
	private void MnuExclude_Click(object eventSender, System.EventArgs eventArgs)
	{
		try
		{
			DataGridViewCell cell = this.dgvAuditLog.CurrentCell;
			if ((m_auditLogDataSet != null) && (cell != null)
				&& (cell.ColumnIndex >= 0) && (cell.ColumnIndex < this.dgvAuditLog.ColumnCount))
			{
				AddFilter(cell.OwningColumn.Tag.ToString(), cell.Value.ToString(), true);
				RefreshDataGrid();
			}
		}
		catch (Exception)
		{
			// May not have anything in the database
		}
	}

	private void MnuExit_Click(object eventSender, System.EventArgs eventArgs)
	{
		Close();
	}

	/// <summary>
	/// Suggests a file name derived from the server when Database is set and starts in My
	/// Documents. A dismissed dialog leaves sFileName empty and nothing happens.
	/// </summary>
	private void MnuFileSave_Click(System.Object eventSender, System.EventArgs eventArgs)
	{
		string sFileName = string.Empty;

		SaveFileDialog fDialog = new SaveFileDialog();
		fDialog.Filter = FILE_FILTER;
		if (Database != null)
		{
			fDialog.FileName = FilenameHelper.GenerateDefaultAuditLogExportFileName(Database.Server);
		}
		fDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

		if (fDialog.ShowDialog() == DialogResult.OK)
			sFileName = fDialog.FileName;



		// After an export, a success message appears on success and a failure message only when
		// the user did not cancel; a cancelled export shows nothing.
		if (!string.IsNullOrEmpty(sFileName))
		{
			bool cancelled;
			if(ExportCSV(sFileName, out cancelled))
				VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_COMPLETED"), Text,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			else if (!cancelled)
				VigilMessageBox.Show(Languages.GetLanString("IDS_EXPORT_FAILED"), Text,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}

	/// <summary>
	/// Returns true only when every row was written without a cancel; cancelled reports whether the
	/// user pressed Cancel in the dialog.
	/// </summary>
	private bool ExportCSV(string fileName, out bool cancelled)
	{
		cancelled = false;
		bool exported = false;
		// Runs on a pool thread and writes to the captured exported flag, which is read only after
		// saveTask.Wait below.
		Action<CancellationToken> savingSearchResult = (token)=>
		{
			// The path constructor creates the file or overwrites an existing one.
			using (System.IO.StreamWriter fs = new System.IO.StreamWriter(fileName))
			{

				DataTable oTable = m_auditLogDataSet.Tables[0];
				List<string> fields = new List<string>();

				foreach (DataColumn col in oTable.Columns)
				{
					// DataColumn.ToString gives the column name, so the header row holds the
					// aliases from the select, such as Time Stamp. Embedded quotes are doubled as
					// CSV requires.
					fields.Add(col.ToString().Replace("\"", "\"\""));
				}
			
				// Each field is wrapped in quotes, e.g. the fields A and B"C become the line
				// "A","B""C".
				fs.WriteLine("\"" + string.Join("\",\"", fields) + "\"");

				try
				{
					foreach (DataRow row in oTable.Rows)
					{
						// The token is checked once per row, so a cancel stops the export after
						// the current row and leaves a partly written file.
						if (token.IsCancellationRequested)
							break;

						fields.Clear();
						for (int i = 0; i < oTable.Columns.Count; i++)
						{
							fields.Add(row[i].ToString().Replace("\"", "\"\""));
						}

						fs.WriteLine("\"" + string.Join("\",\"", fields) + "\"");
					}

					// A loop that broke on cancel leaves exported false.
					exported = !token.IsCancellationRequested;
					return;
				}
				catch (Exception)
				{
					return;
				}
			}						
		};

		// Both the token source and the dialog are disposed when the block ends. The assignment
		// chain also stores the dialog in m_fCancelDialog for the continuation.
		using (CancellationTokenSource cancelSource = new CancellationTokenSource())
		using (VIGILClient.VIGILCom.VigilCommon.frmCancelDialog fCancelDialog = m_fCancelDialog = new VIGILClient.VIGILCom.VigilCommon.frmCancelDialog())
		{
			Task saveTask = Task.Run(()=> 
			{
				savingSearchResult(cancelSource.Token);
			});
			
			// The continuation runs whether the task ends normally, by cancel or by fault. Closing
			// the dialog is what ends the modal ShowDialog below.
			saveTask.ContinueWith(OnSavingSearchResultCallBack, TaskScheduler.Default);

			// ShowDialog blocks here until the user cancels or the continuation sets DialogResult
			// to OK.
			if (fCancelDialog.ShowDialog(this)	== DialogResult.Cancel)
			{
				cancelSource.Cancel();
				cancelled = true;
			}

			try
			{
				// Waiting makes sure the writer is closed and exported holds its final value
				// before it is read. A fault comes back as an AggregateException and is caught
				// here.
				saveTask.Wait();
			}
			catch(AggregateException ax)
			{
				ax.Flatten().InnerExceptions.FirstOrDefault(e => !(e is OperationCanceledException));
			}
		}

		// Brings this form back to the front after the modal dialog closes.
		Activate();

		return exported;
	}

	/// <summary>
	/// Runs on a pool thread when the export task ends and closes the cancel dialog by setting its
	/// DialogResult.
	/// </summary>
	private void OnSavingSearchResultCallBack(Task savingTask)
	{
		// this form may be destroyed/replaced by another form while
		// task is being running
		if(IsDisposed)
			return;

		if (savingTask.IsFaulted)
		{
			var exx = savingTask.Exception;
		}

		if (m_fCancelDialog != null)
		{
			// Form members must be touched on the UI thread, so the call is marshalled there with
			// Invoke.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					m_fCancelDialog.DialogResult = DialogResult.OK;
				}));

				return;
			}

			m_fCancelDialog.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// Same flow as MnuExclude_Click but adds an equality condition, keeping only rows that match
	/// the selected value.
	/// </summary>
	private void MnuFilter_Click(object eventSender, System.EventArgs eventArgs)
	{
		try
		{
			DataGridViewCell cell = this.dgvAuditLog.CurrentCell;
			if ((m_auditLogDataSet != null) && (cell != null)
				&& (cell.ColumnIndex >= 0) && (cell.ColumnIndex < this.dgvAuditLog.ColumnCount))
			{
				AddFilter(cell.OwningColumn.Tag.ToString(), cell.Value.ToString(), false);
				RefreshDataGrid();
			}
		}
		catch (Exception)
		{
			// May not have anything in the database
		}
	}

	/// <summary>
	/// Clears the selection filters but keeps the search conditions, then requeries.
	/// </summary>
	private void MnuRemoveFilters_Click(object eventSender, System.EventArgs eventArgs)
	{
		RemoveFilters();
		RefreshDataGrid();
	}

	/// <summary>
	/// A new search discards the selection filters and any ordering, so the results reflect only
	/// the ticked criteria.
	/// </summary>
	private void MnuSearch_Click(object eventSender, System.EventArgs eventArgs)
	{
		RemoveFilters();
		m_sOrderByClause = string.Empty;
		BuildSimpleWhereClause();
		RefreshDataGrid();
	}

	/// <summary>
	/// Sorts the bound rows inside the grid with no new query. The next refresh returns to the
	/// query's own order.
	/// </summary>
	private void MnuSortAscending_Click(object eventSender, System.EventArgs eventArgs)
	{
		DataGridViewCell cell = this.dgvAuditLog.CurrentCell;
		if ((m_auditLogDataSet != null) && (cell != null)
			&& (cell.ColumnIndex >= 0) && (cell.ColumnIndex < this.dgvAuditLog.ColumnCount))
		{
			SortByColumn(this.dgvAuditLog.Columns[cell.ColumnIndex], ListSortDirection.Ascending);
		}
	}

	private void MnuSortDescending_Click(object eventSender, System.EventArgs eventArgs)
	{
		DataGridViewCell cell = this.dgvAuditLog.CurrentCell;
		if ((m_auditLogDataSet != null) && (cell != null)
			&& (cell.ColumnIndex >= 0) && (cell.ColumnIndex < this.dgvAuditLog.ColumnCount))
		{
			SortByColumn(this.dgvAuditLog.Columns[cell.ColumnIndex], ListSortDirection.Descending);
		}
	}

	private void MnuUndoFilter_Click(object eventSender, System.EventArgs eventArgs)
	{
		UndoFilter();
		RefreshDataGrid();
	}

	/// <summary>
	/// The clicked button is disabled while its handler runs and enabled again afterwards. Buttons
	/// are told apart by their designer Name, so renaming one breaks its case.
	/// </summary>
	private void TbrMain_ButtonClick(object eventSender, System.EventArgs eventArgs)
	{
		ToolStripItem item = (ToolStripItem)eventSender;

		item.Enabled = false;

		switch (item.Name)
		{
			case "_tbrMain_SortAscending":
				MnuSortAscending_Click(mnuSortAscending, new EventArgs());
				break;
			case "_tbrMain_SortDescending":
				MnuSortDescending_Click(mnuSortDescending, new EventArgs());
				break;
			case "_tbrMain_FilterBySelection":
				MnuFilter_Click(mnuFilter, new EventArgs());
				break;
			case "_tbrMain_ExcludeBySelection":
				MnuExclude_Click(mnuExclude, new EventArgs());
				break;
			case "_tbrMain_UndoFilter":
				MnuUndoFilter_Click(mnuUndoFilter, new EventArgs());
				break;
			case "_tbrMain_RemoveFilters":
				MnuRemoveFilters_Click(mnuRemoveFilters, new EventArgs());
				break;
			case "_tbrMain_Search":
				MnuSearch_Click(mnuSearch, new EventArgs());
				break;
		}

		item.Enabled = true;
	}

	/// <summary>
	/// Reloads the module list, keeping the current selection when it still exists.
	/// </summary>
	private void BtnRefresh_Click(System.Object sender, System.EventArgs e)
	{
		RefreshModuleList();
		Focus();
	}

	/// <summary>
	/// Example: the field source, the value A'B and bExclude true give source &lt;&gt; 'A''B'. A
	/// second call appends " aNd " and its own condition. Undo and Remove are then enabled on the
	/// main menu, the context menu and the toolbar.
	/// </summary>
	private void AddFilter(string sFieldName, string sValue, bool bExclude)
	{
		if (!string.IsNullOrEmpty(m_sFilterClause))
		{
			m_sFilterClause += " aNd ";
		}
		m_sFilterClause += sFieldName + (bExclude ? " <> '" : " = '") + sValue.Replace("'", "''") + "'";

		//Enable undo and remove filters
		mnuUndoFilter.Enabled = true;
		contextMenuUndoFilter.Enabled = true;
		mnuRemoveFilters.Enabled = true;
		contextMenuRemoveFilters.Enabled = true;
		_tbrMain_UndoFilter.Enabled = true;
		_tbrMain_RemoveFilters.Enabled = true;
	}

	/// <summary>
	/// Each ticked criterion adds a condition with a leading " AND ", and the first one is cut off
	/// at the end. Example: with Module "Core" and From ticked, " AND source = 'Core' AND
	/// audit_time &gt;= '…'" becomes "source = 'Core' AND audit_time &gt;= '…'".
	/// </summary>
	private void BuildSimpleWhereClause()
	{
		m_sWhereClause = string.Empty;

		if (chkModule.Checked)
		{
			m_sWhereClause += " AND source = '" + cboModule.Text.Replace("'", "''") + "'";
		}
		if (chkFromTime.Checked)
		{
			m_sWhereClause += " AND audit_time >= '" + CGlobals.FormatDateTime(dtpFrom.Value, true) + "'";
		}
		if (chkToTime.Checked)
		{
			m_sWhereClause += " AND audit_time <= '" + CGlobals.FormatDateTime(dtpTo.Value, true) + "'";
		}
		if (chkMessage.Checked)
		{
			// Adds nothing when the text yields no tokens.
			m_sWhereClause += ParseSearchQuery("message", txtMessage.Text);
		}
	if (chkErrorDescription.Checked)
	{
		m_sWhereClause += ParseSearchQuery("error_description", txtErrorDescription.Text);
	}
		if (chkMinErrorLevel.Checked)
		{
			// The level is the combo index times 10, in the item order set by LocalizeErrorCombo:
			// Warning, at index 1, gives error_level >= 10.
			m_sWhereClause += " AND error_level >= " + ((cboMinErrorLevel.SelectedIndex * 10).ToString());
		}
		if (chkMaxErrorLevel.Checked)
		{
			m_sWhereClause += " AND error_level <= " + ((cboMaxErrorLevel.SelectedIndex * 10).ToString());
		}
		if (chkIPAddress.Checked)
		{
			m_sWhereClause += ParseSearchQuery("remote_ip", txtIPAddress.Text);
		}
		// Any condition is longer than six characters, so the leading " AND " is removed whenever
		// one was added; an empty clause stays empty.
		if (m_sWhereClause.Length > 6)
		{
			m_sWhereClause = m_sWhereClause.Substring(" AND ".Length);
		}
	}

	/// <summary>
	/// Builds one LIKE '%token%' test per token, each with a leading " AND ", so a row must contain
	/// every token, in any order. Tokens T1 and T2 give " AND message LIKE '%T1%' AND message LIKE
	/// '%T2%'".
	/// </summary>
	private string ParseSearchQuery(string sDBField, string sQuery)
	{
		StringBuilder oSB = new StringBuilder();
		StringTokenizer oTokens = new StringTokenizer();
		oTokens.Init(sQuery);
		while (oTokens.HasMoreTokens())
		{
			string sToken = oTokens.NextToken(string.Empty);
			oSB.Append(" AND " + sDBField + " LIKE '%" + sToken.Replace("'", "''") + "%'");
		}
		return oSB.ToString();
	}

	/// <summary>
	/// Example: the where clause source = 'Core' and the filter message = 'x' give "... FROM Audit
	/// WHERE source = 'Core' AND message = 'x' ORDER BY idx DESC". With only a filter, WHERE is
	/// still added and the inner AND is left out. With neither, only a space comes before ORDER BY.
	/// </summary>
	private void RefreshDataGrid()
	{
		m_colWidths = new List<int>();
		for(int i = 0; i < dgvAuditLog.ColumnCount; i++)
			m_colWidths.Add(dgvAuditLog.Columns[i].Width);

		string sQuery = BASE_SELECT_STATEMENT
			+ ((string.IsNullOrEmpty(m_sWhereClause) && string.IsNullOrEmpty(m_sFilterClause)) ? " " : " WHERE ")
			+ m_sWhereClause
			+ ((string.IsNullOrEmpty(m_sWhereClause) || string.IsNullOrEmpty(m_sFilterClause)) ? "" : " AND ")
			+ m_sFilterClause;

		if (!string.IsNullOrEmpty(m_sOrderByClause))
		{
			sQuery += " ORDER BY " + m_sOrderByClause;
		}
		else
		{
			sQuery += " ORDER BY idx DESC";
		}

		// Replaces the previous result, so a later export writes exactly what this query returned.
		m_auditLogDataSet = Database.Execute(sQuery);
		Focus(); // Pulls focus away from button just clicked
		if (m_auditLogDataSet != null &&
			m_auditLogDataSet.Tables.Count > 0 && m_auditLogDataSet.Tables[0].Rows.Count > 0 &&
			m_auditLogDataSet.Tables[0].Columns.Count > 0)
		{
			// The result is bound only when it has rows and columns; otherwise the blank table
			// keeps the grid's columns bound and sized.
			dgvAuditLog.DataSource = m_auditLogDataSet.Tables[0];
		}
		else
		{
			dgvAuditLog.DataSource = GetNewBlankDataTableByDefault();
		}

		for (int i = 0; i < m_colWidths.Count; i++)
			dgvAuditLog.Columns[i].Width = m_colWidths[i];

		// Selects the Time Stamp cell of the first row so the menu commands have a current cell.
		if (dgvAuditLog.Rows.Count > 0 && dgvAuditLog.Columns.Count > 1)
		{
			dgvAuditLog[1, 0].Selected = true;
		}

		//Enable save if records found
		mnuFileSave.Enabled = dgvAuditLog.Rows.Count > 0;

		// Makes one extra server request on every refresh to update the Acknowledge All button.
		UpdateHasUnacknowledgedErrors();
	}

	/// <summary>
	/// Refills the module combo from the distinct sources and reselects the previous text, or the
	/// first item when that text is gone. A null result closes the form and focuses the main form.
	/// </summary>
	private void RefreshModuleList()
	{
		string oldName = cboModule.Text;

		DataSet oDataSet = Database.Execute(DISTINCT_MODULES_RECORD_SOURCE);
		if (oDataSet != null)
		{
			cboModule.Items.Clear();

			foreach (DataRow row in oDataSet.Tables[0].Rows)
			{
				// A row whose value cannot be read is skipped instead of aborting the list.
				try
				{
					cboModule.Items.Add(Convert.ToString(row["s"]));
				}
				catch
				{
				}
			}

			for (int i = 0; i < cboModule.Items.Count; i++)
			{
				if (cboModule.GetItemText(cboModule.Items[i]).Equals(oldName))
				{
					cboModule.SelectedIndex = i;
					break;
				}
			}
			if (cboModule.SelectedIndex < 0 && cboModule.Items.Count > 0)
			{
				cboModule.SelectedIndex = 0;
			}
		}
		else
		{
			Close();
			Program.MainForm.Focus();
		}
	}
	/// <summary>
	/// Clears only the filter clause and disables the undo and remove controls; the caller
	/// requeries.
	/// </summary>
	private void RemoveFilters()
	{
		m_sFilterClause = string.Empty;

		//Disable undo and remove filters
		mnuUndoFilter.Enabled = false;
		contextMenuUndoFilter.Enabled = false;
		mnuRemoveFilters.Enabled = false;
		contextMenuRemoveFilters.Enabled = false;
		_tbrMain_UndoFilter.Enabled = false;
		_tbrMain_RemoveFilters.Enabled = false;
	}

	private void UndoFilter()
	{
		// Cut off the last segment of the filter clause, keeping the closing quote
		// of the segment before it
		int iPos = m_sFilterClause.LastIndexOf("' aNd ");
		// Example: "source = 'A' aNd message = 'B'" has the match at index 11, so Substring(0, 12)
		// leaves "source = 'A'". A single filter has no match, so everything is removed.
		if (iPos > 0)
		{
			m_sFilterClause = m_sFilterClause.Substring(0, Math.Min(iPos, m_sFilterClause.Length) + "'".Length);
		}
		else
		{
			RemoveFilters();
		}
	}

	/// <summary>
	/// Overrides the base form's localisation hook and replaces the designer's English text on
	/// menus, toolbar buttons, labels and grid headers.
	/// </summary>
	protected override void LoadResourceStrings()
	{
		// Load Menu
		mnuFile.Text = Languages.GetLanString("IDS_MDIMNUFILE");
		mnuFileSave.Text = System.Convert.ToString(LanguagesHelper.AppendEllipses(Languages.GetLanString("IDS_AUDITLOG_MNUSAVE")));
		mnuExit.Text = Languages.GetLanString("IDS_MDIMNUEXIT");
		mnuRecords.Text = Languages.GetLanString("IDS_AUDITLOG_MNURECORDS");
		mnuSortAscending.Text = Languages.GetLanString("IDS_AUDITLOG_MNUSORTASC");
		mnuSortDescending.Text = Languages.GetLanString("IDS_AUDITLOG_MNUSORTDESC");
		mnuFilter.Text = Languages.GetLanString("IDS_AUDITLOG_MNUFILTER");
		mnuExclude.Text = Languages.GetLanString("IDS_AUDITLOG_MNUEXCLUDE");
		mnuUndoFilter.Text = Languages.GetLanString("IDS_AUDITLOG_MNUUNDOFILTER");
		mnuRemoveFilters.Text = Languages.GetLanString("IDS_AUDITLOG_MNUREMOVEFILTER");
		mnuSearch.Text = Languages.GetLanString("IDS_MDIMNUSEARCH");

		// Load Context Menu
		contextMenuSortAscending.Text = Languages.GetLanString("IDS_AUDITLOG_MNUSORTASC");
		contextMenuSortDescending.Text = Languages.GetLanString("IDS_AUDITLOG_MNUSORTDESC");
		contextMenuFilter.Text = Languages.GetLanString("IDS_AUDITLOG_MNUFILTER");
		contextMenuExclude.Text = Languages.GetLanString("IDS_AUDITLOG_MNUEXCLUDE");
		contextMenuUndoFilter.Text = Languages.GetLanString("IDS_AUDITLOG_MNUUNDOFILTER");
		contextMenuRemoveFilters.Text = Languages.GetLanString("IDS_AUDITLOG_MNUREMOVEFILTER");
		contextMenuSearch.Text = Languages.GetLanString("IDS_MDIMNUSEARCH");

		// Load Form Controls
		gbSearchParameters.Text = Languages.GetLanString("IDS_AUDITLOG_SEARCHBY") + ":";
		
		// Toolbar
		_tbrMain_SortAscending.Text = Languages.GetLanString("IDS_AUDITLOG_MNUSORTASC", true);
		_tbrMain_SortDescending.Text = Languages.GetLanString("IDS_AUDITLOG_MNUSORTDESC", true);
		_tbrMain_FilterBySelection.Text = Languages.GetLanString("IDS_AUDITLOG_MNUFILTER", true);
		_tbrMain_ExcludeBySelection.Text = Languages.GetLanString("IDS_AUDITLOG_MNUEXCLUDE", true);
		_tbrMain_UndoFilter.Text = Languages.GetLanString("IDS_AUDITLOG_MNUUNDOFILTER", true);
		_tbrMain_RemoveFilters.Text = Languages.GetLanString("IDS_AUDITLOG_MNUREMOVEFILTER", true);
		_tbrMain_Search.Text = Languages.GetLanString("IDS_MDIMNUSEARCH", true);
		ackAll.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_ALL");

		lblIPAddress.Text = Languages.GetLanString("IDS_IPADDRESS") + ":";
		lblTimestamp.Text = Languages.GetLanString("IDS_POSTIMESTAMP") + ":";
		lblAfter.Text = Languages.GetLanString("IDS_AFTER") + ":";
		lblBefore.Text = Languages.GetLanString("IDS_BEFORE") + ":";
		lblMaxErrorLevel.Text = Languages.GetLanString("IDS_AUDITLOG_MAXERROR") + ":";
		lblMinErrorLevel.Text = Languages.GetLanString("IDS_AUDITLOG_MINERROR") + ":";
		lblModule.Text = Languages.GetLanString("IDS_REGMODULE") + ":";
		lblErrorDescription.Text = Languages.GetLanString("IDS_AUDITLOG_ERRDESCR") + ":"; 
    lblMessage.Text = Languages.GetLanString("IDS_AUDITLOG_MESSAGE") + ":";

		// DGV Headers
		dgvAuditLog.Columns[0].HeaderText = Languages.GetLanString("IDS_REGMODULE");
		dgvAuditLog.Columns[1].HeaderText = Languages.GetLanString("IDS_POSTIMESTAMP");
		dgvAuditLog.Columns[2].HeaderText = Languages.GetLanString("IDS_AUDITLOG_MESSAGE");
		dgvAuditLog.Columns[3].HeaderText = Languages.GetLanString("IDS_AUDITLOG_ERR_LEVEL");
		dgvAuditLog.Columns[4].HeaderText = Languages.GetLanString("IDS_AUDITLOG_ERR_CODE");
		dgvAuditLog.Columns[5].HeaderText = Languages.GetLanString("IDS_AUDITLOG_ERRDESCR");
		dgvAuditLog.Columns[6].HeaderText = Languages.GetLanString("IDS_IPADDRESS");
		dgvAuditLog.Columns[7].HeaderText = Languages.GetLanString("IDS_FUNCTION");
		dgvAuditLog.Columns[8].HeaderText = Languages.GetLanString("IDS_STATE");


		// Both level combos are rebuilt, which replaces the designer items and resets each
		// selection to the first entry.
		LocalizeErrorCombo(cboMinErrorLevel);
		LocalizeErrorCombo(cboMaxErrorLevel);
	}

	/// <summary>
	/// The item order sets the numeric level used in BuildSimpleWhereClause: index times 10, from
	/// Information at 0 to Acknowledgeable Error at 30.
	/// </summary>
	private void LocalizeErrorCombo(ComboBox cbo)
	{
		cbo.Items.Clear();
		cbo.Items.Add(Languages.GetLanString("IDS_INFORMATION"));
		cbo.Items.Add(Languages.GetLanString("IDS_WARNING_LCASE"));
		cbo.Items.Add(Languages.GetLanString("IDS_CRITICAL_ERROR"));
		cbo.Items.Add(Languages.GetLanString("IDS_ACKNOWLEDGEABLE_ERROR"));
		cbo.SelectedIndex = 0; // Default to "Information"
	}

	/// <summary>
	/// Sorts the grid by the given column. Also handles direction properly so that users
	/// can actually sort both ascend/descend with the same column.
	/// </summary>
	private void SortByColumn(DataGridViewColumn column, ListSortDirection? direction) 
	{
			// The callers in this file always pass a direction; a null direction toggles from the
			// grid's current order, and None or Descending leads to Ascending.
			if(!direction.HasValue) 
			{
					switch(column.DataGridView.SortOrder) 
					{
						case SortOrder.Ascending:
							direction = ListSortDirection.Descending;
							break;
						case SortOrder.Descending:
						case SortOrder.None:
						default:
							direction = ListSortDirection.Ascending;
							break;
					}
			}

			// The two enum types differ, so their names are compared: Ascending equals Ascending
			// and skips a sort that is already in place, while None never matches.
			if((column.DataGridView.SortedColumn == column) && 
					column.DataGridView.SortOrder.ToString() == direction.ToString()) 
					return;

			dgvAuditLog.Sort(column, direction.Value);
	}

	/// <summary>
	/// Any exception here, including one from an unset Database, is swallowed and the form opens
	/// with whatever the module list holds.
	/// </summary>
	private void FrmAuditLogViewer_Load(object sender, System.EventArgs e)
	{
		try
		{
			RefreshModuleList();
			CenterToParent();
		}
		catch
		{
		}
	}

	private void DgvAuditLog_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
	{
		m_colWidths.Clear();
	}

	/// <summary>
	/// The column names must match the grid columns' DataPropertyName values and the select
	/// aliases, or the blank bind would add extra columns.
	/// </summary>
	private DataTable GetNewBlankDataTableByDefault()
	{
		//Create a dummy DataTable to insert columns for resizing purposes
		DataColumn ColModule = new DataColumn("Module");
		DataColumn ColTimestamp = new DataColumn("Time Stamp");
		DataColumn ColMessage = new DataColumn("Message");
		DataColumn ColErrorLevel = new DataColumn("Error Level");
		DataColumn ColErrorCode = new DataColumn("Error Code");
		DataColumn ColErrorDescription = new DataColumn("Error Description");
		DataColumn ColIPAddress = new DataColumn("IP Address");
		DataColumn ColFunction = new DataColumn("Function");
		DataColumn ColState = new DataColumn("State");
		DataTable TblDummy = new DataTable();
		TblDummy.Columns.AddRange(new DataColumn[] { ColModule, ColTimestamp, ColMessage, ColErrorLevel, ColErrorCode, ColErrorDescription, ColIPAddress, ColFunction, ColState });
		return TblDummy;
	}

	/// <summary>
	/// Each context menu item forwards to its main menu handler, so both menus share one code path.
	/// </summary>
	private void ContextMenuSortAscending_Click(object sender, EventArgs e)
	{
		MnuSortAscending_Click(mnuSortAscending, new EventArgs());
	}

	private void ContextMenuSortDescending_Click(object sender, EventArgs e)
	{
		MnuSortDescending_Click(mnuSortDescending, new EventArgs());
	}

	private void ContextMenuFilter_Click(object sender, EventArgs e)
	{
		MnuFilter_Click(mnuFilter, new EventArgs());
	}

	private void ContextMenuExclude_Click(object sender, EventArgs e)
	{
		MnuExclude_Click(mnuExclude, new EventArgs());
	}

	private void ContextMenuUndoFilter_Click(object sender, EventArgs e)
	{
		MnuUndoFilter_Click(mnuUndoFilter, new EventArgs());
	}

	private void ContextMenuRemoveFilters_Click(object sender, EventArgs e)
	{
		MnuRemoveFilters_Click(mnuRemoveFilters, new EventArgs());
	}

	private void ContextMenuSearch_Click(object sender, EventArgs e)
	{
		MnuSearch_Click(mnuSearch, new EventArgs());
	}

	private void DgvAuditLog_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
	{
		//Select this cell because otherwise (for right button)
		//no row/cell got selected but the context
		//menu opens anyway
		if (e.ColumnIndex >= 0 && e.ColumnIndex < dgvAuditLog.Columns.Count &&
			e.RowIndex >= 0 && e.RowIndex < dgvAuditLog.Rows.Count)
		{
			// Making the clicked cell current is what the sort and filter handlers read when they
			// run from the context menu.
			dgvAuditLog.CurrentCell = dgvAuditLog[e.ColumnIndex, e.RowIndex];
			dgvAuditLog[e.ColumnIndex, e.RowIndex].Selected = true;
		}
	}

	private void ChkFromTime_CheckedChanged(object sender, EventArgs e)
	{
		dtpFrom.Enabled = chkFromTime.Checked;
	}

	private void ChkToTime_CheckedChanged(object sender, EventArgs e)
	{
		dtpTo.Enabled = chkToTime.Checked;
	}

	/// <summary>
	/// Replaces the designer images with themed icons looked up by key.
	/// </summary>
	protected override void LoadResourceIcons()
	{
		Icon = VigilThemeManager.LoadResourceIcon(Icon, "auditlog_ico");
		
		_tbrMain_SortAscending.Image = VigilThemeManager.LoadResourceIcon(_tbrMain_SortAscending.Image, "sortasc", IconSizeType.Large);
		_tbrMain_SortDescending.Image = VigilThemeManager.LoadResourceIcon(_tbrMain_SortDescending.Image, "sortdesc", IconSizeType.Large);
		_tbrMain_FilterBySelection.Image = VigilThemeManager.LoadResourceIcon(_tbrMain_FilterBySelection.Image, "filter_by_selection", IconSizeType.Large);
		_tbrMain_ExcludeBySelection.Image = VigilThemeManager.LoadResourceIcon(_tbrMain_ExcludeBySelection.Image, "exclusion_by_selection", IconSizeType.Large);
		_tbrMain_UndoFilter.Image = VigilThemeManager.LoadResourceIcon(_tbrMain_UndoFilter.Image, "undo_filter", IconSizeType.Large);
		_tbrMain_RemoveFilters.Image = VigilThemeManager.LoadResourceIcon(_tbrMain_RemoveFilters.Image, "remove_filters", IconSizeType.Large);
		_tbrMain_Search.Image = VigilThemeManager.LoadResourceIcon(_tbrMain_Search.Image, "search", IconSizeType.Large);

		btnRefresh.BackgroundImage = VigilThemeManager.LoadResourceIcon(btnRefresh.BackgroundImage, "refresh", IconSizeType.Medium);
	}

	/// <summary>
	/// A missing field or a value that cannot be parsed counts as false. A null reply leaves the
	/// button's visibility as it was.
	/// </summary>
	private void UpdateHasUnacknowledgedErrors()
	{
		Parser oRequestResult = Database.Server.SendSimpleRequest(eCommand.eAuditLogCommand, false, false);
		if (oRequestResult != null)
		{
			string bResult = oRequestResult.Field("HasUnacknowledgedErrors", string.Empty);
			HasUnacknowledgedErrors = NoneExceptionConvert.ToBooleanVerboseWithDefault(bResult, false);
		}
	}

	/// <summary>
	/// Write-only; the button and its separator are always shown or hidden together.
	/// </summary>
	bool HasUnacknowledgedErrors 
	{
		set
		{
			ackAllSep.Visible = ackAll.Visible = value;
		}
	}

	// Sends a command to the server to clear the unacknowledged errors flag
	private void AckAll_Click(object sender, EventArgs e)
	{
		// The reply is discarded and the button is hidden at once, without waiting for the next
		// refresh to confirm.
		_ = Database.Server.SendSimpleRequest(eCommand.eClearAcknowledgeableErrors, true, true);
		HasUnacknowledgedErrors = false;
	}

	/// <summary>
	/// Example: opened at noon, To is that noon and From is noon 30 days earlier. Only the From
	/// bound is ticked by default, so the first search returns the last 30 days.
	/// </summary>
	private void FrmAuditLogViewer_Shown(object sender, EventArgs e)
	{
		dtpTo.Value = DateTime.Now;
		dtpFrom.Value = dtpTo.Value.AddDays(-30); // Set default from time to 30 days ago
	}

	#region Windows Form Designer generated code

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button btnRefresh;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	private System.Windows.Forms.GroupBox gbSearchParameters;
	private System.Windows.Forms.Label lblModule;
	private System.Windows.Forms.CheckBox chkModule;
	private System.Windows.Forms.CheckBox chkMessage;
	private Vigil.Gui.Ctrl.CustomDateTimePicker dtpTo;
	private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFrom;
	private System.Windows.Forms.Label lblAfter;
	private System.Windows.Forms.Label lblBefore;
	private System.Windows.Forms.Label lblIPAddress;
	private System.Windows.Forms.Label lblMaxErrorLevel;
	private System.Windows.Forms.Label lblMinErrorLevel;
	private System.Windows.Forms.Label lblMessage;
	private System.Windows.Forms.Label lblErrorDescription;
	private System.Windows.Forms.Label lblTimestamp;
	private System.Windows.Forms.CheckBox chkIPAddress;
	private System.Windows.Forms.CheckBox chkMaxErrorLevel;
	private System.Windows.Forms.CheckBox chkMinErrorLevel;
	private System.Windows.Forms.CheckBox chkErrorDescription;
	public System.Windows.Forms.ToolStripMenuItem mnuFileSave;
	public System.Windows.Forms.ToolStripMenuItem mnuExit;
	public System.Windows.Forms.ToolStripMenuItem mnuFile;
	public System.Windows.Forms.ToolStripMenuItem mnuSortAscending;
	public System.Windows.Forms.ToolStripMenuItem mnuSortDescending;
	public System.Windows.Forms.ToolStripSeparator mnuSep1;
	public System.Windows.Forms.ToolStripMenuItem mnuFilter;
	public System.Windows.Forms.ToolStripMenuItem mnuExclude;
	public System.Windows.Forms.ToolStripMenuItem mnuUndoFilter;
	public System.Windows.Forms.ToolStripMenuItem mnuRemoveFilters;
	public System.Windows.Forms.ToolStripSeparator mnuSep2;
	public System.Windows.Forms.ToolStripMenuItem mnuSearch;
	public System.Windows.Forms.ToolStripMenuItem mnuRecords;
	public System.Windows.Forms.MenuStrip mainMenu;
	private System.Windows.Forms.ToolStripButton _tbrMain_SortAscending;
	private System.Windows.Forms.ToolStripButton _tbrMain_SortDescending;
	private System.Windows.Forms.ToolStripButton _tbrMain_FilterBySelection;
	private System.Windows.Forms.ToolStripButton _tbrMain_ExcludeBySelection;
	private System.Windows.Forms.ToolStripButton _tbrMain_UndoFilter;
	private System.Windows.Forms.ToolStripButton _tbrMain_RemoveFilters;
	private System.Windows.Forms.ToolStripButton _tbrMain_Search;
	public Vigil.Gui.Ctrl.VigilToolStrip tbrMain;
	public System.Windows.Forms.TextBox txtIPAddress;
	public System.Windows.Forms.TextBox txtErrorDescription;
	public System.Windows.Forms.TextBox txtMessage;
	public System.Windows.Forms.ImageList ilsToolbarIcons;
	public System.Windows.Forms.ContextMenuStrip contextMenuRecords;
	private System.Windows.Forms.DataGridViewTextBoxColumn Module;
	private System.Windows.Forms.DataGridViewTextBoxColumn Timestamp;
	private System.Windows.Forms.DataGridViewTextBoxColumn Message;
	private System.Windows.Forms.DataGridViewTextBoxColumn ErrorLevel;
	private System.Windows.Forms.DataGridViewTextBoxColumn ErrorCode;
	private System.Windows.Forms.DataGridViewTextBoxColumn ErrorDescription;
	private System.Windows.Forms.DataGridViewTextBoxColumn IPAddress;
	private System.Windows.Forms.DataGridViewTextBoxColumn Function;
	private System.Windows.Forms.DataGridViewTextBoxColumn State;
	private System.Windows.Forms.ToolStripMenuItem contextMenuSortAscending;
	private System.Windows.Forms.ToolStripMenuItem contextMenuSortDescending;
	private System.Windows.Forms.ToolStripSeparator contextMenuSep1;
	private System.Windows.Forms.ToolStripMenuItem contextMenuFilter;
	private System.Windows.Forms.ToolStripMenuItem contextMenuExclude;
	private System.Windows.Forms.ToolStripMenuItem contextMenuUndoFilter;
	private System.Windows.Forms.ToolStripMenuItem contextMenuRemoveFilters;
	private System.Windows.Forms.ToolStripSeparator contextMenuSep2;
	private System.Windows.Forms.ToolStripMenuItem contextMenuSearch;
	private System.Windows.Forms.TableLayoutPanel tableLayoutSearch;
	private System.Windows.Forms.TableLayoutPanel tableLayoutRight;
	private System.Windows.Forms.TableLayoutPanel tableLayoutLeft;
	public Vigil.Gui.Ctrl.VigilComboBox cboModule;
	public Vigil.Gui.Ctrl.VigilComboBox cboMaxErrorLevel;
	public Vigil.Gui.Ctrl.VigilComboBox cboMinErrorLevel;
	private System.Windows.Forms.CheckBox chkFromTime;
	private System.Windows.Forms.CheckBox chkToTime;
	private Vigil.Gui.Controls.VigilDataGridView dgvAuditLog;
	private System.Windows.Forms.ToolStripSeparator ackAllSep;
	private System.Windows.Forms.ToolStripButton ackAll;

	/// <summary>
	/// Disposes the designer component container before the base form disposes the controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// The debugger steps over this designer-generated layout code.
	/// </summary>
	[System.Diagnostics.DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuditLogViewer));
		this.mainMenu = new System.Windows.Forms.MenuStrip();
		this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuRecords = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuSortAscending = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuSortDescending = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.mnuFilter = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuExclude = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuUndoFilter = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuRemoveFilters = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.mnuSearch = new System.Windows.Forms.ToolStripMenuItem();
		this.tbrMain = new Vigil.Gui.Ctrl.VigilToolStrip();
		this.ilsToolbarIcons = new System.Windows.Forms.ImageList(this.components);
		this._tbrMain_SortAscending = new System.Windows.Forms.ToolStripButton();
		this._tbrMain_SortDescending = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this._tbrMain_FilterBySelection = new System.Windows.Forms.ToolStripButton();
		this._tbrMain_ExcludeBySelection = new System.Windows.Forms.ToolStripButton();
		this._tbrMain_UndoFilter = new System.Windows.Forms.ToolStripButton();
		this._tbrMain_RemoveFilters = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this._tbrMain_Search = new System.Windows.Forms.ToolStripButton();
		this.ackAllSep = new System.Windows.Forms.ToolStripSeparator();
		this.ackAll = new System.Windows.Forms.ToolStripButton();
		this.cboModule = new Vigil.Gui.Ctrl.VigilComboBox();
		this.txtIPAddress = new System.Windows.Forms.TextBox();
		this.cboMaxErrorLevel = new Vigil.Gui.Ctrl.VigilComboBox();
		this.cboMinErrorLevel = new Vigil.Gui.Ctrl.VigilComboBox();
		this.txtErrorDescription = new System.Windows.Forms.TextBox();
		this.txtMessage = new System.Windows.Forms.TextBox();
		this.contextMenuRecords = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.contextMenuSortAscending = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuSortDescending = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.contextMenuFilter = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuExclude = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuUndoFilter = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuRemoveFilters = new System.Windows.Forms.ToolStripMenuItem();
		this.contextMenuSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.contextMenuSearch = new System.Windows.Forms.ToolStripMenuItem();
		this.gbSearchParameters = new System.Windows.Forms.GroupBox();
		this.tableLayoutSearch = new System.Windows.Forms.TableLayoutPanel();
		this.tableLayoutRight = new System.Windows.Forms.TableLayoutPanel();
		this.chkIPAddress = new System.Windows.Forms.CheckBox();
		this.lblErrorDescription = new System.Windows.Forms.Label();
		this.chkMaxErrorLevel = new System.Windows.Forms.CheckBox();
		this.lblIPAddress = new System.Windows.Forms.Label();
		this.chkErrorDescription = new System.Windows.Forms.CheckBox();
		this.chkMinErrorLevel = new System.Windows.Forms.CheckBox();
		this.lblMaxErrorLevel = new System.Windows.Forms.Label();
		this.lblMinErrorLevel = new System.Windows.Forms.Label();
		this.tableLayoutLeft = new System.Windows.Forms.TableLayoutPanel();
		this.btnRefresh = new System.Windows.Forms.Button();
		this.lblModule = new System.Windows.Forms.Label();
		this.chkModule = new System.Windows.Forms.CheckBox();
		this.lblTimestamp = new System.Windows.Forms.Label();
		this.chkMessage = new System.Windows.Forms.CheckBox();
		this.dtpFrom = new Vigil.Gui.Ctrl.CustomDateTimePicker();
		this.dtpTo = new Vigil.Gui.Ctrl.CustomDateTimePicker();
		this.lblMessage = new System.Windows.Forms.Label();
		this.lblAfter = new System.Windows.Forms.Label();
		this.lblBefore = new System.Windows.Forms.Label();
		this.chkFromTime = new System.Windows.Forms.CheckBox();
		this.chkToTime = new System.Windows.Forms.CheckBox();
		this.dgvAuditLog = new Vigil.Gui.Controls.VigilDataGridView();
		this.Module = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.ErrorLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.ErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.ErrorDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.Function = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
		this.mainMenu.SuspendLayout();
		this.tbrMain.SuspendLayout();
		this.contextMenuRecords.SuspendLayout();
		this.gbSearchParameters.SuspendLayout();
		this.tableLayoutSearch.SuspendLayout();
		this.tableLayoutRight.SuspendLayout();
		this.tableLayoutLeft.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgvAuditLog)).BeginInit();
		this.SuspendLayout();
		// 
		// mainMenu
		// 
		this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuRecords});
		this.mainMenu.Location = new System.Drawing.Point(6, 6);
		this.mainMenu.Name = "mainMenu";
		this.mainMenu.Padding = new System.Windows.Forms.Padding(2);
		this.mainMenu.Size = new System.Drawing.Size(762, 24);
		this.mainMenu.TabIndex = 27;
		// 
		// mnuFile
		// 
		this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFileSave,
			this.mnuExit});
		this.mnuFile.Name = "mnuFile";
		this.mnuFile.Size = new System.Drawing.Size(37, 20);
		this.mnuFile.Text = "&File";
		// 
		// mnuFileSave
		// 
		this.mnuFileSave.Enabled = false;
		this.mnuFileSave.Name = "mnuFileSave";
		this.mnuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
		this.mnuFileSave.Size = new System.Drawing.Size(180, 22);
		this.mnuFileSave.Text = "&Save...";
		this.mnuFileSave.Click += new System.EventHandler(this.MnuFileSave_Click);
		// 
		// mnuExit
		// 
		this.mnuExit.Name = "mnuExit";
		this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F4)));
		this.mnuExit.Size = new System.Drawing.Size(180, 22);
		this.mnuExit.Text = "E&xit";
		this.mnuExit.Click += new System.EventHandler(this.MnuExit_Click);
		// 
		// mnuRecords
		// 
		this.mnuRecords.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuSortAscending,
			this.mnuSortDescending,
			this.mnuSep1,
			this.mnuFilter,
			this.mnuExclude,
			this.mnuUndoFilter,
			this.mnuRemoveFilters,
			this.mnuSep2,
			this.mnuSearch});
		this.mnuRecords.Name = "mnuRecords";
		this.mnuRecords.Size = new System.Drawing.Size(61, 20);
		this.mnuRecords.Text = "&Records";
		// 
		// mnuSortAscending
		// 
		this.mnuSortAscending.Name = "mnuSortAscending";
		this.mnuSortAscending.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
		this.mnuSortAscending.Size = new System.Drawing.Size(222, 22);
		this.mnuSortAscending.Text = "Sort &Ascending";
		this.mnuSortAscending.Click += new System.EventHandler(this.MnuSortAscending_Click);
		// 
		// mnuSortDescending
		// 
		this.mnuSortDescending.Name = "mnuSortDescending";
		this.mnuSortDescending.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
		this.mnuSortDescending.Size = new System.Drawing.Size(222, 22);
		this.mnuSortDescending.Text = "Sort &Descending";
		this.mnuSortDescending.Click += new System.EventHandler(this.MnuSortDescending_Click);
		// 
		// mnuSep1
		// 
		this.mnuSep1.Name = "mnuSep1";
		this.mnuSep1.Size = new System.Drawing.Size(219, 6);
		// 
		// mnuFilter
		// 
		this.mnuFilter.Name = "mnuFilter";
		this.mnuFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
		this.mnuFilter.Size = new System.Drawing.Size(222, 22);
		this.mnuFilter.Text = "&Filter By Selection";
		this.mnuFilter.Click += new System.EventHandler(this.MnuFilter_Click);
		// 
		// mnuExclude
		// 
		this.mnuExclude.Name = "mnuExclude";
		this.mnuExclude.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
		this.mnuExclude.Size = new System.Drawing.Size(222, 22);
		this.mnuExclude.Text = "&Exclude By Selection";
		this.mnuExclude.Click += new System.EventHandler(this.MnuExclude_Click);
		// 
		// mnuUndoFilter
		// 
		this.mnuUndoFilter.Enabled = false;
		this.mnuUndoFilter.Name = "mnuUndoFilter";
		this.mnuUndoFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
		this.mnuUndoFilter.Size = new System.Drawing.Size(222, 22);
		this.mnuUndoFilter.Text = "&Undo Filter";
		this.mnuUndoFilter.Click += new System.EventHandler(this.MnuUndoFilter_Click);
		// 
		// mnuRemoveFilters
		// 
		this.mnuRemoveFilters.Enabled = false;
		this.mnuRemoveFilters.Name = "mnuRemoveFilters";
		this.mnuRemoveFilters.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
		this.mnuRemoveFilters.Size = new System.Drawing.Size(222, 22);
		this.mnuRemoveFilters.Text = "&Remove Filters";
		this.mnuRemoveFilters.Click += new System.EventHandler(this.MnuRemoveFilters_Click);
		// 
		// mnuSep2
		// 
		this.mnuSep2.Name = "mnuSep2";
		this.mnuSep2.Size = new System.Drawing.Size(219, 6);
		// 
		// mnuSearch
		// 
		this.mnuSearch.Name = "mnuSearch";
		this.mnuSearch.ShortcutKeys = System.Windows.Forms.Keys.F5;
		this.mnuSearch.Size = new System.Drawing.Size(222, 22);
		this.mnuSearch.Text = "&Search";
		this.mnuSearch.Click += new System.EventHandler(this.MnuSearch_Click);
		// 
		// tbrMain
		// 
		this.tbrMain.CanOverflow = false;
		this.tbrMain.ClickThrough = false;
		this.tbrMain.GripMargin = new System.Windows.Forms.Padding(5);
		this.tbrMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.tbrMain.ImageList = this.ilsToolbarIcons;
		this.tbrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this._tbrMain_SortAscending,
			this._tbrMain_SortDescending,
			this.toolStripSeparator1,
			this._tbrMain_FilterBySelection,
			this._tbrMain_ExcludeBySelection,
			this._tbrMain_UndoFilter,
			this._tbrMain_RemoveFilters,
			this.toolStripSeparator2,
			this._tbrMain_Search,
			this.ackAllSep,
			this.ackAll});
		this.tbrMain.Location = new System.Drawing.Point(6, 30);
		this.tbrMain.Name = "tbrMain";
		this.tbrMain.Padding = new System.Windows.Forms.Padding(5);
		this.tbrMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
		this.tbrMain.ShowItemToolTips = false;
		this.tbrMain.Size = new System.Drawing.Size(762, 56);
		this.tbrMain.TabIndex = 24;
		// 
		// ilsToolbarIcons
		// 
		this.ilsToolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsToolbarIcons.ImageStream")));
		this.ilsToolbarIcons.TransparentColor = System.Drawing.Color.Silver;
		this.ilsToolbarIcons.Images.SetKeyName(0, "Search");
		this.ilsToolbarIcons.Images.SetKeyName(1, "SortAsc");
		this.ilsToolbarIcons.Images.SetKeyName(2, "SortDesc");
		this.ilsToolbarIcons.Images.SetKeyName(3, "ApplyFilter");
		this.ilsToolbarIcons.Images.SetKeyName(4, "ApplyExclusion");
		this.ilsToolbarIcons.Images.SetKeyName(5, "Undo");
		this.ilsToolbarIcons.Images.SetKeyName(6, "RemoveFilters");
		this.ilsToolbarIcons.Images.SetKeyName(7, "Refresh");
		// 
		// _tbrMain_SortAscending
		// 
		this._tbrMain_SortAscending.Image = ((System.Drawing.Image)(resources.GetObject("_tbrMain_SortAscending.Image")));
		this._tbrMain_SortAscending.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbrMain_SortAscending.Name = "_tbrMain_SortAscending";
		this._tbrMain_SortAscending.Size = new System.Drawing.Size(91, 43);
		this._tbrMain_SortAscending.Text = "Sort Ascending";
		this._tbrMain_SortAscending.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this._tbrMain_SortAscending.ToolTipText = "Sort Ascending";
		this._tbrMain_SortAscending.Click += new System.EventHandler(this.TbrMain_ButtonClick);
		// 
		// _tbrMain_SortDescending
		// 
		this._tbrMain_SortDescending.Image = ((System.Drawing.Image)(resources.GetObject("_tbrMain_SortDescending.Image")));
		this._tbrMain_SortDescending.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbrMain_SortDescending.Name = "_tbrMain_SortDescending";
		this._tbrMain_SortDescending.Size = new System.Drawing.Size(97, 43);
		this._tbrMain_SortDescending.Text = "Sort Descending";
		this._tbrMain_SortDescending.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this._tbrMain_SortDescending.ToolTipText = "Sort Descending";
		this._tbrMain_SortDescending.Click += new System.EventHandler(this.TbrMain_ButtonClick);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 46);
		// 
		// _tbrMain_FilterBySelection
		// 
		this._tbrMain_FilterBySelection.Image = ((System.Drawing.Image)(resources.GetObject("_tbrMain_FilterBySelection.Image")));
		this._tbrMain_FilterBySelection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbrMain_FilterBySelection.Name = "_tbrMain_FilterBySelection";
		this._tbrMain_FilterBySelection.Size = new System.Drawing.Size(104, 43);
		this._tbrMain_FilterBySelection.Text = "Filter by Selection";
		this._tbrMain_FilterBySelection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this._tbrMain_FilterBySelection.ToolTipText = "Filter By Selection";
		this._tbrMain_FilterBySelection.Click += new System.EventHandler(this.TbrMain_ButtonClick);
		// 
		// _tbrMain_ExcludeBySelection
		// 
		this._tbrMain_ExcludeBySelection.Image = ((System.Drawing.Image)(resources.GetObject("_tbrMain_ExcludeBySelection.Image")));
		this._tbrMain_ExcludeBySelection.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbrMain_ExcludeBySelection.Name = "_tbrMain_ExcludeBySelection";
		this._tbrMain_ExcludeBySelection.Size = new System.Drawing.Size(119, 43);
		this._tbrMain_ExcludeBySelection.Text = "Exclude by Selection";
		this._tbrMain_ExcludeBySelection.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this._tbrMain_ExcludeBySelection.ToolTipText = "Exclude By Selection";
		this._tbrMain_ExcludeBySelection.Click += new System.EventHandler(this.TbrMain_ButtonClick);
		// 
		// _tbrMain_UndoFilter
		// 
		this._tbrMain_UndoFilter.Enabled = false;
		this._tbrMain_UndoFilter.Image = ((System.Drawing.Image)(resources.GetObject("_tbrMain_UndoFilter.Image")));
		this._tbrMain_UndoFilter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbrMain_UndoFilter.Name = "_tbrMain_UndoFilter";
		this._tbrMain_UndoFilter.Size = new System.Drawing.Size(69, 43);
		this._tbrMain_UndoFilter.Text = "Undo Filter";
		this._tbrMain_UndoFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this._tbrMain_UndoFilter.ToolTipText = "Undo Filter";
		this._tbrMain_UndoFilter.Click += new System.EventHandler(this.TbrMain_ButtonClick);
		// 
		// _tbrMain_RemoveFilters
		// 
		this._tbrMain_RemoveFilters.Enabled = false;
		this._tbrMain_RemoveFilters.Image = ((System.Drawing.Image)(resources.GetObject("_tbrMain_RemoveFilters.Image")));
		this._tbrMain_RemoveFilters.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbrMain_RemoveFilters.Name = "_tbrMain_RemoveFilters";
		this._tbrMain_RemoveFilters.Size = new System.Drawing.Size(88, 43);
		this._tbrMain_RemoveFilters.Text = "Remove Filters";
		this._tbrMain_RemoveFilters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this._tbrMain_RemoveFilters.ToolTipText = "Remove Filters";
		this._tbrMain_RemoveFilters.Click += new System.EventHandler(this.TbrMain_ButtonClick);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 46);
		// 
		// _tbrMain_Search
		// 
		this._tbrMain_Search.Image = ((System.Drawing.Image)(resources.GetObject("_tbrMain_Search.Image")));
		this._tbrMain_Search.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this._tbrMain_Search.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
		this._tbrMain_Search.Name = "_tbrMain_Search";
		this._tbrMain_Search.Size = new System.Drawing.Size(46, 43);
		this._tbrMain_Search.Text = "Search";
		this._tbrMain_Search.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this._tbrMain_Search.ToolTipText = "Search";
		this._tbrMain_Search.Click += new System.EventHandler(this.TbrMain_ButtonClick);
		// 
		// ackAllSep
		// 
		this.ackAllSep.Name = "ackAllSep";
		this.ackAllSep.Size = new System.Drawing.Size(6, 46);
		this.ackAllSep.Visible = false;
		// 
		// ackAll
		// 
		this.ackAll.Image = ((System.Drawing.Image)(resources.GetObject("ackAll.Image")));
		this.ackAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
		this.ackAll.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.ackAll.Name = "ackAll";
		this.ackAll.Size = new System.Drawing.Size(105, 43);
		this.ackAll.Text = "_Acknowledge All";
		this.ackAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.ackAll.Visible = false;
		this.ackAll.Click += new System.EventHandler(this.AckAll_Click);
		// 
		// cboModule
		// 
		this.cboModule.BackColor = System.Drawing.SystemColors.Window;
		this.cboModule.Cursor = System.Windows.Forms.Cursors.Default;
		this.cboModule.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboModule.Enabled = false;
		this.cboModule.ForeColor = System.Drawing.SystemColors.WindowText;
		this.cboModule.Location = new System.Drawing.Point(92, 16);
		this.cboModule.Name = "cboModule";
		this.cboModule.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.cboModule.Size = new System.Drawing.Size(250, 21);
		this.cboModule.TabIndex = 1;
		// 
		// txtIPAddress
		// 
		this.txtIPAddress.AcceptsReturn = true;
		this.txtIPAddress.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.txtIPAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.txtIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtIPAddress.Enabled = false;
		this.txtIPAddress.ForeColor = System.Drawing.SystemColors.WindowText;
		this.txtIPAddress.Location = new System.Drawing.Point(140, 136);
		this.txtIPAddress.MaxLength = 50;
		this.txtIPAddress.Name = "txtIPAddress";
		this.txtIPAddress.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.txtIPAddress.Size = new System.Drawing.Size(229, 21);
		this.txtIPAddress.TabIndex = 13;
		// 
		// cboMaxErrorLevel
		// 
		this.cboMaxErrorLevel.BackColor = System.Drawing.SystemColors.Window;
		this.cboMaxErrorLevel.Cursor = System.Windows.Forms.Cursors.Default;
		this.cboMaxErrorLevel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboMaxErrorLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboMaxErrorLevel.Enabled = false;
		this.cboMaxErrorLevel.ForeColor = System.Drawing.SystemColors.WindowText;
		this.cboMaxErrorLevel.Items.AddRange(new object[] {
			"Information",
			"Warning",
			"Critical Error",
			"Acknowledgeable Error"});
		this.cboMaxErrorLevel.Location = new System.Drawing.Point(140, 96);
		this.cboMaxErrorLevel.Name = "cboMaxErrorLevel";
		this.cboMaxErrorLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.cboMaxErrorLevel.Size = new System.Drawing.Size(229, 21);
		this.cboMaxErrorLevel.TabIndex = 11;
		// 
		// cboMinErrorLevel
		// 
		this.cboMinErrorLevel.BackColor = System.Drawing.SystemColors.Window;
		this.cboMinErrorLevel.Cursor = System.Windows.Forms.Cursors.Default;
		this.cboMinErrorLevel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.cboMinErrorLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cboMinErrorLevel.Enabled = false;
		this.cboMinErrorLevel.ForeColor = System.Drawing.SystemColors.WindowText;
		this.cboMinErrorLevel.Items.AddRange(new object[] {
			"Information",
			"Warning",
			"Critical Error",
			"Acknowledgeable Error"});
		this.cboMinErrorLevel.Location = new System.Drawing.Point(140, 56);
		this.cboMinErrorLevel.Name = "cboMinErrorLevel";
		this.cboMinErrorLevel.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.cboMinErrorLevel.Size = new System.Drawing.Size(229, 21);
		this.cboMinErrorLevel.TabIndex = 9;
		// 
		// txtErrorDescription
		// 
		this.txtErrorDescription.AcceptsReturn = true;
		this.txtErrorDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.txtErrorDescription.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.txtErrorDescription.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtErrorDescription.Enabled = false;
		this.txtErrorDescription.ForeColor = System.Drawing.SystemColors.WindowText;
		this.txtErrorDescription.Location = new System.Drawing.Point(140, 16);
		this.txtErrorDescription.MaxLength = 250;
		this.txtErrorDescription.Name = "txtErrorDescription";
		this.txtErrorDescription.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.txtErrorDescription.Size = new System.Drawing.Size(229, 21);
		this.txtErrorDescription.TabIndex = 7;
		// 
		// txtMessage
		// 
		this.txtMessage.AcceptsReturn = true;
		this.txtMessage.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.txtMessage.Cursor = System.Windows.Forms.Cursors.IBeam;
		this.txtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
		this.txtMessage.Enabled = false;
		this.txtMessage.ForeColor = System.Drawing.SystemColors.WindowText;
		this.txtMessage.Location = new System.Drawing.Point(92, 123);
		this.txtMessage.MaxLength = 250;
		this.txtMessage.Name = "txtMessage";
		this.txtMessage.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.txtMessage.Size = new System.Drawing.Size(250, 21);
		this.txtMessage.TabIndex = 5;
		// 
		// contextMenuRecords
		// 
		this.contextMenuRecords.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.contextMenuSortAscending,
			this.contextMenuSortDescending,
			this.contextMenuSep1,
			this.contextMenuFilter,
			this.contextMenuExclude,
			this.contextMenuUndoFilter,
			this.contextMenuRemoveFilters,
			this.contextMenuSep2,
			this.contextMenuSearch});
		this.contextMenuRecords.Name = "contextMenuRecords";
		this.contextMenuRecords.Size = new System.Drawing.Size(228, 170);
		// 
		// contextMenuSortAscending
		// 
		this.contextMenuSortAscending.Name = "contextMenuSortAscending";
		this.contextMenuSortAscending.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
		this.contextMenuSortAscending.Size = new System.Drawing.Size(227, 22);
		this.contextMenuSortAscending.Text = "_Sort Ascending";
		this.contextMenuSortAscending.Click += new System.EventHandler(this.ContextMenuSortAscending_Click);
		// 
		// contextMenuSortDescending
		// 
		this.contextMenuSortDescending.Name = "contextMenuSortDescending";
		this.contextMenuSortDescending.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
		this.contextMenuSortDescending.Size = new System.Drawing.Size(227, 22);
		this.contextMenuSortDescending.Text = "_Sort Descending";
		this.contextMenuSortDescending.Click += new System.EventHandler(this.ContextMenuSortDescending_Click);
		// 
		// contextMenuSep1
		// 
		this.contextMenuSep1.Name = "contextMenuSep1";
		this.contextMenuSep1.Size = new System.Drawing.Size(224, 6);
		// 
		// contextMenuFilter
		// 
		this.contextMenuFilter.Name = "contextMenuFilter";
		this.contextMenuFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
		this.contextMenuFilter.Size = new System.Drawing.Size(227, 22);
		this.contextMenuFilter.Text = "_Filter by Selection";
		this.contextMenuFilter.Click += new System.EventHandler(this.ContextMenuFilter_Click);
		// 
		// contextMenuExclude
		// 
		this.contextMenuExclude.Name = "contextMenuExclude";
		this.contextMenuExclude.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
		this.contextMenuExclude.Size = new System.Drawing.Size(227, 22);
		this.contextMenuExclude.Text = "_Exclude by Selection";
		this.contextMenuExclude.Click += new System.EventHandler(this.ContextMenuExclude_Click);
		// 
		// contextMenuUndoFilter
		// 
		this.contextMenuUndoFilter.Enabled = false;
		this.contextMenuUndoFilter.Name = "contextMenuUndoFilter";
		this.contextMenuUndoFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
		this.contextMenuUndoFilter.Size = new System.Drawing.Size(227, 22);
		this.contextMenuUndoFilter.Text = "_Undo Filter";
		this.contextMenuUndoFilter.Click += new System.EventHandler(this.ContextMenuUndoFilter_Click);
		// 
		// contextMenuRemoveFilters
		// 
		this.contextMenuRemoveFilters.Enabled = false;
		this.contextMenuRemoveFilters.Name = "contextMenuRemoveFilters";
		this.contextMenuRemoveFilters.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
		this.contextMenuRemoveFilters.Size = new System.Drawing.Size(227, 22);
		this.contextMenuRemoveFilters.Text = "_Remove Filters";
		this.contextMenuRemoveFilters.Click += new System.EventHandler(this.ContextMenuRemoveFilters_Click);
		// 
		// contextMenuSep2
		// 
		this.contextMenuSep2.Name = "contextMenuSep2";
		this.contextMenuSep2.Size = new System.Drawing.Size(224, 6);
		// 
		// contextMenuSearch
		// 
		this.contextMenuSearch.Name = "contextMenuSearch";
		this.contextMenuSearch.ShortcutKeys = System.Windows.Forms.Keys.F5;
		this.contextMenuSearch.Size = new System.Drawing.Size(227, 22);
		this.contextMenuSearch.Text = "_Search";
		this.contextMenuSearch.Click += new System.EventHandler(this.ContextMenuSearch_Click);
		// 
		// gbSearchParameters
		// 
		this.gbSearchParameters.AutoSize = true;
		this.gbSearchParameters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.gbSearchParameters.Controls.Add(this.tableLayoutSearch);
		this.gbSearchParameters.Dock = System.Windows.Forms.DockStyle.Top;
		this.gbSearchParameters.Location = new System.Drawing.Point(6, 86);
		this.gbSearchParameters.Margin = new System.Windows.Forms.Padding(2);
		this.gbSearchParameters.Name = "gbSearchParameters";
		this.gbSearchParameters.Size = new System.Drawing.Size(762, 186);
		this.gbSearchParameters.TabIndex = 28;
		this.gbSearchParameters.TabStop = false;
		this.gbSearchParameters.Text = "Search By";
		// 
		// tableLayoutSearch
		// 
		this.tableLayoutSearch.AutoSize = true;
		this.tableLayoutSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tableLayoutSearch.ColumnCount = 2;
		this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.tableLayoutSearch.Controls.Add(this.tableLayoutRight, 1, 0);
		this.tableLayoutSearch.Controls.Add(this.tableLayoutLeft, 0, 0);
		this.tableLayoutSearch.Dock = System.Windows.Forms.DockStyle.Fill;
		this.tableLayoutSearch.Location = new System.Drawing.Point(3, 17);
		this.tableLayoutSearch.Name = "tableLayoutSearch";
		this.tableLayoutSearch.RowCount = 1;
		this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 167F));
		this.tableLayoutSearch.Size = new System.Drawing.Size(756, 166);
		this.tableLayoutSearch.TabIndex = 0;
		// 
		// tableLayoutRight
		// 
		this.tableLayoutRight.AutoSize = true;
		this.tableLayoutRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tableLayoutRight.ColumnCount = 3;
		this.tableLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutRight.Controls.Add(this.chkIPAddress, 1, 7);
		this.tableLayoutRight.Controls.Add(this.lblErrorDescription, 0, 0);
		this.tableLayoutRight.Controls.Add(this.txtIPAddress, 2, 7);
		this.tableLayoutRight.Controls.Add(this.chkMaxErrorLevel, 1, 5);
		this.tableLayoutRight.Controls.Add(this.lblIPAddress, 0, 6);
		this.tableLayoutRight.Controls.Add(this.cboMaxErrorLevel, 2, 5);
		this.tableLayoutRight.Controls.Add(this.chkErrorDescription, 1, 1);
		this.tableLayoutRight.Controls.Add(this.txtErrorDescription, 2, 1);
		this.tableLayoutRight.Controls.Add(this.chkMinErrorLevel, 1, 3);
		this.tableLayoutRight.Controls.Add(this.cboMinErrorLevel, 2, 3);
		this.tableLayoutRight.Controls.Add(this.lblMaxErrorLevel, 0, 4);
		this.tableLayoutRight.Controls.Add(this.lblMinErrorLevel, 0, 2);
		this.tableLayoutRight.Dock = System.Windows.Forms.DockStyle.Top;
		this.tableLayoutRight.Location = new System.Drawing.Point(381, 3);
		this.tableLayoutRight.Name = "tableLayoutRight";
		this.tableLayoutRight.RowCount = 8;
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutRight.Size = new System.Drawing.Size(372, 160);
		this.tableLayoutRight.TabIndex = 33;
		// 
		// chkIPAddress
		// 
		this.chkIPAddress.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkIPAddress.AutoSize = true;
		this.chkIPAddress.Location = new System.Drawing.Point(119, 139);
		this.chkIPAddress.Name = "chkIPAddress";
		this.chkIPAddress.Size = new System.Drawing.Size(15, 14);
		this.chkIPAddress.TabIndex = 30;
		this.chkIPAddress.UseVisualStyleBackColor = true;
		this.chkIPAddress.CheckedChanged += new System.EventHandler(this.ChkIPAddress_ClickEvent);
		// 
		// lblErrorDescription
		// 
		this.lblErrorDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblErrorDescription.AutoSize = true;
		this.lblErrorDescription.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblErrorDescription.Location = new System.Drawing.Point(3, 0);
		this.lblErrorDescription.Name = "lblErrorDescription";
		this.lblErrorDescription.Size = new System.Drawing.Size(91, 13);
		this.lblErrorDescription.TabIndex = 17;
		this.lblErrorDescription.Text = "Error Description:";
		// 
		// chkMaxErrorLevel
		// 
		this.chkMaxErrorLevel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkMaxErrorLevel.AutoSize = true;
		this.chkMaxErrorLevel.Location = new System.Drawing.Point(119, 99);
		this.chkMaxErrorLevel.Name = "chkMaxErrorLevel";
		this.chkMaxErrorLevel.Size = new System.Drawing.Size(15, 14);
		this.chkMaxErrorLevel.TabIndex = 29;
		this.chkMaxErrorLevel.UseVisualStyleBackColor = true;
		this.chkMaxErrorLevel.CheckedChanged += new System.EventHandler(this.ChkMaxErrorLevel_ClickEvent);
		// 
		// lblIPAddress
		// 
		this.lblIPAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblIPAddress.AutoSize = true;
		this.lblIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblIPAddress.Location = new System.Drawing.Point(3, 120);
		this.lblIPAddress.Name = "lblIPAddress";
		this.lblIPAddress.Size = new System.Drawing.Size(63, 13);
		this.lblIPAddress.TabIndex = 21;
		this.lblIPAddress.Text = "IP Address:";
		// 
		// chkErrorDescription
		// 
		this.chkErrorDescription.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkErrorDescription.AutoSize = true;
		this.chkErrorDescription.Location = new System.Drawing.Point(119, 19);
		this.chkErrorDescription.Name = "chkErrorDescription";
		this.chkErrorDescription.Size = new System.Drawing.Size(15, 14);
		this.chkErrorDescription.TabIndex = 27;
		this.chkErrorDescription.UseVisualStyleBackColor = true;
		this.chkErrorDescription.CheckedChanged += new System.EventHandler(this.ChkErrorDescription_ClickEvent);
		// 
		// chkMinErrorLevel
		// 
		this.chkMinErrorLevel.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkMinErrorLevel.AutoSize = true;
		this.chkMinErrorLevel.Location = new System.Drawing.Point(119, 59);
		this.chkMinErrorLevel.Name = "chkMinErrorLevel";
		this.chkMinErrorLevel.Size = new System.Drawing.Size(15, 14);
		this.chkMinErrorLevel.TabIndex = 28;
		this.chkMinErrorLevel.UseVisualStyleBackColor = true;
		this.chkMinErrorLevel.CheckedChanged += new System.EventHandler(this.ChkMinErrorLevel_ClickEvent);
		// 
		// lblMaxErrorLevel
		// 
		this.lblMaxErrorLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblMaxErrorLevel.AutoSize = true;
		this.lblMaxErrorLevel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblMaxErrorLevel.Location = new System.Drawing.Point(3, 80);
		this.lblMaxErrorLevel.Name = "lblMaxErrorLevel";
		this.lblMaxErrorLevel.Size = new System.Drawing.Size(110, 13);
		this.lblMaxErrorLevel.TabIndex = 20;
		this.lblMaxErrorLevel.Text = "Maximum Error Level:";
		// 
		// lblMinErrorLevel
		// 
		this.lblMinErrorLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblMinErrorLevel.AutoSize = true;
		this.lblMinErrorLevel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblMinErrorLevel.Location = new System.Drawing.Point(3, 40);
		this.lblMinErrorLevel.Name = "lblMinErrorLevel";
		this.lblMinErrorLevel.Size = new System.Drawing.Size(106, 13);
		this.lblMinErrorLevel.TabIndex = 19;
		this.lblMinErrorLevel.Text = "Minimum Error Level:";
		// 
		// tableLayoutLeft
		// 
		this.tableLayoutLeft.AutoSize = true;
		this.tableLayoutLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.tableLayoutLeft.ColumnCount = 4;
		this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.tableLayoutLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.tableLayoutLeft.Controls.Add(this.btnRefresh, 3, 1);
		this.tableLayoutLeft.Controls.Add(this.lblModule, 0, 0);
		this.tableLayoutLeft.Controls.Add(this.chkModule, 1, 1);
		this.tableLayoutLeft.Controls.Add(this.cboModule, 2, 1);
		this.tableLayoutLeft.Controls.Add(this.lblTimestamp, 0, 2);
		this.tableLayoutLeft.Controls.Add(this.chkMessage, 1, 6);
		this.tableLayoutLeft.Controls.Add(this.dtpFrom, 2, 3);
		this.tableLayoutLeft.Controls.Add(this.dtpTo, 2, 4);
		this.tableLayoutLeft.Controls.Add(this.lblMessage, 0, 5);
		this.tableLayoutLeft.Controls.Add(this.txtMessage, 2, 6);
		this.tableLayoutLeft.Controls.Add(this.lblAfter, 0, 3);
		this.tableLayoutLeft.Controls.Add(this.lblBefore, 0, 4);
		this.tableLayoutLeft.Controls.Add(this.chkFromTime, 1, 3);
		this.tableLayoutLeft.Controls.Add(this.chkToTime, 1, 4);
		this.tableLayoutLeft.Dock = System.Windows.Forms.DockStyle.Top;
		this.tableLayoutLeft.Location = new System.Drawing.Point(3, 3);
		this.tableLayoutLeft.Name = "tableLayoutLeft";
		this.tableLayoutLeft.RowCount = 7;
		this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutLeft.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.tableLayoutLeft.Size = new System.Drawing.Size(372, 147);
		this.tableLayoutLeft.TabIndex = 32;
		// 
		// btnRefresh
		// 
		this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.btnRefresh.AutoSize = true;
		this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
		this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.btnRefresh.FlatAppearance.BorderSize = 0;
		this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.btnRefresh.ImageKey = "Refresh";
		this.btnRefresh.Location = new System.Drawing.Point(348, 16);
		this.btnRefresh.MinimumSize = new System.Drawing.Size(21, 21);
		this.btnRefresh.Name = "btnRefresh";
		this.btnRefresh.Size = new System.Drawing.Size(21, 21);
		this.btnRefresh.TabIndex = 31;
		this.btnRefresh.UseVisualStyleBackColor = true;
		this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
		// 
		// lblModule
		// 
		this.lblModule.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblModule.AutoSize = true;
		this.lblModule.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblModule.Location = new System.Drawing.Point(3, 0);
		this.lblModule.Name = "lblModule";
		this.lblModule.Size = new System.Drawing.Size(45, 13);
		this.lblModule.TabIndex = 0;
		this.lblModule.Text = "Module:";
		// 
		// chkModule
		// 
		this.chkModule.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkModule.AutoSize = true;
		this.chkModule.Location = new System.Drawing.Point(71, 19);
		this.chkModule.Name = "chkModule";
		this.chkModule.Size = new System.Drawing.Size(15, 14);
		this.chkModule.TabIndex = 1;
		this.chkModule.UseVisualStyleBackColor = true;
		this.chkModule.CheckedChanged += new System.EventHandler(this.ChkModule_ClickEvent);
		// 
		// lblTimestamp
		// 
		this.lblTimestamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblTimestamp.AutoSize = true;
		this.lblTimestamp.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblTimestamp.Location = new System.Drawing.Point(3, 40);
		this.lblTimestamp.Name = "lblTimestamp";
		this.lblTimestamp.Size = new System.Drawing.Size(62, 13);
		this.lblTimestamp.TabIndex = 16;
		this.lblTimestamp.Text = "Timestamp:";
		// 
		// chkMessage
		// 
		this.chkMessage.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkMessage.AutoSize = true;
		this.chkMessage.Location = new System.Drawing.Point(71, 126);
		this.chkMessage.Name = "chkMessage";
		this.chkMessage.Size = new System.Drawing.Size(15, 14);
		this.chkMessage.TabIndex = 26;
		this.chkMessage.UseVisualStyleBackColor = true;
		this.chkMessage.CheckedChanged += new System.EventHandler(this.ChkMessage_ClickEvent);
		// 
		// dtpFrom
		// 
		this.dtpFrom.Checked = false;
		this.dtpFrom.CustomFormat = "yyyy-MM-dd HH:mm:ss tt";
		this.dtpFrom.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.dtpFrom.Location = new System.Drawing.Point(92, 56);
		this.dtpFrom.Name = "dtpFrom";
		this.dtpFrom.Size = new System.Drawing.Size(250, 21);
		this.dtpFrom.TabIndex = 24;
		// 
		// dtpTo
		// 
		this.dtpTo.Checked = false;
		this.dtpTo.CustomFormat = "yyyy-MM-dd HH:mm:ss tt";
		this.dtpTo.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
		this.dtpTo.Location = new System.Drawing.Point(92, 83);
		this.dtpTo.Name = "dtpTo";
		this.dtpTo.Size = new System.Drawing.Size(250, 21);
		this.dtpTo.TabIndex = 25;
		// 
		// lblMessage
		// 
		this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.lblMessage.AutoSize = true;
		this.lblMessage.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblMessage.Location = new System.Drawing.Point(3, 107);
		this.lblMessage.Name = "lblMessage";
		this.lblMessage.Size = new System.Drawing.Size(53, 13);
		this.lblMessage.TabIndex = 18;
		this.lblMessage.Text = "Message:";
		// 
		// lblAfter
		// 
		this.lblAfter.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblAfter.AutoSize = true;
		this.lblAfter.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblAfter.Location = new System.Drawing.Point(29, 60);
		this.lblAfter.Name = "lblAfter";
		this.lblAfter.Size = new System.Drawing.Size(36, 13);
		this.lblAfter.TabIndex = 23;
		this.lblAfter.Text = "After:";
		this.lblAfter.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// lblBefore
		// 
		this.lblBefore.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.lblBefore.AutoSize = true;
		this.lblBefore.ForeColor = System.Drawing.SystemColors.ControlText;
		this.lblBefore.Location = new System.Drawing.Point(22, 87);
		this.lblBefore.Name = "lblBefore";
		this.lblBefore.Size = new System.Drawing.Size(43, 13);
		this.lblBefore.TabIndex = 22;
		this.lblBefore.Text = "Before:";
		this.lblBefore.TextAlign = System.Drawing.ContentAlignment.TopRight;
		// 
		// chkFromTime
		// 
		this.chkFromTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkFromTime.AutoSize = true;
		this.chkFromTime.Location = new System.Drawing.Point(71, 59);
		this.chkFromTime.Name = "chkFromTime";
		this.chkFromTime.Size = new System.Drawing.Size(15, 14);
		this.chkFromTime.TabIndex = 32;
		this.chkFromTime.UseVisualStyleBackColor = true;
		this.chkFromTime.CheckedChanged += new System.EventHandler(this.ChkFromTime_CheckedChanged);
		// 
		// chkToTime
		// 
		this.chkToTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.chkToTime.AutoSize = true;
		this.chkToTime.Location = new System.Drawing.Point(71, 86);
		this.chkToTime.Name = "chkToTime";
		this.chkToTime.Size = new System.Drawing.Size(15, 14);
		this.chkToTime.TabIndex = 33;
		this.chkToTime.UseVisualStyleBackColor = true;
		this.chkToTime.CheckedChanged += new System.EventHandler(this.ChkToTime_CheckedChanged);
		// 
		// dgvAuditLog
		// 
		this.dgvAuditLog.AllowUserToAddRows = false;
		this.dgvAuditLog.AllowUserToDeleteRows = false;
		this.dgvAuditLog.AllowUserToResizeRows = false;
		this.dgvAuditLog.BackgroundColor = System.Drawing.SystemColors.Menu;
		this.dgvAuditLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.Module,
			this.Timestamp,
			this.Message,
			this.ErrorLevel,
			this.ErrorCode,
			this.ErrorDescription,
			this.IPAddress,
			this.Function,
			this.State});
		this.dgvAuditLog.ContextMenuStrip = this.contextMenuRecords;
		this.dgvAuditLog.Dock = System.Windows.Forms.DockStyle.Fill;
		this.dgvAuditLog.GridColor = System.Drawing.Color.FromArgb(100, 100, 100);
		this.dgvAuditLog.Location = new System.Drawing.Point(6, 272);
		this.dgvAuditLog.MultiSelect = false;
		this.dgvAuditLog.Name = "dgvAuditLog";
		this.dgvAuditLog.ReadOnly = true;
		this.dgvAuditLog.RowHeadersVisible = false;
		this.dgvAuditLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
		this.dgvAuditLog.ShowEditingIcon = false;
		this.dgvAuditLog.Size = new System.Drawing.Size(762, 254);
		this.dgvAuditLog.TabIndex = 31;
		this.dgvAuditLog.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvAuditLog_CellMouseDown);
		this.dgvAuditLog.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DgvAuditLog_ColumnWidthChanged);
		// 
		// Module
		// 
		this.Module.DataPropertyName = "Module";
		this.Module.HeaderText = "Module";
		this.Module.Name = "Module";
		this.Module.ReadOnly = true;
		this.Module.Width = 80;
		// 
		// Timestamp
		// 
		this.Timestamp.DataPropertyName = "Time Stamp";
		this.Timestamp.HeaderText = "Timestamp";
		this.Timestamp.Name = "Timestamp";
		this.Timestamp.ReadOnly = true;
		this.Timestamp.Width = 120;
		// 
		// Message
		// 
		this.Message.DataPropertyName = "Message";
		this.Message.HeaderText = "Message";
		this.Message.Name = "Message";
		this.Message.ReadOnly = true;
		this.Message.Width = 150;
		// 
		// ErrorLevel
		// 
		this.ErrorLevel.DataPropertyName = "Error Level";
		this.ErrorLevel.HeaderText = "Error Level";
		this.ErrorLevel.Name = "ErrorLevel";
		this.ErrorLevel.ReadOnly = true;
		// 
		// ErrorCode
		// 
		this.ErrorCode.DataPropertyName = "Error Code";
		this.ErrorCode.HeaderText = "Error Code";
		this.ErrorCode.Name = "ErrorCode";
		this.ErrorCode.ReadOnly = true;
		// 
		// ErrorDescription
		// 
		this.ErrorDescription.DataPropertyName = "Error Description";
		this.ErrorDescription.HeaderText = "Error Description";
		this.ErrorDescription.Name = "ErrorDescription";
		this.ErrorDescription.ReadOnly = true;
		this.ErrorDescription.Width = 150;
		// 
		// IPAddress
		// 
		this.IPAddress.DataPropertyName = "IP Address";
		this.IPAddress.HeaderText = "IP Address";
		this.IPAddress.Name = "IPAddress";
		this.IPAddress.ReadOnly = true;
		// 
		// Function
		// 
		this.Function.DataPropertyName = "Function";
		this.Function.HeaderText = "Function";
		this.Function.Name = "Function";
		this.Function.ReadOnly = true;
		// 
		// State
		// 
		this.State.DataPropertyName = "State";
		this.State.HeaderText = "State";
		this.State.Name = "State";
		this.State.ReadOnly = true;
		// 
		// frmAuditLogViewer
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSize = true;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.ClientSize = new System.Drawing.Size(774, 532);
		this.Controls.Add(this.dgvAuditLog);
		this.Controls.Add(this.gbSearchParameters);
		this.Controls.Add(this.tbrMain);
		this.Controls.Add(this.mainMenu);
		this.Cursor = System.Windows.Forms.Cursors.Default;
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.KeyPreview = true;
		this.Location = new System.Drawing.Point(11, 30);
		this.Name = "frmAuditLogViewer";
		this.Padding = new System.Windows.Forms.Padding(6);
		this.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.Text = "Audit Log Viewer";
		this.Load += new System.EventHandler(this.FrmAuditLogViewer_Load);
		this.Shown += new System.EventHandler(this.FrmAuditLogViewer_Shown);
		this.mainMenu.ResumeLayout(false);
		this.mainMenu.PerformLayout();
		this.tbrMain.ResumeLayout(false);
		this.tbrMain.PerformLayout();
		this.contextMenuRecords.ResumeLayout(false);
		this.gbSearchParameters.ResumeLayout(false);
		this.gbSearchParameters.PerformLayout();
		this.tableLayoutSearch.ResumeLayout(false);
		this.tableLayoutSearch.PerformLayout();
		this.tableLayoutRight.ResumeLayout(false);
		this.tableLayoutRight.PerformLayout();
		this.tableLayoutLeft.ResumeLayout(false);
		this.tableLayoutLeft.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.dgvAuditLog)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
} // End of class frmAuditLogViewer
} // End of namespace VIGILClient.ServerDiagnostics
