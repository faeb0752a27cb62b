using Microsoft.Win32;
using Vigil.Utils;

/// <summary>
/// The registry readers of 015's RegistryUtil that this program calls (015 is a net48 WinForms
/// library that this net10.0 program cannot reference). Any failure, a missing key or a missing
/// value returns defaultValue.
/// </summary>
public static class RegistryUtil
{
    public static string ReadStringValue(RegistryHive hive, string key, string valueName, string defaultValue = "", RegistryView view = RegistryView.Default)
    {
        try
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, view))
            using (RegistryKey theKey = baseKey.OpenSubKey(key))
            {
                return theKey?.GetValue(valueName)?.ToString() ?? defaultValue;
            }
        }
        catch { }

        return defaultValue;
    }

    public static int ReadIntValue(RegistryHive hive, string key, string valueName, int defaultValue = 0, RegistryView view = RegistryView.Default)
    {
        return ReadStringValue(hive, key, valueName, defaultValue.ToString(), view).ToInt32WithDefault(defaultValue);
    }

    public static bool ReadBoolValue(RegistryHive hive, string key, string valueName, bool defaultValue = false, RegistryView view = RegistryView.Default)
    {
        return ReadStringValue(hive, key, valueName, defaultValue.ToString(), view).ToBooleanVerboseWithDefault(defaultValue);
    }
}
