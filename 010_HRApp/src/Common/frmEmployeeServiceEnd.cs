/*
 * Loads, edits, steps through and saves one end-of-service record, which is held in
 * _employeeServiceEnd, and passes all data access and calculation to _fdm. On load the record
 * comes from currentObj when that is a non-empty Guid; otherwise a new record is used. beginEdit
 * then fetches it again and writes its fields into the controls. endEdit copies the controls back
 * into the record, and it runs before saving and at the start of every amount recalculation.
 * Picking an employee or a status, or changing the service end date while that editor has focus,
 * recalculates the working days and the amount.
 */
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.CommonMethods;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using DevExpress.XtraTreeList.Nodes;
using FDM.HR.HRCommon;
using System;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using WinControls.DevExpressControls;

namespace HRApp.Common
{
    public partial class frmEmployeeServiceEnd : AppFormBase
    {
        /// <summary>
        /// The single record the form works on; the navigation buttons replace it, and beginEdit
        /// always reloads or recreates it before any control shows it.
        /// </summary>
        private EmployeeServiceEndVO _employeeServiceEnd = new EmployeeServiceEndVO();
        readonly EmployeeServiceEndFDM _fdm = new EmployeeServiceEndFDM();
        private string msg = "";
        /// <summary>
        /// Created once and placed on the attachments tab the first time loadLinks runs.
        /// </summary>
        readonly ucLinks _links = new ucLinks();
        /// <summary>
        /// Set and cleared by the focus handlers, so dtServiceEndDate_ValueChanged can ignore the
        /// date that beginEdit assigns in code.
        /// </summary>
        private bool isDateEditFocused;

        public frmEmployeeServiceEnd()
        {
            InitializeComponent();
        }

        private void frmEmployeeServiceEnd_Load(object sender, EventArgs e)
        {
            try
            {
                setTabControlsCaption();
                // Called before employeeServiceEndLoad, so the grid view is set up before
                // beginEdit first binds data to it.
                HRHelper.CreateVacationOrderGrid(ref gvVacationsDeducted, true);
                employeeServiceEndLoad();
            }
            catch (Exception ex) { AppHelper.ShowException(this, ex); }
        }

        private void setTabControlsCaption()
        {
            tabDeductedVacations.Text = HelperName.DeductedVacations;
            tabPageLinks.Text = HelperName.Links;
        }

        private void employeeServiceEndLoad()
        {
            // Any other currentObj, including null or Guid.Empty, gives a new record.
            if (currentObj is Guid currentObj1 && currentObj1 != Guid.Empty)
                _employeeServiceEnd = _fdm.GetBy(currentObj1);
            else
                _employeeServiceEnd = _fdm.getNewEmployeeServiceEnd();

            // Subscribed here rather than in beginEdit, because beginEdit runs on every navigation
            // and would subscribe the handlers again.
            dtServiceEndDate.GotFocus += DateEdit_GotFocus;
            dtServiceEndDate.LostFocus += DateEdit_LostFocus;
            beginEdit();

        }

        private void DateEdit_GotFocus(object sender, EventArgs e)
        {
            isDateEditFocused = true;
        }

        private void DateEdit_LostFocus(object sender, EventArgs e)
        {
            isDateEditFocused = false;
        }

        private void loadLinks()
        {
            // The control is added only once, but OwnerId is set on every call, so the attachments
            // follow the current record during navigation.
            if (!tabPageLinks.Controls.Contains(_links))
            {
                _links.Dock = DockStyle.Fill;
                tabPageLinks.Controls.Add(_links);
                _links.refresgLinksGrid();
            }
            _links.OwnerId = _employeeServiceEnd.Id;
            _links.refresgLinksGrid();
        }

        private void beginEdit()
        {
            // A record with an Id is fetched again from _fdm, which drops any unsaved edits. A
            // null record or one with an empty Id is replaced by a new one.
            if (_employeeServiceEnd != null && _employeeServiceEnd.Id != Guid.Empty)
                _employeeServiceEnd = _fdm.GetBy(_employeeServiceEnd.Id);
            else
                _employeeServiceEnd = _fdm.getNewEmployeeServiceEnd();

            tbNumber.Text = _employeeServiceEnd.Number.ToString();
            tbCode.Text = _employeeServiceEnd.Code;
            dtTransactionDate.DateTime = _employeeServiceEnd.TransactionDate;
            dtServiceEndDate.DateTime = _employeeServiceEnd.ActualServiceEndDate;
            dtSubmissionDate.DateTime = _employeeServiceEnd.SubmissionDate;
            ucServiceEndCondition.ConditionRefreshData(_employeeServiceEnd.Conditions);
            tbNote.Text = _employeeServiceEnd.Note;
            tbAmount.Text = _employeeServiceEnd.Amount.ToString();
            stbEmployee.Text = _employeeServiceEnd.Employee?.Name;
            stbStatus.Text = _employeeServiceEnd.StatusOnceOffCalculation?.Name;

            // Must come after the controls are filled, because AmountCalaculate begins with
            // endEdit, which reads every control back into the record.
            AmountCalaculate();
            loadLinks();
            gvVacationsDeductedRefresh();
            setWorkingDays();
        }

        
        private void gvVacationsDeductedRefresh()
        {
            // With no employee the grid keeps whatever it showed before.
            if(_employeeServiceEnd == null || _employeeServiceEnd.Employee == null)
                return;

            // A null list means the orders have not been loaded yet. They are fetched once per
            // employee and then reused on later refreshes.
            if(_employeeServiceEnd.DeductedVacationOrders == null)
                _employeeServiceEnd.DeductedVacationOrders = _fdm.getDeductedVacationOrders(_employeeServiceEnd.Employee.Id);

            gcVacationsDeducted.DataSource = _employeeServiceEnd.DeductedVacationOrders;
        }

        private void tsServiceEnd_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    try
                    {
                        // endEdit runs first so the saved record holds what is on screen. The form
                        // closes only if Persist does not throw.
                        endEdit();
                        AppHelper.ShowMessage(_fdm.Persist(_employeeServiceEnd));
                        base.Close();
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;

                case "btnDelete":
                    try
                    {
                        string msg = _fdm.Delete(_employeeServiceEnd);
                        AppHelper.ShowMessage(this, msg);
                    }
                    catch (Exception ex) { AppHelper.ShowException(this, ex); }
                    break;

                case "btnPrint":
                    // Only stores the record in currentObj and returns, without doing any printing
                    // itself.
                    currentObj = _employeeServiceEnd;
                    return;

                case "btnNext":
                    if (_employeeServiceEnd == null)
                        return;
                    var nextServiceEnd = _fdm.GetNextEmployeeServiceEnd(_employeeServiceEnd);
                    // This returns only when the next record has an empty Id. A null result
                    // compares as not equal, so _employeeServiceEnd becomes null and beginEdit
                    // then shows a new record.
                    if (nextServiceEnd?.Id == Guid.Empty)
                        return;
                    _employeeServiceEnd = nextServiceEnd;
                    beginEdit();
                    break;
                case "btnFirst":
                    // No null check is needed here, because beginEdit turns a null or empty-Id
                    // record into a new one.
                    _employeeServiceEnd = _fdm.GetEmployeeServiceEndFirst();
                    beginEdit();
                    break;
                case "btnPrevious":
                    if (_employeeServiceEnd == null)
                        return;
                    var previousServiceEnd = _fdm.GetPreviousEmployeeServiceEnd(_employeeServiceEnd);
                    if (previousServiceEnd?.Id == Guid.Empty)
                        return;
                    _employeeServiceEnd = previousServiceEnd;
                    beginEdit();
                    break;
                case "btnLast":
                    _employeeServiceEnd = _fdm.GetEmployeeServiceEndLast();
                    beginEdit();
                    break;

            }
        }

        private void endEdit()
        {
            // Convert.ToInt32 and Convert.ToDecimal throw on text that is empty or not a number.
            // The callers catch this and show the exception.
            _employeeServiceEnd.Number = Convert.ToInt32(tbNumber.Text);
            _employeeServiceEnd.Code = tbCode.Text;
            _employeeServiceEnd.TransactionDate = dtTransactionDate.DateTime;
            _employeeServiceEnd.ActualServiceEndDate = dtServiceEndDate.DateTime; 
            _employeeServiceEnd.SubmissionDate = dtSubmissionDate.DateTime;
            _employeeServiceEnd.Conditions = ucServiceEndCondition.Conditions;
            _employeeServiceEnd.Amount = Convert.ToDecimal(tbAmount.Text);
            _employeeServiceEnd.Note = tbNote.Text;

            // The text boxes never set Employee or the status. Those come only from the select
            // dialogs, and a blank box only clears them.
            if (String.IsNullOrEmpty(stbEmployee.Text))
                _employeeServiceEnd.Employee = null;
            if (String.IsNullOrEmpty(stbStatus.Text))
                _employeeServiceEnd.StatusOnceOffCalculation = null;
        }

        private void stbEmployee_SelectClick(object sender, EventArgs e)
        {
            _employeeServiceEnd.Employee = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.Employee) as EmployeeVO;
            if(_employeeServiceEnd.Employee != null)
            {
                // Clearing the cached orders makes gvVacationsDeductedRefresh fetch them for the
                // newly chosen employee.
                _employeeServiceEnd.DeductedVacationOrders = null;
                gvVacationsDeductedRefresh();
                setWorkingDays();
                AmountCalaculate();
            }
        }

        private void setWorkingDays()
        {
            if (_employeeServiceEnd.Employee == null)
                return;
            // The calculation reads the end date from the editor, not from the record, so it is
            // correct before endEdit runs. DeductedVacationDays and WorkingDaysBalance are shown
            // exactly as the record holds them, and this method does not change them.
            tbJoiningDate.Text = _employeeServiceEnd.Employee.JoiningDate.ToShortDateString();
            _employeeServiceEnd.WorkingDays = _fdm.getWorkingDays(_employeeServiceEnd.Employee.JoiningDate, dtServiceEndDate.DateTime);
            // The cast drops any fractional part before the value is turned into words, so 365.6
            // days becomes 365.
            tbWorkingDays_Words.Text = _fdm.getWorkingDays_Words((int)_employeeServiceEnd.WorkingDays);
            tbWorkingDays.Text = _employeeServiceEnd.WorkingDays.ConvertToString();
            tbDeductedVacationDays.Text = _employeeServiceEnd.DeductedVacationDays.ConvertToString();
            tbWorkingDaysBalance.Text = _employeeServiceEnd.WorkingDaysBalance.ConvertToString();
        }

        private void dtServiceEndDate_ValueChanged(object sender, EventArgs e)
        {
            // Skips changes that arrive while the editor lacks focus, such as the DateTime
            // assigned in beginEdit, which already recalculates on its own.
            if (isDateEditFocused == false)
                return;
            setWorkingDays();
            AmountCalaculate();
        }

        private void stbStatus_SelectClick(object sender, EventArgs e)
        {
            _employeeServiceEnd.StatusOnceOffCalculation = (sender as WinButtonEdit).ShowEntitySelect(frmServerSelect.Kinds.OnceOffCalculation_EndOfService) as OnceOffCalculationSettingVO;
            AmountCalaculate();
        }

        private void AmountCalaculate()
        {
            try
            {
                // Reads the controls into the record first, so _fdm calculates from the current
                // screen values. When the employee or the status is missing, tbAmount keeps its
                // old value.
                endEdit();
                if (_employeeServiceEnd.StatusOnceOffCalculation == null || _employeeServiceEnd.Employee == null)
                    return;
                decimal AmountCalaculate = _fdm.AmountCalaculate(_employeeServiceEnd);
                tbAmount.Text = AmountCalaculate.ConvertToString();
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }

        private void TabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Pages are compared by Name. Selecting the deducted vacations page rebinds the grid
            // and fetches orders only if none are cached.
            if (TabControl.SelectedTabPage.Name.Equals(tabDeductedVacations.Name))
                gvVacationsDeductedRefresh();
        }
    }
}
