/*
 * Handles the lease form's events and keeps the lease object _lease in step with its text boxes as
 * the user edits the unit, tenant, rental kind, dates, fees and payments. Rent edits go through
 * leaseRentalCalculation, which sets total rent to days × daily fee. Nearly every edit ends in
 * getRealOnlyValues, which reads the insurance, management and other fee boxes, then fills the
 * derived totals, the earned and unearned revenue split and the tax fields. Text and date handlers
 * act only while their own control has focus, so values these methods write by code do not set off
 * the calculations again. Payment vouchers are added, edited and deleted through voucher dialogs
 * and kept in _lease.Vouchers; gvPaymentsRefresh rebuilds both payment grids from that list and
 * recomputes the totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Common;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Data.VO.Settings;
using Data.VO.Store;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using WinControls;
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;

namespace RealEstateApp.Leases
{
    public partial class frmLeaseItem : AppFormBase
    {
        private void stbRealEstateUnit_SelectClick(object sender, EventArgs e)
        {
            // The search text goes in, and the chosen unit id comes back, through static members
            // of the select dialog.
            frmLeaseSelect.SearchBy = stbRealEstateUnit.Text;
            ShowFormDialog<frmLeaseSelect>();
            var realEstateUnit = _fdm.GetRealEstateUnit(frmLeaseSelect.RealEstateUnitId);
            // The unit is set on the lease even when the lookup gives null; the ?. below then
            // yields no rent, and the rent boxes keep their values.
            _lease.RealEstateUnit = realEstateUnit;
            // A new lease takes the unit's rent of the chosen rental kind, as a change of kind does.
            var rent = realEstateUnit?.RentPrices.FirstOrDefault(o => o.RentalKind == (RentPriceVO.RentalKinds)cbLeaseRentalKind.SelectedValue);
            if (_lease.Id == Guid.Empty && rent != null)
            {
                _lease.RentalValue = rent.Price;
                // CalculateDailyRentalFee works on _lease through ref and derives DailyRentalFee
                // from the new RentalValue.
                _fdm.CalculateDailyRentalFee(ref _lease);
                // These boxes are written by code and are not focused, so their TextChanged
                // handlers return without recalculating.
                tbLeaseTotalRentalFee.Text = AppHelper.ConvertToString(_lease.RentalValue);
                tbLeaseDailyRentalFee.Text = _lease.DailyRentalFee.ToString();
            }
            leaseCalculation();
            LoadRealEstateUnit(realEstateUnit);
            LoadRealEstateTax(_lease.RealEstateUnit);
        }

        private void stbTenant_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbLeaseTenant1.Text;
            var frm = new frmAccountingShow(frmAccountingShow.Kinds.Tenant);
            frm.ShowDialog();
            var tenant = AppHelper.Obj as CustomerSupplierVO;
            _lease.Tenant = tenant;
            getTenantAccount(_lease.Tenant);
            loadTenant(tenant);
        }

        private void cbLeaseRentalKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a choice made by the user runs this; setting the combo from code leaves the
            // dates alone.
            if (_lease == null || !cbLeaseRentalKind.Focused)
                return;

            // The end date moves to suit the selected index, and any other index keeps it.
            // Example: start 1 March with index 1 gives an end of 8 March; daysCalc then counts 8
            // days when the start date is counted and 7 when it is not.
            if (cbLeaseRentalKind.SelectedIndex == 0)
                dtLeaseEndDate.Value = dtLeaseStartDate.Value;
            else if (cbLeaseRentalKind.SelectedIndex == 1)
                dtLeaseEndDate.Value = dtLeaseStartDate.Value.AddDays(7);
            else if (cbLeaseRentalKind.SelectedIndex == 2)
                dtLeaseEndDate.Value = dtLeaseStartDate.Value.AddDays(30);
            else if (cbLeaseRentalKind.SelectedIndex == 3)
                dtLeaseEndDate.Value = dtLeaseStartDate.Value.AddDays(182);
            else if (cbLeaseRentalKind.SelectedIndex == 4)
                dtLeaseEndDate.Value = dtLeaseStartDate.Value.AddDays(364);

            // daysCalc writes the new count to the lease and the days box; its return value is not
            // needed here.
            daysCalc();
            // A unit with no price for this kind keeps the rent already in the box.
            var rent = _lease.RealEstateUnit?.RentPrices.FirstOrDefault(o => o.RentalKind == (RentPriceVO.RentalKinds)cbLeaseRentalKind.SelectedValue);
            if (rent != null)
            {
                // Focus moves to the total box before its text is set, so
                // tbLeaseTotalRentalFee_TextChanged passes its focus check and derives RentalValue
                // and the daily fee from the unit's price.
                tbLeaseTotalRentalFee.Focus();
                tbLeaseTotalRentalFee.Text = AppHelper.ConvertToString(rent.Price);
            }
            leaseCalculation();
        }

        private void tbInsurance_TextChanged(object sender, EventArgs e)
        {
            // All three fee boxes are read again by getRealOnlyValues, not just the one that
            // changed.
            if (tbInsurance.Focused)
                leaseCalculation();
        }

        private void tbOtherFee_TextChanged(object sender, EventArgs e)
        {
            if (tbOtherFee.Focused)
                leaseCalculation();
        }

        private void tbManagementRevenueValue_TextChanged(object sender, EventArgs e)
        {
            if (tbManagementRevenueValue.Focused)
                leaseCalculation();
        }

        private void leaseCalculation()
        {
            // getRealOnlyValues already catches its own exceptions; this outer catch also drops
            // any exception that escapes.
            try
            {
                getRealOnlyValues();
            }
            catch (Exception)
            {
            }
        }

        private void dtLeaseStartDate_ValueChanged(object sender, EventArgs e)
        {
            // Dates set by code elsewhere in this file (by rental kind, by day count, or restored
            // in leaseRentalCalculation) happen while neither picker has focus, so they do not run
            // the calculations again.
            if (dtLeaseStartDate.Focused || dtLeaseEndDate.Focused)
            {
                leaseRentalCalculation();
                leaseCalculation();
            }
        }

        private void tbLeaseDaysNumber_TextChanged(object sender, EventArgs e)
        {
            if (tbLeaseDaysNumber.Focused)
                try
                {
                    // int.Parse throws on empty or non-numeric text, and the catch drops it. A
                    // count of zero or less leaves the end date as it is; typing 10 with a start
                    // of 1 March sets 11 March.
                    var dayNumber = int.Parse(tbLeaseDaysNumber.Text);
                    if (dayNumber > 0)
                    {
                        dtLeaseEndDate.Value = dtLeaseStartDate.Value.AddDays(dayNumber);
                        leaseCalculation();
                    }
                }
                catch (Exception)
                {
                }
        }

        private void tbLeaseDailyRentalFee_TextChanged(object sender, EventArgs e)
        {
            // Empty or non-numeric text, while it is typed, changes nothing.
            if (tbLeaseDailyRentalFee.Focused && Decimal.TryParse(tbLeaseDailyRentalFee.Text, out var dailyRentalFee))
            {
                // The total is recomputed as fee × days, for example 150 × 7 = 1050, and then the
                // derived fields follow.
                _lease.DailyRentalFee = dailyRentalFee;
                leaseRentalCalculation();
                getRealOnlyValues();
            }
        }

        private void tbLeaseTotalRentalFee_TextChanged(object sender, EventArgs e)
        {
            if (!tbLeaseTotalRentalFee.Focused)
                return;

            try
            {
                // Convert.ToDecimal throws on empty or non-numeric text; the catch then leaves the
                // lease and the daily fee box unchanged.
                _lease.RentalValue = Convert.ToDecimal(tbLeaseTotalRentalFee.Text);
                _fdm.CalculateDailyRentalFee(ref _lease);
                // The daily fee box does not have focus, so its handler does not feed the value
                // back into the total.
                tbLeaseDailyRentalFee.Text = _lease.DailyRentalFee.ToString();
                getRealOnlyValues();
            }
            catch (Exception)
            {
            }
        }

        private void leaseRentalCalculation()
        {
            try
            {
                // An end date before the start date gives a negative count. Both pickers are then
                // put back to the lease's stored StartDate and EndDate, and the count is taken
                // again.
                var daysNumber = daysCalc();
                if (daysNumber < 0)
                {
                    dtLeaseStartDate.Value = _lease.StartDate;
                    dtLeaseEndDate.Value = _lease.EndDate;
                    daysNumber = daysCalc();
                }
                // Example: a daily fee of 100 over 30 days gives a RentalValue of 3000.
                _lease.RentalValue = _lease.DailyRentalFee * daysNumber;
                tbLeaseTotalRentalFee.Text = AppHelper.ConvertToString(_lease.RentalValue);

                // Percentage-based management revenue follows the rent: a value of 5 on rent of
                // 3000 gives 150. getRealOnlyValues later reads that box back into
                // _lease.ManagementRevenueValue.
                if (_lease.RealEstateUnit != null && _lease.RealEstateUnit.RealEstate.ManagementRevenueKind == RealEstateVO.ManagementRevenueKinds.Percentage)
                    tbManagementRevenueValue.Text = AppHelper.ConvertToString(_lease.RealEstateUnit.RealEstate.ManagementRevenueValue / 100 * _lease.RentalValue);
            }
            catch (Exception)
            {
            }
        }

        private int daysCalc()
        {
            // TimeSpan.Days is the whole-day part of the difference. From 1 March to 8 March,
            // WithStartDate gives 7 + 1 = 8 and WithoutStartDate gives 7. Any other setting value
            // leaves DaysNumber as it was and returns it.
            if (_realEstateSetting.DaysCalculationType == RealEstateSettingVO.DaysCalculationTypes.WithStartDate)
                _lease.DaysNumber = (dtLeaseEndDate.Value - dtLeaseStartDate.Value).Days + 1;
            else if (_realEstateSetting.DaysCalculationType == RealEstateSettingVO.DaysCalculationTypes.WithoutStartDate)
                _lease.DaysNumber = (dtLeaseEndDate.Value - dtLeaseStartDate.Value).Days;

            tbLeaseDaysNumber.Text = _lease.DaysNumber.ToString();
            return _lease.DaysNumber;
        }

        private void btnAddPayment_Click(object sender, EventArgs e)
        {
            try
            {
                // This return comes before Hide, so the form stays visible when no unit is chosen.
                if (_lease.RealEstateUnit == null)
                    return;
                var voucherDescription = Text;
                var voucherNote = _lease.Note;
                var tenantAccount = getTenantAccount(_lease.Tenant);
                // The form is hidden while the voucher dialog is open and is shown again on both
                // the success and the error path.
                Hide();
                // Only an unsaved lease (empty Id) is passed to the dialog as a new one.
                var IsCreateNew = true;
                if (_lease.Id != Guid.Empty)
                    IsCreateNew = false;

                //واحد هزینه این قرارداد
                CostCenterVO costCenter = null;
                // The setting is loaded here when the form does not yet hold it.
                if (_realEstateSetting == null)
                    _realEstateSetting = _fdm.GetRealEstateSetting();
                if (_realEstateSetting.CostCenterCalculating == RealEstateSettingVO.CostCenterCalculatings.RealEstateUnit) // در تنظیمات محاسبه مرکز هزینه بر اساس واحد املاک تعریف شده باشد
                    costCenter = _lease.RealEstateUnit.CostCenter; //مرکز هزینه برای این قرارداد برابر مرکز هزینه واحد املاکی که بر اساس آن قرارداد شده قرارداده شود

                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, Guid.Empty, _fdm.GetVoucherProperty(), true, true, null, _lease.Tenant, IsCreateNew, _lease, costCenter, tenantAccount, voucherDescription, voucherNote, false, false, null, null);
                // The dialog hands back its voucher through the static frmVoucher.Voucher.
                if (frmVoucher.Voucher != null)
                {

                    if (_lease.Vouchers == null)
                        _lease.Vouchers = new List<VoucherVO>();

                    // Unsaved vouchers (empty Id) are numbered locally: the new voucher gets one
                    // more than the highest Code and the highest Number among them, each taken
                    // separately. Codes 5 and 6 give 7. With no unsaved voucher, the dialog's
                    // values are kept.
                    if (_lease.Vouchers.Any(o => o.Id == Guid.Empty))
                    {
                        frmVoucher.Voucher.Code = _lease.Vouchers.Where(o => o.Id == Guid.Empty).OrderByDescending(o => o.Code).First().Code + 1;
                        frmVoucher.Voucher.Number = _lease.Vouchers.Where(o => o.Id == Guid.Empty).OrderByDescending(o => o.Number).First().Number + 1;
                    }
                    _lease.Vouchers.Add(frmVoucher.Voucher);
                    // The static is cleared once the voucher is taken into the lease, so the next
                    // != null check does not read the same object again.
                    frmVoucher.Voucher = null;
                    gvPaymentsRefresh();
                }
                Show();
            }
            catch (Exception ex)
            {
                Show();
                AppHelper.ShowException(ex);
            }
        }

        private AccountVO getTenantAccount(CustomerSupplierVO tenant)
        {

            // A null tenant returns null and leaves _lease.TenantAccount unchanged. Otherwise the
            // fetched account is stored on the lease and also returned, which btnAddPayment passes
            // to the voucher dialog.
            if (tenant == null)
                return null;
            _lease.TenantAccount = _fdm.GetCustomerSupplierAccount(tenant);
            return _lease.TenantAccount;
        }

        private void gvPaymentsRefresh()
        {
            // Without a voucher list, nothing is rebound and no totals are recomputed.
            if (_lease.Vouchers == null)
                return;

            gcPayments.DataSource = _lease.Vouchers.Where(o => o.VoucherType == VoucherVO.VoucherTypes.Normal);
            // The cheque list is rebuilt from scratch each time from the cheques of the selected
            // vouchers, and its count becomes PaymentChequeCount.
            voucherChequeList = new List<VoucherChequeVO>();
            foreach (var voucher in _lease.Vouchers.Where(o => o.LocalTotal > 0 && o.VoucherType == VoucherVO.VoucherTypes.Advance || o.VoucherType == VoucherVO.VoucherTypes.AccountSettle))
                voucherChequeList.AddRange(voucher.VoucherCheques);
            gcVoucherCheque.DataSource = voucherChequeList;
            gcVoucherCheque.RefreshDataSource();
            _lease.PaymentChequeCount = voucherChequeList.Count;
            tbPaymentCount.Text = _lease.PaymentTotalCount;
            btPaymentCashCount.Text = _lease.PaymentCashCount.ToString();
            btPaymentChequeCount.Text = _lease.PaymentChequeCount.ToString();
            getRealOnlyValues();
        }

        private void getRealOnlyValues()
        {
            try
            {
                // decimal.Parse throws on an empty or non-numeric box. The catch then ends the
                // method, and every field after that point keeps its old value.
                _lease.Insurance = decimal.Parse(tbInsurance.Text);
                _lease.ManagementRevenueValue = decimal.Parse(tbManagementRevenueValue.Text);
                _lease.OtherFee = decimal.Parse(tbOtherFee.Text);

                tbCashTotal.Text = AppHelper.ConvertToString(_lease.CashTotal);
                tbChequeTotal.Text = AppHelper.ConvertToString(_lease.ChequeTotal);
                tbPaymentTotal1.Text = tbPaymentTotal.Text = AppHelper.ConvertToString(_lease.PaymentTotal);
                tbFinalTotalIncludingTax.Text = AppHelper.ConvertToString(_lease.FinalTotalIncludingTax);
                tbActualRentalValue.Text = AppHelper.ConvertToString(_lease.ActualRentalValue);
                tbFinalTotal.Text = AppHelper.ConvertToString(_lease.FinalTotal);
                tbFinalTotalCheckOut.Text = AppHelper.ConvertToString(_lease.RentalValue);
                tbBalanceRemaining.Text = AppHelper.ConvertToString(_lease.BalanceRemaining);

                //سند پایانی
                if (_lease.Kind == LeaseVO.Kinds.Lease)
                    tbTenantInsuranceAmount.Text = tbInsurance.Text;
                else if (_lease.Kind == LeaseVO.Kinds.Renewal && _lease.IsPreviousInsuranceReturn)
                    tbTenantInsuranceAmount.Text = tbInsurance.Text;
                else
                    tbTenantInsuranceAmount.Text = "0";
                tbManagementRevenueAmount.Text = tbManagementRevenueValue.Text;
                tbOtherRevenueAmount.Text = tbOtherFee.Text;
                tbTenantAccountAmount.Text = AppHelper.ConvertToString(_lease.FinalTotal);
                _lease.UnearnedRevenueAmount = UnearnedRevenueAmount();
                // The earned part is the rent minus the unearned part: rent 3000 with 1000
                // unearned gives 2000 earned.
                _lease.EarnedRevenueAmount = _lease.RentalValue - _lease.UnearnedRevenueAmount;

                // Sazgar2 estates book the earned amount to the owner account and all other
                // estates book it to the revenue account; only the matching account picker stays
                // enabled.
                if (_lease?.RealEstateUnit?.RealEstate.Kind == RealEstateVO.Kinds.Sazgar2)
                {
                    stbPropertyRevenueAccount.Enabled = false;
                    stbPropertyOwnerAccount.Enabled = true;
                    tbPropertyOwnerAmount.Text = AppHelper.ConvertToString(_lease.EarnedRevenueAmount);
                }
                else
                {
                    stbPropertyOwnerAccount.Enabled = false;
                    stbPropertyRevenueAccount.Enabled = true;
                    tbPropertyRevenueAmount.Text = AppHelper.ConvertToString(_lease.EarnedRevenueAmount);
                }

                tbUnearnedRevenueAmount.Text = AppHelper.ConvertToString(_lease.UnearnedRevenueAmount);
                // A fixed-amount tax kind zeroes the lease's property tax percentage and amount,
                // then clears and disables the tax boxes.
                if (_lease.RealEstateUnit != null && _lease.RealEstateUnit.UnitType != null && _lease.RealEstateUnit.UnitType.TaxKind == RealEstateTemplateVO.TaxKinds.FixedAmount) //نوع مالیات مبلغ ثابت باشد        
                {
                    _lease.PropertyTaxPercentage = 0;
                    _lease.PropertyTaxAmount = 0;
                    stbPropertyTaxAccountAmount.Text = "";
                    stbPropertyTaxAccountAmount.Enabled = false;
                    tbPropertyTaxPercentage.Text = "";
                    tbPropertyTaxPercentage.Enabled = false;
                    stbPropertyTax.Text = "";
                    stbPropertyTax.Enabled = false;
                }
                else
                {
                    // When only the amount is known, the percentage is derived from it: 150 on
                    // rent of 3000 gives 5%. A RentalValue of 0 makes this decimal division throw,
                    // and the catch ends the method.
                    if (_lease.PropertyTaxAmount > 0 && _lease.PropertyTaxPercentage == 0)
                        _lease.PropertyTaxPercentage = 100 * _lease.PropertyTaxAmount / _lease.RentalValue;
                    if (_lease.PropertyTaxPercentage > 0)
                    {
                        // The amount is recomputed from the percentage, so a change in rent
                        // rescales it: 5% of 4000 gives 200. With a percentage of 0, the boxes
                        // keep their previous text.
                        _lease.PropertyTaxAmount = _lease.RentalValue * _lease.PropertyTaxPercentage / 100;
                        stbPropertyTaxAccountAmount.Text = tbPropertyTaxAmount.Text = AppHelper.ConvertToString(_lease.PropertyTaxAmount);
                        tbPropertyTaxPercentage.Text = AppHelper.ConvertToString(_lease.PropertyTaxPercentage);
                    }
                }

                // The management tax base is ManagementRevenueValue + OtherFee. An amount of 15 on
                // a base of 100 + 50 with no percentage gives 10%.
                if (_lease.ManagementTaxAmount > 0 && _lease.ManagementTaxPercentage == 0)
                    _lease.ManagementTaxPercentage = 100 * _lease.ManagementTaxAmount / (_lease.ManagementRevenueValue + _lease.OtherFee);
                // Unlike the property tax, this amount is always reassigned, so a percentage of 0
                // makes it 0.
                _lease.ManagementTaxAmount = (_lease.ManagementRevenueValue + _lease.OtherFee) * _lease.ManagementTaxPercentage / 100;

                stbManagementTaxAccountAmount.Text = tbManagementTaxAmount.Text = AppHelper.ConvertToString(_lease.ManagementTaxAmount);
                tbManagementTaxPercentage.Text = AppHelper.ConvertToString(_lease.ManagementTaxPercentage);
            }
            catch (Exception)
            {
            }
        }

        private decimal UnearnedRevenueAmount()
        {
            // The data manager receives the lease by ref; the result is also kept in the
            // unearnedRevenueAmount field.
            unearnedRevenueAmount = _fdm.GetUnearnedRevenueAmount(ref _lease);
            return unearnedRevenueAmount;
        }

        private void tabPaneLease_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            // Payments are refreshed only when the payments tab is selected, while endEdit and
            // getEntryVoucherNote run on every tab change.
            if (tabPaneLease.SelectedPage == tabPayments)
                gvPaymentsRefresh();
            endEdit();
            getEntryVoucherNote();
        }
        private void btnEditPayment_Click(object sender, EventArgs e)
        {
            try
            {

                Guid voucherId;
                // The grid the user last clicked, as recorded by getFocusedGrid, decides which
                // voucher is opened. A cheque row opens its parent voucher, and with neither flag
                // set nothing happens.
                if (gcVoucherChequeIsFocused)
                    voucherId = ((VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle)).VoucherMain.Id;
                else if (gcPaymentsIsFocused)
                    voucherId = ((VoucherVO)gvPayments.GetRow(gvPayments.FocusedRowHandle)).Id;
                else
                    return;

                // The dialog opens the existing voucher by its Id; its result comes back through
                // frmVoucher.Voucher, as when adding.
                new frmVoucher().VoucherShowDialog(VoucherVO.VoucherKinds.Receipt, voucherId, null, true, true, null, null, false, null, null, null, null, null, false, false, null, null);
                if (frmVoucher.Voucher != null)
                {
                    // The edited voucher replaces the entry with the same Id. Single throws when
                    // no entry or more than one matches; the list is then left unchanged and the
                    // error shown.
                    _lease.Vouchers.Remove(_lease.Vouchers.Single(o => o.Id == frmVoucher.Voucher.Id));
                    _lease.Vouchers.Add(frmVoucher.Voucher);
                    gvPaymentsRefresh();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnDeletePayment_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletion goes ahead only when this helper returns false.
                if (AppHelper.GetResultDialogResultDelete(""))
                    return;
                VoucherVO voucher;

                var message = "";
                // The cheque branch follows the recorded grid flag, while the payments branch
                // checks that the payments grid has a focused row.
                if (gcVoucherChequeIsFocused)
                {
                    voucher = ((VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle)).VoucherMain;
                    // RemoveToRecycle gives back the message shown once the grids are refreshed.
                    message = _fdm.RemoveToRecycle(voucher);
                    // The cheque row is removed from the local list, and its voucher from the lease,
                    // so gvPaymentsRefresh, which rebuilds that list from the lease vouchers, leaves
                    // it out.
                    voucherChequeList.Remove((VoucherChequeVO)gvVoucherCheque.GetRow(gvVoucherCheque.FocusedRowHandle));
                    _lease.Vouchers.Remove(voucher);
                }
                else if (gvPayments.FocusedRowHandle > -1)
                {
                    voucher = (VoucherVO)gvPayments.GetRow(gvPayments.FocusedRowHandle);
                    message = _fdm.RemoveToRecycle(voucher);
                    _lease.Vouchers.Remove(voucher);
                }
                else
                    return;

                gvPaymentsRefresh();
                AppHelper.ShowMessage(this, message);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvPayments_Click(object sender, EventArgs e)
        {
            // Each grid click updates the flags that the edit and delete buttons read.
            getFocusedGrid();
        }

        private void gvVoucherCheque_Click(object sender, EventArgs e)
        {
            getFocusedGrid();
        }

        private void stbTenantAccount_SizeChanged(object sender, EventArgs e)
        {
        }

        private void stbLeaseAccount_SelectClick(object sender, EventArgs e)
        {
            // The sender's Name is compared against eight account pickers. The dialog's
            // AppHelper.Obj goes to the matching lease account, and a result that is not an
            // AccountVO sets that account to null.
            var frm = new frmAccountingShow(frmAccountingShow.Kinds.ShowLeaseVoucherAccounts);
            frm.ShowDialog();
            if (((WinButtonEdit)sender).Name == stbPropertyOwnerAccount.Name)
                _lease.PropertyOwner = AppHelper.Obj as AccountVO;
            else if (((WinButtonEdit)sender).Name == stbPropertyRevenueAccount.Name)
                _lease.PropertyRevenue = AppHelper.Obj as AccountVO;
            else if (((WinButtonEdit)sender).Name == stbUnearnedRevenueAccount.Name)
                _lease.UnearnedRevenue = AppHelper.Obj as AccountVO;
            else if (((WinButtonEdit)sender).Name == stbTenantInsuranceAccount.Name)
                _lease.InsuranceAccount = AppHelper.Obj as AccountVO;
            else if (((WinButtonEdit)sender).Name == stbManagementRevenueAccount.Name)
                _lease.ManagementRevenue = AppHelper.Obj as AccountVO;
            else if (((WinButtonEdit)sender).Name == stbOtherFeeAccount.Name)
                _lease.OtherFeeAccount = AppHelper.Obj as AccountVO;
            else if (((WinButtonEdit)sender).Name == stbPropertyTaxAccount.Name)
                _lease.PropertyTaxAccount = AppHelper.Obj as AccountVO;
            else if (((WinButtonEdit)sender).Name == stbManagementTaxAccount.Name)
                _lease.ManagementTaxAccount = AppHelper.Obj as AccountVO;

            // setAccountName runs even when the sender matches none of the pickers.
            setAccountName();
        }

        private void getFocusedGrid()
        {
            // Exactly one flag is set when one of the grids has focus; when neither does, both
            // flags keep their earlier values.
            if (gcVoucherCheque.IsFocused)
            {
                gcVoucherChequeIsFocused = gcVoucherCheque.IsFocused;
                gcPaymentsIsFocused = false;
            }
            else if (gcPayments.IsFocused)
            {
                gcPaymentsIsFocused = gcPayments.IsFocused;
                gcVoucherChequeIsFocused = false;
            }
        }
        private void lEntryVoucherInfo_DoubleClick(object sender, EventArgs e)
        {
            // A saved entry voucher is opened by its Id; otherwise its Id is looked up by Code
            // within its voucher property. The shared AppHelper.Id carries the Id to the dialog.
            if (_lease.EntryVoucher.Id != Guid.Empty)
                AppHelper.Id = _lease.EntryVoucher.Id;
            else
                AppHelper.Id = _fdm.GetVoucherIdByCode(_lease.EntryVoucher.Code, _lease.EntryVoucher.VoucherProperty.Id);
            new frmEntryVoucher().VoucherShowDialog(AppHelper.Id, null, true, false, false);
        }

        private void LoadRealEstateTax(RealEstateUnitVO realEstateUnit)
        {
            // Without a unit and its estate, nothing is loaded.
            if (realEstateUnit == null || realEstateUnit.RealEstate == null)
                return;
            // بارگذاری مالیات موجود در واحد املاک
            readLeasePropertyTax(realEstateUnit.RealEstate.PropertyTax);
            // The estate's management tax is read after its property tax, and the tax selection
            // boxes are set from both.
            readLeaseManagementTax(realEstateUnit.RealEstate.ManagementTax);
            readTaxSelectionBoxes();
        }
    }
}
