/*
 * Maps VoucherPropertyGridVO's field id, show and read-only flags, width and order, with a lazily
 * loaded reference to its VoucherPropertiesVO.
 */
namespace Data.VO.Accounts
{
    using Mapping;

    public class VoucherPropertyGridMap : EntityWithNameMapping<VoucherPropertyGridVO>
    {
        public VoucherPropertyGridMap()
        {
            Map(e => e.FieldId);
            Map(e => e.IsShow);
            Map(e => e.IsReadOnly);

            Map(e => e.FieldWidth);

            Map(e => e.SequenceOrder);

            References(e => e.VoucherProperty, "VoucherProperty").LazyLoad();
        }
    }
}
