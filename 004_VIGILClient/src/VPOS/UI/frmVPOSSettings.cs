/*
 * Edits one CVPOSSettings object through five category panels, one per tab. The constructor gives
 * the same settings object to every panel and then has each panel load from it. On OK, each panel
 * writes its values back into that object. The form saves it to the server and updates the local
 * alarm service only when it differs from a copy taken before the write. Tab pages are looked up
 * by their designer names for captions and focus, so those names must match the designer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VIGILClient.VIGILCom;
using VIGILClient.VIGILCom.VigilCommon;
using Vigil.Gui.Forms;
using Vigil.PInvoke;
using Vigil.Gui;
using Vigil.Theme;
using Vigil.Localization;

namespace VIGILClient.VPOS.UI;

internal partial class frmVPOSSettings : FormVigilBase
{
    public CVPOSSettings m_oSettings;

    public frmVPOSSettings(CVPOSSettings oSettings)
    {
        InitializeComponent();

        m_oSettings = oSettings;
        // Every panel must receive the settings before LoadSettings runs further down, because
        // each panel loads from and later saves into the object it was given here.
        this.generalUI.SetSettings(ref oSettings);
        this.databaseUI.SetSettings(ref oSettings);
        this.alarmUI.SetSettings(ref oSettings);
        this.emailUI.SetSettings(ref oSettings);
        this.emailUI.ParentForm = this;
        this.contactUI.SetSettings(ref oSettings);

        // For servers at or above this version, the email panel hides its SMTP fields.
        if (oSettings.Server.Version.CompareTo(new CVersion("8.80.0000")) >= 0)
        {
            this.emailUI.HideSMTPSettings();
        }

        this.SSTab1.SelectedTab = this.SSTab1.TabPages["general"];

        LoadSettings();

        // LoadResourceStrings reads m_oSettings.Server.Description, so m_oSettings has to be
        // assigned before this point.
        base.InitializeVigilForm(true, 120);
    }

    protected override void PerformCustomScaling(SizeF fontFactor, SizeF dpiFactor)
    {
        base.PerformCustomScaling(fontFactor, dpiFactor);
        // At a font factor of 1.25, a width of 640 becomes 800 and a tab height of 18 becomes 22,
        // since the cast truncates 22.5.
        this.Width = (int)(this.Width * fontFactor.Width);
        Size itemsize = this.SSTab1.ItemSize;
        itemsize.Height = (int)(itemsize.Height * fontFactor.Height);
        this.SSTab1.ItemSize = itemsize;
    }

    private void CmdOK_Click(Object eventSender, EventArgs eventArgs)
    {
        SaveSettings();

        if (emailUI.ErrorDuringSave)
        {
            // cmdOK carries DialogResult.OK, which would close the dialog. Resetting it to None
            // keeps the dialog open so the email error can be corrected.
            this.DialogResult = DialogResult.None;
        }
    }

    private void SaveSettings()
    {
        // The copy is taken before any panel writes, so IsDirty compares the edited values against
        // the values the dialog opened with.
        CVPOSSettings oOldSettings = m_oSettings.Clone();

        // These two flags are forced on for every save, whatever the panels contain.
        this.m_oSettings.LoginEnabled = true;
        this.m_oSettings.UseDVRLogins = true;

        this.generalUI.SaveSettings();
        this.databaseUI.SaveSettings();
        this.alarmUI.SaveSettings();
        this.emailUI.SaveSettings();
        this.contactUI.SaveSettings();

        // Nothing is written and the alarm service is not updated unless a value actually changed.
        // A save the server does not accept is reported and leaves the alarm service as it was.
        if (m_oSettings.IsDirty(oOldSettings))
        {
            if (!modVPOSSettings.VPOSSaveAllSettings(m_oSettings))
            {
                VigilMessageBox.Show(Languages.GetLanString("IDS_VPOS_SAVE_SETTINGS_FAILED"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            LocalServices.VPOSAlarms.UpdateSettings(m_oSettings);
        }
    }

    private void LoadSettings()
    {
        this.generalUI.LoadSettings();
        this.databaseUI.LoadSettings();
        this.alarmUI.LoadSettings();
        this.contactUI.LoadSettings();
        this.emailUI.LoadSettings();
    }

    protected override void LoadResourceStrings()
    {
        this.Text = Languages.GetLanString("IDS_SETTINGS") + " [" + m_oSettings.Server.Description + "]";
        cmdOK.Text = Languages.GetLanString("IDS_OK");
        cmdCancel.Text = Languages.GetLanString("IDS_CANCEL");
        // TabPages looks up by name and returns null for an unknown key, so renaming a page in the
        // designer makes these lines throw.
        SSTab1.TabPages["general"].Text = Languages.GetLanString("IDS_GENERAL");
        SSTab1.TabPages["database"].Text = Languages.GetLanString("IDS_DATABASE_SETTINGS");
        SSTab1.TabPages["email"].Text = Languages.GetLanString("IDS_EMAIL_SETTINGS_TAB");
        SSTab1.TabPages["alarm"].Text = Languages.GetLanString("IDS_EVENT_SETTINGS");
        SSTab1.TabPages["site"].Text = Languages.GetLanString("IDS_PR_DVR_SITE_INFO");

        this.generalUI.LoadResourceStrings();
        this.alarmUI.LoadResourceStrings();
        this.databaseUI.LoadResourceStrings();
        this.emailUI.LoadResourceStrings();
        this.contactUI.LoadResourceStrings();
    }

    private void FrmVPOSSettings_Shown(object sender, EventArgs e)
    {
        this.generalUI.SetFocus();
    }

    private void SSTab1_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The lookup uses the page Name, not its caption. The alarm page, and any name not listed,
        // leaves focus where it is.
        string strControlName = SSTab1.TabPages[SSTab1.SelectedIndex].Name;

        switch (strControlName)
        {
            case "general":
                generalUI.SetFocus();
                break;

            case "database":
                databaseUI.SetFocus();
                break;

            case "email":
                emailUI.SetFocus();
                break;

            case "site":
                contactUI.SetFocus();
                break;

            default:
                break;
        }
    }

    protected override void LoadResourceIcons()
    {
        this.Icon = VigilThemeManager.LoadResourceIcon(this.Icon, "settings_ico");

        // The alarm panel is the only panel given a chance to reload its icons.
        alarmUI.LoadResourceIcons();
    }
}
