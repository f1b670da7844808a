/*
 * Edits one payment-machine record through a form. ShowPaymentMachine must run first: it either
 * creates a blank record and marks it new, or keeps the given record and its Id, and only then
 * opens the form. The Load handler copies the record into the controls. Save copies the controls
 * back, validates them, and adds or edits the record through PaymentMachinesConfig. Delete removes
 * an existing record.
 */
using System;
using System.Windows.Forms;
using WinControls;
using Data.CommonMethods;
using AppServer.AppCode;
using static Data.CommonMethods.PaymentMachine;

namespace AppServer.Commons.PaymentMachines
{
    public partial class frmPaymentMachine : BaseForm.AppFormBase
    {
        private string msg = "";
        /// <summary>
        /// Null until ShowPaymentMachine assigns it, so Load, Save and Delete all rely on that call
        /// happening first.
        /// </summary>
        private PaymentMachine paymentMachine;
        /// <summary>
        /// Set to true only when ShowPaymentMachine receives null; otherwise it keeps its default
        /// of false.
        /// </summary>
        bool IsNew;
        /// <summary>
        /// The Id captured when the form was shown, passed to EditPaymentMachine together with the
        /// edited record.
        /// </summary>
        string IdForEdit;
        public frmPaymentMachine()
        {
            InitializeComponent();

        }
        #region Events
        private void frmPaymentMachine_Load(object sender, EventArgs e)
        {
            beginEdit();
        }

        private void tsPaymentMachine_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Toolbar items are told apart by Name; btnPrint and any other name do nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    // Parse or save failures are shown to the user instead of propagating, and the
                    // form stays open.
                    try
                    {
                        endEdit();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnDelete":
                    try
                    {
                        // A record that was never saved has nothing to delete, so the handler just
                        // returns.
                        if (IsNew)
                            return;
                        var result = PaymentMachinesConfig.DeletePaymentMachine(paymentMachine);
                        // The form closes only when the delete reports true; on false it stays
                        // open without a message.
                        if (result)
                        {
                            AppHelper.ShowMessage(this, "Payment Machine Deleted successfuly");
                            this.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    break;
            }
        }

        /// <summary>
        /// All control values are written into paymentMachine before validation, so a rejected save
        /// still leaves the edited values in that object, which may be the caller's own instance.
        /// </summary>
        private void endEdit()
        {
            paymentMachine.IsDefault = cbIsDefault.Checked;
            paymentMachine.server = tbServer.Text;
            paymentMachine.PortName = tbPortName.Text;
            paymentMachine.TerminalId = tbTerminalId.Text;
            paymentMachine.BaudRate = int.Parse(tbBaudRate.Text);
            // Timeout is parsed as a 16-bit value, so text such as "40000" throws an overflow
            // error, which the Save handler shows.
            paymentMachine.Timeout = Int16.Parse(tbTimeout.Text);
            paymentMachine.TxnTimeout = int.Parse(tbTxnTimeout.Text);
            paymentMachine.UploadTimeout = int.Parse(tbUploadTimeout.Text);
            paymentMachine.FlgTrace = cbFlgTrace.Checked;
            paymentMachine.FlgWaitRes = cbFlgWaitRes.Checked;
            paymentMachine.Delay = cbDelay.Checked;
            paymentMachine.DelayTimeout = int.Parse(tbDelayTimeout.Text);
            paymentMachine.TerminalType = (TerminalTypes)cbTerminalType.SelectedValue;
            // A whitespace-only id counts as empty; returning here leaves the form open for
            // correction.
            if (string.IsNullOrEmpty(paymentMachine.TerminalId.Trim()))
            {
                AppHelper.ShowException(new Exception("Please fill Terminal Id"));
                return;
            }
            // Uniqueness is checked only for new records, so an edit may keep its current
            // TerminalId.
            if (!PaymentMachinesConfig.IsUniqueID(paymentMachine.TerminalId) && IsNew)
            {
                AppHelper.ShowException(new Exception("This payment machine already exists"));
                return;
            }
            if (IsNew)
            {
                PaymentMachinesConfig.AddPaymentMachine(paymentMachine);
                AppHelper.ShowMessage(this, "Payment Machine added successfuly");
            }
            else
            {
                PaymentMachinesConfig.EditPaymentMachine(paymentMachine, IdForEdit);
                AppHelper.ShowMessage(this, "Payment Machine edited successfuly");
            }
            Close();
        }
        private void beginEdit()
        {
            cbIsDefault.Checked = paymentMachine.IsDefault;
            tbServer.Text = paymentMachine.server;
            tbPortName.Text = paymentMachine.PortName;
            tbTerminalId.Text = paymentMachine.TerminalId;
            tbBaudRate.Text = paymentMachine.BaudRate.ToString();
            tbTimeout.Text = paymentMachine.Timeout.ToString();
            tbTxnTimeout.Text = paymentMachine.TxnTimeout.ToString();
            tbUploadTimeout.Text = paymentMachine.UploadTimeout.ToString();
            cbFlgTrace.Checked = paymentMachine.FlgTrace;
            cbFlgWaitRes.Checked = paymentMachine.FlgWaitRes;
            cbDelay.Checked = paymentMachine.Delay;
            tbDelayTimeout.Text = paymentMachine.DelayTimeout.ToString();
            // The data source is set before SelectedItem so that the stored value is in the list
            // when it is selected.
            cbTerminalType.DataSource = Enum.GetValues(typeof(PaymentMachine.TerminalTypes));
            cbTerminalType.SelectedItem = paymentMachine.TerminalType;
        }
        #endregion
        #region Method
        public void ShowPaymentMachine(PaymentMachine pMachine)
        {
            if (pMachine == null)
            {
                paymentMachine = new PaymentMachine();
                IsNew = true;
            }
            else
            {
                // The caller's instance is kept rather than a copy, so endEdit writes straight
                // into it.
                paymentMachine = pMachine;
                IdForEdit = pMachine.Id;
            }

            // The form opens only after the record and flags are set, because the Load handler
            // reads them.
            OpenForm(this, true, false, false, false, null, true);
        }
        #endregion
    }
}
