/*
 * A DevExpress SimpleButton that replaces its Text with TextArabic when AppBaseEntity.RightToLeft
 * is set. The swap happens when the control is created and again on each later TextArabic
 * assignment; a null or empty TextArabic leaves Text untouched.
 */
using System;
using System.ComponentModel;
using Data;
using DevExpress.XtraEditors;

namespace WinControls
{
    /// <summary>
    /// SimpleButton that shows TextArabic instead of Text in the right-to-left interface.
    /// </summary>
    public class WinSimpleButton : SimpleButton
    {
        private string _textArabic;

        [Category("!CybeNias"), Description("Arabic text of the button")]
        public string TextArabic
        {
            get { return _textArabic; }
            set
            {
                _textArabic = value;
                // Before the control is created the value is only stored, and OnCreateControl
                // applies it then.
                if (Created)
                    ShowLanguageText();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowLanguageText();
        }

        private void ShowLanguageText()
        {
            if (AppBaseEntity.RightToLeft && !string.IsNullOrEmpty(_textArabic))
                Text = _textArabic;
        }
    }
}
