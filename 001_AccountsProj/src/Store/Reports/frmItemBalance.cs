/*
 * Lists item balances per store for a date range in a read-only grid, narrowed to one item when
 * another form passed one in. Load seeds the shared search, mirrors its dates into the pickers and
 * calls refreshGrid. refreshGrid reads the pickers back, fetches rows into _list, binds them and
 * relabels the object columns. Toolbar buttons rerun the refresh, close, print or open grid
 * customization, and errors are shown through AppHelper instead of thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Store;
using FDM.Store;

namespace AccountsProj.Store.Reports
{
    /// <summary>
    /// Balance of the items by store.
    /// </summary>
    public partial class frmItemBalance : AppFormBase
    {
        InvoiceFDM _fdm = new InvoiceFDM();
        InvoiceFDM.Search _search = new InvoiceFDM.Search();
        IList _list;

        public frmItemBalance()
        {
            InitializeComponent();
        }

        private void frmItemBalance_Load(object sender, EventArgs e)
        {
            try
            {
                // The item index hands the focused item over through AppHelper.ObjectList.
                var item = AppHelper.ObjectList?.OfType<ItemVO>().LastOrDefault();
                // If ObjectList is null, the whole chain short-circuits to null. If it holds no
                // ItemVO, the search is left as constructed.
                if (item != null)
                {
                    _search.Item = item;
                    _search.ItemIds = new List<Guid> { item.Id };
                }
                // The pickers take the search's dates first because refreshGrid copies the pickers
                // back into _search. Skipping this would replace the search's starting dates with
                // whatever the pickers held.
                dtFrom.DateTime = _search.From;
                dtTo.DateTime = _search.To;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void refreshGrid()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtTo.DateTime;
                _list = (IList)(_fdm.GetItemBalanceByStore(_search));
                gcReport.DataSource = _list;
                gvReport.PopulateColumns();
                // Item, unit and store hold objects: their columns show the names.
                foreach (var column in new[] { "Item", "Unit", "Store" }.Select(o => gvReport.Columns[o]))
                {
                    // PopulateColumns rebuilds the columns on every refresh, so this renaming runs
                    // again on fresh columns each time. Caption is set before FieldName changes so
                    // the header stays plain: the Store column gets caption Store, then binds to
                    // Store.Name.
                    column.Caption = column.FieldName;
                    column.FieldName += ".Name";
                }
                gvReport.BestFitColumns();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnPrint":
                    // The rows on screen reach the print dialog through currentObj.
                    AppFormBase.currentObj = _list;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcReport);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvReport, this.Name);
                    break;
            }
        }

        private void gvReport_DoubleClick(object sender, EventArgs e)
        {
        }
    }
}
