namespace ATLSOCKETLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Invoked once per completed ping with the status object for that server.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IIPServerPingerEvents_PingCompleteEventHandler([In, MarshalAs(UnmanagedType.Interface)] IPServerPingStatus pStatus);
}
