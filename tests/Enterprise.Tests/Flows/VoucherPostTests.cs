using System;
using System.Collections.Generic;
using System.Linq;
using Data;
using Data.VO.Accounts;
using FDM;
using FDM.Accounts;
using FDM.Accounts.Allocation;
using Xunit;

namespace Enterprise.Tests.Flows
{
    /// <summary>
    /// Posts a journal voucher through the form data managers on a database of its own and reads
    /// the posted amounts back through the account's balance.
    /// </summary>
    public class VoucherPostTests : IClassFixture<TestDatabase>
    {
        public VoucherPostTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            // The program always runs with a signed-in user: a manager of this database.
            UserVO manager = new UserVO { LocalName = "مدير", EnglishName = "Manager", UserName = "manager", Password = "1", UserType = UserVO.UserTypes.Admin };
            new global::Data.DAO.UserDAO().Persist(manager);
            AppBaseEntity.UserCurrentStatic = manager;
        }

        [Fact]
        public void PostedVoucherShowsInTheAccountBalance()
        {
            // The local currency of the new-company wizard (its main one is the Dollar).
            CurrencyVO currency = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();

            AccountFDM accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetNewAccount(null);
            root.LocalName = root.EnglishName = "Assets";
            root.Type = AccountVO.NodeTypes.Main;
            accountFDM.Persist(root);
            root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Assets").First();

            AccountVO cash = accountFDM.GetNewAccount(root);
            cash.LocalName = cash.EnglishName = "Cash";
            accountFDM.Persist(cash);
            cash = accountFDM.GetBy(AccountVO.NodeTypes.Sub, "Cash").First();

            AccountVO capital = accountFDM.GetNewAccount(root);
            capital.LocalName = capital.EnglishName = "Capital";
            accountFDM.Persist(capital);
            capital = accountFDM.GetBy(AccountVO.NodeTypes.Sub, "Capital").First();

            new VoucherPropertiesFDM().CreateDefualtVouchers();
            VoucherFDM voucherFDM = new VoucherFDM();
            VoucherPropertiesVO property = voucherFDM.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher);
            VoucherVO voucher = voucherFDM.GetNew(VoucherVO.VoucherKinds.EntryVoucher, property);
            voucher.Currency = currency;
            voucher.CurrencyEquivalent = 1;
            // This build refuses credit movements dated after 25 February 2023 (its demo limit,
            // which stays in force), so the voucher is dated before it.
            voucher.VoucherDate = new DateTime(2023, 1, 15);
            voucher.VoucherItems = new List<VoucherItemVO>
            {
                new VoucherItemVO { Account = cash, InputDebit = 250, VoucherMain = voucher },
                new VoucherItemVO { Account = capital, InputCredit = 250, VoucherMain = voucher }
            };
            voucherFDM.Persist(voucher);

            AccountVO cashBalance = new AccountAllocationFDM().GetAccountBalance(cash);
            AccountVO capitalBalance = new AccountAllocationFDM().GetAccountBalance(capital);
            Assert.Equal(250m, cashBalance.LocalDebit);
            Assert.Equal(250m, capitalBalance.LocalCredit);
        }
    }
}
