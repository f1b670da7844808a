/*
 * Fills the invoice property editor from one property object. The object is loaded once, either by
 * the Id in currentObj or as a new one, and is kept in _property. Plain fields then go into text
 * boxes and check boxes. Enum and lookup combos get their lists before their values, referenced
 * records show their names, and the invoice and user grids are refreshed last.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using FDM.Accounts;
using FDM.Store;

namespace AccountsProj.Store
{
    public partial class frmInvoiceProperty : AppFormBase
    {
        /// <summary>
        /// Loads the property to edit (currentObj holds its Id; none means a new property) and
        /// fills every control from it, the counterpart of EndEdit.
        /// </summary>
        private void beginEdit()
        {
            // Only a null _property is loaded. Calling this again just refills the controls from
            // the object already held, without fetching it again.
            if (_property == null)
            {
                // An Id of Guid.Empty, or a currentObj that is not a Guid at all, counts as no Id
                // and gives a new property.
                if (currentObj is Guid && (Guid)currentObj != Guid.Empty)
                    _property = _fdm.GetBy((Guid)currentObj);
                else
                    _property = _fdm.GetNew();
            }
            this.Text = _property.Name;
            tbBookNumber.Text = _property.BookNumber;
            tbCode.Text = _property.Code;
            tbEnglishName.Text = _property.EnglishName;
            tbLocalName.Text = _property.LocalName;
            tbNote.Text = _property.Note;
            // Numbers go into the text boxes through Convert.ToString, which formats them with the
            // current culture.
            tbSpecialNumber.Text = Convert.ToString(_property.SpecialNumber);
            cbUniqueSpecialNumber.Checked = _property.UniqueSpecialNumber;
            tbFormHeight.Text = Convert.ToString(_property.FormHeight);
            tbFormWidth.Text = Convert.ToString(_property.FormWidth);
            cbAutoPost.Checked = _property.IsPost;
            cbIsPointOfSale.Checked = _property.IsPointOfSale;
            cbShowVoucherAfterSave.Checked = _property.ShowVoucherAfterSave;
            cbUnassignedToCurrentInvoice.Checked = _property.UnassignedToCurrentInvoice;
            cbIsTouchScreen.Checked = _property.IsTouchScreen;
            cbIsFullScreen.Checked = _property.IsFullScreen;
            cbIsQuantityCollect.Checked = _property.IsQuantityCollect;
            cbIsPlayingSound.Checked = _property.IsPlayingSound;
            tbQuantityFraction.Text = Convert.ToString(_property.QuantityFraction);
            tbItemPriceFraction.Text = Convert.ToString(_property.ItemPriceFraction);
            tbMaxTicketNumber.Text = Convert.ToString(_property.MaxTicketNumber);
            cbAutoSettlement.Checked = _property.AutoSettlement;
            cbNewAfterPrint.Checked = _property.NewAfterPrint;
            cbIgnoreClientCreditValidation.Checked = _property.IgnoreClientCreditValidation;
            cbIsClientCompulsory.Checked = _property.IsClientCompulsory;
            cbAutoFollowup.Checked = _property.AutoFollowup;
            cbCloseFavoriteFormAfterSelecting.Checked = _property.CloseFavoriteFormAfterSelecting;
            cbNoCreditMultiWindows.Checked = _property.NoCreditMultiWindows;
            cbDirectCashPayment.Checked = _property.DirectCashPayment;
            cbIsLayoutLocked.Checked = _property.IsLayoutLocked;
            cbUseSystemDate.Checked = _property.UseSystemDate;
            cbAccountCreditHide.Checked = _property.AccountCreditHide;
            cbAccountCreditLock.Checked = _property.AccountCreditLock;
            cbAccountDebitHide.Checked = _property.AccountDebitHide;
            cbAccountDebitLock.Checked = _property.AccountDebitLock;
            cbAccountDiscountHide.Checked = _property.AccountDiscountHide;
            cbAccountDiscountLock.Checked = _property.AccountDiscountLock;
            cbValidateSalePriceMoreCost.Checked = _property.ValidateSalePriceMoreCost;
            cbIsLoyaltyPointsEnabled.Checked = _property.IsLoyaltyPointsEnabled;
            cbQuantityRound.Checked = _property.QuantityRound;
            cbItemPriceRound.Checked = _property.ItemPriceRound;
            cbBlockMultiWindows.Checked = _property.BlockMultiWindows;
            cbEnforceSaving.Checked = _property.EnforceSaving;
            cbIsProfitCalculationAmount.Checked = _property.IsProfitCalculationAmount;
            cbPrintOnHold.Checked = _property.PrintOnHold;
            cbShowCustomerParentOnly.Checked = _property.ShowCustomerParentOnly;
            cbShowFindPanel.Checked = _property.ShowFindPanel;
            cbIgnoreCalcCount.Checked = _property.IgnoreCalcCount;
            cbCreateDeliveryEntry.Checked = _property.CreateDeliveryEntry;
            cbIsReturnOnly.Checked = _property.IsReturnOnly;
            cbSettlementByEntry.Checked = _property.SettlementByEntry;
            tbSettlementLessAmount.Text = Convert.ToString(_property.SettlementLessAmount);
            cbVoucherAggregate.Checked = _property.VoucherAggregate;
            tbGroupTileHeight.Text = Convert.ToString(_property.GroupTileHeight);
            tbGroupTileWidth.Text = Convert.ToString(_property.GroupTileWidth);
            tbItemTileHeight.Text = Convert.ToString(_property.ItemTileHeight);
            tbItemTileWidth.Text = Convert.ToString(_property.ItemTileWidth);
            cbPrintAfterSave.Checked = _property.PrintAfterSave;
            cbPrintAfterSaveOnly.Checked = _property.PrintAfterSaveOnly;
            cbIsDiscountInclusiveTax.Checked = _property.IsDiscountInclusiveTax;
            cbExpiryDateAggregation.Checked = _property.ExpiryDateAggregation;
            cbIsManufacturing.Checked = _property.IsManufacturing;
            cbEnforceInsertSalePriceMoreCost.Checked = _property.EnforceInsertSalePriceMoreCost;
            cbCustomerAutoAdding.Checked = _property.CustomerAutoAdding;
            cbEnableCardMachine.Checked = _property.EnableCardMachine;
            cbIsBranchMandatory.Checked = _property.IsBranchMandatory;
            cbLockWithPost.Checked = _property.LockWithPost;
            cbZeroQuantityForOrderImport.Checked = _property.ZeroQuantityForOrderImport;
            cbAutoTransfer.Checked = _property.AutoTransfer;
            cbTransferZeroBalanceOnly.Checked = _property.TransferZeroBalanceOnly;

            // Each enum combo gets its list before its value, so the value can be matched to an
            // entry in that list.
            cbType.EnumDataSource = typeof(InvoiceVO.Kinds);
            cbType.SelectedValue = _property.InvoiceKind;
            // The kind of a saved property is kept (EndEdit reads it only for a new one).
            cbType.Enabled = _property.Id == Guid.Empty;
            cbPricePolicy.EnumDataSource = typeof(CustomerSupplierVO.PricePolicies);
            cbPricePolicy.SelectedValue = _property.PricePolicy;
            cbRemoveRowKind.EnumDataSource = typeof(InvoicePropertiesVO.RemoveRowKinds);
            cbRemoveRowKind.SelectedValue = _property.RemoveRowKind;
            cbCostCenterKind.EnumDataSource = typeof(VoucherPropertiesVO.CostCenterKinds);
            cbCostCenterKind.SelectedValue = _property.CostCenterKind;
            // These two combos follow the same order through another API: the enum list first,
            // then EditValue.
            cbOrderImportType.DataSourceEnum(typeof(InvoicePropertiesVO.OrderImportTypes));
            cbOrderImportType.EditValue = _property.OrderImportType;
            cbCustomerFormType.DataSourceEnum(typeof(InvoicePropertiesVO.CustomerFormTypes));
            cbCustomerFormType.EditValue = _property.CustomerFormType;
            // The card terminals of this computer (its payment machines list), by terminal id.
            cbTerminalId.Properties.DisplayMember = cbTerminalId.Properties.ValueMember = "TerminalId";
            // DisplayMember and ValueMember are both TerminalId, so the shown text and the stored
            // value are the same terminal id. The machine list is read again on every call.
            cbTerminalId.Properties.DataSource = PaymentMachinesConfig.GetPaymentMachines();
            cbTerminalId.EditValue = _property.TerminalId;

            // The currency and store combos hold the objects themselves; EndEdit reads them back
            // through Items[SelectedIndex].
            var currencies = new Data.DAO.Accounts.CurrencyDAO().GetCurrencyList();
            cbCurrency.DisplayMember = "Name";
            cbCurrency.DataSource = currencies;
            // With no currency set, the first entry is chosen: three currencies give index 0, and
            // none gives -1. A set currency is found by Id, and one missing from the list also
            // gives -1, which leaves the combo empty.
            cbCurrency.SelectedIndex = _property.Currency == null ? (currencies.Count > 0 ? 0 : -1)
                : currencies.ToList().FindIndex(o => o.Id == _property.Currency.Id);
            // One store query feeds both store combos.
            var stores = new Data.DAO.Store.StoreDAO().GetStoreListBy(StoreVO.Kinds.Store, "");
            foreach (var combo in new[] { cbStoreFrom, cbStoreTransferFrom })
            {
                combo.DisplayMember = "Name";
                // Each combo gets its own ToList copy. Two controls bound to the same list object
                // share one position in the form's binding context, so picking a store in one
                // would move the other.
                combo.DataSource = stores.ToList();
            }
            // FindIndex runs on another copy in the same order, so the index matches the combo's
            // list. An unset store gives -1, an empty selection, unlike the currency default
            // above.
            cbStoreFrom.SelectedIndex = _property.Store == null ? -1 : stores.ToList().FindIndex(o => o.Id == _property.Store.Id);
            cbStoreTransferFrom.SelectedIndex = _property.StoreTransferFrom == null ? -1 : stores.ToList().FindIndex(o => o.Id == _property.StoreTransferFrom.Id);

            // ?.Name gives null for an unset reference, so a missing record leaves the box without
            // a name instead of throwing.
            stbUserFollowup.Text = _property.UserFollowup?.Name;
            stbAccountLoyaltyPoints.Text = _property.AccountLoyaltyPoints?.Name;
            stbVoucherProperty.Text = _property.VoucherProperty?.Name;
            stbCustomerParent.Text = _property.CustomerParent?.Name;
            stbInvoiceReturnProperty.Text = _property.InvoiceReturnProperty?.Name;
            stbSettlementAccount.Text = _property.SettlementAccount?.Name;
            stbDefaultTax.Text = _property.DefaultTax?.Name;
            // The client box shows AccountDebit and the company box shows AccountCredit. Keep
            // these pairings when adding or moving fields.
            stbAccountClient.Text = _property.AccountDebit?.Name;
            stbDiscountAccount.Text = _property.AccountDiscount?.Name;
            stbAccountCompany.Text = _property.AccountCredit?.Name;
            stbCostAccount.Text = _property.AccountCost?.Name;
            stbStockAccount.Text = _property.AccountStock?.Name;
            stbAccountCreditCard.Text = _property.AccountCreditCard?.Name;
            stbDeliveryTempAccount.Text = _property.DeliveryTempAccount?.Name;
            stbStockTransferProperty.Text = _property.StockTransferProperty?.Name;

            cbContractingEnable.Checked = _property.ContractingEnable;
            cbContractingVatEnable.Checked = _property.ContractingVatEnable;
            stbContractingAdvanceAccount.Text = _property.AccountAdvance?.Name;
            stbContractingRetentionAccount.Text = _property.AccountRetention?.Name;
            // The tax list is read again on every call and kept in _taxList. The VAT combo is then
            // set by the tax's Id, or to null when the property has no VAT.
            _taxList = new Data.DAO.Accounts.TaxDAO().getTaxs("");
            cbContractingVat.DataSourceIList(_taxList);
            cbContractingVat.EditValue = _property.ContractingVat?.Id;

            // The grids are refreshed last, after every control above has its value.
            refreshInvoiceGrid();
            refreshGridUsers();
        }
    }
}
