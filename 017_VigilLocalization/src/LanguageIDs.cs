/*
 * Names the string ids used to look up texts in the language tables. Each value is a compile-time
 * string equal to its constant's name, so the spelling of a name is the key that is searched for.
 */
namespace Vigil.Localization
{
    /// <summary>
    /// String ids by name, for Languages.GetLanString: each constant is its own name.
    /// </summary>
    public static class LanguageIDs
    {
        /// <summary>
        /// Because nameof yields the identifier, renaming a constant also changes the key it looks
        /// up. The new name must then exist in every language table.
        /// </summary>
        public const string IDS_ADJUST_SPEED_AUTOMATICALLY = nameof(IDS_ADJUST_SPEED_AUTOMATICALLY);
        public const string IDS_AUTOMATIC_PRE_BUFFER = nameof(IDS_AUTOMATIC_PRE_BUFFER);
        public const string IDS_AUTO_SELECT_MAIN_STREAM = nameof(IDS_AUTO_SELECT_MAIN_STREAM);
        public const string IDS_DEFAULT = nameof(IDS_DEFAULT);
        public const string IDS_DEFAULT_LIVE_SPEED = nameof(IDS_DEFAULT_LIVE_SPEED);
        public const string IDS_DISABLED = nameof(IDS_DISABLED);
        public const string IDS_DISPLAY_ALL = nameof(IDS_DISPLAY_ALL);
        public const string IDS_FRAME_BY_FRAME = nameof(IDS_FRAME_BY_FRAME);
        public const string IDS_INITIAL_DEFAULT_PRE_BUFFER = nameof(IDS_INITIAL_DEFAULT_PRE_BUFFER);
        public const string IDS_MAX_LIVE_STREAMS = nameof(IDS_MAX_LIVE_STREAMS);
        /// <summary>
        /// IDS_OSD and IDS_OSD_VISIBLE_ON_START are separate keys; a lookup matches the whole
        /// string, never a prefix.
        /// </summary>
        public const string IDS_OSD = nameof(IDS_OSD);
        public const string IDS_OSD_VISIBLE_ON_START = nameof(IDS_OSD_VISIBLE_ON_START);
        public const string IDS_POS = nameof(IDS_POS);
        public const string IDS_POSMAXLIVESCROLL = nameof(IDS_POSMAXLIVESCROLL);
        public const string IDS_REPLACE_CAMERAS = nameof(IDS_REPLACE_CAMERAS);
        public const string IDS_SHOW_BITRATE = nameof(IDS_SHOW_BITRATE);
        public const string IDS_SHOW_DETAILS_COPIED_IMAGES = nameof(IDS_SHOW_DETAILS_COPIED_IMAGES);
        public const string IDS_SHOW_FRAME_SIZE = nameof(IDS_SHOW_FRAME_SIZE);
        public const string IDS_SLOW_KEYFRAME_ONLY = nameof(IDS_SLOW_KEYFRAME_ONLY);
        /// <summary>
        /// These are const fields, so their values are copied into the callers at compile time.
        /// Changing one takes effect only once those callers are rebuilt.
        /// </summary>
        public const string IDS_SPEEDFAST = nameof(IDS_SPEEDFAST);
        public const string IDS_SPEEDMAXIMUM = nameof(IDS_SPEEDMAXIMUM);
        public const string IDS_SPEEDMEDIUM = nameof(IDS_SPEEDMEDIUM);
        public const string IDS_SPEEDTURBO = nameof(IDS_SPEEDTURBO);
        public const string IDS_STREAMING = nameof(IDS_STREAMING);
        public const string IDS_TAB_LIVE = nameof(IDS_TAB_LIVE);
        public const string IDS_TRANSFER_MOTION_BLOCK = nameof(IDS_TRANSFER_MOTION_BLOCK);
        public const string IDS_USE_REDUCED_RESOLUTION = nameof(IDS_USE_REDUCED_RESOLUTION);
        public const string IDS_USE_SUB_STREAM_IF_AVAILABLE = nameof(IDS_USE_SUB_STREAM_IF_AVAILABLE);
    }
}
