/*
 * Reads and writes single key=value entries of an INI file by scanning its lines as plain text,
 * with no caching: each read loads the whole file again and each write rewrites all of it. Section
 * and key names are matched without regard to case, after trimming spaces. A write changes or
 * inserts one line and leaves every other line as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// A Windows .ini file ([section] and key=value lines), read and written in the system code page.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// Full path of the file. The write takes the folder from the part before the last '\' or
        /// '/'.
        /// </summary>
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public string IniReadValue(string section, string key)
        {
            // A missing file reads as an empty value, just like a missing section or key.
            if (!File.Exists(path))
            {
                return "";
            }
            // Stays null until the first [section] line, so entries above any header never match.
            string current = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.Default))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines with no '=' and lines that start with '='. The value is
                    // everything after the first '=', so "a=b=c" gives "b=c".
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(eq + 1).Trim();
                    }
                }
            }
            return "";
        }

        public void IniWriteValue(string section, string key, string value)
        {
            Directory.CreateDirectory(path.Substring(0, path.LastIndexOfAny(new[] { '\\', '/' })));
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
            int sectionLine = -1;
            // Where a new key goes: the first header after the matched section, or the end of the
            // file when that section is last.
            int end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // A second header after the matched one closes the section, so the search
                    // stops there.
                    if (sectionLine >= 0)
                    {
                        end = i;
                        break;
                    }
                    if (string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    {
                        sectionLine = i;
                    }
                }
                else if (sectionLine >= 0)
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the first matching line in the section is changed. The whole line
                        // is rewritten with the key as passed, so its stored case and spacing are
                        // replaced too.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
                        return;
                    }
                }
            }
            // Example: for lines "[A]", "x=1", "[B]", writing A/y=2 gives sectionLine 0 and end 2,
            // so "y=2" lands between "x=1" and "[B]". A missing section is added as a header at
            // the end, with the key after it.
            if (sectionLine < 0)
            {
                lines.Add("[" + section + "]");
                end = lines.Count;
            }
            lines.Insert(end, key + "=" + value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }
    }
}
