/*
 * Builds cost-center trial balance rows from HQL aggregates over TeacherVO movements, with each
 * group keyed by cost center and its parent. Every report method first picks the credit and debit
 * column pair from the currency type: Local by default, or Main or Other. It then filters by
 * movement date range and an optional branch, and maps each returned object[] row into a
 * TrialBalanceVO by position. The positions are credit sum, debit sum, center Id, code, local
 * name, English name, tree level, parent Id and parent tree level. The general report maps rows
 * through getTrialBalances, while the monthly, comparison and yearly reports batch several queries
 * into one IMultiQuery and merge the result sets by center Id or by result position.
 */
using Data.VO.Accounts;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO.Accounts
{
  public class CostCenterTrialBalanceDAO : RepositoryBase
  {
    /// <summary>
    /// Maps rows from the general trial balance query into TrialBalanceVO objects and relies on
    /// that SELECT's nine-column order. A fresh item is created after each Add, so no two entries
    /// in the returned list share one object.
    /// </summary>
    private IList<TrialBalanceVO> getTrialBalances(IList list)
    {
      IList<TrialBalanceVO> items = new List<TrialBalanceVO>();
      TrialBalanceVO item = new TrialBalanceVO();
      foreach (object[] o in list)
      {
        item.Credit = (Decimal)o[0];
        item.Debit = (Decimal)o[1];
        // Only one balance side is set per row. With Credit 100 and Debit 250, BalanceDebit
        // becomes 150 and BalanceCredit keeps its default. When debit equals credit, the else
        // branch runs and sets BalanceCredit to 0.
        if (item.Debit - item.Credit > 0)
        {
          item.BalanceDebit = item.Debit - item.Credit;
        }
        else
        {
          item.BalanceCredit = item.Credit - item.Debit;
        }

        item.Id = (Guid)o[2];
        item.Code = (string)o[3];
        item.LocalName = (string)o[4];
        item.EnglishName = (string)o[5];
        // Tree level and the parent columns come from left joins and can be null, so they fall
        // back to 0 and Guid.Empty.
        item.TreeLevel = o[6] != null ? (int)o[6] : 0;
        item.ParentId = o[7] != null ? (Guid)o[7] : Guid.Empty;
        item.ParentTreeLevel = o[8] != null ? (int)o[8] : 0;
        // Movements are posted to sub (leaf) centers; the BE sums parents from their leaves.
        item.NodeType = AccountVO.NodeTypes.leaf;


        items.Add(item);


        item = new TrialBalanceVO();
      }
      return items;
    }

    /// <summary>
    /// Returns one leaf row per cost center holding the credit and debit totals, in the chosen
    /// currency, for movements dated between fromDate and toDate inclusive.
    /// </summary>
    public IList<TrialBalanceVO> GetCostCenterGeneralTrialBalance(bool zeroAccounts, CurrencyVO currency, Data.VO.Commons.BranchVO branch, DateTime fromDate, DateTime toDate, IList<int> accountTypes)
    {

      // Local columns are the default, so any currency type other than Main or Other keeps them.
      String debitColumn = "LocalDebit";
      String creditColumn = "LocalCredit";
      if (currency.Type == CurrencyVO.Types.Main)
      {
        debitColumn = "MainDebit";
        creditColumn = "MainCredit";
      }
      else if (currency.Type == CurrencyVO.Types.Other)
      {
        debitColumn = "OtherDebit";
        creditColumn = "OtherCredit";
      }

      // Sums only movements with a positive local credit plus debit and drops movements without a
      // cost center. Grouping by center and parent yields one row per center, ordered by code.
      // When branch is null, AllBranches is 1, so the 1 = :AllBranches test passes for every
      // movement, and the branch parameter gets a freshly generated Guid. Otherwise AllBranches is
      // 0, and a movement passes only if its voucher's or invoice's branch Id equals the branch's
      // Id. Credit is selected before debit, matching the indexes getTrialBalances reads.
      IList list = Session.CreateQuery(@"
			SELECT  SUM(t." + creditColumn + @"), SUM(t." + debitColumn + @"),
		    costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
			FROM TeacherVO as t
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
			left  join t.CostCenter as costCenter
			left  join costCenter.Parent as costCenterParent

	
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND costCenter.Id IS NOT NULL
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
           
			GROUP BY  
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
            ORDER BY costCenter.Code
			")
       .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
       .SetParameter("AllBranches", branch != null ? 0 : 1)
       .SetParameter("fromDate", fromDate)
       .SetParameter("toDate", toDate)
       .SetCacheable(true).List();

      return getTrialBalances(list);
    }

    /// <summary>
    /// Loads every cost center whose Id is not in costCenterIds, fetching its Parent in the same
    /// query, ordered by code and then type. Any exception raised while building or running the
    /// query returns an empty list instead of propagating.
    /// </summary>
    public IList<CostCenterVO> GetAllExceptacc(List<Guid> costCenterIds)
    {
      try
      {
        return Session.CreateQuery(@"
			FROM CostCenterVO as costCenter
			LEFT JOIN FETCH costCenter.Parent
			WHERE costCenter.Id NOT IN (:costCenterIds)
			
			Order BY  costCenter.Code ASC,costCenter.Type ASC
			")
        .SetParameterList("costCenterIds", costCenterIds)
        .SetCacheable(true).List<CostCenterVO>();
      }
      catch (Exception)
      {
        return new List<CostCenterVO>();
      }

    }

    /// <summary>
    /// Month-by-month comparison: adds one grouped query per month to a single IMultiQuery, then
    /// writes each month's sums into the January to December credit and debit fields of the row for
    /// that cost center.
    /// </summary>
    public IList<TrialBalanceVO> GetMonthlyComparisonTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, Data.VO.Commons.BranchVO branch)
    {
      String debitColumn = "LocalDebit";
      String creditColumn = "LocalCredit";
      if (currency.Type == CurrencyVO.Types.Main)
      {
        creditColumn = "MainCredit";
        debitColumn = "MainDebit";
      }
      else if (currency.Type == CurrencyVO.Types.Other)
      {
        debitColumn = "OtherDebit";
        creditColumn = "OtherCredit";
      }
      DateTime fDate = fromDate;
      int currentMonth = fromDate.Month;

      // The first window runs from fromDate itself to the last day of fromDate's month. A fromDate
      // on the 15th of March gives a window from the 15th to the 31st of March.
      DateTime toDateTime = new DateTime(fromDate.Year, fromDate.Month, DateTime.DaysInMonth(fromDate.Year, fromDate.Month));
      IMultiQuery query = Session.CreateMultiQuery();
      // Each pass adds one month query and moves both window ends forward by one month. The loop
      // stops once the window end passes toDate. With fromDate the 15th of March and toDate the
      // 10th of May, only March and April are queried, because the May window would end after
      // toDate.
      while (toDateTime <= toDate)
      {
        IQuery queryMonth = Session.CreateQuery(@"
			SELECT  SUM(t." + creditColumn + @"), SUM(t." + debitColumn + @"), 
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
			FROM TeacherVO as t
            left  join t.CostCenter as costCenter
			left  join costCenter.Parent as costCenterParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			AND costCenter.Id IS NOT NULL
			GROUP BY  
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
            ORDER BY costCenter.Code
			")
        .SetParameter("fromDate", fDate)
        .SetParameter("toDate", toDateTime)
         .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
         .SetParameter("AllBranches", branch != null ? 0 : 1);

        // Queries run together when query.List() is called; until then they are only collected.
        query.Add(queryMonth);
        toDateTime = toDateTime.AddMonths(1);
        fDate = fDate.AddMonths(1);

      }

      // query.List() returns one result list per added query, in the order they were added. The
      // outer loop therefore visits months in sequence, and currentMonth and fDate advance once
      // per month list.
      IList list = query.List();
      IList<TrialBalanceVO> items = new List<TrialBalanceVO>();
      TrialBalanceVO singleItem = new TrialBalanceVO();
      Int32 currentLocation = -1;
      Boolean isNextYear = false;
      Boolean isCurrentYear = true;
      fDate = fromDate;
      foreach (IList year in list)
      {
        foreach (object[] o in year)
        {
          if (isNextYear)
          {
            items.Add(new TrialBalanceVO());
          }

          // Rows are merged by cost center Id, so a center that appears in several months is
          // written into the same entry when it already exists in items.
          if (items.Any(m => m.Id == (Guid)o[2]))
          {
            currentLocation = items.IndexOf(items.Single(m => m.Id == (Guid)o[2]));
          }
          else
          {


            currentLocation = items.Where(m => m.AccountCode != 0).ToList().Count();
            items.Add(new TrialBalanceVO());
          }
          singleItem.Id = (Guid)o[2];
          singleItem.Code = (string)o[3];
          singleItem.LocalName = (string)o[4];
          singleItem.EnglishName = (string)o[5];
          singleItem.TreeLevel = o[6] != null ? (int)o[6] : 0;
          singleItem.ParentId = o[7] != null ? (Guid)o[7] : Guid.Empty;
          singleItem.ParentTreeLevel = o[8] != null ? (int)o[8] : 0;

          // MovementDate on the entry is set to the start date of the month window currently being
          // merged.
          items[currentLocation].MovementDate = fDate;

          // currentMonth decides which named month fields receive this row's sums. A query that
          // starts in March writes its first result list to the March fields and its second to the
          // April fields.
          if ((currentMonth == 1 && isCurrentYear) || (currentMonth == 1 && isNextYear))
          {
            items[currentLocation].JanuaryCredit = (Decimal)o[0];
            items[currentLocation].JanuaryDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 2 && isCurrentYear) || (currentMonth == 2 && isNextYear))
          {
            items[currentLocation].FebruaryCredit = (Decimal)o[0];
            items[currentLocation].FebruaryDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 3 && isCurrentYear) || (currentMonth == 3 && isNextYear))
          {
            items[currentLocation].MarchCredit = (Decimal)o[0];
            items[currentLocation].MarchDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 4 && isCurrentYear) || (currentMonth == 4 && isNextYear))
          {
            items[currentLocation].AprilCredit = (Decimal)o[0];
            items[currentLocation].AprilDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 5 && isCurrentYear) || (currentMonth == 5 && isNextYear))
          {
            items[currentLocation].MayCredit = (Decimal)o[0];
            items[currentLocation].MayDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 6 && isCurrentYear) || (currentMonth == 6 && isNextYear))
          {
            items[currentLocation].JuneCredit = (Decimal)o[0];
            items[currentLocation].JuneDebit = (Decimal)o[1];
          }
          else if ((isCurrentYear && currentMonth == 7) || (currentMonth == 7 && isNextYear))
          {
            items[currentLocation].JulyCredit = (Decimal)o[0];
            items[currentLocation].JulyDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 8 && isCurrentYear) || (currentMonth == 8 && isNextYear))
          {
            items[currentLocation].AugustCredit = (Decimal)o[0];
            items[currentLocation].AugustDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 9 && isCurrentYear) || (currentMonth == 9 && isNextYear))
          {
            items[currentLocation].SeptemberCredit = (Decimal)o[0];
            items[currentLocation].SeptemberDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 10 && isCurrentYear) || (currentMonth == 10 && isNextYear))
          {
            items[currentLocation].OctoberCredit = (Decimal)o[0];
            items[currentLocation].OctoberDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 11 && isCurrentYear) || (currentMonth == 11 && isNextYear))
          {
            items[currentLocation].NovemberCredit = (Decimal)o[0];
            items[currentLocation].NovemberDebit = (Decimal)o[1];
          }
          else if ((currentMonth == 12 && isCurrentYear) || (currentMonth == 12 && isNextYear))
          {
            items[currentLocation].DecemberCredit = (Decimal)o[0];
            items[currentLocation].DecemberDebit = (Decimal)o[1];
          }

        }
        currentMonth++;
        fDate = fDate.AddMonths(1);
        // After December the counter wraps back to January, and the year flags switch from the
        // current year to the next.
        if (currentMonth == 13)
        {
          currentMonth = 1;
          isNextYear = true;
          isCurrentYear = false;
        }
      }
      return items;
    }

    /// <summary>
    /// Returns per-center totals split into before-period and during-period sums, using two queries
    /// in one IMultiQuery. Result 0 covers movements dated strictly before fromDate, and result 1
    /// covers movements between fromDate and toDate.
    /// </summary>
    public IList<TrialBalanceVO> GetMonthlyTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, Data.VO.Commons.BranchVO branch)
    {
      String debitColumn = "LocalDebit";
      String creditColumn = "LocalCredit";
      if (currency.Type == CurrencyVO.Types.Main)
      {
        creditColumn = "MainCredit";
        debitColumn = "MainDebit";
      }
      else if (currency.Type == CurrencyVO.Types.Other)
      {
        debitColumn = "OtherDebit";
        creditColumn = "OtherCredit";
      }

      IMultiQuery query = Session.CreateMultiQuery();
      IQuery queryBefore = Session.CreateQuery(@"
			SELECT  SUM(t." + creditColumn + @"), SUM(t." + debitColumn + @"),
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
			FROM TeacherVO as t
            left  join t.CostCenter as costCenter
			left  join costCenter.Parent as costCenterParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate < :fromDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			AND costCenter.Id IS NOT NULL
			GROUP BY  
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
            ORDER BY costCenter.Code
			")
        .SetParameter("fromDate", fromDate)
         .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
         .SetParameter("AllBranches", branch != null ? 0 : 1);
      query.Add(queryBefore);

      IQuery queryMonth = Session.CreateQuery(@"
			SELECT  SUM(t." + creditColumn + @"), SUM(t." + debitColumn + @"),
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
			FROM TeacherVO as t
            left  join t.CostCenter as costCenter
			left  join costCenter.Parent as costCenterParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			AND costCenter.Id IS NOT NULL
			GROUP BY  
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
            ORDER BY costCenter.Code
			")
       .SetParameter("fromDate", fromDate)
       .SetParameter("toDate", toDate)
       .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
       .SetParameter("AllBranches", branch != null ? 0 : 1);

      query.Add(queryMonth);

      IList list = query.List();
      IList<TrialBalanceVO> items = new List<TrialBalanceVO>();
      TrialBalanceVO item = new TrialBalanceVO();
      // Every center with movements before fromDate gets its own row holding the before-period
      // credit and debit sums.
      foreach (object[] o in (IList)list[0])
      {
        item.BeforeSelectedPeriodCredit = (Decimal)o[0];
        item.BeforeSelectedPeriodDebit = (Decimal)o[1];
        item.Id = (Guid)o[2];
        item.Code = (string)o[3];
        item.LocalName = (string)o[4];
        item.EnglishName = (string)o[5];
        item.TreeLevel = o[6] != null ? (int)o[6] : 0;
        item.ParentId = o[7] != null ? (Guid)o[7] : Guid.Empty;
        item.ParentTreeLevel = o[8] != null ? (int)o[8] : 0;
        items.Add(item);
        item = new TrialBalanceVO();
      }

      int currentLocation = 0;
      // During-period rows are matched to the earlier rows by cost center Id. A center with no
      // earlier movements gets a new entry appended.
      foreach (object[] o in (IList)list[1])
      {


        if (items.Any(m => m.Id == (Guid)o[2]))
        {
          currentLocation = items.IndexOf(items.Single(m => m.Id == (Guid)o[2]));
        }
        else
        {
          currentLocation = items.Where(m => m.AccountCode != 0).ToList().Count();
          items.Add(new TrialBalanceVO());
        }

        items[currentLocation].DuringSelectedPeriodCredit = (Decimal)o[0];
        items[currentLocation].DuringSelectedPeriodDebit = (Decimal)o[1];
        item.Code = (string)o[3];
        if (items[currentLocation].Debit - item.Credit > 0)
        {
          items[currentLocation].BalanceDebit = item.Debit - item.Credit;
        }
        else
        {
          items[currentLocation].BalanceCredit = item.Credit - item.Debit;
        }
        item.Id = (Guid)o[2];
        item.Code = (string)o[3];
        item.LocalName = (string)o[4];
        item.EnglishName = (string)o[5];
        item.TreeLevel = o[6] != null ? (int)o[6] : 0;
        item.ParentId = o[7] != null ? (Guid)o[7] : Guid.Empty;
        item.ParentTreeLevel = o[8] != null ? (int)o[8] : 0;
      }
      return items;
    }

    /// <summary>
    /// Yearly comparison over whole calendar years, with one query per year run in a single
    /// IMultiQuery.
    /// </summary>
    public IList<TrialBalanceVO> GetYearlyTrialBalance(TrialBalanceVO.Types type, int numbers, DateTime fromDate, DateTime toDate, CurrencyVO currency, Data.VO.Commons.BranchVO branch)
    {
      String debitColumn = "LocalDebit";
      String creditColumn = "LocalCredit";
      if (currency.Type == CurrencyVO.Types.Main)
      {
        creditColumn = "MainCredit";
        debitColumn = "MainDebit";
      }
      else if (currency.Type == CurrencyVO.Types.Other)
      {
        debitColumn = "OtherDebit";
        creditColumn = "OtherCredit";
      }

      // The range is widened to 1 January of fromDate's year and 31 December of toDate's year, so
      // partial years count in full.
      DateTime fromDateTime = new DateTime(fromDate.Year, 1, 1);
      DateTime toDateTime = new DateTime(fromDate.Year, 12, 31);
      toDate = new DateTime(toDate.Year, 12, 31);
      IMultiQuery query = Session.CreateMultiQuery();
      // The window moves forward a year at a time. fromDate in one year and toDate two years later
      // give three windows, so query.List() returns three result lists.
      while (toDateTime <= toDate)
      {
        IQuery queryMonth = Session.CreateQuery(@"
			SELECT  SUM(t." + creditColumn + @"), SUM(t." + debitColumn + @"), 
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
			FROM TeacherVO as t
            left  join t.CostCenter as costCenter
			left  join costCenter.Parent as costCenterParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
			AND costCenter.Id IS NOT NULL
			GROUP BY  
			costCenter.Id,costCenter.Code, costCenter.LocalName, costCenter.EnglishName, costCenter.TreeLevel,
			costCenterParent.Id,costCenterParent.TreeLevel
            ORDER BY costCenter.Code
			")
        .SetParameter("fromDate", fromDateTime)
        .SetParameter("toDate", toDateTime)
        .SetParameter("branch", branch != null ? branch.Id : System.Guid.NewGuid())
        .SetParameter("AllBranches", branch != null ? 0 : 1);

        query.Add(queryMonth);
        toDateTime = toDateTime.AddYears(1);
        fromDateTime = fromDateTime.AddYears(1);

      }

      IList list = query.List();
      IList<TrialBalanceVO> items = new List<TrialBalanceVO>();
      TrialBalanceVO item = new TrialBalanceVO();
      // Result lists are read by position: list 0 fills the Year1 fields, list 1 the Year2 fields
      // and list 2 the Year3 fields. Each set adds its own rows, so a center with movements in
      // several years appears once per year, and each row carries only that year's pair.
      foreach (object[] o in (IList)list[0])
      {
        item.Year1Credit = (Decimal)o[0];
        item.Year1Debit = (Decimal)o[1];
        item.Id = (Guid)o[2];
        item.Code = (string)o[3];
        item.LocalName = (string)o[4];
        item.EnglishName = (string)o[5];
        item.TreeLevel = o[6] != null ? (int)o[6] : 0;
        item.ParentId = o[7] != null ? (Guid)o[7] : Guid.Empty;
        item.ParentTreeLevel = o[8] != null ? (int)o[8] : 0;
        items.Add(item);
        item = new TrialBalanceVO();
      }
      // Returns early when only one or two years were queried. Result lists after the third are
      // never read.
      if (list.Count == 1)
        return items;
      foreach (object[] o in (IList)list[1])
      {
        item.Year2Credit = (Decimal)o[0];
        item.Year2Debit = (Decimal)o[1];
        item.Id = (Guid)o[2];
        item.Code = (string)o[3];
        item.LocalName = (string)o[4];
        item.EnglishName = (string)o[5];
        item.TreeLevel = o[6] != null ? (int)o[6] : 0;
        item.ParentId = o[7] != null ? (Guid)o[7] : Guid.Empty;
        item.ParentTreeLevel = o[8] != null ? (int)o[8] : 0;
        items.Add(item);
        item = new TrialBalanceVO();
      }
      if (list.Count == 2)
        return items;
      foreach (object[] o in (IList)list[2])
      {
        item.Year3Credit = (Decimal)o[0];
        item.Year3Debit = (Decimal)o[1];
        item.Id = (Guid)o[2];
        item.Code = (string)o[3];
        item.LocalName = (string)o[4];
        item.EnglishName = (string)o[5];
        item.TreeLevel = o[6] != null ? (int)o[6] : 0;
        item.ParentId = o[7] != null ? (Guid)o[7] : Guid.Empty;
        item.ParentTreeLevel = o[8] != null ? (int)o[8] : 0;
        items.Add(item);
        item = new TrialBalanceVO();
      }
      return items;
    }
  }
}
