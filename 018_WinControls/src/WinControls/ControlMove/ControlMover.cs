using System.Collections.Generic;
using System.Windows.Forms;

namespace WinControls.ControlMove
{
    /// <summary>
    /// Makes controls movable by dragging (inside their parent) and resizable by their edges.
    /// </summary>
    public class ControlMover
    {
        private readonly List<Control> _controls = new List<Control>();

        /// <summary>
        /// Lets the user move the control (when movable) and resize it (when resizable). A
        /// control is taken once.
        /// </summary>
        public void Add(Control control, bool movable, bool resizable)
        {
            if (control == null || _controls.Contains(control))
                return;
            _controls.Add(control);
            if (resizable)
                new TCResize(control);
            if (movable)
                AddMove(control);
        }

        /// <summary>
        /// Dragging anywhere but the resize grip moves the control; it never leaves the
        /// parent's top-left corner.
        /// </summary>
        private static void AddMove(Control control)
        {
            bool dragging = false;
            System.Drawing.Point dragStart = System.Drawing.Point.Empty;
            control.MouseDown += (s, e) =>
            {
                if (e.Button != MouseButtons.Left || e.X >= control.Width - TCResize.Decoration || e.Y >= control.Height - TCResize.Decoration)
                    return;
                dragging = true;
                dragStart = e.Location;
                control.Capture = true;
            };
            control.MouseMove += (s, e) =>
            {
                if (!dragging)
                    return;
                control.Left = System.Math.Max(0, control.Left + e.X - dragStart.X);
                control.Top = System.Math.Max(0, control.Top + e.Y - dragStart.Y);
            };
            control.MouseUp += (s, e) =>
            {
                if (dragging)
                    control.Capture = false;
                dragging = false;
            };
        }
    }
}
