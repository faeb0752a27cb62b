/*
 * Describes what one analytics device type supports, filled from a parser record by field name.
 * Each number and flag starts at -1 or false and only FromParser changes it. DeviceName and
 * DeviceNameShort take whatever Field returns.
 */
using ATLPARSERLib;

using Vigil.Utils;

namespace VIGILClient.ExternalAnalytics
{
    class DeviceProperties
    {
        public int DeviceType = -1;
        public string DeviceName = "";
        public string DeviceNameShort = "";
        public int VigilIPCameraType = -1;  
        public bool SupportsCounters = false;
        public bool SupportsDataURL = false;
        public bool SupportsDelayFrame = false;
        public bool SupportsHTTP = false;
        public bool SupportsHTTPS = false;
        public bool SupportsPassword = false;
        public bool SupportsStatistics = false;
        public bool SupportsUsername = false;
        public bool SupportsVideo = false;
        public bool SupportsManualRules = false;

        public DeviceProperties() { }

        /// <summary>
        /// Runs FromParser on top of the field defaults declared above.
        /// </summary>
        public DeviceProperties(ATLPARSERLib.Parser pars)
        {
            FromParser(pars);
        }

        public void FromParser(Parser pars)
        {
            // Numeric and boolean fields pass their current value as the default to
            // NoneExceptionConvert; on a fresh object that is the initial -1 or false. Calling
            // FromParser again on a filled object passes the earlier values instead.
            DeviceType = NoneExceptionConvert.ToInt32WithDefault(pars.Field("DeviceType", ""), DeviceType);
            DeviceName = pars.Field("DeviceName", "");
            DeviceNameShort = pars.Field("DeviceNameShort", "");
            VigilIPCameraType = NoneExceptionConvert.ToInt32WithDefault(pars.Field("VigilIPCameraType", ""), VigilIPCameraType);
            SupportsCounters = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsCounters", ""), SupportsCounters);
            SupportsDataURL = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsDataURL", ""), SupportsDataURL);
            SupportsDelayFrame = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsDelayFrame", ""), SupportsDelayFrame);
            SupportsHTTP = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsHTTP", ""), SupportsHTTP);
            SupportsHTTPS = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsHTTPS", ""), SupportsHTTPS);
            SupportsPassword = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsPassword", ""), SupportsPassword);
            SupportsStatistics = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsStatistics", ""), SupportsStatistics);
            SupportsUsername = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsUsername", ""), SupportsUsername);
            SupportsVideo = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsVideo", ""), SupportsVideo);
            SupportsManualRules = NoneExceptionConvert.ToBooleanWithDefault(pars.Field("SupportsManualRules", ""), SupportsManualRules);
        }

        /// <summary>
        /// Returns DeviceName, so string formatting, or anything that shows the object through
        /// ToString, shows the full name. An empty name yields an empty string.
        /// </summary>
        public override string ToString()
        {
            return DeviceName;
        }
    }
}
