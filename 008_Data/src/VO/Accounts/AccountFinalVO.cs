namespace Data.VO.Accounts
{
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// A node of the final accounts tree (balance sheet or income statement) that the chart of
    /// accounts reports into.
    /// </summary>
    [Audited]
    public class AccountFinalVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual bool IsDefault { get; set; }

        public virtual Kinds Kind { get; set; }

        public virtual AccountFinalVO Parent { get; set; }

        /// <summary>
        /// BalanceSheet (0) and IncomeStatement (1); Balance and Profit are the callers' names for
        /// the same two, and Operational is an income statement section too.
        /// </summary>
        public enum Kinds
        {
            BalanceSheet,
            IncomeStatement,
            Balance = BalanceSheet,
            Profit = IncomeStatement,
            Operational = IncomeStatement
        }
    }

    public class AccountFinalMap : EntityWithNameMapping<AccountFinalVO>
    {
        public AccountFinalMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.Code);
            Map(e => e.IsDefault);
            Map(e => e.Kind);
            References(x => x.Parent, "Parent").Cascade.None();
        }
    }
}
