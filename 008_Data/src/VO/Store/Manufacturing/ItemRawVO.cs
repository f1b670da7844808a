using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store.Manufacturing
{
    /// <summary>
    /// One raw material of a manufactured item: ItemParent is made from Quantity of Item, at a
    /// price that PricePolicy takes from the raw item's card or that is entered (FixedValue,
    /// FormulaCalculated).
    /// </summary>
    [Audited]
    public class ItemRawVO : AppBaseEntity
    {
        public virtual decimal Quantity { get; set; }
        public virtual decimal ItemPrice { get; set; }
        public virtual PricePolicies PricePolicy { get; set; }
        public virtual string Note { get; set; }
        /// <summary>
        /// Cost of the raw material in one produced item: quantity times price.
        /// </summary>
        public virtual decimal Total { get { return Quantity * ItemPrice; } }

        public virtual ItemVO Item { get; set; }
        public virtual ItemVO ItemParent { get; set; }
        public virtual ItemAttributeVO Unit { get; set; }
        public virtual ItemAttributeVO ItemColor { get; set; }
        public virtual ItemAttributeVO ItemSize { get; set; }
        public virtual StoreVO Store { get; set; }
        public virtual ManufacturingStageVO Stage { get; set; }

        /// <summary>
        /// Only FixedValue and FormulaCalculated let the price be typed; the others read the price
        /// of the same name from the raw item's card.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum PricePolicies
        {
            [DescriptionResourceKey("ItemRawVO_PricePolicies_FixedValue")]
            FixedValue = 0,
            [DescriptionResourceKey("ItemRawVO_PricePolicies_FormulaCalculated")]
            FormulaCalculated = 1,
            [DescriptionResourceKey("ItemRawVO_PricePolicies_CostPrice")]
            CostPrice = 2,
            [DescriptionResourceKey("ItemRawVO_PricePolicies_AveragePrice")]
            AveragePrice = 3,
            [DescriptionResourceKey("ItemVO_SalePricePolicy_LastEntryPrice")]
            LastEntryPrice = 4,
            [DescriptionResourceKey("ItemRawVO_PricePolicies_PurchasePrice")]
            PurchasePrice = 5,
            [DescriptionResourceKey("ItemRawVO_PricePolicies_SalePrice")]
            SalePrice = 6,
            [DescriptionResourceKey("ItemRawVO_PricePolicies_ManufacturingPrice")]
            ManufacturingPrice = 7
        }
    }
}
