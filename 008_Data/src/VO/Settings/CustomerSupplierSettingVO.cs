/*
 * Holds the settings for customers and suppliers in one audited, cached entity. These cover
 * whether each record gets its own account, phone rules, list limits, credit-limit behaviour and
 * ledger defaults. The map stores each setting as a plain column and gives the two credit amounts
 * a fixed precision.
 */
namespace Data.VO.Settings
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Settings of the customers and suppliers: accounts per record, credit limits, list limits and
    /// the ledger defaults.
    /// </summary>
    [Audited]
    public class CustomerSupplierSettingVO : AppBaseEntity
    {
        public virtual bool AccountForeachCustomer { get; set; }

        public virtual bool AccountForeachSupplier { get; set; }

        public virtual bool IsCellPhoneMandatory { get; set; }

        public virtual bool IsCellPhoneUnique { get; set; }

        public virtual bool ShowParent { get; set; }

        /// <summary>
        /// 0 means no limit (GetCustomerSupplierLimit then gives int.MaxValue).
        /// </summary>
        public virtual int CustomerShowLimit { get; set; }

        /// <summary>
        /// The supplier counterpart of CustomerShowLimit.
        /// </summary>
        public virtual int SupplierShowLimit { get; set; }

        public virtual bool CreditLimitShowMessage { get; set; }

        public virtual bool CreditLimitStopTransaction { get; set; }

        public virtual bool CustomerAutoCreditLimit { get; set; }

        /// <summary>
        /// The amount that goes with CustomerAutoCreditLimit. It is stored with precision 19 and
        /// scale 5, as is the supplier amount.
        /// </summary>
        public virtual decimal CustomerAutoCreditLimitAmount { get; set; }

        public virtual bool SupplierAutoCreditLimit { get; set; }

        public virtual decimal SupplierAutoCreditLimitAmount { get; set; }

        #region ledger
        public virtual bool GroupByDate { get; set; }

        public virtual bool PreviousBalance { get; set; }

        public virtual bool AggregationAccounts { get; set; }

        public virtual bool AggregationEntryVouchers { get; set; }
        #endregion
    }

    /// <summary>
    /// Maps by id only, while the company settings map uses the name mapping base.
    /// </summary>
    public class CustomerSupplierSettingMap : EntityWithIdMapping<CustomerSupplierSettingVO>
    {
        public CustomerSupplierSettingMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.AccountForeachCustomer);
            Map(e => e.AccountForeachSupplier);
            Map(e => e.IsCellPhoneMandatory);
            Map(e => e.IsCellPhoneUnique);
            Map(e => e.ShowParent);
            Map(e => e.CustomerShowLimit);
            Map(e => e.SupplierShowLimit);
            Map(e => e.CreditLimitShowMessage);
            Map(e => e.CreditLimitStopTransaction);
            Map(e => e.CustomerAutoCreditLimit);
            // Precision 19 and scale 5 allow 14 digits before the point and 5 after, for example
            // 12345678901234.12345. Values with more digits don't fit the column.
            Map(e => e.CustomerAutoCreditLimitAmount).Precision(19).Scale(5);
            Map(e => e.SupplierAutoCreditLimit);
            Map(e => e.SupplierAutoCreditLimitAmount).Precision(19).Scale(5);
            Map(e => e.GroupByDate);
            Map(e => e.PreviousBalance);
            Map(e => e.AggregationAccounts);
            Map(e => e.AggregationEntryVouchers);
        }
    }
}
