/*
 * Yes/no camera selection, numbered 1 and 2; a zero default matches neither.
 */
namespace VIGILClient.Search
{
    internal enum CameraSelection
    {
        YES = 1, 
        NO = 2
    }
}
