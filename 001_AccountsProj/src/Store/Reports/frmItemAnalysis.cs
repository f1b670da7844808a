/*
 * Analyses items over a date range, narrowed to one item when another form has left an ItemVO in
 * AppHelper.ObjectList. Load sets that item on the search, seeds the date editors from the search
 * and starts refreshGrid. refreshGrid awaits InvoiceFDM's analysis and binds the rows. Because
 * refreshGrid is async void, neither Load nor the Refresh item waits for it, and the grid fills
 * when the query completes.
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
    /// Sales and purchase analysis of the items.
    /// </summary>
    public partial class frmItemAnalysis : AppFormBase
    {
        InvoiceFDM _fdm = new InvoiceFDM();
        InvoiceFDM.Search _search = new InvoiceFDM.Search();
        IList _list;

        public frmItemAnalysis()
        {
            InitializeComponent();
        }

        private void frmItemAnalysis_Load(object sender, EventArgs e)
        {
            try
            {
                // The item index hands the focused item over through AppHelper.ObjectList.
                var item = AppHelper.ObjectList?.OfType<ItemVO>().LastOrDefault();
                if (item != null)
                {
                    _search.Item = item;
                    // ItemIds is replaced, not added to, so only this item's id stays in it.
                    _search.ItemIds = new List<Guid> { item.Id };
                }
                dtFrom.DateTime = _search.From;
                dtTo.DateTime = _search.To;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private async void refreshGrid()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtTo.DateTime;
                // The await resumes on the form's thread, so the binding below runs on the UI
                // thread, and errors from the query land in this method's catch.
                _list = (IList)(await _fdm.GetItemAnalysis(_search));
                gcReport.DataSource = _list;
                gvReport.PopulateColumns();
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
