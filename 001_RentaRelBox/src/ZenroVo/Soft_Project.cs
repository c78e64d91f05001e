using System.Windows.Forms;
using galreNo;
namespace ZenroVo
{
    /// <summary>
    /// 配置类，用于放置关于配置信息的代码
    /// </summary>
    public static class Soft_Config
    {
        /// <summary>
        /// Mutable static flags with no synchronisation; LoadSetting is empty, so these keep their
        /// initial values unless code elsewhere assigns them.
        /// </summary>
        public static bool IsCanCloseForm = true; //是否允许关闭主窗体
        /// <summary>
        /// Both flags default to true.
        /// </summary>
        public static bool HideByCloseBtn = true; //是否通过点关闭按钮来隐藏程序

        /// <summary>
        /// 加载软件设置
        /// </summary>
        public static void LoadSetting()
        {
        }
    }

    /// <summary>
    /// 软件资料类，用于放置软件的固定资料。
    /// </summary>
    public static class Soft_Info
    {
        /// <summary>
        /// 更新链接
        /// </summary>
        public const string Update_Url = "http://www.softvendor.example/update/ryWebMon4.xml";
        /// <summary>
        /// 软件名称
        /// </summary>
        public const string Soft_Title = "RentaRel";
        /// <summary>
        /// 软件ID
        /// </summary>
        public const string Soft_Id = "RentaRel";
        /// <summary>
        /// 捐赠参数
        /// </summary>
        public const string Soft_Pram = "q";
        /// <summary>
        /// 官方网站
        /// </summary>
        public const string Soft_Url = "http://www.softvendor.example";
        /// <summary>
        /// 支持QQ群
        /// </summary>
        public const string QQ_Qun = "000000000";
        /// <summary>
        /// 是否显示托盘图标
        /// </summary>
        public static bool ShowTray { get; } = true;
        /// <summary>
        /// 是否允许捐赠
        /// </summary>
        public static bool DonateVisabled { get; } = true;
        /// <summary>
        /// 程序关于软件的文本，#softname# 为软件名，#ver# 为版本
        /// </summary>
        public const string AboutText = "#softname# #ver#";

        /// <summary>
        /// Mutable static field, not a const, so unlike the other entries it can be reassigned at
        /// runtime. The "&lt;app&gt;" prefix is kept as literal text; this class does no
        /// substitution on it.
        /// </summary>
        public static string UserDataFolder = @"<app>\UserDb";
    }

}
