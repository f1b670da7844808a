/*
 * Produces the cash flow report by passing fields of a Search object to
 * CashFlowBE.GetCashFlowAsync and awaiting the list it returns.
 */
using Business.Accounts;
using Data;
using Data.DAO.Accounts.Reports;
using Data.VO.Accounts;
using Data.VO.Accounts.Reports;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FDM.Accounts.Reports
{
    public class CashFlowFDM : FDMBase
    {
        public class Search : BaseFromToSearch
        {
            public UserVO User { get; set; }
            public CurrencyVO Currency { get; set; }
            /// <summary>
            /// Each new Search fills this list from AccountTypes_Report, though GetCashFlowAsync
            /// below does not pass it on.
            /// </summary>
            public IList<int> AccountTypesIncomeStatment { get; set; } = AccountTypes_Report.getAccountTypesIncomeStatment();
            public bool ShowOpeningBalanceAccounts { get; set; }
            public bool ShowPeriodBalances { get; set; }
            public bool ShowSummary { get; set; }
        }

        public async Task<IList<CashFlowVO>> GetCashFlowAsync(CashFlowFDM.Search search)
        {
            // ShowSummary and AccountTypesIncomeStatment are not forwarded; Code, Branch, From and
            // To come from BaseFromToSearch.
            return await new CashFlowBE().GetCashFlowAsync(search.Code, search.From, search.To, search.Branch, search.Currency, search.User, search.ShowOpeningBalanceAccounts, search.ShowPeriodBalances);
        }
    }
}
