/*
 * Maps VoucherPropertyTypeVO with caching, storing VoucherType as a plain column; its
 * VoucherProperty reference is required and loaded lazily.
 */
namespace Data.VO.Accounts
{
    using Mapping;

    public class VoucherPropertyTypeMap : EntityWithIdMapping<VoucherPropertyTypeVO>
    {
        public VoucherPropertyTypeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.VoucherType);
            References(e => e.VoucherProperty, "VoucherProperty").Not.Nullable().LazyLoad();
        }
    }
}
