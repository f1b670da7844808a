/*
 * Ties one VoucherVO.VoucherTypes value to a voucher setup;
 * VoucherPropertiesVO.VoucherPropertyTypes holds these for each setup.
 */
namespace Data.VO.Accounts
{
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Audited through Envers.
    /// </summary>
    [Audited]
    public class VoucherPropertyTypeVO : AppBaseEntity
    {
        public virtual VoucherVO.VoucherTypes VoucherType { get; set; }

        public virtual VoucherPropertiesVO VoucherProperty { get; set; }
    }
}
