/*
 * Declares the COM-visible contract for activation: online and offline activation of a serial
 * number, expiry and first-run queries, import and export of activation data, and a bulk read of
 * stored settings. The two result enums carry fixed numeric codes that callers compare against,
 * and several methods also hand back text through ref string parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace PELRERIO
{
    /// <summary>
    /// COM clients bind to the fixed GUID and the DispId numbers below, so changing the GUID or
    /// renumbering a member breaks callers built against the old values.
    /// </summary>
    [ComVisible(true),
     Guid("A395DCCD-3EA9-4684-8DF8-C931951A07CA")]
    public interface IActivationManager
    {
        [DispId(1)]
        bool Initialized();

        /// <summary>
        /// Returns a status code and also writes a time string into expiredFullTime; because the
        /// parameter is ref, a C# caller must pass an initialised string.
        /// </summary>
        [DispId(2)]
        OnlineSUPActivationResult ActivateOnline(string serialNumber, ref string expiredFullTime);

        [DispId(3)]
        string GenerateOfflineActivationKey(string inputSerialNumber);

        [DispId(4)]
        OfflineSUPActivationResult OfflineActivate(string activateKey, string inputSerialNumber, ref string expiredFullTime);

        [DispId(5)]
        bool IsActivatedForFirstTime(string serialNumber);

        [DispId(6)]
        bool IsExpired(ref string expiredFullTime, bool isOnlyCheckLocalTime=false);

        [DispId(7)]
        bool IsNetworkConnected();

        [DispId(8)]
        void SetSUPFirstRunningTime();

        [DispId(9)]
        string GetSUPFirstRunningFullTime();

        [DispId(10)]
        bool ImportActivation(string fromFilePath);

        [DispId(11)]
        bool ExportActivation(string serialNumber, int years, string exportFilePath);


        [DispId(12)]
        bool SendEmail(string userName, string companyName, string phoneNumber, string userEmailAddress, string toEmailAddress, string serialNumber, int years);

        /// <summary>
        /// Returns seven values through ref parameters in addition to the bool result.
        /// </summary>
        [DispId(13)]
        bool FetchAllSUPSettings(ref bool isActivatedForFirstTime, ref bool isActivatedOnline, ref string serialNumber, 
            ref string supFirstRunningUnixTime, ref string supFirstRunningFullTime, ref string activationStartUnixTime, ref string activationExpiredUnixTime);

        [DispId(14)]
        string FetchProductsRegXmlFromWebReg(string serialNumber);
    }

    /// <summary>
    /// Codes are written out explicitly so their numbers stay fixed for COM callers; Successfully
    /// is 0 in both result enums, but Err is 5 here and 8 in the online enum.
    /// </summary>
    [ComVisible(true),
        Guid("DF8ABD4C-8589-4280-B8A4-408B259CAE0A")]
    public enum OfflineSUPActivationResult
    {
        Successfully = 0,
        Failed = 1,
        InvalidSerialNumber = 2,
        ExpiredTime = 3,
        InvalidActiveKey = 4,
        Err = 5,
    }

    [ComVisible(true),
        Guid("0E5E0C47-6EAD-47DB-8B34-03D6C4CD05AA")]
    public enum OnlineSUPActivationResult
    {
        Successfully = 0,
        Actived = 1,
        InvalidSerialNumber = 2,
        ExpiredTime = 3,
        KeyErr = 4,
        ActivationErr = 5,
        NoKey = 6,
        NonExistentSN = 7,
        Err = 8,
    }
}
