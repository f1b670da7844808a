// Stand-in for DevExpress.XtraGrid (DevExpress.XtraGrid.vXX.dll): GridControl shows its DataSource's rows in a
// DataGridView through the visible columns of its MainView. The views (GridView and the Banded/Card/Tile/
// WinExplorer views, all shown as a table) keep the focused row, read and write cell values, add and delete rows,
// compute summaries, edit cells through the columns' repository items, and raise their events when the user acts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>The grid: a DataGridView showing the rows of DataSource through MainView's visible columns.</summary>
    public class GridControl : Panel, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        internal readonly DataGridView Grid;
        internal readonly Label Footer;
        internal readonly Panel FilterRow = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false };
        /// <summary>Rows of the focused row's detail level (LevelTree), shown under the grid.</summary>
        readonly DataGridView DetailGrid = new DataGridView
        {
            Dock = DockStyle.Bottom, Height = 120, Visible = false, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoGenerateColumns = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window
        };
        object dataSource;
        IBindingList boundList;
        BaseView mainView;
        int initCount;

        public GridControl()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoGenerateColumns = false, RowHeadersWidth = 24, BackgroundColor = SystemColors.Window, EditMode = DataGridViewEditMode.EditProgrammatically
            };
            // The lines keep a binding context of their own: a lookup editor (a ListControl) put over a cell
            // makes the form create its context on first need, which would rebind the lines, move their
            // current cell and close that editor before ShownEditor.
            Grid.BindingContext = new BindingContext();
            Footer = new Label { Dock = DockStyle.Bottom, Height = 20, Visible = false, TextAlign = ContentAlignment.MiddleLeft, BorderStyle = BorderStyle.FixedSingle };
            Controls.Add(Grid);
            Controls.Add(FilterRow);
            Controls.Add(Footer);
            Controls.Add(DetailGrid);
            Grid.MouseDown += (s, e) => { var p = ToGrid(e); OnMouseDown(p); ColumnViewOf?.OnGridMouseDown(p); };
            Grid.MouseUp += (s, e) => OnMouseUp(ToGrid(e));
            Grid.MouseMove += (s, e) => { var p = ToGrid(e); OnMouseMove(p); ColumnViewOf?.RaiseMouseMove(p); };
            Grid.MouseClick += (s, e) => OnMouseClick(ToGrid(e));
            Grid.Click += (s, e) => { OnClick(e); ColumnViewOf?.RaiseClick(e); };
            Grid.DoubleClick += (s, e) => { var p = ToGrid(e as MouseEventArgs); OnDoubleClick(p); ColumnViewOf?.RaiseDoubleClick(p); };
            Grid.KeyDown += (s, e) => { ProcessGridKey?.Invoke(this, e); if (!e.Handled) OnKeyDown(e); if (!e.Handled) ColumnViewOf?.OnGridKeyDown(e); };
            Grid.KeyPress += (s, e) => { OnKeyPress(e); if (!e.Handled) ColumnViewOf?.OnGridKeyPress(e); };
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.GotFocus += (s, e) => ColumnViewOf?.RaiseGotFocus();
            Grid.LostFocus += (s, e) => ColumnViewOf?.RaiseLostFocus();
            Grid.CurrentCellChanged += (s, e) => ColumnViewOf?.OnGridCurrentCellChanged();
            Grid.SelectionChanged += (s, e) => ColumnViewOf?.OnGridSelectionChanged();
            Grid.ColumnHeaderMouseClick += (s, e) => ColumnViewOf?.OnGridHeaderClick(e.ColumnIndex);
            Grid.CellMouseClick += (s, e) => ColumnViewOf?.OnGridCellClick(e);
            Grid.ColumnWidthChanged += (s, e) => { if (e.Column.Tag is Columns.GridColumn c && c.Width != e.Column.Width) c.Width = e.Column.Width; PlaceFilterBoxes(); };
            Grid.Scroll += (s, e) => PlaceFilterBoxes();
            Grid.SizeChanged += (s, e) => PlaceFilterBoxes();
        }
        DXMouseEventArgs ToGrid(MouseEventArgs e)
        {
            if (e == null) { Point p = PointToClient(MousePosition); return new DXMouseEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0); }
            return new DXMouseEventArgs(e.Button, e.Clicks, e.X + Grid.Left, e.Y + Grid.Top, e.Delta);
        }
        ColumnView ColumnViewOf { get { return mainView as ColumnView; } }
        /// <summary>The table, filter row, footer and detail table are the stand-in's own parts, which the real control does
        /// not have: walking the grid's Controls (foreach) passes them by, while layout, painting and tab order keep them.</summary>
        protected override ControlCollection CreateControlsInstance() { return new PartsControlCollection(this); }
        class PartsControlCollection : ControlCollection
        {
            public PartsControlCollection(GridControl owner) : base(owner) { }
            public override IEnumerator GetEnumerator()
            {
                var grid = (GridControl)Owner;
                var listed = new List<Control>();
                for (int i = 0; i < Count; i++)
                    if (this[i] != grid.Grid && this[i] != grid.FilterRow && this[i] != grid.Footer && this[i] != grid.DetailGrid) listed.Add(this[i]);
                return listed.GetEnumerator();
            }
        }

        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null) boundList.ListChanged -= OnListChanged;
                dataSource = value;
                // a DataTable is watched through its DefaultView, a BindingSource or BindingList directly
                boundList = DataSourceRows.GetList(value, DataMember) as IBindingList;
                if (boundList != null) boundList.ListChanged += OnListChanged;
                if (initCount == 0) ColumnViewOf?.OnDataSourceChanged();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public string DataMember { get; set; }
        public event EventHandler DataSourceChanged;
        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (ColumnViewOf != null && !ColumnViewOf.InternalChange && e.ListChangedType != ListChangedType.ItemChanged) ColumnViewOf.RefreshData();
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    if (initCount == 0) ColumnViewOf?.OnDataSourceChanged();
                }
            }
        }
        public BaseView DefaultView { get { return mainView; } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public ViewRepositoryCollection Views { get { return ViewCollection; } }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public bool IsFocused { get { return ContainsFocus; } }
        public event KeyEventHandler ProcessGridKey;

        /// <summary>Reads the data source again and shows it.</summary>
        public void RefreshDataSource() { ColumnViewOf?.RefreshData(); }
        public void ForceInitialize() { ColumnViewOf?.OnDataSourceChanged(); }
        public void BeginUpdate() { ColumnViewOf?.BeginUpdate(); }
        public void EndUpdate() { ColumnViewOf?.EndUpdate(); }
        public new bool Focus() { return Grid.Focus(); }
        public void ShowPrintPreview() { mainView?.ShowPrintPreview(); }
        public void ShowRibbonPrintPreview() { mainView?.ShowRibbonPrintPreview(); }
        public void Print() { mainView?.Print(); }
        public void PrintDialog() { mainView?.PrintDialog(); }
        public void ExportToXlsx(string filePath) { ColumnViewOf?.ExportToXlsx(filePath); }
        public void ExportToXls(string filePath) { ColumnViewOf?.ExportToXls(filePath); }
        public void ExportToCsv(string filePath) { ColumnViewOf?.ExportToCsv(filePath); }
        public void ExportToPdf(string filePath) { ColumnViewOf?.ExportToPdf(filePath); }
        public void ExportToHtml(string filePath) { ColumnViewOf?.ExportToHtml(filePath); }

        /// <summary>The auto-filter row: a text box over each shown column; typing filters the rows (contains).</summary>
        internal void ShowFilterRow(ColumnView view)
        {
            foreach (Control c in FilterRow.Controls.Cast<Control>().ToList()) c.Dispose();
            FilterRow.Controls.Clear();
            FilterRow.Visible = view != null;
            if (view == null) return;
            foreach (DataGridViewColumn dc in Grid.Columns)
            {
                var column = (Columns.GridColumn)dc.Tag;
                var box = new TextBox { Tag = column, Text = view.GetAutoFilterText(column), Enabled = column.OptionsFilter.AllowFilter };
                box.TextChanged += (s, e) => view.SetAutoFilter(column, box.Text);
                FilterRow.Controls.Add(box);
            }
            PlaceFilterBoxes();
        }
        void PlaceFilterBoxes()
        {
            foreach (TextBox box in FilterRow.Controls.OfType<TextBox>())
            {
                var dc = Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == box.Tag);
                if (dc == null) continue;
                Rectangle r = Grid.GetColumnDisplayRectangle(dc.Index, false);
                box.Visible = r.Width > 0;
                box.SetBounds(r.X, 0, r.Width, FilterRow.Height);
            }
        }
        /// <summary>Master-detail: the focused row's child list under the first level's RelationName, shown through
        /// the level view's visible columns.</summary>
        internal void ShowDetail()
        {
            GridLevelNode level = LevelTree.Nodes.FirstOrDefault(n => n.LevelTemplate is ColumnView && !string.IsNullOrEmpty(n.RelationName));
            DetailGrid.Visible = level != null;
            if (level == null) return;
            var view = (ColumnView)level.LevelTemplate;
            var columns = view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            DetailGrid.Rows.Clear();
            DetailGrid.Columns.Clear();
            foreach (var c in columns) DetailGrid.Columns.Add(c.FieldName, string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption);
            IList rows = DataSourceRows.GetList(DataSourceRows.GetValue(ColumnViewOf?.GetFocusedRow(), level.RelationName));
            if (rows == null || columns.Count == 0) return;
            foreach (object row in rows) DetailGrid.Rows.Add(columns.Select(c => (object)c.DisplayFormat.GetDisplayText(DataSourceRows.GetValue(row, c.FieldName))).ToArray());
        }
        void ISupportInitialize.BeginInit() { initCount++; }
        void ISupportInitialize.EndInit() { if (--initCount == 0) ColumnViewOf?.OnDataSourceChanged(); }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
    }

    /// <summary>The grid's record navigator (not shown).</summary>
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
        public bool Visible { get; set; }
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }
    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
    }
    public class NavigatorButton { public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; }

    /// <summary>Mouse event args of the grid's events (DXMouseEventArgs).</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum GridAnimationType { Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem }

    /// <summary>Appearances of a view, by element name: accepted, the focused/odd/even row colors are shown.</summary>
    public class ViewAppearances
    {
        readonly Dictionary<string, AppearanceObject> items = new Dictionary<string, AppearanceObject>();
        AppearanceObject Get(string name) { AppearanceObject a; if (!items.TryGetValue(name, out a)) items[name] = a = new AppearanceObject(); return a; }
        public AppearanceObject Row { get { return Get("Row"); } }
        public AppearanceObject EvenRow { get { return Get("EvenRow"); } }
        public AppearanceObject OddRow { get { return Get("OddRow"); } }
        public AppearanceObject FocusedRow { get { return Get("FocusedRow"); } }
        public AppearanceObject FocusedCell { get { return Get("FocusedCell"); } }
        public AppearanceObject SelectedRow { get { return Get("SelectedRow"); } }
        public AppearanceObject HideSelectionRow { get { return Get("HideSelectionRow"); } }
        public AppearanceObject HeaderPanel { get { return Get("HeaderPanel"); } }
        public AppearanceObject FooterPanel { get { return Get("FooterPanel"); } }
        public AppearanceObject GroupRow { get { return Get("GroupRow"); } }
        public AppearanceObject GroupPanel { get { return Get("GroupPanel"); } }
        public AppearanceObject GroupFooter { get { return Get("GroupFooter"); } }
        public AppearanceObject FixedLine { get { return Get("FixedLine"); } }
        public AppearanceObject Empty { get { return Get("Empty"); } }
        public AppearanceObject ViewCaption { get { return Get("ViewCaption"); } }
        public AppearanceObject Preview { get { return Get("Preview"); } }
        public AppearanceObject TopNewRow { get { return Get("TopNewRow"); } }
        public AppearanceObject HorzLine { get { return Get("HorzLine"); } }
        public AppearanceObject VertLine { get { return Get("VertLine"); } }
        public AppearanceObject Card { get { return Get("Card"); } }
        public AppearanceObject CardCaption { get { return Get("CardCaption"); } }
        public AppearanceObject FieldValue { get { return Get("FieldValue"); } }
        public AppearanceObject FieldCaption { get { return Get("FieldCaption"); } }
        public AppearanceObject ItemNormal { get { return Get("ItemNormal"); } }
        public AppearanceObject ItemFocused { get { return Get("ItemFocused"); } }
        public AppearanceObject ItemSelected { get { return Get("ItemSelected"); } }
        public AppearanceObject ItemHovered { get { return Get("ItemHovered"); } }
        public AppearanceObject BandPanel { get { return Get("BandPanel"); } }
        public AppearanceObject Lines { get { return Get("Lines"); } }
    }

    /// <summary>A view of the grid's data (DevExpress's BaseView).</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string ViewCaption { get; set; }
        public ViewAppearances Appearance { get; } = new ViewAppearances();
        public ViewAppearances AppearancePrint { get; } = new ViewAppearances();
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public abstract void RefreshData();
        public virtual void ShowPrintPreview() { }
        /// <summary>
        /// The ribbon preview opens the same preview as ShowPrintPreview in this stub, unlike
        /// DevExpress, which shows the preview with a ribbon toolbar.
        /// </summary>
        public virtual void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        public virtual void Print() { }
        public virtual void PrintDialog() { }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
        internal void RaiseKeyPress(KeyPressEventArgs e) { KeyPress?.Invoke(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
        public bool Focus() { return gridControl != null && gridControl.Focus(); }
        internal void RaiseGotFocus() { GotFocus?.Invoke(this, EventArgs.Empty); }
        internal void RaiseLostFocus() { LostFocus?.Invoke(this, EventArgs.Empty); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; }
        public bool AutoExpandAllGroups { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public GridEditingMode EditingMode { get; set; }
    }
    public class ColumnViewOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public bool AllowCellMerge { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public GridAnimationType AnimationType { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowCardCaption { get; set; } = true;
        public bool ShowFieldCaptions { get; set; } = true;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public WinExplorer.WinExplorerViewStyle Style { get; set; }
        public Grid.GroupFooterShowMode GroupFooterShowMode { get; set; } = Grid.GroupFooterShowMode.VisibleIfExpanded;
        public XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
        public Grid.GridBestFitMode BestFitMode { get; set; }
    }
    public enum NewItemRowPosition { None, Top, Bottom }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }
    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get; set; }
    }
    public class ColumnViewOptionsFind
    {
        public bool AlwaysVisible { get; set; }
        public bool AllowFindPanel { get; set; } = true;
        public FindMode FindMode { get; set; }
    }
    public enum FindMode { Default, Always, FindClick }
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
    }
    public class ColumnViewOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
        public DefaultBoolean CopyColumnHeaders { get; set; }
        public Export.PasteMode PasteMode { get; set; }
        public ClipboardMode ClipboardMode { get; set; }
    }
    public enum ClipboardMode { Default, PlainText, Formatted }
    public class ColumnViewOptionsImageLoad
    {
        public ImageContentAnimationType AnimationType { get; set; }
    }

    /// <summary>
    /// A view with columns over the grid's rows: the data, the focused row, cell values, editing, summaries and events.
    /// Row handles are the indexes of the rows as shown (after the find text, CustomRowFilter and sorting).
    /// </summary>
    public class ColumnView : BaseView
    {
        readonly List<int> rows = new List<int>();
        IList list;
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        int updateCount;
        bool filling, layoutDirty;
        string findFilterText = "";
        readonly Dictionary<object, Dictionary<GridColumn, object>> unboundValues = new Dictionary<object, Dictionary<GridColumn, object>>();
        internal bool InternalChange;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            GroupSummary = new GridGroupSummaryItemCollection(this);
        }
        public ColumnView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; private set; }
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsView OptionsView { get; } = new ColumnViewOptionsView();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();
        public ColumnViewOptionsClipboard OptionsClipboard { get; } = new ColumnViewOptionsClipboard();
        public ColumnViewOptionsImageLoad OptionsImageLoad { get; } = new ColumnViewOptionsImageLoad();
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }

        #region Events
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowFilterEventHandler CustomRowFilter;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event InitNewRowEventHandler InitNewRow;
        public event RowObjectEventHandler RowUpdated;
        public event ValidateRowEventHandler ValidateRow;
        public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
        public event EventHandler RowCountChanged;
        public event EventHandler ColumnChanged;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event EventHandler DataSourceChanged;
        #endregion

        #region Data
        /// <summary>The rows of the grid's data source (a DataTable gives its DefaultView).</summary>
        public object DataSource { get { return list; } }
        internal IList List { get { return list; } }
        public int RowCount { get { return rows.Count; } }
        public int DataRowCount { get { return rows.Count; } }
        /// <summary>
        /// GroupCount is always 0 in this stub, unlike DevExpress, where it is the number of
        /// grouping columns; here a column's GroupIndex only puts it first among RefreshData's sort
        /// keys, and no group rows are made.
        /// </summary>
        public virtual int GroupCount { get { return 0; } }
        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : -1; }
        public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(focusedRowHandle); }
        public int GetRowHandle(int dataSourceRowIndex) { int h = rows.IndexOf(dataSourceRowIndex); return h < 0 ? GridControl.InvalidRowHandle : h; }

        /// <summary>The row object (a list item, or a DataRowView for tables).</summary>
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? list[rows[rowHandle]] : null; }
        public DataRow GetDataRow(int rowHandle) { return (GetRow(rowHandle) as DataRowView)?.Row; }
        public object GetFocusedRow() { return GetRow(focusedRowHandle); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return null;
            if (column.IsUnbound) return GetUnboundValue(row, column);
            return DataSourceRows.GetValue(row, column.FieldName);
        }
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            return DataSourceRows.GetValue(GetRow(rowHandle), fieldName);
        }
        public object GetListSourceRowCellValue(int listSourceRowIndex, string fieldName)
        {
            return list == null || listSourceRowIndex < 0 || listSourceRowIndex >= list.Count ? null : DataSourceRows.GetValue(list[listSourceRowIndex], fieldName);
        }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return column == null ? "" : GetDisplayText(rowHandle, column, GetRowCellValue(rowHandle, column)); }
        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName)); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(focusedRowHandle, column); }
        public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(focusedRowHandle, fieldName); }

        /// <summary>Writes a cell of the row, raises CellValueChanged and shows the row again.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            InternalChange = true;
            try
            {
                if (column.IsUnbound) SetUnboundValue(row, column, value);
                else DataSourceRows.SetValue(row, column.FieldName, value);
            }
            finally { InternalChange = false; }
            ShowRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column)));
            UpdateFooter();
        }
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            GridColumn column = Columns.ColumnByFieldName(fieldName);
            if (column != null) { SetRowCellValue(rowHandle, column, value); return; }
            object row = GetRow(rowHandle);
            if (row == null) return;
            InternalChange = true;
            try { DataSourceRows.SetValue(row, fieldName, value); } finally { InternalChange = false; }
            ShowRow(rowHandle);
        }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(focusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(focusedRowHandle, fieldName, value); }
        public object FocusedValue { get { return GetFocusedRowCellValue(focusedColumn); } }
        public void SetFocusedValue(object value) { if (activeEditor != null) activeEditor.EditValue = value; else SetFocusedRowCellValue(focusedColumn, value); }

        object GetUnboundValue(object row, GridColumn column)
        {
            if (CustomUnboundColumnData != null)
            {
                var e = new CustomColumnDataEventArgs(column, list.IndexOf(row), row, true, null);
                CustomUnboundColumnData(this, e);
                return e.Value;
            }
            Dictionary<GridColumn, object> values;
            object v = null;
            if (unboundValues.TryGetValue(row, out values)) values.TryGetValue(column, out v);
            return v;
        }
        void SetUnboundValue(object row, GridColumn column, object value)
        {
            if (CustomUnboundColumnData != null) { CustomUnboundColumnData(this, new CustomColumnDataEventArgs(column, list.IndexOf(row), row, false, value)); return; }
            Dictionary<GridColumn, object> values;
            if (!unboundValues.TryGetValue(row, out values)) unboundValues[row] = values = new Dictionary<GridColumn, object>();
            values[column] = value;
        }
        internal Type GetColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Object: return typeof(object);
            }
            return DataSourceRows.GetFieldType(list, column.FieldName);
        }

        /// <summary>Adds a new row to the data source, focuses it and raises InitNewRow.</summary>
        public void AddNewRow()
        {
            if (list == null) return;
            CloseEditor();
            InternalChange = true;
            int index;
            try
            {
                if (list is DataView dv) { DataRowView r = dv.AddNew(); r.EndEdit(); index = dv.Count - 1; }
                else if (list is IBindingList bl && bl.AllowNew) { bl.AddNew(); index = bl.Count - 1; if (bl is ICancelAddNew can) can.EndNew(index); }
                else
                {
                    Type itemType = ListBindingHelper.GetListItemType(list);
                    object item = itemType == typeof(object) || itemType.IsAbstract ? null : Activator.CreateInstance(itemType);
                    index = list.Add(item);
                }
            }
            finally { InternalChange = false; }
            RefreshData();
            int handle = GetRowHandle(index);
            FocusedRowHandle = handle;
            InitNewRow?.Invoke(this, new InitNewRowEventArgs(handle));
            ShowRow(handle);
        }
        /// <summary>Removes the row from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle)) return;
            HideEditor();
            int index = rows[rowHandle];
            InternalChange = true;
            try
            {
                if (list[index] is DataRowView drv) drv.Delete();
                else list.RemoveAt(index);
            }
            finally { InternalChange = false; }
            RefreshData();
        }
        bool rowEdited;
        internal bool RowEdited { get { return rowEdited; } }
        public bool UpdateCurrentRow()
        {
            if (!PostEditor()) return false;
            if (IsValidRowHandle(focusedRowHandle))
            {
                var e = new ValidateRowEventArgs(focusedRowHandle, GetFocusedRow());
                ValidateRow?.Invoke(this, e);
                if (!e.Valid) return false;
                rowEdited = false;
                RowUpdated?.Invoke(this, new RowObjectEventArgs(focusedRowHandle, GetFocusedRow()));
            }
            return true;
        }
        #endregion

        #region Columns
        /// <summary>Makes a visible column for every field of the data source.</summary>
        public void PopulateColumns()
        {
            if (list == null) return;
            BeginUpdate();
            try
            {
                Columns.Clear();
                int i = 0;
                foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(list))
                {
                    if (typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(byte[])) continue;
                    Columns.Add(new GridColumn { FieldName = pd.Name, Name = "col" + pd.Name, VisibleIndex = i++ });
                }
            }
            finally { EndUpdate(); }
        }
        public void PopulateColumns(object dataSource) { list = DataSourceRows.GetList(dataSource); PopulateColumns(); }
        public List<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenByDescending(c => c.Stamp).ToList(); } }
        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set
            {
                if (focusedColumn == value) return;
                GridColumn prev = focusedColumn;
                CloseEditor();
                focusedColumn = value;
                SelectCurrentCell();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
            }
        }
        internal void OnColumnChanged(GridColumn column, bool layout)
        {
            if (layout) { if (updateCount > 0 || filling) layoutDirty = true; else ShowData(); }
            else if (column != null && Grid != null)
            {
                var dc = Grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
                if (dc != null) { dc.HeaderText = column.Caption; dc.Width = Math.Max(dc.MinimumWidth, column.Width); }
            }
            ColumnChanged?.Invoke(this, EventArgs.Empty);
        }
        internal void BestFitColumn(GridColumn column) { column.Width = MeasureBestWidth(column); }
        internal int MeasureBestWidth(GridColumn column)
        {
            Font font = Grid?.Font ?? Control.DefaultFont;
            int w = TextRenderer.MeasureText(column.Caption ?? "", font).Width + 16;
            for (int h = 0; h < rows.Count && h < 500; h++) w = Math.Max(w, TextRenderer.MeasureText(GetRowCellDisplayText(h, column), font).Width + 10);
            return w;
        }
        public void BestFitColumns() { BeginUpdate(); try { foreach (var c in VisibleColumns) BestFitColumn(c); } finally { EndUpdate(); } }
        public void BestFitColumns(bool onlyVisibleRows) { BestFitColumns(); }
        #endregion

        #region Display
        DataGridView Grid { get { return GridControl != null && GridControl.MainView == this ? GridControl.Grid : null; } }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) { layoutDirty = false; ShowData(); } }
        public void Invalidate() { Grid?.Invalidate(); }
        public void RefreshRow(int rowHandle) { ShowRow(rowHandle); }

        internal void OnDataSourceChanged()
        {
            unboundValues.Clear();
            list = DataSourceRows.GetList(GridControl?.DataSource, GridControl?.DataMember);
            if (list != null && Columns.Count == 0 && OptionsBehavior.AutoPopulateColumns) PopulateColumns();
            RefreshData();
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Reads the rows again (filter, find text, sorting) and shows them.</summary>
        public override void RefreshData()
        {
            if (GridControl != null) list = DataSourceRows.GetList(GridControl.DataSource, GridControl.DataMember);
            int oldCount = rows.Count;
            rows.Clear();
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++) if (RowVisible(i)) rows.Add(i);
                var sortColumns = Columns.Where(c => c.GroupIndex >= 0 || c.SortOrder != ColumnSortOrder.None)
                    .OrderBy(c => c.GroupIndex >= 0 ? c.GroupIndex : int.MaxValue).ThenBy(c => c.SortIndex).ToList();
                if (sortColumns.Count > 0)
                {
                    var keyed = rows.Select(i => new { i, row = list[i] }).ToList();
                    keyed.Sort((a, b) =>
                    {
                        foreach (var c in sortColumns)
                        {
                            object va = c.IsUnbound ? GetUnboundValue(a.row, c) : DataSourceRows.GetValue(a.row, c.FieldName);
                            object vb = c.IsUnbound ? GetUnboundValue(b.row, c) : DataSourceRows.GetValue(b.row, c.FieldName);
                            int r = DataSourceRows.Compare(va, vb);
                            if (r != 0) return c.SortOrder == ColumnSortOrder.Descending ? -r : r;
                        }
                        return a.i.CompareTo(b.i);
                    });
                    rows.Clear();
                    rows.AddRange(keyed.Select(k => k.i));
                }
            }
            ShowData();
            if (oldCount != rows.Count) RowCountChanged?.Invoke(this, EventArgs.Empty);
            int newFocus = rows.Count == 0 ? GridControl.InvalidRowHandle : IsValidRowHandle(focusedRowHandle) ? focusedRowHandle : focusedRowHandle >= rows.Count ? rows.Count - 1 : 0;
            if (newFocus != focusedRowHandle) FocusedRowHandle = newFocus; else SelectCurrentCell();
        }
        readonly Dictionary<GridColumn, string> autoFilter = new Dictionary<GridColumn, string>();
        bool keepFilterRow;
        internal string GetAutoFilterText(GridColumn column) { string t; return autoFilter.TryGetValue(column, out t) ? t : ""; }
        internal void SetAutoFilter(GridColumn column, string text)
        {
            autoFilter[column] = text;
            keepFilterRow = true;
            try { RefreshData(); } finally { keepFilterRow = false; }
        }
        bool RowVisible(int listIndex)
        {
            object row = list[listIndex];
            if (row is DataRowView drv && drv.Row.RowState == DataRowState.Deleted) return false;
            bool visible = true;
            foreach (var filter in autoFilter)
            {
                if (!visible || string.IsNullOrWhiteSpace(filter.Value) || filter.Key.View != this) continue;
                object v = filter.Key.IsUnbound ? GetUnboundValue(row, filter.Key) : DataSourceRows.GetValue(row, filter.Key.FieldName);
                string text = filter.Key.ColumnEdit != null ? filter.Key.ColumnEdit.GetDisplayText(v) : Convert.ToString(DataSourceRows.Null(v), CultureInfo.CurrentCulture);
                visible = text != null && text.IndexOf(filter.Value.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0;
            }
            if (!string.IsNullOrEmpty(findFilterText))
            {
                string text = findFilterText.Trim();
                visible = Columns.Where(c => c.Visible).Any(c =>
                    Convert.ToString(c.IsUnbound ? GetUnboundValue(row, c) : DataSourceRows.GetValue(row, c.FieldName))?.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0);
            }
            if (CustomRowFilter != null)
            {
                var e = new RowFilterEventArgs(listIndex, visible);
                CustomRowFilter(this, e);
                if (e.Handled) visible = e.Visible;
            }
            return visible;
        }

        /// <summary>Builds the DataGridView's columns and rows from the visible columns and the rows.</summary>
        internal void ShowData()
        {
            DataGridView grid = Grid;
            if (grid == null) return;
            if (updateCount > 0) { layoutDirty = true; return; }
            HideEditor();
            filling = true;
            try
            {
                grid.SuspendLayout();
                grid.Rows.Clear();
                grid.Columns.Clear();
                grid.MultiSelect = OptionsSelection.MultiSelect;
                grid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                grid.RowHeadersVisible = OptionsView.ShowIndicator;
                grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth && this is GridView ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                if (Appearance.EvenRow.BackColor != Color.Empty && OptionsView.EnableAppearanceEvenRow) grid.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor.IsEmpty ? Appearance.EvenRow.BackColor : Appearance.OddRow.BackColor;
                if (!Appearance.FocusedRow.BackColor.IsEmpty) grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
                foreach (GridColumn column in VisibleColumns)
                {
                    DataGridViewColumn dc;
                    Type type = GetColumnType(column);
                    if (column.ColumnEdit is RepositoryItemCheckEdit || (column.ColumnEdit == null && (type == typeof(bool) || type == typeof(bool?))))
                        dc = new DataGridViewCheckBoxColumn { ThreeState = false };
                    else if (column.ColumnEdit is RepositoryItemPictureEdit || typeof(Image).IsAssignableFrom(type) || (column.ColumnEdit == null && type == typeof(byte[])))
                        dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
                    else dc = new DataGridViewTextBoxColumn();
                    dc.HeaderText = column.Caption;
                    dc.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                    dc.Tag = column;
                    dc.Width = Math.Max(20, column.Width);
                    dc.SortMode = column.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable;
                    if (column.SortOrder != ColumnSortOrder.None) dc.HeaderCell.SortGlyphDirection = column.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                    if (column.Fixed == FixedStyle.Left) dc.Frozen = true;
                    grid.Columns.Add(dc);
                }
                if (grid.Columns.Count > 0)
                    for (int h = 0; h < rows.Count; h++) { grid.Rows.Add(); FillRow(grid, h); }
                grid.ResumeLayout();
                if (!keepFilterRow) GridControl.ShowFilterRow(this is GridView && OptionsView.ShowAutoFilterRow ? this : null);
            }
            finally { filling = false; layoutDirty = false; }
            SelectCurrentCell();
            UpdateFooter();
            GridControl.ShowDetail();
        }
        void FillRow(DataGridView grid, int rowHandle)
        {
            DataGridViewRow r = grid.Rows[rowHandle];
            foreach (DataGridViewColumn dc in grid.Columns)
            {
                var column = (GridColumn)dc.Tag;
                object value = GetRowCellValue(rowHandle, column);
                DataGridViewCell cell = r.Cells[dc.Index];
                if (dc is DataGridViewCheckBoxColumn)
                    cell.Value = column.ColumnEdit is RepositoryItemCheckEdit ce ? DataSourceRows.ValuesEqual(value, ce.ValueChecked) : value is bool b && b;
                else if (dc is DataGridViewImageColumn) cell.Value = PictureEdit.ToImage(value);
                else cell.Value = GetDisplayText(rowHandle, column, value);
                var style = new RowCellStyleEventArgs(rowHandle, column, value);
                RaiseRowCellStyle(style);
                ApplyAppearance(cell.Style, style.Appearance);
            }
            var rowStyle = new RowStyleEventArgs(rowHandle);
            rowStyle.Appearance.Font = grid.Font; // as the real grid, the handler sees the row's font
            RaiseRowStyle(rowStyle);
            ApplyAppearance(r.DefaultCellStyle, rowStyle.Appearance);
            int height = RaiseCalcRowHeight(rowHandle, r.Height);
            if (height > 0 && height != r.Height) r.Height = height;
        }
        static void ApplyAppearance(DataGridViewCellStyle style, AppearanceObject a)
        {
            if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
            if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
            if (a.Options.UseFont) style.Font = a.Font;
        }
        internal virtual void RaiseRowStyle(RowStyleEventArgs e) { }
        internal virtual void RaiseRowCellStyle(RowCellStyleEventArgs e) { }
        internal virtual int RaiseCalcRowHeight(int rowHandle, int height) { return height; }
        void ShowRow(int rowHandle)
        {
            DataGridView grid = Grid;
            if (grid == null || filling || !IsValidRowHandle(rowHandle) || rowHandle >= grid.Rows.Count) return;
            filling = true;
            try { FillRow(grid, rowHandle); } finally { filling = false; }
        }
        /// <summary>The cell text: the repository item's text, the column's DisplayFormat, then CustomColumnDisplayText.</summary>
        internal string GetDisplayText(int rowHandle, GridColumn column, object value)
        {
            RepositoryItem item = GetRowCellRepositoryItem(rowHandle, column);
            string text;
            if (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString)) text = column.DisplayFormat.GetDisplayText(value);
            else if (item != null) text = item.GetDisplayText(value);
            else text = value is DateTime d && d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : Convert.ToString(DataSourceRows.Null(value), CultureInfo.CurrentCulture) ?? "";
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, GetDataSourceRowIndex(rowHandle), value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
        internal virtual RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column) { return column.ColumnEdit; }
        internal virtual RepositoryItem GetRowCellEditorForEditing(int rowHandle, GridColumn column) { return GetRowCellRepositoryItem(rowHandle, column); }

        void UpdateFooter()
        {
            if (GridControl == null || GridControl.MainView != this) return;
            var parts = new List<string>();
            if (OptionsView.ShowFooter)
                foreach (GridColumn c in VisibleColumns)
                    foreach (GridColumnSummaryItem s in c.Summary)
                        if (s.SummaryType != SummaryItemType.None) parts.Add(c.Caption + ": " + FooterText(c, s.SummaryValue, s.GetDisplayText(s.SummaryValue, false)));
            GridControl.Footer.Text = string.Join("    ", parts);
            GridControl.Footer.Visible = parts.Count > 0;
        }
        internal void OnSummaryChanged() { UpdateFooter(); }
        internal virtual string FooterText(GridColumn column, object value, string text) { return text; }

        /// <summary>Computes a summary over the shown rows (Custom asks CustomSummaryCalculate).</summary>
        internal object CalcSummary(GridSummaryItem item)
        {
            // the values are those of the summary's FieldName (the column's own when none is given), as in DevExpress
            string field = item.FieldName;
            Func<int, object> value = h => GetRowCellValue(h, field);
            switch (item.SummaryType)
            {
                case SummaryItemType.Count: return rows.Count;
                case SummaryItemType.Sum: return Enumerable.Range(0, rows.Count).Select(value).Where(v => DataSourceRows.Null(v) != null).Sum(v => ToDecimal(v));
                case SummaryItemType.Average:
                    var nums = Enumerable.Range(0, rows.Count).Select(value).Where(v => DataSourceRows.Null(v) != null).Select(ToDecimal).ToList();
                    return nums.Count == 0 ? (object)null : nums.Average();
                case SummaryItemType.Min: return Enumerable.Range(0, rows.Count).Select(value).Where(v => DataSourceRows.Null(v) != null).OrderBy(v => v, Comparer<object>.Create(DataSourceRows.Compare)).FirstOrDefault();
                case SummaryItemType.Max: return Enumerable.Range(0, rows.Count).Select(value).Where(v => DataSourceRows.Null(v) != null).OrderByDescending(v => v, Comparer<object>.Create(DataSourceRows.Compare)).FirstOrDefault();
                case SummaryItemType.Custom:
                    if (CustomSummaryCalculate == null) return null;
                    var e = new CustomSummaryEventArgs(item, true);
                    e.SummaryProcess = CustomSummaryProcess.Start; CustomSummaryCalculate(this, e);
                    e.SummaryProcess = CustomSummaryProcess.Calculate;
                    for (int h = 0; h < rows.Count; h++) { e.RowHandle = h; e.FieldValue = value(h); e.Row = GetRow(h); CustomSummaryCalculate(this, e); }
                    e.SummaryProcess = CustomSummaryProcess.Finalize; e.RowHandle = GridControl.InvalidRowHandle; CustomSummaryCalculate(this, e);
                    return e.TotalValue;
            }
            return null;
        }
        static decimal ToDecimal(object v) { try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); } catch (Exception) { return 0m; } }
        public void UpdateTotalSummary() { UpdateFooter(); }
        #endregion

        #region Focus and selection
        /// <summary>The focused row; setting it moves the grid's current row and raises FocusedRowChanged.</summary>
        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (value != GridControl.InvalidRowHandle && value != GridControl.NewItemRowHandle && !IsValidRowHandle(value)) value = rows.Count == 0 ? GridControl.InvalidRowHandle : value < 0 ? 0 : rows.Count - 1;
                if (value == focusedRowHandle) { SelectCurrentCell(); return; }
                CloseEditor();
                // A row whose cells were edited is posted when the focus leaves it.
                if (rowEdited) { UpdateCurrentRow(); rowEdited = false; }
                int prev = focusedRowHandle;
                focusedRowHandle = value;
                SelectCurrentCell();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
                if (GridControl != null && GridControl.MainView == this) GridControl.ShowDetail();
            }
        }
        public void MoveNext() { if (focusedRowHandle + 1 < rows.Count) FocusedRowHandle = focusedRowHandle + 1; }
        public void MoveBy(int delta) { FocusedRowHandle = Math.Max(0, Math.Min(rows.Count - 1, focusedRowHandle + delta)); }
        public void MoveNextPage() { MoveBy(Grid == null ? 10 : Math.Max(1, Grid.DisplayedRowCount(false))); }
        public int LocateByValue(string fieldName, object value)
        {
            for (int h = 0; h < rows.Count; h++) if (DataSourceRows.ValuesEqual(GetRowCellValue(h, fieldName), value)) return h;
            return GridControl.InvalidRowHandle;
        }
        public int LocateByValue(int startRowHandle, GridColumn column, object value)
        {
            for (int h = Math.Max(0, startRowHandle); h < rows.Count; h++) if (DataSourceRows.ValuesEqual(GetRowCellValue(h, column), value)) return h;
            return GridControl.InvalidRowHandle;
        }

        void SelectCurrentCell()
        {
            DataGridView grid = Grid;
            if (grid == null || filling) return;
            filling = true;
            try
            {
                if (!IsValidRowHandle(focusedRowHandle) || focusedRowHandle >= grid.Rows.Count || grid.Columns.Count == 0) { grid.ClearSelection(); return; }
                DataGridViewColumn dc = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == focusedColumn) ?? grid.Columns[0];
                grid.CurrentCell = grid.Rows[focusedRowHandle].Cells[dc.Index];
                if (!OptionsSelection.MultiSelect) { grid.ClearSelection(); grid.Rows[focusedRowHandle].Selected = true; }
            }
            catch (InvalidOperationException) { }
            finally { filling = false; }
        }
        internal void OnGridCurrentCellChanged()
        {
            DataGridView grid = Grid;
            if (grid == null || filling || grid.CurrentCell == null) return;
            var column = grid.Columns[grid.CurrentCell.ColumnIndex].Tag as GridColumn;
            int row = grid.CurrentCell.RowIndex;
            if (column != focusedColumn)
            {
                GridColumn prev = focusedColumn;
                CloseEditor();
                focusedColumn = column;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, column));
            }
            if (row != focusedRowHandle) FocusedRowHandle = row;
        }
        internal void OnGridSelectionChanged()
        {
            if (!filling) SelectionChanged?.Invoke(this, new DevExpress.Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
        }
        public int[] GetSelectedRows()
        {
            DataGridView grid = Grid;
            if (grid == null) return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            var selected = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            if (selected.Length == 0 && IsValidRowHandle(focusedRowHandle)) selected = new[] { focusedRowHandle };
            return selected;
        }
        public void SelectRow(int rowHandle) { if (Grid != null && IsValidRowHandle(rowHandle) && rowHandle < Grid.Rows.Count) Grid.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { if (Grid != null && IsValidRowHandle(rowHandle) && rowHandle < Grid.Rows.Count) Grid.Rows[rowHandle].Selected = false; }
        public bool IsRowSelected(int rowHandle) { return GetSelectedRows().Contains(rowHandle); }
        public void SelectAll() { Grid?.SelectAll(); }
        public void ClearSelection() { Grid?.ClearSelection(); }
        #endregion

        #region Find and sort
        public string FindFilterText { get { return findFilterText; } set { findFilterText = value ?? ""; RefreshData(); } }
        /// <summary>
        /// No find panel is shown in this stub: the call only sets AlwaysVisible, unlike
        /// DevExpress, which opens the find panel; the rows are still filtered through
        /// FindFilterText.
        /// </summary>
        public void ShowFindPanel() { OptionsFind.AlwaysVisible = true; }
        internal void OnGridHeaderClick(int columnIndex)
        {
            var column = Grid?.Columns[columnIndex].Tag as GridColumn;
            if (column == null || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            ColumnSortOrder order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            BeginUpdate();
            try { foreach (var c in Columns) if (c != column) c.SortOrder = ColumnSortOrder.None; column.SortOrder = order; }
            finally { updateCount--; }
            RefreshData();
        }
        #endregion

        #region Editing
        BaseEdit activeEditor;
        GridColumn editorColumn;
        int editorRow;
        /// <summary>The editor open over the focused cell, or null.</summary>
        public BaseEdit ActiveEditor { get { return activeEditor; } }
        public bool IsEditing { get { return activeEditor != null; } }
        public object EditingValue
        {
            get { return activeEditor?.EditValue; }
            set { if (activeEditor != null) activeEditor.EditValue = value; }
        }
        bool CanEdit(GridColumn column)
        {
            return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column != null && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly;
        }
        /// <summary>Opens the focused cell's editor (the column's repository item, or a text/check/date editor).</summary>
        public void ShowEditor()
        {
            DataGridView grid = Grid;
            GridColumn column = focusedColumn ?? VisibleColumns.FirstOrDefault();
            int rowHandle = focusedRowHandle;
            if (activeEditor != null || grid == null || !IsValidRowHandle(rowHandle) || !CanEdit(column)) return;
            // The editor opens in the focused cell: with none focused yet, the first column's.
            if (focusedColumn == null) FocusedColumn = column;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            RepositoryItem item = GetRowCellEditorForEditing(rowHandle, column);
            Type type = GetColumnType(column);
            BaseEdit editor = item != null ? item.CreateEditor()
                : type == typeof(bool) || type == typeof(bool?) ? new CheckEdit()
                : type == typeof(DateTime) || type == typeof(DateTime?) ? new DateEdit()
                : (BaseEdit)new TextEdit();
            var control = (Control)editor;
            editor.EditValue = GetRowCellValue(rowHandle, column);
            editor.IsModified = false;
            DataGridViewColumn dc = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
            if (dc == null) return;
            activeEditor = editor;
            editorColumn = column;
            editorRow = rowHandle;
            // The editor sits on the grid control (its Parent, as callers read it), over the cell.
            Rectangle cell = grid.GetCellDisplayRectangle(dc.Index, rowHandle, false);
            cell.Offset(grid.Location);
            control.Bounds = cell;
            grid.Parent.Controls.Add(control);
            control.BringToFront();
            // The view's KeyDown sees the editor's keys first, as DevExpress raises it.
            control.KeyDown += (s, e) => RaiseKeyDown(e);
            control.Leave += (s, e) => { if (activeEditor == s) control.BeginInvoke((Action)(() => { if (activeEditor == s) CloseEditor(); })); };
            control.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
            // The grid acts on Enter/Escape after the editor's own KeyDown handlers (added in ShownEditor).
            control.KeyDown += (s, e) =>
            {
                if (e.Handled || activeEditor != editor) return;
                if (e.KeyCode == Keys.Enter) { CloseEditor(); Grid?.Focus(); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { HideEditor(); Grid?.Focus(); e.Handled = true; }
            };
        }
        /// <summary>Writes the editor's value into the cell (CellValueChanged) when it changed.</summary>
        public bool PostEditor()
        {
            if (activeEditor == null) return true;
            object value = activeEditor.EditValue;
            if (activeEditor.IsModified || !DataSourceRows.ValuesEqual(value, GetRowCellValue(editorRow, editorColumn)))
            {
                Type type = GetColumnType(editorColumn);
                object converted = type == typeof(object) ? value : DataSourceRows.ConvertTo(value, type);
                activeEditor.IsModified = false;
                SetRowCellValue(editorRow, editorColumn, converted);
                rowEdited = true;
            }
            return true;
        }
        public void CloseEditor() { if (activeEditor == null) return; PostEditor(); HideEditor(); }
        public void HideEditor()
        {
            if (activeEditor == null) return;
            var control = (Control)activeEditor;
            activeEditor = null;
            editorColumn = null;
            control.Parent?.Controls.Remove(control);
            control.Dispose();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }
        public void ShowEditorByMouse(DXMouseEventArgs e = null) { ShowEditor(); }
        #endregion

        #region Mouse and keys
        internal virtual void OnGridMouseDown(DXMouseEventArgs e) { RaiseMouseDown(e); }
        /// <summary>A click on a cell: the row is focused (by the grid), click events follow, then the editor opens.</summary>
        internal virtual void OnGridCellClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || Grid == null) return;
            var column = e.ColumnIndex >= 0 ? Grid.Columns[e.ColumnIndex].Tag as GridColumn : null;
            if (RaiseCellClick(e, column)) return;
            if (e.Button == MouseButtons.Left && column != null && e.RowIndex == focusedRowHandle && column == focusedColumn) ShowEditor();
        }
        internal virtual bool RaiseCellClick(DataGridViewCellMouseEventArgs e, GridColumn column) { return false; }
        internal void OnGridKeyDown(KeyEventArgs e)
        {
            RaiseKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.F2 || (e.KeyCode == Keys.Enter && OptionsBehavior.Editable)) { ShowEditor(); e.Handled = activeEditor != null; }
            if (e.KeyCode == Keys.C && e.Control && OptionsClipboard.AllowCopy != DefaultBoolean.False) { CopyToClipboard(); e.Handled = true; }
        }
        internal void OnGridKeyPress(KeyPressEventArgs e)
        {
            RaiseKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            ShowEditor();
            if (activeEditor is TextBox tb) { tb.Text = e.KeyChar.ToString(); tb.SelectionStart = tb.Text.Length; e.Handled = true; }
        }
        public void CopyToClipboard()
        {
            var lines = GetSelectedRows().Select(h => string.Join("\t", VisibleColumns.Select(c => GetRowCellDisplayText(h, c))));
            string text = string.Join(Environment.NewLine, lines);
            if (text.Length > 0) Clipboard.SetText(text);
        }
        /// <summary>What is under a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            var info = new GridHitInfo { HitPoint = point, View = this as GridView };
            DataGridView grid = Grid;
            if (grid == null) return info;
            DataGridView.HitTestInfo hit = grid.HitTest(point.X - grid.Left, point.Y - grid.Top);
            info.Column = hit.ColumnIndex >= 0 && hit.ColumnIndex < grid.Columns.Count ? grid.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: info.RowHandle = hit.RowIndex; info.HitTest = GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader: info.RowHandle = hit.RowIndex; info.HitTest = GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader: info.HitTest = GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader: info.HitTest = GridHitTest.ColumnPanel; break;
                default: info.HitTest = GridHitTest.EmptyRow; break;
            }
            return info;
        }
        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }
        #endregion

        #region Layout, print and export
        /// <summary>Saves the columns' FieldName, Visible, VisibleIndex, Width and Caption to an XML file.</summary>
        public void SaveLayoutToXml(string xmlFile) { using (var s = File.Create(xmlFile)) SaveLayoutToStream(s); }
        /// <summary>
        /// The options argument is ignored in this stub, unlike DevExpress, where it chooses which
        /// of the view's settings are stored.
        /// </summary>
        public void SaveLayoutToXml(string xmlFile, OptionsLayoutBase options) { SaveLayoutToXml(xmlFile); }
        /// <summary>
        /// Only each column's Name, FieldName, VisibleIndex, Width and SortOrder are written in
        /// this stub, unlike DevExpress, which stores the view's whole layout in its own XML
        /// format.
        /// </summary>
        public void SaveLayoutToStream(Stream stream)
        {
            new XElement("Layout", Columns.Select(c => new XElement("Column",
                new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName), new XAttribute("VisibleIndex", c.VisibleIndex),
                new XAttribute("Width", c.Width), new XAttribute("SortOrder", c.SortOrder)))).Save(stream);
        }
        public void RestoreLayoutFromXml(string xmlFile) { if (!File.Exists(xmlFile)) return; using (var s = File.OpenRead(xmlFile)) RestoreLayoutFromStream(s); }
        /// <summary>
        /// The options argument is ignored here as well, unlike DevExpress, where it chooses which
        /// stored settings are applied.
        /// </summary>
        public void RestoreLayoutFromXml(string xmlFile, OptionsLayoutBase options) { RestoreLayoutFromXml(xmlFile); }
        public void RestoreLayoutFromStream(Stream stream)
        {
            XElement root = XElement.Load(stream);
            BeginUpdate();
            try
            {
                foreach (XElement e in root.Elements("Column"))
                {
                    GridColumn c = Columns.ColumnByName((string)e.Attribute("Name")) ?? Columns.ColumnByFieldName((string)e.Attribute("FieldName"));
                    if (c == null) continue;
                    c.VisibleIndex = (int)e.Attribute("VisibleIndex");
                    c.Width = (int)e.Attribute("Width");
                    ColumnSortOrder order;
                    if (Enum.TryParse((string)e.Attribute("SortOrder"), out order)) c.SortOrder = order;
                }
            }
            finally { EndUpdate(); }
            RefreshData();
        }

        /// <summary>The shown rows as text (header line first), for print preview and export.</summary>
        internal List<string[]> GetTextTable()
        {
            var cols = VisibleColumns;
            var table = new List<string[]> { cols.Select(c => c.Caption).ToArray() };
            for (int h = 0; h < rows.Count; h++) table.Add(cols.Select(c => GetRowCellDisplayText(h, c)).ToArray());
            return table;
        }
        public override void ShowPrintPreview() { XtraPrinting.PrintPreviewStandIn.Show(ViewCaption ?? Name, GetTextTable()); }
        public override void Print() { XtraPrinting.PrintPreviewStandIn.Print(ViewCaption ?? Name, GetTextTable()); }
        /// <summary>
        /// No dialog is shown in this stub: the rows go straight to Print, unlike DevExpress, which
        /// first asks for the printer and settings.
        /// </summary>
        public override void PrintDialog() { Print(); }
        public void ExportToCsv(string filePath) { XtraPrinting.PrintPreviewStandIn.WriteCsv(filePath, GetTextTable()); }
        /// <summary>
        /// ExportToXlsx and ExportToXls write comma-separated text in this stub, unlike DevExpress,
        /// which writes an Excel workbook.
        /// </summary>
        public void ExportToXlsx(string filePath) { XtraPrinting.PrintPreviewStandIn.WriteCsv(filePath, GetTextTable()); }
        public void ExportToXls(string filePath) { XtraPrinting.PrintPreviewStandIn.WriteCsv(filePath, GetTextTable()); }
        /// <summary>
        /// ExportToPdf writes plain text in this stub, unlike DevExpress, which writes a PDF
        /// document.
        /// </summary>
        public void ExportToPdf(string filePath) { XtraPrinting.PrintPreviewStandIn.WriteText(filePath, GetTextTable()); }
        public void ExportToHtml(string filePath) { XtraPrinting.PrintPreviewStandIn.WriteHtml(filePath, GetTextTable()); }
        #endregion
    }

    #region Event args
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; private set; }
        public GridColumn FocusedColumn { get; private set; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object Value { get; private set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText) { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
        public int GroupRowHandle { get { return GridControl.InvalidRowHandle; } }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible) { ListSourceRow = listSourceRow; Visible = visible; }
        public int ListSourceRow { get; private set; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, bool isGetData, object value) { Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; IsGetData = isGetData; Value = value; }
        public GridColumn Column { get; private set; }
        public int ListSourceRowIndex { get; private set; }
        public object Row { get; private set; }
        public bool IsGetData { get; private set; }
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public class InitNewRowEventArgs : RowEventArgs { public InitNewRowEventArgs(int rowHandle) : base(rowHandle) { } }
    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);
    public class RowObjectEventArgs : RowEventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) : base(rowHandle) { Row = row; }
        public object Row { get; private set; }
    }
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
    public class ValidateRowEventArgs : RowObjectEventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Valid { get; set; } = true;
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);
    /// <summary>Custom-draw args of a cell: the grid draws its cells itself, so these are never raised.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        { Cache = cache; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
        /// <summary>
        /// DefaultDraw does nothing in this stub, unlike DevExpress, where it paints the cell's
        /// default look.
        /// </summary>
        public void DefaultDraw() { }
    }
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public RowObjectCustomDrawEventArgs(GraphicsCache cache, int rowHandle, object info, Rectangle bounds, AppearanceObject appearance)
        { Cache = cache; RowHandle = rowHandle; Info = info; Bounds = bounds; Appearance = appearance; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public int RowHandle { get; private set; }
        public object Info { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
        /// <summary>
        /// DefaultDraw does nothing in this stub, unlike DevExpress, where it paints the element's
        /// default look.
        /// </summary>
        public void DefaultDraw() { }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    #endregion
}
