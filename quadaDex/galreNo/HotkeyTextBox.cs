using System.Windows.Forms;
using quadaDex;

namespace galreNo
{
    /// <summary>
    /// 热键输入框：按下组合键即记录，HotKey为热键文本(如 Ctrl+Alt+Q)；Back或Delete清除
    /// </summary>
    public class HotkeyTextBox : TextBox
    {
        private Keys key = Keys.None;
        private Keys modifiers = Keys.None;

        public HotkeyTextBox()
        {
            // Turns off the built-in Ctrl+C, Ctrl+V and Ctrl+A handling so those combinations
            // reach OnKeyDown and can be recorded.
            ShortcutsEnabled = false;
        }

        /// <summary>
        /// 键码
        /// </summary>
        public Keys T_Key
        {
            get { return key; }
            set { key = value; ShowText(); }
        }

        /// <summary>
        /// 修饰键(Keys.Control、Keys.Alt、Keys.Shift)
        /// </summary>
        public Keys T_Modifiers
        {
            get { return modifiers; }
            set { modifiers = value; ShowText(); }
        }

        /// <summary>
        /// 是否设置了热键
        /// </summary>
        public bool HaveHotKey
        {
            // Only the key code counts, so a modifier alone is no hotkey.
            get { return key != Keys.None; }
        }

        /// <summary>
        /// 热键文本，没有时为空
        /// </summary>
        public string HotKey
        {
            get { return HotkeyValue.ToText(modifiers | key); }
            set
            {
                Keys keys = HotkeyValue.ToKeys(value);
                // The masks split the parsed value: Ctrl+Alt+Q gives key Q and modifiers
                // Control|Alt.
                key = keys & Keys.KeyCode;
                modifiers = keys & Keys.Modifiers;
                ShowText();
            }
        }

        private void ShowText()
        {
            Text = HotKey;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Every keypress is swallowed, so Text only ever changes through ShowText.
            e.SuppressKeyPress = true;
            e.Handled = true;
            // Back and Delete clear the hotkey instead of being recorded, so neither can be set as
            // one.
            if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
            {
                key = Keys.None;
                modifiers = Keys.None;
            }
            else if (e.KeyCode != Keys.ControlKey && e.KeyCode != Keys.ShiftKey && e.KeyCode != Keys.Menu)
            {
                key = e.KeyCode;
                modifiers = e.Modifiers;
            }
            ShowText();
        }
    }
}
