/*
 * Lists vacation-employee detail rows in a grid, filtered by the controls in the side navigation
 * panel. On load the grid columns are built, the filter defaults and user list are set, and
 * dgSearch copies the panel values into the shared _search object, asks _fdm for matching rows and
 * binds them to the grid. The three select handlers write their chosen entities straight into
 * _search, so those filters persist between searches until their text box is emptied. Toolbar
 * clicks are dispatched by item name, and add, edit, delete and refresh all rerun dgSearch to
 * reload the grid.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Vacation;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinControls;
using VO = Data.VO;

namespace HRApp.Vacation
{
    public partial class frmVacationEmployeeIndex : AppFormBase
    {
        /// <summary>
        /// Last loaded result; the delete case checks its Count and the print case hands it to
        /// currentObj.
        /// </summary>
        IList<VO.HR.Vacation.VacationEmployeeDetailVO> _vacationEmployeeList = new List<VO.HR.Vacation.VacationEmployeeDetailVO>();
        VacationEmployeeFDM _fdm = new VacationEmployeeFDM();
        /// <summary>
        /// Shared filter state: the select handlers set Branch, Employee, EmployeeIds and Vacation,
        /// while dgSearch rewrites the dates, numbers, note and user ids on every run.
        /// </summary>
        VacationEmployeeFDM.Search _search = new VacationEmployeeFDM.Search();
        string msg = "";

        public frmVacationEmployeeIndex()
        {
            InitializeComponent();
        }
        #region Events
        private void frmSalaryCalculationIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: the columns exist before data is bound, and the date defaults are
                // set before dgSearch reads them.
                createVacationEmployeeGrid();

                InitializeSearch();


                dgSearch();
            }
            catch (Exception exc)
            {
                AppHelper.ShowException(exc);
            }
        }
        #endregion
        #region GridControl
        private void InitializeSearch()
        {
            // Default window runs from one month back to six months ahead; for example, on 15
            // March it is 15 February to 15 September. Both keep the current time of day, which
            // dgSearch removes.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            dtToDate.DateTime = DateTime.Now.AddMonths(6);

            ExtensionMethods.AlignControlsInNavGroup(ref gcVacationEmployeeList, ref navBarGroupControlContainer1, Height, tsVacationEmployeeList.Height, cbUsers.Width);
            ExtensionMethods.BindUsersForCheckedListBoxItem(ref cbUsers, _fdm);
        }

        private void createVacationEmployeeGrid()
        {
            // Each column takes the next visible index, so Code is shown first (1) and
            // VacationDays last (10).
            int index = 1;


            GridColumn col = new GridColumn { VisibleIndex = index++, Name = @"VacationEmployee.Code", FieldName = "VacationEmployee.Code", Caption = Data.CommonMethods.HelperName.Code };
            // A count footer on Code shows how many rows are loaded.
            col.AddFooterSummary(SummaryItemType.Count, ref gvVacationEmployeeList);
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"VacationEmployee.Number", FieldName = "VacationEmployee.Number", Caption = Data.CommonMethods.HelperName.Number };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"VacationEmployee.CalculationDate", FieldName = "VacationEmployee.CalculationDate", Caption = Data.CommonMethods.HelperName.CalculationDate };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"VacationEmployee.Vacation.Name", FieldName = "VacationEmployee.Vacation.Name", Caption = Data.CommonMethods.HelperName.Vacation };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"VacationEmployee.Note", FieldName = "VacationEmployee.Note", Caption = Data.CommonMethods.HelperName.Note };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"CalculateFrom", FieldName = "CalculateFrom", Caption = Data.CommonMethods.HelperName.FromDate };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"CalculateTo", FieldName = "CalculateTo", Caption = Data.CommonMethods.HelperName.ToDate };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"Employee.Code", FieldName = "Employee.Code", Caption = Data.CommonMethods.HelperName.EmployeeCode };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"Employee.Name", FieldName = "Employee.Name", Caption = Data.CommonMethods.HelperName.EmployeeName };
            gvVacationEmployeeList.Columns.Add(col);

            col = new GridColumn { VisibleIndex = index++, Name = @"VacationDays", FieldName = "VacationDays", Caption = Data.CommonMethods.HelperName.Days };
            col.AddDisplayFormat_ShowZeroShowNegative();
            // VacationDays is the only column summed, both per group and in the footer.
            col.AddGroupSummary(SummaryItemType.Sum, ref gvVacationEmployeeList);
            col.AddFooterSummary(SummaryItemType.Sum, ref gvVacationEmployeeList);
            gvVacationEmployeeList.Columns.Add(col);

            // The grid is read-only; changes go through the frmVacationCalculation dialog opened
            // by beginEdit.
            gvVacationEmployeeList.OptionsBehavior.Editable = false;
        }

        private void dgSearch()
        {
            // The lower bound is midnight at the start of the From day, dropping the time part.
            _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day);
            // The upper bound is the end of the picked To Date, so the whole day is included.
            _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);


            // An empty number box gives 0.
            _search.FromNumber = !string.IsNullOrEmpty(tbFromNumber.Text) ? tbFromNumber.Text.ToInt() : 0;
            _search.ToNumber = !string.IsNullOrEmpty(tbToNumber.Text) ? tbToNumber.Text.ToInt() : 0;
            // Emptying a select box is how the user drops a filter that an earlier selection
            // stored in _search.
            if (stbEmployee.Text.Equals(""))
                _search.Employee = null;
            if (stbBranch.Text.Equals(""))
                _search.Branch = null;
            _search.Note = tbNote.Text;




            _search.FromNumber = tbFromNumber.Text.ToInt();
            _search.ToNumber = tbToNumber.Text.ToInt();
            // User ids are rebuilt from scratch on each search: each checked item's Tag is unboxed
            // as a Guid.
            _search.UserIds.Clear();
            for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
            {
                if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                {
                    _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                }
            }
            // Keeps EmployeeIds in step with the Employee filter once the box has been cleared.
            if (string.IsNullOrEmpty(stbEmployee.Text))
                _search.EmployeeIds.Clear();
            if (string.IsNullOrEmpty(stbVacation.Text))
                _search.Vacation = null;
            // The new list replaces the old one and becomes the grid's data source.
            _vacationEmployeeList = _fdm.GetVacationEmployeeDetailListBy(_search);
            gcVacationEmployeeList.DataSource = _vacationEmployeeList;

        }
        #endregion
        private void tsVacationEmployeeList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Toolbar items are matched by their Name.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmVacationCalculation>();
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    dgSearch();
                    break;
                case "btnDelete":
                    // With no rows loaded there is nothing to delete, so the handler returns.
                    if (_vacationEmployeeList.Count == 0)
                    {
                        return;
                    }
                    try
                    {
                        // The focused row's VacationEmployee.Id is loaded again by GetById and
                        // passed to Delete; the message it returns is shown and the grid is
                        // reloaded, while any exception is reported instead.
                        msg = _fdm.Delete(_fdm.GetById(((VO.HR.Vacation.VacationEmployeeDetailVO)gvVacationEmployeeList.GetRow(gvVacationEmployeeList.FocusedRowHandle)).VacationEmployee.Id));
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only hands the loaded list to currentObj; no printing happens in this
                    // handler.
                    currentObj = _vacationEmployeeList;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcVacationEmployeeList);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }

        private void beginEdit()
        {
            // A negative handle means no data row has focus, so no dialog opens.
            if (gvVacationEmployeeList.FocusedRowHandle < 0)
            {
                return;
            }

            Guid Id = ((VO.HR.Vacation.VacationEmployeeDetailVO)gvVacationEmployeeList.GetRow(gvVacationEmployeeList.FocusedRowHandle)).VacationEmployee.Id;

            // Opens the calculation form for the focused record's id, passing false as the second
            // argument.
            ShowFormDialog<frmVacationCalculation>(Id, false);
        }

        #region Search
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // The chosen branch, or null when the cast fails, becomes the branch filter for the
            // next search.
            _search.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.branch,
            Guid.Empty) as VO.Commons.BranchVO;
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // Cleared first so that when no employee is chosen the id list stays empty; when one
            // is chosen it holds just that employee's id.
            _search.EmployeeIds.Clear();
            _search.Employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee,
            Guid.Empty) as VO.HR.EmployeeVO;
            if (_search.Employee != null)
            {
                _search.EmployeeIds.Add(_search.Employee.Id);

            }
        }

        private void stbVacation_SelectClick(object sender, EventArgs e)
        {
            // The chosen vacation becomes the vacation filter for the next search; dgSearch nulls
            // it if the box is empty.
            _search.Vacation = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Vacation,
            Guid.Empty) as VO.HR.Vacation.VacationVO;
        }
        #endregion
    }
}
