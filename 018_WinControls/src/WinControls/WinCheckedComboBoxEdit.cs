using System.ComponentModel;
using DevExpress.XtraEditors;

namespace WinControls
{
    /// <summary>
    /// CheckedComboBoxEdit with a caption (Label / LabelArabic).
    /// </summary>
    public class WinCheckedComboBoxEdit : CheckedComboBoxEdit
    {
        private readonly CaptionLabel _caption;

        public WinCheckedComboBoxEdit()
        {
            _caption = new CaptionLabel(this);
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
