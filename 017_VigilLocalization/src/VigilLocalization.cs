/*
 * Loads a JSON string table for one language and returns strings by id, with optional punctuation.
 * The language code comes from GetDefaultLanguage, which reads the Windows registry or a Linux
 * config file. On Linux, SaveLoadedLanguage writes the loaded table's description back to that
 * file. GetString loads a table on first use unless the design-mode callback reports design mode.
 * A reflection-built map from numeric ids to names is filled once under a lock in LoadLanguage and
 * read by GetLanguageKey.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json;


namespace Vigil.Localization
{
    public static class VigilLocalization
    {
        private const string LINUX_CONFIG_PATH = "/opt/belbeTec/VIGIL/.3x/";

        /// <summary>
        /// Maps each numeric value of a LanguageStringsID field to that field's name; it is filled
        /// on the first LoadLanguage call.
        /// </summary>
        private static readonly Dictionary<uint, string> languageKeyLookup = new();
        private static readonly object languageKeyLookupLock = new object();
        /// <summary>
        /// Null until LoadLanguage runs; after any LoadLanguage call it is non-null.
        /// </summary>
        private static VigilLanguage? stringTable = null;
        /// <summary>
        /// Maps the lower-cased description stored in the Linux config file to a file prefix;
        /// values not listed here fall back to English.
        /// </summary>
        private static readonly Dictionary<string, string> LanguagePrefixLookup = new Dictionary<string, string>
        {
            { "english", "en" },
            { "french", "fr" },
            { "spanish", "es" },
        };

        public static Func<bool>? DesignModeEvaluator { get; set; }

        private static bool IsDesignMode()
        {
            // With no evaluator set, design mode counts as off, so GetString will load a table.
            return DesignModeEvaluator?.Invoke() ?? false;
           
        }

        public static void LoadLanguage(string isoCode = "en")
        {
            lock (languageKeyLookupLock)
            {
                // Only a call that finds the map empty fills it. For duplicate field values the
                // last name wins, and a null value becomes key 0. An exception stops the fill
                // silently and keeps the entries already added.
                if (languageKeyLookup.Count == 0)
                {
                    try
                    {
                        languageKeyLookup.Clear();
                        foreach (var field in typeof(LanguageStringsID).GetFields())
                        {
                            languageKeyLookup[(uint)(field.GetValue(null) ?? (uint)0)] = field.Name;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // "check" loads no file; it sets a flag that makes GetString return a fixed marker for
            // every id.
            if (isoCode == "check")
            {
                stringTable = new VigilLanguage { CheckMode = true };
            }
            else
            {
                try
                {
                    string basePath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? "", "Localization");
                    string englishLocal = Path.Combine(basePath, "en.json");
                    string selectedLocal = Path.Combine(basePath, isoCode + ".json");

                    string basePathGlobal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Vigil", "Localization");
                    string selectedGlobal = Path.Combine(basePathGlobal, isoCode + ".json");
                    string englishGlobal = Path.Combine(basePathGlobal, "en.json");

                    // Lookup order is the selected language next to the assembly, then under
                    // Program Files, then English in those same two places. A file that
                    // deserializes to null also falls through to English, and an exception skips
                    // all remaining fallbacks.
                    if (File.Exists(selectedLocal))
                        stringTable = JsonSerializer.Deserialize<VigilLanguage>(File.ReadAllText(selectedLocal));
                    else if (File.Exists(selectedGlobal))
                        stringTable = JsonSerializer.Deserialize<VigilLanguage>(File.ReadAllText(selectedGlobal));

                    // Because stringTable is not cleared first, a table from an earlier call stays
                    // in place when neither selected file exists.
                    if (stringTable == null && File.Exists(englishLocal))
                        stringTable = JsonSerializer.Deserialize<VigilLanguage>(File.ReadAllText(englishLocal));
                    else if (stringTable == null && File.Exists(englishGlobal))
                        stringTable = JsonSerializer.Deserialize<VigilLanguage>(File.ReadAllText(englishGlobal));
                }
                catch
                {
                }
            }


            // Guarantees a non-null table; when nothing loaded, the empty table makes GetString
            // return default values.
            stringTable ??= new VigilLanguage();
        }


        public static string GetString(string id, string defaultValue, bool withColon = false, bool withEllipses = false, bool inParens = false, bool rawData = false)
        {
            string szValue = defaultValue;
            // In design mode nothing is loaded, so the default value is returned with its
            // suffixes.
            if (stringTable == null && !IsDesignMode())
            {
                LoadLanguage(GetDefaultLanguage());
            }

            if (stringTable != null)
            {
                if(stringTable.CheckMode)
                {
                    szValue = ("[Localized]");
                }
                else 
                {
                    if (stringTable.StringTable.TryGetValue(id, out string? value))
                    {
                        // Turns literal backslash escapes in stored text into newlines. "\r\n" is
                        // replaced first so it becomes one newline rather than leaving a stray
                        // "\r".
                        szValue = value.Replace("\\r\\n", "\n").Replace("\\n", "\n");
                        if (rawData)
                        {
                            // Raw data skips the '&' conversion and all suffixes below.
                            return szValue;
                        }
                        // Each '&' mnemonic marker becomes '_', so "&Export" becomes "_Export".
                        szValue = szValue.Replace('&', '_');
                    }
                }
            }
            // Suffixes also apply to the default value and in check mode. With all three flags
            // set, "Export" becomes "(Export:...)".
            if (withColon)
            {
                szValue += ":";
            }
            if (withEllipses)
            {
                szValue += "...";
            }
            if (inParens)
            {
                szValue = "(" + szValue + ")";
            }
            return szValue;
        }
        public static void LoadSavedLanguage()
        {
            LoadLanguage(GetDefaultLanguage());
        }

        public static bool SaveLoadedLanguage()
        {
            bool success = false;
            // Only Linux saves the choice; other platforms always return false.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
            {
                try
                {
                    if (stringTable != null && !string.IsNullOrWhiteSpace(stringTable.Description))
                    {
                        // Saves the description trimmed and lower-cased, so " English " is stored
                        // as "english", which GetDefaultLanguage maps back to "en".
                        string desc = stringTable.Description.Trim().ToLower();
                        string languageConfigFile = Path.Combine(LINUX_CONFIG_PATH, "LanguageModule");
                        CreateFileIfNotExists(languageConfigFile);
                        File.WriteAllText(languageConfigFile, desc);
                        success = true;
                    }
                    else
                    {
                        success = false;
                    }
                }
                catch
                {
                    success = false;
                }
            }
            return success;
        }

        public static string GetDescription()
        {
            return stringTable?.Description ?? "";
        }

        /// <summary>
        /// Creates only LINUX_CONFIG_PATH and not the given file's own directory, so the file must
        /// lie directly inside that path.
        /// </summary>
        public static void CreateFileIfNotExists(string file)
        {
            // Ensure the directory exists
            if (!Directory.Exists(LINUX_CONFIG_PATH))
            {
                Directory.CreateDirectory(LINUX_CONFIG_PATH);
            }
            // Ensure the file exists
            if (!File.Exists(file))
            {
                // Disposing releases the handle from File.Create, so the following read or write
                // can open the file.
                File.Create(file).Dispose();
            }
        }


        public static string GetDefaultLanguage()
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                try
                {
                    // Reads the 32-bit registry view; a missing key or value leaves language null,
                    // and the method falls through to "en".
                    using (Microsoft.Win32.RegistryKey hklm = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32))
                    {
                        using (Microsoft.Win32.RegistryKey? languageKeys = hklm.OpenSubKey("SOFTWARE\\ZENLELIX Tech\\Languages\\C:/Program Files (x86)/Vigil", false))
                        {
                            string? language = languageKeys?.GetValue("LanguageModule") as string;
                            if (!string.IsNullOrWhiteSpace(language))
                            {
                                language = language.Trim().ToLower();
                                // Substring checks run French, Spanish, then Hebrew, so a value
                                // containing several names picks the first match.
                                if (language.Contains("french") || language.Contains("fr.json"))
                                {
                                    return "fr";
                                }
                                else if (language.Contains("spanish") || language.Contains("es.json"))
                                {
                                    return "es";
                                }
                                else if (language.Contains("hebrew") || language.Contains("he.json"))
                                {
                                    return "he";
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    string languageConfigFile = Path.Combine(LINUX_CONFIG_PATH, "LanguageModule");
                    // A missing file is created empty, which reads as whitespace and leads to
                    // "en".
                    CreateFileIfNotExists(languageConfigFile);
                    string language = File.ReadAllText(languageConfigFile);
                    if (!string.IsNullOrWhiteSpace(language))
                    {
                        language = language.Trim().ToLower();
                        // Only names in LanguagePrefixLookup are recognized here; unlike the
                        // registry branch there is no Hebrew entry, so "hebrew" returns "en".
                        if (LanguagePrefixLookup.ContainsKey(language))
                        {
                            return LanguagePrefixLookup[language];
                        }
                    }
                }
                catch
                {
                }
            }

            return "en";
        }
        public static string GetLanguageKey(uint id)
        {
            if (languageKeyLookup.Count == 0)
            {
                // An empty map triggers an English load, which can also replace the current string
                // table with English.
                LoadLanguage("en");
            }
            if (!languageKeyLookup.TryGetValue(id, out string? value))
            {
                // Unknown ids return an empty string rather than throwing.
                return "";
            }
            return value;
        }
    }
}
