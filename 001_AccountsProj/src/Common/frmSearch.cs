/*
 * Searches the vouchers of a date range for typed text and lists them in a read-only grid.
 * refreshGrid queries VoucherFDM up to three times, merges the hits into _list with one row per
 * voucher, and binds that list to the grid. The toolbar reuses _list for printing. The grid's
 * columns are built in code on load; the user's layout is restored then and saved again on
 * closing, under the form's Name. A double click hands the grid to VoucherHelper, which opens the
 * focused voucher.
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

namespace AccountsProj.Common
{
    /// <summary>
    /// Voucher search: the vouchers of a period whose number, document or special number holds the
    /// typed text. A double click opens the voucher's own screen.
    /// </summary>
    public partial class frmSearch : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Holds the rows last bound to the grid; both print buttons pass this same list on through
        /// currentObj.
        /// </summary>
        private IList<VoucherVO> _list = new List<VoucherVO>();
        private readonly VoucherFDM _fdm = new VoucherFDM();

        #endregion

        #region Constructor

        public frmSearch()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void refreshGrid()
        {
            // The text is trimmed, so text of only spaces counts as empty: then only the number
            // query runs, and the document and special-number queries are skipped.
            string searchText = txtSearch.Text.Trim();
            List<VoucherVO> found = new List<VoucherVO>();
            found.AddRange(_fdm.GetBy(new VoucherFDM.Search { From = dtFromDate.DateTime, To = dtToDate.DateTime, Code = searchText }));
            if (searchText.Length > 0)
            {
                found.AddRange(_fdm.GetBy(new VoucherFDM.Search { From = dtFromDate.DateTime, To = dtToDate.DateTime, Document = searchText }));
                found.AddRange(_fdm.GetBy(new VoucherFDM.Search { From = dtFromDate.DateTime, To = dtToDate.DateTime, SpecialNumber = searchText }));
            }
            // A voucher found by more than one query appears once, because grouping by Id keeps
            // its first hit; the rows are then sorted by date. For text "15" that matches voucher
            // A by number and by document, found holds A twice, the grid shows one row, and the
            // total reads 1.
            _list = found.GroupBy(o => o.Id).Select(o => o.First()).OrderBy(o => o.VoucherDate).ToList();
            gcSearch.DataSource = _list;
            gvSearch.RefreshData();
            // The count is of rows after merging, not of query hits.
            lblTotal.Text = (AppHelper.RightToLeft ? "النتائج = " : "Found = ") + _list.Count.ToString();
        }

        private void createGrid()
        {
            // The post-increment gives the six columns visible positions 0 to 5, in the order they
            // are added.
            byte visibleIndex = 0;
            gvSearch.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الرقم" : "Number" });
            gvSearch.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherDate", FieldName = "VoucherDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            gvSearch.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherKindDescription", FieldName = "VoucherKindDescription", Caption = AppHelper.RightToLeft ? "النوع" : "Kind" });
            gvSearch.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Document", FieldName = "Document", Caption = AppHelper.RightToLeft ? "المستند" : "Document" });
            gvSearch.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalTotal", FieldName = "LocalTotal", Caption = AppHelper.RightToLeft ? "الإجمالي" : "Total" });
            gvSearch.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            // Cells cannot be edited here; a voucher is changed through its own screen, opened by
            // a double click.
            gvSearch.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmSearch_Load(object sender, EventArgs e)
        {
            // The default range runs from January 1 of the current year to today. The grid stays
            // empty until a search or a refresh.
            dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
            dtToDate.DateTime = DateTime.Now.Date;
            // The columns must exist before the saved layout is applied to them, so createGrid
            // runs first.
            createGrid();
            AppHelper.RestoreLayoutFromXml(gvSearch, Name);
        }

        private void frmSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The layout is stored under the same Name key that Load restores from.
            AppHelper.SaveLayoutToXml(gvSearch, Name);
        }

        private void tsSearch_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                    case "btnPrintDefault":
                        // Both print buttons hand the current rows to the print step through
                        // currentObj before showing it.
                        currentObj = _list;
                        AppHelper.ShowPrintDefault(gcSearch);
                        break;
                    case "btnShowCustomization":
                        AppHelper.ShowCustomizationGridForm(gvSearch, Name);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvSearch_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // VoucherEdit takes its grid by ref. Passing a local copy means the call cannot
                // replace gvSearch itself.
                GridView gridView = gvSearch;
                VoucherHelper.VoucherEdit(ref gridView, this);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
