/*
 * Shows a topmost alert for one server whose audit log holds errors that must be acknowledged, and
 * offers three choices that each close the form. Launch only sets LaunchAuditLog, Acknowledge All
 * sends the clear request to the server itself, and Later closes without a request. After the form
 * closes, the caller reads LaunchAuditLog and SleepMinutes to decide what to do next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Gui.Forms;
using Vigil.Localization;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.ServerHealth;

public class AckErrorsForm : FormVigilBase
{
    private readonly CServer server;
    private IContainer components;
    private Button btnLaunch;
    private Button btnAck;
    private Button btnLater;
    private Label lblTitle;
    private Vigil.Gui.Ctrl.VigilNumericUpDown udMinutes;
    private Label lblMinute;
    private TableLayoutPanel tableLayoutMain;
    /// <summary>
    /// Stays false unless the launch button was used, so it reads false after acknowledging or
    /// postponing.
    /// </summary>
    public bool LaunchAuditLog { get; set; }

    /// <summary>
    /// The spinner allows 5 to 60 minutes and starts at 5.
    /// </summary>
    public int SleepMinutes => (int) udMinutes.Value;

    public AckErrorsForm(CServer server)
    {
        // Must be set before LoadResourceStrings runs, because the window title reads
        // server.Description.
        this.server = server;

        InitializeComponent();
        InitializeVigilForm(false);
        CenterToParent();
    }

    protected override void LoadResourceStrings()
    {
        base.LoadResourceStrings();

        // With a description of "Main", the title is the localized alert text followed by "
        // [Main]".
        Text = Languages.GetLanString("IDS_ERROR_ALERT") + " [" + server.Description + "]";
        lblTitle.Text = Languages.GetLanString("IDS_AUDIT_LOG_ERRORS_NEED_ACK");
        btnLaunch.Text = Languages.GetLanString("IDS_AUDIT_LOG_VIEWER");
        btnAck.Text = Languages.GetLanString("IDS_ACKNOWLEDGE_ALL");
        btnLater.Text = Languages.GetLanString("IDS_REMIND_ME_LATER");
        lblMinute.Text = Languages.GetLanString("IDS_MINUTES_ABBREV");
    }

    private void BtnLaunch_Click(object sender, EventArgs e)
    {
        LaunchAuditLog = true;

        Close();
    }

    private void BtnAck_Click(object sender, EventArgs e)
    {
        // The request is sent before the form closes.
        server.SendSimpleRequest(ATLREQUESTLib.eCommand.eClearAcknowledgeableErrors, true);
        Close();
    }

    private void BtnLater_Click(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            if (components != null)
                components.Dispose();
        base.Dispose(disposing);
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AckErrorsForm));
        this.btnLaunch = new System.Windows.Forms.Button();
        this.btnAck = new System.Windows.Forms.Button();
        this.btnLater = new System.Windows.Forms.Button();
        this.lblTitle = new System.Windows.Forms.Label();
        this.udMinutes = new Vigil.Gui.Ctrl.VigilNumericUpDown();
        this.lblMinute = new System.Windows.Forms.Label();
        this.tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
        ((System.ComponentModel.ISupportInitialize)(this.udMinutes)).BeginInit();
        this.tableLayoutMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnLaunch
        // 
        this.btnLaunch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnLaunch.AutoSize = true;
        this.btnLaunch.Location = new System.Drawing.Point(3, 29);
        this.btnLaunch.Name = "btnLaunch";
        this.btnLaunch.Size = new System.Drawing.Size(126, 23);
        this.btnLaunch.TabIndex = 0;
        this.btnLaunch.Text = "_Launch Audit Log Viewer";
        this.btnLaunch.UseVisualStyleBackColor = true;
        this.btnLaunch.Click += new System.EventHandler(this.BtnLaunch_Click);
        // 
        // btnAck
        // 
        this.btnAck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAck.AutoSize = true;
        this.btnAck.Location = new System.Drawing.Point(3, 58);
        this.btnAck.Name = "btnAck";
        this.btnAck.Size = new System.Drawing.Size(126, 23);
        this.btnAck.TabIndex = 0;
        this.btnAck.Text = "_Acknowledge All";
        this.btnAck.UseVisualStyleBackColor = true;
        this.btnAck.Click += new System.EventHandler(this.BtnAck_Click);
        // 
        // btnLater
        // 
        this.btnLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.btnLater.AutoSize = true;
        this.btnLater.Location = new System.Drawing.Point(3, 87);
        this.btnLater.Name = "btnLater";
        this.btnLater.Size = new System.Drawing.Size(126, 23);
        this.btnLater.TabIndex = 0;
        this.btnLater.Text = "_Remind Me Later";
        this.btnLater.UseVisualStyleBackColor = true;
        this.btnLater.Click += new System.EventHandler(this.BtnLater_Click);
        // 
        // lblTitle
        // 
        this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.lblTitle.AutoSize = true;
        this.tableLayoutMain.SetColumnSpan(this.lblTitle, 3);
        this.lblTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.Location = new System.Drawing.Point(4, 0);
        this.lblTitle.MaximumSize = new System.Drawing.Size(230, 0);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(202, 26);
        this.lblTitle.TabIndex = 1;
        this.lblTitle.Tag = "DONT_REDRAW";
        this.lblTitle.Text = "_You have errors in your Audit Log that need to be acknowledged!";
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // udMinutes
        // 
        this.udMinutes.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.udMinutes.Location = new System.Drawing.Point(135, 88);
        this.udMinutes.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
        this.udMinutes.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
        this.udMinutes.Name = "udMinutes";
        this.udMinutes.Size = new System.Drawing.Size(45, 21);
        this.udMinutes.TabIndex = 2;
        this.udMinutes.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
        // 
        // lblMinute
        // 
        this.lblMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.lblMinute.AutoSize = true;
        this.lblMinute.Location = new System.Drawing.Point(186, 92);
        this.lblMinute.Name = "lblMinute";
        this.lblMinute.Size = new System.Drawing.Size(21, 13);
        this.lblMinute.TabIndex = 1;
        this.lblMinute.Text = "_m";
        // 
        // tableLayoutMain
        // 
        this.tableLayoutMain.AutoSize = true;
        this.tableLayoutMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutMain.ColumnCount = 3;
        this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutMain.Controls.Add(this.lblTitle, 0, 0);
        this.tableLayoutMain.Controls.Add(this.lblMinute, 2, 3);
        this.tableLayoutMain.Controls.Add(this.udMinutes, 1, 3);
        this.tableLayoutMain.Controls.Add(this.btnLaunch, 0, 1);
        this.tableLayoutMain.Controls.Add(this.btnAck, 0, 2);
        this.tableLayoutMain.Controls.Add(this.btnLater, 0, 3);
        this.tableLayoutMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutMain.Location = new System.Drawing.Point(6, 6);
        this.tableLayoutMain.Name = "tableLayoutMain";
        this.tableLayoutMain.RowCount = 4;
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutMain.Size = new System.Drawing.Size(210, 104);
        this.tableLayoutMain.TabIndex = 3;
        // 
        // AckErrorsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.ClientSize = new System.Drawing.Size(222, 116);
        this.Controls.Add(this.tableLayoutMain);
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AckErrorsForm";
        this.Padding = new System.Windows.Forms.Padding(6);
        this.Text = "_Error Alert";
        this.TopMost = true;
        ((System.ComponentModel.ISupportInitialize)(this.udMinutes)).EndInit();
        this.tableLayoutMain.ResumeLayout(false);
        this.tableLayoutMain.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
