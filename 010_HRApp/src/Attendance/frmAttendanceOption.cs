/*
 * Lets the user pick a date range and look over attendance days with their log-in and log-out
 * times. On load both grids get their columns, the date editors default to today and seven days
 * on, and the day list is fetched and bound. Focusing a day rebinds the right-hand grid to that
 * day's AttendanceTimes list, so Add and Delete act on the focused day's times. Save copies the
 * two picked dates into public properties and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Data.CommonMethods;
using AppServer.BaseForm;
using AppServer.AppCode;
using FDM.HR.Attendance;
using System.Reflection;
using DevExpress.XtraGrid;
using Data.VO.HR.Attendance;

namespace HRApp.Attendance
{
    public partial class frmAttendanceOption : AppFormBase
    {
        /// <summary>
        /// Loads the days shown in the left grid into attendanceDays.
        /// </summary>
        private AttendanceYearFDM _fdm = new AttendanceYearFDM();

        /// <summary>
        /// Set only by the Save button; they keep their default DateTime value if the form closes
        /// any other way.
        /// </summary>
        public DateTime _fromDate { get; set; }
        public DateTime _toDate { get; set; }

        /// <summary>
        /// A single editor instance shared by the LogIn and LogOut columns, swapped in only while
        /// one of their cells is being edited.
        /// </summary>
        RepositoryItemDateEdit repositoryItemDateTime = new RepositoryItemDateEdit();
        /// <summary>
        /// Bound to the day grid and passed by ref to the loader, which may replace it with another
        /// list.
        /// </summary>
        public IList<AttendanceDayVO> attendanceDays = new List<AttendanceDayVO>();

        #region Constructors

        public frmAttendanceOption()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Methods

        #region Events

        private void frmAttendanceOption_Load(object sender, EventArgs e) {
            createGrid_AttendanceDays();
            createGrid_AttendanceTimes();
            // The columns are built first so they already exist when beginEdit binds the list.
            beginEdit();
        }

        private void beginEdit() {
            dtFrom.DateTime = DateTime.Now;
            // For example, if now is the 3rd, the range defaults to the 3rd through the 10th.
            dtToDate.DateTime = DateTime.Now.AddDays(7);
            _fdm.GetAttendanceDaysForOptions(ref attendanceDays);
            // Binding comes after the ref call so the grid gets whatever list the loader left in
            // attendanceDays.
            gcAttendanceDays.DataSource = attendanceDays;
        }

        private void createGrid_AttendanceDays() {

            // Counter for VisibleIndex, so columns appear in the order they are added, starting at
            // 1.
            byte i = 1;
            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Name";
            col.FieldName = "Name";
            col.Caption = HelperName.Name;
            col.OptionsColumn.AllowEdit = false;
            gvAttendanceDays.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Kind";
            col.FieldName = "Kind";
            col.Caption = HelperName.Type;
            gvAttendanceDays.Columns.Add(col);

            AppServer.XtraGrid.GridHelper.SetColumnsReadOnly(gvAttendanceDays);
        }

        private void createGrid_AttendanceTimes() {
            byte i = 1;            

            DevExpress.XtraGrid.Columns.GridColumn col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = i++;
            col.Name = "LogIn";
            col.FieldName = "LogIn";
            col.Caption = HelperName.LogIn;
            col.AddTimeFormat();
            gvAttendanceTimes.Columns.Add(col);

            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = i++;
            col.Name = "LogOut";
            col.FieldName = "LogOut";
            col.Caption = HelperName.LogOut;
            col.AddTimeFormat();
            gvAttendanceTimes.Columns.Add(col);

            WinControls.XtraGrid.WinRepositoryItemLookUpEdit richLog = 
                new WinControls.XtraGrid.WinRepositoryItemLookUpEdit();
            // The lookup offers the values of the LogTypes enum for the LogType column.
            richLog.DataSourceEnum(typeof(Data.VO.HR.Attendance.AttendanceEmployeeTimeVO.LogTypes));
            col = new DevExpress.XtraGrid.Columns.GridColumn();
            col.VisibleIndex = i++;
            col.Name = "LogType";
            col.FieldName = "LogType";
            col.Caption = HelperName.Type;
            col.ColumnEdit = richLog;

            gvAttendanceTimes.Columns.Add(col);

            // Turns on time editing in the calendar, and uses AppHelper.FormatTime for both
            // display and input mask.
            repositoryItemDateTime.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repositoryItemDateTime.DisplayFormat.FormatString = AppHelper.FormatTime;
            repositoryItemDateTime.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            repositoryItemDateTime.Mask.EditMask = AppHelper.FormatTime;

            repositoryItemDateTime.AddKeyDown();
            
            AppServer.XtraGrid.GridHelper.SetColumnsReadOnly(gvAttendanceTimes);
        }

        private void RepositoryItemDateTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up and Down spin the time through TimeEdit's non-public DoSpin, called by
                // reflection with true for Up; if the method is not found, the key is left
                // unhandled.
                MethodInfo mi = typeof(DevExpress.XtraEditors.TimeEdit).GetMethod("DoSpin",  BindingFlags.Instance | BindingFlags.NonPublic);
                if (mi != null)
                {
                    mi.Invoke(sender, new object[] {e.KeyCode == Keys.Up});
                    e.Handled = true;
                }
            }
        }

        private void gvAttendanceDays_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // GetRow returns null when no row is focused, and the next line then clears the times
            // grid.
            AttendanceDayVO row = (AttendanceDayVO)gvAttendanceDays.GetRow(gvAttendanceDays.FocusedRowHandle);
            gcAttendanceTimes.DataSource = row != null ? row.AttendanceTimes : null;
            gvAttendanceTimes.RefreshData();
        }

        private void gvAttendanceTimes_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.Name.Equals("LogIn") || e.Column.Name.Equals("LogOut"))
            {
                // Replaces the editor only while editing; display still follows the column's time
                // format.
                e.RepositoryItem = repositoryItemDateTime;
            }
        }

        private void btnSave_Click(object sender, EventArgs e){
            // The dates are copied only here, just before the form closes.
            _fromDate = dtFrom.DateTime;
            _toDate = dtToDate.DateTime;
            this.Close();
        }
        
        private void btnAddTime_Click(object sender, EventArgs e) {
            // Add acts on the focused day; row is null when no day is focused.
            AttendanceDayVO row = (AttendanceDayVO)gvAttendanceDays.GetRow(gvAttendanceDays.FocusedRowHandle);
            HRApp.Common.HRHelper.AddAttendanceTime(ref gvAttendanceTimes, row);
        }

        private void btnDeleteTime_Click(object sender, EventArgs e) {
            // Delete works only on the times grid, which shows the focused day's times.
            HRApp.Common.HRHelper.RemoveAttendanceTime(ref gvAttendanceTimes);
        }
        #endregion Events

        #endregion Methods
    }
}
