using System.Collections.Generic;

namespace Vigil.Localization
{
    /// <summary>
    /// One language table as read from Localization/&lt;iso&gt;.json: its description and the
    /// string id to text map. CheckMode marks the "check" table that answers "[Localized]".
    /// </summary>
    public class VigilLanguage
    {
        public bool CheckMode { get; set; }

        public string Description { get; set; } = "";

        public Dictionary<string, string> StringTable { get; set; } = new();
    }
}
