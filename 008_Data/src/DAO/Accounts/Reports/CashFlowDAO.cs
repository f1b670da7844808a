/*
 * Gathers the data for a cash-flow report by batching four read-only HQL queries over TeacherVO
 * movement rows and default accounts. It returns the raw list of their four result lists for the
 * caller to combine. Amount columns are picked by currency type, and each movement query applies
 * the same optional branch filter. The results come back in order: the income-statement total for
 * the period, per-account opening sums before fromDate, per-account sums through toDate, and the
 * ids of the profit and loss default accounts.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Transform;
using Data.VO.Commons;
using System.Collections;
using Data.VO.Accounts.Cashup;
using Data.VO.Accounts;

namespace Data.DAO.Accounts.Reports
{
	public class CashFlowDAO : RepositoryBase
	{
		public async Task<IList> GetCashFlowAsync(CurrencyVO currency, BranchVO branch, DateTime fromDate, DateTime toDate)
		{
			string debitCurrencyName = "LocalDebit";
			string creditCurrencyName = "LocalCredit";
			// Main currency reads MainDebit and MainCredit, Other reads OtherDebit and
			// OtherCredit, and any other type keeps the Local columns. The names come only from
			// these fixed literals before being placed into the query text.
			if (currency.Type == CurrencyVO.Types.Main)
			{
				debitCurrencyName = "MainDebit";
				creditCurrencyName = "MainCredit";
			}
			else if (currency.Type == CurrencyVO.Types.Other)
			{
				debitCurrencyName = "OtherDebit";
				creditCurrencyName = "OtherCredit";
			}

			var multQuery = Session.CreateMultiQuery();


			// The income-statement account type numbers are converted to the enum and bound with
			// EnumStringType, so they are sent as enum names.
			var accountTypes = AccountTypes_Report.getAccountTypesIncomeStatment();

			// A movement row is kept when its local credit plus debit is positive, whichever
			// currency columns are summed. The branch can match through either the voucher or the
			// invoice. With no branch, AllBranches=1 passes every row and the branch parameter
			// gets a new random Guid.
			var plCurrentQuery = StatelessSession.CreateQuery($@"
			SELECT  SUM(t.{creditCurrencyName}), SUM(t.{debitCurrencyName})

			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher

            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
            AND (t.MovementDate BETWEEN :fromDate AND :toDate)
            AND  (acc.AccountType IN (:accTypes) )

			")
			.SetParameter("branch", branch != null ? branch.Id : Guid.NewGuid())
			.SetParameter("AllBranches", branch != null ? 0 : 1)
			.SetParameter("fromDate", fromDate)
			.SetParameterList("accTypes", new List<int>(accountTypes).ConvertAll(o => (AccountVO.AccountTypes)o), new NHibernate.Type.EnumStringType<AccountVO.AccountTypes>())
			.SetParameter("toDate", toDate)
			.SetReadOnly(true);

            multQuery.Add(plCurrentQuery);




			// Opening balances: the parameter named toDate is bound to fromDate and compared with
			// <, so movements dated exactly fromDate are excluded. Rows are grouped per account
			// and ordered by AccountType.
			var openingBalanceAcc = StatelessSession.CreateQuery($@"
			SELECT  SUM(t.{creditCurrencyName}), SUM(t.{debitCurrencyName}), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,acc.AccountType, acc.AccountLevel,acc.CashFlow,acc.Parent.Id

			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher

            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
            AND (t.MovementDate < :toDate)
			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,acc.AccountType, acc.AccountLevel,acc.CashFlow,acc.Parent.Id

            ORDER BY acc.AccountType
			")
			.SetParameter("branch", branch != null ? branch.Id : Guid.NewGuid())
			.SetParameter("AllBranches", branch != null ? 0 : 1)
			.SetParameter("toDate", fromDate)
			.SetReadOnly(true);

			multQuery.Add(openingBalanceAcc);





			// Closing balances use <= toDate, so a movement dated exactly toDate counts; if toDate
			// is at midnight, later movements that day fall outside.
			var balanceAcc = StatelessSession.CreateQuery($@"
			SELECT  SUM(t.{creditCurrencyName}), SUM(t.{debitCurrencyName}), acc.Code, acc.LocalName, acc.EnglishName, acc.Id,acc.AccountType, acc.AccountLevel,acc.CashFlow,acc.Parent.Id

			FROM TeacherVO as t
            left  join t.Account acc
			left  join acc.Parent as accountParent
			left  join t.Invoice as invoice
			left  join t.Voucher as voucher

            WHERE
            (t.LocalCredit + t.LocalDebit) > 0
			AND (voucher.Branch.Id =: branch OR invoice.Branch.Id =: branch OR 1=: AllBranches)
            AND (t.MovementDate <= :toDate)

			GROUP BY  acc.Code,acc.LocalName, acc.EnglishName,acc.Id,acc.AccountType, acc.AccountLevel,acc.CashFlow,acc.Parent.Id
            ORDER BY acc.AccountType
			")
			.SetParameter("branch", branch != null ? branch.Id : Guid.NewGuid())
			.SetParameter("AllBranches", branch != null ? 0 : 1)
			.SetParameter("toDate", toDate)
			.SetReadOnly(true);

			multQuery.Add(balanceAcc);






			// Collects the account ids of the six profit and loss default account types as the
			// fourth result list.
			var defaultAccNos = StatelessSession.CreateQuery(@"
                SELECT accountDefault.Account.Id
                FROM AccountDefaultVO as accountDefault
                WHERE
                accountDefault.DefaultAccountType =: defaultAccountType1
                OR accountDefault.DefaultAccountType =: defaultAccountType2
                OR accountDefault.DefaultAccountType =: defaultAccountType3
                OR accountDefault.DefaultAccountType =: defaultAccountType4
                OR accountDefault.DefaultAccountType =: defaultAccountType5
                OR accountDefault.DefaultAccountType =: defaultAccountType6")
			.SetParameter("defaultAccountType1", AccountDefaultVO.DefaultAccountsTypes.Profit)
			.SetParameter("defaultAccountType2", AccountDefaultVO.DefaultAccountsTypes.NetProfit)
			.SetParameter("defaultAccountType3", AccountDefaultVO.DefaultAccountsTypes.PeriodProfit)
			.SetParameter("defaultAccountType4", AccountDefaultVO.DefaultAccountsTypes.Lose)
			.SetParameter("defaultAccountType5", AccountDefaultVO.DefaultAccountsTypes.NetLose)
			.SetParameter("defaultAccountType6", AccountDefaultVO.DefaultAccountsTypes.PeriodLoss)
			.SetReadOnly(true);

			multQuery.Add(defaultAccNos);
			// ListAsync runs the four queries as one batch; callers read the results by index 0 to
			// 3 in Add order.
			return await multQuery.ListAsync();
		}


	}
}
