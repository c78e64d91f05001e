using System;
using System.Runtime.InteropServices;

namespace quadaDex
{
    /// <summary>
    /// Windows消息
    /// </summary>
    public static class Win32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }

    /// <summary>
    /// 窗体激活与置顶
    /// </summary>
    public static class RyForm
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr SetActiveWindow(IntPtr hWnd);

        /// <summary>
        /// EntryPoint binds the managed name BringToTop to the user32 function BringWindowToTop.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "BringWindowToTop")]
        public static extern bool BringToTop(IntPtr hWnd);
    }
}
