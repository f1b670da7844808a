/*
 * Maps VoucherVO to its table with Fluent NHibernate: plain columns, indexes on code and date,
 * five-decimal money columns, four child collections keyed by the voucher, and many lookups it
 * only points at. The collections are inverse, so NHibernate writes the key from the child side,
 * and each child must carry its own link back to the voucher. Referenced entities are never saved
 * through the voucher, so they must already be persisted when it is flushed.
 */
namespace Data.VO.Accounts
{
    using Mapping;

    public class VoucherMap : EntityWithUserEditedMapping<VoucherVO>
    {
        public VoucherMap()
        {
            // Voucher rows go into the second-level cache without locking, so a reader may briefly
            // see the old row after another session updates it.
            Cache.NonStrictReadWrite();
            // The index named VoucherVO_Code speeds lookups by code; it does not make codes
            // unique.
            Map(e => e.Code).Index("VoucherVO_Code");
            Map(e => e.Number);
            Map(e => e.SpecialNumber);
            Map(e => e.BookNumber);
            Map(e => e.Document);
            // Notes longer than 750 characters do not fit the column.
            Map(e => e.Note).Length(750);
            Map(e => e.CommonNote).Length(750);
            Map(e => e.VoucherDate).Index("VoucherVO_VoucherDate");
            Map(e => e.VoucherKind);
            Map(e => e.VoucherType);
            Map(e => e.VoucherStatus);
            Map(e => e.GenerationType);
            // Precision 19 with scale 5 leaves 14 digits before the point and 5 after, e.g.
            // 12345678901234.12345 is the widest value that fits.
            Map(e => e.CurrencyEquivalent).Precision(19).Scale(5);
            Map(e => e.IsDeleted);
            Map(e => e.IsPost);
            Map(e => e.IsCascadeSave);
            Map(e => e.DeletedReason);
            Map(e => e.MovementType);
            Map(e => e.DiscountedTotal).Precision(19).Scale(5);
            Map(e => e.LocalTotal).Precision(19).Scale(5);
            Map(e => e.EnglishTotal).Precision(19).Scale(5);
            Map(e => e.OtherTotal).Precision(19).Scale(5);
            Map(e => e.IsCashedUp);
            Map(e => e.BeneficiaryName);
            Map(e => e.IsLocked);
            Map(e => e.IsPayFromInvoice);
            Map(e => e.ChequePreviousBlance).Precision(19).Scale(5);

            // The rows, cheques and follow-ups each hold the link to the voucher, and are saved and
            // deleted with it.
            HasMany(e => e.VoucherItems).KeyColumn("VoucherMain").Inverse().Cascade.AllDeleteOrphan();
            // Removing a cheque from VoucherCheques deletes its row on flush instead of only
            // clearing its key.
            HasMany(e => e.VoucherCheques).KeyColumn("VoucherMain").Inverse().Cascade.AllDeleteOrphan();
            HasMany(e => e.VoucherFollowups).KeyColumn("Voucher").Inverse().Cascade.AllDeleteOrphan();
            // Invoice payments are saved through InvoiceVoucherBE, so the voucher only reads them.
            HasMany(e => e.InvoiceVouchers).KeyColumn("Voucher").Inverse().Cascade.None();

            References(x => x.Cheque, "Cheque").Cascade.None();
            // Currency and VoucherProperty load with the voucher instead of as lazy proxies, so
            // they can still be read after the session closes; the other references load only when
            // touched.
            References(x => x.Currency, "Currency").Cascade.None().Not.LazyLoad();
            References(x => x.VoucherProperty, "VoucherProperty").Cascade.None().Not.LazyLoad();
            References(x => x.OppositeAccount, "OppositeAccount").Cascade.None();
            References(x => x.Account, "Account").Cascade.None();
            References(x => x.DiscountAccount, "DiscountAccount").Cascade.None();
            References(x => x.Branch, "Branch").Cascade.None();
            References(x => x.Invoice, "Invoice").Cascade.None();
            References(x => x.CashUp, "CashUp").Cascade.None();
            References(x => x.VoucherCashUp, "VoucherCashUp").Cascade.None();
            References(x => x.ScheduleRecurring, "ScheduleRecurring").Cascade.None();
            References(x => x.Lease, "Lease").Cascade.None();
            References(x => x.EnrollmentManagement, "EnrollmentManagement").Cascade.None();
            References(x => x.Representative, "Representative").Cascade.None();
            References(x => x.FinancialYear, "FinancialYear").Cascade.None();
            References(x => x.Beneficiary, "Beneficiary").Cascade.None();
            References(x => x.MaintenanceJob, "MaintenanceJob").Cascade.None();
        }
    }
}
