/*
 * Edits a recurring schedule held in the shared AppHelper.ScheduleRecurring and previews the tasks
 * it generates. A caller sets up state through ShowScheduleRecurring, then Load builds the grid
 * columns and copies the schedule into the controls in beginEdit. The handlers for the Every,
 * Occurrence, Amount and From No boxes, the calc button and every command key all regenerate the
 * task list through createTaskRecurring, which writes the controls back with endEdit first. The
 * add button publishes the edited schedule to AppHelper.ScheduleRecurring and the
 * ScheduleRecurring field. The delete button clears AppHelper.ScheduleRecurring.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid.Columns;
using WinControls;
using FDM.Commons;
using AppServer.AppCode;
using AppServer.BaseForm;
using DevExpress.XtraGrid.Views.Grid;
using Data.VO.Commons;
using Data;
using WinControls.DevExpressControls;
using Data.VO.Accounts;
using Data.VO.FixedAsset;

namespace AppServer.Commons
{
    public partial class frmScheduleRecurring : AppFormBase
    {
        /// <summary>
        /// Replaced in setObjectType by the object in AppHelper.ScheduleRecurring, so edits here
        /// change that shared instance directly.
        /// </summary>
        ScheduleRecurringVO _scheduleRecurring = new ScheduleRecurringVO();
        ScheduleRecurringFDM _fdm = new ScheduleRecurringFDM();
        /// <summary>
        /// Base grid height, set to 80% of the form height only when NoRepeat is chosen; until then
        /// it is 0, so the other kinds size the grid from their panel heights alone.
        /// </summary>
        int panelGridHeight;
        Guid _scheduleRecurringId;
        /// <summary>
        /// Output for the caller, assigned only by the add button; stays null if the form is closed
        /// any other way.
        /// </summary>
        public ScheduleRecurringVO ScheduleRecurring;
        AlertControl _alert = new AlertControl();
        /// <summary>
        /// Lets createTaskRecurring ignore its first call, which comes from a change handler while
        /// the form is still being filled.
        /// </summary>
        bool _isFirstTime = true;
        /// <summary>
        /// Set by the caller before showing the form; beginEdit puts it in tbAmount and endEdit
        /// copies it onto the schedule.
        /// </summary>
        public decimal Amount = 0;
        bool _isChequeNumber;
        bool _showChequeOption;

        public frmScheduleRecurring()
        {
            InitializeComponent();
        }
        /// <summary>
        /// createGrid must run before beginEdit, because showChequeOption in beginEdit looks up the
        /// IsDone column by name.
        /// </summary>
        private void frmScheduleRecurring_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        /// <summary>
        /// setObjectType must come before the control assignments, since it decides which schedule
        /// instance they read from.
        /// </summary>
        private void beginEdit()
        {
            showChequeOption();
            setObjectType();
            cbKinds.EnumDataSource = typeof(ScheduleRecurringVO.Kinds);
            cbKinds.SelectedValue = _scheduleRecurring.Kind;
            tbEvery.Text = _scheduleRecurring.Every.ToString();
            dtStartDate.DateTime = _scheduleRecurring.StartDate;
            tbOccurrenceNumber.Text = _scheduleRecurring.OccurrenceNumber.ToString();
            cbMonday.Checked = _scheduleRecurring.Monday;
            cbTuesday.Checked = _scheduleRecurring.Tuesday;
            cbWednesday.Checked = _scheduleRecurring.Wednesday;
            cbThursday.Checked = _scheduleRecurring.Thursday;
            cbFriday.Checked = _scheduleRecurring.Friday;
            cbSaturday.Checked = _scheduleRecurring.Saturday;
            cbSunday.Checked = _scheduleRecurring.Sunday;
            tbMonthlyOnDay.Text = _scheduleRecurring.MonthlyOnDay.ToString();
            cbMonthlyStartType.EnumDataSource = typeof(ScheduleRecurringVO.MonthlyStartTypes);
            cbMonthlyStartType.SelectedValue = _scheduleRecurring.MonthlyStartType;
            dtYearlyOnMonth.DateTime = _scheduleRecurring.YearlyOnDate;
            // Binds the task list as is; after a regeneration the grid gets a date-sorted copy
            // instead.
            gcRecurringTasks.DataSource = _scheduleRecurring.RecurringTasks;
            tbAmount.Text = Amount.ConvertToString();
            tbFromNo.Text = _scheduleRecurring.ChequeNumber;
        }
        /// <summary>
        /// With the cheque option off, the bank, cheque number and amount inputs are hidden; with
        /// it on, the IsDone column is hidden instead.
        /// </summary>
        private void showChequeOption()
        {
            if(!_showChequeOption)
            {
                stbBank.Visible = false;
                tbFromNo.Visible = false;
                tbAmount.Visible = false;
            }
            if (_showChequeOption)
            {
                gvRecurringTasks.Columns["IsDone"].Visible = false;
            }
        }
        /// <summary>
        /// Copies the controls into the schedule in order; Convert.ToInt16 throws on empty or
        /// non-numeric Every or Occurrence text, the alert shows the message and the fields after
        /// the failing line keep their old values.
        /// </summary>
        private void endEdit()
        {
            try
            {
                _scheduleRecurring.Kind = (ScheduleRecurringVO.Kinds)cbKinds.SelectedValue;
                _scheduleRecurring.Amount = Amount;
                _scheduleRecurring.ChequeNumber = tbFromNo.Text;
                _scheduleRecurring.Every = Convert.ToInt16(tbEvery.Text);
                _scheduleRecurring.StartDate = dtStartDate.DateTime;
                _scheduleRecurring.OccurrenceNumber = Convert.ToInt16(tbOccurrenceNumber.Text);
                _scheduleRecurring.Monday = cbMonday.Checked;
                _scheduleRecurring.Tuesday = cbTuesday.Checked;
                _scheduleRecurring.Wednesday = cbWednesday.Checked;
                _scheduleRecurring.Thursday = cbThursday.Checked;
                _scheduleRecurring.Friday = cbFriday.Checked;
                _scheduleRecurring.Saturday = cbSaturday.Checked;
                _scheduleRecurring.Sunday = cbSunday.Checked;
                // An empty On Day box leaves the stored MonthlyOnDay unchanged instead of failing
                // the conversion.
                if (!string.IsNullOrEmpty(tbMonthlyOnDay.Text))
                {
                    _scheduleRecurring.MonthlyOnDay = Convert.ToInt16(tbMonthlyOnDay.Text);
                }
                if (cbMonthlyStartType.SelectedValue != null)
                {
                    _scheduleRecurring.MonthlyStartType = (ScheduleRecurringVO.MonthlyStartTypes)cbMonthlyStartType.SelectedValue;
                }
                _scheduleRecurring.YearlyOnDate = dtYearlyOnMonth.DateTime;
            }
            catch (Exception ex)
            {
                _alert.Show(this, "Info", ex.Message, ".......", Properties.Resources.Errors);
            }
        }
        /// <summary>
        /// Creates the shared schedule when none exists, so a caller that passed no previous
        /// schedule starts from a new one; the object being edited in the base form is then
        /// attached to the matching property, and other types attach nothing.
        /// </summary>
        private void setObjectType()
        {
            if (AppHelper.ScheduleRecurring == null)
            {
                AppHelper.ScheduleRecurring = new ScheduleRecurringVO();
            }
            _scheduleRecurring = AppHelper.ScheduleRecurring;
            if (AppFormBase.currentObj is FixedAssetVO)
            {
                _scheduleRecurring.FixedAsset = (FixedAssetVO)currentObj;
            }
            else if (AppFormBase.currentObj is AmortizationVO)
            {
                _scheduleRecurring.Amortization = (AmortizationVO)currentObj;
            }
            else if (AppFormBase.currentObj is VoucherVO)
            {
                _scheduleRecurring.EntryVoucher = (VoucherVO)currentObj;
            }
        }
        /// <summary>
        /// Amount and ChequeNumber columns are shown only when the caller asked for cheque numbers;
        /// Amount hides zero values through its display format.
        /// </summary>
        private void createGrid()
        {
            GridColumn col;

            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "TaskNumber";
            col.FieldName = "TaskNumber";
            col.OptionsColumn.AllowEdit=false;
            gvRecurringTasks.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 1;
            col.Name = "TaskDate";
            col.FieldName = "TaskDate";
            gvRecurringTasks.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 3;
            col.Name = "IsDone";
            col.FieldName = "IsDone";
            col.OptionsColumn.AllowEdit=false;
            gvRecurringTasks.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 4;
            col.Name = "Amount";
            col.FieldName="Amount";
            col.OptionsColumn.AllowEdit = false;
            col.Visible = _isChequeNumber;
            col.Caption = Data.CommonMethods.HelperName.Amount;
            col.AddDisplayFormat_HideZeroShowNegative();
            gvRecurringTasks.Columns.Add(col);

            col = new GridColumn();
            col.VisibleIndex = 5;
            col.Name = "ChequeNumber";
            col.FieldName = "ChequeNumber";
            col.OptionsColumn.AllowEdit = false;
            col.Caption = Data.CommonMethods.HelperName.Number;
            col.Visible = _isChequeNumber;
            gvRecurringTasks.Columns.Add(col);

            // Captions for the first three columns follow the application's text direction; Amount
            // and ChequeNumber take theirs from HelperName.
            if (!AppHelper.RightToLeft)
            {
                gvRecurringTasks.Columns["TaskDate"].Caption = "Date";
                gvRecurringTasks.Columns["TaskNumber"].Caption = "Number";
                gvRecurringTasks.Columns["IsDone"].Caption = "Is Done";
            }
            else
            {
                gvRecurringTasks.Columns["TaskDate"].Caption = "تاريخ";
                gvRecurringTasks.Columns["TaskNumber"].Caption = "رقم";
                gvRecurringTasks.Columns["IsDone"].Caption = "تم";
            }
            gvRecurringTasks.OptionsView.ShowAutoFilterRow = true;
        }

        /// <summary>
        /// Shows only the panel for the chosen kind at y 114 and moves the grid just below it.
        /// Weekly example: grid at 114 + 74 = 188 with height panelGridHeight + 74; Monthly adds
        /// (int)(74 * 1.7) = 125; Yearly puts the grid at 138 and adds (int)(24 * 5.5) = 132.
        /// </summary>
        private void cbKinds_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((ScheduleRecurringVO.Kinds)cbKinds.SelectedValue == ScheduleRecurringVO.Kinds.NoRepeat )
            {
                panelMonthly.Visible = false;
                panelWeekly.Visible = false;
                panelYearly.Visible = false;
                panelGrid.Location = new System.Drawing.Point(0, 116);
                panelGridHeight = Convert.ToInt32(Height * .8);
            }
            else if ((ScheduleRecurringVO.Kinds)cbKinds.SelectedValue == ScheduleRecurringVO.Kinds.Weekly)
            {
                panelWeekly.Location = new System.Drawing.Point(0, 114);
                panelMonthly.Visible = false;
                panelWeekly.Visible = true;
                panelYearly.Visible = false;
                panelGrid.Location = new System.Drawing.Point(0, 114 + panelWeekly.Height);
                panelGrid.Height = panelGridHeight + panelWeekly.Height;
            }
            else if ((ScheduleRecurringVO.Kinds)cbKinds.SelectedValue == ScheduleRecurringVO.Kinds.Monthly)
            {
                panelMonthly.Location = new System.Drawing.Point(0, 114);
                panelMonthly.Visible = true;
                panelWeekly.Visible = false;
                panelYearly.Visible = false;
                panelGrid.Location = new System.Drawing.Point(0, 114 + panelMonthly.Height);
                panelGrid.Height = panelGridHeight + +(int)(panelWeekly.Height*1.7);
            }
            if ((ScheduleRecurringVO.Kinds)cbKinds.SelectedValue == ScheduleRecurringVO.Kinds.Yearly)
            {
                panelYearly.Location = new System.Drawing.Point(0, 114);
                panelMonthly.Visible = false;
                panelWeekly.Visible = false;
                panelYearly.Visible = true;
                panelGrid.Location = new System.Drawing.Point(0, 114 + panelYearly.Height);
                panelGrid.Height = panelGridHeight +(int)(panelYearly.Height*5.5);
            }
        }
        /// <summary>
        /// Shared by the Every, Occurrence, Amount and From No text boxes and by the calc button's
        /// Click.
        /// </summary>
        private void tbOccurrenceNumber_TextChanged(object sender, EventArgs e)
        {
            createTaskRecurring();
        }
        /// <summary>
        /// Regenerates the task list from the current control values and shows it sorted by date;
        /// any error is reported and the previous list stays.
        /// </summary>
        private void createTaskRecurring()
        {
            if (_isFirstTime)
            {
                _isFirstTime = false;
                return;
            }
            try
            {
                endEdit();
                // Overrides the Amount that endEdit copied from the public field with the amount
                // typed in the box.
                _scheduleRecurring.Amount = tbAmount.Text.ToDecimal();
                _scheduleRecurring.ChequeNumber = tbFromNo.Text;
                // New tasks from the FDM are merged with the tasks already on the shared schedule,
                // and Distinct drops repeats by the task type's equality.
                _scheduleRecurring.RecurringTasks = _fdm.CreateTaskRecurring(_scheduleRecurring).Union(AppHelper.ScheduleRecurring.RecurringTasks).Distinct().ToList();
                gcRecurringTasks.DataSource = _scheduleRecurring.RecurringTasks.OrderBy(o=>o.TaskDate).ToList();
                gvRecurringTasks.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// tbAmount again overrides the Amount from endEdit before the schedule is handed back to
        /// both the caller field and AppHelper.
        /// </summary>
        private void btnAddRecurringTask_Click(object sender, EventArgs e)
        {
            endEdit();
            _scheduleRecurring.Amount = tbAmount.Text.ToDecimal();
            ScheduleRecurring = AppHelper.ScheduleRecurring = _scheduleRecurring;
            Close();
        }
        /// <summary>
        /// Clearing the shared schedule removes it for the caller; ScheduleRecurring keeps whatever
        /// it held before.
        /// </summary>
        private void btnDeleteRecurringTask_Click(object sender, EventArgs e)
        {
            AppHelper.ScheduleRecurring = null;
            Close();
        }
        /// <summary>
        /// Every command key regenerates the task list before normal key handling, so the preview
        /// follows keyboard edits.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            createTaskRecurring();
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cbMonday_CheckedChanged(object sender, EventArgs e)
        {
            ChangeStatusDayOfWeek();
        }
        void ChangeStatusDayOfWeek()
        {
        }

        /// <summary>
        /// Settings must be stored before the form loads, since Load reads the previous schedule
        /// through AppHelper and the two flags in createGrid and showChequeOption; a null previous
        /// schedule makes setObjectType start a new one.
        /// </summary>
        public void ShowScheduleRecurring(Guid scheduleRecurringId,bool isChequeNumber=false,ScheduleRecurringVO previousScheduleRecurring=null,
            bool showChequeOption = false)
        {
            _scheduleRecurringId = scheduleRecurringId;
            AppHelper.ScheduleRecurring = previousScheduleRecurring;
            _isChequeNumber = isChequeNumber;
            _showChequeOption = showChequeOption;
            OpenForm(this, true, false, false, false, null, true);
        }

        /// <summary>
        /// A null result, as when no bank is picked, leaves the current bank unchanged; otherwise
        /// the bank name is shown, the object kept in Tag and set on the schedule.
        /// </summary>
        private void stbBank_SelectClick(object sender, EventArgs e)
        {
            BankVO entity;
            entity = stbBank.ShowEntitySelect(frmServerSelect.Kinds.Bank) as BankVO;
            if (entity != null)
            {
                stbBank.Text = entity.Name;
                stbBank.Tag = entity;
                _scheduleRecurring.Bank = entity;
            }
        }
    }
}
