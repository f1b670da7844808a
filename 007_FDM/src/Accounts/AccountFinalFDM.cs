/*
 * Returns all final accounts by passing the call to a new AccountFinalBE, adding nothing of its
 * own.
 */
using Business.Accounts;
using Data.VO.Accounts;
using System.Collections.Generic;

namespace FDM.Accounts
{
    public class AccountFinalFDM
    {
        public IList<AccountFinalVO> GetAll()
        {
            AccountFinalBE be = new AccountFinalBE();
            return be.GetAll();
        }
    }
}
