using System.Windows.Forms;

namespace quadaDex
{
    /// <summary>
    /// 热键文本(如 Ctrl+Alt+Q)与注册热键所需的修饰键、键码之间的转换
    /// </summary>
    public class HotkeyValue
    {
        /// <summary>
        /// These bits match the Win32 hotkey modifier flags. They differ from the modifier bits in
        /// Keys, so LoadHotKeyStr translates between them.
        /// </summary>
        public const int MOD_ALT = 1;
        public const int MOD_CONTROL = 2;
        public const int MOD_SHIFT = 4;

        /// <summary>
        /// 修饰键(MOD_ALT、MOD_CONTROL、MOD_SHIFT的组合)
        /// </summary>
        public int Modifiers_Int { get; private set; }

        /// <summary>
        /// 键码，没有热键时为Keys.None
        /// </summary>
        public Keys KeyCode { get; private set; }

        public HotkeyValue(string hotkey)
        {
            LoadHotKeyStr(hotkey);
        }

        public void LoadHotKeyStr(string hotkey)
        {
            Keys keys = ToKeys(hotkey);
            // The KeyCode mask strips the modifier bits. For example, "Ctrl+Alt+Q" gives KeyCode Q
            // and Modifiers_Int 2|1 = 3.
            KeyCode = keys & Keys.KeyCode;
            Modifiers_Int = ((keys & Keys.Alt) != 0 ? MOD_ALT : 0)
                | ((keys & Keys.Control) != 0 ? MOD_CONTROL : 0)
                | ((keys & Keys.Shift) != 0 ? MOD_SHIFT : 0);
        }

        /// <summary>
        /// 热键文本转成键值，无效时为Keys.None
        /// </summary>
        public static Keys ToKeys(string hotkey)
        {
            if (string.IsNullOrEmpty(hotkey)) return Keys.None;
            try
            {
                return (Keys)new KeysConverter().ConvertFromInvariantString(hotkey);
            }
            catch (System.Exception)
            {
                return Keys.None;
            }
        }

        /// <summary>
        /// 键值转成热键文本，如 Ctrl+Alt+Q
        /// </summary>
        public static string ToText(Keys keys)
        {
            // A value with only modifiers, such as Keys.Control, counts as no hotkey and gives "".
            return (keys & Keys.KeyCode) == Keys.None ? "" : new KeysConverter().ConvertToInvariantString(keys);
        }
    }
}
