using System;
using System.ComponentModel;
using System.Windows.Forms;
using ATLPARSERLib;
using ATLREQUESTLib;
using VIGILClient.VIGILCom.Common;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;
using Vigil.Localization;
using Vigil.Theme;

namespace VIGILClient.ServerDiagnostics;

public partial class frmDataDrives : FormVigilBase
{
    public CServer Server { get; private set; }

    /// <summary>Constructor sets the argument server and displays data drive status for that 
    /// server.</summary>
    /// <param name="server">The server whose data drives are shown.</param>
    public frmDataDrives(CServer server)
    {
        // Server is set before InitializeComponent because LoadResourceStrings reads
        // Server.Description for the title.
        Server = server;
        InitializeComponent();
        this.InitializeVigilForm(false, 120);
    }

    protected override void PerformCustomScaling(System.Drawing.SizeF fontFactor, System.Drawing.SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);

        // Only the height is scaled by the font factor.
        this.Height = (int)(this.Height * fontFactor.Height);
    }

    protected override void LoadResourceStrings()
    {
        this.Text = Languages.GetLanString("IDS_DATA_DRIVES") + " [" + Server.Description + "]";
        this.videoTab.Text = Languages.GetLanString("IDS_VIDEO");
        this.audioTab.Text = Languages.GetLanString("IDS_AUDIO");
        this.gbDriveStatus.Text = Languages.GetLanString("IDS_DATA_DRIVES");
        this.colDrivePath.Text = Languages.GetLanString("IDS_DATADRIVE");
        this.colDriveSpace.Text = Languages.GetLanString("IDS_FREESPACE");
        this.colAudioDrive.Text = Languages.GetLanString("IDS_DATADRIVE");
        this.colAudioFree.Text = Languages.GetLanString("IDS_FREESPACE");
        this.lblInfo.Text = Languages.GetLanString("IDS_DETAILS_UPDATE_EVERY_MINUTE");
        this.cmdOK.Text = Languages.GetLanString("IDS_CLOSE");
    }

    private void FrmDataDrives_Load(object sender, EventArgs e)
    {
        this.CenterToParent();
    }

    /// <summary>
    /// The designer leaves the interval at the Timer default, so the first tick comes soon after
    /// opening and fills the lists. After that the interval becomes 60000 ms, one minute, matching
    /// lblInfo. The timer is stopped during the refresh so a slow server reply cannot queue up
    /// overlapping ticks.
    /// </summary>
    private void TimerUpdate_Tick(object sender, EventArgs e)
    {
        this.timerUpdate.Enabled = false;
        this.UpdateDriveStatus();
        this.timerUpdate.Interval = 60000;
        this.timerUpdate.Enabled = true;
    }
    private void UpdateDriveStatus()
    {
        VIGILClient.LocalServices.BusyAnimation.Show(this, false);

        // Only servers at version 10.60.0332 or newer can handle the audio drive diagnostics request.
        // If the server is older we must assume it doesn't have an audio drive and ignore that part of the request.
        var supportsAudioDrive = this.Server.Version.CompareTo("10.60.0332") >= 0;
        // Tab visibility is set on every refresh, ahead of the request, so it follows the server's
        // current version.
        this.driveTab.SetTabPageVisible("audioTab", supportsAudioDrive);

        CRequest request = new CRequest { ServerCommand = eCommand.eCheckServer };
        request.AddParam("Source", "Client");
        request.AddParam("Version", Program.Version.VersionString);
        // A reply whose Command field does not match leaves both lists as they were. The stale
        // entries stay visible rather than being cleared.
        Parser response = this.Server.SendRequest(request, false);
        if (response.Field("Command", "") == request.CommandString(eCommand.eCheckServer))
        {
            this.lvwDataDrives.Items.Clear();
            this.lvwAudioDrives.Items.Clear();

            // Look for the current video drive and set its status to check
            string currentVideoDrive = response.Field("CurrentDataDrive", "");

            // The audio drive feature was added in later versions so some servers
            // will have no data here.
            string currentAudioDrive = response.Field("CurrentAudioDrive", "");

            // Gather the video drive data
            int index = 1;
            // Drives are numbered from 1 with no count field. The loop stops at the first empty
            // DataDriveN, so a gap in the numbering hides every drive after it. For example,
            // DataDrive1 and DataDrive3 with no DataDrive2 shows one row.
            while (true)
            {
                string drive = response.Field("DataDrive" + index.ToString(), "");
                string free = response.Field("DataDrive" + index.ToString() + "Free", "");
                if (string.IsNullOrEmpty(drive))
                    break;
                else
                {
                    // An empty free-space value marks the drive as an error even when it is the
                    // current drive. Otherwise only the drive whose path exactly equals
                    // CurrentDataDrive gets Check.
                    string imageIndex = "GreyCheck";
                    if (string.IsNullOrEmpty(free))
                        imageIndex = "Error";
                    else if (currentVideoDrive == drive)
                        imageIndex = "Check";
                    // The first column holds only the status icon. The image key must match a name
                    // set on ilsDriveStatus.
                    var item = this.lvwDataDrives.Items.Add( "", imageIndex );
                    item.SubItems.Add(drive);
                    item.SubItems.Add(free);
                }
                index++;
            }

            // Older servers are never asked for audio drives, so their hidden audio list stays
            // empty.
            if (supportsAudioDrive)
            {
                // Gather the audio drive data
                index = 1;
                while (true)
                {
                    string drive = response.Field("AudioDrive" + index.ToString(), "");
                    string free = response.Field("AudioDrive" + index.ToString() + "Free", "");
                    if (string.IsNullOrEmpty(drive))
                        break;
                    else
                    {
                        string imageIndex = "GreyCheck";
                        if (string.IsNullOrEmpty(free))
                            imageIndex = "Error";
                        else if (currentAudioDrive == drive)
                            imageIndex = "Check";
                        var item = this.lvwAudioDrives.Items.Add("", imageIndex);
                        item.SubItems.Add(drive);
                        item.SubItems.Add(free);
                    }
                    index++;
                }
            }

            // HeaderSize widens each column to fit both its header and its contents after every
            // refresh.
            this.lvwDataDrives.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvwAudioDrives.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        VIGILClient.LocalServices.BusyAnimation.Hide();
    }

    private void CmdOK_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    protected override void LoadResourceIcons()
    {
        this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "driver_ico");
        VigilThemeManager.LoadResourceIconsForImageList(ref this.ilsDriveStatus);
    }

    /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
    /// <param name="disposing"><value>True</value> to release both managed and unmanaged resources; <value>False</value> to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
