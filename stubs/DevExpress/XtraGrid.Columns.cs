// Stand-in for DevExpress.XtraGrid.Columns and the grid's summary items (DevExpress.XtraGrid.vXX.dll): columns with
// FieldName, Caption, Visible/VisibleIndex, Width, ColumnEdit, DisplayFormat, options, and the summaries the code reads,
// computed over the view's rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowShowHide { get; set; } = true;
    }
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith }

    /// <summary>A grid column: shows FieldName of each row under Caption when Visible (VisibleIndex &gt;= 0).</summary>
    public class GridColumn : Component
    {
        static int stampCounter;
        internal const int AppendIndex = 1 << 20;
        int visibleIndex = -1;
        string caption, fieldName = "";
        internal int Stamp;
        public GridColumn() { Summary = new GridColumnSummaryItemCollection(this); }

        public string Name { get; set; } = "";
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(true); } }
        /// <summary>The header; when none was given, the field name split into words.</summary>
        public string Caption { get { return caption ?? CaptionFromField(fieldName); } set { caption = value; Changed(false); } }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value < -1 ? -1 : value; Stamp = ++stampCounter; Changed(true); }
        }
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                // a column shown before it joins a view goes after the view's shown columns when added
                if (value) VisibleIndex = View == null ? AppendIndex : View.Columns.Count(c => c.Visible && c != this);
                else VisibleIndex = -1;
            }
        }
        int width = 75;
        public int Width { get { return width; } set { width = value; Changed(false); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        RepositoryItem columnEdit;
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(true); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; set; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; set; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnSummaryItemCollection Summary { get; private set; }
        public string SummaryText { get { return Summary.Count == 0 ? "" : Summary[0].GetDisplayText(Summary[0].SummaryValue, false); } }
        public UnboundColumnType UnboundType { get; set; }
        public ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; SortIndex = value == ColumnSortOrder.None ? -1 : Math.Max(0, SortIndex); Changed(true); } }
        ColumnSortOrder sortOrder;
        public int SortIndex { get; set; } = -1;
        public ColumnSortMode SortMode { get; set; }
        int groupIndex = -1;
        public int GroupIndex { get { return groupIndex; } set { groupIndex = value; Changed(true); } }
        public FixedStyle Fixed { get; set; }
        public System.Drawing.Image Image { get; set; }
        public ColumnView View { get; internal set; }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public Type ColumnType { get { return View == null ? typeof(object) : View.GetColumnType(this); } }
        public bool IsUnbound { get { return UnboundType != UnboundColumnType.Bound; } }
        public string FilterString { get; set; }


        /// <summary>Makes the column as wide as its widest shown text.</summary>
        public void BestFit() { View?.BestFitColumn(this); }
        public int GetBestWidth() { return View == null ? Width : View.MeasureBestWidth(this); }
        public void ClearFilter() { FilterString = null; View?.RefreshData(); }

        void Changed(bool layout) { View?.OnColumnChanged(this, layout); }
        internal static string CaptionFromField(string field)
        {
            if (string.IsNullOrEmpty(field)) return "";
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < field.Length; i++)
            {
                char c = field[i];
                if (i > 0 && char.IsUpper(c) && !char.IsUpper(field[i - 1])) sb.Append(' ');
                sb.Append(c == '.' || c == '_' ? ' ' : c);
            }
            return sb.ToString();
        }
        public override string ToString() { return Caption; }
    }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>The view's columns; the string indexer finds a column by FieldName (then by Name).</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        public GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }
        public GridColumn ColumnByFieldName(string fieldName) { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        public GridColumn ColumnByName(string name) { return this.FirstOrDefault(c => c.Name == name); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }
        public void BeginUpdate() { view?.BeginUpdate(); }
        public void EndUpdate() { view?.EndUpdate(); }
        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            if (item.VisibleIndex == GridColumn.AppendIndex) item.VisibleIndex = this.Count(c => c.Visible);
            base.InsertItem(index, item);
            view?.OnColumnChanged(item, true);
        }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view?.OnColumnChanged(null, true); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view?.OnColumnChanged(null, true); }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A summary (Sum, Count, Min, Max, Average, Custom) over the view's rows; SummaryValue is computed when read.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
        public SummaryItemType SummaryType { get; set; }
        string fieldName;
        public string FieldName { get { return string.IsNullOrEmpty(fieldName) && Column != null ? Column.FieldName : fieldName; } set { fieldName = value; } }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
        public string Mode { get; set; }
        internal GridColumn Column;
        internal ColumnView View;
        /// <summary>The summary over the view's current rows.</summary>
        public object SummaryValue { get { var v = Column?.View ?? View; return v == null ? null : v.CalcSummary(this); } }
        public string GetDisplayText(object value, bool isGroupSummary)
        {
            string format = string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat;
            try { return format.Contains("{") ? string.Format(CultureInfo.CurrentCulture, format, value) : (value is IFormattable f ? f.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(value)); }
            catch (FormatException) { return Convert.ToString(value); }
        }
    }
    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) { SummaryType = summaryType; }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat) { Tag = tag; }
        public string SummaryText { get { return GetDisplayText(SummaryValue, false); } }
    }
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem() { }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInGroupColumnFooter; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
    }

    public class GridColumnSummaryItemCollection : Collection<GridColumnSummaryItem>
    {
        readonly GridColumn column;
        public GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }
        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            var item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat); Add(item); return item;
        }
        public GridColumnSummaryItem Add(SummaryItemType summaryType) { var item = new GridColumnSummaryItem(summaryType); Add(item); return item; }
        public void AddRange(GridColumnSummaryItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, GridColumnSummaryItem item) { item.Column = column; base.InsertItem(index, item); column.View?.OnSummaryChanged(); }
    }
    public class GridGroupSummaryItemCollection : Collection<GridGroupSummaryItem>
    {
        readonly ColumnView view;
        public GridGroupSummaryItemCollection(ColumnView view) { this.view = view; }
        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat)
        {
            var item = new GridGroupSummaryItem(summaryType, fieldName, showInGroupColumnFooter, displayFormat); Add(item); return item;
        }
        public void AddRange(GridGroupSummaryItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, GridGroupSummaryItem item) { item.View = view; base.InsertItem(index, item); }
    }

    /// <summary>Detail levels of a master-detail grid: the focused row's detail list is shown under the grid.</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public Views.Base.BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) Add(n); }
        /// <summary>Registers the detail view of the child list that a row holds under relationName.</summary>
        public GridLevelNode Add(string relationName, Views.Base.BaseView template)
        {
            var node = new GridLevelNode { RelationName = relationName, LevelTemplate = template };
            Add(node);
            return node;
        }
    }
    public class GridLevelTree : GridLevelNode { }
}
