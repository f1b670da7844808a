/*
 * Models one audited cheque tied to a main voucher and optionally to a list of further vouchers,
 * tracking its amounts, status and dates. The remaining balance, the payment and receipt splits,
 * and the last voucher date are computed when read, from the status, the main voucher's kind and
 * the voucher list, so they follow those inputs. The amount-in-words properties pass the local
 * amount and the main voucher's currency to ToWord. The nested ChequeStatuses enum adds alias
 * names that share the values of the base statuses. DateSearch lists the date fields a search can
 * filter on.
 */
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.VO.Resources;
using Data.VO.Reports;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;
namespace Data.VO.Accounts
{
    [Audited]
    public class VoucherChequeVO : AppBaseEntity
    {
        #region Properties
        /// <summary>
        /// Defaults to creation time until a cheque date is assigned.
        /// </summary>
        private DateTime _chequeDate = DateTime.Now;
        private decimal _localAmount;
        private decimal _amountPaid;
        private decimal _amountLeft;
        private decimal _discount;
        private DateTime _lastVoucherDate = DateTime.Now;
        private decimal _paymentAmount;
        private decimal _paymentLeft;
        private decimal _receiptAmount;
        private decimal _receiptLeft;

        public virtual int Number { get; set; }
        public virtual string ChequeNumber { get; set; } = "";
        public virtual string Note { get; set; }
        public virtual string BankName { get; set; }
        public virtual BankVO Bank { get; set; }
        public virtual TemplateVO Classification { get; set; }
        public virtual DateTime ChequeDate
        {
            get { return _chequeDate; }
            set { this._chequeDate = value; }
        }

        // برشورة لعرض الشهر فقط
        public virtual string Month { get { return _chequeDate.ToString("MMM yyyy"); } }
        #endregion
        public virtual decimal LocalAmount
        {
            get
            {
                return _localAmount;

            }
            set
            {
                _localAmount = value;
            }
        }
        public virtual decimal MainAmount { get; set; }
        public virtual decimal OtherAmount { get; set; }
        public virtual decimal AmountPaid
        {
            get
            {
                return _amountPaid;

            }
            set
            {
                _amountPaid = value;
            }
        }
        /// <summary>
        /// A collected cheque always reads as 0 left. Otherwise the result is local amount minus
        /// paid plus discount: 1000 with 600 paid and 50 discount gives 350. It goes negative if
        /// payments and discount exceed the amount, and the getter ignores the value stored by the
        /// setter.
        /// </summary>
        public virtual decimal AmountLeft
        {
            get
            {
                if (chequeStatus == ChequeStatuses.Collected)
                    return 0;
                else
                    return _localAmount - (_amountPaid + Discount);
            }
            set
            {
                _amountLeft = value;
            }

        }
        public virtual decimal Discount
        {
            get
            {
                return _discount;
            }
            set
            {

                _discount = value;
            }

        }
        public virtual int ItemOrder { get; set; }
        public virtual VoucherVO VoucherMain { get; set; }
        public virtual IList<VoucherVO> Vouchers { get; set; }

        /// <summary>
        /// Takes the date of the last voucher in list order, not the latest date. An empty or null
        /// list falls back to the stored value, which defaults to creation time.
        /// </summary>
        public virtual DateTime LastVoucherDate
        {
            get
            {
                if (Vouchers != null && Vouchers.Count > 0 )
                {
                    return Vouchers[Vouchers.Count - 1].VoucherDate;
                }
                return _lastVoucherDate;
            }
            set
            {
                _lastVoucherDate = value;
            }
        }
        /// <summary>
        /// This status drives AmountLeft, PaymentLeft and ReceiptLeft, so changing it changes all
        /// three on the next read.
        /// </summary>
        public virtual ChequeStatuses chequeStatus { get; set; }
        public virtual string ChequeStatusDescription => DataHelper.GetDescriptionResource(chequeStatus);

        public virtual bool IsDeleted { get; set; }
        public virtual string CustomerSupplierName { get; set; }
        /// <summary>
        /// Reads VoucherMain.Currency, so VoucherMain must be set before this or the English
        /// variant is read.
        /// </summary>
        public virtual string LocalTotalToArabic
        {
            get
            {
                var toWord = new ToWord(LocalAmount, new CurrencyInfo(VoucherMain.Currency));
                return toWord.ConvertToArabic();
            }
        }
        public virtual string LocalTotalToEnglish
        {
            get
            {
                var toWord = new ToWord(LocalAmount, new CurrencyInfo(VoucherMain.Currency));
                return toWord.ConvertToEnglish();
            }
        }

        /// <summary>
        /// On a payment voucher this is always the full local amount, and any stored value is
        /// ignored. On other kinds it returns whatever was assigned. VoucherMain must be set.
        /// </summary>
        public virtual decimal PaymentAmount
        {
            get
            {
               
                if (VoucherMain.VoucherKind == VoucherVO.VoucherKinds.Payment)
                    return LocalAmount;
                else
                    return _paymentAmount;

            }
            set
            {

                _paymentAmount = value;
            }
        }
        public virtual decimal PaymentLeft
        {
            get
            {
               
                // Reports the whole local amount only for a collected cheque on a payment voucher:
                // 500 collected gives 500, while the same cheque Ready or PartiallyCollected gives
                // 0.
                if (VoucherMain.VoucherKind == VoucherVO.VoucherKinds.Payment && chequeStatus == ChequeStatuses.Collected)
                    return _localAmount;
                else return 0;

            }
            set
            {

                _paymentLeft = value;
            }
        }


        public virtual decimal ReceiptAmount
        {
            get
            {

                // Receipt counterpart of PaymentAmount: a receipt voucher yields the full local
                // amount, and other kinds yield the assigned value.
                if ( VoucherMain.VoucherKind == VoucherVO.VoucherKinds.Receipt)
                    return LocalAmount;
                else
                    return _receiptAmount;

            }
            set
            {

                _receiptAmount = value;
            }
        }
        public virtual decimal ReceiptLeft
        {
            get
            {

                // Gives the whole local amount only when the cheque is collected and the main
                // voucher is a receipt; every other combination gives 0.
                if ( VoucherMain.VoucherKind == VoucherVO.VoucherKinds.Receipt && chequeStatus == ChequeStatuses.Collected)
                    return _localAmount;
                else return 0;

            }
            set
            {

                _receiptLeft = value;
            }
        }
        #region enums
        /// <summary>
        /// Each member's resource key names an entry in LocalResources, which
        /// DataHelper.GetDescriptionResource uses to produce ChequeStatusDescription.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ChequeStatuses
        {
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Ready")]
            Ready,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Delivered")]
            Delivered,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Returned")]
            Returned,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            Collected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_PartiallyCollected")]
            PartiallyCollected,
            /// <summary>
            /// A removed cheque (5) and a part payment shown apart from a partial collection (6),
            /// added at the end.
            /// </summary>
            Deleted,
            Partial,

            // The callers' names for the statuses above, sharing their values.
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Ready")]
            Open = Ready,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Ready")]
            Active = Ready,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Ready")]
            NotDue = Ready,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Delivered")]
            Due = Delivered,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Delivered")]
            Submitted = Delivered,
            /// <summary>
            /// Aliases are equal to their base values, so a cheque saved as Cleared or FullyPaid
            /// compares equal to Collected. AmountLeft then returns 0 for it, and it counts in the
            /// payment or receipt left amounts.
            /// </summary>
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            FullyPaid = Collected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            OnePaid = Collected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            Totalay = Collected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            ETotalay = Collected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            Cleared = Collected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            Cached = Collected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_PartiallyCollected")]
            PartiallyPaid = PartiallyCollected,
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_PartiallyCollected")]
            Partalay = PartiallyCollected
        }

        /// <summary>
        /// Each member's resource key is a member name turned into a string by nameof;
        /// nameof(VoucherVO.VoucherDate) gives "VoucherDate", the same as the member it labels.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum DateSearch
        {
            [DescriptionResourceKey(nameof(ChequeDate))]
            ChequeDate,
            [DescriptionResourceKey(nameof(VoucherVO.VoucherDate))]
            VoucherDate,

            [DescriptionResourceKey(nameof(CollectionDate))]
            CollectionDate
        }
        #endregion
    }
}
