/*
 * Tests CashFlowDAO on one database. The test saves a local currency and cash, sales and capital
 * accounts, marks the capital account as the net-profit default, and posts two entry vouchers
 * through the Post helper. GetCashFlowAsync returns several lists in one result, read by position:
 * the period's income total, balances before the period, balances up to its end, and the profit
 * default.
 */
using Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Reports;
using Data.VO.Accounts;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The cash flow report queries on MariaDB: the period's income statement totals, the balances
    /// before and up to the period per account, and the profit and loss default accounts.
    /// </summary>
    public class ReportsDaoTests : IClassFixture<TestDatabase>
    {
        public ReportsDaoTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void SumsCashFlowLists()
        {

            var riyal = new CurrencyVO { Code = "1", Number = 1, EnglishName = "Riyal", Type = CurrencyVO.Types.Local, Price = 1, Fraction = 2 };
            new CurrencyDAO().Persist(riyal);
            var accountDao = new AccountDAO();
            var cash = new AccountVO { Code = 1000, EnglishName = "Cash", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Cash };
            var sales = new AccountVO { Code = 4000, EnglishName = "Sales", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Income };
            var profit = new AccountVO { Code = 3000, EnglishName = "Profit", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Capital };
            accountDao.Persist(cash);
            accountDao.Persist(sales);
            accountDao.Persist(profit);
            // Registers profit as the NetProfit default; the report's fourth list returns this
            // account's id.
            new AccountDefaultDAO().Persist(new AccountDefaultVO { DefaultAccountType = AccountDefaultVO.DefaultAccountsTypes.NetProfit, Account = profit });
            Assert.Equal(profit.Id, new AccountDefaultDAO().GetAccountByDefaultTypes(AccountDefaultVO.DefaultAccountsTypes.NetProfit).Id);

            // A sale of 100 before the period and one of 150 inside it.
            Post(riyal, cash, sales, 100, new DateTime(2023, 1, 5), 1);
            Post(riyal, cash, sales, 150, new DateTime(2023, 1, 20), 2);

            // .Result waits for the task. The period runs from 10 to 31 January, so the 5 January
            // sale falls before it.
            IList lists = new CashFlowDAO().GetCashFlowAsync(riyal, null, new DateTime(2023, 1, 10), new DateTime(2023, 1, 31)).Result;
            // List 0 holds one row whose first column is the period's income: only the 150 sale.
            var periodIncome = (object[])((IList)lists[0])[0];
            Assert.Equal(150m, periodIncome[0]);
            // In the balance lists, column 1 is the balance and column 2 the account code, read as
            // a long. The cash row before the period shows 100.
            var before = ((IList)lists[1]).Cast<object[]>().Single(o => (long)o[2] == 1000);
            Assert.Equal(100m, before[1]);
            var upToEnd = ((IList)lists[2]).Cast<object[]>().Single(o => (long)o[2] == 1000);
            // Up to the end of the period: 100 + 150 = 250.
            Assert.Equal(250m, upToEnd[1]);
            Assert.Equal(profit.Id, ((IList)lists[3])[0]);
        }

        private static void Post(CurrencyVO currency, AccountVO debit, AccountVO credit, decimal amount, DateTime date, int code)
        {
            // Code and number are the same, and each voucher is saved already posted.
            var voucher = new VoucherVO { Code = code, Number = code, VoucherKind = VoucherVO.VoucherKinds.EntryVoucher, VoucherDate = date, Currency = currency, IsPost = true, VoucherItems = new List<VoucherItemVO>() };
            var row = new VoucherItemVO { VoucherMain = voucher, Account = debit, InputDebit = amount, TeacherDiscount = null };
            // One item row carries both sides, a debit to cash and a credit to sales of the same
            // amount, so the entry balances.
            row.TeacherDebit.SetDebit(debit, amount, amount, 0, null, MovementTypes.EntryVoucher, voucher, null, code, "", "", 1);
            row.TeacherCredit.SetCredit(credit, amount, amount, 0, null, MovementTypes.EntryVoucher, voucher, null, code, "", "", 1);
            voucher.VoucherItems.Add(row);
            // Merge saves the voucher together with its item row.
            new VoucherDAO().Merge(voucher);
        }
    }
}
