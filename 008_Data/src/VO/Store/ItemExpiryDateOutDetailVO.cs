/*
 * Audited row saying how much quantity one out record took from a single expiry-date in record,
 * with its source invoice item.
 */
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    [Audited]
    public class ItemExpiryDateOutDetailVO : AppBaseEntity
    {
        public virtual decimal QuantityOut { get; set; }

        public virtual ItemExpiryDateOutVO ItemExpiryDateOut { get; set; }

        public virtual ItemExpiryDateInVO ItemExpiryDateInSource { get; set; }

        public virtual InvoiceItemVO InvoiceItemSource { get; set; }
    }
}
