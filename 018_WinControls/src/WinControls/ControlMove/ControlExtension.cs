using System.Drawing;
using System.Windows.Forms;

namespace WinControls.ControlMove {
    /// <summary>
    /// Control extension methods for client width/height operations.
    /// </summary>
    internal static class ControlExtension {
        /// <summary>
        /// Gets the client width of the control.
        /// </summary>
        /// <param name="theControl">The control to get the client width from.</param>
        /// <returns>The client width (width minus decoration).</returns>
        public static int GetClientWidth(this Control theControl) {
            // Decoration is taken off both width and height, so a control smaller than Decoration
            // gives a negative result.
            return theControl.Width - TCResize.Decoration;
        }

        /// <summary>
        /// Gets the client height of the control.
        /// </summary>
        /// <param name="theControl">The control to get the client height from.</param>
        /// <returns>The client height (height minus decoration).</returns>
        public static int GetClientHeight(this Control theControl) {
            return theControl.Height - TCResize.Decoration;
        }

        /// <summary>
        /// Gets the client size of the control.
        /// </summary>
        /// <param name="theControl">The control to get the client size from.</param>
        /// <returns>The client size (size minus decoration).</returns>
        public static Size GetClientSize(this Control theControl) {
            return new Size(
                            GetClientWidth(theControl),
                            GetClientHeight(theControl)
                           );
        }

        /// <summary>
        /// Sets the client width of the control.
        /// </summary>
        /// <param name="theControl">The control to set the client width on.</param>
        /// <param name="width">The client width to set (width plus decoration).</param>
        public static void SetClientWidth(this Control theControl, int width) {
            // This adds back what GetClientWidth subtracts. Setting a client width and then
            // reading it returns the same value unless the control limits its own size.
            theControl.Width = width + TCResize.Decoration;
        }

        /// <summary>
        /// Sets the client height of the control.
        /// </summary>
        /// <param name="theControl">The control to set the client height on.</param>
        /// <param name="height">The client height to set (height plus decoration).</param>
        public static void SetClientHeight(this Control theControl, int height) {
            // This mirrors SetClientWidth, using the same Decoration for height.
            theControl.Height = height + TCResize.Decoration;
        }

        /// <summary>
        /// Sets the client size of the control.
        /// </summary>
        /// <param name="theControl">The control to set the client size on.</param>
        /// <param name="size">The client size to set (size plus decoration).</param>
        public static void SetClientSize(this Control theControl, Size size) {
            // Width and height are set separately, so the control is resized twice.
            SetClientWidth(theControl, size.Width);
            SetClientHeight(theControl, size.Height);
        }
    }
}
