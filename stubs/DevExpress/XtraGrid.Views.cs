// Stand-in for the grid views of DevExpress.XtraGrid (DevExpress.XtraGrid.vXX.dll): GridView with its row/cell style,
// row height, cell editor and click events, hit info, the customization form, and the Banded, Card, Tile and
// WinExplorer views, which show their rows as the table of GridView does. Custom-draw events are accepted, not raised.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    public enum GridEditingMode { Default, Inplace, EditForm, EditFormInplace, EditFormInplaceHideCurrentRow }
    public enum GridBestFitMode { Default, Fast, Full }
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }
    public enum GridMenuType { User, Summary, Column, Group, Row }
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    public class GridOptionsEditForm
    {
        public int PopupEditFormWidth { get; set; } = 500;
        public DefaultBoolean ShowOnDoubleClick { get; set; }
        public DefaultBoolean ShowOnEnterKey { get; set; }
        public DefaultBoolean ShowOnF2Key { get; set; }
    }
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public DefaultBoolean ShowEmbeddedDetailIndent { get; set; }
        public bool AllowZoomDetail { get; set; } = true;
    }
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    /// <summary>The table view. Row handles are the shown rows' indexes.</summary>
    public class GridView : ColumnView
    {
        public GridView() { }
        public GridView(GridControl grid) : base(grid) { }
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public int RowHeight { get; set; } = -1;
        public int DetailHeight { get; set; } = 350;
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public GridLevelNode LevelTemplate { get; set; }

        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowHeightEventHandler CalcRowHeight;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CustomRowCellEditEventHandler CustomRowCellEditForEditing;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        /// <summary>
        /// CustomDrawCell, CustomDrawRowFooterCell, CustomDrawGroupRow and CustomDrawRowIndicator
        /// are never raised in this stub, unlike DevExpress, which raises them while painting each
        /// cell, row footer, group row and row indicator.
        /// </summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event FooterCellCustomDrawEventHandler CustomDrawRowFooterCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomMasterRowEventHandler MasterRowExpanded;

        internal override void RaiseRowStyle(Grid.RowStyleEventArgs e) { RowStyle?.Invoke(this, e); }
        /// <summary>The footer is a text line; CustomDrawFooterCell may still change a cell's DisplayText.</summary>
        internal override string FooterText(GridColumn column, object value, string text)
        {
            if (CustomDrawFooterCell == null) return text;
            using (var bmp = new Bitmap(200, 20))
            using (var g = Graphics.FromImage(bmp))
            {
                var info = new FooterCellInfoArgs { DisplayText = text, Value = value, Bounds = new Rectangle(0, 0, 200, 20) };
                CustomDrawFooterCell(this, new FooterCellCustomDrawEventArgs(new GraphicsCache(g), GridControl.InvalidRowHandle, column, info, new AppearanceObject(), info.Bounds));
                return info.DisplayText;
            }
        }
        internal override void RaiseRowCellStyle(RowCellStyleEventArgs e) { RowCellStyle?.Invoke(this, e); }
        internal override int RaiseCalcRowHeight(int rowHandle, int height)
        {
            if (RowHeight > 0) height = RowHeight;
            if (CalcRowHeight == null) return height;
            var e = new RowHeightEventArgs(rowHandle, height);
            CalcRowHeight(this, e);
            return e.RowHeight;
        }
        internal override RepositoryItem GetRowCellRepositoryItem(int rowHandle, GridColumn column)
        {
            if (CustomRowCellEdit == null) return column.ColumnEdit;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit, GetRowCellValue(rowHandle, column));
            CustomRowCellEdit(this, e);
            return e.RepositoryItem;
        }
        internal override RepositoryItem GetRowCellEditorForEditing(int rowHandle, GridColumn column)
        {
            RepositoryItem item = GetRowCellRepositoryItem(rowHandle, column);
            if (CustomRowCellEditForEditing == null) return item;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, item, GetRowCellValue(rowHandle, column));
            CustomRowCellEditForEditing(this, e);
            return e.RepositoryItem;
        }
        internal override bool RaiseCellClick(DataGridViewCellMouseEventArgs e, GridColumn column)
        {
            Rectangle cell = GridControl.Grid.GetCellDisplayRectangle(Math.Max(0, e.ColumnIndex), e.RowIndex, false);
            int x = cell.X + e.X + GridControl.Grid.Left, y = cell.Y + e.Y + GridControl.Grid.Top;
            var click = new RowCellClickEventArgs(new DXMouseEventArgs(e.Button, e.Clicks, x, y, 0), e.RowIndex, column);
            if (column != null) click.CellValue = GetRowCellValue(e.RowIndex, column);
            RowCellClick?.Invoke(this, click);
            var row = new RowClickEventArgs(new DXMouseEventArgs(e.Button, e.Clicks, x, y, 0), e.RowIndex) { HitInfo = CalcHitInfo(new Point(x, y)) };
            RowClick?.Invoke(this, row);
            return click.Handled || row.Handled;
        }
        internal override void OnGridMouseDown(DXMouseEventArgs e)
        {
            base.OnGridMouseDown(e);
            if (e.Button != MouseButtons.Right || PopupMenuShowing == null) return;
            GridHitInfo hit = CalcHitInfo(e.Location);
            PopupMenuShowing(this, new PopupMenuShowingEventArgs(hit.InRow ? GridMenuType.Row : hit.InColumn ? GridMenuType.Column : GridMenuType.User, hit, e.Location));
        }

        public override int GroupCount { get { return Columns.Count(c => c.GroupIndex >= 0); } }
        public bool IsShowRowFooters() { return OptionsView.GroupFooterShowMode != GroupFooterShowMode.Hidden; }
        /// <summary>
        /// DevExpress expands every group row here; this stub only refreshes the data.
        /// </summary>
        public void ExpandAllGroups() { RefreshData(); }
        /// <summary>
        /// Empty body: no detail is collapsed, unlike DevExpress, which collapses every expanded
        /// master row.
        /// </summary>
        public void CollapseAllDetails() { }
        /// <summary>
        /// This stub raises MasterRowExpanded with relation index 0 whether expanded is true or
        /// false, and expands nothing. DevExpress expands or collapses the row's detail and raises
        /// MasterRowExpanded only when expanding.
        /// </summary>
        public void SetMasterRowExpanded(int rowHandle, bool expanded) { MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(rowHandle, 0)); }
        /// <summary>
        /// This stub recomputes the total summaries; DevExpress recomputes the group summaries.
        /// </summary>
        public void UpdateGroupSummary() { UpdateTotalSummary(); }

        Form customizationForm;
        /// <summary>The column chooser: a small window listing the columns with check boxes for Visible.</summary>
        public Form CustomizationForm { get { return customizationForm; } }
        public void ShowCustomization()
        {
            if (customizationForm != null && !customizationForm.IsDisposed) { customizationForm.Activate(); return; }
            var form = new Form { Text = "Customization", Size = new Size(220, 320), FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, ShowInTaskbar = false };
            var listBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            foreach (GridColumn c in Columns.Where(c => c.OptionsColumn.ShowInCustomizationForm)) listBox.Items.Add(c, c.Visible);
            listBox.ItemCheck += (s, e) => ((GridColumn)listBox.Items[e.Index]).Visible = e.NewValue == CheckState.Checked;
            form.Controls.Add(listBox);
            form.FormClosed += (s, e) => customizationForm = null;
            customizationForm = form;
            form.Show(GridControl?.FindForm());
        }
        /// <summary>The edit form shows the focused cell's editor in place; closing it saves the row's edits (RowUpdated).</summary>
        public void ShowEditForm() { ShowEditor(); }
        public void CloseEditForm() { CloseEditor(); if (RowEdited) UpdateCurrentRow(); }
    }

    #region Event args
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool HighPriority { get; set; }
        public GridRowCellState State { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    [Flags] public enum GridRowCellState { Default = 0, Dirty = 1, Focused = 2, Selected = 4, FocusedAndGridFocused = 8, GridFocused = 16, Even = 32, Odd = 64, FocusedCell = 128 }
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public GridRowCellState State { get; set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; private set; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);
    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item, object cellValue) { RowHandle = rowHandle; Column = column; RepositoryItem = item; CellValue = cellValue; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
    public class RowCellClickEventArgs : DXMouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; internal set; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public class RowClickEventArgs : DXMouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public GridHitInfo HitInfo { get; internal set; }
    }
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        public FooterCellCustomDrawEventArgs(GraphicsCache cache, int rowHandle, GridColumn column, FooterCellInfoArgs info, AppearanceObject appearance, Rectangle bounds)
        { Cache = cache; RowHandle = rowHandle; Column = column; Info = info; Appearance = appearance; Bounds = bounds; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public FooterCellInfoArgs Info { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public bool Handled { get; set; }
        /// <summary>
        /// Empty body: nothing is drawn, unlike DevExpress, where this paints the footer cell in
        /// its default look.
        /// </summary>
        public void DefaultDraw() { }
    }
    /// <summary>Draw info of a footer cell.</summary>
    public class FooterCellInfoArgs
    {
        public string DisplayText { get; set; }
        public object Value { get; set; }
        public Rectangle Bounds { get; set; }
    }
    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);
    public class RowIndicatorCustomDrawEventArgs : RowObjectCustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, int rowHandle, IndicatorObjectInfoArgs info, Rectangle bounds, AppearanceObject appearance) : base(cache, rowHandle, info, bounds, appearance) { }
        public new IndicatorObjectInfoArgs Info { get { return (IndicatorObjectInfoArgs)base.Info; } }
    }
    public class IndicatorObjectInfoArgs { public string DisplayText { get; set; } public Rectangle Bounds { get; set; } public int ImageIndex { get; set; } }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridHitInfo hitInfo, Point point) { MenuType = menuType; HitInfo = hitInfo; Point = point; }
        public GridMenuType MenuType { get; private set; }
        public GridHitInfo HitInfo { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; } = true;
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; private set; }
        public int RelationIndex { get; private set; }
    }
    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);
    #endregion
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowPreview, RowDetail, RowDetailIndicator, EmptyRow, GroupPanel, GroupPanelColumn, Footer, CellButton, RowFooter }
    /// <summary>What lies under a point of the grid (from GridView.CalcHitInfo).</summary>
    public class GridHitInfo
    {
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public Point HitPoint { get; internal set; }
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; internal set; }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
    }
    /// <summary>Group row draw info (GridGroupRowInfo).</summary>
    public class GridGroupRowInfo
    {
        public int RowHandle { get; set; }
        public string GroupText { get; set; }
        public object EditValue { get; set; }
        public GridColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
        public int Level { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A band: a header over a group of columns; shown as a plain table.</summary>
    public class GridBand : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; }
        public GridBandCollection Children { get; } = new GridBandCollection();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }
    public class GridBandCollection : Collection<GridBand> { public void AddRange(GridBand[] bands) { foreach (var b in bands) Add(b); } }
    public class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        public BandedGridView() { }
        public BandedGridView(GridControl grid) : base(grid) { }
        public GridBandCollection Bands { get; } = new GridBandCollection();
    }
}

namespace DevExpress.XtraGrid.Views.Card
{
    public class CardCaptionImageEventArgs : EventArgs
    {
        public CardCaptionImageEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }
    public delegate void CardCaptionImageEventHandler(object sender, CardCaptionImageEventArgs e);
    /// <summary>Cards of the rows; shown as the grid table.</summary>
    public class CardView : ColumnView
    {
        public CardView() { }
        public CardView(GridControl grid) : base(grid) { }
        public int FocusedCardTopFieldIndex { get; set; }
        public int MaximumCardColumns { get; set; } = -1;
        /// <summary>
        /// CustomCardCaptionImage and the three CustomDrawCard events are never raised in this
        /// stub, unlike DevExpress, which raises them while painting each card.
        /// </summary>
        public event CardCaptionImageEventHandler CustomCardCaptionImage;
        public event RowCellCustomDrawEventHandler CustomDrawCardField;
        public event RowCellCustomDrawEventHandler CustomDrawCardFieldCaption;
        public event RowCellCustomDrawEventHandler CustomDrawCardFieldValue;
    }
}



namespace DevExpress.XtraGrid.Views.Tile
{
    public class TileViewItemElement
    {
        public GridColumn Column { get; set; }
        public string Text { get; set; }
        public TileItemElementAppearances Appearance { get; } = new TileItemElementAppearances();
        public DevExpress.XtraEditors.TileItemContentAlignment TextAlignment { get; set; }
        public DevExpress.XtraEditors.TileItemContentAlignment ImageAlignment { get; set; }
        public DevExpress.XtraEditors.TileItemImageScaleMode ImageScaleMode { get; set; }
        public Size ImageSize { get; set; }
        public Point TextLocation { get; set; }
        public Point ImageLocation { get; set; }
        public DevExpress.XtraEditors.TileItemImageOptions ImageOptions { get; } = new DevExpress.XtraEditors.TileItemImageOptions();
        public int MaxWidth { get; set; }
        public int ImageToTextIndent { get; set; }
        public int AnchorIndent { get; set; }
        public TileViewItemElement AnchorElement { get; set; }
    }
    public class TileItemElementAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }
    public class TileViewItemElementCollection : Collection<TileViewItemElement> { }
    public class TileViewOptionsTiles
    {
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public int IndentBetweenItems { get; set; }
        public Padding ItemPadding { get; set; }
        public Size ItemSize { get; set; }
        public Orientation Orientation { get; set; }
        public Padding Padding { get; set; }
        public int RowCount { get; set; }
        public int ColumnCount { get; set; }
    }
    public class TileViewItemClickEventArgs : EventArgs
    {
        public TileViewItemClickEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
    public delegate void TileViewItemClickEventHandler(object sender, TileViewItemClickEventArgs e);
    public class TileViewItemCustomizeEventArgs : EventArgs
    {
        public TileViewItemCustomizeEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
        public TileViewItem Item { get; set; }
    }
    /// <summary>The tile of a row as ItemCustomize sees it: the template's elements, its appearance and text.</summary>
    public class TileViewItem
    {
        public TileViewItemElementCollection Elements { get; } = new TileViewItemElementCollection();
        public TileItemElementAppearances AppearanceItem { get; } = new TileItemElementAppearances();
        public string Text { get; set; }
    }
    public delegate void TileViewItemCustomizeEventHandler(object sender, TileViewItemCustomizeEventArgs e);
    /// <summary>Tiles of the rows; shown as the grid table, a row click raises ItemClick.</summary>
    public class TileView : ColumnView
    {
        public TileView() { }
        public TileView(GridControl grid) : base(grid) { }
        public TileViewItemElementCollection TileTemplate { get; } = new TileViewItemElementCollection();
        public TileViewOptionsTiles OptionsTiles { get; } = new TileViewOptionsTiles();
        public event TileViewItemClickEventHandler ItemClick;
        public event TileViewItemCustomizeEventHandler ItemCustomize;
        internal override bool RaiseCellClick(DataGridViewCellMouseEventArgs e, GridColumn column)
        {
            ItemClick?.Invoke(this, new TileViewItemClickEventArgs(e.RowIndex));
            return false;
        }
        /// <summary>Each shown row is customized as its tile would be: the tile's normal colors color the row.</summary>
        internal override void RaiseRowStyle(Grid.RowStyleEventArgs e)
        {
            base.RaiseRowStyle(e);
            if (ItemCustomize == null) return;
            var item = new TileViewItem();
            foreach (var t in TileTemplate) item.Elements.Add(new TileViewItemElement { Column = t.Column, Text = t.Text });
            ItemCustomize(this, new TileViewItemCustomizeEventArgs(e.RowHandle) { Item = item });
            if (!item.AppearanceItem.Normal.BackColor.IsEmpty) e.Appearance.BackColor = item.AppearanceItem.Normal.BackColor;
            if (!item.AppearanceItem.Normal.ForeColor.IsEmpty) e.Appearance.ForeColor = item.AppearanceItem.Normal.ForeColor;
        }
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    public enum WinExplorerViewStyle { Default, ExtraLarge, Large, Medium, Small, Tiles, List, Content }
    public class WinExplorerViewColumns
    {
        public GridColumn TextColumn { get; set; }
        public GridColumn ExtraLargeImageColumn { get; set; }
    }
    /// <summary>A shown row: its handle and its row object (RowKey).</summary>
    public class GridRow { public int RowHandle { get; internal set; } public object RowKey { get; internal set; } }
    public class WinExplorerItemViewInfo { public int RowHandle { get { return Row.RowHandle; } } public GridRow Row { get; internal set; } }
    public class WinExplorerViewItemClickEventArgs : EventArgs
    {
        public WinExplorerViewItemClickEventArgs(WinExplorerItemViewInfo itemInfo, MouseEventArgs mouseInfo) { ItemInfo = itemInfo; MouseInfo = mouseInfo; }
        public WinExplorerItemViewInfo ItemInfo { get; private set; }
        public MouseEventArgs MouseInfo { get; private set; }
    }
    public delegate void WinExplorerViewItemClickEventHandler(object sender, WinExplorerViewItemClickEventArgs e);
    /// <summary>Explorer-like items of the rows; shown as the grid table, a row click raises ItemClick.</summary>
    public class WinExplorerView : ColumnView
    {
        public WinExplorerView() { }
        public WinExplorerView(GridControl grid) : base(grid) { }
        public WinExplorerViewColumns ColumnSet { get; } = new WinExplorerViewColumns();
        public event WinExplorerViewItemClickEventHandler ItemClick;
        internal override bool RaiseCellClick(DataGridViewCellMouseEventArgs e, GridColumn column)
        {
            ItemClick?.Invoke(this, new WinExplorerViewItemClickEventArgs(new WinExplorerItemViewInfo { Row = new GridRow { RowHandle = e.RowIndex, RowKey = GetRow(e.RowIndex) } }, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, 0)));
            return false;
        }
    }
}
