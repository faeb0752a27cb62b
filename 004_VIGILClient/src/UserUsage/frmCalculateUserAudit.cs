using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;

namespace VIGILClient.UserUsage
{
	/// <summary>
	/// Runs the custom user audit summary (CustomUserAuditExporter) for one user over every server
	/// of the Sites tree, shows which server it is checking and how far it is, and can cancel it.
	/// The exporter saves the CSV and Excel files and opens their folder when it finishes.
	/// </summary>
	internal partial class frmCalculateUserAudit : FormVigilBase
	{
		private readonly CustomUserAuditExporter _exporter;

		/// <param name="onlyLoggedOnServers">true checks only the servers the client is logged on to.</param>
		public frmCalculateUserAudit(string user, DateTime priorTo, int days, bool onlyLoggedOnServers)
		{
			InitializeComponent();
			_exporter = new CustomUserAuditExporter(user, priorTo, days, onlyLoggedOnServers);
			_exporter.ExportStartEvent += total => OnWindowThread(() => progressBar.Maximum = (int)Math.Max(1, Math.Min(int.MaxValue, total)));
			_exporter.CheckStartEvent += server => OnWindowThread(() => lblStatus.Text = Languages.GetLanString("IDS_CHECKING", false) + " " + server);
			_exporter.ExportProgressEvent += progress => OnWindowThread(() => progressBar.Value = (int)Math.Min(progressBar.Maximum, progress));
			_exporter.ExportFinished += (sender, e) => OnWindowThread(Close);
			InitializeVigilForm(false);
		}

		protected override void LoadResourceStrings()
		{
			Text = Languages.GetLanString("IDS_USER_AUDIT_SUMMARY", false);
			cmdCancel.Text = Languages.GetLanString("IDS_CANCEL", false);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Task.Run(() => _exporter.Exec());
		}

		/// <summary>The exporter reports from its own thread; the window may be gone by then.</summary>
		private void OnWindowThread(Action action)
		{
			if (IsHandleCreated && !IsDisposed)
			{
				BeginInvoke(action);
			}
		}

		private void CmdCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Closing the window stops the run.
			_exporter.Cancel();
			base.OnFormClosing(e);
		}
	}
}
