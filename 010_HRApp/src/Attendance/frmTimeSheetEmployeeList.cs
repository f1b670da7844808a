/*
 * A WinForms list screen for employee timesheet rows. Load adds the extra toolstrip buttons and
 * builds the grid columns, and Shown runs the first search, so the columns exist before any data
 * is bound. Filters in the side nav bar (dates, note, employee, branch) feed the shared _search
 * object. dgSearch passes it to _fdm and rebinds the grid. Toolstrip clicks open item, import and
 * multi-entry forms, delete the focused row, or print; add, edit and multi-entry are followed by a
 * fresh search.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data;
using Data.CommonMethods;
using FDM.HR.Attendance;
using FDM.HR.HRCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static AppServer.Commons.frmImportFromExcel;
using static FDM.HR.Attendance.TimeSheetEmployeeFDM;

namespace HRApp.Attendance
{
    public class frmTimeSheetEmployeeList : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinToolStripIndex tsTimeSheetEmployeeList;
        private DevExpress.XtraGrid.GridControl gcTimeSheetEmployeeList;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTimeSheetEmployeeList;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        /// <summary>
        /// Filter editors hosted in the nav bar group; dgSearch reads the dates, note, employee
        /// text and branch text from them.
        /// </summary>
        private WinControls.WinTextBox tbNote;
        private WinControls.WinComboBox cbElementKind;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;
        private WinControls.WinButtonEdit stbEmployee;
        private WinControls.WinButtonEdit stbBranch;

        /// <summary>
        /// Holds the list returned by the last search and is also the grid's DataSource, so
        /// deleting through the grid's DataSource removes rows from this same list.
        /// </summary>
        IList<Data.VO.HR.Attendance.TimeSheetEmployeeVO> _timeSheetEmployees = new List<Data.VO.HR.Attendance.TimeSheetEmployeeVO>();
        /// <summary>
        /// Data-access object used both for loading the filtered list and for deleting a single
        /// row.
        /// </summary>
        FDM.HR.Attendance.TimeSheetEmployeeFDM _fdm = new FDM.HR.Attendance.TimeSheetEmployeeFDM();
        /// <summary>
        /// Kept for the life of the form: the dates and note are overwritten on every search, while
        /// the employee and branch are set by the select buttons and only cleared when their boxes
        /// are empty.
        /// </summary>
        FDM.HR.Attendance.TimeSheetEmployeeFDM.Search _search = new FDM.HR.Attendance.TimeSheetEmployeeFDM.Search();
        /// <summary>
        /// Holds the message returned by the last delete so it can be shown to the user.
        /// </summary>
        string msg = "";
        public frmTimeSheetEmployeeList()
        {
            InitializeComponent();
        }
        private void frmTimeSheetEmployeeList_Load(object sender, System.EventArgs e)
        {
            try
            {
                toolStripItems();
                createGrid();
                // Runs after createGrid so the grid already has its columns when it is sized
                // inside the nav group layout.
                ExtensionMethods.AlignControlsInNavGroup(ref gcTimeSheetEmployeeList, ref navBarGroupControlContainer1, this.Height, this.tsTimeSheetEmployeeList.Height, this.tsTimeSheetEmployeeList.Width);

            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        private void toolStripItems()
        {
            this.tsTimeSheetEmployeeList.AddToolStripMachineImport();
            this.tsTimeSheetEmployeeList.AddToolStripImport();

            // Add custom button "Add Multiple Attendancy" to the toolStrip
            var btnAddMultipleAttendancy = new ToolStripButton();
            btnAddMultipleAttendancy.Text = "Add Multiple Attendancy";
            // In right-to-left mode the English caption is replaced by the Arabic one; the Name
            // stays the same, so click handling does not depend on language.
            if (AppHelper.RightToLeft)
            {
                btnAddMultipleAttendancy.Text = "إضافة الحضور المتعدد";
            }
            btnAddMultipleAttendancy.Name = "AddMultipleAttendancy";
            btnAddMultipleAttendancy.TextImageRelation = TextImageRelation.ImageAboveText;
            btnAddMultipleAttendancy.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnAddMultipleAttendancy.Image = AppServer.Properties.Resources.add;

            // Add the button to the toolStrip
            tsTimeSheetEmployeeList.Items.Insert(tsTimeSheetEmployeeList.Items.Count, btnAddMultipleAttendancy);
        }
        private void createGrid()
        {
            // Visible indexes start at 1 and increase per column, so the five columns get 1 to 5
            // in the order added.
            byte visibleIndex = 1;
            DevExpress.XtraGrid.Columns.GridColumn _col = new DevExpress.XtraGrid.Columns.GridColumn();
            _col.VisibleIndex = visibleIndex++;
            _col.Name = "Code";
            _col.FieldName = "Code";
            _col.Caption = HelperName.Code;
            // Footer shows the row count under Code.
            _col.AddFooterSummary(DevExpress.Data.SummaryItemType.Count, ref gvTimeSheetEmployeeList, null);
            gvTimeSheetEmployeeList.Columns.Add(_col);
            _col = new DevExpress.XtraGrid.Columns.GridColumn();
            _col.VisibleIndex = visibleIndex++;
            _col.Name = "AttendanceDate";
            _col.FieldName = "AttendanceDate";
            _col.Caption = HelperName.AttendanceDate;
            _col.AddDateFormat();
            gvTimeSheetEmployeeList.Columns.Add(_col);
            _col = new DevExpress.XtraGrid.Columns.GridColumn();
            _col.VisibleIndex = visibleIndex++;
            _col.Name = "Employee.Name";
            _col.FieldName = "Employee.Name";
            _col.Caption = HelperName.EmployeeName;
            gvTimeSheetEmployeeList.Columns.Add(_col);
            _col = new DevExpress.XtraGrid.Columns.GridColumn();
            _col.VisibleIndex = visibleIndex++;
            _col.Name = "Hours";
            _col.FieldName = "Hours";
            _col.Caption = HelperName.Hours;
            _col.AddTimeFormat_RepositoryItemTimeSpanEdit();
            // A Custom summary type is computed through the view's CustomSummaryCalculate event,
            // which is wired to gvTimeSheetEmployeeList_CustomSummaryCalculate.
            _col.AddFooterSummary(DevExpress.Data.SummaryItemType.Custom, ref gvTimeSheetEmployeeList, null);
            gvTimeSheetEmployeeList.Columns.Add(_col);
            _col = new DevExpress.XtraGrid.Columns.GridColumn();
            _col.VisibleIndex = visibleIndex++;
            _col.Name = "RowsCount";
            _col.FieldName = "RowsCount";
            _col.Caption = HelperName.Count;
            // Footer totals RowsCount with a Sum summary.
            _col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvTimeSheetEmployeeList, null);
            gvTimeSheetEmployeeList.Columns.Add(_col);
            gvTimeSheetEmployeeList.OptionsBehavior.Editable = false;
        }
        private void tsTimeSheetEmployeeList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatch is by the clicked item's Name; a name not listed here does nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    ShowFormDialog<frmTimeSheetEmployeeItem>();
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        // A negative handle means no data row is focused, so nothing is deleted.
                        if (gvTimeSheetEmployeeList.FocusedRowHandle >= 0)
                        {
                            var selectedItem = (Data.VO.HR.Attendance.TimeSheetEmployeeVO)gvTimeSheetEmployeeList.GetRow(gvTimeSheetEmployeeList.FocusedRowHandle);
                            // The server delete runs first; if it throws, the catch shows the
                            // error and the row stays in the grid.
                            msg = _fdm.Delete(selectedItem);
                            this.ShowMessage(msg);
                            ((IList<Data.VO.HR.Attendance.TimeSheetEmployeeVO>)gvTimeSheetEmployeeList.DataSource).Remove(selectedItem);
                            gvTimeSheetEmployeeList.RefreshData();
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ShowException(ex);
                    }
                    break;
                case "btnPrint":
                    // Hands the currently loaded list to currentObj; nothing else happens here.
                    currentObj = _timeSheetEmployees;
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // The form caption is used for both parts of the tuple before the grid is
                        // printed.
                        PrintDefaultHelper.tupleList = new List<Tuple<string, string>>()
                        {
                            new Tuple<string,string>(this.Text , this.Text)
                        };
                        AppHelper.ShowPrintDefault(gcTimeSheetEmployeeList);
                    }
                    catch (Exception ex)
                    {
                        this.ShowException(ex);
                    }
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnMachineImport":
                    try
                    {
                        ShowFormDialog<frmAttendanceImport>();
                    }
                    catch (Exception ex)
                    {
                        this.ShowException(ex);
                    }
                    break;
                case "btnImport":
                    // Opens the Excel import in TimeSheet mode; the grid is not refreshed
                    // afterwards.
                    new AppServer.Commons.frmImportFromExcel()
                   .ShowImportForm(ImportKinds.TimeSheet, null, null, null, null, null);
                    break;
                case "AddMultipleAttendancy":
                    frmMultipleAttendancy frmMultipleAttendancy = new frmMultipleAttendancy();
                    frmMultipleAttendancy.Show();
                    dgSearch();
                    break;
            }
        }
        private void beginEdit()
        {
            // Edit needs a focused data row; double-click with no row does nothing.
            if (gvTimeSheetEmployeeList.FocusedRowHandle < 0)
                return;
            var selectedItem = (Data.VO.HR.Attendance.TimeSheetEmployeeVO)gvTimeSheetEmployeeList.GetRow(gvTimeSheetEmployeeList.FocusedRowHandle);
            // A row with an empty Id is passed as the object itself, while a row with an Id is
            // passed by Id, so the item form loads that record.
            if (selectedItem.Id == Guid.Empty)
                ShowFormDialog<frmTimeSheetEmployeeItem>(selectedItem, false);
            else
                ShowFormDialog<frmTimeSheetEmployeeItem>(selectedItem.Id, false);
            // Re-runs the search after the item form call returns, so edits show in the grid.
            dgSearch();
        }
        private void dgSearch()
        {
            try
            {
                _search.From = dtFrom.DateTime;
                _search.To = dtToDate.DateTime;
                // The employee ID stays in _search across searches and is cleared only when the
                // employee box is empty. Picking a second employee replaces the first in the
                // filter.
                if (string.IsNullOrEmpty(stbEmployee.Text))
                    _search.EmployeeIds.Clear();
                // An empty branch box clears the filter; otherwise the branch last picked in
                // stbBranch_SelectClick stays in effect.
                if (string.IsNullOrEmpty(stbBranch.Text))
                    _search.Branch = null;
                _search.Note = tbNote.Text;
                // Replaces both the cached list and the grid source; on an exception the previous
                // rows remain shown.
                _timeSheetEmployees = _fdm.GetTimeSheetEmployeeList(_search);
                gcTimeSheetEmployeeList.DataSource = _timeSheetEmployees;
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }
        private void navBarControl_GroupCollapsed(object sender, DevExpress.XtraNavBar.NavBarGroupEventArgs e)
        {
            // Re-lays out the grid and toolstrip when the filter panel collapses, so the grid can
            // take the freed width.
            ExtensionMethods.navBarControl_SizeChanged(ref navBarControl, ref gcTimeSheetEmployeeList, tsTimeSheetEmployeeList, this.Height, this.Width);
        }
        private void frmTimeSheetEmployeeList_Shown(object sender, EventArgs e)
        {
            dgSearch();
        }
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            var employee = ((WinControls.WinButtonEdit)sender).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Employee) as Data.VO.HR.EmployeeVO;
            // A null result (no selection, or not an EmployeeVO) leaves the current employee
            // filter unchanged.
            if (employee != null)
            {
                _search.EmployeeIds.Clear();
                _search.EmployeeIds.Add(employee.Id);
            }
        }
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // Unlike the employee select, a null result is assigned directly and clears the branch
            // filter.
            _search.Branch = ((WinControls.WinButtonEdit)sender).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.branch) as Data.VO.Commons.BranchVO;
        }
        private void gvTimeSheetEmployeeList_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }
        private void gvTimeSheetEmployeeList_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
        }
        /// <summary>
        /// Disposes the designer component container before base disposal.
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
        /// Builds and positions the toolstrip, grid, nav bar and filter editors. It also wires the
        /// Load, Shown, item-click, double-click, summary, collapse and select-click handlers used
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsTimeSheetEmployeeList = new WinControls.WinToolStripIndex(this.components);
            this.gcTimeSheetEmployeeList = new DevExpress.XtraGrid.GridControl();
            this.gvTimeSheetEmployeeList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.cbElementKind = new WinControls.WinComboBox();
            this.stbEmployee = new WinControls.WinButtonEdit();
            this.stbBranch = new WinControls.WinButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployeeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployeeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tsTimeSheetEmployeeList
            // 
            this.tsTimeSheetEmployeeList.Location = new System.Drawing.Point(0, 0);
            this.tsTimeSheetEmployeeList.Name = "tsTimeSheetEmployeeList";
            this.tsTimeSheetEmployeeList.Size = new System.Drawing.Size(800, 38);
            this.tsTimeSheetEmployeeList.TabIndex = 0;
            this.tsTimeSheetEmployeeList.Text = "winToolStripIndex1";
            this.tsTimeSheetEmployeeList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsTimeSheetEmployeeList_ItemClicked);
            // 
            // gcTimeSheetEmployeeList
            // 
            this.gcTimeSheetEmployeeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcTimeSheetEmployeeList.Location = new System.Drawing.Point(233, 41);
            this.gcTimeSheetEmployeeList.MainView = this.gvTimeSheetEmployeeList;
            this.gcTimeSheetEmployeeList.Name = "gcTimeSheetEmployeeList";
            this.gcTimeSheetEmployeeList.Size = new System.Drawing.Size(567, 409);
            this.gcTimeSheetEmployeeList.TabIndex = 9;
            this.gcTimeSheetEmployeeList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTimeSheetEmployeeList});
            // 
            // gvTimeSheetEmployeeList
            // 
            this.gvTimeSheetEmployeeList.GridControl = this.gcTimeSheetEmployeeList;
            this.gvTimeSheetEmployeeList.Name = "gvTimeSheetEmployeeList";
            this.gvTimeSheetEmployeeList.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvTimeSheetEmployeeList_CustomSummaryCalculate);
            this.gvTimeSheetEmployeeList.DoubleClick += new System.EventHandler(this.gvTimeSheetEmployeeList_DoubleClick);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(0, 41);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 409);
            this.navBarControl.TabIndex = 10;
            this.navBarControl.Text = "navBarControl1";
            this.navBarControl.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControl_GroupCollapsed);
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 324;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.cbElementKind);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 324);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtToDate.EditValue = new System.DateTime(2024, 6, 18, 16, 41, 43, 554);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 49);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Size = new System.Drawing.Size(119, 20);
            this.dtToDate.TabIndex = 2181;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = default(WinControls.DevExpressControls.DateTypes);
            this.dtFrom.EditValue = new System.DateTime(2024, 6, 18, 16, 41, 43, 563);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(78, 19);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Size = new System.Drawing.Size(120, 20);
            this.dtFrom.TabIndex = 2179;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 170);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // cbElementKind
            // 
            this.cbElementKind.ChekForItemExists = false;
            this.cbElementKind.DisplayMember = "DisplayMember";
            this.cbElementKind.FormattingEnabled = true;
            this.cbElementKind.Items.AddRange(new object[] {
            "All",
            "Is Posted",
            "Un Posted"});
            this.cbElementKind.ItemsDataSource = null;
            this.cbElementKind.Label = "Kind";
            this.cbElementKind.LabelArabic = "صنف";
            this.cbElementKind.Location = new System.Drawing.Point(78, 79);
            this.cbElementKind.Name = "cbElementKind";
            this.cbElementKind.ShowUnselectedItem = true;
            this.cbElementKind.Size = new System.Drawing.Size(119, 21);
            this.cbElementKind.TabIndex = 49;
            this.cbElementKind.ValueMember = "ValueMember";
            // 
            // stbEmployee
            // 
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 110);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbEmployee.Size = new System.Drawing.Size(120, 20);
            this.stbEmployee.TabIndex = 2190;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(78, 140);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 2191;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // frmTimeSheetEmployeeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.navBarControl);
            this.Controls.Add(this.gcTimeSheetEmployeeList);
            this.Controls.Add(this.tsTimeSheetEmployeeList);
            this.Name = "frmTimeSheetEmployeeList";
            this.Text = "TimeSheet Employee";
            this.Load += new System.EventHandler(this.frmTimeSheetEmployeeList_Load);
            this.Shown += new System.EventHandler(this.frmTimeSheetEmployeeList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gcTimeSheetEmployeeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTimeSheetEmployeeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbEmployee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stbBranch.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
