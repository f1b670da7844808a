namespace Data.VO.Settings
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;
    using Store;

    /// <summary>
    /// School settings: the sale invoice type that fee invoices use.
    /// </summary>
    [Audited]
    public class SchoolSettingVO : AppBaseEntity
    {
        public virtual InvoicePropertiesVO InvoiceSaleProperty { get; set; }
    }

    public class SchoolSettingMap : EntityWithIdMapping<SchoolSettingVO>
    {
        public SchoolSettingMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.InvoiceSaleProperty, "InvoiceSaleProperty").Cascade.None();
        }
    }
}
