/*
 * Holds the invoice settings in one audited, cached entity: inventory system, stock and profit
 * policies, barcode length, special offers and loyalty points. It also holds one loyalty row per
 * customer classification. Each LoyaltyPointSettingVO points back at its settings row through
 * InvoiceSetting, and the settings own those rows: the rows load with the settings, are saved with
 * them and are deleted when removed from the list.
 */
namespace Data.VO.Settings
{
    using System.Collections.Generic;
    using Commons;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// The invoice settings row: inventory system, costing policies, special offers and loyalty
    /// points.
    /// </summary>
    [Audited]
    public class InvoiceSettingsVO : AppBaseEntity
    {
        public virtual InventorySystems InventorySystem { get; set; }

        public virtual StockPolicies StockPolicy { get; set; }

        public virtual ProfitCalculationPolicies ProfitCalculationPolicy { get; set; }

        /// <summary>
        /// A byte, so the length runs from 0 to 255.
        /// </summary>
        public virtual byte BarcodeFormatLength { get; set; }

        public virtual bool IsSpecialOfferEnable { get; set; }

        public virtual bool ShowSpecialOfferNotification { get; set; }

        #region loyalty points
        public virtual bool IsLoyaltyPointsEnabled { get; set; }

        public virtual PointCalculationTypes PointCalculationType { get; set; }

        /// <summary>
        /// EarnPoint points for every ForAmount of the invoice total.
        /// </summary>
        public virtual decimal EarnPoint { get; set; }

        /// <summary>
        /// The amount that EarnPoint is counted against. It and the other loyalty amounts are
        /// stored with precision 19 and scale 5.
        /// </summary>
        public virtual decimal ForAmount { get; set; }

        /// <summary>
        /// The money value of one redeemed point.
        /// </summary>
        public virtual decimal RedeemRate { get; set; }

        /// <summary>
        /// The points earned per customer classification.
        /// </summary>
        public virtual IList<LoyaltyPointSettingVO> LoyaltyPointSettings { get; set; }
        #endregion

        /// <summary>
        /// The values of these enums are persisted through the properties above, so renaming or
        /// reordering members changes how saved settings read back.
        /// </summary>
        public enum InventorySystems
        {
            Perpetual,
            Periodc,
            Set2,
            Set3
        }

        public enum StockPolicies
        {
            Single_Price,
            Weighted_Average,
            MovingAverage,
            MovingAverageForStock,
            AveragePrice,
            CostPrice,
            FIFO,
            LIFO,
            SpecificID
        }

        public enum ProfitCalculationPolicies
        {
            UsingAvarageCostPrice,
            UsingItemCostPrice,
            UsingLastPurchasePrice
        }

        public enum PointCalculationTypes
        {
            TotalInvoice,
            ItemLoyaltyPointSetting,
            TotalInvoiceAndItemSetting
        }
    }

    /// <summary>
    /// Loyalty points of one customer classification: EarnPoint points for each ForEachPoint of
    /// the invoice.
    /// </summary>
    [Audited]
    public class LoyaltyPointSettingVO : AppBaseEntity
    {
        /// <summary>
        /// The settings row this classification entry belongs to. Its InvoiceSetting column is the
        /// key of the LoyaltyPointSettings list.
        /// </summary>
        public virtual InvoiceSettingsVO InvoiceSetting { get; set; }

        public virtual ClassificationVO Classification { get; set; }

        public virtual decimal EarnPoint { get; set; }

        /// <summary>
        /// Plays the part for one classification that ForAmount plays on the settings row.
        /// </summary>
        public virtual decimal ForEachPoint { get; set; }
    }

    public class InvoiceSettingsMap : EntityWithIdMapping<InvoiceSettingsVO>
    {
        public InvoiceSettingsMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.InventorySystem);
            Map(e => e.StockPolicy);
            Map(e => e.ProfitCalculationPolicy);
            Map(e => e.BarcodeFormatLength);
            Map(e => e.IsSpecialOfferEnable);
            Map(e => e.ShowSpecialOfferNotification);
            Map(e => e.IsLoyaltyPointsEnabled);
            Map(e => e.PointCalculationType);
            Map(e => e.EarnPoint).Precision(19).Scale(5);
            Map(e => e.ForAmount).Precision(19).Scale(5);
            Map(e => e.RedeemRate).Precision(19).Scale(5);
            // Inverse: the InvoiceSetting column is written from each row's side, so a row added
            // to the list must point at these settings to be saved with them. Eager loading brings
            // the rows along with the settings.
            HasMany(e => e.LoyaltyPointSettings).KeyColumn("InvoiceSetting").Inverse().Cascade.AllDeleteOrphan().Not.LazyLoad();
        }
    }

    public class LoyaltyPointSettingMap : EntityWithIdMapping<LoyaltyPointSettingVO>
    {
        public LoyaltyPointSettingMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.EarnPoint).Precision(19).Scale(5);
            Map(e => e.ForEachPoint).Precision(19).Scale(5);
            // Loaded lazily by default, while Classification is read together with the row.
            References(x => x.InvoiceSetting, "InvoiceSetting").Cascade.None();
            References(x => x.Classification, "Classification").Cascade.None().Not.LazyLoad();
        }
    }
}
