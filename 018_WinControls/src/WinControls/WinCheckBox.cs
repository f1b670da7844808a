using System.ComponentModel;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// CheckBox with a caption (Label / LabelArabic) beside it or above it (IsLabelTop), and a
    /// FromValue..ToValue range that a filter check box stands for.
    /// </summary>
    public class WinCheckBox : CheckBox
    {
        private readonly CaptionLabel _caption;
        private decimal _fromValue;
        private decimal _toValue;

        public WinCheckBox()
        {
            _caption = new CaptionLabel(this);
        }

        public WinCheckBox(IContainer container) : this()
        {
            container?.Add(this);
        }

        [Category("!CybeNias"), Description("Caption shown beside the check box")]
        public string Label
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        [Category("!CybeNias"), Description("Arabic caption shown beside the check box")]
        public string LabelArabic
        {
            get { return _caption.TextArabic; }
            set { _caption.TextArabic = value; }
        }

        /// <summary>
        /// True puts the caption above the check box instead of beside it.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool IsLabelTop
        {
            get { return _caption.IsLabelTop; }
            set { _caption.IsLabelTop = value; }
        }

        /// <summary>
        /// Lower bound of the range this check box selects.
        /// </summary>
        [Category("!CybeNias")]
        public decimal FromValue
        {
            get { return _fromValue; }
            set { _fromValue = value; }
        }

        /// <summary>
        /// Upper bound of the range this check box selects.
        /// </summary>
        [Category("!CybeNias")]
        public decimal ToValue
        {
            get { return _toValue; }
            set { _toValue = value; }
        }
    }
}
