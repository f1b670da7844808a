using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// Gives text boxes and combo boxes a cue: a grey hint shown inside the empty box while it
    /// has no focus.
    /// </summary>
    [ProvideProperty("CueText", typeof(Control))]
    public class WinCueText : Component, IExtenderProvider
    {
        private readonly Dictionary<Control, Label> _cues = new Dictionary<Control, Label>();

        public WinCueText()
        {
        }

        public WinCueText(IContainer container) : this()
        {
            container?.Add(this);
        }

        public bool CanExtend(object extendee)
        {
            return extendee is TextBoxBase || extendee is ComboBox;
        }

        [DefaultValue("")]
        public string GetCueText(Control control)
        {
            Label cue;
            return _cues.TryGetValue(control, out cue) ? cue.Text : string.Empty;
        }

        public void SetCueText(Control control, string text)
        {
            Label cue;
            if (string.IsNullOrEmpty(text))
            {
                if (_cues.TryGetValue(control, out cue))
                {
                    control.Controls.Remove(cue);
                    cue.Dispose();
                    _cues.Remove(control);
                }
                return;
            }

            if (!_cues.TryGetValue(control, out cue))
            {
                cue = new Label();
                cue.ForeColor = SystemColors.GrayText;
                cue.BackColor = Color.Transparent;
                cue.AutoSize = false;
                cue.Dock = DockStyle.Fill;
                cue.TextAlign = ContentAlignment.MiddleLeft;
                cue.Click += (s, e) => control.Focus();
                control.Controls.Add(cue);
                control.TextChanged += (s, e) => ShowCue(control);
                control.GotFocus += (s, e) => ShowCue(control);
                control.LostFocus += (s, e) => ShowCue(control);
                _cues[control] = cue;
            }
            cue.Text = text;
            ShowCue(control);
        }

        private void ShowCue(Control control)
        {
            Label cue;
            if (_cues.TryGetValue(control, out cue))
            {
                cue.RightToLeft = control.RightToLeft;
                cue.Visible = string.IsNullOrEmpty(control.Text) && !control.Focused;
            }
        }
    }
}
