/*
 * Returns the full set of default-account entries, creating and saving any missing ones first.
 * GetDefaultAccounts reads the stored entries through the DAO and indexes them by type. It then
 * walks the type range, appends an entry for each absent type, persists the whole list if anything
 * was added, and re-reads from the DAO. GetBy sends a single type lookup straight to the DAO.
 */
using System.Collections.Generic;
using Data.DAO.Accounts;
using Data.VO.Accounts;


namespace Business.Accounts
{
    public class AccountDefaultBE: BaseBE<AccountDefaultVO>
    {
            public IList<AccountDefaultVO> GetDefaultAccounts()  
        {
            AccountDefaultDAO accountDefaultDAO = new AccountDefaultDAO();
            AccountVO accountVO = null;

            IList<AccountDefaultVO> defaultAccountVOs = accountDefaultDAO.GetDefaultAccounts();

            // Only the first stored entry of each type is indexed, but any later duplicates stay
            // in the list that may be persisted.
            Dictionary<AccountDefaultVO.DefaultAccountsTypes, AccountDefaultVO> defaultDictionary = new
                Dictionary<AccountDefaultVO.DefaultAccountsTypes, AccountDefaultVO>();
            bool wasUpdated = false;

            foreach (AccountDefaultVO accountDefaultVO in defaultAccountVOs)
            {
                if (!defaultDictionary.ContainsKey(accountDefaultVO.DefaultAccountType))
                {
                    defaultDictionary.Add(accountDefaultVO.DefaultAccountType, accountDefaultVO);
                }
            }
            //check if all are present if not add it and persist it then get the result again
            for (AccountDefaultVO.DefaultAccountsTypes type = AccountDefaultVO.DefaultAccountsTypes.CashInHand;
                type <= AccountDefaultVO.DefaultAccountsTypes.AssetsAccumulatedDepreciationAndLossImpairment; type++)
            {
                if (!defaultDictionary.ContainsKey(type))
                {
                    AccountDefaultVO accountDefaultVO = new AccountDefaultVO();
                    accountDefaultVO.DefaultAccountType = type;
                    // accountVO is never assigned, so added entries carry no account.
                    accountDefaultVO.Account = accountVO;
                    defaultAccountVOs.Add(accountDefaultVO);
                    wasUpdated = true;
                }
            }

            if (wasUpdated)
            {
                accountDefaultDAO.PersistList(defaultAccountVOs);
            }

            // Reloads even when nothing was saved, so callers always get the DAO's current view.
            defaultAccountVOs = accountDefaultDAO.GetDefaultAccounts();

            return defaultAccountVOs;
        }

        internal AccountVO GetBy(AccountDefaultVO.DefaultAccountsTypes defaultAccountType)
        {
            return new AccountDefaultDAO().GetAccountByDefaultTypes(defaultAccountType);
        }
    }
}
