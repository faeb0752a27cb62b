using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Vigil.Utils
{
    /// <summary>
    /// Reads and writes "[section]" / "key=value" settings files as the Windows profile functions
    /// do: section and key names match without regard to case, values are trimmed and lose one
    /// pair of surrounding quotes, and a write creates the file, the section or the key as needed
    /// while keeping every other line, and the key's own spelling, as it was.
    /// </summary>
    public class IniFileAccessor
    {
        private static readonly object _sync = new object();
        private readonly string _fileName;

        /// <summary>An accessor bound to one file, for the instance forms of the methods.</summary>
        public IniFileAccessor(string fileName)
        {
            _fileName = fileName;
        }

        public bool SetIniString(string section, string key, string value)
        {
            return SetIniString(_fileName, section, key, value);
        }

        /// <summary>Returns the value of the key, or defaultValue when the file, section or key is absent.</summary>
        public static string GetIniString(string fileName, string section, string key, string defaultValue)
        {
            lock (_sync)
            {
                List<string> lines = ReadLines(fileName);
                int start = FindSection(lines, section);
                if (start >= 0)
                {
                    for (int i = start + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
                    {
                        if (IsKeyLine(lines[i], key, out string value))
                        {
                            return value;
                        }
                    }
                }
                return defaultValue;
            }
        }

        /// <summary>Sets the key's value; returns false when the file cannot be written.</summary>
        public static bool SetIniString(string fileName, string section, string key, string value)
        {
            lock (_sync)
            {
                try
                {
                    List<string> lines = ReadLines(fileName);
                    string entry = key + "=" + (value ?? "");
                    int start = FindSection(lines, section);
                    if (start < 0)
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(entry);
                    }
                    else
                    {
                        int insertAt = start + 1;
                        int i = start + 1;
                        for (; i < lines.Count && !IsSectionLine(lines[i]); i++)
                        {
                            if (IsKeyLine(lines[i], key, out _))
                            {
                                lines[i] = lines[i].Substring(0, lines[i].IndexOf('=')).Trim() + "=" + (value ?? "");
                                break;
                            }
                            if (lines[i].Trim().Length > 0)
                            {
                                insertAt = i + 1;
                            }
                        }
                        if (i >= lines.Count || IsSectionLine(lines[i]))
                        {
                            lines.Insert(insertAt, entry);
                        }
                    }
                    string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
                    Directory.CreateDirectory(folder);
                    File.WriteAllLines(fileName, lines, Encoding.UTF8);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>Returns the key names of a section in file order; empty when the section is absent.</summary>
        public static IEnumerable<string> GetPrivateProfileSection(string section, string fileName)
        {
            lock (_sync)
            {
                var keys = new List<string>();
                List<string> lines = ReadLines(fileName);
                int start = FindSection(lines, section);
                if (start >= 0)
                {
                    for (int i = start + 1; i < lines.Count && !IsSectionLine(lines[i]); i++)
                    {
                        int eq = lines[i].IndexOf('=');
                        if (eq > 0 && !lines[i].TrimStart().StartsWith(";"))
                        {
                            keys.Add(lines[i].Substring(0, eq).Trim());
                        }
                    }
                }
                return keys;
            }
        }

        private static List<string> ReadLines(string fileName)
        {
            return File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName)) : new List<string>();
        }

        private static bool IsSectionLine(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.IndexOf(']') > 0;
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSectionLine(lines[i]))
                {
                    string t = lines[i].Trim();
                    string name = t.Substring(1, t.IndexOf(']') - 1).Trim();
                    if (string.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        private static bool IsKeyLine(string line, string key, out string value)
        {
            value = null;
            int eq = line.IndexOf('=');
            if (eq <= 0 || line.TrimStart().StartsWith(";")
                || !string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            value = line.Substring(eq + 1).Trim();
            if (value.Length >= 2 && (value[0] == '"' || value[0] == '\'') && value[value.Length - 1] == value[0])
            {
                value = value.Substring(1, value.Length - 2);
            }
            return true;
        }
    }
}
