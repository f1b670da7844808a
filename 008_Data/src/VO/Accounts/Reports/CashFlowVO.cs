namespace Data.VO.Accounts.Reports
{
    /// <summary>
    /// One line of the cash flow statement: an account (or a section total) with its movements
    /// before and during the period. Not mapped: CashFlowBE builds the rows.
    /// </summary>
    public class CashFlowVO
    {
        public virtual AccountVO Account { get; set; }

        /// <summary>
        /// The section the line belongs to.
        /// </summary>
        public virtual ParentIndexs TreeLevel { get; set; }

        /// <summary>
        /// The section a line's children report under; Withoutchilds when it has none.
        /// </summary>
        public virtual ParentIndexs ParentIndex { get; set; }

        /// <summary>
        /// True for section totals and headers that hold the sum of their lines.
        /// </summary>
        public virtual bool IsTotal { get; set; }

        public virtual decimal BeforeDebit { get; set; }

        public virtual decimal BeforeCredit { get; set; }

        public virtual decimal PeriodDebit { get; set; }

        public virtual decimal PeriodCredit { get; set; }

        public virtual decimal NetIncomeDebit { get; set; }

        public virtual decimal NetIncomeCredit { get; set; }

        /// <summary>
        /// The figure the statement shows, set by CashFlowBE from the before and period balances.
        /// </summary>
        public virtual decimal CashFlowBalance { get; set; }

        /// <summary>
        /// Debit minus credit before the period, for example debit 500 and credit 200 gives 300.
        /// </summary>
        public virtual decimal BeforeBalance => BeforeDebit - BeforeCredit;

        /// <summary>
        /// Debit minus credit up to the end of the period.
        /// </summary>
        public virtual decimal PeriodBalance => PeriodDebit - PeriodCredit;

        /// <summary>
        /// Credit minus debit of the income statement accounts: above zero is a profit.
        /// </summary>
        public virtual decimal NetIncomeBalance => NetIncomeCredit - NetIncomeDebit;

        /// <summary>
        /// The sections of the statement in the order they are shown.
        /// </summary>
        public enum ParentIndexs
        {
            OperatingActivties,
            NetIncome,
            OperatingAdjstment,
            OperatingAdjustmentBalance,
            OperatingWorkingCapital,
            NetOperatingCashFlows,
            InvestingActivities,
            NetInvestingCashFlows,
            FinancingActivities,
            NetFinancingCashFlows,
            NetCashFlows,
            OpeningBalance,
            EndingBalance,
            Withoutchilds
        }
    }
}
