using System.Drawing;
using System.Windows.Forms;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Controls;
using Vigil.Localization;
namespace VIGILClient.POS
{
    partial class frmServerLivePOS
    {
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Idx;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_TimeStamp;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Receipt;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Reg;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Cashier;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Code;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Quantity;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Item;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Amount;
        public VigilListView lvwPOSLiveResults;
        ColumnHeader _lvwPOSLiveResults_ColumnHeader_Terminal;
        ContextMenuStripPOS posContextMenuStrip;
        private Label lblRegister;
        private Vigil.Gui.Ctrl.VigilComboBox cmbRegister;
        private Button cmdPopout;
        private TableLayoutPanel tableLayoutPanel1;


        /// <summary>
        /// Gives the lvwPOSLiveResults columns their key names.
        /// </summary>
        private void lvwPOSLiveResults_InitializeColumnKeys()
        {
            _lvwPOSLiveResults_ColumnHeader_Idx.Name = "idx";
            _lvwPOSLiveResults_ColumnHeader_TimeStamp.Name = "TimeStamp";
            _lvwPOSLiveResults_ColumnHeader_Receipt.Name = "ReceiptNum";
            _lvwPOSLiveResults_ColumnHeader_Reg.Name = "RegNum";
            _lvwPOSLiveResults_ColumnHeader_Code.Name = "Code";
            _lvwPOSLiveResults_ColumnHeader_Item.Name = "Item";
            _lvwPOSLiveResults_ColumnHeader_Amount.Name = "Amount";
        }

        /// <summary>
        /// This routine initializes the form.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmServerLivePOS));

            lblRegister = new Label();
            cmbRegister = new Vigil.Gui.Ctrl.VigilComboBox();
            cmdPopout = new Button();
            tableLayoutPanel1 = new TableLayoutPanel();
            lvwPOSLiveResults = new VigilListView();
            _lvwPOSLiveResults_ColumnHeader_Idx = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_TimeStamp = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Receipt = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Reg = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Cashier = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Code = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Quantity = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Item = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Amount = new ColumnHeader();
            _lvwPOSLiveResults_ColumnHeader_Terminal = new ColumnHeader();
            posContextMenuStrip = new ContextMenuStripPOS();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // lblRegister
            // 
            lblRegister.Anchor = AnchorStyles.Left;
            lblRegister.AutoSize = true;
            lblRegister.Location = new System.Drawing.Point(3, 7);
            lblRegister.Name = "lblRegister";
            lblRegister.Size = new System.Drawing.Size(47, 13);
            lblRegister.TabIndex = 4;
            lblRegister.Text = "Register";
            // 
            // cmbRegister
            // 
            cmbRegister.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbRegister.BackColor = System.Drawing.SystemColors.Window;
            cmbRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbRegister.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbRegister.ForeColor = System.Drawing.SystemColors.WindowText;
            cmbRegister.FormattingEnabled = true;
            cmbRegister.Location = new System.Drawing.Point(56, 3);
            cmbRegister.Name = "cmbRegister";
            cmbRegister.Size = new System.Drawing.Size(148, 21);
            cmbRegister.TabIndex = 5;
            cmbRegister.SelectedIndexChanged += CmbRegister_SelectedIndexChanged;
            // 
            // cmdPopout
            // 
            cmdPopout.Anchor = AnchorStyles.Right;
            cmdPopout.Location = new System.Drawing.Point(210, 3);
            cmdPopout.Name = "cmdPopout";
            cmdPopout.Size = new System.Drawing.Size(75, 21);
            cmdPopout.TabIndex = 6;
            cmdPopout.Text = "Pop out";
            cmdPopout.UseVisualStyleBackColor = true;
            cmdPopout.Click += CmdPopout_Click;
            //
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(cmdPopout, 2, 0);
            tableLayoutPanel1.Controls.Add(cmbRegister, 1, 0);
            tableLayoutPanel1.Controls.Add(lblRegister, 0, 0);
            tableLayoutPanel1.Controls.Add(lvwPOSLiveResults, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(288, 495);
            tableLayoutPanel1.TabIndex = 9;
            // 
            // lvwPOSLiveResults
            // 
            lvwPOSLiveResults.AllowColumnReorder = true;
            lvwPOSLiveResults.AutoArrange = false;
            lvwPOSLiveResults.BackColor = System.Drawing.SystemColors.Window;
            lvwPOSLiveResults.BorderStyle = BorderStyle.FixedSingle;
            lvwPOSLiveResults.Columns.AddRange(new ColumnHeader[] { _lvwPOSLiveResults_ColumnHeader_Idx, _lvwPOSLiveResults_ColumnHeader_TimeStamp, _lvwPOSLiveResults_ColumnHeader_Receipt, _lvwPOSLiveResults_ColumnHeader_Reg, _lvwPOSLiveResults_ColumnHeader_Cashier, _lvwPOSLiveResults_ColumnHeader_Code, _lvwPOSLiveResults_ColumnHeader_Quantity, _lvwPOSLiveResults_ColumnHeader_Item, _lvwPOSLiveResults_ColumnHeader_Amount, _lvwPOSLiveResults_ColumnHeader_Terminal });
            tableLayoutPanel1.SetColumnSpan(lvwPOSLiveResults, 3);
            lvwPOSLiveResults.ContextMenuStrip = posContextMenuStrip;
            lvwPOSLiveResults.Dock = DockStyle.Fill;
            lvwPOSLiveResults.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lvwPOSLiveResults.ForeColor = System.Drawing.SystemColors.WindowText;
            lvwPOSLiveResults.FullRowSelect = true;
            lvwPOSLiveResults.GridLines = true;
            lvwPOSLiveResults.HideSelection = false;
            lvwPOSLiveResults.Location = new System.Drawing.Point(3, 30);
            lvwPOSLiveResults.Name = "lvwPOSLiveResults";
            lvwPOSLiveResults.OwnerDraw = true;
            lvwPOSLiveResults.Size = new System.Drawing.Size(282, 462);
            lvwPOSLiveResults.TabIndex = 0;
            lvwPOSLiveResults.Tag = "SearchForm";
            lvwPOSLiveResults.UseCompatibleStateImageBehavior = false;
            lvwPOSLiveResults.View = View.Details;
            lvwPOSLiveResults.DoubleClick += LvwPOSLiveResults_DoubleClick;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Idx
            // 
            _lvwPOSLiveResults_ColumnHeader_Idx.Text = "Idx";
            _lvwPOSLiveResults_ColumnHeader_Idx.Width = 28;
            // 
            // _lvwPOSLiveResults_ColumnHeader_TimeStamp
            // 
            _lvwPOSLiveResults_ColumnHeader_TimeStamp.Text = "TimeStamp";
            _lvwPOSLiveResults_ColumnHeader_TimeStamp.Width = 122;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Receipt
            // 
            _lvwPOSLiveResults_ColumnHeader_Receipt.Text = "Receipt#";
            _lvwPOSLiveResults_ColumnHeader_Receipt.TextAlign = HorizontalAlignment.Center;
            _lvwPOSLiveResults_ColumnHeader_Receipt.Width = 59;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Reg
            // 
            _lvwPOSLiveResults_ColumnHeader_Reg.Text = "Reg#";
            _lvwPOSLiveResults_ColumnHeader_Reg.TextAlign = HorizontalAlignment.Center;
            _lvwPOSLiveResults_ColumnHeader_Reg.Width = 40;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Cashier
            // 
            _lvwPOSLiveResults_ColumnHeader_Cashier.Text = "Cashier";
            _lvwPOSLiveResults_ColumnHeader_Cashier.Width = 49;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Code
            // 
            _lvwPOSLiveResults_ColumnHeader_Code.Text = "Code";
            _lvwPOSLiveResults_ColumnHeader_Code.TextAlign = HorizontalAlignment.Center;
            _lvwPOSLiveResults_ColumnHeader_Code.Width = 37;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Quantity
            // 
            _lvwPOSLiveResults_ColumnHeader_Quantity.Text = "Quantity";
            _lvwPOSLiveResults_ColumnHeader_Quantity.Width = 54;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Item
            // 
            _lvwPOSLiveResults_ColumnHeader_Item.Text = "Item";
            _lvwPOSLiveResults_ColumnHeader_Item.Width = 62;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Amount
            // 
            _lvwPOSLiveResults_ColumnHeader_Amount.Text = "Amount";
            _lvwPOSLiveResults_ColumnHeader_Amount.TextAlign = HorizontalAlignment.Right;
            _lvwPOSLiveResults_ColumnHeader_Amount.Width = 51;
            // 
            // _lvwPOSLiveResults_ColumnHeader_Terminal
            // 
            _lvwPOSLiveResults_ColumnHeader_Terminal.Text = "Terminal";
            _lvwPOSLiveResults_ColumnHeader_Terminal.TextAlign = HorizontalAlignment.Center;
            _lvwPOSLiveResults_ColumnHeader_Terminal.Width = 77;
            // 
            // posContextMenuStrip
            // 
            posContextMenuStrip.Font = new System.Drawing.Font("Tahoma", 9F);
            posContextMenuStrip.Name = "posContextMenuStrip";
            posContextMenuStrip.ShowItemToolTips = false;
            posContextMenuStrip.Size = new System.Drawing.Size(260, 180);
            posContextMenuStrip.MnuPOSCopyClick += this.PosContextMenuStrip_mnuPOSCopyClick;
            posContextMenuStrip.MnuResetColumnOrderClick += this.PosContextMenuStrip_mnuResetColumnOrderClick;
            posContextMenuStrip.MnuResetColumnWidthsClick += this.PosContextMenuStrip_mnuResetColumnWidthsClick;
            posContextMenuStrip.MnuPOSExportDataOnlyClick += this.PosContextMenuStrip_mnuPOSExportDataOnlyClick;
            posContextMenuStrip.MnuPOSPrintClick += this.PosContextMenuStrip_mnuPOSPrintClick;
            posContextMenuStrip.MnuSearchOneMinClick += this.PosContextMenuStrip_mnuSearchOneMinClick;
            posContextMenuStrip.MnuSearchFiveMinsClick += this.PosContextMenuStrip_mnuSearchFiveMinsClick;
            posContextMenuStrip.MnuSearchTenMinsClick += this.PosContextMenuStrip_mnuSearchTenMinsClick;
            posContextMenuStrip.MnuInstantlyReplayClick += this.PosContextMenuStrip_mnuInstantlySearchClick;
            posContextMenuStrip.Opening += PosContextMenuStrip_Opening;
            // 
            // frmServerLivePOS
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            AutoSize = true;
            BackColor = SystemColors.Control;
            ClientSize = new System.Drawing.Size(294, 501);
            Controls.Add(tableLayoutPanel1);
            Cursor = Cursors.Default;
            DockedImageKey = "POSLive";
            Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Location = new System.Drawing.Point(4, 30);
            Name = "frmServerLivePOS";
            Padding = new System.Windows.Forms.Padding(3);
            RightToLeft = RightToLeft.No;
            Text = "Live POSRegistryItems Data - [xxx]";
            Activated += FrmServerLivePOS_Activated;
            Closed += FrmServerLivePOS_Closed;
            Load += FrmServerLivePOS_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
