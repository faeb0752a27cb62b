namespace VIGILClient.ClientSettings.UI
{
	partial class frmInputDeviceSettings : global::Vigil.Gui.Forms.FormVigilBase
	{
	
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The managed components are disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	
		private global::System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		public global::System.Windows.Forms.Button cmdCancel;
		/// <summary>
		/// OK starts disabled and is enabled by SetDirty once a change is made.
		/// </summary>
		public global::System.Windows.Forms.Button cmdOK;
		public global::System.Windows.Forms.ImageList ilsEnabled;
		/// <summary>
		/// The button Name values must match the strings used in Tb_ButtonClick and
		/// EnableDisableButtons.
		/// </summary>
		private global::System.Windows.Forms.ToolStripButton Add;
		private global::System.Windows.Forms.ToolStripButton Edit;
		private global::System.Windows.Forms.ToolStripButton Delete;
		public global::Vigil.Gui.Ctrl.VigilToolStrip tb;
		public global::System.Windows.Forms.GroupBox fra;
		private global::System.Windows.Forms.ColumnHeader _lvw_ColumnHeader_1;
		private global::System.Windows.Forms.ColumnHeader _lvw_ColumnHeader_2;
		public global::Vigil.Gui.Controls.VigilListView lvw;
		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private global::System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private global::System.Windows.Forms.PictureBox pictureBox1;
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmInputDeviceSettings));
			cmdCancel = new global::System.Windows.Forms.Button();
			cmdOK = new global::System.Windows.Forms.Button();
			fra = new global::System.Windows.Forms.GroupBox();
			tb = new global::Vigil.Gui.Ctrl.VigilToolStrip();
			ilsEnabled = new global::System.Windows.Forms.ImageList(this.components);
			Add = new global::System.Windows.Forms.ToolStripButton();
			Edit = new global::System.Windows.Forms.ToolStripButton();
			Delete = new global::System.Windows.Forms.ToolStripButton();
			lvw = new global::Vigil.Gui.Controls.VigilListView();
			_lvw_ColumnHeader_1 = new global::System.Windows.Forms.ColumnHeader();
			_lvw_ColumnHeader_2 = new global::System.Windows.Forms.ColumnHeader();
			tableLayoutPanel1 = new global::System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel1 = new global::System.Windows.Forms.FlowLayoutPanel();
			pictureBox1 = new global::System.Windows.Forms.PictureBox();
			fra.SuspendLayout();
			tb.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			this.SuspendLayout();
			//
			//cmdCancel
			//
			cmdCancel.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			cmdCancel.AutoSize = true;
			cmdCancel.BackColor = global::System.Drawing.SystemColors.Control;
			cmdCancel.Cursor = global::System.Windows.Forms.Cursors.Default;
			cmdCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			cmdCancel.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			cmdCancel.ForeColor = global::System.Drawing.SystemColors.ControlText;
			cmdCancel.Location = new global::System.Drawing.Point(227, 3);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			cmdCancel.Size = new global::System.Drawing.Size(84, 24);
			cmdCancel.TabIndex = 3;
			cmdCancel.Text = "_&Cancel";
			cmdCancel.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdCancel.UseVisualStyleBackColor = false;
			cmdCancel.Click += new global::System.EventHandler(this.CmdCancel_Click);
			//
			//cmdOK
			//
			cmdOK.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
			cmdOK.AutoSize = true;
			cmdOK.BackColor = global::System.Drawing.SystemColors.Control;
			cmdOK.Cursor = global::System.Windows.Forms.Cursors.Default;
			cmdOK.Enabled = false;
			cmdOK.FlatStyle = global::System.Windows.Forms.FlatStyle.System;
			cmdOK.ForeColor = global::System.Drawing.SystemColors.ControlText;
			cmdOK.Location = new global::System.Drawing.Point(137, 3);
			cmdOK.Name = "cmdOK";
			cmdOK.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			cmdOK.Size = new global::System.Drawing.Size(84, 24);
			cmdOK.TabIndex = 2;
			cmdOK.Text = "_&OK";
			cmdOK.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
			cmdOK.UseVisualStyleBackColor = false;
			cmdOK.Click += new global::System.EventHandler(this.CmdOK_Click);
			//
			//fra
			//
			fra.AutoSize = true;
			fra.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			fra.Controls.Add(tb);
			fra.Dock = global::System.Windows.Forms.DockStyle.Top;
			fra.Location = new global::System.Drawing.Point(3, 3);
			fra.Name = "fra";
			fra.Padding = new global::System.Windows.Forms.Padding(3, 0, 3, 3);
			fra.Size = new global::System.Drawing.Size(308, 43);
			fra.TabIndex = 4;
			fra.TabStop = false;
			//
			//tb
			//
			tb.CanOverflow = false;
			tb.GripStyle = global::System.Windows.Forms.ToolStripGripStyle.Hidden;
			tb.ImageList = ilsEnabled;
			tb.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
				this.Add,
				this.Edit,
				this.Delete
			});
			tb.Location = new global::System.Drawing.Point(3, 14);
			tb.Margin = new global::System.Windows.Forms.Padding(3, 0, 3, 0);
			tb.Name = "tb";
			tb.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 3);
			tb.RenderMode = global::System.Windows.Forms.ToolStripRenderMode.System;
			tb.ShowItemToolTips = false;
			tb.Size = new global::System.Drawing.Size(302, 26);
			tb.TabIndex = 0;
			//
			//ilsEnabled
			//
			ilsEnabled.ImageStream = (global::System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsEnabled.ImageStream"));
			ilsEnabled.TransparentColor = global::System.Drawing.Color.Silver;
			ilsEnabled.Images.SetKeyName(0, "Add");
			ilsEnabled.Images.SetKeyName(1, "Edit");
			ilsEnabled.Images.SetKeyName(2, "Delete");
			//
			//Add
			//
			Add.Image = global::App.Resources.Resources.add_16;
            Add.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
			Add.Name = "Add";
			Add.Size = new global::System.Drawing.Size(54, 20);
			Add.Text = "_Add";
			Add.ToolTipText = "Add a new camera to the sequence";
			Add.Click += new global::System.EventHandler(this.Tb_ButtonClick);
			//
			//Edit
			//
			Edit.Image = global::App.Resources.Resources.edit_16;
            Edit.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
			Edit.Name = "Edit";
			Edit.Size = new global::System.Drawing.Size(52, 20);
			Edit.Text = "_Edit";
			Edit.ToolTipText = "Edit the selected sequence item";
			Edit.Click += new global::System.EventHandler(this.Tb_ButtonClick);
			//
			//Delete
			//
			Delete.Image = global::App.Resources.Resources.delete;
            Delete.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
			Delete.Name = "Delete";
			Delete.Size = new global::System.Drawing.Size(65, 20);
			Delete.Text = "_Delete";
			Delete.ToolTipText = "Delete the selected sequence item";
			Delete.Click += new global::System.EventHandler(this.Tb_ButtonClick);
			//
			//lvw
			//
			lvw.BackColor = global::System.Drawing.SystemColors.Window;
			lvw.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
				this._lvw_ColumnHeader_1,
				this._lvw_ColumnHeader_2
			});
			lvw.Dock = global::System.Windows.Forms.DockStyle.Fill;
			lvw.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lvw.ForeColor = global::System.Drawing.SystemColors.WindowText;
			lvw.FullRowSelect = true;
			lvw.HideSelection = false;
			lvw.Location = new global::System.Drawing.Point(3, 52);
			lvw.Name = "lvw";
			lvw.Size = new global::System.Drawing.Size(308, 130);
			lvw.TabIndex = 1;
			lvw.UseCompatibleStateImageBehavior = false;
			lvw.View = global::System.Windows.Forms.View.Details;
			lvw.Click += new global::System.EventHandler(this.Lvw_Click);
			lvw.DoubleClick += new global::System.EventHandler(this.Lvw_DoubleClick);
			//
			//_lvw_ColumnHeader_1
			//
			_lvw_ColumnHeader_1.Text = "_Device";
			_lvw_ColumnHeader_1.Width = 202;
			//
			//_lvw_ColumnHeader_2
			//
			_lvw_ColumnHeader_2.Text = "_Location";
			_lvw_ColumnHeader_2.Width = 81;
			//
			//tableLayoutPanel1
			//
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 2);
			tableLayoutPanel1.Controls.Add(lvw, 0, 1);
			tableLayoutPanel1.Controls.Add(fra, 0, 0);
			tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel1.Location = new global::System.Drawing.Point(8, 8);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 3;
			tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
			tableLayoutPanel1.Size = new global::System.Drawing.Size(314, 215);
			tableLayoutPanel1.TabIndex = 5;
			//
			//flowLayoutPanel1
			//
			flowLayoutPanel1.AutoSize = true;
			flowLayoutPanel1.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			flowLayoutPanel1.Controls.Add(cmdCancel);
			flowLayoutPanel1.Controls.Add(cmdOK);
			flowLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Top;
			flowLayoutPanel1.FlowDirection = global::System.Windows.Forms.FlowDirection.RightToLeft;
			flowLayoutPanel1.Location = new global::System.Drawing.Point(0, 185);
			flowLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Size = new global::System.Drawing.Size(314, 30);
			flowLayoutPanel1.TabIndex = 6;
			//
			//pictureBox1
			//
			pictureBox1.Location = new global::System.Drawing.Point(156, 0);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new global::System.Drawing.Size(8, 8);
			pictureBox1.TabIndex = 6;
			pictureBox1.TabStop = false;
			//
			//frmInputDeviceSettings
			//
			this.AcceptButton = cmdOK;
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.SystemColors.Control;
			this.CancelButton = cmdCancel;
			this.ClientSize = new global::System.Drawing.Size(330, 231);
			this.Controls.Add(pictureBox1);
			this.Controls.Add(tableLayoutPanel1);
			this.Cursor = global::System.Windows.Forms.Cursors.Default;
			this.Font = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = (global::System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.Location = new global::System.Drawing.Point(4, 30);
			this.Name = "frmInputDeviceSettings";
			this.Padding = new global::System.Windows.Forms.Padding(8);
			this.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_Input Device Settings";
			this.Load += new global::System.EventHandler(this.FrmInputDeviceSettings_Load);
			fra.ResumeLayout(false);
			fra.PerformLayout();
			tb.ResumeLayout(false);
			tb.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			flowLayoutPanel1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
