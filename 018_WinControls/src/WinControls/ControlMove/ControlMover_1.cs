/*
 * Makes a control draggable with the mouse, moving either the control itself or a given container.
 * The Init overloads chain to the three-argument one, whose MouseDown, MouseMove and MouseUp
 * handlers share drag state through captured locals.
 */
using System.Windows.Forms;

namespace WinControls.ControlMove {
    public class ControlMover_1 {
        public enum Direction {
            Any = 0,
            Horizontal = 1,
            Vertical = 2
        }
        public static void Init(Control control) {
            Init(control, Direction.Any);
        }
        public static void Init(Control control, Direction direction) {
            Init(control, control, direction);
        }
        public static void Init(Control control, Control container, Direction direction) {
            // These locals are captured by the handlers below, so each Init call keeps its own
            // drag state.
            bool Dragging = false; System.Drawing.Point DragStart = System.Drawing.Point.Empty;
            control.MouseDown += new MouseEventHandler((object sender, MouseEventArgs e) => {
                Dragging = true; DragStart = new System.Drawing.Point(e.X, e.Y); control.Capture = true;
            });
            control.MouseUp += new MouseEventHandler((object sender, MouseEventArgs e) => {
                Dragging = false; control.Capture = false;
            });
            control.MouseMove += new MouseEventHandler((object sender, MouseEventArgs e) => {
                if (Dragging) {
                    // The container moves by the cursor's offset from the grab point. For example,
                    // Left 50, grabbed at X 10, cursor at X 25 gives Left 65. Max stops it at 0.
                    if (direction != Direction.Vertical) container.Left = System.Math.Max(0, e.X + container.Left - DragStart.X);
                    if (direction != Direction.Horizontal) container.Top = System.Math.Max(0, e.Y + container.Top - DragStart.Y);
                }
            });
        }
    }
}
