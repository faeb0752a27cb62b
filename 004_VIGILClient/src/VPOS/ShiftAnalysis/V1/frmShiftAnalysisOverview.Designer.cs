using Vigil.Gui.Controls;

namespace VIGILClient.VPOS.ShiftAnalysis.V1
{
    partial class frmShiftAnalysisOverview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components = null;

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
        void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShiftAnalysisOverview));
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.tableLayoutCriteria = new System.Windows.Forms.TableLayoutPanel();
            this.dtpFrom = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.btnSetup = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new Vigil.Gui.Ctrl.CustomDateTimePicker();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.dgReport = new Vigil.Gui.Controls.VigilDataGridView();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gbCriteria.SuspendLayout();
            this.tableLayoutCriteria.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReport)).BeginInit();
            this.SuspendLayout();
            // 
            // gbCriteria
            // 
            this.gbCriteria.AutoSize = true;
            this.gbCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.SetColumnSpan(this.gbCriteria, 4);
            this.gbCriteria.Controls.Add(this.tableLayoutCriteria);
            this.gbCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCriteria.Location = new System.Drawing.Point(3, 3);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(1068, 49);
            this.gbCriteria.TabIndex = 0;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = "_Search Criteria";
            // 
            // tableLayoutCriteria
            // 
            this.tableLayoutCriteria.AutoSize = true;
            this.tableLayoutCriteria.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutCriteria.ColumnCount = 7;
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutCriteria.Controls.Add(this.dtpFrom, 1, 0);
            this.tableLayoutCriteria.Controls.Add(this.btnSetup, 6, 0);
            this.tableLayoutCriteria.Controls.Add(this.lblFrom, 0, 0);
            this.tableLayoutCriteria.Controls.Add(this.lblTo, 2, 0);
            this.tableLayoutCriteria.Controls.Add(this.dtpTo, 3, 0);
            this.tableLayoutCriteria.Controls.Add(this.btnReset, 4, 0);
            this.tableLayoutCriteria.Controls.Add(this.btnSearch, 5, 0);
            this.tableLayoutCriteria.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutCriteria.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutCriteria.Name = "tableLayoutCriteria";
            this.tableLayoutCriteria.RowCount = 1;
            this.tableLayoutCriteria.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCriteria.Size = new System.Drawing.Size(1062, 29);
            this.tableLayoutCriteria.TabIndex = 0;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(50, 4);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(120, 21);
            this.dtpFrom.TabIndex = 1;
            // 
            // btnSetup
            // 
            this.btnSetup.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSetup.AutoSize = true;
            this.btnSetup.Location = new System.Drawing.Point(960, 3);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(99, 23);
            this.btnSetup.TabIndex = 6;
            this.btnSetup.Text = "_Report Setup...";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new System.EventHandler(this.BtnSetup_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.SystemColors.Control;
            this.lblFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFrom.Location = new System.Drawing.Point(3, 8);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFrom.Size = new System.Drawing.Size(41, 13);
            this.lblFrom.TabIndex = 0;
            this.lblFrom.Text = "_From:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(176, 8);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(29, 13);
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "_To:";
            // 
            // dtpTo
            // 
            this.dtpTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(211, 4);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(120, 21);
            this.dtpTo.TabIndex = 3;
            // 
            // btnReset
            // 
            this.btnReset.AutoSize = true;
            this.btnReset.Location = new System.Drawing.Point(337, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(75, 23);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "_Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSearch.AutoSize = true;
            this.btnSearch.Location = new System.Drawing.Point(418, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "_Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(996, 426);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // tableLayoutMain
            // 
            this.tableLayoutMain.AutoSize = true;
            this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutMain.ColumnCount = 4;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.gbCriteria, 0, 0);
            this.tableLayoutMain.Controls.Add(this.dgReport, 0, 1);
            this.tableLayoutMain.Controls.Add(this.btnClose, 3, 2);
            this.tableLayoutMain.Controls.Add(this.btnEmail, 2, 2);
            this.tableLayoutMain.Controls.Add(this.btnExport, 1, 2);
            this.tableLayoutMain.Controls.Add(this.lblStatus, 0, 2);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutMain.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(1074, 452);
            this.tableLayoutMain.TabIndex = 0;
            // 
            // dgReport
            // 
            this.dgReport.AllowUserToAddRows = false;
            this.dgReport.AllowUserToDeleteRows = false;
            this.dgReport.AllowUserToResizeRows = false;
            this.dgReport.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutMain.SetColumnSpan(this.dgReport, 4);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgReport.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgReport.Location = new System.Drawing.Point(3, 58);
            this.dgReport.Name = "dgReport";
            this.dgReport.ReadOnly = true;
            this.dgReport.RowHeadersVisible = false;
            this.dgReport.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgReport.Size = new System.Drawing.Size(1068, 362);
            this.dgReport.TabIndex = 1;
            // do not redraw the report!
            this.dgReport.Tag = "DONT_REDRAW";
            this.dgReport.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgReport_CellContentClick);
            this.dgReport.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgReport_CellFormatting);
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnEmail.AutoSize = true;
            this.btnEmail.Enabled = false;
            this.btnEmail.Location = new System.Drawing.Point(907, 426);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(83, 23);
            this.btnEmail.TabIndex = 4;
            this.btnEmail.Text = "_Email Report";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.BtnEmail_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.AutoSize = true;
            this.btnExport.Enabled = false;
            this.btnExport.Location = new System.Drawing.Point(810, 426);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(91, 23);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "_Export Report";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.BtnExport_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(3, 431);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(38, 13);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Status";
            // 
            // frmShiftAnalysisOverview
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1084, 462);
            this.Controls.Add(this.tableLayoutMain);
            this.DisableAutoTabOrder = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1100, 500);
            this.Name = "frmShiftAnalysisOverview";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_Shift Analysis Report";
            this.Load += new System.EventHandler(this.FrmShiftAnalysisOverview_Load);
            this.Shown += new System.EventHandler(this.FrmShiftAnalysisOverview_Shown);
            this.Resize += new System.EventHandler(this.FrmShiftAnalysisOverview_Resize);
            this.gbCriteria.ResumeLayout(false);
            this.gbCriteria.PerformLayout();
            this.tableLayoutCriteria.ResumeLayout(false);
            this.tableLayoutCriteria.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgReport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        System.Windows.Forms.GroupBox gbCriteria;
        Vigil.Gui.Ctrl.CustomDateTimePicker dtpFrom;
        System.Windows.Forms.Button btnSearch;
        System.Windows.Forms.Button btnClose;
        System.Windows.Forms.TableLayoutPanel tableLayoutMain;
        System.Windows.Forms.TableLayoutPanel tableLayoutCriteria;
        VigilDataGridView dgReport;
        System.Windows.Forms.Button btnSetup;
        public System.Windows.Forms.Label lblFrom;
        System.Windows.Forms.Button btnExport;
        System.Windows.Forms.Button btnEmail;
        System.Windows.Forms.Label lblTo;
        Vigil.Gui.Ctrl.CustomDateTimePicker dtpTo;
        System.Windows.Forms.Label lblStatus;
        System.Windows.Forms.Button btnReset;
    }
}
