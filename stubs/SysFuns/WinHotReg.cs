// Stand-in for the outside library SysFuns (not available here): global hot keys registered with
// RegisterHotKey on a hidden window of its own (a window subclassed with AssignHandle breaks Mono's
// forms); WM_HOTKEY on that window raises OnHotkey with the id.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SysFuns
{
    public class WinHotReg : NativeWindow
    {
        public const int WM_HOTKEY = 0x0312;

        [DllImport("user32.dll")]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public delegate void HotkeyEventHandler(int HotKeyID);

        /// <summary>
        /// A registered hot key was pressed (only while Enabled).
        /// </summary>
        public event HotkeyEventHandler OnHotkey;

        /// <summary>
        /// While false, hot key presses are ignored.
        /// </summary>
        public bool Enabled { get; set; } = true;

        private readonly Dictionary<int, string> tags = new Dictionary<int, string>();

        /// <summary>
        /// Hot keys work for the program that owns the window hWnd.
        /// </summary>
        public WinHotReg(IntPtr hWnd)
        {
            CreateHandle(new CreateParams { Caption = "" });
        }

        public bool RegHotKey(int id, int modifiers, Keys key)
        {
            return RegHotKey(id, "", modifiers, key);
        }

        /// <summary>
        /// Registers a hot key under id with a tag; an id already in use is registered again.
        /// </summary>
        public bool RegHotKey(int id, string tag, int modifiers, Keys key)
        {
            if (tags.ContainsKey(id)) UnHotKey(id);
            tags[id] = tag;
            return RegisterHotKey(Handle, id, modifiers, (int)key);
        }

        /// <summary>
        /// Unregisters every hot key.
        /// </summary>
        public void UnHotKey()
        {
            foreach (int id in new List<int>(tags.Keys)) UnHotKey(id);
        }

        public void UnHotKey(int id)
        {
            if (tags.Remove(id)) UnregisterHotKey(Handle, id);
        }

        /// <summary>
        /// The tag of id, or "" when id is not registered.
        /// </summary>
        public string GetTag(int id)
        {
            string tag;
            return tags.TryGetValue(id, out tag) ? tag : "";
        }

        /// <summary>
        /// The id registered with tag, or -1.
        /// </summary>
        public int GetHotId(string tag)
        {
            foreach (var item in tags)
            {
                if (item.Value == tag) return item.Key;
            }
            return -1;
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && Enabled && tags.ContainsKey(m.WParam.ToInt32()))
            {
                OnHotkey?.Invoke(m.WParam.ToInt32());
            }
            base.WndProc(ref m);
        }
    }
}
