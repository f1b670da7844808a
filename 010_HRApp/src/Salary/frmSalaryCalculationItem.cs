/*
 * Edits one salary calculation run. The form collects a month, a calculation date, once-off flags
 * and an employee, department, branch or all-employee filter. It has _fdm compute the run, shows
 * its totals and per-employee rows, then saves it, deletes it or posts an entry voucher for it.
 * AppHelper.Id is the shared switch between the two paths through beginCalculataion: a non-empty
 * Id means a stored run is already in _salaryCalculation and is only displayed, and an empty Id
 * means the form's inputs are copied in and recalculated. beginCalculataion empties AppHelper.Id
 * after each successful display, so loading, navigation and voucher creation set it just before
 * calling. The employee grid is bound to the run's own SalaryCalcEmployees list, and setReadOnly
 * enables buttons from whether the run is stored, has rows and has a voucher.
 */
using AccountsProj.Accounts;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.Properties;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.HR;
using Data.VO.HR.Salary;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Salaray;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WinControls;
using DevExpress.XtraEditors.Controls;

namespace HRApp.Salary
{
    public partial class frmSalaryCalculationItem : AppFormBase
    {
        /// <summary>
        /// The run on screen. CalculateSalary, navigation, search and the reload after voucher
        /// creation each replace this object wholesale rather than editing it.
        /// </summary>
        SalaryCalculationVO _salaryCalculation = new SalaryCalculationVO();
        SalaryCalculationFDM _fdm = new SalaryCalculationFDM();
        SalaryCalculationFDM.Search _search = new SalaryCalculationFDM.Search();
        /// <summary>
        /// Ids of employees added by hand on the Employees tab. They are passed to CalculateSalary
        /// with the run and kept in step with the grid by the add and delete buttons.
        /// </summary>
        List<Guid> _employeeIds_Include = new List<Guid>();
        /// <summary>
        /// Set just before the form writes tbNote.Text itself, so the next DelayedTextChanged is
        /// skipped once instead of sending the loaded note back through NoteUpdate.
        /// </summary>
        bool _ignoreNote;

        /// <summary>
        /// Holds the message returned by Persist; the Delete branch shows whatever this last held.
        /// </summary>
        string msg = "";
        public frmSalaryCalculationItem()
        {
            InitializeComponent();
        }

        private void frmSalaryCalculationItem_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before beginEdit, because setReadOnly looks up btnCalculate and
                // btnCreateEntryVoucher by name and would get no item without them.
                toolStripItems();
                beginEdit();
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }

        }
        /// <summary>
        /// Adds two buttons to the tool strip. Their Name values are the keys matched in
        /// tsSalaryCalculationItem_ItemClicked and setReadOnly, and the text switches to Arabic
        /// when the form is right to left.
        /// </summary>
        void toolStripItems()
        {
            ToolStripButton CalculateInvToolStripButton = new ToolStripButton();
            CalculateInvToolStripButton.Text = "Calculate";
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                CalculateInvToolStripButton.Text = "إحتساب";
            }
            CalculateInvToolStripButton.Name = "btnCalculate";

            CalculateInvToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            CalculateInvToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            CalculateInvToolStripButton.Image = Resources.Wizard_32x32;
            // Inserted at index 1 before the second insert, so index 3 below already counts this
            // button.
            tsSalaryCalculationItem.Items.Insert(1, CalculateInvToolStripButton);

            ToolStripButton CreateEntryVoucherInvToolStripButton = new ToolStripButton();
            CreateEntryVoucherInvToolStripButton.Name = "btnCreateEntryVoucher";
            CreateEntryVoucherInvToolStripButton.Text = "Create EntryVoucher";
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                CreateEntryVoucherInvToolStripButton.Text = "إنشاء سند قيد";
            }
            CreateEntryVoucherInvToolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            CreateEntryVoucherInvToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            CreateEntryVoucherInvToolStripButton.Image = Resources.Currency_32x32;
            tsSalaryCalculationItem.Items.Insert(3, CreateEntryVoucherInvToolStripButton);

        }
        #region Method
        /// <summary>
        /// Grid columns are created first so any run displayed next binds into them. A non-empty
        /// AppHelper.Id means the form was opened on a stored run, which is loaded and shown
        /// without recalculation; with an empty Id nothing is calculated until Calculate is
        /// clicked.
        /// </summary>
        void beginEdit()
        {
            createGrid();
            if (AppHelper.Id != Guid.Empty)
            {
                _salaryCalculation = _fdm.GetById(AppHelper.Id);

                beginCalculataion();
            }
            setReadOnly();
        }
        private void createGrid()
        {
            // VisibleIndex counts up from 0, so columns appear in the order they are added. Nested
            // field names such as Employee.Number read through the row's Employee object, and only
            // the Note column is editable.
            byte index = 0;
            GridColumn gridColumn = new GridColumn();

            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Employee.Number";
            gridColumn.FieldName = "Employee.Number";
            gridColumn.Caption = Data.CommonMethods.HelperName.Number;
            gridColumn.OptionsColumn.AllowEdit = false;
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Employee.Code";
            gridColumn.FieldName = "Employee.Code";
            gridColumn.Caption = Data.CommonMethods.HelperName.Code;
            gridColumn.OptionsColumn.AllowEdit = false;
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Employee.Name";
            gridColumn.FieldName = "Employee.Name";
            gridColumn.Caption = Data.CommonMethods.HelperName.Name;
            gridColumn.OptionsColumn.AllowEdit = false;
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "WorkingDays";
            gridColumn.FieldName = "WorkingDays";
            gridColumn.Caption = Data.CommonMethods.HelperName.WorkingDays;
            gridColumn.OptionsColumn.AllowEdit = false;
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "BasicSalary";
            gridColumn.FieldName = "BasicSalary";
            gridColumn.Caption = Data.CommonMethods.HelperName.BasicSalary;
            gridColumn.OptionsColumn.AllowEdit = false;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "AllowanceTotal";
            gridColumn.FieldName = "AllowanceTotal";
            gridColumn.Caption = Data.CommonMethods.HelperName.Allowance;
            gridColumn.OptionsColumn.AllowEdit = false;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "DeductionTotal";
            gridColumn.FieldName = "DeductionTotal";
            gridColumn.Caption = Data.CommonMethods.HelperName.Deduction;
            gridColumn.OptionsColumn.AllowEdit = false;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "NetSalaryTotal";
            gridColumn.FieldName = "NetSalaryTotal";
            gridColumn.Caption = Data.CommonMethods.HelperName.TotalNetCaption;
            gridColumn.OptionsColumn.AllowEdit = false;
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = index++;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gridColumn.Caption = Data.CommonMethods.HelperName.Note;
            gridColumn.OptionsColumn.AllowEdit = true;
            gvEmpoyeeIndex.Columns.Add(gridColumn);

            gvEmpoyeeIndex.OptionsView.RowAutoHeight = true;
            gvEmpoyeeIndex.OptionsView.ShowAutoFilterRow = true;
        }
        void setReadOnly()
        {
            // Save and Create EntryVoucher are off for a new run with no rows. Example: a new run
            // that has 5 rows after calculation gets Save, but the voucher button is turned off
            // again by the last check below, since only a run with a non-empty Id can get a
            // voucher.
            if (_salaryCalculation.Id == Guid.Empty && _salaryCalculation.SalaryCalcEmployees.Count == 0)
            {
                tsSalaryCalculationItem.Items["btnCreateEntryVoucher"].Enabled = false;
                tsSalaryCalculationItem.Items["btnSave"].Enabled = false;
            }
            else
            {
                tsSalaryCalculationItem.Items["btnCreateEntryVoucher"].Enabled = true;
                tsSalaryCalculationItem.Items["btnSave"].Enabled = true;
            }
            // Once a voucher exists, Calculate is disabled and the Entry label is shown so the
            // voucher can be opened by double-click.
            if (_salaryCalculation.EntryVoucher != null)
            {
                tsSalaryCalculationItem.Items["btnCalculate"].Enabled = false;
                lEntryVoucherInfo.Visible = true;
            }
            // A stored run's employee list cannot be changed through the add and delete buttons.
            if (_salaryCalculation.Id != Guid.Empty)
            {
                btnAddEmployee.Enabled = false;
                btnDeleteEmployee.Enabled = false;
            }
            if (_salaryCalculation.Id == Guid.Empty)
            {
                tsSalaryCalculationItem.Items["btnCreateEntryVoucher"].Enabled = false;
            }
        }
        #endregion

        #region Event
        private void beginCalculataion()
        {
            try
            {
                // An empty AppHelper.Id selects the calculate path. The form inputs and the grid's
                // rows are copied into the run, and the result of CalculateSalary replaces it.
                if (AppHelper.Id == Guid.Empty)
                {
                    _salaryCalculation.CalcDate = dtCalcDate.DateTime;
                    _salaryCalculation.SalaryMonth = dtSalaryMonth.DateTime;
                    _salaryCalculation.IgnorOnceOffAllowance = cbIgnorOnceOffAllowance.Checked;
                    _salaryCalculation.IgnorOnceOffDeduction = cbIgnorOnceOffDeduction.Checked;
                    // After gvEmpoyeeIndex_Refresh the grid's DataSource is the run's own list, so
                    // this carries hand-added rows into the calculation.
                    _salaryCalculation.SalaryCalcEmployees = (IList<SalaryCalcEmployeeVO>)gcEmpoyeeIndex.DataSource;

                    _salaryCalculation = _fdm.CalculateSalary(_salaryCalculation, _employeeIds_Include);
                    AppHelper.ShowMessage(this, "Salary Calculation is Done");
                    setReadOnly();
                }
                // Both paths end here and fill every control from the run, whether it was just
                // calculated or loaded.
                tbAllowanceTotal.Text = AppHelper.ConvertToString(_salaryCalculation.AllowanceTotal);
                tbDeductionTotal.Text = AppHelper.ConvertToString(_salaryCalculation.DeductionTotal);
                tbOnceOffAllowanceTotal.Text = AppHelper.ConvertToString(_salaryCalculation.OnceOffAllowanceTotal);
                tbOnceOffDeductionTotal.Text = AppHelper.ConvertToString(_salaryCalculation.OnceOffDeductionTotal);
                tbBasicSalaryTotal.Text = AppHelper.ConvertToString(_salaryCalculation.BasicSalaryTotal);
                tbNetTotal.Text = AppHelper.ConvertToString(_salaryCalculation.NetSalaryTotal);
                tbEmployeeCount.Text = _salaryCalculation.EmployeeCount.ToString();

                tbCode.Text = _salaryCalculation.Code;
                _ignoreNote = true;
                tbNote.Text = _salaryCalculation.Note;
                dtCalcDate.DateTime = _salaryCalculation.CalcDate;
                dtSalaryMonth.DateTime = _salaryCalculation.SalaryMonth;
                cbIgnorOnceOffAllowance.Checked = _salaryCalculation.IgnorOnceOffAllowance;
                cbIgnorOnceOffDeduction.Checked = _salaryCalculation.IgnorOnceOffDeduction;
                stbEmployee.Text = _salaryCalculation.Employee?.Name;
                stbDepartment.Text = _salaryCalculation.Department?.Name;
                stbBranch.Text = _salaryCalculation.Branch?.Name;
                // If this flips the box to checked, cbAllEmployee_CheckedChanged runs and clears
                // Employee, Department and both text boxes set just above.
                cbAllEmployee.Checked = _salaryCalculation.CalcAllEmployees;
                gvEmpoyeeIndex_Refresh();
                // Cleared so the next Calculate click takes the calculate path instead of
                // redisplaying.
                AppHelper.Id = Guid.Empty;
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }
        private void tsSalaryCalculationItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;

                case "btnCalculate":
                    beginCalculataion();
                    break;
                case "btnCreateEntryVoucher":
                    createEntryVoucher();
                    break;
                case "btnSave":
                    try
                    {
                        // The header note is copied in first, because typing reaches the run only
                        // through the delayed handler, which may not have run yet.
                        _salaryCalculation.Note = tbNote.Text;
                        msg = _fdm.Persist(_salaryCalculation);
                        AppHelper.ShowMessage(this, msg);
                        // AppHelper.Obj and Id are shared state, so they are cleared before the
                        // form closes.
                        AppHelper.Obj = null;
                        AppHelper.Id = Guid.Empty;
                        Close();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                case "btnNew":
                    // With Id cleared, beginCalculataion recalculates the current run from the
                    // form's present inputs.
                    AppHelper.Obj = null;
                    AppHelper.Id = Guid.Empty;
                    beginCalculataion();
                    break;
                case "btnDelete":
                    try
                    {
                        if (_salaryCalculation == null) { break; }

                        _fdm.Delete(_salaryCalculation);
                        AppHelper.ShowMessage(this, msg);
                        Close();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;
                case "btnPrint":
                    // Only hands the run to the base form's currentObj.
                    currentObj = _salaryCalculation;
                    break;
                case "btnNext":
                    if (_salaryCalculation == null) return;
                    // Navigation steps by the run's Number; showStoredCalculation ignores a
                    // missing neighbour.
                    showStoredCalculation(_fdm.GetNextSalaryCalculation(_salaryCalculation.Number));
                    break;
                case "btnFirst":
                    _salaryCalculation = _fdm.GetFirstSalaryCalculation();
                    // A null result gives Guid.Empty, which sends beginCalculataion down the
                    // calculate path.
                    AppHelper.Id = _salaryCalculation?.Id ?? Guid.Empty;
                    beginCalculataion();
                    break;
                case "btnPrevious":
                    if (_salaryCalculation == null) return;
                    // An unsaved run has Number 0, so the number is read from tbCode instead,
                    // which must then hold a whole number in Int16 range or Convert.ToInt16
                    // throws. Example: Number 0 with code "12" asks for the run before 12.
                    int curNumber = _salaryCalculation.Number;
                    if (curNumber == 0)
                        curNumber = Convert.ToInt16(tbCode.Text);
                    showStoredCalculation(_fdm.GetPreviousSalaryCalculation(curNumber));
                    break;
                case "btnLast":
                    _salaryCalculation = _fdm.GetLastSalaryCalculation();
                    AppHelper.Id = _salaryCalculation?.Id ?? Guid.Empty;
                    beginCalculataion();
                    break;
                case "tbSearch":
                    // Looks the run up by the text typed in the tool strip's search box.
                    _salaryCalculation = _fdm.GetSalaryCalculationBy(tsSalaryCalculationItem.Items["tbSearch"].Text);
                    AppHelper.Id = _salaryCalculation?.Id ?? Guid.Empty;
                    beginCalculataion();
                    break;
            }
        }
        /// <summary>
        /// Shows a stored run without recalculating it. A missing run leaves the current one shown.
        /// </summary>
        private void showStoredCalculation(SalaryCalculationVO salaryCalculation)
        {
            if (salaryCalculation == null || salaryCalculation.Id == Guid.Empty) { return; }
            _salaryCalculation = salaryCalculation;
            // A non-empty Id makes beginCalculataion only display the run.
            AppHelper.Id = salaryCalculation.Id;
            beginCalculataion();
        }
        void createEntryVoucher()
        {
            try
            {
                // A non-empty AppHelper.Id makes the following beginCalculataion only refresh the
                // controls. With no rows the Id is left as it is, and when it is Guid.Empty the
                // run is recalculated first.
                if (_salaryCalculation.SalaryCalcEmployees != null &&
                    _salaryCalculation.SalaryCalcEmployees.Count > 0)
                {
                    AppHelper.Id = _salaryCalculation.SalaryCalcEmployees[0].Id;
                }
                beginCalculataion();
                string msg = _fdm.createSalaryEntryVoucher(_salaryCalculation);

                // Reloaded by Code so the run carries the voucher just created, which setReadOnly
                // uses to disable Calculate and show the Entry label.
                _salaryCalculation = _fdm.GetSalaryCalculationBy(_salaryCalculation.Code);
                setReadOnly();
                AppHelper.ShowMessage(this, msg);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
                // A voucher with an empty Id was not stored, so it is detached; a later
                // setReadOnly would otherwise see a non-null voucher and disable Calculate.
                if (_salaryCalculation.EntryVoucher != null && _salaryCalculation.EntryVoucher.Id == Guid.Empty)
                {
                    _salaryCalculation.EntryVoucher = null;
                }
            }
        }
        /// <summary>
        /// Employee and department are exclusive filters: choosing one clears the other and turns
        /// off all-employees, while the branch is kept. A result that is not an EmployeeVO leaves
        /// Employee null through the as cast.
        /// </summary>
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            _salaryCalculation.Employee = stbEmployee.ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            _salaryCalculation.Department = null;
            // Assigning false raises CheckedChanged only if the box was checked, and that handler
            // then writes false back and clears nothing.
            cbAllEmployee.Checked = _salaryCalculation.CalcAllEmployees = false;
            stbDepartment.Text = "";
        }

        private void stbDepartment_SelectClick(object sender, EventArgs e)
        {
            _salaryCalculation.Department = stbDepartment.ShowEntitySelect(frmServerSelect.Kinds.HRDictionary) as HRDictionaryVO;
            _salaryCalculation.Employee = null;
            cbAllEmployee.Checked = _salaryCalculation.CalcAllEmployees = false;
            stbEmployee.Text = "";
        }

        private void cbAllEmployee_CheckedChanged(object sender, EventArgs e)
        {
            // Checking clears both the employee and department filters but keeps the branch;
            // unchecking changes only the flag.
            _salaryCalculation.CalcAllEmployees = cbAllEmployee.Checked;
            if (_salaryCalculation.CalcAllEmployees)
            {
                _salaryCalculation.Employee = null;
                _salaryCalculation.Department = null;
                stbDepartment.Text = "";
                stbEmployee.Text = "";
            }
        }
        private void lEntryVoucherInfo_DoubleClick(object sender, EventArgs e)
        {
            // new Guid() equals Guid.Empty, so only a stored voucher opens.
            if (_salaryCalculation.EntryVoucher != null && _salaryCalculation.EntryVoucher.Id != new Guid())
            {
                frmEntryVoucher f = new frmEntryVoucher();
                f.VoucherShowDialog(_salaryCalculation.EntryVoucher.Id, _salaryCalculation.EntryVoucher.VoucherProperty, true);
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Rebinds on switching to the Employees tab, since the run may have been replaced
            // while the tab was hidden.
            if (e.Page.Name.Equals(tabPageEmployees.Name))
            {
                gvEmpoyeeIndex_Refresh();
            }
        }
        private void gvEmpoyeeIndex_Refresh()
        {
            // Binds the run's own list rather than a copy, so rows removed through the grid's
            // DataSource leave the run too.
            gcEmpoyeeIndex.DataSource = _salaryCalculation.SalaryCalcEmployees;

            gvEmpoyeeIndex.RefreshData();
            gvEmpoyeeIndex.BestFitColumns(true);
        }
        #endregion

        private void btnAddEmployee_Click(object sender, EventArgs e)
        {
            // The selector dialog returns its choice through the shared AppHelper.Obj.
            frmServerSelect f = new frmServerSelect(frmServerSelect.Kinds.Employee);
            f.ShowDialog();

            EmployeeVO employee = AppHelper.Obj as EmployeeVO;
            if (employee != null)
            {
                // The new row carries only the Employee, and its amounts stay empty until the next
                // calculation. Adding the same employee twice gives two rows and two ids in
                // _employeeIds_Include.
                SalaryCalcEmployeeVO salaryCalcEmployee = new SalaryCalcEmployeeVO();
                salaryCalcEmployee.Employee = employee;
                _salaryCalculation.SalaryCalcEmployees.Add(salaryCalcEmployee);
                gvEmpoyeeIndex_Refresh();

                _employeeIds_Include.Add(employee.Id);
            }
        }

        private void btnDeleteEmployee_Click(object sender, EventArgs e)
        {
            // The focused row is the one removed; with no focused row nothing changes.
            SalaryCalcEmployeeVO currentRow = (SalaryCalcEmployeeVO)gvEmpoyeeIndex.GetFocusedRow();
            if (currentRow == null) { return; }
            ((IList<SalaryCalcEmployeeVO>)gvEmpoyeeIndex.DataSource).Remove(currentRow);
            // List.Remove drops only the first matching id, so with a duplicate one copy stays; a
            // row without an Employee removes Guid.Empty.
            _employeeIds_Include.Remove(currentRow.Employee?.Id ?? Guid.Empty);
            _salaryCalculation.SalaryCalcEmployees = (IList<SalaryCalcEmployeeVO>)gvEmpoyeeIndex.DataSource;
            gvEmpoyeeIndex_Refresh();
        }

        private void tbNote_DelayedTextChanged(object sender, EventArgs e)
        {
            if (_ignoreNote)
            {
                _ignoreNote = false;
                return;
            }
            _salaryCalculation.Note = tbNote.Text;
            // ref lets NoteUpdate replace the run object held in _salaryCalculation.
            _fdm.NoteUpdate(ref _salaryCalculation);
            gvEmpoyeeIndex_Refresh();
        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // The branch filter is independent of the employee, department and all-employee
            // choices and clears none of them.
            _salaryCalculation.Branch = stbBranch.ShowEntitySelect(frmServerSelect.Kinds.branch) as BranchVO;
        }

        private void tbNote_TextChanged(object sender, EventArgs e)
        {
            // Only typing by the user gets past this check. Every employee row's note is then
            // overwritten with the header text, including notes edited in the grid.
            if (!tbNote.Focused) { return; }

            foreach (SalaryCalcEmployeeVO item in _salaryCalculation.SalaryCalcEmployees)
            {
                item.Note = tbNote.Text;
            }
            gvEmpoyeeIndex.RefreshData();
        }
    }
}
