using System;
using System.IO;

namespace quadaDex
{
    /// <summary>
    /// 文件操作类，&lt;app&gt; 表示程序所在文件夹
    /// </summary>
    public static class RyFiles
    {
        private static string AppFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'); }
        }

        /// <summary>
        /// 把 &lt;app&gt; 换成程序所在文件夹，并使用系统的路径分隔符
        /// </summary>
        public static string GetRealPath(string path)
        {
            if (path.IndexOfEx("<app>") >= 0)
            {
                path = path.Replace("<app>", AppFolder);
            }
            return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }
    }
}
