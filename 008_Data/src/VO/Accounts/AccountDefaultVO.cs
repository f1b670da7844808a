namespace Data.VO.Accounts
{
    using DAO.Commons;
    using Mapping;
    using NHibernate.Envers.Configuration.Attributes;

    /// <summary>
    /// Links one default role (cash in hand, customers, period profit ...) to the account that
    /// plays it. AccountDefaultDAO looks an account up by its role.
    /// </summary>
    [Audited]
    public class AccountDefaultVO : AppBaseEntity
    {
        public virtual DefaultAccountsTypes DefaultAccountType { get; set; }

        public virtual string TypeDescription => DataHelper.GetDescriptionResource(DefaultAccountType);

        public virtual AccountVO Account { get; set; }

        /// <summary>
        /// None (0) is the unset role that GetDefaultAccounts leaves out. The later names are the
        /// callers' names for the same roles and share their values.
        /// </summary>
        public enum DefaultAccountsTypes
        {
            None,
            CashInHand,
            Customers,
            Suppliers,
            Profit,
            Lose,
            NetProfit,
            NetLose,
            PeriodProfit,
            PeriodLoss,
            PeriodProfitAccount,
            PeriodLossAccount,
            ClosingProfitAccount,
            ClosingLossAccount,
            CalculateIncomeLossDebit,
            CalculateIncomeLossCredit,
            SummarizingAccount,
            CollectReceivablesChangesAccount,
            PayAccountsChanges,
            AssetsAccumulatedDepreciationAndLossImpairment,
            accShortage,
            accSurplus,
            accCash = CashInHand
        }
    }

    public class AccountDefaultMap : EntityWithIdMapping<AccountDefaultVO>
    {
        public AccountDefaultMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.DefaultAccountType);
            References(x => x.Account, "Account").Cascade.None().Not.LazyLoad();
        }
    }
}
