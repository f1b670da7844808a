/*
 * Shows, in a read-only grid, the vouchers of the last 30 days grouped by voucher kind, with a
 * count and a local-currency total for each kind. On load the columns are built first and the data
 * is fetched after them. The Refresh button repeats only the fetch, and each fetch replaces the
 * whole list bound to the grid.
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

namespace AccountsProj.Accounts.Dashboard
{
    /// <summary>
    /// The voucher dashboard: the vouchers of the last 30 days, counted and totalled by kind.
    /// </summary>
    public partial class frmDashboardVoucher : AppFormBase
    {
        /// <summary>
        /// One line of the dashboard: a voucher kind with its count and total.
        /// </summary>
        public class VoucherKindTotal
        {
            public string Kind { get; set; }
            public int Count { get; set; }
            public decimal Total { get; set; }
        }

        #region Fields

        /// <summary>
        /// Rebuilt on each refresh and bound to the grid; the grid columns find its values through
        /// the property names of VoucherKindTotal.
        /// </summary>
        private IList<VoucherKindTotal> _list = new List<VoucherKindTotal>();
        private readonly VoucherFDM _fdm = new VoucherFDM();

        #endregion

        #region Constructor

        public frmDashboardVoucher()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        private void refreshDashboard()
        {
            try
            {
                // The range runs from midnight 30 days ago to midnight today, both taken from the
                // date part of the current clock.
                IList<VoucherVO> vouchers = _fdm.GetBy(new VoucherFDM.Search { From = DateTime.Now.Date.AddDays(-30), To = DateTime.Now.Date });
                // The label comes from the first voucher of each kind, or from the kind value
                // itself when that description is null; three vouchers of one kind with LocalTotal
                // 100, 50 and 25 give Count 3 and Total 175.
                _list = vouchers.GroupBy(o => o.VoucherKind)
                    .Select(o => new VoucherKindTotal { Kind = o.First().VoucherKindDescription ?? o.Key.ToString(), Count = o.Count(), Total = o.Sum(v => v.LocalTotal) })
                    .ToList();
                gcDashboard.DataSource = _list;
                gvDashboard.RefreshData();
            }
            catch (Exception ex)
            {
                // If the fetch fails, _list and the grid keep the previous result, since both are
                // assigned only after the fetch returns.
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            // Each FieldName must match a VoucherKindTotal property name, and visibleIndex gives
            // the column order 0, 1, 2.
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Kind", FieldName = "Kind", Caption = AppHelper.RightToLeft ? "النوع" : "Kind" });
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Count", FieldName = "Count", Caption = AppHelper.RightToLeft ? "العدد" : "Count" });
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Total", FieldName = "Total", Caption = AppHelper.RightToLeft ? "الإجمالي" : "Total" });
            gvDashboard.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmDashboardVoucher_Load(object sender, EventArgs e)
        {
            createGrid();
            refreshDashboard();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            refreshDashboard();
        }

        #endregion
    }
}
