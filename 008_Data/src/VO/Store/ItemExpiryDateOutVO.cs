/*
 * Audited record of quantity leaving from expiry-dated stock for one invoice item. The quantity is
 * split across detail rows, one per source in record.
 */
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.VO.Store
{
    [Audited]
    public class ItemExpiryDateOutVO : AppBaseEntity
    { 
        decimal _totalQuantityOut; 
        public virtual DateTime ExpiryDateOut { get; set; }

        public virtual decimal TotalQuantityOut
        {
            get
            {
                // With details loaded the stored value is ignored: details of 3 and 2 give 5, and
                // an empty list gives 0. Only a null list falls back to the field.
                if (ItemExpiryDateOutDetails != null)
                {
                    return ItemExpiryDateOutDetails.Sum(o => o.QuantityOut);
                }

                return _totalQuantityOut;
            }
            set { _totalQuantityOut = value; }
        }

        public virtual InvoiceItemVO InvoiceItem { get; set; }

        public virtual IList<ItemExpiryDateOutDetailVO> ItemExpiryDateOutDetails { get; set; }
    }
}
