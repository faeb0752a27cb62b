/*
 * Carries an audio playback profile and a one-based channel number as event data. Equality and
 * hashing use only those two properties, so two instances built from the same pair compare equal
 * and hash alike.
 */
using System;

namespace VIGILClient.Playback
{
    public class PlaybackUIAudioProfileEventArgs : EventArgs
    {
        public PlaybackUIAudioProfileEventArgs(AudioPlaybackProfile audioProfile, int oneBasedAudioChannelNumber)
        {
            AudioProfile = audioProfile;
            OneBasedAudioChannelNumber = oneBasedAudioChannelNumber;
        }

        public AudioPlaybackProfile AudioProfile { get; private set; }

        public int OneBasedAudioChannelNumber { get; private set; }

        public override int GetHashCode()
        {
            // Multiplies the profile's integer value by 397 before XOR-ing in the channel, so
            // profile value 2 with channel 3 gives 794 ^ 3 = 793.
            return ((int)AudioProfile * 397) ^ OneBasedAudioChannelNumber;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != this.GetType())
            {
                return false;
            }
            return Equals((PlaybackUIAudioProfileEventArgs)obj);
        }

        protected bool Equals(PlaybackUIAudioProfileEventArgs other)
        {
            return AudioProfile == other.AudioProfile && OneBasedAudioChannelNumber == other.OneBasedAudioChannelNumber;
        }
    }
}
