using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace quadaDex
{
    /// <summary>
    /// 文件操作类，&lt;app&gt; 表示程序所在文件夹
    /// </summary>
    public static class RyFiles
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int PrivateExtractIcons(string lpszFile, int nIconIndex, int cxIcon, int cyIcon, IntPtr[] phicon, int[] piconid, int nIcons, int flags);

        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private static string AppFolder
        {
            // Trimmed so that appending one separator gives exactly one, which GetRelativePath
            // relies on.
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
            // Both slash kinds become the platform separator, so stored paths may use either.
            return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 程序所在文件夹下的路径换成 &lt;app&gt;\... 的形式，其它路径不变
        /// </summary>
        public static string GetRelativePath(string path)
        {
            string full = GetRealPath(path);
            // The trailing separator stops a sibling folder whose name starts with the same text
            // from matching. With app C:\a, C:\ab\x stays as it is, while C:\a\b\c.txt becomes
            // <app>\b\c.txt.
            string app = GetRealPath(AppFolder) + Path.DirectorySeparatorChar;
            if (full.StartsWith(app, StringComparison.OrdinalIgnoreCase))
            {
                return @"<app>\" + full.Substring(app.Length).Replace(Path.DirectorySeparatorChar, '\\');
            }
            // Paths outside the program folder come back exactly as passed, not normalised.
            return path;
        }

        /// <summary>
        /// 读取图片，不占用文件
        /// </summary>
        public static Image LoadPicFromFile(string path)
        {
            try
            {
                // The file is read into memory and copied into a new Bitmap, so neither the file
                // nor the stream has to stay open while the image is used.
                using (var ms = new MemoryStream(File.ReadAllBytes(GetRealPath(path))))
                using (Image img = Image.FromStream(ms))
                {
                    return new Bitmap(img);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取程序文件中第index个图标，size为最大尺寸；count返回文件中的图标数量
        /// </summary>
        public static Bitmap GetFileIcon(string path, int index, out int count, int size)
        {
            count = 0;
            try
            {
                // A call with null arrays and a zero count returns only the number of icons in the
                // file.
                count = PrivateExtractIcons(path, 0, 0, 0, null, null, 0, 0);
                if (index >= count) return null;
                var icons = new IntPtr[1];
                var ids = new int[1];
                if (PrivateExtractIcons(path, index, size, size, icons, ids, 1, 0) <= 0 || icons[0] == IntPtr.Zero) return null;
                // Icon.FromHandle does not own the handle, so it is released with DestroyIcon once
                // the bitmap copy is made.
                using (Icon icon = Icon.FromHandle(icons[0]))
                {
                    Bitmap bm = icon.ToBitmap();
                    DestroyIcon(icons[0]);
                    return bm;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 把文件复制到文件夹中，返回新路径；isChange表示是否复制了。文件已在该文件夹中时不复制。
        /// </summary>
        /// <param name="ReName">同名文件存在时是否改名，否则覆盖</param>
        public static string AddFileToFolder(string path, string folder, bool ReName, out bool isChange)
        {
            isChange = false;
            path = GetRealPath(path);
            folder = GetRealPath(folder);
            if (!File.Exists(path)) return path;
            // A file already in the target folder is returned as is, with isChange false.
            if (string.Equals(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }
            Directory.CreateDirectory(folder);
            string name = Path.GetFileNameWithoutExtension(path);
            string ext = Path.GetExtension(path);
            string newPath = Path.Combine(folder, name + ext);
            // With ReName, the first free name among name(1), name(2) and so on is used. Without
            // it, the copy overwrites an existing file.
            for (int i = 1; ReName && File.Exists(newPath); i++)
            {
                newPath = Path.Combine(folder, name + "(" + i + ")" + ext);
            }
            File.Copy(path, newPath, true);
            isChange = true;
            return newPath;
        }

        /// <summary>
        /// 删除文件，返回是否成功
        /// </summary>
        public static bool DeleteFile(string path)
        {
            try
            {
                File.Delete(GetRealPath(path));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 打开文件所在的文件夹并选中该文件
        /// </summary>
        public static void OpenFolderGotoFile(string path)
        {
            path = GetRealPath(path);
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                StartShell("explorer.exe", "/select,\"" + path + "\"", null);
            }
            else
            {
                // On other platforms the containing folder itself is opened through the shell,
                // with no file selected.
                StartShell(Path.GetDirectoryName(path.TrimEnd(Path.DirectorySeparatorChar)), "", null);
            }
        }

        /// <summary>
        /// 用默认浏览器打开网址
        /// </summary>
        public static void OpenUrl(string url)
        {
            StartShell(url, "", null);
        }

        /// <summary>
        /// 运行文件，成功时返回大于32的值(同ShellExecute)，失败返回-1
        /// </summary>
        public static int RunFile(string path, string pram, string startPath)
        {
            // Any successful start returns 42, a value above 32 as the summary promises. Nothing
            // about the started process is inspected.
            return StartShell(GetRealPath(path), pram, startPath) ? 42 : -1;
        }

        private static bool StartShell(string fileName, string arguments, string workDir)
        {
            try
            {
                // Shell execution lets documents, folders and URLs open in their associated
                // program.
                var psi = new ProcessStartInfo(fileName, arguments ?? "") { UseShellExecute = true };
                if (!string.IsNullOrEmpty(workDir)) psi.WorkingDirectory = GetRealPath(workDir);
                Process.Start(psi);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 复制文本到剪贴板
        /// </summary>
        public static void CopyToClip(string text)
        {
            // Clipboard.SetText throws on null or empty text, so such calls are ignored.
            if (string.IsNullOrEmpty(text)) return;
            Clipboard.SetText(text);
        }
    }
}
