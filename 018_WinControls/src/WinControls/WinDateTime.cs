using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// DateTimePicker with a caption (Label / LabelArabic) that can show "no date" (IsNull): the
    /// box is then blank until a date is picked.
    /// </summary>
    public class WinDateTime : DateTimePicker
    {
        private readonly CaptionLabel _caption;
        private bool _isNull;
        private DateTimePickerFormat _format = DateTimePickerFormat.Long;
        private string _customFormat;
        private bool _settingNull;

        public WinDateTime()
        {
            _caption = new CaptionLabel(this);
        }

        public WinDateTime(IContainer container) : this()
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

        /// <summary>
        /// True shows a blank box (no date); picking or setting a date makes it false again.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool IsNull
        {
            get { return _isNull; }
            set
            {
                if (_isNull == value)
                    return;
                _settingNull = true;
                try
                {
                    if (value)
                    {
                        _format = Format;
                        _customFormat = CustomFormat;
                        Format = DateTimePickerFormat.Custom;
                        CustomFormat = " ";
                    }
                    else
                    {
                        CustomFormat = _customFormat;
                        Format = _format;
                    }
                    _isNull = value;
                }
                finally
                {
                    _settingNull = false;
                }
            }
        }

        /// <summary>
        /// A date before MinDate (an unset DateTime) shows the box blank (IsNull) instead of failing.
        /// </summary>
        public new DateTime Value
        {
            get { return base.Value; }
            set
            {
                if (value < MinDate) IsNull = true;
                else base.Value = value;
            }
        }

        /// <summary>
        /// Date text sets the value as on .NET (DateTime.Parse); Mono's picker only takes text in
        /// its display format.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (DateTime.TryParse(value, out DateTime date)) Value = date;
                else base.Text = value;
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            if (!_settingNull)
                IsNull = false;
            base.OnValueChanged(eventargs);
        }

        protected override void OnCloseUp(EventArgs eventargs)
        {
            // Picking the date already shown raises no ValueChanged; the pick still fills the box.
            IsNull = false;
            base.OnCloseUp(eventargs);
        }
    }
}
