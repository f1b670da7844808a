/*
 * Shows attendance summary rows for a date range in a read-only grid, narrowed by employee,
 * branch, note and a details flag. Load adds the toolbar items, builds the grid columns and
 * restores the saved layout; Shown then runs the first search, so the columns exist before any
 * data is bound. dgSearch copies the filter controls into the long-lived _search object, asks
 * AttendanceEmployeeFDM for rows and rebinds _attendanceEmployeeSummaryList, the list that the
 * calculate, print and delete actions also use. Toolbar clicks and grid double-clicks open item
 * dialogs chosen by the focused row and column, and the grid layout is saved on closing under the
 * form's Name.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using Data;
using Data.CommonMethods;
using Data.VO.HR;
using Data.VO.HR.Attendance;
using Data.VO.Commons;
using FDM.HR.Attendance;
using FDM.HR;
using FDM.Commons;
using HRApp.Salary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;

namespace HRApp.Attendance.Reports
{
    public partial class frmAttendanceEmployeeSummary : AppFormBase
    {
        /// <summary>
        /// The grid's data source. dgSearch replaces it with each result, btnCalc passes it by ref
        /// so the calculation can change or replace it, and btnPrint hands it out through
        /// AppFormBase.currentObj.
        /// </summary>
        IList<AttendanceEmployeeSummaryVO> _attendanceEmployeeSummaryList = new List<AttendanceEmployeeSummaryVO>();
        AttendanceEmployeeFDM _fdm = new AttendanceEmployeeFDM();
        /// <summary>
        /// Lives as long as the form, so picks made in the selection boxes persist across
        /// refreshes. EmployeeIds and Branch are set only by the select handlers and cleared only
        /// in dgSearch when their box is empty.
        /// </summary>
        AttendanceEmployeeFDM.Search _search = new AttendanceEmployeeFDM.Search();

        /// <summary>
        /// Holds the text last returned by OnceOffCalculate; the delete branch shows the same
        /// field.
        /// </summary>
        string msg = "";
        public frmAttendanceEmployeeSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Errors while building the form are reported through AppHelper instead of stopping the
        /// load.
        /// </summary>
        private void frmTimeSheetEmployeeList_Load(object sender, EventArgs e)
        {
            try
            {
                toolStripItems();
                createGrid();
                // Sizes and places the grid next to the navigation group, passing both controls by
                // ref with the form height and the toolbar height and width.
                ExtensionMethods.AlignControlsInNavGroup(ref gcTimeSheetEmployeeList, ref navBarGroupControlContainer1, Height, tsTimeSheetEmployeeList.Height, tsTimeSheetEmployeeList.Width);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void toolStripItems()
        {
            tsTimeSheetEmployeeList.AddCustomization();
            tsTimeSheetEmployeeList.AddToolStripCalculate();
            Text = Data.CommonMethods.HelperName.AttendanceEmployeeSummary;
            // Starts checked, so the first search, run from Shown, asks for details.
            cbShowDetails.Checked = true;
        }
        private void createGrid()
        {
            // Each column takes the next value, so the 18 columns below get VisibleIndex 1 through
            // 18 and display in the order they are created; a byte holds that range.
            byte i = 1;
            GridColumn col1 = new GridColumn();
            col1.VisibleIndex = i++;
            col1.Name = "Employee.Code";
            col1.FieldName = "Employee.Code";
            col1.Caption = Data.CommonMethods.HelperName.Code;
            // A Count footer on the code column shows how many rows are loaded.
            col1.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gvTimeSheetEmployeeList);
            gvTimeSheetEmployeeList.Columns.Add(col1);

            GridColumn col2 = new GridColumn();
            col2.VisibleIndex = i++;
            col2.Name = "Employee.Name";
            col2.FieldName = "Employee.Name";
            col2.Caption = Data.CommonMethods.HelperName.EmployeeName;
            gvTimeSheetEmployeeList.Columns.Add(col2);

            GridColumn col3 = new GridColumn();
            col3.VisibleIndex = i++;
            col3.Name = "AttendanceLogInDate";
            col3.FieldName = "AttendanceLogInDate";
            col3.Caption = Data.CommonMethods.HelperName.AttendanceDate;
            col3.AddDateFormat();
            gvTimeSheetEmployeeList.Columns.Add(col3);

            // Binds the same AttendanceLogInDate field as col3 but formats it as the day of the
            // week.
            GridColumn col4 = new GridColumn();
            col4.VisibleIndex = i++;
            col4.Name = "AttendanceLogInDate";
            col4.FieldName = "AttendanceLogInDate";
            col4.Caption = Data.CommonMethods.HelperName.DayName;
            col4.AddDateFormat_DayOfWeek();
            gvTimeSheetEmployeeList.Columns.Add(col4);

            GridColumn col5 = new GridColumn();
            col5.VisibleIndex = i++;
            col5.Name = "AttendanceLogIn";
            col5.FieldName = "AttendanceLogIn";
            col5.Caption = Data.CommonMethods.HelperName.LogIn;
            col5.AddTimeFormat_RepositoryItemTimeSpanEdit();
            gvTimeSheetEmployeeList.Columns.Add(col5);

            GridColumn col6 = new GridColumn();
            col6.VisibleIndex = i++;
            col6.Name = "AttendanceLogOut";
            col6.FieldName = "AttendanceLogOut";
            col6.Caption = Data.CommonMethods.HelperName.LogOut;
            col6.AddTimeFormat_RepositoryItemTimeSpanEdit();
            gvTimeSheetEmployeeList.Columns.Add(col6);

            GridColumn col7 = new GridColumn();
            col7.VisibleIndex = i++;
            col7.Name = "AttendanceHoursNumber";
            col7.FieldName = "AttendanceHoursNumber";
            col7.Caption = Data.CommonMethods.HelperName.Hours;
            col7.AddDisplayFormat_HideZeroShowNegative();
            col7.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvTimeSheetEmployeeList);
            gvTimeSheetEmployeeList.Columns.Add(col7);

            GridColumn col8 = new GridColumn();
            col8.VisibleIndex = i++;
            col8.Name = "ActualLogIn";
            col8.FieldName = "ActualLogIn";
            col8.Caption = Data.CommonMethods.HelperName.ActualLogIn;
            col8.AddTimeFormat_RepositoryItemTimeSpanEdit();
            gvTimeSheetEmployeeList.Columns.Add(col8);

            GridColumn col9 = new GridColumn();
            col9.VisibleIndex = i++;
            col9.Name = "ActualLogOut";
            col9.FieldName = "ActualLogOut";
            col9.Caption = Data.CommonMethods.HelperName.ActualLogOut;
            col9.AddTimeFormat_RepositoryItemTimeSpanEdit();
            gvTimeSheetEmployeeList.Columns.Add(col9);

            GridColumn col10 = new GridColumn();
            col10.VisibleIndex = i++;
            col10.Name = "ActualHoursNumber";
            col10.FieldName = "ActualHoursNumber";
            col10.Caption = Data.CommonMethods.HelperName.ActualHours;
            col10.AddDisplayFormat_HideZeroShowNegative();
            col10.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvTimeSheetEmployeeList);
            gvTimeSheetEmployeeList.Columns.Add(col10);

            GridColumn col11 = new GridColumn();
            col11.VisibleIndex = i++;
            col11.Name = "HoursDiff";
            col11.FieldName = "HoursDiff";
            col11.Caption = Data.CommonMethods.HelperName.HoursDifference;
            col11.AddDisplayFormat_HideZeroShowNegative();
            // HoursDiff is the only column with a group summary, so grouped views show a total
            // difference per group as well as in the footer.
            col11.AddGroupSummary(DevExpress.Data.SummaryItemType.Sum, ref gvTimeSheetEmployeeList);
            col11.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvTimeSheetEmployeeList);
            gvTimeSheetEmployeeList.Columns.Add(col11);

            GridColumn col12 = new GridColumn();
            col12.VisibleIndex = i++;
            col12.Name = "Kind";
            col12.FieldName = "Kind";
            col12.Caption = Data.CommonMethods.HelperName.Kind;
            gvTimeSheetEmployeeList.Columns.Add(col12);

            GridColumn col13 = new GridColumn();
            col13.VisibleIndex = i++;
            col13.Name = "Breaks";
            col13.FieldName = "Breaks";
            col13.Caption = Data.CommonMethods.HelperName.Breaks;
            gvTimeSheetEmployeeList.Columns.Add(col13);

            GridColumn col14 = new GridColumn();
            col14.VisibleIndex = i++;
            col14.Name = "TotalBreakHours";
            col14.FieldName = "TotalBreakHours";
            col14.Caption = Data.CommonMethods.HelperName.TotalBreakHours;
            gvTimeSheetEmployeeList.Columns.Add(col14);

            GridColumn col15 = new GridColumn();
            col15.VisibleIndex = i++;
            col15.Name = "LogsCount";
            col15.FieldName = "LogsCount";
            col15.Caption = Data.CommonMethods.HelperName.LogsCount;
            gvTimeSheetEmployeeList.Columns.Add(col15);

            GridColumn col16 = new GridColumn();
            col16.VisibleIndex = i++;
            col16.Name = "StatusDescription";
            col16.FieldName = "StatusDescription";
            col16.Caption = Data.CommonMethods.HelperName.Status;
            gvTimeSheetEmployeeList.Columns.Add(col16);

            GridColumn col17 = new GridColumn();
            col17.VisibleIndex = i++;
            col17.Name = "DeductionIsCalculated";
            col17.FieldName = "DeductionIsCalculated";
            col17.Caption = Data.CommonMethods.HelperName.Deduction + "  " + Data.CommonMethods.HelperName.IsCalculated;
            gvTimeSheetEmployeeList.Columns.Add(col17);

            GridColumn col18 = new GridColumn();
            col18.VisibleIndex = i++;
            col18.Name = "AllowanceIsCalculated";
            col18.FieldName = "AllowanceIsCalculated";
            col18.Caption = Data.CommonMethods.HelperName.Allowance + "  " + Data.CommonMethods.HelperName.IsCalculated;
            gvTimeSheetEmployeeList.Columns.Add(col18);

            // The grid itself is never edited; changes go through the dialogs opened by beginEdit.
            gvTimeSheetEmployeeList.OptionsBehavior.Editable = false;

            // Restored only after every column is added, so the saved settings can apply to them;
            // the key is the form Name, the same key OnFormClosing saves under.
            AppHelper.RestoreLayoutFromXml(gvTimeSheetEmployeeList, Name);
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Saves column order, widths and other view settings so the next Load can restore
            // them.
            AppHelper.SaveLayoutToXml(gvTimeSheetEmployeeList, Name);
        }
        private void tsTimeSheetEmployeeList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's Name; names not listed fall to default and do
            // nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmTimeSheetEmployeeItem>();
                    // Searches again after the add dialog closes so a new record appears in the
                    // list.
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // A negative handle means no data row is focused, so there is nothing to
                        // remove.
                        if (gvTimeSheetEmployeeList.FocusedRowHandle < 0) break;
                        var focusedRow = (AttendanceEmployeeSummaryVO)gvTimeSheetEmployeeList.GetRow(gvTimeSheetEmployeeList.FocusedRowHandle);
                        AppHelper.ShowMessage(this, msg);
                        ((IList<AttendanceEmployeeSummaryVO>)gvTimeSheetEmployeeList.DataSource).RemoveAt(gvTimeSheetEmployeeList.GetDataSourceRowIndex(gvTimeSheetEmployeeList.FocusedRowHandle));
                        // The removal above works on the bound list through GetDataSourceRowIndex,
                        // because in a sorted or grouped view the row handle is not the list
                        // position. It changes only the in-memory list, as no _fdm call is made
                        // here, and RefreshData redraws the grid from it.
                        gvTimeSheetEmployeeList.RefreshData();

                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    AppFormBase.currentObj = _attendanceEmployeeSummaryList;
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // The print title pair uses the form's caption for both values.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>() { new Tuple<string, string>(Text, Text) };

                        AppHelper.ShowPrintDefault(gcTimeSheetEmployeeList);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnImport":
                    try
                    {
                        ShowFormDialog<frmAttendanceImport>();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvTimeSheetEmployeeList, Name);
                    break;
                case "btnCalc":
                    try
                    {
                        // Calculates against the loaded rows up to the To date; the grid is
                        // rebound afterwards because the ref call may have replaced the list.
                        msg = _fdm.OnceOffCalculate(ref _attendanceEmployeeSummaryList, dtToDate.DateTime);
                        AppHelper.ShowMessage(msg);
                        dataGridReferesh();
                        
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Picks a dialog from which id the focused row carries and which column is focused. A row
        /// with a non-empty Id opens the once-off item from either IsCalculated column and the
        /// time-sheet item otherwise. A row with only AttendanceYearId set opens the once-off item
        /// only from the deduction column and the attendance item otherwise. A row with both ids
        /// empty opens nothing.
        /// </summary>
        private void beginEdit()
        {
            if (gvTimeSheetEmployeeList.FocusedRowHandle < 0)
            {
                return;
            }

            var row = (AttendanceEmployeeSummaryVO)gvTimeSheetEmployeeList.GetRow(gvTimeSheetEmployeeList.FocusedRowHandle);
            if (row.Id != Guid.Empty)
            {
                if (gvTimeSheetEmployeeList.FocusedColumn.Name.Equals("DeductionIsCalculated") || gvTimeSheetEmployeeList.FocusedColumn.Name.Equals("AllowanceIsCalculated"))
                {
                    // The once-off id is placed in AppHelper.Id just before the parameterless
                    // ShowFormDialog call, while the other branch passes row.Id as an argument.
                    AppHelper.Id = _fdm.GetOnceOffIdByTimeSheetEmployeeId(row.Id);
                    ShowFormDialog<frmSalaryOnceOffItem>();
                }
                else
                {
                    ShowFormDialog<frmTimeSheetEmployeeItem>(row.Id, false);
                }
            }
            else if (row.AttendanceYearId != Guid.Empty)
            {
                if (gvTimeSheetEmployeeList.FocusedColumn.Name.Equals("DeductionIsCalculated"))
                {
                    // Looks up the once-off by AttendanceEmployeeTimeId, not by the
                    // AttendanceYearId that chose this branch.
                    AppHelper.Id = _fdm.GetOnceOffIdByAttendanceEmployeeId(row.AttendanceEmployeeTimeId);
                    ShowFormDialog<frmSalaryOnceOffItem>();
                }
                else
                {
                    ShowFormDialog<frmAttendanceEmployeeItem>(row.AttendanceYearId, false);
                }
            }
        }

        /// <summary>
        /// Reads every filter control on each call, so the dates, note and details flag always come
        /// from the controls at search time. Any failure is shown to the user and leaves the
        /// previous list bound.
        /// </summary>
        private void dgSearch()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtToDate.DateTime;

                // Emptying the employee box drops the picked employee; while it holds text, the
                // employee last picked stays in the filter.
                if (string.IsNullOrEmpty(stbEmployee.Text))
                    _search.EmployeeIds.Clear();
                // Same rule as the employee box: an empty branch box removes the branch filter,
                // while text keeps the branch last picked.
                if (string.IsNullOrEmpty(stbBranch.Text))
                    _search.Branch = null;

                _search.Note = tbNote.Text;
                _search.ShowDetails = cbShowDetails.Checked;

                // Replaces the whole list; rows removed or changed in the grid earlier are
                // discarded.
                _attendanceEmployeeSummaryList = _fdm.GetAttendanceEmployeeTimSummaryeBy(_search);
                dataGridReferesh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void dataGridReferesh()
        {
            // Reassigning DataSource lets the grid pick up a replaced list, and RefreshData then
            // redraws its rows.
            gcTimeSheetEmployeeList.DataSource = _attendanceEmployeeSummaryList;
            gvTimeSheetEmployeeList.RefreshData();
        }

        private void navBarControl_GroupCollapsed(object sender, NavBarGroupEventArgs e)
        {
            // Resizes the grid to fill the space the collapsed group frees.
            ExtensionMethods.navBarControl_SizeChanged(ref navBarControl, ref gcTimeSheetEmployeeList, tsTimeSheetEmployeeList, Height, Width);
        }

        private void frmTimeSheetEmployeeList_Shown(object sender, EventArgs e)
        {
            // Runs the first search once the form is visible, after Load has built the columns.
            dgSearch();
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // The box's current text is put in AppHelper.Code before the selector opens.
            AppHelper.Code = stbEmployee.Text;
            // The result is cast with as, so a cancelled or non-employee selection gives null and
            // leaves the filter and text as they were.
            var ent = stbEmployee.ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            if (ent != null && ent != default)
            {
                // Replaces the id set, so the filter holds only the employee the box shows.
                _search.EmployeeIds.Clear();
                _search.EmployeeIds.Add(ent.Id);
                stbEmployee.Text = ent.Name;
            }
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbEmployee.Text;
            var ent = stbBranch.ShowEntitySelect(frmServerSelect.Kinds.branch) as BranchVO;
            if (ent != null && ent != default)
            {
                // Stores the whole BranchVO, replacing any branch picked before.
                _search.Branch = ent;
                stbBranch.Text = ent.Name;
            }
        }

        private void gvTimeSheetEmployeeList_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row does the same as the Edit button.
            beginEdit();
        }

        private void gvTimeSheetEmployeeList_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Handles that map to no data row return null and keep the default style.
            var row = (AttendanceEmployeeSummaryVO)gvTimeSheetEmployeeList.GetRow(e.RowHandle);
            if (row == null)
                return;
            // The first matching rule sets the colour: a row without a login date is salmon,
            // otherwise a day off is light blue, otherwise a row with breaks is pink, and all
            // other rows keep the default.
            if (row.AttendanceLogInDate == null || row.AttendanceLogInDate == null)
            {
                e.Appearance.BackColor = Color.LightSalmon;
            }
            else if (row.Status == AttendanceEmployeeSummaryVO.Statuses.Day_Off)
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            else if (row.Breaks > 0)
            {
                e.Appearance.BackColor = Color.Pink;
            }
        }
    }
}
