using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace galreNo
{
    /// <summary>
    /// 选项卡样式的列表，选中项用渐变色绘制
    /// </summary>
    public class TabList : ListView
    {
        public TabList()
        {
            // Double buffering stops flicker while owner-drawn items repaint.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            // With OwnerDraw, OnDrawItem does all item drawing, and the Selected* and Icon
            // properties only take effect through it.
            OwnerDraw = true;
            View = View.Tile;
            MultiSelect = false;
        }

        public Color SelectedBorderColor { get; set; } = Color.LightSkyBlue;
        public Color SelectedEndBackColor { get; set; } = Color.SkyBlue;
        public Color SelectedForeColor { get; set; } = Color.Black;

        private Color selectedStartBackColor = Color.LightSkyBlue;

        public Color SelectedStartBackColor
        {
            get { return selectedStartBackColor; }
            // Only this colour repaints at once. The others show at the next repaint.
            set { selectedStartBackColor = value; Invalidate(); }
        }

        public Image Icon { get; set; }
        public bool IsDrawIcon { get; set; }
        public bool IsDrawGridLines { get; set; }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            Rectangle r = e.Bounds;
            Color fore = ForeColor;
            // LinearGradientBrush throws on an empty rectangle, so zero-size bounds skip the
            // selection fill.
            if (e.Item.Selected && r.Width > 0 && r.Height > 0)
            {
                using (var brush = new LinearGradientBrush(r, SelectedStartBackColor, SelectedEndBackColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, r);
                }
                using (var pen = new Pen(SelectedBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
                }
                fore = SelectedForeColor;
            }
            if (IsDrawIcon && Icon != null)
            {
                // The icon is 16x16 with a 2 px left margin and is centred vertically (height 24
                // gives y + 4). Text then starts 20 px in.
                e.Graphics.DrawImage(Icon, r.X + 2, r.Y + (r.Height - 16) / 2, 16, 16);
                r = new Rectangle(r.X + 20, r.Y, r.Width - 20, r.Height);
            }
            TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, r, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
