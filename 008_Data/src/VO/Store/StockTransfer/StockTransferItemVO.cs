/*
 * Audited entity for one stock transfer line. It holds the quantity and price in a chosen unit,
 * the matching main-unit quantity, an optional colour and size, and the source and destination
 * stores. It also links the line to its transfer header, the order item that requested it and its
 * invoice movements. Total is computed from price and quantity rather than read from storage.
 */
using System;
using System.Collections.Generic;
using NHibernate.Envers.Configuration.Attributes;
using NHibernate.Engine;
using Data.VO.Accounts;
using Data.VO.Commons;

namespace Data.VO.Store.StockTransfer
{
    [Audited]
    public class StockTransferItemVO : AppBaseEntity
    {
        private decimal _total;
        public virtual int  ItemSequence { get; set; }
        public virtual decimal Quantity { get; set; }
        public virtual decimal QuantityOnHand { get; }
        public virtual decimal MainQuantity { get; set; }
        public virtual decimal ItemPrice { get; set; }
        /// <summary>
        /// The getter always returns ItemPrice times Quantity (price 2.5 and quantity 4 give 10),
        /// so a value assigned here does not change what is read.
        /// </summary>
        public virtual decimal Total
        {
            get { return ItemPrice * Quantity; }
            set { _total = value; } 
        }
        /// <summary>
        /// A new line starts with the time it was constructed unless a date is assigned.
        /// </summary>
        public virtual DateTime? ExpiryDate { get; set; } = DateTime.Now;
        public virtual string Note { get; set; }
        public virtual string Reference { get; set; }
        public virtual ItemVO Item { get; set; }       
        public virtual ItemAttributeVO ItemColor { get; set; }
        public virtual ItemAttributeVO ItemSize { get; set; }
        public virtual ItemAttributeVO Unit { get; set; }
        public virtual ItemAttributeVO MainUnit { get; set; }
        public virtual StoreVO StoreFrom { get; set; }
        public virtual StoreVO StoreTo { get; set; }
        public virtual StockTransferVO StockTransfer { get; set; }
        public virtual OrderItemVO RequestItemSource { get; set; }    
        /// <summary>
        /// Starts as an empty list, so movements can be added to a new line without a null check.
        /// </summary>
        public virtual IList<InvoiceItemMovementVO> InvoiceItemMovements { get; set; } = new List<InvoiceItemMovementVO>();
    }
}
