/*
 * Lists vouchers in a grid and shows their count and local total underneath. The list can be
 * narrowed by the toolbar search text, a date range and a voucher kind. Every reload goes through
 * refreshGrid: it fills the shared _search object, asks VoucherFDM for matches into _list and
 * hands that list to showList. Add, edit and delete all end with refreshGrid, so the grid reloads
 * once the other screen closes or the removal is done. On load the columns are built before the
 * saved grid layout is restored, and the layout is saved again under the form's Name when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Accounts;

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The voucher list: the vouchers of a period, of one kind or of all kinds, matching the
    /// toolbar search text. Editing opens the voucher's own screen through VoucherHelper.VoucherEdit.
    /// Opened with a list of vouchers in currentObj (the cheque screen does), it shows that list.
    /// </summary>
    public partial class frmVoucherindex : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Rows behind both the grid and the total label; replaced on every refresh, or by the list
        /// handed in through currentObj.
        /// </summary>
        private IList<VoucherVO> _list = new List<VoucherVO>();
        private readonly VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// One search object reused on every refresh; all four criteria are overwritten each time,
        /// so no earlier value carries over.
        /// </summary>
        private readonly VoucherFDM.Search _search = new VoucherFDM.Search();

        #endregion

        #region Constructor

        public frmVoucherindex()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// The kinds offered in the kind box, the first entry standing for every kind.
        /// </summary>
        private static readonly VoucherVO.VoucherKinds[] _kinds =
        {
            VoucherVO.VoucherKinds.Receipt, VoucherVO.VoucherKinds.Payment, VoucherVO.VoucherKinds.EntryVoucher,
            VoucherVO.VoucherKinds.OpeningBalance, VoucherVO.VoucherKinds.ChequeVoucher
        };

        private void refreshGrid()
        {
            // The search text comes from the toolbar item named "tbSearch".
            _search.Code = tsVoucherIndex.Items["tbSearch"].Text;
            _search.From = dtFromDate.DateTime;
            _search.To = dtToDate.DateTime;
            // Index 0 is the "All" entry and -1 means nothing is chosen; both give null, which
            // means no kind filter. Index n from 1 up maps to _kinds[n - 1], so index 1 is Receipt
            // and index 5 is ChequeVoucher. This relies on the load adding the kinds in _kinds
            // order right after "All".
            _search.VoucherKind = cmbKind.SelectedIndex <= 0 ? (VoucherVO.VoucherKinds?)null : _kinds[cmbKind.SelectedIndex - 1];
            _list = _fdm.GetBy(_search);
            showList();
        }

        private void showList()
        {
            gcVoucherIndex.DataSource = _list;
            gvVoucherIndex.RefreshData();
            // Count and sum of LocalTotal, worded in Arabic or English by AppHelper.RightToLeft.
            // Three vouchers of 100, 250.5 and 49.5 give "Vouchers = 3   Total = 400.00"; an empty
            // list gives 0 and 0.00.
            lblTotal.Text = (AppHelper.RightToLeft ? "عدد السندات = " : "Vouchers = ") + _list.Count.ToString()
                + (AppHelper.RightToLeft ? "   الإجمالي = " : "   Total = ") + _list.Sum(o => o.LocalTotal).ToString("N2");
        }

        private void voucherEdit()
        {
            GridView gridView = gvVoucherIndex;
            // The helper takes the view by ref; passing a local copy means a reassignment inside
            // the helper cannot replace the form's field.
            Common.VoucherHelper.VoucherEdit(ref gridView, this);
            // Reloads after every edit attempt, which also replaces a list that was passed in
            // through currentObj.
            refreshGrid();
        }

        private void voucherDelete()
        {
            // A negative handle means no data row is focused, so there is nothing to delete.
            if (gvVoucherIndex.FocusedRowHandle < 0)
            {
                return;
            }
            VoucherVO row = (VoucherVO)gvVoucherIndex.GetRow(gvVoucherIndex.FocusedRowHandle);
            // When the delete prompt returns true, nothing is removed.
            if (AppHelper.GetResultDialogResultDelete(row.Code.ToString()))
            {
                return;
            }
            // The voucher is fetched again by Id instead of handing the grid row to
            // RemoveToRecycle.
            VoucherVO voucher = _fdm.GetVoucherById(row.Id);
            // Whatever RemoveToRecycle returns is shown to the user as a message.
            AppHelper.ShowMessage(this, _fdm.RemoveToRecycle(voucher));
            refreshGrid();
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            // visibleIndex counts from 0 to 6 to fix the column order; each FieldName must match a
            // VoucherVO property for its cells to fill.
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الرقم" : "Number" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherDate", FieldName = "VoucherDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherKindDescription", FieldName = "VoucherKindDescription", Caption = AppHelper.RightToLeft ? "النوع" : "Kind" });
            // The dotted FieldName reads the Name of the voucher's VoucherProperty.
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherProperty.Name", FieldName = "VoucherProperty.Name", Caption = AppHelper.RightToLeft ? "نوع السند" : "Voucher Type" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalTotal", FieldName = "LocalTotal", Caption = AppHelper.RightToLeft ? "الإجمالي" : "Total" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "IsPost", FieldName = "IsPost", Caption = AppHelper.RightToLeft ? "مرحل" : "Posted" });
            gvVoucherIndex.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            // Cells are read-only; the grid only picks the row for edit, delete or double-click.
            gvVoucherIndex.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmVoucherindex_Load(object sender, EventArgs e)
        {
            try
            {
                cmbKind.Properties.Items.Add(AppHelper.RightToLeft ? "الكل" : "All");
                foreach (VoucherVO.VoucherKinds kind in _kinds)
                {
                    // A throwaway VoucherVO supplies the kind's description; the enum name is used
                    // when that description is null.
                    cmbKind.Properties.Items.Add(new VoucherVO { VoucherKind = kind }.VoucherKindDescription ?? kind.ToString());
                }
                // Starting on "All" means the first refresh applies no kind filter.
                cmbKind.SelectedIndex = 0;
                // The default period runs from 1 January of the current year to today.
                dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
                dtToDate.DateTime = DateTime.Now.Date;
                createGrid();
                // Restoring after createGrid lets the saved layout apply to columns that already
                // exist; the key is the form's Name, the same key used when saving on close.
                AppHelper.RestoreLayoutFromXml(gvVoucherIndex, Name);
                if (currentObj is IList<VoucherVO> vouchers)
                {
                    // Opened with a list of vouchers: that list is shown until the next refresh.
                    _list = vouchers;
                    // Cleared after use; the print branch later sets currentObj to _list.
                    currentObj = null;
                    showList();
                    return;
                }
                refreshGrid();
            }
            catch (Exception ex)
            {
                // A failure during load is shown, and the form stays open with whatever was filled
                // before the failure.
                AppHelper.ShowException(this, ex);
            }
        }

        private void frmVoucherindex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved on every close, whatever caused it.
            AppHelper.SaveLayoutToXml(gvVoucherIndex, Name);
        }

        private void tsVoucherIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        // A new voucher always opens in the entry voucher screen, whatever kind is
                        // chosen in the box.
                        new frmEntryVoucher().VoucherShowDialog();
                        refreshGrid();
                        break;
                    case "btnEdit":
                        voucherEdit();
                        break;
                    case "btnDelete":
                        voucherDelete();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                    case "btnPrintDefault":
                        // currentObj is set to the rows now shown before the print call is made.
                        currentObj = _list;
                        AppHelper.ShowPrintDefault(gcVoucherIndex);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvVoucherIndex_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // A double-click anywhere in the grid takes the same edit path as the Edit button.
                voucherEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
