/*
 * Monitor number plus integer X, Y, width and height.
 */
namespace VIGILClient.VirtualSwitch
{
    public struct MonitorInfo
    {
        public int nMonitor;
        public int nX;
        public int nY;
        public int nWidth;
        public int nHeight;
    }
}
