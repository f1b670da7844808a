/*
 * Adds a date to, or moves a date within, the recurring task list held on
 * AppHelper.ScheduleRecurring. On load, the task comes from AppHelper.Obj when that is a
 * RecurringTaskVO, its date is shown, and its ScheduleRecurring is linked to the base form's
 * currentObj (amortization, fixed asset or voucher) with a back-reference to that object. Pressing
 * the button either changes the date of the matching task already in the list or adds a new task,
 * after a duplicate-date check, with the next task number.
 */
using AppServer.AppCode;
using Data.VO.Commons;
using Data.VO.FixedAsset;
using FDM.Commons;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Data.VO.Accounts;
using System.Windows.Forms;
using Data;
using AppServer.BaseForm;

namespace AppServer.Commons
{
    public class frmRecurringTask : AppFormBase
    {
        private System.ComponentModel.IContainer components;
        private WinControls.WinDateTime dtTaskDate;
        private DevExpress.XtraEditors.SimpleButton btnAddRecurringTask;
        /// <summary>
        /// Starts as an empty task with no id, so the button adds a new task unless AppHelper.Obj
        /// supplies one.
        /// </summary>
        RecurringTaskVO _task = new RecurringTaskVO();
        public frmRecurringTask()
        {
            InitializeComponent();

        }

        private void frmRecurringTask_Load(object sender, EventArgs e)
        {

            if (AppHelper.Obj is RecurringTaskVO)
            {
                _task = AppHelper.Obj as RecurringTaskVO;
            }
            if (_task.IsDone)
            {
                // Close does not stop this method, so the lines below still run for a finished
                // task.
                Close();
            }
            this.dtTaskDate.Value = _task.TaskDate;
            if (currentObj is AmortizationVO)
            {
                _task.ScheduleRecurring = ((AmortizationVO)currentObj).ScheduleRecurring;
                _task.ScheduleRecurring.Amortization = (AmortizationVO)currentObj;
            }
            else if (currentObj is FixedAssetVO)
            {
                _task.ScheduleRecurring = ((FixedAssetVO)currentObj).ScheduleRecurring;
                _task.ScheduleRecurring.FixedAsset = (FixedAssetVO)currentObj;
            }
            else if (currentObj is VoucherVO)
            {
                _task.ScheduleRecurring = ((VoucherVO)currentObj).ScheduleRecurring;
                _task.ScheduleRecurring.EntryVoucher = (VoucherVO)currentObj;
            }
        }
        private void btnAddRecurringTask_Click(object sender, EventArgs e)
        {
            try
            {
                // Only a task that has an id and is already in the shared list gets its date
                // changed in place; a new or unlisted task takes the add path.
                if (_task.Id != Guid.Empty && AppHelper.ScheduleRecurring.RecurringTasks.Any(o => o.Id == _task.Id))
                    AppHelper.ScheduleRecurring.RecurringTasks.Single(o => o.Id == _task.Id).TaskDate = dtTaskDate.Value;
                else
                    addnewRecurringTask();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void addnewRecurringTask()
        {
            try
            {
                // Dates are compared without time, so an existing 5 March 10:00 task blocks
                // picking 5 March at any hour.
                if (AppHelper.ScheduleRecurring.RecurringTasks.Any(o => o.TaskDate.Date == dtTaskDate.Value.Date))
                    throw new Exception("Task Date already exists");
                RecurringTaskVO _newTask = new RecurringTaskVO();
                _newTask.TaskDate = dtTaskDate.Value;
                // The new task points at the shared AppHelper.ScheduleRecurring, not at the
                // ScheduleRecurring set on _task during load.
                _newTask.ScheduleRecurring = AppHelper.ScheduleRecurring;
                _newTask.IsDone = false;
                // Numbering follows list length: with three tasks listed, the new one gets number
                // 4.
                _newTask.TaskNumber = AppHelper.ScheduleRecurring.RecurringTasks.Count() + 1;
                AppHelper.ScheduleRecurring.RecurringTasks.Add(_newTask);

            }
            catch (Exception ex)
            {
                // The error is shown here and not rethrown, so the button handler still closes the
                // form after a duplicate date.
                AppHelper.ShowException(ex);
            }
        }
        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecurringTask));
            this.dtTaskDate = new WinControls.WinDateTime(this.components);
            this.btnAddRecurringTask = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // dtTaskDate
            // 
            this.dtTaskDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTaskDate.IsNull = false;
            this.dtTaskDate.Label = "Task Date";
            this.dtTaskDate.LabelArabic = "تاريخ";
            this.dtTaskDate.Location = new System.Drawing.Point(73, 48);
            this.dtTaskDate.Name = "dtTaskDate";
            this.dtTaskDate.Size = new System.Drawing.Size(121, 20);
            this.dtTaskDate.TabIndex = 9;
            // 
            // btnAddRecurringTask
            // 
            this.btnAddRecurringTask.Image = ((System.Drawing.Image)(resources.GetObject("btnAddRecurringTask.Image")));
            this.btnAddRecurringTask.Location = new System.Drawing.Point(1, -1);
            this.btnAddRecurringTask.Name = "btnAddRecurringTask";
            this.btnAddRecurringTask.Size = new System.Drawing.Size(38, 35);
            this.btnAddRecurringTask.TabIndex = 115;
            this.btnAddRecurringTask.Click += new System.EventHandler(this.btnAddRecurringTask_Click);
            this.AcceptButton = this.btnAddRecurringTask;
            // 
            // frmRecurringTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 107);
            this.Controls.Add(this.btnAddRecurringTask);
            this.Controls.Add(this.dtTaskDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmRecurringTask";
            this.Text = "Recurring Task";
            this.Load += new System.EventHandler(this.frmRecurringTask_Load);
            this.ResumeLayout(false);

        }
    }
}
