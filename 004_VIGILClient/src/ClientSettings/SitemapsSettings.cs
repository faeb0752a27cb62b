/*
 * Holds the sitemap directory and the minimize-on-video flag and persists them in the Sitemaps
 * section of the client settings file in local application data. The constructor registers both
 * items with the base group, hooks directory creation to changes of the directory setting, and
 * then loads at once, so an instance holds values as soon as it is built. SaveImpl writes both
 * values back to the same keys Load reads.
 */
using System.IO;
using Vigil.Log;
using Vigil.Patterns.Setting;
using Vigil.Utils;
using Vigil.Utils.Extensions.String;

namespace VIGILClient.ClientSettings
{
    /// <summary>
    /// Serializes settings relating to sitemaps.
    /// </summary>
    class SitemapsSettings : SettingGroupBase
    {
        private static readonly ILogger _myLogger = LogService.GetLogger();

        /// <summary>
        /// Constructor.
        /// </summary>
        public SitemapsSettings()
        {
            base.Add(TopLevelMapDirectory = new SettingItem<string>());
            base.Add(MinimizeOnVideo = new SettingItem<bool>());

            // Unlike Load, this handler catches nothing, so a failure to create the directory
            // reaches whatever raised Changed.
            TopLevelMapDirectory.Changed += (object sender, IRevertibleChangedEventArgs arg) =>
                                    {
                                        Directory.CreateDirectory(TopLevelMapDirectory);
                                    };

            // Load returns true whenever it finishes, so this logs success unless Load throws.
            bool bStatus = this.Load();
            _myLogger.InfoFormat("{0} setting is loaded {1}.", base.GetType().FullName, bStatus ? "Successfully" : "Failed");
        }

        public SettingItem<string> TopLevelMapDirectory { get; private set; }

        public SettingItem<bool> MinimizeOnVideo { get; private set; }

        public override bool Load()
        {
            // Missing keys fall back to defaults: the directory to a Sitemaps folder under the
            // user's documents, the flag to True.
            string sIniFile = ConfigFiles.GetIniFileName(SettingConstants.INI_CLIENT_SETTINGS);

            // Set directory where file is to be placed
            string strDefaultTopLevelMapLocation = SpecialFolderHelper.GetUserDocumentPath().MakePathWithCombine("Sitemaps");

            // Set location for sitemap directory
            string sTopLevelMapDir = IniFileAccessor.GetIniString(sIniFile, "Sitemaps", "TopLevelMapsLocation", strDefaultTopLevelMapLocation);

            // Need to end directory with '\', even if configuration does not provide it.
            sTopLevelMapDir = sTopLevelMapDir.AppendDirectorySeparator();

            // Handle directory creation gacefully.
            try
            {
                // If the directory already exists, this method does nothing.
                Directory.CreateDirectory(sTopLevelMapDir);
            }
            catch
            {
            }

            // The value always ends with a separator but the default does not: with documents at
            // D:\Docs and no entry, the value is D:\Docs\Sitemaps\ and the default
            // D:\Docs\Sitemaps.
            TopLevelMapDirectory.Initialize(sTopLevelMapDir, strDefaultTopLevelMapLocation);

            // Initialize minimize on video.
            MinimizeOnVideo.Initialize(
                                NoneExceptionConvert.ToBooleanVerboseWithDefault(
                                                            IniFileAccessor.GetIniString(sIniFile, "Sitemaps", "MinimizeOnVideo", "True"), 
                                                            true),
                                true);

            return true;
        }


        #region SettingGroup overrides

        /// <summary>
        /// SetIniString runs before the &amp;&amp; bRetVal test, so the second write happens even
        /// after the first fails; the result is true only if both succeed.
        /// </summary>
        protected override bool SaveImpl()
        {
            bool bRetVal = true;
            string sIniFile = ConfigFiles.GetIniFileName(SettingConstants.INI_CLIENT_SETTINGS);

            // Set Sitemap locations for the sitemap directory
            bRetVal = IniFileAccessor.SetIniString(sIniFile, "Sitemaps", "TopLevelMapsLocation", TopLevelMapDirectory.ToString()) && bRetVal;

            bRetVal = IniFileAccessor.SetIniString(sIniFile, "Sitemaps", "MinimizeOnVideo", MinimizeOnVideo.ToString()) && bRetVal;

            return bRetVal;
        }

        #endregion
    }
}
