namespace VIGILClient.Garbenia.UI
{
	partial class frmGarbeniaLiveEvents
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.Label lblDoor;
		private System.Windows.Forms.ComboBox doorsDropdown;
		private GarbeniaEventsView eventsView;
		private System.Windows.Forms.Label lblEventFiltering;
		private System.Windows.Forms.ComboBox cboEventFilter;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGarbeniaLiveEvents));
			this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblDoor = new System.Windows.Forms.Label();
			this.doorsDropdown = new Vigil.Gui.Ctrl.VigilComboBox();
			this.eventsView = new GarbeniaEventsView();
			this.lblEventFiltering = new System.Windows.Forms.Label();
			this.cboEventFilter = new Vigil.Gui.Ctrl.VigilComboBox();
			this.tableLayoutMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutMain
			// 
			this.tableLayoutMain.ColumnCount = 2;
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.Controls.Add(this.lblDoor, 0, 0);
			this.tableLayoutMain.Controls.Add(this.doorsDropdown, 1, 0);
			this.tableLayoutMain.Controls.Add(this.eventsView, 0, 2);
			this.tableLayoutMain.Controls.Add(this.lblEventFiltering, 0, 1);
			this.tableLayoutMain.Controls.Add(this.cboEventFilter, 1, 1);
			this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 3;
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutMain.Size = new System.Drawing.Size(372, 489);
			this.tableLayoutMain.TabIndex = 1;
			// 
			// lblDoor
			// 
			this.lblDoor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblDoor.AutoSize = true;
			this.lblDoor.Location = new System.Drawing.Point(3, 7);
			this.lblDoor.Name = "lblDoor";
			this.lblDoor.Size = new System.Drawing.Size(40, 13);
			this.lblDoor.TabIndex = 1;
			this.lblDoor.Text = "_Door:";
			// 
			// doorsDropdown
			// 
			this.doorsDropdown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.doorsDropdown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.doorsDropdown.FormattingEnabled = true;
			this.doorsDropdown.Location = new System.Drawing.Point(95, 3);
			this.doorsDropdown.Name = "doorsDropdown";
			this.doorsDropdown.Size = new System.Drawing.Size(274, 21);
			this.doorsDropdown.TabIndex = 2;
			this.doorsDropdown.SelectedIndexChanged += new System.EventHandler(this.DoorsDropdown_SelectedIndexChanged);
			// 
			// eventsView
			// 
			this.eventsView.BackColor = System.Drawing.Color.White;
			this.tableLayoutMain.SetColumnSpan(this.eventsView, 2);
			this.eventsView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eventsView.EmptyMessage = "";
			this.eventsView.ItemsReversed = true;
			this.eventsView.Location = new System.Drawing.Point(3, 57);
			this.eventsView.Name = "eventsView";
			this.eventsView.Size = new System.Drawing.Size(366, 429);
			this.eventsView.TabIndex = 3;
			// 
			// lblEventFiltering
			// 
			this.lblEventFiltering.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblEventFiltering.AutoSize = true;
			this.lblEventFiltering.Location = new System.Drawing.Point(3, 34);
			this.lblEventFiltering.Name = "lblEventFiltering";
			this.lblEventFiltering.Size = new System.Drawing.Size(86, 13);
			this.lblEventFiltering.TabIndex = 1;
			this.lblEventFiltering.Text = "_Event Filtering:";
			// 
			// cboEventFilter
			// 
			this.cboEventFilter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cboEventFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEventFilter.FormattingEnabled = true;
			this.cboEventFilter.Location = new System.Drawing.Point(95, 30);
			this.cboEventFilter.Name = "cboEventFilter";
			this.cboEventFilter.Size = new System.Drawing.Size(274, 21);
			this.cboEventFilter.TabIndex = 4;
			this.cboEventFilter.SelectedIndexChanged += new System.EventHandler(this.CboEventFilter_SelectedIndexChanged);
			// 
			// frmGarbeniaLiveEvents
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 501);
			this.Controls.Add(this.tableLayoutMain);
			this.DockedImageKey = "GarbeniaEvents";
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "frmGarbeniaLiveEvents";
			this.Padding = new System.Windows.Forms.Padding(6);
			this.Text = "_Live Events";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGarbeniaEvents_FormClosing);
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
