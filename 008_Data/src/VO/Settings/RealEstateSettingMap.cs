/*
 * Maps the real estate settings entity with Fluent NHibernate: its option columns plus five
 * many-to-one references, of which only the three voucher references are forced to load eagerly.
 */
using System.Linq;
using Data.Mapping;
using Data.VO.Accounts;

namespace Data.VO.Settings
{
    public class RealEstateSettingMap : EntityWithNameMapping<RealEstateSettingVO>
    {
        public RealEstateSettingMap()
        {
            Cache.NonStrictReadWrite();

            Map(e => e.CheckoutAdjustment);
            Map(e => e.UnearnedRevenueKind);
            Map(e => e.DistributeUnearnedRevenue);
            Map(e => e.LockLeaseType);
            Map(e => e.DaysCalculationType);
            Map(e => e.CostCenterCalculating);

            // Not.LazyLoad with Fetch.Join loads the voucher itself rather than a proxy, joined in
            // the same select.
            this.References(e => e.VoucherProperty, "VoucherProperty").Cascade.None().Not.LazyLoad().Fetch.Join();
            this.References(e => e.EntryVoucherProperty, "EntryVoucherProperty").Cascade.None().Not.LazyLoad().Fetch.Join();
            this.References(e => e.EntryVoucherPropertyCheckOut, "EntryVoucherPropertyCheckOut").Cascade.None().Not.LazyLoad().Fetch.Join();
            // The request and invoice references set no fetch or lazy option, so they keep the
            // mapping defaults.
            this.References(e => e.RequestProperty, "RequestProperty").Cascade.None();
            this.References(e => e.InvoiceProperty, "InvoiceProperty").Cascade.None();
        }
    }
}
