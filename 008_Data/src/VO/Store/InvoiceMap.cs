/*
 * Maps an invoice. Its header, freight, discount, totals, contracting retention, advance and VAT,
 * payment and cash-up fields, posting and deletion flags and RSD fields are plain columns. Every
 * lookup it names, such as store, accounts, currency, branch, customer, users and project, is
 * referenced without cascade, so saving an invoice never writes them. The voucher and loyalty
 * point follow the invoice only on merge. Lines and conditions are saved and deleted with it,
 * while payment rows and follow-ups are only read through their lists.
 */
using Data.Mapping;

namespace Data.VO.Store
{
    /// <summary>
    /// Invoices with their lines, payments, follow-ups and conditions; lines and payments are
    /// saved and deleted with the invoice.
    /// </summary>
    public class InvoiceMap : EntityWithUserEditedMapping<InvoiceVO>
    {
        public InvoiceMap()
        {
            // Non-strict read-write caching keeps invoices in the second-level cache without
            // locking, so another session may read stale values just after an update.
            Cache.NonStrictReadWrite();
            Map(e => e.GroupNumber);
            Map(e => e.Description);
            Map(e => e.Note);
            Map(e => e.SpecialNumber);
            Map(e => e.BookNumber);
            Map(e => e.Document);
            Map(e => e.InvoiceOnHold);
            Map(e => e.InvoiceDate);
            Map(e => e.InvoiceTime);
            Map(e => e.DueDate);
            Map(e => e.ClientName);
            Map(e => e.ClientPhone);
            Map(e => e.FreightOffice);
            Map(e => e.FreightSite);
            Map(e => e.FreightCost);
            Map(e => e.Discount);
            Map(e => e.DiscountedMoney);
            // Totals, cost and profit are stored as they are given; the mapping computes none of
            // them.
            Map(e => e.InvoiceTotal);
            Map(e => e.InvoiceTotalMain);
            Map(e => e.InvoiceTotalOther);
            Map(e => e.InvoiceTotalNet);
            Map(e => e.ContractingRetention);
            Map(e => e.ContractingRetentionPercentage);
            Map(e => e.ContractingAdvance);
            Map(e => e.ContractingAdvancePercentage);
            Map(e => e.ContractingVatAmount);
            Map(e => e.ContractingVatPercentage);
            Map(e => e.InvoiceCostPrice);
            Map(e => e.InvoiceProfit);
            Map(e => e.KindDescrption);
            Map(e => e.Type);
            Map(e => e.PaymentStatus);
            Map(e => e.Category);
            Map(e => e.CurrencyEquivalent);
            Map(e => e.IsPost);
            Map(e => e.PostAnyway);
            // Setting IsDeleted only changes this column; the row and its lines stay in the table.
            Map(e => e.IsDeleted);
            Map(e => e.IsImported);
            Map(e => e.SettlementByRound);
            Map(e => e.CustomerCashTaken);
            Map(e => e.CustomerCashChange);
            Map(e => e.CashPaid);
            Map(e => e.AmountCardPaid);
            Map(e => e.CreditCardNumber);
            Map(e => e.ApprovalCode);
            Map(e => e.IsCashedUp);
            Map(e => e.AmountCreditPaid);
            Map(e => e.DeletedReason);
            Map(e => e.IsLocked);
            Map(e => e.CostCentersIgnore);
            Map(e => e.RSDNotificationId);
            Map(e => e.RSDResponseMessage);
            Map(e => e.RSDToBePosted);
            Map(e => e.ReturnTotalNet);
            Map(e => e.TotalNetExcludingTax);
            Map(e => e.InvoiceTaxTotal);
            References(x => x.Store, "Store").Cascade.None();
            References(x => x.AccountDebit, "AccountDebit").Cascade.None();
            References(x => x.AccountCredit, "AccountCredit").Cascade.None();
            References(x => x.AccountDiscount, "AccountDiscount").Cascade.None();
            References(x => x.AccountCardDebit, "AccountCardDebit").Cascade.None();
            References(x => x.AccountRetention, "AccountRetention").Cascade.None();
            References(x => x.AccountAdvance, "AccountAdvance").Cascade.None();
            References(x => x.ContractingVat, "ContractingVat").Cascade.None();
            References(x => x.InvoiceProperty, "InvoiceProperty").Cascade.None();
            References(x => x.Currency, "Currency").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None();
            References(x => x.CostCenter, "CostCenter").Cascade.None();
            // Merge cascade: merging the invoice also merges its voucher and its loyalty point,
            // but Save, Update or Delete on the invoice does not reach them.
            References(x => x.Voucher, "Voucher").Cascade.Merge();
            References(x => x.LoyaltyPoint, "LoyaltyPoint").Cascade.Merge();
            References(x => x.Invoice, "Invoice").Cascade.None();
            References(x => x.ShippingAddress, "ShippingAddress").Cascade.None();
            References(x => x.CashUp, "CashUp").Cascade.None();
            References(x => x.ReturnSaleCashUp, "ReturnSaleCashUp").Cascade.None();
            References(x => x.WholesaleAuthorisedUser, "WholesaleAuthorisedUser").Cascade.None();
            References(x => x.DiscountAuthorisedUser, "DiscountAuthorisedUser").Cascade.None();
            References(x => x.Representative, "Representative").Cascade.None();
            References(x => x.MaintenanceJob, "MaintenanceJob").Cascade.None();
            References(x => x.UserHolding, "UserHolding").Cascade.None();
            References(x => x.Project, "Project").Cascade.None();
            References(x => x.GoodsReceiptNoteInvoiceSource, "GoodsReceiptNoteInvoiceSource").Cascade.None();
            // Code, Number and Kind carry named indexes for lookups; none of them is made unique
            // here.
            Map(e => e.Code).Index("InvoiceVO_Code");
            Map(e => e.Number).Index("InvoiceVO_Number");
            Map(e => e.Kind).Index("InvoiceVO_Kind");
            // Lines, payments and conditions own their key column (Inverse), so each must point
            // at this invoice before saving. Lines are saved with the invoice but not deleted as
            // orphans, because the invoice code replaces the list; removed lines are deleted by
            // the invoice rules (InvoiceItemsDeleted).
            HasMany(e => e.InvoiceItems).KeyColumn("Invoice").Inverse().Cascade.All();
            // No cascade, so payment vouchers and follow-ups must be saved and deleted on their
            // own. The invoice only reads them through these Inverse lists.
            HasMany(e => e.InvoiceVouchers).KeyColumn("Invoice").Inverse().Cascade.None();
            HasMany(e => e.Followups).KeyColumn("Invoice").Inverse().Cascade.None();
            // Conditions, like lines, are saved and deleted with the invoice, but one dropped from
            // the list is not deleted.
            HasMany(e => e.Conditions).KeyColumn("Invoice").Inverse().Cascade.All();
        }
    }
}
