using System.Collections.Generic;
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Accounts
{
    /// <summary>
    /// One node of the chart of accounts. Main nodes group other accounts; Sub nodes take postings,
    /// and their running totals are kept by TeacherVO.SetDebit and SetCredit.
    /// </summary>
    [Audited]
    public class AccountVO : AppBaseEntity
    {
        private IList<AccountSubVO> _accountSubAllocations = new List<AccountSubVO>();

        public virtual long Code { get; set; }

        public virtual string AccountCode { get; set; }

        public virtual NodeTypes Type { get; set; }

        public virtual AccountTypes AccountType { get; set; }

        public virtual CashFlows CashFlow { get; set; }

        public virtual CashFlows AccountKind { get; set; }

        public virtual int AccountLevel { get; set; }

        public virtual decimal Budget { get; set; }

        public virtual string Note { get; set; }

        public virtual bool IsAccountAllocation { get; set; }

        public virtual AccountVO Parent { get; set; }

        public virtual BranchVO Branch { get; set; }

        public virtual AccountFinalVO AccountFinal { get; set; }

        public virtual decimal LocalDebit { get; set; }

        public virtual decimal LocalCredit { get; set; }

        public virtual decimal MainDebit { get; set; }

        public virtual decimal MainCredit { get; set; }

        /// <summary>
        /// The accounts that share this allocation account's balance, each with its percentage.
        /// </summary>
        public virtual IList<AccountSubVO> AccountSubAllocations
        {
            get => _accountSubAllocations;
            set => _accountSubAllocations = value;
        }

        /// <summary>
        /// Debit minus credit in local currency, for example debit 100 and credit 30 gives 70.
        /// </summary>
        public virtual decimal LocalBalance => LocalDebit - LocalCredit;

        /// <summary>
        /// The balance when it is on the debit side, otherwise 0.
        /// </summary>
        public virtual decimal LocalBalanceDebit => LocalBalance > 0 ? LocalBalance : 0;

        /// <summary>
        /// The balance when it is on the credit side, as a positive amount, otherwise 0.
        /// </summary>
        public virtual decimal LocalBalanceCredit => LocalBalance < 0 ? -LocalBalance : 0;

        public virtual string CodeName => Code + " - " + Name;

        /// <summary>
        /// The name shown in the account tree, in the interface language.
        /// </summary>
        public virtual string NameDisplay => Name;

        public virtual string AccountTypeDescription => AccountType.GetDescriptionResource();

        /// <summary>
        /// Main (0) nodes group accounts, Sub (1) nodes take postings and None (3) is a node with no
        /// tree role. Total names Main: the trial balance sums and descends into its Total rows,
        /// which are the grouping accounts and the report's own total rows. The other names are the
        /// callers' names for the same roles and share their values.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum NodeTypes
        {
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Main = 0,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Sub = 1,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Total = Main,
            None = 3,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Group = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Parent = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Branch = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            MainAccount = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Root = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            Macro = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Main")]
            FinalNode = Main,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Account = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            SubAccount = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            leaf = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Ledger = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Deposit = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Child = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            ChildNode = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            Node = Sub,
            [DescriptionResourceKey("AccountVO_NodeTypes_Sub")]
            BreakOffNode = Sub,
            Undefined = None
        }

        /// <summary>
        /// The kind of an account in the chart. The later names are the callers' names for the same
        /// kinds and share their values.
        /// </summary>
        public enum AccountTypes
        {
            None,
            Cash,
            Bank,
            AccountsReceivable,
            AccountsPayable,
            CurrentAssets,
            OtherCurrentAssets,
            NonCurrentAssets,
            FixedAssets,
            CurrentLiabilies,
            LongTermLiabilities,
            Loans,
            Capital,
            CashFlowEquity,
            Income,
            OtherIncome,
            Expense,
            OtherExpense,
            InventoryFiscalYear,
            Cashbox = Cash,
            Customer = AccountsReceivable,
            CUSTOMERS = AccountsReceivable,
            Recivable = AccountsReceivable,
            CustomerProvider = AccountsReceivable,
            Supplier = AccountsPayable,
            SUPPLIERS = AccountsPayable,
            Pyables = AccountsPayable,
            Supplise = AccountsPayable,
            Revenue = Income,
            Expenses = Expense
        }

        /// <summary>
        /// The cash flow section an account reports in.
        /// </summary>
        public enum CashFlows
        {
            None,
            OperatingIncome,
            InvestIncome,
            FinancingIncome
        }

        public enum AccountSelectKinds
        {
            Accounts,
            Customer,
            Supplier
        }
    }

    /// <summary>
    /// One share of an allocation account: the account that receives Percentage of its balance.
    /// </summary>
    [Audited]
    public class AccountSubVO : AppBaseEntity
    {
        public virtual AccountVO Account { get; set; }

        public virtual decimal Percentage { get; set; }
    }

    /// <summary>
    /// Display text comes from LocalResources using each member's key.
    /// </summary>
    [DescriptionResourceClass(typeof(LocalResources))]
    public enum BalanceTypes
    {
        [DescriptionResourceKey("AccountVO_Styles_Debit")]
        DebitBalance,
        [DescriptionResourceKey("AccountVO_Styles_Credit")]
        CreditBalance
    }

    /// <summary>
    /// Order sets the underlying values: CostCenter is 0, Project is 1.
    /// </summary>
    public enum ReportTypes
    {
        CostCenter,
        Project,
        CostCenters = CostCenter,
        Projects = Project
    }
}
