// Stand-in for the outside form-skin library MGdu.WinFormUI (not available here): a borderless form that
// keeps the skin properties, draws its caption text and a close box, keeps docked controls out of the caption
// and borders, and raises MdiBarCreated once an MDI container is shown. No tab bar is drawn.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MGdu.WinFormUI
{
    public class GMForm : Form
    {
        private ThemeFormBase xTheme = new ThemeFormBase();

        public ThemeFormBase XTheme
        {
            get { return xTheme; }
            set { xTheme = value ?? new ThemeFormBase(); Invalidate(); }
        }

        public int BorderWidth { get; set; } = 2;
        public int CaptionHeight { get; set; } = 30;
        public Point ControlBoxOffset { get; set; } = new Point(4, 1);
        public int SideResizeWidth { get; set; } = 4;
        public Color ShadowColor { get; set; } = Color.Black;

        public event EventHandler MdiBarCreated;
        public event EventHandler MdiNewTabButtonClick;
        public event EventHandler MdiTabCloseButtonClick;

        public GMForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Where the MDI tab bar stands: below the caption, inside Mdi_BarMargin.
        /// </summary>
        public Rectangle MdiBarBounds
        {
            get
            {
                Padding m = XTheme.Mdi_BarMargin;
                return new Rectangle(m.Left, m.Top, Math.Max(0, ClientSize.Width - m.Left - m.Right), XTheme.Mdi_TabHeight);
            }
        }

        /// <summary>
        /// Docked controls keep out of the caption and the borders.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                if (FormBorderStyle != FormBorderStyle.None) { return r; }
                return new Rectangle(r.X + BorderWidth, r.Y + CaptionHeight, Math.Max(0, r.Width - 2 * BorderWidth),
                    Math.Max(0, r.Height - CaptionHeight - BorderWidth));
            }
        }

        public void ActivateMdiChildForm(Form form)
        {
            form.Activate();
        }

        protected void MdiChildClosed(object sender, FormClosedEventArgs e)
        {
            Invalidate();
        }

        protected void MdiChildVisibleChange(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (IsMdiContainer)
            {
                MdiBarCreated?.Invoke(this, EventArgs.Empty);
            }
        }

        private Rectangle CloseBoxBounds
        {
            get
            {
                Size sz = XTheme.CloseBoxSize;
                return new Rectangle(ClientSize.Width - sz.Width - ControlBoxOffset.X, ControlBoxOffset.Y, sz.Width, sz.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FormBorderStyle != FormBorderStyle.None) { return; }
            var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            using (var brush = new SolidBrush(XTheme.CaptionBackColorTop))
            {
                e.Graphics.FillRectangle(brush, caption);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(BorderWidth + 4, 0, caption.Width, caption.Height),
                XTheme.CaptionTextColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            if (ControlBox)
            {
                TextRenderer.DrawText(e.Graphics, "×", Font, CloseBoxBounds, XTheme.CaptionTextColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (FormBorderStyle == FormBorderStyle.None && ControlBox && e.Button == MouseButtons.Left && CloseBoxBounds.Contains(e.Location))
            {
                Close();
            }
        }
    }
}
