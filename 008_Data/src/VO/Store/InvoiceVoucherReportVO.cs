/*
 * Holds one row of an invoice report, pairing stored invoice fields with values worked out on each
 * read: the unpaid balance and resource texts for the kind and payment status.
 */
using Data.DAO.Commons;
using System;
namespace Data.VO.Store
{
    // 📝 ملخص وصفي:
    //  - يعرض ملخص الفواتير مع الحالات والتواريخ والمستندات.
    public class InvoiceVoucherReportVO : AppBaseEntity
    {
        public virtual Guid InvoiceId { get; set; }
        public virtual string InvoiceCode { get; set; }
        public virtual string SpecialNumber { get; set; }
        public virtual string Document { get; set; }
        public virtual DateTime InvoiceDate { get; set; }
        public virtual InvoiceVO.Kinds Kind { get; set; }
        public virtual string KindDescrption => DataHelper.GetDescriptionResource(Kind);
        public virtual decimal InvoiceTotalNet { get; set; }
        public virtual decimal AmountPaid { get; set; }
        /// <summary>
        /// Computed, not stored: a net of 100 with 30 paid gives 70, and overpayment gives a
        /// negative value.
        /// </summary>
        public virtual decimal RemainingBalance => InvoiceTotalNet - AmountPaid;
        public virtual string CustomerName { get; set; }
        public virtual InvoiceVO.PaymentStatuses PaymentStatus { get; set; }
        public virtual string PaymentStatusDescrption => DataHelper.GetDescriptionResource(PaymentStatus);
        /// <summary>
        /// Set to the local time when the object is created, unless assigned afterwards.
        /// </summary>
        public virtual DateTime DueDate { get; set; } = DateTime.Now;
    }
}
