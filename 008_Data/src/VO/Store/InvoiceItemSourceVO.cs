namespace Data.VO.Store
{
    /// <summary>
    /// Links a sold line (InvoiceItem) to a received line it drew its cost from (InvoiceItemSource),
    /// with the quantity taken from that line.
    /// </summary>
    public class InvoiceItemSourceVO : AppBaseEntity
    {
        public virtual decimal QuantitySold { get; set; }
        public virtual InvoiceItemVO InvoiceItem { get; set; }
        public virtual InvoiceItemVO InvoiceItemSource { get; set; }
    }

    public class InvoiceItemSourceMap : Data.Mapping.EntityWithIdMapping<InvoiceItemSourceVO>
    {
        public InvoiceItemSourceMap()
        {
            Map(e => e.QuantitySold);
            References(x => x.InvoiceItem, "InvoiceItem").Not.Nullable().Cascade.None().Index("InvoiceItemSource_InvoiceItem");
            References(x => x.InvoiceItemSource, "InvoiceItemSource").Not.Nullable().Cascade.None().Index("InvoiceItemSource_InvoiceItemSource");
        }
    }
}
