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
