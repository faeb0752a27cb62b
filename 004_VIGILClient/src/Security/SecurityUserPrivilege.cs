namespace VIGILClient.Security
{
    /// <summary>
    /// Permission IDs of the recording server's user rights, as CServer.HasPermission takes them.
    /// </summary>
    internal static class SecurityUserPrivilege
    {
        /// <summary>
        /// Search and playback of recorded footage (the Playback and Quick Search commands check
        /// the same ID).
        /// </summary>
        public const int ReviewRecordings = 60;
    }
}
