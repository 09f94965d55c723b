using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MelteVia
{
    /// <summary>
    /// Reads and writes keys of plain INI files: "[section]" lines, then "key=value" lines.
    /// </summary>
    class clsINI
    {
        /// <summary>
        /// The value of the key in the section, or defaultValue when the file, the section or the
        /// key is missing.
        /// </summary>
        public static string GetIniKey(string section, string key, string file, string defaultValue)
        {
            if (!File.Exists(file)) return defaultValue;
            var lines = File.ReadAllLines(file);
            int index = FindKey(lines, section, key);
            return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets the key in the section, adding the section or the key when they are missing.
        /// </summary>
        public static void writeIniKey(string section, string key, string value, string file)
        {
            var lines = File.Exists(file) ? File.ReadAllLines(file).ToList() : new List<string>();
            int index = FindKey(lines, section, key);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                int start = lines.FindIndex(line => IsSection(line, section));
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                else
                {
                    int end = start + 1;
                    while (end < lines.Count && !lines[end].Trim().StartsWith("[")) end++;
                    lines.Insert(end, key + "=" + value);
                }
            }
            File.WriteAllLines(file, lines);
        }

        private static bool IsSection(string line, string section)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]") && string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The index of the key's line inside the section, or -1.
        /// </summary>
        private static int FindKey(IList<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    inSection = IsSection(line, section);
                }
                else if (inSection)
                {
                    int equals = line.IndexOf('=');
                    if (equals > 0 && string.Equals(line.Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase)) return i;
                }
            }
            return -1;
        }
    }
}
