// Stand-in for DevExpress.XtraEditors.Repository, .Controls and .Mask (DevExpress.XtraEditors.vXX.dll): the
// repository items (editor settings shared by an editor and by grid columns), editor buttons, lookup columns and
// the enums the designers set. A repository item holds the events of its editors, as in DevExpress.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan, DateOnly, TimeOnly }
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public System.Globalization.CultureInfo Culture { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }
    /// <summary>Mask settings set by key (MaskSettings.Set("mask", "d")); MaskExpression is the "mask" key.</summary>
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public void Set(string key, object value) { values[key] = value; }
        public object Get(string key) { object v; values.TryGetValue(key, out v); return v; }
        public string MaskExpression { get { return Get("mask") as string; } set { Set("mask", value); } }
        public string MaskManagerType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public void Configure<T>() { MaskManagerType = typeof(T).Name; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, OK, Plus, Minus, Undo, Redo, Delete, Separator, Search, Clear, DropDown }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never, Disabled }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PaintStyles { Default, Light, Standard }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }
    public enum SearchMode { AutoFilter, AutoComplete, OnlyInPopup, AutoSearch }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }
    public enum PopupFilterMode { Default, StartsWith, Contains }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageLocation Location { get; set; }
        public bool AllowGlyphSkinning { get; set; }
    }

    /// <summary>A button inside a ButtonEdit; clicking it raises the editor's ButtonPressed and ButtonClick.</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            if (imageOptions != null) ImageOptions = imageOptions;
            Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip; ToolTipAnchor = toolTipAnchor;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        bool enabled = true, visible = true;
        public bool Enabled { get { return enabled; } set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        internal EditorButtonCollection Collection;
        /// <summary>The button a repository item adds by itself; buttons given through AddRange take its place.</summary>
        internal bool IsDefault;
        internal event EventHandler Changed;
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    // Buttons are shown as text characters instead of the skin glyphs DevExpress
                    // paints; a Glyph button with an image shows no text, one without shows a
                    // bullet.
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "\u25BC";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "\u2715";
                    case ButtonPredefines.Right: return ">";
                    case ButtonPredefines.Left: return "<";
                    case ButtonPredefines.Up: return "\u25B2";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Search: return "\u2315";
                    case ButtonPredefines.Glyph: return ImageOptions.Image == null ? "\u2022" : "";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;
        /// <summary>Adds the buttons a designer lists; they replace the item's own default button.</summary>
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in this.Where(b => b.IsDefault).ToList()) Remove(b);
            foreach (var b in buttons) Add(b);
        }
        public EditorButton this[string caption] { get { return this.FirstOrDefault(b => b.Caption == caption); } }
        public int VisibleCount { get { return this.Count(b => b.Visible); } }
        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; item.Changed += OnItemChanged; base.InsertItem(index, item); OnItemChanged(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { this[index].Changed -= OnItemChanged; base.RemoveItem(index); OnItemChanged(this, EventArgs.Empty); }
        protected override void ClearItems() { foreach (var b in this) b.Changed -= OnItemChanged; base.ClearItems(); OnItemChanged(this, EventArgs.Empty); }
        void OnItemChanged(object sender, EventArgs e) { CollectionChanged?.Invoke(this, e); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class PopupSelectionChangedEventArgs : EventArgs
    {
        public PopupSelectionChangedEventArgs(int index) { Index = index; }
        public int Index { get; private set; }
    }

    /// <summary>A column of a lookup's drop-down: its FieldName is shown, the first visible one is the display text.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width) : this(fieldName) { Width = width; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }
    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] { get { return this.FirstOrDefault(c => c.FieldName == fieldName); } }
        public int VisibleCount { get { return this.Count(c => c.Visible); } }
    }

    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public ListBoxItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }
    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : base(value, description) { }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : base(value, description) { CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
    }
    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public event EventHandler ListChanged;
        public void Add(object value) { base.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public void Add(object value, bool isChecked) { Add(new CheckedListBoxItem(value, isChecked)); }
        public void Add(object value, string description) { Add(new CheckedListBoxItem(value, description)); }
        public void Add(object value, string description, CheckState checkState, bool enabled) { Add(new CheckedListBoxItem(value, description, checkState, enabled)); }
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) Add(i); }
        public new CheckedListBoxItem this[int index] { get { return base[index]; } set { base[index] = value; } }
        public CheckedListBoxItem this[object value] { get { return this.FirstOrDefault(i => DataSourceRows.ValuesEqual(i.Value, value)); } }
        public IEnumerable<CheckedListBoxItem> GetCheckedItems() { return this.Where(i => i.CheckState == CheckState.Checked); }
        /// <summary>
        /// BeginUpdate does nothing here, so each Add or Remove made before EndUpdate still raises
        /// ListChanged, and EndUpdate raises it once more, whereas DevExpress holds the changes
        /// back for a single notification.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { ListChanged?.Invoke(this, EventArgs.Empty); }
        protected override void InsertItem(int index, CheckedListBoxItem item) { base.InsertItem(index, item); ListChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); ListChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); ListChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Items of a ComboBoxEdit; changes are shown by the owning editor.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        public event EventHandler ListChanged;
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
        public void AddRange(ICollection items) { foreach (var i in items) Add(i); }
        /// <summary>
        /// Both are empty here and each change raises ListChanged at once, whereas DevExpress holds
        /// notifications back until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); ListChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); ListChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); ListChanged?.Invoke(this, EventArgs.Empty); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); ListChanged?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum CalendarView { Default, Classic, Vista, TouchUI, Fluent }
    public enum ZoomingOperationMode { Default, MouseWheel, ControlMouseWheel }
    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum VistaCalendarViewStyle { Default, MonthView, YearView, YearsGroupView, CenturyView, QuarterView, All }

    /// <summary>Settings and events shared by an editor and the grid cells that use it.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        bool readOnly;
        public bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public string NullText { get; set; } = "";
        public DefaultBoolean AllowNullInput { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool UseMaskAsDisplayFormat { get { return Mask.UseMaskAsDisplayFormat; } set { Mask.UseMaskAsDisplayFormat = value; MaskSettings.UseMaskAsDisplayFormat = value; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        /// <summary>The editor that owns these settings, or null for a grid's repository item.</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event EventHandler Click;
        public event EventHandler Enter;
        public event EventHandler Leave;

        internal void RaiseEditValueChanged(object editor) { EditValueChanged?.Invoke(editor, EventArgs.Empty); }
        internal bool RaiseEditValueChanging(object editor, object oldValue, object newValue)
        {
            if (EditValueChanging == null) return true;
            var e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(editor, e);
            return !e.Cancel;
        }
        internal object RaiseParseEditValue(object editor, object value)
        {
            if (ParseEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value);
            ParseEditValue(editor, e);
            return e.Value;
        }
        internal object RaiseFormatEditValue(object editor, object value)
        {
            if (FormatEditValue == null) return value;
            var e = new ConvertEditValueEventArgs(value);
            FormatEditValue(editor, e);
            return e.Value;
        }
        internal void RaiseKeyDown(object editor, KeyEventArgs e) { KeyDown?.Invoke(editor, e); }
        internal void RaiseKeyPress(object editor, KeyPressEventArgs e) { KeyPress?.Invoke(editor, e); }
        internal void RaiseClick(object editor) { Click?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseEnter(object editor) { Enter?.Invoke(editor, EventArgs.Empty); }
        internal void RaiseLeave(object editor) { Leave?.Invoke(editor, EventArgs.Empty); }

        /// <summary>An editor for a grid cell, sharing these settings and events.</summary>
        public virtual BaseEdit CreateEditor() { return new TextEdit(this); }
        /// <summary>Text shown for a value (a grid cell, a closed editor).</summary>
        public virtual string GetDisplayText(object editValue)
        {
            editValue = DataSourceRows.Null(editValue);
            if (editValue == null) return NullText ?? "";
            return DisplayFormat.GetDisplayText(editValue);
        }
        public virtual string GetDisplayText(FormatInfo format, object editValue) { return format != null && format.FormatType != FormatType.None ? format.GetDisplayText(editValue) : GetDisplayText(editValue); }
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { OnPropertiesChanged(); }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        internal event EventHandler PropertiesChanged;
        protected internal void OnPropertiesChanged() { PropertiesChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public CharacterCasing CharacterCasing { get; set; }
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public override BaseEdit CreateEditor() { return new TextEdit(this); }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool WordWrap { get; set; } = true;
        public ScrollBars ScrollBars { get; set; }
        public bool AcceptsReturn { get; set; } = true;
        public override BaseEdit CreateEditor() { return new MemoEdit(this); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(new EditorButton { IsDefault = true }); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonPressed(object editor, EditorButton button) { ButtonPressed?.Invoke(editor, new ButtonPressedEventArgs(button)); }
        internal void RaiseButtonClick(object editor, EditorButton button) { ButtonClick?.Invoke(editor, new ButtonPressedEventArgs(button)); }
        public override BaseEdit CreateEditor() { return new ButtonEdit(this); }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { Buttons.Clear(); Buttons.Add(new EditorButton(ButtonPredefines.Combo) { IsDefault = true }); }
        public ShowDropDown ShowDropDown { get; set; }
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event EventHandler BeforePopup;
        public event EventHandler CloseUp;
        internal bool RaiseQueryPopUp(object editor)
        {
            BeforePopup?.Invoke(editor, EventArgs.Empty);
            var e = new CancelEventArgs(); QueryPopUp?.Invoke(editor, e); if (!e.Cancel) Popup?.Invoke(editor, EventArgs.Empty); return !e.Cancel;
        }
        internal void RaiseCloseUp(object editor) { CloseUp?.Invoke(editor, EventArgs.Empty); }
    }

    /// <summary>Lookup settings: rows of DataSource listed through DisplayMember, EditValue being the ValueMember.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public SearchMode SearchMode { get; set; }
        public PopupFilterMode PopupFilterMode { get; set; }
        public event EventHandler<ProcessNewValueEventArgs> ProcessNewValue;

        internal IList Rows { get { return DataSourceRows.GetList(dataSource); } }
        /// <summary>Field shown in the closed editor: DisplayMember, else the first visible column.</summary>
        internal virtual string DisplayField { get { return displayMember; } }

        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            IList rows = Rows;
            if (rows == null || DataSourceRows.Null(keyValue) == null) return null;
            foreach (object row in rows) if (DataSourceRows.ValuesEqual(DataSourceRows.GetValue(row, valueMember), keyValue)) return row;
            return null;
        }
        internal string RowText(object row)
        {
            object v = DataSourceRows.GetValue(row, DisplayField);
            return v == null ? "" : Convert.ToString(v);
        }
        public override string GetDisplayText(object editValue)
        {
            if (DataSourceRows.Null(editValue) == null) return NullText ?? "";
            object row = GetDataSourceRowByKeyValue(editValue);
            return row == null ? "" : RowText(row);
        }
        public void ForceInitialize() { OnPropertiesChanged(); }
        internal void RaiseProcessNewValue(object editor, ProcessNewValueEventArgs e) { ProcessNewValue?.Invoke(editor, e); }
    }
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int AutoSearchColumnIndex { get; set; }
        public BestFitMode BestFitMode { get; set; }
        internal override string DisplayField
        {
            get
            {
                if (!string.IsNullOrEmpty(DisplayMember)) return DisplayMember;
                var col = Columns.FirstOrDefault(c => c.Visible);
                return col != null ? col.FieldName : "";
            }
        }
        /// <summary>Makes one column per field of the data source.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            IList rows = Rows;
            if (rows == null) return;
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(rows)) Columns.Add(new LookUpColumnInfo(pd.Name, pd.DisplayName));
        }
        public override BaseEdit CreateEditor() { return new LookUpEdit(this); }
    }


    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public bool AutoComplete { get; set; } = true;
        public override BaseEdit CreateEditor() { return new ComboBoxEdit(this); }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit() { Items.ListChanged += (s, e) => OnPropertiesChanged(); }
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        object dataSource;
        /// <summary>
        /// Assigning DataSource rebuilds Items at once from the DisplayMember and ValueMember set
        /// at that moment; changing them afterwards has no effect until DataSource is set again,
        /// and a DataSource that gives no list leaves Items as they were.
        /// </summary>
        public object DataSource { get { return dataSource; } set { dataSource = value; FillFromDataSource(); } }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public char SeparatorChar { get; set; } = ',';
        public bool ShowButtons { get; set; } = true;
        /// <summary>Rebuilds Items from DataSource (DisplayMember text, ValueMember value).</summary>
        internal void FillFromDataSource()
        {
            IList rows = DataSourceRows.GetList(dataSource);
            if (rows == null) return;
            Items.Clear();
            foreach (object row in rows) Items.Add(new CheckedListBoxItem(DataSourceRows.GetValue(row, ValueMember), Convert.ToString(DataSourceRows.GetValue(row, DisplayMember))));
        }
        public string GetCheckedItemsText(object editValue)
        {
            var values = SplitValues(editValue);
            return string.Join(SeparatorChar + " ", Items.Where(i => values.Any(v => DataSourceRows.ValuesEqual(v, i.Value))).Select(i => i.ToString()));
        }
        internal List<string> SplitValues(object editValue)
        {
            string s = Convert.ToString(DataSourceRows.Null(editValue)) ?? "";
            return s.Split(SeparatorChar).Select(p => p.Trim()).Where(p => p.Length > 0).ToList();
        }
        public override string GetDisplayText(object editValue) { return GetCheckedItemsText(editValue); }
        public override BaseEdit CreateEditor() { return new CheckedComboBoxEdit(this); }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public string Caption { get; set; } = "";
        public bool AllowGrayed { get; set; }
        public event EventHandler CheckedChanged;
        internal void RaiseCheckedChanged(object editor) { CheckedChanged?.Invoke(editor, EventArgs.Empty); }
        public override string GetDisplayText(object editValue) { return DataSourceRows.ValuesEqual(editValue, ValueChecked) ? "\u2611" : "\u2610"; }
        public override BaseEdit CreateEditor() { return new CheckEdit(this); }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override BaseEdit CreateEditor() { return new TimeEdit(this); }
        public override string GetDisplayText(object editValue)
        {
            if (DataSourceRows.Null(editValue) == null) return NullText ?? "";
            if (DisplayFormat.FormatType != FormatType.None) return DisplayFormat.GetDisplayText(editValue);
            return editValue is DateTime d ? d.ToLongTimeString() : Convert.ToString(editValue);
        }
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemTimeEdit
    {
        public TimeSpan MinValue { get; set; } = TimeSpan.Zero;
        public TimeSpan MaxValue { get; set; } = TimeSpan.MaxValue;
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; } }
        /// <summary>
        /// Gives a plain TextEdit, not a TimeSpanEdit as DevExpress does, so only GetDisplayText
        /// below formats the span.
        /// </summary>
        public override BaseEdit CreateEditor() { return new TextEdit(this); }
        public override string GetDisplayText(object editValue)
        {
            if (DataSourceRows.Null(editValue) == null) return NullText ?? "";
            if (!(editValue is TimeSpan t)) return Convert.ToString(editValue);
            if (!string.IsNullOrEmpty(EditMask))
                foreach (string format in new[] { EditMask, EditMask.Replace(":", "\\:") })
                    try { return t.ToString(format); } catch (FormatException) { }
            return t.ToString(@"hh\:mm");
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean CalendarTimeEditing { get; set; }
        public bool CalendarDateEditing { get; set; } = true;
        public CalendarView CalendarView { get; set; }
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public override string GetDisplayText(object editValue)
        {
            editValue = DataSourceRows.Null(editValue);
            if (editValue == null || (editValue is DateTime n && n == NullDate)) return NullText ?? "";
            if (DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(DisplayFormat.FormatString)) return DisplayFormat.GetDisplayText(editValue);
            string mask = MaskSettings.MaskExpression ?? Mask.EditMask;
            if (UseMaskAsDisplayFormat && !string.IsNullOrEmpty(mask) && editValue is DateTime md) return md.ToString(mask);
            return editValue is DateTime d ? d.ToShortDateString() : Convert.ToString(editValue);
        }
        public override BaseEdit CreateEditor() { return new DateEdit(this); }
    }


    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public DefaultBoolean AllowZoom { get; set; }
        public DefaultBoolean AllowScrollOnMouseWheel { get; set; }
        public DefaultBoolean AllowZoomOnMouseWheel { get; set; }
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowEditMenuItem { get; set; }
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public bool ShowScrollBars { get; set; }
        public ZoomingOperationMode ZoomingOperationMode { get; set; }
        public PictureStoreMode PictureStoreMode { get; set; }
        public PictureEditCaption Caption { get; } = new PictureEditCaption();
        public override string GetDisplayText(object editValue) { return ""; }
        public override BaseEdit CreateEditor() { return new PictureEdit(this); }
    }

    /// <summary>Text shown over a picture (its Text and Appearance are kept).</summary>
    public class PictureEditCaption
    {
        public string Text { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ContentAlignment Alignment { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public Utils.Drawing.TextOrientation TextOrientation { get; set; }
        public override BaseEdit CreateEditor() { return new ProgressBarControl(this); }
    }

    public class RepositoryItemColorPickEdit : RepositoryItemButtonEdit
    {
        public Color AutomaticColor { get; set; } = Color.Black;
        public override BaseEdit CreateEditor() { return new ColorPickEdit(this); }
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        /// <summary>
        /// Starts with no buttons here, whereas the DevExpress SearchControl shows a search button.
        /// </summary>
        public RepositoryItemSearchControl() { Buttons.Clear(); }
        public override BaseEdit CreateEditor() { return new SearchControl(this); }
    }

    public class RepositoryItemRatingControl : RepositoryItem
    {
        public int ItemCount { get; set; } = 5;
        public override BaseEdit CreateEditor() { return new RatingControl(this); }
    }

    public class SearchButton : EditorButton { public SearchButton() : base(ButtonPredefines.Search) { } }
    public class ClearButton : EditorButton { public ClearButton() : base(ButtonPredefines.Clear) { } }

    /// <summary>Repository items of a grid (GridControl.RepositoryItems).</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public RepositoryItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
    }
}
