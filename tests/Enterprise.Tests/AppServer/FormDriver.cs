using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Enterprise.Tests.AppServer
{
    /// <summary>
    /// Runs a form on the test's thread as the program's message loop would. A timer closes every
    /// other form or message box that opens meanwhile (recording its type and caption), so modal
    /// dialogs don't block the test, except the forms given a handler: each of those is handed once
    /// to its handler (the user's work on it) when it opens.
    /// </summary>
    public class FormDriver
    {
        private readonly Dictionary<string, Action<Form>> _handlers = new Dictionary<string, Action<Form>>();
        private readonly List<string> _keepOpen = new List<string>();
        private readonly HashSet<Form> _handled = new HashSet<Form>();
        private Exception _error;

        /// <summary>What the timer closed: "Type: caption".</summary>
        public List<string> Closed { get; } = new List<string>();

        public FormDriver KeepOpen(string typeName)
        {
            _keepOpen.Add(typeName);
            return this;
        }

        public FormDriver On(string typeName, Action<Form> handler)
        {
            _handlers[typeName] = handler;
            return this;
        }

        /// <summary>
        /// Shows form, runs steps once it is shown, and returns when the form closes (or after
        /// timeoutSeconds). An exception of steps or a handler closes the form and is thrown here.
        /// </summary>
        public FormDriver Run(Form form, Action steps, int timeoutSeconds = 180)
        {
            var started = DateTime.Now;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    string type = f.GetType().Name;
                    if (f == form || _keepOpen.Contains(type) || !f.Visible || _handled.Contains(f))
                        continue;
                    if (_handlers.ContainsKey(type))
                    {
                        _handled.Add(f);
                        f.BeginInvoke((Action)(() => guard(form, () => _handlers[type](f))));
                        continue;
                    }
                    // Mono's message box draws its text (msgbox_text) instead of holding it in a control.
                    var shown = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(f);
                    Closed.Add(type + ": " + f.Text + " " + shown + string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                    if (f.InvokeRequired) f.BeginInvoke((Action)f.Close); else f.Close();
                }
                if ((DateTime.Now - started).TotalSeconds > timeoutSeconds && !form.IsDisposed)
                {
                    _error = _error ?? new TimeoutException(form.GetType().Name + " still open; closed: " + string.Join(" | ", Closed));
                    form.Close();
                }
            };
            form.Shown += (s, e) => form.BeginInvoke((Action)(() => guard(form, steps)));
            timer.Start();
            try
            {
                Application.Run(form);
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (_error != null)
                throw new Exception("closed: " + string.Join(" | ", Closed), _error);
            return this;
        }

        private void guard(Form form, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                _error = _error ?? ex;
                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    f.Close();
            }
        }

        /// <summary>
        /// Calls action on the test's thread while the timer closes what it opens modally.
        /// </summary>
        public static List<string> CloseDialogsDuring(Action action)
        {
            var host = new Form();
            var driver = new FormDriver().Run(host, () => { try { action(); } finally { host.Close(); } });
            host.Dispose();
            return driver.Closed;
        }

        /// <summary>The control named name anywhere on form.</summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Clicks the tool-strip button name of the strip stripName on form.</summary>
        public static void Click(Control form, string stripName, string name)
        {
            Find<ToolStrip>(form, stripName).Items[name].PerformClick();
        }
    }
}
