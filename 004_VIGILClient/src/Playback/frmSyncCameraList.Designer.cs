using System.Windows.Forms;

namespace VIGILClient.Playback
{
	partial class frmSyncCameraList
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
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncCameraList));
            this.tableLayoutSearch = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSyncCamera = new System.Windows.Forms.Button();
            this.fraServers = new System.Windows.Forms.GroupBox();
            this.lstServers = new Vigil.Gui.Controls.VigilCheckedListBox();
            this.fraCameras = new System.Windows.Forms.GroupBox();
            this.lstCameras = new Vigil.Gui.Controls.VigilCheckedListBox();
            this.tableLayoutSearch.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.fraServers.SuspendLayout();
            this.fraCameras.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutSearch
            // 
            this.tableLayoutSearch.AutoSize = true;
            this.tableLayoutSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSearch.ColumnCount = 1;
            this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSearch.Controls.Add(this.flowLayoutPanel3, 0, 2);
            this.tableLayoutSearch.Controls.Add(this.fraServers, 0, 0);
            this.tableLayoutSearch.Controls.Add(this.fraCameras, 0, 1);
            this.tableLayoutSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSearch.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutSearch.Name = "tableLayoutSearch";
            this.tableLayoutSearch.RowCount = 3;
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.Size = new System.Drawing.Size(302, 439);
            this.tableLayoutSearch.TabIndex = 52;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.btnCancel);
            this.flowLayoutPanel3.Controls.Add(this.btnSyncCamera);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 406);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(296, 30);
            this.flowLayoutPanel3.TabIndex = 17;
            this.flowLayoutPanel3.WrapContents = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.AutoSize = true;
            this.btnCancel.Location = new System.Drawing.Point(208, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // btnSyncCamera
            // 
            this.btnSyncCamera.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSyncCamera.AutoSize = true;
            this.btnSyncCamera.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSyncCamera.Location = new System.Drawing.Point(112, 3);
            this.btnSyncCamera.Name = "btnSyncCamera";
            this.btnSyncCamera.Size = new System.Drawing.Size(90, 23);
            this.btnSyncCamera.TabIndex = 10;
            this.btnSyncCamera.Text = "_OK";
            this.btnSyncCamera.UseVisualStyleBackColor = true;
            this.btnSyncCamera.Click += new System.EventHandler(this.BtnSyncCamera_Click);
            // 
            // fraServers
            // 
            this.fraServers.AutoSize = true;
            this.tableLayoutSearch.SetColumnSpan(this.fraServers, 3);
            this.fraServers.Controls.Add(this.lstServers);
            this.fraServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraServers.Location = new System.Drawing.Point(3, 3);
            this.fraServers.Name = "fraServers";
            this.fraServers.Size = new System.Drawing.Size(296, 128);
            this.fraServers.TabIndex = 13;
            this.fraServers.TabStop = false;
            // 
            // lstServers
            // 
            this.lstServers.BackColor = System.Drawing.SystemColors.Window;
            this.lstServers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstServers.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstServers.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstServers.HorizontalScrollbar = true;
            this.lstServers.Location = new System.Drawing.Point(3, 17);
            this.lstServers.Name = "lstServers";
            this.lstServers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstServers.Size = new System.Drawing.Size(290, 108);
            this.lstServers.TabIndex = 0;
            this.lstServers.Tag = "SearchForm";
            this.lstServers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstServers_ItemCheck);
            this.lstServers.SelectedIndexChanged += new System.EventHandler(this.LstServers_SelectedIndexChanged);
            // 
            // fraCameras
            // 
            this.fraCameras.AutoSize = true;
            this.tableLayoutSearch.SetColumnSpan(this.fraCameras, 3);
            this.fraCameras.Controls.Add(this.lstCameras);
            this.fraCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fraCameras.Location = new System.Drawing.Point(3, 137);
            this.fraCameras.Name = "fraCameras";
            this.fraCameras.Size = new System.Drawing.Size(296, 263);
            this.fraCameras.TabIndex = 16;
            this.fraCameras.TabStop = false;
            // 
            // lstCameras
            // 
            this.lstCameras.BackColor = System.Drawing.SystemColors.Window;
            this.lstCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstCameras.CheckOnClick = true;
            this.lstCameras.Cursor = System.Windows.Forms.Cursors.Default;
            this.lstCameras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCameras.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lstCameras.HorizontalScrollbar = true;
            this.lstCameras.Location = new System.Drawing.Point(3, 17);
            this.lstCameras.Name = "lstCameras";
            this.lstCameras.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstCameras.Size = new System.Drawing.Size(290, 243);
            this.lstCameras.TabIndex = 0;
            this.lstCameras.Tag = "SearchForm";
            this.lstCameras.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.LstCameras_ItemCheck);
            // 
            // frmSyncCameraList
            // 
            this.ClientSize = new System.Drawing.Size(314, 451);
            this.Controls.Add(this.tableLayoutSearch);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(290, 430);
            this.Name = "frmSyncCameraList";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_sync camera";
            this.Load += new System.EventHandler(this.FrmSyncCameraList_Load);
            this.tableLayoutSearch.ResumeLayout(false);
            this.tableLayoutSearch.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.fraServers.ResumeLayout(false);
            this.fraCameras.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        private TableLayoutPanel tableLayoutSearch;
        private FlowLayoutPanel flowLayoutPanel3;
        private Button btnCancel;
        private Button btnSyncCamera;
        public GroupBox fraServers;
        public Vigil.Gui.Controls.VigilCheckedListBox lstServers;
        public GroupBox fraCameras;
        public Vigil.Gui.Controls.VigilCheckedListBox lstCameras;
    }
}
