using System.Runtime.InteropServices;

namespace Win32
{
    /// <summary>
    /// A rectangle as the native drawing calls take it: four 32-bit edges, in this order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;
    }
}
