namespace Data.VO.Settings
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Voucher settings: auto-posting of new vouchers (AppBaseEntity.IsAutoPost) and a new journal
    /// number when a number is taken.
    /// </summary>
    [Audited]
    public class VoucherSettingsVO : AppBaseEntity
    {
        public virtual bool IsPost { get; set; }

        public virtual bool NewGlNumberIfDoublicated { get; set; }
    }

    public class VoucherSettingsMap : EntityWithIdMapping<VoucherSettingsVO>
    {
        public VoucherSettingsMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.IsPost);
            Map(e => e.NewGlNumberIfDoublicated);
        }
    }
}
