/*
 * Reads the default account list through AccountDefaultBE and saves an edited list straight
 * through AccountDefaultDAO, with no business step in between.
 */
using System.Collections.Generic;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Business.Accounts;

namespace FDM.Accounts
{
    public class AccountDefaultFDM
    {
        public IList<AccountDefaultVO> GetDefaultAccounts()
        {
            return new AccountDefaultBE().GetDefaultAccounts();
        }

        public void Persist(IList<AccountDefaultVO> list)
        {
            new AccountDefaultDAO().PersistList(list);
        }

    }
}
