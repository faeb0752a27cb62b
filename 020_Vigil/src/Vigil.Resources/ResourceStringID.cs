/*
 * Holds the keys of language strings as constants, each equal to its own name. Callers then pass
 * an identifier the compiler checks instead of a literal, where a typo would fail only at run
 * time.
 */
namespace Vigil.Resources
{
    /// <summary>
    /// Names of language strings, as Languages.GetLanString takes them.
    /// </summary>
    public static class ResourceStringID
    {
        /// <summary>
        /// Each value is the key that is looked up, so a constant may be renamed only while its
        /// string stays the same.
        /// </summary>
        public const string IDS_BITMAP = "IDS_BITMAP";
        public const string IDS_CLIENT_CANT_CREATE_TEMP_FILE = "IDS_CLIENT_CANT_CREATE_TEMP_FILE";
        public const string IDS_CURRENT_BMP = "IDS_CURRENT_BMP";
        public const string IDS_CURRENT_JPG = "IDS_CURRENT_JPG";
        public const string IDS_DESTEXPORTERR = "IDS_DESTEXPORTERR";
        public const string IDS_DISABLED = "IDS_DISABLED";
        public const string IDS_ERREXPORT = "IDS_ERREXPORT";
        public const string IDS_ERRORCAPTION = "IDS_ERRORCAPTION";
        public const string IDS_EVENTS = "IDS_EVENTS";
        public const string IDS_EXPORTSUCCESS = "IDS_EXPORTSUCCESS";
        public const string IDS_FULL_BMP = "IDS_FULL_BMP";
        public const string IDS_FULL_JPG = "IDS_FULL_JPG";
        public const string IDS_MEDIA_CONTROL = "IDS_MEDIA_CONTROL";
        public const string IDS_NO_DISK_IN_DRIVE = "IDS_NO_DISK_IN_DRIVE";
        public const string IDS_RECORDER_IS_IN_UNUSABLE_STATE = "IDS_RECORDER_IS_IN_UNUSABLE_STATE";
        public const string IDS_STILL_SHOT_SAVED = "IDS_STILL_SHOT_SAVED";
        public const string IDS_SUCCESS = "IDS_SUCCESS";
    }
}
