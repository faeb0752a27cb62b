namespace VIGILClient.Analytics.Rules
{
    partial class RuleEventsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleEventsForm));
            this.dgEvents = new Vigil.Gui.Controls.VigilDataGridView();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tsMain = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.acknowlegeButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.displayButton = new System.Windows.Forms.ToolStripButton();
            this.exportButton = new System.Windows.Forms.ToolStripButton();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tsPager = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.firstButton = new System.Windows.Forms.ToolStripButton();
            this.previousButton = new System.Windows.Forms.ToolStripButton();
            this.currentPageText = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.totalPagesLabel = new System.Windows.Forms.ToolStripLabel();
            this.nextButton = new System.Windows.Forms.ToolStripButton();
            this.lastButton = new System.Windows.Forms.ToolStripButton();
            this.idxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cameraColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ruleTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ruleNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.tsPager.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgEvents
            // 
            this.dgEvents.AllowUserToAddRows = false;
            this.dgEvents.AllowUserToDeleteRows = false;
            this.dgEvents.AllowUserToResizeRows = false;
            this.dgEvents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEvents.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idxColumn,
            this.startTimeColumn,
            this.endTimeColumn,
            this.cameraColumn,
            this.descriptionColumn,
            this.ruleTypeColumn,
            this.ruleNameColumn});
            this.tlpMain.SetColumnSpan(this.dgEvents, 2);
            this.dgEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEvents.Location = new System.Drawing.Point(3, 28);
            this.dgEvents.Name = "dgEvents";
            this.dgEvents.ReadOnly = true;
            this.dgEvents.RowHeadersVisible = false;
            this.dgEvents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgEvents.Size = new System.Drawing.Size(726, 343);
            this.dgEvents.TabIndex = 0;
            this.dgEvents.SelectionChanged += new System.EventHandler(this.DgEvents_SelectionChanged);
            this.dgEvents.DoubleClick += new System.EventHandler(this.DgEvents_DoubleClick);
            this.dgEvents.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DgEvents_KeyUp);
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpMain.Controls.Add(this.dgEvents, 0, 1);
            this.tlpMain.Controls.Add(this.tsMain, 0, 0);
            this.tlpMain.Controls.Add(this.lblStatus, 0, 2);
            this.tlpMain.Controls.Add(this.tsPager, 1, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(732, 399);
            this.tlpMain.TabIndex = 1;
            // 
            // tsMain
            // 
            this.tsMain.ClickThrough = false;
            this.tlpMain.SetColumnSpan(this.tsMain, 2);
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshButton,
            this.acknowlegeButton,
            this.deleteButton,
            this.displayButton,
            this.exportButton});
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMain.ShowItemToolTips = false;
            this.tsMain.Size = new System.Drawing.Size(732, 25);
            this.tsMain.TabIndex = 1;
            this.tsMain.Text = "vigilToolStrip1";
            // 
            // refreshButton
            // 
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(71, 22);
            this.refreshButton.Text = "_Refresh";
            this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // acknowlegeButton
            // 
            this.acknowlegeButton.Image = ((System.Drawing.Image)(resources.GetObject("acknowlegeButton.Image")));
            this.acknowlegeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.acknowlegeButton.Name = "acknowlegeButton";
            this.acknowlegeButton.Size = new System.Drawing.Size(97, 22);
            this.acknowlegeButton.Text = "_Acknowlege";
            this.acknowlegeButton.Click += new System.EventHandler(this.AcknowlegeButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(65, 22);
            this.deleteButton.Text = "_Delete";
            this.deleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // displayButton
            // 
            this.displayButton.Image = ((System.Drawing.Image)(resources.GetObject("displayButton.Image")));
            this.displayButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.displayButton.Name = "displayButton";
            this.displayButton.Size = new System.Drawing.Size(70, 22);
            this.displayButton.Text = "_Display";
            this.displayButton.Click += new System.EventHandler(this.DisplayButton_Click);
            // 
            // exportButton
            // 
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(65, 22);
            this.exportButton.Text = "_Export";
            this.exportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(3, 380);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "label1";
            this.lblStatus.Visible = false;
            // 
            // tsPager
            // 
            this.tsPager.CanOverflow = false;
            this.tsPager.ClickThrough = false;
            this.tsPager.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.firstButton,
            this.previousButton,
            this.currentPageText,
            this.toolStripLabel1,
            this.totalPagesLabel,
            this.nextButton,
            this.lastButton});
            this.tsPager.Location = new System.Drawing.Point(570, 374);
            this.tsPager.Name = "tsPager";
            this.tsPager.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsPager.Size = new System.Drawing.Size(162, 25);
            this.tsPager.TabIndex = 3;
            this.tsPager.Text = "vigilToolStrip1";
            // 
            // firstButton
            // 
            this.firstButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.firstButton.Image = ((System.Drawing.Image)(resources.GetObject("firstButton.Image")));
            this.firstButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.firstButton.Name = "firstButton";
            this.firstButton.Size = new System.Drawing.Size(23, 22);
            this.firstButton.Text = "_First Page";
            this.firstButton.Click += new System.EventHandler(this.FirstButton_Click);
            // 
            // previousButton
            // 
            this.previousButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previousButton.Image = ((System.Drawing.Image)(resources.GetObject("previousButton.Image")));
            this.previousButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(23, 22);
            this.previousButton.Text = "_Previous Page";
            this.previousButton.Click += new System.EventHandler(this.PreviousButton_Click);
            // 
            // currentPageText
            // 
            this.currentPageText.Enabled = false;
            this.currentPageText.Name = "currentPageText";
            this.currentPageText.Size = new System.Drawing.Size(40, 25);
            this.currentPageText.Text = "1";
            this.currentPageText.Leave += new System.EventHandler(this.CurrentPageText_Leave);
            this.currentPageText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CurrentPageText_KeyDown);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(12, 22);
            this.toolStripLabel1.Text = "/";
            // 
            // totalPagesLabel
            // 
            this.totalPagesLabel.Name = "totalPagesLabel";
            this.totalPagesLabel.Size = new System.Drawing.Size(13, 22);
            this.totalPagesLabel.Text = "1";
            // 
            // nextButton
            // 
            this.nextButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextButton.Image = ((System.Drawing.Image)(resources.GetObject("nextButton.Image")));
            this.nextButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(23, 22);
            this.nextButton.Text = "_Next Page";
            this.nextButton.Click += new System.EventHandler(this.NextButton_Click);
            // 
            // lastButton
            // 
            this.lastButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastButton.Image = ((System.Drawing.Image)(resources.GetObject("lastButton.Image")));
            this.lastButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastButton.Name = "lastButton";
            this.lastButton.Size = new System.Drawing.Size(23, 22);
            this.lastButton.Text = "_Last Page";
            this.lastButton.Click += new System.EventHandler(this.LastButton_Click);
            // 
            // idxColumn
            // 
            this.idxColumn.HeaderText = "Idx";
            this.idxColumn.Name = "idxColumn";
            this.idxColumn.ReadOnly = true;
            // 
            // startTimeColumn
            // 
            this.startTimeColumn.HeaderText = "_Start Time";
            this.startTimeColumn.Name = "startTimeColumn";
            this.startTimeColumn.ReadOnly = true;
            // 
            // endTimeColumn
            // 
            this.endTimeColumn.HeaderText = "_End Time";
            this.endTimeColumn.Name = "endTimeColumn";
            this.endTimeColumn.ReadOnly = true;
            // 
            // cameraColumn
            // 
            this.cameraColumn.HeaderText = "_Camera";
            this.cameraColumn.Name = "cameraColumn";
            this.cameraColumn.ReadOnly = true;
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.HeaderText = "_Description";
            this.descriptionColumn.Name = "descriptionColumn";
            this.descriptionColumn.ReadOnly = true;
            // 
            // ruleTypeColumn
            // 
            this.ruleTypeColumn.HeaderText = "_Rule Type";
            this.ruleTypeColumn.Name = "ruleTypeColumn";
            this.ruleTypeColumn.ReadOnly = true;
            // 
            // ruleNameColumn
            // 
            this.ruleNameColumn.HeaderText = "_Rule Name";
            this.ruleNameColumn.Name = "ruleNameColumn";
            this.ruleNameColumn.ReadOnly = true;
            // 
            // RuleEventsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 411);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "RuleEventsForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_Rule Events";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RuleEventsForm_FormClosing);
            this.Shown += new System.EventHandler(this.RuleEventsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.tsPager.ResumeLayout(false);
            this.tsPager.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Vigil.Gui.Controls.VigilDataGridView dgEvents;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Vigil.Gui.Ctrl.VigilToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton refreshButton;
        private System.Windows.Forms.ToolStripButton acknowlegeButton;
        private System.Windows.Forms.Label lblStatus;
        private Vigil.Gui.Ctrl.VigilToolStrip tsPager;
        private System.Windows.Forms.ToolStripButton firstButton;
        private System.Windows.Forms.ToolStripButton previousButton;
        private System.Windows.Forms.ToolStripTextBox currentPageText;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel totalPagesLabel;
        private System.Windows.Forms.ToolStripButton nextButton;
        private System.Windows.Forms.ToolStripButton lastButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripButton displayButton;
        private System.Windows.Forms.ToolStripButton exportButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn idxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn startTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn endTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cameraColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ruleTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ruleNameColumn;
    }
}
