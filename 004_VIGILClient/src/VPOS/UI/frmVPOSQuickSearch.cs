/*
 * Takes a receipt number, POS index or event ID, looks it up on the server from the settings
 * passed to the constructor, and opens playback for the match. OK runs PerformQuickSearch, which
 * checks the input, resolves the alarm through GetAlarmInfo, checks for matching reports with
 * ValidateInfo, then loads playback and writes an audit entry. Each text box clears the other two
 * once it holds text, so only one criterion is filled at a time. The two index boxes filter
 * keystrokes through UIHelper.CheckNumKey.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;
using Vigil.Utils;

namespace VIGILClient.VPOS.UI
{
	internal partial class frmVPOSQuickSearch : FormVigilBase
	{
		private readonly CVPOSSettings m_oSettings;

		public VIGILClient.VIGILCom.VigilCommon.CServer Server
		{
			get
			{
				return this.m_oSettings.Server;
			}
		}

		public frmVPOSQuickSearch(CVPOSSettings oSettings)
		{
			this.m_oSettings = oSettings;
			this.InitializeComponent();
			
			this.InitializeVigilForm(false, 120);
		}

		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();
			// The title shows which server the search will run against.
			this.Text = Languages.GetLanString("IDS_QUICKSEARCH") + " [" + this.m_oSettings.Server.Description + "]";
			this.cmdOK.Text = Languages.GetLanString("IDS_OK");
			this.cmdClose.Text = Languages.GetLanString("IDS_CLOSE");
			this.fraSearchReceipt.Text = Languages.GetLanString("IDS_SEARCH_FOR_RECEIPT");
			this.lblReceipt.Text = Languages.GetLanString("IDS_POSRECEIPTNUM") + ":";
			this.lblPOSidx.Text = Languages.GetLanString("IDS_POSIDX") + ":";
			this.lblAlarmID.Text = Languages.GetLanString("IDS_EVENT_ID") + ":";
		}

		protected override void LoadResourceIcons()
		{
			base.LoadResourceIcons();
			this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "search_ico");
		}

		/// <summary>
		/// Runs the query only when at least one criterion is given. Returns true only when the
		/// result's report_count is above zero, so a null parser or an unreadable count counts as
		/// no match. The alarm index goes in only as a yes/no flag, not as its value.
		/// </summary>
		private bool ValidateInfo(string sIdx, string sReceipt, long nAlarmIndex)
		{
			bool hasRecords = false;
			if (sIdx.Length > 0 || sReceipt.Length > 0 || nAlarmIndex > 0L)
			{
				ATLPARSERLib.Parser parser = CVPOSClient.VPOSRunSQLEx(this.m_oSettings.Server, CVPOS.CreateQueryStringByIDXOrReceipt(this.m_oSettings, sIdx, sReceipt, nAlarmIndex > 0L, "", "", true, "", "", true), "IDS_POSDATATRUNCATEDWARNING", true);
				if (parser != null)
				{
					hasRecords = NoneExceptionConvert.ToInt32WithDefault(parser.Field("report_count", ""), 0) > 0;
				}
			}
			return hasRecords;
		}

		private long GetAlarmInfo(ref string sIdx, string sAlarmIdx, string sReceipt, ref string sExceptionName)
		{
			long result = 0L;
			// Numeric arguments go through ToLongWithDefault, so empty or non-numeric text becomes
			// 0. Single quotes in the receipt are doubled, so O'Neil is sent as 'O''Neil'.
			string command = "EXEC sp_get_alarm_Info " + ((sIdx.Length == 0) ? "0" : NoneExceptionConvert.ToLongWithDefault(sIdx, 0L).ToString()) + ", " + ((sAlarmIdx.Length == 0) ? "0" : NoneExceptionConvert.ToLongWithDefault(sAlarmIdx, 0L).ToString()) + ", '" + sReceipt.Replace("'", "''") + "'";
			ATLPARSERLib.Parser parser = CVPOSClient.VPOSRunSQLEx(this.m_oSettings.Server, command, "IDS_POSDATATRUNCATEDWARNING", true);
			// On a hit, this sets the exception name and replaces sIdx with the record's pos_idx.
			// Otherwise both are left unchanged and 0 is returned.
			if (parser != null && parser.Field("alarm_idx", "").Length > 0)
			{
				result = NoneExceptionConvert.ToLongWithDefault(parser.Field("alarm_idx", ""), 0L);
				sExceptionName = parser.Field("exception_description", "");
				sIdx = NoneExceptionConvert.ToLongWithDefault(parser.Field("pos_idx", ""), 0L).ToString();
			}
			return result;
		}

		private void ServerAuditLogQuickSearch(VIGILClient.VIGILCom.VigilCommon.CServer srv)
		{
			if (srv != null && srv.LoggedOnUser != null)
			{
				string text = "User: " + srv.LoggedOnUser.UserName + ", Device: CLIENT, Session ID: " + srv.LoginSessionID;
				srv.AddAuditLogEntry("POS Quick Search", 0, "", text, 0, "");
			}
		}

		private void PerformQuickSearch()
		{
			string exceptionName = string.Empty;
			string receipt = this.txtReceipt.Text.Trim();
			string posIdx = this.txtPOSidx.Text.Trim();
			string alarmIdx = this.txtAlarmIdx.Text.Trim();
			// All three boxes are trimmed first, so text made only of spaces counts as empty.
			if (receipt.Length == 0 && posIdx.Length == 0 && alarmIdx.Length == 0)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_IGNORETEXTEMPTY"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.txtAlarmIdx.Focus();
				return;
			}
			// The check compares as a double to catch numbers too large for a long. A 19-digit
			// 9999999999999999999 is about 1e19, which is above 9.22e18, so it is rejected. Text
			// that fails to parse becomes 0 and passes this check.
			if (NoneExceptionConvert.ToDoubleWithDefault(alarmIdx, 0.0) > long.MaxValue)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_INVALID_MAP_PARAMETER").Replace("[XXX]", Languages.GetLanString("IDS_EVENT_ID")).Replace("[YYY]", long.MaxValue.ToString()), Languages.GetLanString("IDS_MAX_VALUE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.txtAlarmIdx.Focus();
				return;
			}
			if (NoneExceptionConvert.ToDoubleWithDefault(posIdx, 0.0) > long.MaxValue)
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_INVALID_MAP_PARAMETER").Replace("[XXX]", Languages.GetLanString("IDS_POSIDX")).Replace("[YYY]", long.MaxValue.ToString()), Languages.GetLanString("IDS_MAX_VALUE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.txtPOSidx.Focus();
				return;
			}
			// posIdx is passed by ref. When an alarm is found, it is replaced by that alarm's POS
			// index, and that value then drives both ValidateInfo and the playback load.
			long alarmInfo = this.GetAlarmInfo(ref posIdx, alarmIdx, receipt, ref exceptionName);
			bool alarmPlayback = alarmInfo > 0L;
			if (this.ValidateInfo(posIdx, receipt, alarmInfo))
			{
				VIGILClient.Playback.CPlayback cPlayback;
				if (!CVPOS.LoadPlaybackByIdxOrReceipt(this.m_oSettings, posIdx, receipt, out cPlayback, alarmInfo, exceptionName, false, "", "", alarmPlayback, "IDS_NO_RECORDS_MATCHING_CRITERIA", ""))
				{
					return;
				}
			}
			else
			{
				VigilMessageBox.Show(Languages.GetLanString("IDS_NO_RECORDS_MATCHING_CRITERIA"), Languages.GetLanString("IDS_NODATA"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// The audit entry is written only after playback has loaded.
			if (this.m_oSettings == null)
			{
				return;
			}
			this.ServerAuditLogQuickSearch(this.m_oSettings.Server);
		}

		private void TxtAlarmIdx_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
		{
			int num = (int)eventArgs.KeyChar;

			// Just check numeric values
			UIHelper.CheckNumKey(ref num);

			// A zero from CheckNumKey marks the key handled, so the box drops it. Otherwise the
			// code that CheckNumKey may have changed is written back.
			if (num == 0)
				eventArgs.Handled = true;
			eventArgs.KeyChar = Convert.ToChar(num);
		}

		private void TxtAlarmIdx_TextChanged(object sender, EventArgs e)
		{
			// Clearing the other boxes fires their TextChanged with empty text, which does
			// nothing, so the handlers don't keep setting each other off.
			if (!string.IsNullOrEmpty(this.txtAlarmIdx.Text))
			{
				this.txtPOSidx.Text = string.Empty;
				this.txtReceipt.Text = string.Empty;
			}
		}

		private void TxtReceipt_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtReceipt.Text))
			{
				this.txtPOSidx.Text = string.Empty;
				this.txtAlarmIdx.Text = string.Empty;
			}
		}

		private void TxtPOSidx_KeyPress(object eventSender, KeyPressEventArgs eventArgs)
		{
			int num = (int)eventArgs.KeyChar;

			// Just check numeric values
			UIHelper.CheckNumKey(ref num);

			if (num == 0)
				eventArgs.Handled = true;
			eventArgs.KeyChar = Convert.ToChar(num);
		}

		private void TxtPOSidx_TextChanged(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtPOSidx.Text))
			{
				this.txtAlarmIdx.Text = string.Empty;
				this.txtReceipt.Text = string.Empty;
			}
		}

		private void CmdOK_Click(object eventSender, EventArgs eventArgs)
		{
			this.PerformQuickSearch();
		}

		private void CmdClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}
	}
}
