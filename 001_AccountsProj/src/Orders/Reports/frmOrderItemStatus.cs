/*
 * Lists order lines with their delivery status for a date range, in the summary or line-by-line
 * mode chosen by the caller. ReportShowDialog stores the mode in _search before the form loads.
 * Load seeds the dates, widens the filter to every order kind and type, and starts refreshGrid.
 * refreshGrid awaits OrderFDM and binds the result to a grid whose columns are generated from the
 * rows.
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
    /// Order lines and their delivery status, as a summary or line by line.
    /// </summary>
    public partial class frmOrderItemStatus : AppFormBase
    {
        OrderFDM _fdm = new OrderFDM();
        OrderFDM.Search _search = new OrderFDM.Search();
        IList _list;

        public frmOrderItemStatus()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the report as a dialog in the given mode.
        /// </summary>
        public void ReportShowDialog(OrderItemVO.ReportModes reportMode)
        {
            // The mode is set before ShowDialog, so Load and the first refresh already query in
            // it; the window title shows the mode's enum name.
            _search.ReportMode = reportMode;
            this.Text = reportMode.ToString();
            ShowDialog();
        }

        private void frmOrderItemStatus_Load(object sender, EventArgs e)
        {
            try
            {
                dtFrom.DateTime = _search.From;
                dtTo.DateTime = _search.To;
                // No kind or type filter on this screen: every order kind and type is reported.
                _search.OrderKinds = Enum.GetValues(typeof(OrderVO.Kinds)).Cast<OrderVO.Kinds>().ToList();
                _search.OrderTypes = Enum.GetValues(typeof(OrderVO.OrderTypes)).Cast<OrderVO.OrderTypes>().ToList();
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Because the method is async void, its caller returns at the await and cannot catch a
        /// later failure, so errors are handled here. After the await, the binding continues on the
        /// UI thread.
        /// </summary>
        private async void refreshGrid()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtTo.DateTime;
                _list = (IList)(await _fdm.GetOrderItemStatusBy(_search));
                gcReport.DataSource = _list;
                // The columns are regenerated from the returned rows' properties on each refresh,
                // then sized to their contents.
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
                    // Prints the grid as shown; btnPrint only stages _list.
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
