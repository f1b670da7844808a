/*
 * Checks the bank and bank reconciliation DAOs against the shared fixture database, one saved step
 * after another, so each assertion relies on the rows stored before it. A bank account and a bank
 * are saved first, then two monthly reconciliations take their numbers from getLastNumber. The
 * test reads them back through number navigation, through lookup by code and through the filtered
 * list search.
 */
using Data;
using System;
using System.Collections.Generic;
using Data.DAO.Accounts;
using Data.DAO.BankReconciliation;
using Data.VO.Accounts;
using Data.VO.BankReconciliation;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// Bank reconciliations on MariaDB: numbering, first/last/next/previous by number, lookup by
    /// code, and the list search with its balances; banks number and refuse a repeated code.
    /// </summary>
    public class BankReconciliationDaoTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// The assertion checks that the DAOs, which reach the database through
        /// Connection.CurrentConnection, use the fixture's connection. RightToLeft is fixed before
        /// any DAO call runs.
        /// </summary>
        public BankReconciliationDaoTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void NumbersNavigatesAndListsReconciliations()
        {

            var bankDao = new BankDAO();
            var bankAccount = new AccountVO { Code = 1100, LocalName = "البنك", EnglishName = "Bank", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Bank };
            new AccountDAO().Persist(bankAccount);
            // The number comes from getLastNumber before the save, and the assertion below expects
            // the next number to be 2 once this bank is stored.
            var bank = new BankVO { Code = "B1", Number = bankDao.getLastNumber(), LocalName = "البنك الأهلي", EnglishName = "National bank", Account = bankAccount };
            bankDao.Persist(bank);
            Assert.Equal(2, bankDao.getLastNumber());
            // The check is given a new object that carries only the code, so it matches by code
            // value rather than by the saved instance.
            Assert.True(bankDao.isCodeExisted(new BankVO { Code = "B1" }));
            // A part of the English name is enough for GetBanks to find the bank.
            Assert.Equal(bank.Id, bankDao.GetBanks("National")[0].Id);

            var dao = new ReconciliationDAO();
            Assert.Equal(1, dao.getLastNumber());
            // The first reconciliation takes number 1, as the assertion above shows, and the
            // second takes 2.
            var january = new ReconciliationVO { Code = "1", Number = dao.getLastNumber(), ReconciliationDate = new DateTime(2023, 1, 31), BeginningBalance = 0, EndingBalance = 500, DebitSum = 700, CreditSum = 200, Account = bankAccount };
            dao.Persist(january);
            var february = new ReconciliationVO { Code = "2", Number = dao.getLastNumber(), ReconciliationDate = new DateTime(2023, 2, 28), BeginningBalance = 500, EndingBalance = 650, DebitSum = 150, CreditSum = 0, Account = bankAccount };
            dao.Persist(february);

            Assert.Equal(3, dao.getLastNumber());
            Assert.Equal(january.Id, dao.GetFirst().Id);
            Assert.Equal(february.Id, dao.GetLast().Id);
            // GetNext and GetPrevious take a number and return the neighbouring row. GetNext(2) is
            // asked after the last number, so it returns null.
            Assert.Equal(february.Id, dao.GetNext(1).Id);
            Assert.Equal(january.Id, dao.GetPrevious(2).Id);
            Assert.Null(dao.GetNext(2));
            Assert.Equal(february.Id, dao.GetReconciliationBy("2").Id);

            // Zeros for the number range keep both rows, while the range 2 to 2 below keeps only
            // February. The empty lists and the empty string leave the other filters open.
            var list = dao.GetReconciliationBy(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), 0, 0, bankAccount.Id, null, new List<Guid>(), new List<Guid>(), "");
            Assert.Equal(2, list.Count);
            // January comes first in the list, so index 1 holds February's ending balance of 650.
            Assert.Equal(650m, list[1].EndingBalance);
            Assert.Equal("Bank", list[0].Account.EnglishName);

            // A number range, or the users who saved them, narrow the list.
            var from2 = dao.GetReconciliationBy(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), 2, 2, bankAccount.Id, null, new List<Guid>(), new List<Guid>(), "");
            Assert.Equal(february.Id, Assert.Single(from2).Id);
            // A freshly made user id matches no saved reconciliation, so the list comes back
            // empty.
            var byUser = dao.GetReconciliationBy(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31), 0, 0, bankAccount.Id, null, new List<Guid>(), new List<Guid> { Guid.NewGuid() }, "");
            Assert.Empty(byUser);
        }
    }
}
