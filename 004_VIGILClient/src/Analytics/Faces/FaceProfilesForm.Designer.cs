namespace VIGILClient.Analytics.Faces
{
    partial class FaceProfilesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaceProfilesForm));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbGroups = new System.Windows.Forms.GroupBox();
            this.tlpExceptions = new System.Windows.Forms.TableLayoutPanel();
            this.lvwGroups = new Vigil.Gui.Controls.VigilListView();
            this.groupColumn = new System.Windows.Forms.ColumnHeader();
            this.tsGroups = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addGroupButton = new System.Windows.Forms.ToolStripButton();
            this.editGroupButton = new System.Windows.Forms.ToolStripButton();
            this.deleteGroupButton = new System.Windows.Forms.ToolStripButton();
            this.gbCamera = new System.Windows.Forms.GroupBox();
            this.cboCamera = new Vigil.Gui.Ctrl.VigilComboBox();
            this.gbProfile = new System.Windows.Forms.GroupBox();
            this.tlpProfiles = new System.Windows.Forms.TableLayoutPanel();
            this.tsProfiles = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.addProfileButton = new System.Windows.Forms.ToolStripButton();
            this.editProfileButton = new System.Windows.Forms.ToolStripButton();
            this.deleteProfileButton = new System.Windows.Forms.ToolStripButton();
            this.flpProfiles = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.gbGroups.SuspendLayout();
            this.tlpExceptions.SuspendLayout();
            this.tsGroups.SuspendLayout();
            this.gbCamera.SuspendLayout();
            this.gbProfile.SuspendLayout();
            this.tlpProfiles.SuspendLayout();
            this.tsProfiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.AutoSize = true;
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.gbGroups, 0, 1);
            this.tlpMain.Controls.Add(this.gbCamera, 0, 0);
            this.tlpMain.Controls.Add(this.gbProfile, 1, 0);
            this.tlpMain.Controls.Add(this.btnClose, 1, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(777, 429);
            this.tlpMain.TabIndex = 1;
            // 
            // gbGroups
            // 
            this.gbGroups.AutoSize = true;
            this.gbGroups.Controls.Add(this.tlpExceptions);
            this.gbGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbGroups.Location = new System.Drawing.Point(3, 50);
            this.gbGroups.Name = "gbGroups";
            this.gbGroups.Size = new System.Drawing.Size(211, 345);
            this.gbGroups.TabIndex = 1;
            this.gbGroups.TabStop = false;
            this.gbGroups.Text = "_Groups";
            // 
            // tlpExceptions
            // 
            this.tlpExceptions.AutoSize = true;
            this.tlpExceptions.ColumnCount = 1;
            this.tlpExceptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExceptions.Controls.Add(this.lvwGroups, 0, 1);
            this.tlpExceptions.Controls.Add(this.tsGroups, 0, 0);
            this.tlpExceptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpExceptions.Location = new System.Drawing.Point(3, 17);
            this.tlpExceptions.Name = "tlpExceptions";
            this.tlpExceptions.RowCount = 2;
            this.tlpExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpExceptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpExceptions.Size = new System.Drawing.Size(205, 325);
            this.tlpExceptions.TabIndex = 0;
            // 
            // lvwGroups
            // 
            this.lvwGroups.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwGroups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.groupColumn});
            this.lvwGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwGroups.FullRowSelect = true;
            this.lvwGroups.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwGroups.Location = new System.Drawing.Point(3, 28);
            this.lvwGroups.Name = "lvwGroups";
            this.lvwGroups.OwnerDraw = true;
            this.lvwGroups.Size = new System.Drawing.Size(199, 294);
            this.lvwGroups.TabIndex = 2;
            this.lvwGroups.UseCompatibleStateImageBehavior = false;
            this.lvwGroups.View = System.Windows.Forms.View.Details;
            this.lvwGroups.SelectedIndexChanged += new System.EventHandler(this.LvwGroups_SelectedIndexChanged);
            this.lvwGroups.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvwGroups_MouseDoubleClick);
            // 
            // groupColumn
            // 
            this.groupColumn.Text = "_Group Name";
            // 
            // tsGroups
            // 
            this.tsGroups.CanOverflow = false;
            this.tsGroups.ClickThrough = false;
            this.tsGroups.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsGroups.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addGroupButton,
            this.editGroupButton,
            this.deleteGroupButton});
            this.tsGroups.Location = new System.Drawing.Point(0, 0);
            this.tsGroups.Name = "tsGroups";
            this.tsGroups.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsGroups.ShowItemToolTips = false;
            this.tsGroups.Size = new System.Drawing.Size(205, 25);
            this.tsGroups.TabIndex = 0;
            this.tsGroups.Text = "vigilToolStrip1";
            // 
            // addGroupButton
            // 
            this.addGroupButton.Image = ((System.Drawing.Image)(resources.GetObject("addGroupButton.Image")));
            this.addGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addGroupButton.Name = "addGroupButton";
            this.addGroupButton.Size = new System.Drawing.Size(54, 22);
            this.addGroupButton.Text = "_Add";
            this.addGroupButton.Click += new System.EventHandler(this.AddGroupButton_Click);
            // 
            // editGroupButton
            // 
            this.editGroupButton.Enabled = false;
            this.editGroupButton.Image = ((System.Drawing.Image)(resources.GetObject("editGroupButton.Image")));
            this.editGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editGroupButton.Name = "editGroupButton";
            this.editGroupButton.Size = new System.Drawing.Size(52, 22);
            this.editGroupButton.Text = "_Edit";
            this.editGroupButton.Click += new System.EventHandler(this.EditGroupButton_Click);
            // 
            // deleteGroupButton
            // 
            this.deleteGroupButton.Enabled = false;
            this.deleteGroupButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteGroupButton.Image")));
            this.deleteGroupButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteGroupButton.Name = "deleteGroupButton";
            this.deleteGroupButton.Size = new System.Drawing.Size(65, 22);
            this.deleteGroupButton.Text = "_Delete";
            this.deleteGroupButton.Click += new System.EventHandler(this.DeleteGroupButton_Click);
            // 
            // gbCamera
            // 
            this.gbCamera.AutoSize = true;
            this.gbCamera.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCamera.Controls.Add(this.cboCamera);
            this.gbCamera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCamera.Location = new System.Drawing.Point(3, 3);
            this.gbCamera.Name = "gbCamera";
            this.gbCamera.Size = new System.Drawing.Size(211, 41);
            this.gbCamera.TabIndex = 2;
            this.gbCamera.TabStop = false;
            this.gbCamera.Text = "_Camera";
            // 
            // cboCamera
            // 
            this.cboCamera.BackColor = System.Drawing.SystemColors.Window;
            this.cboCamera.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCamera.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboCamera.FormattingEnabled = true;
            this.cboCamera.Location = new System.Drawing.Point(3, 17);
            this.cboCamera.Name = "cboCamera";
            this.cboCamera.Size = new System.Drawing.Size(205, 21);
            this.cboCamera.TabIndex = 11;
            this.cboCamera.SelectedIndexChanged += new System.EventHandler(this.CboCamera_SelectedIndexChanged);
            // 
            // gbProfile
            // 
            this.gbProfile.AutoSize = true;
            this.gbProfile.Controls.Add(this.tlpProfiles);
            this.gbProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbProfile.Location = new System.Drawing.Point(220, 3);
            this.gbProfile.Name = "gbProfile";
            this.tlpMain.SetRowSpan(this.gbProfile, 2);
            this.gbProfile.Size = new System.Drawing.Size(554, 392);
            this.gbProfile.TabIndex = 3;
            this.gbProfile.TabStop = false;
            this.gbProfile.Text = "_Profiles";
            // 
            // tlpProfiles
            // 
            this.tlpProfiles.AutoSize = true;
            this.tlpProfiles.ColumnCount = 1;
            this.tlpProfiles.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProfiles.Controls.Add(this.tsProfiles, 0, 0);
            this.tlpProfiles.Controls.Add(this.flpProfiles, 0, 1);
            this.tlpProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpProfiles.Location = new System.Drawing.Point(3, 17);
            this.tlpProfiles.Name = "tlpProfiles";
            this.tlpProfiles.RowCount = 2;
            this.tlpProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpProfiles.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProfiles.Size = new System.Drawing.Size(548, 372);
            this.tlpProfiles.TabIndex = 0;
            // 
            // tsProfiles
            // 
            this.tsProfiles.CanOverflow = false;
            this.tsProfiles.ClickThrough = false;
            this.tsProfiles.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsProfiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addProfileButton,
            this.editProfileButton,
            this.deleteProfileButton});
            this.tsProfiles.Location = new System.Drawing.Point(0, 0);
            this.tsProfiles.Name = "tsProfiles";
            this.tsProfiles.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsProfiles.ShowItemToolTips = false;
            this.tsProfiles.Size = new System.Drawing.Size(548, 25);
            this.tsProfiles.TabIndex = 0;
            this.tsProfiles.Text = "vigilToolStrip1";
            // 
            // addProfileButton
            // 
            this.addProfileButton.Image = ((System.Drawing.Image)(resources.GetObject("addProfileButton.Image")));
            this.addProfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addProfileButton.Name = "addProfileButton";
            this.addProfileButton.Size = new System.Drawing.Size(54, 22);
            this.addProfileButton.Text = "_Add";
            this.addProfileButton.Click += new System.EventHandler(this.AddProfileButton_Click);
            // 
            // editProfileButton
            // 
            this.editProfileButton.Enabled = false;
            this.editProfileButton.Image = ((System.Drawing.Image)(resources.GetObject("editProfileButton.Image")));
            this.editProfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editProfileButton.Name = "editProfileButton";
            this.editProfileButton.Size = new System.Drawing.Size(52, 22);
            this.editProfileButton.Text = "_Edit";
            this.editProfileButton.Click += new System.EventHandler(this.EditProfileButton_Click);
            // 
            // deleteProfileButton
            // 
            this.deleteProfileButton.Enabled = false;
            this.deleteProfileButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteProfileButton.Image")));
            this.deleteProfileButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteProfileButton.Name = "deleteProfileButton";
            this.deleteProfileButton.Size = new System.Drawing.Size(65, 22);
            this.deleteProfileButton.Text = "_Delete";
            this.deleteProfileButton.Click += new System.EventHandler(this.DeleteProfileButton_Click);
            // 
            // flpProfiles
            // 
            this.flpProfiles.AutoScroll = true;
            this.flpProfiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpProfiles.Location = new System.Drawing.Point(3, 28);
            this.flpProfiles.Name = "flpProfiles";
            this.flpProfiles.Size = new System.Drawing.Size(542, 341);
            this.flpProfiles.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(699, 401);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // FaceProfilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(789, 441);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(500, 480);
            this.Name = "FaceProfilesForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_Face Profiles";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbGroups.ResumeLayout(false);
            this.gbGroups.PerformLayout();
            this.tlpExceptions.ResumeLayout(false);
            this.tlpExceptions.PerformLayout();
            this.tsGroups.ResumeLayout(false);
            this.tsGroups.PerformLayout();
            this.gbCamera.ResumeLayout(false);
            this.gbProfile.ResumeLayout(false);
            this.gbProfile.PerformLayout();
            this.tlpProfiles.ResumeLayout(false);
            this.tlpProfiles.PerformLayout();
            this.tsProfiles.ResumeLayout(false);
            this.tsProfiles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbGroups;
        private System.Windows.Forms.TableLayoutPanel tlpExceptions;
        private Vigil.Gui.Ctrl.VigilToolStrip tsGroups;
        private System.Windows.Forms.ToolStripButton addGroupButton;
        private System.Windows.Forms.ToolStripButton editGroupButton;
        private System.Windows.Forms.ToolStripButton deleteGroupButton;
        private System.Windows.Forms.GroupBox gbCamera;
        private System.Windows.Forms.GroupBox gbProfile;
        private System.Windows.Forms.TableLayoutPanel tlpProfiles;
        private Vigil.Gui.Ctrl.VigilToolStrip tsProfiles;
        private System.Windows.Forms.ToolStripButton addProfileButton;
        private System.Windows.Forms.ToolStripButton editProfileButton;
        private System.Windows.Forms.ToolStripButton deleteProfileButton;
        private Vigil.Gui.Controls.VigilListView lvwGroups;
        private System.Windows.Forms.ColumnHeader groupColumn;
        private System.Windows.Forms.FlowLayoutPanel flpProfiles;
        private Vigil.Gui.Ctrl.VigilComboBox cboCamera;
        private System.Windows.Forms.Button btnClose;
    }
}
