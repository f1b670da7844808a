using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// TextBox with a caption (Label / LabelArabic), optional rounding of a typed number to
    /// DecmailRound places, and a DelayedTextChanged event raised once typing pauses.
    /// </summary>
    public class WinTextBox : TextBox
    {
        private readonly CaptionLabel _caption;
        private readonly Timer _delayTimer = new Timer();
        private int _delayedTextChangedTimeout;
        private int _decmailRound = 2;
        private bool _isDecmailRound;

        public WinTextBox()
        {
            _caption = new CaptionLabel(this);
            _delayTimer.Tick += delayTimer_Tick;
        }

        public WinTextBox(IContainer container) : this()
        {
            container?.Add(this);
        }

        #region Properties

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
        /// Places used when IsDecmailRound rounds the typed number.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(2)]
        public int DecmailRound
        {
            get { return _decmailRound; }
            set { _decmailRound = value; }
        }

        /// <summary>
        /// When true, a number typed in the box is rounded to DecmailRound places on leaving it.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(false)]
        public bool IsDecmailRound
        {
            get { return _isDecmailRound; }
            set { _isDecmailRound = value; }
        }

        /// <summary>
        /// Milliseconds of pause in typing before DelayedTextChanged is raised; zero or less
        /// raises it with every change.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(0)]
        public int DelayedTextChangedTimeout
        {
            get { return _delayedTextChangedTimeout; }
            set { _delayedTextChangedTimeout = value; }
        }

        #endregion

        /// <summary>
        /// Raised when the text has stopped changing for DelayedTextChangedTimeout milliseconds.
        /// </summary>
        [Category("!CybeNias")]
        public event EventHandler DelayedTextChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            _delayTimer.Stop();
            if (_delayedTextChangedTimeout <= 0)
            {
                OnDelayedTextChanged(EventArgs.Empty);
            }
            else
            {
                _delayTimer.Interval = _delayedTextChangedTimeout;
                _delayTimer.Start();
            }
        }

        private void delayTimer_Tick(object sender, EventArgs e)
        {
            _delayTimer.Stop();
            OnDelayedTextChanged(EventArgs.Empty);
        }

        protected virtual void OnDelayedTextChanged(EventArgs e)
        {
            DelayedTextChanged?.Invoke(this, e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (_isDecmailRound)
                RoundText();
            base.OnLeave(e);
        }

        /// <summary>
        /// Rounds the number in the box to DecmailRound places; text that is not a number stays.
        /// </summary>
        private void RoundText()
        {
            decimal value;
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value))
            {
                int places = Math.Max(0, Math.Min(28, _decmailRound));
                Text = decimal.Round(value, places).ToString("F" + places, CultureInfo.CurrentCulture);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _delayTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
