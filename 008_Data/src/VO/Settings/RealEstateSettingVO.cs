namespace Data.VO.Settings
{
    using Accounts;
    using NHibernate.Envers.Configuration.Attributes;
    using Store;

    /// <summary>
    /// Real estate settings: the voucher, order and invoice types leases use, how unearned revenue
    /// is spread and how lease days and cost centers are worked out.
    /// </summary>
    [Audited]
    public class RealEstateSettingVO : AppBaseEntity
    {
        /// <summary>
        /// The check-out balance tolerance: a balance within plus or minus this amount posts no
        /// revenue or tenant lines.
        /// </summary>
        public virtual decimal CheckoutAdjustment { get; set; }

        public virtual UnearnedRevenueKinds UnearnedRevenueKind { get; set; }

        public virtual bool DistributeUnearnedRevenue { get; set; }

        public virtual bool LockLeaseType { get; set; }

        public virtual DaysCalculationTypes DaysCalculationType { get; set; }

        public virtual CostCenterCalculatings CostCenterCalculating { get; set; }

        public virtual VoucherPropertiesVO VoucherProperty { get; set; }

        public virtual VoucherPropertiesVO EntryVoucherProperty { get; set; }

        public virtual VoucherPropertiesVO EntryVoucherPropertyCheckOut { get; set; }

        public virtual OrderPropertiesVO RequestProperty { get; set; }

        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }

        /// <summary>
        /// When the first unearned revenue amortization falls: NoDistribution (0) posts none.
        /// </summary>
        public enum UnearnedRevenueKinds
        {
            NoDistribution,
            CurrentMonth,
            CurrentYear,
            Full
        }

        /// <summary>
        /// Whether the lease's start date counts as one of its days.
        /// </summary>
        public enum DaysCalculationTypes
        {
            WithStartDate,
            WithoutStartDate
        }

        /// <summary>
        /// None (0) posts lease vouchers with no cost center; RealEstateUnit takes the unit's.
        /// </summary>
        public enum CostCenterCalculatings
        {
            None,
            RealEstateUnit
        }
    }
}
