namespace Data.VO.Accounts.Cashup
{
    using Mapping;

    public class CashUpMap : EntityWithUserEditedMapping<CashUpVO>
    {
        public CashUpMap()
        {
            Cache.NonStrictReadWrite();
            // Not lazy: CashUpVO has a public field (InvoicesForPrint, filled by reference), which a
            // lazy-loading proxy cannot have, so cash-ups are always loaded as themselves.
            Not.LazyLoad();
            Map(e => e.Number);
            Map(e => e.Note).Length(750);
            Map(e => e.CashInvoiceCount);
            Map(e => e.CardInvoiceCount);
            Map(e => e.MultiInvoiceCount);
            Map(e => e.CreditInvoiceCount);
            // The computed totals are stored as their getters give them, so lists and reports can
            // read them without loading the invoices.
            Map(e => e.InvoicesCount);
            Map(e => e.CashTotal).Precision(19).Scale(5);
            Map(e => e.CardTotal).Precision(19).Scale(5);
            Map(e => e.MultiCashTotal).Precision(19).Scale(5);
            Map(e => e.MultiCardTotal).Precision(19).Scale(5);
            Map(e => e.CreditTotal).Precision(19).Scale(5);
            Map(e => e.SalesTotal).Precision(19).Scale(5);
            Map(e => e.InvoicesCashTotal).Precision(19).Scale(5);
            Map(e => e.CashNetTotal).Precision(19).Scale(5);
            Map(e => e.InvoicesCardTotal).Precision(19).Scale(5);
            Map(e => e.AmountReceived).Precision(19).Scale(5);
            Map(e => e.AmountShortage).Precision(19).Scale(5);
            Map(e => e.AmountSurplus).Precision(19).Scale(5);
            Map(e => e.PaymentCashCount);
            Map(e => e.PaymentCashTotal).Precision(19).Scale(5);
            Map(e => e.PaymentChequeCount);
            Map(e => e.PaymentChequeTotal).Precision(19).Scale(5);
            Map(e => e.PaymentPDCCount);
            Map(e => e.PaymentPDCTotal).Precision(19).Scale(5);
            Map(e => e.ReceiptCashCount);
            Map(e => e.ReceiptCashTotal).Precision(19).Scale(5);
            Map(e => e.ReceiptChequeCount);
            Map(e => e.ReceiptChequeTotal).Precision(19).Scale(5);
            Map(e => e.ReceiptPDCCount);
            Map(e => e.ReceiptPDCTotal).Precision(19).Scale(5);
            Map(e => e.CashUpFrom);
            Map(e => e.CashUpTo);
            References(x => x.Cashier, "Cashier").Cascade.None();
            References(x => x.Supervisor, "Supervisor").Cascade.None();
            References(x => x.AccountCash, "AccountCash").Cascade.None();
            References(x => x.AccountShortage, "AccountShortage").Cascade.None();
            References(x => x.AccountSurplus, "AccountSurplus").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.CashUpProperty, "CashUpProperty").Cascade.None();
            // The entry voucher refers back to the cash-up, so it is saved with it.
            References(x => x.Voucher, "Voucher").Cascade.Merge();
            // The invoices and vouchers hold the link (CashUp, ReturnSaleCashUp, VoucherCashUp);
            // CashUpBE stamps them and saves them through the cash-up's merge.
            HasMany(e => e.Invoices).KeyColumn("CashUp").Inverse().Cascade.Merge();
            HasMany(e => e.ReturnSaleInvoices).KeyColumn("ReturnSaleCashUp").Inverse().Cascade.Merge();
            HasMany(e => e.Vouchers).KeyColumn("VoucherCashUp").Inverse().Cascade.Merge();
        }
    }
}
