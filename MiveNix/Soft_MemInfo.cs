/*
 * Holds two writable static flags about closing forms, both starting true; LoadSetting has an
 * empty body.
 */
namespace MiveNix
{
    using System.Windows.Forms;

    public static class Soft_MemInfo
    {
        public static bool IsCanCloseForm = true;
        public static bool HideByCloseBtn = true;
        public static void LoadSetting()
        {
        }
    }
}
