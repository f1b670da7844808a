/*
 * Shows a grid of salary calculation runs filtered by a side panel of date range, code range,
 * employee, branch, note, users and department. On load the grid columns are built, the filter
 * controls are filled and defaulted, and a first search runs. Toolbar items open the item dialog
 * for add or edit, delete the focused run, print, or refresh, and each of these reloads the grid
 * afterwards. One shared search object carries the filter state: the picker buttons set Employee
 * and Branch on it, while dgSearch rewrites the remaining fields on every call. The record for the
 * item dialog is passed through AppHelper.Id, which is set before the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Data.VO.HR.Salary;
using FDM.HR.Salaray;
using AppServer.AppCode;
using AppServer.Commons;
using Data.CommonMethods;
using static AppServer.BaseForm.frmServerSelect;

namespace HRApp.Salary
{
    public partial class frmSalaryCalculationIndex : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Holds the result of the last search and is the grid's data source. The delete action
        /// checks its Count, and the print action passes it on.
        /// </summary>
        IList<SalaryCalculationVO> _salaryCalculationList = new List<SalaryCalculationVO>();
        /// <summary>
        /// A single instance serves the user list for the filter, the search, the load by Id and
        /// the delete.
        /// </summary>
        SalaryCalculationFDM _fdm = new SalaryCalculationFDM();
        /// <summary>
        /// Reused across searches. Its Employee and Branch survive from one search to the next
        /// because only the picker handlers assign them, and dgSearch clears them only when their
        /// boxes are empty.
        /// </summary>
        SalaryCalculationFDM.Search _search = new SalaryCalculationFDM.Search();
        /// <summary>
        /// Receives the message returned by Delete, which is then shown to the user.
        /// </summary>
        private string msg = "";
        public frmSalaryCalculationIndex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the columns must exist before data is bound, and the filter defaults
        /// must be set before the first search reads them. An exception from any of the three steps
        /// is shown to the user instead of propagating.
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
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Sets the default window from one month before now to six months after now. It binds the
        /// department lookup, loads the users into the checked combo, and then mirrors the panel
        /// layout for right-to-left.
        /// </summary>
        private void InitializeSearch()
        {
            this.Text = HelperName.SalaryCalculationIndex;
            dtFrom.DateTime = DateTime.Now.AddMonths(-1);
            dtToDate.DateTime = DateTime.Now.AddMonths(6);

            cbDepartment.BindHRDictionary(Data.VO.HR.HRDictionaryVO.EntityKinds.Department);

            //Users
            foreach (Data.UserVO u in _fdm.GetAllUsersForSearch())
            {
                // Each user becomes an unchecked item whose Tag holds its Id. dgSearch later casts
                // that Tag to Guid, so the Id must be a Guid.
                DevExpress.XtraEditors.Controls.CheckedListBoxItem newitem = new DevExpress.XtraEditors.Controls.CheckedListBoxItem();
                newitem.Description = u.Name;
                newitem.Tag = u.Id;
                newitem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                cbUsers.Properties.Items.Add(newitem);
            }

            // In right-to-left mode, every control in the filter panel except the users label is
            // moved to AppHelper.ControlLeftShift.
            if (AppHelper.RightToLeft)
            {
                foreach (Control c in navBarGroupControlContainer1.Controls)
                {
                    if (c.Name.Equals("lUsers"))
                    {
                        // The position is computed before the text is replaced, so it uses the
                        // English label. With the designer sizes this gives 119 + 41 + 5 = 165.
                        c.Left = cbUsers.Width + c.Width + c.Text.Length;
                        c.Text = "المستخدمين";
                    }
                    else
                    {
                        c.Left = AppHelper.ControlLeftShift;
                    }
                }

            }

        }

        /// <summary>
        /// Adds eleven columns in order. visibleIndex starts at 1 and is incremented after each
        /// assignment, so Code gets index 1 and Note gets index 11.
        /// </summary>
        private void createSalaryCalculationGrid()
        {
            int visibleIndex = 1;
            DevExpress.XtraGrid.Columns.GridColumn gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Code";
            gridColumn.FieldName = "Code";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "SalaryMonth";
            gridColumn.FieldName = "SalaryMonth";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            // The field name reads the Name of the row's nested Branch object. Its caption comes
            // from HelperName, not from the language switch below.
            gridColumn.Name = "Branch.Name";
            gridColumn.FieldName = "Branch.Name";
            gridColumn.Caption = HelperName.Branch;
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "BasicSalaryTotal";
            gridColumn.FieldName = "BasicSalaryTotal";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "AllowanceTotal";
            gridColumn.FieldName = "AllowanceTotal";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "DeductionTotal";
            gridColumn.FieldName = "DeductionTotal";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "OnceOffAllowanceTotal";
            gridColumn.FieldName = "OnceOffAllowanceTotal";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "OnceOffDeductionTotal";
            gridColumn.FieldName = "OnceOffDeductionTotal";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "NetSalaryTotal";
            gridColumn.FieldName = "NetSalaryTotal";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "EmployeeCount";
            gridColumn.FieldName = "EmployeeCount";
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = visibleIndex++;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gridColumn.OptionsColumn.AllowEdit = false;
            gvSalaryCalculationIndex.Columns.Add(gridColumn);

            gvSalaryCalculationIndex.OptionsView.RowAutoHeight = true;
            // Captions are looked up by column Name. The Name strings above must match these keys,
            // or the lookups will not find the columns.
            if (!AppHelper.RightToLeft)
            {
                gvSalaryCalculationIndex.Columns["Code"].Caption = "Code";
                gvSalaryCalculationIndex.Columns["SalaryMonth"].Caption = "Calculation Date";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "Deduction Total";
                gvSalaryCalculationIndex.Columns["Note"].Caption = "Note";
                gvSalaryCalculationIndex.Columns["BasicSalaryTotal"].Caption = "Basic Salary Total";
                gvSalaryCalculationIndex.Columns["AllowanceTotal"].Caption = "Allowance Total";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "Deduction Total";
                gvSalaryCalculationIndex.Columns["OnceOffAllowanceTotal"].Caption = "OnceOff Allowance Total";
                gvSalaryCalculationIndex.Columns["OnceOffDeductionTotal"].Caption = "OnceOff Deduction Total";
                gvSalaryCalculationIndex.Columns["NetSalaryTotal"].Caption = "NetSalary Total";
                gvSalaryCalculationIndex.Columns["EmployeeCount"].Caption = "Employee Count";
            }
            else
            {
                gvSalaryCalculationIndex.Columns["Code"].Caption = "كود";
                gvSalaryCalculationIndex.Columns["SalaryMonth"].Caption = "التاريخ";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "الحالة";
                gvSalaryCalculationIndex.Columns["Note"].Caption = "البيان";
                gvSalaryCalculationIndex.Columns["BasicSalaryTotal"].Caption = "إجمالي الراتب الاساسي";
                gvSalaryCalculationIndex.Columns["AllowanceTotal"].Caption = " إجمالي البدلات";
                gvSalaryCalculationIndex.Columns["DeductionTotal"].Caption = "إجمالي الحسومات";
                gvSalaryCalculationIndex.Columns["OnceOffAllowanceTotal"].Caption = "إجمالي البدلات الانية";
                gvSalaryCalculationIndex.Columns["OnceOffDeductionTotal"].Caption = "إجمالي الحسومات الانية";
                gvSalaryCalculationIndex.Columns["NetSalaryTotal"].Caption = "إجمالي الراتب الصافي";
                gvSalaryCalculationIndex.Columns["EmployeeCount"].Caption = "عدد الموظفين";
            }
            // All six money columns share the numeric format
            // AppHelper.FractionDigitHideZeroShowNegative. SalaryMonth is formatted with
            // AppHelper.DateMonthYearFormat.
            gvSalaryCalculationIndex.Columns["BasicSalaryTotal"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gvSalaryCalculationIndex.Columns["BasicSalaryTotal"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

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

            gvSalaryCalculationIndex.Columns["SalaryMonth"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gvSalaryCalculationIndex.Columns["SalaryMonth"].DisplayFormat.FormatString = AppHelper.DateMonthYearFormat;
            // The whole view is read-only. Changes go through the item dialog.
            gvSalaryCalculationIndex.OptionsBehavior.Editable = false;

        }

        /// <summary>
        /// Rebuilds the filter from the panel, fetches the matching runs, and rebinds the grid. The
        /// From date is truncated to midnight of the picked day.
        /// </summary>
        private void dgSearch()
        {
            //Search
            _search.From = new DateTime(dtFrom.DateTime.Year, dtFrom.DateTime.Month, dtFrom.DateTime.Day);
            // The end date is the end of the picked day. For example, a To Date of 15 Mar returns
            // runs up to the end of 15 Mar.
            _search.To = dtToDate.DateTime.Date.AddDays(1).AddTicks(-1);
            // An empty box gives 0. Text that is not a whole number makes Convert.ToInt32 throw a
            // FormatException out of this method.
            _search.FromCode = !string.IsNullOrEmpty(tbFromCode.Text) ? Convert.ToInt32(tbFromCode.Text) : 0;
            _search.ToCode = !string.IsNullOrEmpty(tbToCode.Text) ? Convert.ToInt32(tbToCode.Text) : 0;

            // Clears a previously picked employee or branch only when its box is empty. Otherwise
            // the entity stored by the picker handler is kept.
            if (stbEmployee.Text.Equals(""))
            {
                _search.Employee = null;
            }
            if (stbBranch.Text.Equals(""))
            {
                _search.Branch = null;
            }
            _search.Note = tbNote.Text;

            //Users
            _search.UserIds.Clear();
            // Collects the Tag Guid of every checked user. When no user is checked, UserIds stays
            // empty.
            for (int i = 0; i < cbUsers.Properties.Items.Count; i++)
            {
                if (cbUsers.Properties.Items[i].CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    _search.UserIds.Add((Guid)cbUsers.Properties.Items[i].Tag);
                }
            }

            //department
            _search.DepartmentIds.Clear();
            // Adds a department only when EditValue is a non-empty Guid. A null value, a value of
            // another type, or Guid.Empty leaves the list empty.
            object departmentId = cbDepartment.EditValue;
            if (departmentId is Guid)
            {
                Guid departmenGuid = (Guid)departmentId;
                if (departmenGuid != Guid.Empty)
                {
                    _search.DepartmentIds.Add((Guid)cbDepartment.EditValue);
                }
            }

            // The new result replaces the previous list before it is bound, so delete and print
            // act on what the grid shows.
            _salaryCalculationList = _fdm.GetSalaryCalculationListBy(_search);
            gcSalaryCalculationIndex.DataSource = _salaryCalculationList;
        }

        /// <summary>
        /// Dispatches on the toolbar item's Name, so these strings must match the item names
        /// defined on the toolbar.
        /// </summary>
        private void tsSalaryCalculationIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // Add passes Guid.Empty in AppHelper.Id, while edit passes the focused row's
                    // Id. In both cases the grid is reloaded after ShowFormDialog returns.
                    AppHelper.Id = Guid.Empty;
                    this.ShowFormDialog<frmSalaryCalculationItem>();
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    dgSearch();
                    break;
                case "btnDelete":
                    // Does nothing when the last search returned no rows.
                    if (_salaryCalculationList.Count == 0)
                        return;
                    try
                    {
                        // Takes the Id of the focused row, reloads that record with GetById, and
                        // passes it to Delete. The returned message is shown and the grid is
                        // refreshed. Any exception is shown instead.
                        msg = _fdm.Delete(_fdm.GetById(((SalaryCalculationVO)gvSalaryCalculationIndex.GetRow(gvSalaryCalculationIndex.FocusedRowHandle)).Id));
                        AppHelper.ShowMessage(this, msg);
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    currentObj = _salaryCalculationList;

                    break;
                case "btnPrintDefault":
                    // Prints the grid control itself, with its current columns, captions and rows.
                    AppHelper.ShowPrintDefault(this.gcSalaryCalculationIndex);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }

        private void beginEdit()
        {
            // A negative FocusedRowHandle means no data row is focused. In that case the method
            // returns without opening the dialog.
            if (gvSalaryCalculationIndex.FocusedRowHandle < 0)
                return;
            AppHelper.Id = ((SalaryCalculationVO)gvSalaryCalculationIndex.GetRow(gvSalaryCalculationIndex.FocusedRowHandle)).Id;
            this.ShowFormDialog<frmSalaryCalculationItem>();

        }

        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            // The selection result is cast with as, so a cancelled pick or an object of another
            // type leaves Branch null.
            _search.Branch = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, Kinds.branch) as Data.VO.Commons.BranchVO;
            if (_search.Branch == null)
            {
                _search.Branch = null;
            }
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            // The selection result is cast with as, so a cancelled pick or an object of another
            // type leaves Employee null. The stored employee is used by the next dgSearch unless
            // the box is emptied first.
            _search.Employee = WinControlExtention.ShowEntitySelect(sender as WinControls.WinButtonEdit, Kinds.Employee) as Data.VO.HR.EmployeeVO;
            if (_search.Employee == null)
            {
                _search.Employee = null;
            }
        }
    }
}
