using System;
using Vigil.Log;

namespace TelreRex;

public static class Global
{
    #region Global constants

    // Registry keys for various sections used by ZENLELIX software.
    public const string ROOT_REG_KEY_PATH = @"Software\ZENLELIX Tech";
    public const string VIGIL_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil DVR";
    public const string COMMON_REG_KEY_PATH = @"Software\ZENLELIX Tech\Common";
    public const string VIGIL_CLIENT_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil Client";
    public const string AUDIO_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil DVR\Audio";
    public const string AUDIODEV_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil DVR\AudioDev";
    public const string CHAT_REG_KEY_PATH = @"Software\ZENLELIX Tech\Chat";
    public const string VIGIL_UPDATE_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil Update";
    public const string MULTIPLEXER_KEY_PATH = @"Software\ZENLELIX Tech\Vigil DVR\AnalogOutMultiplexer"; // V740
    public const string QIWGEN_REG_KEY_PATH = @"Software\ZENLELIX Tech\QIWGen";
    public const string POS_SETTINGS_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil DVR\POSSettings";
    /// <summary>
    /// Windows registry key names are case-insensitive, so "SOFTWARE" opens the same root as
    /// "Software".
    /// </summary>
    public const string EXTERNAL_ANALYTICS_REG_KEY_PATH = @"SOFTWARE\ZENLELIX Tech\ExternalAnalytics"; // V9.0
    public const string VIGIL_REMOTE_UPDATER_REG_KEY_PATH = @"Software\ZENLELIX Tech\VIGIL Remote Updater"; // V11.0
    public const string ARCHIVE_SCHEDULE_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil DVR\ArchiveSchedule";
    public const string DATABASE_MONITOR_REG_KEY_PATH = @"Software\ZENLELIX Tech\Vigil DVR\DatabaseMonitor";
    public const string REG_KEY_SCHEDULED_STILL_SHOTS = @"Software\ZENLELIX Tech\Vigil DVR\ScheduledStillShots";
    public const string REG_DVR_SCHEDULE_RECORDING = @"Software\ZENLELIX Tech\Vigil DVR\ScheduledAudioRecording";
    public const string REG_DVR_SCHEDULE_RECORDING_ENABLED = "Enabled";
    public const string REG_DVR_SCHEDULE_RECORDING_ONREBOOT = "OnReboot";
    public const string REG_DVR_SCHEDULE_RECORDING_TIME = "Time";
    public const string REG_DVR_GRACEFUL_SHUTDOWN = "GracefulShutdown";

    // Depending on system settings, one may prefer to use a different Date/Time format.
    public const string UKDATE_FORMAT = "dd/MM/yyyy";
    public const string UKTIME_FORMAT = "HH:mm:ss";
    public const string USDATE_FORMAT = "M/d/yyyy";
    public const string USTIME_FORMAT = "h:mm:ss AM/PM";

    public const int MAX_PATH = 260;
    public const int MAX_INPUT_CHANNEL = 256;

    // This format is required to resolve time issues in languages like French
    // (where "AM" and "PM" abbreviations are different and therefore not
    // usable for our purpose).
    public const string LOCALE_NEUTRAL_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

    /// <summary>
    /// Holds the same path as VIGIL_REG_KEY_PATH, so changing one without the other makes them
    /// point at different keys.
    /// </summary>
    public const string REG_KEY_VIGIL_DVR = @"Software\ZENLELIX Tech\Vigil DVR";

    #endregion

    #region Global functions

    /// <summary>
    /// Check if the target path is either in UNC (\\remote_host\share) or VFS (||remote_host\share) format.
    /// </summary>
    /// <param name="sPath">UNC or VFS style path.</param>
    /// <returns>Returns true if the target path point to a network share.</returns>
    public static bool IsNetworkPath(string sPath)
    {
        // Like the checks below, this throws on a null path, because StartsWith is called on it.
        return IsUNCPath(sPath) || IsVFSPath(sPath);
    }

    /// <summary>
    /// Check if the target path is UNC path (\\remote_host\share) format.
    /// </summary>
    /// <param name="sPath">UNC style path.</param>
    /// <returns>Returns true if the target path point to a network share.</returns>
    public static bool IsUNCPath(string sPath)
    {
        // Only the prefix is checked, so "\\" alone with no host or share still counts as UNC.
        return sPath.StartsWith(@"\\");
    }

    /// <summary>
    /// Check if the target path is VFS path (||remote_host\share) format.
    /// </summary>
    /// <param name="sPath">VFS style path.</param>
    /// <returns>Returns true if the target path point to a network share.</returns>
    public static bool IsVFSPath(string sPath)
    {
        return sPath.StartsWith("||");
    }

    /// <summary>
    /// Returns the host between the leading "||" and the first backslash, e.g. "||srv\share" gives
    /// a backslash at 5, so iSlashPosition is 6 and the length is 6 - 3 = 3, giving "srv".
    /// </summary>
    public static string GetVFSServerName(string sRemoteHost)
    {
        // Stays empty when the path is not in VFS form or has no backslash.
        string sServerName = string.Empty;

        if (IsVFSPath(sRemoteHost))
        {
            int iSlashPosition = sRemoteHost.IndexOf('\\') + 1;

            // IndexOf returns -1 when there is no backslash, so the +1 turns that case into 0 and
            // it is skipped here.
            if (iSlashPosition > 0)
            {
                // Math.Min keeps the length within the string after the two-character prefix.
                sServerName = sRemoteHost.Substring(2, Math.Min(iSlashPosition - 3, sRemoteHost.Length - 2));
            }
        }

        return sServerName;
    }

    #endregion
}
