/*
 * Reads one value from an ini file by scanning its lines in order. It tracks the latest [section]
 * header and returns the text after the equals sign of the first matching key.
 */
using System;
using System.IO;

namespace velvolio.utils
{
    /// <summary>
    /// 读取 ini 文件（托管代码实现）
    /// </summary>
    public class IniHelper
    {
        private readonly string path;

        public IniHelper(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取 [section] 下 key 的值，没有时返回 ""
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            // A missing file gives "", the same as a missing key.
            if (!File.Exists(path))
            {
                return "";
            }
            string current = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Section and key both match regardless of case; lines before any header
                    // belong to an empty section name.
                    current = line.Substring(1, line.Length - 2).Trim();
                }
                else if (current.Equals(section, StringComparison.OrdinalIgnoreCase) && line.Contains("="))
                {
                    // Only the first = splits the line, so the value may contain more; for example
                    // "Url = a=b" read with key url gives "a=b".
                    int eq = line.IndexOf('=');
                    if (line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        return line.Substring(eq + 1).Trim();
                    }
                }
            }
            return "";
        }
    }
}
