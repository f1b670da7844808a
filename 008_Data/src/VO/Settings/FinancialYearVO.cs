namespace Data.VO.Settings
{
    using System;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A financial (or accounting) year from FinancialYearStart to FinancialYearEnd; one per kind
    /// is current.
    /// </summary>
    [Audited]
    public class FinancialYearVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual short Number { get; set; }

        public virtual Kinds Kind { get; set; }

        public virtual DateTime FinancialYearStart { get; set; }

        public virtual DateTime FinancialYearEnd { get; set; }

        public virtual bool IsCurrent { get; set; }

        /// <summary>
        /// FinancialYear (0) is the company's year; Accounting (1) a closing period; Daily (2) a
        /// day's period.
        /// </summary>
        public enum Kinds
        {
            FinancialYear,
            Accounting,
            Daily
        }
    }

    public class FinancialYearMap : EntityWithNameMapping<FinancialYearVO>
    {
        public FinancialYearMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.Number);
            Map(e => e.Kind);
            Map(e => e.FinancialYearStart);
            Map(e => e.FinancialYearEnd);
            Map(e => e.IsCurrent);
        }
    }
}
