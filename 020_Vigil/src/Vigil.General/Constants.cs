namespace Vigil.General
{
    /// <summary>How a camera's footage is recorded; the values are the servers' record mode numbers.</summary>
    public enum ERecordMode
    {
        Constant = 0,
        MotionOnly = 1,
        AlarmOnly = 2
    }

    public static class Constants
    {
        /// <summary>The record mode of a channel whose settings name none.</summary>
        public const ERecordMode DEFAULT_RECORD_MODE = ERecordMode.MotionOnly;
    }
}
