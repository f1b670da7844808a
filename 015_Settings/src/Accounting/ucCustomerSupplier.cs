/*
 * Loads the customer and supplier settings through the settings data manager when the control
 * loads, and copies each field into a checkbox or numeric box. Save copies the boxes back into the
 * same settings object, persists it and shows the message string that is returned. Two change
 * handlers keep the credit-limit "show message" and "stop transaction" boxes opposite to each
 * other.
 */
using System;
using Settings.Properties;
using Data.VO.Settings;
using System.Windows.Forms;
using AppServer.AppCode;

namespace Settings.Accounting
{
    public partial class ucCustomerSupplier : UserControl
    {
        /// <summary>
        /// Holds the loaded settings. endEdit writes into this same instance, so any property the
        /// form doesn't show keeps its loaded value. The initial instance remains in use if loading
        /// throws before the assignment.
        /// </summary>
        CustomerSupplierSettingVO _customerSupplierSetting = new CustomerSupplierSettingVO();
        FDM.Settings.SettingsFDM _fdm = new FDM.Settings.SettingsFDM();
        
        public ucCustomerSupplier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any exception from loading is shown to the user rather than raised, so the control still
        /// opens with whatever values were set before the failure.
        /// </summary>
        private void ucCustomerSupplier_Load(object sender, EventArgs e)
        {
            try
            {
                beginEdit();
            }
            catch (Exception ex)
            {
                AppServer.AppCode.AppHelper.ShowException(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            endEdit();
        }

        private void beginEdit()
        {
            _customerSupplierSetting = _fdm.GetCustomerSupplierSetting();
            
            // A null result is replaced by a default object so that the property reads below don't
            // fail.
            if (_customerSupplierSetting == null)
            {
                _customerSupplierSetting = new CustomerSupplierSettingVO();
            }

            cbAccountForeachCustomer.Checked = _customerSupplierSetting.AccountForeachCustomer;
            cbAccountForeachSupplier.Checked = _customerSupplierSetting.AccountForeachSupplier;
            // These two assignments fire the mutual-exclusion handlers, so the later one wins. For
            // example, if both are stored true, 398 clears StopTransaction, then 399 sets it and
            // clears ShowMessage.
            cbCreditLimitShowMessage.Checked = _customerSupplierSetting.CreditLimitShowMessage;
            cbCreditLimitStopTransaction.Checked = _customerSupplierSetting.CreditLimitStopTransaction;
            cbShowParent.Checked = _customerSupplierSetting.ShowParent;
            cbIsCellPhoneUnique.Checked = _customerSupplierSetting.IsCellPhoneUnique;
            cbIsCellPhoneMandatory.Checked = _customerSupplierSetting.IsCellPhoneMandatory;
            tbnCustomerShowLimit.Value = Convert.ToDecimal(_customerSupplierSetting.CustomerShowLimit);
            tbnSupplierShowLimit.Value = Convert.ToDecimal(_customerSupplierSetting.SupplierShowLimit);
            // The designer sets Maximum to 0 on both amount boxes. Raising it before assigning
            // Value lets a positive stored amount be accepted.
            tbCustomerAutoCreditLimitAmount.Maximum = decimal.MaxValue;
            cbCustomerAutoCreditLimit.Checked = _customerSupplierSetting.CustomerAutoCreditLimit;
            tbCustomerAutoCreditLimitAmount.Value = _customerSupplierSetting.CustomerAutoCreditLimitAmount;
            tbSupplierAutoCreditLimitAmount.Maximum = decimal.MaxValue;
            cbSupplierAutoCreditLimit.Checked = _customerSupplierSetting.SupplierAutoCreditLimit;
            tbSupplierAutoCreditLimitAmount.Value = _customerSupplierSetting.SupplierAutoCreditLimitAmount;
            CbGroupByDate.Checked = _customerSupplierSetting.GroupByDate;
            cbAggregationAccounts.Checked = _customerSupplierSetting.AggregationAccounts;
            cbAggregationEntryVouchers.Checked = _customerSupplierSetting.AggregationEntryVouchers;

        }

        private void endEdit()
        {
            _customerSupplierSetting.AccountForeachCustomer = cbAccountForeachCustomer.Checked;
            _customerSupplierSetting.AccountForeachSupplier = cbAccountForeachSupplier.Checked;
            _customerSupplierSetting.CreditLimitShowMessage = cbCreditLimitShowMessage.Checked;
            _customerSupplierSetting.CreditLimitStopTransaction = cbCreditLimitStopTransaction.Checked;
            _customerSupplierSetting.ShowParent = cbShowParent.Checked;
            _customerSupplierSetting.IsCellPhoneUnique = cbIsCellPhoneUnique.Checked;
            _customerSupplierSetting.IsCellPhoneMandatory = cbIsCellPhoneMandatory.Checked;
            // Convert.ToInt32 rounds a decimal to the nearest integer, with ties going to even, so
            // 2.5 becomes 2.
            _customerSupplierSetting.CustomerShowLimit =  Convert.ToInt32(tbnCustomerShowLimit.Value);
            _customerSupplierSetting.SupplierShowLimit = Convert.ToInt32(tbnSupplierShowLimit.Value);
            _customerSupplierSetting.CustomerAutoCreditLimit = cbCustomerAutoCreditLimit.Checked;
            _customerSupplierSetting.CustomerAutoCreditLimitAmount = tbCustomerAutoCreditLimitAmount.Value;
            _customerSupplierSetting.SupplierAutoCreditLimit = cbSupplierAutoCreditLimit.Checked;
            _customerSupplierSetting.SupplierAutoCreditLimitAmount = tbSupplierAutoCreditLimitAmount.Value;
            _customerSupplierSetting.GroupByDate = CbGroupByDate.Checked;
            _customerSupplierSetting.AggregationAccounts =  cbAggregationAccounts.Checked;
            _customerSupplierSetting.AggregationEntryVouchers = cbAggregationEntryVouchers.Checked;

            MessageBox.Show(_fdm.PersistCustomerSupplierSetting(_customerSupplierSetting));
        }

        /// <summary>
        /// Setting the other box runs its handler, which sets this box to the value it already has.
        /// No further change event fires, so the pair settles after one round trip.
        /// </summary>
        private void cbCreditLimitShowMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCreditLimitShowMessage.Checked)
            {
                cbCreditLimitStopTransaction.Checked = false;
                return;
            }
            cbCreditLimitStopTransaction.Checked = true;
        }

        private void cbCreditLimitStopTransaction_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCreditLimitStopTransaction.Checked)
            {
                cbCreditLimitShowMessage.Checked = false;
                return;
            }
            cbCreditLimitShowMessage.Checked = true;
        }
    }
}
