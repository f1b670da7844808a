using System.Collections.Generic;
using Data.VO.Accounts;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// One payment of an invoice by a voucher: the amount the voucher pays of the invoice and
    /// what was left of it, with the split over the invoice lines.
    /// </summary>
    [Audited]
    public class InvoiceVoucherVO : AppBaseEntity
    {
        public virtual decimal AmountPaid { get; set; }
        public virtual decimal AmountLeft { get; set; }

        #region Report values (not mapped)
        /// <summary>
        /// What earlier vouchers had paid of the invoice before this one.
        /// </summary>
        public virtual decimal AmountPrevious { get; set; }
        public virtual string Note { get; set; }
        public virtual string Reference { get; set; }
        /// <summary>
        /// Aging bucket of the invoice ("1 - 30", "> 90"), its order, and its length in days.
        /// </summary>
        public virtual string DurationPeriod { get; set; }
        public virtual int PeriodOrder { get; set; }
        public virtual int DaysPeriod { get; set; }
        public virtual decimal InvoiceTotalNetPeriod { get; set; }
        public virtual decimal VoucherLocalTotalPeriod { get; set; }
        #endregion

        public virtual InvoiceVO Invoice { get; set; }
        public virtual VoucherVO Voucher { get; set; }
        public virtual IList<InvoiceItemVoucherVO> InvoiceItemVouchers { get; set; } = new List<InvoiceItemVoucherVO>();

        /// <summary>
        /// Which date the payment reports search in; any other value searches the invoice date.
        /// </summary>
        public enum DateSearch
        {
            InvoiceDate = 0,
            DueDate = 1,
            VoucherDate = 2
        }
    }

    public class InvoiceVoucherMap : Data.Mapping.EntityWithIdMapping<InvoiceVoucherVO>
    {
        public InvoiceVoucherMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.AmountPaid);
            Map(e => e.AmountLeft);
            References(e => e.Invoice, "Invoice").Not.Nullable().Cascade.None().Index("InvoiceVoucherVO_Invoice");
            References(e => e.Voucher, "Voucher").Not.Nullable().Cascade.None().Index("InvoiceVoucherVO_Voucher");
            // The line split rows own their key column and go with this payment.
            HasMany(e => e.InvoiceItemVouchers).KeyColumn("InvoiceVoucher").Cascade.AllDeleteOrphan().Inverse();
        }
    }
}
