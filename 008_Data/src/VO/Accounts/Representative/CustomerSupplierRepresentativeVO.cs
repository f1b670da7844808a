/*
 * Declares the audited row that links one customer or supplier to one representative. It maps the
 * row with caching and two foreign-key columns, neither of which cascades, so both ends must be
 * saved before the link is saved.
 */
namespace Data.VO.Accounts.Representative
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Links a representative to a customer or supplier it serves.
    /// </summary>
    [Audited]
    public class CustomerSupplierRepresentativeVO : AppBaseEntity
    {
        public virtual CustomerSupplierVO CustomerSupplier { get; set; }

        public virtual RepresentativeVO Representative { get; set; }
    }

    public class CustomerSupplierRepresentativeMap : EntityWithIdMapping<CustomerSupplierRepresentativeVO>
    {
        public CustomerSupplierRepresentativeMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.CustomerSupplier, "CustomerSupplier").Cascade.None();
            References(x => x.Representative, "Representative").Cascade.None();
        }
    }
}
