using System.Drawing;
using System.Windows.Forms;

namespace AppServer.BaseForm
{
    /// <summary>
    /// Full-screen mode of a form (the touch screens): no border, over the whole screen the form
    /// stands on. Restore puts back what Maximize found.
    /// </summary>
    public class FormState
    {
        private FormWindowState _windowState;
        private FormBorderStyle _borderStyle;
        private Rectangle _bounds;
        private bool _isMaximized;

        public void Maximize(Form targetForm)
        {
            if (_isMaximized)
                return;
            _isMaximized = true;
            _windowState = targetForm.WindowState;
            _borderStyle = targetForm.FormBorderStyle;
            _bounds = targetForm.Bounds;
            targetForm.WindowState = FormWindowState.Normal;
            targetForm.FormBorderStyle = FormBorderStyle.None;
            targetForm.Bounds = Screen.FromControl(targetForm).Bounds;
        }

        public void Restore(Form targetForm)
        {
            if (!_isMaximized)
                return;
            _isMaximized = false;
            targetForm.FormBorderStyle = _borderStyle;
            targetForm.Bounds = _bounds;
            targetForm.WindowState = _windowState;
        }
    }
}
