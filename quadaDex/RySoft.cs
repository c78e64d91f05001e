using System.Diagnostics;
using System.Windows.Forms;

namespace quadaDex
{
    /// <summary>
    /// 软件版本
    /// </summary>
    public static class RySoft
    {
        /// <summary>
        /// 当前程序的版本
        /// </summary>
        public static string VersionStr
        {
            get { return GetVersionStr(Application.ExecutablePath); }
        }

        /// <summary>
        /// 文件的版本，如 1.0.0
        /// </summary>
        public static string GetVersionStr(string path)
        {
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(path);
            return info.FileMajorPart + "." + info.FileMinorPart + "." + info.FileBuildPart;
        }
    }
}
