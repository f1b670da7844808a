namespace Data.VO.Accounts
{
    using System;
    using DAO.Commons;

    /// <summary>
    /// One row of a trial balance report (by account, customer or cost center). Not mapped: the
    /// trial balance DAOs fill it from sums over TeacherVO.
    /// </summary>
    public class TrialBalanceVO : AppBaseEntity
    {
        public virtual string Code { get; set; }

        public virtual long AccountCode { get; set; }

        public virtual Guid ParentId { get; set; }

        public virtual int TreeLevel { get; set; }

        public virtual int ParentTreeLevel { get; set; }

        public virtual AccountVO.NodeTypes NodeType { get; set; }

        public virtual AccountVO.AccountTypes AccountType { get; set; }

        public virtual string AccountTypeDescription => AccountType.GetDescriptionResource();

        public virtual AccountVO.CashFlows CashFlow { get; set; }

        public virtual decimal Budget { get; set; }

        public virtual CustomerSupplierVO Customer { get; set; }

        public virtual DateTime MovementDate { get; set; }

        public virtual string Note { get; set; }

        /// <summary>
        /// Marks the added grand total row of a balance sheet.
        /// </summary>
        public virtual bool IsBalanceSheetTotal { get; set; }

        public virtual decimal Debit { get; set; }

        public virtual decimal Credit { get; set; }

        public virtual decimal BalanceDebit { get; set; }

        public virtual decimal BalanceCredit { get; set; }

        public virtual decimal BalanceDebitGeneral { get; set; }

        public virtual decimal BalanceCreditGeneral { get; set; }

        public virtual decimal BeforeSelectedPeriodDebit { get; set; }

        public virtual decimal BeforeSelectedPeriodCredit { get; set; }

        public virtual decimal DuringSelectedPeriodDebit { get; set; }

        public virtual decimal DuringSelectedPeriodCredit { get; set; }

        /// <summary>
        /// Debit minus credit, for example debit 100 and credit 30 gives 70.
        /// </summary>
        public virtual decimal Balance => Debit - Credit;

        #region monthly
        public virtual decimal JanuaryDebit { get; set; }
        public virtual decimal JanuaryCredit { get; set; }
        public virtual decimal FebruaryDebit { get; set; }
        public virtual decimal FebruaryCredit { get; set; }
        public virtual decimal MarchDebit { get; set; }
        public virtual decimal MarchCredit { get; set; }
        public virtual decimal AprilDebit { get; set; }
        public virtual decimal AprilCredit { get; set; }
        public virtual decimal MayDebit { get; set; }
        public virtual decimal MayCredit { get; set; }
        public virtual decimal JuneDebit { get; set; }
        public virtual decimal JuneCredit { get; set; }
        public virtual decimal JulyDebit { get; set; }
        public virtual decimal JulyCredit { get; set; }
        public virtual decimal AugustDebit { get; set; }
        public virtual decimal AugustCredit { get; set; }
        public virtual decimal SeptemberDebit { get; set; }
        public virtual decimal SeptemberCredit { get; set; }
        public virtual decimal OctoberDebit { get; set; }
        public virtual decimal OctoberCredit { get; set; }
        public virtual decimal NovemberDebit { get; set; }
        public virtual decimal NovemberCredit { get; set; }
        public virtual decimal DecemberDebit { get; set; }
        public virtual decimal DecemberCredit { get; set; }

        private decimal _monthDebitTotal;
        private decimal _monthCreditTotal;

        /// <summary>
        /// The twelve monthly debits added up. The total rows of the reports set it too, after
        /// setting the months to the same sums; the setter's value is never read back.
        /// </summary>
        public virtual decimal MonthDebitTotal
        {
            get => JanuaryDebit + FebruaryDebit + MarchDebit + AprilDebit + MayDebit + JuneDebit
                + JulyDebit + AugustDebit + SeptemberDebit + OctoberDebit + NovemberDebit + DecemberDebit;
            set => _monthDebitTotal = value;
        }

        /// <summary>
        /// The twelve monthly credits added up, set like MonthDebitTotal.
        /// </summary>
        public virtual decimal MonthCreditTotal
        {
            get => JanuaryCredit + FebruaryCredit + MarchCredit + AprilCredit + MayCredit + JuneCredit
                + JulyCredit + AugustCredit + SeptemberCredit + OctoberCredit + NovemberCredit + DecemberCredit;
            set => _monthCreditTotal = value;
        }

        /// <summary>
        /// Monthly debits minus monthly credits.
        /// </summary>
        public virtual decimal MonthlyBalance => MonthDebitTotal - MonthCreditTotal;

        /// <summary>
        /// The monthly balance when it is on the debit side, otherwise 0.
        /// </summary>
        public virtual decimal MonthlyBalanceDebit => MonthlyBalance > 0 ? MonthlyBalance : 0;

        /// <summary>
        /// The monthly balance when it is on the credit side, as a positive amount, otherwise 0.
        /// </summary>
        public virtual decimal MonthlyBalanceCredit => MonthlyBalance < 0 ? -MonthlyBalance : 0;
        #endregion

        #region yearly comparison
        public virtual decimal Year1Debit { get; set; }
        public virtual decimal Year1Credit { get; set; }
        public virtual decimal Year2Debit { get; set; }
        public virtual decimal Year2Credit { get; set; }
        public virtual decimal Year3Debit { get; set; }
        public virtual decimal Year3Credit { get; set; }
        #endregion

        /// <summary>
        /// The side an amount is posted to.
        /// </summary>
        public enum Styles
        {
            Debit,
            Credit
        }

        /// <summary>
        /// The comparison trial balances: month by month or year by year.
        /// </summary>
        public enum Types
        {
            Comparison,
            Monthly,
            Yearly
        }
    }
}
