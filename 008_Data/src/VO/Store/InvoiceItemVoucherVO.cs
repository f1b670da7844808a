/*
 * Links one invoice voucher to one invoice item, carrying amounts, a note and a reference, and
 * maps that link to the database with Fluent NHibernate. Envers audits the entity, so its changes
 * are versioned.
 */
using Data.Mapping;
using FluentNHibernate.Mapping;
using NHibernate;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Data.VO.Store
{
    [Audited]
    public class InvoiceItemVoucherVO : AppBaseEntity
    {
        /// <summary>
        /// Members are virtual so NHibernate can build proxies over the entity.
        /// </summary>
        public virtual decimal AmountPrevious { get; set; }
        public virtual decimal AmountPaid { get; set; }
        public virtual decimal AmountLeft { get; set; }                
        public virtual string Note { get; set; }
        public virtual string Reference { get; set; }
        
        public virtual InvoiceVoucherVO InvoiceVoucher { get; set; }
        public virtual InvoiceItemVO InvoiceItem { get; set; }
        public InvoiceItemVoucherVO() : base()
        {

        }
        
    }
    

    public class InvoiceItemVoucherMap : EntityWithIdMapping<InvoiceItemVoucherVO>
    {
      

        public InvoiceItemVoucherMap() : base()
        {
            // Non-strict read-write caching skips locking, so a cached row may briefly be stale
            // after another session updates it.
            Cache.NonStrictReadWrite();
            Map(e => e.AmountPaid);
            Map(e => e.AmountLeft);                        
            Map(e => e.Note);
            Map(e => e.Reference);

            // Both parent links are required and join-fetched in the same query, each with its own
            // named index.
            References(e => e.InvoiceVoucher, "InvoiceVoucher").Index("InvoiceVoucher_InvoiceItem")
                .Not.Nullable().Not.LazyLoad().Fetch.Join();
            References(e => e.InvoiceItem, "InvoiceItem").Index("InvoiceItem_Voucher")
                .Not.Nullable().Not.LazyLoad().Fetch.Join();
                



        }
    }
}
