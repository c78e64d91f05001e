/*
 * Allows only one running copy: the first launch takes the named mutex and runs the main form,
 * while any later launch sends a message to the saved window handle of the first copy and exits.
 */
using System;
using RentaRel;
using RentaRel.Config;
using quadaDex;
using galreNo;
using System.Windows.Forms;
using System.Threading;

namespace RentaRelBox
{
    class Init
    {
        static Mutex run;

        /// <summary>
        /// 软件显示
        /// </summary>
        public static void Show(string[] args)
        {
            Soft_Info.UserDataFolder = RyFiles.GetRealPath(Soft_Info.UserDataFolder);

            bool createNew;//判断是否已启动
            // Keeping the mutex in a static field holds a reference to it while Application.Run
            // executes.
            run = new Mutex(true, "RentaRel", out createNew);
            if (!createNew)
            {
                //声明一个配置ini对象
                //向Data中Win.dat存的已运行主窗口hwnd发送一个还原消息
                Ini cfg = new Ini(Soft_Info.UserDataFolder + "\\Win.dat");
                Win32.SendMessage((IntPtr)cfg.ReadIni("RentaRel", "hwnd", 0), 17189, 100, 100);
                return;
            }
            Application.Run(new FrmRentaRel(args));
        }


    }
}
