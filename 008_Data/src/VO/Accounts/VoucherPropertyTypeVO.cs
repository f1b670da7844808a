namespace Data.VO.Accounts
{
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Marked as both an Envers revision entity and an audited entity.
    /// </summary>
    [RevisionEntity]
    [Audited]
    public class VoucherPropertyTypeVO : AppBaseEntity
    {
        public virtual VoucherVO.VoucherTypes VoucherType { get; set; }

        public virtual VoucherPropertiesVO VoucherProperty { get; set; }
    }
}
