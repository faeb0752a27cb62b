using Vigil.Localization;

namespace VIGILClient.QuickExport
{
    /// <summary>
    /// The Quick Export module's localized texts. The *_WithNArg(s) texts are format strings with
    /// that many placeholders.
    /// </summary>
    public static class ModuleCommonLocalization
    {
        public static string ModuleName => Languages.GetLanString("IDS_QUICK_EXPORT");

        public static string MsgBoxTitle => ModuleName;

        public static string MediaMaybePluggedOffExportIsToStop => Languages.GetLanString("IDS_QUICK_EXPORT_MEDIA_UNWRITABLE");

        /// <summary>{0}: the number of discs exported so far, {1}: the drive.</summary>
        public static string DiscXExportedPleasePrepareNewOne_With2Arg => Languages.GetLanString("IDS_QUICK_EXPORT_DISC_X_EXPORTED_INSERT_NEW");

        /// <summary>{0}: the free space, {1}: the space required.</summary>
        public static string InsufficentMinimumPrequisiteFreeSpace_With2Args => Languages.GetLanString("IDS_QUICK_EXPORT_INSUFFICIENT_FREE_SPACE");

        /// <summary>{0}: the drive.</summary>
        public static string DriveIsNotAvailable_With1Arg => Languages.GetLanString("IDS_QUICK_EXPORT_DRIVE_NOT_AVAILABLE");

        public static string BurnFaildReburn => Languages.GetLanString("IDS_QUICK_EXPORT_BURN_FAILED_RETRY");
    }
}
