using System.ComponentModel;

namespace VIGILClient.ClientSettings.UI
{
    partial class frmEditVCMs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditVCMs));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.fra = new System.Windows.Forms.GroupBox();
            this.tbVCM = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.ilsAddEditDelete = new System.Windows.Forms.ImageList(this.components);
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.Sperator = new System.Windows.Forms.ToolStripSeparator();
            this.Up = new System.Windows.Forms.ToolStripButton();
            this.Down = new System.Windows.Forms.ToolStripButton();
            this.lvwVCM = new Vigil.Gui.Controls.VigilListView();
            this.colName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colIP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPort = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colLoginType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colUsername = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tableLayoutPanelForm = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.fra.SuspendLayout();
            this.tbVCM.SuspendLayout();
            this.tableLayoutPanelForm.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdOK.AutoSize = true;
            this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
            this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdOK.Location = new System.Drawing.Point(261, 3);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdOK.Size = new System.Drawing.Size(84, 24);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "_&OK";
            this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdOK.UseVisualStyleBackColor = false;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdCancel.AutoSize = true;
            this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCancel.Location = new System.Drawing.Point(351, 3);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCancel.Size = new System.Drawing.Size(84, 24);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "_&Cancel";
            this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cmdCancel.UseVisualStyleBackColor = false;
            // 
            // fra
            // 
            this.fra.AutoSize = true;
            this.fra.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fra.Controls.Add(this.tbVCM);
            this.fra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fra.Location = new System.Drawing.Point(3, 3);
            this.fra.Name = "fra";
            this.fra.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.fra.Size = new System.Drawing.Size(435, 58);
            this.fra.TabIndex = 5;
            this.fra.TabStop = false;
            // 
            // tbVCM
            // 
            this.tbVCM.AllowMerge = false;
            this.tbVCM.CanOverflow = false;
            this.tbVCM.ImageList = this.ilsAddEditDelete;
            this.tbVCM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Delete,
            this.Sperator,
            this.Up,
            this.Down});
            this.tbVCM.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tbVCM.Location = new System.Drawing.Point(3, 14);
            this.tbVCM.Name = "tbVCM";
            this.tbVCM.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.tbVCM.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tbVCM.ShowItemToolTips = false;
            this.tbVCM.Size = new System.Drawing.Size(429, 41);
            this.tbVCM.TabIndex = 0;
            // 
            // ilsAddEditDelete
            // 
            this.ilsAddEditDelete.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsAddEditDelete.ImageStream")));
            this.ilsAddEditDelete.TransparentColor = System.Drawing.Color.Silver;
            this.ilsAddEditDelete.Images.SetKeyName(0, "Add");
            this.ilsAddEditDelete.Images.SetKeyName(1, "Edit");
            this.ilsAddEditDelete.Images.SetKeyName(2, "Delete");
            this.ilsAddEditDelete.Images.SetKeyName(3, "Up");
            this.ilsAddEditDelete.Images.SetKeyName(4, "Down");
            this.ilsAddEditDelete.Images.SetKeyName(5, "ApplyToAll");
            // 
            // Add
            // 
            this.Add.Image = App.Resources.Resources.add_16;
            this.Add.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(38, 35);
            this.Add.Text = "_Add";
            this.Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Add.ToolTipText = "Add a new camera to the sequence";
            this.Add.Click += new System.EventHandler(this.TbVCM_ButtonClick);
            // 
            // Edit
            // 
            this.Edit.Image = App.Resources.Resources.edit_16;
            this.Edit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(36, 35);
            this.Edit.Text = "_Edit";
            this.Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Edit.ToolTipText = "Edit the selected sequence item";
            this.Edit.Click += new System.EventHandler(this.TbVCM_ButtonClick);
            // 
            // Delete
            // 
            this.Delete.Image = App.Resources.Resources.delete;
            this.Delete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(49, 35);
            this.Delete.Text = "_Delete";
            this.Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Delete.ToolTipText = "Delete the selected sequence item";
            this.Delete.Click += new System.EventHandler(this.TbVCM_ButtonClick);
            // 
            // Sperator
            // 
            this.Sperator.AutoSize = false;
            this.Sperator.Name = "Sperator";
            this.Sperator.Size = new System.Drawing.Size(6, 35);
            // 
            // Up
            // 
            this.Up.Image = App.Resources.Resources.up_16;
            this.Up.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Up.Name = "Up";
            this.Up.Size = new System.Drawing.Size(31, 35);
            this.Up.Text = "_Up";
            this.Up.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Up.Click += new System.EventHandler(this.TbVCM_ButtonClick);
            // 
            // Down
            // 
            this.Down.Image = App.Resources.Resources.down_16;
            this.Down.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Down.Name = "Down";
            this.Down.Size = new System.Drawing.Size(47, 35);
            this.Down.Text = "_Down";
            this.Down.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Down.Click += new System.EventHandler(this.TbVCM_ButtonClick);
            // 
            // lvwVCM
            // 
            this.lvwVCM.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwVCM.BackColor = System.Drawing.SystemColors.Window;
            this.lvwVCM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colIP,
            this.colPort,
            this.colLoginType,
            this.colUsername});
            this.lvwVCM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvwVCM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwVCM.FullRowSelect = true;
            this.lvwVCM.HideSelection = false;
            this.lvwVCM.Location = new System.Drawing.Point(3, 67);
            this.lvwVCM.MultiSelect = false;
            this.lvwVCM.Name = "lvwVCM";
            this.lvwVCM.Size = new System.Drawing.Size(435, 191);
            this.lvwVCM.TabIndex = 1;
            this.lvwVCM.UseCompatibleStateImageBehavior = false;
            this.lvwVCM.View = System.Windows.Forms.View.Details;
            this.lvwVCM.DoubleClick += new System.EventHandler(this.LvwVCM_DoubleClick);
            this.lvwVCM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LvwVCM_MouseUp);
            // 
            // colName
            // 
            this.colName.Text = "_Name";
            this.colName.Width = 81;
            // 
            // colIP
            // 
            this.colIP.Text = "_IP";
            this.colIP.Width = 81;
            // 
            // colPort
            // 
            this.colPort.Text = "_Port";
            this.colPort.Width = 67;
            // 
            // colLoginType
            // 
            this.colLoginType.Text = "_Login Type";
            this.colLoginType.Width = 82;
            // 
            // colUsername
            // 
            this.colUsername.Text = "_Username";
            this.colUsername.Width = 94;
            // 
            // tableLayoutPanelForm
            // 
            this.tableLayoutPanelForm.ColumnCount = 1;
            this.tableLayoutPanelForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelForm.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanelForm.Controls.Add(this.fra, 0, 0);
            this.tableLayoutPanelForm.Controls.Add(this.lvwVCM, 0, 1);
            this.tableLayoutPanelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelForm.Location = new System.Drawing.Point(8, 8);
            this.tableLayoutPanelForm.Name = "tableLayoutPanelForm";
            this.tableLayoutPanelForm.RowCount = 3;
            this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelForm.Size = new System.Drawing.Size(441, 297);
            this.tableLayoutPanelForm.TabIndex = 6;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.cmdCancel);
            this.flowLayoutPanel1.Controls.Add(this.cmdOK);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 264);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(435, 30);
            this.flowLayoutPanel1.TabIndex = 7;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // frmEditVCMs
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(457, 313);
            this.Controls.Add(this.tableLayoutPanelForm);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(184, 250);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditVCMs";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VCM Settings";
            this.fra.ResumeLayout(false);
            this.fra.PerformLayout();
            this.tbVCM.ResumeLayout(false);
            this.tbVCM.PerformLayout();
            this.tableLayoutPanelForm.ResumeLayout(false);
            this.tableLayoutPanelForm.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        public System.Windows.Forms.Button cmdOK;
        public System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Delete;
        private System.Windows.Forms.ToolStripSeparator Sperator;
        private System.Windows.Forms.ToolStripButton Up;
        private System.Windows.Forms.ToolStripButton Down;
        public Vigil.Gui.Ctrl.VigilToolStrip tbVCM;
        public System.Windows.Forms.ImageList ilsAddEditDelete;
        public System.Windows.Forms.GroupBox fra;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colIP;
        private System.Windows.Forms.ColumnHeader colPort;
        private System.Windows.Forms.ColumnHeader colUsername;
        private System.Windows.Forms.ColumnHeader colLoginType;
        public Vigil.Gui.Controls.VigilListView lvwVCM;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelForm;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
