/*
 * Single-method contract for adding footage by a count of minutes.
 */
namespace VIGILClient.Playback
{
    public interface IAddFootage
    {
        void AddFootage(int minutes);
    }
}
