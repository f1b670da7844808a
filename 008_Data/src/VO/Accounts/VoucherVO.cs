/*
 * Holds a voucher header: numbering, book, dates, the kind, type, status and generation enums,
 * totals, flags, and links to accounts, currency, branch and the records of other modules. It also
 * carries its items, cheques, invoice links and followups. Each enum has a description property
 * read from resources through the member's DescriptionResourceKey. The ToArabic and ToEnglish
 * properties turn an amount into words by passing it, with a CurrencyInfo built from Currency, to
 * ToWord. Some of them use the stored LocalTotal, and others sum VoucherItems or VoucherCheques on
 * each read.
 */
namespace Data.VO.Accounts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Commons;
    using DAO.Commons;
    using NHibernate.Envers.Configuration.Attributes;
    using Reports;
    using Resources;
    using RealEstate;
    using School;
    using Store;
    using Cashup;
    using Representative;

    [Audited]
    public class VoucherVO : AppBaseEntity
    {
        /// <summary>
        /// The default book is "A", matching VoucherPropertiesVO.BookNumber.
        /// </summary>
        private string _bookNumber = "A";
        /// <summary>
        /// Set to today's date, with the time zeroed, when the object is constructed.
        /// </summary>
        private DateTime _voucherDate = DateTime.Now.Date;

        public virtual int Code { get; set; }

        public virtual int Number { get; set; }

        public virtual string SpecialNumber { get; set; }

        public virtual string BookNumber
        {
            get => _bookNumber;
            set => _bookNumber = value;
        }

        public virtual string Document { get; set; }

        public virtual string Note { get; set; }

        public virtual string CommonNote { get; set; }

        public virtual DateTime VoucherDate
        {
            get => _voucherDate;
            set => _voucherDate = value;
        }

        public virtual VoucherKinds VoucherKind { get; set; }

        /// <summary>
        /// Read-only and recomputed from VoucherKind on each access, unlike the settable version in
        /// VoucherPropertiesVO.
        /// </summary>
        public virtual string VoucherKindDescription => VoucherKind.GetDescriptionResource();

        public virtual VoucherTypes VoucherType { get; set; }

        public virtual string VoucherTypeDescription => VoucherType.GetDescriptionResource();

        public virtual VoucherStatuses VoucherStatus { get; set; }

        public virtual string VoucherStatusDescription => VoucherStatus.GetDescriptionResource();

        public virtual GenerationTypes GenerationType { get; set; }

        public virtual string GenerationTypeDesciption => GenerationType.GetDescriptionResource();

        public virtual decimal CurrencyEquivalent { get; set; }

        public virtual bool IsDeleted { get; set; }

        public virtual bool IsPost { get; set; }

        public virtual bool IsCascadeSave { get; set; }

        public virtual string DeletedReason { get; set; }

        public virtual MovementTypes MovementType { get; set; }

        public virtual decimal DiscountedTotal { get; set; }

        public virtual decimal LocalTotal { get; set; }

        public virtual decimal EnglishTotal { get; set; }

        public virtual decimal OtherTotal { get; set; }

        public virtual bool IsCashedUp { get; set; }

        public virtual string BeneficiaryName { get; set; }

        public virtual bool IsLocked { get; set; }

        public virtual bool IsPayFromInvoice { get; set; }

        /// <summary>
        /// Has no initializer and stays null until it is assigned or loaded. The MainTotal and
        /// TotatNet word properties call Sum on it, which throws on null, so it must be set before
        /// they are read.
        /// </summary>
        public virtual IList<VoucherItemVO> VoucherItems { get; set; }

        /// <summary>
        /// Starts empty; VoucherItemVO.InvoiceVouchers returns this list through each item's
        /// VoucherMain.
        /// </summary>
        public virtual IList<InvoiceVoucherVO> InvoiceVouchers { get; set; } = new List<InvoiceVoucherVO>();

        /// <summary>
        /// Null by default. The cheque word properties check for null and for an empty list before
        /// summing.
        /// </summary>
        public virtual IList<VoucherChequeVO> VoucherCheques { get; set; }

        public virtual VoucherChequeVO Cheque { get; set; }

        public virtual decimal ChequePreviousBlance { get; set; }

        /// <summary>
        /// Starts as an empty list, so followups can be added to a new voucher without creating one
        /// first.
        /// </summary>
        private IList<FollowupVO> _voucherFollowups = new List<FollowupVO>();

        public virtual IList<FollowupVO> VoucherFollowups
        {
            get => _voucherFollowups;
            set => _voucherFollowups = value;
        }

        public virtual CurrencyVO Currency { get; set; }

        public virtual VoucherPropertiesVO VoucherProperty { get; set; }

        public virtual AccountVO OppositeAccount { get; set; }

        public virtual AccountVO Account { get; set; }

        public virtual AccountVO DiscountAccount { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual InvoiceVO Invoice { get; set; }

        public virtual CashUpVO CashUp { get; set; }

        public virtual CashUpVO VoucherCashUp { get; set; }

        public virtual ScheduleRecurringVO ScheduleRecurring { get; set; }

        public virtual LeaseVO Lease { get; set; }

        public virtual EnrollmentManagementVO EnrollmentManagement { get; set; }

        public virtual RepresentativeVO Representative { get; set; }

        public virtual Settings.FinancialYearVO FinancialYear { get; set; }

        public virtual CustomerSupplierVO Beneficiary { get; set; }

        public virtual Maintenance.MaintenanceJobVO MaintenanceJob { get; set; }

        public virtual string LocalTotalToArabic
        {
            get
            {
                // Uses the stored LocalTotal as it is, so the words reflect whatever was last
                // assigned, not a sum of the items.
                var toWord = new ToWord(LocalTotal, new CurrencyInfo(Currency));

                return toWord.ConvertToArabic();
            }
        }

        public virtual string MainTotalToArabic
        {
            get
            {
                // Sums InputCredit plus InputDebit over all items: a row of 100 credit and a row
                // of 40 debit give 140. Reading those properties also copies each row's input
                // values into its LocalCredit and LocalDebit.
                var toWord = new ToWord(VoucherItems.Sum(o => (o.InputCredit + o.InputDebit)), new CurrencyInfo(Currency));

                return toWord.ConvertToArabic();
            }
        }

        public virtual string LocalTotalToEnglish
        {
            get
            {
                var toWord = new ToWord(LocalTotal, new CurrencyInfo(Currency));

                return toWord.ConvertToEnglish();
            }
        }

        public virtual string MainTotalToEnglish
        {
            get
            {
                // Computes the same sum as MainTotalToArabic, worded in English, with the same
                // side effect on the items' Local amounts.
                var toWord = new ToWord(VoucherItems.Sum(o => (o.InputCredit + o.InputDebit)), new CurrencyInfo(Currency));

                return toWord.ConvertToEnglish();
            }
        }

        public virtual string TotalChequesToArabic
        {
            get
            {
                // With no cheques list, or an empty one, the result is an empty string rather than
                // the wording of zero. Cheques with LocalAmount 50 and 25 give the words for 75.
                if ((VoucherCheques != null) && VoucherCheques.Count > 0)
                {
                    ToWord toWord = new ToWord(VoucherCheques.Sum(o => o.LocalAmount), new CurrencyInfo(Currency));

                    return toWord.ConvertToArabic();
                }

                return "";
            }
        }

        public virtual string TotalChequesToEnglish
        {
            get
            {
                // Follows the same rule as TotalChequesToArabic: an empty string when there are no
                // cheques.
                if ((VoucherCheques != null) && VoucherCheques.Count > 0)
                {
                    var toWord = new ToWord(VoucherCheques.Sum(o => o.LocalAmount), new CurrencyInfo(Currency));

                    return toWord.ConvertToEnglish();
                }

                return "";
            }
        }

        public virtual string TotatNetToArabic
        {
            get
            {
                // Sums each row's NetRowTotat, which reads LocalCredit and LocalDebit rather than
                // the input amounts. Those match the input only after InputCredit and InputDebit
                // have been read or the Local values set. Rows with net 95 and 40 give 135.
                var toWord = new ToWord(VoucherItems.Sum(o => o.NetRowTotat), new CurrencyInfo(Currency));

                return toWord.ConvertToArabic();
            }
        }

        public virtual string TotatNetToEnglish
        {
            get
            {
                var toWord = new ToWord(VoucherItems.Sum(o => o.NetRowTotat), new CurrencyInfo(Currency));

                return toWord.ConvertToEnglish();
            }
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum GenerationTypes
        {
            [DescriptionResourceKey("VoucherVO_GenerationType_Manually")]
            Manually,
            [DescriptionResourceKey("VoucherVO_GenerationType_Automatically")]
            Automatically,
            /// <summary>
            /// Copied from another voucher (2), added at the end.
            /// </summary>
            Clone,
            /// <summary>
            /// Shares the value 1 with Automatically, so a recurring voucher's stored or compared
            /// generation type cannot be told apart from an automatic one.
            /// </summary>
            [DescriptionResourceKey("VoucherVO_GenerationType_Automatically")]
            AutomaticByRecurring = Automatically
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum VoucherKinds
        {
            [DescriptionResourceKey("VoucherVO_VoucherKinds_Receipt")]
            Receipt,
            [DescriptionResourceKey("VoucherVO_VoucherKinds_Payment")]
            Payment,
            [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryVoucher")]
            EntryVoucher,
            /// <summary>
            /// Setting this to 5 skips 3 and 4, and the members that follow count on from it:
            /// InvoiceVoucher is 6, ChequeVoucher 7, EntryVoucherCashUp 8 and All 9.
            /// </summary>
            [DescriptionResourceKey("VoucherVO_VoucherKinds_OpeningBalance")]
            OpeningBalance = 5,
            InvoiceVoucher,
            [DescriptionResourceKey("VoucherVO_VoucherKinds_ChequeVoucher")]
            ChequeVoucher,
            [DescriptionResourceKey("VoucherVO_VoucherKinds_EntryVoucherCashUp")]
            EntryVoucherCashUp,
            All,
            /// <summary>
            /// Kinds added after All (10 on) keep the stored numbers above. A receipt posted
            /// straight to an account, told apart from a cash receipt.
            /// </summary>
            AccountReceipt,
            /// <summary>
            /// Vouchers generated for a recurring schedule, saved by their owner.
            /// </summary>
            Recurring,
            /// <summary>
            /// Counting on from Recurring at 11, ScheduleVoucher is 12 and PostDatedCheque 13.
            /// </summary>
            ScheduleVoucher,
            PostDatedCheque
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum VoucherStatuses
        {
            /// <summary>
            /// IsCollected is 0 and NotCollected 1. OnePaid below reuses 0, so a stored status of 0
            /// reads back the same whichever name was used to set it.
            /// </summary>
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            IsCollected,
            [DescriptionResourceKey("VoucherStatuses_NotCollected")]
            NotCollected,
            /// <summary>
            /// A post-dated cheque voucher paid in one go counts as collected.
            /// </summary>
            [DescriptionResourceKey("VoucherChequeVO_ChequeStatuses_Collected")]
            OnePaid = IsCollected
        }

        [DescriptionResourceClass(typeof(LocalResources))]
        public enum VoucherTypes
        {
            /// <summary>
            /// Cash, Cheque and PDC are 0, 1 and 2, and the later members count on without gaps up
            /// to EMPLOYEE at 9.
            /// </summary>
            [DescriptionResourceKey("VoucherVO_VoucherTypes_Cash")]
            Cash,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_Cheque")]
            Cheque,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_PDC")]
            PDC,
            /// <summary>
            /// Lease vouchers: an advance payment and an account settlement (3 and 4).
            /// </summary>
            Advance,
            AccountSettle,
            /// <summary>
            /// The cheque screen's receive and disbursement cheque vouchers (5 and 6).
            /// </summary>
            VoucherRecive,
            VoucherDisbursment,
            /// <summary>
            /// The party filters of the voucher search list (7 to 9).
            /// </summary>
            CUSTOMER,
            SUPPLIER,
            EMPLOYEE,

            // The callers' names for the types above, sharing their values.
            [DescriptionResourceKey("VoucherVO_VoucherTypes_Cash")]
            Normal = Cash,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_Cheque")]
            Check = Cheque,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_PDC")]
            PDCheque = PDC
        }
    }
}
