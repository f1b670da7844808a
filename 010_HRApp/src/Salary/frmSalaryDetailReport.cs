/*
 * Builds a salary detail report screen: a read-only master grid of per-employee salary calculation
 * rows, each of which can open a detail grid of salary element items. On load the form creates
 * both grids' columns, restores the saved layout, fills the filter panel and then runs a first
 * search. dgSearch copies the filter controls into the shared _search object, asks _fdm for
 * matching rows and binds the returned list to the grid. The employee and branch pickers write
 * their choice straight into _search, so dgSearch only clears those two filters when their text
 * box is empty. Toolbar clicks are routed by item name to refresh, print, expand or collapse
 * details, grid customization or close, and the grid layout is saved when the form closes.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraNavBar;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.Store;
using WinControls;
using Data.VO.HR.Salary;
using System.Collections.Generic;
using FDM.HR.Salaray;
using DevExpress.XtraPivotGrid;
using System.Linq;
using System;
using System.Windows.Forms;
using System.Drawing;
namespace HRApp.Salary
{
    /// <summary>
    /// Summary description for frmSalaryDetailReport.
    /// </summary>
    public class frmSalaryDetailReport : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Report toolbar; its ItemClicked event goes to tsSalaryCalculationIndex_ItemClicked, and
        /// InitializeSearch inserts an extra Show Status button into it at position 6.
        /// </summary>
        private WinControls.WinToolStripReportIndex tsSalaryCalculationIndex;
        /// <summary>
        /// Grid control whose main view is gvSalaryCalculationIndex, with gvSalaryElementItem as
        /// the detail-level view.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gcSalaryCalculationIndex;
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryCalculationIndex;
        private DevExpress.XtraNavBar.NavBarControl navBarControl;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinTextBox tbToCode;
        private WinControls.WinTextBox tbFromCode;
        private System.Windows.Forms.Label lUsers;
        private WinControls.WinSelectionTextbox stbEmployee;
        private WinControls.WinSelectionTextbox stbBranch;
        private DevExpress.XtraEditors.CheckedComboBoxEdit cbUsers;
        /// <summary>
        /// Detail view template used for each master row's salary element items.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvSalaryElementItem;
        private WinControls.WinCheckedComboBoxEdit cbDepartment;
        private WinControls.DevExpressControls.DevDateEdit dtFrom;
        private WinControls.DevExpressControls.DevDateEdit dtToDate;

        /// <summary>
        /// Result of the last search, bound as the grid's DataSource; the btnPrint branch replaces
        /// it with the list returned by _fdm.GetEmployeesFor.
        /// </summary>
        IList<SalaryCalcEmployeeVO> _salaryCalcEmployeeList = new List<SalaryCalcEmployeeVO>();
        SalaryCalculationFDM _fdm = new SalaryCalculationFDM();
        /// <summary>
        /// Kept for the life of the form: dgSearch overwrites most fields on every run, but
        /// Employee and Branch are set by the picker handlers and survive between searches.
        /// </summary>
        SalaryCalculationFDM.Search _search = new SalaryCalculationFDM.Search();
        /// <summary>
        /// Set to the picked employee's contact email when that employee has a contact; otherwise
        /// it keeps its previous value.
        /// </summary>
        string emailTo = "";
        /// <summary>
        /// Toggle state for the Show Status button; it starts true, so the first click calls
        /// expandAllDetailsGrid.
        /// </summary>
        bool _isCollapse = true;

        public frmSalaryDetailReport()
        {
            // Must run first, because the Load handler and every other method use the controls it
            // creates.
            InitializeComponent();
        }

        #region Functions

        /// <summary>
        /// Order matters here: the columns must exist before the layout restore and the data
        /// binding, and InitializeSearch must set the dates and fill the user list before dgSearch
        /// reads them.
        /// </summary>
        private void frmSalaryCalculationIndex_Load(object sender, EventArgs e)
        {
            try
            {
                createSalaryCalculationGrid();
                InitializeSearch();
                dgSearch();


            }
            catch (Exception ex)
            {
                // Any failure is shown to the user and the remaining load steps are skipped; for
                // example, if column creation throws, no search runs.
                AppHelper.ShowException(ex);
                return;
            }
        }
        /// <summary>
        /// Sets the title, adds the Show Status toolbar button, sets the default date range, fills
        /// the department and user filters and, in right-to-left mode, moves the filter panel
        /// controls.
        /// </summary>
        private void InitializeSearch()
        {
            this.Text = HelperName.SalaryDetailReport;

            ToolStripButton toolStripButton1 = new System.Windows.Forms.ToolStripButton();

            // The English caption is replaced by an Arabic one when the form itself is
            // right-to-left.
            toolStripButton1.Text = "Show Status";
            if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                toolStripButton1.Text = "عرض";
            }
            // This name is the key that tsSalaryCalculationIndex_ItemClicked switches on; renaming
            // it stops the expand and collapse toggle from working.
            toolStripButton1.Name = "btnShowStatus";
            toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Image = AppServer.Properties.Resources.Wizard_32x32;
            // ToolStripItemCollection.Insert throws ArgumentOutOfRangeException if the toolbar has
            // fewer than six items at this point.
            this.tsSalaryCalculationIndex.Items.Insert(6, toolStripButton1);

            // The first search covers the previous month through the current month,
            // since dgSearch runs right after this on load.
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            dtToDate.DateTime = DateTime.Now;

            cbDepartment.BindHRDictionary(HRDictionaryVO.EntityKinds.Department);
            // Each user becomes an unchecked item whose Tag holds the user's Id; dgSearch casts
            // that Tag to Guid, so Id must be a Guid. With nothing checked, the first search sends
            // an empty UserIds list.
            foreach (Data.UserVO userVO in _fdm.GetAllUsersForSearch())
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem item;

                item = new DevExpress.XtraEditors.Controls.CheckedListBoxItem();
                item.Description = userVO.Name;
                item.Tag = userVO.Id;
                item.CheckState = System.Windows.Forms.CheckState.Unchecked;
                this.cbUsers.Properties.Items.Add(item);
            }

            // In right-to-left mode every control in the filter panel is moved: the users label
            // sits to the right of its combo box, and every other control goes to
            // AppHelper.ControlLeftShift.
            if (AppHelper.RightToLeft == true)
            {
                foreach (System.Windows.Forms.Control control in navBarGroupControlContainer1.Controls)
                {
                    if (control.Name.Equals("lUsers"))
                    {
                        // The Length is read before the Arabic text is assigned, so it counts the
                        // designer text; with the designer sizes, 119 + 41 + "Users".Length (5)
                        // gives 165.
                        control.Left = cbUsers.Width + control.Width + control.Text.Length;
                        control.Text = "المستخدمين";
                    }
                    else
                    {
                        control.Left = AppHelper.ControlLeftShift;
                    }
                }
            }
        }
        /// <summary>
        /// Creates the columns of both views, sets language-dependent captions and numeric and date
        /// formats, attaches the detail level and finally restores the saved layout. Dotted field
        /// names such as "SalaryCalculation.Code" bind to nested properties of each
        /// SalaryCalcEmployeeVO, and the Columns["..."] lookups below find columns by these field
        /// names.
        /// </summary>
        private void createSalaryCalculationGrid()
        {
            //gvSalaryCalculation Columns
            GridColumn Code = new GridColumn();
            Code.VisibleIndex = 1;
            Code.Name = "SalaryCalculation.Code";
            Code.FieldName = "SalaryCalculation.Code";
            gvSalaryCalculationIndex.Columns.Add(Code);

            GridColumn Month = new GridColumn();
            Month.VisibleIndex = 2;
            Month.Name = "SalaryCalculation.SalaryMonth";
            Month.FieldName = "SalaryCalculation.SalaryMonth";
            gvSalaryCalculationIndex.Columns.Add(Month);

            GridColumn EmployeeCode = new GridColumn();
            EmployeeCode.VisibleIndex = 3;
            EmployeeCode.Name = "Employee.Code";
            EmployeeCode.FieldName = "Employee.Code";
            gvSalaryCalculationIndex.Columns.Add(EmployeeCode);

            GridColumn EmployeeName = new GridColumn();
            EmployeeName.VisibleIndex = 3;
            EmployeeName.Name = "Employee.Name";
            EmployeeName.FieldName = "Employee.Name";
            gvSalaryCalculationIndex.Columns.Add(EmployeeName);

            GridColumn BasicSalary = new GridColumn();
            BasicSalary.VisibleIndex = 3;
            BasicSalary.Name = "BasicSalary";
            BasicSalary.FieldName = "BasicSalary";
            // Registers Sum summaries for this column on the master view, both in group rows and
            // in the footer; the same pattern is repeated for each money column.
            BasicSalary.AddGroupSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            BasicSalary.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            gvSalaryCalculationIndex.Columns.Add(BasicSalary);

            GridColumn AllowanceTotal = new GridColumn();
            AllowanceTotal.VisibleIndex = 3;
            AllowanceTotal.Name = "AllowanceTotal";
            AllowanceTotal.FieldName = "AllowanceTotal";
            AllowanceTotal.AddGroupSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            AllowanceTotal.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            gvSalaryCalculationIndex.Columns.Add(AllowanceTotal);

            GridColumn DeductionTotal = new GridColumn();
            DeductionTotal.VisibleIndex = 5;
            DeductionTotal.Name = "DeductionTotal";
            DeductionTotal.FieldName = "DeductionTotal";
            DeductionTotal.AddGroupSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            DeductionTotal.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            gvSalaryCalculationIndex.Columns.Add(DeductionTotal);

            GridColumn OnceOffAllowanceTotal = new GridColumn();
            OnceOffAllowanceTotal.VisibleIndex = 5;
            OnceOffAllowanceTotal.Name = "OnceOffAllowanceTotal";
            OnceOffAllowanceTotal.FieldName = "OnceOffAllowanceTotal";
            OnceOffAllowanceTotal.AddGroupSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            OnceOffAllowanceTotal.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            gvSalaryCalculationIndex.Columns.Add(OnceOffAllowanceTotal);

            GridColumn OnceOffDeductionTotal = new GridColumn();
            OnceOffDeductionTotal.VisibleIndex = 5;
            OnceOffDeductionTotal.Name = "OnceOffDeductionTotal";
            OnceOffDeductionTotal.FieldName = "OnceOffDeductionTotal";
            OnceOffDeductionTotal.AddGroupSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            OnceOffDeductionTotal.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            gvSalaryCalculationIndex.Columns.Add(OnceOffDeductionTotal);

            GridColumn NetSalaryTotal = new GridColumn();
            NetSalaryTotal.VisibleIndex = 5;
            NetSalaryTotal.Name = "NetSalaryTotal";
            NetSalaryTotal.FieldName = "NetSalaryTotal";
            NetSalaryTotal.AddGroupSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            NetSalaryTotal.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            gvSalaryCalculationIndex.Columns.Add(NetSalaryTotal);

            GridColumn WorkingDays = new GridColumn();
            WorkingDays.VisibleIndex = 6;
            WorkingDays.Name = "WorkingDays";
            WorkingDays.FieldName = "WorkingDays";
            // Read-only column whose caption comes from HelperName in both languages, which is why
            // the caption blocks below leave it out.
            WorkingDays.OptionsColumn.AllowEdit = false;
            WorkingDays.Caption = HelperName.WorkingDays;
            WorkingDays.AddDisplayFormat_HideZeroShowNegative();
            gvSalaryCalculationIndex.Columns.Add(WorkingDays);

            GridColumn Note = new GridColumn();
            Note.VisibleIndex = 7;
            Note.Name = "Note";
            Note.FieldName = "Note";
            Note.OptionsColumn.AllowEdit = false;
            gvSalaryCalculationIndex.Columns.Add(Note);

            //gvSalaryElementItem Columns
            GridColumn colName = new GridColumn();
            colName.VisibleIndex = 1;
            colName.Name = "Name";
            colName.FieldName = "Name";
            gvSalaryElementItem.Columns.Add(colName);

            GridColumn colElementKindDescription = new GridColumn();
            colElementKindDescription.VisibleIndex = 1;
            colElementKindDescription.Name = "ElementKindDescription";
            colElementKindDescription.FieldName = "ElementKindDescription";
            gvSalaryElementItem.Columns.Add(colElementKindDescription);

            GridColumn colAmount = new GridColumn();
            colAmount.VisibleIndex = 1;
            colAmount.Name = "Amount";
            colAmount.FieldName = "Amount";
            colAmount.AddGroupSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            colAmount.AddFooterSummary(SummaryItemType.Sum, ref gvSalaryCalculationIndex);
            gvSalaryElementItem.Columns.Add(colAmount);

            // Captions are chosen by the application-wide right-to-left setting rather than by the
            // form's own RightToLeft property, which InitializeSearch checks.
            if (AppHelper.RightToLeft == false)
            {
                gvSalaryCalculationIndex.Columns["SalaryCalculation.Code"].Caption = "Code";
                gvSalaryCalculationIndex.Columns["SalaryCalculation.SalaryMonth"].Caption = "Calculation Date";
                gvSalaryCalculationIndex.Columns["Employee.Code"].Caption = "Employee Code";
                gvSalaryCalculationIndex.Columns["Employee.Name"].Caption = "Employee Name";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "Deduction Total";
                gvSalaryCalculationIndex.Columns["Note"].Caption = "Note";
                gvSalaryCalculationIndex.Columns["BasicSalary"].Caption = "Basic Salary";
                gvSalaryCalculationIndex.Columns["AllowanceTotal"].Caption = "Allowance Total";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "Deduction Total";
                gvSalaryCalculationIndex.Columns["OnceOffAllowanceTotal"].Caption = "OnceOff Allowance Total";
                gvSalaryCalculationIndex.Columns["OnceOffDeductionTotal"].Caption = "OnceOff Deduction Total";
                gvSalaryCalculationIndex.Columns["NetSalaryTotal"].Caption = "Net Salary";

                gvSalaryElementItem.Columns["Name"].Caption = "Element Name";
                gvSalaryElementItem.Columns["ElementKindDescription"].Caption = "Element Kind";
                gvSalaryElementItem.Columns["Amount"].Caption = "Amount";
            }
            else
            {
                gvSalaryCalculationIndex.Columns["SalaryCalculation.Code"].Caption = "كود";
                gvSalaryCalculationIndex.Columns["SalaryCalculation.SalaryMonth"].Caption = "التاريخ";
                gvSalaryCalculationIndex.Columns["Employee.Code"].Caption = "كود الموظف";
                gvSalaryCalculationIndex.Columns["Employee.Name"].Caption = "إسم الموظف";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "الحالة";
                gvSalaryCalculationIndex.Columns["Note"].Caption = "البيان";
                gvSalaryCalculationIndex.Columns["BasicSalary"].Caption = "الراتب الاساسي";
                gvSalaryCalculationIndex.Columns["AllowanceTotal"].Caption = " إجمالي البدلات";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "إجمالي الحسومات";
                gvSalaryCalculationIndex.Columns["OnceOffAllowanceTotal"].Caption = "إجمالي البدلات الانية";
                gvSalaryCalculationIndex.Columns["OnceOffDeductionTotal"].Caption = "إجمالي الحسومات الانية";
                gvSalaryCalculationIndex.Columns["NetSalaryTotal"].Caption = "صافي الراتب";

                gvSalaryElementItem.Columns["Name"].Caption = "الاسم";
                gvSalaryElementItem.Columns["ElementKindDescription"].Caption = "النوع";
                gvSalaryElementItem.Columns["Amount"].Caption = "المبلغ";
            }

            //Columns Format
            gvSalaryCalculationIndex.Columns["BasicSalary"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryCalculationIndex.Columns["BasicSalary"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvSalaryCalculationIndex.Columns["AllowanceTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryCalculationIndex.Columns["AllowanceTotal"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvSalaryCalculationIndex.Columns["DeductionTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryCalculationIndex.Columns["DeductionTotal"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvSalaryCalculationIndex.Columns["OnceOffAllowanceTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryCalculationIndex.Columns["OnceOffAllowanceTotal"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvSalaryCalculationIndex.Columns["OnceOffDeductionTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryCalculationIndex.Columns["OnceOffDeductionTotal"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            gvSalaryCalculationIndex.Columns["NetSalaryTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryCalculationIndex.Columns["NetSalaryTotal"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            // The salary month is shown as a date in AppHelper's month-year format.
            gvSalaryCalculationIndex.Columns["SalaryCalculation.SalaryMonth"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gvSalaryCalculationIndex.Columns["SalaryCalculation.SalaryMonth"].DisplayFormat.FormatString = AppHelper.DateMonthYearFormat;

            // Makes the whole master view read-only, on top of the per-column AllowEdit flags set
            // above.
            gvSalaryCalculationIndex.OptionsBehavior.Editable = false;

            gvSalaryElementItem.Columns["Amount"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryElementItem.Columns["Amount"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

            // Adds a level node with this name that uses the detail view; DevExpress shows that
            // view for a master row's child list whose relation name matches the node name.
            gcSalaryCalculationIndex.LevelTree.Nodes.Add("SalaryElementItemsReport", gvSalaryElementItem);

            //gvSalaryElementItem settings 
            gvSalaryElementItem.OptionsDetail.ShowEmbeddedDetailIndent = DevExpress.Utils.DefaultBoolean.True;
            gvSalaryElementItem.OptionsBehavior.Editable = false;
            gvSalaryElementItem.OptionsView.ShowGroupPanel = false;
            // Runs last so that a layout the user saved, keyed by the form's Name, overrides the
            // column defaults set above.
            AppHelper.RestoreLayoutFromXml(gvSalaryCalculationIndex, this.Name);
        }
        /// <summary>
        /// Saves the master view layout under the same key that createSalaryCalculationGrid
        /// restores from, so the user's column changes carry over to the next time the form opens.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            AppHelper.SaveLayoutToXml(gvSalaryCalculationIndex, this.Name);
        }
        /// <summary>
        /// Rebuilds _search from the filter panel, fetches matching rows through _fdm and binds
        /// them to the grid. Any failure, such as non-numeric code text, is shown to the user and
        /// leaves the grid bound to its earlier list.
        /// </summary>
        private void dgSearch()
        {
            try
            {
                // Both dates are moved to the first of their month: a From date of 17 March
                // becomes 1 March, and a To date of 5 April becomes 1 April.
                _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, 1);
                _search.To = new DateTime(dtToDate.DateTime.Year, dtToDate.DateTime.Month, 1);
                // An empty code box becomes 0, while non-numeric text makes Convert.ToInt32 throw
                // a FormatException, which the catch below shows.
                _search.FromCode = !string.IsNullOrEmpty(this.tbFromCode.Text) ? Convert.ToInt32(this.tbFromCode.Text) : 0;
                _search.ToCode = !string.IsNullOrEmpty(this.tbToCode.Text) ? Convert.ToInt32(this.tbToCode.Text) : 0;
                // Employee and Branch are only cleared here; a non-empty box keeps whatever object
                // the picker stored, so typing text into the box does not change the filter.
                if (this.stbEmployee.Text.Equals(""))
                {
                    _search.Employee = null;
                }
                if (stbBranch.Text.Equals(""))
                {
                    _search.Branch = null;
                }
                _search.Note = this.tbNote.Text.ToString();

                // Rebuilt on every search from the Guid Tags of the checked user items.
                _search.UserIds.Clear();
                for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
                {
                    if (cbUsers.Properties.Items[i].CheckState == CheckState.Checked)
                    {
                        _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                    }
                }
                // Replaced by the ids of the departments currently checked in cbDepartment.
                _search.DepartmentIds.Clear();
                _search.DepartmentIds = ExtensionMethods.GetHRDictionaryIds(ref cbDepartment);
                // The fetched list becomes both the grid's data source and the list that the print
                // button passes to _fdm.GetEmployeesFor.
                _salaryCalcEmployeeList = _fdm.GetSalaryCalcEmployeeBy(_search);
                gcSalaryCalculationIndex.DataSource = _salaryCalcEmployeeList;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
                return;
            }
        }
        /// <summary>
        /// Group rows are expanded first, so their data rows become visible and can be reached by
        /// the RowCount loop. BeginUpdate and EndUpdate, with EndUpdate in finally, batch the
        /// repaint so the view is redrawn once.
        /// </summary>
        private void expandAllDetailsGrid()
        {
            if (gvSalaryCalculationIndex.GroupCount > 0)
            {
                gvSalaryCalculationIndex.ExpandAllGroups();
            }

            gvSalaryCalculationIndex.BeginUpdate();
            try
            {
                for (int i = 0; i < gvSalaryCalculationIndex.RowCount; i++)
                {
                    gvSalaryCalculationIndex.SetMasterRowExpanded(i, true);
                }
                // Set only after every row has been expanded, so an exception in the loop leaves
                // the toggle in its collapsed state.
                _isCollapse = false;
            }
            finally
            {
                gvSalaryCalculationIndex.EndUpdate();
            }
        }
        private void collapseAllDetailsGrid()
        {
            // Collapses every open detail in one call and resets the toggle, so the next Show
            // Status click expands again.
            gvSalaryCalculationIndex.CollapseAllDetails();
            _isCollapse = true;
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: components are freed only on an explicit Dispose, then the
            // base form cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Dispatches toolbar clicks by item name; names with no matching case are ignored.
        /// </summary>
        private void tsSalaryCalculationIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnPrint":
                case "btnPrintDefault":
                    // btnPrint reloads employee data for the current rows through _fdm and hands
                    // the list to the base form's currentObj, while btnPrintDefault prints the
                    // grid as shown.
                    if (e.ClickedItem.Name == "btnPrint")
                    {
                        _salaryCalcEmployeeList = _fdm.GetEmployeesFor(_salaryCalcEmployeeList);
                        currentObj = _salaryCalcEmployeeList;
                    }
                    else
                    {
                        AppHelper.ShowPrintDefault(gcSalaryCalculationIndex);
                    }

                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnShowStatus":
                    // Alternates between expanding and collapsing all details, depending on which
                    // one ran last.
                    if (_isCollapse)
                    {
                        expandAllDetailsGrid();
                    }
                    else
                    {
                        collapseAllDetailsGrid();
                    }
                    break;
                case "btnShowCustomization":
                    // Opens the grid customization form under the same form-name key that is used
                    // for saving the layout.
                    AppHelper.ShowCustomizationGridForm(gvSalaryCalculationIndex, this.Name);
                    break;
            }
        }
        #region Picker
        /// <summary>
        /// Shows the branch picker as a modal dialog and reads its choice from AppHelper.Obj; if
        /// that object is not a BranchVO, the as cast gives null, the branch filter is cleared and
        /// the box text is set to null.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.branch);
            frmServerSelect.ShowDialog();
            _search.Branch = AppHelper.Obj as BranchVO;
            stbBranch.Text = _search.Branch?.Name;
        }
        /// <summary>
        /// Shows the employee picker as a modal dialog and only applies a result that is an
        /// EmployeeVO, so cancelling keeps the previous employee filter and box text.
        /// </summary>
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.Employee);
            frmServerSelect.ShowDialog();
            EmployeeVO employeeVO = AppHelper.Obj as EmployeeVO;
            if (employeeVO != null)
            {
                _search.Employee = employeeVO;
                stbEmployee.Text = employeeVO.Name;
                if (employeeVO.Contact != null)
                {
                    emailTo = _search.Employee.Contact.Email;
                }
            }
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-built layout: it creates the grid with a "Level1" detail node that uses
        /// gvSalaryElementItem, the filter panel inside the navigation bar, and the event wiring
        /// for the toolbar, the two pickers and the form's Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gvSalaryElementItem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSalaryCalculationIndex = new DevExpress.XtraGrid.GridControl();
            this.gvSalaryCalculationIndex = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tsSalaryCalculationIndex = new WinControls.WinToolStripReportIndex(this.components);
            this.navBarControl = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupControlContainer1 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.dtToDate = new WinControls.DevExpressControls.DevDateEdit();
            this.dtFrom = new WinControls.DevExpressControls.DevDateEdit();
            this.cbDepartment = new WinControls.WinCheckedComboBoxEdit();
            this.cbUsers = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.tbNote = new WinControls.WinTextBox(this.components);
            this.tbToCode = new WinControls.WinTextBox(this.components);
            this.tbFromCode = new WinControls.WinTextBox(this.components);
            this.lUsers = new System.Windows.Forms.Label();
            this.stbEmployee = new WinControls.WinSelectionTextbox();
            this.stbBranch = new WinControls.WinSelectionTextbox();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryElementItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryCalculationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryCalculationIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).BeginInit();
            this.navBarControl.SuspendLayout();
            this.navBarGroupControlContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gvSalaryElementItem
            // 
            this.gvSalaryElementItem.GridControl = this.gcSalaryCalculationIndex;
            this.gvSalaryElementItem.Name = "gvSalaryElementItem";
            // 
            // gcSalaryCalculationIndex
            // 
            this.gcSalaryCalculationIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            gridLevelNode1.LevelTemplate = this.gvSalaryElementItem;
            gridLevelNode1.RelationName = "Level1";
            this.gcSalaryCalculationIndex.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.gcSalaryCalculationIndex.Location = new System.Drawing.Point(240, 41);
            this.gcSalaryCalculationIndex.MainView = this.gvSalaryCalculationIndex;
            this.gcSalaryCalculationIndex.Name = "gcSalaryCalculationIndex";
            this.gcSalaryCalculationIndex.Size = new System.Drawing.Size(898, 536);
            this.gcSalaryCalculationIndex.TabIndex = 9;
            this.gcSalaryCalculationIndex.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSalaryCalculationIndex,
            this.gvSalaryElementItem});
            // 
            // gvSalaryCalculationIndex
            // 
            this.gvSalaryCalculationIndex.GridControl = this.gcSalaryCalculationIndex;
            this.gvSalaryCalculationIndex.Name = "gvSalaryCalculationIndex";
            // 
            // tsSalaryCalculationIndex
            // 
            this.tsSalaryCalculationIndex.Location = new System.Drawing.Point(0, 0);
            this.tsSalaryCalculationIndex.Name = "tsSalaryCalculationIndex";
            this.tsSalaryCalculationIndex.Size = new System.Drawing.Size(1138, 38);
            this.tsSalaryCalculationIndex.TabIndex = 10;
            this.tsSalaryCalculationIndex.Text = "winToolStripIndex1";
            this.tsSalaryCalculationIndex.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsSalaryCalculationIndex_ItemClicked);
            // 
            // navBarControl
            // 
            this.navBarControl.ActiveGroup = this.navBarGroup1;
            this.navBarControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.navBarControl.Controls.Add(this.navBarGroupControlContainer1);
            this.navBarControl.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1});
            this.navBarControl.Location = new System.Drawing.Point(4, 41);
            this.navBarControl.Name = "navBarControl";
            this.navBarControl.OptionsNavPane.ExpandedWidth = 231;
            this.navBarControl.PaintStyleKind = DevExpress.XtraNavBar.NavBarViewKind.NavigationPane;
            this.navBarControl.Size = new System.Drawing.Size(231, 536);
            this.navBarControl.TabIndex = 11;
            this.navBarControl.Text = "navBarControl1";
            // 
            // navBarGroup1
            // 
            this.navBarGroup1.Appearance.BackColor = System.Drawing.Color.White;
            this.navBarGroup1.Appearance.Options.UseBackColor = true;
            this.navBarGroup1.Caption = "Options";
            this.navBarGroup1.ControlContainer = this.navBarGroupControlContainer1;
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupClientHeight = 451;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // navBarGroupControlContainer1
            // 
            this.navBarGroupControlContainer1.Appearance.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.navBarGroupControlContainer1.Appearance.Options.UseBackColor = true;
            this.navBarGroupControlContainer1.Controls.Add(this.dtToDate);
            this.navBarGroupControlContainer1.Controls.Add(this.dtFrom);
            this.navBarGroupControlContainer1.Controls.Add(this.cbDepartment);
            this.navBarGroupControlContainer1.Controls.Add(this.cbUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.tbNote);
            this.navBarGroupControlContainer1.Controls.Add(this.tbToCode);
            this.navBarGroupControlContainer1.Controls.Add(this.tbFromCode);
            this.navBarGroupControlContainer1.Controls.Add(this.lUsers);
            this.navBarGroupControlContainer1.Controls.Add(this.stbEmployee);
            this.navBarGroupControlContainer1.Controls.Add(this.stbBranch);
            this.navBarGroupControlContainer1.Name = "navBarGroupControlContainer1";
            this.navBarGroupControlContainer1.Size = new System.Drawing.Size(231, 451);
            this.navBarGroupControlContainer1.TabIndex = 0;
            // 
            // dtToDate
            // 
            this.dtToDate.DateTypes = WinControls.DevExpressControls.DateTypes.MonthYear;
            this.dtToDate.EditValue = new System.DateTime(2024, 2, 23, 11, 44, 51, 224);
            this.dtToDate.Label = "To Date";
            this.dtToDate.LabelArabic = "الى تاريخ";
            this.dtToDate.Location = new System.Drawing.Point(78, 44);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtToDate.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.TouchUI;
            this.dtToDate.Properties.MaskSettings.Set("mask", "d");
            this.dtToDate.Properties.UseMaskAsDisplayFormat = true;
            this.dtToDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.dtToDate.Size = new System.Drawing.Size(120, 20);
            this.dtToDate.TabIndex = 2372;
            // 
            // dtFrom
            // 
            this.dtFrom.DateTypes = WinControls.DevExpressControls.DateTypes.MonthYear;
            this.dtFrom.EditValue = new System.DateTime(2024, 2, 23, 11, 44, 51, 232);
            this.dtFrom.Label = "From Date";
            this.dtFrom.LabelArabic = "من تاريخ";
            this.dtFrom.Location = new System.Drawing.Point(78, 18);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtFrom.Properties.CalendarView = DevExpress.XtraEditors.Repository.CalendarView.TouchUI;
            this.dtFrom.Properties.MaskSettings.Set("mask", "d");
            this.dtFrom.Properties.UseMaskAsDisplayFormat = true;
            this.dtFrom.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.False;
            this.dtFrom.Size = new System.Drawing.Size(119, 20);
            this.dtFrom.TabIndex = 2370;
            // 
            // cbDepartment
            // 
            this.cbDepartment.Label = "Department";
            this.cbDepartment.LabelArabic = "القسم";
            this.cbDepartment.Location = new System.Drawing.Point(79, 245);
            this.cbDepartment.Name = "cbDepartment";
            this.cbDepartment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDepartment.Size = new System.Drawing.Size(118, 20);
            this.cbDepartment.TabIndex = 2359;
            // 
            // cbUsers
            // 
            this.cbUsers.EditValue = "";
            this.cbUsers.Location = new System.Drawing.Point(79, 219);
            this.cbUsers.Name = "cbUsers";
            this.cbUsers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbUsers.Size = new System.Drawing.Size(119, 20);
            this.cbUsers.TabIndex = 2195;
            // 
            // tbNote
            // 
            this.tbNote.DecmailRound = 2;
            this.tbNote.DelayedTextChangedTimeout = 0;
            this.tbNote.IsDecmailRound = false;
            this.tbNote.Label = "Note";
            this.tbNote.LabelArabic = "البيان";
            this.tbNote.Location = new System.Drawing.Point(78, 193);
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new System.Drawing.Size(120, 20);
            this.tbNote.TabIndex = 2170;
            // 
            // tbToCode
            // 
            this.tbToCode.DecmailRound = 2;
            this.tbToCode.DelayedTextChangedTimeout = 0;
            this.tbToCode.IsDecmailRound = false;
            this.tbToCode.Label = "To Code";
            this.tbToCode.LabelArabic = "الى رقم";
            this.tbToCode.Location = new System.Drawing.Point(78, 106);
            this.tbToCode.Name = "tbToCode";
            this.tbToCode.Size = new System.Drawing.Size(120, 20);
            this.tbToCode.TabIndex = 1826;
            // 
            // tbFromCode
            // 
            this.tbFromCode.DecmailRound = 2;
            this.tbFromCode.DelayedTextChangedTimeout = 0;
            this.tbFromCode.IsDecmailRound = false;
            this.tbFromCode.Label = "From Code";
            this.tbFromCode.LabelArabic = "من رقم";
            this.tbFromCode.Location = new System.Drawing.Point(78, 77);
            this.tbFromCode.Name = "tbFromCode";
            this.tbFromCode.Size = new System.Drawing.Size(120, 20);
            this.tbFromCode.TabIndex = 1827;
            // 
            // lUsers
            // 
            this.lUsers.AutoSize = true;
            this.lUsers.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lUsers.Location = new System.Drawing.Point(3, 224);
            this.lUsers.Name = "lUsers";
            this.lUsers.Size = new System.Drawing.Size(41, 16);
            this.lUsers.TabIndex = 902;
            this.lUsers.Text = "Users";
            // 
            // stbEmployee
            // 
            this.stbEmployee.DecmailRound = 2;
            this.stbEmployee.DelayedTextChangedTimeout = 0;
            this.stbEmployee.IsDecmailRound = false;
            this.stbEmployee.Label = "Employee";
            this.stbEmployee.LabelArabic = "الموظف";
            this.stbEmployee.Location = new System.Drawing.Point(78, 135);
            this.stbEmployee.Name = "stbEmployee";
            this.stbEmployee.Size = new System.Drawing.Size(119, 20);
            this.stbEmployee.TabIndex = 422;
            this.stbEmployee.SelectClick += new System.EventHandler(this.stbEmployee_SelectClick);
            // 
            // stbBranch
            // 
            this.stbBranch.DecmailRound = 2;
            this.stbBranch.DelayedTextChangedTimeout = 0;
            this.stbBranch.IsDecmailRound = false;
            this.stbBranch.Label = "Branch";
            this.stbBranch.LabelArabic = "الفرع";
            this.stbBranch.Location = new System.Drawing.Point(78, 164);
            this.stbBranch.Name = "stbBranch";
            this.stbBranch.Size = new System.Drawing.Size(119, 20);
            this.stbBranch.TabIndex = 422;
            this.stbBranch.SelectClick += new System.EventHandler(this.stbBranch_SelectClick);
            // 
            // frmSalaryDetailReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1138, 577);
            this.Controls.Add(this.tsSalaryCalculationIndex);
            this.Controls.Add(this.gcSalaryCalculationIndex);
            this.Controls.Add(this.navBarControl);
            this.Name = "frmSalaryDetailReport";
            this.Text = "Salary Detail Report";
            this.Load += new System.EventHandler(this.frmSalaryCalculationIndex_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryElementItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcSalaryCalculationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSalaryCalculationIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl)).EndInit();
            this.navBarControl.ResumeLayout(false);
            this.navBarGroupControlContainer1.ResumeLayout(false);
            this.navBarGroupControlContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtToDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUsers.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }

}
