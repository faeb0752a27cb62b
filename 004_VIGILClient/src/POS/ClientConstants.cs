namespace VIGILClient.POS
{
    /// <summary>
    /// Registry roots the live POS window keeps its column layout under and reads its export and
    /// print destination from (the same keys as DestinationChooserHelper's choice).
    /// </summary>
    internal static class ClientConstants
    {
        /// <summary>The client's key, under HKEY_CURRENT_USER or, for the global destination, HKEY_LOCAL_MACHINE.</summary>
        public const string RegClientRoot = "Software\\ZENLELIX Tech\\Vigil Client";

        /// <summary>The recorder's key under HKEY_LOCAL_MACHINE, for the DVR's export destination.</summary>
        public const string RegDVRRoot = "Software\\ZENLELIX Tech\\Vigil DVR";
    }
}
