/*
 * Shows a trial balance grid. Refresh copies the dates, check boxes and report kind into one
 * reused search object, awaits TeacherFDM.GetBy, binds the rows and writes debit and credit totals
 * below the grid. Load fills the report kinds and default dates, then builds the columns before
 * restoring the saved grid layout. Closing saves that layout again under the form's Name. Print
 * hands the rows from the last refresh to currentObj.
 */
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

namespace AccountsProj.Accounts
{
    /// <summary>
    /// The trial balance: for each account the movements before and during the chosen period and
    /// the closing balance, through TeacherFDM.GetBy. The report kind picks the general trial
    /// balance or one of the comparison reports.
    /// </summary>
    public partial class frmTrialBalance : AppFormBase
    {
        #region Fields

        /// <summary>
        /// Starts empty so that printing before any refresh passes an empty list rather than null.
        /// </summary>
        private IList<TrialBalanceVO> _list = new List<TrialBalanceVO>();
        private readonly TeacherFDM _fdm = new TeacherFDM();
        /// <summary>
        /// One instance lives as long as the form, so its Currency keeps the value it got on the
        /// first refresh and is not looked up again.
        /// </summary>
        private readonly TeacherFDM.Search _search = new TeacherFDM.Search();

        #endregion

        #region Constructor

        public frmTrialBalance()
        {
            InitializeComponent();
        }

        #endregion

        #region Functions

        /// <summary>
        /// The first entry of the report kind is the general trial balance: TeacherFDM.GetBy sends
        /// every value other than Comparison, Monthly and Yearly there.
        /// </summary>
        private async void refreshGrid()
        {
            try
            {
                // Every refresh reads all filters again from the controls, so a change shows only
                // after Refresh is clicked.
                _search.From = dtFromDate.DateTime;
                // Amounts are read in the local currency unless another one was given.
                _search.Currency = _search.Currency ?? new CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Local);
                _search.To = dtToDate.DateTime;
                _search.ShowZeroAccount = chkShowZeroAccount.Checked;
                _search.ShowParent = chkShowParent.Checked;
                // Every level of the chart: TrialBalanceBE keeps rows up to TreeLevel, 100 and over meaning all.
                _search.TreeLevel = 100;
                // Selected index 0 and no selection (-1) both give -1; index 1 gives 0 and index 3
                // gives 2.
                _search.Type = cmbType.SelectedIndex <= 0 ? (TrialBalanceVO.Types)(-1) : (TrialBalanceVO.Types)(cmbType.SelectedIndex - 1);
                // Each click starts its own call, and whichever call finishes last leaves its rows
                // in _list and the grid.
                _list = await _fdm.GetBy(_search);
                gcTrialBalance.DataSource = _list;
                gvTrialBalance.RefreshData();
                // Only rows whose NodeType is Sub are summed, so rows of any other node type never
                // enter the totals. N2 gives two decimals with group separators, e.g. 1234.5
                // becomes 1,234.50 in an en-US culture.
                lblTotal.Text = (AppHelper.RightToLeft ? "مدين = " : "Debit = ") + _list.Where(o => o.NodeType == AccountVO.NodeTypes.Sub).Sum(o => o.Debit).ToString("N2")
                    + (AppHelper.RightToLeft ? "   دائن = " : "   Credit = ") + _list.Where(o => o.NodeType == AccountVO.NodeTypes.Sub).Sum(o => o.Credit).ToString("N2");
            }
            catch (Exception ex)
            {
                // Any failure in the search or the binding lands here, because the await sits
                // inside the try.
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // Ten columns take indexes 0 to 9 in the order they are added.
            byte visibleIndex = 0;
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Code", FieldName = "Code", Caption = AppHelper.RightToLeft ? "الكود" : "Code" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Name", FieldName = "Name", Caption = AppHelper.RightToLeft ? "الحساب" : "Account" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BeforeSelectedPeriodDebit", FieldName = "BeforeSelectedPeriodDebit", Caption = AppHelper.RightToLeft ? "مدين سابق" : "Previous Debit" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BeforeSelectedPeriodCredit", FieldName = "BeforeSelectedPeriodCredit", Caption = AppHelper.RightToLeft ? "دائن سابق" : "Previous Credit" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "DuringSelectedPeriodDebit", FieldName = "DuringSelectedPeriodDebit", Caption = AppHelper.RightToLeft ? "مدين الفترة" : "Period Debit" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "DuringSelectedPeriodCredit", FieldName = "DuringSelectedPeriodCredit", Caption = AppHelper.RightToLeft ? "دائن الفترة" : "Period Credit" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Debit", FieldName = "Debit", Caption = AppHelper.RightToLeft ? "مدين" : "Debit" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "Credit", FieldName = "Credit", Caption = AppHelper.RightToLeft ? "دائن" : "Credit" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BalanceDebit", FieldName = "BalanceDebit", Caption = AppHelper.RightToLeft ? "رصيد مدين" : "Balance Debit" });
            gvTrialBalance.Columns.Add(new GridColumn { VisibleIndex = visibleIndex++, Name = "BalanceCredit", FieldName = "BalanceCredit", Caption = AppHelper.RightToLeft ? "رصيد دائن" : "Balance Credit" });
            // The grid is read-only; the rows change only through Refresh.
            gvTrialBalance.OptionsBehavior.Editable = false;
        }

        #endregion

        #region EventHandlers

        private void frmTrialBalance_Load(object sender, EventArgs e)
        {
            // The items must be added before SelectedIndex is set, or index 0 would not exist yet.
            cmbType.Properties.Items.AddRange(AppHelper.RightToLeft
                ? new object[] { "ميزان المراجعة", "مقارنة", "شهري", "سنوي" }
                : new object[] { "General", "Comparison", "Monthly", "Yearly" });
            cmbType.SelectedIndex = 0;
            // The default period runs from 1 January of the current year to today. The grid stays
            // empty until Refresh is clicked, because Load does not query.
            dtFromDate.DateTime = new DateTime(DateTime.Now.Year, 1, 1);
            dtToDate.DateTime = DateTime.Now.Date;
            // The columns must exist before the saved layout is restored onto them.
            createGrid();
            AppHelper.RestoreLayoutFromXml(gvTrialBalance, Name);
        }

        private void frmTrialBalance_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved under the same Name key that Load restores from.
            AppHelper.SaveLayoutToXml(gvTrialBalance, Name);
        }

        private void tsTrialBalance_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items with any other name do nothing.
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
                    currentObj = _list;
                    AppHelper.ShowPrintDefault(gcTrialBalance);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvTrialBalance, Name);
                    break;
            }
        }

        #endregion
    }
}
