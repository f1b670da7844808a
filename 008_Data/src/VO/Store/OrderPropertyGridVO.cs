/*
 * Defines and maps two kinds of child row of an order property: a grid column, and an item group
 * the property may take. Both point back through OrderProperty, the column that the parent's
 * inverse lists in OrderPropertiesMap are keyed on.
 */
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// One column of the order grid of an order property, as InvoicePropertyGridVO is for
    /// invoices.
    /// </summary>
    [Audited]
    public class OrderPropertyGridVO : AppBaseEntity
    {
        public virtual string FieldId { get; set; }
        public virtual int FieldWidth { get; set; }
        public virtual int SequenceOrder { get; set; }
        public virtual bool IsShow { get; set; }
        public virtual bool IsReadOnly { get; set; }
        public virtual OrderPropertiesVO OrderProperty { get; set; }
    }

    public class OrderPropertyGridMap : Data.Mapping.EntityWithNameMapping<OrderPropertyGridVO>
    {
        public OrderPropertyGridMap()
        {
            // Cached non-strict read-write, so a column change may briefly show old values in
            // another session.
            Cache.NonStrictReadWrite();
            Map(e => e.FieldId);
            Map(e => e.FieldWidth);
            Map(e => e.SequenceOrder);
            Map(e => e.IsShow);
            Map(e => e.IsReadOnly);
            // The mapping allows null, yet the row only appears in its property's grid list when
            // this is set.
            References(x => x.OrderProperty, "OrderProperty").Cascade.None();
        }
    }

    /// <summary>
    /// An item group whose items an order property may take.
    /// </summary>
    [Audited]
    public class OrderItemGroupVO : AppBaseEntity
    {
        public virtual StoreVO ItemGroup { get; set; }
        public virtual OrderPropertiesVO OrderProperty { get; set; }
    }

    public class OrderItemGroupMap : Data.Mapping.EntityWithIdMapping<OrderItemGroupVO>
    {
        public OrderItemGroupMap()
        {
            // The group is required, while OrderProperty below is not, so a row must always name a
            // group.
            References(x => x.ItemGroup, "ItemGroup").Not.Nullable().Cascade.None();
            References(x => x.OrderProperty, "OrderProperty").Cascade.None();
        }
    }
}
