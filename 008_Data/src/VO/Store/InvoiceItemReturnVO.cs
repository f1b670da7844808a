/*
 * Records which sold invoice line a return line gives back, and how much, with both links required
 * and no cascade to the linked lines.
 */
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// Links a return line (InvoiceItem) to the sold line it returns (InvoiceItemSource), with the
    /// quantity returned.
    /// </summary>
    [Audited]
    public class InvoiceItemReturnVO : AppBaseEntity
    {
        public virtual decimal QuantityReturned { get; set; }
        public virtual InvoiceItemVO InvoiceItem { get; set; }
        public virtual InvoiceItemVO InvoiceItemSource { get; set; }
    }

    public class InvoiceItemReturnMap : Data.Mapping.EntityWithIdMapping<InvoiceItemReturnVO>
    {
        public InvoiceItemReturnMap()
        {
            Map(e => e.QuantityReturned);
            // The unique key lets each return line point at only one sold line.
            References(x => x.InvoiceItem, "InvoiceItem").Not.Nullable().Cascade.None().UniqueKey("InvoiceItemReturn_InvoiceItem");
            // This is only indexed, not unique, so one sold line can be returned in parts by
            // several return lines.
            References(x => x.InvoiceItemSource, "InvoiceItemSource").Not.Nullable().Cascade.None().Index("InvoiceItemReturn_InvoiceItemSource");
        }
    }
}
