/*
 * Data access for banks: a text search over several name and code fields, a duplicate-code check,
 * the next sequence number, and single-bank lookups by code or id. Every method runs its own query
 * on the Session from RepositoryBase.
 */
namespace Data.DAO.Accounts
{
  using NHibernate;
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using Data.VO.Accounts;

  public class BankDAO : RepositoryBase
  {

    /// <summary>
    /// The where text is inserted as written between the search group and the ordering, so for the
    /// HQL to be valid it has to begin with a connective such as AND.
    /// </summary>
    public IList<BankVO> GetBanks(string code, string where = null)
    {

      IQuery query = Session.CreateQuery(@"
			FROM BankVO as bank
			LEFT JOIN FETCH bank.Account
			LEFT JOIN FETCH bank.Branch
			WHERE

			(
			bank.LocalName LIKE :code
			OR bank.EnglishName LIKE :code
			OR bank.Code LIKE :code
			OR bank.Note LIKE :code
			)
            " + where + @"
			Order BY bank.Number ASC
			");

      // The search text becomes a contains pattern. A null or empty code gives %%, which matches
      // any non-null field, and at most 1000 banks are returned.
      query.SetParameter<string>("code", "%" + code + "%");
      query.SetMaxResults(1000);
      query.SetCacheable(true);

      return query.List<BankVO>();
    }


    public Boolean isCodeExisted(BankVO bank)
    {
      // The bank's own id is excluded, so an edited bank that keeps its code isn't counted as a
      // duplicate.
      IQuery query = Session.CreateQuery(@"
			FROM BankVO as bank
			WHERE
			bank.Code =:code
			AND bank.Id <> :id
			Order BY bank.Code DESC
			");

      query.SetParameter<string>("code", bank.Code);
      query.SetParameter<Guid>("id", bank.Id);
      query.SetCacheable(true);

      if (query.List<BankVO>().Count == 0)
      {
        return false;
      }
      return true;
    }



    public int getLastNumber()
    {
      IQuery query = Session.CreateQuery(@"
			SELECT max(b.Number)
			FROM BankVO as b
			");
      query.SetReadOnly(true);
      query.SetMaxResults(1);
      // With no banks the max is null and the cast to int throws, so the catch gives 1. Otherwise
      // a maximum of 7 yields 8.
      try
      {
        return (int)query.UniqueResult() + 1;
      }
      catch (Exception)
      {

        return 1;
      }


    }

    public BankVO GetBankByCode(string code)
    {
      IQuery query = Session.CreateQuery(@"
			FROM BankVO as bank
			WHERE bank.Code =:code
			");

      query.SetParameter<string>("code", code);

      return query.UniqueResult<BankVO>();
    }


    public BankVO GetBankBy(Guid id)
    {
      IQuery query = Session.CreateQuery(@"
			FROM BankVO as bank
			WHERE bank.Id =:id
			");

      query.SetParameter<Guid>("id", id);
      return query.UniqueResult<BankVO>();

    }
  }
}
