namespace VIGILClient.VPOS.ShiftAnalysis.V1;

    partial class frmSetupShiftAnalysis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupShiftAnalysis));
            this.gbRules = new System.Windows.Forms.GroupBox();
            this.tableLayoutRules = new System.Windows.Forms.TableLayoutPanel();
            this.toolStripRules = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MoveUp = new System.Windows.Forms.ToolStripButton();
            this.MoveDown = new System.Windows.Forms.ToolStripButton();
            this.lvwRules = new Vigil.Gui.Controls.VigilListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colCount = new System.Windows.Forms.ColumnHeader();
            this.colMaxValue = new System.Windows.Forms.ColumnHeader();
            this.colDataSource = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutSettings = new System.Windows.Forms.TableLayoutPanel();
            this.lblSearchDays = new System.Windows.Forms.Label();
            this.udSearchDays = new Vigil.Gui.Ctrl.VigilNumericUpDown();
            this.gbRules.SuspendLayout();
            this.tableLayoutRules.SuspendLayout();
            this.toolStripRules.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.tableLayoutSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udSearchDays)).BeginInit();
            this.SuspendLayout();
            // 
            // gbRules
            // 
            this.gbRules.AutoSize = true;
            this.gbRules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbRules, 2);
            this.gbRules.Controls.Add(this.tableLayoutRules);
            this.gbRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRules.Location = new System.Drawing.Point(3, 3);
            this.gbRules.Name = "gbRules";
            this.gbRules.Size = new System.Drawing.Size(516, 237);
            this.gbRules.TabIndex = 0;
            this.gbRules.TabStop = false;
            this.gbRules.Text = "_Rules";
            // 
            // tableLayoutRules
            // 
            this.tableLayoutRules.AutoSize = true;
            this.tableLayoutRules.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutRules.ColumnCount = 1;
            this.tableLayoutRules.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRules.Controls.Add(this.toolStripRules, 0, 0);
            this.tableLayoutRules.Controls.Add(this.lvwRules, 0, 1);
            this.tableLayoutRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutRules.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutRules.Name = "tableLayoutRules";
            this.tableLayoutRules.RowCount = 2;
            this.tableLayoutRules.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutRules.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutRules.Size = new System.Drawing.Size(510, 217);
            this.tableLayoutRules.TabIndex = 8;
            // 
            // toolStripRules
            // 
            this.toolStripRules.CanOverflow = false;
            this.toolStripRules.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripRules.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Delete,
            this.toolStripSeparator1,
            this.MoveUp,
            this.MoveDown});
            this.toolStripRules.Location = new System.Drawing.Point(0, 0);
            this.toolStripRules.Name = "toolStripRules";
            this.toolStripRules.Size = new System.Drawing.Size(510, 25);
            this.toolStripRules.TabIndex = 0;
            this.toolStripRules.Text = "vigilToolStrip1";
            // 
            // Add
            // 
            this.Add.Image = global::App.Resources.Resources.add_16;
            this.Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(54, 22);
            this.Add.Text = "_Add";
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Edit
            // 
            this.Edit.Image = global::App.Resources.Resources.edit_16;
            this.Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(52, 22);
            this.Edit.Text = "_Edit";
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // Delete
            // 
            this.Delete.Image = global::App.Resources.Resources.delete;
            this.Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Delete.Name = "Delete";
            this.Delete.Size = new System.Drawing.Size(65, 22);
            this.Delete.Text = "_Delete";
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // MoveUp
            // 
            this.MoveUp.Image = global::App.Resources.Resources.up_16;
            this.MoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MoveUp.Name = "MoveUp";
            this.MoveUp.Size = new System.Drawing.Size(80, 22);
            this.MoveUp.Text = "_Move Up";
            this.MoveUp.Click += new System.EventHandler(this.MoveUp_Click);
            // 
            // MoveDown
            // 
            this.MoveDown.Image = global::App.Resources.Resources.down_16;
            this.MoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MoveDown.Name = "MoveDown";
            this.MoveDown.Size = new System.Drawing.Size(96, 22);
            this.MoveDown.Text = "_Move Down";
            this.MoveDown.Click += new System.EventHandler(this.MoveDown_Click);
            // 
            // lvwRules
            // 
            this.lvwRules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName,
            this.colCount,
            this.colMaxValue,
            this.colDataSource});
            this.lvwRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwRules.FullRowSelect = true;
            this.lvwRules.GridLines = true;
            this.lvwRules.HideSelection = false;
            this.lvwRules.Location = new System.Drawing.Point(3, 28);
            this.lvwRules.Name = "lvwRules";
            this.lvwRules.Size = new System.Drawing.Size(504, 186);
            this.lvwRules.TabIndex = 1;
            this.lvwRules.UseCompatibleStateImageBehavior = false;
            this.lvwRules.View = System.Windows.Forms.View.Details;
            this.lvwRules.SelectedIndexChanged += new System.EventHandler(this.LvwRules_SelectedIndexChanged);
            this.lvwRules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LvwRules_KeyDown);
            this.lvwRules.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvwRules_MouseDoubleClick);
            // 
            // colName
            // 
            this.colName.Text = "_Name";
            // 
            // colCount
            // 
            this.colCount.Text = "_Summation Type";
            this.colCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colMaxValue
            // 
            this.colMaxValue.Text = "_Max. Normal Value";
            this.colMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colDataSource
            // 
            this.colDataSource.Text = "_Data Source";
            this.colDataSource.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(363, 299);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "_OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutMain.Controls.Add(this.gbRules, 0, 0);
            this.tableLayoutMain.Controls.Add(this.btnOK, 0, 2);
            this.tableLayoutMain.Controls.Add(this.btnCancel, 1, 2);
            this.tableLayoutMain.Controls.Add(this.gbSettings, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(522, 325);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(444, 299);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "_Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbSettings
            // 
            this.gbSettings.AutoSize = true;
            this.gbSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbSettings, 2);
            this.gbSettings.Controls.Add(this.tableLayoutSettings);
            this.gbSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSettings.Location = new System.Drawing.Point(3, 246);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(516, 47);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "_Settings";
            // 
            // tableLayoutSettings
            // 
            this.tableLayoutSettings.AutoSize = true;
            this.tableLayoutSettings.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSettings.ColumnCount = 2;
            this.tableLayoutSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutSettings.Controls.Add(this.lblSearchDays, 0, 0);
            this.tableLayoutSettings.Controls.Add(this.udSearchDays, 1, 0);
            this.tableLayoutSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSettings.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutSettings.Name = "tableLayoutSettings";
            this.tableLayoutSettings.RowCount = 1;
            this.tableLayoutSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutSettings.Size = new System.Drawing.Size(510, 27);
            this.tableLayoutSettings.TabIndex = 0;
            // 
            // lblSearchDays
            // 
            this.lblSearchDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSearchDays.AutoSize = true;
            this.lblSearchDays.Location = new System.Drawing.Point(3, 7);
            this.lblSearchDays.Name = "lblSearchDays";
            this.lblSearchDays.Size = new System.Drawing.Size(115, 13);
            this.lblSearchDays.TabIndex = 0;
            this.lblSearchDays.Text = "_Default Search Days:";
            // 
            // udSearchDays
            // 
            this.udSearchDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.udSearchDays.Location = new System.Drawing.Point(124, 3);
            this.udSearchDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udSearchDays.Name = "udSearchDays";
            this.udSearchDays.Size = new System.Drawing.Size(63, 21);
            this.udSearchDays.TabIndex = 1;
            this.udSearchDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // frmSetupShiftAnalysis
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(534, 337);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(550, 375);
            this.Name = "frmSetupShiftAnalysis";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Shift Analysis Report Setup";
            this.Shown += new System.EventHandler(this.FrmSetupShiftAnalysis_Shown);
            this.gbRules.ResumeLayout(false);
            this.gbRules.PerformLayout();
            this.tableLayoutRules.ResumeLayout(false);
            this.tableLayoutRules.PerformLayout();
            this.toolStripRules.ResumeLayout(false);
            this.toolStripRules.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tableLayoutSettings.ResumeLayout(false);
            this.tableLayoutSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udSearchDays)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbRules;
        private System.Windows.Forms.TableLayoutPanel tableLayoutRules;
        private Vigil.Gui.Ctrl.VigilToolStrip toolStripRules;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton MoveUp;
        private System.Windows.Forms.ToolStripButton MoveDown;
        private Vigil.Gui.Controls.VigilListView lvwRules;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colDataSource;
        private System.Windows.Forms.ColumnHeader colCount;
        private System.Windows.Forms.ColumnHeader colMaxValue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSettings;
        private System.Windows.Forms.Label lblSearchDays;
        private System.Windows.Forms.NumericUpDown udSearchDays;
    }
