// Stand-in for the outside library DragControl (not available here): dragging the control with the
// left button moves it inside its parent; dragging within Grip pixels of its bottom-right corner
// resizes it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DragControl
{
    public class MoveControl
    {
        private const int Grip = 6;
        private readonly Control control;
        private Point start;
        private Point startLocation;
        private Size startSize;
        private bool moving;
        private bool resizing;

        public MoveControl(Control control)
        {
            this.control = control;
            control.MouseDown += Control_MouseDown;
            control.MouseMove += Control_MouseMove;
            control.MouseUp += (s, e) => moving = resizing = false;
        }

        private bool InGrip(Point p)
        {
            return p.X >= control.Width - Grip && p.Y >= control.Height - Grip;
        }

        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            start = control.PointToScreen(e.Location);
            startLocation = control.Location;
            startSize = control.Size;
            resizing = InGrip(e.Location);
            moving = !resizing;
            control.Focus();
        }

        private void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!moving && !resizing)
            {
                control.Cursor = InGrip(e.Location) ? Cursors.SizeNWSE : Cursors.SizeAll;
                return;
            }
            Point now = control.PointToScreen(e.Location);
            int dx = now.X - start.X, dy = now.Y - start.Y;
            if (moving)
            {
                control.Location = new Point(startLocation.X + dx, startLocation.Y + dy);
            }
            else
            {
                control.Size = new Size(Math.Max(Grip * 2, startSize.Width + dx), Math.Max(Grip * 2, startSize.Height + dy));
            }
        }
    }
}
