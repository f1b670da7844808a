/*
 * Extends WinTextBox with a "..." button that sits over the textbox's edge in the same parent
 * control and raises SelectClick when clicked, as pressing Return in the textbox also does. The
 * button is built in the constructor but can only join the parent's Controls once a parent exists.
 * SetButonPosistion, run on parent change, move and resize, first adds or removes the button and
 * then places it. An empty button Name means the button has not been added yet. The button's
 * Visible and Enabled follow the textbox's.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;
using Keys = System.Windows.Forms.Keys;
using Data;
using WinControls.Icons.XPButton;

namespace WinControls
{
    /// <summary>
    /// TextBox that can reference a form.
    /// </summary>
    public class WinSelectionTextbox : WinTextBox
    {
        /// <summary>
        /// When true, neither Return nor the button raises SelectClick.
        /// </summary>
        private bool _SelectionDisabled = false;
        /// <summary>
        /// Horizontal offset of the button's left edge from the textbox's right edge in
        /// left-to-right layout. With Left 100 and Width 120 the button's Left is 202, and with
        /// width 17 it ends at 219, one pixel inside the textbox.
        /// </summary>
        int buttonOffset = -18;
        /// <summary>
        /// The setter only stores the value; the button is added or removed on the next move,
        /// resize or parent change.
        /// </summary>
        private bool _showButton = true;
        private bool _isAsync = true;

        [Category("!CybeNias"),
         DefaultValue(false),
         Description("Required field")]
        public bool SelectionDisabled
        {
            get
            {
                return _SelectionDisabled;
            }
            set
            {
                _SelectionDisabled = value;
            }
        }


        [DefaultValue(true), Description("Required field")]
        public bool ShowButton
        {
            get { return _showButton; }
            set { _showButton = value; }
        }

        [DefaultValue(true), Description("Required field")]
        public bool IsAsync
        {
            get { return _isAsync; }
            set { _isAsync = value; }
        }

        /// <summary>
        /// Runs before any property initializers set by a designer, so IsAsync is always its
        /// default true here; the button is built on the creating thread either way.
        /// </summary>
        public WinSelectionTextbox()
        {
            if (_isAsync)
            {
                buttonEvenet();
            }
            else
            {
                buttonEvenet();
            }
        }
        /// <summary>
        /// Created in the constructor; added to the parent only once.
        /// </summary>
        private WinButton _button;
        private void buttonEvenet()
        {
            // In the constructor _button is still null, so this branch creates the button.
            if (_button == null || string.IsNullOrEmpty(_button.Name))
            {
                _button = new WinButton();
                {
                    // Two pixels shorter than the textbox so that, with Top offset by one, it fits
                    // inside the border. Later resizes move the button but do not change its
                    // height.
                    _button.Height = this.Height - 2;
                    _button.Width = 17;
                    _button.Text = "...";
                    _button.Image = XPButtonImages.select;
                    _button.TabStop = false;
                    _button.Visible = _showButton;
                };
            }
        }
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

        }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // A parent change is the first point where the button can be added to the parent's
            // Controls.
            SetButonPosistion();
        }
        private void buttonAdd()
        {
            // Setting Name before adding makes later calls skip this branch, so the button is
            // added and Click subscribed only once.
            if (_button != null && this._showButton && this.Parent != null && string.IsNullOrEmpty(_button.Name) == true)
            {
                // A tick-based name lets Controls.Find locate the button later.
                _button.Name = $"btn_{DateTime.Now.Ticks}";
                this.Parent.Controls.Add(_button);
                _button.Click += new EventHandler(_button_Click);
                // The button overlaps the textbox, so it must be drawn above it.
                _button.BringToFront();
            }
            else if (_button != null && string.IsNullOrEmpty(_button.Name) == false && _showButton == false && this.Parent != null && this.Parent.Controls.Find(_button.Name, false).Length == 1)
            {
                this.Parent.Controls.Remove(_button);
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_button == null) return;
            SetButonPosistion();
        }
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Mirrors the textbox's visibility, replacing the value taken from ShowButton at
            // creation.
            if (_button != null)
                _button.Visible = this.Visible;
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            SetButonPosistion();
        }
        private void SetButonPosistion()
        {
            buttonAdd();
            if (_button == null || this._showButton == false)
                return;
            // In right-to-left layout the button sits one pixel inside the textbox's left edge.
            if (AppBaseEntity.RightToLeft == true)
            {
                _button.Left = this.Left + 1;
            }
            else
            {
                _button.Left = this.Left + this.Width + buttonOffset;
            }
            _button.Top = this.Top + 1;
        }
        /// <summary>
        /// Handle the Return key pressed.
        /// </summary>
        [Category("!XPGRID2")]
        public event EventHandler SelectClick;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // SelectClick is raised before the base handling, so the base KeyDown handlers run
            // after selection.
            if (e.KeyCode == Keys.Return &&
            SelectClick != null && !SelectionDisabled)
            {
                SelectClick(this, EventArgs.Empty);
            }

            base.OnKeyDown(e);
        }
        private void _button_Click(object sender, EventArgs e)
        {
            // Focuses the textbox first so SelectClick handlers run with the textbox active.
            this.Focus();
            if (SelectClick != null && !SelectionDisabled)
                SelectClick(this, EventArgs.Empty);
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (_button != null)
                _button.Enabled = this.Enabled;
        }
    }
}
