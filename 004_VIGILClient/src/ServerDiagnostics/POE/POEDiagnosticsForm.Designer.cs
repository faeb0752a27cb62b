namespace VIGILClient.ServerDiagnostics.POE
{
    partial class POEDiagnosticsForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POEDiagnosticsForm));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbPorts = new System.Windows.Forms.GroupBox();
            this.dgPorts = new Vigil.Gui.Controls.VigilDataGridView();
            this.colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLinkStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPoeMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWattage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWattagePeak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLoop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colShort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReset = new System.Windows.Forms.DataGridViewLinkColumn();
            this.gbPower = new System.Windows.Forms.GroupBox();
            this.tlpPower = new System.Windows.Forms.TableLayoutPanel();
            this.lblPowerPorts1 = new System.Windows.Forms.Label();
            this.lblTotalPowerVal = new System.Windows.Forms.Label();
            this.lblPowerPortsVal1 = new System.Windows.Forms.Label();
            this.lblPowerPortsVal2 = new System.Windows.Forms.Label();
            this.lblPowerPorts2 = new System.Windows.Forms.Label();
            this.lblPowerTotal = new System.Windows.Forms.Label();
            this.btnResetAllPorts = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.tlpMain.SuspendLayout();
            this.gbPorts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPorts)).BeginInit();
            this.gbPower.SuspendLayout();
            this.tlpPower.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 3;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Controls.Add(this.btnClose, 2, 2);
            this.tlpMain.Controls.Add(this.gbPorts, 0, 0);
            this.tlpMain.Controls.Add(this.gbPower, 0, 1);
            this.tlpMain.Controls.Add(this.btnResetAllPorts, 0, 2);
            this.tlpMain.Controls.Add(this.btnRefresh, 1, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(6, 6);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(842, 549);
            this.tlpMain.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = true;
            this.btnClose.Location = new System.Drawing.Point(764, 521);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "_Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // gbPorts
            // 
            this.tlpMain.SetColumnSpan(this.gbPorts, 3);
            this.gbPorts.Controls.Add(this.dgPorts);
            this.gbPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPorts.Location = new System.Drawing.Point(3, 3);
            this.gbPorts.Name = "gbPorts";
            this.gbPorts.Size = new System.Drawing.Size(836, 457);
            this.gbPorts.TabIndex = 0;
            this.gbPorts.TabStop = false;
            this.gbPorts.Text = "_Port Details";
            // 
            // dgPorts
            // 
            this.dgPorts.AllowUserToAddRows = false;
            this.dgPorts.AllowUserToDeleteRows = false;
            this.dgPorts.AllowUserToResizeRows = false;
            this.dgPorts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPorts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPort,
            this.colPower,
            this.colLinkStatus,
            this.colPoeMode,
            this.colWattage,
            this.colWattagePeak,
            this.colVoltage,
            this.colCurrent,
            this.colLoop,
            this.colShort,
            this.colReset});
            this.dgPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPorts.Location = new System.Drawing.Point(3, 18);
            this.dgPorts.MultiSelect = false;
            this.dgPorts.Name = "dgPorts";
            this.dgPorts.ReadOnly = true;
            this.dgPorts.RowHeadersVisible = false;
            this.dgPorts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgPorts.Size = new System.Drawing.Size(830, 436);
            this.dgPorts.TabIndex = 0;
            this.dgPorts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPorts_CellContentClick);
            // 
            // colPort
            // 
            this.colPort.HeaderText = "_Port";
            this.colPort.Name = "colPort";
            this.colPort.ReadOnly = true;
            this.colPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPort.Width = 43;
            // 
            // colPower
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPower.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPower.HeaderText = "_Power";
            this.colPower.Name = "colPower";
            this.colPower.ReadOnly = true;
            this.colPower.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPower.Width = 55;
            // 
            // colLinkStatus
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLinkStatus.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLinkStatus.HeaderText = "_Link Status";
            this.colLinkStatus.Name = "colLinkStatus";
            this.colLinkStatus.ReadOnly = true;
            this.colLinkStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLinkStatus.Width = 80;
            // 
            // colPoeMode
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPoeMode.DefaultCellStyle = dataGridViewCellStyle6;
            this.colPoeMode.HeaderText = "_PoE Mode";
            this.colPoeMode.Name = "colPoeMode";
            this.colPoeMode.ReadOnly = true;
            this.colPoeMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPoeMode.Width = 75;
            // 
            // colWattage
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colWattage.DefaultCellStyle = dataGridViewCellStyle7;
            this.colWattage.HeaderText = "_Wattage";
            this.colWattage.Name = "colWattage";
            this.colWattage.ReadOnly = true;
            this.colWattage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWattage.Width = 68;
            // 
            // colWattagePeak
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colWattagePeak.DefaultCellStyle = dataGridViewCellStyle8;
            this.colWattagePeak.HeaderText = "_Wattage Peak";
            this.colWattagePeak.Name = "colWattagePeak";
            this.colWattagePeak.ReadOnly = true;
            this.colWattagePeak.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWattagePeak.Width = 88;
            // 
            // colVoltage
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colVoltage.DefaultCellStyle = dataGridViewCellStyle9;
            this.colVoltage.HeaderText = "_Voltage";
            this.colVoltage.Name = "colVoltage";
            this.colVoltage.ReadOnly = true;
            this.colVoltage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVoltage.Width = 62;
            // 
            // colCurrent
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colCurrent.DefaultCellStyle = dataGridViewCellStyle10;
            this.colCurrent.HeaderText = "_Current";
            this.colCurrent.Name = "colCurrent";
            this.colCurrent.ReadOnly = true;
            this.colCurrent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCurrent.Width = 61;
            // 
            // colLoop
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLoop.DefaultCellStyle = dataGridViewCellStyle11;
            this.colLoop.HeaderText = "_Loop";
            this.colLoop.Name = "colLoop";
            this.colLoop.ReadOnly = true;
            this.colLoop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLoop.Width = 47;
            // 
            // colShort
            // 
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colShort.DefaultCellStyle = dataGridViewCellStyle12;
            this.colShort.HeaderText = "_Short";
            this.colShort.Name = "colShort";
            this.colShort.ReadOnly = true;
            this.colShort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colShort.Width = 50;
            // 
            // colReset
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.colReset.DefaultCellStyle = dataGridViewCellStyle13;
            this.colReset.HeaderText = "_Reset Power";
            this.colReset.Name = "colReset";
            this.colReset.ReadOnly = true;
            this.colReset.Width = 81;
            // 
            // gbPower
            // 
            this.gbPower.AutoSize = true;
            this.gbPower.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpMain.SetColumnSpan(this.gbPower, 3);
            this.gbPower.Controls.Add(this.tlpPower);
            this.gbPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPower.Location = new System.Drawing.Point(3, 466);
            this.gbPower.Name = "gbPower";
            this.gbPower.Size = new System.Drawing.Size(836, 49);
            this.gbPower.TabIndex = 1;
            this.gbPower.TabStop = false;
            this.gbPower.Text = "_Power Consumption";
            // 
            // tlpPower
            // 
            this.tlpPower.AutoSize = true;
            this.tlpPower.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tlpPower.ColumnCount = 4;
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpPower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPower.Controls.Add(this.lblPowerPorts1, 0, 0);
            this.tlpPower.Controls.Add(this.lblTotalPowerVal, 3, 0);
            this.tlpPower.Controls.Add(this.lblPowerPortsVal1, 1, 0);
            this.tlpPower.Controls.Add(this.lblPowerPortsVal2, 1, 1);
            this.tlpPower.Controls.Add(this.lblPowerPorts2, 0, 1);
            this.tlpPower.Controls.Add(this.lblPowerTotal, 2, 0);
            this.tlpPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPower.Location = new System.Drawing.Point(3, 18);
            this.tlpPower.Name = "tlpPower";
            this.tlpPower.RowCount = 2;
            this.tlpPower.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPower.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPower.Size = new System.Drawing.Size(830, 28);
            this.tlpPower.TabIndex = 0;
            // 
            // lblPowerPorts1
            // 
            this.lblPowerPorts1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPowerPorts1.AutoSize = true;
            this.lblPowerPorts1.Location = new System.Drawing.Point(3, 0);
            this.lblPowerPorts1.Name = "lblPowerPorts1";
            this.lblPowerPorts1.Size = new System.Drawing.Size(46, 14);
            this.lblPowerPorts1.TabIndex = 0;
            this.lblPowerPorts1.Text = "_Ports:";
            // 
            // lblTotalPowerVal
            // 
            this.lblTotalPowerVal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalPowerVal.AutoSize = true;
            this.lblTotalPowerVal.Location = new System.Drawing.Point(470, 0);
            this.lblTotalPowerVal.Name = "lblTotalPowerVal";
            this.lblTotalPowerVal.Size = new System.Drawing.Size(32, 14);
            this.lblTotalPowerVal.TabIndex = 5;
            this.lblTotalPowerVal.Text = "total";
            // 
            // lblPowerPortsVal1
            // 
            this.lblPowerPortsVal1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPowerPortsVal1.AutoSize = true;
            this.lblPowerPortsVal1.Location = new System.Drawing.Point(55, 0);
            this.lblPowerPortsVal1.Name = "lblPowerPortsVal1";
            this.lblPowerPortsVal1.Size = new System.Drawing.Size(35, 14);
            this.lblPowerPortsVal1.TabIndex = 1;
            this.lblPowerPortsVal1.Text = "ports";
            // 
            // lblPowerPortsVal2
            // 
            this.lblPowerPortsVal2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPowerPortsVal2.AutoSize = true;
            this.lblPowerPortsVal2.Location = new System.Drawing.Point(55, 14);
            this.lblPowerPortsVal2.Name = "lblPowerPortsVal2";
            this.lblPowerPortsVal2.Size = new System.Drawing.Size(35, 14);
            this.lblPowerPortsVal2.TabIndex = 3;
            this.lblPowerPortsVal2.Text = "ports";
            this.lblPowerPortsVal2.Visible = false;
            // 
            // lblPowerPorts2
            // 
            this.lblPowerPorts2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPowerPorts2.AutoSize = true;
            this.lblPowerPorts2.Location = new System.Drawing.Point(3, 14);
            this.lblPowerPorts2.Name = "lblPowerPorts2";
            this.lblPowerPorts2.Size = new System.Drawing.Size(46, 14);
            this.lblPowerPorts2.TabIndex = 2;
            this.lblPowerPorts2.Text = "_Ports:";
            this.lblPowerPorts2.Visible = false;
            // 
            // lblPowerTotal
            // 
            this.lblPowerTotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPowerTotal.AutoSize = true;
            this.lblPowerTotal.Location = new System.Drawing.Point(418, 0);
            this.lblPowerTotal.Name = "lblPowerTotal";
            this.lblPowerTotal.Size = new System.Drawing.Size(46, 14);
            this.lblPowerTotal.TabIndex = 4;
            this.lblPowerTotal.Text = "_Total:";
            // 
            // btnResetAllPorts
            // 
            this.btnResetAllPorts.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnResetAllPorts.AutoSize = true;
            this.btnResetAllPorts.Location = new System.Drawing.Point(3, 521);
            this.btnResetAllPorts.Name = "btnResetAllPorts";
            this.btnResetAllPorts.Size = new System.Drawing.Size(119, 25);
            this.btnResetAllPorts.TabIndex = 2;
            this.btnResetAllPorts.Text = "_Reset PoE Power";
            this.btnResetAllPorts.UseVisualStyleBackColor = true;
            this.btnResetAllPorts.Click += new System.EventHandler(this.BtnResetAllPorts_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.Location = new System.Drawing.Point(683, 521);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 25);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "_Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // POEDiagnosticsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(854, 561);
            this.Controls.Add(this.tlpMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "POEDiagnosticsForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "_PoE Diagnostics";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbPorts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPorts)).EndInit();
            this.gbPower.ResumeLayout(false);
            this.gbPower.PerformLayout();
            this.tlpPower.ResumeLayout(false);
            this.tlpPower.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Vigil.Gui.Controls.VigilDataGridView dgPorts;
        private System.Windows.Forms.Label lblTotalPowerVal;
        private System.Windows.Forms.Label lblPowerPortsVal1;
        private System.Windows.Forms.Label lblPowerPorts1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnResetAllPorts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLinkStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPoeMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWattage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWattagePeak;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoop;
        private System.Windows.Forms.DataGridViewTextBoxColumn colShort;
        private System.Windows.Forms.DataGridViewLinkColumn colReset;
        private System.Windows.Forms.GroupBox gbPorts;
        private System.Windows.Forms.GroupBox gbPower;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TableLayoutPanel tlpPower;
        private System.Windows.Forms.Label lblPowerPortsVal2;
        private System.Windows.Forms.Label lblPowerPorts2;
        private System.Windows.Forms.Label lblPowerTotal;
    }
}
