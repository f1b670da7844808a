// Stand-in for DevExpress.Data (DevExpress.Data.vXX.dll): summary types and custom-summary events, selection events,
// unbound column types and sort orders used by the grid, and DevExpress.Export's paste modes.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum CustomSummaryProcess { Start, Calculate, Finalize }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }

    /// <summary>Asked once to start, once per row to calculate, and once to finalize a Custom summary.</summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(object item, bool isTotalSummary) { Item = item; IsTotalSummary = isTotalSummary; }
        public object Item { get; private set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public object TotalValue { get; set; }
        public object FieldValue { get; set; }
        public int RowHandle { get; set; }
        public object Row { get; set; }
        public bool IsTotalSummary { get; private set; }
        public bool IsGroupSummary { get { return !IsTotalSummary; } }
        public int GroupRowHandle { get; set; }
    }
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
        public CollectionChangeAction Action { get; private set; }
        public int ControllerRow { get; private set; }
    }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Export
{
    public enum PasteMode { Default, None, Append, Update }
}
