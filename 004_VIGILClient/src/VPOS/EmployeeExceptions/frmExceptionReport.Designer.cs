namespace VIGILClient.VPOS.EmployeeExceptions
{
    partial class frmExceptionReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExceptionReport));
            this.flowLayoutBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.tableLayoutCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.lblTimeframe = new System.Windows.Forms.Label();
            this.dtpFromDate = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.dtpFromTime = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpToTime = new System.Windows.Forms.DateTimePicker();
            this.btnSearch = new System.Windows.Forms.Button();
            this.flowLayoutInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.lblEmployeeValue = new System.Windows.Forms.Label();
            this.lblException = new System.Windows.Forms.Label();
            this.lblExceptionValue = new System.Windows.Forms.Label();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.tsNavigator = new Vigil.Gui.Ctrl.VigilToolStrip();
            this.btnFirstPage = new System.Windows.Forms.ToolStripButton();
            this.btnPrevPage = new System.Windows.Forms.ToolStripButton();
            this.txtCurrentPage = new System.Windows.Forms.ToolStripTextBox();
            this.lblTotalPages = new System.Windows.Forms.ToolStripLabel();
            this.btnNextPage = new System.Windows.Forms.ToolStripButton();
            this.btnLastPage = new System.Windows.Forms.ToolStripButton();
            this.alarmDataGrid = new VIGILClient.Alarms.AlarmGrid();
            this.flowLayoutBottom.SuspendLayout();
            this.gbCriteria.SuspendLayout();
            this.tableLayoutCriteria.SuspendLayout();
            this.flowLayoutInfo.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            this.tsNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutBottom
            // 
            this.flowLayoutBottom.AutoSize = true;
            this.flowLayoutBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutBottom.Controls.Add(this.btnClose);
            this.flowLayoutBottom.Controls.Add(this.btnEmail);
            this.flowLayoutBottom.Controls.Add(this.btnExport);
            this.flowLayoutBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutBottom.Location = new System.Drawing.Point(306, 383);
            this.flowLayoutBottom.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutBottom.Name = "flowLayoutBottom";
            this.flowLayoutBottom.Size = new System.Drawing.Size(298, 29);
            this.flowLayoutBottom.TabIndex = 3;
            this.flowLayoutBottom.WrapContents = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(207, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.AutoSize = true;
            this.btnEmail.Enabled = false;
            this.btnEmail.Location = new System.Drawing.Point(108, 3);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(93, 23);
            this.btnEmail.TabIndex = 1;
            this.btnEmail.Text = "_Email Report";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.BtnEmail_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExport.AutoSize = true;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(3, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(99, 23);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "_Export Report";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // gbCriteria
            // 
            this.gbCriteria.AutoSize = true;
            this.gbCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbCriteria, 2);
            this.gbCriteria.Controls.Add(this.tableLayoutCriteria);
            this.gbCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCriteria.Location = new System.Drawing.Point(3, 3);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(598, 103);
            this.gbCriteria.TabIndex = 0;
            this.gbCriteria.TabStop = false;
            // 
            // tableLayoutCriteria
            // 
            this.tableLayoutCriteria.AutoSize = true;
            this.tableLayoutCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutCriteria.ColumnCount = 5;
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.Controls.Add(this.lblTimeframe, 0, 1);
            this.tableLayoutCriteria.Controls.Add(this.dtpFromDate, 2, 1);
            this.tableLayoutCriteria.Controls.Add(this.dtpFromTime, 3, 1);
            this.tableLayoutCriteria.Controls.Add(this.lblFrom, 1, 1);
            this.tableLayoutCriteria.Controls.Add(this.lblTo, 1, 2);
            this.tableLayoutCriteria.Controls.Add(this.dtpToDate, 2, 2);
            this.tableLayoutCriteria.Controls.Add(this.dtpToTime, 3, 2);
            this.tableLayoutCriteria.Controls.Add(this.btnSearch, 4, 2);
            this.tableLayoutCriteria.Controls.Add(this.flowLayoutInfo, 0, 0);
            this.tableLayoutCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutCriteria.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutCriteria.Name = "tableLayoutCriteria";
            this.tableLayoutCriteria.RowCount = 3;
            this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCriteria.Size = new System.Drawing.Size(592, 83);
            this.tableLayoutCriteria.TabIndex = 0;
            // 
            // lblTimeframe
            // 
            this.lblTimeframe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTimeframe.AutoSize = true;
            this.lblTimeframe.Location = new System.Drawing.Point(3, 31);
            this.lblTimeframe.Name = "lblTimeframe";
            this.lblTimeframe.Size = new System.Drawing.Size(67, 13);
            this.lblTimeframe.TabIndex = 1;
            this.lblTimeframe.Text = "_Timeframe:";
            this.lblTimeframe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFromDate.Location = new System.Drawing.Point(123, 26);
            this.dtpFromDate.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(94, 24);
            this.dtpFromDate.TabIndex = 3;
            // 
            // dtpFromTime
            // 
            this.dtpFromTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpFromTime.Location = new System.Drawing.Point(223, 26);
            this.dtpFromTime.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpFromTime.Name = "dtpFromTime";
            this.dtpFromTime.ShowUpDown = true;
            this.dtpFromTime.Size = new System.Drawing.Size(94, 24);
            this.dtpFromTime.TabIndex = 4;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.SystemColors.Control;
            this.lblFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrom.Location = new System.Drawing.Point(76, 31);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFrom.Size = new System.Drawing.Size(41, 13);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "_From:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.SystemColors.Control;
            this.lblTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTo.Location = new System.Drawing.Point(76, 61);
            this.lblTo.Name = "lblTo";
            this.lblTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTo.Size = new System.Drawing.Size(29, 13);
            this.lblTo.TabIndex = 5;
            this.lblTo.Text = "_To:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpToDate
            // 
            this.dtpToDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpToDate.Location = new System.Drawing.Point(123, 56);
            this.dtpToDate.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(94, 24);
            this.dtpToDate.TabIndex = 6;
            // 
            // dtpToTime
            // 
            this.dtpToTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpToTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpToTime.Location = new System.Drawing.Point(223, 56);
            this.dtpToTime.MinimumSize = new System.Drawing.Size(4, 24);
            this.dtpToTime.Name = "dtpToTime";
            this.dtpToTime.ShowUpDown = true;
            this.dtpToTime.Size = new System.Drawing.Size(94, 24);
            this.dtpToTime.TabIndex = 7;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSearch.AutoSize = true;
            this.btnSearch.Location = new System.Drawing.Point(323, 56);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "_Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // flowLayoutInfo
            // 
            this.flowLayoutInfo.AutoSize = true;
            this.flowLayoutInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutCriteria.SetColumnSpan(this.flowLayoutInfo, 5);
            this.flowLayoutInfo.Controls.Add(this.lblEmployee);
            this.flowLayoutInfo.Controls.Add(this.lblEmployeeValue);
            this.flowLayoutInfo.Controls.Add(this.lblException);
            this.flowLayoutInfo.Controls.Add(this.lblExceptionValue);
            this.flowLayoutInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutInfo.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.flowLayoutInfo.Name = "flowLayoutInfo";
            this.flowLayoutInfo.Size = new System.Drawing.Size(592, 13);
            this.flowLayoutInfo.TabIndex = 0;
            this.flowLayoutInfo.WrapContents = false;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployee.Location = new System.Drawing.Point(3, 0);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(72, 13);
            this.lblEmployee.TabIndex = 0;
            this.lblEmployee.Text = "_Employee:";
            // 
            // lblEmployeeValue
            // 
            this.lblEmployeeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmployeeValue.AutoSize = true;
            this.lblEmployeeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmployeeValue.Location = new System.Drawing.Point(81, 0);
            this.lblEmployeeValue.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.lblEmployeeValue.Name = "lblEmployeeValue";
            this.lblEmployeeValue.Size = new System.Drawing.Size(62, 13);
            this.lblEmployeeValue.TabIndex = 1;
            this.lblEmployeeValue.Text = "Employee";
            // 
            // lblException
            // 
            this.lblException.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblException.AutoSize = true;
            this.lblException.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblException.Location = new System.Drawing.Point(156, 0);
            this.lblException.Name = "lblException";
            this.lblException.Size = new System.Drawing.Size(72, 13);
            this.lblException.TabIndex = 2;
            this.lblException.Text = "_Exception:";
            // 
            // lblExceptionValue
            // 
            this.lblExceptionValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblExceptionValue.AutoSize = true;
            this.lblExceptionValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExceptionValue.Location = new System.Drawing.Point(234, 0);
            this.lblExceptionValue.Name = "lblExceptionValue";
            this.lblExceptionValue.Size = new System.Drawing.Size(62, 13);
            this.lblExceptionValue.TabIndex = 3;
            this.lblExceptionValue.Text = "Exception";
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 2;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.gbCriteria, 0, 0);
            this.tableLayoutMain.Controls.Add(this.flowLayoutBottom, 1, 2);
            this.tableLayoutMain.Controls.Add(this.tsNavigator, 0, 2);
            this.tableLayoutMain.Controls.Add(this.alarmDataGrid, 0, 1);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(604, 412);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // tsNavigator
            // 
            this.tsNavigator.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tsNavigator.CanOverflow = false;
            this.tsNavigator.ClickThrough = false;
            this.tsNavigator.Dock = System.Windows.Forms.DockStyle.None;
            this.tsNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFirstPage,
            this.btnPrevPage,
            this.txtCurrentPage,
            this.lblTotalPages,
            this.btnNextPage,
            this.btnLastPage});
            this.tsNavigator.Location = new System.Drawing.Point(0, 385);
            this.tsNavigator.Name = "tsNavigator";
            this.tsNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsNavigator.Size = new System.Drawing.Size(165, 25);
            this.tsNavigator.TabIndex = 2;
            this.tsNavigator.TabStop = true;
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFirstPage.Image = App.Resources.Resources.first_frame_s__16;
            this.btnFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(23, 22);
            this.btnFirstPage.Click += new System.EventHandler(this.BtnFirstPage_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevPage.Image = App.Resources.Resources.reverse_s__16;
            this.btnPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(23, 22);
            this.btnPrevPage.Click += new System.EventHandler(this.BtnPrevPage_Click);
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtCurrentPage.MaxLength = 9;
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(50, 25);
            this.txtCurrentPage.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrentPage.Leave += new System.EventHandler(this.TxtCurrentPage_Leave);
            this.txtCurrentPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtCurrentPage_KeyPress);
            // 
            // lblTotalPages
            // 
            this.lblTotalPages.Name = "lblTotalPages";
            this.lblTotalPages.Size = new System.Drawing.Size(18, 22);
            this.lblTotalPages.Text = "/0";
            // 
            // btnNextPage
            // 
            this.btnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNextPage.Image = App.Resources.Resources.play_s__16;
            this.btnNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(23, 22);
            this.btnNextPage.Click += new System.EventHandler(this.BtnNextPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLastPage.Image = App.Resources.Resources.last_frame_s__16;
            this.btnLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(23, 22);
            this.btnLastPage.Click += new System.EventHandler(this.BtnLastPage_Click);
            // 
            // alarmDataGrid
            // 
            this.alarmDataGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.alarmDataGrid, 2);
            this.alarmDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alarmDataGrid.GridMode = VIGILClient.Alarms.AlarmGrid.EnumGridMode.VPOSMode;
            this.alarmDataGrid.Location = new System.Drawing.Point(3, 112);
            this.alarmDataGrid.MaxAlarms = 100;
            this.alarmDataGrid.Name = "alarmDataGrid";
            this.alarmDataGrid.Size = new System.Drawing.Size(598, 268);
            this.alarmDataGrid.TabIndex = 4;
            this.alarmDataGrid.VPOSSettings = null;
            this.alarmDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.AlarmDataGrid_CellDoubleClick);
            // 
            // frmExceptionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(614, 422);
            this.Controls.Add(this.tableLayoutMain);
            this.DisableAutoTabOrder = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(630, 460);
            this.Name = "frmExceptionReport";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "_POS/ATM Report";
            this.Load += new System.EventHandler(this.FrmExceptionReport_Load);
            this.flowLayoutBottom.ResumeLayout(false);
            this.flowLayoutBottom.PerformLayout();
            this.gbCriteria.ResumeLayout(false);
            this.gbCriteria.PerformLayout();
            this.tableLayoutCriteria.ResumeLayout(false);
            this.tableLayoutCriteria.PerformLayout();
            this.flowLayoutInfo.ResumeLayout(false);
            this.flowLayoutInfo.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            this.tsNavigator.ResumeLayout(false);
            this.tsNavigator.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox gbCriteria;
        private System.Windows.Forms.TableLayoutPanel tableLayoutCriteria;
        private System.Windows.Forms.Label lblTimeframe;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromDate;
        private Vigil.Gui.Ctrl.CustomDateTimePicker dtpFromTime;
        public System.Windows.Forms.Label lblFrom;
        public System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpToTime;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutInfo;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Label lblEmployeeValue;
        private System.Windows.Forms.Label lblException;
        private System.Windows.Forms.Label lblExceptionValue;
        private Vigil.Gui.Ctrl.VigilToolStrip tsNavigator;
        private System.Windows.Forms.ToolStripButton btnFirstPage;
        private System.Windows.Forms.ToolStripButton btnPrevPage;
        private System.Windows.Forms.ToolStripLabel lblTotalPages;
        private System.Windows.Forms.ToolStripButton btnNextPage;
        private System.Windows.Forms.ToolStripButton btnLastPage;
        private System.Windows.Forms.ToolStripTextBox txtCurrentPage;
        private System.Windows.Forms.Button btnEmail;
        private VIGILClient.Alarms.AlarmGrid alarmDataGrid;
    }
}
