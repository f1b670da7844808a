/*
 * Holds one lease's stored columns together with figures derived from them for the lease screens,
 * check-out and payment reports, and LeaseMap maps the stored part with Fluent NHibernate while
 * [Audited] has Envers record its revisions. The derived figures chain together. DailyRentalFee
 * and the days held give ActualTotalRental, which feeds SubTotal, BalanceCheckOut,
 * BalanceCheckOutNet and the tax refunds. FinalTotal plus the stored tax amounts gives
 * FinalTotalIncludingTax, and BalanceRemaining subtracts the payments from it. The cash and cheque
 * figures are computed from the loaded Vouchers when that list has items, and otherwise return
 * values a report row has set.
 */
using Data.DAO.Commons;
using Data.Mapping;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.FixedAsset;
using Data.VO.Resources;
using Data.VO.Settings;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Data.VO.RealEstate
{
    /// <summary>
    /// A lease of a unit (or of several units) to a tenant: its period and rent, the accounts its
    /// entry and check-out vouchers post to, its payments and its amortization of unearned rent.
    /// </summary>
    [Audited]
    public class LeaseVO : AppBaseEntity
    {
        #region Enums
        /// <summary>
        /// New (reserved, contract open), Current (running, unit rented) and UnderDemolition
        /// (checked out); the other names are the screens' words for the same states.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("LeaseVO_Statuses_Inprogress")]
            New = 0,
            [DescriptionResourceKey("LeaseVO_Statuses_Current")]
            Current = 1,
            [DescriptionResourceKey("LeaseVO_Statuses_UnderDemolition")]
            UnderDemolition = 2,
            /// <summary>
            /// Aliases share the numbers of the real members and carry no description key, so
            /// Statuses.Active == Statuses.Current is true and both store as 1.
            /// </summary>
            OpenContract = New,
            Running = Current,
            Active = Current,
            Checkouted = UnderDemolition
        }
        /// <summary>
        /// Only Renewal changes a figure in this class: it can waive the insurance in
        /// InsuranceCharged.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("LeaseVO_Kinds_Lease")]
            Lease = 0,
            [DescriptionResourceKey("LeaseVO_Kinds_Renewal")]
            Renewal = 1,
            [DescriptionResourceKey("LeaseVO_Kinds_Special")]
            Special = 2,
            [DescriptionResourceKey("LeaseVO_Kinds_Cancel")]
            Cancel = 3
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum LeaseTypes
        {
            [DescriptionResourceKey("LeaseVO_LeaseTypes_Normal")]
            Normal = 0,
            [DescriptionResourceKey("LeaseVO_LeaseTypes_ContractOnly")]
            ContractOnly = 1
        }
        /// <summary>
        /// Which date a search range applies to; From and To name the start and the end date.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum DateSearch
        {
            [DescriptionResourceKey("LeaseVO_DateSearch_None")]
            None = 0,
            [DescriptionResourceKey("LeaseVO_DateSearch_StartDate")]
            StartDate = 1,
            [DescriptionResourceKey("LeaseVO_DateSearch_EndDate")]
            EndDate = 2,
            [DescriptionResourceKey("LeaseVO_DateSearch_ContractDate")]
            ContractDate = 3,
            /// <summary>
            /// From and To equal StartDate and EndDate, so a switch cannot have case labels for
            /// both From and StartDate.
            /// </summary>
            From = StartDate,
            To = EndDate
        }
        /// <summary>
        /// Uses the same names as DateSearch but counts from 0 with no None, so casting between the
        /// two shifts meaning: DateSearch.StartDate is 1, and (LeaseDateSearch)1 is EndDate.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum LeaseDateSearch
        {
            [DescriptionResourceKey("LeaseVO_DateSearch_StartDate")]
            StartDate = 0,
            [DescriptionResourceKey("LeaseVO_DateSearch_EndDate")]
            EndDate = 1,
            [DescriptionResourceKey("LeaseVO_DateSearch_ContractDate")]
            ContractDate = 2
        }
        #endregion

        #region Stored
        /// <summary>
        /// Code and Number are each unique on their own, since LeaseMap gives them separate
        /// UniqueKey names.
        /// </summary>
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual Statuses Status { get; set; }
        /// <summary>
        /// Not mapped; it is worked out from Status on each read, as KindDescription and
        /// RentalKindDescription are from their fields.
        /// </summary>
        public virtual string StatusDescription => DataHelper.GetDescriptionResource(Status);
        public virtual Kinds Kind { get; set; }
        public virtual string KindDescription => DataHelper.GetDescriptionResource(Kind);
        public virtual LeaseTypes LeaseType { get; set; }
        public virtual RentPriceVO.RentalKinds RentalKind { get; set; }
        public virtual string RentalKindDescription => DataHelper.GetDescriptionResource(RentalKind);
        /// <summary>
        /// These dates default to today when the object is built; NHibernate overwrites them when a
        /// stored lease loads.
        /// </summary>
        public virtual DateTime ContractDate { get; set; } = DateTime.Now.Date;
        public virtual DateTime StartDate { get; set; } = DateTime.Now.Date;
        public virtual DateTime EndDate { get; set; } = DateTime.Now.Date;
        /// <summary>
        /// Stored, not computed here from StartDate and EndDate; DaysNumberActual falls back to it
        /// until there is a check-out date.
        /// </summary>
        public virtual int DaysNumber { get; set; }
        /// <summary>
        /// RentalValue is the agreed rent. ActualRentalValue recomputes the rent as DailyRentalFee
        /// times DaysNumber, and the two can differ. BalanceCheckOut and the tax refunds use
        /// RentalValue.
        /// </summary>
        public virtual decimal RentalValue { get; set; }
        public virtual decimal DailyRentalFee { get; set; }
        public virtual decimal Insurance { get; set; }
        public virtual decimal ManagementRevenueValue { get; set; }
        public virtual decimal OtherFee { get; set; }
        public virtual decimal EarnedRevenueAmount { get; set; }
        public virtual decimal UnearnedRevenueAmount { get; set; }
        /// <summary>
        /// Read by InsuranceCharged: on a renewal, the insurance is charged only while this flag is
        /// set.
        /// </summary>
        public virtual bool IsPreviousInsuranceReturn { get; set; }
        public virtual bool IsMultiUnits { get; set; }
        public virtual string UnitsName { get; set; }
        public virtual string Note { get; set; }
        public virtual string EntryVoucherNote { get; set; }
        public virtual decimal PropertyTaxPercentage { get; set; }
        public virtual decimal PropertyTaxAmount { get; set; }
        public virtual decimal ManagementTaxPercentage { get; set; }
        public virtual decimal ManagementTaxAmount { get; set; }
        public virtual bool IsTaxRefund { get; set; }
        /// <summary>
        /// Null until check-out. Once set, the days held run up to this date instead of DaysNumber.
        /// </summary>
        public virtual DateTime? CheckOutDate { get; set; }
        public virtual string CheckOutNote { get; set; }
        public virtual decimal Discount { get; set; }
        /// <summary>
        /// Added to SubTotal and subtracted in BalanceCheckOutNet.
        /// </summary>
        public virtual decimal CheckOuOtherCharge { get; set; }
        public virtual bool IsInsuranceReturn { get; set; }
        public virtual decimal InsuranceReturn { get; set; }
        /// <summary>
        /// LeaseMap merges the unit together with the lease and loads it eagerly.
        /// </summary>
        public virtual RealEstateUnitVO RealEstateUnit { get; set; }
        public virtual CustomerSupplierVO Tenant { get; set; }
        public virtual AccountVO TenantAccount { get; set; }
        public virtual AccountVO PropertyOwner { get; set; }
        public virtual AccountVO PropertyRevenue { get; set; }
        public virtual AccountVO UnearnedRevenue { get; set; }
        public virtual AccountVO InsuranceAccount { get; set; }
        public virtual AccountVO ManagementRevenue { get; set; }
        public virtual AccountVO OtherFeeAccount { get; set; }
        public virtual AccountVO PropertyTaxAccount { get; set; }
        public virtual AccountVO ManagementTaxAccount { get; set; }
        public virtual TaxVO PropertyTax { get; set; }
        public virtual TaxVO ManagementTax { get; set; }
        public virtual TemplateVO Classification { get; set; }
        public virtual VoucherVO EntryVoucher { get; set; }
        public virtual VoucherVO EntryVoucherCheckOut { get; set; }
        public virtual AmortizationVO Amortization { get; set; }
        public virtual OrderVO OrderRequest { get; set; }
        /// <summary>
        /// The collections start empty rather than null, so a new lease can take rows at once;
        /// NHibernate replaces them with its own collections on load.
        /// </summary>
        public virtual IList<VoucherVO> Vouchers { get; set; } = new List<VoucherVO>();
        public virtual IList<ConditionVO> Conditions { get; set; } = new List<ConditionVO>();
        public virtual IList<LeaseUnitVO> LeaseUnits { get; set; } = new List<LeaseUnitVO>();
        public virtual IList<LeaseOrderVO> LeaseOrders { get; set; } = new List<LeaseOrderVO>();
        public virtual IList<LeaseInvoiceVO> LeaseInvoices { get; set; } = new List<LeaseInvoiceVO>();
        public virtual IList<LeaseAdditionalFeeVO> LeaseAdditionalFees { get; set; } = new List<LeaseAdditionalFeeVO>();
        public virtual IList<FileVO> Files { get; set; } = new List<FileVO>();
        #endregion

        #region Not stored
        /// <summary>
        /// The real estate setting the screen attaches while the lease is shown.
        /// </summary>
        public virtual RealEstateSettingVO RealEstateSetting { get; set; }

        /// <summary>
        /// Days from today to the end date; negative once the lease has ended.
        /// </summary>
        public virtual int DaysLeft => (EndDate.Date - DateTime.Now.Date).Days;

        /// <summary>
        /// Days the tenant actually held the unit: up to the check-out date once there is one,
        /// otherwise the whole period.
        /// </summary>
        public virtual int DaysNumberActual => CheckOutDate.HasValue ? (CheckOutDate.Value.Date - StartDate.Date).Days : DaysNumber;

        /// <summary>
        /// The rent of the days held, at the daily fee.
        /// </summary>
        public virtual decimal ActualTotalRental => decimal.Round(DailyRentalFee * DaysNumberActual, AppBaseEntity.Fraction);

        /// <summary>
        /// The rent of the whole period at the daily fee.
        /// </summary>
        public virtual decimal ActualRentalValue => decimal.Round(DailyRentalFee * DaysNumber, AppBaseEntity.Fraction);

        /// <summary>
        /// What the tenant owes on check-out: the rent of the days held, less the discount, plus
        /// the other charge.
        /// </summary>
        public virtual decimal SubTotal => ActualTotalRental - Discount + CheckOuOtherCharge;

        /// <summary>
        /// The rent of the days not held, which check-out gives back to the tenant; e.g. 3650
        /// rent with 3000 held leaves 650.
        /// </summary>
        public virtual decimal BalanceCheckOut => RentalValue - ActualTotalRental;

        /// <summary>
        /// The tenant's balance after check-out: the rent given back, the discount and the
        /// insurance returned, less the other charge.
        /// </summary>
        public virtual decimal BalanceCheckOutNet => BalanceCheckOut + Discount - CheckOuOtherCharge + (IsInsuranceReturn ? InsuranceReturn : 0);

        /// <summary>
        /// The insurance is charged unless this is a renewal whose deposit is already held.
        /// </summary>
        public virtual decimal InsuranceCharged => Kind == Kinds.Renewal && !IsPreviousInsuranceReturn ? 0 : Insurance;

        /// <summary>
        /// The tenant's debit of the entry voucher: rent, insurance, management revenue and other
        /// fee.
        /// </summary>
        public virtual decimal FinalTotal => RentalValue + InsuranceCharged + ManagementRevenueValue + OtherFee;

        /// <summary>
        /// The entry voucher total with both tax amounts, e.g. 10000 + 500 + 75 = 10575. The tax
        /// amounts are stored, not computed here from the percentages.
        /// </summary>
        public virtual decimal FinalTotalIncludingTax => FinalTotal + PropertyTaxAmount + ManagementTaxAmount;

        /// <summary>
        /// With a tax refund, the share of the tax that falls on the rent given back.
        /// </summary>
        public virtual decimal PropertyTaxRefund => IsTaxRefund && RentalValue != 0 ? decimal.Round(PropertyTaxAmount * BalanceCheckOut / RentalValue, AppBaseEntity.Fraction) : 0;

        /// <summary>
        /// Uses the same proportion as PropertyTaxRefund, e.g. 150 x 650 / 3650 is about 26.71 at
        /// two places. A RentalValue of 0 returns 0 instead of dividing. If the days held cost more
        /// than RentalValue, BalanceCheckOut is negative and so is the refund.
        /// </summary>
        public virtual decimal ManagementTaxRefund => IsTaxRefund && RentalValue != 0 ? decimal.Round(ManagementTaxAmount * BalanceCheckOut / RentalValue, AppBaseEntity.Fraction) : 0;

        /// <summary>
        /// Read only while Vouchers is null or empty.
        /// </summary>
        private int _paymentCashCount;
        /// <summary>
        /// Counted from the loaded cash vouchers; a report row sets it instead.
        /// </summary>
        public virtual int PaymentCashCount
        {
            // Vouchers of type Normal count as cash payments. While Vouchers has any items, a
            // value given to the setter is kept but not returned.
            get { return Vouchers != null && Vouchers.Count > 0 ? Vouchers.Count(o => o.VoucherType == VoucherVO.VoucherTypes.Normal) : _paymentCashCount; }
            set { _paymentCashCount = value; }
        }
        private decimal _cashTotal;
        public virtual decimal CashTotal
        {
            // Sums LocalTotal over the Normal vouchers; with no vouchers loaded, it returns
            // whatever a caller set.
            get { return Vouchers != null && Vouchers.Count > 0 ? Vouchers.Where(o => o.VoucherType == VoucherVO.VoucherTypes.Normal).Sum(o => o.LocalTotal) : _cashTotal; }
            set { _cashTotal = value; }
        }
        /// <summary>
        /// The screen sets it to the number of cheque rows; a report row to its count.
        /// </summary>
        public virtual int PaymentChequeCount { get; set; }
        /// <summary>
        /// Used by ChequeTotal in the same way as _cashTotal is used by CashTotal.
        /// </summary>
        private decimal _chequeTotal;
        public virtual decimal ChequeTotal
        {
            // Every voucher type other than Normal counts as cheque, so with vouchers loaded,
            // CashTotal plus ChequeTotal covers every voucher's LocalTotal exactly once.
            get { return Vouchers != null && Vouchers.Count > 0 ? Vouchers.Where(o => o.VoucherType != VoucherVO.VoucherTypes.Normal).Sum(o => o.LocalTotal) : _chequeTotal; }
            set { _chequeTotal = value; }
        }
        /// <summary>
        /// Follows the same source as its parts: the loaded vouchers when there are any, otherwise
        /// the values set on them.
        /// </summary>
        public virtual decimal PaymentTotal => CashTotal + ChequeTotal;
        /// <summary>
        /// PaymentChequeCount is always a set value, never counted from Vouchers, so this total
        /// mixes a counted cash figure with a set cheque figure.
        /// </summary>
        public virtual string PaymentTotalCount => (PaymentCashCount + PaymentChequeCount).ToString();
        /// <summary>
        /// Negative when overpaid, e.g. 10575 - (6000 + 3000) = 1575 still due.
        /// </summary>
        public virtual decimal BalanceRemaining => FinalTotalIncludingTax - PaymentTotal;
        /// <summary>
        /// These report figures are only set by callers, never derived here, and are typed decimal
        /// even where they hold counts.
        /// </summary>
        public virtual decimal ReturnedChequeCount { get; set; }
        public virtual decimal ReturnedChequeAmount { get; set; }
        public virtual decimal PDCCount { get; set; }
        public virtual decimal PDCAmountLeft { get; set; }
        public virtual decimal CollectdChequeCount { get; set; }
        public virtual decimal CollectdChequeAmountPaid { get; set; }
        #endregion
    }

    /// <summary>
    /// Only the members of the stored region are mapped below, so the derived figures and
    /// RealEstateSetting never reach the database; a new stored column needs both a property and a
    /// Map line here.
    /// </summary>
    public class LeaseMap : EntityWithNameAndUserEditedMapping<LeaseVO>
    {
        public LeaseMap()
        {
            Map(e => e.Code).UniqueKey("UK_Code");
            Map(e => e.Number).UniqueKey("UK_Number");
            Map(e => e.Status);
            Map(e => e.Kind);
            Map(e => e.LeaseType);
            Map(e => e.RentalKind);
            Map(e => e.ContractDate);
            Map(e => e.StartDate);
            Map(e => e.EndDate);
            Map(e => e.DaysNumber);
            Map(e => e.RentalValue);
            Map(e => e.DailyRentalFee);
            Map(e => e.Insurance);
            Map(e => e.ManagementRevenueValue);
            Map(e => e.OtherFee);
            Map(e => e.EarnedRevenueAmount);
            Map(e => e.UnearnedRevenueAmount);
            Map(e => e.IsPreviousInsuranceReturn);
            Map(e => e.IsMultiUnits);
            // The free-text columns here (units name, notes, check-out note) are each given a
            // length of 1000.
            Map(e => e.UnitsName).Length(1000);
            Map(e => e.Note).Length(1000);
            Map(e => e.EntryVoucherNote).Length(1000);
            Map(e => e.PropertyTaxPercentage);
            Map(e => e.PropertyTaxAmount);
            Map(e => e.ManagementTaxPercentage);
            Map(e => e.ManagementTaxAmount);
            Map(e => e.IsTaxRefund);
            Map(e => e.CheckOutDate);
            Map(e => e.CheckOutNote).Length(1000);
            Map(e => e.Discount);
            Map(e => e.CheckOuOtherCharge);
            Map(e => e.IsInsuranceReturn);
            Map(e => e.InsuranceReturn);
            // Merge cascades the merge of the lease to the unit, so changes made to the unit
            // through the lease are saved with it. Not.LazyLoad fetches the unit and tenant
            // together with the lease.
            References(x => x.RealEstateUnit, "RealEstateUnit").Cascade.Merge().Not.LazyLoad();
            References(x => x.Tenant, "Tenant").Cascade.None().Not.LazyLoad();
            // With Cascade.None, the accounts and taxes must already exist; the lease only stores
            // their keys.
            References(x => x.TenantAccount, "TenantAccount").Cascade.None();
            References(x => x.PropertyOwner, "PropertyOwner").Cascade.None();
            References(x => x.PropertyRevenue, "PropertyRevenue").Cascade.None();
            References(x => x.UnearnedRevenue, "UnearnedRevenue").Cascade.None();
            References(x => x.InsuranceAccount, "InsuranceAccount").Cascade.None();
            References(x => x.ManagementRevenue, "ManagementRevenue").Cascade.None();
            References(x => x.OtherFeeAccount, "OtherFeeAccount").Cascade.None();
            References(x => x.PropertyTaxAccount, "PropertyTaxAccount").Cascade.None();
            References(x => x.ManagementTaxAccount, "ManagementTaxAccount").Cascade.None();
            References(x => x.PropertyTax, "PropertyTax").Cascade.None();
            References(x => x.ManagementTax, "ManagementTax").Cascade.None();
            References(x => x.Classification, "Classification").Cascade.None();
            // The entry vouchers, amortization and order request are merged along with the lease,
            // so their edits are saved in the same merge.
            References(x => x.EntryVoucher, "EntryVoucher").Cascade.Merge();
            References(x => x.EntryVoucherCheckOut, "EntryVoucherCheckOut").Cascade.Merge();
            References(x => x.Amortization, "Amortization").Cascade.Merge();
            References(x => x.OrderRequest, "OrderRequest").Cascade.Merge();
            // Inverse means each voucher's own Lease column holds the link, so adding a voucher to
            // this list does not attach it unless the voucher points to the lease. BatchSize loads
            // this collection for up to 25 leases in one query.
            HasMany(e => e.Vouchers)
                .KeyColumn("Lease")
                .Cascade.Merge()
                .Inverse()
                .BatchSize(25);
            // Cascade.All saves and deletes conditions along with the lease, but removing one from
            // the list does not delete its row.
            HasMany(e => e.Conditions)
                .KeyColumn("Lease")
                .Cascade.All()
                .Inverse()
                .BatchSize(25);
            // AllDeleteOrphan also deletes a unit row removed from the list. The key column here
            // is LeaseParent, as it is for orders and invoices.
            HasMany(e => e.LeaseUnits)
                .KeyColumn("LeaseParent")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.LeaseOrders)
                .KeyColumn("LeaseParent")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            HasMany(e => e.LeaseInvoices)
                .KeyColumn("LeaseParent")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            // Additional fees key on Lease but, like the units, are deleted once removed from the
            // list.
            HasMany(e => e.LeaseAdditionalFees)
                .KeyColumn("Lease")
                .Cascade.AllDeleteOrphan()
                .Inverse()
                .BatchSize(25);
            // The LeaseFile table links leases and files, and the lease side writes its rows.
            // Cascade.All also passes saves and deletes on to the FileVO rows themselves, not only
            // the links.
            HasManyToMany(x => x.Files)
                .Table("LeaseFile")
                .ParentKeyColumn("Lease")
                .ChildKeyColumn("File")
                .Cascade.All();
        }
    }
}
