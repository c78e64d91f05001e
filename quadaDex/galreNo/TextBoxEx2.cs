using System;
using System.Windows.Forms;

namespace galreNo
{
    /// <summary>
    /// 文本框：为空时显示EmptyText提示，可只允许数字，TextChanged2在文本变化时发生
    /// </summary>
    public class TextBoxEx2 : TextBox
    {
        private readonly ToolTip tip = new ToolTip();
        private string emptyText = "";
        private string toolTipText = "";

        /// <summary>
        /// 文本变化时发生
        /// </summary>
        public event EventHandler TextChanged2;

        /// <summary>
        /// 为空时显示的提示文字
        /// </summary>
        public string EmptyText
        {
            get { return emptyText; }
            // Null is stored as empty, so EmptyText.Length in WndProc never throws.
            set { emptyText = value ?? ""; Invalidate(); }
        }

        /// <summary>
        /// 是否只允许输入数字
        /// </summary>
        public bool OnlyNumeric { get; set; }

        /// <summary>
        /// 鼠标停留时显示的提示
        /// </summary>
        public string ToolTip
        {
            get { return toolTipText; }
            set { toolTipText = value ?? ""; tip.SetToolTip(this, toolTipText); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Runs after the TextChanged handlers, for typed and programmatic changes alike.
            TextChanged2?.Invoke(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only typed characters are checked. Control characters such as Backspace pass, and
            // char.IsDigit also accepts other Unicode decimal digits.
            if (OnlyNumeric && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The hint is painted after the native paint, straight onto the control, so it never
            // becomes part of Text. It hides while focused.
            base.WndProc(ref m);
            const int WM_PAINT = 0x000F;
            if (m.Msg == WM_PAINT && Text.Length == 0 && EmptyText.Length > 0 && !Focused)
            {
                using (var g = CreateGraphics())
                {
                    TextRenderer.DrawText(g, EmptyText, Font, ClientRectangle, System.Drawing.SystemColors.GrayText,
                        TextFormatFlags.Left | TextFormatFlags.Top);
                }
            }
        }
    }
}
