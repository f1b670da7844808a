/*
 * Defines four audited rows that hang off a lease, each with its map: extra units, orders,
 * invoices and additional fees. The first three are link rows whose lease column is not nullable,
 * so LeaseParent must be set before a flush. The linked order, invoice and fee type are never
 * cascaded to and must be saved on their own. Only the unit link cascades, and only on merge.
 */
using Data.Mapping;
using Data.VO.HR;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.RealEstate
{
    /// <summary>
    /// A further unit of a lease that covers several units.
    /// </summary>
    [Audited]
    public class LeaseUnitVO : AppBaseEntity
    {
        public virtual RealEstateUnitVO Unit { get; set; }
        public virtual LeaseVO LeaseParent { get; set; }
    }

    public class LeaseUnitMap : EntityWithIdMapping<LeaseUnitVO>
    {
        public LeaseUnitMap()
        {
            Cache.NonStrictReadWrite();
            // Merging the link also merges the unit it points to. The unit is fetched with the
            // link, not proxied.
            References(x => x.Unit, "Unit").Cascade.Merge().Not.LazyLoad();
            References(x => x.LeaseParent, "LeaseParent").Cascade.None().Not.Nullable();
        }
    }

    /// <summary>
    /// An order raised for a lease.
    /// </summary>
    [Audited]
    public class LeaseOrderVO : AppBaseEntity
    {
        public virtual OrderVO LeaseOrder { get; set; }
        public virtual LeaseVO LeaseParent { get; set; }
    }

    public class LeaseOrderMap : EntityWithIdMapping<LeaseOrderVO>
    {
        public LeaseOrderMap()
        {
            Cache.NonStrictReadWrite();
            // The order is fetched with the link, but saving or deleting the link never touches
            // the order row.
            References(x => x.LeaseOrder, "LeaseOrder").Cascade.None().Not.LazyLoad();
            References(x => x.LeaseParent, "LeaseParent").Cascade.None().Not.Nullable();
        }
    }

    /// <summary>
    /// An invoice issued for a lease.
    /// </summary>
    [Audited]
    public class LeaseInvoiceVO : AppBaseEntity
    {
        public virtual InvoiceVO Invoice { get; set; }
        public virtual LeaseVO LeaseParent { get; set; }
    }

    public class LeaseInvoiceMap : EntityWithIdMapping<LeaseInvoiceVO>
    {
        public LeaseInvoiceMap()
        {
            Cache.NonStrictReadWrite();
            References(x => x.Invoice, "Invoice").Cascade.None().Not.LazyLoad();
            References(x => x.LeaseParent, "LeaseParent").Cascade.None().Not.Nullable();
        }
    }

    /// <summary>
    /// An additional fee charged on a lease, chosen from the fee dictionary.
    /// </summary>
    [Audited]
    public class LeaseAdditionalFeeVO : AppBaseEntity
    {
        /// <summary>
        /// Each fee row carries its own amount. The fee type is an HR dictionary entry that is
        /// fetched eagerly and never cascaded to.
        /// </summary>
        public virtual decimal Amount { get; set; }
        public virtual string Note { get; set; }
        public virtual HRDictionaryVO AdditionalFee { get; set; }
        public virtual LeaseVO Lease { get; set; }
    }

    public class LeaseAdditionalFeeMap : EntityWithIdMapping<LeaseAdditionalFeeVO>
    {
        public LeaseAdditionalFeeMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Amount);
            Map(e => e.Note);
            References(x => x.AdditionalFee, "AdditionalFee").Cascade.None().Not.LazyLoad();
            // Unlike the three link rows above, this column is nullable, so a fee row can be saved
            // with no lease.
            References(x => x.Lease, "Lease").Cascade.None();
        }
    }
}
