/*
 * Describes a student's enrollment and maps it for NHibernate with Envers auditing. The student,
 * guardian and bus are read eagerly but saved on their own. The invoice follows the enrollment
 * only on merge, while conditions and payment vouchers are saved and deleted with it. The payment
 * figures at the end are worked out in memory from the vouchers and are not mapped.
 */
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.Resources;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System.Collections.Generic;
using System.Linq;

namespace Data.VO.School
{
    /// <summary>
    /// A student's enrollment: guardian, bus subscription, fee invoice, conditions and payments.
    /// </summary>
    [Audited]
    public class EnrollmentManagementVO : AppBaseEntity
    {
        /// <summary>
        /// Both has the value 3, the sum of Fetching (1) and Dropping (2). The last four names are
        /// aliases that add no new values.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum BusSubscriptions
        {
            [DescriptionResourceKey("EnrollmentManagementVO_BusSubscriptions_None")]
            None = 0,
            [DescriptionResourceKey("EnrollmentManagementVO_BusSubscriptions_Fetching")]
            Fetching = 1,
            [DescriptionResourceKey("EnrollmentManagementVO_BusSubscriptions_Dropping")]
            Dropping = 2,
            [DescriptionResourceKey("EnrollmentManagementVO_BusSubscriptions_Both")]
            Both = 3,
            NoneRiders = None,
            OneWay = Fetching,
            ReturnWay = Dropping,
            TwoWay = Both
        }
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual int StudentNumber { get; set; }
        public virtual BusSubscriptions BusSubscription { get; set; }
        public virtual string Note { get; set; }
        public virtual CustomerSupplierVO Student { get; set; }
        public virtual RepresentativeVO Guardian { get; set; }
        public virtual BusVO Bus { get; set; }
        public virtual InvoiceVO Invoice { get; set; }
        public virtual IList<ConditionVO> Conditions { get; set; } = new List<ConditionVO>();
        public virtual IList<VoucherVO> Vouchers { get; set; } = new List<VoucherVO>();

        #region Payments (not stored)
        /// <summary>
        /// Counts only vouchers of type Normal. A null Vouchers list gives 0 here and in the totals
        /// below.
        /// </summary>
        public virtual int PaymentCashCount => Vouchers == null ? 0 : Vouchers.Count(o => o.VoucherType == VoucherVO.VoucherTypes.Normal);
        /// <summary>
        /// Unlike the cash count, this one is not taken from Vouchers: it holds whatever the caller
        /// assigns.
        /// </summary>
        public virtual int PaymentChequeCount { get; set; }
        public virtual decimal CashTotal => Vouchers == null ? 0 : Vouchers.Where(o => o.VoucherType == VoucherVO.VoucherTypes.Normal).Sum(o => o.LocalTotal);
        /// <summary>
        /// Every voucher that is not Normal counts here. Example: Normal vouchers of 100 and 50 and
        /// one other voucher of 30 give CashTotal 150, ChequeTotal 30 and PaymentTotal 180.
        /// </summary>
        public virtual decimal ChequeTotal => Vouchers == null ? 0 : Vouchers.Where(o => o.VoucherType != VoucherVO.VoucherTypes.Normal).Sum(o => o.LocalTotal);
        public virtual decimal PaymentTotal => CashTotal + ChequeTotal;
        /// <summary>
        /// Adds the counted cash vouchers to the assigned cheque count and returns the sum as text.
        /// Two Normal vouchers and a PaymentChequeCount of 1 give "3".
        /// </summary>
        public virtual string PaymentTotalCount => (PaymentCashCount + PaymentChequeCount).ToString();
        #endregion
    }

    public class EnrollmentManagementMap : EntityWithNameMapping<EnrollmentManagementVO>
    {
        public EnrollmentManagementMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.StudentNumber);
            Map(e => e.BusSubscription);
            Map(e => e.Note);
            References(x => x.Student, "Student").Cascade.None().Not.LazyLoad();
            References(x => x.Guardian, "Guardian").Cascade.None().Not.LazyLoad();
            References(x => x.Bus, "Bus").Cascade.None().Not.LazyLoad();
            References(x => x.Invoice, "Invoice").Cascade.Merge().Not.LazyLoad();
            // Conditions and vouchers hold the EnrollmentManagement key themselves (Inverse), so
            // each must point at this enrollment. They are saved and deleted with it, but one
            // taken out of the list is not deleted.
            HasMany(e => e.Conditions)
                .KeyColumn("EnrollmentManagement")
                .Cascade.All()
                .Inverse()
                .BatchSize(25);
            // Batch loading fetches the vouchers of up to 25 enrollments in one query.
            HasMany(e => e.Vouchers)
                .KeyColumn("EnrollmentManagement")
                .Cascade.All()
                .Inverse()
                .BatchSize(25);
        }
    }
}
