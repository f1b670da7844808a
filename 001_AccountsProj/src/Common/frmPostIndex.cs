/*
 * Lists the vouchers within a date range that are not yet posted, and posts the focused one or all
 * listed ones through VoucherFDM. refreshGrid fills the shared _search from the date pickers with
 * IsPosted false and rebinds _list. post re-reads each voucher before posting it and then calls
 * refreshGrid, so posted vouchers drop out of the list. Load sets the default range, builds the
 * columns, restores the saved layout and loads the grid, and closing saves the layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Common
{
    /// <summary>
    /// Posting: the vouchers of a period that are not posted yet, posted one by one or all at once
    /// through VoucherFDM.VoucherPost.
    /// </summary>
    public partial class frmPostIndex : AppFormBase
    {
        #region Fields

        private IList<VoucherVO> _list = new List<VoucherVO>();
        private readonly VoucherFDM _fdm = new VoucherFDM();
        /// <summary>
        /// Criteria object reused for every load; refreshGrid overwrites all three fields it uses
        /// each time.
        /// </summary>
        private readonly VoucherFDM.Search _search = new VoucherFDM.Search();

        #endregion

        #region Constructor

        public frmPostIndex()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void refreshGrid()
        {
            _search.From = dtFromDate.DateTime;
            _search.To = dtToDate.DateTime;
            // Only unposted vouchers are listed.
            _search.IsPosted = false;
            _list = _fdm.GetBy(_search);
            gcPost.DataSource = _list;
            gvPost.RefreshData();
            lblTotal.Text = (AppHelper.RightToLeft ? "سندات غير مرحلة = " : "Unposted vouchers = ") + _list.Count.ToString();
        }

        private void post(IEnumerable<VoucherVO> vouchers)
        {
            // Iterates over a copy taken up front, so the given sequence is enumerated once even
            // when it is _list itself.
            foreach (VoucherVO row in vouchers.ToList())
            {
                // Re-reads each voucher by Id and skips one that is no longer found or was already
                // posted since the list loaded, so nothing is posted twice from a stale grid.
                VoucherVO voucher = _fdm.GetVoucherById(row.Id);
                if (voucher != null && !voucher.IsPost)
                {
                    // If a post throws, the vouchers before it stay posted, the loop stops, and
                    // the grid isn't refreshed until the next refresh.
                    _fdm.VoucherPost(voucher);
                }
            }
            refreshGrid();
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            gvPost.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الرقم" : "Number" });
            gvPost.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherDate", FieldName = "VoucherDate", Caption = AppHelper.RightToLeft ? "التاريخ" : "Date" });
            gvPost.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "VoucherKindDescription", FieldName = "VoucherKindDescription", Caption = AppHelper.RightToLeft ? "النوع" : "Kind" });
            gvPost.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "LocalTotal", FieldName = "LocalTotal", Caption = AppHelper.RightToLeft ? "الإجمالي" : "Total" });
            gvPost.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Note", FieldName = "Note", Caption = AppHelper.RightToLeft ? "البيان" : "Note" });
            gvPost.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmPostIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // The default range runs from the first day of the current year to today's date at
                // midnight.
                dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
                dtToDate.DateTime = DateTime.Now.Date;
                createGrid();
                // Runs after createGrid, so the columns exist when the saved layout is applied.
                AppHelper.RestoreLayoutFromXml(gvPost, Name);
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void frmPostIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppHelper.SaveLayoutToXml(gvPost, Name);
        }

        private void tsPost_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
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
                        // Hands the listed vouchers to the base form's currentObj before printing
                        // the grid.
                        currentObj = _list;
                        AppHelper.ShowPrintDefault(gcPost);
                        break;
                    case "btnShowCustomization":
                        // Opens the grid customization under the same Name key used for saving the
                        // layout.
                        AppHelper.ShowCustomizationGridForm(gvPost, Name);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnPost_Click(object sender, EventArgs e)
        {
            try
            {
                // With no row focused, nothing is posted.
                if (gvPost.FocusedRowHandle < 0)
                {
                    return;
                }
                post(new[] { (VoucherVO)gvPost.GetRow(gvPost.FocusedRowHandle) });
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnPostAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Posts every voucher currently listed, which is the last loaded range, not the
                // dates now in the pickers if they were changed without a refresh.
                post(_list);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
