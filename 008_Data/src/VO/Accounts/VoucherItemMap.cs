/*
 * Maps VoucherItemVO: text columns with fixed lengths, the six local, main and other debit and
 * credit amounts as decimal(19,5), the input and discount columns, and references to the voucher,
 * account, teachers, cost center and customer or supplier.
 */
namespace Data.VO.Accounts
{
    using System;
    using Mapping;

    public class VoucherItemMap : EntityWithIdMapping<VoucherItemVO>
    {
        public VoucherItemMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Number);
            Map(e => e.Note).Length(255);
            Map(e => e.Reference).Length(750);
            Map(e => e.ItemOrder);
            // Precision 19 with scale 5 allows 14 digits before the point and 5 after, as in
            // 12345678901234.12345.
            Map(x => x.LocalDebit).Precision(19).Scale(5);
            Map(x => x.LocalCredit).Precision(19).Scale(5);
            Map(x => x.MainDebit).Precision(19).Scale(5);
            Map(x => x.MainCredit).Precision(19).Scale(5);
            Map(x => x.OtherDebit).Precision(19).Scale(5);
            Map(x => x.OtherCredit).Precision(19).Scale(5);

            Map(x => x.InputCredit);
            Map(x => x.InputDebit);
            Map(x => x.DiscountedMoney);
            Map(x => x.Discount);

            References(x => x.VoucherMain, "VoucherMain").Cascade.None().Index("VoucherItem_VoucherMain");
            References(x => x.Account, "Account").Cascade.None().Not.LazyLoad().Fetch.Join();
            // The three teacher references cascade all operations and are fetched by join. The
            // TeacherVO objects that the item's constructor creates are therefore saved along with
            // the item.
            References(x => x.TeacherDebit, "TeacherDebit").Cascade.All().Not.LazyLoad().Fetch.Join().Index("VoucherItem_TeacherDebit");
            References(x => x.TeacherCredit, "TeacherCredit").Cascade.All().Not.LazyLoad().Fetch.Join().Index("VoucherItem_TeacherCredit");
            References(x => x.TeacherDiscount, "TeacherDiscount").Cascade.All().Not.LazyLoad().Fetch.Join().Index("VoucherItem_TeacherDiscount");
            References(x => x.CostCenter, "CostCenter").Cascade.None().Not.LazyLoad();
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.Merge().Not.LazyLoad().Fetch.Join();
        }
    }
}
