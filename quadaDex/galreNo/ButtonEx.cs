using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace galreNo
{
    /// <summary>
    /// 扁平按钮，底色为BaseColor(未设置时用Skin.SkinCommon.ButtonSkin)，可渐变
    /// </summary>
    public class ButtonEx : Button
    {
        private Color baseColor = Color.Empty;

        public Color BaseColor
        {
            // Color.Empty means unset. The skin colour is read on every get, so changing
            // SkinCommon.ButtonSkin recolours unset buttons at their next paint.
            get { return baseColor.IsEmpty ? Skin.SkinCommon.ButtonSkin.BackColor : baseColor; }
            set { baseColor = value; Invalidate(); }
        }

        public bool ColorGradient { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            Color back = Enabled ? BaseColor : Color.Gray;
            bool gradient = ColorGradient || Skin.SkinCommon.ButtonSkin.ColorGradient;
            // LinearGradientBrush throws on a zero-height rectangle, so a collapsed button gets a
            // solid fill. The gradient runs from a lighter tone at the top to the base colour.
            using (Brush brush = gradient && r.Height > 0
                ? (Brush)new LinearGradientBrush(r, ControlPaint.Light(back), back, LinearGradientMode.Vertical)
                : new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, r);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
