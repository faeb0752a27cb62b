using ATLMACLib;
using System;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Vigil.Gui;
using Vigil.Localization;
using Vigil.PInvoke;
using Vigil.Utils;

namespace VIGILClient.VIGILCom.VigilCommon;

/// <summary>
/// A class is used to get status of module could be used. 
/// Module can be used if it is registered or in trial period and some days left.
/// </summary>
internal class CRegister
{
    /// <summary>
    /// Init serial number with empty string.
    /// </summary>
    private string m_strSerialNumber = string.Empty;

    /// <summary>
    /// Stays -1 until InitializeRegister runs; CheckInitialization throws while it is -1.
    /// </summary>
    private int m_nModuleID;
    /// <summary>
    /// Indicate whether the module is trial version.
    /// </summary>
    private bool m_bIsTrialVersion;
    /// <summary>
    /// Indicate number of trial days remaining.
    /// </summary>
    private int m_nNumberOfTrialDaysRemaining;
    /// <summary>
    /// To show whether have NIC.
    /// </summary>
    private bool m_bNicFound;

    /// <summary>
    /// Default constructor.
    /// </summary>
    public CRegister()
    {
        m_nModuleID = -1;
        // This reads the serial at construction, so m_bNicFound is set before InitializeRegister
        // branches on it.
        InitSerialNumber();
    }

    //Can be used if it is registered or in trial period and some days left
    /// <summary>
    /// Initialize regsiter.
    /// </summary>
    /// <param name="nModuleID"></param>
    /// <param name="strSerialNumber"></param>
    public void InitializeRegister(int nModuleID, string strSerialNumber = "")
    {
        m_nModuleID = nModuleID;
        // An empty argument keeps the serial found at construction.
        if (!string.IsNullOrEmpty(strSerialNumber))
            m_strSerialNumber = strSerialNumber;

        if (m_bNicFound)
        {
            string strNicAppCode = "19A77CD7-63EE-456c-8F1E-DBAE2A86EE8D";
            // A result that cannot be converted counts as false, so the module is treated as
            // trial.
            m_bIsTrialVersion = !NoneExceptionConvert.ToBooleanVerboseWithDefault<int>(vigil
                .IsModuleRegistered(m_nModuleID, m_strSerialNumber, strNicAppCode), false);

            if (m_bIsTrialVersion)
            {
                var strTrialAppCode = "EF7221CC-8298-492f-8B5D-91D2CFC8981E";
                m_nNumberOfTrialDaysRemaining = vigil.TrialDayLeft(m_nModuleID, m_strSerialNumber, strTrialAppCode);
            }
            else
                m_nNumberOfTrialDaysRemaining = 0;
        }
        else
        {
            // With no serial, a module counts as trial only when the trial query returns more than
            // zero days.
            if (IsNeedUSBKey())
            {
                var strTrialAppCode = "EF7221CC-8298-492f-8B5D-91D2CFC8981E";
                m_nNumberOfTrialDaysRemaining = vigil.TrialDayLeft(nModuleID, m_strSerialNumber, strTrialAppCode);
                if (m_nNumberOfTrialDaysRemaining > 0)
                    m_bIsTrialVersion = true;
            }
            else
            {
                // With no serial and no USB key required, the module is marked trial with zero
                // days, so IsModuleUsable returns false for it.
                string text = Languages.GetLanString("IDS_NONICFOUND_MSG")
                .Replace("[XXX]", Languages.GetLanString("IDS_DVR_CLIENT"));
                VigilMessageBox.Show(text, Languages.GetLanString("IDS_DVR_CLIENT"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_bIsTrialVersion = true;
                m_nNumberOfTrialDaysRemaining = 0;
            }
        }
    }
    /// <summary>
    /// Check whether call Initialize
    /// </summary>
    private void CheckInitialization()
    {
        if (m_nModuleID == -1)
        {
            throw new Exception("CRegister, " + Languages.GetLanString("IDS_ERRREGISTERCLS"));
        }
    }

    /// <summary>
    /// Check whether registered.
    /// </summary>
    /// <returns>
    /// True means registered.
    /// </returns>
    public bool IsRegistered()
    {
        return !m_bIsTrialVersion;
    }

    private bool CheckHash()
    {
        var n = 0;
        // A tick count of zero is bumped to 1 before hashing.
        var t = Environment.TickCount;
        if (t == 0)
            t++;
        using (var md5 = MD5.Create())
        {
            // The first four bytes of the MD5 of the tick string, read as an Int32, must equal
            // vigil.FindPass for the same tick.
            n = BitConverter.ToInt32(md5.ComputeHash(Encoding.Default.GetBytes(t.ToString())), 0);
        }
        return vigil.FindPass(t) == n;
    }

    private string GetSerial()
    {
        var serial = string.Empty;

        MAC mac = new MACClass();
        // The MAC is read only when no USB key is required or CheckHash passes; otherwise the
        // serial stays empty.
        if (!IsNeedUSBKey() || CheckHash())
            serial = mac.GetMacAddress();

        return serial;
        
    }

    /// <summary>
    /// Find whether has one NIC at least
    /// </summary>
    private void InitSerialNumber()
    {
        m_strSerialNumber = GetSerial();
        m_bNicFound = m_strSerialNumber.Length > 0;
    }

    /// <summary>
    /// Property to tell if the serial was set because of If it was found on the system or not
    /// </summary>
    public bool IsNetCard
    {
        get
        {
            // This re-reads the serial on every get and shows a message box whenever none is
            // found.
            bool retVal = GetSerial().Length > 0;
            if (!retVal)
            {
                if (IsNeedUSBKey())
                {
                    VigilMessageBox.Show(
                          Languages.GetLanString("IDS_USB_KEY_NOT_FOUND"),
                          Languages.GetLanString("IDS_ERRORCAPTION"),
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Information);
                }
                else
                {
                    VigilMessageBox.Show(
                        Languages.GetLanString("IDS_NONICFOUND_MSG")
                        .Replace("[XXX]", Languages.GetLanString("IDS_DVR_CLIENT")),
                        Languages.GetLanString("IDS_ERRORCAPTION"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                }
            }
            return retVal;
        }
    }

    /// <summary>
    /// Get whether the current server is demo version or not.
    /// </summary>
    public bool IsTrialVersion
    {
        get
        {
            CheckInitialization();
            return m_bIsTrialVersion;
        }
    }

    /// <summary>
    /// Get remaining number of trial days for the current server.
    /// </summary>
    public int NumberOfTrialDaysRemaining
    {
        get
        {
            CheckInitialization();
            return m_nNumberOfTrialDaysRemaining;
        }
    }

    /// <summary>
    /// Get license count of current registered server.
    /// Negative value means unlimited, real number means the number of monitors can be activated by current server.
    /// </summary>
    public int LicenseCount
    {
        get
        {
            CheckInitialization();
            // Each read queries vigil again; no value is cached.
            var strAppCode = "F44E3DE8-9DAB-476c-B711-C28D891B5197";
            return vigil.GetLicenseCount(m_nModuleID, m_strSerialNumber, strAppCode);
        }
    }

    /// <summary>
    /// This depends only on the current culture's LCID, so changing culture changes the licensing
    /// path.
    /// </summary>
    public static bool IsNeedUSBKey()
    {
        return System.Globalization.CultureInfo.CurrentCulture.LCID == 2052;
    }
};
