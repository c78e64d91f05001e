/*
 * Turns a file path into an Image and reads a .lnk shortcut into a ShortcutDescription. GetImg
 * picks its source by extension: picture files are loaded directly, .exe and .dll files have their
 * embedded icon extracted with the shell's large icon as a fallback, and any other path gets the
 * shell's large icon. ReadShortcut reads the shortcut through the WScript.Shell COM object and
 * moves a missing Program Files (x86) target to Program Files.
 */
using System;
using System.Drawing;

using System.IO;

namespace RentaRel.Prams
{
    public static class API
    {
        #region           16进制32位64位相关
        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "Wow64DisableWow64FsRedirection", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern int Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint = "Wow64RevertWow64FsRedirection", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);
        #endregion

        public static Image GetImg(string url)
        {
            // Uses 128 as the default maximum icon size.
            return GetImg(url, 128);
        }
        /// <summary>
        /// 从图片文件，或程序文件，通过Shell方式获取图标
        /// </summary>
        /// <param name="url"></param>
        /// <param name="maxSize">图标的最大尺寸</param>
        /// <returns></returns>
        public static Image GetImg(string url, int maxSize)
        {
            // Lower-casing makes the lookup case-insensitive; a path with no extension becomes
            // ";;" below and matches neither list, so it goes to the shell icon.
            string extName= Path.GetExtension( url).ToLower ();

            // Each entry is fenced by semicolons so only whole extensions match, e.g. ".jp"
            // becomes ";.jp;" and is not found even though ".jpg" contains it.
            string mIde = ";.jpg;.png;.bmp;.gif;.jpeg;.jfif;.jpe;.tif;.ico;";

            if (quadaDex.VarExtension.IndexOfEx(mIde,";"+ extName+";")>=0)
            {
                return quadaDex.RyFiles.LoadPicFromFile(url);
            }
            else
            {

                string mExe = ";.exe;.dll;";
                if (quadaDex.VarExtension.IndexOfEx(mExe, ";" + extName + ";") >= 0)
                {
                    int no;
                    // Asks for the icon at index 0, no larger than maxSize; a null result falls
                    // back to the shell's large icon.
                    Bitmap bm = quadaDex.RyFiles.GetFileIcon(url, 0,out no, maxSize);
                    if (bm == null)
                    {
                        bm = ShellIcon.GetLargeIcon(url);

                    }
                    return (bm);

                }
                else
                {
                    Bitmap bm = ShellIcon.GetLargeIcon(url);
                    return (bm);
                }

            }

        }


        /// <summary>
        /// 读取快捷方式
        /// </summary>
        /// <param name="lnkFilePath"></param>
        /// <returns></returns>
        public static ShortcutDescription ReadShortcut(String lnkFilePath)
        {
            Type shellType = Type.GetTypeFromProgID("WScript.Shell");
            // Late binding through dynamic lets the COM shortcut object be used without an interop
            // type, so each property read is cast to string.
            dynamic shell = Activator.CreateInstance(shellType);
            var shortcut = shell.CreateShortcut(lnkFilePath);
            string targetPath = (string)shortcut.TargetPath;
            // A target under the 32-bit Program Files folder that exists neither as a file nor as
            // a folder is moved to the same relative path under C:\Program Files, e.g. C:\Program
            // Files (x86)\App\a.exe becomes C:\Program Files\App\a.exe; the regex is anchored and
            // case-insensitive, so only the leading folder changes.
            if (targetPath.StartsWith(@"C:\Program Files (x86)", StringComparison.OrdinalIgnoreCase))
            {
                if ( !File.Exists(targetPath ) && !Directory.Exists(targetPath))
                {
                    targetPath = System.Text.RegularExpressions.Regex.Replace(targetPath, @"^C:\\Program Files \(x86\)\\", @"C:\Program Files\", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                }
            }
            var sd = new ShortcutDescription
            {
                TargetPath = targetPath,
                Arguments = (string)shortcut.Arguments,
                WorkDir = (string)shortcut.WorkingDirectory,
                IconLocation = (string)shortcut.IconLocation,
                Description = (string)shortcut.Description
            };
            return sd;
        }

       
    }
}
