/*
 * Exposes the activation operations to COM callers and hands the work to the activation classes.
 * Most public methods first call INIT_SETTINGS, which loads the shared static ActivationSettings
 * from the registry once per process. They then call the online, offline, import/export or e-mail
 * helpers and map the internal result enums onto the COM-facing ones. IsExpired chooses between
 * the web UTC time and the local clock. A web check is skipped when the stored last-check time
 * parses as today's UTC date, and each web check records the time and saves the settings.
 */
using System;
using System.Runtime.InteropServices;

namespace PELRERIO
{
    /// <summary>
    /// Exposed to COM with no generated class interface, so callers reach it through
    /// IActivationManager, and events are described by IActivation_Events.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(IActivation_Events))]
    [Guid("942CE364-DA63-4560-8554-37FF53AFF35B")]
    public class ActivationManager : IActivationManager
    {
        #region Public Methods

        //check if initialized
        public bool Initialized()
        {
            // Only tests that the LocalMachine registry root can be reached; it neither calls
            // INIT_SETTINGS nor looks at the stored activation values.
            return (Microsoft.Win32.Registry.LocalMachine != null);
        }

        //Serial number
        public OnlineSUPActivationResult ActivateOnline(string serialNumber, ref string expiredFullTime)
        {
            // Ensures the shared ActivationParams hold the registry values before the
            // implementation runs; after the first call in the process this is just a flag test.
            INIT_SETTINGS();

            VigilActivation.OnlineActivationImplement online = new VigilActivation.OnlineActivationImplement();
            // expiredFullTime is passed through by ref, so whatever the implementation writes into
            // it reaches this method's caller.
            VigilActivation.OnlineActivationResult result = online.Activate(serialNumber, ref expiredFullTime);
            // Any value the mapping does not list comes back as Err.
            return ParseOnlineActiveResult(result);
        }

        //Serial number
        public string GenerateOfflineActivationKey(string serialNumber)
        {
            INIT_SETTINGS();

            VigilActivation.OfflineActivationImplement offline = new VigilActivation.OfflineActivationImplement();
            return offline.GenerateOfflineActivationKey(serialNumber);
        }

        //active offline with activation key
        public OfflineSUPActivationResult OfflineActivate(string activateKey, string serialNumber, ref string expiredFullTime)
        {
            INIT_SETTINGS();

            VigilActivation.OfflineActivationImplement offline = new VigilActivation.OfflineActivationImplement();
            // serialNumber is a by-value parameter here, so a change the implementation makes
            // through its ref stays inside this method and is not seen by the COM caller.
            VigilActivation.OfflineActivationResult result = offline.OfflineActivate(activateKey, ref serialNumber, ref expiredFullTime);
            return ParseOfflineActiveResult(result);
        }

        //Serial Number
        public bool IsActivatedForFirstTime(string serialNumber)
        {
            INIT_SETTINGS();

            // True only if three things hold: the stored serial equals the given one after both
            // are trimmed (case-sensitive ordinal compare), the first-time flag is set, and an
            // expiry time is stored. A null serialNumber throws at Trim.
            return (VigilActivation.ActivationSettings.ActivationParams.SerialNumber.Trim().Equals(serialNumber.Trim())
                    && VigilActivation.ActivationSettings.ActivationParams.IsActivatedForFirstTime
                    && VigilActivation.ActivationSettings.ActivationParams.ActivationExpiredUnixTime.Trim().Length > 0);
        }

        //to judge if current activation is expired or not
        public bool IsExpired(ref string expiredFullTime, bool isOnlyCheckLocalTime = false)
        {
            INIT_SETTINGS();

            // Starts as true, so an install whose first-time flag is false is reported expired
            // without any time check.
            bool isExpired = true;
            if (VigilActivation.ActivationSettings.ActivationParams.IsActivatedForFirstTime)
            {
                // If the stored last-check time parses as today's UTC date, or the caller asked
                // for local time only, no web request is made and the local clock decides.
                if (isOnlyCheckLocalTime || IsWebUtcTimeCheckedToday())
                {
                    isExpired = IsOfflineExpired();
                }
                else
                {
                    string unixTimeOnWeb = string.Empty;
                    // IsOnlineExpired stamps LastCheckedOnWebFullTime and saves it, so later calls
                    // on the same UTC day take the local-clock branch above.
                    isExpired = IsOnlineExpired(ref unixTimeOnWeb);

                    // unixTimeOnWeb stays empty both when the fetch failed and when no expiry is
                    // stored, because IsOnlineExpired only fetches when one is; either way the
                    // local-clock result replaces the online one.
                    if (unixTimeOnWeb.Trim().Length == 0)
                    {
                        //for network err
                        isExpired = IsOfflineExpired();
                    }
                }
            }

            // Filled on every path, including when not activated; it is empty when no expiry time
            // is stored.
            expiredFullTime = GetExpiredFullTime();

            return isExpired;
        }

        public bool IsNetworkConnected()
        {
            INIT_SETTINGS();

            return VigilActivation.ActivationUtil.IsNetworkConnected();
        }

        public void SetSUPFirstRunningTime()
        {
            INIT_SETTINGS();

            //no need
            if (VigilActivation.ActivationSettings.ActivationParams.SUPFirstRunningUnixUtcTime.Trim().Length == 10)
            {
                return;
            }

            var nowUtcTime = DateTime.UtcNow;
            // The local-clock timestamp is the fallback used when the web time does not come back
            // as ten characters.
            var utcLocalUnixTime = VigilActivation.ActivationUtil.UtcDateTimeToUnixTimestamp(nowUtcTime);

            //get online time
            var unixUtcTime = VigilActivation.ActivationUtil.FetchUtcUnixTimeByUrl();

            //Prefer unixUtcTime
            var supFirstRunningUnixUtcTime = ((unixUtcTime.Trim().Length == 10) ? unixUtcTime.Trim() : utcLocalUnixTime.Trim());

            // The Unix value may come from the web while the full-time text below always comes
            // from the local clock, so the two fields can disagree.
            VigilActivation.ActivationSettings.ActivationParams.SUPFirstRunningUnixUtcTime = supFirstRunningUnixUtcTime;
            VigilActivation.ActivationSettings.ActivationParams.SUPFirstRunningFullTime = nowUtcTime.ToString(VigilActivation.ActivationUtil.DATETIME_FORMAT);
            // Persists at once, so the next SetSUPFirstRunningTime call in any process sees the
            // ten-character value and returns early.
            VigilActivation.ActivationSettings.SaveActivationSettings();
        }

        public string GetSUPFirstRunningFullTime()
        {
            // Does not call INIT_SETTINGS, so if nothing has loaded the settings yet this returns
            // the empty default from a freshly created ActivationParams.
            return VigilActivation.ActivationSettings.ActivationParams.SUPFirstRunningFullTime;
        }

        public bool ImportActivation(string fromFilePath)
        {
            INIT_SETTINGS();

            // Import succeeds only if the file's key passes offline activation.
            return VigilActivation.ActivationIOManager.ImportActivation(fromFilePath);
        }

        public bool ExportActivation(string serialNumber, int years, string exportFilePath)
        {
            INIT_SETTINGS();

            // The exported file carries the serial number and year count; it holds no key.
            return VigilActivation.ActivationIOManager.ExportActivation(serialNumber,
                                                                        years,
                                                                        exportFilePath);
        }

        public bool SendEmail(string userName,
                            string companyName,
                            string phoneNumber,
                            string userEmailAddress,
                            string toEmailAddress,
                            string serialNumber,
                            int years)
        {
            INIT_SETTINGS();

            return VigilActivation.EmailSender.SendEmail(userName,
                                                        companyName,
                                                        phoneNumber,
                                                        userEmailAddress,
                                                        toEmailAddress,
                                                        serialNumber,
                                                        years);
        }


        public bool FetchAllSUPSettings(ref bool isActivatedForFirstTime,
                                        ref bool isActivatedOnline,
                                        ref string serialNumber,
                                        ref string supFirstRunningUnixTime,
                                        ref string supFirstRunningFullTime,
                                        ref string activationStartUnixTime,
                                        ref string activationExpiredUnixTime)
        {
            bool result = false;

            INIT_SETTINGS();

            // INIT_SETTINGS has set this flag just before, so on a normal return the outputs are
            // filled and true is returned.
            if (VigilActivation.ActivationSettings.IsSettingsLoadedOnce)
            {
                isActivatedForFirstTime = VigilActivation.ActivationSettings.ActivationParams.IsActivatedForFirstTime;
                isActivatedOnline = VigilActivation.ActivationSettings.ActivationParams.IsActivatedOnline;
                serialNumber = VigilActivation.ActivationSettings.ActivationParams.SerialNumber;

                supFirstRunningUnixTime = VigilActivation.ActivationSettings.ActivationParams.SUPFirstRunningUnixUtcTime;
                supFirstRunningFullTime = VigilActivation.ActivationSettings.ActivationParams.SUPFirstRunningFullTime;

                activationStartUnixTime = VigilActivation.ActivationSettings.ActivationParams.ActivationStartedUnixTime;
                activationExpiredUnixTime = VigilActivation.ActivationSettings.ActivationParams.ActivationExpiredUnixTime;
                result = true;
            }

            return result;
        }

        public string FetchProductsRegXmlFromWebReg(string serialNumber)
        {
            // Uses the web registration helper directly and does not read or load the activation
            // settings.
            Vigil.Registration.WebReg.WebRegistrationImplement webReg = new Vigil.Registration.WebReg.WebRegistrationImplement();

            return webReg.FetchHtmlXmlOnline(serialNumber);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Loads the registry values into the shared ActivationParams once per process. The flag is
        /// set only after LoadActivationSettings returns, so if loading throws, the flag stays
        /// false and the next public call tries again.
        /// </summary>
        private void INIT_SETTINGS()
        {
            if (!VigilActivation.ActivationSettings.IsSettingsLoadedOnce)
            {
                //add value from settings
                VigilActivation.ActivationSettings.LoadActivationSettings();

                VigilActivation.ActivationSettings.IsSettingsLoadedOnce = true;
            }
        }

        /// <summary>
        /// On every call this records the current UTC time as LastCheckedOnWebFullTime and saves
        /// all settings, even when no expiry is stored or the fetch failed.
        /// IsWebUtcTimeCheckedToday reads that record.
        /// </summary>
        private bool IsOnlineExpired(ref string unixTimeOnWeb)
        {
            bool isExpired = true;

            //get Expired unix time from local
            var expiredTime = VigilActivation.ActivationSettings.ActivationParams.ActivationExpiredUnixTime;
            // With no stored expiry, the web is not queried, unixTimeOnWeb is left untouched and
            // the result stays true.
            if (expiredTime.Trim().Length > 0)
            {
                //get online UTC time
                unixTimeOnWeb = VigilActivation.ActivationUtil.FetchUtcUnixTimeByUrl();

                if (unixTimeOnWeb.Trim().Length > 0)
                {
                    // Compares the web UTC time, not the local clock, with the stored expiry.
                    isExpired = VigilActivation.ActivationUtil.IsUnixTimeExpiredToNow(unixTimeOnWeb, expiredTime);
                }
                else //for network err
                {
                    // A failed fetch returns an empty string here, so the local clock decides.
                    isExpired = IsOfflineExpired();
                }
            }

            //Record the fetch date
            VigilActivation.ActivationSettings.ActivationParams.LastCheckedOnWebFullTime = DateTime.UtcNow.ToString();

            //Save right now
            VigilActivation.ActivationSettings.SaveActivationSettings();

            return isExpired;
        }

        private bool IsOfflineExpired()
        {
            // Uses the single-argument overload, which measures the stored expiry against the
            // current time rather than a supplied one.
            return VigilActivation.ActivationUtil.IsUnixTimeExpiredToNow(VigilActivation.ActivationSettings.ActivationParams.ActivationExpiredUnixTime);
        }

        private string GetExpiredFullTime()
        {
            string sExpiredFulTime = string.Empty;

            //get Expired unix time from local
            var expiredTime = VigilActivation.ActivationSettings.ActivationParams.ActivationExpiredUnixTime;
            if (expiredTime.Trim().Length > 0)
            {
                // The stored expiry is Unix-seconds text.
                DateTime expiredUtcTime = VigilActivation.ActivationUtil.UnixTimeStampToUtcDateTime(expiredTime, true);

                var dEnd = new DateTime(expiredUtcTime.Year, expiredUtcTime.Month, expiredUtcTime.Day, 0, 0, 0, 0);
                // Truncates to midnight and adds one day. For example, an expiry at 15:30 on day D
                // is shown as 00:00 on day D+1, formatted with DATETIME_FORMAT.
                sExpiredFulTime = dEnd.AddDays(Convert.ToDouble(1)).ToString(VigilActivation.ActivationUtil.DATETIME_FORMAT);
            }

            return sExpiredFulTime;
        }

        //To check if today webtime has been checked to determin if use online time or local time
        private bool IsWebUtcTimeCheckedToday()
        {
            bool IsCheckedToday = false;
            // Holds the text written by DateTime.UtcNow.ToString() in IsOnlineExpired, so it uses
            // the current culture's format, and TryParse reads it back with that culture.
            var webTime = VigilActivation.ActivationSettings.ActivationParams.LastCheckedOnWebFullTime;

            DateTime webDateTime;
            DateTime utcNow = DateTime.UtcNow;
            // An empty or unparsable value, as on first run, leaves the result false, which forces
            // a web check.
            if (DateTime.TryParse(webTime, out webDateTime))
            {
                // The year, month and day are compared against UtcNow, so the day boundary is
                // midnight UTC rather than local midnight.
                if (utcNow.Year == webDateTime.Year
                    && utcNow.Month == webDateTime.Month
                    && utcNow.Day == webDateTime.Day)
                {
                    IsCheckedToday = true;
                }
            }

            return IsCheckedToday;
        }

        private OnlineSUPActivationResult ParseOnlineActiveResult(VigilActivation.OnlineActivationResult inputResult)
        {
            // Each internal value maps to the public member of the same name.
            OnlineSUPActivationResult outputResult = OnlineSUPActivationResult.Err;
            switch (inputResult)
            {
                case VigilActivation.OnlineActivationResult.Successfully:
                    outputResult = OnlineSUPActivationResult.Successfully;
                    break;
                case VigilActivation.OnlineActivationResult.Actived:
                    outputResult = OnlineSUPActivationResult.Actived;
                    break;
                case VigilActivation.OnlineActivationResult.InvalidSerialNumber:
                    outputResult = OnlineSUPActivationResult.InvalidSerialNumber;
                    break;
                case VigilActivation.OnlineActivationResult.ExpiredTime:
                    outputResult = OnlineSUPActivationResult.ExpiredTime;
                    break;
                case VigilActivation.OnlineActivationResult.KeyErr:
                    outputResult = OnlineSUPActivationResult.KeyErr;
                    break;
                case VigilActivation.OnlineActivationResult.ActivationErr:
                    outputResult = OnlineSUPActivationResult.ActivationErr;
                    break;
                case VigilActivation.OnlineActivationResult.NoKey:
                    outputResult = OnlineSUPActivationResult.NoKey;
                    break;
                case VigilActivation.OnlineActivationResult.NonExistentSN:
                    outputResult = OnlineSUPActivationResult.NonExistentSN;
                    break;
                case VigilActivation.OnlineActivationResult.Err:
                    outputResult = OnlineSUPActivationResult.Err;
                    break;
                // Values the mapping does not list are reported as Err rather than thrown.
                default:
                    outputResult = OnlineSUPActivationResult.Err;
                    break;
            }
            return outputResult;
        }

        private OfflineSUPActivationResult ParseOfflineActiveResult(VigilActivation.OfflineActivationResult inputResult)
        {
            // Each internal offline result maps to the public member of the same name, and unknown
            // values fall to Err.
            OfflineSUPActivationResult outputResult = OfflineSUPActivationResult.Err;
            switch (inputResult)
            {
                case VigilActivation.OfflineActivationResult.Successfully:
                    outputResult = OfflineSUPActivationResult.Successfully;
                    break;
                case VigilActivation.OfflineActivationResult.Failed:
                    outputResult = OfflineSUPActivationResult.Failed;
                    break;
                case VigilActivation.OfflineActivationResult.InvalidSerialNumber:
                    outputResult = OfflineSUPActivationResult.InvalidSerialNumber;
                    break;
                case VigilActivation.OfflineActivationResult.ExpiredTime:
                    outputResult = OfflineSUPActivationResult.ExpiredTime;
                    break;
                case VigilActivation.OfflineActivationResult.InvalidActiveKey:
                    outputResult = OfflineSUPActivationResult.InvalidActiveKey;
                    break;
                case VigilActivation.OfflineActivationResult.Err:
                    outputResult = OfflineSUPActivationResult.Err;
                    break;
                default:
                    outputResult = OfflineSUPActivationResult.Err;
                    break;
            }
            return outputResult;
        }

        #endregion
    }
}
