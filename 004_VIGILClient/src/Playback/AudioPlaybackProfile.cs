/*
 * Audio playback choices: disabled, audio-based or video-based.
 */
namespace VIGILClient.Playback
{
    public enum AudioPlaybackProfile
    {
        Disabled,
        AudioBased,
        VideoBased
    }
}
