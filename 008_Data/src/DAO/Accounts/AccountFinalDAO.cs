/*
 * Looks up the final accounts that group other accounts, either all of them sorted by kind in
 * descending order or one per kind. The account-type overload first maps an account type to a
 * kind, then runs its own lookup.
 */
namespace Data.DAO.Accounts
{
  using NHibernate;
  using System.Collections;
  using System.Collections.Generic;


  using Data.VO.Accounts;

  public class AccountFinalDAO : RepositoryBase
  {

    public IList<AccountFinalVO> GetAll()
    {

      IQuery query = Session.CreateQuery(@"
			FROM AccountFinalVO as acc
			Order BY acc.Kind DESC
			");
      return query.List<AccountFinalVO>();
    }

    public AccountFinalVO GetBy(AccountFinalVO.Kinds kind)
    {

      IQuery query = Session.CreateQuery(@"
			FROM AccountFinalVO as acc
			WHERE acc.Kind = :kind
			AND acc.Parent is null
			
			");

      query.SetParameter<AccountFinalVO.Kinds>("kind", kind);
      // Only the first matching top-level row is taken, so several roots of one kind don't make
      // UniqueResult fail.
      query.SetMaxResults(1);

      return query.UniqueResult<AccountFinalVO>();
    }

    public AccountFinalVO GetBy(AccountVO.AccountTypes accountType)
    {
      AccountFinalVO.Kinds kind;
      // Income, Expense, OtherIncome and OtherExpense belong to the income statement, and every
      // other account type falls to the balance sheet.
      if (accountType == AccountVO.AccountTypes.Income
        || accountType == AccountVO.AccountTypes.Expense
        || accountType == AccountVO.AccountTypes.OtherIncome
        || accountType == AccountVO.AccountTypes.OtherExpense)
      {
        kind = AccountFinalVO.Kinds.IncomeStatement;
      }
      else
      {
        kind = AccountFinalVO.Kinds.BalanceSheet;
      }
      // Unlike the kind overload, this query doesn't require a parentless row, so any row of the
      // kind may be returned.
      IQuery query = Session.CreateQuery(@"
			FROM AccountFinalVO as acc
			WHERE acc.Kind = :kind
			");

      query.SetParameter<AccountFinalVO.Kinds>("kind", kind);
      query.SetMaxResults(1);

      return query.UniqueResult<AccountFinalVO>();
    }
  }
}
