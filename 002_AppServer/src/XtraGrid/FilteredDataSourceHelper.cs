using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;

namespace AppServer.XtraGrid
{
    /// <summary>
    /// What a grid shows after its filter, as a list of the bound items (for printing what the
    /// user sees).
    /// </summary>
    public static class FilteredDataSourceHelper
    {
        /// <summary>
        /// The items of list shown by gridView after its filter and sort, in the view's order.
        /// Items the view does not show are left out.
        /// </summary>
        public static IList<T> GetFilteredDataSource<T>(GridView gridView, IList<T> list)
        {
            var result = new List<T>();
            if (list == null) return result;
            for (int rowHandle = 0; rowHandle < gridView.RowCount; rowHandle++)
            {
                object row = gridView.GetRow(rowHandle);
                if (row is T && list.Contains((T)row)) result.Add((T)row);
            }
            return result;
        }
    }
}
