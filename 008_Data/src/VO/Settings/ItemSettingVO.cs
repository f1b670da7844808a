namespace Data.VO.Settings
{
    using NHibernate.Envers.Configuration.Attributes;
    using Store;

    /// <summary>
    /// Item settings: what the item lists show, price policies and the invoice types used for
    /// purchases and sales from the item screens.
    /// </summary>
    [Audited]
    public class ItemSettingVO : AppBaseEntity
    {
        public virtual bool ShowItemBalance { get; set; }

        public virtual bool ShowSalePrice { get; set; }

        public virtual bool ShowItemPrices { get; set; }

        public virtual ItemVO.SalePricePolicies SalePricePolicy { get; set; }

        public virtual ItemVO.SalePricePolicies PurchasePricePolicy { get; set; }

        /// <summary>
        /// 0 means no limit (getItemShowLimit then gives int.MaxValue).
        /// </summary>
        public virtual int ItemShowLimit { get; set; }

        public virtual bool EnforceSalePriceMoreCost { get; set; }

        public virtual bool NoDuplicateItemName { get; set; }

        public virtual bool NoSaleZeroBalance { get; set; }

        public virtual InvoicePropertiesVO InvoicePurchase { get; set; }

        public virtual InvoicePropertiesVO InvoiceSale { get; set; }
    }
}
