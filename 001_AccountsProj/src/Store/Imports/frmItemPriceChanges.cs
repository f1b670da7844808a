/*
 * Lists item price changes whose effect date falls in a chosen range, and opens them for editing.
 * The search object holds the range: on load it fills the date pickers, and each refresh copies
 * the pickers back into it before querying. The query returns rows as object arrays, which are
 * copied into a DataTable so the grid gets column names. Add, Edit and double click open the price
 * change screen and refresh the grid once that call returns.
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

namespace AccountsProj.Store.Imports
{
    /// <summary>
    /// Item price changes whose effect date falls in the period; Add opens a new change, Edit or a
    /// double click the focused one.
    /// </summary>
    public partial class frmItemPriceChanges : AppFormBase
    {
        ItemFDM _fdm = new ItemFDM();
        /// <summary>
        /// Only From and To of this search object are used here.
        /// </summary>
        InvoiceFDM.Search _search = new InvoiceFDM.Search();
        /// <summary>
        /// Holds the last query's rows; Print hands on this list rather than the grid's table.
        /// </summary>
        IList _list;

        public frmItemPriceChanges()
        {
            InitializeComponent();
        }

        private void frmItemPriceChanges_Load(object sender, EventArgs e)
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
                _list = new Data.DAO.Store.ItemPriceChangeDAO().GetItemPriceChangesByEffectDate(_search.From, _search.To, null);
                // The rows are the query's columns in select order; named, so the grid shows them.
                var table = new System.Data.DataTable();
                foreach (string column in new[] { "Id", "Code", "Number", "EnglishName", "LocalName", "EffectDate", "ChangedDate", "Status", "ItemsCount" })
                    table.Columns.Add(column, typeof(object));
                // Each row must be an object array; any other element type throws here and is
                // shown by the catch.
                foreach (object[] row in _list)
                    table.Rows.Add(row);
                gcReport.DataSource = table;
                // Columns are rebuilt from the new table on every refresh.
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
                case "btnAdd":
                    // An empty id opens the price change screen on a new batch.
                    new frmItemPriceChange().ItemPriceChangeShow(Guid.Empty, true);
                    refreshGrid();
                    break;
                case "btnEdit":
                    // Edit reuses the double-click handler, so it acts on the focused row.
                    gvReport_DoubleClick(sender, e);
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
            }
        }

        private void gvReport_DoubleClick(object sender, EventArgs e)
        {
            var row = gvReport.GetRow(gvReport.FocusedRowHandle) as System.Data.DataRowView;
            // With no focused row, or an Id that is not a Guid (such as DBNull), nothing opens.
            if (row == null || !(row["Id"] is Guid)) return;
            new frmItemPriceChange().ItemPriceChangeShow((Guid)row["Id"], true);
            refreshGrid();
        }
    }
}
