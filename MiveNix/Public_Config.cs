/*
 * Holds application-wide options loaded from Setting.dat in the user data folder. HideByCloseBtn
 * is read with false as its default.
 */
using quadaDex;

namespace MiveNix
{
    public static class Public_Config
    {
        /// <summary>
        /// 通过关闭按钮隐藏窗口
        /// </summary>
        public static bool HideByCloseBtn = false;
        public static void LoadSetting()
        {
            Storage fs = new Storage();
            fs.LoadFromFile(Soft_ConstInfo.UserDataFolder + "\\Setting.dat");
            fs.SelectNodeBySet();
            HideByCloseBtn = fs.GetAttrValue("HideByCloseBtn", false);
        }
    }
}
