using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace galreNo
{
    /// <summary>
    /// 多行文本标签，行间距为LineDistance；UpdateInfo按文本调整高度
    /// </summary>
    public class LabelTx : Label
    {
        public int LineDistance { get; set; } = 5;

        /// <summary>
        /// 按控件宽度把文本分行
        /// </summary>
        private List<string> GetLines(Graphics g)
        {
            var lines = new List<string>();
            foreach (string para in (Text ?? "").Replace("\r\n", "\n").Split('\n'))
            {
                string line = "";
                foreach (char c in para)
                {
                    // Wraps per character, not per word. The first character of a line is always
                    // taken, even if wider than the control.
                    if (line.Length > 0 && TextRenderer.MeasureText(g, line + c, Font).Width > Width)
                    {
                        lines.Add(line);
                        line = "";
                    }
                    line += c;
                }
                // An empty paragraph still adds an empty line, so blank lines keep their height.
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// 按文本行数调整控件高度
        /// </summary>
        public void UpdateInfo()
        {
            using (Graphics g = CreateGraphics())
            {
                // OnPaint uses the same glyph measure, so this height matches what is drawn.
                // Example: 3 lines, lineHeight 12, LineDistance 5 gives 51, with the gap also
                // added after the last line.
                int lineHeight = TextRenderer.MeasureText(g, "国", Font).Height;
                Height = GetLines(g).Count * (lineHeight + LineDistance);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int lineHeight = TextRenderer.MeasureText(e.Graphics, "国", Font).Height;
            int y = 0;
            foreach (string line in GetLines(e.Graphics))
            {
                TextRenderer.DrawText(e.Graphics, line, Font, new Point(0, y), ForeColor);
                y += lineHeight + LineDistance;
            }
        }
    }
}
