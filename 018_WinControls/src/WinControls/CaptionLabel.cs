using System;
using System.Drawing;
using System.Windows.Forms;
using Data;

namespace WinControls
{
    /// <summary>
    /// The caption of a Win* control: a Label placed on the control's parent beside the control
    /// (or above it when IsLabelTop), showing Label or, in the right-to-left interface,
    /// LabelArabic, on the side it is read from. It follows the control's position, size and visibility.
    /// </summary>
    internal sealed class CaptionLabel
    {
        private const int LabelGap = 3;
        private readonly Control _owner;
        private readonly Label _label = new Label();
        private string _text;
        private string _textArabic;
        private bool _isLabelTop;

        public CaptionLabel(Control owner)
        {
            _owner = owner;
            _owner.ParentChanged += (s, e) => Place();
            _owner.LocationChanged += (s, e) => Place();
            _owner.SizeChanged += (s, e) => Place();
            _owner.VisibleChanged += (s, e) => Place();
            _owner.Disposed += (s, e) => Remove();
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; Place(); }
        }

        public string TextArabic
        {
            get { return _textArabic; }
            set { _textArabic = value; Place(); }
        }

        public bool IsLabelTop
        {
            get { return _isLabelTop; }
            set { _isLabelTop = value; Place(); }
        }

        /// <summary>
        /// The caption shown in the current interface language; the English one when no Arabic
        /// caption is given.
        /// </summary>
        public string Caption
        {
            get
            {
                if (AppBaseEntity.RightToLeft && !string.IsNullOrEmpty(_textArabic))
                    return _textArabic;
                return _text;
            }
        }

        private void Remove()
        {
            if (_label.Parent != null)
                _label.Parent.Controls.Remove(_label);
        }

        /// <summary>
        /// Puts the label on the owner's parent: left of the control in English, right of it in
        /// Arabic, above it when IsLabelTop.
        /// </summary>
        public void Place()
        {
            string caption = Caption;
            Control parent = _owner.Parent;
            if (parent == null || string.IsNullOrEmpty(caption))
            {
                Remove();
                return;
            }

            _label.Text = caption;
            _label.Name = "lbl" + _owner.Name;
            _label.Visible = _owner.Visible;
            if (_isLabelTop)
            {
                _label.AutoSize = true;
                _label.Left = _owner.Left;
                _label.Top = Math.Max(0, _owner.Top - _label.PreferredHeight - 1);
            }
            else
            {
                // Beside the control, on the side the caption is read from: left of it in English,
                // right of it in Arabic, as wide as its text.
                int width = _label.PreferredWidth;
                _label.AutoSize = false;
                _label.Height = _label.PreferredHeight;
                _label.Top = _owner.Top + Math.Max(0, Math.Min(_owner.Height, 21) - _label.Height) / 2;
                if (AppBaseEntity.RightToLeft)
                {
                    _label.RightToLeft = RightToLeft.Yes;
                    _label.TextAlign = ContentAlignment.TopRight;
                    _label.Left = _owner.Right + LabelGap;
                    _label.Width = width;
                }
                else
                {
                    _label.RightToLeft = RightToLeft.No;
                    _label.TextAlign = ContentAlignment.TopRight;
                    _label.Left = Math.Max(0, _owner.Left - LabelGap - width);
                    _label.Width = Math.Max(0, _owner.Left - LabelGap - _label.Left);
                }
            }

            if (_label.Parent != parent)
            {
                Remove();
                parent.Controls.Add(_label);
                // Behind the other controls, so the caption never covers one.
                _label.SendToBack();
            }
        }
    }
}
