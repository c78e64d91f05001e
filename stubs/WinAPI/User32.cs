// Stand-in for the outside library WinAPI (not available here): the user32 calls this code base uses.
using System;
using System.Runtime.InteropServices;

namespace WinAPI
{
    public static class User32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetActiveWindow();

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);
    }
}
