using System.Reflection;

namespace VigilServer.Settings.Support
{
    /// <summary>
    /// Version of a VIGIL program as shown to the user, read from the program's own assembly.
    /// </summary>
    public class VigilVersion
    {
        public string VersionString { get; }

        public VigilVersion(string versionString)
        {
            VersionString = versionString;
        }

        /// <summary>
        /// The version of the running program (the entry assembly).
        /// </summary>
        public static VigilVersion GetThisAppVersion()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return new VigilVersion(assembly.GetName().Version?.ToString() ?? string.Empty);
        }
    }
}
