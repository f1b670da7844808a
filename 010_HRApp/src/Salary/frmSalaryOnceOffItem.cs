/*
 * A WinForms entry form for one once-off salary record: a header of code, number, note, two dates
 * and branch, a grid of item rows, and an attachments tab. On load the grid columns are built,
 * then beginEdit fills the controls from _salaryOnceOff and binds its item list to the grid, and
 * endEdit copies the controls back before a save or print. The toolbar handler dispatches on the
 * clicked item's name to save, create, delete, print or move between records, and each move
 * replaces _salaryOnceOff and calls beginEdit again. Grid edits open selection dialogs, which
 * return their choice through AppHelper.Obj, and then have _fdm recalculate amounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using FDM;
using FDM.HR.Salaray;
using FDM.HR.Salary;
using WinControls;

namespace HRApp.Salary
{
    public partial class frmSalaryOnceOffItem : AppFormBase
    {
        /// <summary>
        /// Static, so it is shared by every open instance of this form. beginEdit passes it to
        /// GetNewSalaryOnceOff when it needs a new record.
        /// </summary>
        public static Data.VO.HR.Salary.SalaryOnceOffVO.Kinds Kind;
        /// <summary>
        /// The record being edited. beginEdit fills every header control and the grid from it,
        /// endEdit writes them back, and navigation and btnNew replace it.
        /// </summary>
        Data.VO.HR.Salary.SalaryOnceOffVO _salaryOnceOff = new Data.VO.HR.Salary.SalaryOnceOffVO();
        /// <summary>
        /// All loading, saving, navigation and amount calculation for this form go through this
        /// object.
        /// </summary>
        SalaryOnceOffFDM _fdm = new SalaryOnceOffFDM();
        /// <summary>
        /// The attachments control. linkTabInit docks it into tabPageLinks, and beginEdit points it
        /// at each loaded record.
        /// </summary>
        ucLinks _links = new ucLinks();
        public frmSalaryOnceOffItem()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Columns are built before beginEdit binds the item list, and linkTabInit runs last so it
        /// sees the loaded record. An exception from any of the three steps is shown, and the form
        /// stays open.
        /// </summary>
        private void frmSalaryElement_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                beginEdit();
                linkTabInit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void linkTabInit()
        {
            _links.Dock = DockStyle.Fill;
            tabPageLinks.Controls.Add(_links);
            // For a new record this Id can still be Guid.Empty. beginEdit sets OwnerId again after
            // a new record is saved or after moving to another record.
            _links.OwnerId = _salaryOnceOff.Id;
            _links.refresgLinksGrid();
        }

        /// <summary>
        /// Columns get VisibleIndex values in order, from 1 (Amount) to 7 (Note). Their Name values
        /// are the keys that the cell, key and editor handlers switch on.
        /// </summary>
        private void createGrid()
        {
            gvSalaryOnceOff.RowHeight = 25;
            int index = 1;
            var amountColumn = new GridColumn() { VisibleIndex = index++, Name = "Amount", FieldName = "Amount" };
            amountColumn.AddDisplayFormat_HideZeroShowNegative();
            amountColumn.AddCustomDrawCell_HideZero(ref gvSalaryOnceOff);
            // Amount hides zero values and shows a footer sum over all rows.
            amountColumn.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvSalaryOnceOff, "Amount");
            gvSalaryOnceOff.Columns.Add(amountColumn);

            var elementColumn = new GridColumn() { VisibleIndex = index++, Name = "Element.Name", FieldName = "Element.Name" };
            gvSalaryOnceOff.Columns.Add(elementColumn);
            var employeeColumn = new GridColumn() { VisibleIndex = index++, Name = "Employee.Name", FieldName = "Employee.Name" };
            gvSalaryOnceOff.Columns.Add(employeeColumn);

            var onceOffCalculationColumn = new GridColumn() { VisibleIndex = index++, Name = "OnceOffCalculation.Name", FieldName = "OnceOffCalculation.Name", Caption = Data.CommonMethods.HelperName.OnceOffSalaryEquation };
            gvSalaryOnceOff.Columns.Add(onceOffCalculationColumn);

            var quantityColumn = new GridColumn() { VisibleIndex = index++, Name = "Quantity", FieldName = "Quantity", Caption = Data.CommonMethods.HelperName.Quantity };
            quantityColumn.AddDisplayFormat_HideZeroShowNegative();
            gvSalaryOnceOff.Columns.Add(quantityColumn);

            gvSalaryOnceOff.Columns.Add(new GridColumn()
            {
                VisibleIndex = index++,
                Name = "IsCalculated",
                FieldName = "IsCalculated",
                Caption = Data.CommonMethods.HelperName.IsCalculated,
                OptionsColumn = { ReadOnly = true }
            });

            var noteColumn = new GridColumn() { VisibleIndex = index++, Name = "Note", FieldName = "Note" };
            gvSalaryOnceOff.Columns.Add(noteColumn);

            // The code reads index 0 as the cost-centre source and index 1 as the project source.
            ArrayList objects = _fdm.GetSalaryOnceOffObjects();
            // Both lookups are inserted at noteColumn.VisibleIndex + 1, which is 7 + 1 = 8, so
            // they follow the Note column.
            GridHelper.AddSearchLookUpEdit(gvSalaryOnceOff, GridHelper.GridViewKinds.CostCenter, objects[0], "CostCenter", noteColumn.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, Data.CommonMethods.HelperName.CostCenter);
            GridHelper.AddSearchLookUpEdit(gvSalaryOnceOff, GridHelper.GridViewKinds.Project, objects[1], "Project", noteColumn.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.True, Data.CommonMethods.HelperName.Project);

            // Only four captions depend on the language. The calculation, quantity and
            // calculated-flag columns take their captions from HelperName in both cases.
            if (!AppHelper.RightToLeft)
            {
                amountColumn.Caption = "Amount";
                elementColumn.Caption = "Once Off Element";
                employeeColumn.Caption = "Employee Name";
                noteColumn.Caption = "Note";
            }
            else
            {
                amountColumn.Caption = "المبلغ";
                noteColumn.Caption = "البيان";
                employeeColumn.Caption = "اسم الموظف";
                elementColumn.Caption = "الاسم";
            }
                       

            // These runtime colours replace the row colours set in the designer.
            gvSalaryOnceOff.Appearance.OddRow.BackColor = Color.AliceBlue;
            gvSalaryOnceOff.Appearance.EvenRow.BackColor = Color.LightGreen;
            gvSalaryOnceOff.OptionsView.ShowGroupPanel = false;
            gvSalaryOnceOff.OptionsFind.AllowFindPanel = false;
            gvSalaryOnceOff.OptionsView.ShowAutoFilterRow = false;
            gvSalaryOnceOff.OptionsFilter.AllowColumnMRUFilterList = false;
        }

        /// <summary>
        /// Loads the record and fills the header and grid from it. A non-empty AppHelper.Id wins
        /// and is cleared, so that navigation moves on. Otherwise the record in memory is kept,
        /// unless it is null or unsaved, in which case a new one of kind Kind is fetched.
        /// </summary>
        private void beginEdit()
        {
            if (AppHelper.Id != Guid.Empty)
            {
                _salaryOnceOff = _fdm.GetById(AppHelper.Id);
                AppHelper.Id = Guid.Empty;
            }
            else if (_salaryOnceOff == null || _salaryOnceOff.Id == Guid.Empty)
            {
                _salaryOnceOff = _fdm.GetNewSalaryOnceOff(Kind);

            }
            tbCode.Text = _salaryOnceOff.Code;
            // Number is an int here. endEdit parses it back with int.Parse.
            tbNumber.Text = _salaryOnceOff.Number.ToString();
            tbNote.Text = _salaryOnceOff.Note;
            dtOnceOffDate.DateTime = _salaryOnceOff.OnceOffDate;
            dtEffectiveDate.DateTime = _salaryOnceOff.EffectiveDate;
            // A record with no branch shows an empty box, and endEdit then sets Branch to null.
            stbBranch.Text = _salaryOnceOff.Branch != null ? _salaryOnceOff.Branch.Name : "";
           
            // The grid is bound to the record's own item list, so grid edits change the record's
            // items directly.
            gcSalaryOnceOff.DataSource = _salaryOnceOff.SalaryOnceOffItems;

            Text = _salaryOnceOff.Name + " \\ " + _salaryOnceOff.KindDescription;
            // Counts rows with a positive Amount that are flagged IsCalculated, against all rows.
            // For example, 10 rows of which 3 qualify passes 3 and 10 to
            // ConvertNumberToPercentage.
            progressBarControl1.EditValue = _fdm.ConvertNumberToPercentage(_salaryOnceOff.SalaryOnceOffItems.Where(o => o.Amount > 0).Where(o => o.IsCalculated).Count(), _salaryOnceOff.SalaryOnceOffItems.Count);



            // A blank row is appended on every load. Its SalaryOnceOff points at the current
            // record, and addElement reads Kind from there.
            gridViewAddNewRow();
            _links.OwnerId = _salaryOnceOff.Id;
            _links.refresgLinksGrid();
        }

        /// <summary>
        /// Copies the header controls and the grid's list back into _salaryOnceOff. int.Parse
        /// throws on an empty or non-numeric Number, and both callers catch and show that
        /// exception.
        /// </summary>
        private void endEdit()
        {
            _salaryOnceOff.Code = tbCode.Text;
            _salaryOnceOff.Number = int.Parse(tbNumber.Text);
            _salaryOnceOff.Note = tbNote.Text;
            _salaryOnceOff.OnceOffDate = dtOnceOffDate.DateTime;
            _salaryOnceOff.EffectiveDate = dtEffectiveDate.DateTime;
            // A non-empty branch text is not read back. Branch then keeps whatever
            // stbBranch_SelectClick_1 last assigned.
            if (string.IsNullOrEmpty(stbBranch.Text))
            {

                _salaryOnceOff.Branch = null;
            }
            // This is the grid's bound list, so it includes the blank rows appended by
            // gridViewAddNewRow.
            _salaryOnceOff.SalaryOnceOffItems = (IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource;


        }

        private void stbBranch_SelectClick_1(object sender, EventArgs e)
        {
            // The selected entity is cast with as, so a result that is not a BranchVO leaves
            // Branch null.
            _salaryOnceOff.Branch = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.branch) as Data.VO.Commons.BranchVO;
        }

        /// <summary>
        /// Dispatches on the toolbar item's Name. Names not listed fall through to default and do
        /// nothing.
        /// </summary>
        private void tsSalaryElement_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            string name = e.ClickedItem.Name;
            switch (name)
            {
                case "btnExit":
                    Close();                    
                    break;
                case "btnSave":
                    try
                    {
                        // Decided before Persist runs. Only a record that was unsaved when Save
                        // was clicked is reloaded afterwards.
                        bool isNew = false;
                        if (_salaryOnceOff.Id == Guid.Empty)
                        {
                            isNew = true;
                        }

                        endEdit();
                        string msg = _fdm.Persist(_salaryOnceOff);
                        AppHelper.ShowMessage(this, msg);
                        // Clearing AppHelper.Obj and AppHelper.Id stops the following beginEdit
                        // from reloading a record by a leftover Id.
                        AppHelper.Obj = null;
                        AppHelper.Id = Guid.Empty;
                        if (isNew)
                        {
                            // beginEdit keeps the in-memory record if it now has an Id, and
                            // otherwise fetches a new one. Either way the controls and links are
                            // refreshed and another blank row is appended.
                            beginEdit();
                        }
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnNew":
                    // With the record null and AppHelper.Id empty, beginEdit always takes the
                    // GetNewSalaryOnceOff(Kind) branch.
                    AppHelper.Obj = null;
                    AppHelper.Id = Guid.Empty;
                    _salaryOnceOff = null;
                    beginEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        if (_salaryOnceOff == null)
                        {
                            break;
                        }
                        // After a successful delete the form closes. A failure is shown, and the
                        // form stays open.
                        string delMsg = _fdm.Delete(_salaryOnceOff);
                        AppHelper.ShowMessage(this, delMsg);
                        Close();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Only stores the record in currentObj. This case does nothing else.
                    currentObj = _salaryOnceOff;                   
                    break;
                case "btnPrintDefault":
                    try
                    {
                        // endEdit runs first so the printed header values match the controls.
                        endEdit();
                        // ToList builds a new list, so from here the grid is bound to a list that
                        // is not the one endEdit stored in the record.
                        gcSalaryOnceOff.DataSource = ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource).ToList();

                        // The first entry holds the window title as both label and value. The
                        // entries after it pair a label in the current language with the record's
                        // value.
                        List<Tuple<string, string>> list = new List<Tuple<string, string>>() { new Tuple<string, string>(this.Text, this.Text) };

                        list.Add(new Tuple<string, string>(AppHelper.RightToLeft ? tbCode.LabelArabic : tbCode.Label, _salaryOnceOff.Code.ToString()));
                        list.Add(new Tuple<string, string>(AppHelper.RightToLeft ? dtOnceOffDate.LabelArabic : dtOnceOffDate.Label, _salaryOnceOff.OnceOffDate.ToShortDateString()));                        
                        list.Add(new Tuple<string, string>(AppHelper.RightToLeft ? tbNote.LabelArabic : tbNote.Label, _salaryOnceOff.Note));

                        // Set before ShowPrintDefault is called.
                        PrintDefaultHelper.tupleList = list;
                        AppHelper.ShowPrintDefault(gcSalaryOnceOff);

                        // After printing, 20 rows are added to the grid, each carrying the
                        // record as SalaryOnceOff (see gridViewAddNewRow).
                        for (int x = 0; x < 20; x++)
                        {
                            gridViewAddNewRow();

                        }
                    }
                    catch (Exception exf)
                    {
                        AppHelper.ShowException(this, exf);
                    }
                    break;
                case "btnNext":
                    if (_salaryOnceOff == null) { return; }
                    // Navigation is by the record's Number, not its Id.
                    var next = _fdm.GetNextSalaryOnceOff(_salaryOnceOff.Number);
                    // No record (null) or one with Id == Guid.Empty means there is no next record,
                    // so the handler returns and the current record and controls stay.
                    if (next == null || next.Id == Guid.Empty)
                    {
                        return;
                    }

                    _salaryOnceOff = next;
                    beginEdit();
                    break;
                case "btnFirst":
                    // No null check is made here. If this returns null, beginEdit falls back to a
                    // new record, provided AppHelper.Id is empty. The same holds for btnLast and
                    // tbSearch.
                    _salaryOnceOff = _fdm.GetFirstSalaryOnceOff();
                    beginEdit();
                    break;
                case "btnPrevious":
                    {
                        if (_salaryOnceOff == null) { return; }

                        // A record with Number 0 starts from the code box instead. A code that is
                        // not a number starts from 0, which has no previous record.
                        int lastCode = _salaryOnceOff.Number;
                        if (lastCode == 0)
                        {
                            int.TryParse(tbCode.Text, out lastCode);
                        }

                        // lastCode is the record's Number, or the parsed code when Number is 0.
                        var previous = _fdm.GetPreviousSalaryOnceOff(lastCode);
                        if (previous == null || previous.Id == Guid.Empty)
                        {
                            return;
                        }

                        _salaryOnceOff = previous;
                        beginEdit();
                        break;
                    }
                case "btnLast":
                    _salaryOnceOff = _fdm.GetLastSalaryOnceOff();
                    beginEdit();
                    break;
                case "tbSearch":
                    // Searches by the text of the toolbar's tbSearch item.
                    _salaryOnceOff = _fdm.GetSalaryOnceOffBy(tsSalaryElement.Items["tbSearch"].Text);
                    beginEdit();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Every cell change, handled or not, ends by appending a blank row.
        /// </summary>
        private void gvSalaryElement_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            switch (e.Column.Name)
            {
                case "Element.Name":
                    // The element dialog opens only when the edited value is null. Otherwise the
                    // change is ignored here.
                    if (gvSalaryOnceOff.EditingValue == null)
                    {
                        addElement();
                        amountCalaculation();
                    }
                    break;
                case "OnceOffCalculation.Name":
                    addOnceOffCalculation();
                    break;
                case "Amount":
                case "Quantity":
                    // Amount and Quantity changes recalculate only the focused row.
                    amountCalaculation();
                    break;
                default:
                    break;
            }

            gridViewAddNewRow();

        }

        /// <summary>
        /// The focused row handle is used directly as an index into the bound list.
        /// </summary>
        private void addElement()
        {
            // The focused row's parent Kind chooses the dialog: Addiction opens allowances, and
            // any other kind opens deductions.
            if (((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].SalaryOnceOff.Kind == Data.VO.HR.Salary.SalaryOnceOffVO.Kinds.Addiction)
            {
                new frmServerSelect(frmServerSelect.Kinds.HRDictionary, Data.VO.HR.HRDictionaryVO.EntityKinds.OnceOffAllowance, Data.VO.Accounts.AccountVO.NodeTypes.None, false, null).ShowDialog();

            }
            else
            {
                new frmServerSelect(frmServerSelect.Kinds.HRDictionary, Data.VO.HR.HRDictionaryVO.EntityKinds.OnceOffDeduction, Data.VO.Accounts.AccountVO.NodeTypes.None, false, null).ShowDialog();
            }

            // The dialog's choice arrives in AppHelper.Obj. Anything that is not an
            // HRDictionaryVO, including null, leaves the row unchanged.
            if (!(AppHelper.Obj is Data.VO.HR.HRDictionaryVO))
            {
                return;
            }
            ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].Element = AppHelper.Obj as Data.VO.HR.HRDictionaryVO;
            // Formula amounts are recalculated for all rows with an element and an employee, not
            // only the focused one.
            CalculateElelemnets();
        }

        /// <summary>
        /// Only Enter is handled, and only in the element, calculation and employee columns.
        /// </summary>
        private void gvSalaryElement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                switch (gvSalaryOnceOff.FocusedColumn.Name)
                {
                    case "Element.Name":
                        addElement();

                        break;
                    case "OnceOffCalculation.Name":
                        addOnceOffCalculation();

                        break;
                    case "Employee.Name":
                        if(gvSalaryOnceOff.EditingValue != null)
                        {
                           // The typed text is passed on through AppHelper.Code before the
                           // employee dialog opens.
                           AppHelper.Code = gvSalaryOnceOff.EditingValue.ToString();
                        }
                        frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Employee);
                        frm.ShowDialog();
                        // A null result leaves the row unchanged. Any other result is cast with
                        // as, so a non-employee object sets Employee to null.
                        if (AppHelper.Obj == null)
                        {
                            return;
                        }
                        ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].Employee = AppHelper.Obj as Data.VO.HR.EmployeeVO;
                        amountCalaculation();
                        gvSalaryOnceOff.RefreshData();
                        break;
                    default:
                        break;
                }

            }
        }

        private void addOnceOffCalculation()
        {
            // A calculation depends on the element's kind, so a row without an element is refused
            // with a message.
            if (((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].Element == null)
            {
                AppHelper.ShowMessage("Please choose an Element first");
                return;
            }

            // A OnceOffAllowance element opens allowance calculations, and every other kind opens
            // deduction calculations.
            if (((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].Element.EntityKind == Data.VO.HR.HRDictionaryVO.EntityKinds.OnceOffAllowance)
            {
                new frmServerSelect(frmServerSelect.Kinds.OnceOffCalculation_Allowance).ShowDialog();
            }
            else
            {
                new frmServerSelect(frmServerSelect.Kinds.OnceOffCalculation_Deduction).ShowDialog();
            }

            // A dialog result that is null or of another type leaves the row's calculation
            // unchanged.
            Data.VO.HR.HRCommon.OnceOffCalculationSettingVO onceoffCalculationVO = AppHelper.Obj as Data.VO.HR.HRCommon.OnceOffCalculationSettingVO;
            if (onceoffCalculationVO != null)
            {
                if (onceoffCalculationVO != null)
                {
                    ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].OnceOffCalculation = onceoffCalculationVO;
                    amountCalaculation();
                }
            }

        }

        private void amountCalaculation()
        {
            // The date in the control is copied into the record first, so the record holds the
            // shown date when the focused item is passed to AmountCalaculate.
            _salaryOnceOff.OnceOffDate = dtOnceOffDate.DateTime;
            ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].Amount = _fdm.AmountCalaculate(((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle]);
            gvSalaryOnceOff.RefreshData();
        }

        /// <summary>
        /// Formula elements are evaluated against the BasicSalary of each row's own employee; a
        /// formula row with no employee yet keeps its amount. A fixed-amount element gives its
        /// amount to its row only when that row is the focused one, so amounts typed on the other
        /// rows stay.
        /// </summary>
        private void CalculateElelemnets()
        {
            // Walks every bound row, including blank ones. Rows without an element are skipped.
            foreach (var item in ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource))
            {
                if (item.Element != null)
                {
                    if (item.Element.AmountKind == Data.VO.HR.HRDictionaryVO.AmountKinds.Formula)
                    {
                        Data.VO.HR.EmployeeVO _selectedemployeVO = item.Employee;
                        if (_selectedemployeVO == null) continue;
                        // The element's Amount is passed to FormulaCalculation as text, together
                        // with the employee's BasicSalary.
                        item.Amount = Convert.ToDecimal(_fdm.FormulaCalculation(item.Element.Amount.ToString(), _selectedemployeVO.BasicSalary, false));
                        ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource).Single(o => o == item).Amount = Convert.ToDecimal(_fdm.FormulaCalculation(item.Element.Amount.ToString(), _selectedemployeVO.BasicSalary, false));
                        continue;
                    }

                    // A reference comparison, so only the focused row's object takes the fixed
                    // amount.
                    if (item == ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle])
                        item.Amount = item.Element.Amount;
                }
            }

            gvSalaryOnceOff.RefreshData();
        }

        /// <summary>
        /// Each new row points back at the current record, so addElement can read the record's Kind
        /// from any row.
        /// </summary>
        private void gridViewAddNewRow()
        {
            ((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource).Add(new Data.VO.HR.Salary.SalaryOnceOffItemVO() { SalaryOnceOff = _salaryOnceOff });
            gvSalaryOnceOff.RefreshData();
        }

        /// <summary>
        /// Rows flagged IsCalculated cannot be edited in the grid, because opening an editor is
        /// cancelled for them.
        /// </summary>
        private void gvSalaryOnceOff_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(((IList<Data.VO.HR.Salary.SalaryOnceOffItemVO>)gvSalaryOnceOff.DataSource)[gvSalaryOnceOff.FocusedRowHandle].IsCalculated)
            {
                e.Cancel = true;
            }
        }
    }
}
