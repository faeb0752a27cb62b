/*
 * A dialog that collects the inputs for a user audit summary and hands them to the calculation
 * form. The inputs are a user name (default "Manager"), a span of 1 to 365 days (default 28)
 * counted back from a "prior to" date, and whether to cover logged-on servers or all servers.
 * Calculate passes these values to frmCalculateUserAudit. Exit closes the dialog.
 */
namespace VIGILClient.UserUsage;

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui.Ctrl;
using Vigil.Gui.Forms;
using Vigil.Localization;

internal class frmCustomUserAuditSummry : FormVigilBase
{
    public Button cmdExit;
    public Button cmdOK;
    public Label lblDays;
    public Label lblLast;
    public GroupBox fraOption;
    private VigilNumericUpDown vigilUpdownTimeSpan;
    private CustomDateTimePicker dtpFrom;
    public Label lblPriorTo;
    private TableLayoutPanel tableLayoutMain;
    private TableLayoutPanel flowLayoutPanel2;
    public Label lblUser;
    private TextBox textBox1;
    private GroupBox fraUsers;
    private FlowLayoutPanel flowLayoutPanel1;
    private RadioButton optGroup;
    private RadioButton optAll;

    #region "Form event handlers"

    public frmCustomUserAuditSummry()
    {
        this.InitializeComponent();
        this.InitializeVigilForm(false, 120);
    }

    protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);
        // Widens the date picker in step with the font. For example, 100 px at a factor of 1.25
        // gives 125. The cast drops any fraction.
        this.dtpFrom.Width = (int)(this.dtpFrom.Width * fontFactor.Width);
    }

    private void CmdExit_Click(object eventSender, EventArgs eventArgs)
    {
        this.Close();
    }

    private void CmdOK_Click(object eventSender, EventArgs eventArgs)
    {
        //Open the calculation form passing the user, date, time span and server option
        var frmCalculateUserAuditObj = new frmCalculateUserAudit(this.textBox1.Text, this.dtpFrom.Value, (int)this.vigilUpdownTimeSpan.Value, this.optGroup.Checked);
        // The dialog stays open while the calculation form runs, so the user can run it again with
        // other inputs. Passing false means "All Servers", since the two radio buttons share one
        // panel.
        frmCalculateUserAuditObj.ShowDialog(this);
    }

    #endregion "Form event handlers"

    #region "VIGIL form implementation"

    /// <summary>
    /// Some captions are fixed English and others are looked up by ID. Afterwards the date picker's
    /// design-time date is replaced with the current date and time.
    /// </summary>
    protected override void LoadResourceStrings()
    {
        this.Text = "User Audit Summary";
        this.lblUser.Text = "User:";
        this.fraOption.Text = "Options";
        this.lblLast.Text = Languages.GetLanString("IDS_CHECK_FOR_LAST", false) + ":";
        this.lblDays.Text = Languages.GetLanString("IDS_DAYS", false);
        this.lblPriorTo.Text = Languages.GetLanString("IDS_PRIOR_TO", false) + ":";
        this.cmdOK.Text = Languages.GetLanString("IDS_CALCULATE", false);
        this.cmdExit.Text = Languages.GetLanString("IDS_EXIT", false);

        // Assigning today's date by default in Prior to
        this.dtpFrom.Value = System.DateTime.Now;
    }

    #endregion "VIGIL form implementation"

    #region "Windows Form Designer generated code"

    /// <summary>
    /// Enter triggers Calculate and Esc triggers Exit, through AcceptButton and CancelButton.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomUserAuditSummry));
        this.cmdExit = new Button();
        this.cmdOK = new Button();
        this.fraOption = new GroupBox();
        this.flowLayoutPanel2 = new TableLayoutPanel();
        this.lblLast = new Label();
        this.vigilUpdownTimeSpan = new VigilNumericUpDown();
        this.lblDays = new Label();
        this.lblPriorTo = new Label();
        this.dtpFrom = new CustomDateTimePicker();
        this.lblUser = new Label();
        this.textBox1 = new TextBox();
        this.tableLayoutMain = new TableLayoutPanel();
        this.fraUsers = new GroupBox();
        this.flowLayoutPanel1 = new FlowLayoutPanel();
        this.optGroup = new RadioButton();
        this.optAll = new RadioButton();
        this.fraOption.SuspendLayout();
        this.flowLayoutPanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.vigilUpdownTimeSpan).BeginInit();
        this.tableLayoutMain.SuspendLayout();
        this.fraUsers.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        //
        // cmdExit
        //
        this.cmdExit.Anchor = AnchorStyles.Left;
        this.cmdExit.AutoSize = true;
        this.cmdExit.BackColor = SystemColors.Control;
        this.cmdExit.Cursor = Cursors.Default;
        this.cmdExit.DialogResult = DialogResult.Cancel;
        this.cmdExit.FlatStyle = FlatStyle.System;
        this.cmdExit.ForeColor = SystemColors.ControlText;
        this.cmdExit.Location = new Point(344, 136);
        this.cmdExit.Margin = new Padding(3, 3, 0, 3);
        this.cmdExit.Name = "cmdExit";
        this.cmdExit.RightToLeft = RightToLeft.No;
        this.cmdExit.Size = new Size(84, 23);
        this.cmdExit.TabIndex = 9;
        this.cmdExit.Text = "_Exit";
        this.cmdExit.TextImageRelation = TextImageRelation.ImageAboveText;
        this.cmdExit.UseVisualStyleBackColor = false;
        this.cmdExit.Click += new EventHandler(this.CmdExit_Click);
        //
        // cmdOK
        //
        this.cmdOK.Anchor = AnchorStyles.Left;
        this.cmdOK.AutoSize = true;
        this.cmdOK.BackColor = SystemColors.Control;
        this.cmdOK.Cursor = Cursors.Default;
        this.cmdOK.FlatStyle = FlatStyle.System;
        this.cmdOK.ForeColor = SystemColors.ControlText;
        this.cmdOK.Location = new Point(254, 136);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.RightToLeft = RightToLeft.No;
        this.cmdOK.Size = new Size(84, 23);
        this.cmdOK.TabIndex = 8;
        this.cmdOK.Text = "_Calculate";
        this.cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
        this.cmdOK.UseVisualStyleBackColor = false;
        this.cmdOK.Click += new EventHandler(this.CmdOK_Click);
        //
        // fraOption
        //
        this.fraOption.AutoSize = true;
        this.fraOption.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutMain.SetColumnSpan(this.fraOption, 3);
        this.fraOption.Controls.Add(this.flowLayoutPanel2);
        this.fraOption.Dock = DockStyle.Fill;
        this.fraOption.Location = new Point(0, 0);
        this.fraOption.Margin = new Padding(0, 0, 0, 8);
        this.fraOption.Name = "fraOption";
        this.fraOption.Size = new Size(428, 74);
        this.fraOption.TabIndex = 12;
        this.fraOption.TabStop = false;
        this.fraOption.Text = "_Option";
        //
        // flowLayoutPanel2
        //
        this.flowLayoutPanel2.AutoSize = true;
        this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel2.ColumnCount = 5;
        this.flowLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.flowLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.flowLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.flowLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.flowLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
        this.flowLayoutPanel2.Controls.Add(this.lblLast, 0, 1);
        this.flowLayoutPanel2.Controls.Add(this.vigilUpdownTimeSpan, 1, 1);
        this.flowLayoutPanel2.Controls.Add(this.lblDays, 2, 1);
        this.flowLayoutPanel2.Controls.Add(this.lblPriorTo, 3, 1);
        this.flowLayoutPanel2.Controls.Add(this.dtpFrom, 4, 1);
        this.flowLayoutPanel2.Controls.Add(this.lblUser, 0, 0);
        this.flowLayoutPanel2.Controls.Add(this.textBox1, 1, 0);
        this.flowLayoutPanel2.Dock = DockStyle.Fill;
        this.flowLayoutPanel2.Location = new Point(3, 17);
        this.flowLayoutPanel2.Name = "flowLayoutPanel2";
        this.flowLayoutPanel2.RowCount = 2;
        this.flowLayoutPanel2.RowStyles.Add(new RowStyle());
        this.flowLayoutPanel2.RowStyles.Add(new RowStyle());
        this.flowLayoutPanel2.Size = new Size(422, 54);
        this.flowLayoutPanel2.TabIndex = 14;
        //
        // lblLast
        //
        this.lblLast.Anchor = AnchorStyles.Left;
        this.lblLast.AutoSize = true;
        this.lblLast.BackColor = SystemColors.Control;
        this.lblLast.Cursor = Cursors.Default;
        this.lblLast.FlatStyle = FlatStyle.System;
        this.lblLast.ForeColor = SystemColors.ControlText;
        this.lblLast.Location = new Point(3, 34);
        this.lblLast.Name = "lblLast";
        this.lblLast.RightToLeft = RightToLeft.No;
        this.lblLast.Size = new Size(86, 13);
        this.lblLast.TabIndex = 15;
        this.lblLast.Text = "_Check for Last:";
        this.lblLast.TextAlign = ContentAlignment.MiddleLeft;
        //
        // vigilUpdownTimeSpan
        //
        this.vigilUpdownTimeSpan.Anchor = AnchorStyles.Left;
        this.vigilUpdownTimeSpan.Location = new Point(95, 30);
        this.vigilUpdownTimeSpan.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
        this.vigilUpdownTimeSpan.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.vigilUpdownTimeSpan.Name = "vigilUpdownTimeSpan";
        this.vigilUpdownTimeSpan.Size = new Size(72, 21);
        this.vigilUpdownTimeSpan.TabIndex = 20;
        this.vigilUpdownTimeSpan.Value = new decimal(new int[] { 28, 0, 0, 0 });
        //
        // lblDays
        //
        this.lblDays.Anchor = AnchorStyles.Left;
        this.lblDays.AutoSize = true;
        this.lblDays.BackColor = SystemColors.Control;
        this.lblDays.Cursor = Cursors.Default;
        this.lblDays.FlatStyle = FlatStyle.System;
        this.lblDays.ForeColor = SystemColors.ControlText;
        this.lblDays.Location = new Point(173, 34);
        this.lblDays.Name = "lblDays";
        this.lblDays.RightToLeft = RightToLeft.No;
        this.lblDays.Size = new Size(37, 13);
        this.lblDays.TabIndex = 16;
        this.lblDays.Text = "_Days";
        //
        // lblPriorTo
        //
        this.lblPriorTo.Anchor = AnchorStyles.Left;
        this.lblPriorTo.AutoSize = true;
        this.lblPriorTo.BackColor = SystemColors.Control;
        this.lblPriorTo.Cursor = Cursors.Default;
        this.lblPriorTo.FlatStyle = FlatStyle.System;
        this.lblPriorTo.ForeColor = SystemColors.ControlText;
        this.lblPriorTo.Location = new Point(216, 34);
        this.lblPriorTo.Name = "lblPriorTo";
        this.lblPriorTo.RightToLeft = RightToLeft.No;
        this.lblPriorTo.Size = new Size(54, 13);
        this.lblPriorTo.TabIndex = 16;
        this.lblPriorTo.Text = "_Prior To:";
        this.lblPriorTo.TextAlign = ContentAlignment.MiddleRight;
        //
        // dtpFrom
        //
        this.dtpFrom.Anchor = AnchorStyles.Left;
        this.dtpFrom.Format = DateTimePickerFormat.Short;
        this.dtpFrom.Location = new Point(276, 30);
        this.dtpFrom.Name = "dtpFrom";
        this.dtpFrom.Size = new Size(100, 21);
        this.dtpFrom.TabIndex = 17;
        this.dtpFrom.Value = new DateTime(2017, 4, 27, 0, 0, 0, 0);
        //
        // lblUser
        //
        this.lblUser.Anchor = AnchorStyles.Left;
        this.lblUser.AutoSize = true;
        this.lblUser.BackColor = SystemColors.Control;
        this.lblUser.Cursor = Cursors.Default;
        this.lblUser.FlatStyle = FlatStyle.System;
        this.lblUser.ForeColor = SystemColors.ControlText;
        this.lblUser.Location = new Point(3, 7);
        this.lblUser.Name = "lblUser";
        this.lblUser.RightToLeft = RightToLeft.No;
        this.lblUser.Size = new Size(39, 13);
        this.lblUser.TabIndex = 15;
        this.lblUser.Text = "_User:";
        this.lblUser.TextAlign = ContentAlignment.MiddleLeft;
        //
        // textBox1
        //
        this.textBox1.Anchor = AnchorStyles.Left;
        this.textBox1.Location = new Point(95, 3);
        this.textBox1.Name = "textBox1";
        this.textBox1.Size = new Size(72, 21);
        this.textBox1.TabIndex = 21;
        this.textBox1.Text = "Manager";
        //
        // tableLayoutMain
        //
        this.tableLayoutMain.AutoSize = true;
        this.tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutMain.ColumnCount = 3;
        this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutMain.Controls.Add(this.cmdExit, 2, 2);
        this.tableLayoutMain.Controls.Add(this.cmdOK, 1, 2);
        this.tableLayoutMain.Controls.Add(this.fraOption, 0, 0);
        this.tableLayoutMain.Controls.Add(this.fraUsers, 0, 1);
        this.tableLayoutMain.Dock = DockStyle.Fill;
        this.tableLayoutMain.Location = new Point(8, 8);
        this.tableLayoutMain.Name = "tableLayoutMain";
        this.tableLayoutMain.RowCount = 3;
        this.tableLayoutMain.RowStyles.Add(new RowStyle());
        this.tableLayoutMain.RowStyles.Add(new RowStyle());
        this.tableLayoutMain.RowStyles.Add(new RowStyle());
        this.tableLayoutMain.Size = new Size(428, 160);
        this.tableLayoutMain.TabIndex = 14;
        //
        // fraUsers
        //
        this.fraUsers.AutoSize = true;
        this.fraUsers.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutMain.SetColumnSpan(this.fraUsers, 3);
        this.fraUsers.Controls.Add(this.flowLayoutPanel1);
        this.fraUsers.Dock = DockStyle.Fill;
        this.fraUsers.Location = new Point(0, 82);
        this.fraUsers.Margin = new Padding(0, 0, 0, 8);
        this.fraUsers.Name = "fraUsers";
        this.fraUsers.Size = new Size(428, 43);
        this.fraUsers.TabIndex = 13;
        this.fraUsers.TabStop = false;
        this.fraUsers.Text = "Servers";
        //
        // flowLayoutPanel1
        //
        this.flowLayoutPanel1.AutoSize = true;
        this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel1.Controls.Add(this.optGroup);
        this.flowLayoutPanel1.Controls.Add(this.optAll);
        this.flowLayoutPanel1.Dock = DockStyle.Fill;
        this.flowLayoutPanel1.Location = new Point(3, 17);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new Size(422, 23);
        this.flowLayoutPanel1.TabIndex = 4;
        this.flowLayoutPanel1.WrapContents = false;
        //
        // optGroup
        //
        this.optGroup.Anchor = AnchorStyles.Left;
        this.optGroup.AutoSize = true;
        this.optGroup.Checked = true;
        this.optGroup.Location = new Point(3, 3);
        this.optGroup.Name = "optGroup";
        this.optGroup.Size = new Size(117, 17);
        this.optGroup.TabIndex = 1;
        this.optGroup.TabStop = true;
        this.optGroup.Text = "Logged On Servers";
        this.optGroup.TextAlign = ContentAlignment.TopLeft;
        this.optGroup.UseVisualStyleBackColor = true;
        //
        // optAll
        //
        this.optAll.Anchor = AnchorStyles.Left;
        this.optAll.AutoSize = true;
        this.optAll.Location = new Point(126, 3);
        this.optAll.Name = "optAll";
        this.optAll.Size = new Size(76, 17);
        this.optAll.TabIndex = 2;
        this.optAll.Text = "All Servers";
        this.optAll.TextAlign = ContentAlignment.TopLeft;
        this.optAll.UseVisualStyleBackColor = true;
        //
        // frmCustomUserAuditSummry
        //
        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.BackColor = SystemColors.Control;
        this.CancelButton = this.cmdExit;
        this.ClientSize = new Size(444, 176);
        this.Controls.Add(this.tableLayoutMain);
        this.Cursor = Cursors.Default;
        this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Location = new Point(3, 29);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmCustomUserAuditSummry";
        this.Padding = new Padding(8);
        this.RightToLeft = RightToLeft.No;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "_User Performance Report";
        this.fraOption.ResumeLayout(false);
        this.fraOption.PerformLayout();
        this.flowLayoutPanel2.ResumeLayout(false);
        this.flowLayoutPanel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this.vigilUpdownTimeSpan).EndInit();
        this.tableLayoutMain.ResumeLayout(false);
        this.tableLayoutMain.PerformLayout();
        this.fraUsers.ResumeLayout(false);
        this.fraUsers.PerformLayout();
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion "Windows Form Designer generated code"
}
