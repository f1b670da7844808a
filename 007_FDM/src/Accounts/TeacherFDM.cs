/*
 * Serves the accounting reports: trial balances by account or cost center, teacher ledgers,
 * general ledgers, customer and supplier balances, the balance sheet, and lookups for those
 * screens. Every method takes the shared Search object or a few plain arguments, creates a new
 * TrialBalanceBE, CostCenterTrialBalanceBE, TeacherBE, AccountBE or DAO for that call, and passes
 * the fields along. Its only logic of its own is choosing the report method from Search.Type and
 * choosing the account-type lists from Search.AccountTypeReport. The periodic trial balances are
 * returned synchronously even from the async GetBy.
 */
using System;
using Data;
using System.Collections.Generic;
using Business;
using Business.Accounts;
using System.Threading.Tasks;
using Data.VO.Accounts;
using Data.DAO.Settings;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.DAO.Accounts.Representative;
using Business.Store;
using Data.VO.Store;
using Data.DAO.Store;
using Business.Commons;

namespace FDM.Accounts{
    public class TeacherFDM : FDMBase { 
		/// <summary>
		/// One criteria object is shared by all report methods, and each method reads a different
		/// subset of its fields.
		/// </summary>
		public class Search : BaseFromToSearch { 
                
                public int FromCode { get; set; }
                public int ToCode { get; set; }
                public UserVO User{get;set;}
                public String SpecialNumber { get; set; }
                public String BookNumber { get; set; }
                public String Document { get; set; }
                public String Note { get; set; }
                public String Reference { get; set; }
                public Guid AccountId { get; set; }
                public Guid PropertyID { get; set; }
                public AccountVO AccountMain {get;set;}
				public CostCenterVO costCenterMain {get;set;}
                public CustomerSupplierVO.Kinds ClientKind {get;set;}
                public TrialBalanceVO.Types Type { get; set; }
                /// <summary>
                /// The id lists start empty rather than null, so a caller that never fills them
                /// passes empty lists down to the business and data layers.
                /// </summary>
                public List<Guid> accountIds { get; set; } = new List<Guid>();
                public List<Guid> CustomerIds { get; set; } = new List<Guid>();
                public List<Guid> ParentIds { get; set; } = new List<Guid>();
                public List<Guid> CostCenterIds { get; set; } = new List<Guid>();
                public VoucherVO.VoucherKinds? VoucherKind { get; set; }
                public CostCenterVO.RangeKinds RangeKind { get; set; }
                public virtual RepresentativeVO Representative { get;set; }
                public int Numbers { get; set; }
                public Boolean ShowZeroAccount { get; set; }
                public Boolean ShowParent { get; set; }
                public CurrencyVO Currency { get;set;}
                public int TreeLevel { get; set; }
                public Boolean PreviousBalance { get; set; }
                public Boolean GroupByDate { get; set; }
                public Boolean IsFullFetched { get; set; }
                public Boolean AggregationAccounts { get; set; }
                public Boolean AggregationEntryVouchers { get; set; }
                public int AccountTypeReport { get; set; }
                /// <summary>
                /// Both account-type lists are filled from AccountTypes_Report each time a Search
                /// is created, and GetBalanceSheet picks between them.
                /// </summary>
                public IList<int> AccountTypesBalanceSheet {get;set;} = AccountTypes_Report.getAccountTypesBalanceSheet();
                public IList<int> AccountTypesIncomeStatment {get;set;} = AccountTypes_Report.getAccountTypesIncomeStatment();
            }

        #region TrialBalance
        /// <summary>
        /// Type picks the report: Comparison, Monthly and Yearly run synchronously, and their lists
        /// are returned from inside the async method. Any other value falls through to the awaited
        /// general trial balance, which takes neither Type nor Numbers. For example, Type = Monthly
        /// with Numbers = 3 passes both values to GetMonthlyTrialBalance, while a general request
        /// ignores Numbers.
        /// </summary>
        public async Task<IList<TrialBalanceVO>> GetBy(Search search)
        {
            TrialBalanceBE bn = new TrialBalanceBE();

            if (search.Type == TrialBalanceVO.Types.Comparison)
                return bn.GetMonthlyComparisonTrialBalance(search.Type, search.Numbers, search.From, search.To , search.Currency, search.Branch, search.ShowParent, search.ShowZeroAccount, search.TreeLevel, search.AccountMain);
            if (search.Type == TrialBalanceVO.Types.Monthly)
                return bn.GetMonthlyTrialBalance(search.Type, search.Numbers, search.From, search.To, search.Currency, search.Branch, search.ShowParent, search.ShowZeroAccount, search.TreeLevel, search.AccountMain);
            if (search.Type == TrialBalanceVO.Types.Yearly)
                return bn.GetYearlyTrialBalance(search.Type, search.Numbers, search.From, search.To, search.Currency, search.Branch, search.ShowParent, search.ShowZeroAccount, search.TreeLevel, search.AccountMain);

            return await bn.GetGeneralTrialBalance( search.ShowParent, search.ShowZeroAccount, search.Currency, search.Branch, search.TreeLevel, search.From, search.To, search.AccountMain);
        }

        /// <summary>
        /// Only currency, branch and the date range reach the tax-return totals; the tree and
        /// zero-balance flags are not passed.
        /// </summary>
        public IList<TrialBalanceVO> GetTaxReturnTotalBy(Search search)
        {
            TrialBalanceBE bn = new TrialBalanceBE();
            return bn.GetTaxReturnTotalBy(search.Currency, search.Branch, search.From, search.To);
        }
        #endregion
       
        #region CostCenter TrialBalance
        /// <summary>
        /// Same dispatch on Type as GetBy, but against CostCenterTrialBalanceBE and rooted at
        /// costCenterMain instead of AccountMain; here the general branch is synchronous too.
        /// </summary>
        public IList<TrialBalanceVO> GetCostCenterTrialBalanceBy(Search search)
        {
            CostCenterTrialBalanceBE bn = new CostCenterTrialBalanceBE();
            if (search.Type == TrialBalanceVO.Types.Comparison)
                return bn.GetMonthlyComparisonTrialBalance(search.Type, search.Numbers, search.From, search.To, search.Currency, search.Branch, search.ShowParent, search.ShowZeroAccount, search.TreeLevel, search.costCenterMain);
            if (search.Type == TrialBalanceVO.Types.Monthly)
                return bn.GetMonthlyTrialBalance(search.Type, search.Numbers, search.From, search.To, search.Currency, search.Branch, search.ShowParent, search.ShowZeroAccount, search.TreeLevel, search.costCenterMain);
            if (search.Type == TrialBalanceVO.Types.Yearly)
                return bn.GetYearlyTrialBalance(search.Type, search.Numbers, search.From, search.To, search.Currency, search.Branch, search.ShowParent, search.ShowZeroAccount, search.TreeLevel, search.costCenterMain);

            return bn.GetGeneralTrialBalance(search.ShowParent, search.ShowZeroAccount,search.Currency,search.Branch, search.TreeLevel ,search.From , search.To, search.costCenterMain);
        }
        #endregion
        #region Teacher
        /// <summary>
        /// This has the widest set of criteria among the ledger calls: besides the shared filters,
        /// it adds the aggregation flags, IsFullFetched, Note, Reference and BookNumber.
        /// </summary>
        public async Task<IList<TeacherVO>> GetTeacherBy(Search search)
        {
            return await new TeacherBE().GetTeacherBy(search.Code, search.accountIds, search.CustomerIds, search.CostCenterIds, search.From, search.To, search.Currency, search.FromCode, search.ToCode, search.Branch, search.VoucherKind, search.PreviousBalance, search.RangeKind, search.GroupByDate, search.AggregationAccounts, search.IsFullFetched, search.Note, search.Reference, search.AggregationEntryVouchers, search.BookNumber);
        }
        #endregion 
        #region Balance Sheet Period   
        public IList<BalanceSheetPeriod> GetBalanceSheetPeriods()
        {
            return new TrialBalanceBE().GetBalanceSheetPeriods();
        }
        #endregion 

        #region General Ledgers
        /// <summary>
        /// Takes the same leading filters as GetTeacherBy but ends with PropertyID instead of the
        /// aggregation and text filters. The overload taking a code string goes to TrialBalanceDAO
        /// instead.
        /// </summary>
        public async Task<IList<TeacherVO>> GetGeneralLedgerBy(Search search)
        {
            return await new TeacherBE().GetGeneralLedgerBy(search.Code, search.accountIds, search.CustomerIds, search.CostCenterIds, search.From, search.To, search.Currency, search.FromCode, search.ToCode, search.Branch, search.VoucherKind, search.PreviousBalance, search.RangeKind, search.GroupByDate, search.PropertyID);
        }
        #endregion

        #region CostCenter Teacher
        /// <summary>
        /// The two cost-center ledgers pass exactly the fourteen shared filters and differ only in
        /// which TeacherBE method they call.
        /// </summary>
        public async Task<IList<TeacherVO>> GetCostCenterTeacherBy(Search search)
        {
            return await new TeacherBE().GetCostCenterTeacherBy(search.Code, search.accountIds, search.CustomerIds, search.CostCenterIds, search.From, search.To, search.Currency, search.FromCode, search.ToCode, search.Branch, search.VoucherKind, search.PreviousBalance, search.RangeKind, search.GroupByDate);
        }
        public async Task<IList<TeacherVO>> GetCostCenterAccountTeacherBy(Search search)
        {
            return await new TeacherBE().GetCostCenterAccountTeacherBy(search.Code, search.accountIds, search.CustomerIds, search.CostCenterIds, search.From, search.To, search.Currency, search.FromCode, search.ToCode, search.Branch, search.VoucherKind, search.PreviousBalance, search.RangeKind, search.GroupByDate);
        }
        #endregion

        #region CustomerSupplier Balance
        public async Task<IList<TrialBalanceVO>> GetCustomerSupplierBalanceBy(Search search)
        {
            // Watch the argument order: CustomerIds comes before accountIds here, and ParentIds is
            // read only by this report.
            return await new TrialBalanceBE().GetCustomerSupplierBalanceBy(search.From, search.To, search.CustomerIds, search.accountIds  ,search.ShowZeroAccount, search.ClientKind, search.Branch, search.Currency, search.CostCenterIds, search.ParentIds);
        }
        #endregion

        #region BalanceSheet
        /// <summary>
        /// AccountTypeReport = 0 builds the balance sheet from the balance-sheet account types and
        /// also passes the income-statement types. Any other value, for example 1, builds from the
        /// income-statement types with null as the second list. The AccountTypeReport value itself
        /// is forwarded as well.
        /// </summary>
        public IList<TrialBalanceVO> GetBalanceSheet(Search search)
        {
            TrialBalanceBE bn = new TrialBalanceBE();
            if(search.AccountTypeReport == 0)
                return bn.BalanceSheet(search.ShowParent, search.ShowZeroAccount, search.Currency, search.Branch, search.TreeLevel, search.From, search.To, search.AccountTypesBalanceSheet,search.AccountMain,search.AccountTypesIncomeStatment,search.AccountTypeReport,search.CostCenterIds);
            return bn.BalanceSheet(search.ShowParent, search.ShowZeroAccount, search.Currency, search.Branch, search.TreeLevel, search.From, search.To, search.AccountTypesIncomeStatment,search.AccountMain,null,search.AccountTypeReport,search.CostCenterIds);
        }
        #endregion
        
        #region References

        /// <summary>
        /// Reads AccountId rather than the accountIds list, and goes straight to TeacherDAO with no
        /// business class.
        /// </summary>
        public IList<TeacherVO> GetCostCenterBy(Search search)
        {
            return new TeacherDAO().GetCostCenterBy(search.Code, search.AccountId, search.From, search.To);
        }

         public IList<TrialBalanceVO> GetGeneralLedgerBy(string code)
        {
            return new TrialBalanceDAO().GetGeneralLedgerBy(code);
        }

        public IList<TeacherVO> GetByVoucherId(Guid voucherId)
        {
            return new TeacherBE().GetByVoucherId(voucherId);
        }

        public IList<AccountVO> GetChildren(AccountVO account)
        {
            return new AccountBE().GetChildren(account);
        }

        public Dictionary<String, Boolean> GetLedgerSetting()
        {
            return new CustomerSupplierSettingDAO().GetLedgerSetting();
        }

        /// <summary>
        /// The result is a List&lt;Guid&gt;, the same type as Search.CostCenterIds, so it can be
        /// assigned there directly.
        /// </summary>
        public List<Guid> GetCostCenterByParent(IList<Guid> mainIds)
        {
            return new CostCenterDAO().GetCostCenterByParent(mainIds);
        }

        /// <summary>
        /// This and the following customer and contact lookups go to their DAOs directly, with no
        /// business class in between.
        /// </summary>
        public IList<ContactVO> GetContactBy(Search search)
        {
            return new ContactDAO().GetContactBy(search.CustomerIds, search.From, search.To, search.Code, search.Branch);
        }

        public IList<CustomerSupplierVO> getCustSuppByRepresentative(RepresentativeVO representative)
        {
           return new CustomerSupplierDAO().getCustSuppByRepresentative(representative);
        }

        public IList<CustomerSupplierVO> GetCustomerSuppliersBy(String code, CustomerSupplierVO.Kinds kind, CustomerSupplierVO.NodeTypes nodeType, Guid customerSupplierId)
        {
            return new CustomerSupplierDAO().GetCustomerSuppliersBy(code, kind, nodeType, customerSupplierId);
        }
        #endregion

    }
}
