using System.Drawing;
using quadaDex;

namespace RentaRel.Prams
{
    /// <summary>
    /// 一个快捷方式(Softs表的一行)
    /// </summary>
    public class SoftInfo
    {
        public int Id { get; set; }
        /// <summary>
        /// 0为文件或文件夹，1为内置功能
        /// </summary>
        public int SoftType { get; set; }
        public int ColumnId { get; set; }
        public string Name { get; set; } = "";
        public string Path { get; set; } = "";
        public string RunPram { get; set; } = "";
        public string SetJson { get; set; } = "";
        public string StartPath { get; set; } = "";
        public string IconPath { get; set; } = "";
        public string CmdId { get; set; } = "";
        public string Des { get; set; } = "";
        /// <summary>
        /// Null until an image is assigned; IconViewEx then draws its own Icon for this item
        /// instead.
        /// </summary>
        public Image Image { get; set; }

        /// <summary>
        /// Path的真实路径(&lt;app&gt;已替换)
        /// </summary>
        public string TruePath
        {
            // Path is resolved again on every read, so a change to Path shows up here at once and
            // nothing is cached.
            get { return RyFiles.GetRealPath(Path); }
        }
    }

    /// <summary>
    /// 一个栏目或分类(Columns表的一行)；新建的为Id 0的"默认分类"占位项
    /// </summary>
    public class ColumnInfo
    {
        public int Id { get; set; } = 0;
        public string Name { get; set; } = "默认分类";
        public string Des { get; set; } = "";
    }

    /// <summary>
    /// 快捷方式(.lnk)的内容
    /// </summary>
    public class ShortcutDescription
    {
        public string TargetPath { get; set; }
        public string Arguments { get; set; }
        public string WorkDir { get; set; }
        public string IconLocation { get; set; }
        public string Description { get; set; }
    }
}
