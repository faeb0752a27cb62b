using System;
using VIGILClient.VIGILCom.VigilCommon;

namespace VIGILClient.MainUI
{
    /// <summary>
    /// The lowest server and INI group file versions the client accepts.
    /// </summary>
    internal static class PrerequisiteVersion
    {
        #region Version String Constants

        /// <summary>
        /// Enter the minimum require VIGIL Server Version (Major Portion)
        /// </summary>
        public const string MIN_SERVER_VERSION_MAJOR = "5";

        /// <summary>
        /// Enter the minimum require VIGIL Server Version (Minor Portion)
        /// </summary>
        public const string MIN_SERVER_VERSION_MINOR = "00";


        /// <summary>
        /// Enter the minimum require VIGIL Server Version (Revision Portion)
        /// </summary>
        public const string MIN_SERVER_VERSION_REVISION = "0000";
        

        /// <summary>
        ///     Enter the minimum require INI version Group File version (Major portion).
        /// </summary>
        public const string MIN_INI_VERSION_GROUP_FILE = "4";

        #endregion Version String Constants
    }
}
