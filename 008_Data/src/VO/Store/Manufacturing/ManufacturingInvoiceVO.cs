using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store.Manufacturing
{
    /// <summary>
    /// One manufacturing run: PurchaseInvoice takes the raw materials, SaleInvoice brings in the
    /// products, both made under ManufacturingProperty.
    /// </summary>
    [Audited]
    public class ManufacturingInvoiceVO : AppBaseEntity
    {
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual ManufacturingPropertyVO ManufacturingProperty { get; set; }
        public virtual InvoiceVO PurchaseInvoice { get; set; }
        public virtual InvoiceVO SaleInvoice { get; set; }
    }

    public class ManufacturingInvoiceMap : Data.Mapping.EntityWithIdMapping<ManufacturingInvoiceVO>
    {
        public ManufacturingInvoiceMap()
        {
            Map(e => e.Code).Index("ManufacturingInvoiceVO_Code");
            Map(e => e.Number);
            References(x => x.ManufacturingProperty, "ManufacturingProperty").Not.Nullable().Cascade.None();
            // Both invoices are saved and deleted with the manufacturing invoice.
            References(x => x.PurchaseInvoice, "PurchaseInvoice").Cascade.All();
            References(x => x.SaleInvoice, "SaleInvoice").Cascade.All();
        }
    }
}
