/*
 * A WinForms editor for one attendance-employee-year record. On Load it builds the columns of
 * three grids, then beginEdit either fetches an existing record by Guid key or asks the FDM object
 * for a new one, and binds it. The single _attendanceEmployeeYear instance is the state every
 * handler shares: the selectors, the add and remove buttons and the weekly options dialog change
 * it through _fdm or HRHelper, then refresh the grid bound to the list they touched. Focusing a
 * row in the days grid swaps the times grid to that day's time entries. Saving first copies the
 * text fields back through endEdit, then calls Persist and closes the form once the message is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.CommonMethods;
using Data.VO.HR.Attendance;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WinControls;
using WinControls.XtraGrid;
using Data.VO.HR;
using AppServer.BaseForm;
using AppServer.Commons;
using HRApp.Common;
using Data;
using System.Linq;
using AppServer.AppCode;

namespace HRApp.Attendance
{
    public class frmAttendanceEmployeeItem : AppServer.BaseForm.AppFormBase
    {
        #region Components

        /// <summary>
        /// Designer-created controls and the container that owns the disposable ones; Dispose
        /// releases that container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private WinToolStripItm tsAttendanceEmployeeItem;
        private DevExpress.XtraGrid.GridControl gcEmpoyeeIndex;
        private GridView gvEmpoyeeIndex;
        private WinTextBox tbCode;
        private WinSimpleButton btnDeleteEmployee;
        private WinSimpleButton btnAddEmployee;
        private PanelControl panelControl1;
        private WinTextBox tbNumber;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabEmployee;
        private DevExpress.XtraTab.XtraTabPage tabAttendance;
        private SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gcAttendanceDays;
        private GridView gvAttendanceDays;
        private WinSimpleButton btnDeleteTime;
        private DevExpress.XtraGrid.GridControl gcAttendanceTimes;
        private GridView gvAttendanceTimes;
        private WinSimpleButton btnAddTime;
        private WinSimpleButton btnOptions;
        private WinButtonEdit stbDepartment;
        private WinButtonEdit stbAttendanceYear;

        #endregion

        #region Constructor

        public frmAttendanceEmployeeItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid columns must exist before beginEdit binds data, so the column builders run first;
        /// any exception is shown instead of stopping the form from opening.
        /// </summary>
        private void frmAttendanceEmployeeItem_Load(object sender, EventArgs e)
        {
            try
            {
                createEmployeeGrid();
                createGrid_AttendanceEmployeeDays();
                createGrid_AttendanceEmployeeTimes();

                beginEdit();
                Text = HelperName.AttendanceEmployeeItem;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        #endregion

        #region Instance Variables

        /// <summary>
        /// Placeholder instance that beginEdit always replaces; every handler reads and changes
        /// this same object, and the ref calls into _fdm may swap it for another instance.
        /// </summary>
        private AttendanceEmployeeYearVO _attendanceEmployeeYear = new AttendanceEmployeeYearVO();
        private FDM.HR.Attendance.AttendanceEmployeeFDM _fdm = new FDM.HR.Attendance.AttendanceEmployeeFDM();
        /// <summary>
        /// Holds the last message returned by Persist or Delete, only so it can be shown to the
        /// user.
        /// </summary>
        private String msg = "";

        #endregion

        #region Event Handlers

        /// <summary>
        /// Dispatches on the tool strip item's Name, so renaming a toolbar item silently disables
        /// its branch.
        /// </summary>
        private void tsAttendanceEmployeeItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    return;
                case "btnSave":

                    try
                    {
                        // endEdit must run before Persist so the code and number typed into the
                        // text boxes reach the VO; a Number text that Convert.ToInt32 cannot parse
                        // throws here and lands in the catch, leaving the form open.
                        endEdit();
                        msg = _fdm.Persist(_attendanceEmployeeYear, false);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnSaveMulti":
                    try
                    {
                        endEdit();
                        // Identical to btnSave except for the true flag passed to Persist.
                        msg = _fdm.Persist(_attendanceEmployeeYear, true);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnDelete":
                    try
                    {
                        // Unlike the save branches, the form stays open after a delete.
                        msg = _fdm.Delete(_attendanceEmployeeYear);
                        AppHelper.ShowMessage(this, msg);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Hands the record object, not its key, to the base form's currentObj for
                    // printing.
                    currentObj = _attendanceEmployeeYear;
                    break;
            }
        }

        #endregion

        #region Methods

        private void createEmployeeGrid()
        {
            // Columns are numbered in the order added, so the ID column shows first (0) and Name
            // second (1).
            Byte visibleIndex = 0;
            GridColumn gridColumn;
            //---- Code column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Employee.EmployeeID";
            // Dotted field names bind to a nested property of each row, here the Employee object
            // of an AttendanceEmployeeVO.
            gridColumn.FieldName = "Employee.EmployeeID";
            gridColumn.Caption = Data.CommonMethods.HelperName.EmployeeID;
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            //---- Name column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Employee.Name";
            gridColumn.FieldName = "Employee.Name";
            gridColumn.Caption = Data.CommonMethods.HelperName.Name;
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            // The whole employee grid is read-only; employees are added or removed only through
            // the buttons.
            gvEmpoyeeIndex.OptionsBehavior.Editable = false;
            gvEmpoyeeIndex.OptionsView.ShowAutoFilterRow = true;
        }

        private void createGrid_AttendanceEmployeeDays()
        {
            // Counting starts at 1 here, so the four columns get VisibleIndex 1, 2, 3 and 4 in the
            // order they are added.
            Byte visibleIndex = 1;
            GridColumn gridColumn;

            //---- Date column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "AttendanceEmployeeDate";
            gridColumn.FieldName = "AttendanceEmployeeDate";
            gridColumn.Caption = HelperName.Date;
            gridColumn.AddDateFormat();
            // Date, month and day-of-week come from the generated day and are locked; only the
            // Kind column stays editable.
            gridColumn.OptionsColumn.AllowEdit = false;
            gvAttendanceDays.Columns.Add(gridColumn);

            //---- Month column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "AttendanceDay.MonthNumber";
            gridColumn.FieldName = "AttendanceDay.MonthNumber";
            gridColumn.Caption = HelperName.Month;
            gridColumn.OptionsColumn.AllowEdit = false;
            gridColumn.Width = 20;
            gvAttendanceDays.Columns.Add(gridColumn);

            //---- Day column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "AttendanceDay.DayOfWeek";
            gridColumn.FieldName = "AttendanceDay.DayOfWeek";
            gridColumn.Caption = HelperName.Name;
            gridColumn.OptionsColumn.AllowEdit = false;
            gvAttendanceDays.Columns.Add(gridColumn);

            //---- Type column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Kind";
            gridColumn.FieldName = "Kind";
            gridColumn.Caption = HelperName.Type;
            gvAttendanceDays.Columns.Add(gridColumn);
        }

        private void createGrid_AttendanceEmployeeTimes()
        {
            Byte visibleIndex = 1;
            GridColumn gridColumn;

            //---- LogIn column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "LogIn";
            gridColumn.FieldName = "LogIn";
            gridColumn.Caption = HelperName.LogIn;
            // AddTimeFormat only shapes how the value is displayed; the editor used while typing
            // is repositoryItemDateTime, swapped in by
            // gvAttendanceTimes_CustomRowCellEditForEditing.
            gridColumn.AddTimeFormat();
            gvAttendanceTimes.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "LogOut";
            gridColumn.FieldName = "LogOut";
            gridColumn.Caption = HelperName.LogOut;
            gridColumn.AddTimeFormat();
            gvAttendanceTimes.Columns.Add(gridColumn);

            //----  Repository
            WinRepositoryItemLookUpEdit wrpLogType = new WinRepositoryItemLookUpEdit();
            // The lookup lists the members of the LogTypes enum, so the cell stores one of those
            // enum values.
            wrpLogType.DataSourceEnum(typeof(AttendanceEmployeeTimeVO.LogTypes));

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "LogType";
            gridColumn.FieldName = "LogType";
            gridColumn.Caption = HelperName.Type;
            gridColumn.ColumnEdit = wrpLogType;
            gvAttendanceTimes.Columns.Add(gridColumn);

            //---- Note column
            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gridColumn.Caption = HelperName.Note;
            gvAttendanceTimes.Columns.Add(gridColumn);


            //---- TimeEdit Repository
            repositoryItemDateTime.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            repositoryItemDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repositoryItemDateTime.DisplayFormat.FormatString = AppHelper.FormatTime;
            repositoryItemDateTime.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            repositoryItemDateTime.Mask.EditMask = AppHelper.FormatTime;
            repositoryItemDateTime.AddKeyDown();
        }

        private void refreshEmployeeGrid()
        {
            // Creating an empty list on demand lets the grid bind to a list the VO owns, so rows
            // added later land in _attendanceEmployeeYear itself.
            if (_attendanceEmployeeYear.AttendanceEmployees == null)
            {
                _attendanceEmployeeYear.AttendanceEmployees = new List<AttendanceEmployeeVO>();
            }

            gcEmpoyeeIndex.DataSource = _attendanceEmployeeYear.AttendanceEmployees;
            // RefreshData makes the grid re-read the list even when the same list object is
            // assigned again after its contents changed.
            gvEmpoyeeIndex.RefreshData();
        }

        private void refreshAttendanceDaysGrid()
        {
            gcAttendanceDays.DataSource = _attendanceEmployeeYear.AttendanceEmployeeDays;
            gvAttendanceDays.RefreshData();
        }

        private void gvAttendanceDays_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // GetRow yields null when no row is focused, for example on an empty grid; the ?. then
            // sets a null data source, which empties the times grid.
            AttendanceEmployeeDayVO day = (AttendanceEmployeeDayVO)gvAttendanceDays.GetRow(gvAttendanceDays.FocusedRowHandle) as AttendanceEmployeeDayVO;
            gcAttendanceTimes.DataSource = day?.AttendanceEmployeeTimes;
            gvAttendanceTimes.RefreshData();
        }

        private void beginEdit()
        {
            // The base form's currentObj decides the mode: a Guid loads that existing record, and
            // anything else, including null, starts a new one.
            if (currentObj is Guid) // Edit Mode
            {
                Guid key = (Guid)currentObj;
                _attendanceEmployeeYear = _fdm.GetAttendanceEmployeeYear(key);
            }
            else
            {
                _attendanceEmployeeYear = _fdm.GetNewAttendanceEmployeeYear();
            }

            tbCode.Text = _attendanceEmployeeYear.Code;
            stbAttendanceYear.Text = _attendanceEmployeeYear.AttendanceYear?.Name;
            stbDepartment.Text = _attendanceEmployeeYear.Department?.Name;
            // Number is shown as text, and endEdit parses it back before saving.
            tbNumber.Text = Convert.ToString(_attendanceEmployeeYear.Number);

            refreshEmployeeGrid();
            refreshAttendanceDaysGrid();
        }

        private void endEdit()
        {
            // Clearing a selector's text is the only way to drop its linked entity; otherwise the
            // object chosen through the selector stays on the VO.
            if (String.IsNullOrEmpty(stbAttendanceYear.Text)) { _attendanceEmployeeYear.AttendanceYear = null; }
            if (String.IsNullOrEmpty(stbDepartment.Text)) { _attendanceEmployeeYear.Department = null; }

            _attendanceEmployeeYear.Code = tbCode.Text;
            _attendanceEmployeeYear.Number = Convert.ToInt32(tbNumber.Text);
        }

        private void stbAttendanceYear_SelectClick(object sender, EventArgs e)
        {
            try
            {
                // The selector's result is stored even when nothing is picked, so cancelling
                // clears the year; days are generated only for a non-null year.
                _attendanceEmployeeYear.AttendanceYear = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.AttendanceYear) as AttendanceYearVO;
                if (_attendanceEmployeeYear.AttendanceYear != null)
                {
                    // Passed by ref so the FDM may rebuild or replace the record; the field then
                    // holds whatever it returns before the days grid is rebound.
                    _fdm.CreateAttendanceEmployeeDay(ref _attendanceEmployeeYear);
                    refreshAttendanceDaysGrid();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }

        }

        private void stbDepartment_SelectClick(object sender, EventArgs e)
        {
            // Choosing a department pulls in that department's employees and appends them through
            // the same path the Add button uses.
            _attendanceEmployeeYear.Department = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.HRDictionary) as HRDictionaryVO;
            if (_attendanceEmployeeYear.Department != null)
            {
                IList<EmployeeVO> employees = _fdm.GetEmployeeByDepartment(_attendanceEmployeeYear.Department.Id);
                addEmployeeTOAttendance(ref _attendanceEmployeeYear, employees);
            }
        }

        private void addEmployeeTOAttendance(ref AttendanceEmployeeYearVO attendanceEmployeeYear, IList<EmployeeVO> employees)
        {
            // The FDM adds the employees and may replace the record through ref, so the grid is
            // refreshed from the field afterward, not from the argument.
            _fdm.addEmployeeTOAttendance(ref attendanceEmployeeYear, employees);
            refreshEmployeeGrid();
        }

        private void btnAddEmployee_Click(object sender, EventArgs e)
        {
            frmServerSelect frmSearch = new frmServerSelect(frmServerSelect.Kinds.Employee);
            // MultiSelect is set on the type, not on frmSearch, and it is changed after the dialog
            // has been constructed.
            frmServerSelect.MultiSelect = true;
            frmSearch.ShowDialog();
            // The picked objects are read back from AppHelper.ObjectList after the dialog closes;
            // any item that is not an EmployeeVO turns into null through the as cast.
            IList<EmployeeVO> emps = AppHelper.ObjectList.Select(o => o as EmployeeVO).ToList();
            addEmployeeTOAttendance(ref _attendanceEmployeeYear, emps);
        }

        private void gvAttendanceTimes_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            // Matches on the column Name set in createGrid_AttendanceEmployeeTimes, so those
            // strings must stay in step.
            if ((e.Column.Name.Equals("LogIn")) ||
               (e.Column.Name.Equals("LogOut")))
            {
                e.RepositoryItem = repositoryItemDateTime;
            }
        }

        private void btnAddTime_Click(object sender, EventArgs e)
        {
            // day is null when no day row is focused, and it is passed to the helper unchecked.
            AttendanceEmployeeDayVO day = (AttendanceEmployeeDayVO)gvAttendanceDays.GetRow(gvAttendanceDays.FocusedRowHandle) as AttendanceEmployeeDayVO;
            Common.HRHelper.AddAttendanceEmployeeTime(ref gvAttendanceTimes, day);
        }

        private void btnDeleteTime_Click(object sender, EventArgs e)
        {
            Common.HRHelper.RemoveAttendanceEmployeeTime(ref gvAttendanceTimes);
        }

        private void btnDeleteEmployee_Click(object sender, EventArgs e)
        {
            Common.HRHelper.RemoveEmployee(ref gvEmpoyeeIndex);
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, so attendanceDays and the date range are read only after the
            // options form closes.
            frmAttendanceOption frm = new frmAttendanceOption();
            frm.ShowDialog();

            IList<AttendanceDayVO> attendanceDays = frm.attendanceDays;
            _fdm.SetEmployeeAttendanceDays(ref _attendanceEmployeeYear, attendanceDays, frm._fromDate, frm._toDate);

            refreshAttendanceDaysGrid();
            // Calls the focus handler directly with null arguments, which it ignores, so the times
            // grid is rebound to the now-focused day after the days list changes.
            gvAttendanceDays_FocusedRowChanged(null, null);
        }

        #endregion

        /// <summary>
        /// Shared date editor for the LogIn and LogOut cells.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateTime = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();

        #region Designer

        /// <summary>
        /// Disposes the designer container first, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a toolbar, code, number, department and year fields, and two tabs, one
        /// for employees and one for a days grid split beside a times grid; it also wires every
        /// event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttendanceEmployeeItem));
            this.tsAttendanceEmployeeItem = new WinControls.WinToolStripItm(this.components);
            this.gcEmpoyeeIndex = new DevExpress.XtraGrid.GridControl();
            this.gvEmpoyeeIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tbCode = new WinControls.WinTextBox(this.components);
            this.btnDeleteEmployee = new WinControls.WinSimpleButton();
            this.btnAddEmployee = new WinControls.WinSimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tbNumber = new WinControls.WinTextBox(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabEmployee = new DevExpress.XtraTab.XtraTabPage();
            this.tabAttendance = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gcAttendanceDays = new DevExpress.XtraGrid.GridControl();
            this.gvAttendanceDays = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOptions = new WinControls.WinSimpleButton();
            this.btnDeleteTime = new WinControls.WinSimpleButton();
            this.gcAttendanceTimes = new DevExpress.XtraGrid.GridControl();
            this.gvAttendanceTimes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnAddTime = new WinControls.WinSimpleButton();
            this.stbDepartment = new WinControls.WinButtonEdit();
            this.stbAttendanceYear = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcEmpoyeeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmpoyeeIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabEmployee.SuspendLayout();
            this.tabAttendance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAttendanceYear.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsAttendanceEmployeeItem
            // 
            this.tsAttendanceEmployeeItem.Location = new System.Drawing.Point(0, 0);
            this.tsAttendanceEmployeeItem.Name = "tsAttendanceEmployeeItem";
            this.tsAttendanceEmployeeItem.Size = new System.Drawing.Size(955, 38);
            this.tsAttendanceEmployeeItem.TabIndex = 45;
            this.tsAttendanceEmployeeItem.tb_KeyDown = null;
            this.tsAttendanceEmployeeItem.Text = "winToolStripItm1";
            this.tsAttendanceEmployeeItem.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsAttendanceEmployeeItem_ItemClicked);
            // 
            // gcEmpoyeeIndex
            // 
            this.gcEmpoyeeIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcEmpoyeeIndex.Location = new System.Drawing.Point(5, 52);
            this.gcEmpoyeeIndex.MainView = this.gvEmpoyeeIndex;
            this.gcEmpoyeeIndex.Name = "gcEmpoyeeIndex";
            this.gcEmpoyeeIndex.Size = new System.Drawing.Size(943, 260);
            this.gcEmpoyeeIndex.TabIndex = 297;
            this.gcEmpoyeeIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEmpoyeeIndex});
            // 
            // gvEmpoyeeIndex
            // 
            this.gvEmpoyeeIndex.GridControl = this.gcEmpoyeeIndex;
            this.gvEmpoyeeIndex.Name = "gvEmpoyeeIndex";
            this.gvEmpoyeeIndex.OptionsView.ShowGroupPanel = false;
            // 
            // tbCode
            // 
            this.tbCode.DecmailRound = 2;
            this.tbCode.DelayedTextChangedTimeout = 0;
            this.tbCode.IsDecmailRound = false;
            this.tbCode.Label = "Code";
            this.tbCode.LabelArabic = "الكود";
            this.tbCode.Location = new System.Drawing.Point(98, 69);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(147, 20);
            this.tbCode.TabIndex = 299;
            // 
            // btnDeleteEmployee
            // 
            this.btnDeleteEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteEmployee.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnDeleteEmployee.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteEmployee.ImageOptions.SvgImage")));
            this.btnDeleteEmployee.Location = new System.Drawing.Point(909, 3);
            this.btnDeleteEmployee.Name = "btnDeleteEmployee";
            this.btnDeleteEmployee.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnDeleteEmployee.Size = new System.Drawing.Size(46, 43);
            this.btnDeleteEmployee.TabIndex = 305;
            this.btnDeleteEmployee.Text = "Delete";
            this.btnDeleteEmployee.TextArabic = "حذف";
            this.btnDeleteEmployee.Click += new System.EventHandler(this.btnDeleteEmployee_Click);
            // 
            // btnAddEmployee
            // 
            this.btnAddEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddEmployee.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnAddEmployee.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnAddEmployee.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddEmployee.ImageOptions.SvgImage")));
            this.btnAddEmployee.Location = new System.Drawing.Point(867, 3);
            this.btnAddEmployee.Name = "btnAddEmployee";
            this.btnAddEmployee.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnAddEmployee.Size = new System.Drawing.Size(36, 43);
            this.btnAddEmployee.TabIndex = 306;
            this.btnAddEmployee.Text = "Add";
            this.btnAddEmployee.TextArabic = "اضافة";
            this.btnAddEmployee.Click += new System.EventHandler(this.btnAddEmployee_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.gcEmpoyeeIndex);
            this.panelControl1.Controls.Add(this.btnDeleteEmployee);
            this.panelControl1.Controls.Add(this.btnAddEmployee);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(953, 404);
            this.panelControl1.TabIndex = 312;
            // 
            // tbNumber
            // 
            this.tbNumber.DecmailRound = 2;
            this.tbNumber.DelayedTextChangedTimeout = 0;
            this.tbNumber.IsDecmailRound = false;
            this.tbNumber.Label = "Number";
            this.tbNumber.LabelArabic = "رقم";
            this.tbNumber.Location = new System.Drawing.Point(339, 69);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.ReadOnly = true;
            this.tbNumber.Size = new System.Drawing.Size(147, 20);
            this.tbNumber.TabIndex = 319;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 121);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabEmployee;
            this.xtraTabControl1.Size = new System.Drawing.Size(955, 432);
            this.xtraTabControl1.TabIndex = 326;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabEmployee,
            this.tabAttendance});
            // 
            // tabEmployee
            // 
            this.tabEmployee.Controls.Add(this.panelControl1);
            this.tabEmployee.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabEmployee.ImageOptions.SvgImage")));
            this.tabEmployee.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabEmployee.Name = "tabEmployee";
            this.tabEmployee.Size = new System.Drawing.Size(953, 404);
            this.tabEmployee.Text = "Employee";
            // 
            // tabAttendance
            // 
            this.tabAttendance.Controls.Add(this.splitContainerControl1);
            this.tabAttendance.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("tabAttendance.ImageOptions.SvgImage")));
            this.tabAttendance.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.tabAttendance.Name = "tabAttendance";
            this.tabAttendance.Size = new System.Drawing.Size(953, 404);
            this.tabAttendance.Text = "Attendance";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.gcAttendanceDays);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.btnOptions);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnDeleteTime);
            this.splitContainerControl1.Panel2.Controls.Add(this.gcAttendanceTimes);
            this.splitContainerControl1.Panel2.Controls.Add(this.btnAddTime);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(953, 404);
            this.splitContainerControl1.SplitterPosition = 493;
            this.splitContainerControl1.TabIndex = 72;
            // 
            // gcAttendanceDays
            // 
            this.gcAttendanceDays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcAttendanceDays.Location = new System.Drawing.Point(0, 0);
            this.gcAttendanceDays.MainView = this.gvAttendanceDays;
            this.gcAttendanceDays.Name = "gcAttendanceDays";
            this.gcAttendanceDays.Size = new System.Drawing.Size(493, 404);
            this.gcAttendanceDays.TabIndex = 70;
            this.gcAttendanceDays.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAttendanceDays});
            // 
            // gvAttendanceDays
            // 
            this.gvAttendanceDays.GridControl = this.gcAttendanceDays;
            this.gvAttendanceDays.Name = "gvAttendanceDays";
            this.gvAttendanceDays.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAttendanceDays_FocusedRowChanged);
            // 
            // btnOptions
            // 
            this.btnOptions.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnOptions.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnOptions.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnOptions.ImageOptions.SvgImage")));
            this.btnOptions.Location = new System.Drawing.Point(90, 3);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnOptions.Size = new System.Drawing.Size(105, 52);
            this.btnOptions.TabIndex = 79;
            this.btnOptions.Text = "Weekly Attendance";
            this.btnOptions.TextArabic = "إدخال اسبوعي";
            this.btnOptions.ToolTipTitle = "Add Weekly Attendance";
            this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
            // 
            // btnDeleteTime
            // 
            this.btnDeleteTime.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnDeleteTime.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnDeleteTime.ImageOptions.SvgImage")));
            this.btnDeleteTime.Location = new System.Drawing.Point(43, 3);
            this.btnDeleteTime.Name = "btnDeleteTime";
            this.btnDeleteTime.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnDeleteTime.Size = new System.Drawing.Size(41, 45);
            this.btnDeleteTime.TabIndex = 77;
            this.btnDeleteTime.Text = "Delete";
            this.btnDeleteTime.TextArabic = "حذف";
            this.btnDeleteTime.Click += new System.EventHandler(this.btnDeleteTime_Click);
            // 
            // gcAttendanceTimes
            // 
            this.gcAttendanceTimes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcAttendanceTimes.Location = new System.Drawing.Point(0, 54);
            this.gcAttendanceTimes.MainView = this.gvAttendanceTimes;
            this.gcAttendanceTimes.Name = "gcAttendanceTimes";
            this.gcAttendanceTimes.Size = new System.Drawing.Size(455, 350);
            this.gcAttendanceTimes.TabIndex = 0;
            this.gcAttendanceTimes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAttendanceTimes});
            // 
            // gvAttendanceTimes
            // 
            this.gvAttendanceTimes.GridControl = this.gcAttendanceTimes;
            this.gvAttendanceTimes.Name = "gvAttendanceTimes";
            this.gvAttendanceTimes.OptionsView.ShowGroupPanel = false;
            this.gvAttendanceTimes.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gvAttendanceTimes_CustomRowCellEditForEditing);
            // 
            // btnAddTime
            // 
            this.btnAddTime.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.btnAddTime.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnAddTime.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("btnAddTime.ImageOptions.SvgImage")));
            this.btnAddTime.Location = new System.Drawing.Point(1, 3);
            this.btnAddTime.Name = "btnAddTime";
            this.btnAddTime.PaintStyle = DevExpress.XtraEditors.Controls.PaintStyles.Light;
            this.btnAddTime.Size = new System.Drawing.Size(36, 45);
            this.btnAddTime.TabIndex = 78;
            this.btnAddTime.Text = "Add";
            this.btnAddTime.TextArabic = "اضافة";
            this.btnAddTime.Click += new System.EventHandler(this.btnAddTime_Click);
            // 
            // stbDepartment
            // 
            this.stbDepartment.Label = "Department";
            this.stbDepartment.LabelArabic = "القسم";
            this.stbDepartment.Location = new System.Drawing.Point(98, 95);
            this.stbDepartment.Name = "stbDepartment";
            this.stbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbDepartment.Size = new System.Drawing.Size(147, 20);
            this.stbDepartment.TabIndex = 333;
            this.stbDepartment.SelectClick += new System.EventHandler(this.stbDepartment_SelectClick);
            // 
            // stbAttendanceYear
            // 
            this.stbAttendanceYear.Label = "Attendance";
            this.stbAttendanceYear.LabelArabic = "الدوام";
            this.stbAttendanceYear.Location = new System.Drawing.Point(339, 95);
            this.stbAttendanceYear.Name = "stbAttendanceYear";
            this.stbAttendanceYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbAttendanceYear.Size = new System.Drawing.Size(147, 20);
            this.stbAttendanceYear.TabIndex = 334;
            this.stbAttendanceYear.SelectClick += new System.EventHandler(this.stbAttendanceYear_SelectClick);
            // 
            // frmAttendanceEmployeeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(955, 552);
            this.Controls.Add(this.stbAttendanceYear);
            this.Controls.Add(this.stbDepartment);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.tsAttendanceEmployeeItem);
            this.Name = "frmAttendanceEmployeeItem";
            this.Text = "Attendance Employee";
            this.Load += new System.EventHandler(this.frmAttendanceEmployeeItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcEmpoyeeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEmpoyeeIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabEmployee.ResumeLayout(false);
            this.tabAttendance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcAttendanceTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAttendanceTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbAttendanceYear.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
