namespace ATLSOCKETLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Progress reports a range and a position within it, e.g. 0, 100, 25 for a quarter done.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IIPSocketEvents_ProgressEventHandler([In] int nLower, [In] int nUpper, [In] int nPos);

    [ComVisible(false)]
    public delegate void _IIPSocketEvents_StatusChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string sStatusText);
}
