/*
 * Reads the default-account mappings. One query lists every mapping that has a real default type,
 * and the other resolves a single type to its account. Both load the linked Account through a
 * fetch join, so it is read in the same query.
 */
namespace Data.DAO.Accounts
{
  using NHibernate;
  using System.Collections;
  using System.Collections.Generic;
  using Data.VO.Accounts;

  public class AccountDefaultDAO : RepositoryBase
  {

    public IList<AccountDefaultVO> GetDefaultAccounts()
    {

      IQuery query = Session.CreateQuery(@"
	FROM AccountDefaultVO as ac
	LEFT JOIN FETCH ac.Account
	WHERE 
    ac.DefaultAccountType <> :type
    
	Order By ac.DefaultAccountType");

      // Rows whose type is None are left out, so only assigned defaults come back.
      query.SetParameter<AccountDefaultVO.DefaultAccountsTypes>("type", AccountDefaultVO.DefaultAccountsTypes.None);

      return query.List<AccountDefaultVO>();
    }

    public AccountVO GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes type)
    {

      IQuery query = Session.CreateQuery(@"
	FROM AccountDefaultVO as ac
	LEFT JOIN FETCH ac.Account
	WHERE ac.DefaultAccountType = :type");
      query.SetParameter<AccountDefaultVO.DefaultAccountsTypes>("type", type);
      query.SetCacheable(true);
      query.SetCacheRegion("DAO");

      AccountDefaultVO vo = query.UniqueResult<AccountDefaultVO>();
      // A type with no mapping row gives null rather than an exception.
      if (vo == null)
      {
        return null;
      }
      return vo.Account;
    }


  }
}
