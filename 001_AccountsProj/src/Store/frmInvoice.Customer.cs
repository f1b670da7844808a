/*
 * Fills in the customer, supplier and ledger accounts of the invoice held in _invoice, and handles
 * the picker dialogs for discount account, follow-up, representative and shipping address. It also
 * builds the extra toolbar buttons, recovers from a failed save through fraction settlement, runs
 * the print/close/new steps after a save, imports items and serial numbers from Excel, and sets up
 * the invoice grid. Most handlers read and write the shared _invoice and then refresh a text box
 * or grid from it. Account and representative pickers receive the current text through
 * AppHelper.Code, and their choice is read back from AppHelper.Obj after ShowDialog returns. The
 * save path keeps the toolbar disabled while it runs and clears _requestIsSent when it finishes.
 */
using AppServer;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Common;
using AppServer.AppCode;
using FDM.Store;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using Data;
using Data.VO.Commons;
using AccountsProj.PointOfSale;
using Data.VO.Settings;
using FDM;
using FDM.Accounts;
using AccountsProj.Properties;
using AppServer.BaseForm;
using AppServer.ExcelSheet;
using AppServer.XtraGrid;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Store;

namespace AccountsProj.Store
{
    public partial class frmInvoice : AppFormBase
    {
        #region Methods

        /// <summary>
        /// Takes a picked customer/supplier or a bare account and places the resulting account on
        /// the debit or credit side, depending on the invoice type in cbType and on _invoice.Kind.
        /// accountCreditOptional is used only for ForItem invoices, and only when no account is
        /// found any other way.
        /// </summary>
        private void setCustomer_Account(AppBaseEntity appBaseEntity, AccountVO accountCreditOptional = null)
        {
            // Every later branch casts cbType.SelectedValue to InvoiceTypes, so the method stops
            // here, before any cast.
            if (cbType.SelectedValue == null)
            {
                AppHelper.ShowMessage("Please Select a Type");
                return;
            }

            var customerSupplier = appBaseEntity as CustomerSupplierVO;

            if (customerSupplier != null)
            {
                // Changing to a different customer on a saved Credit invoice moves its vouchers to
                // the new customer through _fdm, then reloads the payments grid. If the user
                // answers No, the method returns and the old customer stays.
                if (_invoice.Id != Guid.Empty && _invoice.CustomerSupplier != null &&
                    _invoice.CustomerSupplier.Id != customerSupplier.Id && (InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.Credit)
                {
                    if (AppHelper.ConfirmCustomerChange_InvoiceVouchers(_invoice) == DialogResult.No)
                        return;

                    _invoice.CustomerSupplier = customerSupplier;
                    AppHelper.ShowMessage(this, _fdm.InvoiceVouchers_SetCustomerAccount(ref _invoice));
                    gvPaymentsRefresh();
                }
                // Every picked customer/supplier is stored here: the first pick, the same one
                // again, and any non-Credit type. If a bare account is passed, the current
                // customer is left unchanged.
                _invoice.CustomerSupplier = customerSupplier;
            }

            if (_invoice.CustomerSupplier != null && (InvoiceVO.InvoiceTypes)cbType.SelectedValue != InvoiceVO.InvoiceTypes.Auto)
            {
                stbCustomer.Text = _invoice.CustomerSupplier?.Name;
                // The due date is the invoice date plus the customer's credit days, so picking a
                // customer again gives the same date. For example, 30 credit days on the 1st gives
                // the 31st.
                dtDueDate.Value = dtInvoiceDate.Value.AddDays(_invoice.CustomerSupplier.CreditDays);

            }
            else if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.Auto)
            {
                stbCustomer.Text = _invoice.CustomerSupplier?.Name;
                _invoice.ClientName = stbCustomer.Text;
                if (gridViewInvoice.DataSource != null)
                {
                    if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>).Any(o =>
                            o.Item != null && o.Item.ItemClass.Unproxy()?.Subscription == true))
                    {
                        // Each item whose class is a subscription gets the current customer as its
                        // subscriber. RefreshData then redraws the rows with the new values.
                        foreach (var item in (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Where(o => o.Item != null && o.Item.ItemClass?.Subscription == true).ToList())
                        {
                            item.InvoiceItemSubscription.Subscriber = _invoice.CustomerSupplier;
                        }
                        gridViewInvoice.RefreshData();
                    }
                }
                return;
            }


            // AccountDebit
            AccountVO customerAccount = null;
            // When no customer is set, the entity passed in may itself be the account, as when an
            // account is picked directly.
            if (_invoice.CustomerSupplier == null)
            {
                customerAccount = appBaseEntity as AccountVO;//customer is account

            }
            // The customer's own account is preferred, and the parent's account is used only when
            // it has none. customerAccount can still be null here, and that null is then written
            // to the chosen side.
            if (customerAccount == null && _invoice.CustomerSupplier != null && _invoice.CustomerSupplier.Account != null)
                customerAccount = _invoice.CustomerSupplier.Account;
            else if (customerAccount == null && _invoice.CustomerSupplier?.Parent != null)
            {
                // Parent and its Account are unproxied before use so the account read below is the
                // loaded object rather than a lazy proxy. This branch runs only when the customer
                // or supplier has no account of its own, so the parent's account stands in for it;
                // one with no group keeps no account here.
                _invoice.CustomerSupplier.Parent = _invoice.CustomerSupplier.Parent.Unproxy();
                _invoice.CustomerSupplier.Parent.Account = _invoice.CustomerSupplier.Parent.Account.Unproxy();
                customerAccount = _invoice.CustomerSupplier.Parent.Account;
            }

            // The customer goes on the debit side for Credit sell-item invoices, and for the two
            // buy-service kinds whatever the type. For example, Credit with SellItem sets
            // AccountDebit, while Credit with SellService falls to the next branch and sets
            // AccountCredit.
            if ((((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.Credit && _invoice.Kind == InvoiceVO.Kinds.SellItem)
                || _invoice.Kind == InvoiceVO.Kinds.BuyService || _invoice.Kind == InvoiceVO.Kinds.ServiceBuyInvoiceFromPurchaseRequestWithoutBillOfQty) // "Credit"
                )
            {
                _invoice.AccountDebit = customerAccount;
                stbAccountDebit.Text = _invoice.AccountDebit?.Code + ":" + _invoice.AccountDebit?.Name + " \\ " +
                                       _invoice.CustomerSupplier?.Name;
            }
            else if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.Credit) // "Credit")
            {
                _invoice.AccountCredit = customerAccount;
                stbAccountCredit.Text = _invoice.AccountCredit?.Code + ":" + _invoice.AccountCredit?.Name + " \\ " + _invoice.CustomerSupplier?.Name;
            }

            // For ForItem invoices only the two service kinds take an account: SellService on the
            // credit side and BuyService on the debit side. Other kinds keep both accounts as they
            // are. Both labels are rewritten, so each one shows its current account even if only
            // one changed.
            if ((InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.ForItem)
            {
                if (customerAccount == null)
                {
                    customerAccount = accountCreditOptional;
                }

                if (_invoice.Kind == InvoiceVO.Kinds.SellService)
                {
                    _invoice.AccountCredit = customerAccount;
                }
                else if (_invoice.Kind == InvoiceVO.Kinds.BuyService)
                {
                    _invoice.AccountDebit = customerAccount;
                }

                stbAccountCredit.Text = _invoice.AccountCredit?.Code + ":" + _invoice.AccountCredit?.Name + " \\ " + _invoice.CustomerSupplier?.Name;
                stbAccountDebit.Text = _invoice.AccountDebit?.Code + ":" + _invoice.AccountDebit?.Name + " \\ " + _invoice.CustomerSupplier?.Name;

            }

            // When an account was picked directly on a Credit invoice, the customer box shows that
            // account's name instead.
            if (_invoice.CustomerSupplier == null && (InvoiceVO.InvoiceTypes)cbType.SelectedValue == InvoiceVO.InvoiceTypes.Credit)
                stbCustomer.Text = customerAccount?.Name;

              // This runs on every path that did not return early, so items get their subscriber
              // for non-Auto types as well.
              AppInvoiceHelper.InsertSubscriberToInvoiceItem(ref _invoice, ref gridViewInvoice);
        }

        /// <summary>
        /// AppHelper.Code seeds the account picker with the current text. The picker's result is
        /// stored even when it is null, but the label is only rewritten when an account was chosen.
        /// </summary>
        private void stbDiscountAcc_SelectClick(object sender, EventArgs e)
        {
            AppHelper.Code = stbDiscountAcc.Text;
            frmServerSelect f = new frmServerSelect(frmServerSelect.Kinds.Account);
            f.ShowDialog();
            _invoice.AccountDiscount = AppHelper.Obj as AccountVO;
            if (_invoice.AccountDiscount == null)
                return;
            stbDiscountAcc.Text = _invoice.AccountDiscount.Code + " : " + _invoice.AccountDiscount.Name;
        }

        /// <summary>
        /// After the follow-up dialog, the box shows the status of the last follow-up in the list,
        /// if there is one.
        /// </summary>
        private void stbFollowUp_SelectClick(object sender, EventArgs e)
        {
            (this).ShowFormDialog<AccountsProj.Accounts.frmVoucherFollowup>(_invoice);

            if (_invoice.Followups != null && _invoice.Followups.Count > 0)
                stbFollowUp.Text = _invoice.Followups[_invoice.Followups.Count - 1].Status.ToString();
        }

        private void stbRepresentative_SelectClick(object sender, EventArgs e)
        {
            try
            {
                // An emptied customer box clears CustomerSupplier, so the representative picker is
                // passed null rather than the customer whose name was erased.
                if (string.IsNullOrEmpty(stbCustomer.Text))
                {
                    _invoice.CustomerSupplier = null;
                }
                AppHelper.Code = stbRepresentative.Text;
                frmAccountingShow f = new frmAccountingShow(frmAccountingShow.Kinds.Representative, _invoice.CustomerSupplier, null);
                AppHelper.Code = stbRepresentative.Text;
                f.ShowDialog();

                RepresentativeVO representative = AppHelper.Obj as RepresentativeVO;
                // If the dialog is closed without a choice, the current representative and its
                // label are kept.
                if (representative == null)
                {
                    return;
                }
                _invoice.Representative = representative;
                stbRepresentative.Text = _invoice.Representative != null ? _invoice.Representative.Code + " : " + _invoice.Representative.Name : "";
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void stbShippingAddress_SelectClick(object sender, EventArgs e)
        {
            // The contact picker needs a customer that has a contact list, so without one the
            // handler does nothing.
            if (_invoice == null || _invoice.CustomerSupplier == null || _invoice.CustomerSupplier.ContactList == null)
                return;
            frmContactSelect f = new frmContactSelect();
            f.ShowContactListForCustomer(_invoice.CustomerSupplier, stbShippingAddress.Text);
            // The dialog hands back a customer object, and it replaces the one on the invoice even
            // when no contact was chosen.
            _invoice.CustomerSupplier = f.CustomerSupplier;
            _invoice.ShippingAddress = f.Contact;

            if (_invoice.ShippingAddress == null)
                return;
            stbShippingAddress.Text = _invoice.ShippingAddress.Name;
        }

        private void tbInvoiceDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter moves focus on to the tax total box.
            if (e.KeyCode == Keys.Return)
                tbInvoiceTaxTotal.Focus();
        }

        private void tbInvoiceDiscount_Leave(object sender, EventArgs e)
        {
            // The discount is spread only when there is text, at least one grid row, ActiveControl
            // is still the discount box, and no earlier calculation is still running.
            // totalDiscount and isStillCalculating are passed by ref, so the helper updates the
            // form's copies.
            if (tbInvoiceDiscount.Text == string.Empty || gridViewInvoice.RowCount == 0 ||
                !ActiveControl.Name.Equals(tbInvoiceDiscount.Name) || isStillCalculating)
                return;
            AppInvoiceHelper.InvoiceDiscount(cbIsDiscountInclusiveTax.Checked, _fdm, ref gridViewInvoice, ref totalDiscount, ref isStillCalculating, tbInvoiceDiscount.Text, _invoice.TotalGross, _invoice.InvoiceTotal);
        }

        /// <summary>
        /// Inserts New, Post and Payments at fixed toolbar positions 2, 10 and 11, so each index
        /// depends on the items already in tsInvoice. In right-to-left layout the captions and tab
        /// titles switch to Arabic, and the serial number tab is hidden.
        /// </summary>
        private void toolStripItems()
        {
            //New
            ToolStripButton tbNew = new ToolStripButton();
            tbNew.Text = "New";
            if (RightToLeft == RightToLeft.Yes)
            {
                tbNew.Text = "جديد";
                tabPageInvoice.Text = "الفاتورة";
                tabPageLinks.Text = "ملفات";
                tabPageSerialNumber.Text = "الأرقام التسلسلية";
                tabPageSerialNumber.PageVisible = false;
                tabPayments.Text = "الدفعات";
                tabReturnInvoice.Text = HelperName.ReturnInvoices;
            }
            tbNew.Name = "btnNew";
            tbNew.TextImageRelation = TextImageRelation.ImageAboveText;
            tbNew.ImageTransparentColor = Color.Magenta;

            tbNew.Image = (Image)Resources.NewRecord;
            tsInvoice.Items.Insert(2, tbNew);

            //Post
            tbNew = new ToolStripButton();
            tbNew.Name = "btnPost";
            tbNew.Text = "Post";
            if (RightToLeft == RightToLeft.Yes)
            {
                tbNew.Text = "ترحيل";
            }
            tbNew.TextImageRelation = TextImageRelation.ImageAboveText;
            tbNew.ImageTransparentColor = Color.Magenta;

            tbNew.Image = Resources.Post;
            tsInvoice.Items.Insert(10, tbNew);

            //Payments
            tbNew = new ToolStripButton();
            tbNew.Name = "btnPayments";
            tbNew.Text = "Payments";
            if (RightToLeft == RightToLeft.Yes)
            {
                tbNew.Text = "دفعات";
            }
            tbNew.TextImageRelation = TextImageRelation.ImageAboveText;
            tbNew.ImageTransparentColor = Color.Magenta;

            tbNew.Image = AppServer.Properties.Resources.Payments;
            tsInvoice.Items.Insert(11, tbNew);

            tsInvoice.AddToolStripImport();
            tsInvoice.AddToolStripAuditing();

            tsInvoice.AddToolStripReturnInvoice();

            // The button is found by the Name set above, and it is hidden when the current user
            // lacks the post permission for this form.
            if (!_fdm.GetUserFormTabStatus("frmPost", AppHelper.CurrentUser.Id, "frmInvoicePost"))
            {
                tsInvoice.Items["btnPost"].Visible = false;
            }
            tsInvoice.AddToolStripTransactionsLock(Convert.ToString(_kind));
        }

        /// <summary>
        /// Handles an exception from a save. Only the fraction-amount validation error leads to
        /// settlement; any other error is shown at once. When settlement returns a message, the
        /// invoice is saved again and the post-save steps run.
        /// </summary>
        private async void InvoiceFractionSettlementSave(Exception ex)
        {
            try
            {
                if (ex.HResult != (int)AppExceptionHandling.CheckFractionAmountValidation)
                    AppHelper.ShowException(ex);

                if (ex.HResult == (int)AppExceptionHandling.CheckFractionAmountValidation)
                {
                    tsInvoice.Enabled = false;

                    msg = AppInvoiceHelper.FractionSettlement(ref _invoice, ex);
                    if (string.IsNullOrEmpty(msg))
                    {
                        AppHelper.ShowException(ex);

                    }
                    if (!string.IsNullOrEmpty(msg))
                    {
                        // The post-anyway choice is copied onto the invoice only for this retry,
                        // and the flag is reset after the second save.
                        if (_isInvoicePostAnyway)
                        {
                            _invoice.PostAnyway = _isInvoicePostAnyway;
                        }
                        await PersistInvoice();
                        afterPersistInvoice();
                        _isInvoicePostAnyway = false;
                    }

                }
                else if (msg.Length > 0)
                    AppHelper.ShowMessage(msg);

                _requestIsSent = false;

                // Voucher items whose Id is still empty are removed from the voucher, so only
                // items that carry an Id remain.
                if (_invoice.Voucher != null && _invoice.Voucher.VoucherItems != null)
                    foreach (var voucherItem in _invoice.Voucher.VoucherItems
                        .Where(o => o.Id == Guid.Empty)
                        .ToList())
                        _invoice.Voucher.VoucherItems.Remove(voucherItem);

                return;
            }
            catch (Exception exception)
            {
                AppHelper.ShowException(exception);
            }
            finally
            {
                // This also runs after the early return and after an exception, so the toolbar is
                // enabled again and the request flag is always cleared.
                _requestIsSent = false;
                tsInvoice.Enabled = true;
            }
        }

        /// <summary>
        /// Runs after a successful save, in this order: show the message, print if set, close if
        /// asked, otherwise reset for a new invoice and edit again.
        /// </summary>
        private void afterPersistInvoice()
        {
            _requestIsSent = false;
            tsInvoice.Enabled = true;

            AppHelper.ShowMessage(this, msg);

            if (_invoice.InvoiceProperty.PrintAfterSave) // Auto Print
            {
                invoicePrint();
                PrintAfterSave(_invoice.InvoiceProperty.PrintAfterSave);
            }

            if (_closeAfterSave)
            {
                // Closing the form returns here, so BeginEdit is not reached after Close.
                Close();
                return;
            }
            // The invoice properties are kept in _invoiceProperty, and _invoice is set to null
            // before BeginEdit runs.
            if (_isNew || _invoice.InvoiceProperty.NewAfterPrint) // New after save
            {
                _invoiceProperty = _invoice.InvoiceProperty;
                _invoice = null;
            }
            BeginEdit();
        }

        private void ImportItemsFromExcel()
        {
            ExcelHelper excelHelper = new ExcelHelper();

            DataTable dtExcel = excelHelper.OpenExcelFile();

            endEdit(); // For End Editing currently all grids and insert it to data source

            // Items are inserted relative to the focused row and built from the form's current
            // price, quantity, unit, store and tax settings.
            AppInvoiceHelper.ImportItemsFromExcel(dtExcel, ref gridViewInvoice, ref _invoice,
                ref insertItemSerialNumber, gridViewInvoice.FocusedRowHandle, _itemPrice, _itemQuantity, secondaryUnit, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, _fdm);

            endEdit(); // Then rebind it again

            // Shows the form-level msg, which this method does not set.
            AppHelper.ShowMessage(this, msg);
        }

        private void ImportSerialNumbersFromExcel()
        {
            ExcelHelper excelHelper = new ExcelHelper();
            DataTable dtExcel = excelHelper.OpenExcelFile();
            // Serial numbers are imported into the focused row's item, so a row must be focused.
            InvoiceItemVO focusedItem = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle];
            string msgSerial = _fdm.ImportSerialNumbersFromExcel(ref focusedItem, dtExcel);
            // SellItem and BuyService show the outgoing serial list; every other kind shows the
            // incoming list.
            if (focusedItem.Invoice.Kind == InvoiceVO.Kinds.SellItem || focusedItem.Invoice.Kind == InvoiceVO.Kinds.BuyService) // تصدير
            {
                gcSerialNumber.DataSource = focusedItem.ItemSerialNumbersOut;
            }
            else // استيراد
            {
                gcSerialNumber.DataSource = focusedItem.ItemSerialNumbersIn;
            }
            gvSerialNumber.RefreshData(); AppHelper.ShowMessage(this, msgSerial);
        }

        private void invoicePrint()
        {
            try
            {
                // A voucher with Code 0 is fetched again by its Id before printing, so the print
                // uses the stored copy.
                if (_invoice.Voucher != null && _invoice.Voucher.Code == 0)
                    _invoice.Voucher = _fdm.GetVoucherBy(_invoice.Voucher.Id);

                POSHelper posHelper = new POSHelper();

                // ReportMode is set to the invoice kind inside the argument list, and that same
                // value is passed to the print design.
                posHelper.invoicePrintDesign(_invoice, ReportMode = _invoice.Kind.ToString(), formSender: this);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }


        private string ConvertToJason(InvoiceVO invoice)
        {
            return AppInvoiceHelper.SerializeToJson(ref invoice, _fdm);
        }

        private void ColorLookUp_EditValueChanged(object sender, EventArgs e)
        {
            // Single finds the entry whose Id matches the editor value. The blank entry added in
            // createInvoiceGrid has an empty Id, and choosing it clears the row's color.
            ItemAttributeVO itemColor = ((IList<ItemAttributeVO>)colorLookUp.DataSource).Single(o =>
                o.Id == new Guid((sender as LookUpEdit).EditValue.ToString()));

            if (itemColor.Id == Guid.Empty)
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemColor =
                    null;
            }
            else
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemColor =
                    itemColor;
            }
            // UpdateCurrentRow commits the change to the focused row.
            gridViewInvoice.UpdateCurrentRow();
        }

        private void createInvoiceGrid()
        {
            // The helper creates the lookup editors through ref, so the event handlers below can
            // only be attached after it returns.
            AppInvoiceHelper.CreateInvoiceGrid(ref gridViewInvoice, _kind,
           invoiceObjectList, ref taxLookUp, ref storeLookUp, ref colorLookUp, ref _isTaxable
            , ref expiryDateLookUp, ref repositoryItemDate, ref unitLookUp, ref repositoryItemDateTime);

            unitLookUp.EditValueChanged += unitLookUp_EditValueChanged;
            taxLookUp.EditValueChanged += TaxLookUp_EditValueChanged;
            storeLookUp.EditValueChanged += storeLookUp_EditValueChanged;
            colorLookUp.EditValueChanged += ColorLookUp_EditValueChanged;

            // Slot 6 of invoiceObjectList is cast to the list of color attributes.
            IList<ItemAttributeVO> itemColors = (IList<ItemAttributeVO>)invoiceObjectList[6];

            // A blank attribute at index 0 lets the user choose no color;
            // ColorLookUp_EditValueChanged turns its empty Id into null.
            itemColors.Insert(0, new ItemAttributeVO());
            colorLookUp.DataSource = itemColors;


            // The date-time editor shows and masks values as day/month/year with 24-hour time, for
            // example 05/03/2024 14:30.
            repositoryItemDateTime.CalendarTimeEditing = DefaultBoolean.False;
            repositoryItemDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            repositoryItemDateTime.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            repositoryItemDateTime.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            repositoryItemDateTime.Mask.EditMask = "dd/MM/yyyy HH:mm";
            gridViewInvoice.RowMovingByMouse(this.components);
        }

        #endregion
    }
}
