/*
 * Creates blank invoices and opening-balance lines, posts and unposts invoices, and saves them.
 * Persist is the entry point. An invoice on hold only has its stock moved and is merged. Otherwise
 * posting runs InvoiceItemPost for stock and then InvoiceTeacherPost for journal lines, or
 * InvoiceUnPost reverses both before numbering, follow-up steps and the final merge. Journal lines
 * are appended to invoice.Voucher.VoucherItems and written through VoucherBE.PersistVoucher.
 * Settings live in two fields: Persist loads invoiceSetting, which the return-cost calculation
 * reads, and InvoiceTeacherPost loads invoiceSettings, which chooses perpetual or periodic
 * posting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.CommonMethods;
using Data.DAO.Accounts;
using Data.DAO.Commons.NHListener;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using Business.Tools;
using Business.Accounts;
using Business.Commons;

namespace Business.Store
{
    public partial class InvoiceBE
    {
        #region Fetch and save

        #region New Invoice
        /// <summary>
        /// Builds an unsaved invoice from an invoice property. It fills the code, currency and
        /// rate, branch, 50 blank lines carrying the default tax, the posting accounts, an optional
        /// follow-up and the current user's representative.
        /// </summary>
        public InvoiceVO GetNewInvoice(InvoicePropertiesVO invoiceProperty)
        {
            InvoiceVO invoice = new InvoiceVO();
            TaxDAO taxDAO = new TaxDAO();
            TaxVO taxVO = null;
            TaxSettingDAO settingDAO = new TaxSettingDAO();

            // The property is unproxied before any of its fields are read, and that unproxied
            // object is the one stored on the invoice further down.
            invoiceProperty = invoiceProperty.Unproxy();
            // getLastCodeNumber works on the invoice by ref and fills its code from the property.
            getLastCodeNumber(ref invoice, invoiceProperty);
             
            invoice.Currency = invoiceProperty.Currency;
            // The rate is read fresh from the stored currency's Price, so a new invoice carries
            // the rate that holds when it is created.
            invoice.CurrencyEquivalent = new CurrencyDAO().GetById(invoice.Currency.Id).Price;
            invoice.Branch = invoiceProperty.Branch;

            // For a company that is not taxable, taxVO stays null, so every blank line gets
            // PercentageTax 0 and a null Tax.
            if (settingDAO.isCompanyTaxable())
            {
                taxVO = new TaxVO();
                // Only Sales and SalesReturn use the sale default tax. Every other kind, including
                // orders and inventory kinds, uses the purchase default.
                if (invoiceProperty.InvoiceKind == InvoiceVO.Kinds.Sales || invoiceProperty.InvoiceKind == InvoiceVO.Kinds.SalesReturn)
                {
                    taxVO = taxDAO.GetDefaultTax(TaxVO.TaxKinds.TaxableSale ); 
                }
                else
                {
                    taxVO = taxDAO.GetDefaultTax(TaxVO.TaxKinds.TaxablePurchase);
                }
            }
            invoice.InvoiceDate = DateTime.Now.Date;
            if (invoiceProperty.IsPointOfSale)
            {
                // Point-of-sale invoices take the last special number recorded for this property
                // id and then reduce it with GetLastDigit.
                invoice.SpecialNumber = _dao.GetLastSpecialNumber(invoiceProperty.Id);
                invoice.SpecialNumber = invoice.SpecialNumber.GetLastDigit();
            }
            invoice.InvoiceItems = new List<InvoiceItemVO>();

            // A fixed 50 empty lines are created for every kind. Each line points back to the
            // invoice and shares the same default tax object.
            for (int i = 0; i < 50; i++)
            {
                InvoiceItemVO invoiceItem = new InvoiceItemVO();
                invoiceItem.Invoice = invoice;
                // For example, a default tax of 15 gives every line PercentageTax 15, and a
                // non-taxable company gives 0.
                invoiceItem.PercentageTax = taxVO == null ? 0 : taxVO.PercentageTax;
                invoiceItem.Tax = taxVO;
                invoice.InvoiceItems.Add(invoiceItem);
            }
            invoice.InvoiceProperty = invoiceProperty;
            invoice.Kind = invoiceProperty.InvoiceKind;
            invoice.BookNumber = invoiceProperty.BookNumber;

            invoice.AccountCredit = invoiceProperty.AccountCredit;
            invoice.AccountDebit = invoiceProperty.AccountDebit;
            invoice.AccountDiscount = invoiceProperty.AccountDiscount;

            // With AutoFollowup set, one follow-up addressed to the property's UserFollowup is
            // added. Its SendDate keeps the time of day, while InvoiceDate above keeps only the
            // date.
            if (invoice.InvoiceProperty.AutoFollowup)
            {
                FollowupBE followupBE = new FollowupBE();
                FollowupVO followup = followupBE.GetNewVoucherFollowup();
                followup.Invoice = invoice;
                followup.SendDate = DateTime.Now;
                followup.ToUser = invoice.InvoiceProperty.UserFollowup;
                invoice.Followups.Add(followup);
            }
            // The representative comes from the static current-user object, not from the property.
            invoice.Representative = AppBaseEntity.UserCurrentStatic.Representative;

            return invoice;
        }
        #endregion

        /// <summary>
        /// Returns one opening-balance line per stock item, all placed in the main store and in
        /// each item's base unit. The list is returned to the caller and is not added to
        /// invoice.InvoiceItems.
        /// </summary>
        public IList<InvoiceItemVO> InsertItemsIntoInvoiceItemOpeningBalance(InvoiceVO invoice)
        {
            IList<InvoiceItemVO> invoiceItems = new List<InvoiceItemVO>();
            ItemDAO itemDAO = new ItemDAO();
            StoreVO store = new StoreDAO().GetmainStore();
            IList<ItemVO> items = itemDAO.getAllStockItems();
            for (int i = 0; i < items.Count; i++)
            {
                InvoiceItemVO invoiceItem = new InvoiceItemVO();
                invoiceItem.Invoice = invoice;
                invoiceItem.Item = items[i];
                // Single throws unless an item has exactly one unit with ConversionRate 1, so each
                // stock item needs one base unit.
                invoiceItem.Unit = items[i].Units.Single(o => o.ConversionRate == 1).Unit;
                invoiceItem.Store = store;
                invoiceItems.Add(invoiceItem);
            }
            return invoiceItems;
        }
        #endregion

        #region teacher

        /// <summary>
        /// Marks linked receipt and delivery notes as imported for normal receipt and delivery
        /// invoices, then moves stock in or out by invoice kind.
        /// </summary>
        public void InvoiceItemPost(ref InvoiceVO invoice)
        {
            // && binds tighter than ||, so this reads (Purchase and Normal_Receipt) or (Sales and
            // Normal_Delivery). In either case both note collections are marked.
            if (invoice.Kind == InvoiceVO.Kinds.Purchase && invoice.Type == InvoiceVO.InvoiceTypes.Normal_Receipt ||
               invoice.Kind == InvoiceVO.Kinds.Sales && invoice.Type == InvoiceVO.InvoiceTypes.Normal_Delivery)
            {


                foreach (var item in invoice.GoodsReceiptNote)
                {
                    item.IsImported = true;
                }
                // Skipping notes that are already set leaves the same end state as the
                // unconditional loop above.
                foreach (var item in invoice.DeliveryNotes)
                {
                    if (!item.IsImported)
                        item.IsImported = true;
                }

            }


            // Sales, purchase returns and stock issues take stock out; purchases, sales returns
            // and stock returns bring it in. Order kinds follow their invoice kinds.
            if (invoice.Kind == InvoiceVO.Kinds.Sales ||
                invoice.Kind == InvoiceVO.Kinds.PurchaseReturn ||
                invoice.Kind == InvoiceVO.Kinds.Sale_Order ||
                invoice.Kind == InvoiceVO.Kinds.InventoryOut)
            {
                // The two kind lists do not overlap, so at most one stock movement runs. A kind
                // found in neither list moves no stock.
                ItemMovemenPost(ref invoice, InvoiceBE.ItemMovmentTypes.Decrease); // سحب انقاص
            }
            if (invoice.Kind == InvoiceVO.Kinds.Purchase ||
                invoice.Kind == InvoiceVO.Kinds.SalesReturn ||
                invoice.Kind == InvoiceVO.Kinds.Purchase_Order ||
                invoice.Kind == InvoiceVO.Kinds.DeliveryNoteReturn ||
                invoice.Kind == InvoiceVO.Kinds.InventoryAdjustin)
            {
                ItemMovemenPost(ref invoice, InvoiceBE.ItemMovmentTypes.Increase); // الوارد ارجاع المسحوب
            }

        }

        /// <summary>
        /// Post Invoice And Declare the Journal Items (Voucher)
        /// </summary>
        /// <param name="invoice"></param>
        public string InvoiceTeacherPost(InvoiceVO invoice)
        {
            TeacherDAO teacherDAO = new TeacherDAO();
            // The settings are reloaded on each call, so the InventorySystem check below reflects
            // the stored value.
            invoiceSettings = daoInvoiceSettings.GetInvoiceSettings();
            // Totals are always rebuilt from the lines. For example, lines with Total 100 and 50
            // give InvoiceTotal 150, and DiscountedMoney is summed the same way.
            invoice.InvoiceTotal = invoice.InvoiceItems.Sum(o => o.Total);
            invoice.DiscountedMoney = invoice.InvoiceItems.Sum(o => o.DiscountedMoney);

            // InventoryAdjustin takes the debit path together with Sales and PurchaseReturn, but
            // only Sales and PurchaseReturn get perpetual cost lines.
            if (invoice.Kind == InvoiceVO.Kinds.Sales ||
                invoice.Kind == InvoiceVO.Kinds.PurchaseReturn ||
                invoice.Kind == InvoiceVO.Kinds.InventoryAdjustin
                )
            {
                // Types outside this list, such as Point_Of_Sale, get no Teacherset2Debit call.
                if (invoice.Type == InvoiceVO.InvoiceTypes.Normal ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Receivable_Vouchers ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Right_Discount ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Normal_Receipt ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Touristic_Fees ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Return_Additional_Cost ||
                    invoice.Type == InvoiceVO.InvoiceTypes.MultiPayment)
                {
                    Teacherset2Debit(invoice);
                    if (invoiceSettings.InventorySystem == InvoiceSettingsVO.InventorySystems.Perpetual)
                    {
                        if (invoice.Kind == InvoiceVO.Kinds.Sales)
                        {
                            TeacherPerpetual_Sale(invoice, invoiceSettings);
                        }
                        else if (invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
                        {
                            TeacherPerpetual_ReturnPurchase(ref invoice);
                        }
                    }
                }
            }
            else if (invoice.Kind == InvoiceVO.Kinds.Purchase || invoice.Kind == InvoiceVO.Kinds.InventoryOut)
            {
                if (invoice.Type == InvoiceVO.InvoiceTypes.Normal ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Receivable_Vouchers ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Right_Discount ||
                    invoice.Type == InvoiceVO.InvoiceTypes.Normal_Delivery)
                {
                    Teacherset2Credit(invoice);
                }
            }
            else if (invoice.Kind == InvoiceVO.Kinds.SalesReturn)
            {
                // Sales returns of every type except Point_Of_Sale are posted on the credit side,
                // and in perpetual mode they also get cost lines.
                if (invoice.Type != InvoiceVO.InvoiceTypes.Point_Of_Sale )
                {
                    Teacherset2Credit(invoice);
                    if (invoiceSettings.InventorySystem == InvoiceSettingsVO.InventorySystems.Perpetual)
                    {
                        TeacherPerpetual_ReturnSale(ref invoice);
                    }
                }
            }

            // For a point-of-sale invoice the existing voucher is recycled, detached and merged
            // away from the invoice. It is then deleted by the id captured before it was detached.
            if (invoice.Type == InvoiceVO.InvoiceTypes.Point_Of_Sale && invoice.Voucher != null)
            {
                VoucherBE voucherBE = new VoucherBE();
                var voucherId = invoice.Voucher.Id;
                voucherBE.RemoveToRecycle(invoice.Voucher, true);
                invoice.Voucher = null;
                _dao.Merge(invoice);
                voucherBE.VoucherDeleteById(voucherId);
            }
            // Runs for every kind. addContractionVoucher applies its own filters.
            addContractionVoucher(ref invoice);


            // The message puts the code and the name on separate lines.
            return invoice.Code + "\n" + invoice.Name + "\n" + "  has been Posted";
        }

        /// <summary>
        /// Adds balanced retention, advance-payment and VAT lines for contracting invoices to
        /// invoice.Voucher and persists that voucher. The guards run in a fixed order, so an
        /// earlier guard can throw or return before a later one is reached.
        /// </summary>
        private void addContractionVoucher(ref InvoiceVO invoice)
        {
            if (!invoice.InvoiceProperty.ContractingEnable)
                return;

            // A VAT selection whose id is the empty Guid counts as no selection. A null selection
            // stays null through the ?. operator.
            if (invoice.ContractingVat?.Id == Guid.Empty)
                invoice.ContractingVat = null;

            // A VAT amount without a VAT account throws here, even when retention and advance are
            // both zero.
            if (invoice.ContractingVat == null && invoice.ContractingVatAmount > 0)
                throw new BEException("Vat", BEException.MessageNumber.SelectAccount);

            // With zero retention and zero advance, nothing is posted, so a VAT amount alone adds
            // no lines.
            if (invoice.ContractingRetention == 0 && invoice.ContractingAdvance == 0)
                return;

            if (invoice.Type == InvoiceVO.InvoiceTypes.Point_Of_Sale)
                return;

            // A negative net is rejected, while zero is allowed.
            if (invoice.ContractingNet < 0)
                throw new BEException("Contracting Net", BEException.MessageNumber.MustBeGreaterThanZero);

            // Purchase side: each pair debits one account and credits AccountDebit, tagged with
            // the supplier, for the same amount. For example, retention 200 and advance 300 give
            // AccountRetention Dr 200 / AccountDebit Cr 200 and AccountAdvance Dr 300 /
            // AccountDebit Cr 300.
            if (invoice.Kind == InvoiceVO.Kinds.Purchase || invoice.Kind == InvoiceVO.Kinds.PurchaseReturn)
            {
                // Both pairs are always added, even when one amount is zero. A zero-amount line is
                // still written, and a missing account still throws.
                addVoucherItem(ref invoice, invoice.AccountRetention, null, invoice.ContractingRetention, "Retention", TrialBalanceVO.Styles.Debit);
                addVoucherItem(ref invoice, invoice.AccountDebit, invoice.CustomerSupplier, invoice.ContractingRetention, "Retention", TrialBalanceVO.Styles.Credit);

                addVoucherItem(ref invoice, invoice.AccountAdvance, null, invoice.ContractingAdvance, "Advance Payment", TrialBalanceVO.Styles.Debit);
                addVoucherItem(ref invoice, invoice.AccountDebit, invoice.CustomerSupplier, invoice.ContractingAdvance, "Advance Payment", TrialBalanceVO.Styles.Credit);

                if (invoice.ContractingVat != null && invoice.ContractingVatAmount > 0)
                {
                    addVoucherItem(ref invoice, invoice.ContractingVat.AccountTax, null, invoice.ContractingVatAmount, "Vat", TrialBalanceVO.Styles.Debit);
                    addVoucherItem(ref invoice, invoice.AccountDebit, invoice.CustomerSupplier, invoice.ContractingVatAmount, "Vat", TrialBalanceVO.Styles.Credit);
                }

                // invoice.Voucher must already exist, because addVoucherItem appends to its item
                // list.
                new VoucherBE().PersistVoucher(invoice.Voucher);

            }
            else if (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind == InvoiceVO.Kinds.SalesReturn)
            {
                // Sales side: retention is debited as on the purchase side. The advance pair is
                // reversed, with AccountCredit Dr and AccountAdvance Cr, and VAT debits
                // AccountCredit and credits the tax account.
                addVoucherItem(ref invoice, invoice.AccountRetention, null, invoice.ContractingRetention, "Retention", TrialBalanceVO.Styles.Debit);
                addVoucherItem(ref invoice, invoice.AccountCredit, invoice.CustomerSupplier, invoice.ContractingRetention, "Retention", TrialBalanceVO.Styles.Credit);

                addVoucherItem(ref invoice, invoice.AccountCredit, null, invoice.ContractingAdvance, "Advance Payment", TrialBalanceVO.Styles.Debit);
                addVoucherItem(ref invoice, invoice.AccountAdvance, invoice.CustomerSupplier, invoice.ContractingAdvance, "Advance Payment", TrialBalanceVO.Styles.Credit);

                if (invoice.ContractingVat != null && invoice.ContractingVatAmount > 0)
                {
                    addVoucherItem(ref invoice, invoice.AccountCredit, invoice.CustomerSupplier, invoice.ContractingVatAmount, "Vat", TrialBalanceVO.Styles.Debit);
                    addVoucherItem(ref invoice, invoice.ContractingVat.AccountTax, null, invoice.ContractingVatAmount, "Vat", TrialBalanceVO.Styles.Credit);
                }

                new VoucherBE().PersistVoucher(invoice.Voucher);

            }

        }


        /// <summary>
        /// Appends one single-sided line to invoice.Voucher. A null account throws, and the note
        /// text becomes the exception's subject. Nothing is persisted here, because the caller
        /// persists the voucher.
        /// </summary>
        private void addVoucherItem(ref InvoiceVO invoice, AccountVO account, CustomerSupplierVO customer, decimal amount, string note, TrialBalanceVO.Styles style)
        {
            if (account == null)
            {
                throw new BEException(note, BEException.MessageNumber.SelectAccount);
            }
            VoucherItemVO voucherItem = new VoucherItemVO();
            if (style == TrialBalanceVO.Styles.Debit)
                voucherItem.InputDebit = amount;
            else
                voucherItem.InputCredit = amount;
            voucherItem.Account = account;
            // The customer or supplier is attached only for invoices not of type Normal, and only
            // when the caller passes one.
            if (invoice.Type != InvoiceVO.InvoiceTypes.Normal && customer != null)
            {
                voucherItem.CustomerSupplier = customer;
            }
            voucherItem.Note = note;
            voucherItem.VoucherMain = invoice.Voucher;
            invoice.Voucher.VoucherItems.Add(voucherItem);
        }

        /// <summary>
        /// invoice Sales Return  => Perpetual
        /// </summary>
        /// <param name="invoice"></param>
        private void TeacherPerpetual_ReturnSale(ref InvoiceVO invoice)
        {
            InvoiceDAO invoiceDAO = new InvoiceDAO();
            VoucherBE voucherBE = new VoucherBE();
            VoucherItemVO voucherItem = null;
            decimal currentCredit = 0;

            if (invoice.IsPost)
            {
                // With toBeSavedLater true, InvoiceUnPost returns before merging, so the invoice
                // is saved only by the caller.
                InvoiceUnPost(invoice, true, false, false);
            }

            // InvoiceProfit is cleared here and is not recomputed in this method.
            invoice.InvoiceProfit = 0;
            // Account items and serial-number items get no perpetual lines. ToList takes a
            // snapshot of the lines before the loop.
            foreach (InvoiceItemVO invoiceItem in invoice.InvoiceItems.Where(o => !o.Item.IsAccount && !o.Item.IsSerialNumberActive).ToList())
            {
                // الحركات التبادلية
                voucherItem = new VoucherItemVO();
                voucherItem.Account = GetStockAccountForPrepetual_ReturnSale(invoiceItem);
                // currentCredit is passed by ref and reused across lines. The call overwrites it
                // for each line, and the debit below uses the same value, so each pair balances.
                CalculateCurrentCredit_Perpetual_ReturnSale(invoiceItem, ref currentCredit);
                voucherItem.InputCredit = currentCredit;
                // A note on the invoice takes priority, and otherwise a note is generated per
                // line.
                voucherItem.Note = !String.IsNullOrEmpty(invoice.Note) ? invoice.Note : createPerpetualInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                voucherItem.VoucherMain = invoice.Voucher;
                invoice.Voucher.VoucherItems.Add(voucherItem);

                voucherItem = new VoucherItemVO();
                voucherItem.Account = GetPerpetualAccountDebit_SaleReturn(invoiceItem.Item, invoice.InvoiceProperty);
                voucherItem.InputDebit = currentCredit;
                voucherItem.VoucherMain = invoice.Voucher;
                voucherItem.Note = !String.IsNullOrEmpty(invoice.Note) ? invoice.Note : createPerpetualInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItem);
                invoice.Voucher.VoucherItems.Add(voucherItem);
            }

            invoice.Voucher.Currency = invoice.Currency;
            invoice.Voucher.CurrencyEquivalent = invoice.CurrencyEquivalent;
            invoice.Voucher.Branch = invoice.Branch;
            voucherBE.PersistVoucher(invoice.Voucher);
        }
        /// <summary>
        /// Gets the cost of a returned line into currentCredit and also returns it. A line with no
        /// source uses the unit price chosen by invoiceSetting.StockPolicy times Quantity; for
        /// example, AveragePrice 12.5 and Quantity 4 give 50. FIFO and LIFO both use
        /// LastEntryPrice.
        /// </summary>
        private decimal CalculateCurrentCredit_Perpetual_ReturnSale(InvoiceItemVO invoiceItem, ref decimal currentCredit)
        {
            if (invoiceItem.InvoiceItemReturn == null)
            {
                switch (invoiceSetting.StockPolicy)
                {
                    case InvoiceSettingsVO.StockPolicies.AveragePrice:
                        currentCredit = invoiceItem.Item.AveragePrice;
                        break;
                    case InvoiceSettingsVO.StockPolicies.CostPrice:
                        currentCredit = invoiceItem.Item.CostPrice;
                        break;
                    case InvoiceSettingsVO.StockPolicies.FIFO:
                    case InvoiceSettingsVO.StockPolicies.LIFO:
                        currentCredit = invoiceItem.Item.LastEntryPrice;
                        break;
                    case InvoiceSettingsVO.StockPolicies.SpecificID:
                        currentCredit = invoiceItem.ItemCost;
                        break;
                }
                currentCredit = currentCredit * invoiceItem.Quantity;
            }
            else
            {
                // A line with a source uses the source line's CostPrice divided by its Quantity,
                // for example 120 / 6 = 20. This branch does not multiply by this line's quantity,
                // and decimal division throws when the source quantity is zero.
                currentCredit = invoiceItem.InvoiceItemReturn.InvoiceItemSource.CostPrice / invoiceItem.InvoiceItemReturn.InvoiceItemSource.Quantity;
            }

            return currentCredit;
        }


        /// <summary>
        /// PurchasesReturn => Perpetual
        /// </summary>
        /// <param name="invoice"></param>
        private void TeacherPerpetual_ReturnPurchase(ref InvoiceVO invoice)
        {
            var movementNumber = 0;
            if (invoice.Voucher != null && invoice.Voucher.Id != Guid.Empty)
            {
                // For a voucher that is already saved, the movement number of the first item whose
                // TeacherDebit has a positive MovementNumber is taken. It is read before
                // GetInvoiceVoucher runs and is carried over to the supplier debit line built at
                // the end.
                movementNumber = invoice.Voucher.VoucherItems.Where(o => o.TeacherDebit != null).ToList().Where(
                    o => o.TeacherDebit.MovementNumber > 0).ToList()[0].TeacherDebit.MovementNumber;
            }

            VoucherBE voucherBE = new VoucherBE();
            VoucherItemVO voucherItem = null;
            GetInvoiceVoucher(ref invoice);

            voucherItem = new VoucherItemVO();
            // This one line collects the periodic credits of lines without a cost center and is
            // added once after the loop, even when its total is zero.
            VoucherItemVO voucherItemTaxCostCenter = new VoucherItemVO();
            voucherItemTaxCostCenter.Account = invoice.AccountCredit;

            foreach (InvoiceItemVO invoiceItemDebit in invoice.InvoiceItems)
            {
                voucherItem = new VoucherItemVO();
                voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItemDebit);
                voucherItem.Reference = invoiceItemDebit.Reference;
                // The credit is net of tax. For example, Total 115 with TaxAmount 15 gives a
                // credit of 100.
                voucherItem.InputCredit = invoiceItemDebit.Total - invoiceItemDebit.TaxAmount;
                voucherItem.VoucherMain = invoice.Voucher;

                // A line with a cost center credits AccountDebit. A cost center with the empty
                // Guid is cleared on both the voucher line and the invoice line. Only periodic
                // stock items are added at this point, and the other cases are handled by the
                // branches below.
                if (invoiceItemDebit.CostCenter != null)
                {
                    voucherItem.Account = invoice.AccountDebit;
                    if (invoiceItemDebit.CostCenter.Id == Guid.Empty)
                    {
                        voucherItem.CostCenter = null;
                        invoiceItemDebit.CostCenter = null;
                    }
                    else
                    {
                        voucherItem.CostCenter = invoiceItemDebit.CostCenter;
                    }

                    if (invoiceSettings.InventorySystem == InvoiceSettingsVO.InventorySystems.Periodc && !invoiceItemDebit.Item.IsAccount)
                    {
                        invoice.Voucher.VoucherItems.Add(voucherItem);
                    }
                }

                if (invoiceItemDebit.Item.IsAccount)
                {
                    // For account items, the same voucherItem is repointed to the item's own
                    // account and added once, because the periodic add above skips account items.
                    voucherItem.Account = invoiceItemDebit.ItemAccount;
                    invoice.Voucher.VoucherItems.Add(voucherItem);
                }
                else if (invoiceSettings.InventorySystem == InvoiceSettingsVO.InventorySystems.Perpetual)
                {
                    // In perpetual mode the stock account is credited net of tax and then debited
                    // by the line's DiscountedMoney. For example, Total 115, tax 15 and discount
                    // 10 give stock Cr 100 and stock Dr 10.
                    voucherItem.Account = GetStockAccountForPrepetual_Return(invoiceItemDebit);
                    invoice.Voucher.VoucherItems.Add(voucherItem);

                    voucherItem = new VoucherItemVO();
                    voucherItem.Account = GetStockAccountForPrepetual_Return(invoiceItemDebit);
                    voucherItem.InputDebit = invoiceItemDebit.DiscountedMoney;
                    voucherItem.VoucherMain = invoice.Voucher;
                    voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItemDebit);
                    invoice.Voucher.VoucherItems.Add(voucherItem);
                }
                else
                {
                    // A periodic line without a cost center adds to the shared line. For example,
                    // net amounts 100 and 40 give one AccountCredit Cr 140, and its note ends up
                    // from the last line added.
                    if (invoiceItemDebit.CostCenter == null)
                    {
                        // معدل تكلفة
                        voucherItemTaxCostCenter.InputCredit += invoiceItemDebit.Total - invoiceItemDebit.TaxAmount;
                        voucherItemTaxCostCenter.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItemDebit);
                    }
                }


                // Each line with a tax credits that tax's AccountTax with the line's TaxAmount.
                if (invoiceItemDebit.Tax != null)
                {
                    voucherItem = new VoucherItemVO();
                    voucherItem.Account = invoiceItemDebit.Tax.AccountTax;
                    voucherItem.InputCredit = invoiceItemDebit.TaxAmount;
                    voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoiceItemDebit);
                    voucherItem.VoucherMain = invoice.Voucher;
                    invoice.Voucher.VoucherItems.Add(voucherItem);
                }
            }

            invoice.Voucher.SpecialNumber = invoice.SpecialNumber;
            voucherItemTaxCostCenter.VoucherMain = invoice.Voucher;
            invoice.Voucher.VoucherItems.Add(voucherItemTaxCostCenter); // account CostCenter AccountCredit


            voucherItem = new VoucherItemVO();
            voucherItem.TeacherDebit.MovementNumber = movementNumber;
            voucherItem.Account = invoice.AccountDebit;
            voucherItem.InputDebit = invoice.InvoiceTotalNet;
            voucherItem.VoucherMain = invoice.Voucher;
            // The supplier is attached only for invoice types other than Normal. The note comes
            // from the first invoice line, so the invoice needs at least one line.
            voucherItem.CustomerSupplier = invoice.Type == InvoiceVO.InvoiceTypes.Normal ? null : invoice.CustomerSupplier;
            voucherItem.Note = createInvoiceNote(invoice.KindDescrption, invoice.Code, invoice.InvoiceItems[0]);
            invoice.Voucher.VoucherItems.Add(voucherItem); // customer Supplier Account Debit


            invoice.Voucher.Currency = invoice.Currency;
            invoice.Voucher.CurrencyEquivalent = invoice.CurrencyEquivalent;
            invoice.Voucher.Branch = invoice.Branch;
            voucherBE.PersistVoucher(invoice.Voucher);
        }

        /// <summary>
        /// For a saved Receivable_Vouchers invoice with linked vouchers, each voucher item's
        /// account and customer are repointed to the invoice's customer. Any voucher touched is
        /// collected, possibly more than once, and the list goes to DeleteList, whose result is
        /// returned. All other invoices return an empty string.
        /// </summary>
        public string InvoiceVouchers_SetCustomerAccount(ref InvoiceVO invoice)
        {
            IList<InvoiceVoucherVO> vouchersToDelete = new List<InvoiceVoucherVO>();

            if (invoice.Id != Guid.Empty)
            {
                if (invoice.Type == InvoiceVO.InvoiceTypes.Receivable_Vouchers
                    && invoice.InvoiceVouchers != null
                     && invoice.InvoiceVouchers.Count > 0)
                {

                    foreach (InvoiceVoucherVO invoiceVoucher in invoice.InvoiceVouchers)
                    {
                        foreach (var item in invoiceVoucher.Voucher.VoucherItems)
                        {
                            // The customer's own account is checked first. The parent's account is
                            // checked only in the else branch, that is, when the first test fails.
                            if (item.Account != null && invoice.CustomerSupplier.Account != null && item.Account.Id != invoice.CustomerSupplier.Account.Id)
                            {
                                item.Account = invoice.CustomerSupplier.Account;
                                vouchersToDelete.Add(invoiceVoucher);
                            }
                            else if (item.Account != null && invoice.CustomerSupplier.Parent.Account != null && item.Account.Id != invoice.CustomerSupplier.Parent.Account.Id)
                            {
                                item.Account = invoice.CustomerSupplier.Parent.Account;
                                vouchersToDelete.Add(invoiceVoucher);
                            }

                            if (item.CustomerSupplier != null && invoice.CustomerSupplier != null && item.CustomerSupplier.Id != invoice.CustomerSupplier.Id)
                            {
                                item.CustomerSupplier = invoice.CustomerSupplier;
                                vouchersToDelete.Add(invoiceVoucher);
                            }

                        }
                    }

                    return _dao.DeleteList(vouchersToDelete);
                }

            }
            return "";
        }
        #endregion
        #region Unpost
        /// <summary>
        /// Loads the invoice by id when none is passed, then unposts it and merges at once. Linked
        /// notes are reset, and linked invoice vouchers are kept.
        /// </summary>
        public string InvoiceUnpost(Guid InvoiceId, InvoiceVO invoice = null)
        {
            InvoiceDAO invoiceDAO = new InvoiceDAO();
            if (invoice == null)
            {
                invoice = invoiceDAO.GetInvoiceById(InvoiceId);
            }
            return InvoiceUnPost(invoice, false, true, false);
        }

        /// <summary>
        /// Unpost Invoice And Delete the Journal Items (Voucher)
        /// </summary>
        /// <param name="invoice"></param>
        /// <param name="toBeSavedLater">to Save to DB later</param>
        public string InvoiceUnPost(InvoiceVO invoice, bool toBeSavedLater = false, bool post_Receipt_Delivery_Notes = true, bool deleteInvoiceVouchers = true)
        {
            // SaveUnpostInvoice works on the invoice by ref, so the steps below act on the object
            // it leaves.
            SaveUnpostInvoice(ref invoice); //save to invoice updates

            InvoiceDAO invoiceDAO = new InvoiceDAO();
            VoucherBE voucherBE = new VoucherBE();

            // If the voucher cannot be unposted, the method throws IsCashed with the voucher code
            // before any stock is reversed.
            if (invoice.Voucher != null && !voucherBE.voucherUnpost(invoice.Voucher))
                throw new BEException(invoice.Voucher.Code.ToString(), BEException.MessageNumber.IsCashed);

            if (invoice.IsPost)
            {
                // Stock is reversed only for a posted invoice, so an unposted one is not reversed
                // twice.
                InvoiceItemRetrieval(ref invoice);
            }
            invoice.IsPost = false;

            if (post_Receipt_Delivery_Notes)
            {
                foreach (var item in invoice.GoodsReceiptNote)
                {
                    item.IsImported = false;
                }
                foreach (var item in invoice.DeliveryNotes)
                {
                    item.IsImported = false;
                }
            }

            if (deleteInvoiceVouchers)
            {
                if (invoice.InvoiceVouchers != null && invoice.InvoiceVouchers.Count > 0)
                {
                    VoucherBE vocherBE = new VoucherBE();
                    foreach (InvoiceVoucherVO deletedInvoiceVoucher in invoice.InvoiceVouchers)
                    {
                        // Each linked voucher is sent to the recycle bin, with true passed as the
                        // second argument.
                        vocherBE.RemoveToRecycle(deletedInvoiceVoucher.Voucher, true);
                    }
                }
            }
            if (invoice.LoyaltyPoint != null)
            {
                invoice.LoyaltyPoint = invoice.LoyaltyPoint.Unproxy();
                // Points earned by this invoice are reset to zero on the unproxied loyalty record.
                invoice.LoyaltyPoint.PointsIn = 0;
            }

            // Callers that merge later receive this marker text instead of the merge result.
            if (toBeSavedLater)
            {
                return "to Be Saved Later";
            }
            else
            {
                return invoiceDAO.Merge(invoice);
            }
        }
        #endregion

        #region Persist
        /// <summary>
        /// Validates and saves an invoice. Held invoices only move stock. Other invoices are posted
        /// or unposted, numbered when new, run through the follow-up steps and merged when
        /// isAutoSave is true.
        /// </summary>
        public string Persist(InvoiceVO invoice, bool isAutoSave = true)
        {
            InvoiceDAO invoiceDAO = new InvoiceDAO();
            // This loads invoiceSetting, the field the sales-return cost calculation reads.
            invoiceSetting = daoInvoiceSettings.GetInvoiceSettings();

            invoiceValidation(invoice);

            // A held invoice only gets stock movement and a merge. It gets no voucher or number,
            // and isAutoSave does not apply.
            if (invoice.InvoiceOnHold)
            {
                InvoiceItemPost(ref invoice);
                return invoiceDAO.Merge(invoice);
            }


            // ItemExpiryDateOutUnpost is called with true before the post-or-unpost decision.
            ItemExpiryDateOutUnpost(invoice, true);

            // Posting happens when the property posts, when global auto-post is on, or when
            // PostAnyway was set. PostAnyway is set true for the duration of posting and cleared
            // afterwards.
            if (invoice.InvoiceProperty.IsPost || AppBaseEntity.IsAutoPost || invoice.PostAnyway)
            {
                invoice.PostAnyway = true;
                InvoiceItemPost(ref invoice);
                // A saved voucher whose items are not loaded is reloaded by id, because the
                // posting code appends to VoucherItems.
                if (invoice.Voucher != null && invoice.Voucher.Id != Guid.Empty && invoice.Voucher.VoucherItems == null)
                    invoice.Voucher = GetVoucherById(invoice.Voucher.Id);
                InvoiceTeacherPost(invoice);
                invoice.IsPost = true;
                LoyaltyPoint(ref invoice);
                invoice.PostAnyway = false;
            }
            else
            {
                // The unpost defers its merge to the merge below and keeps linked invoice
                // vouchers.
                InvoiceUnPost(invoice, true, true, false);
            }

            invoice.IsDeleted = false;
            // New invoices and invoices numbered 0 get the last number recorded for their
            // property.
            if (invoice.Id == Guid.Empty || invoice.Number == 0)
            {
                invoice.Number = invoiceDAO.GetLastInvoiceNumber(invoice.InvoiceProperty.Id);
            }


            // These steps run before the merge so that their changes are saved with the invoice.
            setInvoiceDateTime(ref invoice);
            setFollowUp(invoice);
            invoiceIsCashedUp(ref invoice);
            getUnselectedOrderItemSource(ref invoice);
            pharmacyRsd(ref invoice);
            addSignDocument(ref invoice);


            string message = "";
            // With isAutoSave false the message stays empty, but order status and customer adding
            // below still run.
            if (isAutoSave)
                message = invoiceDAO.Merge(invoice);
            updateOrderStatus(invoice);
            customerAutoAdding(invoice);

            return message;
        }

        private VoucherVO GetVoucherById(Guid voucherId)
        {
            return new VoucherDAO().getById(voucherId);
        }

        /// <summary>
        /// Stores an attachment record only while AuditableListener.entityId is set. The owner is
        /// that id for a new invoice and the invoice's own id otherwise.
        /// </summary>
        private void addSignDocument(ref InvoiceVO invoice)
        {
            if (AuditableListener.entityId == Guid.Empty)
                return;

            FileVO file = new FileVO();

            if (invoice.Id == Guid.Empty)
                file.OwnerId = AuditableListener.entityId;
            else
                file.OwnerId = invoice.Id;

            file.LocalName = getFileNameForAttachment(invoice); 
            // With no UserEdited the path is only a backslash followed by the file name, because
            // concatenating null yields an empty string.
            file.Path = invoice.UserEdited?.FilesPath + "\\" + file.LocalName;

            FileBE fileBE = new FileBE();
            fileBE.Persist(file);
        }
        #endregion
    }
}
