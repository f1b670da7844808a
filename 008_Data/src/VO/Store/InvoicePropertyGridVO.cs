using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// One column of the invoice grid of an invoice property: the line field it shows (FieldId),
    /// its caption (the names), width, order and whether it is shown or read only.
    /// </summary>
    [Audited]
    public class InvoicePropertyGridVO : AppBaseEntity
    {
        public virtual string FieldId { get; set; }
        public virtual int FieldWidth { get; set; }
        public virtual int SequenceOrder { get; set; }
        public virtual bool IsShow { get; set; }
        public virtual bool IsReadOnly { get; set; }
        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }
    }

    public class InvoicePropertyGridMap : Data.Mapping.EntityWithNameMapping<InvoicePropertyGridVO>
    {
        public InvoicePropertyGridMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.FieldId);
            Map(e => e.FieldWidth);
            Map(e => e.SequenceOrder);
            Map(e => e.IsShow);
            Map(e => e.IsReadOnly);
            References(x => x.InvoiceProperty, "InvoiceProperty").Cascade.None();
        }
    }

    /// <summary>
    /// One invoice type (cash, credit ...) that an invoice property allows.
    /// </summary>
    [Audited]
    public class InvoicePropertyTypeVO : AppBaseEntity
    {
        public virtual InvoiceVO.InvoiceTypes Type { get; set; }
        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }
    }

    public class InvoicePropertyTypeMap : Data.Mapping.EntityWithIdMapping<InvoicePropertyTypeVO>
    {
        public InvoicePropertyTypeMap()
        {
            Map(e => e.Type);
            References(x => x.InvoiceProperty, "InvoiceProperty").Not.Nullable().Cascade.None();
        }
    }

    /// <summary>
    /// An item group whose items an invoice property may sell or buy.
    /// </summary>
    [Audited]
    public class InvoiceItemGroupVO : AppBaseEntity
    {
        public virtual StoreVO ItemGroup { get; set; }
        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }
    }

    public class InvoiceItemGroupMap : Data.Mapping.EntityWithIdMapping<InvoiceItemGroupVO>
    {
        public InvoiceItemGroupMap()
        {
            References(x => x.ItemGroup, "ItemGroup").Not.Nullable().Cascade.None();
            References(x => x.InvoiceProperty, "InvoiceProperty").Cascade.None();
        }
    }
}
