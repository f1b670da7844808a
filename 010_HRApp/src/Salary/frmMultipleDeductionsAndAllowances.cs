/*
 * Records one once-off allowance or deduction for several employees. Show stores the kind and the
 * record to edit, so Load can set the title, build the two grid columns and fill the fields. The
 * grid is bound to the _employees list, which the Add and Delete buttons change in place and
 * refreshGrid rebinds. On Save, the element and the employee list are checked first. The edited
 * record is then updated, and a new single-item record is created for each employee still left,
 * under the same group code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using Business;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.DAO.Commons;
using Data.VO.HR;
using Data.VO.HR.Salary;
using DevExpress.XtraGrid.Columns;
using FDM.HR.Salaray;
using FDM.HR.Salary;

namespace HRApp.Salary
{
    /// <summary>
    /// One once-off allowance or deduction given to several employees at once: one record per
    /// employee, all sharing a MultiEntryCode. Opened from frmSalaryOnceOffIndex through Show, with
    /// a record of the group to edit or null for a new entry.
    /// </summary>
    public partial class frmMultipleDeductionsAndAllowances : AppFormBase
    {
        #region Private Variables
        /// <summary>
        /// Sets the form title, chooses which dictionary kind the element picker offers, and gives
        /// the kind of every new record.
        /// </summary>
        private SalaryOnceOffVO.Kinds _kind;
        /// <summary>
        /// Null means a new group. Otherwise beginEdit replaces it with a fresh copy loaded by
        /// GetById.
        /// </summary>
        private SalaryOnceOffVO _salaryOnceOff;
        /// <summary>
        /// One element shared by every item. It must be chosen before saving.
        /// </summary>
        private HRDictionaryVO _element;
        /// <summary>
        /// The grid's data source. The Add and Delete handlers change this same list in place.
        /// </summary>
        private IList<EmployeeVO> _employees = new List<EmployeeVO>();
        private SalaryOnceOffFDM _fdm = new SalaryOnceOffFDM();
        #endregion

        public frmMultipleDeductionsAndAllowances()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Load reads _kind and _salaryOnceOff, so the form must be opened through this method.
        /// ShowDialog blocks until the form closes.
        /// </summary>
        public void Show(SalaryOnceOffVO.Kinds kind, SalaryOnceOffVO salaryOnceOff)
        {
            _kind = kind;
            _salaryOnceOff = salaryOnceOff;
            StartPosition = FormStartPosition.CenterScreen;
            ShowDialog();
        }

        private void frmMultipleDeductionsAndAllowances_Load(object sender, EventArgs e)
        {
            try
            {
                Text = DataHelper.GetDescriptionResource(_kind);
                createGrid();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            // Starts at 1, so the columns get VisibleIndex 1 and 2.
            byte i = 1;
            GridColumn col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "EmployeeID";
            col.FieldName = "EmployeeID";
            col.Caption = HelperName.EmployeeID;
            gvEmployees.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = i++;
            col.Name = "Name";
            col.FieldName = "Name";
            col.Caption = HelperName.EmployeeName;
            gvEmployees.Columns.Add(col);

            // The grid is read-only; employees change only through the Add and Delete buttons.
            gvEmployees.OptionsBehavior.Editable = false;
        }

        private void beginEdit()
        {
            if (_salaryOnceOff != null)
            {
                // Editing: the record of the group, its element, amount and employees.
                _salaryOnceOff = _fdm.GetById(_salaryOnceOff.Id);
                // Element and amount come from the first item only. With no items, the element
                // stays null and the amount shows 0.
                SalaryOnceOffItemVO item = _salaryOnceOff.SalaryOnceOffItems.FirstOrDefault();
                _element = item?.Element;
                tbAmount.Text = (item?.Amount ?? 0).ToString();
                // Items without an employee are skipped, so they never appear in the grid.
                _employees = _salaryOnceOff.SalaryOnceOffItems.Where(x => x.Employee != null).Select(x => x.Employee).ToList();
                dtOnceOffDate.DateTime = _salaryOnceOff.OnceOffDate;
                dtEffectiveDate.DateTime = _salaryOnceOff.EffectiveDate;
                tbNote.Text = _salaryOnceOff.Note;
            }
            else
            {
                dtOnceOffDate.DateTime = DateTime.Now;
                dtEffectiveDate.DateTime = DateTime.Now;
                tbAmount.Text = "0";
            }
            stbElement.Text = _element?.Name;
            refreshGrid();
        }

        private void refreshGrid()
        {
            // The same list object is rebound, and RefreshData makes the grid show changes made to
            // it in place.
            gcEmployees.DataSource = _employees;
            gvEmployees.RefreshData();
        }

        private SalaryOnceOffItemVO newItem(SalaryOnceOffVO salaryOnceOff, EmployeeVO employee, decimal amount)
        {
            SalaryOnceOffItemVO item = new SalaryOnceOffItemVO();
            item.SalaryOnceOff = salaryOnceOff;
            item.Employee = employee;
            item.Element = _element;
            item.Amount = amount;
            // Quantity is fixed at 1, and each item carries the same note as its header.
            item.Quantity = 1;
            item.Note = tbNote.Text;
            return item;
        }

        private void fillHeader(SalaryOnceOffVO salaryOnceOff, string multiEntryCode)
        {
            salaryOnceOff.OnceOffDate = dtOnceOffDate.DateTime;
            salaryOnceOff.EffectiveDate = dtEffectiveDate.DateTime;
            salaryOnceOff.Note = tbNote.Text;
            salaryOnceOff.MultiEntryCode = multiEntryCode;
        }

        private void endEdit()
        {
            try
            {
                // Both checks throw BEException, which the catch below shows; the form stays open.
                if (_element == null) throw new BEException(HelperName.SalaryElement, BEException.MessageNumber.MissingInformation);
                if (_employees.Count == 0) throw new BEException(HelperName.EmployeeName, BEException.MessageNumber.MissingInformation);
                string msg = "";
                // Empty or non-numeric amount text throws here and is caught the same way.
                decimal amount = Convert.ToDecimal(tbAmount.Text);
                // A copy, so removals below leave _employees and the grid untouched.
                List<EmployeeVO> employees = _employees.ToList();
                string multiEntryCode;

                if (_salaryOnceOff != null)
                {
                    // The edited record keeps the employees already on it; the other chosen
                    // employees get records of their own in the same group.
                    multiEntryCode = _salaryOnceOff.MultiEntryCode;
                    fillHeader(_salaryOnceOff, multiEntryCode);
                    // Looping over a ToList snapshot lets Remove change the real collection during
                    // the loop.
                    foreach (SalaryOnceOffItemVO item in _salaryOnceOff.SalaryOnceOffItems.ToList())
                    {
                        // Example: the record holds A and B, and the list holds B and C. A's item
                        // is removed, B's item is updated, and C is left for a new record.
                        if (item.Employee == null || !employees.Any(x => x.Id == item.Employee.Id))
                        {
                            _salaryOnceOff.SalaryOnceOffItems.Remove(item);
                            continue;
                        }
                        item.Element = _element;
                        item.Amount = amount;
                        item.Note = tbNote.Text;
                        employees.RemoveAll(x => x.Id == item.Employee.Id);
                    }
                    // msg is overwritten by each Persist, so only the last message is shown.
                    msg = _fdm.Persist(_salaryOnceOff);
                }
                else
                {
                    // A new group code: a GUID in "N" format, which is 32 hex digits with no
                    // hyphens.
                    multiEntryCode = Guid.NewGuid().ToString("N");
                }

                foreach (EmployeeVO employee in employees)
                {
                    SalaryOnceOffVO salaryOnceOff = _fdm.GetNewSalaryOnceOff(_kind);
                    fillHeader(salaryOnceOff, multiEntryCode);
                    // Clearing the items first ensures the new record holds exactly one item,
                    // whatever GetNewSalaryOnceOff put in it.
                    salaryOnceOff.SalaryOnceOffItems.Clear();
                    salaryOnceOff.SalaryOnceOffItems.Add(newItem(salaryOnceOff, employee, amount));
                    // Each record is persisted on its own. If one call throws, the records already
                    // persisted stay saved and the catch shows the error.
                    msg = _fdm.Persist(salaryOnceOff);
                }
                AppHelper.ShowMessage(this, msg);
                Close();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsMultipleDeductionsAndAllowances_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;
            }
        }

        private void stbElement_SelectClick(object sender, EventArgs e)
        {
            // Any kind other than OnceOffAllowance maps to OnceOffDeduction.
            HRDictionaryVO.EntityKinds entityKind = _kind == SalaryOnceOffVO.Kinds.OnceOffAllowance
                ? HRDictionaryVO.EntityKinds.OnceOffAllowance
                : HRDictionaryVO.EntityKinds.OnceOffDeduction;
            new frmServerSelect(frmServerSelect.Kinds.HRDictionary, entityKind, Data.VO.Accounts.AccountVO.NodeTypes.None, false, null).ShowDialog();
            // If AppHelper.Obj is not an HRDictionaryVO after the picker closes, the element
            // chosen earlier is kept.
            if (AppHelper.Obj is HRDictionaryVO element)
                _element = element;
            stbElement.Text = _element?.Name;
        }

        private void btnAddEmployees_Click(object sender, EventArgs e)
        {
            // The list is reset before the picker opens, so only this selection is read
            // afterwards.
            AppHelper.ObjectList = new List<object>();
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Employee);
            frmServerSelect.MultiSelect = true;
            frm.ShowDialog();
            foreach (EmployeeVO employee in AppHelper.ObjectList.OfType<EmployeeVO>())
            {
                // Employees are matched by Id, so choosing someone already listed adds nothing.
                if (!_employees.Any(x => x.Id == employee.Id))
                    _employees.Add(employee);
            }
            refreshGrid();
        }

        private void btnDeleteEmployee_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused.
            if (gvEmployees.FocusedRowHandle < 0) return;
            // The focused row object is the list element itself, because the grid is bound to
            // _employees.
            _employees.Remove((EmployeeVO)gvEmployees.GetRow(gvEmployees.FocusedRowHandle));
            refreshGrid();
        }
    }
}
