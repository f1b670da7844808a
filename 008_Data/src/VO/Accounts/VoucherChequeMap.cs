namespace Data.VO.Accounts
{
    using Mapping;

    public class VoucherChequeMap : EntityWithNameAndUserEditedMapping<VoucherChequeVO>
    {
        public VoucherChequeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Number);
            Map(e => e.ChequeNumber).Index("VoucherChequeVO_ChequeNumber");
            Map(e => e.Note).Length(750);
            Map(e => e.BankName);
            Map(e => e.ChequeDate);
            Map(x => x.LocalAmount).Precision(19).Scale(5);
            Map(x => x.MainAmount).Precision(19).Scale(5);
            Map(x => x.OtherAmount).Precision(19).Scale(5);
            Map(x => x.AmountPaid).Precision(19).Scale(5);
            // Stored as its getter gives it (0 once collected), so the cheque lists can filter on
            // it.
            Map(x => x.AmountLeft).Precision(19).Scale(5);
            Map(x => x.Discount).Precision(19).Scale(5);
            Map(e => e.ItemOrder);
            Map(e => e.chequeStatus);
            Map(e => e.IsDeleted);
            Map(e => e.CustomerSupplierName);
            References(x => x.Bank, "Bank").Cascade.None().Not.LazyLoad();
            References(x => x.Classification, "Classification").Cascade.None();
            References(x => x.VoucherMain, "VoucherMain").Cascade.None().Index("VoucherChequeVO_VoucherMain");
            // The vouchers that collect or pay the cheque point at it through their Cheque column.
            HasMany(e => e.Vouchers).KeyColumn("Cheque").Inverse().Cascade.None();
        }
    }
}
