using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;

namespace AccountsProj.Accounts.Dashboard
{
    /// <summary>
    /// The accounts dashboard: the main accounts of the first tree level with their debit, credit
    /// and balance over the current financial year, through the general trial balance.
    /// </summary>
    public partial class frmDashboardAccounts : AppFormBase
    {
        #region Fields

        private IList<TrialBalanceVO> _list = new List<TrialBalanceVO>();
        private readonly TeacherFDM _fdm = new TeacherFDM();

        #endregion

        #region Constructor

        public frmDashboardAccounts()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// Any report kind other than the three comparison kinds is the general trial balance
        /// (TeacherFDM.GetBy).
        /// </summary>
        private async void refreshDashboard()
        {
            try
            {
                // The current financial year's movements (the year of the calendar may hold none).
                Data.VO.Settings.FinancialYearVO year = new Data.DAO.Settings.FinancialYearDAO().GetAll(Data.VO.Settings.FinancialYearVO.Kinds.FinancialYear).FirstOrDefault(o => o.IsCurrent);
                TeacherFDM.Search search = new TeacherFDM.Search
                {
                    From = year?.FinancialYearStart ?? new DateTime(DateTime.Now.Year, 1, 1),
                    To = year?.FinancialYearEnd ?? DateTime.Now.Date,
                    Type = (TrialBalanceVO.Types)(-1),
                    ShowParent = true,
                    TreeLevel = 1,
                    Currency = new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local)
                };
                _list = (await _fdm.GetBy(search)).Where(o => o.TreeLevel <= 1).ToList();
                // The trial balance totals only accounts of level 0; the Total row is the sum of the rows listed.
                TrialBalanceVO total = _list.Single(o => o.IsBalanceSheetTotal);
                total.Debit = _list.Where(o => o != total).Sum(o => o.Debit);
                total.Credit = _list.Where(o => o != total).Sum(o => o.Credit);
                gcDashboard.DataSource = _list;
                gvDashboard.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            byte visibleIndex = 0;
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الكود" : "Code" });
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Name", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Debit", FieldName = "Debit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Credit", FieldName = "Credit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvDashboard.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Balance", FieldName = "Balance", Caption = AppHelper.RightToLeft ? "الرصيد" : "Balance" });
            gvDashboard.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmDashboardAccounts_Load(object sender, EventArgs e)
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
