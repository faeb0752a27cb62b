using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Controls;

namespace VIGILClient.ClientSettings.UI
{
	internal partial class frmVCMSelect
	{
		private System.ComponentModel.IContainer components;
		public ImageList ilsVCM;
		public VigilListView lvwVCM;
		public Label lblServerSelect;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private TableLayoutPanel tableLayoutMain;

		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVCMSelect));
			this.ilsVCM = new ImageList(this.components);
			this.lvwVCM = new VigilListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.lblServerSelect = new Label();
			this.tableLayoutMain = new TableLayoutPanel();
			this.tableLayoutMain.SuspendLayout();
			this.SuspendLayout();
			//
			// ilsVCM
			//
			this.ilsVCM.ImageStream = (ImageListStreamer)resources.GetObject("ilsVCM.ImageStream");
			this.ilsVCM.TransparentColor = Color.Silver;
			this.ilsVCM.Images.SetKeyName(0, "icoVCM");
			this.ilsVCM.Images.SetKeyName(1, "icoDVR");
			this.ilsVCM.Images.SetKeyName(2, "icoLocal");
			//
			// lvwVCM
			//
			this.lvwVCM.BackColor = SystemColors.Window;
			this.lvwVCM.BorderStyle = BorderStyle.None;
			this.lvwVCM.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
			this.lvwVCM.Cursor = Cursors.Arrow;
			this.lvwVCM.Dock = DockStyle.Fill;
			this.lvwVCM.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lvwVCM.ForeColor = SystemColors.WindowText;
			this.lvwVCM.HideSelection = false;
			this.lvwVCM.LargeImageList = this.ilsVCM;
			this.lvwVCM.Location = new Point(3, 22);
			this.lvwVCM.Name = "lvwVCM";
			this.lvwVCM.OwnerDraw = true;
			this.lvwVCM.Size = new Size(269, 305);
			this.lvwVCM.TabIndex = 2;
			this.lvwVCM.UseCompatibleStateImageBehavior = false;
			this.lvwVCM.View = View.Tile;
			this.lvwVCM.DoubleClick += new System.EventHandler(this.LvwVCM_DoubleClick);
			//
			// lblServerSelect
			//
			this.lblServerSelect.AutoSize = true;
			this.lblServerSelect.BackColor = SystemColors.Control;
			this.lblServerSelect.Cursor = Cursors.Default;
			this.lblServerSelect.FlatStyle = FlatStyle.System;
			this.lblServerSelect.ForeColor = SystemColors.ControlText;
			this.lblServerSelect.Location = new Point(3, 3);
			this.lblServerSelect.Margin = new Padding(3);
			this.lblServerSelect.Name = "lblServerSelect";
			this.lblServerSelect.RightToLeft = RightToLeft.No;
			this.lblServerSelect.Size = new Size(150, 13);
			this.lblServerSelect.TabIndex = 3;
			this.lblServerSelect.Text = "_Click to select a VCM Server.";
			//
			// tableLayoutMain
			//
			this.tableLayoutMain.AutoSize = true;
			this.tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutMain.ColumnCount = 1;
			this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutMain.Controls.Add(this.lblServerSelect, 0, 0);
			this.tableLayoutMain.Controls.Add(this.lvwVCM, 0, 1);
			this.tableLayoutMain.Dock = DockStyle.Fill;
			this.tableLayoutMain.Location = new Point(8, 8);
			this.tableLayoutMain.Name = "tableLayoutMain";
			this.tableLayoutMain.RowCount = 2;
			this.tableLayoutMain.RowStyles.Add(new RowStyle());
			this.tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutMain.Size = new Size(275, 330);
			this.tableLayoutMain.TabIndex = 4;
			//
			// frmVCMSelect
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(291, 346);
			this.Controls.Add(this.tableLayoutMain);
			this.Cursor = Cursors.Default;
			this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Location = new Point(184, 250);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmVCMSelect";
			this.Padding = new Padding(8);
			this.RightToLeft = RightToLeft.No;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Dialog Caption";
			this.Shown += new System.EventHandler(this.FrmVCMSelect_Shown);
			this.tableLayoutMain.ResumeLayout(false);
			this.tableLayoutMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
