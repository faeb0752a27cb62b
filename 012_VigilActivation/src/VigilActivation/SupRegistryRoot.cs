/*
 * Holds the registry subkey path and value names for activation settings, and the TRUE and FALSE
 * strings used as flag values.
 */
namespace VigilActivation
{
    public static class SupRegistryRoot
    {
        public const string VigilDVRRegPath = "Software\\ZENLELIX Tech\\Vigil DVR\\";
        public const string SUPFiled = "SUP";
        /// <summary>
        /// VigilDVRRegPath ends in a backslash, so appending SUPFiled yields a path that ends in
        /// the SUP subkey with exactly one separator.
        /// </summary>
        public const string VigilDVRSUPRegPath = VigilDVRRegPath + SUPFiled;

        public const string IsActivatedForFirstTime = "IsActivatedForFirstTime";
        public const string IsActivatedOnline = "IsActivatedOnline";
        public const string SerialNumber = "SerialNumber";
        public const string DVRFirstRunningLocalTime = "DVRFirstRunningLocalTime";
        public const string DVRFirstRunningOnlineTime = "DVRFirstRunningOnlineTime";
        public const string ActivationStartTime = "ActivationStartTime";
        public const string ActivationExpiredTime = "ActivationExpiredTime";

        public const string LastCheckUtcTimeOnlineDateTime = "LastCheckUtcTimeOnlineDateTime";
        public const string LastCheckUtcTimeOfflineDateTime = "LastCheckUtcTimeOfflineDateTime";

        public const string FalseValue = "FALSE";
        public const string TrueValue = "TRUE";
    }
}
