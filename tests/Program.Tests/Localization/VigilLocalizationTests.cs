/*
 * Checks VigilLocalization against its bundled English table and against a table written at run
 * time. Tables are JSON files with a Description and a StringTable, found in a "Localization"
 * folder next to the assembly. Lookups go through both GetString and Languages.GetLanString. The
 * English table is reloaded in a finally block because the loaded language is shared state.
 */
using System.IO;
using System.Reflection;
using Vigil.Localization;
using Xunit;

namespace Program.Tests.Localization
{
    public class VigilLocalizationTests
    {
        static void WriteTable(string isoCode, string json)
        {
            // The folder sits beside the VigilLocalization assembly; LoadLanguage("tx") reads the
            // file from there by ISO code.
            string dir = Path.Combine(Path.GetDirectoryName(typeof(VigilLocalization).Assembly.Location), "Localization");
            File.WriteAllText(Path.Combine(dir, isoCode + ".json"), json);
        }

        [Fact]
        public void LookupFallsBackToDefaultAndFollowsTheLoadedLanguage()
        {
            VigilLocalization.LoadLanguage("en");
            Assert.Equal("English", VigilLocalization.GetDescription());
            // The flags wrap the text in order: colon first, then ellipses, then parentheses.
            Assert.Equal("(Name:...)", VigilLocalization.GetString("IDS_NAME", "Name", withColon: true, withEllipses: true, inParens: true));
            // An unknown id comes back as the id in brackets followed by "NoStr".
            Assert.Equal("[IDS_NO_SUCH_ID]NoStr", Languages.GetLanString("IDS_NO_SUCH_ID"));

            // After C# and JSON unescaping, the stored value contains a literal
            // backslash-r-backslash-n, not a real line break.
            WriteTable("tx", "{\"Description\":\"Test\",\"StringTable\":{\"IDS_NAME\":\"&Nom\\\\r\\\\nx\"}}");
            VigilLocalization.LoadLanguage("tx");
            Assert.Equal("Test", VigilLocalization.GetDescription());
            // The expected text shows that sequence becoming a single "\n" and "&" becoming "_"
            // before the colon is added.
            Assert.Equal("_Nom\nx:", VigilLocalization.GetString("IDS_NAME", "Name", withColon: true));
            // rawData keeps the "&" but still turns the sequence into "\n".
            Assert.Equal("&Nom\nx", VigilLocalization.GetString("IDS_NAME", "Name", rawData: true));
            // With true, Languages.GetLanString drops the "&" entirely.
            Assert.Equal("Nom\nx", Languages.GetLanString("IDS_NAME", true));

            VigilLocalization.LoadLanguage("check");
            try
            {
                // Under "check", the expected result is "[Localized]" rather than the table text.
                Assert.Equal("[Localized]", VigilLocalization.GetString("IDS_NAME", "Name"));
            }
            finally
            {
                VigilLocalization.LoadLanguage("en");
            }
        }
    }
}
