/*
 * Answers licence questions for one module at a time, and each method builds and initialises its
 * own CRegister rather than sharing one. Because of that, every call looks up the registration
 * again and may show the no-network-card message from InitializeRegister. InitializeRegister has
 * to run before IsTrialVersion, NumberOfTrialDaysRemaining or LicenseCount is read, because
 * CheckInitialization throws while the module id is still -1.
 */
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;

namespace VIGILClient.VIGILCom.VigilCommon;

/// <summary>
/// A helper class to register licenses
/// </summary>
internal static class CRegisterHelper
{
    /// <summary>
    /// Is Module Usable
    /// </summary>
    /// <param name="nModuleID">ModuleID</param>
    /// <returns>True / False</returns>
    internal static bool IsModuleUsable(int nModuleID)
    {
        // The constructor reads the serial through GetSerial, which can leave it empty.
        var register = new VIGILClient.VIGILCom.VigilCommon.CRegister();
        // This call must come first, or the trial getters on the next line throw.
        register.InitializeRegister(nModuleID);
        return register.IsRegistered() || (register.IsTrialVersion && register.NumberOfTrialDaysRemaining > 0);
    }

    /// <summary>
    /// Register license for VIGILClient
    /// </summary>
    /// <param name="nModuleID"></param>
    /// <returns></returns>
    internal static int RegisterLicenseCount(int nModuleID)
    {
        var retVal = 0;
        var register = new VIGILClient.VIGILCom.VigilCommon.CRegister();
        register.InitializeRegister(nModuleID);
        if (register.IsRegistered())
        {
            // Each read of LicenseCount asks vigil again with the current module and serial.
            retVal = register.LicenseCount;
            // Negative value means unlimited, real number means the number of monitors can be activated by current server.
            if (retVal < 0)
                retVal = 1000;
        }
        else
        {
            // An unregistered module ends here, and only a trial with days left gets the 1000
            // limit. An expired trial, or an unregistered module that is not a trial, stays at 0.
            if (register.IsTrialVersion)
            {
                if (register.NumberOfTrialDaysRemaining > 0)
                    retVal = 1000;
            }
        }
        return retVal;
    }

    internal static void ShowRegisterMessage(int nModuleID)
    {
        VIGILClient.VIGILCom.VigilCommon.CRegister register = new VIGILClient.VIGILCom.VigilCommon.CRegister();
        register.InitializeRegister(nModuleID);
        if (!register.IsRegistered())
        {
            // This getter throws only if InitializeRegister was skipped, which cannot happen here.
            var t = register.NumberOfTrialDaysRemaining;

            string text;
            var strTitle = modRegister.GetRegisterModuleString(nModuleID);
            if (t > 0)
            {
                // The "%s" placeholder takes the module title and "%d" takes the day count, so
                // with 5 days left the text names the module and reads 5.
                text = Languages.GetLanString("IDS_UNREGISTERED_MODULE").Replace("%s", strTitle);
                text = text.Replace("%d", t.ToString());
            }
            else
            {
                text = Languages.GetLanString("IDS_MODULE_EXPIRED").Replace("%s", strTitle);
            }
            VigilMessageBox.Show(text, Languages.GetLanString("IDS_MODULE_UNREGISTERED"),
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    internal static string GetRegisterStatus(int nModuleID)
    {
        VIGILClient.VIGILCom.VigilCommon.CRegister register = new VIGILClient.VIGILCom.VigilCommon.CRegister();
        register.InitializeRegister(nModuleID);
        if (!register.IsRegistered())
        {
            // A trial with 12 days left gives the trial label, then ": 12 ", then the
            // days-remaining label.
            if (register.NumberOfTrialDaysRemaining > 0)
                return Languages.GetLanString("IDS_REGTRIALVERSION") + ": " + register.NumberOfTrialDaysRemaining +
                       " " + Languages.GetLanString("IDS_REGDAYSREMAIN");
            else
            {
                return Languages.GetLanString("IDS_OPTIONAL") + " " + Languages.GetLanString("IDS_LICENSE") + " " +
                       Languages.GetLanString("IDS_REQUIRED");
            }
        }
        else
        {
            // LicenseCount is read twice here, so vigil is queried twice; any negative count is
            // shown as unlimited.
            string info = register.LicenseCount < 0
                ? Languages.GetLanString("IDS_UNLIMITED")
                : register.LicenseCount.ToString();

            return Languages.GetLanString("IDS_REGVALID") + ": " + info + " " + Languages.GetLanString("IDS_MONITOR");
        }
    }
};
