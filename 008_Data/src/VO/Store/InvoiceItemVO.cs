using System;
using System.Collections.Generic;
using Data.VO.Accounts;
using Data.VO.Construction;
using Data.VO.School;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// One line of an invoice. The totals are computed from price, quantity, discount and tax each
    /// time they are read, in the same way as OrderItemVO.
    /// </summary>
    [Audited]
    public class InvoiceItemVO : AppBaseEntity
    {
        #region Properties
        public virtual int ItemSequence { get; set; }
        public virtual decimal Quantity { get; set; }
        /// <summary>
        /// Number of periods of a subscription line (days by default).
        /// </summary>
        public virtual decimal Count { get; set; } = 1;
        public virtual decimal MainQuantity { get; set; }
        public virtual decimal QuantityLeft { get; set; }
        public virtual decimal ItemPrice { get; set; }
        public virtual decimal CostPrice { get; set; }
        public virtual decimal CommissionPrice { get; set; }
        public virtual decimal ItemCost { get; set; }
        public virtual string Discount { get; set; }
        public virtual decimal DiscountedMoney { get; set; }
        public virtual string DiscountPercentage { get; set; }
        public virtual decimal PercentageTax { get; set; }
        public virtual string Note { get; set; }
        public virtual string Reference { get; set; }
        public virtual int ItemGiftParentRow { get; set; }
        public virtual RowStatuses RowStatus { get; set; }
        public virtual RowRefKinds RowRefKind { get; set; }
        /// <summary>
        /// The code the line was entered with (a barcode or a unit code).
        /// </summary>
        public virtual string InputCode { get; set; }
        /// <summary>
        /// The item's code copied onto the row for pickers that show rows as tiles (not stored).
        /// </summary>
        public virtual string Code { get; set; }
        public virtual DateTime? ExpiryDate { get; set; }
        /// <summary>
        /// Expiry date of the batch chosen for an outgoing line while editing; not saved.
        /// </summary>
        public virtual DateTime? ExpiryDateIn { get; set; }
        /// <summary>
        /// For a manufacturing sale line: the ItemSequence + 1 of the purchase line it is made
        /// from.
        /// </summary>
        public virtual int PurchaseItemRow { get; set; }
        /// <summary>
        /// Profit added to the cost to give the price, as the invoice property says (amount or
        /// percentage).
        /// </summary>
        public virtual decimal ProfitCalculation { get; set; }
        public virtual bool HideSpecialOfferInInvoice { get; set; }
        /// <summary>
        /// Whether the line is already in the invoice being edited, and whether it is chosen in
        /// a selection list; not saved.
        /// </summary>
        public virtual bool isInInvoice { get; set; }
        public virtual bool IsSelected { get; set; }
        /// <summary>
        /// The line's share of the invoice's gross total, used to spread a header discount. A
        /// line of 250 in an invoice of 1000 gives 0.25; 0 without an invoice or a gross.
        /// </summary>
        public virtual decimal TotalCost
        {
            get
            {
                if (Invoice == null || Invoice.TotalGross == decimal.Zero)
                    return decimal.Zero;
                return TotalGross / Invoice.TotalGross;
            }
        }

        /// <summary>
        /// Price times quantity, before discount and tax.
        /// </summary>
        public virtual decimal TotalGross { get { return ItemPrice * Quantity; } set { } }
        public virtual decimal TotalExcludeTax { get { return ItemPrice * Quantity; } }
        /// <summary>
        /// Row value after discount, before tax. For example, price 100, quantity 2 and discount 10
        /// give 190.
        /// </summary>
        public virtual decimal TotalNetExcludingTax { get { return ItemPrice * Quantity - DiscountedMoney; } }
        decimal _taxAmount;
        /// <summary>
        /// Tax of the whole row on the value after discount; 190 at 15% gives 28.5. Without a
        /// loaded item the stored value is returned.
        /// </summary>
        public virtual decimal TaxAmount
        {
            get
            {
                if (Item != null && Item.Id != Guid.Empty)
                    return _taxAmount = (ItemPrice * Quantity - DiscountedMoney) * PercentageTax / 100;
                return _taxAmount;
            }
            set { _taxAmount = value; }
        }
        decimal _total;
        /// <summary>
        /// Price times quantity plus tax, without the discount.
        /// </summary>
        public virtual decimal Total { get { return ItemPrice * Quantity + TaxAmount; } set { _total = value; } }
        /// <summary>
        /// Row value after discount and with tax.
        /// </summary>
        public virtual decimal TotalNet { get { return ItemPrice * Quantity + TaxAmount - DiscountedMoney; } set { } }
        public virtual decimal ItemPriceIncludingTax { get { return Quantity != 0 ? ItemPrice + TaxAmount / Quantity : ItemPrice; } set { } }
        /// <summary>
        /// Profit of the row: value after discount less the cost of the quantity.
        /// </summary>
        public virtual decimal ItemProfit { get { return TotalNetExcludingTax - CostPrice * Quantity; } set { } }
        /// <summary>
        /// Profit as a percentage of the cost; 0 when there is no cost.
        /// </summary>
        public virtual decimal ItemProfitMargin { get { return CostPrice * Quantity != 0 ? ItemProfit * 100 / (CostPrice * Quantity) : 0; } set { } }

        public virtual DateTime? SubscriptionFromDate { get { return InvoiceItemSubscription?.SubscriptionFromDate; } }
        public virtual DateTime? SubscriptionToDate { get { return InvoiceItemSubscription?.SubscriptionToDate; } }
        /// <summary>
        /// Ids of the expiry batches chosen for this line while it is being edited; not saved.
        /// </summary>
        public virtual IList<Guid> ItemExpiryDateInIds { get; set; }
        /// <summary>
        /// Quantity already returned from this line, as the return screens read it; not saved.
        /// </summary>
        public virtual decimal QuantityReturned { get; set; }
        /// <summary>
        /// Value of the line for the weighted average: the net amount before tax in the local
        /// currency. For example, 190 at a currency equivalent of 3.75 gives 712.5.
        /// </summary>
        public virtual decimal TotalForAveragePrice
        {
            get
            {
                decimal equivalent = Invoice != null && Invoice.CurrencyEquivalent != 0 ? Invoice.CurrencyEquivalent : 1;
                return TotalNetExcludingTax * equivalent;
            }
        }
        #endregion

        #region Association Objects
        public virtual InvoiceVO Invoice { get; set; }
        public virtual ItemVO Item { get; set; }
        public virtual ItemVO itemSpecialOfferParent { get; set; }
        public virtual ItemAttributeVO Unit { get; set; }
        public virtual ItemAttributeVO MainUnit { get; set; }
        public virtual ItemAttributeVO ItemColor { get; set; }
        public virtual ItemAttributeVO ItemSize { get; set; }
        public virtual StoreVO Store { get; set; }
        public virtual TaxVO Tax { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual AccountVO ItemAccount { get; set; }
        public virtual CustomerSupplierVO CustomerSupplier { get; set; }
        public virtual ProjectVO Project { get; set; }
        /// <summary>
        /// The customer's price plan, held on the first line while the invoice is printed; not
        /// saved.
        /// </summary>
        public virtual IList<GradeFeeItemVO> PricePlans { get; set; }
        public virtual OrderItemVO OrderItemSource { get; set; }
        public virtual InvoiceItemMovementVO InvoiceItemMovement { get; set; }
        public virtual InvoiceItemSubscriptionVO InvoiceItemSubscription { get; set; }
        public virtual ItemExpiryDateInVO ItemExpiryDateIn { get; set; }
        public virtual ItemExpiryDateOutVO ItemExpiryDateOut { get; set; }
        /// <summary>
        /// For a return line: the sold line it returns.
        /// </summary>
        public virtual InvoiceItemReturnVO InvoiceItemReturn { get; set; }
        /// <summary>
        /// The opening balance row this line of an opening-balance invoice made.
        /// </summary>
        public virtual ItemBalanceVO ItemBalance { get; set; }
        #endregion

        #region Collection Objects
        public virtual IList<ItemSerialNumberVO> ItemSerialNumbersIn { get; set; } = new List<ItemSerialNumberVO>();
        public virtual IList<ItemSerialNumberVO> ItemSerialNumbersOut { get; set; } = new List<ItemSerialNumberVO>();
        /// <summary>
        /// The received lines a sold line drew its cost from (perpetual stock policies).
        /// </summary>
        public virtual IList<InvoiceItemSourceVO> InvoiceItemSources { get; set; } = new List<InvoiceItemSourceVO>();
        #endregion

        #region Enum
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum RowStatuses
        {
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            Normal = 0,
            [DescriptionResourceKey("TriggerKinds_Delete")]
            Deleted = 1,
            [DescriptionResourceKey("InvoiceItemVO_RowStatuses_Void")]
            Void = 2,
            Canceled = Void
        }
        /// <summary>
        /// What a line stands for besides an item: a school bus or a fee row.
        /// </summary>
        public enum RowRefKinds
        {
            None = 0,
            Bus = 1,
            FeeRow = 2
        }
        public enum ItemAnalysisKinds
        {
            Sales = 0,
            Purchases = 1,
            All = 2
        }
        public enum ItemCostPriceKinds
        {
            CostPrice = 0,
            AveragePrice = 1,
            LastEntryPrice = 2
        }
        #endregion
    }
}
