using System.Collections.Generic;
using System.IO;
using System.Text;

namespace quadaDex
{
    /// <summary>
    /// 汉字转拼音(不带声调)。多音字取最常用的读音；非汉字原样保留。
    /// 数据见 PinYin.txt：每行一个拼音，后面是该读音的汉字。
    /// </summary>
    public static class PinYin
    {
        /// <summary>
        /// Filled once on first use. It stays null if the resource fails to load, so the next
        /// access tries again.
        /// </summary>
        private static Dictionary<char, string> dict;

        private static Dictionary<char, string> Dict
        {
            get
            {
                if (dict == null)
                {
                    var d = new Dictionary<char, string>();
                    using (Stream s = typeof(PinYin).Assembly.GetManifestResourceStream("quadaDex.PinYin.txt"))
                    using (var reader = new StreamReader(s, Encoding.UTF8))
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            int sp = line.IndexOf(' ');
                            // A line with no space, or one starting with a space, carries no
                            // reading and is skipped.
                            if (sp <= 0) continue;
                            string py = line.Substring(0, sp);
                            for (int i = sp + 1; i < line.Length; i++)
                            {
                                // Every character after the first space maps to this reading. A
                                // character listed under several readings keeps the one from the
                                // last such line.
                                d[line[i]] = py;
                            }
                        }
                    }
                    dict = d;
                }
                return dict;
            }
        }

        /// <summary>
        /// 全拼，如 记事本 → jishiben
        /// </summary>
        public static string Convert(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                string py;
                sb.Append(Dict.TryGetValue(c, out py) ? py : c.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// 拼音首字母，如 记事本 → jsb
        /// </summary>
        public static string ConvertFirstPY(string text)
        {
            var sb = new StringBuilder();
            foreach (char c in text ?? "")
            {
                string py;
                // py is never empty, since the reading before the space has at least one
                // character.
                sb.Append(Dict.TryGetValue(c, out py) ? py[0] : c);
            }
            return sb.ToString();
        }
    }
}
