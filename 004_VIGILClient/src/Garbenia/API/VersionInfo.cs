/*
 * Carries a single version value, kept as text and not parsed.
 */
namespace VIGILClient.Garbenia.API
{
    public class VersionInfo
    {
        public string Version { get; set; }
    }
}
