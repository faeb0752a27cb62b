/*
 * A dialog that lets the user choose which extra data goes with an export: POS, Garbenia, ANPR or
 * none. The constructor hides unsupported options and preselects one. ShowNoneOption shows or
 * hides the "none" choice. OK maps the checked radio button to ExportType and closes the dialog
 * with OK. Cancel closes through the button's designer-set DialogResult and leaves ExportType
 * unchanged.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.Export
{
    public class frmSelectDataExportType : FormVigilBase
    {
        private IContainer components;
        private RadioButton optPOS;
        private RadioButton optGarbenia;
        private RadioButton optNone;
        private Button btnOK;
        private Button btnCancel;
        private GroupBox gbDataType;
        private TableLayoutPanel tableLayoutMain;
        private TableLayoutPanel tableLayoutPanel1;
        private RadioButton optANPR;

        /// <summary>
        /// Assigned only when OK is clicked; after Cancel it keeps its default or any earlier
        /// value.
        /// </summary>
        public DataExportType ExportType { get; set; }
        
        /// <summary>
        /// Shows only the options the platform supports and preselects the first visible one in the
        /// order POS, Garbenia, ANPR, otherwise None.
        /// </summary>
        public frmSelectDataExportType(bool hasPOS, bool hasGarbenia, bool hasANPR)
        {
            InitializeComponent();
            InitializeVigilForm();
            Shown += FrmSelectDataExportType_Shown;

            //Some platforms may not use POS and Garbenia, so show accordingly.
            optPOS.Visible = hasPOS;
            optGarbenia.Visible = hasGarbenia;
            optANPR.Visible = hasANPR;

            if (hasPOS)
            {
                optPOS.Checked = true;
            }
            else if (hasGarbenia)
            {
                optGarbenia.Checked = true;
            }
            else if (hasANPR)
            {
                optANPR.Checked = true;
            }
            else
            {
                optNone.Checked = true;
            }
        }

        private void FrmSelectDataExportType_Shown(object sender, System.EventArgs e)
        {
            // The form is auto-sized, so setting the height to zero makes it shrink to the
            // preferred height of the rows still visible.
            Height = 0;
        }

        protected override void LoadResourceStrings()
        {
            // The ANPR option is not set here, so it keeps the designer text "ANPR".
            Text = Languages.GetLanString("IDS_SELECT_DATA_EXPORT_TYPE");
            gbDataType.Text = Languages.GetLanString("IDS_SELECT_DATA_EXPORT_TYPE");
            optPOS.Text = Languages.GetLanString("IDS_POSDATA");
            optGarbenia.Text = Languages.GetLanString("IDS_GARBENIA_DOOR_EVENTS");
            optNone.Text = Languages.GetLanString("IDS_DO_NOT_EXPORT_DATA");
            btnOK.Text = Languages.GetLanString("IDS_OK");
            btnCancel.Text = Languages.GetLanString("IDS_CANCEL");
        }

        /// <summary>
        /// Changes only visibility. It does not change which option is checked.
        /// </summary>
        public bool ShowNoneOption
        {
            get
            {
                return optNone.Visible;
            }
            set
            {
                optNone.Visible = value;
            }
        }

        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            // The checks follow the constructor's preselection order. Anything other than POS,
            // Garbenia or ANPR maps to None.
            if (optPOS.Checked)
            {
                ExportType = DataExportType.POS;
            }
            else if (optGarbenia.Checked)
            {
                ExportType = DataExportType.Garbenia;
            }
            else if (optANPR.Checked)
            {
                ExportType = DataExportType.ANPR;
            }
            else
            {
                ExportType = DataExportType.None;
            }

            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: rows 0 to 3 of the inner table hold POS, Garbenia, ANPR and None.
        /// optPOS starts checked, and the constructor then overrides that.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSelectDataExportType));
            optPOS = new RadioButton();
            optGarbenia = new RadioButton();
            optNone = new RadioButton();
            btnOK = new Button();
            btnCancel = new Button();
            gbDataType = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutMain = new TableLayoutPanel();
            optANPR = new RadioButton();
            gbDataType.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            SuspendLayout();
            // 
            // optPOS
            // 
            optPOS.AutoSize = true;
            optPOS.Checked = true;
            optPOS.Location = new Point(3, 3);
            optPOS.Name = "optPOS";
            optPOS.Size = new Size(102, 17);
            optPOS.TabIndex = 0;
            optPOS.TabStop = true;
            optPOS.Text = "_POS/ATM Data";
            optPOS.UseVisualStyleBackColor = true;
            // 
            // optGarbenia
            // 
            optGarbenia.AutoSize = true;
            optGarbenia.Location = new Point(3, 26);
            optGarbenia.Name = "optGarbenia";
            optGarbenia.Size = new Size(118, 17);
            optGarbenia.TabIndex = 1;
            optGarbenia.Text = "_Garbenia Door Data";
            optGarbenia.UseVisualStyleBackColor = true;
            // 
            // optNone
            // 
            optNone.AutoSize = true;
            optNone.Location = new Point(3, 72);
            optNone.Name = "optNone";
            optNone.Size = new Size(123, 17);
            optNone.TabIndex = 3;
            optNone.Text = "_Do not export data";
            optNone.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Right;
            btnOK.Location = new Point(68, 121);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "_OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += BtnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Right;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new Point(149, 121);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "_Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // gbDataType
            // 
            gbDataType.AutoSize = true;
            gbDataType.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.SetColumnSpan(gbDataType, 2);
            gbDataType.Controls.Add(tableLayoutPanel1);
            gbDataType.Dock = DockStyle.Fill;
            gbDataType.Location = new Point(3, 3);
            gbDataType.Name = "gbDataType";
            gbDataType.Size = new Size(221, 112);
            gbDataType.TabIndex = 0;
            gbDataType.TabStop = false;
            gbDataType.Text = "_Select Data Export Type";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(optPOS, 0, 0);
            tableLayoutPanel1.Controls.Add(optGarbenia, 0, 1);
            tableLayoutPanel1.Controls.Add(optNone, 0, 3);
            tableLayoutPanel1.Controls.Add(optANPR, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 17);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(215, 92);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.AutoSize = true;
            tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutMain.Controls.Add(gbDataType, 0, 0);
            tableLayoutMain.Controls.Add(btnOK, 0, 1);
            tableLayoutMain.Controls.Add(btnCancel, 1, 1);
            tableLayoutMain.Dock = DockStyle.Fill;
            tableLayoutMain.Location = new Point(6, 6);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 2;
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(227, 58);
            tableLayoutMain.TabIndex = 0;
            // 
            // optANPR
            // 
            optANPR.AutoSize = true;
            optANPR.Location = new Point(3, 49);
            optANPR.Name = "optANPR";
            optANPR.Size = new Size(52, 17);
            optANPR.TabIndex = 2;
            optANPR.Text = "ANPR";
            optANPR.UseVisualStyleBackColor = true;
            // 
            // frmSelectDataExportType
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new Size(239, 70);
            Controls.Add(tableLayoutMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSelectDataExportType";
            Padding = new Padding(6);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "_Select Data Export Type";
            gbDataType.ResumeLayout(false);
            gbDataType.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
