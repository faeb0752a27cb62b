namespace VIGILClient.ClientSettings
{
    /// <summary>
    /// Constants the client settings share.
    /// </summary>
    static class ClientConstant
    {
        /// <summary>The client's registry key under HKEY_CURRENT_USER.</summary>
        public const string VIGIL_CLIENT_REGKEY_LOCATION = @"Software\ZENLELIX Tech\Vigil Client";
    }
}
