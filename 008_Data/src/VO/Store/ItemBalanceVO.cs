/*
 * Audited entity, so Envers keeps a revision history of every change. It holds a first balance,
 * its total price, minimum and maximum quantities and a purchase date, tied to one item, store and
 * invoice.
 */
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Store
{
    [Audited]
    public class ItemBalanceVO : AppBaseEntity
    {
        public virtual decimal FirstBalance { get; set; }

        public virtual decimal TotalPrice { get; set; }

        public virtual decimal QuantityMinimum { get; set; }

        public virtual decimal QuantityMaximum { get; set; }

        public virtual DateTime PurchaseDate { get; set; }

        public virtual StoreVO Store { get; set; }

        public virtual ItemVO Item { get; set; }

        public virtual InvoiceVO Invoice { get; set; }
    }
}
