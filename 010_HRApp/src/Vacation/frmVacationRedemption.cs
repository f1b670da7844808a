/*
 * Edits one vacation redemption record held in _vacationRedemption, which most handlers read and
 * change. On load, beginEdit either gets a new record from the FDM or reloads the one whose Id was
 * set by Show, then copies its fields into the controls. Save runs endEdit to copy the controls
 * back into the record and persists it. The toolbar can also swap in the first, next, previous or
 * last record and refill the controls. Picking both an employee and a vacation fetches the
 * vacation balance from the FDM.
 */
using System;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.HR.Vacation;
using DevExpress.XtraEditors;
using FDM.HR.Vacation;
using WinControls;

namespace HRApp.Vacation;

public partial class frmVacationRedemption : AppFormBase
{
    /// <summary>
    /// beginEdit treats a null record, or one whose Id is Guid.Empty, as new and asks the FDM for a
    /// fresh one; Show may replace this with a shell holding only an Id.
    /// </summary>
    private VacationRedemptionVO _vacationRedemption = new VacationRedemptionVO();
    private VacationRedemptionFDM _fdm = new VacationRedemptionFDM();

    public frmVacationRedemption()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Errors while loading are shown to the user instead of escaping the Load event.
    /// </summary>
    private void frmVacationRedemption_Load(object sender, EventArgs e)
    {
        try
        {
            beginEdit();
        }
        catch (Exception error)
        {
            AppHelper.ShowException(this, error);
        }
    }

    /// <summary>
    /// ignoreFetchData is true when the caller already holds a full record, as the navigation
    /// buttons do, so the GetBy round trip is skipped. For an existing record, the allowance
    /// checkbox and the vacation and employee pickers are disabled.
    /// </summary>
    private void beginEdit(Boolean ignoreFetchData = false)
    {
        if (_vacationRedemption == null || _vacationRedemption.Id == Guid.Empty)
        {
            _vacationRedemption = _fdm.getNewVacation();
        }
        else
        {
            if (!ignoreFetchData)
                _vacationRedemption = _fdm.GetBy(_vacationRedemption.Id);
            cbCreateOnceOffAllowance.Enabled = false;
            stbVacation.Enabled = false;
            stbEmployee.Enabled = false;
        }
        tbCode.Text = _vacationRedemption.Code;
        tbNumber.Text = _vacationRedemption.Number.ToString();
        dtOrderDate.DateTime = _vacationRedemption.OrderDate;
        // Balance and Remaining are formatted with AppHelper.ConvertToString, while Number and
        // VacationDays use ToString; endEdit parses all four back with Convert.
        tbBalance.Text = AppHelper.ConvertToString(_vacationRedemption.Balance);
        tbVacationDays.Text = _vacationRedemption.VacationDays.ToString();
        tbRemaining.Text = AppHelper.ConvertToString(_vacationRedemption.Remaining);
        stbEmployee.Text = _vacationRedemption.Employee?.Name;
        stbVacation.Text = _vacationRedemption.Vacation?.Name;
        tbNote.Text = _vacationRedemption.Note;
        tbReturnNote.Text = _vacationRedemption.ReturnNote;
        stbOnceOffElement.Text = _vacationRedemption.OnceOffElement?.Name;
        stbOnceOffCalculation.Text = _vacationRedemption.OnceOffCalculation?.Name;
        // Setting Checked raises cbCreateOnceOffAllowance_CheckedChanged, which unchecks the box
        // again if the record has no OnceOffCalculation.
        cbCreateOnceOffAllowance.Checked =  _vacationRedemption.CreateSalaryOnceOffAllowance;
    }

    private void tsVacationRedemption_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        switch (e.ClickedItem.Name)
        {
            // endEdit must run before Persist so the record matches the controls; the form closes
            // only if neither call throws.
            case "btnSave":
                try
                {
                    endEdit();
                    var result = _fdm.Persist(_vacationRedemption);
                    AppHelper.ShowMessage(this, result);
                    Close();
                }
                catch (Exception error)
                {
                    AppHelper.ShowException(this, error);
                }

                break;
            case "btnExit":
                Close();
                break;
            case "btnDelete":
                try
                {
                    // A record that was never saved has nothing to delete; break leaves the switch
                    // and the form stays open.
                    if (_vacationRedemption.Id == Guid.Empty)
                        break;

                    var result = _fdm.Delete(_vacationRedemption);
                    AppHelper.ShowMessage(this, result);
                    Close();
                }
                catch (Exception error)
                {
                    AppHelper.ShowException(this, error);
                }

                break;
            // Each navigation case receives a complete record, so beginEdit skips the refetch; a
            // null result means there is no row in that direction and is reported as a message.
            case "btnFirst":
                VacationRedemptionVO first = _fdm.GetFirstVacationRedemption();
                if (first != null)
                {
                    _vacationRedemption = first;
                    beginEdit(ignoreFetchData: true);
                    break;
                }

                AppHelper.ShowException(new Exception("The Table is Empty"));
                break;
            case "btnNext":
                VacationRedemptionVO Next = _fdm.GetNextVacationRedemption(_vacationRedemption);
                if (Next != null)
                {
                    _vacationRedemption = Next;
                    beginEdit(ignoreFetchData: true);
                    break;
                }

                AppHelper.ShowException(new Exception("there is no next record.this the last records"));
                break;
            case "btnPrevious":
                VacationRedemptionVO Previous = _fdm.GetPreviousVacationRedemption(_vacationRedemption);
                if (Previous != null)
                {
                    _vacationRedemption = Previous;
                    beginEdit(ignoreFetchData: true);
                    break;
                }

                AppHelper.ShowException(new Exception("there is no previous record.this the first Records"));
                break;
            case "btnLast":
                VacationRedemptionVO last = _fdm.GetLastVacationRedemption();
                if (last != null)
                {
                    _vacationRedemption = last;
                    beginEdit(ignoreFetchData: true);
                    break;
                }

                AppHelper.ShowException(new Exception("The Table is Empty"));
                break;
        }
    }

    /// <summary>
    /// Convert.ToInt32 and Convert.ToDecimal throw on empty or non-numeric text, for example an
    /// empty Number box, and Save's catch then shows the error. The picker references are not read
    /// from text: the select handlers set them, and they are cleared here only when the picker's
    /// text is empty.
    /// </summary>
    private void endEdit()
    {
        _vacationRedemption.Code = tbCode.Text;
        _vacationRedemption.Number = Convert.ToInt32(tbNumber.Text);
        _vacationRedemption.OrderDate = dtOrderDate.DateTime;
        _vacationRedemption.Balance = Convert.ToDecimal(tbBalance.Text);
        _vacationRedemption.VacationDays = Convert.ToDecimal(tbVacationDays.Text);
        _vacationRedemption.Remaining = Convert.ToDecimal(tbRemaining.Text);
        _vacationRedemption.Note = tbNote.Text;
        _vacationRedemption.ReturnNote = tbReturnNote.Text;
        _vacationRedemption.CreateSalaryOnceOffAllowance = cbCreateOnceOffAllowance.Checked;
        if (String.IsNullOrEmpty(stbEmployee.Text))
            _vacationRedemption.Employee = null;

        if (String.IsNullOrEmpty(stbVacation.Text))
            _vacationRedemption.Vacation = null;
        
        if (String.IsNullOrEmpty(stbOnceOffCalculation.Text))
            _vacationRedemption.OnceOffCalculation = null;

        if (String.IsNullOrEmpty(stbOnceOffElement.Text))
            _vacationRedemption.OnceOffElement = null;

    }

    private void stbEmployee_SelectClick(object sender, EventArgs e)
    {
        // The result of the `as` cast is null if nothing of that type is returned;
        // getBalanceOfVacation then leaves the balance fields as they are.
        _vacationRedemption.Employee =
            (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
        getBalanceOfVacation();

    }

    private void stbVacation_SelectClick(object sender, EventArgs e)
    {
        // Choosing a vacation copies its once-off calculation and element into the record and
        // their pickers, overwriting any earlier choice. A null selection leaves them unchanged.
        _vacationRedemption.Vacation = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Vacation) as VacationVO;
        if (_vacationRedemption.Vacation != null)
        {
            _vacationRedemption.OnceOffCalculation = _vacationRedemption.Vacation.OnceOffCalculation;
            stbOnceOffCalculation.Text = _vacationRedemption.OnceOffCalculation?.Name;
            _vacationRedemption.OnceOffElement = _vacationRedemption.Vacation.OnceOffElement;
            stbOnceOffElement.Text = _vacationRedemption.OnceOffElement?.Name;
            getBalanceOfVacation();
        }
    }

    /// <summary>
    /// Runs only once both employee and vacation are set, so either may be picked first. It writes
    /// the same value to Balance and Remaining; for example, a balance of 12 shows 12 in both.
    /// </summary>
    private void getBalanceOfVacation()
    {
        if (_vacationRedemption.Employee != null && _vacationRedemption.Vacation != null)
        {
            tbBalance.Text = tbRemaining.Text = AppHelper.ConvertToString(_fdm.getBalanceOfVacation(_vacationRedemption.Employee.Id, _vacationRedemption.Vacation.Id));
        }
    }


    /// <summary>
    /// With Guid.Empty the current record is kept, so beginEdit creates a new one; any other Id
    /// becomes a shell that beginEdit fills through GetBy.
    /// </summary>
    public void Show(Guid id)
    {
        if (id != Guid.Empty)
        {
            _vacationRedemption = new VacationRedemptionVO();
            _vacationRedemption.Id = id;
        }

        OpenForm(this);
    }

    /// <summary>
    /// Changing the calculation here does not recheck the allowance checkbox.
    /// </summary>
    private void stbOnceOffCalculation_SelectClick(object sender, EventArgs e)
    {
        _vacationRedemption.OnceOffCalculation =
            (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.OnceOffCalculation) as OnceOffCalculationSettingVO;
    }

    private void stbOnceOffElement_SelectClick(object sender, EventArgs e)
    {
        _vacationRedemption.OnceOffElement = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.HRDictionary,
            HRDictionaryVO.EntityKinds.Element) as HRDictionaryVO;
    }

    /// <summary>
    /// The box can stay checked only while a once-off calculation is chosen. Unchecking it here
    /// raises this event again, and that call passes because Checked is now false.
    /// </summary>
    private void cbCreateOnceOffAllowance_CheckedChanged(object sender, EventArgs e)
    {
        if (cbCreateOnceOffAllowance.Checked && _vacationRedemption.OnceOffCalculation == null)
        {
            AppHelper.ShowException(this, new Exception("please choose Once Off Calculation first"));
            cbCreateOnceOffAllowance.Checked = false;
        }
    }
}
