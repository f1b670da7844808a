using System.ComponentModel;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// NumericUpDown with a caption (Label / LabelArabic).
    /// </summary>
    public class WinNumeric : NumericUpDown
    {
        private readonly CaptionLabel _caption;

        public WinNumeric()
        {
            _caption = new CaptionLabel(this);
        }

        public WinNumeric(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>
        /// A value outside Minimum..Maximum is brought to the nearest bound, as its callers expect
        /// (ucHijriDate shows a year with no stored month lengths, all 0, in spinners of 29..30).
        /// </summary>
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = System.Math.Min(Maximum, System.Math.Max(Minimum, value)); }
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
    }
}
