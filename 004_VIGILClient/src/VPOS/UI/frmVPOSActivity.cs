/*
 * Shows a server's VPOS user-audit activity in a four-column list of date, user, action and info.
 * On the first Shown event, and on every Refresh click, LoadData asks the audit for rows between a
 * fixed start and the server's current time. ParseData walks the returned parser into VPOSInfoRow
 * objects, which are then written into the list. Each VPOSInfoRow pairs two delimited fields into
 * attributes and turns its event code and attributes into localized text. The server given to the
 * constructor feeds the title, the clock offset and the query.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Theme;
using Vigil.Utils;
using Vigil.Gui.Controls;
using Vigil.Gui.Forms;
using ATLPARSERLib;
using VIGILClient.VIGILCom;
using Vigil.Localization;
using VigilCommon = VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.VPOS.UI
{
	public class frmVPOSActivity : FormVigilBase
	{
		readonly VigilCommon.CServer server;
		
		/// <summary>
		/// Limits the automatic load to the first Shown event; later reloads come only from the
		/// Refresh button.
		/// </summary>
		bool shown;
		
		private System.ComponentModel.IContainer components;
		private Vigil.Gui.Controls.VigilListView lvwActivity;
		private System.Windows.Forms.ColumnHeader colDate;
		private System.Windows.Forms.ColumnHeader colUsername;
		private System.Windows.Forms.ColumnHeader colAction;
		private System.Windows.Forms.ColumnHeader colInfo;
		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnRefresh;
		
		public frmVPOSActivity(VigilCommon.CServer server)
		{
			this.server = server;
			InitializeComponent();
			InitializeVigilForm(false, 120);
			this.Shown += FrmVPOSActivity_Shown;
			lvwActivity.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		protected override void LoadResourceStrings()
		{
			// The title is built from two localized strings plus the server's description, so the
			// server must be set before this runs.
			this.Text = Languages.GetLanString("IDS_PR_POS_REPORTER", false) + " - " + Languages.GetLanString("IDS_RECENT_ACTIVITY", false) + " [" + server.Description + "]";
			colDate.Text = Languages.GetLanString("IDS_DATE", false);
			colUsername.Text = Languages.GetLanString("IDS_USERNAME", false);
			colAction.Text = Languages.GetLanString("IDS_ACTION", false);
			colInfo.Text = Languages.GetLanString("IDS_INFO_CAPTION", false);
			btnRefresh.Text = Languages.GetLanString("IDS_REFRESH", false);
			btnClose.Text = Languages.GetLanString("IDS_CLOSE", false);
		}

		private void FrmVPOSActivity_Shown(object? sender, EventArgs e)
		{
			if(!shown)
			{
				shown = true;
				LoadData();
			}
		}
		
		private void LoadData()
		{
			// The busy animation and wait cursor stay up while the fetch and list fill run on the
			// UI thread, and are reset at the end.
			LocalServices.BusyAnimation.Show(this, false);
			this.Cursor = Cursors.WaitCursor;
			
			// Clearing first makes Refresh replace the rows instead of appending to them.
			lvwActivity.Items.Clear();
			
			// Shifts local time by the server's offset in seconds so the upper bound follows the
			// server clock, e.g. a diff of 30 turns local 12:00:00 into 12:00:30.
			DateTime now = DateTime.Now.AddSeconds(server.ServerTimeDiff);
			DateTime since = DateTime.Parse("2017-01-01");
			
			// A null result leaves the list empty, and the columns are still resized below.
			var pars = VigilCommon.CUserAudit.GetVPOSActivity(server, since, now);

			// Activity
			if(pars != null)
			{
				// Parse activity
				var parsedData = ParseData(pars);
				
				foreach (VPOSInfoRow activity in parsedData)
				{
					// An event_time that failed to convert shows here as DateTime.MinValue,
					// formatted with the current culture.
					ListViewItem row = lvwActivity.Items.Add(activity.Date.ToString());
					row.SubItems.Add(activity.Username);
					row.SubItems.Add(activity.EventFriendlyName);
					row.SubItems.Add(activity.Info);
				}
			}
			
			lvwActivity.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
			LocalServices.BusyAnimation.Hide();
			this.Cursor = Cursors.Default;
		}
		
		private List<VPOSInfoRow> ParseData(Parser pars)
		{
			List<VPOSInfoRow> res = new List<VPOSInfoRow>();
			
			while(!pars.IsEOF())
			{
				// Missing fields read as empty strings; an empty or bad event_time falls back to
				// DateTime.MinValue.
				VPOSInfoRow infoRow = new VPOSInfoRow()
				{
					Date = NoneExceptionConvert.ToDateTimeWithDefault(pars.Field("event_time", ""), DateTime.MinValue),
					Username = pars.Field("username", ""),
					Event = pars.Field("event", "")
				};
				
				string[] dataTypes = pars.Field("datatype", "").Split('\u007F');
				string[] dataValues = pars.Field("data", "").Split('\u007F');

				// If the counts differ, no attributes are added, but the row is still kept with an
				// empty Info.
				if(dataTypes.Length == dataValues.Length)
				{
					for(int i = 0; i < dataTypes.Length; i++)
					{
						infoRow.AddAttribute(dataTypes[i], dataValues[i]);
					}
				}

				res.Add(infoRow);
								
				// Advancing here is what ends the loop at EOF.
				pars.MoveNext();
			}
			
			return res;
		}
		
		private class VPOSInfoRow
		{
			/// <summary>
			/// Keyed by attribute name, so a repeated name keeps only its last value.
			/// </summary>
			private readonly Dictionary<String, String> attributes = new Dictionary<String, String>();
			
			public DateTime Date { get; set; }
			public String Username { get; set; }
			public String Event { get; set; }
			/// <summary>
			/// Event codes without a case are shown raw.
			/// </summary>
			public String EventFriendlyName
			{
				get
				{
					switch(Event)
					{
						case "vpos_create_exception":
							return Languages.GetLanString("IDS_VPOS_CREATE_EXCEPTION", false);
						case "vpos_rename_exception":
							return Languages.GetLanString("IDS_VPOS_RENAME_EXCEPTION", false);
						case "vpos_update_exception":
							return Languages.GetLanString("IDS_VPOS_UPDATE_EXCEPTION", false);
						case "vpos_delete_exception":
							return Languages.GetLanString("IDS_VPOS_DELETE_EXCEPTION", false);
						case "vpos_flag_event":
							return Languages.GetLanString("IDS_SET_ALARM_FLAG", false);
						case "vpos_clear_event":
							return Languages.GetLanString("IDS_VPOS_CLEAR_EVENT", false);
						case "vpos_view_event":
							return Languages.GetLanString("IDS_VPOS_VIEW_EVENT", false);
						case "vpos_acknowledge_event":
							return Languages.GetLanString("IDS_VPOS_ACKNOWLEDGE_EVENT", false);
						case "vpos_import_exception":
							return Languages.GetLanString("IDS_VPOS_IMPORT_EXCEPTIONS", false);
						case "vpos_export_exception":
							return Languages.GetLanString("IDS_VPOS_EXPORT_EXCEPTIONS", false);
						case "vpos_sync_exception":
							return Languages.GetLanString("IDS_VPOS_SYNC_EXCEPTIONS", false);
						case "vpos_clear_flag":
							return Languages.GetLanString("IDS_VPOS_CLEAR_EVENT_FLAG", false);
						case "vpos_set_notes":
							return Languages.GetLanString("IDS_VPOS_SET_EVENT_NOTES", false);
						case "vpos_clear_notes":
							return Languages.GetLanString("IDS_VPOS_CLEAR_EVENT_NOTES", false);
						default:
							return Event;
					}
				}
			}
			
			private String GetFriendlyAttributeName(String name)
			{
				switch(name)
				{
					case "ExceptionDescription":
						return Languages.GetLanString("IDS_EXCEPTION", false);
					case "OldExceptionDescription":
						return Languages.GetLanString("IDS_OLD_EXCEPTION", false);
					case "VPOSAlarmIDX":
						return Languages.GetLanString("IDS_EVENT_ID", false);
					case "File":
						return Languages.GetLanString("IDS_FILE", false);
					case "Source":
						return Languages.GetLanString("IDS_SOURCE", false);
					default:
						return name;
				}
			}
			
			/// <summary>
			/// Joins the attributes as "Name: value" pairs separated by ", " and skips
			/// VPOSAlarmDate. A VPOSAlarmIDX of zero, a negative number or a non-number (read as
			/// -1) shows the localized "all" caption, e.g. "0" together with File "x" gives "Event
			/// ID: All, File: x".
			/// </summary>
			public String Info
			{
				get
				{
					String str = "";
					
					foreach(KeyValuePair<String, String> attr in attributes)
					{
						if(attr.Key == "VPOSAlarmDate") {
							continue;
						}
						
						// Testing for existing text puts separators only between pairs, even when
						// the first pair was skipped.
						if(!String.IsNullOrEmpty(str))
						{
							str += ", ";
						}
						
						if(attr.Key == "VPOSAlarmIDX")
						{
							var val = NoneExceptionConvert.ToLongWithDefault(attr.Value, -1);
							
							var desc = val <= 0 ? Languages.GetLanString("IDS_ALL_CAPTION", false) : attr.Value.ToString();

							str += GetFriendlyAttributeName(attr.Key) + ": " + desc;
						}
						else
						{
							str += GetFriendlyAttributeName(attr.Key) + ": " + attr.Value;							
						}
					}
					
					return str;
				}
			}
			
			public void AddAttribute(String key, String value)
			{
				// Dropping empty keys or values also discards the single empty piece that
				// splitting an empty field produces.
				if(!String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(value))
				{
					attributes[key] = value;
				}
			}
		}

		private void BtnRefresh_Click(object? sender, EventArgs e)
		{
			LoadData();
		}
		protected override void LoadResourceIcons()
		{
			this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "pos_enabled_ico");	
		}

		/// <summary>
		/// Releases the designer container before the base class disposes the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Designer generated code
		
		/// <summary>
		/// The list spans both columns of the stretching first row, and the buttons sit in the
		/// second row; Close is the CancelButton, so Escape also closes the form.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSActivity));
			this.lvwActivity = new Vigil.Gui.Controls.VigilListView();
			this.colDate = new System.Windows.Forms.ColumnHeader();
			this.colUsername = new System.Windows.Forms.ColumnHeader();
			this.colAction = new System.Windows.Forms.ColumnHeader();
			this.colInfo = new System.Windows.Forms.ColumnHeader();
			this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.tableLayoutMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvwActivity
			// 
			this.lvwActivity.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colUsername,
            this.colAction,
            this.colInfo});
			this.tableLayoutMain.SetColumnSpan(this.lvwActivity, 2);
			this.lvwActivity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwActivity.FullRowSelect = true;
			this.lvwActivity.GridLines = true;
			this.lvwActivity.HideSelection = false;
			this.lvwActivity.Location = new System.Drawing.Point(3, 3);
			this.lvwActivity.MultiSelect = false;
			this.lvwActivity.Name = "lvwActivity";
			this.lvwActivity.Size = new System.Drawing.Size(827, 404);
			this.lvwActivity.TabIndex = 0;
			this.lvwActivity.UseCompatibleStateImageBehavior = false;
			this.lvwActivity.View = System.Windows.Forms.View.Details;
			// 
			// colDate
			// 
			this.colDate.Text = "_Date";
			// 
			// colUsername
			// 
			this.colUsername.Text = "_Username";
			this.colUsername.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colAction
			// 
			this.colAction.Text = "_Action";
			this.colAction.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// colInfo
			// 
			this.colInfo.Text = "_Info";
			// 
			// tableLayoutMain
			// 
			this.tableLayoutMain.AutoSize = true;
			this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutMain.ColumnCount = 2;
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutMain.Controls.Add(this.lvwActivity, 0, 0);
			this.tableLayoutMain.Controls.Add(this.btnClose, 1, 1);
			this.tableLayoutMain.Controls.Add(this.btnRefresh, 0, 1);
			this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 2;
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMain.Size = new System.Drawing.Size(833, 439);
			this.tableLayoutMain.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(755, 413);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "_Close";
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnRefresh.Location = new System.Drawing.Point(674, 413);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(75, 23);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "_Refresh";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
			// 
			// frmVPOSActivity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(845, 451);
			this.Controls.Add(this.tableLayoutMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "frmVPOSActivity";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_VPOS - Recent Activity";
			this.tableLayoutMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
