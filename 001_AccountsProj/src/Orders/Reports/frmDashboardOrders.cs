/*
 * Lists the orders of a date range in a read-only grid whose columns are generated from the rows.
 * _search keeps the filter between refreshes. Load copies its dates into the pickers; refreshGrid
 * reads them back, fills in the currency once, queries OrderFDM and rebinds the grid. A double
 * click opens the focused order in the order screen.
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

namespace AccountsProj.Orders.Reports
{
    /// <summary>
    /// Dashboard of the orders of the period.
    /// </summary>
    public partial class frmDashboardOrders : AppFormBase
    {
        OrderFDM _fdm = new OrderFDM();
        /// <summary>
        /// Its From and To supply the pickers' starting dates. Its Currency, once set, is kept for
        /// every later refresh, because the ?? leaves a set value untouched.
        /// </summary>
        OrderFDM.Search _search = new OrderFDM.Search();
        IList _list;

        public frmDashboardOrders()
        {
            InitializeComponent();
        }

        private void frmDashboardOrders_Load(object sender, EventArgs e)
        {
            try
            {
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
                // OrderDAO.GetBy lists the orders of one currency: the local one, as the other lists take it.
                _search.Currency = _search.Currency ?? new Data.DAO.Accounts.CurrencyDAO().GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.Local)?.Id;
                // The result is cast to the non-generic IList, so the same field serves both the
                // grid and the print step.
                _list = (IList)(_fdm.GetBy(_search));
                gcReport.DataSource = _list;
                // The columns are rebuilt from the rows' properties on every refresh and then
                // sized to fit their contents.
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
                    // Prints the grid as shown. The btnPrint case only stages _list and shows
                    // nothing itself.
                    AppHelper.ShowPrintDefault(gcReport);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvReport, this.Name);
                    break;
            }
        }

        private void gvReport_DoubleClick(object sender, EventArgs e)
        {
            OrderVO order = gvReport.GetRow(gvReport.FocusedRowHandle) as OrderVO;
            // A missing focused row, or a row that is not an OrderVO, does nothing.
            if (order == null) return;
            new AccountsProj.Orders.frmOrder().OrderShow(order.Id);
        }
    }
}
