/*
 * Audited record of a quantity that came in with an expiry date, linked to the invoice item it
 * arrived on. QuantityLeft and Item are derived on read, not stored independently.
 */
using NHibernate.Envers.Configuration.Attributes;
using System;

namespace Data.VO.Store
{
    [Audited]
    public class ItemExpiryDateInVO : AppBaseEntity
    {
        decimal _quantitySold;
        ItemVO _item;

        public virtual DateTime ExpiryDate { get; set; }

        public virtual decimal QuantityIn { get; set; }

        public virtual decimal QuantitySold
        {
            get
            {
                return _quantitySold;

            }
            set
            {
                _quantitySold = value;
            }
        }

        public virtual decimal QuantityLeft
        {
            get
            {
                // QuantityLeft is not clamped: 10 in and 4 sold gives 6, while 10 in and 12 sold
                // gives -2.
                return QuantityIn - QuantitySold;
            }
        }

        public virtual ItemVO Item
        {
            get
            {
                // Item always comes from InvoiceItem, and is null when InvoiceItem is null; a
                // value given to the setter is kept in _item but never returned.
                return InvoiceItem?.Item;
            }
            set
            {
                _item = value;
            }
        }

        public virtual InvoiceItemVO InvoiceItem { get; set; }
    }
}
