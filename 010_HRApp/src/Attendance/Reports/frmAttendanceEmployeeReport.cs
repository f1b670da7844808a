/*
 * Shows the employees' timesheet punch log between two dates, and can narrow it to one employee, a
 * branch and a note. Load builds the grid columns, copies the default dates held by _search into
 * the date boxes and runs the first search. Every search goes through dgSearch. It rebuilds the
 * shared _search from the boxes, fetches the list into _timeSheetEmployeeLogs and binds the
 * read-only grid to it. The employee and branch pickers write straight into _search, so those
 * filters live there between searches and the boxes only display them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.CommonMethods;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Attendance;

namespace HRApp.Attendance.Reports
{
    /// <summary>
    /// The punch log of the employees' timesheets between two dates, through
    /// TimeSheetEmployeeFDM.GetTimeSheetEmployeeLogList (the method FdmMethodInfoList names for
    /// this form).
    /// </summary>
    public partial class frmAttendanceEmployeeReport : AppFormBase
    {
        #region Private Variables
        private IList<TimeSheetEmployeeLogVO> _timeSheetEmployeeLogs = new List<TimeSheetEmployeeLogVO>();
        private TimeSheetEmployeeFDM _fdm = new TimeSheetEmployeeFDM();
        /// <summary>
        /// The one filter object for the form's lifetime: the pickers set its employee and branch,
        /// and dgSearch sets the dates and note before each fetch.
        /// </summary>
        private TimeSheetEmployeeFDM.Search _search = new TimeSheetEmployeeFDM.Search();
        #endregion

        public frmAttendanceEmployeeReport()
        {
            InitializeComponent();
        }

        private void frmAttendanceEmployeeReport_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                // The date boxes must hold _search's dates before dgSearch runs, because dgSearch
                // reads the dates back from the boxes and would otherwise overwrite them with
                // whatever the boxes held.
                dtFrom.DateTime = _search.From;
                dtToDate.DateTime = _search.To;
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Adds one column and post-increments the shared index, so columns show in the order the
        /// calls are made: starting from 1, EmployeeID gets 1, Name gets 2 and Note gets 8. The
        /// column is returned so a format can be chained onto it.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            gvAttendanceEmployeeReport.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            int i = 1;
            addColumn(ref i, "TimeSheetEmployee.Employee.EmployeeID", HelperName.EmployeeID);
            addColumn(ref i, "TimeSheetEmployee.Employee.Name", HelperName.EmployeeName);
            addColumn(ref i, "TimeSheetEmployee.AttendanceDate", HelperName.AttendanceDate).AddDateFormat();
            addColumn(ref i, "LogIn", HelperName.LogIn).AddTimeFormat();
            addColumn(ref i, "LogOut", HelperName.LogOut).AddTimeFormat();
            addColumn(ref i, "HoursTotal", HelperName.Hours);
            addColumn(ref i, "EntryTypeDescrption", HelperName.Type);
            addColumn(ref i, "Note", HelperName.Note);
            gvAttendanceEmployeeReport.OptionsBehavior.Editable = false;
        }

        private void dgSearch()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtToDate.DateTime;
                // An emptied employee box drops the picked id; without this, the id from the last
                // pick would keep filtering even though the box no longer shows it. The branch
                // check below follows the same rule.
                if (string.IsNullOrEmpty(stbEmployee.Text))
                    _search.EmployeeIds.Clear();
                if (string.IsNullOrEmpty(stbBranch.Text))
                    _search.Branch = null;
                _search.Note = tbNote.Text;
                // _timeSheetEmployeeLogs is replaced only when the fetch returns, so a failed
                // search leaves the previous rows in both the list and the grid.
                _timeSheetEmployeeLogs = _fdm.GetTimeSheetEmployeeLogList(_search);
                gcAttendanceEmployeeReport.DataSource = _timeSheetEmployeeLogs;
                gvAttendanceEmployeeReport.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsAttendanceEmployeeReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnPrint":
                    // Only hands the loaded list to currentObj; nothing is printed from here.
                    currentObj = _timeSheetEmployeeLogs;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcAttendanceEmployeeReport);
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvAttendanceEmployeeReport, Name);
                    break;
            }
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            var ent = stbEmployee.ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            if (ent != null)
            {
                // Clearing first keeps the search to the single picked employee. A cancelled pick
                // returns null and leaves both the filter and the box as they were.
                _search.EmployeeIds.Clear();
                _search.EmployeeIds.Add(ent.Id);
                stbEmployee.Text = ent.Name;
            }
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            var ent = stbBranch.ShowEntitySelect(frmServerSelect.Kinds.branch) as BranchVO;
            if (ent != null)
            {
                _search.Branch = ent;
                stbBranch.Text = ent.Name;
            }
        }
    }
}
