using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace WinControls
{
    /// <summary>
    /// ButtonEdit with a caption (Label / LabelArabic) whose button, or the Return key, raises
    /// SelectClick so the form can open its selection list.
    /// </summary>
    public class WinButtonEdit : ButtonEdit
    {
        private readonly CaptionLabel _caption;
        private bool _selectionDisabled;

        public WinButtonEdit()
        {
            _caption = new CaptionLabel(this);
            ButtonClick += winButtonEdit_ButtonClick;
        }

        [Category("!CybeNias"), Description("Caption shown beside the box")]
        public string Label
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [Category("!CybeNias"), Description("Arabic caption shown beside the box")]
        public string LabelArabic
        {
            get { return _caption.TextArabic; }
            set { _caption.TextArabic = value; }
        }

        /// <summary>
        /// When true, neither the button nor Return raises SelectClick.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool SelectionDisabled
        {
            get { return _selectionDisabled; }
            set { _selectionDisabled = value; }
        }

        /// <summary>
        /// Raised by a click on the box's button or by Return in the box.
        /// </summary>
        [Category("!CybeNias")]
        public event EventHandler SelectClick;

        protected virtual void OnSelectClick(EventArgs e)
        {
            if (!_selectionDisabled && Enabled)
                SelectClick?.Invoke(this, e);
        }

        private void winButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            Focus();
            OnSelectClick(EventArgs.Empty);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                OnSelectClick(EventArgs.Empty);
            base.OnKeyDown(e);
        }
    }
}
