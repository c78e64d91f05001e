using System.IO;
using System.Text;

namespace quadaDex
{
    /// <summary>
    /// 判断文本文件的编码
    /// </summary>
    public static class TxtFileEncoder
    {
        /// <summary>
        /// 有BOM时按BOM；否则是有效的UTF-8时为UTF-8，其它为系统默认编码
        /// </summary>
        public static Encoding GetEncoding(string path)
        {
            // The whole file is read into memory.
            byte[] data = File.ReadAllBytes(path);
            if (data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF) return Encoding.UTF8;
            if (data.Length >= 2 && data[0] == 0xFF && data[1] == 0xFE) return Encoding.Unicode;
            if (data.Length >= 2 && data[0] == 0xFE && data[1] == 0xFF) return Encoding.BigEndianUnicode;
            try
            {
                // The strict decoder throws on any invalid byte sequence. An empty or pure ASCII
                // file passes and is reported as UTF-8.
                new UTF8Encoding(false, true).GetString(data);
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
                return Encoding.Default;
            }
        }
    }
}
