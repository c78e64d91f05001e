/*
 * Runs the program only if no other instance holds the named mutex. Otherwise it reads a window
 * handle saved in Win.dat, sends that window a message, and returns without opening a form.
 */
using quadaDex;
using System;
using System.Threading;
using System.Windows.Forms;
namespace MiveNix.Config
{
    class Init
    {
        //用于程序允许开关 Mutex
        private static Mutex run;

        /// <summary>
        /// 软件开始运行
        /// </summary>
        /// <param name="args">自身传入进来的参数内容</param>
        public static void Show(string[] args)
        {
            Soft_ConstInfo.SysDataFolder = RyFiles.GetRealPath(Soft_ConstInfo.SysDataFolder);
            Soft_ConstInfo.UserDataFolder = RyFiles.GetRealPath(Soft_ConstInfo.UserDataFolder);
            //使用Mutex,防止重复运行 
            bool isRun = false;
            // The static field keeps the mutex referenced while Application.Run blocks. isRun
            // comes back false when a mutex with this name already exists.
            run = new Mutex(true, "Money_Op", out isRun);
            if (isRun == false)
            {
                Ini winIni = new Ini(Soft_ConstInfo.UserDataFolder + "\\Win.dat");
                int hWnd = winIni.ReadIni("Money_Op", "hwnd", 0);
                Win32.SendMessage((IntPtr)hWnd, 17189, 100, 100);
                return; //已有一个实例在运行，此实例退出。
            }
            Application.Run(new FrmStart(args));
        }
    }
}
