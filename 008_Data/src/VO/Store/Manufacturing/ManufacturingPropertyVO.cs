using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store.Manufacturing
{
    /// <summary>
    /// Settings of a kind of manufacturing document: the invoice properties of the purchase
    /// (raw materials out) and sale (product in) invoices that one manufacturing invoice makes.
    /// </summary>
    [Audited]
    public class ManufacturingPropertyVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual int AutoNumber { get; set; }
        public virtual int IdNumber { get; set; }
        public virtual bool IsDefault { get; set; }
        public virtual byte[] ImageIco { get; set; }
        public virtual InvoicePropertiesVO InvoiceSaleProperty { get; set; }
        public virtual InvoicePropertiesVO InvoicePurchaseProperty { get; set; }
    }

    public class ManufacturingPropertyMap : Data.Mapping.EntityWithNameMapping<ManufacturingPropertyVO>
    {
        public ManufacturingPropertyMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code).Index("ManufacturingPropertyVO_Code");
            Map(e => e.Number);
            Map(e => e.AutoNumber);
            Map(e => e.IdNumber);
            Map(e => e.IsDefault);
            Map(e => e.ImageIco).Length(int.MaxValue);
            References(x => x.InvoiceSaleProperty, "InvoiceSaleProperty").Cascade.None();
            References(x => x.InvoicePurchaseProperty, "InvoicePurchaseProperty").Cascade.None();
        }
    }
}
