namespace VIGILClient.ServerSettings
{
    /// <summary>
    /// The permissions the Recorder Status buttons ask for. The client knows no number of their
    /// own for them: each is the recorder administration permission that the Recorder Status menu
    /// item itself asks for (55, MDIForm1.ServerReportsAndSitesEvents.cs).
    /// </summary>
    internal enum EnumPermissions
    {
        ePerServerStartStop = 55,
        ePerServerSequencing = 55,
        ePerServerReboot = 55,
        ePerServerUpdate = 55
    }

    /// <summary>The theme icon names of the Recorder Status toolbar, for VigilThemeManager.LoadResourceIcon.</summary>
    internal static class IconResource
    {
        public const string start_32 = nameof(start_32);
        public const string stop_32 = nameof(stop_32);
        public const string reboot_32 = nameof(reboot_32);
        public const string update_32 = nameof(update_32);
        public const string sequence_32 = nameof(sequence_32);
        public const string hardware_32 = nameof(hardware_32);
    }
}
