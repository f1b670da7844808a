/*
 * Shows the invoice movements of a single item within a date range. The static _item must be set
 * before the form opens. On Load it is copied into _search, and the date editors are filled from
 * the search's initial From and To. refreshGrid reads the dates back, awaits GetItemMovementBy and
 * binds the rows, making the Item, Unit and Store columns show names. Double-clicking a row opens
 * its invoice.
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

namespace AccountsProj.Store
{
    /// <summary>
    /// Movements of one item; the caller sets the static _item first.
    /// </summary>
    public partial class frmItemMovement : AppFormBase
    {
        InvoiceFDM _fdm = new InvoiceFDM();
        InvoiceFDM.Search _search = new InvoiceFDM.Search();
        /// <summary>
        /// Holds the last loaded rows so that Print can hand them on.
        /// </summary>
        IList _list;
        /// <summary>
        /// The item whose movement is shown; set by the caller before the form opens.
        /// </summary>
        public static ItemVO _item;

        public frmItemMovement()
        {
            InitializeComponent();
        }

        private void frmItemMovement_Load(object sender, EventArgs e)
        {
            try
            {
                _search.Item = _item;
                if (_item != null) this.Text = _item.Name;
                // The date editors start from whatever From and To _search holds when it is
                // created.
                dtFrom.DateTime = _search.From;
                dtTo.DateTime = _search.To;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// async void cannot pass exceptions to its caller, so errors are caught and shown here.
        /// </summary>
        private async void refreshGrid()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtTo.DateTime;
                _list = (IList)(await _fdm.GetItemMovementBy(_search));
                gcReport.DataSource = _list;
                gvReport.PopulateColumns();
                // Item, unit and store hold objects: their columns show the names.
                foreach (var column in new[] { "Item", "Unit", "Store" }.Select(o => gvReport.Columns[o]))
                {
                    // The caption is taken before FieldName gains the ".Name" suffix, so the
                    // header shows the plain property name.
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
            // The null-conditional chain makes a row without an invoice, or a focused row that is
            // not an InvoiceItemMovementVO, do nothing.
            InvoiceVO invoice = (gvReport.GetRow(gvReport.FocusedRowHandle) as InvoiceItemMovementVO)?.InvoiceItem?.Invoice;
            if (invoice == null) return;
            new AccountsProj.Store.frmInvoice().InvoiceShow(invoice.Kind, invoice.InvoiceProperty, invoice.Id);
        }
    }
}
