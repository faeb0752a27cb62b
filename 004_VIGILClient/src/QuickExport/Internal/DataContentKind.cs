/*
 * Kinds of exported data content: video, audio or POS data.
 */
namespace VIGILClient.QuickExport.Internal
{
    internal enum DataContentKind
    {
        Video,
        Audio,

        /// <summary>POS data</summary>
        Pos
    }
}
