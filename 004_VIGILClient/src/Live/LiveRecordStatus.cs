/*
 * Recording states, numbered 0 to 5, passed to ILiveViewerForm.UpdateDecodeIcon.
 */
namespace VIGILClient.Live
{
    public enum LiveRecordStatus
    {
        NoRecording = 0,
        MotionRecording = 1,
        ConstantRecording = 2,
        AlarmRecording = 3,
        PostRecording = 4,
        Following = 5
    }
}
