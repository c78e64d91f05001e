using System.Drawing;
using System.Windows.Forms;

namespace galreNo
{
    /// <summary>
    /// 带边框颜色的面板
    /// </summary>
    public class PanelEx : Panel
    {
        public Color BorderColor { get; set; } = Color.Gray;
        public RoundStyle RoundeStyle { get; set; } = RoundStyle.None;
        public Color TileBackColor { get; set; } = Color.White;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(BorderColor))
            {
                // With a 1-pixel pen, DrawRectangle covers one pixel more than the given size, so
                // -1 keeps the right and bottom edges inside the panel.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
