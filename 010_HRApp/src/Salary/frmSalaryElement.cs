/*
 * Edits one salary-element entry: a header with code, number, date, branch, employee and note, a
 * grid of allowance and deduction items, and an attachments tab. The entity is held in
 * _salaryElement. beginEdit loads or creates it through SalaryElementFDM and copies it into the
 * controls, and endEdit copies the controls back before a save or print. Toolbar clicks handle
 * saving, new entries, deletion, printing and first/previous/next/last navigation, and the
 * navigation and new-entry paths replace _salaryElement and call beginEdit again. The static
 * AppHelper.Id passes a record in and AppHelper.Obj carries a picker's choice back, so both are
 * cleared once used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Data.VO.HR;
using FDM.HR.Salaray;
using FDM.HR.Salary;
using AppServer.AppCode;
using Data.VO.HR.Salary;
using Data.VO.Accounts;
using Data.VO.HR.HRCommon;
using AppServer.BaseForm;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using AppServer.Commons;
using WinControls.DevExpressControls;
using WinControls;

namespace HRApp.Salary
{
    public partial class frmSalaryElement : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Public and static, so it is set from outside this form instance. It is read only when
        /// beginEdit creates a brand-new entry, and it is cleared when the form closes.
        /// </summary>
        public static EmployeeVO newEmployee;
        SalaryElementVO _salaryElement = new SalaryElementVO();
        SalaryElementFDM _fdm = new SalaryElementFDM();
        /// <summary>
        /// Holds the text of the last message built or returned by Persist, shared by the save,
        /// employee-check and delete paths.
        /// </summary>
        string msg = "";
        /// <summary>
        /// The attachments control placed in the second tab. Its OwnerId must follow
        /// _salaryElement.Id so it lists the links of the entry on screen.
        /// </summary>
        ucLinks _links = new ucLinks();
        public frmSalaryElement()
        {
            InitializeComponent();
        }
        private void frmSalaryElement_Load(object sender, EventArgs e)
        {
            try
            {
                // The grid columns must exist before beginEdit binds the item list and appends the
                // blank entry row.
                createGrid();
                beginEdit();
                linkTabInit();
            }
            catch (Exception ex)
            {

                AppHelper.ShowException(ex);
            }
        }
        void linkTabInit()
        {
            _links.Dock = DockStyle.Fill;
            tabPageLinks.Controls.Add(_links);
            // beginEdit sets OwnerId again after a save or after moving to another record.
            _links.OwnerId = _salaryElement.Id;
            _links.refresgLinksGrid();
        }
        private void createGrid()
        {
            gvSalaryElement.RowHeight = 25;
            // Visible indexes start at 1 and rise by one per column, giving Amount, Kind, Element,
            // Note from left to right.
            int vis = 1;
            GridColumn gridColumn = new GridColumn();
            gridColumn.VisibleIndex = vis++;
            gridColumn.Name = "Amount";
            gridColumn.FieldName = "Amount";
            gridColumn.AddDisplayFormat_HideZeroShowNegative();
            gvSalaryElement.Columns.Add(gridColumn);

            //-------------------------------

            gridColumn = new GridColumn();
            gridColumn.VisibleIndex = vis++;
            gridColumn.Name = "ElementKindDescription";
            gridColumn.FieldName = "ElementKindDescription";
            // The kind description is shown but cannot be typed into.
            gridColumn.OptionsColumn.AllowEdit = false;
            gvSalaryElement.Columns.Add(gridColumn);

            //-------------------------------
            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = vis++;
            gridColumn.Name = "Element.Name";
            gridColumn.FieldName = "Element.Name";
            gvSalaryElement.Columns.Add(gridColumn);


            //-------------------------------
            gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn.VisibleIndex = vis++;
            gridColumn.Name = "Note";
            gridColumn.FieldName = "Note";
            gvSalaryElement.Columns.Add(gridColumn);


            //-------------------------------


            if (!AppHelper.RightToLeft)
            {
                gvSalaryElement.Columns["Amount"].Caption = "Amount";
                gvSalaryElement.Columns["ElementKindDescription"].Caption = "Kind";
                gvSalaryElement.Columns["Element.Name"].Caption = "Element";
                gvSalaryElement.Columns["Note"].Caption = "Note";
            }
            else
            {
                gvSalaryElement.Columns["Amount"].Caption = "المبلغ";
                gvSalaryElement.Columns["ElementKindDescription"].Caption = "النوع";
                gvSalaryElement.Columns["Element.Name"].Caption = "بدل/حسم";
                gvSalaryElement.Columns["Note"].Caption = "البيان";
            }

            //-------------------------------
            gvSalaryElement.Appearance.OddRow.BackColor = Color.AliceBlue;
            gvSalaryElement.Appearance.EvenRow.BackColor = Color.LightGreen;

            //-------------------------------
            gvSalaryElement.OptionsView.ShowGroupPanel = false;

            gvSalaryElement.OptionsFind.AllowFindPanel = false;
            gvSalaryElement.OptionsView.ShowAutoFilterRow = false;
            gvSalaryElement.OptionsFilter.AllowColumnMRUFilterList = false;
            // Opens a cell editor on a single click.
            gvSalaryElement.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
        }

        private void beginEdit()
        {
            #region Header

            // AppHelper.Id, when set by the caller, wins over everything else and loads that
            // record once; it is then cleared, as the save and New paths do, so that later calls
            // (navigation among them) do not reload the same record.
            if (AppHelper.Id != Guid.Empty)
            {
                _salaryElement = _fdm.GetBy(AppHelper.Id);
                AppHelper.Id = Guid.Empty;
            }
            else if (_salaryElement.Id == Guid.Empty)
            {
                // A fresh entry comes from the server rather than the constructor, and it takes
                // the employee handed in through newEmployee, which may be null.
                _salaryElement = _fdm.GetNewSalaryElement();
                _salaryElement.Employee = newEmployee;
            }
        
            tbCode.Text = _salaryElement.Code;
            tbNumber.Text = _salaryElement.Number.ToString();
            tbNote.Text = _salaryElement.Note;
            dtElementDate.DateTime = _salaryElement.ElementDate;
            // Branch is shown read-only and endEdit never writes it back.
            stbBranch.Text = _salaryElement.Branch != null ? _salaryElement.Branch.Name : "";
            stbEmployee.Text = _salaryElement.Employee != null ? _salaryElement.Employee.Name : "";
            #endregion

            // The grid is bound straight to the entity's own item list, so grid edits change the
            // entity's items in place.
            gcSalaryElement.DataSource = _salaryElement.SalaryElementItems;

            // A blank item is appended on every load so there is always an empty row for a new
            // allowance or deduction.
            gridViewAddNewRow();
            _links.OwnerId = _salaryElement.Id;
            _links.refresgLinksGrid();

            isElelemtActive();


        }

        /// <summary>
        /// Sets the controls from two flags. An inactive entry freezes the header and grid,
        /// disables Save and hides Delete. Once an entry has an Id, its employee can no longer be
        /// changed.
        /// </summary>
        void isElelemtActive()
        {
            if (!_salaryElement.IsActive)
            {
                gHeader.Enabled = false;
                gvSalaryElement.OptionsBehavior.Editable = false;
                tsSalaryElement.Items["btnSave"].Enabled = false;
                tsSalaryElement.Items["btnDelete"].Visible = false;
            }
            else
            {
                gHeader.Enabled = true;
                gvSalaryElement.OptionsBehavior.Editable = true;
                tsSalaryElement.Items["btnSave"].Enabled = true;
                tsSalaryElement.Items["btnDelete"].Visible = true;
            }
            if (_salaryElement.Id != Guid.Empty)
            {
                stbEmployee.Enabled = false;
            }
            else
            {
                stbEmployee.Enabled = true;
            }
        }
        /// <summary>
        /// Copies the controls back into _salaryElement. int.Parse throws on an empty or
        /// non-numeric Number, which the save and print handlers catch and show. A non-empty
        /// employee box keeps the object set by the picker. Branch is left as loaded.
        /// </summary>
        private void endEdit()
        {
            _salaryElement.Code = tbCode.Text;
            _salaryElement.Number = int.Parse(tbNumber.Text);
            _salaryElement.Note = tbNote.Text;
            _salaryElement.ElementDate = dtElementDate.DateTime;
            if (String.IsNullOrEmpty(stbEmployee.Text))
            {
                _salaryElement.Employee = null;
            }
            // Writes back whatever list the grid is bound to now, which after a default print is
            // the copied list.
            _salaryElement.SalaryElementItems = (IList<SalaryElementItemVO>)gvSalaryElement.DataSource;

        }
        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            _salaryElement.Employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            // A picker closed without a choice leaves the entry with no employee.
            if (_salaryElement.Employee == null) return;
            // HasAnyActiveSalaryElement answers false when the employee already has an active entry.
            if (!_fdm.HasAnyActiveSalaryElement(_salaryElement.Employee))
            {
                msg = !AppHelper.RightToLeft ? "there is an active Salalry elelemnts for this Employee" : "يوجد لهذا الموظف بدلات و حسومات فعالة";
                AppHelper.ShowMessage(this, msg + _salaryElement.Employee.Name);
                _salaryElement.Employee = null;
                return;
            }
            // Runs only for an employee that passed the check, because the formulas use that
            // employee's basic salary.
            CalculateElelemnets();
        }

        void CalculateElelemnets()
        {
            // Blank rows and fixed-amount elements are skipped. Only items whose element has a
            // Variable amount kind get a computed Amount.
            foreach (var item in (IList<SalaryElementItemVO>)gvSalaryElement.DataSource)
            {
                if (item.Element != null && item.Element.AmountKind == HRDictionaryVO.AmountKinds.Variable)
                {
                    // The element's Amount value is passed as formula text and is evaluated
                    // against the employee's basic salary.
                    item.Amount= Convert.ToDecimal(_fdm.FormulaCalculation(item.Element.Amount.ToString(), _salaryElement.Employee.BasicSalary, false));

                    ((IList<SalaryElementItemVO>)gvSalaryElement.DataSource).Single(o => o.Element != null && o.Element.Id == item.Element.Id).Amount=Convert.ToDecimal(_fdm.FormulaCalculation(item.Element.Amount.ToString(), _salaryElement.Employee.BasicSalary, false));
                }
            }
            // The items are changed directly rather than through the grid, so the view is
            // refreshed to show the new amounts.
            gvSalaryElement.RefreshData();
        }
        private void tsSalaryElement_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":

                    this.Close();
                    break;

                case "btnSave":
                    try
                    {
                        // This is read before Persist runs, so the branch below depends on whether
                        // the entry was unsaved when Save was clicked.
                        bool isNew = false;

                        if (_salaryElement.Id == Guid.Empty)
                        { isNew = true; }
                        endEdit();

                        msg = _fdm.Persist(_salaryElement);

                        AppHelper.ShowMessage(this, msg);

                        // Clearing both shared values keeps the next beginEdit from reloading a
                        // record or reusing a stale picker result.
                        AppHelper.Obj = null;
                        AppHelper.Id = Guid.Empty;

                        // After a new entry is saved, the form starts another blank entry. A saved
                        // existing entry stays on screen.
                        if (isNew)
                        {
                            _salaryElement = new SalaryElementVO();
                            beginEdit();
                        }
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;

                case "btnNew":


                    AppHelper.Obj = null;
                    AppHelper.Id = Guid.Empty;
                    _salaryElement = new SalaryElementVO();
                    beginEdit();
                    break;


                case "btnDelete":

                    try
                    {
                        if (_salaryElement == null) break;

                        _fdm.Delete(_salaryElement);

                        AppHelper.ShowMessage(this, msg);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Hands the current entity to currentObj, which is declared in the base form,
                    // for printing.
                    currentObj = _salaryElement;
                    break;

                case "btnPrintDefault":


                    try
                    {
                        // Pulls unsaved edits into the entity so the printed header matches the
                        // screen.
                        endEdit();

                        // Rebinds the grid to a List copy of the items. The entity keeps pointing
                        // at the old list until the next endEdit.
                        gcSalaryElement.DataSource = ((IList<SalaryElementItemVO>)gvSalaryElement.DataSource).ToList();


                        // The first pair repeats the form title. Each later pair is a localized
                        // field label and its value. A missing employee or null code throws here
                        // and is reported by the catch.
                        List<Tuple<string, string>> tupleList = new List<Tuple<string, string>> { new Tuple<string, string>(this.Text, this.Text) };

                        tupleList.Add(new Tuple<string, string>(AppHelper.RightToLeft ? tbCode.LabelArabic : tbCode.Label, _salaryElement.Code.ToString()));
                        tupleList.Add(new Tuple<string, string>(AppHelper.RightToLeft ? stbEmployee.LabelArabic : stbEmployee.Label, _salaryElement.Employee.Name));
                        tupleList.Add(new Tuple<string, string>(AppHelper.RightToLeft ? dtElementDate.LabelArabic : dtElementDate.Label, _salaryElement.ElementDate.ToShortDateString()));
                        tupleList.Add(new Tuple<string, string>(AppHelper.RightToLeft ? tbNote.LabelArabic : tbNote.Label, _salaryElement.Note));

                        PrintDefaultHelper.tupleList = tupleList;

                        AppHelper.ShowPrintDefault(gcSalaryElement);


                        // After the preview, twenty blank items are appended to the list now bound
                        // to the grid.
                        for (int i = 0; i < 20; i++)
                        {
                            gridViewAddNewRow();
                        }
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }

                    break;

                case "btnNext":
                    if (_salaryElement == null) return;
                    var next = _fdm.GetNextSalaryElement(_salaryElement.Number);

                    // The server signals "no further record" with null or an entity whose Id is
                    // empty; the form then keeps showing the current one.
                    if ((next?.Id ?? Guid.Empty) == Guid.Empty)
                    { return; }
                    _salaryElement = next;
                    beginEdit();

                    break;
                case "btnFirst":

                    // The returned entity replaces the current one even if it is the same.
                    // beginEdit then only displays it, unless its Id is empty, in which case a new
                    // entry is created.
                    _salaryElement = _fdm.GetFirstSalaryElement();
                    beginEdit();

                    break;
                case "btnPrevious":

                    if (_salaryElement == null) return;
                    var number = _salaryElement.Number;
                    // A record with Number 0 starts from the code in tbCode instead; a code that
                    // is not a number starts from 0, which has no previous record.
                    if (number == 0)
                    {

                        int.TryParse(tbCode.Text, out number);
                    }

                    var previous = _fdm.GetPreviousSalaryElement(number);

                    if ((previous?.Id ?? Guid.Empty) == Guid.Empty)
                    { return; }
                    _salaryElement = previous;
                    beginEdit();

                    break;

                case "btnLast":

                    _salaryElement = _fdm.GetLastSalaryElement();
                    beginEdit();

                    break;
                case "tbSearch":

                    // Looks up an entry from the toolbar search box text and shows whatever comes
                    // back.
                    _salaryElement = _fdm.GetSalaryElementBy(tsSalaryElement.Items["tbSearch"].Text);

                    beginEdit();

                    break;
            }
        }

        private void gvSalaryElement_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {

            // A null editing value in the Element column opens the picker instead of accepting
            // typed text.
            if (e.Column.Name == "Element.Name" && gvSalaryElement.EditingValue == null)
            {
                addElement();
            }
            // Every changed cell appends another blank item, including after addElement has filled
            // the focused row.
            gridViewAddNewRow();
        }

        void addElement()
        {
            frmServerSelect frm;

            var focusedItem = gvSalaryElement.GetFocusedRow() as SalaryElementItemVO;
            if (focusedItem == null) return;
            // Items of kind Employee pick from allowances, and every other kind picks from
            // deductions.
            if (focusedItem.ElementKind == SalaryElementItemVO.ElementKinds.Employee)
            {
                frm = new frmServerSelect(frmServerSelect.Kinds.HRDictionary, HRDictionaryVO.EntityKinds.Allowance);
            }
            else
            {
                frm = new frmServerSelect(frmServerSelect.Kinds.HRDictionary, HRDictionaryVO.EntityKinds.Deduction);
            }
            frm.ShowDialog();
            // The picker returns its choice through the shared AppHelper.Obj, so anything else
            // left there is also read here.
            var selected = AppHelper.Obj;

            if (selected is HRDictionaryVO element)
            {
                // An element already used by any row is ignored without a message, so each element
                // appears on at most one item.
                if (((IList<SalaryElementItemVO>)gvSalaryElement.DataSource).Any(o => o.Element != null && o.Element.Id == element.Id))
                {

                    return;
                }
                focusedItem.Element = AppHelper.Obj as HRDictionaryVO;

                gvSalaryElement.RefreshData();
            }
        }
        private void gvSalaryElement_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the Element column opens the same picker as clearing that cell.
            if (e.KeyCode == Keys.Return)
                if (gvSalaryElement.FocusedColumn.Name == "Element.Name")
                    if (gvSalaryElement.FocusedColumn.Name == "Element.Name")
                    {
                        addElement();


                    }
        }

        /// <summary>
        /// Adds one empty item linked back to the current entity. The cast requires the grid to be
        /// bound to an IList of SalaryElementItemVO.
        /// </summary>
        void gridViewAddNewRow()
        {
            ((IList<SalaryElementItemVO>)gvSalaryElement.DataSource).Add(new SalaryElementItemVO { SalaryElement = _salaryElement });

            gvSalaryElement.RefreshData();
        }

        private void frmSalaryElement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the static employee so the next form instance does not start with this one's
            // employee.
            newEmployee = null;
        }

        private void gvSalaryElement_MouseDown(object sender, MouseEventArgs e)
        {

        }
    }
}
