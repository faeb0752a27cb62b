/*
 * Item contract exposing a settable selection flag and a read-only ideal height.
 */
namespace VIGILClient.Garbenia.UI
{
    public interface IGarbeniaItem
    {
        bool Selected { get; set; }

        int IdealHeight { get; }
    }
}
