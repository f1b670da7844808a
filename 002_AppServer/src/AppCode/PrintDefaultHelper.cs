using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AppServer.AppCode
{
    /// <summary>
    /// The default print of a screen: the grid, layout, tree or pivot as it is shown, headed by
    /// the title lines the screen puts in tupleList (Arabic, English) just before printing.
    /// </summary>
    public class PrintDefaultHelper
    {
        /// <summary>
        /// Title lines of the next default print: Item1 in Arabic, Item2 in English. Cleared after
        /// each print.
        /// </summary>
        public static List<Tuple<string, string>> tupleList = new List<Tuple<string, string>>();

        /// <summary>
        /// The title lines in the user's language, one per line; empty lines are left out.
        /// </summary>
        private string title()
        {
            var lines = (tupleList ?? new List<Tuple<string, string>>())
                .Select(o => AppHelper.RightToLeft ? o.Item1 : o.Item2)
                .Where(o => !string.IsNullOrEmpty(o));
            string titleText = string.Join(Environment.NewLine, lines);
            tupleList = new List<Tuple<string, string>>();
            return titleText;
        }

        public void ShowPrintDefault(GridControl gridControl)
        {
            string caption = title();
            var view = gridControl.MainView;
            if (view != null && !string.IsNullOrEmpty(caption)) view.ViewCaption = caption;
            gridControl.ShowRibbonPrintPreview();
        }

        public void ShowPrintDefault(LayoutControl layoutControl)
        {
            title();
            layoutControl.ShowRibbonPrintPreview();
        }

        public void ShowPivotGridPrintDefault(PivotGridControl pivotGridControl)
        {
            title();
            pivotGridControl.ShowRibbonPrintPreview();
        }

        public void ShowPrintDefault(TreeList treeList)
        {
            title();
            treeList.ShowRibbonPrintPreview();
        }
    }
}
