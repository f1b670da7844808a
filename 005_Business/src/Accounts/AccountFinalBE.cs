/*
 * Builds the default chain of final accounts and exposes the stored ones, seeding that chain when
 * none exist. GetAll asks the DAO for every final account and, on an empty result, calls
 * PersistDefault and reads again. PersistDefault saves three entries in order: Balance Sheet,
 * Income Statement and Operation. Each entry names the one saved before it as its parent.
 * GetNewCodeAccountFinal supplies each starting object and is virtual, so a subclass can change
 * the code each suffix is appended to.
 */
using System.Collections.Generic;
using Data.DAO;
using Data.DAO.Accounts;
using Data.VO;
using Data.VO.Accounts;

namespace Business.Accounts
{
    public class AccountFinalBE : BaseBE<AccountFinalVO>
    {
        public virtual AccountFinalVO GetNewCodeAccountFinal()
        {
            return new AccountFinalVO();
        }

        public virtual void PersistDefault()
        {
            RepositoryBase repositoryBase = new AccountFinalDAO();
            AccountFinalVO parent = new AccountFinalVO();
            AccountFinalVO newBalancePrent = GetNewCodeAccountFinal();
            // The suffix goes after whatever Code the new object already holds. A null Code
            // concatenates to just "01".
            newBalancePrent.Code = newBalancePrent.Code + "01";
            newBalancePrent.LocalName = "المركز المالي - الميزانية";
            newBalancePrent.EnglishName = "Balance Sheet";
            newBalancePrent.IsDefault = true;
            newBalancePrent.Parent = null;
            parent = newBalancePrent;
            newBalancePrent.Kind = AccountFinalVO.Kinds.Balance;
            repositoryBase.Persist(newBalancePrent);

            newBalancePrent = GetNewCodeAccountFinal();
            newBalancePrent.Code = newBalancePrent.Code + "02";
            newBalancePrent.LocalName = "الارباح و الخسائر - قائمة الدخل";
            newBalancePrent.EnglishName = "Income Statement / Profit&Loss";
            newBalancePrent.Kind = AccountFinalVO.Kinds.Profit;
            newBalancePrent.IsDefault = true;
            // Parent is the Balance Sheet entry persisted just above, so the parent is saved
            // before its child points to it.
            newBalancePrent.Parent = parent;
            parent = newBalancePrent;
            repositoryBase.Persist(newBalancePrent);

            newBalancePrent = GetNewCodeAccountFinal();
            newBalancePrent.Code = newBalancePrent.Code + "03";
            newBalancePrent.LocalName = "التشغيل";
            newBalancePrent.EnglishName = "Operation";
            newBalancePrent.Kind = AccountFinalVO.Kinds.Operational;
            newBalancePrent.IsDefault = true;
            newBalancePrent.Parent = parent;
            parent = newBalancePrent;
            repositoryBase.Persist(newBalancePrent);
        }

        public IList<AccountFinalVO> GetAll()
        {
            AccountFinalDAO accountFinalDAO = new AccountFinalDAO();

            IList<AccountFinalVO> result = accountFinalDAO.GetAll();
            // Seeding happens only when the table is completely empty. A partial set is returned
            // as is.
            if (result.Count == 0)
            {
                this.PersistDefault();
                result = accountFinalDAO.GetAll();
            }
            return result;
        }
    }
}
