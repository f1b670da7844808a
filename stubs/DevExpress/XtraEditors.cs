// Stand-in for the editors of DevExpress.XtraEditors (DevExpress.XtraEditors.vXX.dll), each on the nearest
// Windows Forms control: TextEdit/ButtonEdit/MemoEdit on TextBox, LookUpEdit/ComboBoxEdit/CheckedComboBoxEdit on
// ComboBox, DateEdit/TimeEdit on DateTimePicker, CheckEdit on CheckBox, PictureEdit on PictureBox,
// ProgressBarControl on ProgressBar, RatingControl on TrackBar. EditValue and the shown text are kept in step, and the events
// (EditValueChanged, ButtonClick ...) live in the editor's Properties as in DevExpress.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>What every DevExpress editor offers (DevExpress's common editor base).</summary>
    public interface BaseEdit
    {
        /// <summary>
        /// BaseEdit is an interface in this stub that holds only these members, whereas in
        /// DevExpress it is the abstract control class that the editors derive from.
        /// </summary>
        object EditValue { get; set; }
        RepositoryItem Properties { get; }
        string Text { get; set; }
        bool IsModified { get; set; }
        event EventHandler EditValueChanged;
        event KeyEventHandler KeyDown;
        void SelectAll();
    }

    /// <summary>A one-line text editor on TextBox: EditValue follows the typed text, the text shows EditValue.</summary>
    public class TextEdit : TextBox, BaseEdit
    {
        RepositoryItemTextEdit properties;
        object editValue;
        bool syncing;

        public TextEdit() : this(null) { }
        internal TextEdit(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemTextEdit ?? CreateProperties();
            if (properties != null && !(properties is RepositoryItemTextEdit)) shared = properties;
            if (properties == null) this.properties.OwnerEdit = this;
            this.properties.PropertiesChanged += (s, e) => { ReadOnly = Settings.ReadOnly; OnPropertiesChanged(); };
        }
        RepositoryItem shared;
        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return shared ?? properties; } }
        RepositoryItem Settings { get { return shared ?? properties; } }
        public object StyleController { get; set; }
        public bool IsModified { get; set; }
        public object OldEditValue { get; private set; }

        [Bindable(true)]
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (DataSourceRows.ValuesEqual(editValue, value) && Equals(editValue?.GetType(), value?.GetType())) return;
                if (!Settings.RaiseEditValueChanging(this, editValue, value)) return;
                OldEditValue = editValue;
                editValue = value;
                ShowValue();
                OnEditValueChanged();
            }
        }
        protected void ShowValue()
        {
            syncing = true;
            try { base.Text = DisplayTextOf(editValue); }
            finally { syncing = false; }
        }
        protected virtual string DisplayTextOf(object value)
        {
            value = Settings.RaiseFormatEditValue(this, DataSourceRows.Null(value));
            if (value == null) return "";
            if (value is string s) return s;
            return Settings.GetDisplayText(value);
        }
        public override string Text
        {
            get { return base.Text; }
            set { if (base.Text != value) base.Text = value ?? ""; }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing) return;
            object newValue = Settings.RaiseParseEditValue(this, Text);
            if (DataSourceRows.ValuesEqual(editValue, newValue) && !(editValue is string) && editValue != null) return;
            if (!Settings.RaiseEditValueChanging(this, editValue, newValue)) return;
            OldEditValue = editValue;
            editValue = newValue;
            IsModified = true;
            OnEditValueChanged();
        }
        protected virtual void OnEditValueChanged() { Settings.RaiseEditValueChanged(this); }
        protected virtual void OnPropertiesChanged()
        {
            if (Settings.ReadOnly) ReadOnly = true;
            if (properties.MaxLength > 0) MaxLength = properties.MaxLength;
            if (properties.UseSystemPasswordChar) UseSystemPasswordChar = true;
            if (properties.PasswordChar != '\0') PasswordChar = properties.PasswordChar;
            if (properties.CharacterCasing != CharacterCasing.Normal) CharacterCasing = properties.CharacterCasing;
        }
        protected override void OnCreateControl() { base.OnCreateControl(); OnPropertiesChanged(); }
        public event EventHandler EditValueChanged { add { Settings.EditValueChanged += value; } remove { Settings.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { Settings.EditValueChanging += value; } remove { Settings.EditValueChanging -= value; } }
        public event ConvertEditValueEventHandler ParseEditValue { add { Settings.ParseEditValue += value; } remove { Settings.ParseEditValue -= value; } }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); Settings.RaiseKeyDown(this, e); }
    }

    /// <summary>TextEdit with buttons (Properties.Buttons) shown as small buttons inside the box.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly List<EditorButtonView> shownButtons = new List<EditorButtonView>();
        public ButtonEdit() : this(null) { }
        internal ButtonEdit(RepositoryItem properties) : base(properties)
        {
            Properties.Buttons.CollectionChanged += (s, e) => LayoutButtons();
            LayoutButtons();
        }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }
        public event ButtonPressedEventHandler ButtonPressed { add { Properties.ButtonPressed += value; } remove { Properties.ButtonPressed -= value; } }

        /// <summary>Presses a button as a click would: ButtonPressed, then ButtonClick.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            Properties.RaiseButtonPressed(this, button);
            OnClickButton(button);
        }
        protected virtual void OnClickButton(EditorButton button) { Properties.RaiseButtonClick(this, button); }

        void LayoutButtons()
        {
            foreach (var b in shownButtons) { Controls.Remove(b); b.Dispose(); }
            shownButtons.Clear();
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                var b = new EditorButtonView
                {
                    Text = eb.DisplayText, Image = eb.ImageOptions.Image, Enabled = eb.Enabled, Tag = eb, TabStop = false,
                    Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right, Width = eb.Width > 0 ? eb.Width : 18, Cursor = Cursors.Default,
                    Margin = Padding.Empty, Font = new Font(Font.FontFamily, 7f)
                };
                b.Click += (s, e) => PerformClick((EditorButton)((Control)s).Tag);
                shownButtons.Add(b);
                Controls.Add(b);
            }
            TextEditStylesApply();
        }
        void TextEditStylesApply() { if (Properties.TextEditStyle != TextEditStyles.Standard) ReadOnly = true; }
        protected override void OnPropertiesChanged() { base.OnPropertiesChanged(); TextEditStylesApply(); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            foreach (EditorButton b in Properties.Buttons)
                if (b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData) { PerformClick(b); e.Handled = true; return; }
        }
    }

    /// <summary>A button drawn inside an editor: its glyph text or image centered on a raised face, no padding,
    /// so that it shows within a one-line box (a WinForms Button's padding hides its text there under Mono).</summary>
    internal class EditorButtonView : Control
    {
        bool pressed;
        public Image Image { get; set; }
        public EditorButtonView() { SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true); SetStyle(ControlStyles.Selectable, false); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); pressed = e.Button == MouseButtons.Left; Invalidate(); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); pressed = false; Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            ControlPaint.DrawButton(e.Graphics, r, pressed ? ButtonState.Pushed : Enabled ? ButtonState.Normal : ButtonState.Inactive);
            if (Image != null)
            {
                var ir = new Rectangle(r.X + (r.Width - Math.Min(Image.Width, r.Width)) / 2, r.Y + (r.Height - Math.Min(Image.Height, r.Height)) / 2, Math.Min(Image.Width, r.Width), Math.Min(Image.Height, r.Height));
                e.Graphics.DrawImage(Image, ir);
            }
            if (!string.IsNullOrEmpty(Text))
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
                using (var brush = new SolidBrush(Enabled ? SystemColors.ControlText : SystemColors.GrayText))
                    e.Graphics.DrawString(Text, Font, brush, r, format);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : this(null) { }
        internal MemoEdit(RepositoryItem properties) : base(properties) { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>ColorEdit on a ButtonEdit: its button opens a ColorDialog; Color is the EditValue.</summary>
    public class ColorPickEdit : ButtonEdit
    {
        public ColorPickEdit() : this(null) { }
        internal ColorPickEdit(RepositoryItem properties) : base(properties) { }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemColorPickEdit(); }
        public new RepositoryItemColorPickEdit Properties { get { return (RepositoryItemColorPickEdit)base.Properties; } }
        public Color Color
        {
            get { return EditValue is Color c ? c : Color.Empty; }
            set { EditValue = value; }
        }
        public event EventHandler ColorChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); BackColor = Color.IsEmpty || Color.A < 255 ? SystemColors.Window : Color; ColorChanged?.Invoke(this, EventArgs.Empty); }
        protected override string DisplayTextOf(object value) { return value is Color c ? c.Name : base.DisplayTextOf(value); }
        protected override void OnClickButton(EditorButton button)
        {
            // The button opens a Windows Forms ColorDialog in this stub; DevExpress's
            // ColorPickEdit opens its own drop-down color popup instead.
            using (var dlg = new ColorDialog { Color = Color.IsEmpty ? Properties.AutomaticColor : Color })
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) Color = dlg.Color;
            base.OnClickButton(button);
        }
    }

    /// <summary>Search box: text typed is set as the find text of its Client grid.</summary>
    public class SearchControl : ButtonEdit
    {
        /// <summary>Empties the box and the client's find text.</summary>
        public void ClearFilter() { Text = ""; }
        public void RefreshEditValue() { OnEditValueChanged(); }
        public SearchControl() : this(null) { }
        internal SearchControl(RepositoryItem properties) : base(properties) { }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemSearchControl(); }
        public new RepositoryItemSearchControl Properties { get { return (RepositoryItemSearchControl)base.Properties; } }
        public object Client { get; set; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (Client is XtraGrid.GridControl grid && grid.MainView is XtraGrid.Views.Base.ColumnView view) view.FindFilterText = Text;
        }
        protected override void OnClickButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Clear) Text = "";
            base.OnClickButton(button);
        }
    }

    /// <summary>A lookup on ComboBox: lists Properties.DataSource rows by DisplayMember; EditValue is the ValueMember value.</summary>
    public class LookUpEdit : ComboBox, BaseEdit
    {
        readonly RepositoryItemLookUpEditBase properties;
        object editValue;
        bool filling;

        sealed class Entry
        {
            public object Row, Value; public string Text;
            public override string ToString() { return Text; }
        }

        public LookUpEdit() : this(null) { }
        internal LookUpEdit(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemLookUpEditBase ?? CreateProperties();
            if (properties == null) this.properties.OwnerEdit = this;
            this.properties.PropertiesChanged += (s, e) => FillItems();
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
        protected virtual RepositoryItemLookUpEditBase CreateProperties() { return new RepositoryItemLookUpEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemLookUpEdit Properties { get { return properties as RepositoryItemLookUpEdit; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        internal RepositoryItemLookUpEditBase Settings { get { return properties; } }
        public bool IsModified { get; set; }
        public object OldEditValue { get; private set; }
        public object StyleController { get; set; }
        public object MenuManager { get; set; }
        /// <summary>A read-only lookup keeps its value: the list cannot be opened or changed.</summary>
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (DataSourceRows.ValuesEqual(editValue, value)) { editValue = value; SelectEntry(); return; }
                if (!properties.RaiseEditValueChanging(this, editValue, value)) { SelectEntry(); return; }
                OldEditValue = editValue;
                editValue = value;
                SelectEntry();
                properties.RaiseEditValueChanged(this);
            }
        }
        /// <summary>The row of EditValue: none while the lookup is unset.</summary>
        public object GetSelectedDataRow() { return Items.Cast<Entry>().FirstOrDefault(e => DataSourceRows.Null(editValue) != null && DataSourceRows.ValuesEqual(e.Value, editValue))?.Row; }
        public void ShowPopup() { DroppedDown = true; }
        public void RefreshEditValue() { FillItems(); }
        public void ForceInitialize() { FillItems(); }
        public void Reset() { EditValue = null; }

        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { properties.EditValueChanging += value; } remove { properties.EditValueChanging -= value; } }
        public event ButtonPressedEventHandler ButtonClick { add { properties.ButtonClick += value; } remove { properties.ButtonClick -= value; } }
        public event ButtonPressedEventHandler ButtonPressed { add { properties.ButtonPressed += value; } remove { properties.ButtonPressed -= value; } }
        public event EventHandler BeforePopup { add { properties.BeforePopup += value; } remove { properties.BeforePopup -= value; } }
        public event EventHandler CloseUp { add { properties.CloseUp += value; } remove { properties.CloseUp -= value; } }
        public event CancelEventHandler QueryPopUp { add { properties.QueryPopUp += value; } remove { properties.QueryPopUp -= value; } }

        /// <summary>Lists the data source's rows and selects the one whose value is EditValue.</summary>
        void FillItems()
        {
            filling = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                IList rows = properties.Rows;
                if (rows != null)
                    foreach (object row in rows)
                        Items.Add(new Entry { Row = row, Value = DataSourceRows.GetValue(row, properties.ValueMember), Text = properties.RowText(row) });
                EndUpdate();
            }
            finally { filling = false; }
            SelectEntry();
        }
        void SelectEntry()
        {
            filling = true;
            try
            {
                Entry found = null;
                if (DataSourceRows.Null(editValue) != null)
                    foreach (Entry e in Items) if (DataSourceRows.ValuesEqual(e.Value, editValue)) { found = e; break; }
                SelectedItem = found;
                // No text is set: the list would select an entry whose name is empty.
                if (found == null) SelectedIndex = -1;
            }
            finally { filling = false; }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (filling) return;
            if (properties.ReadOnly) { SelectEntry(); return; }
            var entry = SelectedItem as Entry;
            IsModified = true;
            EditValue = entry?.Value;
        }
        protected override void OnDropDown(EventArgs e)
        {
            if (properties.ReadOnly || !properties.RaiseQueryPopUp(this)) { BeginInvoke((Action)(() => DroppedDown = false)); return; }
            base.OnDropDown(e);
        }
        protected override void OnDropDownClosed(EventArgs e) { base.OnDropDownClosed(e); properties.RaiseCloseUp(this); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
            if (e.KeyCode == Keys.Delete && !properties.ReadOnly && properties.AllowNullInput != DefaultBoolean.False) { EditValue = null; e.Handled = true; }
        }
        protected override void OnCreateControl() { base.OnCreateControl(); FillItems(); Enabled = Enabled; }
    }


    /// <summary>A combo box of Properties.Items; EditValue is the selected item or the typed text.</summary>
    public class ComboBoxEdit : ComboBox, BaseEdit
    {
        readonly RepositoryItemComboBox properties;
        object editValue;
        bool syncing;
        public ComboBoxEdit() : this(null) { }
        internal ComboBoxEdit(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemComboBox ?? new RepositoryItemComboBox();
            if (properties == null) this.properties.OwnerEdit = this;
            this.properties.PropertiesChanged += (s, e) => FillItems();
            FillItems();
        }
        public RepositoryItemComboBox Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        public bool IsModified { get; set; }
        public object StyleController { get; set; }
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (DataSourceRows.ValuesEqual(editValue, value)) return;
                if (!properties.RaiseEditValueChanging(this, editValue, value)) return;
                editValue = value;
                Show();
                properties.RaiseEditValueChanged(this);
            }
        }
        void Show()
        {
            syncing = true;
            try
            {
                int i = -1;
                for (int k = 0; k < Items.Count; k++) if (DataSourceRows.ValuesEqual(Items[k], editValue)) { i = k; break; }
                SelectedIndex = i;
                if (i < 0) Text = Convert.ToString(DataSourceRows.Null(editValue)) ?? "";
            }
            finally { syncing = false; }
        }
        void FillItems()
        {
            syncing = true;
            try { Items.Clear(); foreach (object o in properties.Items) Items.Add(o); }
            finally { syncing = false; }
            DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            Show();
        }
        public new object SelectedItem { get { return base.SelectedItem; } set { EditValue = value; } }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing && SelectedIndex >= 0) { IsModified = true; EditValue = Items[SelectedIndex]; }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!syncing && SelectedIndex < 0 && DropDownStyle == ComboBoxStyle.DropDown) { IsModified = true; syncing = true; try { EditValue = Text; } finally { syncing = false; } }
        }
        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
        public event ButtonPressedEventHandler ButtonClick { add { properties.ButtonClick += value; } remove { properties.ButtonClick -= value; } }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); properties.RaiseKeyDown(this, e); }
    }

    /// <summary>A combo box whose drop-down lists the items with check boxes; EditValue is "v1, v2" of the checked values.</summary>
    public class CheckedComboBoxEdit : ComboBox, BaseEdit
    {
        readonly RepositoryItemCheckedComboBoxEdit properties;
        object editValue;
        ToolStripDropDown popup;
        public CheckedComboBoxEdit() : this(null) { }
        internal CheckedComboBoxEdit(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemCheckedComboBoxEdit ?? new RepositoryItemCheckedComboBoxEdit();
            if (properties == null) this.properties.OwnerEdit = this;
            this.properties.PropertiesChanged += (s, e) => ShowText();
            DropDownStyle = ComboBoxStyle.DropDownList;
            DropDownHeight = 1;
        }
        public RepositoryItemCheckedComboBoxEdit Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        public bool IsModified { get; set; }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (DataSourceRows.ValuesEqual(editValue, value)) return;
                editValue = value;
                var values = properties.SplitValues(value);
                foreach (var item in properties.Items)
                    item.CheckState = values.Any(v => DataSourceRows.ValuesEqual(v, item.Value)) ? CheckState.Checked : CheckState.Unchecked;
                ShowText();
                properties.RaiseEditValueChanged(this);
            }
        }
        void ShowText()
        {
            Items.Clear();
            string text = properties.GetCheckedItemsText(editValue);
            Items.Add(text);
            SelectedIndex = 0;
        }
        /// <summary>Sets EditValue from the items' check states.</summary>
        public void RefreshEditValue()
        {
            string sep = properties.SeparatorChar + " ";
            EditValue = string.Join(sep, properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));
        }
        public List<object> GetCheckedValues() { return properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value).ToList(); }
        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            if (!properties.RaiseQueryPopUp(this)) return;
            var list = new CheckedListBox { CheckOnClick = true, BorderStyle = BorderStyle.None, Width = Math.Max(Width, 150), Height = Math.Min(200, 18 * Math.Max(1, properties.Items.Count) + 4) };
            foreach (var item in properties.Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
            list.ItemCheck += (s, a) => BeginInvoke((Action)(() =>
            {
                for (int i = 0; i < list.Items.Count; i++) ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
                IsModified = true;
                RefreshEditValue();
            }));
            popup = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            popup.Items.Add(new ToolStripControlHost(list) { Padding = Padding.Empty, AutoSize = false, Size = list.Size });
            popup.Closed += (s, a) => properties.RaiseCloseUp(this);
            BeginInvoke((Action)(() => { DroppedDown = false; popup.Show(this, new Point(0, Height)); }));
        }
    }

    /// <summary>A date editor on DateTimePicker; a null EditValue shows an empty box.</summary>
    public class DateEdit : DateTimePicker, BaseEdit
    {
        readonly RepositoryItemDateEdit properties;
        object editValue;
        bool syncing;
        public DateEdit() : this(null) { }
        internal DateEdit(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemDateEdit ?? new RepositoryItemDateEdit();
            if (properties == null) this.properties.OwnerEdit = this;
            Format = DateTimePickerFormat.Custom;
            ShowNull();
        }
        public RepositoryItemDateEdit Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        public bool IsModified { get; set; }
        public object StyleController { get; set; }
        /// <summary>A read-only date keeps its value (Properties.ReadOnly).</summary>
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        /// <summary>Whether the editor shows its tool tips (kept; the picker shows none).</summary>
        public bool ShowToolTips { get; set; } = true;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                value = DataSourceRows.Null(value);
                if (value is string s) { DateTime d; value = DateTime.TryParse(s, out d) ? (object)d : null; }
                if (DataSourceRows.ValuesEqual(editValue, value)) return;
                if (!properties.RaiseEditValueChanging(this, editValue, value)) return;
                editValue = value;
                syncing = true;
                try
                {
                    if (value is DateTime d && d != properties.NullDate && d >= MinDateTime && d <= MaxDateTime) { base.Value = d; CustomFormat = FormatString(); }
                    else ShowNull();
                }
                finally { syncing = false; }
                properties.RaiseEditValueChanged(this);
            }
        }
        /// <summary>The date shown; DateTime.MinValue when empty.</summary>
        public DateTime DateTime
        {
            get { return editValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }
        public new DateTime Value { get { return DateTime; } set { EditValue = value; } }
        string FormatString()
        {
            string mask = properties.MaskSettings.MaskExpression ?? properties.Mask.EditMask;
            string f = !string.IsNullOrEmpty(properties.DisplayFormat.FormatString) ? properties.DisplayFormat.FormatString : mask;
            if (string.IsNullOrEmpty(f)) f = "d";
            var dtf = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            switch (f)
            {
                case "d": return dtf.ShortDatePattern;
                case "D": return dtf.LongDatePattern;
                case "t": return dtf.ShortTimePattern;
                case "T": return dtf.LongTimePattern;
                case "g": return dtf.ShortDatePattern + " " + dtf.ShortTimePattern;
                case "G": return dtf.ShortDatePattern + " " + dtf.LongTimePattern;
                case "Y": case "y": return dtf.YearMonthPattern;
                case "M": case "m": return dtf.MonthDayPattern;
                default: return f;
            }
        }
        void ShowNull() { CustomFormat = " "; }
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (syncing) return;
            if (properties.ReadOnly)
            {
                // a read-only date keeps its value: the picker is put back
                syncing = true;
                try { if (editValue is DateTime kept) base.Value = kept; else ShowNull(); } finally { syncing = false; }
                return;
            }
            IsModified = true;
            CustomFormat = FormatString();
            DateTime v = base.Value;
            if (DataSourceRows.ValuesEqual(editValue, v)) return;
            if (!properties.RaiseEditValueChanging(this, editValue, v)) return;
            editValue = v;
            properties.RaiseEditValueChanged(this);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            properties.RaiseKeyDown(this, e);
            if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && properties.AllowNullInput != DefaultBoolean.False && !properties.ReadOnly) EditValue = null;
        }
        public void Clear() { EditValue = null; }
        public void Reset() { EditValue = null; }
        public void SelectAll() { Focus(); }
        /// <summary>Runs once when the editor is first created (DevExpress's OnLoaded).</summary>
        protected virtual void OnLoaded() { }
        protected virtual void OnAppearancePaintChanged() { }
        protected override void OnCreateControl() { base.OnCreateControl(); OnLoaded(); }
        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
        public event ButtonPressedEventHandler ButtonClick { add { properties.ButtonClick += value; } remove { properties.ButtonClick -= value; } }
    }

    /// <summary>A time editor: a DateEdit showing the time with up/down buttons.</summary>
    public class TimeEdit : DateEdit
    {
        public TimeEdit() : this(null) { }
        /// <summary>
        /// TimeEdit derives from DateEdit in this stub, so a TimeEdit here also passes for a
        /// DateEdit. In DevExpress it derives from BaseSpinEdit and not from DateEdit.
        /// </summary>
        internal TimeEdit(RepositoryItem properties) : base(properties ?? new RepositoryItemDateEdit()) { ShowUpDown = true; Properties.DisplayFormat.FormatString = "T"; }
        public DateTime Time { get { return DateTime; } set { DateTime = value; } }
    }

    /// <summary>A check box whose EditValue is Properties.ValueChecked / ValueUnchecked.</summary>
    public class CheckEdit : CheckBox, BaseEdit
    {
        readonly RepositoryItemCheckEdit properties;
        bool syncing;
        public CheckEdit() : this(null) { }
        internal CheckEdit(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemCheckEdit ?? new RepositoryItemCheckEdit();
            if (properties == null) this.properties.OwnerEdit = this;
            this.properties.PropertiesChanged += (s, e) => AutoCheck = !this.properties.ReadOnly;
        }
        public RepositoryItemCheckEdit Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        public bool IsModified { get; set; }
        public object StyleController { get; set; }
        public object EditValue
        {
            get { return CheckState == CheckState.Indeterminate ? properties.ValueGrayed : Checked ? properties.ValueChecked : properties.ValueUnchecked; }
            set
            {
                syncing = true;
                try
                {
                    if (DataSourceRows.ValuesEqual(value, properties.ValueChecked)) CheckState = CheckState.Checked;
                    else if (properties.AllowGrayed && (DataSourceRows.Null(value) == null || DataSourceRows.ValuesEqual(value, properties.ValueGrayed))) CheckState = CheckState.Indeterminate;
                    else CheckState = CheckState.Unchecked;
                }
                finally { syncing = false; }
            }
        }
        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            if (!syncing) IsModified = true;
            properties.RaiseCheckedChanged(this);
            properties.RaiseEditValueChanged(this);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!string.IsNullOrEmpty(properties.Caption) && string.IsNullOrEmpty(Text)) Text = properties.Caption;
            AutoCheck = !properties.ReadOnly;
        }
        public void SelectAll() { Focus(); }
        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
    }

    /// <summary>A picture editor on PictureBox: EditValue is the image or its bytes; LoadImage asks for a file.</summary>
    public class PictureEdit : PictureBox, BaseEdit
    {
        readonly RepositoryItemPictureEdit properties;
        object editValue;
        public PictureEdit() : this(null) { }
        internal PictureEdit(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemPictureEdit ?? new RepositoryItemPictureEdit();
            if (properties == null) this.properties.OwnerEdit = this;
            BorderStyle = BorderStyle.FixedSingle;
        }
        public RepositoryItemPictureEdit Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        public bool IsModified { get; set; }
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (ReferenceEquals(editValue, value)) return;
                editValue = DataSourceRows.Null(value);
                base.Image = ToImage(editValue);
                ImageChanged?.Invoke(this, EventArgs.Empty);
                properties.RaiseEditValueChanged(this);
            }
        }
        public new Image Image
        {
            get { return base.Image; }
            set { EditValue = value; }
        }
        internal static Image ToImage(object value)
        {
            if (value is Image img) return img;
            if (value is byte[] bytes && bytes.Length > 0)
            {
                try { using (var ms = new System.IO.MemoryStream(bytes)) return new Bitmap(Image.FromStream(ms)); }
                catch (ArgumentException) { return null; }
            }
            return null;
        }
        /// <summary>Asks for an image file and shows it.</summary>
        public void LoadImage()
        {
            using (var dlg = new OpenFileDialog { Filter = "Images|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.ico;*.tif;*.tiff|All files|*.*" })
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    using (var fs = System.IO.File.OpenRead(dlg.FileName)) { IsModified = true; EditValue = new Bitmap(Image.FromStream(fs)); }
                }
        }
        public void SelectAll() { Focus(); }
        public event EventHandler ImageChanged;
        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            switch (properties.SizeMode)
            {
                case PictureSizeMode.Stretch: case PictureSizeMode.StretchHorizontal: case PictureSizeMode.StretchVertical: SizeMode = PictureBoxSizeMode.StretchImage; break;
                case PictureSizeMode.Zoom: case PictureSizeMode.Squeeze: SizeMode = PictureBoxSizeMode.Zoom; break;
                default: SizeMode = PictureBoxSizeMode.Normal; break;
            }
        }
    }


    /// <summary>A progress bar; Position is its value.</summary>
    public class ProgressBarControl : ProgressBar, BaseEdit
    {
        readonly RepositoryItemProgressBar properties;
        public ProgressBarControl() : this(null) { }
        internal ProgressBarControl(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemProgressBar ?? new RepositoryItemProgressBar();
            if (properties == null) this.properties.OwnerEdit = this;
        }
        public RepositoryItemProgressBar Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        public bool IsModified { get; set; }
        public bool ShowProgressInTaskBar { get; set; }
        public int Position
        {
            get { return Value; }
            set { Minimum = properties.Minimum; Maximum = properties.Maximum; Value = Math.Max(Minimum, Math.Min(Maximum, value)); properties.RaiseEditValueChanged(this); }
        }
        public object EditValue { get { return Position; } set { Position = Convert.ToInt32(DataSourceRows.Null(value) ?? 0); } }
        public void Increment(int value) { Position = Position + value; }
        public void SelectAll() { Focus(); }
        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
    }

    /// <summary>Star rating shown on a TrackBar (0 .. ItemCount).</summary>
    public class RatingControl : TrackBar, BaseEdit
    {
        readonly RepositoryItemRatingControl properties;
        public RatingControl() : this(null) { }
        internal RatingControl(RepositoryItem properties)
        {
            this.properties = properties as RepositoryItemRatingControl ?? new RepositoryItemRatingControl();
            if (properties == null) this.properties.OwnerEdit = this;
            Minimum = 0; Maximum = this.properties.ItemCount;
        }
        public RepositoryItemRatingControl Properties { get { return properties; } }
        RepositoryItem BaseEdit.Properties { get { return properties; } }
        public bool IsModified { get; set; }
        /// <summary>
        /// The rating is clamped and then cut to a whole number, because the TrackBar value is an
        /// int: with Maximum 5, setting 2.5 keeps 2 and setting 7 keeps 5. DevExpress's
        /// RatingControl can hold fractional ratings.
        /// </summary>
        public decimal Rating { get { return Value; } set { Value = (int)Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public object EditValue { get { return Rating; } set { Rating = Convert.ToDecimal(DataSourceRows.Null(value) ?? 0m); } }
        protected override void OnValueChanged(EventArgs e) { base.OnValueChanged(e); properties.RaiseEditValueChanged(this); }
        public void SelectAll() { Focus(); }
        public event EventHandler EditValueChanged { add { properties.EditValueChanged += value; } remove { properties.EditValueChanged -= value; } }
    }
}
