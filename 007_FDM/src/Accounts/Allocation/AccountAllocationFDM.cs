/*
 * Thin front for account allocations. Each method creates a new AccountAllocationBE,
 * AccountAllocationDAO or AccountBE on every call and passes its arguments straight through, so
 * the methods shown keep no state between calls. Reading one allocation by id goes to the DAO
 * directly. Listing, creating, deleting and saving go through the business layer, and balances
 * come from AccountBE.
 */
using Business.Accounts;
using Business.Accounts.Allocation;
using Data;
using Data.DAO.Accounts.Allocation;
using Data.VO.Accounts;
using Data.VO.Accounts.Allocation;
using System;
using System.Collections.Generic;

namespace FDM.Accounts.Allocation
{
    public class AccountAllocationFDM : FDMBase
    {
       
        public class Search : BaseFromToSearch
        {
          
            public int FromCode { get; set; }
            public int ToCode { get; set; }            
        }



        public IList<AccountAllocationVO> GetAccountAllocations(AccountAllocationFDM.Search search)
        {
            // Unpacks the search into positional arguments, with inherited From, To and Code
            // around FromCode and ToCode; the order must match the business method's parameter
            // order.
            return new AccountAllocationBE().GetAccountAllocations(search.From, search.To, search.FromCode, search.ToCode, search.Code);
        }
        /// <summary>
        /// Deletion is offered by id or by the full object, and both return the business layer's
        /// string result unchanged.
        /// </summary>
        public string DeleteAccountAllocation(Guid id)
        {
            return new AccountAllocationBE().DeleteAccountAllocation(id);
        }
        public string DeleteAccountAllocation(AccountAllocationVO accountAllocation)
        {
            return new AccountAllocationBE().DeleteAccountAllocation(accountAllocation);
        }
        public AccountAllocationVO GetByAccountAllocationId(Guid id)
        {
            // Unlike the other calls here, this reads straight from the DAO without passing
            // through AccountAllocationBE.
            return new AccountAllocationDAO().GetById(id);
        }
        public AccountAllocationVO getNewAccountAllocation()
        {
            return new AccountAllocationBE().getNewAccountAllocation();
        }
        public AccountVO GetAccountBalance(AccountVO accountAllocater)
        {
            return new AccountBE().GetAccountBalance(accountAllocater);
        }
        public string Persist(AccountAllocationVO accountAllocation)
        {
            return new AccountAllocationBE().Persist(accountAllocation);
        }
    }
}
