namespace Data.VO.Settings
{
    using System;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Tax settings: whether the company is taxable, and the date up to which transactions are
    /// locked (a filed tax return).
    /// </summary>
    [Audited]
    public class TaxSettingVO : AppBaseEntity
    {
        public virtual bool TaxEnable { get; set; }

        public virtual DateTime LockTransactions { get; set; }
    }

    public class TaxSettingMap : EntityWithIdMapping<TaxSettingVO>
    {
        public TaxSettingMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.TaxEnable);
            Map(e => e.LockTransactions);
        }
    }
}
