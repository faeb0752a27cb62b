using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ATLPARSERLib;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.UserUsage
{
	/// <summary>
	/// The user performance report of one server: for the chosen user and days, each day's
	/// performance against the user's criteria (the user's own, else the group's, else the
	/// server-wide ones, as the custom summary finds them), shown in the report viewer, which
	/// can print it or save it as HTML or CSV.
	/// </summary>
	internal partial class frmUserPerformanceReport : FormVigilBase
	{
		private readonly CServer _server;

		public frmUserPerformanceReport(CServer server)
		{
			_server = server;
			InitializeComponent();
			dtpTo.Value = DateTime.Today.AddDays(-1);
			dtpFrom.Value = dtpTo.Value.AddDays(-27);
			InitializeVigilForm(false);
		}

		/// <summary>Lists the server's users and shows the window until it is closed.</summary>
		public void Display(IWin32Window owner)
		{
			Parser users = CUserAudit.GetUserData(_server, true);
			while (users != null && !users.IsEOF())
			{
				string user = users.Field("username", string.Empty);
				if (user.Length > 0 && !cboUser.Items.Contains(user))
				{
					cboUser.Items.Add(user);
				}
				users.MoveNext();
			}
			if (cboUser.Items.Count > 0)
			{
				cboUser.SelectedIndex = 0;
			}
			ShowDialog(owner);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_USER_PERFORMANCE_REPORT", false) + " [" + _server.Description + "]";
			lblUser.Text = Languages.GetLanString("IDS_USER", false) + ":";
			lblFrom.Text = Languages.GetLanString("IDS_FROM", false) + ":";
			lblTo.Text = Languages.GetLanString("IDS_TO", false) + ":";
			cmdGenerate.Text = Languages.GetLanString("IDS_VIEW_REPORT", false);
			cmdClose.Text = Languages.GetLanString("IDS_CLOSE", false);
		}

		private void CmdGenerate_Click(object sender, EventArgs e)
		{
			string user = cboUser.Text;
			if (user.Length == 0)
			{
				return;
			}

			Cursor = Cursors.WaitCursor;
			var criteriaFinder = new CustomUserAuditExporter(user, dtpTo.Value, 0, true);
			criteriaFinder.LoadUserPerformanceCriteria(_server, user);
			List<string> exclusionDates = CUserAudit.GetExclusionDates(_server, user, "");
			using (var report = new UserPerformanceReport())
			{
				bool generated = report.GenerateReports(_server, user, dtpFrom.Value.Date, dtpTo.Value.Date,
					criteriaFinder.UserCriteria, exclusionDates, _server.UsagePerformanceGreenThreshold);
				Cursor = Cursors.Default;
				if (!generated)
				{
					VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_CREATE_REPORT", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				using (var viewer = new frmReportViewer())
				{
					viewer.SaveFile += () => SaveReport(report);
					viewer.Display(report.HTMLFile, Languages.GetLanString("IDS_USER_PERFORMANCE_REPORT", false) + " - " + user, _server);
				}
			}
		}

		private void SaveReport(UserPerformanceReport report)
		{
			using (var dialog = new SaveFileDialog { Filter = "HTML (*.html)|*.html|CSV (*.csv)|*.csv" })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK && !report.SaveReport(dialog.FileName))
				{
					VigilMessageBox.Show(Languages.GetLanString("IDS_FAILED_SAVE_FILE", false), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
	}
}
