namespace VIGILClient.Garbenia.UI
{
    partial class frmGarbeniaSearchEvents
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGarbeniaSearchEvents));
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.tableLayoutSearch = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.resetButton = new System.Windows.Forms.Button();
            this.searchButton = new System.Windows.Forms.Button();
            this.chkDoor = new System.Windows.Forms.CheckBox();
            this.chkPerson = new System.Windows.Forms.CheckBox();
            this.chkReason = new System.Windows.Forms.CheckBox();
            this.lblEventLevel = new System.Windows.Forms.Label();
            this.cboEventLevel = new Vigil.Gui.Ctrl.VigilComboBox();
            this.gbTime = new System.Windows.Forms.GroupBox();
            this.tableLayoutTimeframe = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpFromTime = new System.Windows.Forms.DateTimePicker();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpToDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.doorList = new VIGILClient.Garbenia.UI.GarbeniaItemList();
            this.personList = new VIGILClient.Garbenia.UI.GarbeniaItemList();
            this.reasonList = new VIGILClient.Garbenia.UI.GarbeniaItemList();
            this.lblTimeframe = new System.Windows.Forms.Label();
            this.gbResults = new System.Windows.Forms.GroupBox();
            this.tableLayoutResults = new System.Windows.Forms.TableLayoutPanel();
            this.eventsView = new VIGILClient.Garbenia.UI.GarbeniaEventsView();
            this.tsNavigator = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.tsbNext = new System.Windows.Forms.ToolStripButton();
            this.tsbPrevious = new System.Windows.Forms.ToolStripButton();
            this.pageLabel = new System.Windows.Forms.ToolStripLabel();
            this.tableLayoutMain.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.tableLayoutSearch.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbTime.SuspendLayout();
            this.tableLayoutTimeframe.SuspendLayout();
            this.gbResults.SuspendLayout();
            this.tableLayoutResults.SuspendLayout();
            this.tsNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutMain.Controls.Add(this.gbSearch, 0, 0);
            this.tableLayoutMain.Controls.Add(this.gbResults, 1, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 1;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(711, 581);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // gbSearch
            // 
            this.gbSearch.AutoSize = true;
            this.gbSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbSearch.Controls.Add(this.tableLayoutSearch);
            this.gbSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSearch.Location = new System.Drawing.Point(3, 3);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(367, 579);
            this.gbSearch.TabIndex = 0;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "_Search Criteria";
            // 
            // tableLayoutSearch
            // 
            this.tableLayoutSearch.AutoSize = true;
            this.tableLayoutSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSearch.ColumnCount = 2;
            this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutSearch.Controls.Add(this.flowLayoutPanel1, 0, 5);
            this.tableLayoutSearch.Controls.Add(this.chkDoor, 0, 2);
            this.tableLayoutSearch.Controls.Add(this.chkPerson, 0, 3);
            this.tableLayoutSearch.Controls.Add(this.chkReason, 0, 4);
            this.tableLayoutSearch.Controls.Add(this.lblEventLevel, 0, 0);
            this.tableLayoutSearch.Controls.Add(this.cboEventLevel, 1, 0);
            this.tableLayoutSearch.Controls.Add(this.gbTime, 1, 1);
            this.tableLayoutSearch.Controls.Add(this.doorList, 1, 2);
            this.tableLayoutSearch.Controls.Add(this.personList, 1, 3);
            this.tableLayoutSearch.Controls.Add(this.reasonList, 1, 4);
            this.tableLayoutSearch.Controls.Add(this.lblTimeframe, 0, 1);
            this.tableLayoutSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutSearch.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutSearch.Name = "tableLayoutSearch";
            this.tableLayoutSearch.RowCount = 6;
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutSearch.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutSearch.Size = new System.Drawing.Size(361, 559);
            this.tableLayoutSearch.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutSearch.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.resetButton);
            this.flowLayoutPanel1.Controls.Add(this.searchButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 530);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(361, 29);
            this.flowLayoutPanel1.TabIndex = 10;
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(283, 3);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 1;
            this.resetButton.Text = "_Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(202, 3);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(75, 23);
            this.searchButton.TabIndex = 0;
            this.searchButton.Text = "_Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // chkDoor
            // 
            this.chkDoor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDoor.AutoSize = true;
            this.chkDoor.Location = new System.Drawing.Point(3, 171);
            this.chkDoor.Name = "chkDoor";
            this.chkDoor.Size = new System.Drawing.Size(59, 17);
            this.chkDoor.TabIndex = 4;
            this.chkDoor.Text = "_Door:";
            this.chkDoor.UseVisualStyleBackColor = true;
            this.chkDoor.CheckedChanged += new System.EventHandler(this.ChkDoor_CheckedChanged);
            // 
            // chkPerson
            // 
            this.chkPerson.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPerson.AutoSize = true;
            this.chkPerson.Location = new System.Drawing.Point(3, 311);
            this.chkPerson.Name = "chkPerson";
            this.chkPerson.Size = new System.Drawing.Size(69, 17);
            this.chkPerson.TabIndex = 6;
            this.chkPerson.Text = "_Person:";
            this.chkPerson.UseVisualStyleBackColor = true;
            this.chkPerson.CheckedChanged += new System.EventHandler(this.ChkPerson_CheckedChanged);
            // 
            // chkReason
            // 
            this.chkReason.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkReason.AutoSize = true;
            this.chkReason.Location = new System.Drawing.Point(3, 451);
            this.chkReason.Name = "chkReason";
            this.chkReason.Size = new System.Drawing.Size(64, 17);
            this.chkReason.TabIndex = 8;
            this.chkReason.Text = "_Event:";
            this.chkReason.UseVisualStyleBackColor = true;
            this.chkReason.CheckedChanged += new System.EventHandler(this.ChkReason_CheckedChanged);
            // 
            // lblEventLevel
            // 
            this.lblEventLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEventLevel.AutoSize = true;
            this.lblEventLevel.Location = new System.Drawing.Point(3, 7);
            this.lblEventLevel.Name = "lblEventLevel";
            this.lblEventLevel.Size = new System.Drawing.Size(86, 13);
            this.lblEventLevel.TabIndex = 0;
            this.lblEventLevel.Text = "_Event Filtering:";
            // 
            // cboEventLevel
            // 
            this.cboEventLevel.BackColor = System.Drawing.SystemColors.Window;
            this.cboEventLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboEventLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEventLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboEventLevel.FormattingEnabled = true;
            this.cboEventLevel.Location = new System.Drawing.Point(95, 3);
            this.cboEventLevel.Name = "cboEventLevel";
            this.cboEventLevel.Size = new System.Drawing.Size(263, 21);
            this.cboEventLevel.TabIndex = 1;
            // 
            // gbTime
            // 
            this.gbTime.AutoSize = true;
            this.gbTime.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbTime.Controls.Add(this.tableLayoutTimeframe);
            this.gbTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTime.Location = new System.Drawing.Point(95, 27);
            this.gbTime.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.gbTime.Name = "gbTime";
            this.gbTime.Padding = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.gbTime.Size = new System.Drawing.Size(263, 80);
            this.gbTime.TabIndex = 3;
            this.gbTime.TabStop = false;
            // 
            // tableLayoutTimeframe
            // 
            this.tableLayoutTimeframe.AutoSize = true;
            this.tableLayoutTimeframe.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutTimeframe.ColumnCount = 3;
            this.tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutTimeframe.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutTimeframe.Controls.Add(this.lblFrom, 0, 0);
            this.tableLayoutTimeframe.Controls.Add(this.lblTo, 0, 1);
            this.tableLayoutTimeframe.Controls.Add(this.dtpFromTime, 2, 0);
            this.tableLayoutTimeframe.Controls.Add(this.dtpToTime, 2, 1);
            this.tableLayoutTimeframe.Controls.Add(this.dtpFromDate, 1, 0);
            this.tableLayoutTimeframe.Controls.Add(this.dtpToDate, 1, 1);
            this.tableLayoutTimeframe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutTimeframe.Location = new System.Drawing.Point(3, 14);
            this.tableLayoutTimeframe.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutTimeframe.Name = "tableLayoutTimeframe";
            this.tableLayoutTimeframe.RowCount = 2;
            this.tableLayoutTimeframe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTimeframe.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutTimeframe.Size = new System.Drawing.Size(257, 60);
            this.tableLayoutTimeframe.TabIndex = 0;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(3, 8);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(41, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "_From:";
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(3, 38);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(29, 13);
            this.lblTo.TabIndex = 3;
            this.lblTo.Text = "_To:";
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFromTime.Location = new System.Drawing.Point(155, 3);
            this.dtpFromTime.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(99, 24);
            this.dtpFromTime.TabIndex = 2;
            // 
            // dtpToTime
            // 
            this.dtpToTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpToTime.Location = new System.Drawing.Point(155, 33);
            this.dtpToTime.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(99, 24);
            this.dtpToTime.TabIndex = 5;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(50, 3);
            this.dtpFromDate.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(99, 24);
            this.dtpFromDate.TabIndex = 1;
            // 
            // dtpToDate
            // 
            this.dtpToDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(50, 33);
            this.dtpToDate.MinimumSize = new System.Drawing.Size(0, 24);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(99, 24);
            this.dtpToDate.TabIndex = 4;
            // 
            // doorList
            // 
            this.doorList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doorList.Enabled = false;
            this.doorList.Location = new System.Drawing.Point(95, 113);
            this.doorList.Name = "doorList";
            this.doorList.Size = new System.Drawing.Size(263, 134);
            this.doorList.TabIndex = 5;
            // 
            // personList
            // 
            this.personList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.personList.Enabled = false;
            this.personList.Location = new System.Drawing.Point(95, 253);
            this.personList.Name = "personList";
            this.personList.Size = new System.Drawing.Size(263, 134);
            this.personList.TabIndex = 7;
            // 
            // reasonList
            // 
            this.reasonList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reasonList.Enabled = false;
            this.reasonList.Location = new System.Drawing.Point(95, 393);
            this.reasonList.Name = "reasonList";
            this.reasonList.Size = new System.Drawing.Size(263, 134);
            this.reasonList.TabIndex = 9;
            // 
            // lblTimeframe
            // 
            this.lblTimeframe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeframe.AutoSize = true;
            this.lblTimeframe.Location = new System.Drawing.Point(3, 62);
            this.lblTimeframe.Name = "lblTimeframe";
            this.lblTimeframe.Size = new System.Drawing.Size(86, 13);
            this.lblTimeframe.TabIndex = 0;
            this.lblTimeframe.Text = "_Event Filtering:";
            // 
            // gbResults
            // 
            this.gbResults.Controls.Add(this.tableLayoutResults);
            this.gbResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbResults.Location = new System.Drawing.Point(376, 3);
            this.gbResults.Name = "gbResults";
            this.gbResults.Size = new System.Drawing.Size(332, 579);
            this.gbResults.TabIndex = 1;
            this.gbResults.TabStop = false;
            this.gbResults.Text = "_Results";
            // 
            // tableLayoutResults
            // 
            this.tableLayoutResults.ColumnCount = 1;
            this.tableLayoutResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutResults.Controls.Add(this.eventsView, 0, 0);
            this.tableLayoutResults.Controls.Add(this.tsNavigator, 0, 1);
            this.tableLayoutResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutResults.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutResults.Name = "tableLayoutResults";
            this.tableLayoutResults.RowCount = 2;
            this.tableLayoutResults.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutResults.Size = new System.Drawing.Size(326, 559);
            this.tableLayoutResults.TabIndex = 0;
            // 
            // eventsView
            // 
            this.eventsView.BackColor = System.Drawing.Color.White;
            this.eventsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventsView.EmptyMessage = "";
            this.eventsView.ItemsReversed = false;
            this.eventsView.Location = new System.Drawing.Point(3, 3);
            this.eventsView.Name = "eventsView";
            this.eventsView.Size = new System.Drawing.Size(320, 528);
            this.eventsView.TabIndex = 0;
            // 
            // tsNavigator
            // 
            this.tsNavigator.ClickThrough = false;
            this.tsNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNext,
            this.tsbPrevious,
            this.pageLabel});
            this.tsNavigator.Location = new System.Drawing.Point(0, 534);
            this.tsNavigator.Name = "tsNavigator";
            this.tsNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsNavigator.Size = new System.Drawing.Size(326, 25);
            this.tsNavigator.TabIndex = 1;
            this.tsNavigator.Text = "vigilToolStrip1";
            // 
            // tsbNext
            // 
            this.tsbNext.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNext.Enabled = false;
            this.tsbNext.Image = global::App.Resources.Resources.next_16;
            this.tsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNext.Name = "tsbNext";
            this.tsbNext.Size = new System.Drawing.Size(23, 22);
            this.tsbNext.Text = "_Next Page";
            this.tsbNext.Click += new System.EventHandler(this.TsbNext_Click);
            // 
            // tsbPrevious
            // 
            this.tsbPrevious.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrevious.Enabled = false;
            this.tsbPrevious.Image = global::App.Resources.Resources.prev_16;
            this.tsbPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrevious.Name = "tsbPrevious";
            this.tsbPrevious.Size = new System.Drawing.Size(23, 22);
            this.tsbPrevious.Text = "_Previous Page";
            this.tsbPrevious.Click += new System.EventHandler(this.TsbPrevious_Click);
            // 
            // pageLabel
            // 
            this.pageLabel.Name = "pageLabel";
            this.pageLabel.Size = new System.Drawing.Size(93, 22);
            this.pageLabel.Text = "_Current Page: 1";
            this.pageLabel.Visible = false;
            // 
            // frmGarbeniaSearchEvents
            // 
            this.AcceptButton = this.searchButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(723, 593);
            this.Controls.Add(this.tableLayoutMain);
            this.DisableAutoTabOrder = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(690, 500);
            this.Name = "frmGarbeniaSearchEvents";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_Search Events";
            this.Shown += new System.EventHandler(this.FrmGarbeniaSearchEvents_Shown);
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.tableLayoutSearch.ResumeLayout(false);
            this.tableLayoutSearch.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbTime.ResumeLayout(false);
            this.gbTime.PerformLayout();
            this.tableLayoutTimeframe.ResumeLayout(false);
            this.tableLayoutTimeframe.PerformLayout();
            this.gbResults.ResumeLayout(false);
            this.tableLayoutResults.ResumeLayout(false);
            this.tableLayoutResults.PerformLayout();
            this.tsNavigator.ResumeLayout(false);
            this.tsNavigator.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutSearch;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.CheckBox chkDoor;
        private System.Windows.Forms.CheckBox chkPerson;
        private System.Windows.Forms.CheckBox chkReason;
        private GarbeniaEventsView eventsView;
        private System.Windows.Forms.Label lblEventLevel;
        private System.Windows.Forms.GroupBox gbTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutTimeframe;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpFromTime;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpToDate;
        private System.Windows.Forms.GroupBox gbResults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutResults;
        private Vigil.Gui.Ctrl.VigilToolStrip tsNavigator;
        private System.Windows.Forms.ToolStripButton tsbNext;
        private System.Windows.Forms.ToolStripButton tsbPrevious;
        private System.Windows.Forms.ToolStripLabel pageLabel;
        private GarbeniaItemList doorList;
        private GarbeniaItemList personList;
        private GarbeniaItemList reasonList;
        private System.Windows.Forms.Label lblTimeframe;
        private Vigil.Gui.Ctrl.VigilComboBox cboEventLevel;
    }
}
