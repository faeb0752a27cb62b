using Vigil.Gui.Controls;

namespace VIGILClient.Playback
{
	partial class frmPlaybackAudio
	{
		protected override void LoadResourceStrings()
		{
			base.LoadResourceStrings();

			Text = BaseCaption = Vigil.Localization.Languages.GetLanString(
				"IDS_MDIAUDIO", false);

			radioButtonAudioBased.Text = Vigil.Localization.Languages.GetLanString(
				"IDS_ALL_AUDIO", false);

			radioButtonVideoBased.Text = Vigil.Localization.Languages.GetLanString(
				"IDS_VIDEO_ONLY_AUDIO", false);
		}

		private void FrmPlaybackAudio_Move(object sender, System.EventArgs e)
		{
			AdvancedFeatureFormMove();
		}
	}

	partial class frmPlaybackAudio
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tableAudio = new System.Windows.Forms.TableLayoutPanel();
			this.cmbAudioChannel = new Vigil.Gui.Ctrl.VigilComboBox();
			this.volPlayback = new VigilProgressBar();
			this.radioButtonVideoBased = new System.Windows.Forms.RadioButton();
			this.radioButtonAudioBased = new System.Windows.Forms.RadioButton();
			this.tableAudio.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableAudio
			// 
			this.tableAudio.AutoSize = true;
			this.tableAudio.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableAudio.ColumnCount = 1;
			this.tableAudio.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableAudio.Controls.Add(this.cmbAudioChannel, 0, 0);
			this.tableAudio.Controls.Add(this.volPlayback, 0, 3);
			this.tableAudio.Controls.Add(this.radioButtonVideoBased, 0, 2);
			this.tableAudio.Controls.Add(this.radioButtonAudioBased, 0, 1);
			this.tableAudio.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableAudio.Location = new System.Drawing.Point(0, 0);
			this.tableAudio.Name = "tableAudio";
			this.tableAudio.RowCount = 4;
			this.tableAudio.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableAudio.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableAudio.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableAudio.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableAudio.Size = new System.Drawing.Size(132, 92);
			this.tableAudio.TabIndex = 48;
			// 
			// cmbAudioChannel
			// 
			this.cmbAudioChannel.BackColor = System.Drawing.SystemColors.Window;
			this.cmbAudioChannel.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbAudioChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAudioChannel.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbAudioChannel.Location = new System.Drawing.Point(3, 3);
			this.cmbAudioChannel.Name = "cmbAudioChannel";
			this.cmbAudioChannel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.cmbAudioChannel.Size = new System.Drawing.Size(144, 21);
			this.cmbAudioChannel.TabIndex = 24;
			// 
			// volPlayback
			// 
			this.volPlayback.Location = new System.Drawing.Point(3, 76);
			this.volPlayback.Name = "volPlayback";
			this.volPlayback.Size = new System.Drawing.Size(144, 19);
			this.volPlayback.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.volPlayback.TabIndex = 27;
			// 
			// radioButtonVideoBased
			// 
			this.radioButtonVideoBased.AutoSize = true;
			this.radioButtonVideoBased.Checked = true;
			this.radioButtonVideoBased.Location = new System.Drawing.Point(3, 53);
			this.radioButtonVideoBased.Name = "radioButtonVideoBased";
			this.radioButtonVideoBased.Size = new System.Drawing.Size(112, 17);
			this.radioButtonVideoBased.TabIndex = 28;
			this.radioButtonVideoBased.TabStop = true;
			this.radioButtonVideoBased.Text = "_Video Only Audio";
			this.radioButtonVideoBased.UseVisualStyleBackColor = true;
			// 
			// radioButtonAudioBased
			// 
			this.radioButtonAudioBased.AutoSize = true;
			this.radioButtonAudioBased.Location = new System.Drawing.Point(3, 30);
			this.radioButtonAudioBased.Name = "radioButtonAudioBased";
			this.radioButtonAudioBased.Size = new System.Drawing.Size(72, 17);
			this.radioButtonAudioBased.TabIndex = 28;
			this.radioButtonAudioBased.Text = "_All Audio";
			this.radioButtonAudioBased.UseVisualStyleBackColor = true;
			// 
			// frmPlaybackAudio
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.ClientSize = new System.Drawing.Size(132, 92);
			this.Controls.Add(this.tableAudio);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Move += new System.EventHandler(this.FrmPlaybackAudio_Move);
			this.Name = "frmPlaybackAudio";
			this.ShowInTaskbar = false;
			this.Text = "_Audio";
			this.Controls.SetChildIndex(this.tableAudio, 0);
			this.tableAudio.ResumeLayout(false);
			this.tableAudio.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TableLayoutPanel tableAudio;
		public System.Windows.Forms.ComboBox cmbAudioChannel;
		private VigilProgressBar volPlayback;
		private System.Windows.Forms.RadioButton radioButtonVideoBased;
		private System.Windows.Forms.RadioButton radioButtonAudioBased;
	}
}
