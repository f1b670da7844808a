/*
 * Exercises the accounts DAOs in one fact whose steps build on each other: a currency is added
 * after the local one, accounts are persisted with the codes the DAO proposes, searches are
 * checked against them, and a posted receipt voucher of 150 is merged so balances and the trial
 * balance can be read back. Each numbering assertion reads what the previous persist left behind,
 * so the steps can't be reordered or split into separate facts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>
    /// The accounts DAOs on MariaDB: currency and account numbering, account search by code and
    /// name, voucher numbering per voucher property, and the balances and trial balance that the
    /// ledger lines (TeacherVO) of a posted voucher give.
    /// </summary>
    public class AccountsDaoTests : IClassFixture<TestDatabase>
    {
        public AccountsDaoTests(TestDatabase database)
        {
            // The DAOs below are created without a connection argument, so the constructor checks
            // that the static current connection is the fixture's.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        [Fact]
        public void NumbersSearchesAndBalancesAccounts()
        {
            // A static, so it is set before any DAO call and stays set for later tests in the same
            // process.
            AppBaseEntity.UserCurrentStatic = new UserVO { UserType = UserVO.UserTypes.Admin };

            // The local currency is the new-company wizard's; a further currency takes the next code.
            var currencyDao = new CurrencyDAO();
            var riyal = currencyDao.GetCurrencyBy(CurrencyVO.Types.Local);
            // GetLastCode returns a string; if it returns "2", the euro is persisted with code and
            // number 2 and the next call is expected to return "3".
            int next = int.Parse(currencyDao.GetLastCode());
            currencyDao.Persist(new CurrencyVO { Code = next.ToString(), Number = next, LocalName = "يورو", EnglishName = "Euro", Type = CurrencyVO.Types.Other, Price = 4, Fraction = 2 });
            Assert.Equal((next + 1).ToString(), currencyDao.GetLastCode());
            // The euro's Fraction of 2 is what GetFraction is expected to report for currencies of
            // type Other.
            Assert.Equal(2, currencyDao.GetFraction(CurrencyVO.Types.Other));

            // Codes: a root gets the highest root code plus one, the first child of a parent the
            // parent's code followed by 000.
            var accountDao = new AccountDAO();
            // Expected to be 1, which the highest-root-plus-one rule gives when the chart holds no
            // root account yet.
            var assets = new AccountVO { Code = accountDao.GetLastRootCode(), LocalName = "الأصول", EnglishName = "Assets", Type = AccountVO.NodeTypes.Main, AccountType = AccountVO.AccountTypes.CurrentAssets, AccountLevel = 1 };
            accountDao.Persist(assets);
            Assert.Equal(1, assets.Code);
            var cash = new AccountVO { Code = accountDao.GetNewCode(assets), Parent = assets, LocalName = "الصندوق", EnglishName = "Cash box", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Cash, AccountLevel = 2 };
            accountDao.Persist(cash);
            // Parent code 1 followed by 000 gives 1000.
            Assert.Equal(1000, cash.Code);
            var sales = new AccountVO { Code = accountDao.GetLastRootCode(), LocalName = "المبيعات", EnglishName = "Sales", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Income, AccountLevel = 1 };
            accountDao.Persist(sales);
            // Assets already holds root code 1, so the next root takes 2.
            Assert.Equal(2, sales.Code);
            // A new object with code 1000 counts as existing, while cash itself does not, so the
            // check is expected to leave out the record being tested.
            Assert.True(accountDao.IsExistCode(new AccountVO { Code = 1000 }));
            Assert.False(accountDao.IsExistCode(cash));

            // Search by code and by either name.
            Assert.Equal(new long[] { 1000 }, accountDao.GetBy("100").Select(o => o.Code).ToArray());
            // The search matches the local name as well as the code prefix used above.
            Assert.Equal("Cash box", accountDao.GetBy("الصندوق").Single().EnglishName);
            Assert.Equal(sales.Id, accountDao.GetAccountByName("Sales", AccountVO.NodeTypes.Sub).Id);
            // Cash was persisted as a Sub node, yet it is expected to be found when
            // NodeTypes.Account is asked for.
            Assert.Equal(cash.Id, accountDao.GetByCode("1000", AccountVO.NodeTypes.Account).Id);

            // Voucher codes run per voucher property.
            var receipts = new VoucherPropertiesVO { LocalName = "قبض", EnglishName = "Receipts", VoucherKind = VoucherVO.VoucherKinds.Receipt, Currency = riyal };
            new VoucherPropertiesDAO().Persist(receipts);
            var voucherDao = new VoucherDAO();
            var voucher = new VoucherVO
            {
                Code = voucherDao.GetLastCode(VoucherVO.VoucherKinds.Receipt, receipts),
                Number = voucherDao.getLastNumber(VoucherVO.VoucherKinds.Receipt, receipts),
                VoucherKind = VoucherVO.VoucherKinds.Receipt,
                VoucherProperty = receipts,
                Currency = riyal,
                VoucherDate = new DateTime(2023, 1, 15),
                IsPost = true,
                LocalTotal = 150,
                VoucherItems = new List<VoucherItemVO>()
            };
            // The first voucher of a fresh voucher property starts at code 1.
            Assert.Equal(1, voucher.Code);
            // Cash 150 debit against sales 150 credit.
            var row = new VoucherItemVO { VoucherMain = voucher, Account = cash, InputDebit = 150, TeacherDiscount = null };
            // The single row carries both ledger sides: cash debited and sales credited with the
            // same 150.
            row.TeacherDebit.SetDebit(cash, 150, 150, 0, null, MovementTypes.Receipt, voucher, null, 1, "sale", "", 1);
            row.TeacherCredit.SetCredit(sales, 150, 150, 0, null, MovementTypes.Receipt, voucher, null, 1, "sale", "", 1);
            voucher.VoucherItems.Add(row);
            voucherDao.Merge(voucher);

            // After code 1 is merged, the next code for this property is expected to be 2.
            Assert.Equal(2, voucherDao.GetLastCode(VoucherVO.VoucherKinds.Receipt, receipts));
            Assert.True(voucherDao.isCodeExist(new VoucherVO { Code = 1, VoucherKind = VoucherVO.VoucherKinds.Receipt, VoucherProperty = receipts }));
            Assert.Equal(1, voucherDao.GetVoucherByCode(1, receipts.Id).VoucherItems.Count);

            // Balances and the trial balance: each side sums to 150 and the sides agree.
            Assert.Equal(150m, accountDao.GetAccountBalance(cash.Id, new DateTime(2023, 2, 1)));
            // A credit-side balance comes back negative: sales credited 150 gives -150 as of 1
            // February.
            Assert.Equal(-150m, accountDao.GetAccountBalance(sales.Id, new DateTime(2023, 2, 1)));
            // The period 1 to 31 January covers the voucher date of 15 January; Result blocks
            // until the task completes.
            IList<TrialBalanceVO> trialBalance = new TrialBalanceDAO().GetGeneralTrialBalance(true, riyal, null, new DateTime(2023, 1, 1), new DateTime(2023, 1, 31)).Result;
            Assert.Equal(150m, trialBalance.Single(o => o.AccountCode == 1000).BalanceDebit);
            // Code 2 is the sales root.
            Assert.Equal(150m, trialBalance.Single(o => o.AccountCode == 2).BalanceCredit);
            Assert.Equal(trialBalance.Sum(o => o.Debit), trialBalance.Sum(o => o.Credit));
        }
    }
}
