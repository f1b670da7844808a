using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// One attribute of items: a unit, color, size or class (Kind says which). A class also says
    /// whether its items move the stock, are made by manufacturing, or are subscriptions.
    /// </summary>
    [Audited]
    public class ItemAttributeVO : AppBaseEntity
    {
        public virtual int Code { get; set; }
        public virtual string Note { get; set; }
        public virtual Kinds Kind { get; set; }
        public virtual bool StockEffect { get; set; } = true;
        public virtual bool IsManufacturing { get; set; }
        public virtual bool IsLiveManufacturing { get; set; }
        public virtual bool Subscription { get; set; }
        public virtual bool SubscriptionDateTime { get; set; }
        public virtual int SubscriptionDays { get; set; }
        /// <summary>
        /// How many main units one of this unit holds (1 for the main unit itself).
        /// </summary>
        public virtual decimal ConversionRate { get; set; } = 1;
        /// <summary>
        /// The barcode this unit was found by on the current invoice row (not stored).
        /// </summary>
        public virtual string BarCode { get; set; }
        public virtual SubscriptionEffectKinds SubscriptionEffectKind { get; set; }
        public virtual ItemPriceEffectKinds ItemPriceEffectKind { get; set; }

        #region Enum
        /// <summary>
        /// The other names the callers use are the same values under another name.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("ItemAttributeVO_Kinds_Unit")]
            Unit = 0,
            [DescriptionResourceKey("ItemAttributeVO_Kinds_Color")]
            Color = 1,
            [DescriptionResourceKey("ItemAttributeVO_Kinds_Size")]
            Size = 2,
            [DescriptionResourceKey("ItemAttributeVO_Kinds_Class")]
            Class = 3,
            [DescriptionResourceKey("ItemAttributeVO_Kinds_Subscription")]
            Subscription = 4,
            ItemUnit = Unit,
            SECONDARY_UNIT = Unit,
            ItemColor = Color,
            Printer = Color,
            ItemSize = Size,
            ItemClass = Class,
            Classification = Class
        }
        /// <summary>
        /// What the subscription days of a line change: the line's count or its quantity.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum SubscriptionEffectKinds
        {
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            None = 0,
            [DescriptionResourceKey("ItemAttributeVO_SubscriptionEffectKinds_Count")]
            Count = 1,
            [DescriptionResourceKey("ItemAttributeVO_SubscriptionEffectKinds_Quantity")]
            Quantity = 2,
            ByCount = Count
        }
        /// <summary>
        /// What the price of a line of this class follows.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ItemPriceEffectKinds
        {
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            None = 0,
            [DescriptionResourceKey("ItemAttributeVO_ItemPriceEffectKinds_Count")]
            Count = 1,
            [DescriptionResourceKey("ItemAttributeVO_ItemPriceEffectKinds_Quantity")]
            Quantity = 2
        }
        #endregion
    }
}
