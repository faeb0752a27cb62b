namespace VIGILClient.VIGILCom.VigilCommon
{
    /// <summary>
    /// Error levels of the server audit log that CServer.AddAuditLogEntry writes (the audit log
    /// viewer filters them in steps of ten: information, warning, critical, acknowledgeable).
    /// </summary>
    internal static class eLogEvent
    {
        /// <summary>
        /// A user reviewed an event: an information entry.
        /// </summary>
        public const int Event_Review = 0;
    }
}
