/*
 * Shows, in a read-only grid, the vouchers that VoucherFDM returns for a date range. Load seeds
 * the two date pickers from the default range held by a LeaseFDM.Search object, builds four fixed
 * columns and runs the first query. Refresh copies the pickers back into that same search object
 * and queries again. The latest result stays in _list so that Print can hand it to currentObj.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using DevExpress.XtraGrid.Columns;
using Data.VO.Accounts;
using FDM.Accounts;
using FDM.RealEstate;

namespace RealEstateApp.Reports
{
    /// <summary>
    /// The vouchers of the leases in the chosen period, as VoucherFDM.GetLeaseVouvherReportBy gives them.
    /// </summary>
    public partial class frmLeaseVoucherReport : AppFormBase
    {
        VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// Holds the date range between calls: its initial From and To fill the pickers, and
        /// refreshGrid overwrites them with whatever the user picked.
        /// </summary>
        LeaseFDM.Search _search = new LeaseFDM.Search();
        IList<VoucherVO> _list = new List<VoucherVO>();

        public frmLeaseVoucherReport()
        {
            InitializeComponent();
        }

        private void frmLeaseVoucherReport_Load(object sender, EventArgs e)
        {
            try
            {
                // The pickers must be set before refreshGrid runs, because it reads them back into
                // _search; otherwise the first query would use whatever the pickers held.
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                createGrid();
                gvMain.OptionsBehavior.Editable = false;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            addColumn("Code", HelperName.Code);
            addColumn("VoucherDate", HelperName.Date);
            addColumn("VoucherKindDescription", HelperName.Type);
            addColumn("Note", HelperName.Note);
        }

        private void addColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            // Placing each column at the current column count shows the columns in the order they
            // are added: Code at 0, VoucherDate at 1, and so on.
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void refreshGrid()
        {
            _search.From = dtFrom.Value;
            _search.To = dtTo.Value;
            _list = _fdm.GetLeaseVouvherReportBy(_search);
            gcMain.DataSource = _list;
            gvMain.RefreshData();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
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
                        // Print hands over the list from the last query, so it reflects the dates
                        // of the last refresh, not dates changed since.
                        currentObj = _list;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
