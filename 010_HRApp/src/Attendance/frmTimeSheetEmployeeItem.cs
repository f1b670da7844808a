/*
 * Edits one timesheet-employee record: its header fields and a grid of clock-in and clock-out log
 * rows. On load the grid columns are built, then beginEdit picks the record from currentObj (an id
 * to fetch, a ready object, or a new one from _fdm) and copies it into the controls. The grid is
 * bound straight to the record's log list, so the add, delete and time-stamping handlers change
 * that list in place. Saving runs endEdit to copy the header back and commit the open cell, then
 * persists the record through _fdm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using FDM.HR.Attendance;
using Data.CommonMethods;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.XtraGrid;
using AppServer.Commons;
using DevExpress.XtraGrid.Columns;

namespace HRApp.Attendance
{
    public partial class frmTimeSheetEmployeeItem : AppFormBase
    {
        /// <summary>
        /// The record being edited, replaced in beginEdit; its TimeSheetEmployeeLogs list is the
        /// grid's data source, so grid edits land on it directly.
        /// </summary>
        TimeSheetEmployeeVO _timeSheetEmployee = new TimeSheetEmployeeVO();
        /// <summary>
        /// Loads, creates, persists and deletes records; the text returned by Persist and Delete is
        /// shown to the user.
        /// </summary>
        TimeSheetEmployeeFDM _fdm = new TimeSheetEmployeeFDM();
        string msg = "";

        public frmTimeSheetEmployeeItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One editor shared by the Log In, Log Out and Hours columns, and assigned again to in and
        /// out cells in CustomRowCellEditForEditing; its format and mask are set in
        /// createGrid_TimesheetEmployeeLogs.
        /// </summary>
        RepositoryItemTimeSpanEdit repositoryItemTimeSpanEdit = new RepositoryItemTimeSpanEdit();

        private void frmTimeSheetEmployeeItem_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are added before beginEdit binds the log list; a failure in either step
                // is shown as an error.
                createGrid_TimesheetEmployeeLogs();

                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid_TimesheetEmployeeLogs()
        {
            repositoryItemTimeSpanEdit.DisplayFormat.FormatType = FormatType.DateTime;
            repositoryItemTimeSpanEdit.DisplayFormat.FormatString = AppHelper.FormatTime;
            repositoryItemTimeSpanEdit.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTimeAdvancingCaret;
            repositoryItemTimeSpanEdit.Mask.EditMask = AppHelper.FormatTime;
            // The mask doubles as the display format, so the AppHelper.FormatTime pattern is used
            // both while typing and while showing a value.
            repositoryItemTimeSpanEdit.Mask.UseMaskAsDisplayFormat = true;
            repositoryItemTimeSpanEdit.AddKeyDown();
            repositoryItemTimeSpanEdit.ParseEditValue += RepositoryItemDateTime_ParseEditValue;

            // Visible indexes follow the order the columns are added: Log In 1, Log Out 2, Hours
            // 3, Note 4, Type 5, Machine 6.
            int visIndex = 1;

            GridColumn grdColTimeLogIn = new GridColumn()
            {
                VisibleIndex = visIndex++,
                Name = "TimeLogIn",
                FieldName = "TimeLogIn",
                Caption = HelperName.LogIn
            };
            grdColTimeLogIn.AddTimeFormat();
            grdColTimeLogIn.ColumnEdit = repositoryItemTimeSpanEdit;
            grdColTimeLogIn.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gvTimeSheetEmployeeLog, "Count");
            gvTimeSheetEmployeeLog.Columns.Add(grdColTimeLogIn);

            GridColumn grdColTimeLogOut = new GridColumn()
            {
                VisibleIndex = visIndex++,
                Name = "TimeLogOut",
                FieldName = "TimeLogOut",
                Caption = HelperName.LogOut,
                ColumnEdit = repositoryItemTimeSpanEdit,
            };
            grdColTimeLogOut.AddTimeFormat();
            gvTimeSheetEmployeeLog.Columns.Add(grdColTimeLogOut);

            GridColumn grdColHours = new GridColumn()
            {
                VisibleIndex = visIndex++,
                Name = "Hours",
                FieldName = "Hours",
                Caption = HelperName.Hours,
                ColumnEdit = repositoryItemTimeSpanEdit,
            };
            grdColHours.AddTimeFormat();
            // A custom footer, so its total comes from
            // gvTimeSheetEmployeeLog_CustomSummaryCalculate.
            grdColHours.AddFooterSummary(DevExpress.Data.SummaryItemType.Custom, ref gvTimeSheetEmployeeLog, null);
            gvTimeSheetEmployeeLog.Columns.Add(grdColHours);

            GridColumn grdColNote = new GridColumn()
            {
                VisibleIndex = visIndex++,
                Name = "Note",
                FieldName = "Note",
                Caption = HelperName.Note,
            };
            gvTimeSheetEmployeeLog.Columns.Add(grdColNote);

            GridColumn grdColEntryType = new GridColumn()
            {
                VisibleIndex = visIndex++,
                Name = "EntryTypeDescrption",
                FieldName = "EntryTypeDescrption",
                Caption = HelperName.Type,
            };
            // The type and machine columns are display-only.
            grdColEntryType.OptionsColumn.AllowEdit = false;
            gvTimeSheetEmployeeLog.Columns.Add(grdColEntryType);

            // The dotted field name reads Name from the row's AttendanceMachine object.
            GridColumn grdColMachine = new GridColumn()
            {
                VisibleIndex = visIndex++,
                Name = "AttendanceMachine.Name",
                FieldName = "AttendanceMachine.Name",
                Caption = HelperName.AttendanceMachine,
            };
            grdColMachine.OptionsColumn.AllowEdit = false;
            gvTimeSheetEmployeeLog.Columns.Add(grdColMachine);

            gvTimeSheetEmployeeLog.ShowRowNumber();
        }

        private void RepositoryItemDateTime_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
        }

        private void GvTimeSheetEmployeeLog_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {

        }

        private void gvTimeSheetEmployeeLog_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Only the Log In and Log Out cells get the time editor and the stamping rules below;
            // other columns keep their default editor.
            if (e.Column.Name.Equals("TimeLogIn") || e.Column.Name.Equals("TimeLogOut"))
            {
                e.RepositoryItem = repositoryItemTimeSpanEdit;

                // The row is read from the bound list at position RowHandle, so this relies on row
                // handles matching list positions. An empty Log In on a row with no Log Out is
                // left to plain editing.
                if (e.CellValue == null && e.Column.Name.Equals("TimeLogIn") && !((IList<TimeSheetEmployeeLogVO>)gcTimeSheetEmployeeLog.DataSource)[e.RowHandle].TimeLogOut.HasValue)
                    return;

                // Opening an empty Log Out cell on a row that has a Log In stamps the current time
                // of day into both the row and the focused cell, then rebinds the grid.
                if (e.CellValue == null && e.Column.Name.Equals("TimeLogOut"))
                {
                    var row = gvTimeSheetEmployeeLog.GetRow(e.RowHandle) as TimeSheetEmployeeLogVO;
                    if (row?.TimeLogIn != null)
                    {
                        row.TimeLogOut = DateTime.Now.TimeOfDay;
                        gvTimeSheetEmployeeLog.SetFocusedValue(DateTime.Now.TimeOfDay);
                        refreshTimesheetEmployeeLogsGrid();
                    }
                }
            }
        }

        private void tsTimeSheetEmployeeItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by the name of the clicked toolbar item.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    try
                    {
                        // endEdit has to run first so header values and any cell still being
                        // edited are on the record before Persist.
                        endEdit();
                        msg = _fdm.Persist(_timeSheetEmployee);
                        AppHelper.ShowMessage(this, msg);
                        // The form closes only after a successful save; on an exception it stays
                        // open with the edits intact.
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnDelete":
                    try
                    {
                        // Unlike save, delete leaves the form open after showing the message.
                        msg = _fdm.Delete(_timeSheetEmployee);
                        AppHelper.ShowMessage(this, msg);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only hands the record to currentObj; nothing else happens in this handler.
                    currentObj = _timeSheetEmployee;
                    break;
            }
        }

        private void beginEdit()
        {
            // The type of currentObj picks the source: a Guid is fetched, a TimeSheetEmployeeVO is
            // used as the same instance, anything else gets a new record filled through the ref
            // argument.
            if (currentObj is Guid)
            {
                _timeSheetEmployee = _fdm.GetTimeSheetEmployee((Guid)currentObj);
            }
            else if (currentObj is TimeSheetEmployeeVO)
            {
                _timeSheetEmployee = currentObj as TimeSheetEmployeeVO;
            }
            else
            {
                _fdm.GetNewTimeSheetEmployee(ref _timeSheetEmployee);
            }

            tbCode.Text = _timeSheetEmployee.Code;
            tbNote.Text = _timeSheetEmployee.Note;
            // Number is only shown in a read-only box and is never copied back in endEdit.
            tbNumber.Text = Convert.ToString(_timeSheetEmployee.Number);
            stbEmployee.Text = _timeSheetEmployee?.Employee?.Name;
            dtAttendanceDate.Value = _timeSheetEmployee.AttendanceDate;
            dtCapturingDate.Value = _timeSheetEmployee.CapturingDate;

            refreshTimesheetEmployeeLogsGrid();

            setReadOnly();
        }

        private void setReadOnly()
        {

        }

        private void endEdit()
        {
            _timeSheetEmployee.Code = tbCode.Text;
            _timeSheetEmployee.Note = tbNote.Text;
            _timeSheetEmployee.AttendanceDate = dtAttendanceDate.Value;
            _timeSheetEmployee.CapturingDate = dtCapturingDate.Value;
            // Commits the value of a cell still being edited into its row before the list is read.
            gvTimeSheetEmployeeLog.CloseEditor();
            // This is the list bound in refreshTimesheetEmployeeLogsGrid, the one the add and
            // delete handlers change.
            _timeSheetEmployee.TimeSheetEmployeeLogs = (IList<TimeSheetEmployeeLogVO>)gcTimeSheetEmployeeLog.DataSource;
        }

        private void refreshTimesheetEmployeeLogsGrid()
        {
            // Binds the grid to the record's own list; RefreshData re-reads it after handlers add,
            // remove or stamp rows.
            gcTimeSheetEmployeeLog.DataSource = _timeSheetEmployee.TimeSheetEmployeeLogs;
            gvTimeSheetEmployeeLog.RefreshData();
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            _timeSheetEmployee.Employee = (sender as WinControls.WinButtonEdit)
                .ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Employee) as EmployeeVO ?? default;

            // Only the employee box is refreshed, so unsaved edits to code, note or dates are
            // kept after an employee is picked.
            if (_timeSheetEmployee.Employee != null)
                stbEmployee.Text = _timeSheetEmployee.Employee.Name;
        }

        private void gvTimeSheetEmployeeLog_KeyDown(object sender, KeyEventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to remove.
            if (gvTimeSheetEmployeeLog.FocusedRowHandle < 0)
                return;

            // KeyData equality matches Ctrl+Delete exactly; extra modifiers such as Shift do not
            // match.
            if (e.KeyData == (Keys.Delete | Keys.Control))
            {
                var row = gvTimeSheetEmployeeLog.GetRow(gvTimeSheetEmployeeLog.FocusedRowHandle) as TimeSheetEmployeeLogVO;
                ((IList<TimeSheetEmployeeLogVO>)gcTimeSheetEmployeeLog.DataSource).Remove(row);
                gvTimeSheetEmployeeLog.RefreshData();
            }
        }

        private void btnTimeSheetEmployeeLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Blocks a new entry while any row is still open. Example: rows 08:00–12:00 and
                // 13:00–empty give a count of 1, so nothing is added.
                if (((IList<TimeSheetEmployeeLogVO>)gcTimeSheetEmployeeLog.DataSource).Count(o => o.TimeLogIn.HasValue && !o.TimeLogOut.HasValue) > 0)
                    return;

                // The appended row lands at index count: with 2 rows, count is 2, the new row sits
                // at [2] and gets the current time of day as its Log In.
                var count = ((IList<TimeSheetEmployeeLogVO>)gcTimeSheetEmployeeLog.DataSource).Count;
                ((IList<TimeSheetEmployeeLogVO>)gcTimeSheetEmployeeLog.DataSource).Add(new TimeSheetEmployeeLogVO());
                ((IList<TimeSheetEmployeeLogVO>)gcTimeSheetEmployeeLog.DataSource)[count].TimeLogIn = DateTime.Now.TimeOfDay;
                refreshTimesheetEmployeeLogsGrid();
                
            }
            catch (Exception ex)
            {
                // A failure here, such as an unbound data source, is shown instead of thrown.
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvTimeSheetEmployeeLog_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            switch (e.Column.Name)
            {
                case "TimeLogIn":
                case "TimeLogOut":
                    // Only edits made through an open editor mark the row as a Clock entry; value
                    // changes with no active editor leave EntryType as it was.
                    if (gvTimeSheetEmployeeLog.ActiveEditor == null)
                        return;
                    (gvTimeSheetEmployeeLog.GetRow(gvTimeSheetEmployeeLog.FocusedRowHandle) as TimeSheetEmployeeLogVO).EntryType = TimeSheetEmployeeLogVO.EntryTypes.Clock;
                    gvTimeSheetEmployeeLog.RefreshData();
                    break;
            }
        }

        private void gvTimeSheetEmployeeLog_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rows with SalaryOnceOff set are locked by cancelling the editor; with no focused row
            // the check gives null and editing goes ahead.
            if ((gvTimeSheetEmployeeLog.GetRow(gvTimeSheetEmployeeLog.FocusedRowHandle) as TimeSheetEmployeeLogVO)?.SalaryOnceOff != null)
                e.Cancel = true;
        }

        /// <summary>
        /// The Hours footer: the sum of the rows' hours.
        /// </summary>
        private void gvTimeSheetEmployeeLog_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            switch (e.SummaryProcess)
            {
                case DevExpress.Data.CustomSummaryProcess.Start:
                    e.TotalValue = TimeSpan.Zero;
                    break;
                case DevExpress.Data.CustomSummaryProcess.Calculate:
                    // Example: 01:30 and 02:15 give 03:45. Empty cells are not a TimeSpan and are
                    // skipped; Finalize is not handled, so the total after the last Calculate is
                    // shown.
                    if (e.FieldValue is TimeSpan hours)
                        e.TotalValue = (TimeSpan)e.TotalValue + hours;
                    break;
            }
        }
    }
}
