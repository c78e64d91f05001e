/*
 * Starts the application: when the executable sits in a host's SysDb\Tools\RentaRel folder, it
 * points user data at the host's UserDb\RentaRel folder and loads missing libraries from the
 * host's folders, then sets up visual styles and hands control to Init.Show.
 */
using System;
using System.Windows.Forms;

using System.IO;
using RentaRel.Config;
using System.Reflection;

namespace RentaRelBox
{
    #region 主程序入口

    static class Program
    {
        private static string ProcessPath;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var dll_dir = @"\SysDb\Tools\RentaRel";
            if (Application.StartupPath.EndsWith(dll_dir, StringComparison.OrdinalIgnoreCase))
            {
                // For example, "D:\Host\SysDb\Tools\RentaRel" becomes "D:\Host".
                ProcessPath = Application.StartupPath.Substring(0, Application.StartupPath.Length - dll_dir.Length);
                // The handler is registered only in the host layout, so ProcessPath is always set
                // whenever it runs; elsewhere, libraries that cannot be found fail to load as
                // usual.
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
                Soft_Info.UserDataFolder = ProcessPath + @"\UserDb\RentaRel";
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Init.Show(args);
        }

        private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            var name = new AssemblyName(args.Name);
            // The host's root folder is searched first, then its Bin\dlls folder; a library in neither
            // is left unresolved.
            var file = ProcessPath + @"\" + name.Name + ".dll";
            if (File.Exists(file))
                return Assembly.LoadFrom(file);
            file = ProcessPath + @"\Bin\dlls\" + name.Name + ".dll";
            if (File.Exists(file))
                return Assembly.LoadFrom(file);
            // Returning null lets the runtime report the load failure.
            return null;
        }


    }
    #endregion 

}
