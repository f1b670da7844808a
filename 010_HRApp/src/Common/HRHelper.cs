/*
 * Static, stateless grid helpers for the HR screens. The Create methods add columns to a GridView,
 * with visible indexes counted from 1. The Add methods append a new time row to a day's list,
 * rebind the grid to that list and focus the new row. The Remove methods all share
 * removeFocusedRow, which deletes the focused row from whatever list the grid is bound to. The
 * GridView parameters are taken by ref but never reassigned, so callers keep their own view.
 */
using System.Collections.Generic;
using AppServer.AppCode;
using Data.CommonMethods;
using Data.DAO.Commons;
using Data.DAO.HR.HRCommon;
using Data.VO.HR.Attendance;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace HRApp.Common
{
    /// <summary>
    /// Grid helpers shared by the HR screens: the vacation order grid, the attendance time rows
    /// and the once-off calculation rows of an employee.
    /// </summary>
    public static class HRHelper
    {
        #region Vacation orders

        /// <summary>
        /// The columns of a vacation order grid; the employee columns only when showEmployee.
        /// </summary>
        public static void CreateVacationOrderGrid(ref GridView gridView, bool showEmployee)
        {
            // Counted up once per added column, so the indexes stay contiguous: with showEmployee
            // false, Vacation.Name gets 3 instead of 5 and Note gets 8 instead of 10.
            int visibleIndex = 1;
            GridColumn col;

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Code";
            col.FieldName = "Code";
            col.Caption = HelperName.Code;
            // The footer counts rows under Code, and VacationDays below gets a sum, so the footer
            // shows both the number of orders and the total days.
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gridView);
            gridView.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "OrderDate";
            col.FieldName = "OrderDate";
            col.Caption = HelperName.OrderDate;
            col.AddDateFormat();
            gridView.Columns.Add(col);

            if (showEmployee)
            {
                col = new GridColumn();
                col.VisibleIndex = visibleIndex++;
                col.Name = "Employee.EmployeeID";
                col.FieldName = "Employee.EmployeeID";
                col.Caption = HelperName.EmployeeID;
                gridView.Columns.Add(col);

                col = new GridColumn();
                col.VisibleIndex = visibleIndex++;
                col.Name = "Employee.Name";
                col.FieldName = "Employee.Name";
                col.Caption = HelperName.EmployeeName;
                gridView.Columns.Add(col);
            }

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Vacation.Name";
            col.FieldName = "Vacation.Name";
            col.Caption = HelperName.Vacation;
            gridView.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "FromDate";
            col.FieldName = "FromDate";
            col.Caption = HelperName.FromDate;
            col.AddDateFormat();
            gridView.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "ToDate";
            col.FieldName = "ToDate";
            col.Caption = HelperName.ToDate;
            col.AddDateFormat();
            gridView.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "VacationDays";
            col.FieldName = "VacationDays";
            col.Caption = HelperName.Days;
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gridView);
            gridView.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "ReturnDate";
            col.FieldName = "ReturnDate";
            col.Caption = HelperName.ReturnDate;
            col.AddDateFormat();
            gridView.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Note";
            col.FieldName = "Note";
            col.Caption = HelperName.Note;
            gridView.Columns.Add(col);

            // The grid is display-only; none of its columns can be edited.
            gridView.OptionsBehavior.Editable = false;
        }

        #endregion

        #region Attendance

        /// <summary>
        /// A new time row for the day of the attendance settings; nothing without a day.
        /// </summary>
        public static void AddAttendanceTime(ref GridView gridView, AttendanceDayVO day)
        {
            // A null day adds nothing and leaves the grid untouched.
            if (day == null)
                return;
            AttendanceTimeVO time = new AttendanceTimeVO();
            time.AttendanceDay = day;
            // Both times start at midnight of the day's date, because Date drops the time part;
            // for example, a day dated at 14:30 gives 00:00 of that same date.
            time.LogIn = day.AttendanceDate.Date;
            time.LogOut = day.AttendanceDate.Date;
            day.AttendanceTimes.Add(time);
            // Rebinding points the grid at this day's list, which matters when the grid last
            // showed another day's times.
            gridView.GridControl.DataSource = day.AttendanceTimes;
            gridView.RefreshData();
            // The last row handle is RowCount - 1, so with three rows the new row gets handle 2.
            gridView.FocusedRowHandle = gridView.RowCount - 1;
        }

        public static void RemoveAttendanceTime(ref GridView gridView)
        {
            removeFocusedRow(gridView);
        }

        /// <summary>
        /// A new time row for the employee's day; nothing without a day.
        /// </summary>
        public static void AddAttendanceEmployeeTime(ref GridView gridView, AttendanceEmployeeDayVO day)
        {
            // Same steps as AddAttendanceTime, applied to the employee's own day and time types.
            if (day == null)
                return;
            AttendanceEmployeeTimeVO time = new AttendanceEmployeeTimeVO();
            time.AttendanceEmployeeDay = day;
            time.LogIn = day.AttendanceEmployeeDate.Date;
            time.LogOut = day.AttendanceEmployeeDate.Date;
            day.AttendanceEmployeeTimes.Add(time);
            gridView.GridControl.DataSource = day.AttendanceEmployeeTimes;
            gridView.RefreshData();
            gridView.FocusedRowHandle = gridView.RowCount - 1;
        }

        public static void RemoveAttendanceEmployeeTime(ref GridView gridView)
        {
            removeFocusedRow(gridView);
        }

        public static void RemoveEmployee(ref GridView gridView)
        {
            removeFocusedRow(gridView);
        }

        #endregion

        #region Once-off calculation of an employee

        /// <summary>
        /// The once-off calculation column, picked from the settings, and the department column.
        /// </summary>
        public static void CrateGrid_OnceOffCalculationEmployee(ref GridView gridView)
        {
            int visibleIndex = 1;
            GridColumn col;

            // The settings are loaded once, when the grid is built, so settings added later appear
            // only in a grid built afterwards. No ValueMember is set, so the lookup's value is the
            // whole setting item, shown by its Name.
            RepositoryItemLookUpEdit rpSetting = new RepositoryItemLookUpEdit();
            rpSetting.DataSource = new OnceOffCalculationSettingDAO().GetOnceOffCalculationSettings("");
            rpSetting.DisplayMember = "Name";

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "OnceOffCalculationSetting";
            col.FieldName = "OnceOffCalculationSetting";
            col.Caption = HelperName.Name;
            col.ColumnEdit = rpSetting;
            gridView.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Department.Name";
            col.FieldName = "Department.Name";
            // The department column is read-only here, and its caption comes from the dictionary
            // resource for the Department kind rather than from HelperName.
            col.Caption = DataHelper.GetDescriptionResource(Data.VO.HR.HRDictionaryVO.EntityKinds.Department);
            col.OptionsColumn.AllowEdit = false;
            gridView.Columns.Add(col);
        }

        /// <summary>
        /// Lets the user add rows at the bottom of the grid.
        /// </summary>
        public static void OnceOffCalculationEmployee_AddNewRow(ref GridView gridView)
        {
            // Turns editing on for the whole view and shows the new-item row at the bottom; a row
            // typed there is added to the bound list.
            gridView.OptionsBehavior.Editable = true;
            gridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Base.NewItemRowPosition.Bottom;
        }

        #endregion

        private static void removeFocusedRow(GridView gridView)
        {
            // A negative handle means no data row is focused (nothing is focused, or a group row
            // is), and an empty grid has nothing to delete; in either case nothing changes.
            if (gridView.FocusedRowHandle < 0 || gridView.RowCount == 0)
                return;
            // DeleteRow removes the item from the bound list, so the day's or the employees' list
            // itself shrinks, not just the view.
            gridView.DeleteRow(gridView.FocusedRowHandle);
            gridView.RefreshData();
        }
    }
}
