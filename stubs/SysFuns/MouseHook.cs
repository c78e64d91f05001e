// Stand-in for the outside library SysFuns (not available here): a global low-level mouse hook
// (SetWindowsHookEx WH_MOUSE_LL) that raises OnMouseActivity for each button press.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SysFuns
{
    public class MouseHook
    {
        private const int WH_MOUSE_LL = 14;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_XBUTTONDOWN = 0x020B;

        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [StructLayout(LayoutKind.Sequential)]
        private struct MSLLHOOKSTRUCT
        {
            public int x;
            public int y;
            public int mouseData;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// A mouse button was pressed anywhere.
        /// </summary>
        public event MouseEventHandler OnMouseActivity;

        private IntPtr hook = IntPtr.Zero;
        private HookProc proc;

        public void Start()
        {
            if (hook != IntPtr.Zero) return;
            proc = HookCallback;
            hook = SetWindowsHookEx(WH_MOUSE_LL, proc, Marshal.GetHINSTANCE(typeof(MouseHook).Module), 0);
        }

        public void Stop()
        {
            if (hook == IntPtr.Zero) return;
            UnhookWindowsHookEx(hook);
            hook = IntPtr.Zero;
        }

        private IntPtr HookCallback(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0 && OnMouseActivity != null)
            {
                var info = (MSLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(MSLLHOOKSTRUCT));
                MouseButtons button = MouseButtons.None;
                switch (wParam.ToInt32())
                {
                    case WM_LBUTTONDOWN: button = MouseButtons.Left; break;
                    case WM_RBUTTONDOWN: button = MouseButtons.Right; break;
                    case WM_MBUTTONDOWN: button = MouseButtons.Middle; break;
                    case WM_XBUTTONDOWN: button = (info.mouseData >> 16) == 1 ? MouseButtons.XButton1 : MouseButtons.XButton2; break;
                }
                if (button != MouseButtons.None)
                {
                    OnMouseActivity(this, new MouseEventArgs(button, 1, info.x, info.y, 0));
                }
            }
            return CallNextHookEx(hook, nCode, wParam, lParam);
        }
    }
}
