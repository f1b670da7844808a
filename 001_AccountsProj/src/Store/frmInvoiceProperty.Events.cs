/*
 * Handles the events of the invoice-property editor, where every handler reads or updates the
 * shared `_property` object being edited. Most selection handlers open a picker through
 * `ShowEntitySelect`, check the type of the returned entity, store it on `_property` and copy its
 * name into the text box. The invoice kind chosen in `cbType` decides which taxes, pickers, check
 * boxes and tabs apply, so several handlers branch on `_property.InvoiceKind`. The list of
 * assigned users lives in `_property.PropertyUsers` and is rebound to the grid through
 * `refreshGridUsers` after each add or delete. The controls tab is built on first view by
 * borrowing the panel of a temporary invoice form.
 */
using Data.CommonMethods;
using Data.VO.Store;
using Data.VO.UserAccess;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FDM;
using AppServer.AppCode;
using WinControls;
using Data;
using Data.VO.Commons;
using Data.VO.Accounts;
using AppServer.BaseForm;
using DevExpress.XtraTab;
using AppServer.Commons;
using Data.VO.Store.StockTransfer;

namespace AccountsProj.Store
{
    public partial class frmInvoiceProperty : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Reconfigures the form for the selected invoice kind. For example, RetailSales shows
        /// `cbIsPointOfSale`, loads sales taxes into `cbContractingVat`, shows the contracting tab
        /// and leaves return-only disabled. RetailSalesReturn hides the point-of-sale box and the
        /// contracting tab, and enables return-only.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a property that has not been saved yet, which still has an empty Id, takes its
            // kind from the combo box. A saved property keeps its stored kind, and the rest of the
            // handler runs against that kind.
            if (_property.Id == Guid.Empty)
            {
                _property.InvoiceKind = (InvoiceVO.Kinds)cbType.SelectedValue;
            }
            bool invoiceTabVisible = false;

            // Return-only starts disabled on every call and is enabled again below only for the
            // two retail return kinds.
            cbIsReturnOnly.Enabled = false;
            if (_property.InvoiceKind == InvoiceVO.Kinds.Sales || _property.InvoiceKind == InvoiceVO.Kinds.RetailSales)
            {
                cbIsPointOfSale.Visible = true;
                invoiceTabVisible = true;
                _taxList = _fdm.GetTaxsBy(Data.VO.Accounts.TaxVO.TaxKinds.Sales);
            }
            else
            {
                cbIsPointOfSale.Visible = false;
            }
            if (_property.InvoiceKind == InvoiceVO.Kinds.Purchase || _property.InvoiceKind == InvoiceVO.Kinds.RetailPurchase)
            {
                _taxList = _fdm.GetTaxsBy(Data.VO.Accounts.TaxVO.TaxKinds.Purchse);
                invoiceTabVisible = true;
            }
            if (_property.InvoiceKind == InvoiceVO.Kinds.RetailPurchaseReturn || _property.InvoiceKind == InvoiceVO.Kinds.RetailSalesReturn)
            {
                cbIsReturnOnly.Enabled = true;
            }
            // `_taxList` is a field, so for kinds other than sales or purchase it still holds
            // whatever list an earlier call loaded, and that list is bound again here.
            if (_taxList != null)
            {
                cbContractingVat.DataSourceIList(_taxList);
            }
            TabContracting.PageVisible = invoiceTabVisible;
            // Rebinds the property-type checklist for the current kind and Id. This runs on every
            // call, so it follows any kind change made above.
            ExtensionMethods.BindUsersForCheckedListBoxItem_InvoicePropertyType(ref cbInvoicePropertyType, _property.InvoiceKind, _fdm, _property.Id);


        }
        private void stbUserFollowup_SelectClick(object sender, EventArgs e)
        {
            // `sender` is cast to `WinSelectionTextbox`, so this handler only works when it is
            // attached to that control type.
            AppBaseEntity entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.user_Get);
            if (entity != null)
            {
                if (entity is UserVO)
                {
                    var user = entity as UserVO;
                    stbUserFollowup.Text = user.Name;
                    _property.UserFollowup = user;
                }
            }
        }
        private void btnUserAdd_Click(object sender, EventArgs e)
        {
            // The dialog's choice is not returned from `ShowDialog`; it is read afterwards from
            // the shared `AppHelper.Obj`.
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.user_Get);
            frm.ShowDialog();
            // Any result that is not a `UserVO` ends the handler without changing the list.
            if (!(AppHelper.Obj is UserVO)) return;
            var user = AppHelper.Obj as UserVO;
            // Duplicates are detected by user Id, so adding a user who is already assigned does
            // nothing and the grid is not refreshed.
            if (!_property.PropertyUsers.Any(o => o.UserProperty.Id == user.Id))
            {
                PropertyUserVO userProperty = new PropertyUserVO();
                userProperty.UserProperty = user;
                // The link holds references in both directions, to the user and back to the
                // property that owns it.
                userProperty.InvoiceProperty = _property;

                _property.PropertyUsers.Add(userProperty);
                refreshGridUsers();
            }
        }
        private void btnUserDelete_Click(object sender, EventArgs e)
        {
            // A negative focused row handle means no data row is focused, so nothing is removed.
            if (gvUsers.FocusedRowHandle < 0)
                return;
            try
            {
                // The cast and the removal run inside the try block, so a failure is shown to the
                // user instead of propagating out of the click handler.
                var user = (PropertyUserVO)gvUsers.GetRow(gvUsers.FocusedRowHandle);
                _property.PropertyUsers.Remove(user);
                this.ShowMessage("Deleted");
                refreshGridUsers();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }

        }
        /// <summary>
        /// Rebuilds the user list and rebinds it to the grid. `Distinct` yields a new list, so
        /// `_property.PropertyUsers` is replaced rather than edited in place before the grid's data
        /// source is set to it.
        /// </summary>
        void refreshGridUsers()
        {
            _property.PropertyUsers.UnproxyList();
            _property.PropertyUsers = _property.PropertyUsers.Distinct().ToList();
            gcUsers.DataSource = _property.PropertyUsers;
            gvUsers.RefreshData();

        }

        private void stbAccountLoyaltyPoints_SelectClick(object sender, EventArgs e)
        {
            AppBaseEntity entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account_Get);
            if (entity != null)
            {
                if (entity is AccountVO)
                {
                    var account = entity as AccountVO;
                    _property.AccountLoyaltyPoints = account;
                    stbAccountLoyaltyPoints.Text = _property.AccountLoyaltyPoints?.Name;
                }
            }
        }


        /// <summary>
        /// Only Purchase and Sales open a picker. Purchase lists payment voucher properties and
        /// Sales lists received ones; any other kind leaves `entity` null, and the current value is
        /// kept.
        /// </summary>
        private void stbVoucherProperty_SelectClick(object sender, EventArgs e)
        {
            AppBaseEntity entity = null;
            if (_property.InvoiceKind == InvoiceVO.Kinds.Purchase)
            {
                entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.VoucherPropertyPayment_Get);
            }
            else if (_property.InvoiceKind == InvoiceVO.Kinds.Sales)
            {
                entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.VoucherPropertyReceived_Get);
            }
            if (entity != null)
            {
                if (entity is VoucherPropertiesVO)
                {
                    var voucherProperty = entity as VoucherPropertiesVO;
                    _property.VoucherProperty = voucherProperty;
                    stbVoucherProperty.Text = _property.VoucherProperty?.Name;
                }
            }
        }
        /// <summary>
        /// Builds the controls page the first time it is shown. The `Controls.Count == 0` check
        /// stops later visits from adding `_control` again.
        /// </summary>
        private void tabInvoiceProperty_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == TabControls && TabControls.Controls.Count == 0)
            {
                // A temporary sales invoice form is created only to supply the controls of its
                // `panelControl1` and the panel's width and height to `ControlShow`.
                frmInvoice frm = new frmInvoice();
                frm.InvoiceShow(InvoiceVO.Kinds.Sales);
                // The layout name joins the invoice-kind name and the property's English name with
                // an underscore, and the property Id is passed alongside it.
                string formName = Data.CommonMethods.HelperName.GetInvoiceName(_property.InvoiceKind)
                       + "_" + _property.EnglishName;
                _control.ControlShow(ControlVO.PropertyKinds.Invoice, _property.IgnoreLayoutDesign,
                    _property.FormControl,
                       frm.panelControl1.Controls, formName, _property.Id.ToString(),
                       frm.panelControl1.Width, frm.panelControl1.Height);
                // The temporary form is closed only after `ControlShow` has read its panel.
                frm.Close();
                TabControls.Controls.Add(_control);
            }

        }
        private void stbCustomerParent_SelectClick(object sender, EventArgs e)
        {
            AppBaseEntity entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.customerSupplier_Get);
            if (entity != null)
            {
                if (entity is CustomerSupplierVO)
                {
                    var customer = entity as CustomerSupplierVO;
                    if (customer != null)
                    {
                        _property.CustomerParent = customer;
                        stbCustomerParent.Text = _property.CustomerParent.Name;
                    }
                }
            }
        }

        private void cbClientEnforceSaving_CheckedChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Sales opens the sales-return property list; every other kind, including the retail
        /// kinds, opens the purchase-return list.
        /// </summary>
        private void stbInvoiceReturnProperty_SelectClick(object sender, EventArgs e)
        {
            AppBaseEntity entity = null;
            if (_property.InvoiceKind == InvoiceVO.Kinds.Sales)
            {
                entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.invoiceSalesReturnProperty_GET);
            }
            else
            {
                entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.InvoicePurchaseReturnProperty_Get);
            }
            if (entity != null)
            {
                if (entity is InvoicePropertiesVO)
                {
                    var property = entity as InvoicePropertiesVO;
                    _property.InvoiceReturnProperty = property;
                    stbInvoiceReturnProperty.Text = _property.InvoiceReturnProperty.Name;
                }
            }
        }

        private void stbContractingRetentionAccount_SelectClick(object sender, EventArgs e)
        {
            // The `as AccountVO` cast turns any non-account result into null, so one null check
            // covers both a cancelled picker and a wrong type.
            var entity = ((sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account_Get)) as AccountVO;
            if (entity != null)
            {
                _property.AccountRetention = entity;
                (sender as WinSelectionTextbox).Text = entity.Name;
            }

        }

        private void stbContractingAdvanceAccount_SelectClick(object sender, EventArgs e)
        {
            var entity = ((sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account_Get)) as AccountVO;
            if (entity != null)
            {
                _property.AccountAdvance = entity;
                (sender as WinSelectionTextbox).Text = entity.Name;
            }
        }

        /// <summary>
        /// Only Purchase and Sales have a contracting VAT picker. Every other kind, including the
        /// retail ones, returns before any picker opens.
        /// </summary>
        private void stbContractingVat_SelectClick(object sender, EventArgs e)
        {
            AppBaseEntity entity = null;
            if (_property.InvoiceKind == InvoiceVO.Kinds.Purchase)
            {
                entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.TaxPurchase_Get);
            }
            else if (_property.InvoiceKind == InvoiceVO.Kinds.Sales)
            {
                entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.TaxSales_Get);
            }
            else
            {
                return;
            }
            var tax = entity as TaxVO;
            if (tax != null)
            {
                _property.ContractingVat = tax;
                (sender as WinSelectionTextbox).Text = tax.Name;
            }
        }

        private void stbSettlementAccount_SelectClick(object sender, EventArgs e)
        {
            AppBaseEntity entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account_Get);
            if (entity != null)
            {
                if (entity is AccountVO)
                {
                    var account = entity as AccountVO;
                    _property.SettlementAccount = account;
                    stbSettlementAccount.Text = _property.SettlementAccount?.Name;
                }
            }

        }

        private void frmInvoiceProperty_Shown(object sender, EventArgs e)
        {


        }

        private void stbDefaultTax_SelectClick(object sender, EventArgs e)
        {
            // This picker always lists sales taxes, whatever the invoice kind.
            var tax = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.TaxSales_Get) as TaxVO;
            if (tax != null)
            {
                _property.DefaultTax = tax;
                stbDefaultTax.Text = _property.DefaultTax?.Name;
            }
        }

        private void stbDeliveryTempAccount_SelectClick(object sender, EventArgs e)
        {
            AppBaseEntity entity = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account_Get);
            if (entity != null)
            {
                if (entity is AccountVO)
                {
                    var account = entity as AccountVO;
                    _property.DeliveryTempAccount = account;
                    stbDeliveryTempAccount.Text = _property.DeliveryTempAccount?.Name;
                }
            }
        }

        /// <summary>
        /// Fires when auto-adding is toggled and also tests `cbIsClientCompulsory`. When either box
        /// is checked and no customer parent is set, it warns and moves focus to the parent
        /// selector but leaves the check box as it is.
        /// </summary>
        private void cbCustomerAutoAdding_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCustomerAutoAdding.Checked || cbIsClientCompulsory.Checked)
            {
                if (_property.CustomerParent == null)
                {
                    this.ShowMessage("Please select Customer Parent");
                    stbCustomerParent.Focus();
                }
            }
        }

        private void stbStockTransferProperty_SelectClick(object sender, EventArgs e)
        {
            // Only a `StockTransferPropertyVO` result is accepted. Anything else leaves both the
            // text box and `_property` unchanged.
            var result = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.StockTransferSTBProperty_Get);
            if (result != null)
            {
                if (result is StockTransferPropertyVO)
                {
                    var property = result as StockTransferPropertyVO;
                    stbStockTransferProperty.Text = property.Name;
                    _property.StockTransferProperty = property;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container when called with `disposing` true, then
        /// passes the call on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
