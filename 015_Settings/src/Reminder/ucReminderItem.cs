/*
 * Edits one reminder in a dialog form: the constructor keeps the reminder passed in, and on Load
 * the form builds the two grids, reloads or creates the reminder through ReminderFDM, fills the
 * controls from it and hides the print button. While editing, handlers change the in-memory
 * ReminderVO directly: the trigger kind and the repetition count add or drop recurrence rows, the
 * entity picker sets which enum lists the kind and type combos offer, and the receiver buttons add
 * or remove users. Save copies the controls back into the same object and persists it, and Delete
 * removes it. Both close the form on success and show the error in an alert otherwise. The grids
 * are bound to the reminder's own lists, so each change to those lists is followed by a refresh
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Data.VO.Commons.Reminder;
using AppServer.AppCode;
using AppServer;
using AppServer.Commons;
using System.Data;
using FDM.Commons.Reminder;
using Data;

namespace Settings.Reminder
{
    public partial class ucReminderItem : Form
    {
        /// <summary>
        /// Data access for reminders, used to load, create, save and delete them.
        /// </summary>
        ReminderFDM _fdm = new ReminderFDM();
        /// <summary>
        /// The reminder being edited. Every handler and helper reads and writes this one object,
        /// and beginEdit replaces it before any of them run.
        /// </summary>
        ReminderVO _reminder;
        /// <summary>
        /// One alert control shared by every success and error message on this form.
        /// </summary>
        DevExpress.XtraBars.Alerter.AlertControl alert = new DevExpress.XtraBars.Alerter.AlertControl();
        /// <summary>
        /// A null reminder means a new one is created on Load. Otherwise only its Id is used,
        /// because beginEdit reloads it.
        /// </summary>
        public ucReminderItem(ReminderVO reminder)
        {
            InitializeComponent();
            _reminder = reminder;

            if (AppHelper.RightToLeft)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
        }

        private void ucReminderItem_Load(object sender, EventArgs e)
        {
            // The grid columns are built before beginEdit binds the reminder's lists to the grids.
            createGridRecurring();
            createGridReceivers();
            beginEdit();
            tsReminderItemInit();
            this.Text = "Reminder Item";
        }
        void tsReminderItemInit()
        {
            tsReminderItem.Items["btnPrintDefault"].Visible = false;
        }
        /// <summary>
        /// Both columns map to ReminderRecurringVO properties of the same name. Captions are chosen
        /// by AppHelper.RightToLeft, and the grid starts read-only until a recurring trigger or a
        /// repetition change makes it editable.
        /// </summary>
        void createGridRecurring()
        {
            //Days Before
            DevExpress.XtraGrid.Columns.GridColumn wn = new DevExpress.XtraGrid.Columns.GridColumn();
            wn.VisibleIndex = 1;
            wn.Name = "DaysBefore";
            wn.FieldName = "DaysBefore";
            gvReminderRecurring.Columns.Add(wn);

            //Days After
            wn = new DevExpress.XtraGrid.Columns.GridColumn();
            wn.VisibleIndex = 1;
            wn.Name = "DaysAfter";
            wn.FieldName = "DaysAfter";
            gvReminderRecurring.Columns.Add(wn);

            if (!AppHelper.RightToLeft)
            {
                gvReminderRecurring.Columns["DaysAfter"].Caption = "Days After";
                gvReminderRecurring.Columns["DaysBefore"].Caption = "Days Before";
            }
            else
            {
                gvReminderRecurring.Columns["DaysAfter"].Caption = "بعد أيام";
                gvReminderRecurring.Columns["DaysBefore"].Caption = "قبل أيام";
            }

            gvReminderRecurring.OptionsBehavior.Editable = false;
            gvReminderRecurring.OptionsView.ShowAutoFilterRow = true;
        }
        /// <summary>
        /// The field names use dotted paths, so each row shows the code and name of the receiver's
        /// UserReceiver.
        /// </summary>
        void createGridReceivers()
        {
            //Code
            DevExpress.XtraGrid.Columns.GridColumn wn = new DevExpress.XtraGrid.Columns.GridColumn();
            wn.VisibleIndex = 1;
            wn.Name = "Code";
            wn.FieldName = "UserReceiver.Code";
            gvReceivers.Columns.Add(wn);

            //Name
            wn = new DevExpress.XtraGrid.Columns.GridColumn();
            wn.VisibleIndex = 1;
            wn.Name = "Name";
            wn.FieldName = "UserReceiver.Name";
            gvReceivers.Columns.Add(wn);

            if (!AppHelper.RightToLeft)
            {
                // The string indexer is given the field name here, which differs from the column
                // Name.
                gvReceivers.Columns["UserReceiver.Code"].Caption = "Code";
                gvReceivers.Columns["UserReceiver.Name"].Caption = "Name";
            }
            else
            {
                gvReceivers.Columns["UserReceiver.Code"].Caption = "الكود";
                gvReceivers.Columns["UserReceiver.Name"].Caption = "الاسم";
            }

            gvReceivers.OptionsBehavior.Editable = false;
            gvReceivers.OptionsView.ShowAutoFilterRow = true;
        }
        #region [ Edit & End Edit ]
        /// <summary>
        /// The reminder is assigned before the trigger combo's SelectedValue is set. Setting it can
        /// raise cbTriggerKind_SelectedValueChanged, which reads _reminder.ReminderRecurrings.
        /// </summary>
        void beginEdit()
        {
            if (_reminder == null)
                _reminder = _fdm.GetNewReminder();
            else
                _reminder = _fdm.GetReminder(_reminder.Id);

            // Appending an empty string turns the numeric repetition into text for the text box.
            tbRepetition.Text = _reminder.Repetition + "";
            cbIsActive.Checked = _reminder.IsActive;
            cbEmailReminder.Checked = _reminder.EmailReminder;
            cbSendToCustomerSupplier.Checked = _reminder.SendToCustomerSupplier;
            cbSendToEmployee.Checked = _reminder.SendToEmployee;
            cbInternallyReminder.Checked = _reminder.InternallyReminder;
            cbSMSReminder.Checked = _reminder.SMSReminder;
            cbTriggerKind.EnumDataSource = typeof(ReminderVO.TriggerKinds);
            cbTriggerKind.SelectedValue = _reminder.TriggerKind;
            cbReoccurringKind.EnumDataSource = typeof(ReminderVO.ReoccurringKinds);
            cbReoccurringKind.SelectedValue = _reminder.ReoccurringKind;
            stbEntityName.Text = _reminder.Name;
            // The entity combos need EntityName, EntityKind and EntityType already loaded so the
            // saved selection can be restored.
            loadEntityKind();
            gcReminderRecurringRefresh();
            RfereshgvReceivers();


        }
        /// <summary>
        /// Copies every control back into the reminder and persists it. A failure at any step, for
        /// example repetition text that is empty, non-numeric or outside 0 to 255 for
        /// Convert.ToByte, shows an error alert and leaves the form open with the reminder partly
        /// updated.
        /// </summary>
        void endEdit()
        {
            try
            {
                _reminder.Repetition = Convert.ToByte(tbRepetition.Text);
                _reminder.EmailReminder = cbEmailReminder.Checked;
                _reminder.IsActive = cbIsActive.Checked;
                _reminder.InternallyReminder = cbInternallyReminder.Checked;
                _reminder.SMSReminder = cbSMSReminder.Checked;
                _reminder.SendToCustomerSupplier = cbSendToCustomerSupplier.Checked;
                _reminder.SendToEmployee = cbSendToEmployee.Checked;
                _reminder.TriggerKind = (ReminderVO.TriggerKinds)cbTriggerKind.SelectedValue;
                _reminder.ReoccurringKind = (ReminderVO.ReoccurringKinds)cbReoccurringKind.SelectedValue;
                // The entity kind and type are written before Persist so they are saved with the
                // rest of the reminder.
                bindEntityKindType();
                // The grid's DataSource is the list gcReminderRecurringRefresh bound, so this
                // hands back the reminder's own recurrence list, including rows added by the
                // handlers.
                _reminder.ReminderRecurrings = (IList<ReminderRecurringVO>)gcReminderRecurring.DataSource;
                var result = _fdm.Persist(_reminder);
                // Persist returns the message text shown to the user.
                alert.Show(this.Parent as Form, "Notification", result, ".......", AppServer.Properties.Resources.ApplyOk);
                this.Close();
            }
            catch (Exception ex)
            {
                alert.Show(this.Parent as Form, "Error", ex.Message, ex.Message, Settings.Properties.Resources.close16);
            }

        }
        #endregion
        #region [ Events ]
        private void tsReminderItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                // Exit only hides the form, and returns at once.
                case "btnExit":
                    this.Hide();
                    return;
                case "btnSave":
                    endEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        var result = _fdm.Delete(_reminder);
                        alert.Show(this, "Error", result, result, Settings.Properties.Resources.Save_32x32);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        alert.Show(this.Parent as Form, "Error", ex.Message, ex.Message, Settings.Properties.Resources.close16);
                    }
                    break;
            }
        }
        /// <summary>
        /// Runs when the trigger changes, including when beginEdit sets it. The null check covers a
        /// combo with no selection.
        /// </summary>
        private void cbTriggerKind_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbTriggerKind.SelectedValue == null) return;
            if ((ReminderVO.TriggerKinds)cbTriggerKind.SelectedValue == ReminderVO.TriggerKinds.Recurring)
            {
                // A recurring trigger enables the repetition box and the recurrence grid. If no
                // rows exist yet, it seeds one row and sets the repetition to 1, so the count and
                // the row list match.
                tbRepetition.Enabled = gvReminderRecurring.OptionsBehavior.Editable = true;
                gcReminderRecurring.Enabled = true;
                if (_reminder.ReminderRecurrings.Count == 0)
                {
                    tbRepetition.Text = 1 + "";
                    var recurring = new ReminderRecurringVO();
                    recurring.Reminder = _reminder;
                    _reminder.ReminderRecurrings.Add(recurring);
                    gcReminderRecurringRefresh();
                }
            }
            else if (_reminder.ReminderRecurrings.Count == 0)
            {

                // For any other trigger, the controls are disabled and the list is cleared only
                // when it already holds no rows. If rows exist, the grid stays as it was.
                tbRepetition.Enabled = gvReminderRecurring.OptionsBehavior.Editable = false;
                _reminder.ReminderRecurrings.Clear();
                gcReminderRecurring.Enabled = false;
                gcReminderRecurringRefresh();
            }


        }
        /// <summary>
        /// Only typing by the user rebuilds the rows. Text set from code, as in beginEdit or the
        /// trigger handler, is ignored because the box is not focused.
        /// </summary>
        private void tbRepetition_TextChanged(object sender, EventArgs e)
        {
            if (!tbRepetition.Focused)
                return;
            try
            {


                _reminder.Repetition = Convert.ToByte(tbRepetition.Text);
                // Rows not yet saved (Id equal to Guid.Empty) are dropped, and the saved rows are
                // kept in a new list.
                _reminder.ReminderRecurrings = _reminder.ReminderRecurrings.Where(o => o.Id != Guid.Empty).ToList();
                // The list is padded with new rows up to the repetition count. For example, a
                // repetition of 3 with two saved rows adds one row. Saved rows beyond the count
                // are never removed.
                for (int wn = _reminder.ReminderRecurrings.Count; wn < _reminder.Repetition; wn++)
                {
                    var i = new ReminderRecurringVO();
                    i.Reminder = _reminder;
                    _reminder.ReminderRecurrings.Add(i);
                }
                gcReminderRecurringRefresh();
                gvReminderRecurring.OptionsBehavior.Editable = true;
            }
            catch (Exception ex)
            {
                // Invalid text such as letters or a number above 255 makes Convert.ToByte throw.
                // The alert shows the message, and both the reminder and the rows stay as before.
                alert.Show(this.Parent as Form, "Error", ex.Message, ex.Message, AppServer.Properties.Resources.close16);
            }

        }

        private void stbEntityName_SelectClick(object sender, EventArgs e)
        {
            // The picker returns null when nothing is chosen, and then the reminder is left
            // unchanged.
            var entity = (sender as WinControls.WinButtonEdit).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.ReminderEntity) as ReminderEntityVO;
            if (entity == null) return;
            // Kind and type are stored as names from entity-specific enums, so they are cleared
            // when the entity changes and an old name cannot be parsed against the wrong enum.
            if (entity.EntityName != _reminder.EntityName)
            {
                _reminder.EntityKind = null;
                _reminder.EntityType = null;
            }
            _reminder.EntityName = entity.EntityName;
            _reminder.LocalName = entity.LocalName;
            _reminder.EnglishName = entity.EnglishName;
            loadEntityKind();
        }

        #endregion
        #region [ Helper Method ]


        /// <summary>
        /// Each recognised entity name picks the enum types for the two combos. A saved selection
        /// is restored only for a reminder already stored (non-empty Id) with a stored value.
        /// Enum.Parse turns the stored name, written by bindEntityKindType through ToString, back
        /// into the enum value.
        /// </summary>
        void loadEntityKind()
        {
            cbEntityKind.Enabled = true;
            cbEntityType.Enabled = true;
            if (_reminder.EntityName == typeof(Data.VO.Accounts.VoucherVO).Name)
            {
                cbEntityKind.EnumDataSource = typeof(Data.VO.Accounts.VoucherVO.VoucherKinds);
                cbEntityType.EnumDataSource = typeof(Data.VO.Accounts.VoucherVO.VoucherTypes);
                if (_reminder.Id != Guid.Empty && _reminder.EntityKind != null)
                    cbEntityKind.SelectedValue = Enum.Parse(typeof(Data.VO.Accounts.VoucherVO.VoucherKinds), _reminder.EntityKind);
                if (_reminder.Id != Guid.Empty && _reminder.EntityType != null)
                    cbEntityType.SelectedValue = Enum.Parse(typeof(Data.VO.Accounts.VoucherVO.VoucherTypes), _reminder.EntityType);
            }
            else if (_reminder.EntityName == typeof(Data.VO.Store.InvoiceVO).Name)
            {
                cbEntityKind.EnumDataSource = typeof(Data.VO.Store.InvoiceVO.Kinds);
                cbEntityType.EnumDataSource = typeof(Data.VO.Store.InvoiceVO.InvoiceTypes);
                if (_reminder.Id != Guid.Empty && _reminder.EntityKind != null)
                    cbEntityKind.SelectedValue = Enum.Parse(typeof(Data.VO.Store.InvoiceVO.Kinds), _reminder.EntityKind);
                if (_reminder.Id != Guid.Empty && _reminder.EntityType != null)
                    cbEntityType.SelectedValue = Enum.Parse(typeof(Data.VO.Store.InvoiceVO.InvoiceTypes), _reminder.EntityType);
            }
            else if (_reminder.EntityName == typeof(Data.VO.Store.OrderVO).Name)
            {
                cbEntityKind.EnumDataSource = typeof(Data.VO.Store.OrderVO.Kinds);
                cbEntityType.EnumDataSource = typeof(Data.VO.Store.OrderVO.OrderTypes);

                if (_reminder.Id != Guid.Empty && _reminder.EntityKind != null)
                    cbEntityKind.SelectedValue = Enum.Parse(typeof(Data.VO.Store.OrderVO.Kinds), _reminder.EntityKind);
                if (_reminder.Id != Guid.Empty && _reminder.EntityType != null)
                    cbEntityType.SelectedValue = Enum.Parse(typeof(Data.VO.Store.OrderVO.OrderTypes), _reminder.EntityType);
            }
            else if (_reminder.EntityName == typeof(Data.VO.Accounts.CustomerSupplierVO).Name)
            {
                // Customer/supplier entities have a kind but no type, so the type combo is
                // disabled and cleared.
                cbEntityKind.EnumDataSource = typeof(Data.VO.Accounts.CustomerSupplierVO.Kinds);
                if (_reminder.Id != Guid.Empty && _reminder.EntityKind != null)
                    cbEntityKind.SelectedValue = Enum.Parse(typeof(Data.VO.Accounts.CustomerSupplierVO.Kinds), _reminder.EntityKind);
                cbEntityType.Enabled = false;
                cbEntityType.SelectedValue = null;
            }
            else
            {
                // An entity that matches none of the names above, or none at all, disables both
                // combos.
                cbEntityKind.Enabled = false;
                cbEntityType.Enabled = false;
            }

        }
        /// <summary>
        /// A combo with no selection leaves the stored value as it was, so a kind or type cleared
        /// by an entity change stays null.
        /// </summary>
        void bindEntityKindType()
        {
            if (cbEntityKind.SelectedValue != null)
                _reminder.EntityKind = cbEntityKind.SelectedValue.ToString();
            if (cbEntityType.SelectedValue != null)
                _reminder.EntityType = cbEntityType.SelectedValue.ToString();
        }
        /// <summary>
        /// Rebinds the grid to the reminder's current list. This matters after
        /// tbRepetition_TextChanged replaces the list with a new filtered copy.
        /// </summary>
        void gcReminderRecurringRefresh()
        {
            gcReminderRecurring.DataSource = _reminder.ReminderRecurrings;
            gvReminderRecurring.RefreshData();
            this.Refresh();
        }
        #endregion

        private void btnAddReceivers_Click(object sender, EventArgs e)
        {
            // The picker is modal, and the chosen user is read from AppHelper.Obj after it closes.
            AppServer.BaseForm.frmServerSelect frm = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.User);
            frm.ShowDialog();
            var user = AppHelper.Obj as UserVO;
            if (user == null)
                return;
            // A user already in the list, matched by Id, is not added a second time.
            if (_reminder.ReminderReceivers.Any(o => o.UserReceiver.Id == user.Id))
                return;
            var reminderReceiverVO = new ReminderReceiverVO();
            reminderReceiverVO.UserReceiver = user;
            reminderReceiverVO.Reminder = _reminder;
            _reminder.ReminderReceivers.Add(reminderReceiverVO);
            RfereshgvReceivers();
        }
        /// <summary>
        /// Binds the receivers grid to the reminder's list and redraws it, so rows added or removed
        /// show at once.
        /// </summary>
        void RfereshgvReceivers()
        {
            gcReceivers.DataSource = _reminder.ReminderReceivers;
            gvReceivers.RefreshData();
        }

        private void btnDeleteReceivers_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is nothing to remove.
            if (gvReceivers.FocusedRowHandle < 0)
                return;
            var item = (ReminderReceiverVO)gvReceivers.GetRow(gvReceivers.FocusedRowHandle);
            _reminder.ReminderReceivers.Remove(item);
            RfereshgvReceivers();
        }
    }
}
