using System;
using Data.VO.Store.StockTransfer;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// One stock movement of an item in a store, in the main unit (MainQuantityIn/Out) and the
    /// secondary unit, made by an invoice line or a stock transfer line.
    /// </summary>
    [Audited]
    public class InvoiceItemMovementVO : AppBaseEntity
    {
        public virtual decimal MainQuantityIn { get; set; }
        public virtual decimal MainQuantityOut { get; set; }
        public virtual decimal SecondaryQuantityIn { get; set; }
        public virtual decimal SecondaryQuantityOut { get; set; }
        public virtual DateTime MovementDate { get; set; } = DateTime.Now;

        public virtual ItemVO Item { get; set; }
        public virtual ItemAttributeVO Unit { get; set; }
        public virtual ItemAttributeVO SecondaryUnit { get; set; }
        public virtual StoreVO Store { get; set; }
        public virtual InvoiceItemVO InvoiceItem { get; set; }
        public virtual StockTransferItemVO StockTransferItem { get; set; }

        #region Report values (not mapped)
        /// <summary>
        /// Balance after the movement, in Unit, as the balance and stock-count reports fill it.
        /// </summary>
        public virtual decimal BalanceAfter { get; set; }
        public virtual decimal ConversionRate { get; set; }
        public virtual decimal SalePrice { get; set; }
        public virtual decimal PurchasePrice { get; set; }
        /// <summary>
        /// Book balance of the item in the store at the count date (stock adjustment).
        /// </summary>
        public virtual decimal BalanceTotal { get; set; }
        /// <summary>
        /// Counted balance entered for the stock adjustment; null while not counted.
        /// </summary>
        public virtual decimal? ActualItemBalance { get; set; }
        #endregion
    }
}
