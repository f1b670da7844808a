/*
 * Audited offer that links a parent item to a special item. It holds a quantity, a discount and a
 * sale price, with SalePriceKind choosing how that price is set.
 */
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    [Audited]
    public class ItemSpecialOfferVO : AppBaseEntity
    {
        /// <summary>
        /// The discount is kept as text, apart from the decimal DiscountedMoney.
        /// </summary>
        public virtual string Discount { get; set; }

        public virtual decimal DiscountedMoney { get; set; }

        public virtual decimal Quantity { get; set; }

        public virtual decimal SalePrice { get; set; }

        public virtual SalePriceKinds SalePriceKind { get; set; }

        public virtual ItemVO ItemParent { get; set; }

        public virtual ItemVO ItemSpecial { get; set; }


        /// <summary>
        /// Aliases share values: OfferPrice equals Amount (1), and SalePrice equals ItemPrice (2),
        /// so code cannot tell them apart once assigned. ItemPrice and SalePrice have no
        /// description key.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum SalePriceKinds
        {
            [DescriptionResourceKey("CustomerSupplierVO_PricePolicies_None")]
            None,
            [DescriptionResourceKey("RealEstateVO_ManagementRevenueKinds_Amount")]
            Amount,
            /// <summary>
            /// The gift row takes the item's own sale price.
            /// </summary>
            ItemPrice = 2,
            SalePrice = ItemPrice,
            [DescriptionResourceKey("RealEstateVO_ManagementRevenueKinds_Amount")]
            OfferPrice = Amount
        }
    }
}
