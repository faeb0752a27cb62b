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

        /// <summary>Relay status and switching (the live view's relay menu checks the same ID).</summary>
        public const int ViewRelayOutputStatus = 67;

        /// <summary>Quick export (the main window's Quick Export menu item checks the same ID).</summary>
        public const int QuickExport = 73;

        /// <summary>Footage date and time range (the diagnostics node of the same name checks it).</summary>
        public const int ViewFootageRange = 10300;

        /// <summary>Server alarms (the alarm search lists only servers that grant it).</summary>
        public const int ViewAlarms = 10900;

        /// <summary>Live POS data of the registers (the live view's Live POS button checks it).</summary>
        public const int ViewRegLivePos = 11000;

        /// <summary>POS transaction search (the POS search node and the search's data button check it).</summary>
        public const int ViewPosTransactions = 11300;

        /// <summary>
        /// Rights the main window checks whose numbers appear nowhere in the client or in its
        /// servers' replies: no number is given to them, so only administrators, who hold every
        /// right, pass these checks.
        /// </summary>
        private const int NumberNotKnown = 0;

        public const int ReviewAuditTrail = NumberNotKnown;
        public const int ViewUserAuditLog = NumberNotKnown;
        public const int ViewExceptionReport = NumberNotKnown;
        public const int AccessPeopleCounting = NumberNotKnown;
        public const int ViewDwellTimeReport = NumberNotKnown;
        public const int AccessHeatmaps = NumberNotKnown;
        public const int ViewShiftAnalysisReport = NumberNotKnown;
        public const int AcknowledgeAlarms = NumberNotKnown;
        public const int ViewAuditLog = NumberNotKnown;
        public const int ViewITVInfo = NumberNotKnown;
        public const int ViewPosExceptionsLog = NumberNotKnown;
        public const int ViewAnnotationReport = NumberNotKnown;
        public const int ViewPosReceipts = NumberNotKnown;
        public const int eUserAuditUsagePerformance = NumberNotKnown;
    }
}
