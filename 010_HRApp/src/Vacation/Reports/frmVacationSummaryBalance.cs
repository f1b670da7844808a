/*
 * Shows a read-only grid of vacation days due, collected and balance for each employee and
 * vacation, up to a chosen date, filtered from the side panel. On load the columns are built and
 * the saved layout restored, the filters get defaults, a first search runs, and the edit and
 * delete buttons are hidden. Each search copies the panel's values into the shared _search object,
 * asks VacationOrderFDM for rows and rebinds the grid. The employee, branch and vacation pickers
 * write their choice into _search directly. Closing the form saves the grid layout under the
 * form's Name.
 */
namespace HRApp.Vacation.Reports
{
    using AppServer.AppCode;
    using AppServer.BaseForm;
    using AppServer.Commons;
    using Data;
    using Data.CommonMethods;
    using Data.VO;
    using Data.VO.Commons;
    using Data.VO.HR;
    using Data.VO.HR.Vacation;
    using DevExpress.Data;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using FDM;
    using FDM.HR.Vacation;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using WinControls;

    public partial class frmVacationSummaryBalance : AppFormBase
    {


        #region  properties
        /// <summary>
        /// Starts as an empty list so the delete branch's count check works before the first
        /// search; each search replaces it and the grid is rebound to the new list.
        /// </summary>
        IList<VacationBalanceReportVO> _vacationBalanceList = new List<VacationBalanceReportVO>();
        VacationOrderFDM _fdm = new VacationOrderFDM();
        /// <summary>
        /// Kept for the life of the form so picker selections made between searches are still there
        /// when dgSearch runs.
        /// </summary>
        VacationOrderFDM.Search _search = new VacationOrderFDM.Search();
        String msg = "";
        #endregion


        #region  form and buttens Events

        public frmVacationSummaryBalance()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The order matters: the columns must exist before the saved layout is restored and before
        /// data is bound. If any step throws, the catch shows the error and the later steps are
        /// skipped.
        /// </summary>
        private void frmVacationSummaryBalance_Load(System.Object sender, System.EventArgs e)
        {
            try
            {

                createVacationOrderGrid();
                InitializeSearch();
                dgSearch();
                ToolStripInit();
            }

            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        private void ToolStripInit()
        {
            // Edit and Delete stay hidden here, although the click handler still has branches for
            // them.
            tsVacationSummaryList.Items["btnDelete"].Visible = false;
            tsVacationSummaryList.Items["btnEdit"].Visible = false;
        }

        #endregion

        private void InitializeSearch()
        {
            // The default end date is six months from today, so the first search includes balances
            // that fall due in that time.
            dtToDate.DateTime = DateTime.Now.AddMonths(6);
            tsVacationSummaryList.AddCustomization();
            // Passes the form height, toolbar height and users box width so the side-panel
            // controls are laid out against the grid.
            ExtensionMethods.AlignControlsInNavGroup(ref gcVacationSummaryList, ref navBarGroupControlContainer1, base.Height, tsVacationSummaryList.Height, cbUsers.Width);
            ExtensionMethods.BindUsersForCheckedListBoxItem(ref cbUsers, _fdm);
        }

        # region  gridView for Vacation Summary List

        private void createVacationOrderGrid()
        {
            // Starts at 1, so the six columns get visible positions 1 to 6 in the order they are
            // added.
            int index = 1;

            DevExpress.XtraGrid.Columns.GridColumn gvVacationOrderCode = new DevExpress.XtraGrid.Columns.GridColumn();
            gvVacationOrderCode.VisibleIndex = index++;
            gvVacationOrderCode.Name = "Employee.Code";
            // A dotted field name binds the column to a property of a nested object in each row,
            // here the employee's code.
            gvVacationOrderCode.FieldName = "Employee.Code";
            gvVacationOrderCode.Caption = HelperName.EmployeeCode;
            gvVacationSummaryList.Columns.Add(gvVacationOrderCode);



            DevExpress.XtraGrid.Columns.GridColumn gvEmployeeName = new DevExpress.XtraGrid.Columns.GridColumn();
            gvEmployeeName.VisibleIndex = index++;
            gvEmployeeName.Name = "Employee.Name";
            gvEmployeeName.FieldName = "Employee.Name";
            gvEmployeeName.Caption = HelperName.EmployeeName;
            gvVacationSummaryList.Columns.Add(gvEmployeeName);




            DevExpress.XtraGrid.Columns.GridColumn gvVacationOrderName = new DevExpress.XtraGrid.Columns.GridColumn();
            gvVacationOrderName.VisibleIndex = index++;
            gvVacationOrderName.Name = "Vacation.Name";
            gvVacationOrderName.FieldName = "Vacation.Name";
            gvVacationOrderName.Caption = HelperName.Vacation;
            gvVacationSummaryList.Columns.Add(gvVacationOrderName);


            DevExpress.XtraGrid.Columns.GridColumn gvVacationDaysFrom = new DevExpress.XtraGrid.Columns.GridColumn();
            gvVacationDaysFrom.VisibleIndex = index++;
            gvVacationDaysFrom.Name = "VacationDaysDue";
            gvVacationDaysFrom.FieldName = "VacationDaysDue";
            gvVacationDaysFrom.Caption = HelperName.VacationDaysDue;
            // Due, collected and balance each get a sum in the footer and in every group row. Due
            // hides zero values, while collected and balance show them.
            gvVacationDaysFrom.AddFooterSummary(SummaryItemType.Sum, ref gvVacationSummaryList);
            gvVacationDaysFrom.AddGroupSummary(SummaryItemType.Sum, ref gvVacationSummaryList);
            gvVacationDaysFrom.AddDisplayFormat_HideZeroShowNegative();
            gvVacationSummaryList.Columns.Add(gvVacationDaysFrom);


            DevExpress.XtraGrid.Columns.GridColumn gvVacationDaysTo = new DevExpress.XtraGrid.Columns.GridColumn();
            gvVacationDaysTo.VisibleIndex = index++;
            gvVacationDaysTo.Name = "VacationDaysCollected";
            gvVacationDaysTo.FieldName = "VacationDaysCollected";
            gvVacationDaysTo.Caption = HelperName.VacationDaysCollected;
            gvVacationDaysTo.AddDisplayFormat_ShowZeroShowNegative();
            gvVacationDaysTo.AddFooterSummary(SummaryItemType.Sum, ref gvVacationSummaryList);
            gvVacationDaysTo.AddGroupSummary(SummaryItemType.Sum, ref gvVacationSummaryList);
            gvVacationSummaryList.Columns.Add(gvVacationDaysTo);



            DevExpress.XtraGrid.Columns.GridColumn gvVacationNote = new DevExpress.XtraGrid.Columns.GridColumn();
            gvVacationNote.VisibleIndex = index++;
            gvVacationNote.Name = "VacationDaysBalance";
            gvVacationNote.FieldName = "VacationDaysBalance";
            gvVacationNote.Caption = HelperName.VacationDaysBalance;
            gvVacationNote.AddDisplayFormat_ShowZeroShowNegative();
            gvVacationNote.AddFooterSummary(SummaryItemType.Sum, ref gvVacationSummaryList);
            gvVacationNote.AddGroupSummary(SummaryItemType.Sum, ref gvVacationSummaryList);
            gvVacationSummaryList.Columns.Add(gvVacationNote);

            gvVacationSummaryList.OptionsBehavior.Editable = false;
            // Runs after all columns are added, so a layout saved under the form's Name is applied
            // to these columns; OnFormClosing writes it back under the same key.
            gvVacationSummaryList.RestoreLayoutFromXml(this.Name);

        }

        private void GvVacationOrderList_CustomSummaryCalculate(System.Object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {

        }

        #endregion

        #region tsVacationOrderList_ItemClicked


        private void tsVacationSummaryList_ItemClicked(System.Object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    { this.Close(); break; }

                case "btnAdd":
                    {
                        // The order form is modal, so the refresh runs only after it closes and
                        // picks up any new order.
                        this.ShowFormDialog<frmVacationOrder>();
                        this.dgSearch();
                        break;
                    }


                case "btnEdit":
                    beginEdit();
                    this.dgSearch();
                    break;

                case "btnDelete":
                    {

                        // An empty result means there is no row to delete, so nothing is sent to
                        // the server.
                        if (_vacationBalanceList.Count == 0)
                            return;
                        try
                        {

                            // Reads the focused row's Id, loads the full order by that Id and
                            // deletes it; the returned text is shown to the user before the grid
                            // is refreshed.
                            this.msg = _fdm.Delete(_fdm.GetById(((VacationBalanceReportVO)gvVacationSummaryList.GetRow(gvVacationSummaryList.FocusedRowHandle)).Id));
                            this.ShowMessage(msg);
                            this.dgSearch();

                        }
                        catch (Exception ex)
                        {
                            this.ShowException(ex);
                        }

                        break;
                    }




                case "btnPrint":
                    {
                        // Only hands the current result list to currentObj; no printing happens in
                        // this branch.
                        currentObj = _vacationBalanceList;
                        break;
                    }
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcVacationSummaryList);
                    break;
                case "btnRefresh":
                    {
                        this.dgSearch();
                        break;
                    }
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvVacationSummaryList, this.Name);
                    break;
            }
        }

        private void dgSearch()
        {
            try
            {
                // The search end is the end of the chosen day. On load that gives today plus six
                // months.
                _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
                // Convert.ToInt32 throws FormatException on non-numeric text, which lands in the
                // catch below and skips the query. Empty text gives 0.
                _search.FromCode = (!string.IsNullOrEmpty(tbFromNumber.Text)) ? Convert.ToInt32(tbFromNumber.Text) : 0;
                _search.ToCode = (!string.IsNullOrEmpty(tbToNumber.Text)) ? Convert.ToInt32(tbToNumber.Text) : 0;

                if (string.IsNullOrEmpty(stbEmployee.Text))
                    _search.EmployeeIds.Clear();

                if (string.IsNullOrEmpty(stbBranch.Text))
                    _search.Branch = null;

                // Clearing a picker's text drops that filter, since the pickers only set _search
                // and never clear it when the box is emptied.
                if (string.IsNullOrEmpty(stbVacation.Text))
                    _search.Vacation = null;



                _search.Note = tbNote.Text;
                // These lines assign FromCode and ToCode again, so the values from ToInt are the
                // ones sent with the search.
                _search.FromCode = tbFromNumber.Text.ToInt();
                _search.ToCode = tbToNumber.Text.ToInt();

                // The user filter is rebuilt on every search from the checked items only; the cast
                // needs each item's Tag to be a Guid.
                _search.UserIds.Clear();
                for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
                    if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                        _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);

                if (string.IsNullOrEmpty(stbEmployee.Text))
                    _search.EmployeeIds.Clear();


                // The result replaces the whole list and becomes the grid's data source, so totals
                // and grouping are recomputed from it.
                _vacationBalanceList = _fdm.GetVacationSummaryBalanceBy(_search);

                gcVacationSummaryList.DataSource = _vacationBalanceList;

            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        private void beginEdit()
        {
            // A negative handle means no data row is focused; in the grid, group rows also have
            // negative handles, so they are skipped too.
            if (gvVacationSummaryList.FocusedRowHandle < 0)
                return;


            VacationBalanceReportVO vmReport = (VacationBalanceReportVO)gvVacationSummaryList.GetRow(gvVacationSummaryList.FocusedRowHandle);
            Guid currentid = vmReport.Id;

            // A Due row opens the vacation calculation form and a Used row opens the vacation
            // order form, both by the row's Id; a row of any other kind opens nothing.
            if (vmReport.MovmenetKind == VacationBalanceReportVO.MovmenetKinds.Due)
            {
                this.ShowFormDialog<frmVacationCalculation>(currentid, false);
                return;
            }

            if (vmReport.MovmenetKind == VacationBalanceReportVO.MovmenetKinds.Used)
            {
                this.ShowFormDialog<frmVacationOrder>(currentid, false);
                return;
            }
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // Clearing first keeps at most one employee in the filter; if the picker returns no
            // employee, the filter stays empty.
            _search.EmployeeIds.Clear();
            EmployeeVO emp = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO ?? null;
            ;
            if ((emp != null))
            {
                _search.EmployeeIds.Add(emp.Id);
            }
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // Becomes null when the picker returns nothing or an object that is not a BranchVO,
            // which removes the branch filter.
            _search.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.branch) as BranchVO ?? null;
            ;
        }

        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            _search.Vacation = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Vacation) as VacationVO ?? null;
            ;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Runs after the FormClosing handlers, so the layout is saved even if one of them
            // cancels the close.
            gvVacationSummaryList.SaveLayoutToXml(this.Name);
        }
        #endregion

    }
}
