/*
 * Draws the items of a list view by hand as square tiles: a highlight for the selected item, an
 * optional picture scaled to fit the tile, and the item text beneath it. OnDrawItem runs these
 * steps in order for one item. DrawIcon hands back the size of the picture it drew, and DrawText
 * starts its text area that far down so the text sits under the picture. The picture comes from
 * the item's Tag when that holds an image, otherwise from the shared Icon property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace galreNo
{
    //界面用图形像
    public class IconViewEx : ListView
    {
        private ColumnHeader columnHeader1;
        private Color _SelectedBackColor = Color.LightYellow;

        public IconViewEx()
        {
            // Double buffering with all painting done in WM_PAINT keeps the owner-drawn tiles from
            // flickering on repaint.
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            // Without OwnerDraw the list view paints its items itself and OnDrawItem is not
            // called.
            this.OwnerDraw = true;
            this.View = System.Windows.Forms.View.Tile;
            // Each item gets a 100 by 100 bounds rectangle, which DrawIcon and DrawText split
            // between picture and text.
            this.TileSize = new System.Drawing.Size(100, 100);
            this.MultiSelect = false;
        }

        /// <summary>
        /// 图标
        /// </summary>
        public Image Icon { get; set; }

        /// <summary>
        /// 角标图片
        /// </summary>
        public List<Image> BadgeListImage { get; set; }

        /// <summary>
        /// 图标尺寸
        /// </summary>
        public int IconSize { get; set; } = 64;

        /// <summary>
        /// 文本高度
        /// </summary>
        public int TextHeight { get; set; } = 20;

        public Color SelectedBorderColor { get; set; } = Color.LightSkyBlue;
        public Color SelectedEndBackColor { get; set; } = Color.SkyBlue;
        public Color SelectedForeColor { get; set; } = Color.Black;
        public Color SelectedStartBackColor { get; set; } = Color.LightSkyBlue;

        /// <summary>
        /// 是否绘制图标
        /// </summary>
        public bool IsDrawIcon { get; set; }

        /// <summary>
        /// 是否绘制网格线
        /// </summary>
        public bool IsDrawGridLines { get; set; }

        /// <summary>
        /// 画项
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            Rectangle r = e.Bounds;
            Graphics g = e.Graphics;
            DrawSelectedBackground(e, g, r);

            // Stays 0 when no icon is drawn, so the text is then centred over the whole tile.
            int paddingHeight = 0;
            if (IsDrawIcon)
            {
                // Tag must be null or a SoftInfo, since any other type makes this cast throw. A
                // null Tag, or a SoftInfo with no Image, falls back to the control's Icon.
                RentaRel.Prams.SoftInfo soft = (RentaRel.Prams.SoftInfo)e.Item.Tag;
                if (soft == null || soft.Image == null)
                {
                    paddingHeight = DrawIcon(g, r, Icon, e.Item.BackColor).Height;
                }
                else
                {
                    paddingHeight = DrawIcon(g, r, soft.Image, e.Item.BackColor).Height;
                }
            }
            if (!string.IsNullOrEmpty(e.Item.Text))
            {
                DrawText(e, g, r, paddingHeight);
            }
        }

        /// <summary>
        /// 项被选择时的背景颜色
        /// </summary>
        [Description("选择项的背景颜色")]
        public Color SelectedBackColor
        {
            get
            {
                return this._SelectedBackColor;
            }
            set
            {
                this._SelectedBackColor = value;
                // Refresh repaints at once, so the new color shows without waiting for the next
                // selection change.
                Refresh();
            }
        }

        /// <summary>
        /// 画项被选择的背景色
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        /// <param name="r"></param>
        private void DrawSelectedBackground(DrawListViewItemEventArgs e, Graphics g, Rectangle r)
        {
            // Unselected items get no fill here, so the list's own background shows through.
            if (e.Item.Selected)
            {
                using (SolidBrush brush = new SolidBrush(_SelectedBackColor))
                {
                    g.FillRectangle(brush, r);
                }
            }
        }

        /// <summary>
        /// 绘图标
        /// </summary>
        /// <param name="g"></param>
        /// <param name="itemRectangle"></param>
        /// <param name="image"></param>
        /// <param name="backColor"></param>
        private Size DrawIcon(Graphics g, Rectangle itemRectangle, Image image, Color backColor)
        {
            Rectangle r = new Rectangle(new Point(itemRectangle.X + 10, itemRectangle.Y + 3), new Size(64, 64));
            // The picture is a square whose side is height-20 whenever the width exceeds
            // height-20, otherwise width-20; the starting 64 by 64 size is always overwritten. For
            // a 100 by 100 tile, 100 > 80 gives a side of 80, and centring gives an X offset of
            // (100-80)/2 = 10, with the top 3 pixels down.
            if (itemRectangle.Width > itemRectangle.Height - 20)
            {
                r.Width = itemRectangle.Height - 20;
                r.Height = itemRectangle.Height - 20;
            }
            else
            {
                r.Width = itemRectangle.Width - 20;
                r.Height = itemRectangle.Width - 20;
            }
            r.X = itemRectangle.X + (itemRectangle.Width - r.Width) / 2;
            g.DrawImage(image, r);
            // DrawText uses the returned height, not the position, as its vertical offset.
            return r.Size;
        }

        /// <summary>
        /// 绘制文本
        /// </summary>
        /// <param name="e"></param>
        /// <param name="g"></param>
        /// <param name="r"></param>
        private void DrawText(DrawListViewItemEventArgs e, Graphics g, Rectangle r, int paddingHeight)
        {
            TextFormatFlags flags = GetFormatFlags(HorizontalAlignment.Center);
            Rectangle rect = new Rectangle(r.Location, r.Size);
            // The text area begins paddingHeight+2 below the tile top and fills the rest. With an
            // 80-pixel icon in a 100-pixel tile it starts 82 down and is 18 high.
            rect.Y = r.Y + paddingHeight + 2;
            rect.Height = r.Height - paddingHeight - 2;

            TextRenderer.DrawText(g, e.Item.Text, e.Item.Font, rect, e.Item.ForeColor, flags);//垂直居中
        }

        private TextFormatFlags GetFormatFlags(HorizontalAlignment align)
        {
            // Every alignment gets vertical centring and an ellipsis when the text overflows. Left
            // adds Default, which is zero and changes nothing.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            switch (align)
            {
                case HorizontalAlignment.Center:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
                case HorizontalAlignment.Left:
                    flags |= TextFormatFlags.Default;
                    break;
                case HorizontalAlignment.Right:
                    flags |= TextFormatFlags.Right;
                    break;
            }
            return flags;
        }

        /// <summary>
        /// Adds a single 10-pixel column, turns off label wrapping, turns on item tooltips and sets
        /// 60 by 60 tiles in Tile view, with layout suspended while these are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();

            this.columnHeader1.Width = 10;
            // 
            // IconViewEx
            // 
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.LabelWrap = false;
            this.ShowItemToolTips = true;
            this.TileSize = new System.Drawing.Size(60, 60);
            this.View = System.Windows.Forms.View.Tile;
            this.ResumeLayout(false);
        }
    }
}
