using System;
using System.Drawing;
using System.Windows.Forms;

namespace galreNo
{
    /// <summary>
    /// 搜索框：按回车或点搜索按钮时发生OnSearch
    /// </summary>
    public class rySearch : UserControl
    {
        private readonly TextBoxEx2 textBox = new TextBoxEx2();
        private readonly ButtonEx button = new ButtonEx();

        /// <summary>
        /// 搜索时发生
        /// </summary>
        public event EventHandler OnSearch;

        public rySearch()
        {
            button.Text = "搜索";
            button.Dock = DockStyle.Right;
            button.Width = 50;
            button.Click += (s, e) => PerformClick();
            textBox.BorderStyle = BorderStyle.None;
            textBox.Dock = DockStyle.Fill;
            textBox.KeyDown += (s, e) =>
            {
                // Keys typed in the inner box are raised as this control's KeyDown, before Enter
                // starts the search.
                OnKeyDown(e);
                if (e.KeyCode == Keys.Enter)
                {
                    // Keeps Enter from reaching the text box as a character.
                    e.SuppressKeyPress = true;
                    PerformClick();
                }
            };
            textBox.TextChanged += (s, e) => OnTextChanged(e);
            // textBox must stay ahead of button in Controls. Docking is laid out from the last
            // control to the first, so the button takes its 50 px on the right and Fill gets the
            // rest.
            Controls.Add(textBox);
            Controls.Add(button);
            Size = new Size(200, 24);
        }

        public override string Text
        {
            get { return textBox.Text; }
            // Setting Text raises this control's TextChanged through the forwarding handler.
            set { textBox.Text = value; }
        }

        public string EmptyText
        {
            get { return textBox.EmptyText; }
            set { textBox.EmptyText = value; }
        }

        public Color BaseColor
        {
            get { return button.BaseColor; }
            set { button.BaseColor = value; }
        }

        public bool ColorGradient
        {
            get { return button.ColorGradient; }
            set { button.ColorGradient = value; }
        }

        public Color ButtonRoundBackColor { get; set; } = SystemColors.Control;

        /// <summary>
        /// 执行搜索
        /// </summary>
        public void PerformClick()
        {
            // Carries no query, so handlers read Text.
            OnSearch?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus given to the user control passes to the inner box, so typing goes there.
            textBox.Focus();
        }
    }
}
