/*
 * Lets a user pick an employee and a date range, lists that employee's working days in a grid,
 * tick the days attended and save them as manual time-sheet entries. Load builds the grid columns
 * and sets the default dates. Picking an employee or changing either date calls beginEdit, which
 * asks _fdm for the working days and binds one TimeSheetCaptureVO row per day. Save calls endEdit,
 * which turns the ticked rows into TimeSheetEmployeeVO objects and hands them to _fdm.Persist. The
 * grid layout is restored after the columns are built and saved again when the form closes.
 */
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data;
using Data.CommonMethods;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Attendance;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using WinControls.DevExpressControls;

namespace HRApp.Attendance
{
    public partial class frmMultipleAttendancy :  AppFormBase
    {
        /// <summary>
        /// Starts as a blank EmployeeVO rather than null, so beginEdit's guard on a null or empty
        /// Id decides whether anything loads; endEdit attaches this same object to every saved day.
        /// </summary>
        private EmployeeVO _employee = new EmployeeVO();
        private TimeSheetEmployeeFDM _fdm = new TimeSheetEmployeeFDM();

        /// <summary>
        /// A single editor instance is shared by the log-in and log-out columns, so its format and
        /// key handling apply to both.
        /// </summary>
        RepositoryItemTimeSpanEdit repositoryItemTimeSpanEdit = new RepositoryItemTimeSpanEdit();


        public frmMultipleAttendancy()
        {
            InitializeComponent();
        }

        private void frmMultipleAttendancy_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before the dates are set, because each date assignment below
                // fires dtFrom_EditValueChanged and so beginEdit, which binds rows to these
                // fields.
                createGrid();
                dtCapturingDate.DateTime = DateTime.Now.Date;
                // Default range is the last seven days up to today, at midnight; for example, a
                // form opened on the 18th shows the 11th to the 18th.
                dtFrom.DateTime = DateTime.Now.AddDays(-7).Date;
                dtToDate.DateTime = DateTime.Now.Date;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        //##################################################################################################
        private void createGrid()
        {

            // Display and edit both use AppHelper.FormatTime, so a time looks the same whether or
            // not its cell is being edited.
            repositoryItemTimeSpanEdit.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemTimeSpanEdit.DisplayFormat.FormatString = AppHelper.FormatTime;

            repositoryItemTimeSpanEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            repositoryItemTimeSpanEdit.Mask.EditMask = AppHelper.FormatTime;
            repositoryItemTimeSpanEdit.Mask.UseMaskAsDisplayFormat = true;
            repositoryItemTimeSpanEdit.AddKeyDown();
            repositoryItemTimeSpanEdit.ParseEditValue += RepositoryItemDateTime_ParseEditValue;



            // Incremented after each assignment, so the eight columns get visible indices 1 to 8
            // in the order they are added here.
            byte visibleIndex = 1;
            GridColumn gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Attendance";
            gridColumn.FieldName = "Attendance";
            gridColumn.Caption = HelperName.Attendance;
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "AttendanceDate";
            gridColumn.FieldName = "AttendanceDate";
            gridColumn.Caption = HelperName.AttendanceDate;
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "DayOfWeek";
            gridColumn.FieldName = "DayOfWeek";
            gridColumn.Caption = HelperName.DayName;
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Kind";
            gridColumn.FieldName = "Kind";
            gridColumn.Caption = HelperName.Kind;
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "TimeLogIn";
            gridColumn.FieldName = "TimeLogIn";
            gridColumn.Caption = HelperName.LogIn;
            // Field names must match TimeSheetCaptureVO properties, since beginEdit binds a list
            // of that type.
            gridColumn.ColumnEdit = repositoryItemTimeSpanEdit;
            gridColumn.AddTimeFormat();
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "TimeLogOut";
            gridColumn.FieldName = "TimeLogOut";
            gridColumn.Caption = HelperName.LogOut;
            gridColumn.ColumnEdit = repositoryItemTimeSpanEdit;
            gridColumn.AddTimeFormat();
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Late";
            gridColumn.FieldName = "Late";
            gridColumn.Caption = HelperName.Late;
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Overtime";
            gridColumn.FieldName = "Overtime";
            gridColumn.Caption = HelperName.Overtime;
            gvTimeSheetEmployee.Columns.Add(gridColumn);

            // Runs after the columns are added so the saved layout can apply to them; the key is
            // the form's Name, the same key used when saving on closing.
            gvTimeSheetEmployee.RestoreLayoutFromXml(this.Name);
        }
        //##################################################################################################
        private void RepositoryItemDateTime_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {

        }
        //##################################################################################################

        public void Show()
        {
            OpenForm(this, true);
        }
        //##################################################################################################
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // The picker returns null when the selection is cancelled; the previous employee is
            // then kept, with the days the grid shows for them.
            var employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            if (employee != null)
            {
                _employee = employee;
                // Reloads the grid for the newly chosen employee using the dates currently in the
                // two editors.
                beginEdit();
            }
        }
        //##################################################################################################
        private void beginEdit()
        {
            try
            {
                if (_employee == null || _employee.Id == Guid.Empty) { return; }
                IList<TimeSheetCaptureVO> lstTm;
                // The dates are passed as picked; nothing here checks that the from-date is not
                // after the to-date.
                var lst = _fdm.GetWorkingDaysByDates(_employee, dtFrom.DateTime, dtToDate.DateTime);
                lstTm = new List<TimeSheetCaptureVO>();
                foreach (var item in lst)
                {
                    // Only the time-of-day parts of LogIn and LogOut are kept, and the date comes
                    // from the day record. Attendance is not set here, so each row starts with
                    // whatever TimeSheetCaptureVO gives it by default.
                    var timeSheetCaptureVO = new TimeSheetCaptureVO()
                    {
                        TimeLogIn = item.LogIn.TimeOfDay,
                        TimeLogOut = item.LogOut.TimeOfDay,
                        AttendanceDate = item.AttendanceEmployeeDay.AttendanceEmployeeDate,
                        Kind = item.AttendanceEmployeeDay.Kind,
                        DayOfWeek = item.AttendanceEmployeeDay.AttendanceDay.DayOfWeek
                    };
                    lstTm.Add(timeSheetCaptureVO);
                }

                // Counts the rows loaded, not the rows ticked for attendance.
                tbDaysCount.Text = lstTm.Count.ToString();
                // Bound as an IList of TimeSheetCaptureVO; btnCheckAll_Click and endEdit cast
                // DataSource back to that type, so it must stay this type.
                gcTimeSheetEmployee.DataSource = lstTm;
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }
        //##################################################################################################
        private void winToolStripItm1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only btnExit and btnSave do anything; any other toolbar item returns at once.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    return;
                case "btnSave":
                    break;
                default:
                    return;
            }


            try
            {
                // endEdit throws when the grid is empty, and the catch shows that message without
                // calling Persist.
                IList<TimeSheetEmployeeVO> lst = endEdit();
                AppHelper.ShowMessage(_fdm.Persist(lst));
                // The grid and the employee text are cleared, but _employee still holds the last
                // employee, so a later date change reloads that employee's days.
                gcTimeSheetEmployee.DataSource = null;
                stbEmployee.Text = "";
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        //##################################################################################################
        private IList<TimeSheetEmployeeVO> endEdit()
        {
            if (gvTimeSheetEmployee.RowCount == 0)
            {
                throw new Exception("There is no data to be saved"); ;
            }

            // Commits the value in a cell that is still being edited, so it reaches the bound
            // objects before they are read.
            gvTimeSheetEmployee.CloseEditor();
            // Cell edits are written into the same objects beginEdit created, so this list holds
            // the user's ticks and times.
            IList<TimeSheetCaptureVO> lst = gvTimeSheetEmployee.DataSource as IList<TimeSheetCaptureVO>;


            // Query to group the objects by AttendanceDate
            IList<TimeSheetEmployeeVO> lstEmployeeVO = new List<TimeSheetEmployeeVO>();
            // Only ticked rows are kept, grouped by date. Ticked rows for the 10th, the 10th and
            // the 11th give two TimeSheetEmployeeVO objects, the first with two logs. If nothing
            // is ticked, an empty list is returned and still passed to Persist.
            var groups = lst.Where(x => x.Attendance == true).GroupBy(x => x.AttendanceDate);

            foreach (var group in groups)
            {
                TimeSheetEmployeeVO timeSheetEmployeeVO = new TimeSheetEmployeeVO();
                timeSheetEmployeeVO.AttendanceDate = group.Key;
                timeSheetEmployeeVO.Employee = _employee;
                timeSheetEmployeeVO.TimeSheetEmployeeLogs = new List<TimeSheetEmployeeLogVO>();
                foreach (var item in group)
                {
                    TimeSheetEmployeeLogVO  timeSheetEmployeeLogVO = new TimeSheetEmployeeLogVO();
                    timeSheetEmployeeLogVO.TimeLogIn = item.TimeLogIn;
                    timeSheetEmployeeLogVO.TimeLogOut = item.TimeLogOut;
                    // Every log built here is marked as a manual entry.
                    timeSheetEmployeeLogVO.EntryType = TimeSheetEmployeeLogVO.EntryTypes.Manual;
                    timeSheetEmployeeVO.TimeSheetEmployeeLogs.Add(timeSheetEmployeeLogVO);
                }
                lstEmployeeVO.Add(timeSheetEmployeeVO);
            }


            return lstEmployeeVO;
        }

        //##################################################################################################
        private void gvTimeSheetEmployee_ShownEditor(object sender, EventArgs e)
        {
            // Selecting the whole editor text means typing replaces the old value instead of
            // inserting into it.
            if ((sender as DevExpress.XtraGrid.Views.Grid.GridView) != null)
            {
                (sender as DevExpress.XtraGrid.Views.Grid.GridView).ActiveEditor?.SelectAll();
            }
        }
        //##################################################################################################
        private void dtFrom_EditValueChanged(object sender, EventArgs e)
        {
            // Shared by both the from-date and to-date editors, so a change to either reloads the
            // grid.
            beginEdit();
        }
        //##################################################################################################
        private void btnCheckAll_Click(object sender, EventArgs e)
        {
            if (gvTimeSheetEmployee.RowCount == 0)
            {
                return;
            }
            // Sets the flag on every object in the bound list, including rows the grid may not be
            // showing; RefreshData then redraws the cells, since the objects were changed
            // directly.
            IList<TimeSheetCaptureVO> lst = gcTimeSheetEmployee.DataSource as IList<TimeSheetCaptureVO>;

            foreach (var item in lst) {
                if(item != null) { item.Attendance = true; }
            }
            gcTimeSheetEmployee.DataSource = lst;
            gvTimeSheetEmployee.RefreshData();
        }
        //##################################################################################################
        private void frmMultipleAttendancy_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved under the same key that createGrid restores from.
            gvTimeSheetEmployee.SaveLayoutToXml(this.Name);
        }
        //##################################################################################################

    }
}
