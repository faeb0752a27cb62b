namespace VIGILClient.VIGILCom.VigilCommon
{
    /// <summary>
    /// Registry keys and values of the recording server installed on this machine.
    /// </summary>
    internal static class VigilRegistry
    {
        public const string REGPATH_VIGIL_DVR_TOPLEVEL = @"Software\ZENLELIX Tech\Vigil DVR";

        /// <summary>
        /// Holds the server's ports by name ("Data", ...).
        /// </summary>
        public const string REGPATH_VIGIL_IPPORTS = REGPATH_VIGIL_DVR_TOPLEVEL + @"\IPPorts";

        public const string DVRGUID = "DVRGUID";
    }
}
