using Data;
using Data.VO.Store;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;



namespace Data.VO.Commons
{
    /// <summary>
    /// Discount Item
    /// </summary>
    [AuditedAttribute()]
    public class DiscountItemGroupVO: AppBaseEntity
    {
        /// <summary>
        /// Discount and item group are both loaded eagerly through the Discount and ItemGroup
        /// foreign key columns.
        /// </summary>
        [Audited(TargetAuditMode = RelationTargetAuditMode.NotAudited)]
        public virtual DiscountVO Discount { get; set; }
        public virtual StoreVO ItemGroup { get; set; }
    }

    public class DiscountItemGroupMap : EntityWithNameMapping<DiscountItemGroupVO>
    {
        public DiscountItemGroupMap()
            : base()
        {
            // Column name "Discount" must match the KeyColumn used by DiscountVO's
            // DiscountItemGroups collection.
            this.References(x => x.Discount, "Discount").Not.LazyLoad();
            this.References(x => x.ItemGroup, "ItemGroup").Not.LazyLoad();

        }
    }
       
}
