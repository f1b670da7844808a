using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace AppServer.XtraGrid
{
    /// <summary>
    /// Lets the column headers of a grid view grow to show long captions on several lines.
    /// </summary>
    public class AutoHeightHelper
    {
        private readonly GridView _view;

        public AutoHeightHelper(GridView view)
        {
            _view = view;
        }

        /// <summary>
        /// Header captions wrap, so the header panel takes the height the longest caption needs.
        /// </summary>
        public void EnableColumnPanelAutoHeight()
        {
            foreach (GridColumn column in _view.Columns)
                column.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
        }
    }
}
