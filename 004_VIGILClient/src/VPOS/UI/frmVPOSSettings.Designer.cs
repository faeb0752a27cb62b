using Vigil.Gui.Ctrl;
namespace VIGILClient.VPOS.UI;

partial class frmVPOSSettings
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public System.Windows.Forms.ImageList ilsAddEditDeleteEnabled;
    public System.Windows.Forms.Button cmdOK;
    public System.Windows.Forms.Button cmdCancel;
    public System.Windows.Forms.OpenFileDialog CommonDialog1Open;
    private System.Windows.Forms.TabPage site;
    private System.Windows.Forms.TabPage alarm;
    private System.Windows.Forms.TabPage email;
    private System.Windows.Forms.TabPage database;
    private System.Windows.Forms.TabPage general;
    public VigilTabControl SSTab1;
    private VPOSSiteContactInfoUI contactUI;
    private VPOSAlarmCategoryUI alarmUI;
    private VPOSEmailCategoryUI emailUI;
    private VPOSDatabaseCategoryUI databaseUI;
    private VPOSGeneralCategoryUI generalUI;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVPOSSettings));
        this.ilsAddEditDeleteEnabled = new System.Windows.Forms.ImageList(this.components);
        this.cmdOK = new System.Windows.Forms.Button();
        this.cmdCancel = new System.Windows.Forms.Button();
        this.CommonDialog1Open = new System.Windows.Forms.OpenFileDialog();
        this.site = new System.Windows.Forms.TabPage();
        this.contactUI = new VIGILClient.VPOS.UI.VPOSSiteContactInfoUI();
        this.alarm = new System.Windows.Forms.TabPage();
        this.alarmUI = new VIGILClient.VPOS.UI.VPOSAlarmCategoryUI();
        this.email = new System.Windows.Forms.TabPage();
        this.emailUI = new VIGILClient.VPOS.UI.VPOSEmailCategoryUI();
        this.database = new System.Windows.Forms.TabPage();
        this.databaseUI = new VIGILClient.VPOS.UI.VPOSDatabaseCategoryUI();
        this.general = new System.Windows.Forms.TabPage();
        this.generalUI = new VIGILClient.VPOS.UI.VPOSGeneralCategoryUI();
        this.SSTab1 = new VigilTabControl();
        this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
        this.site.SuspendLayout();
        this.alarm.SuspendLayout();
        this.email.SuspendLayout();
        this.database.SuspendLayout();
        this.general.SuspendLayout();
        this.SSTab1.SuspendLayout();
        this.flowLayoutPanel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // ilsAddEditDeleteEnabled
        // 
        this.ilsAddEditDeleteEnabled.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilsAddEditDeleteEnabled.ImageStream")));
        this.ilsAddEditDeleteEnabled.TransparentColor = System.Drawing.Color.Silver;
        this.ilsAddEditDeleteEnabled.Images.SetKeyName(0, "");
        this.ilsAddEditDeleteEnabled.Images.SetKeyName(1, "");
        this.ilsAddEditDeleteEnabled.Images.SetKeyName(2, "");
        this.ilsAddEditDeleteEnabled.Images.SetKeyName(3, "");
        // 
        // cmdOK
        // 
        this.cmdOK.AutoSize = true;
        this.cmdOK.BackColor = System.Drawing.SystemColors.Control;
        this.cmdOK.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdOK.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cmdOK.Location = new System.Drawing.Point(435, 3);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmdOK.Size = new System.Drawing.Size(84, 23);
        this.cmdOK.TabIndex = 19;
        this.cmdOK.Text = "_&OK";
        this.cmdOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdOK.UseVisualStyleBackColor = false;
        this.cmdOK.Click += new System.EventHandler(this.CmdOK_Click);
        // 
        // cmdCancel
        // 
        this.cmdCancel.AutoSize = true;
        this.cmdCancel.BackColor = System.Drawing.SystemColors.Control;
        this.cmdCancel.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.cmdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
        this.cmdCancel.Location = new System.Drawing.Point(525, 3);
        this.cmdCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.cmdCancel.Size = new System.Drawing.Size(84, 23);
        this.cmdCancel.TabIndex = 20;
        this.cmdCancel.Text = "_&Cancel";
        this.cmdCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.cmdCancel.UseVisualStyleBackColor = false;
        // 
        // site
        // 
        this.site.Controls.Add(this.contactUI);
        this.site.Location = new System.Drawing.Point(4, 22);
        this.site.Name = "site";
        this.site.Size = new System.Drawing.Size(601, 419);
        this.site.TabIndex = 4;
        this.site.Text = "_Site Contact Settings";
        // 
        // contactUI
        // 
        this.contactUI.AutoSize = true;
        this.contactUI.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.contactUI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.contactUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.contactUI.Location = new System.Drawing.Point(0, 0);
        this.contactUI.Name = "contactUI";
        this.contactUI.Padding = new System.Windows.Forms.Padding(3);
        this.contactUI.Size = new System.Drawing.Size(601, 419);
        this.contactUI.TabIndex = 0;
        // 
        // alarm
        // 
        this.alarm.Controls.Add(this.alarmUI);
        this.alarm.Location = new System.Drawing.Point(4, 22);
        this.alarm.Name = "alarm";
        this.alarm.Size = new System.Drawing.Size(601, 419);
        this.alarm.TabIndex = 3;
        this.alarm.Text = "_Alarm Settings";
        // 
        // alarmUI
        // 
        this.alarmUI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.alarmUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.alarmUI.Location = new System.Drawing.Point(0, 0);
        this.alarmUI.Name = "alarmUI";
        this.alarmUI.Padding = new System.Windows.Forms.Padding(3);
        this.alarmUI.Size = new System.Drawing.Size(601, 419);
        this.alarmUI.TabIndex = 0;
        // 
        // email
        // 
        this.email.Controls.Add(this.emailUI);
        this.email.Location = new System.Drawing.Point(4, 22);
        this.email.Name = "email";
        this.email.Size = new System.Drawing.Size(601, 419);
        this.email.TabIndex = 2;
        this.email.Text = "_Email Settings";
        // 
        // emailUI
        // 
        this.emailUI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.emailUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.emailUI.Location = new System.Drawing.Point(0, 0);
        this.emailUI.Name = "emailUI";
        this.emailUI.Padding = new System.Windows.Forms.Padding(3);
        this.emailUI.Size = new System.Drawing.Size(601, 419);
        this.emailUI.TabIndex = 0;
        // 
        // database
        // 
        this.database.Controls.Add(this.databaseUI);
        this.database.Location = new System.Drawing.Point(4, 22);
        this.database.Name = "database";
        this.database.Size = new System.Drawing.Size(601, 419);
        this.database.TabIndex = 1;
        this.database.Text = "_Database Settings";
        // 
        // databaseUI
        // 
        this.databaseUI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.databaseUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.databaseUI.Location = new System.Drawing.Point(0, 0);
        this.databaseUI.Name = "databaseUI";
        this.databaseUI.Padding = new System.Windows.Forms.Padding(3);
        this.databaseUI.Size = new System.Drawing.Size(601, 419);
        this.databaseUI.TabIndex = 0;
        // 
        // general
        // 
        this.general.Controls.Add(this.generalUI);
        this.general.Location = new System.Drawing.Point(4, 22);
        this.general.Name = "general";
        this.general.Size = new System.Drawing.Size(601, 419);
        this.general.TabIndex = 0;
        this.general.Text = "_General";
        // 
        // generalUI
        // 
        this.generalUI.Dock = System.Windows.Forms.DockStyle.Fill;
        this.generalUI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.generalUI.Location = new System.Drawing.Point(0, 0);
        this.generalUI.Name = "generalUI";
        this.generalUI.Padding = new System.Windows.Forms.Padding(3);
        this.generalUI.Size = new System.Drawing.Size(601, 419);
        this.generalUI.TabIndex = 0;
        // 
        // SSTab1
        // 
        this.SSTab1.Controls.Add(this.general);
        this.SSTab1.Controls.Add(this.database);
        this.SSTab1.Controls.Add(this.email);
        this.SSTab1.Controls.Add(this.alarm);
        this.SSTab1.Controls.Add(this.site);
        this.SSTab1.Dock = System.Windows.Forms.DockStyle.Top;
        this.SSTab1.IsSuppressSelectedIndexChangedEvent = false;
        this.SSTab1.IsSuppressSelectingEvent = false;
        this.SSTab1.ItemSize = new System.Drawing.Size(88, 18);
        this.SSTab1.Location = new System.Drawing.Point(8, 8);
        this.SSTab1.Name = "SSTab1";
        this.SSTab1.SelectedIndex = 0;
        this.SSTab1.Size = new System.Drawing.Size(609, 445);
        this.SSTab1.TabIndex = 22;
        this.SSTab1.SelectedIndexChanged += new System.EventHandler(this.SSTab1_SelectedIndexChanged);
        // 
        // flowLayoutPanel1
        // 
        this.flowLayoutPanel1.AutoSize = true;
        this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.flowLayoutPanel1.Controls.Add(this.cmdCancel);
        this.flowLayoutPanel1.Controls.Add(this.cmdOK);
        this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
        this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 453);
        this.flowLayoutPanel1.Name = "flowLayoutPanel1";
        this.flowLayoutPanel1.Size = new System.Drawing.Size(609, 29);
        this.flowLayoutPanel1.TabIndex = 23;
        // 
        // frmVPOSSettings
        // 
        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(625, 485);
        this.Controls.Add(this.flowLayoutPanel1);
        this.Controls.Add(this.SSTab1);
        this.Cursor = System.Windows.Forms.Cursors.Default;
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Location = new System.Drawing.Point(3, 22);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmVPOSSettings";
        this.Padding = new System.Windows.Forms.Padding(8);
        this.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "_Settings";
        this.Shown += new System.EventHandler(this.FrmVPOSSettings_Shown);
        this.site.ResumeLayout(false);
        this.site.PerformLayout();
        this.alarm.ResumeLayout(false);
        this.email.ResumeLayout(false);
        this.database.ResumeLayout(false);
        this.general.ResumeLayout(false);
        this.SSTab1.ResumeLayout(false);
        this.flowLayoutPanel1.ResumeLayout(false);
        this.flowLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
