/*
 * Reads and numbers CurrencyVO records through HQL queries on the repository Session. It searches
 * by text, fetches by Id or type, lists currencies, and reads one type's Fraction or Price. New
 * currency numbers come from the highest existing Number plus one.
 */
using Data.VO.Accounts;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO.Accounts
{
  public class CurrencyDAO : RepositoryBase
  {
    public IList<CurrencyVO> GetBy(String code)
    {
      // The text is wrapped as %code% and matched anywhere in the code, number, local name or
      // English name. Results are ordered with the highest Number first.
      return Session.CreateQuery(@"
			FROM CurrencyVO as cur
			WHERE
			(
			cur.Code LIKE :code
			OR cur.Number LIKE :code
			OR cur.LocalName LIKE :code
			OR cur.EnglishName LIKE :code

			)
			Order BY cur.Number DESC
			")
      .SetParameter("code", @"%" + code + "%")
      .SetCacheable(true).List<CurrencyVO>();
    }

    public CurrencyVO GetById(Guid id)
    {
      return Session.CreateQuery(@"
			FROM CurrencyVO as cur
			WHERE cur.Id =:id
			Order BY cur.Number DESC
			")
      .SetParameter("id", id)
      .SetCacheable(true).UniqueResult<CurrencyVO>();
    }

    /// <summary>
    /// Returns the highest Number plus one as text, or "1" when there are no currencies. A top
    /// Number of 7 gives "8".
    /// </summary>
    public String GetLastCode()
    {
      CurrencyVO currency = Session.CreateQuery(@"
			FROM CurrencyVO as cur
			Order BY cur.Number DESC
			")
      .SetMaxResults(1).UniqueResult<CurrencyVO>();
      if (currency == null)
      {
        return "1";
      }
      return (currency.Number + 1).ToString();
    }

    public CurrencyVO GetCurrencyBy(CurrencyVO.Types type)
    {
      // When several currencies share the type, the one with the highest Number is returned. If
      // none match, UniqueResult yields null.
      return Session.CreateQuery(@"
			FROM CurrencyVO as cur
			WHERE cur.Type =:type
			Order BY cur.Number DESC
			")
      .SetParameter("type", type)
      .SetCacheable(true).SetMaxResults(1).UniqueResult<CurrencyVO>();
    }

    /// <summary>
    /// Numeric counterpart of GetLastCode: returns 1 on an empty table, otherwise the highest
    /// Number plus one.
    /// </summary>
    public int getLastNumber()
    {
      CurrencyVO currency = Session.CreateQuery(@"
			FROM CurrencyVO as cur
			Order BY cur.Number DESC
			")
      .SetMaxResults(1).UniqueResult<CurrencyVO>();
      if (currency == null)
      {
        return 1;
      }
      return currency.Number + 1;
    }

    public IList<CurrencyVO> GetCurrencies()
    {
      return Session.CreateQuery(@"
			FROM CurrencyVO as cur
			Order BY cur.Type ASC
			").SetCacheable(true).List<CurrencyVO>();
    }

    public IList<CurrencyVO> GetCurrencyList()
    {
      // Projects only Id and both names into fresh CurrencyVO objects, so other fields keep their
      // defaults. Convert.ToString turns a null name into an empty string.
      IList list = Session.CreateQuery(@"
            SELECT cur.Id ,cur.LocalName ,cur.EnglishName
			FROM CurrencyVO as cur
			Order BY cur.Type ASC
			").List();
      IList<CurrencyVO> items = new List<CurrencyVO>();
      foreach (Object[] o in list)
      {
        CurrencyVO item = new CurrencyVO();
        item.Id = (Guid)o[0];
        item.LocalName = Convert.ToString(o[1]);
        item.EnglishName = Convert.ToString(o[2]);
        items.Add(item);
      }


      return items;
    }

    /// <summary>
    /// Reads Fraction from one currency of the given type. The query is limited to a single result
    /// and cached.
    /// </summary>
    public int GetFraction(CurrencyVO.Types type)
    {
      return Session.CreateQuery(@"
			SELECT Fraction FROM CurrencyVO as cur
			WHERE cur.Type =:type

			")
      .SetParameter("type", type).SetMaxResults(1).SetCacheable(true).UniqueResult<int>();
    }

    /// <summary>
    /// Reads Price from one currency of the given type. The query is limited to a single result and
    /// cached.
    /// </summary>
    public Decimal GetPrice(CurrencyVO.Types main)
    {
      return Session.CreateQuery(@"
			SELECT Price FROM CurrencyVO as cur
			WHERE cur.Type =:type

			")
      .SetParameter("type", main).SetMaxResults(1).SetCacheable(true).UniqueResult<Decimal>();
    }
  }
}
