/*
 * Front for bank reconciliations. Creating, saving and deleting go through a new ReconciliationBE,
 * while lookups by id or code, first/last/next/previous navigation and filtered searches go
 * straight to a new ReconciliationDAO. Each call builds its own BE or DAO instance, so nothing is
 * shared between calls. The nested Search gathers filter values that GetReconciliationBy(Search)
 * unpacks into positional DAO arguments. GetAccountBalance borrows AccountDAO to get an account
 * balance up to a date.
 */
using Data.VO.BankReconciliation;
using System;
using System.Collections.Generic;

namespace FDM.BankReconciliation
{
    public class ReconciliationFDM : FDMBase
    {
        /// <summary>
        /// Filter object for the list search. The three id lists start empty rather than null, so a
        /// caller that sets no ids still passes real lists.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public string Note { get; set; }
            public Guid AccountId { get; set; }
            public Data.VO.Accounts.CostCenterVO CostCenter { get; set; }
            public Data.VO.Accounts.CurrencyVO Currency { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public List<Guid> CustomerIds { get; set; } = new List<Guid>();
            public List<Guid> CostCenterIds { get; set; } = new List<Guid>();
           
        }
        public ReconciliationVO GetNewReconciliation(ReconciliationVO reconciliation)
        {
            return new Business.BankReconciliation.ReconciliationBE().GetNewReconciliation(reconciliation);
        }
        public ReconciliationVO GetReconciliationBy(Guid reconciliationId)
        {
            return new Data.DAO.BankReconciliation.ReconciliationDAO().GetReconciliationBy(reconciliationId);
        }
        public string Persist(ReconciliationVO reconciliation)
        {
            return new Business.BankReconciliation.ReconciliationBE().Persist(reconciliation);
        }
        public string ReconciliationDelete(Guid ReconciliationId)
        {
            return new Business.BankReconciliation.ReconciliationBE().ReconciliationDelete(ReconciliationId);
        }
        public ReconciliationVO GetReconciliationBy(string code)
        {
            return new Data.DAO.BankReconciliation.ReconciliationDAO().GetReconciliationBy(code);
        }
        public ReconciliationVO GetFirst()
        {
            return new Data.DAO.BankReconciliation.ReconciliationDAO().GetFirst();
        }

        public ReconciliationVO GetLast()
        {
            return new Data.DAO.BankReconciliation.ReconciliationDAO().GetLast();

        }

        /// <summary>
        /// The number is handed over unchanged; which record counts as next or previous is decided
        /// in the DAO, as it is for GetPrevious.
        /// </summary>
        public ReconciliationVO GetNext(int number)
        {
            return new Data.DAO.BankReconciliation.ReconciliationDAO().GetNext(number);

        }

        public ReconciliationVO GetPrevious(int number)
        {
            return new Data.DAO.BankReconciliation.ReconciliationDAO().GetPrevious(number);

        }

        /// <summary>
        /// Arguments are positional, so their order here must match the DAO signature. From, To and
        /// Branch come from the base search class.
        /// </summary>
        public IList<ReconciliationVO> GetReconciliationBy(Search search)
        {
            return new Data.DAO.BankReconciliation.ReconciliationDAO().GetReconciliationBy(search.From, search.To, search.FromCode,
                search.ToCode, search.AccountId, search.Branch, search.CustomerIds, search.UserIds, search.Note);
        }

        /// <summary>
        /// Balance of one account as of toDate, read from the accounts DAO rather than from
        /// reconciliation data.
        /// </summary>
        public decimal GetAccountBalance(Guid accountId, DateTime toDate)
        {
            return new Data.DAO.Accounts.AccountDAO().GetAccountBalance(accountId,toDate);
        }

    }

}
