/*
 * Holds the steps InvoiceBE runs while saving, deleting and posting invoices: fixing the invoice
 * time, adding a point-of-sale walk-in customer, writing back linked order quantities and freeing
 * tables, computing loyalty points, deriving main-unit quantities, and preparing the accounting
 * voucher. Several steps take the invoice by ref and change it in place. They share the partial
 * class's _dao and invoiceSetting fields. Pricing helpers either read a price from the item card
 * by kind and policy, or draw a sale's quantity from stock sources. RemoveToRecycle reloads the
 * invoice, applies the delete checks and hands it to the unposting path.
 */
using Business.Accounts;
using Business.Commons;
using Business.SaudiRSD;
using Business.Tools;
using Data;
using Data.CommonMethods;
using Data.DAO;
using Data.DAO.Accounts;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.Settings;
using Data.VO.Store;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Business.Store
{
    public partial class InvoiceBE
    {
        /// <summary>
        /// Sends the invoice to the PharmacyRsdBE call that matches its kind. A null invoice and
        /// any kind not listed, such as an opening balance or a consumption, are left untouched.
        /// The invoice is passed by ref, so the called method may replace it.
        /// </summary>
        private void pharmacyRsd(ref InvoiceVO invoice)
        {
            if (invoice == null)
            {
                return;
            }
            switch (invoice.Kind)
            {
                case InvoiceVO.Kinds.Sales:
                    new PharmacyRsdBE().PharmacySale(ref invoice);
                    break;
                case InvoiceVO.Kinds.Purchases:
                    new PharmacyRsdBE().PharmacyPurchase(ref invoice);
                    break;
                case InvoiceVO.Kinds.PurchasesReturn:
                    new PharmacyRsdBE().PharmacyPurchaseReturn(ref invoice);
                    break;
                case InvoiceVO.Kinds.SalesReturn:
                    new PharmacyRsdBE().PharmacyReturnSale(ref invoice);
                    break;
            }
        }

        /// <summary>
        /// InvoiceTime is built from the date part of InvoiceDate and the current clock time. This
        /// happens for unsaved invoices (empty Id) and for any invoice whose time was never set,
        /// which shows as a year before 2000 because a default DateTime has year 1. A saved invoice
        /// with a valid time keeps it, so editing does not move its recorded time.
        /// </summary>
        private void setInvoiceDateTime(ref InvoiceVO invoice)
        {
            //If New
            if (invoice.Id == Guid.Empty || invoice.InvoiceTime.Year < 2000)
            {
                invoice.InvoiceTime = new DateTime(invoice.InvoiceDate.Year, invoice.InvoiceDate.Month, invoice.InvoiceDate.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
            //Point of sale , set system date
            if (invoice.Id == Guid.Empty && invoice.InvoiceProperty.IsPointOfSale && invoice.InvoiceProperty.UseSystemDate)
            {
                // Only new point-of-sale invoices whose property asks for the system date are
                // overridden. Because this runs after the first step, the time set there is
                // replaced again, now on today's date.
                invoice.InvoiceDate = DateTime.Now;
                invoice.InvoiceTime = new DateTime(invoice.InvoiceDate.Year, invoice.InvoiceDate.Month, invoice.InvoiceDate.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }
        }

        /// <summary>
        /// The point-of-sale buyer is registered as a new customer under the property's
        /// CustomerParent. This happens only when the invoice is point-of-sale, both name and phone
        /// are filled, a parent is configured and no customer with that phone exists yet. The phone
        /// is the duplicate key, so a second sale to the same phone adds nobody. Any exception is
        /// swallowed, so a failure here does not reach the caller.
        /// </summary>
        private void customerAutoAdding(InvoiceVO invoice)
        {
            try
            {
                if (!invoice.InvoiceProperty.IsPointOfSale || string.IsNullOrEmpty(invoice.ClientName) || string.IsNullOrEmpty(invoice.ClientPhone) || invoice.InvoiceProperty.CustomerParent == null)
                {
                    return;
                }

                //Check if the Phone is already exist
                if (new CustomerSupplierDAO().isClientPhoneExist(invoice.ClientPhone))
                {
                    return;
                }

                //Add new customer
                var customerBE = (new CustomerSupplierBE());
                // The record comes from GetNewCustSupp for the configured parent with kind
                // Customer. Only the name and cell phone are then filled from the invoice before
                // it is persisted.
                var customer = customerBE.GetNewCustSupp(invoice.InvoiceProperty.CustomerParent, CustomerSupplierVO.Kinds.Customer);
                customer.LocalName = invoice.ClientName;
                customer.CellPhone = invoice.ClientPhone;
                customerBE.Persist(customer, false);
            }
            catch (Exception)
            {
                return;
            }

        }
        /// <summary>
        /// For each order that any invoice line was drawn from, the items returned by
        /// GetOrderItemsBeside are appended to that order's OrderItems. Distinct makes an order
        /// shared by several lines get extended once, provided those lines point to the same order
        /// object. An invoice with no order-linked line returns at once.
        /// </summary>
        private void getUnselectedOrderItemSource(ref InvoiceVO invoice)
        {
            //Invoice items
            if (invoice.InvoiceItems.FirstOrDefault(o => o.OrderItemSource != null) == null)
            {
                return;
            }

            //Order list related
            foreach (var order in invoice.InvoiceItems.Where(o => o.OrderItemSource != null).Select(o => o.OrderItemSource.OrderParent).Distinct().ToList())
            {
                order.OrderItems.AddList(new OrderDAO().GetOrderItemsBeside(order));
            }
        }

        /// <summary>
        /// The delivered and left quantities of every source order item are written back, in both
        /// the entered unit and the main unit, as four single-column updates through _dao. Only the
        /// order of the first order-linked line is then checked. If that order has a floor-plan
        /// table and the stored sum of its QuantityLeft is zero or less, the table is set Free both
        /// in memory and in the database.
        /// </summary>
        private void updateOrderStatus(InvoiceVO invoice)
        {
            var item = invoice.InvoiceItems.FirstOrDefault(o => o.OrderItemSource != null);
            if (item == null)
            {
                return;
            }

            //Update Order items

            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (invoiceItem.OrderItemSource != null)
                {
                    // The quantities are written as they already stand on the order item; this
                    // method does not compute them.
                    _dao.Update(invoiceItem.OrderItemSource, nameof(invoiceItem.OrderItemSource.QuantityDelivered), invoiceItem.OrderItemSource.QuantityDelivered);
                    _dao.Update(invoiceItem.OrderItemSource, nameof(invoiceItem.OrderItemSource.MainQuantityDelivered), invoiceItem.OrderItemSource.MainQuantityDelivered);
                    _dao.Update(invoiceItem.OrderItemSource, nameof(invoiceItem.OrderItemSource.QuantityLeft), invoiceItem.OrderItemSource.QuantityLeft);
                    _dao.Update(invoiceItem.OrderItemSource, nameof(invoiceItem.OrderItemSource.MainQuantityLeft), invoiceItem.OrderItemSource.MainQuantityLeft);
                }
            }

            var orderItem = item.OrderItemSource;
            //Order quantityLeft=0 , the table gets free
            if (orderItem.OrderParent == null || orderItem.OrderParent.FloorPlan == null)
            {
                return;
            }

            // Example: an order whose items have 0 and 0 left sums to 0 and frees the table. If
            // any item still has 1 left, the table stays as it is.
            if (new OrderDAO().GetSumQuantityLeft(orderItem.OrderParent.Id) <= 0)
            {
                orderItem.OrderParent.FloorPlan.Status = FloorPlanVO.Statuses.Free;

                _dao.Update(orderItem.OrderParent.FloorPlan, nameof(orderItem.OrderParent.FloorPlan.Status), FloorPlanVO.Statuses.Free);
            }
        }
        /// <summary>
        /// Computes the points this invoice earns for its customer and keeps them on
        /// invoice.LoyaltyPoint, or drops that record when the result is zero. Nothing is computed
        /// unless loyalty points are enabled in the invoice settings and on the invoice property,
        /// and the invoice has a customer. In that early-return case an existing record is kept as
        /// loaded.
        /// </summary>
        private void LoyaltyPoint(ref InvoiceVO invoice)
        {
            if (invoice.LoyaltyPoint != null)
            {
                // The loaded record is swapped for its Unproxy() result even when the method
                // returns early below.
                invoice.LoyaltyPoint = invoice.LoyaltyPoint.Unproxy();
            }
            if (!invoiceSetting.IsLoyaltyPointsEnabled || !invoice.InvoiceProperty.IsLoyaltyPointsEnabled
                || invoice.CustomerSupplier == null)
            {
                return;
            }

            if (invoice.LoyaltyPoint == null)
            {
                invoice.LoyaltyPoint = new LoyaltyPointVO();
            }
            else
            {
                invoice.LoyaltyPoint = invoice.LoyaltyPoint.Unproxy();
            }

            invoice.LoyaltyPoint.CustomerSupplier = invoice.CustomerSupplier;
            invoice.LoyaltyPoint.Invoice = invoice;

            // The rates are copied from the current settings only for a new invoice or one with no
            // stored points. The combined mode below reads these copied rates, while the
            // whole-invoice mode reads the settings directly.
            if (invoice.Id == Guid.Empty || invoice.LoyaltyPoint.PointsIn == 0)
            {
                invoice.LoyaltyPoint.EarnPoint = invoiceSetting.EarnPoint;
                invoice.LoyaltyPoint.ForAmount = invoiceSetting.ForAmount;
            }

            decimal pointTotal = 0;
            if (invoiceSetting.PointCalculationType == InvoiceSettingsVO.PointCalculationTypes.TotalInvoice)
            {
                // The net amount excluding tax is divided by ForAmount and rounded to a whole
                // number by Convert.ToInt32, which rounds halves to even, then multiplied by
                // EarnPoint. Example: net 250, ForAmount 100 and EarnPoint 5 give 2.5, which
                // rounds to 2, so 10 points.
                pointTotal = (Convert.ToInt32(invoice.TotalNetExcludingTax / invoiceSetting.ForAmount) * invoiceSetting.EarnPoint);
            }
            else if (invoiceSetting.PointCalculationType == InvoiceSettingsVO.PointCalculationTypes.ItemLoyaltyPointSetting)
            {
                foreach (var invoiceItem in invoice.InvoiceItems)
                {
                    if (invoiceItem.Item.IsLoyaltyPointsEnabled)
                    {
                        // Only items with loyalty enabled count, each adding its quantity times
                        // the item's own EarnPoint. Example: 3 units at 2 points add 6.
                        pointTotal += invoiceItem.Quantity * invoiceItem.Item.EarnPoint;
                        continue;
                    }
                }
            }
            else if (invoiceSetting.PointCalculationType == InvoiceSettingsVO.PointCalculationTypes.TotalInvoiceAndItemSetting)
            {
                // Items with their own loyalty setting add quantity times EarnPoint. Every other
                // line earns pro rata on its net amount at the rates stored on the record, with no
                // rounding per line. Example: a line net 150 with ForAmount 100 and EarnPoint 5
                // adds 7.5.
                foreach (var invoiceItem in invoice.InvoiceItems)
                {
                    if (invoiceItem.Item.IsLoyaltyPointsEnabled)
                    {
                        pointTotal += invoiceItem.Quantity * invoiceItem.Item.EarnPoint;
                        continue;
                    }
                    else
                    {
                        pointTotal += (invoiceItem.TotalNetExcludingTax / invoice.LoyaltyPoint.ForAmount) * invoice.LoyaltyPoint.EarnPoint;
                    }
                }
            }

            // The classification bonus is added before truncation, so fractions from the combined
            // mode add up across lines before they are dropped.
            CustomerClassificationExtraPointscalc(ref invoice, ref pointTotal);

            // Math.Truncate cuts toward zero, so 17.9 points become 17. The result is stored as an
            // int and negated for a sales return, which takes the points back.
            pointTotal = Math.Truncate(pointTotal);
            invoice.LoyaltyPoint.PointsIn = Convert.ToInt32(pointTotal);
            if (invoice.Kind == InvoiceVO.Kinds.SalesReturn)
            {
                invoice.LoyaltyPoint.PointsIn = -(invoice.LoyaltyPoint.PointsIn);
            }

            // A zero total clears the record, so the invoice carries no zero-point entry.
            if (invoice.LoyaltyPoint.PointsIn == 0)
            {
                invoice.LoyaltyPoint = null;
            }
        }
        /// <summary>
        /// Adds the bonus for the customer's classification to pointTotal in place; a customer
        /// without a classification gets none. PointsIn still holds the previously stored value
        /// here, because LoyaltyPoint assigns the new total only after this call. So the
        /// classification rates are copied only for a new invoice or one without stored points, and
        /// an existing invoice keeps the rates already on its record.
        /// </summary>
        private void CustomerClassificationExtraPointscalc(ref InvoiceVO invoice, ref decimal pointTotal)
        {
            if (invoice.CustomerSupplier.Classification != null)
            {

                var customerClassificationId = invoice.CustomerSupplier.Classification.Id;
                var loyaltyPointSettingVO = invoiceSetting.LoyaltyPointSettings.FirstOrDefault(o => o.Classification.Id == customerClassificationId);
                if (loyaltyPointSettingVO != null)
                {
                    if (invoice.Id == Guid.Empty || invoice.LoyaltyPoint.PointsIn == 0)
                    {
                        invoice.LoyaltyPoint.ClassificationEarnPoint = loyaltyPointSettingVO.EarnPoint;
                        invoice.LoyaltyPoint.ClassificationForEachPoint = loyaltyPointSettingVO.ForEachPoint;
                    }
                }

                if (invoice.LoyaltyPoint.ClassificationEarnPoint > 0 && invoice.LoyaltyPoint.ClassificationForEachPoint > 0)
                {
                    // The bonus is ClassificationEarnPoint points for every
                    // ClassificationForEachPoint base points, pro rata. Example: base 40 with one
                    // point per 10 gives 40 + 40 / 10 * 1 = 44.
                    pointTotal = pointTotal + (pointTotal / invoice.LoyaltyPoint.ClassificationForEachPoint) * invoice.LoyaltyPoint.ClassificationEarnPoint;
                }
            }
        }
        /// <summary>
        /// Prepares an invoice saved without posting. Lines without an item are dropped, and every
        /// remaining line gets MainQuantity and MainUnit from the chosen unit's conversion rate.
        /// Units for all items are fetched in one GetUnits call and then set on each line's
        /// Item.Units.
        /// </summary>
        private void SaveUnpostInvoice(ref InvoiceVO invoice)
        {
            invoice.InvoiceItems = invoice.InvoiceItems.Where(o => o.Item != null).ToList();

            var items = invoice.InvoiceItems.Select(o => o.Item.Id).Distinct().ToList();
            var itemUnits = new ItemUnitDAO().GetUnits(items, false);
            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                invoiceItem.Item.Units = itemUnits.Where(o => o.Item.Id == invoiceItem.Item.Id).ToList();
                // Single throws unless exactly one unit of the item matches the line's unit. A
                // unit not defined on the item, or defined twice, stops the method, and the line's
                // Unit must be set.
                var selectedUnit = invoiceItem.Item.Units.Single(o => o.Unit != null && o.Unit.Id == invoiceItem.Unit.Id);

                if (selectedUnit.ConversionRate != 1)
                {
                    // Example: 3 boxes at a conversion rate of 12 give a MainQuantity of 36 in the
                    // unit whose rate is 1. That base unit must also exist exactly once, or Single
                    // throws.
                    invoiceItem.MainQuantity = (invoiceItem.Quantity * selectedUnit.ConversionRate);
                    invoiceItem.MainUnit = invoiceItem.Item.Units.Single(o => o.ConversionRate == 1).Unit;
                }
                else if (selectedUnit.ConversionRate == 1)
                {
                    invoiceItem.MainQuantity = invoiceItem.Quantity;
                    invoiceItem.MainUnit = selectedUnit.Unit;
                }
            }
        }

        /// <summary>
        /// Copies a line into a new InvoiceItemVO with an empty Id, which marks it as not yet
        /// saved. Item, Unit, Store, Invoice and the other reference members are shared with the
        /// source, not copied. Members not assigned here, such as OrderItemSource,
        /// InvoiceItemSources, ItemSerialNumbersOut and the profit fields, keep the defaults of a
        /// new object.
        /// </summary>
        public InvoiceItemVO invoiceItemClone(InvoiceItemVO invoiceItem)
        {
            var child = new InvoiceItemVO();
            child.Id = Guid.Empty;
            child.Item = invoiceItem.Item;
            child.CostCenter = invoiceItem.CostCenter;
            child.CostPrice = invoiceItem.CostPrice;
            child.Count = invoiceItem.Count;
            child.Discount = invoiceItem.Discount;
            child.DiscountedMoney = invoiceItem.DiscountedMoney;
            child.DiscountPercentage = invoiceItem.DiscountPercentage;
            child.Invoice = invoiceItem.Invoice;
            child.ItemAccount = invoiceItem.ItemAccount;
            child.ItemColor = invoiceItem.ItemColor;
            child.ItemCost = invoiceItem.ItemCost;
            child.ItemExpiryDateIn = invoiceItem.ItemExpiryDateIn;
            child.ItemExpiryDateOut = invoiceItem.ItemExpiryDateOut;
            child.ItemPrice = invoiceItem.ItemPrice;
            child.ItemSize = invoiceItem.ItemSize;
            child.MainQuantity = invoiceItem.MainQuantity;
            child.MainUnit = invoiceItem.MainUnit;
            child.Note = invoiceItem.Note;
            child.PercentageTax = invoiceItem.PercentageTax;
            child.Quantity = invoiceItem.Quantity;
            child.Reference = invoiceItem.Reference;
            child.Store = invoiceItem.Store;
            child.Tax = invoiceItem.Tax;
            child.TaxAmount = invoiceItem.TaxAmount;
            child.Unit = invoiceItem.Unit;

            return child;
        }

        /// <summary>
        /// Soft-deletes an invoice. The stored invoice is reloaded by Id, the caller's
        /// DeletedReason is carried over when one was given, IsDeleted is set, and the method
        /// returns what InvoiceUnPost returns. A null argument returns an empty string without
        /// touching the database.
        /// </summary>
        public string RemoveToRecycle(InvoiceVO invoice)
        {
            if (invoice == null)
            {
                return "";
            }

            //UnPost

            var note = invoice.DeletedReason;
            // This local _dao hides the class field of the same name for the rest of the method.
            InvoiceDAO _dao = new InvoiceDAO();
            // Reloading discards every change on the passed object except the deleted reason.
            invoice = _dao.GetInvoiceById(invoice.Id);
            if (!string.IsNullOrEmpty(note))
            {
                invoice.DeletedReason = note;
            }

            //Check for Return Invoice 
            if (invoice.Kind == InvoiceVO.Kinds.Purchases || invoice.Kind == InvoiceVO.Kinds.SalesReturn)
            {
                // For purchases and sales returns, the delete is refused with
                // InvoiceItemHasRelatedInvoice as soon as any line is counted as a source of
                // another invoice's line. The check runs before any unposting, so a refused delete
                // changes nothing.
                foreach (var invoiceItem in invoice.InvoiceItems)
                {
                    if (_dao.GetInvoiceItemSourceCountBy(invoiceItem) > 0)
                    {
                        //this item has related invoice , cant remove it. 
                        throw new BEException(invoice.Code, BEException.enuErrorCodes.InvoiceItemHasRelatedInvoice);
                    }
                }
            }


            // Expiry-date outflows are reversed first. The invoice is then flagged deleted before
            // InvoiceUnPost receives it.
            ItemExpiryDateOutUnpost(invoice, false);

            invoice.IsDeleted = true;
            return InvoiceUnPost(invoice, false, true, false);
        }

        /// <summary>
        /// Creates and saves a default invoice voucher property: special number 1, book A, code and
        /// number 1, posting on, the IdNumber from getLastIdNumber and the local currency.
        /// GetInvoiceVoucher calls this when no default exists and then reads the default back.
        /// </summary>
        private void createDwfualtInvoiceProperty()
        {
            VoucherPropertiesBE myproperityBE = new VoucherPropertiesBE();
            CurrencyDAO currencyDAO = new CurrencyDAO();
            UserDAO userDAO = new UserDAO();
            VoucherPropertiesVO voucherProperty = new VoucherPropertiesVO();
            voucherProperty.SpecialNumber = 1;
            voucherProperty.VoucherKind = VoucherVO.VoucherKinds.InvoiceVoucher;

            voucherProperty.LocalName = "فاتورة";
            voucherProperty.EnglishName = "Invoice Voucher";


            voucherProperty.BookNumber = "A";
            voucherProperty.Code = "1";
            voucherProperty.Number = 1;
            voucherProperty.IsDefault = (int)IsDefault.Yes;
            voucherProperty.IsPost = true;
            voucherProperty.IdNumber = new VoucherPropertiesDAO().getLastIdNumber();
            voucherProperty.Currency = currencyDAO.GetCurrencyBy(Data.VO.Accounts.CurrencyVO.Types.LocalCurrency);
            myproperityBE.Persist(voucherProperty);
        }



        /// <summary>
        /// Picks a voucher note in this order: the line's own note when its item is an account-type
        /// item, then the invoice's note, then a generated text of kind description and code. The
        /// generated text uses right-to-left labels when AppBaseEntity.RightToLeft is set. A null
        /// invoiceItem goes straight to the generated text. Example, left to right: kind Sales and
        /// code 15 give "Sales Code : 15".
        /// </summary>
        private string createInvoiceNote(string kindDescrption, string code, InvoiceItemVO invoiceItem)
        {
            ////Item type account , the last invoice was for this item , use it's note.
            if (invoiceItem != null && invoiceItem.Item.IsAccount && !string.IsNullOrEmpty(invoiceItem.Note))
            {
                return invoiceItem.Note;
            }
            ////Use master invoice note if not empty when creating voucher
            if (invoiceItem != null && !string.IsNullOrEmpty(invoiceItem.Invoice.Note))
            {
                return invoiceItem.Invoice.Note;
            }

            if (AppBaseEntity.RightToLeft)
            {
                return kindDescrption + " كود : " + code;
            }
            else
            {
                return kindDescrption + " Code : " + code;
            }
        }

        /// <summary>
        /// Builds a perpetual voucher note from the kind description, invoice code, line name, item
        /// code and line note, with right-to-left labels when RightToLeft is set. It has no
        /// fallbacks and needs a non-null invoiceItem with an Item. A null Note simply adds nothing
        /// at the end.
        /// </summary>
        private string createPerpetualInvoiceNote(string kindDescrption, string code, InvoiceItemVO invoiceItem)
        {
            if (AppBaseEntity.RightToLeft)
            {
                return kindDescrption + ", كود الفاتورة : " + code + ", المادة : " + invoiceItem.Name + " كود المادة: " + invoiceItem.Item.Code + " , " + invoiceItem.Note;
            }
            else
            {
                return kindDescrption + ", invoice Code : " + code + " Item : " + invoiceItem.Name + " Code: " + invoiceItem.Item.Code + ", " + invoiceItem.Note;
            }
        }

        /// <summary>
        /// For each line with outgoing serial numbers, adds a balancing pair per serial to the
        /// invoice's voucher: the item's cost account is debited and its stock account credited
        /// with that serial's purchase price. Every line whose serial list is not null is returned,
        /// even if the list is empty. Lines without a list are left out.
        /// </summary>
        private IList<InvoiceItemVO> createVoucherForSerialNumber(IList<InvoiceItemVO> invoiceItems)
        {
            IList<InvoiceItemVO> returnList = new List<InvoiceItemVO>();

            foreach (var invoiceItem in invoiceItems)
            {

                //Serial Numbers
                if (invoiceItem.ItemSerialNumbersOut != null)
                {
                    foreach (var serialNumber in invoiceItem.ItemSerialNumbersOut)
                    {
                        // Example: two serials bought at 100 and 120 add debits of 100 and 120 to
                        // the cost account and matching credits to the stock account.
                        var purchasePrice = serialNumber.ItemPurchasePrice;
                        var voucherItem = new VoucherItemVO();
                        voucherItem.Account = invoiceItem.Item.CostAccount;
                        voucherItem.InputDebit = purchasePrice;
                        voucherItem.Note = "Serial Number : " + serialNumber.SerialNumber;
                        voucherItem.VoucherMain = invoiceItem.Invoice.Voucher;
                        invoiceItem.Invoice.Voucher.VoucherItems.Add(voucherItem);


                        voucherItem = new VoucherItemVO();
                        voucherItem.Account = invoiceItem.Item.StockAccount;
                        voucherItem.InputCredit = purchasePrice;
                        voucherItem.VoucherMain = invoiceItem.Invoice.Voucher;
                        invoiceItem.Invoice.Voucher.VoucherItems.Add(voucherItem);

                        // Profit uses the line's price and cost, not the serial's price, so every
                        // pass gives the same value. A cost of zero or less is replaced by 1 in
                        // the divisor. Example: price 150 and cost 100 give a profit of 50 and a
                        // margin of 50.
                        invoiceItem.ItemProfit = invoiceItem.ItemPrice - invoiceItem.CostPrice;
                        invoiceItem.ItemProfitMargin = (invoiceItem.ItemProfit / (invoiceItem.CostPrice > 0 ? invoiceItem.CostPrice : 1)) * 100;
                    }

                    //add to invoice Items
                    returnList.Add(invoiceItem);
                }
            }

            return returnList;
        }


        /// <summary>
        /// Runs InvoiceTeacherPost on a thread-pool thread and completes when it finishes; an
        /// exception it throws surfaces through the returned task.
        /// </summary>
        private async System.Threading.Tasks.Task DoWork(InvoiceVO invoice)
        {
            await System.Threading.Tasks.Task.Run(() => InvoiceTeacherPost(invoice));
        }

        /// <summary>
        /// Returns the customer's own account when it has a saved one (non-empty Id), otherwise the
        /// parent's account, replacing the parent with its unproxied form first. A null customer
        /// gives null.
        /// </summary>
        private AccountVO getCustomerAccount(CustomerSupplierVO customerSupplier)
        {
            if (customerSupplier == null)
            {
                return null;
            }
            if (customerSupplier.Account != null && customerSupplier.Account.Id != Guid.Empty)
            {
                return customerSupplier.Account;
            }
            customerSupplier.Parent = customerSupplier.Parent.Unproxy();
            return customerSupplier.Parent.Account;
        }

        /// <summary>
        /// Makes sure the invoice has a voucher ready for fresh lines. With no voucher, a new one
        /// is made from the default invoice voucher property, which is created first if missing,
        /// and it takes the invoice's book number. A saved voucher is unposted and its lines
        /// cleared. A voucher with an empty Id skips both branches and goes only through the
        /// pruning and header sync below.
        /// </summary>
        private void GetInvoiceVoucher(ref InvoiceVO invoice)
        {
            var voucherPropertyDAO = new VoucherPropertiesDAO();
            VoucherPropertiesVO voucherProperty = new VoucherPropertiesVO();
            var voucherDAO = new Data.DAO.Accounts.VoucherDAO();
            var voucherBE = new VoucherBE();

            //No create mode with no voucher, Create new
            if (invoice.Voucher == null)
            {
                voucherProperty = voucherPropertyDAO.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.InvoiceVoucher);
                if (voucherProperty == null)
                {
                    createDwfualtInvoiceProperty();
                    // The default is read back after creating it, so the new voucher uses the
                    // stored record.
                    voucherProperty = voucherPropertyDAO.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.InvoiceVoucher);
                }
                invoice.Voucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.InvoiceVoucher, voucherProperty);
                invoice.Voucher.VoucherProperty = voucherProperty;
                invoice.Voucher.BookNumber = invoice.BookNumber;
            }
            else if (invoice.Voucher != null && invoice.Voucher.Id != Guid.Empty)
            {  //No create mode with voucher,unpost old voucher  

                //Edit Mode, UnPost first       
                if (invoice.Voucher == null)
                {
                    invoice.Voucher = voucherBE.GetNewVoucher(VoucherVO.VoucherKinds.InvoiceVoucher, voucherProperty);
                    invoice.Voucher.VoucherProperty = voucherProperty;
                    invoice.Voucher.VoucherItems = new List<VoucherItemVO>();
                }
                else
                {
                    // Unposting runs while the old lines are still attached; they are cleared only
                    // afterwards.
                    voucherBE.voucherUnpost(invoice.Voucher);
                    invoice.Voucher.VoucherItems.Clear();
                }
            }

            // Only voucher lines already saved are kept, removed from the list in place (a saved
            // voucher's own collection is kept, or a flush of its session fails). The header is then
            // re-synced to the invoice's currency, kind and date.
            foreach (VoucherItemVO unsaved in invoice.Voucher.VoucherItems.Where(o => o.Id == Guid.Empty).ToList())
                invoice.Voucher.VoucherItems.Remove(unsaved);
            invoice.Voucher.Currency = invoice.Currency;
            // The kinds up to the goods receipt note share their numbers with the movement types;
            // the opening balance and the consumption have their own.
            invoice.Voucher.MovementType = invoice.Kind == InvoiceVO.Kinds.ItemOpeningBalance ? MovementTypes.ItemOpeningBalance
                : invoice.Kind == InvoiceVO.Kinds.ItemConsumption ? MovementTypes.ItemConsumption : (MovementTypes)invoice.Kind;
            invoice.Voucher.VoucherDate = invoice.InvoiceDate;
            invoice.Voucher.Invoice = invoice;
            // The voucher refers to the invoice, so it is saved with it (the invoice merge cascades).
            invoice.Voucher.IsCascadeSave = true;
        }

        /// <summary>
        /// Returns the default unit price for a line from the item card. For purchases and purchase
        /// returns in the main unit, the base unit's purchase price is used, or the item's
        /// PurchasePrice when that is zero or less. Otherwise in the main unit, SalePricePolicy
        /// picks the price, and a policy not listed gives 0. With a secondary unit, the DAO
        /// supplies the price for that unit and kind, for purchases too.
        /// </summary>
        private decimal GetitemPriceFromItemCard(InvoiceVO.Kinds kind, ItemVO item, ItemAttributeVO secondaryUnit)
        {
            var invoiceDAO = new InvoiceDAO();
            var itemPrice = (decimal)0;

            if (kind == InvoiceVO.Kinds.Purchases || kind == InvoiceVO.Kinds.PurchasesReturn)
            {
                if (secondaryUnit == null)
                {
                    // First throws if no unit has a conversion rate of 1, so the item's Units must
                    // include its base unit.
                    itemPrice = item.Units.First(o => o.ConversionRate == 1).PurchasePrice;
                    if (itemPrice > 0)
                    {
                        return itemPrice;
                    }
                    return item.PurchasePrice;
                }
            }



            if (secondaryUnit == null)
            {
                switch (item.SalePricePolicy)
                {
                    case ItemVO.SalePricePolicies.Average:
                        itemPrice = (item.PurchasePrice);
                        break;

                    case ItemVO.SalePricePolicies.Price1:
                        itemPrice = (item.SalePrice);
                        break;

                    case ItemVO.SalePricePolicies.Price2:
                        itemPrice = (item.SpecialPrice);
                        break;

                    case ItemVO.SalePricePolicies.Price3:
                        itemPrice = (item.WholesalePrice);
                        break;
                    case ItemVO.SalePricePolicies.Price4:
                        itemPrice = (item.WholesalePriceHalf);
                        break;

                    case ItemVO.SalePricePolicies.CostPrice:
                        itemPrice = (item.CostPrice);
                        break;
                }

                return itemPrice;
            }
            else
            {
                if (secondaryUnit != null)
                {
                    return invoiceDAO.GetSalePriceSecondryUnit(item, secondaryUnit, kind);
                }

                return item.SalePrice;
            }
        }

        /// <summary>
        /// Costs a sale line by drawing its main quantity from the source lines in list order,
        /// recording each draw as an InvoiceItemSource and returning the total cost. Under
        /// MovingAverage each unit costs the item's AveragePrice. Under any other policy it costs
        /// the source's own ItemPrice, so the list order decides which stock goes first. Sources
        /// are cleared first, so repeated calls do not stack, and the sources' QuantityLeft is read
        /// but not reduced here.
        /// </summary>
        private decimal getItemPricePerpetual(InvoiceItemVO invoiceItem, ref IList<InvoiceItemVO> invoiceItemList, InvoiceSettingsVO.StockPolicies policy)
        {
            decimal itemPrice = 0;
            decimal quantity = invoiceItem.MainQuantity;
            decimal quantitySold = 0;
            invoiceItem.InvoiceItemSources.Clear();
            foreach (var sourceItem in invoiceItemList)
            {

                // Sources with nothing left are skipped. Example: selling 10 from sources with 4
                // left at 5 and 8 left at 6 takes 4 and then 6, costing 4 × 5 + 6 × 6 = 56.
                if (quantity > 0 && sourceItem.QuantityLeft > 0)
                {

                    if ((sourceItem.QuantityLeft - quantity) >= 0)
                    {
                        quantitySold = quantity;
                    }
                    else
                    {
                        quantitySold = sourceItem.QuantityLeft;
                    }

                    if (policy == InvoiceSettingsVO.StockPolicies.MovingAverage)
                    {
                        itemPrice += (invoiceItem.Item.AveragePrice * quantitySold);
                    }
                    else
                    {
                        itemPrice += (sourceItem.ItemPrice * quantitySold);
                    }
                    quantity -= quantitySold;

                    //Add sources
                    invoiceItem.InvoiceItemSources.Add(new InvoiceItemSourceVO() { InvoiceItem = invoiceItem, InvoiceItemSource = sourceItem, QuantitySold = quantitySold });
                }
                else if (quantity == 0)
                {
                    // Once the whole quantity is covered, the remaining sources are not looked at.
                    break;
                }
            }

            // If the sources run out before the quantity is covered, this throws. A zero or
            // negative MainQuantity never draws anything and returns 0.
            if (quantity > 0)
            {
                //Not enough amount to sell
                throw new BEException(invoiceItem.Item.Code + " : " + invoiceItem.Item.Name, BEException.enuErrorCodes.NotEnoughQuantityToSell);
            }

            return itemPrice;
        }

        /// <summary>
        /// Sets the invoice's property and kind, and its code. The last stored code for the
        /// property is fetched; when there is none and the property has a special number, that
        /// number is used instead. StringLib.GetLastDigit is then applied, and again each time
        /// isCodeExist reports the code as taken, until a free one is found.
        /// </summary>
        private void getLastCodeNumber(ref InvoiceVO invoice, InvoicePropertiesVO invoiceProperty)
        {
            invoice.Code = _dao.GetLastInvoiceCode(invoiceProperty.Id);
            ////When the properity is a special number ( not 0 ),  use the specialnumber as the last invoice code
            if (string.IsNullOrEmpty(invoice.Code) && invoiceProperty.SpecialNumber > 0)
            {
                invoice.Code = invoiceProperty.SpecialNumber.ToString();
            }

            invoice.Code = StringLib.GetLastDigit(invoice.Code);
            invoice.InvoiceProperty = invoiceProperty;
            invoice.Kind = invoiceProperty.InvoiceKind;

            //Check for code exist
            while (_dao.isCodeExist(invoice))
            {
                invoice.Code = StringLib.GetLastDigit(invoice.Code);
            }
        }

        /// <summary>
        /// Returns the item's stock account when the item carries its own perpetual accounts,
        /// otherwise the property's stock account. The item's account is replaced by its unproxied
        /// form, and the item keeps that object.
        /// </summary>
        private AccountVO GetPerpetualAccountCredit(ItemVO item, InvoicePropertiesVO invoiceProperty)
        {
            if (item.PerpetualItemAccount)
            {
                item.StockAccount = item.StockAccount.Unproxy();
                return item.StockAccount;
            }
            else
            {
                return invoiceProperty.AccountStock;
            }
        }

        /// <summary>
        /// Gives the same account as GetPerpetualAccountCredit for the same item and property,
        /// including the unproxy step.
        /// </summary>
        private AccountVO GetPerpetualAccountDebit_SaleReturn(ItemVO item, InvoicePropertiesVO invoiceProperty)
        {
            if (item.PerpetualItemAccount)
            {
                item.StockAccount = item.StockAccount.Unproxy();
                return item.StockAccount;
            }
            else
            {
                return invoiceProperty.AccountStock;
            }
        }

        /// <summary>
        /// Returns the item's cost account when the item carries its own perpetual accounts,
        /// otherwise the property's cost account. Either one is unproxied and written back to its
        /// owner before it is returned.
        /// </summary>
        private AccountVO GetPerpetualAccountDebit(ItemVO item, InvoicePropertiesVO invoiceProperty)
        {
            if (item.PerpetualItemAccount)
            {
                item.CostAccount = item.CostAccount.Unproxy();
                return item.CostAccount;
            }
            else
            {
                invoiceProperty.AccountCost = invoiceProperty.AccountCost.Unproxy();
                return invoiceProperty.AccountCost;
            }
        }

        /// <summary>
        /// Makes the same choice as GetPerpetualAccountCredit but works from the line, reaching the
        /// property through the line's invoice, and it does not unproxy.
        /// </summary>
        private AccountVO GetStockAccountForPrepetual(InvoiceItemVO invoiceItem)
        {
            if (invoiceItem.Item.PerpetualItemAccount)
            {
                return invoiceItem.Item.StockAccount;
            }
            else
            {
                return invoiceItem.Invoice.InvoiceProperty.AccountStock;
            }
        }

        /// <summary>
        /// An item without its own perpetual accounts falls back to the invoice's AccountDebit
        /// instead of the property's stock account. Items with their own accounts still use their
        /// stock account.
        /// </summary>
        private AccountVO GetStockAccountForPrepetual_ReturnSale_debit(InvoiceItemVO invoiceItem)
        {
            if (invoiceItem.Item.PerpetualItemAccount)
            {
                return invoiceItem.Item.StockAccount;
            }
            else
            {
                return invoiceItem.Invoice.AccountDebit;
            }
        }
    }
}
