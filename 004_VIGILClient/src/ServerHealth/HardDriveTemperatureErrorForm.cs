/*
 * Shows a topmost, fixed-size acknowledgement dialog for one server's hard drives that reported a
 * temperature error. Each drive's index, temperature, model, serial and firmware appear in a
 * read-only grid, above a localized list of likely causes. The constructor stores the server and
 * the drive list, InitializeComponent builds and wires the controls, and the Load handler fills
 * the grid. LoadResourceStrings replaces the designer placeholder texts and puts the server
 * description in the title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme.Drawing;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerHealth
{
    public class HardDriveTemperatureErrorForm : FormVigilBase
    {
        private readonly CServer server;
        /// <summary>
        /// Drives to list; each one becomes one grid row when the form loads.
        /// </summary>
        private readonly List<HardDriveInfo> errorDrives;

        private IContainer components = null;
        private TableLayoutPanel tableLayoutCauses;
        private GroupBox gbCauses;
        private Label lblCause2;
        private Label lblCause3;
        private Label lblCause1;
        private Button btnOK;
        private TableLayoutPanel tableLayoutMain;
        private Vigil.Gui.Controls.VigilDataGridView dgDrives;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colTemperature;
        private DataGridViewTextBoxColumn colModel;
        private DataGridViewTextBoxColumn colSerial;
        private DataGridViewTextBoxColumn colFirmware;

        public HardDriveTemperatureErrorForm(CServer server, List<HardDriveInfo> errorDrives)
        {
            // Both fields are assigned before any initialization call, so server is already set if
            // the base initialization reaches LoadResourceStrings, which reads server.Description.
            this.server = server;
            this.errorDrives = errorDrives;

            InitializeComponent();
            InitializeVigilForm(false, 120);
            CenterToParent();
        }

        protected override void LoadResourceStrings()
        {
            base.LoadResourceStrings();

            // The title joins the warning text, a space, the lowercase warning text and the
            // description in brackets, e.g. description "Lobby" gives "<temperature warning>
            // <warning> [Lobby]".
            Text = Languages.GetLanString("IDS_HDA_TEMPERATURE_WARNING") + " " + Languages.GetLanString("IDS_WARNING_LCASE") + " [" + server.Description + "]";
            colIndex.HeaderText = Languages.GetLanString("IDS_PHYSICAL_DRIVE");
            colTemperature.HeaderText = Languages.GetLanString("IDS_TEMPERATURE");
            colModel.HeaderText = Languages.GetLanString("IDS_MODEL");
            colSerial.HeaderText = Languages.GetLanString("IDS_SERIAL");
            colFirmware.HeaderText = Languages.GetLanString("IDS_FIRMWARE");

            gbCauses.Text = Languages.GetLanString("IDS_HD_TEMPERATURE_ALARM_CAUSES");
            lblCause1.Text = Languages.GetLanString("IDS_HD_FAN_NOT_BLOCKED");
            lblCause2.Text = Languages.GetLanString("IDS_HD_FILTER_NOT_CLOGGED");
            lblCause3.Text = Languages.GetLanString("IDS_HD_ADEQUATE_AIR");

            btnOK.Text = Languages.GetLanString("IDS_ACKNOWLEDGE");
        }

        private void LoadInfo()
        {
            dgDrives.Rows.Clear();

            foreach (HardDriveInfo hdInfo in errorDrives)
            {
                // Rows.Add returns the new row's index, which the next line uses to highlight that
                // row's temperature cell; a temperature of 55 shows as "55 °C".
                int i = dgDrives.Rows.Add(hdInfo.Index.ToString(), hdInfo.Temperature.ToString() + " °C", hdInfo.Model, hdInfo.Serial, hdInfo.Firmware);
                dgDrives[colTemperature.Index, i].Style.BackColor = Color.Yellow;
            }

            // Resizing after all rows are added fits each column to its longest value, and
            // clearing the selection opens the form with no row highlighted.
            dgDrives.AutoResizeColumns();
            dgDrives.ClearSelection();
        }

        private void HardDriveTemperatureErrorForm_Load(object sender, EventArgs e)
        {
            LoadInfo();
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DgDrives_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex is -1 for the header row, so only the temperature column's data cells get
            // their text color recomputed from the current fore and back colors.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == colTemperature.Index))
            {
                e.CellStyle.ForeColor = ThemeUtility.FindaProperForegroundColor(e.CellStyle.ForeColor, e.CellStyle.BackColor);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HardDriveTemperatureErrorForm));
            this.tableLayoutCauses = new System.Windows.Forms.TableLayoutPanel();
            this.lblCause2 = new System.Windows.Forms.Label();
            this.lblCause3 = new System.Windows.Forms.Label();
            this.lblCause1 = new System.Windows.Forms.Label();
            this.gbCauses = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            this.dgDrives = new Vigil.Gui.Controls.VigilDataGridView();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSerial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFirmware = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutCauses.SuspendLayout();
            this.gbCauses.SuspendLayout();
            this.tableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDrives)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutCauses
            // 
            this.tableLayoutCauses.AutoSize = true;
            this.tableLayoutCauses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutCauses.ColumnCount = 1;
            this.tableLayoutCauses.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutCauses.Controls.Add(this.lblCause2, 0, 1);
            this.tableLayoutCauses.Controls.Add(this.lblCause3, 0, 2);
            this.tableLayoutCauses.Controls.Add(this.lblCause1, 0, 0);
            this.tableLayoutCauses.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutCauses.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutCauses.Name = "tableLayoutCauses";
            this.tableLayoutCauses.RowCount = 3;
            this.tableLayoutCauses.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCauses.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCauses.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutCauses.Size = new System.Drawing.Size(552, 39);
            this.tableLayoutCauses.TabIndex = 0;
            // 
            // lblCause2
            // 
            this.lblCause2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCause2.AutoSize = true;
            this.lblCause2.Location = new System.Drawing.Point(3, 13);
            this.lblCause2.Name = "lblCause2";
            this.lblCause2.Size = new System.Drawing.Size(402, 13);
            this.lblCause2.TabIndex = 1;
            this.lblCause2.Text = "_* The air filter in front of the fan opening may be clogged with dust/dirt partic" +
    "les.";
            // 
            // lblCause3
            // 
            this.lblCause3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCause3.AutoSize = true;
            this.lblCause3.Location = new System.Drawing.Point(3, 26);
            this.lblCause3.Name = "lblCause3";
            this.lblCause3.Size = new System.Drawing.Size(307, 13);
            this.lblCause3.TabIndex = 2;
            this.lblCause3.Text = "_* There may not be adequate air ventilation around the DVR.";
            // 
            // lblCause1
            // 
            this.lblCause1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCause1.AutoSize = true;
            this.lblCause1.Location = new System.Drawing.Point(3, 0);
            this.lblCause1.Name = "lblCause1";
            this.lblCause1.Size = new System.Drawing.Size(274, 13);
            this.lblCause1.TabIndex = 0;
            this.lblCause1.Text = "_* The DVR enclosure fan openings may be obstructed.";
            // 
            // gbCauses
            // 
            this.gbCauses.AutoSize = true;
            this.gbCauses.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.gbCauses.Controls.Add(this.tableLayoutCauses);
            this.gbCauses.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCauses.Location = new System.Drawing.Point(3, 122);
            this.gbCauses.Name = "gbCauses";
            this.gbCauses.Size = new System.Drawing.Size(558, 59);
            this.gbCauses.TabIndex = 1;
            this.gbCauses.TabStop = false;
            this.gbCauses.Text = "_Common Causes:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.AutoSize = true;
            this.btnOK.Location = new System.Drawing.Point(486, 187);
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
            this.tableLayoutMain.ColumnCount = 1;
            this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutMain.Controls.Add(this.btnOK, 0, 2);
            this.tableLayoutMain.Controls.Add(this.gbCauses, 0, 1);
            this.tableLayoutMain.Controls.Add(this.dgDrives, 0, 0);
            this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutMain.Name = "tableLayoutMain";
            this.tableLayoutMain.RowCount = 3;
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutMain.Size = new System.Drawing.Size(564, 213);
            this.tableLayoutMain.TabIndex = 4;
            // 
            // dgDrives
            // 
            this.dgDrives.AllowUserToAddRows = false;
            this.dgDrives.AllowUserToDeleteRows = false;
            this.dgDrives.AllowUserToResizeRows = false;
            this.dgDrives.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgDrives.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDrives.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colTemperature,
            this.colModel,
            this.colSerial,
            this.colFirmware});
            this.dgDrives.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgDrives.Location = new System.Drawing.Point(3, 3);
            this.dgDrives.Name = "dgDrives";
            this.dgDrives.ReadOnly = true;
            this.dgDrives.RowHeadersVisible = false;
            this.dgDrives.Size = new System.Drawing.Size(558, 113);
            this.dgDrives.TabIndex = 3;
            this.dgDrives.Tag = "";
            this.dgDrives.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DgDrives_CellPainting);
            // 
            // colIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.colIndex.HeaderText = "_Index";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 66;
            // 
            // colTemperature
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colTemperature.DefaultCellStyle = dataGridViewCellStyle2;
            this.colTemperature.HeaderText = "_Temperature";
            this.colTemperature.Name = "colTemperature";
            this.colTemperature.ReadOnly = true;
            // 
            // colModel
            // 
            this.colModel.HeaderText = "_Model";
            this.colModel.Name = "colModel";
            this.colModel.ReadOnly = true;
            this.colModel.Width = 66;
            // 
            // colSerial
            // 
            this.colSerial.HeaderText = "_Serial";
            this.colSerial.Name = "colSerial";
            this.colSerial.ReadOnly = true;
            this.colSerial.Width = 64;
            // 
            // colFirmware
            // 
            this.colFirmware.HeaderText = "_Firmware";
            this.colFirmware.Name = "colFirmware";
            this.colFirmware.ReadOnly = true;
            this.colFirmware.Width = 82;
            // 
            // HardDriveTemperatureErrorForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(576, 225);
            this.Controls.Add(this.tableLayoutMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HardDriveTemperatureErrorForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.Text = "HardDriveTemperatureErrorForm";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.HardDriveTemperatureErrorForm_Load);
            this.tableLayoutCauses.ResumeLayout(false);
            this.tableLayoutCauses.PerformLayout();
            this.gbCauses.ResumeLayout(false);
            this.gbCauses.PerformLayout();
            this.tableLayoutMain.ResumeLayout(false);
            this.tableLayoutMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDrives)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
