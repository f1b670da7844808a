/*
 * Checks AccountAllocationDAO on the shared test database. getLastNumber gives the next free
 * number, and an allocation saved with one allocator item is found by the date and name search. A
 * number range that misses it returns nothing. The constructor first asserts that the fixture's
 * connection is the current one, so the DAOs use that database.
 */
using Data;
using System;
using Data.DAO.Accounts;
using Data.DAO.Accounts.Allocation;
using Data.VO.Accounts;
using Data.VO.Accounts.Allocation;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// Account allocations on MariaDB: numbering and the search by date, number range, code and
    /// names, which lists the allocator account with each allocation.
    /// </summary>
    public class AllocationDaoTests : IClassFixture<TestDatabase>
    {
        public AllocationDaoTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void NumbersAndSearchesAllocations()
        {

            var accountDao = new AccountDAO();
            var rent = new AccountVO { Code = 5001, LocalName = "الإيجار", EnglishName = "Rent", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Expense, IsAccountAllocation = true };
            accountDao.Persist(rent);

            var dao = new AccountAllocationDAO();
            // 1 before any allocation and 2 after one, so getLastNumber yields the next number to
            // use rather than the highest one stored.
            Assert.Equal(1, dao.getLastNumber());
            var allocation = new AccountAllocationVO { Number = dao.getLastNumber(), LocalName = "توزيع الإيجار", EnglishName = "Rent split", AllocationDate = new DateTime(2023, 1, 31), AllocationAmount = 900, AccountAllocator = rent, Kind = AccountAllocationVO.Kinds.ByPercentage };
            allocation.Code = allocation.Number.ToString();
            allocation.AccountAllocationItems.Add(new AccountAllocationItemVO { AccountAllocationParent = allocation, Account = rent, Credit = 900, IsAccountAllocator = true, ItemSequence = 1 });
            dao.Persist(allocation);
            Assert.Equal(2, dao.getLastNumber());

            // With numbers 0 and 0 the search still returns allocation 1, and "Rent" matches its
            // English name.
            var rows = dao.GetAccountAllocations(new DateTime(2023, 1, 1), new DateTime(2023, 1, 31), 0, 0, "Rent");
            Assert.Single(rows);
            // Each row is an object array: index 2 is the code, 6 the amount, and 7 the allocator
            // account's code as a long.
            var row = (object[])rows[0];
            Assert.Equal("1", row[2]);
            Assert.Equal(900m, row[6]);
            Assert.Equal(5001L, row[7]);
            // Numbers 2 to 5 miss the only allocation, which is number 1.
            Assert.Empty(dao.GetAccountAllocations(new DateTime(2023, 1, 1), new DateTime(2023, 1, 31), 2, 5, ""));
            Assert.Single(dao.GetById(allocation.Id).AccountAllocationItems);
        }
    }
}
