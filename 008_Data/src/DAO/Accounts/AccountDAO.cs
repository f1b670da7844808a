/*
 * Data access for the chart of accounts, built on the Session and StatelessSession from
 * RepositoryBase and written mostly as HQL with named parameters. It covers five areas: code
 * generation for new accounts, lookups and searches, duplicate checks, balance sums over TeacherVO
 * movement rows, and a customer aging report. Several searches read the static current user from
 * AppBaseEntity. They use it to narrow results by branch and to hide accounts tied to that user
 * through UserAccountVO unless the user is an admin. Optional filters use a pairing of a value
 * parameter with a 0/1 "all" flag, so one query text serves both the filtered and unfiltered case.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using Data.VO.Accounts;

namespace Data.DAO.Accounts
{
	public class AccountDAO : RepositoryBase
    {
		/// <summary>
		/// Finds the highest-coded child of the parent. A null parent binds Guid.Empty. If the
		/// parent has no children, the result is the parent code with "000" appended, so parent 12
		/// gives 12000. If children exist, the highest child code is returned as is. Without a
		/// parent and with no match, the result is 1000.
		/// </summary>
		public long GetNewCode(AccountVO parent) {
       	AccountVO account = (AccountVO)Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Parent.Id =:parent
			Order BY acc.Code DESC
			")
			.SetMaxResults(1)
			.SetParameter("parent", parent != null ? parent.Id : Guid.Empty)
			.UniqueResult();

			if (account == null && parent != null)
			{
				return Convert.ToInt64(parent.Code.ToString() + "000");
			}
			
			if (account != null)
			{
				return account.Code;
			}
			return Convert.ToInt32("1000");
       }

		/// <summary>
		/// Returns true when no account yet has this parent, that is, when a new account would be
		/// the first in its group.
		/// </summary>
		public bool isFirstItemInGroup(Guid parentId) {
			var count = Session.CreateQuery(@"
			SELECT COUNT (*) FROM AccountVO as acc
			WHERE acc.Parent.Id = :parentId
			")
			.SetParameter("parentId", parentId)
			.UniqueResult<long>();

			if (count == 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns one past the highest code over all accounts, or 1 when the table is empty.
		/// </summary>
		public long GetNewCode() {
		   AccountVO account = (AccountVO)Session.CreateQuery(@"
			FROM AccountVO as acc
			Order BY acc.Code DESC
			")
			.SetMaxResults(1)
			.UniqueResult();

		   if (account == null)
		   {
			   return Convert.ToInt64("1");
		   }

			if (account != null)
			{
				return account.Code + 1;
			}
			
		   return account.Code + 1;
		}

		/// <summary>
		/// Search for picker lists. It matches the text anywhere in either name or the code, and
		/// excludes receivable and payable accounts and the given ids. It keeps accounts in the
		/// user's branch, accounts with no branch, or all accounts when the user has no branch. It
		/// also drops accounts linked to the current user in UserAccountVO, but the subquery only
		/// yields rows when that user is not an Admin.
		/// </summary>
		public IList<AccountVO> GetBy(AccountVO.NodeTypes nodeType, string code, List<Guid> ids) {
			// An empty IN list is replaced by one fresh random Guid, so the NOT IN clause stays
			// valid and excludes nothing.
			if (ids == null || ids.Count == 0)
			{
				ids = new List<Guid>();
				ids.Add(Guid.NewGuid());
			}
	
			return Session.CreateQuery(@"
			FROM AccountVO as acc
			LEFT JOIN FETCH acc.Parent

			WHERE acc.Type =:nodeType
			AND acc.AccountType <>: AccountsReceivable
			AND acc.AccountType <>: AccountsPayable
            AND acc.Id NOT IN (:ids)
            AND ( (acc.Branch.Id = :branch OR 1= :AllBranch) OR acc.Branch is null)
            AND
            (
            acc.Id NOT IN (SELECT userAccount.Account.Id
            FROM UserAccountVO userAccount
            LEFT JOIN userAccount.UserCurrent as userCurrent
            WHERE
            userCurrent.Id = :userCurrentId
            AND userCurrent.UserType <> :userType)
            )
			AND
			(
			acc.LocalName LIKE :code
			OR acc.EnglishName LIKE :code
			OR acc.Code LIKE :code
			OR acc.Code LIKE :code
			)
			Order BY  acc.Code ASC,acc.Type ASC
			")
			.SetParameter("nodeType", nodeType)
			.SetParameter("AccountsReceivable", AccountVO.AccountTypes.AccountsReceivable)
			.SetParameter("AccountsPayable", AccountVO.AccountTypes.AccountsPayable)
			.SetParameter("code", "%" + code + "%")
			.SetParameterList("ids", ids)
			.SetParameter("branch", AppBaseEntity.UserCurrentStatic.Branch != null ? AppBaseEntity.UserCurrentStatic.Branch.Id : Guid.Empty)
			.SetParameter("AllBranch", AppBaseEntity.UserCurrentStatic.Branch != null ? 0 : 1)
			.SetParameter("userCurrentId", AppBaseEntity.UserCurrentStatic.Id)
			.SetParameter("userType", UserVO.UserTypes.Admin)
			.SetReadOnly(true)
			.SetCacheable(true)
            .ListAsync<AccountVO>().Result;

		}

		/// <summary>
		/// Loads every account whose code is in the list; readOnly controls whether NHibernate
		/// tracks the returned entities for changes.
		/// </summary>
		public IList<AccountVO> GetBy(List<string> codes, bool readOnly) {
			return Session.CreateQuery(@"
            FROM AccountVO as account
			WHERE
            account.Code IN (:codes)
			")
			.SetParameterList("codes", codes)
			.SetReadOnly(readOnly)
			.List<AccountVO>();
		}

		/// <summary>
		/// Unlike the search above, this does not filter out receivable or payable account types;
		/// only node type and code membership apply.
		/// </summary>
		public IList<AccountVO> GetAllIncludingPayableReceivableBy(AccountVO.NodeTypes nodeType, List<long> accountCodes) {
			return Session.CreateQuery(@"
			FROM AccountVO as acc

			WHERE acc.Type =:nodeType
			AND acc.Code IN (:code)

			Order BY  acc.Code ASC,acc.Type ASC
			")
			.SetParameter("nodeType", nodeType)
			.SetParameterList("code", accountCodes)
			.SetReadOnly(true)
			.SetCacheable(true)
            .List<AccountVO>();
		}

		/// <summary>
		/// Uses the stateless session, so results are not tracked by the main Session. Any
		/// exception becomes an empty list, which callers cannot tell apart from "no accounts".
		/// </summary>
		public IList<AccountVO> GetAllExceptacc(List<Guid> accountIds) {
		   try
		   {
			   return StatelessSession.CreateQuery(@"
			FROM AccountVO as acc
			LEFT JOIN FETCH acc.Parent
			WHERE acc.Id NOT IN (:accountIds)

			Order BY  acc.Code ASC,acc.Type ASC
			")
			.SetParameterList("accountIds", accountIds)
			.SetCacheable(true)
			.SetReadOnly(true)
			.List<AccountVO>();
		   }
		   catch (Exception)
		   {
			   return new List<AccountVO>();
		   }
		}

		/// <summary>
		/// Searches only direct children of the parent id, with the same anywhere-in-name-or-code
		/// text match as the other searches.
		/// </summary>
		public IList<AccountVO> GetBy(AccountVO.NodeTypes nodeType, Guid id, string code) {
			return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Type = :nodeType
			AND acc.Parent.Id = :id
			AND
			(
			acc.LocalName LIKE :code
			OR acc.EnglishName LIKE :code
			OR acc.Code LIKE :code
			OR acc.Code LIKE :code
			)
			Order BY acc.Code ASC
			")
			.SetParameter("nodeType", nodeType)
			.SetParameter("id", id)
			.SetParameter("code", "%" + code + "%")
			.SetCacheable(true)
			.List<AccountVO>();
		}


		/// <summary>
		/// Returns a single row of two sums for the account, credit first and then debit, taken
		/// from TeacherVO rows whose local credit plus debit is positive.
		/// </summary>
		public IList GetAccountBalance(AccountVO accountAllocater) {

			string LocalDebit = "LocalDebit";
			string LocalCredit = "LocalCredit";

		   return Session.CreateQuery(@"
			SELECT  SUM(t." + LocalCredit + "), SUM(t." + LocalDebit + @")
			FROM TeacherVO as t
            left  join t.Account acc
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
            AND  acc.Id =:accountId

			")
			.SetParameter("accountId", accountAllocater.Id)
			.List();
		}


		/// <summary>
		/// Net local balance as debit minus credit for movements from 2000-01-01 through toDate
		/// inclusive. A debit total of 500 and a credit total of 200 gives 300.
		/// </summary>
		public decimal GetAccountBalance(Guid accountId, DateTime toDate) {

			string LocalDebit = "LocalDebit";
			string LocalCredit = "LocalCredit";

			return Session.CreateQuery(@"
			SELECT   SUM(t." + LocalDebit + ") - SUM(t." + LocalCredit + @")
			FROM TeacherVO as t
            left  join t.Account acc
            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
            AND  acc.Id =:accountId
            AND  ( t.MovementDate BETWEEN :fromDate AND :toDate )
			")
			.SetParameter("accountId", accountId)
			.SetParameter("fromDate", (new DateTime(2000,1,1)))
			.SetParameter("toDate", toDate)
			.UniqueResult<decimal>();
		}

		/// <summary>
		/// The fetch join repeats the root row once per sub-allocation; the distinct-root
		/// transformer collapses them so UniqueResult sees one account.
		/// </summary>
		public AccountVO GetAccountById(Guid id) {
		   return Session.CreateQuery(@"
			FROM AccountVO as acc
			LEFT JOIN FETCH acc.AccountSubAllocations
            WHERE
			acc.Id = :id
			")
				.SetParameter("id", id)
				.SetCacheable(true)
				.SetResultTransformer(new DistinctRootEntityResultTransformer())
				.UniqueResult<AccountVO>();
		}


		/// <summary>
		/// Projects four columns and copies them into a new, unattached AccountVO. If no row
		/// matches, an empty AccountVO with default values is returned rather than null.
		/// </summary>
		public AccountVO GetAccount_ForTeacherBy(Guid id)
		{
			IList source = Session.CreateQuery(@"
            SELECT acc.Id,acc.Code,acc.LocalName, acc.EnglishName
			FROM AccountVO as acc
            WHERE
			acc.Id = :id
			")
			.SetParameter("id", id)
			.SetReadOnly(true)
            .List();

			AccountVO account = new AccountVO();

			foreach (object[] row in source)
            {
				account.Id = (Guid)row[0];
				account.Code = Convert.ToInt64(row[1]);
				account.LocalName = Convert.ToString(row[2]);
				account.EnglishName = Convert.ToString(row[3]);
            }

			return account;
		}


     

		/// <summary>
		/// Returns every Sub account flagged as an allocation account, with its sub-allocations
		/// fetched and duplicates from the fetch join removed.
		/// </summary>
		public IList<AccountVO> GetAccountAllocations(string code) {
			return Session.CreateQuery(@"
			FROM AccountVO as acc
			LEFT JOIN FETCH acc.AccountSubAllocations
            WHERE
			acc.Type = :nodeType
			AND acc.IsAccountAllocation = :isAccountAllocation
			")
			.SetParameter("nodeType", AccountVO.NodeTypes.Sub)
			.SetParameter("isAccountAllocation", true)
			.SetCacheable(true)
			.SetResultTransformer(new DistinctRootEntityResultTransformer())
			.List<AccountVO>();
		}

		public AccountVO GetBy(Guid id) {
			return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Id =:id
			Order BY acc.Code DESC
			")
			.SetParameter("id", id)
			.UniqueResult<AccountVO>();
		}

		/// <summary>
		/// An empty parentId makes noParent 0, so "0 = 0" holds and any parent matches. An empty
		/// searchparams list binds a placeholder {0} with allCode set to 1, which keeps the IN
		/// clause valid while matching every code.
		/// </summary>
		public IList<AccountVO> GetAllBy(Guid parentId, string code, List<long> searchparams, decimal[,] searchDecimal, List<int> searchAccountTypeParams) {
		   IList<AccountVO> result = Session.CreateQuery(@"
			FROM AccountVO as acc
            LEFT JOIN FETCH acc.Parent
			WHERE
			
			(
			acc.LocalName LIKE :code
			OR acc.EnglishName LIKE :code
			OR acc.Code LIKE :code

			)
            AND ( acc.Parent.Id =:parentId OR 0 =:noParent )
            AND (acc.Code IN (:searchparams) OR 1= : allCode)

			Order BY acc.Code ASC
			")
			.SetParameter("parentId", parentId != Guid.Empty ? parentId : Guid.Empty)
			.SetParameter("noParent", parentId != Guid.Empty ? 1 : 0)
			.SetParameter("code", "%" + code + "%")
			.SetParameterList("searchparams", searchparams.Count == 0 ? new List<long> { 0 } : searchparams)
			.SetParameter("allCode", searchparams.Count == 0 ? 1 : 0)
			.SetCacheable(true)
			.ListAsync<AccountVO>().Result;

		   // The account-type filter runs in memory after the query. An empty list leaves the
		   // result unfiltered; otherwise only accounts whose type's int value is listed are kept.
		   if(searchAccountTypeParams.Count>0)
		   {
			   result = result.Where(o => searchAccountTypeParams.Contains((int)o.AccountType)).ToList();
		   }


           return result;
        }

		/// <summary>
		/// Builds countPeriod + 1 dated bucket queries plus one outstanding-balance query into a
		/// single multi-query. The result holds one list per query in the order added, and null if
		/// anything throws. Receivables select local debit, main debit and local credit sums;
		/// payables select local and main credit sums.
		/// </summary>
		public IList GetAccountAging(AccountVO.AccountTypes accountType, DateTime fromDate, DateTime toDate, CustomerSupplierVO customerSupplier, Guid? currency, Data.VO.Commons.BranchVO branch, CostCenterVO costCenter, int countPeriod, int daysPeriodAging) {
			try
			{
				string LocalDebit = "SUM(t.LocalDebit), SUM(t.MainDebit),SUM(t.LocalCredit)";
				string HAVING = "HAVING SUM(t.LocalCredit) < SUM(t.LocalDebit)";
				if (accountType == AccountVO.AccountTypes.AccountsPayable)
				{
					LocalDebit = "SUM(t.LocalCredit) , SUM(t.MainCredit)";
					HAVING = "HAVING SUM(t.LocalCredit) > SUM(t.LocalDebit)";
				}

				string voucherDescription = @"customer.Id ,customer.Code  ,customer.LocalName  ,customer.EnglishName, customer.Kind";

				IMultiQuery query = Session.CreateMultiQuery();
				DateTime stToDate = toDate;

				// The caller's fromDate is replaced so the first bucket gathers everything older
				// than the aged window.
				fromDate = new DateTime(2000, 1, 1);

				// Steps back countPeriod × daysPeriodAging + countPeriod days. With countPeriod 3,
				// daysPeriodAging 30 and end date T, the first bucket ends at T−93. Later buckets
				// span T−92..T−62, T−61..T−31 and T−30..T, each 31 calendar days and closing at
				// 23:59:59.
				toDate = toDate.AddDays((-countPeriod * daysPeriodAging) - countPeriod).Date;

				for (int i = 0; i <= countPeriod; i++)
				{
					if (i > 0)
					{
						fromDate = toDate.AddDays(1).Date;
						toDate = fromDate.AddDays(daysPeriodAging);
					}

					toDate = new DateTime(toDate.Year, toDate.Month, toDate.Day, 23, 59, 59);

					var queryAging = Session.CreateQuery(@"
            SELECT  " + voucherDescription + "," + LocalDebit + @"

            FROM TeacherVO as t
            left  join  t.Account acc
			left  join  t.Customer customer
            left  join t.Voucher voucher
            LEFT JOIN t.CostCenter costCenter

            WHERE
			( customer.Id = :CustomerId OR 1= :AllCustomerIds)
            AND (t.MovementDate BETWEEN :fromDate AND :toDate)
			AND ( voucher.Branch.Id = :branch OR 1= :AllBranch)
            AND ( t.CostCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND customer IS NOT NULL
            AND (t.LocalDebit + t.LocalCredit > 0)
            GROUP BY  " + voucherDescription + @"

            ORDER By customer.Code
            ")
			.SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
			.SetParameter("AllBranch", branch != null ? 0 : 1)
			.SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
			.SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
			.SetParameter("CustomerId", customerSupplier != null ? customerSupplier.Id : Guid.Empty)
			.SetParameter("AllCustomerIds", customerSupplier != null ? 0 : 1)
			.SetParameter("fromDate", fromDate)
			.SetParameter("toDate", toDate)
			.SetReadOnly(true);
					// Bucket queries are added in chronological order, so the i-th result list is
					// the i-th period.
					query.Add(queryAging);
				}

				// The summary query swaps the column order by account type. Its HAVING clause
				// keeps only customers with net debit for receivables or net credit for payables,
				// counting all movements up to the original end date.
				LocalDebit = "SUM(t.LocalCredit) ,SUM(t.LocalDebit)";
				if (accountType == AccountVO.AccountTypes.AccountsPayable)
				{
					LocalDebit = "SUM(t.LocalDebit), SUM(t.LocalCredit)";
				}

				var queryAgingSum = Session.CreateQuery(@"
            SELECT  " + voucherDescription + "," + LocalDebit + @"

            FROM TeacherVO as t
            left  join  t.Account acc
			left  join  t.Customer customer
            left  join t.Voucher voucher
            LEFT JOIN t.CostCenter costCenter

            WHERE
			( customer.Id = :CustomerId OR 1= :AllCustomerIds)
			AND ( voucher.Branch.Id = :branch OR 1= :AllBranch)
            AND ( t.CostCenter.Id = :costCenter OR 1= :AllcostCenter)

            AND customer IS NOT NULL
            AND (t.MovementDate <= :toDate)

            GROUP BY  " + voucherDescription + @"
            " + HAVING + @"
            ORDER By customer.Code
            ")
			.SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
			.SetParameter("AllBranch", branch != null ? 0 : 1)
			.SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
			.SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
			.SetParameter("CustomerId", customerSupplier != null ? customerSupplier.Id : Guid.Empty)
			.SetParameter("AllCustomerIds", customerSupplier != null ? 0 : 1)
			.SetParameter("toDate", stToDate).SetReadOnly(true);
				query.Add(queryAgingSum);


				return query.ListAsync().Result;
			}
			catch (Exception)
			{
				return null;
			}
  		}

		/// <summary>
		/// Returns only Main-type children of the parent, highest code first.
		/// </summary>
		public IList<AccountVO> GetListBy(Guid id) {
		   return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Parent.Id =:id
			AND acc.Type = :nodeType
			Order BY acc.Code DESC
			")
			.SetParameter("id", id)
			.SetParameter("nodeType", AccountVO.NodeTypes.Main)
			.SetCacheable(true)
			.List<AccountVO>();
		}


		/// <summary>
		/// Loads all children to test for at least one; true means the account has sub-accounts.
		/// </summary>
		public bool GetAccountChildren(AccountVO account)
		{
			if (Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Parent.Id =:id
			Order BY acc.Code DESC
			")
			.SetParameter("id", account.Id)         
			.List<AccountVO>().Count >= 1)
			{
				return true;
			} 
			return false;
		}
		/// <summary>
		/// Returns null for an empty code and for any exception. Otherwise it returns the first
		/// account with that exact code and node type that the current user is not blocked from,
		/// using the same UserAccountVO rule as the search above.
		/// </summary>
		public  AccountVO GetByCode(string code, AccountVO.NodeTypes node)
		{
			try
			{
				if (string.IsNullOrEmpty(code))
				{
					return null;
				}

				return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Code =:code
			AND acc.Type =:node
            AND
            (
            acc.Id NOT IN (SELECT userAccount.Account.Id
            FROM UserAccountVO userAccount
            LEFT JOIN userAccount.UserCurrent as userCurrent
            WHERE
            userCurrent.Id = :userCurrentId
            AND userCurrent.UserType <> :userType)
            )
			")
				.SetParameter("code", code)
				.SetParameter("node", node)
				.SetParameter("userCurrentId", AppBaseEntity.UserCurrentStatic.Id)
				.SetParameter("userType", UserVO.UserTypes.Admin)
				.SetCacheable(true)
				.SetMaxResults(1)
				.UniqueResult<AccountVO>();
			}
			catch (Exception)
			{
				return null;
			}
		}
        /// <summary>
        /// First and last accounts by code order, used for navigation; both return null on an empty
        /// table.
        /// </summary>
        public AccountVO GetFirstAccount()
        {
            return (Session.Query<AccountVO>().OrderBy(x => x.Code)).FirstOrDefault<AccountVO>();
        }
        public AccountVO GetLastAccount()
        {
            return (Session.Query<AccountVO>().OrderByDescending(x => x.Code)).FirstOrDefault<AccountVO>();
        }

        /// <summary>
        /// Next top-level code as the highest root account code plus one, or 1 when there are no
        /// root accounts.
        /// </summary>
        public long GetLastRootCode() {
			AccountVO account = (AccountVO)Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Parent is null
			Order BY acc.Code DESC
			")
			.SetMaxResults(1)
			.UniqueResult();

			if (account != null)
			{
				return account.Code + 1;
			}
			return 1;
		}

		/// <summary>
		/// True when another account, identified by a different id, already uses this code; the
		/// account's own row is excluded so editing it does not flag itself.
		/// </summary>
		public bool IsExistCode(AccountVO account) {
		   if (Session.CreateQuery(@"
            SELECT COUNT (*)
			FROM AccountVO as acc
			WHERE
			acc.Code =:code
			AND acc.Id <> :id
			")
			.SetParameter("code", account.Code)
			.SetParameter("id", account.Id)
			.UniqueResult<long>() == 0) 
			{
				return false;
			} 
			return true;
		}
		public IList<AccountVO> GetAll() {
			return Session.CreateQuery(@"
			FROM AccountVO as acc
			Order BY acc.Type ASC , acc.Code ASC
			")
			.SetCacheable(true)
			.List<AccountVO>();
		}

		/// <summary>
		/// Same duplicate rule as the code check, but compares only LocalName; EnglishName is not
		/// checked.
		/// </summary>
		public bool IsExistName(AccountVO account) {
		   if (Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE
			acc.LocalName =:localName
			AND acc.Id <> :id
			Order BY acc.Code DESC
			")
			.SetParameter("localName", account.LocalName)
			.SetParameter("id", account.Id)
			.List<AccountVO>().Count == 0) 
			{
				return false;
			} 
			return true;
		}

		/// <summary>
		/// Text search over names and code with the current user's branch rule, without the
		/// node-type, exclusion or user-account restrictions.
		/// </summary>
		public IList<AccountVO> GetBy(string code) {
		   return Session.CreateQuery(@"
			FROM AccountVO as acc

			WHERE
             ( (acc.Branch.Id = :branch OR 1= :AllBranch) OR acc.Branch is null)
			AND
			(
			acc.LocalName LIKE :code
			OR acc.EnglishName LIKE :code
			OR acc.Code LIKE :code
			)
			Order BY  acc.Code ASC,acc.Type ASC
			")
			.SetParameter("code", "%" + code + "%")
            .SetParameter("branch", AppBaseEntity.UserCurrentStatic.Branch != null ? AppBaseEntity.UserCurrentStatic.Branch.Id : Guid.Empty)
            .SetParameter("AllBranch", AppBaseEntity.UserCurrentStatic.Branch != null ? 0 : 1)
            .SetCacheable(true)
			.List<AccountVO>();
		}

		/// <summary>
		/// Returns all Sub accounts, highest code first.
		/// </summary>
		public IList<AccountVO> GetBalanceSheetBy(string code) {
			return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE
			acc.Type =:type
			Order BY acc.Code DESC
			")
			.SetParameter("type", AccountVO.NodeTypes.Sub)
			.SetCacheable(true)
			.List<AccountVO>();
		}

		public IList<AccountVO> GetBy(AccountVO.CashFlows accountKind)
		{
			return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE
			acc.AccountKind =:accountKind
			Order BY acc.Code DESC
			")
			.SetParameter("accountKind", accountKind)
			.SetCacheable(true)
			.List<AccountVO>();
		}

		/// <summary>
		/// UniqueResult throws if more than one account has this kind; it returns null when none
		/// has it.
		/// </summary>
		public AccountVO GetByKind(AccountVO.CashFlows accountKind) {
		   return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.AccountKind =:accountKind
			")
			.SetParameter("accountKind", accountKind)
			.UniqueResult<AccountVO>();
		}

		/// <summary>
		/// Accounts at or above the given depth, meaning AccountLevel less than or equal to it,
		/// with parents fetched so tree building avoids extra loads.
		/// </summary>
		public IList<AccountVO> GetBy(int accountLevel) {
		   return Session.CreateQuery(@"
			FROM AccountVO as acc
            LEFT JOIN FETCH acc.Parent
			WHERE
			acc.AccountLevel <= :accountLevel
			")
			.SetParameter("accountLevel", accountLevel)
			.SetCacheable(true)
			.List<AccountVO>();
		}

		/// <summary>
		/// Exact code match; SetMaxResults(1) keeps UniqueResult from failing if codes repeat.
		/// </summary>
		public AccountVO GetAccountByCode(long code) {
		   return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE acc.Code =:code
			")
			.SetParameter("code", code)
			.SetCacheable(true)
			.SetMaxResults(1)
			.UniqueResult<AccountVO>();
		}


		/// <summary>
		/// Matches either the local or the English name exactly, restricted to one node type,
		/// returning the first hit.
		/// </summary>
		public AccountVO GetAccountByName(string accountName, AccountVO.NodeTypes node) {
		   return Session.CreateQuery(@"
			FROM AccountVO as acc
			WHERE (acc.LocalName =:accountName
			OR acc.EnglishName =:accountName)
			AND acc.Type =:node
			")
			.SetParameter("accountName", accountName)
			.SetParameter("node", node)
			.SetCacheable(true)
			.SetMaxResults(1)
			.UniqueResult<AccountVO>();
		}
    }
}
