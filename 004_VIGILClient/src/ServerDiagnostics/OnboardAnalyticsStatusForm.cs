/*
 * A status window that polls a server for the state of its external analytics cameras and lists
 * them in a details view. Display shows the window or brings it back, then refreshes at once.
 * RefreshData sends a GetStatus request and builds a row for each reported camera whose name the
 * server knows. It orders those rows by the server's channel display order and replaces the list
 * contents. A 20-second timer repeats the refresh, and the formClosed flag set on closing stops
 * both list updates and timer restarts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerDiagnostics
{
	public class OnboardAnalyticsStatusForm : Vigil.Gui.Forms.FormVigilBase
	{
		private class AnalyticsCameraItem : ListViewItem
		{
			/// <summary>
			/// Zero-based channel number that the row was built for.
			/// </summary>
			public int CameraNumber;
		}

		/// <summary>
		/// Checked after the request returns, so a reply that arrives once closing has begun
		/// neither touches the list nor restarts the timer.
		/// </summary>
		private bool formClosed;

		private IContainer components;

		private Timer tmrRefreshData;

		private Vigil.Gui.Controls.VigilListView lvwInfo;

		private ColumnHeader colCamera;

		private ColumnHeader colDeviceType;

		private ColumnHeader colStatus;

		private ImageList ilsStatus;

		private TableLayoutPanel tableLayoutMain;

		private Button btnClose;

		private Label lblNote;

		public CServer Server { get; private set; }

		public OnboardAnalyticsStatusForm(CServer server)
		{
			Server = server;
			InitializeComponent();
			InitializeVigilForm(false, 120);
			base.Text = Vigil.Localization.Languages.GetLanString("IDS_ONBOARD_ANALYTICS") + " [" + server.Description + "]";
		}

		public void Display(Form parentForm)
		{
			if (!base.Visible)
			{
				Show(parentForm);
				CenterToParent();
			}
			else
			{
				base.WindowState = FormWindowState.Normal;
				Activate();
			}
			Refresh();
			RefreshData();
		}

		protected override void LoadResourceStrings()
		{
			colCamera.Text = Vigil.Localization.Languages.GetLanString("IDS_CAMERA");
			colDeviceType.Text = Vigil.Localization.Languages.GetLanString("IDS_DEVICE_TYPE");
			colStatus.Text = Vigil.Localization.Languages.GetLanString("IDS_STATUS");
			// Shows the timer interval in whole seconds; for example, 20000 ms gives "20".
			lblNote.Text = Vigil.Localization.Languages.GetLanString("IDS_DETAILS_UPDATE_X_SECONDS").Replace("[XXX]", (tmrRefreshData.Interval / 1000).ToString());
			btnClose.Text = Vigil.Localization.Languages.GetLanString("IDS_CLOSE");
		}

		private void RefreshData()
		{
			// Stopping the timer here makes the next interval count from the end of this refresh
			// rather than its start.
			tmrRefreshData.Enabled = false;
			CRequest cRequest = new CRequest();
			cRequest.ServerCommand = eCommand.eExternalAnalytics;
			cRequest.AddParam("Operation", "GetStatus");
			ATLPARSERLib.Parser parser = Server.SendRequest(cRequest, false, 0, true);
			if (parser != null && parser.Field("Result") == "OK" && !formClosed)
			{
				List<AnalyticsCameraItem> list = new List<AnalyticsCameraItem>();
				Dictionary<int, AnalyticsCameraItem> dictionary = new Dictionary<int, AnalyticsCameraItem>();
				while (!parser.IsEOF())
				{
					// Reported numbers are one-based, so "3" becomes channel 2. A missing or
					// unparsable value becomes 0 and then -1, and that row is kept only if the
					// server names it.
					int num = Vigil.Utils.NoneExceptionConvert.ToInt32WithDefault(parser.Field("VigilCameraNumber"), 0) - 1;
					string cameraName = Server.GetCameraName(num);
					if (!string.IsNullOrEmpty(cameraName))
					{
						AnalyticsCameraItem analyticsCameraItem = new AnalyticsCameraItem
						{
							Text = cameraName,
							CameraNumber = num,
							ImageKey = (Vigil.Utils.NoneExceptionConvert.ToBooleanVerboseWithDefault(parser.Field("IsListening"), false) ? "on" : "off")
						};
						analyticsCameraItem.SubItems.Add(parser.Field("DeviceName"));
						analyticsCameraItem.SubItems.Add(parser.Field("Status"));
						// Keyed by channel, so a repeated camera number keeps only the last row
						// reported.
						dictionary[num] = analyticsCameraItem;
					}
					parser.MoveNext();
				}
				// Rows follow the display order. A reported channel that is absent from that order
				// is left out.
				int[] channelsByDisplayOrder = Server.ChannelsByDisplayOrder.ToArray();
				for (int i = 0; i < channelsByDisplayOrder.Length; i++)
				{
					int key = channelsByDisplayOrder[i];
					if (dictionary.ContainsKey(key))
					{
						list.Add(dictionary[key]);
					}
				}
				lvwInfo.Items.Clear();
				lvwInfo.Items.AddRange(list.ToArray());
				lvwInfo.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			}
			// Restarts polling only while the form is still open.
			tmrRefreshData.Enabled = !formClosed;
		}

		private void TmrRefreshData_Tick(object sender, EventArgs e)
		{
			RefreshData();
		}

		private void BtnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void OnboardAnalyticsStatusForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			tmrRefreshData.Enabled = false;
			formClosed = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VIGILClient.ServerDiagnostics.OnboardAnalyticsStatusForm));
			tmrRefreshData = new System.Windows.Forms.Timer(components);
			lvwInfo = new Vigil.Gui.Controls.VigilListView();
			colCamera = new System.Windows.Forms.ColumnHeader();
			colDeviceType = new System.Windows.Forms.ColumnHeader();
			colStatus = new System.Windows.Forms.ColumnHeader();
			ilsStatus = new System.Windows.Forms.ImageList(components);
			tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			btnClose = new System.Windows.Forms.Button();
			lblNote = new System.Windows.Forms.Label();
			tableLayoutMain.SuspendLayout();
			SuspendLayout();
			this.tmrRefreshData.Interval = 20000;
			this.tmrRefreshData.Tick += new System.EventHandler(TmrRefreshData_Tick);
			this.lvwInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lvwInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[3]
			{
				this.colCamera,
				this.colDeviceType,
				this.colStatus
			});
			this.tableLayoutMain.SetColumnSpan(lvwInfo, 2);
			lvwInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwInfo.HideSelection = false;
			this.lvwInfo.Location = new System.Drawing.Point(3, 3);
			this.lvwInfo.Name = "lvwInfo";
			this.lvwInfo.OwnerDraw = true;
			this.lvwInfo.Size = new System.Drawing.Size(432, 250);
			this.lvwInfo.SmallImageList = ilsStatus;
			this.lvwInfo.TabIndex = 0;
			this.lvwInfo.UseCompatibleStateImageBehavior = false;
			this.lvwInfo.View = System.Windows.Forms.View.Details;
			this.colCamera.Text = "_Camera";
			this.colDeviceType.Text = "_Device Type";
			this.colDeviceType.Width = 96;
			this.colStatus.Text = "_Status";
			this.colStatus.Width = 274;
			ilsStatus.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ilsStatus.ImageStream");
			ilsStatus.TransparentColor = System.Drawing.Color.Transparent;
			ilsStatus.Images.SetKeyName(0, "on");
			ilsStatus.Images.SetKeyName(1, "off");
			this.tableLayoutMain.ColumnCount = 2;
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutMain.Controls.Add(lvwInfo, 0, 0);
			this.tableLayoutMain.Controls.Add(btnClose, 1, 1);
			this.tableLayoutMain.Controls.Add(lblNote, 0, 1);
			tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMain.Location = new System.Drawing.Point(8, 8);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 2;
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMain.Size = new System.Drawing.Size(438, 285);
			this.tableLayoutMain.TabIndex = 1;
			btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(360, 259);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "_Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(BtnClose_Click);
			lblNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblNote.AutoSize = true;
			this.lblNote.Location = new System.Drawing.Point(3, 264);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(191, 13);
			this.lblNote.TabIndex = 2;
			this.lblNote.Text = "_Details will update every 20 seconds.";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = btnClose;
			base.ClientSize = new System.Drawing.Size(454, 301);
			this.Controls.Add(tableLayoutMain);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(470, 340);
			base.Name = "OnboardAnalyticsStatusForm";
			base.Padding = new System.Windows.Forms.Padding(8);
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_External Analytics Status";
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnboardAnalyticsStatusForm_FormClosing);
			tableLayoutMain.ResumeLayout(false);
			tableLayoutMain.PerformLayout();
			ResumeLayout(false);
		}
	}
}
