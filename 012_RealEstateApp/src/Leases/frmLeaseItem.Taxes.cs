/*
 * Event handlers of the lease form that keep the shared _lease object in step with its tax, unit,
 * order, invoice and additional-fee controls. Tax pickers and the percentage and amount boxes
 * write into _lease, refresh the selection boxes through readTaxSelectionBoxes and then call
 * getRealOnlyValues so the derived figures follow. Unit, order and invoice buttons hand the grids
 * and _lease by ref to LeaseHelper, OrderHelper and InvoiceHelper, with _fdm as the data gateway.
 * Selection dialogs pass their result back through AppHelper.Id or AppHelper.Obj, so those values
 * are read right after the dialog closes. Most actions that change data catch exceptions and
 * report them through AppHelper.ShowException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using DevExpress.XtraNavBar;
using Data.VO.RealEstate;
using DevExpress.XtraGrid.Columns;
using AccountsProj.Accounts;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using Data.VO.Accounts;
using DevExpress.XtraGrid.Views.Base;
using Data.VO.Settings;
using FDM.RealEstate;
using AccountsProj.Orders;
using Data.VO.HR;
using Data.VO.Maintenance;
using Data.VO.Store;
using FDM;
using AccountsProj.Common;
using DevExpress.Data;
using DevExpress.XtraPivotGrid;

namespace RealEstateApp.Leases
{
    public partial class frmLeaseItem : AppFormBase
    {
        /// <summary>
        /// Opens the check-out voucher; when it has no Id yet, the Id is looked up by its code and
        /// voucher property, and either way it is passed through AppHelper.Id to frmEntryVoucher.
        /// </summary>
        void lCheckOutNote_Click(object sender, EventArgs e)
        {
            if (_lease.EntryVoucherCheckOut == null) return;
            if (_lease.EntryVoucherCheckOut.Id != Guid.Empty) AppHelper.Id = _lease.EntryVoucherCheckOut.Id;
            else AppHelper.Id = _fdm.GetVoucherIdByCode(_lease.EntryVoucherCheckOut.Code, _lease.EntryVoucherCheckOut.VoucherProperty.Id);
            new frmEntryVoucher().VoucherShowDialog(AppHelper.Id);
        }
        /// <summary>
        /// Copies the refund flag and the four tax and account names from _lease into their boxes;
        /// a null tax or account leaves its box empty through the null-conditional.
        /// </summary>
        private void readTaxSelectionBoxes()
        {
            cbTaxRefund.Checked = _lease.IsTaxRefund;
            stbPropertyTax.Text = _lease.PropertyTax?.Name;
            stbPropertyTaxAccount.Text = _lease.PropertyTaxAccount?.Name;
            stbManagementTax.Text = _lease.ManagementTax?.Name;
            stbManagementTaxAccount.Text = _lease.ManagementTaxAccount?.Name;
        }

        void stbPropertyTax_SelectClick(object sender, EventArgs e)
        {
            TaxVO propertyTax = (sender as WinControls.WinButtonEdit)
                    .ShowEntitySelect(frmServerSelect.Kinds.Taxes) as TaxVO;
            if (propertyTax != null) readLeasePropertyTax(propertyTax);
        }

        /// <summary>
        /// Applies a picked property tax: the account comes from the tax's AccountTax, then the
        /// tax, the percentage box and PropertyTaxPercentage take the tax's values before
        /// getRealOnlyValues recomputes.
        /// </summary>
        private void readLeasePropertyTax(TaxVO propertyTax)
        {
            _lease.PropertyTaxAccount = propertyTax?.AccountTax;
            readTaxSelectionBoxes();
            // With a null tax the account is cleared and the boxes refreshed, but PropertyTax and
            // its percentage keep their earlier values.
            if (propertyTax == null) return;
            _lease.PropertyTax = propertyTax;
            readTaxSelectionBoxes();
            tbPropertyTaxPercentage.Text = propertyTax.PercentageTax.ConvertToString();
            _lease.PropertyTaxPercentage = propertyTax.PercentageTax;
            getRealOnlyValues();
        }

        void stbManagementTax_SelectClick(object sender, EventArgs e)
        {
            TaxVO managementTax = (sender as WinControls.WinButtonEdit)
                    .ShowEntitySelect(frmServerSelect.Kinds.Taxes) as TaxVO;
            if (managementTax != null) readLeaseManagementTax(managementTax);
        }

        /// <summary>
        /// Same path as the property tax, except that a null tax returns before anything on _lease
        /// changes.
        /// </summary>
        private void readLeaseManagementTax(TaxVO managementTax)
        {
            if (managementTax == null) return;
            _lease.ManagementTax = managementTax;
            _lease.ManagementTaxAccount = managementTax?.AccountTax;
            readTaxSelectionBoxes();
            // The percentage text box is written here so it shows the new rate at once.
            tbManagementTaxPercentage.Text = managementTax.PercentageTax.ConvertToString();
            _lease.ManagementTaxPercentage = managementTax.PercentageTax;
            getRealOnlyValues();
        }
        /// <summary>
        /// One handler serves the four tax boxes, told apart by the sender's control name. Typing
        /// an amount zeroes the matching percentage: entering 500 in tbPropertyTaxAmount stores
        /// PropertyTaxAmount 500 and PropertyTaxPercentage 0. Typing a percentage leaves the amount
        /// as it was.
        /// </summary>
        void tbTax_Leave(object sender, EventArgs e)
        {
            if ((sender as WinControls.WinTextBox).Name == "tbPropertyTaxPercentage")
            {
                _lease.PropertyTaxPercentage = tbPropertyTaxPercentage.Text.ConvertDecimal();
            }
            else if ((sender as WinControls.WinTextBox).Name == "tbPropertyTaxAmount")
            {
                _lease.PropertyTaxAmount = tbPropertyTaxAmount.Text.ConvertDecimal();
                _lease.PropertyTaxPercentage = 0;
            }
            else if ((sender as WinControls.WinTextBox).Name == "tbManagementTaxPercentage")
            {
                _lease.ManagementTaxPercentage = tbManagementTaxPercentage.Text.ConvertDecimal();
            }
            else if ((sender as WinControls.WinTextBox).Name == "tbManagementTaxAmount")
            {
                _lease.ManagementTaxAmount = tbManagementTaxAmount.Text.ConvertDecimal();
                _lease.ManagementTaxPercentage = 0;
            }
            // Runs after every branch, including a sender whose name matches none of the four.
            getRealOnlyValues();
        }

        void tbTax_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the box the same way as leaving it, so the value applies without a
            // focus change.
            if (e.KeyCode == Keys.Return) tbTax_Leave(sender, e);
        }
        /// <summary>
        /// Builds default notes from the lease code, unit code, unit name and tenant name, but only
        /// when the entry note is empty and the lease has a unit, so a typed note is not
        /// overwritten. The check-out note is the entry note with a prefix, in the wording chosen
        /// by AppHelper.RightToLeft.
        /// </summary>
        void getEntryVoucherNote()
        {
            if (!String.IsNullOrEmpty(tbEntryVoucherNote.Text)) return;
            if (_lease.RealEstateUnit == null) return;
            if (AppHelper.RightToLeft)
            {
                tbEntryVoucherNote.Text = ": كود العقد " + _lease.Code + ", : كود الوحدة " + _lease.RealEstateUnit.Code + ", اسم الوحدة:  " + _lease.RealEstateUnit.Name + ", اسم المستأجر: " + _lease.Tenant?.Name;
                tbCheckOutNote.Text = " بيان إنهاء العقد" + tbEntryVoucherNote.Text;
            }
            else
            {
                // A null tenant name adds nothing to the concatenated text.
                tbEntryVoucherNote.Text = " Lease Code " + _lease.Code + ", Unit Code " + _lease.RealEstateUnit.Code + ", Unit Name " + _lease.RealEstateUnit.Name + ", Tenant Name " + _lease.Tenant?.Name;
                tbCheckOutNote.Text = "Check Out Note :" + tbEntryVoucherNote.Text;
            }
        }

        void btnUnitsAdd_Click(object sender, EventArgs e)
        {
            // AddUnit is called after the select dialog closes and works on the grid and lease
            // passed by ref.
            ShowFormDialog<frmLeaseSelect>();
            LeaseHelper.AddUnit(ref gcUnits, ref _lease, _fdm);
        }

        void cbIsMultiUnits_CheckedChanged(object sender, EventArgs e)
        {
            // One checkbox drives both the group's expanded state and whether the units panel is
            // enabled; the grid is rebound to LeaseUnits in either case.
            navBarGroup1.Expanded = pcUnits.Enabled = cbIsMultiUnits.Checked;
            gcUnits.DataSource = _lease.LeaseUnits;
        }

        void btnUnitsDelete_Click(object sender, EventArgs e)
        {
            LeaseHelper.DeleteUnit(ref gvUnits, ref gcUnits, ref _lease);
        }

        void BtnAddOrder_Click(object sender, EventArgs e)
        {
            OrderHelper.OrderAdd(ref _lease, ref gvOrderIndex, _fdm);
        }

        void BtnDeleteOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is deleted unless the user answers Yes; the grid is reloaded after the
                // returned message is shown.
                if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                string message = OrderHelper.OrderDelete(ref gvOrderIndex, _fdm);
                AppHelper.ShowMessage(this, message);
                gvOrderIndexRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        void GvOrderIndex_DoubleClick(object sender, EventArgs e)
        {
            OrderHelper.OrderEdit(ref gvOrderIndex);
        }
        void BtnInvoiceAdd_Click(object sender, EventArgs e)
        {
            try
            {
                InvoicePropertiesVO storeInvoiceProperty = null;
                // The invoice property comes from the real estate setting, re-read on every click;
                // without a setting it falls back to the first lease order's order property, and
                // stays null when there are no orders.
                _realEstateSetting = _fdm.GetRealEstateSetting();
                if (_realEstateSetting != null) storeInvoiceProperty = _realEstateSetting.InvoiceProperty;
                else
                    if (_realEstateSetting == null && _lease.LeaseOrders != null && _lease.LeaseOrders.Count > 0)
                    storeInvoiceProperty = _lease.LeaseOrders[0].LeaseOrder.OrderProperty.InvoiceProperty;
                InvoiceHelper.InvoiceAdd(ref _lease, ref gvInvoices, _fdm, storeInvoiceProperty);
                gvInvoiceRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void BtnInvoiceDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                // Works on the focused row; the message returned by RemoveInvoiceToRecycle is
                // shown before the grid is reloaded.
                InvoiceVO invoice = (InvoiceVO)gvInvoices.GetRow(gvInvoices.FocusedRowHandle);
                invoice.ShowDeleteConfirm();
                String message = _fdm.RemoveInvoiceToRecycle(invoice);
                AppHelper.ShowMessage(this, message);
                gvInvoiceRefresh();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        void cbTaxRefund_CheckedChanged(object sender, EventArgs e)
        {
            // beginEditCheckOut runs before the refund calculation on every toggle.
            beginEditCheckOut();
            taxRefundCalculation();
        }
        void gvInvoices_DoubleClick(object sender, EventArgs e)
        {
            InvoiceHelper.InvoiceEdit(ref gvInvoices, true, null, _lease);
        }
        private void btnAddAddationalFees_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is limited to deduction-fee entries; when AppHelper.Obj does not then
                // hold an HRDictionaryVO, no row is added.
                frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.OneOffCalculationSettings,
                        HRDictionaryVO.EntityKinds.DeductionFee);
                frm.ShowDialog();
                HRDictionaryVO additionalFee = AppHelper.Obj as HRDictionaryVO;
                if (additionalFee != null)
                {
                    // The new lease fee takes its amount and note from the dictionary entry as
                    // starting values.
                    LeaseAdditionalFeeVO leasAdditionalFee = new LeaseAdditionalFeeVO();
                    leasAdditionalFee.AdditionalFee = additionalFee;
                    leasAdditionalFee.Amount = additionalFee.Amount;
                    leasAdditionalFee.Note = additionalFee.Note;
                    ((IList<LeaseAdditionalFeeVO>)gvAddationalFees.DataSource).Add(leasAdditionalFee);
                    // The row was added straight to the grid's bound list, which must be an
                    // IList<LeaseAdditionalFeeVO>; RefreshData makes the grid show it.
                    gvAddationalFees.RefreshData();
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnDeleteAddationalFees_Click(object sender, EventArgs e)
        {
            // An empty grid has no row to remove, so it returns first.
            if (gvAddationalFees.RowCount == 0) return;
            LeaseAdditionalFeeVO leasAdditionalFee = (LeaseAdditionalFeeVO)gvAddationalFees.GetRow(gvAddationalFees.FocusedRowHandle);
            // The removal is skipped when the helper returns true for the fee's name.
            if (AppHelper.GetResultDialogResultDelete(leasAdditionalFee.AdditionalFee.Name)) return;
            ((IList<LeaseAdditionalFeeVO>)gvAddationalFees.DataSource).Remove(leasAdditionalFee);
            gvAddationalFees.RefreshData();
        }

        void GvInvoices_RowStyle(object sender, RowStyleEventArgs e)
        {
            // Row styling for the invoices grid is left to InvoiceHelper.
            InvoiceHelper.GridViewInvoices_RowStyle(e, ref gvInvoices);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base class
            // disposes.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
