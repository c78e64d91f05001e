using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace quadaDex
{
    /// <summary>
    /// ini配置文件读写
    /// </summary>
    public class Ini
    {
        private readonly string path;

        public Ini(string path)
        {
            this.path = RyFiles.GetRealPath(path);
        }

        public int ReadIni(string section, string key, int defValue)
        {
            string value = Read(section, key);
            int result;
            // A missing key and a value that is not an integer both fall back to defValue.
            return value != null && int.TryParse(value, out result) ? result : defValue;
        }

        public void WriteIni(string section, string key, int value)
        {
            Write(section, key, value.ToString());
        }

        private List<string> Lines()
        {
            // A missing file reads as empty. Every read and write parses the whole file again.
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 返回 [section] 下 key 所在行，没有时返回-1；end为该节最后一行之后的位置
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The next header ends the section. Only the first section with this name is
                    // searched, so a key under a later duplicate header is never found.
                    if (inSection) return -1;
                    inSection = string.Equals(line.Substring(1, line.Length - 2), section, StringComparison.OrdinalIgnoreCase);
                    // end starts just after the header, so a key added to an empty section goes
                    // directly below it.
                    if (inSection) end = i + 1;
                    continue;
                }
                if (!inSection) continue;
                // Only non-blank lines move end, so a new key goes before any blank lines that
                // trail the section.
                if (line.Length > 0) end = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // If a key appears more than once, the first occurrence is the one read and
                    // overwritten.
                    return i;
                }
            }
            return -1;
        }

        private string Read(string section, string key)
        {
            List<string> lines = Lines();
            int end;
            int i = Find(lines, section, key, out end);
            return i < 0 ? null : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        private void Write(string section, string key, string value)
        {
            List<string> lines = Lines();
            int end;
            int i = Find(lines, section, key, out end);
            if (i >= 0)
            {
                // The line is rewritten as key=value, which drops its original spacing and key
                // casing.
                lines[i] = key + "=" + value;
            }
            else if (end >= 0)
            {
                lines.Insert(end, key + "=" + value);
            }
            else
            {
                // A missing section is appended at the end of the file, with no blank line before
                // it.
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines.ToArray(), Encoding.UTF8);
        }
    }
}
