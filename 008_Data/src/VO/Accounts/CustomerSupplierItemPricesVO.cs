namespace Data.VO.Accounts
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;
    using Store;

    /// <summary>
    /// A special price of one item for one customer or supplier.
    /// </summary>
    [Audited]
    public class CustomerSupplierItemPricesVO : AppBaseEntity
    {
        public virtual CustomerSupplierVO CustomerSupplier { get; set; }

        public virtual ItemVO Item { get; set; }

        public virtual decimal Price { get; set; }
    }

    public class CustomerSupplierItemPricesMap : EntityWithIdMapping<CustomerSupplierItemPricesVO>
    {
        public CustomerSupplierItemPricesMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Price).Precision(19).Scale(5);
            References(x => x.Item, "Item").Cascade.None().Not.LazyLoad();
            // The column is written by CustomerSupplierVO's collection, so the reference only
            // reads it.
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None().Not.Insert().Not.Update();
        }
    }
}
