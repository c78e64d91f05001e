namespace RentaRel.Config
{
    /// <summary>
    /// 配置类，用于放置关于配置信息的代码
    /// </summary>
    public static class Soft_Config
    {
        /// <summary>
        /// Mutable static flags with no synchronisation; LoadSetting reads them from the Setting
        /// table that FrmSetting writes.
        /// </summary>
        public static bool IsCanCloseForm = true; //是否允许关闭主窗体
        /// <summary>
        /// Both flags default to true.
        /// </summary>
        public static bool HideByCloseBtn = true; //是否通过点关闭按钮来隐藏程序

        /// <summary>
        /// 显示/隐藏主界面的热键
        /// </summary>
        public static string ShowMainHotKey = "Ctrl+Alt+Q";
        /// <summary>
        /// 是否用双击鼠标键显示/隐藏主界面
        /// </summary>
        public static bool ShowMainMouseKeyOn = false;
        /// <summary>
        /// 0为中键，1为侧键1，2为侧键2
        /// </summary>
        public static int ShowMainMouseKey = 0;
        /// <summary>
        /// 运行软件后隐藏主界面
        /// </summary>
        public static bool HideAfterRun = false;
        /// <summary>
        /// 单击打开软件
        /// </summary>
        public static bool OpenByClick = false;

        /// <summary>
        /// 加载软件设置
        /// </summary>
        public static void LoadSetting()
        {
            ShowMainHotKey = Prams.Obvitec_Db.GetSetting("ShowMainHotKey", ShowMainHotKey);
            ShowMainMouseKeyOn = Prams.Obvitec_Db.GetSetting("ShowMainMouseKeyOn", ShowMainMouseKeyOn.ToString()) == bool.TrueString;
            ShowMainMouseKey = quadaDex.VarExtension.ToInt(Prams.Obvitec_Db.GetSetting("ShowMainMouseKey", ShowMainMouseKey.ToString()));
            HideAfterRun = Prams.Obvitec_Db.GetSetting("HideAfterRun", HideAfterRun.ToString()) == bool.TrueString;
            OpenByClick = Prams.Obvitec_Db.GetSetting("OpenByClick", OpenByClick.ToString()) == bool.TrueString;
            HideByCloseBtn = Prams.Obvitec_Db.GetSetting("HideByCloseBtn", HideByCloseBtn.ToString()) == bool.TrueString;
        }

        /// <summary>
        /// 热键是否已被软件自身使用，返回其在列表中的位置，没有时返回-1
        /// </summary>
        public static int IsHotKeyExistInList(string hotkey)
        {
            string[] list = { ShowMainHotKey };
            return System.Array.FindIndex(list, x => string.Equals(x, hotkey, System.StringComparison.OrdinalIgnoreCase));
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
