using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Accounts.Allocation;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Accounts.Allocation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using FDM.Accounts.Allocation;
using WinControls;
using Xunit;
using static Enterprise.Tests.Accounting.AccountingSteps;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// The account allocation of 001_AccountsProj under Xvfb: frmAccountAllocationIndex opened
    /// through AppMain's dispatcher (frmRunForm); its Add opens frmAccountAllocationItem, where
    /// an allocator account (60 / 40 sub-allocations, as frmAccountItem saves them) with a posted
    /// debit balance is picked through frmServerSelect, its balance shared between the two
    /// accounts and saved with a posted entry voucher; the allocation is then opened again from
    /// the index and saved again, Add after that edit opens a new allocation, and the index
    /// deletes it. A customer's account typed by its code in a row gives the row the account picked
    /// in the dialog that opens for it.
    /// </summary>
    public class AllocationFormTests : IClassFixture<TestDatabase>
    {
        public AllocationFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        /// <summary>The allocations of 2023, as the index's own search lists them for that year.</summary>
        static IList<AccountAllocationVO> Allocations2023()
        {
            return new AccountAllocationFDM().GetAccountAllocations(new AccountAllocationFDM.Search { From = new DateTime(2023, 1, 1), To = new DateTime(2023, 12, 31) });
        }

        [Fact]
        public void AllocationSharesTheAllocatorsBalanceBetweenItsAccounts()
        {
            AccountVO root = Root();
            AccountVO shopA = NewAccount(root, "Rent Shop A"), shopB = NewAccount(root, "Rent Shop B");
            AccountVO shared = NewAccount(root, "Shared Rent");
            // The allocator shares its balance 60 / 40 between the two shops, as frmAccountItem saves it.
            shared.IsAccountAllocation = true;
            shared.AccountSubAllocations.Add(new AccountSubVO { Account = shopA, Percentage = 60 });
            shared.AccountSubAllocations.Add(new AccountSubVO { Account = shopB, Percentage = 40 });
            new AccountFDM().Persist(shared);
            new VoucherFDM().Persist(NewReceipt(new VoucherItemVO { Account = shared, InputDebit = 1000 }, NewAccount(root, "Rent Payer")));

            string stage = "add", note = null;
            List<AccountAllocationItemVO> rows = null;
            var driver = new FormDriver().On("frmServerSelect", select =>
            {
                var grid = Field<GridView>(select, "gvSelect");
                grid.FocusedRowHandle = Rows<AccountVO>(select, "gvSelect").FindIndex(o => o.Id == shared.Id);
                Assert.True(grid.FocusedRowHandle >= 0, "the allocator is offered");
                select.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, null);
            }).On("frmAccountAllocationItem", item =>
            {
                try
                {
                    if (stage == "add")
                    {
                        Field<DateEdit>(item, "dtVoucherDate").DateTime = new DateTime(2023, 1, 31);
                        Field<WinTextBox>(item, "tbNote").Text = "January rent";
                        typeof(WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<WinButtonEdit>(item, "stbAccountAllocation"), new object[] { EventArgs.Empty });
                    }
                    note = Field<WinTextBox>(item, "tbNote").Text;
                    rows = Rows<AccountAllocationItemVO>(item, "gvAccountAllocation").Where(o => o.Account != null).ToList();
                    if (stage == "edit")
                        Field<WinTextBox>(item, "tbNote").Text = "Rent shared again";
                    if (stage != "new")
                        FormDriver.Click(item, "tsAccountAllocation", "btnSave");
                }
                finally { item.Close(); }
            });
            RunFromMenu<frmAccountAllocationIndex>("frmAccountAllocationIndex", driver, index =>
            {
                FormDriver.Click(index, "tsAccountAllocation", "btnAdd");
                // The shops take their shares of the debit balance, the allocator gives it back as credit.
                Assert.Equal(new[] { 600m, 400m, 0m }, rows.Select(o => o.Debit));
                Assert.Equal(new[] { 0m, 0m, 1000m }, rows.Select(o => o.Credit));
                AccountAllocationVO listed = Allocations2023().Single();
                Assert.Equal(1000m, listed.AllocationAmount);
                Assert.Equal(shared.Code, listed.AccountAllocator.Code);
                VoucherVO voucher = new AccountAllocationFDM().GetByAccountAllocationId(listed.Id).Voucher;
                Assert.True(voucher.IsPost);
                Assert.Equal(new[] { 600m, 400m, 0m }, voucher.VoucherItems.OrderBy(o => o.LocalDebit == 0).Select(o => o.LocalDebit));
                // Posted: the shop carries its share, the allocator is cleared.
                Assert.Equal(new[] { 600m, 0m }, new[] { shopA, shared }.Select(o => new AccountAllocationFDM().GetAccountBalance(o).LocalBalanceDebit));

                // The index lists the last year by the clock; the test's January 2023 (before
                // the credit expiry check) is given to its grid through the same search.
                Field<DevExpress.XtraGrid.GridControl>(index, "gcAccountAllocation").DataSource = Allocations2023();
                stage = "edit";
                FormDriver.Click(index, "tsAccountAllocation", "btnEdit");
                Assert.Equal("January rent", note);
                Assert.Equal(new[] { 400m, 600m, 1000m }, rows.Select(o => o.Debit + o.Credit).OrderBy(o => o));
                // Saved again: the same voucher posts its lines once more, not twice.
                AccountAllocationVO resaved = new AccountAllocationFDM().GetByAccountAllocationId(listed.Id);
                Assert.Equal(new object[] { "Rent shared again", voucher.Id, 3 }, new object[] { resaved.Note, resaved.Voucher.Id, resaved.Voucher.VoucherItems.Count });
                Assert.Equal(600m, new AccountAllocationFDM().GetAccountBalance(shopA).LocalBalanceDebit);
                // Add after an edit opens a new allocation, not the edited one.
                stage = "new";
                FormDriver.Click(index, "tsAccountAllocation", "btnAdd");
                Assert.Empty(rows);

                Field<DevExpress.XtraGrid.GridControl>(index, "gcAccountAllocation").DataSource = Allocations2023();
                FormDriver.Click(index, "tsAccountAllocation", "btnDelete");
                Assert.Empty(Allocations2023());
                Assert.True(new VoucherDAO().getById(voucher.Id).IsDeleted);
                Assert.Equal(1000m, new AccountAllocationFDM().GetAccountBalance(shared).LocalBalanceDebit);
            });
        }

        [Fact]
        public void EqualSharesCountEveryAccountOfTheAllocator()
        {
            AccountVO root = Root();
            AccountVO hallA = NewAccount(root, "Hall A"), hallB = NewAccount(root, "Hall B"), hallC = NewAccount(root, "Hall C");
            AccountVO shared = NewAccount(root, "Shared Hall");
            // The third hall has no percentage, so its row comes with no amount.
            shared.IsAccountAllocation = true;
            shared.AccountSubAllocations.Add(new AccountSubVO { Account = hallA, Percentage = 50 });
            shared.AccountSubAllocations.Add(new AccountSubVO { Account = hallB, Percentage = 50 });
            shared.AccountSubAllocations.Add(new AccountSubVO { Account = hallC, Percentage = 0 });
            new AccountFDM().Persist(shared);
            new VoucherFDM().Persist(NewReceipt(new VoucherItemVO { Account = shared, InputDebit = 900 }, NewAccount(root, "Hall Payer")));

            List<AccountAllocationItemVO> rows = null;
            var driver = new FormDriver().On("frmServerSelect", select =>
            {
                Field<GridView>(select, "gvSelect").FocusedRowHandle = Rows<AccountVO>(select, "gvSelect").FindIndex(o => o.Id == shared.Id);
                select.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, null);
            }).On("frmAccountAllocationItem", item =>
            {
                try
                {
                    typeof(WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<WinButtonEdit>(item, "stbAccountAllocation"), new object[] { EventArgs.Empty });
                    Field<WinComboBox>(item, "cbKind").SelectedValue = AccountAllocationVO.Kinds.ByCount;
                    rows = Rows<AccountAllocationItemVO>(item, "gvAccountAllocation").Where(o => o.Account != null && !o.IsAccountAllocator).ToList();
                }
                finally { item.Close(); }
            });
            RunFromMenu<frmAccountAllocationIndex>("frmAccountAllocationIndex", driver, index => FormDriver.Click(index, "tsAccountAllocation", "btnAdd"));
            // Equal shares: the balance of 900 over all three halls, the one without an amount too.
            Assert.Equal(new[] { 300m, 300m, 300m }, rows.Select(o => o.Debit));
        }

        [Fact]
        public void GapLeftByEqualSharesGoesToAnAccountWhenTheAllocatorRowComesFirst()
        {
            AccountVO root = Root();
            AccountVO pool = NewAccount(root, "Cleaning Pool");
            AccountVO[] shops = { NewAccount(root, "Cleaning A"), NewAccount(root, "Cleaning B"), NewAccount(root, "Cleaning C") };
            if (new VoucherPropertiesDAO().GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher) == null)
                new VoucherPropertiesFDM().CreateDefualtVouchers();
            // An allocator without preset shares is listed first, its accounts typed below it:
            // 1,000 by count gives 333.33 each and leaves a gap of 0.01.
            AccountAllocationVO allocation = new AccountAllocationFDM().getNewAccountAllocation();
            allocation.LocalName = allocation.EnglishName = "Cleaning split";
            allocation.AllocationDate = new DateTime(2022, 12, 31);
            allocation.AccountAllocator = pool;
            allocation.Kind = AccountAllocationVO.Kinds.ByCount;
            allocation.AccountAllocationItems.Add(new AccountAllocationItemVO { Account = pool, Credit = 1000, IsAccountAllocator = true });
            foreach (AccountVO shop in shops)
                allocation.AccountAllocationItems.Add(new AccountAllocationItemVO { Account = shop, Debit = 333.33m });
            new AccountAllocationFDM().Persist(allocation);

            AccountAllocationVO saved = new AccountAllocationFDM().GetByAccountAllocationId(allocation.Id);
            Assert.Equal(1000m, saved.AllocationAmount);
            Assert.Equal(new[] { 0m, 333.34m, 333.33m, 333.33m }, saved.AccountAllocationItems.OrderBy(o => o.ItemSequence).Select(o => o.Debit));
        }

        [Fact]
        public void CustomerAccountTypedByCodeTakesTheAccountPickedInItsDialog()
        {
            AccountVO root = Root();
            AccountVO receivable = NewAccount(root, "Allocated Receivable");
            receivable.AccountType = AccountVO.AccountTypes.Recivable;
            // The row looks a typed code up among accounts of node type None (Undefined, as the
            // account screen's type box offers it); any other account's code opens the general picker.
            receivable.Type = AccountVO.NodeTypes.None;
            new AccountFDM().Persist(receivable);
            var customer = new CustomerSupplierVO { Code = "AL1", Number = 1, LocalName = "Allocated Client", EnglishName = "Allocated Client",
                Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Sub, Account = receivable };
            new CustomerSupplierDAO().Persist(customer);
            AccountVO rent = NewAccount(root, "Allocated Rent");

            AccountVO rowAccount = null;
            var driver = new FormDriver().On("frmServerSelect", select =>
            {
                // The dialog opens on the customers of the account typed; the account list is
                // chosen in its kind box (its change raised as the choice, the box showing
                // Accounts already here), searched by name and an account picked there.
                var kinds = Field<WinComboBox>(select, "winComboBox1");
                kinds.SelectedValue = AccountVO.AccountSelectKinds.Accounts;
                select.GetType().GetMethod("winComboBox1_SelectedIndexChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, new object[] { kinds, EventArgs.Empty });
                Field<Control>(select, "tbSearch").Text = rent.EnglishName;
                Field<GridView>(select, "gvSelect").FocusedRowHandle = Rows<object>(select, "gvSelect").FindIndex(o => (o as AccountVO)?.Id == rent.Id);
                select.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, null);
            }).On("frmAccountAllocationItem", item =>
            {
                try
                {
                    var grid = Field<GridView>(item, "gvAccountAllocation");
                    grid.FocusedRowHandle = 0;
                    grid.FocusedColumn = grid.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Single(c => c.Name == "Code");
                    grid.ShowEditor();
                    grid.EditingValue = receivable.Code.ToString();
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke((Control)grid.ActiveEditor, new object[] { new KeyEventArgs(Keys.Return) });
                    rowAccount = Rows<AccountAllocationItemVO>(item, "gvAccountAllocation")[0].Account;
                }
                finally { item.Close(); }
            });
            RunFromMenu<frmAccountAllocationIndex>("frmAccountAllocationIndex", driver, index => FormDriver.Click(index, "tsAccountAllocation", "btnAdd"));
            Assert.Equal(rent.Id, rowAccount?.Id);
        }

        [Fact]
        public void UnequalItemsWithNoAllocatorAreRefused()
        {
            AccountVO root = Root();
            AccountAllocationVO allocation = new AccountAllocationFDM().getNewAccountAllocation();
            allocation.AllocationDate = new DateTime(2022, 12, 31);
            allocation.AccountAllocationItems.Add(new AccountAllocationItemVO { Account = NewAccount(root, "Repair Pool"), Credit = 1000 });
            allocation.AccountAllocationItems.Add(new AccountAllocationItemVO { Account = NewAccount(root, "Repair A"), Debit = 900 });
            // No row is the allocator, so the gap of 100 has no side to go to: the save asks for the account.
            Assert.Throws<Business.BEException>(() => new AccountAllocationFDM().Persist(allocation));
        }
    }
}
