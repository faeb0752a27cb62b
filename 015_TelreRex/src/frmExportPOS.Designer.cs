using System;
using System.Windows.Forms;

namespace TelreRex
{
	public partial class frmExportPOS
	{
		#region Member Declarations

		System.Windows.Forms.GroupBox gbox;
		Vigil.Gui.Ctrl.VigilNumericUpDown numUpDwonPre;
		Vigil.Gui.Ctrl.VigilNumericUpDown numUpDownPost;
		System.Windows.Forms.Label lblSelectTimestamp;
		System.Windows.Forms.Label lblPre;
		System.Windows.Forms.Label lblPost;
		System.Windows.Forms.Label lblPreMinute;
		System.Windows.Forms.Label lblPostMinute;
		Vigil.Gui.Controls.VigilCheckBox chkReceiptOnly;
		Vigil.Gui.Controls.VigilCheckBox chkExportAll;
		System.Windows.Forms.Button btnOK;
		System.Windows.Forms.Button btnCancel;
		System.Windows.Forms.TableLayoutPanel tlpMain;
		System.Windows.Forms.TableLayoutPanel tlpSettings;

		#endregion Member Declarations

		#region Properties

		public bool OK => m_bOK;

		public bool All => m_bExportAll;

		public DateTime PreTime
		{
			get
			{
				if (m_bExportAll)
				{
					return m_dtMin;
				}
				else
				{
					DateTime dtPre = m_dtCurrent.AddMinutes(-1 * Vigil.Utils.NoneExceptionConvert.ToDoubleWithDefault(numUpDwonPre.Value.ToString(), 0));
					return m_dtMin > dtPre ? m_dtMin : dtPre;
				}
			}
		}

		public DateTime PostTime
		{
			get
			{
				if (m_bExportAll)
				{
					return m_dtMax;
				}
				else
				{
					DateTime dtPost = m_dtCurrent.AddMinutes(Vigil.Utils.NoneExceptionConvert.ToDoubleWithDefault(numUpDownPost.Value.ToString(), 0));
					return m_dtMax < dtPost ? m_dtMax : dtPost;
				}
			}
		}

		public bool ReceiptOnly => m_bExportReceiptOnly;

		#endregion Properties

		#region Constructor & Finalizer

		public frmExportPOS()
		{
			InitializeComponent();

			InitializeVigilForm(false, 120);

			m_bExportAll = chkExportAll.Checked;

			UpdateUI();
		}

		#endregion Constructor & Finalizer

		#region Private Methods

		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();

			this.Text = Vigil.Localization.Languages.GetLanString("IDS_DATA_EXPORT_SETTINGS");
			gbox.Text = Vigil.Localization.Languages.GetLanString("IDS_DATA_EXPORT_SETTINGS");
			lblSelectTimestamp.Text = Vigil.Localization.Languages.GetLanString("IDS_SELECTED_TIMESTAMP") + ":";
			lblPre.Text = Vigil.Localization.Languages.GetLanString("IDS_PRE") + ":";
			lblPost.Text = Vigil.Localization.Languages.GetLanString("IDS_POST") + ":";
			lblPreMinute.Text = Vigil.Localization.Languages.GetLanString("IDS_MINUTES_CAPTION");
			lblPostMinute.Text = Vigil.Localization.Languages.GetLanString("IDS_MINUTES_CAPTION");
			chkExportAll.Text = Vigil.Localization.Languages.GetLanString("IDS_EXPORT_ALL");
			chkReceiptOnly.Text = Vigil.Localization.Languages.GetLanString("IDS_RECEIPT_ONLY");
			btnOK.Text = Vigil.Localization.Languages.GetLanString("IDS_OK");
			btnCancel.Text = Vigil.Localization.Languages.GetLanString("IDS_CANCEL");
		}

		void UpdateUI()
		{
			m_bExportAll = chkExportAll.Checked;
			m_bExportReceiptOnly = chkReceiptOnly.Checked;
			lblPre.Enabled = !(m_bExportAll || m_bExportReceiptOnly);
			numUpDwonPre.Enabled = !(m_bExportAll || m_bExportReceiptOnly);
			lblPreMinute.Enabled = !(m_bExportAll || m_bExportReceiptOnly);
			lblPost.Enabled = !(m_bExportAll || m_bExportReceiptOnly);
			numUpDownPost.Enabled = !(m_bExportAll || m_bExportReceiptOnly);
			lblPostMinute.Enabled = !(m_bExportAll || m_bExportReceiptOnly);
		}

		private void chkExportAll_Click(object sender, EventArgs e)
		{
			if (chkExportAll.Checked)
			{
				chkReceiptOnly.Checked = false;
			}
			UpdateUI();
		}

        private void chkReceiptOnly_Click(object sender, EventArgs e)
        {
			if (chkReceiptOnly.Checked)
			{
				chkExportAll.Checked = false;
			}
			UpdateUI();
		}

		void btnOK_Click(object sender, EventArgs e)
		{
			m_bOK = true;
			this.Close();
		}

		void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		DateTime CheckDate(DateTime dt)
		{
			DateTime dtReturn = dt;
			if(m_dtMin != DateTime.MinValue)
			{
				return m_dtMin > dt ? m_dtMin : dt;
			}
			else
			{
				if (m_dtMax != DateTime.MinValue)
				{
					return m_dtMax < dt ? m_dtMax : dt;
				}
				else
				{
					return dtReturn;
				}
			}
		}
		#endregion Private Methods

		#region Public Methods

		public void Display(string sDate, string sDateMin, string sDateMax, string sReceiptNo, bool bPrint = false, int nPrePostMinutes = 5, bool bDefaultReceiptOnly = false)
		{
			if (bPrint)
			{
				this.Text = Vigil.Localization.Languages.GetLanString("IDS_DATA_PRINT_SETTINGS");
				gbox.Text = Vigil.Localization.Languages.GetLanString("IDS_DATA_PRINT_SETTINGS");
				chkExportAll.Text = Vigil.Localization.Languages.GetLanString("IDS_PRINT_ALL");
			}
			m_sReceiptNo = sReceiptNo;
			if(!string.IsNullOrEmpty(m_sReceiptNo))
			{ 
				this.chkReceiptOnly.Text = Vigil.Localization.Languages.GetLanString("IDS_RECEIPT_ONLY") + ": " + m_sReceiptNo;
				this.chkReceiptOnly.Checked = bDefaultReceiptOnly;
				if (this.chkReceiptOnly.Checked)
				{
					chkExportAll.Checked = false;
				}
				UpdateUI();
			}
            else
            {
				this.chkReceiptOnly.Visible = false;
            }
			numUpDwonPre.Value = nPrePostMinutes;
			numUpDownPost.Value = nPrePostMinutes;
			if (!DateTime.TryParse(sDateMin, out m_dtMin))
			{
				m_dtMin = DateTime.MinValue;
			}
			if (!DateTime.TryParse(sDateMax, out m_dtMax))
			{
				m_dtMax = DateTime.MaxValue;
			}
			if (DateTime.TryParse(sDate, out m_dtCurrent))
			{
				lblSelectTimestamp.Text = $"{Vigil.Localization.Languages.GetLanString("IDS_SELECTED_TIMESTAMP")}: {m_dtCurrent.ToString()}";
			}
			else
			{
				m_dtCurrent = DateTime.Now;
				lblSelectTimestamp.Visible = false;
			}
			m_bOK = false;
			this.ShowDialog();
		}

		#endregion Public Methods

		#region IDisposable Methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion IDisposable Methods

		#region Component Designer generated code

		void InitializeComponent()
		{
			this.gbox = new System.Windows.Forms.GroupBox();
			this.tlpSettings = new System.Windows.Forms.TableLayoutPanel();
			this.lblPostMinute = new System.Windows.Forms.Label();
			this.chkReceiptOnly = new Vigil.Gui.Controls.VigilCheckBox();
			this.lblPreMinute = new System.Windows.Forms.Label();
			this.lblSelectTimestamp = new System.Windows.Forms.Label();
			this.numUpDownPost = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.chkExportAll = new Vigil.Gui.Controls.VigilCheckBox();
			this.numUpDwonPre = new Vigil.Gui.Ctrl.VigilNumericUpDown();
			this.lblPre = new System.Windows.Forms.Label();
			this.lblPost = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.gbox.SuspendLayout();
			this.tlpSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownPost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDwonPre)).BeginInit();
			this.tlpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbox
			// 
			this.gbox.AutoSize = true;
			this.gbox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpMain.SetColumnSpan(this.gbox, 2);
			this.gbox.Controls.Add(this.tlpSettings);
			gbox.Dock = DockStyle.Fill;
			this.gbox.Location = new System.Drawing.Point(2, 2);
			this.gbox.Margin = new System.Windows.Forms.Padding(2);
			this.gbox.MinimumSize = new System.Drawing.Size(100, 100);
			this.gbox.Name = "gbox";
			this.gbox.Padding = new System.Windows.Forms.Padding(2);
			this.gbox.Size = new System.Drawing.Size(214, 147);
			this.gbox.TabIndex = 0;
			this.gbox.TabStop = false;
			this.gbox.Text = "_POS Export Settings";
			// 
			// tlpSettings
			// 
			this.tlpSettings.AutoSize = true;
			this.tlpSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpSettings.ColumnCount = 3;
			this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpSettings.Controls.Add(this.lblPostMinute, 2, 2);
			this.tlpSettings.Controls.Add(this.chkReceiptOnly, 0, 4);
			this.tlpSettings.Controls.Add(this.lblPreMinute, 2, 1);
			this.tlpSettings.Controls.Add(this.lblSelectTimestamp, 0, 0);
			this.tlpSettings.Controls.Add(this.numUpDownPost, 1, 2);
			this.tlpSettings.Controls.Add(this.chkExportAll, 0, 3);
			this.tlpSettings.Controls.Add(this.numUpDwonPre, 1, 1);
			this.tlpSettings.Controls.Add(this.lblPre, 0, 1);
			this.tlpSettings.Controls.Add(this.lblPost, 0, 2);
			this.tlpSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpSettings.Location = new System.Drawing.Point(2, 18);
			this.tlpSettings.Name = "tlpSettings";
			this.tlpSettings.RowCount = 5;
			this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSettings.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpSettings.Size = new System.Drawing.Size(210, 127);
			this.tlpSettings.TabIndex = 0;
			// 
			// lblPostMinute
			// 
			this.lblPostMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPostMinute.AutoSize = true;
			this.lblPostMinute.Location = new System.Drawing.Point(141, 55);
			this.lblPostMinute.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPostMinute.Name = "lblPostMinute";
			this.lblPostMinute.Size = new System.Drawing.Size(55, 15);
			this.lblPostMinute.TabIndex = 6;
			this.lblPostMinute.Text = "_minutes";
			this.lblPostMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// chkReceiptOnly
			// 
			this.chkReceiptOnly.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkReceiptOnly.AutoSize = true;
			this.tlpSettings.SetColumnSpan(this.chkReceiptOnly, 3);
			this.chkReceiptOnly.Location = new System.Drawing.Point(2, 106);
			this.chkReceiptOnly.Margin = new System.Windows.Forms.Padding(2);
			this.chkReceiptOnly.Name = "chkReceiptOnly";
			this.chkReceiptOnly.Size = new System.Drawing.Size(98, 19);
			this.chkReceiptOnly.TabIndex = 8;
			this.chkReceiptOnly.Text = "_Receipt Only";
			this.chkReceiptOnly.UseVisualStyleBackColor = true;
			this.chkReceiptOnly.Click += new System.EventHandler(this.chkReceiptOnly_Click);
			// 
			// lblPreMinute
			// 
			this.lblPreMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPreMinute.AutoSize = true;
			this.lblPreMinute.Location = new System.Drawing.Point(141, 28);
			this.lblPreMinute.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPreMinute.Name = "lblPreMinute";
			this.lblPreMinute.Size = new System.Drawing.Size(55, 15);
			this.lblPreMinute.TabIndex = 3;
			this.lblPreMinute.Text = "_minutes";
			this.lblPreMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblSelectTimestamp
			// 
			this.lblSelectTimestamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblSelectTimestamp.AutoSize = true;
			this.tlpSettings.SetColumnSpan(this.lblSelectTimestamp, 3);
			this.lblSelectTimestamp.Location = new System.Drawing.Point(2, 2);
			this.lblSelectTimestamp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 5);
			this.lblSelectTimestamp.Name = "lblSelectTimestamp";
			this.lblSelectTimestamp.Size = new System.Drawing.Size(122, 15);
			this.lblSelectTimestamp.TabIndex = 0;
			this.lblSelectTimestamp.Text = "_Selected Timestamp:";
			this.lblSelectTimestamp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// numUpDownPost
			// 
			this.numUpDownPost.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.numUpDownPost.Location = new System.Drawing.Point(44, 51);
			this.numUpDownPost.Margin = new System.Windows.Forms.Padding(2);
			this.numUpDownPost.Name = "numUpDownPost";
			this.numUpDownPost.Size = new System.Drawing.Size(93, 23);
			this.numUpDownPost.TabIndex = 5;
			this.numUpDownPost.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// chkExportAll
			// 
			this.chkExportAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.chkExportAll.AutoSize = true;
			this.chkExportAll.Checked = true;
			this.chkExportAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tlpSettings.SetColumnSpan(this.chkExportAll, 3);
			this.chkExportAll.Location = new System.Drawing.Point(2, 83);
			this.chkExportAll.Margin = new System.Windows.Forms.Padding(2, 7, 2, 2);
			this.chkExportAll.Name = "chkExportAll";
			this.chkExportAll.Size = new System.Drawing.Size(81, 19);
			this.chkExportAll.TabIndex = 7;
			this.chkExportAll.Text = "_Export All";
			this.chkExportAll.UseVisualStyleBackColor = true;
			this.chkExportAll.Click += new System.EventHandler(this.chkExportAll_Click);
			// 
			// numUpDwonPre
			// 
			this.numUpDwonPre.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.numUpDwonPre.Location = new System.Drawing.Point(44, 24);
			this.numUpDwonPre.Margin = new System.Windows.Forms.Padding(2);
			this.numUpDwonPre.Name = "numUpDwonPre";
			this.numUpDwonPre.Size = new System.Drawing.Size(93, 23);
			this.numUpDwonPre.TabIndex = 2;
			this.numUpDwonPre.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// lblPre
			// 
			this.lblPre.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPre.AutoSize = true;
			this.lblPre.Location = new System.Drawing.Point(2, 28);
			this.lblPre.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPre.Name = "lblPre";
			this.lblPre.Size = new System.Drawing.Size(32, 15);
			this.lblPre.TabIndex = 1;
			this.lblPre.Text = "_Pre:";
			this.lblPre.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblPost
			// 
			this.lblPost.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPost.AutoSize = true;
			this.lblPost.Location = new System.Drawing.Point(2, 55);
			this.lblPost.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPost.Name = "lblPost";
			this.lblPost.Size = new System.Drawing.Size(38, 15);
			this.lblPost.TabIndex = 4;
			this.lblPost.Text = "_Post:";
			this.lblPost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.Location = new System.Drawing.Point(141, 153);
			this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "_&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(62, 153);
			this.btnOK.Margin = new System.Windows.Forms.Padding(2);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "_&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// tlpMain
			// 
			this.tlpMain.AutoSize = true;
			this.tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpMain.ColumnCount = 2;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpMain.Controls.Add(this.btnCancel, 1, 1);
			this.tlpMain.Controls.Add(this.gbox, 0, 0);
			this.tlpMain.Controls.Add(this.btnOK, 0, 1);
			this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location = new System.Drawing.Point(8, 8);
			this.tlpMain.Name = "tlpMain";
			this.tlpMain.RowCount = 2;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size = new System.Drawing.Size(218, 170);
			this.tlpMain.TabIndex = 0;
			// 
			// frmExportPOS
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(234, 186);
			this.Controls.Add(this.tlpMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExportPOS";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_POS Export Settings";
			this.gbox.ResumeLayout(false);
			this.gbox.PerformLayout();
			this.tlpSettings.ResumeLayout(false);
			this.tlpSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numUpDownPost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numUpDwonPre)).EndInit();
			this.tlpMain.ResumeLayout(false);
			this.tlpMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		System.ComponentModel.IContainer components = null;

		#endregion Component Designer generated code
	}
}
