using System.ComponentModel;
using System.Windows.Forms;

namespace VIGILClient.ServerDiagnostics;

public partial class frmDataDrives
{
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutMain;
    private GroupBox gbDriveStatus;
    private Vigil.Gui.Ctrl.VigilTabControl driveTab;
    private TabPage videoTab;
    public Vigil.Gui.Controls.VigilListView lvwDataDrives;
    private ColumnHeader colDriveStatus;
    private ColumnHeader colDrivePath;
    private ColumnHeader colDriveSpace;
    private TabPage audioTab;
    public Vigil.Gui.Controls.VigilListView lvwAudioDrives;
    private ColumnHeader colAudioStatus;
    private ColumnHeader colAudioDrive;
    private ColumnHeader colAudioFree;
    public Button cmdOK;
    public Label lblInfo;
    public ImageList ilsDriveStatus;
    public System.Windows.Forms.Timer timerUpdate;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataDrives));
        tableLayoutMain = new TableLayoutPanel();
        gbDriveStatus = new GroupBox();
        driveTab = new Vigil.Gui.Ctrl.VigilTabControl();
        videoTab = new TabPage();
        lvwDataDrives = new Vigil.Gui.Controls.VigilListView();
        colDriveStatus = new ColumnHeader();
        colDrivePath = new ColumnHeader();
        colDriveSpace = new ColumnHeader();
        ilsDriveStatus = new ImageList(components);
        audioTab = new TabPage();
        lvwAudioDrives = new Vigil.Gui.Controls.VigilListView();
        colAudioStatus = new ColumnHeader();
        colAudioDrive = new ColumnHeader();
        colAudioFree = new ColumnHeader();
        cmdOK = new Button();
        lblInfo = new Label();
        timerUpdate = new System.Windows.Forms.Timer(components);
        tableLayoutMain.SuspendLayout();
        gbDriveStatus.SuspendLayout();
        driveTab.SuspendLayout();
        videoTab.SuspendLayout();
        audioTab.SuspendLayout();
        SuspendLayout();
        //
        // tableLayoutMain
        //
        tableLayoutMain.AutoSize     = true;
        tableLayoutMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        tableLayoutMain.ColumnCount  = 2;
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tableLayoutMain.ColumnStyles.Add(new ColumnStyle());
        tableLayoutMain.Controls.Add(gbDriveStatus, 0, 0);
        tableLayoutMain.Controls.Add(cmdOK,         1, 1);
        tableLayoutMain.Controls.Add(lblInfo,       0, 1);
        tableLayoutMain.Dock     = DockStyle.Fill;
        tableLayoutMain.Location = new System.Drawing.Point(6, 6);
        tableLayoutMain.Name     = "tableLayoutMain";
        tableLayoutMain.RowCount = 2;
        tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
        tableLayoutMain.RowStyles.Add(new RowStyle());
        tableLayoutMain.Size      = new System.Drawing.Size(412, 249);
        tableLayoutMain.TabIndex  = 4;
        //
        // gbDriveStatus
        //
        tableLayoutMain.SetColumnSpan(gbDriveStatus, 2);
        gbDriveStatus.Controls.Add(driveTab);
        gbDriveStatus.Dock     = DockStyle.Fill;
        gbDriveStatus.Location = new System.Drawing.Point(3, 3);
        gbDriveStatus.Name     = "gbDriveStatus";
        gbDriveStatus.Size     = new System.Drawing.Size(406, 212);
        gbDriveStatus.TabIndex = 5;
        gbDriveStatus.TabStop  = false;
        gbDriveStatus.Text     = "_Drive Status";
        //
        // driveTab
        //
        driveTab.Controls.Add(videoTab);
        driveTab.Controls.Add(audioTab);
        driveTab.Dock                          = DockStyle.Fill;
        driveTab.IsSuppressSelectedIndexChangedEvent = false;
        driveTab.IsSuppressSelectingEvent           = false;
        driveTab.Location = new System.Drawing.Point(3, 17);
        driveTab.Name     = "driveTab";
        driveTab.SelectedIndex = 0;
        driveTab.Size          = new System.Drawing.Size(400, 192);
        driveTab.TabIndex      = 4;
        //
        // videoTab
        //
        videoTab.Controls.Add(lvwDataDrives);
        videoTab.Location = new System.Drawing.Point(4, 22);
        videoTab.Name     = "videoTab";
        videoTab.Padding  = new Padding(3);
        videoTab.Size     = new System.Drawing.Size(392, 166);
        videoTab.TabIndex = 0;
        videoTab.Text     = "_Video";
        videoTab.UseVisualStyleBackColor = true;
        //
        // lvwDataDrives
        //
        lvwDataDrives.BackColor = System.Drawing.SystemColors.Window;
        lvwDataDrives.BorderStyle = BorderStyle.FixedSingle;
        lvwDataDrives.Columns.AddRange(new ColumnHeader[] { colDriveStatus, colDrivePath, colDriveSpace });
        lvwDataDrives.Dock = DockStyle.Fill;
        lvwDataDrives.ForeColor = System.Drawing.SystemColors.WindowText;
        lvwDataDrives.FullRowSelect = true;
        lvwDataDrives.HideSelection = false;
        lvwDataDrives.Location = new System.Drawing.Point(3,  3);
        lvwDataDrives.Name = "lvwDataDrives";
        lvwDataDrives.OwnerDraw     = true;
        lvwDataDrives.Size          = new System.Drawing.Size(386, 160);
        lvwDataDrives.SmallImageList = ilsDriveStatus;
        lvwDataDrives.TabIndex      = 4;
        lvwDataDrives.UseCompatibleStateImageBehavior = false;
        lvwDataDrives.View = View.Details;
        //
        // colDriveStatus
        //
        colDriveStatus.Text  = "";
        colDriveStatus.Width = 433;
        //
        // colDrivePath
        //
        colDrivePath.Text  = "Data Drive";
        colDrivePath.Width = 234;
        //
        // colDriveSpace
        //
        colDriveSpace.Text  = "Free Space";
        colDriveSpace.Width = 151;
        //
        // ilsDriveStatus
        //
        ilsDriveStatus.ImageStream = (ImageListStreamer)resources.GetObject("ilsDriveStatus.ImageStream");
        ilsDriveStatus.TransparentColor = System.Drawing.Color.Silver;
        ilsDriveStatus.Images.SetKeyName(0, "Check");
        ilsDriveStatus.Images.SetKeyName(1, "GreyCheck");
        ilsDriveStatus.Images.SetKeyName(2, "Error");
        //
        // audioTab
        //
        audioTab.Controls.Add(lvwAudioDrives);
        audioTab.Location = new System.Drawing.Point(4, 22);
        audioTab.Name     = "audioTab";
        audioTab.Padding  = new Padding(3);
        audioTab.Size     = new System.Drawing.Size(392, 167);
        audioTab.TabIndex = 1;
        audioTab.Text     = "_Audio";
        audioTab.UseVisualStyleBackColor = true;
        //
        // lvwAudioDrives
        //
        lvwAudioDrives.BackColor = System.Drawing.SystemColors.Window;
        lvwAudioDrives.BorderStyle = BorderStyle.FixedSingle;
        lvwAudioDrives.Columns.AddRange(new ColumnHeader[] { colAudioStatus, colAudioDrive, colAudioFree });
        lvwAudioDrives.Dock = DockStyle.Fill;
        lvwAudioDrives.ForeColor = System.Drawing.SystemColors.WindowText;
        lvwAudioDrives.FullRowSelect = true;
        lvwAudioDrives.HideSelection = false;
        lvwAudioDrives.Location = new System.Drawing.Point(3, 3);
        lvwAudioDrives.Name     = "lvwAudioDrives";
        lvwAudioDrives.OwnerDraw     = true;
        lvwAudioDrives.Size          = new System.Drawing.Size(386, 161);
        lvwAudioDrives.SmallImageList = ilsDriveStatus;
        lvwAudioDrives.TabIndex      = 5;
        lvwAudioDrives.UseCompatibleStateImageBehavior = false;
        lvwAudioDrives.View = View.Details;
        //
        // colAudioStatus
        //
        colAudioStatus.Text  = "";
        colAudioStatus.Width = 433;
        //
        // colAudioDrive
        //
        colAudioDrive.Text  = "Data Drive";
        colAudioDrive.Width = 234;
        //
        // colAudioFree
        //
        colAudioFree.Text  = "Free Space";
        colAudioFree.Width = 151;
        //
        // cmdOK
        //
        cmdOK.Anchor     = AnchorStyles.Left;
        cmdOK.AutoSize   = true;
        cmdOK.BackColor  = System.Drawing.SystemColors.Control;
        cmdOK.Cursor     = Cursors.Default;
        cmdOK.FlatStyle  = FlatStyle.System;
        cmdOK.Font       = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        cmdOK.ForeColor  = System.Drawing.SystemColors.ControlText;
        cmdOK.Location   = new System.Drawing.Point(320, 221);
        cmdOK.Name       = "cmdOK";
        cmdOK.RightToLeft = RightToLeft.No;
        cmdOK.Size       = new System.Drawing.Size(89, 25);
        cmdOK.TabIndex   = 2;
        cmdOK.Text       = "_OK";
        cmdOK.TextImageRelation = TextImageRelation.ImageAboveText;
        cmdOK.UseVisualStyleBackColor = false;
        cmdOK.Click += CmdOK_Click;
        //
        // lblInfo
        //
        lblInfo.Anchor    = AnchorStyles.Left;
        lblInfo.AutoSize  = true;
        lblInfo.BackColor = System.Drawing.SystemColors.Control;
        lblInfo.Cursor    = Cursors.Default;
        lblInfo.FlatStyle = FlatStyle.System;
        lblInfo.ForeColor = System.Drawing.Color.Navy;
        lblInfo.Location  = new System.Drawing.Point(3, 227);
        lblInfo.Name      = "lblInfo";
        lblInfo.RightToLeft = RightToLeft.No;
        lblInfo.Size        = new System.Drawing.Size(164, 13);
        lblInfo.TabIndex    = 1;
        lblInfo.Text        = "Details will refresh every minute.";
        //
        // timerUpdate
        //
        timerUpdate.Enabled = true;
        timerUpdate.Tick   += TimerUpdate_Tick;
        //
        // frmDataDrives
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode       = AutoScaleMode.Font;
        ClientSize          = new System.Drawing.Size(424, 261);
        Controls.Add(tableLayoutMain);
        Font          = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        Icon          = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        MaximizeBox   = false;
        MinimizeBox   = false;
        MinimumSize   = new System.Drawing.Size(440, 300);
        Name          = "frmDataDrives";
        Padding       = new Padding(6);
        ShowInTaskbar = false;
        Text          = "_Data Drives";
        Load         += FrmDataDrives_Load;
        tableLayoutMain.ResumeLayout(false);
        tableLayoutMain.PerformLayout();
        gbDriveStatus.ResumeLayout(false);
        driveTab.ResumeLayout(false);
        videoTab.ResumeLayout(false);
        audioTab.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
