/*
 * Gathers the application's fixed settings: update and site addresses, title, identifiers and data
 * folder paths, with WebSite and SoftName copied from Soft_Url and Soft_Title when the class
 * initializes.
 */
namespace MiveNix
{
    public static class Soft_ConstInfo
    {
        /// <summary>
        /// Get-only with an initializer, so it stays true for the whole run.
        /// </summary>
        public static bool ShowTray
        {
            get;
        } = true;

        public static bool DonateVisabled
        {
            get;
        } = true;

        public const string Update_Url = "http://www.vendor.example/update/ryWebMon4.xml";
        public const string Soft_Title = "示例管理系统";
        public const string Soft_Id = "Money_Op";
        public const string Soft_Pram = "q";
        public const string Soft_Url = "http://www.vendor.example";
        public const string QQ_Qun = "100000000";
        public const string AboutText = "#softname# #ver#";
        /// <summary>
        /// Unlike the constants, this and SysDataFolder are writable static fields that other code
        /// can reassign at run time.
        /// </summary>
        public static string UserDataFolder = "<app>\\UserDb";
        /// <summary>
        /// 系统数据文件夹
        /// </summary>
        public static string SysDataFolder = "<app>\\SysDb";
        /// <summary>
        /// 官方网站
        /// </summary>
        public static string WebSite { get; } = Soft_Url;
        /// <summary>
        /// 软件名称
        /// </summary>
        public static string SoftName { get; } = Soft_Title;
    }
}
