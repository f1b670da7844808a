using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinControls.ControlMove
{
    /// <summary>
    /// Lets the user resize a control by dragging its right edge, bottom edge or bottom-right
    /// corner; the cursor shows where a drag would resize.
    /// </summary>
    public class TCResize
    {
        /// <summary>
        /// Width of the grip along the edges, and what a control's size holds beyond its client
        /// size (see ControlExtension).
        /// </summary>
        public static int Decoration = 4;

        private readonly Control _control;
        private bool _resizeWidth;
        private bool _resizeHeight;
        private Point _dragStart;
        private Size _startClientSize;

        public TCResize(Control control)
        {
            _control = control;
            _control.MouseDown += control_MouseDown;
            _control.MouseMove += control_MouseMove;
            _control.MouseUp += control_MouseUp;
            _control.MouseLeave += (s, e) => { if (!_resizeWidth && !_resizeHeight) _control.Cursor = Cursors.Default; };
        }

        private bool OnRightEdge(Point p)
        {
            return p.X >= _control.Width - Decoration;
        }

        private bool OnBottomEdge(Point p)
        {
            return p.Y >= _control.Height - Decoration;
        }

        private void control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            _resizeWidth = OnRightEdge(e.Location);
            _resizeHeight = OnBottomEdge(e.Location);
            if (_resizeWidth || _resizeHeight)
            {
                _dragStart = e.Location;
                _startClientSize = _control.GetClientSize();
                _control.Capture = true;
            }
        }

        private void control_MouseMove(object sender, MouseEventArgs e)
        {
            if (_resizeWidth || _resizeHeight)
            {
                if (_resizeWidth)
                    _control.SetClientWidth(Math.Max(Decoration, _startClientSize.Width + e.X - _dragStart.X));
                if (_resizeHeight)
                    _control.SetClientHeight(Math.Max(Decoration, _startClientSize.Height + e.Y - _dragStart.Y));
                return;
            }

            bool right = OnRightEdge(e.Location);
            bool bottom = OnBottomEdge(e.Location);
            if (right && bottom)
                _control.Cursor = Cursors.SizeNWSE;
            else if (right)
                _control.Cursor = Cursors.SizeWE;
            else if (bottom)
                _control.Cursor = Cursors.SizeNS;
            else
                _control.Cursor = Cursors.Default;
        }

        private void control_MouseUp(object sender, MouseEventArgs e)
        {
            if (_resizeWidth || _resizeHeight)
                _control.Capture = false;
            _resizeWidth = false;
            _resizeHeight = false;
        }
    }
}
