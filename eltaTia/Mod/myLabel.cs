/*
 * Shows one printable element on screen as a user control and keeps its ClsProperty in step with
 * the control. Each read of Property copies the control's size, location, font size and name into
 * the settings, with pixels converted at five per millimetre. Assigning Property swaps in a new
 * settings object, rebuilds the font from its FontSize and repaints. Painting draws Title either
 * wrapped in the full client area or on one line. On a single line, the control's height is set to
 * the measured text height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace eltaTia.Mod {
    public partial class myLabel : UserControl {
        /// <summary>
        /// Kept between reads; the getter refreshes its layout fields from the control each time.
        /// </summary>
        ClsProperty _Property = new ClsProperty();
        public myLabel() {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Double buffering, together with transparent back color support, reduces flicker on
            // repaint.
            this.DoubleBuffered = true;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
        /// <summary>
        /// Matching is case-sensitive; any other text, such as "left" or null, falls back to Left.
        /// </summary>
        public void SetAlign(string align ) {
            switch (align) {
                case "Left":Property.Align = HorizontalAlignment.Left;                       
                    break;
                case "Right":
                    Property.Align = HorizontalAlignment.Right; 
                    break;
                case "Center":
                    Property.Align = HorizontalAlignment.Center; 
                    break;
                default:Property.Align =HorizontalAlignment.Left; ;
                    break;
            }
        }
        /// <summary>
        /// Text form of the current alignment, the inverse of SetAlign.
        /// </summary>
        public string AlignStr {
            get {
                switch (Property.Align) {
                    case HorizontalAlignment.Left :
                        return "Left"; 
                    case HorizontalAlignment.Right:
                        return "Right"; 
                    case HorizontalAlignment.Center:
                        return "Center";
                    default: 
                        return "Left";
                }
            }
        }


        public ClsProperty Property {
            get {
                // 65 by 20 pixels becomes 13 by 4 mm through Pixeltomm.
                _Property.Size = new SizeF(PrintHelper.Pixeltomm(this.Size.Width), PrintHelper.Pixeltomm(this.Size.Height));
                _Property.Postion=new PointF(PrintHelper.Pixeltomm(this.Location.X), PrintHelper.Pixeltomm(this.Location.Y));                
                _Property.FontSize = this.Font.Size;                
                _Property.Name = this.Name;
                return _Property;
            }
            set {
                // Size and position in the assigned object are not applied to the control; the
                // next getter read replaces them with the control's own values.
                _Property = value;
                this.Font = new Font(this.Font.FontFamily, _Property.FontSize);
                this.Refresh();
            }
        }

        private void myLabel_Load(object sender, EventArgs e) {
        }
       
        private void myLabel_Paint(object sender, PaintEventArgs e) {
          

            StringFormat sf = new StringFormat();
                      
            // Drawing works in device pixels, matching the control's pixel size used for the
            // layout rectangle.
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            // In multiline mode the default StringFormat is used, so Align has no effect and text
            // wraps inside the control's rectangle.
            if (Property.Multiline) {
                Brush brush = SystemBrushes.ControlText;
                RectangleF _rect = new RectangleF(new PointF(0, 0), this.Size);
                e.Graphics.DrawString(Property.Title, this.Font, brush, _rect,  sf);
              }
            else {
                switch (Property.Align) {
                    case HorizontalAlignment.Left:
                        sf.Alignment = StringAlignment.Near;
                        break;
                    case HorizontalAlignment.Right:
                        sf.Alignment = StringAlignment.Far;
                        break;
                    case HorizontalAlignment.Center:
                        sf.Alignment = StringAlignment.Center;
                        break;
                }
                // Height shrinks or grows to fit one line of Title in the current font.
                this.Height = (int)e.Graphics.MeasureString(Property.Title, this.Font).Height;
                if (sf.Alignment == StringAlignment.Center || sf.Alignment == StringAlignment.Far) {
                    RectangleF _rect = new RectangleF(new PointF(0, 0), new Size(this.Width,this.Height));
                    // LineAlignment takes the same value, so Center also centres vertically and
                    // Far places the text at the bottom.
                    sf.LineAlignment = sf.Alignment;  
                    e.Graphics.DrawString(Property.Title, this.Font, Brushes.Black, _rect, sf);
   
                }
                else {
                    // Left alignment draws from the top-left corner without the StringFormat.
                    e.Graphics.DrawString(Property.Title, this.Font, Brushes.Black, new PointF(0, 0));
                }
            }
            // StringFormat holds a GDI+ resource, so it is released after drawing in both
            // branches.
            sf.Dispose();
        }

        private void myLabel_Resize(object sender, EventArgs e) {
        }
    }
}
