namespace VIGILClient
{
    /// <summary>
    /// Ids of the language strings the main window looks up by constant; each id is its own name,
    /// as Languages.GetLanString takes it.
    /// </summary>
    internal static class ViLangIDList
    {
        public const string IDS_ABOUT = nameof(IDS_ABOUT);
        public const string IDS_ERRORCAPTION = nameof(IDS_ERRORCAPTION);
        public const string IDS_LOGIN = nameof(IDS_LOGIN);
        public const string IDS_LOGOFF = nameof(IDS_LOGOFF);
        public const string IDS_LOGON = nameof(IDS_LOGON);
        public const string IDS_MONTHLY_USER_PERF_RECALCULATING = nameof(IDS_MONTHLY_USER_PERF_RECALCULATING);
        public const string IDS_NOTLOGIN = nameof(IDS_NOTLOGIN);
        public const string IDS_SOCKET_ERROR_WHILE_CONNECTING = nameof(IDS_SOCKET_ERROR_WHILE_CONNECTING);
        public const string IDS_SURE_WANT_TO_LOGOFF = nameof(IDS_SURE_WANT_TO_LOGOFF);
        public const string IDS_UNABLE_TO_CONNECT_TO_SERVER = nameof(IDS_UNABLE_TO_CONNECT_TO_SERVER);
        public const string IDS_VCM_SITE_ID_NOT_FOUND = nameof(IDS_VCM_SITE_ID_NOT_FOUND);
    }
}
