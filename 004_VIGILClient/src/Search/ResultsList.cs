/*
 * Positions 0–4 for server, camera, start, finish and camera number in results.
 */
namespace VIGILClient.Search
{
    internal enum ResultsList
    {
        Server = 0, 
        Camera = 1, 
        Started = 2, 
        Finished = 3, 
        CameraNumber = 4
    }
}
