/*
 * Imports attendance logs from a chosen attendance machine over a date range, turns them into
 * timesheet rows in a read-only grid, and saves them. On load, the toolbar gets its import button,
 * the grid columns are built, and the machine lookup is filled with the first machine preselected.
 * Import gets the logs through AttendanceMachineHelper, clears the shared _timeSheetEmployees list
 * and has the FDM fill it again; Save passes the same list to Persist. Double-clicking a row opens
 * an item dialog and rebinds the grid when it closes.
 */
using AppServer.AppCode;
using AppServer.AttendanceMachine;
using Data.VO.HR.Attendance;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Attendance;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinControls;

namespace HRApp.Attendance
{
    public partial class frmAttendanceImport : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Filled in beginEdit; the lookup's edit value is a machine Id that AttendanceImport
        /// matches back against this list.
        /// </summary>
        IList<AttendanceMachineVO> _attendanceMachines = new List<AttendanceMachineVO>();
        /// <summary>
        /// Shared rows list: refilled by import, passed by ref to Persist, and bound as the grid
        /// data source on each refreshGrid.
        /// </summary>
        IList<TimeSheetEmployeeVO> _timeSheetEmployees = new List<TimeSheetEmployeeVO>();
        /// <summary>
        /// Machine used by the latest import; set back to null after a save.
        /// </summary>
        private AttendanceMachineVO _attendanceMachie = null;

        private AttendanceMachineFDM _fdm = new AttendanceMachineFDM();
        /// <summary>
        /// Passed unchanged to GetAttendanceMachines; this form sets no criteria on it.
        /// </summary>
        private AttendanceMachineFDM.Search _search = new AttendanceMachineFDM.Search();

        public frmAttendanceImport()
        {
            InitializeComponent();
        }

        private void frmAttendanceImport_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: toolbar first, then grid columns, then data. Any exception is
                // shown in a message instead of escaping the Load event.
                toolStripItems();

                createGrid();

                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        void toolStripItems()
        {
            tsAttendanceImport.AddToolStripImport();

            // In right-to-left layouts, the machine lookup, which is anchored top-right, is moved
            // to the toolbar's left edge.
            if (AppHelper.RightToLeft)
            {
                cbMachine.Left = tsAttendanceImport.Left;
            }
        }

        public void beginEdit()
        {
            // Only the From date gets a default here, yesterday at the current time of day.
            dtFrom.DateTime = DateTime.Now.AddDays(-1);

            _attendanceMachines = _fdm.GetAttendanceMachines(_search);
            cbMachine.DataSourceIList(_attendanceMachines);

            // With no machines the lookup stays empty, and AttendanceImport then returns at its
            // Guid check.
            if (_attendanceMachines.Count > 0)
            {
                cbMachine.EditValue = _attendanceMachines[0].Id;
            }
        }

        private void createGrid()
        {
            // Each new column takes the next index: Code 1, Name 2, AttendanceDate 3, Hours 4,
            // RowsCount 5, IsSaved 6, Note 7.
            byte visibleIndex = 1;
            GridColumn column;

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            // The dotted field name binds to a property of the nested Employee object.
            column.Name = $"{nameof(TimeSheetEmployeeVO.Employee)}.Code";
            column.FieldName = $"{nameof(TimeSheetEmployeeVO.Employee)}.Code";
            column.Caption = Data.CommonMethods.HelperName.Code;
            column.AddFooterSummary(SummaryItemType.Count, ref gvAttendanceImport);
            gvAttendanceImport.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = $"{nameof(TimeSheetEmployeeVO.Employee)}.Name";
            column.FieldName = $"{nameof(TimeSheetEmployeeVO.Employee)}.Name";
            column.Caption = Data.CommonMethods.HelperName.EmployeeName;
            gvAttendanceImport.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = nameof(TimeSheetEmployeeVO.AttendanceDate);
            column.FieldName = nameof(TimeSheetEmployeeVO.AttendanceDate);
            column.Caption = Data.CommonMethods.HelperName.AttendanceDate;
            column.AddDateFormat();
            gvAttendanceImport.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = nameof(TimeSheetEmployeeVO.Hours);
            column.FieldName = nameof(TimeSheetEmployeeVO.Hours);
            column.Caption = Data.CommonMethods.HelperName.Hours;
            column.AddTimeFormat_RepositoryItemTimeSpanEdit();
            // A Custom summary type means the footer value comes from a custom calculation, not a
            // built-in aggregate.
            column.AddFooterSummary(SummaryItemType.Custom, ref gvAttendanceImport);
            gvAttendanceImport.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = nameof(TimeSheetEmployeeVO.RowsCount);
            column.FieldName = nameof(TimeSheetEmployeeVO.RowsCount);
            column.Caption = Data.CommonMethods.HelperName.Count;
            column.AddFooterSummary(SummaryItemType.Sum, ref gvAttendanceImport);
            gvAttendanceImport.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = nameof(TimeSheetEmployeeVO.IsSaved);
            column.FieldName = nameof(TimeSheetEmployeeVO.IsSaved);
            column.Caption = Data.CommonMethods.HelperName.FileHasBeenSaved;
            gvAttendanceImport.Columns.Add(column);

            column = new GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = nameof(TimeSheetEmployeeVO.Note);
            column.FieldName = nameof(TimeSheetEmployeeVO.Note);
            column.Caption = Data.CommonMethods.HelperName.Note;
            gvAttendanceImport.Columns.Add(column);

            // The grid is read-only; rows are changed through the item dialog opened on
            // double-click.
            gvAttendanceImport.OptionsBehavior.Editable = false;
        }

        private void tsAttendanceImport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Toolbar buttons are told apart by the item's Name.
            string name = e.ClickedItem.Name;

            if (name == "btnExit")
            {
                Close();
            }
            else if (name == "btnSave")
            {
                endEdit();
            }
            else if (name == "btnDelete")
            {
            }
            else if (name == "btnRefresh")
            {
                refreshGrid();
            }
            else if (name == "btnImport")
            {
                AttendanceImport();
            }
        }

        private void AttendanceImport()
        {
            // Goes on only when the lookup holds a Guid, which is bound to id.
            if (!(cbMachine.EditValue is Guid id))
                return;
            // Single needs exactly one machine with that Id in the loaded list.
            _attendanceMachie = _attendanceMachines.Single(o => o.Id == id);

            ICollection<AttendanceMachineVO> machineLogs = new AttendanceMachineHelper().GetLogData(_attendanceMachie, dtFrom.DateTime, dtToDate.DateTime);

            // An empty result returns before the rows are cleared, so the grid keeps its earlier
            // contents.
            if (machineLogs.Count == 0)
            {
                AppHelper.ShowMessage("There is no logs in Attendance Machine");
                return;
            }

            _timeSheetEmployees.Clear();

            // The FDM fills the list through ref and may also replace the instance, so the grid is
            // rebound afterwards rather than just refreshed.
            _fdm.GenerateTimesheetFromMachine(ref _timeSheetEmployees, machineLogs, _attendanceMachie);

            refreshGrid();
        }

        private void refreshGrid()
        {
            gcAttendanceImport.DataSource = _timeSheetEmployees;
            gvAttendanceImport.RefreshData();
        }

        void endEdit()
        {
            try
            {
                // Persist returns the message to show; the list is passed by ref, so it may come
                // back changed or replaced before the grid is rebound.
                string note = _fdm.Persist(ref _timeSheetEmployees);

                AppHelper.ShowMessage(note);
                _attendanceMachie = null;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #region for Attendance

        private void gvAttendanceImport_DoubleClick(object sender, EventArgs e)
        {
            timeSheetEmployee_BeginEdit();
        }

        void timeSheetEmployee_BeginEdit()
        {
            // A negative handle means no data row is focused, for example when the grid is empty.
            if (gvAttendanceImport.FocusedRowHandle < 0)
                return;

            TimeSheetEmployeeVO item = (TimeSheetEmployeeVO)gvAttendanceImport.GetRow(gvAttendanceImport.FocusedRowHandle);

            // A row with an empty Id is passed to the dialog as an object, and a row with an Id is
            // passed by its Id.
            if (item.Id == Guid.Empty)
                ShowFormDialog<frmTimeSheetEmployeeItem>(item, false);
            else
                ShowFormDialog<frmTimeSheetEmployeeItem>(item.Id, false);

            //timesheetEmployee get changed when open form dialog
            refreshGrid();
        }

        #endregion
    }
}
