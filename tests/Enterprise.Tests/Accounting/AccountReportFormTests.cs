/*
 * Every report here is driven by AccountingSteps' helpers (Root, NewAccount, Field, Rows,
 * RunFromMenu, WaitFor), while FormDriver.On registers a handler that runs when a form of that
 * name opens inside a run. Set-up shared between tests lives in static fields, so PostSale and
 * SaveDefaultAccounts post their data only on the first call against the fixture's database, and
 * later tests read the same accounts. Tests needing the sale call PostSale first. The balance
 * sheet test also calls SaveDefaultAccounts, because the period result has nowhere to post without
 * default profit and loss accounts. Each screen is filled through its named controls, refreshed
 * through its toolbar button, and checked through its grid's bound rows or total label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Accounts.Reports;
using AppMain.Commons;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Data.VO.Accounts.Reports;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using Xunit;
using static Enterprise.Tests.Accounting.AccountingSteps;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// The accounting reports and chart views of 001_AccountsProj under Xvfb, each opened through
    /// AppMain's dispatcher (frmRunForm): an entry voucher of January 2023 (cash and a customer's
    /// receivable against sales, on a cost center) shows with its sums in frmBalanceSheet (balance
    /// sheet and income statement), frmCashFlow (section totals), frmCustomerSupplierBalance,
    /// frmTeacher, frmCostCenterAccountReport and frmCostCenterItemSummary (not outside its
    /// dates); a movement on a tax's account in frmTaxReturnTotal; frmAccountDefaultIndex saves a default account picked in its grid;
    /// frmAccountFinal lists the final accounts' chain; frmAccountsListView lists a group's accounts
    /// and edits one through frmAccountItem.
    /// </summary>
    public class AccountReportFormTests : IClassFixture<TestDatabase>
    {
        public AccountReportFormTests(TestDatabase database)
        {
            // xUnit builds a new instance for each test, so this check, the layout flag and the
            // manager login run before every test; the assert ties the static current connection
            // to the fixture's database.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        /// <summary>
        /// Adds an optional type to AccountingSteps.NewAccount: with the default None the account
        /// comes back as that helper made it, otherwise it is saved a second time through
        /// AccountFDM with the type.
        /// </summary>
        static AccountVO NewAccount(AccountVO parent, string name, AccountVO.AccountTypes type = AccountVO.AccountTypes.None)
        {
            AccountVO account = AccountingSteps.NewAccount(parent, name);
            if (type == AccountVO.AccountTypes.None)
                return account;
            // The account lists leave out receivable and payable accounts: the type is set last.
            account.AccountType = type;
            new AccountFDM().Persist(account);
            return account;
        }

        /// <summary>Posts an entry voucher of 10 Jan 2023 with the given lines through VoucherFDM.</summary>
        static void PostEntry(params VoucherItemVO[] lines)
        {
            PostEntry(new DateTime(2023, 1, 10), lines);
        }

        static void PostEntry(DateTime date, params VoucherItemVO[] lines)
        {
            var fdm = new VoucherFDM();
            // On a fresh database there is no default entry-voucher property until the defaults
            // are created, so the default is fetched again in the next call rather than reused
            // from this null check.
            if (fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher) == null)
                new VoucherPropertiesFDM().CreateDefualtVouchers();
            VoucherVO voucher = fdm.GetNew(VoucherVO.VoucherKinds.EntryVoucher, fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher));
            voucher.VoucherDate = date;
            // With no lines the voucher is persisted with an empty item list; otherwise each line
            // points back at the voucher and the voucher holds them all.
            foreach (var line in lines)
                line.VoucherMain = voucher;
            voucher.VoucherItems = lines.ToList();
            fdm.Persist(voucher);
        }

        /// <summary>
        /// frmTaxReturnTotal names its start control dtFrom, so it passes that and keeps the
        /// default dtToDate for the end of the year.
        /// </summary>
        static void Year2023(Form form, string from = "dtFromDate", string to = "dtToDate")
        {
            Field<DateEdit>(form, from).DateTime = new DateTime(2023, 1, 1);
            Field<DateEdit>(form, to).DateTime = new DateTime(2023, 12, 31);
        }

        /// <summary>
        /// Static so they outlive the per-test instances; _site is assigned last in PostSale and
        /// serves as its done marker.
        /// </summary>
        static AccountVO _cash, _receivable, _sales;
        static CustomerSupplierVO _customer;
        static CostCenterVO _site;

        /// <summary>
        /// Once per database: cash 300 and a customer's receivable 200 against sales 500, on 10 Jan
        /// 2023, the receivable and sales lines on cost center "Site R", the cash line on "Site S".
        /// </summary>
        static void PostSale()
        {
            // A failure before the final assignment leaves _site null, so the next call runs the
            // whole set-up again.
            if (_site != null)
                return;
            AccountVO root = Root();
            _cash = NewAccount(root, "Report Cash", AccountVO.AccountTypes.Cash);
            _receivable = NewAccount(root, "Report Receivable", AccountVO.AccountTypes.AccountsReceivable);
            _sales = NewAccount(root, "Report Sales", AccountVO.AccountTypes.Income);
            _customer = new CustomerSupplierVO { Code = "RC1", Number = 1, LocalName = "Report Client", EnglishName = "Report Client",
                Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Sub, Account = _receivable };
            new CustomerSupplierDAO().Persist(_customer);
            var site = new CostCenterVO { Code = "CR1", LocalName = "Site R", EnglishName = "Site R", Type = CostCenterVO.NodeTypes.Sub };
            new CostCenterDAO().Persist(site);
            var other = new CostCenterVO { Code = "CR2", LocalName = "Site S", EnglishName = "Site S", Type = CostCenterVO.NodeTypes.Sub };
            new CostCenterDAO().Persist(other);
            // Debits 300 + 200 balance the 500 credit; Site R carries 200 debit and 500 credit,
            // while the 300 cash debit sits on Site S, which the cost-center reports must leave
            // out.
            PostEntry(new VoucherItemVO { Account = _cash, InputDebit = 300, CostCenter = other },
                new VoucherItemVO { Account = _receivable, InputDebit = 200, CustomerSupplier = _customer, CostCenter = site },
                new VoucherItemVO { Account = _sales, InputCredit = 500, CostCenter = site });
            _site = site;
        }

        /// <summary>
        /// Done marker for SaveDefaultAccounts, set only after the save completes.
        /// </summary>
        static AccountVO _periodProfit;

        /// <summary>
        /// Once per database: the period profit and loss accounts picked in frmAccountDefaultIndex's
        /// grid (frmServerSelect) and saved with its Save button; the balance sheet posts the
        /// period result to them.
        /// </summary>
        static void SaveDefaultAccounts()
        {
            if (_periodProfit != null)
                return;
            AccountVO profit = NewAccount(Root(), "Report Period Result");
            // Captured by the frmServerSelect handler; it is set before each edit so the handler
            // focuses the grid row whose Name matches it.
            string pick = null;
            var driver = new FormDriver().On("frmServerSelect", select =>
            {
                var view = Field<GridView>(select, "gvSelect");
                // First throws if no row carries the picked name, failing the test inside the
                // select screen.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => ((AppBaseEntity)view.GetRow(i)).Name == pick);
                Field<Button>(select, "btnAdd").PerformClick();
            });
            RunFromMenu<frmAccountDefaultIndex>("frmAccountDefaultIndex", driver, index =>
            {
                var grid = Field<DataGridView>(index, "dgAccountDefault");
                // The profit and loss defaults both get the same account, so a period result of
                // either sign lands on it.
                foreach (var type in new[] { AccountDefaultVO.DefaultAccountsTypes.PeriodProfitAccount, AccountDefaultVO.DefaultAccountsTypes.PeriodLossAccount })
                {
                    pick = profit.Name;
                    // Each default type has exactly one row, found by comparing its
                    // DefaultAccountType cell with the enum name.
                    var row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["DefaultAccountType"].Value == type.ToString());
                    grid.CurrentCell = row.Cells["AccountCode"];
                    // Beginning and ending an edit on the AccountCode cell is what brings up
                    // frmServerSelect here; the assert then shows the row took the picked
                    // account's name.
                    grid.BeginEdit(true);
                    grid.EndEdit();
                    Assert.Equal(profit.Name, row.Cells["AccountName"].Value);
                }
                FormDriver.Click(index, "tsAccountDefault", "btnSave");
                // The form's title changing to this text is the signal that the save finished.
                WaitFor(() => index.Text == "Task Completed...");
            });
            _periodProfit = profit;
        }

        [Fact]
        public void DefaultAccountsSavedThroughTheirScreen()
        {
            SaveDefaultAccounts();
            var saved = new AccountDefaultFDM().GetDefaultAccounts();
            // Single also proves that only one default of each type was saved.
            Assert.Equal(_periodProfit.Id, saved.Single(o => o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.PeriodProfitAccount).Account.Id);
            Assert.Equal(_periodProfit.Id, saved.Single(o => o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.PeriodLossAccount).Account.Id);
        }

        [Fact]
        public void SaleShowsInTheBalanceSheetIncomeStatementAndCashFlow()
        {
            // The sale gives the statements their figures, and the saved defaults give the balance
            // sheet an account for the period result.
            PostSale();
            SaveDefaultAccounts();
            var sheets = new List<List<TrialBalanceVO>>();
            var driver = new FormDriver().On("frmBalanceSheet", sheet =>
            {
                Year2023(sheet);
                // Index 0 gives the balance sheet and index 1 the income statement, as the asserts
                // on sheets[0] and sheets[1] show.
                foreach (int type in new[] { 0, 1 })
                {
                    Field<ComboBoxEdit>(sheet, "cmbType").SelectedIndex = type;
                    FormDriver.Click(sheet, "tsReport", "btnRefresh");
                    sheets.Add(Rows<TrialBalanceVO>(sheet, "gvReport"));
                }
                sheet.Close();
            });
            // frmBalanceSheet opens through frmRunForm inside a temporary MDI parent; the handler
            // closes the sheet after reading both reports, then the window closes to end the run.
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                driver.Run(window, () =>
                {
                    new frmRunForm().ShowForm("frmBalanceSheet", window);
                    window.Close();
                });
            // The balance sheet: the assets, and the period's profit posted to the default account.
            Assert.Equal(300m, sheets[0].Single(o => o.Id == _cash.Id).BalanceDebit);
            Assert.Equal(200m, sheets[0].Single(o => o.Id == _receivable.Id).BalanceDebit);
            // Sales 500 credit with no expenses gives a profit of 500, shown as a credit on the
            // period result account instead of the sales account itself.
            Assert.Equal(500m, sheets[0].Single(o => o.Id == _periodProfit.Id).BalanceCredit);
            Assert.DoesNotContain(sheets[0], o => o.Id == _sales.Id);
            // The income statement: the sales only.
            Assert.Equal(500m, sheets[1].Single(o => o.Id == _sales.Id).BalanceCredit);
            Assert.DoesNotContain(sheets[1], o => o.Id == _cash.Id || o.Id == _periodProfit.Id);

            RunFromMenu<frmCashFlow>("frmCashFlow", new FormDriver(), flow =>
            {
                Year2023(flow);
                FormDriver.Click(flow, "tsReport", "btnRefresh");
                WaitFor(() => Rows<CashFlowVO>(flow, "gvReport").Count > 0);
                // The period's net income opens the operating activities and counts in the section
                // totals, each named in the first column (no adjustment accounts are set).
                var rows = Rows<CashFlowVO>(flow, "gvReport");
                Assert.Equal(500m, rows.Single(o => o.TreeLevel == CashFlowVO.ParentIndexs.NetIncome).CashFlowBalance);
                var view = Field<GridView>(flow, "gvReport");
                // Totals are keyed by the text shown in the first column; ToDictionary throws if
                // two total rows share a caption, and a renamed caption fails the lookup below.
                var totals = Enumerable.Range(0, rows.Count).Where(i => rows[i].IsTotal).ToDictionary(i => view.GetRowCellDisplayText(i, view.Columns[0]), i => rows[i].CashFlowBalance);
                Assert.Equal(new[] { 500m, 500m, 0m, 500m }, new[] { "Income After Operating Adjustments", "Net Of Operating Activities", "Net Of Investing Activities", "Net Cash Flows" }.Select(o => totals[o]));
            });
        }

        [Fact]
        public void CashFlowCountsTheOperatingAccountsOnceInTheNetOperatingActivities()
        {
            // An account reporting under operating activities, debited 120 on 10 Jan 2023 and
            // credited back on 20 Jan (over the whole year it nets to nothing).
            AccountVO root = Root();
            AccountVO operating = NewAccount(root, "Report Operating Deposit");
            operating.CashFlow = AccountVO.CashFlows.OperatingIncome;
            new AccountFDM().Persist(operating);
            AccountVO other = NewAccount(root, "Report Operating Other");
            PostEntry(new VoucherItemVO { Account = operating, InputDebit = 120 }, new VoucherItemVO { Account = other, InputCredit = 120 });
            PostEntry(new DateTime(2023, 1, 20), new VoucherItemVO { Account = other, InputDebit = 120 }, new VoucherItemVO { Account = operating, InputCredit = 120 });
            RunFromMenu<frmCashFlow>("frmCashFlow", new FormDriver(), flow =>
            {
                Field<DateEdit>(flow, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                // Ending on 15 Jan keeps the 20 Jan credit out, so within the range the account
                // carries only the 120 debit, which its operating row reports as -120.
                Field<DateEdit>(flow, "dtToDate").DateTime = new DateTime(2023, 1, 15);
                FormDriver.Click(flow, "tsReport", "btnRefresh");
                WaitFor(() => Rows<CashFlowVO>(flow, "gvReport").Count > 0);
                var rows = Rows<CashFlowVO>(flow, "gvReport");
                Assert.Equal(-120m, rows.Single(o => o.Account.Id == operating.Id && o.TreeLevel == CashFlowVO.ParentIndexs.OperatingActivties).CashFlowBalance);
                // The net of operating activities is the income after the operating adjustments (the
                // operating accounts already inside) plus the working capital changes.
                decimal workingCapital = rows.Where(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingWorkingCapital).Sum(o => o.BeforeBalance - o.PeriodBalance);
                // If the operating account were counted a second time, the net operating figure
                // would differ from this sum by its -120.
                Assert.Equal(rows.Single(o => o.TreeLevel == CashFlowVO.ParentIndexs.OperatingAdjustmentBalance).CashFlowBalance + workingCapital,
                    rows.Single(o => o.TreeLevel == CashFlowVO.ParentIndexs.NetOperatingCashFlows).CashFlowBalance);
            });
        }

        [Fact]
        public void SaleShowsInTheCustomerBalanceAndTheAccountStatement()
        {
            PostSale();
            RunFromMenu<frmCustomerSupplierBalance>("frmCustomerSupplierBalance", new FormDriver(), report =>
            {
                Year2023(report);
                // Suppliers, then customers again: each refresh starts from the screen's own choices.
                foreach (int kind in new[] { 1, 0 })
                {
                    Field<ComboBoxEdit>(report, "cmbType").SelectedIndex = kind;
                    FormDriver.Click(report, "tsReport", "btnRefresh");
                }
                WaitFor(() => Rows<TrialBalanceVO>(report, "gvReport").Count > 0);
                var client = Rows<TrialBalanceVO>(report, "gvReport").Single(o => o.Customer.Id == _customer.Id);
                // The 200 receivable debit is the only movement in 2023, so in-period, total and
                // closing figures all show 200 debit and nothing on credit.
                Assert.Equal(new[] { 200m, 0m, 200m, 0m, 200m, 0m }, new[] { client.DuringSelectedPeriodDebit, client.DuringSelectedPeriodCredit,
                    client.Debit, client.Credit, client.BalanceDebit, client.BalanceCredit });
                // The customer's row takes its Id from the receivable account the customer is
                // linked to.
                Assert.Equal(_receivable.Id, client.Id);
                // The first column of the first grid row shows the customer's code, so the
                // customer's row comes first in the grid.
                Assert.Equal("RC1", Field<GridView>(report, "gvReport").GetRowCellDisplayText(0, Field<GridView>(report, "gvReport").Columns[0]));
                Assert.Equal("Debit = 200.00   Credit = 0.00", Field<LabelControl>(report, "lblTotal").Text);
            });
            RunFromMenu<frmTeacher>("frmTeacher", new FormDriver(), report =>
            {
                Year2023(report);
                // Cash carries a single movement, the 300 debit on 10 Jan.
                Field<LookUpEdit>(report, "lkpAccount").EditValue = _cash.Id;
                FormDriver.Click(report, "tsTeacher", "btnRefresh");
                WaitFor(() => Rows<TeacherVO>(report, "gvTeacher").Count > 0);
                // The movement with its running balance, then the account's closing row.
                Assert.Equal(new[] { 300m, 300m }, Rows<TeacherVO>(report, "gvTeacher").Select(o => o.Balance));
                // The second row is the account's closing row, whose movement type is checked
                // here.
                Assert.Equal(MovementTypes.Teacher_Start_First_Time_Debit, Rows<TeacherVO>(report, "gvTeacher")[1].MovementType);
                Assert.Equal("Debit = 300.00   Credit = 0.00   Balance = 300.00", Field<LabelControl>(report, "lblTotal").Text);
                // The account and the customer together: the customer's line is on another account.
                Field<LookUpEdit>(report, "lkpCustomerSupplier").EditValue = _customer.Id;
                FormDriver.Click(report, "tsTeacher", "btnRefresh");
                // Waits until the total no longer shows the cash-only figures, so the assert reads
                // the result of the second refresh.
                WaitFor(() => !Field<LabelControl>(report, "lblTotal").Text.StartsWith("Debit = 300.00"));
                // The customer's 200 line is on the receivable account, so cash filtered by the
                // customer shows no movement at all.
                Assert.Equal("Debit = 0.00   Credit = 0.00   Balance = 0.00", Field<LabelControl>(report, "lblTotal").Text);
            });
        }

        [Fact]
        public void SaleShowsInTheCostCenterAccountReportAndItemSummary()
        {
            PostSale();
            // One check serves both cost-center screens, since both use the same controls, toolbar
            // and grid.
            Action<Form> check = report =>
            {
                Year2023(report);
                Field<LookUpEdit>(report, "lkpCostCenter").EditValue = _site.Id;
                FormDriver.Click(report, "tsTeacher", "btnRefresh");
                WaitFor(() => Rows<TeacherVO>(report, "gvTeacher").Count > 0);
                // Site R's lines only: the cash line is on Site S.
                var rows = Rows<TeacherVO>(report, "gvTeacher").Where(o => o.Account.Id != Guid.Empty).ToList();
                // Ordering by whether the id is the sales account puts false first, so the
                // receivable precedes sales whatever order the grid uses.
                Assert.Equal(new[] { _receivable.Id, _sales.Id }, rows.Select(o => o.Account.Id).OrderBy(o => o == _sales.Id));
                // Site R's lines give 200 debit and 500 credit; the 300 cash debit on Site S would
                // raise the debit sum to 500.
                Assert.Equal(200m, rows.Sum(o => o.LocalDebit));
                Assert.Equal(500m, rows.Sum(o => o.LocalCredit));
                // Only frmCostCenterItemSummary goes on to the narrower date range.
                if (!(report is frmCostCenterItemSummary))
                    return;
                // From February on the summary shows no movement.
                Field<DateEdit>(report, "dtFromDate").DateTime = new DateTime(2023, 2, 1);
                FormDriver.Click(report, "tsTeacher", "btnRefresh");
                // The only voucher is dated 10 Jan, so a range starting 1 Feb leaves no account
                // rows.
                Assert.DoesNotContain(Rows<TeacherVO>(report, "gvTeacher"), o => o.Account.Id != Guid.Empty);
            };
            RunFromMenu<frmCostCenterAccountReport>("frmCostCenterAccountReport", new FormDriver(), check);
            RunFromMenu<frmCostCenterItemSummary>("frmCostCenterItemSummary", new FormDriver(), check);
        }

        [Fact]
        public void TaxAccountMovementShowsInTheTaxReturn()
        {
            AccountVO root = Root();
            AccountVO vat = NewAccount(root, "Report VAT Due");
            AccountVO payer = NewAccount(root, "Report VAT Payer");
            // Linking the tax to the vat account is what makes that account's movements part of
            // the tax return.
            new TaxDAO().Persist(new TaxVO { Code = "RV", LocalName = "Report VAT", EnglishName = "Report VAT", PercentageTax = 15, AccountTax = vat });
            // Payer debit 75 against vat credit 75: the return should show the 75 credit on vat
            // and nothing for the payer, which is not a tax account.
            PostEntry(new VoucherItemVO { Account = payer, InputDebit = 75 }, new VoucherItemVO { Account = vat, InputCredit = 75 });
            RunFromMenu<AccountsProj.Accounts.taxs.TaxReports.frmTaxReturnTotal>("frmTaxReturnTotal", new FormDriver(), report =>
            {
                Year2023(report, "dtFrom");
                Field<ComboBox>(report, "cbCurrency").SelectedIndex = 0;
                FormDriver.Click(report, "tsTaxReturnTotal", "btnRefresh");
                var rows = Rows<TrialBalanceVO>(report, "gvTaxReturnTotal");
                Assert.Equal(75m, rows.Single(o => o.Id == vat.Id).BalanceCredit);
                Assert.DoesNotContain(rows, o => o.Id == payer.Id);
            });
        }

        [Fact]
        public void FinalAccountsListedAsTheirChain()
        {
            RunFromMenu<frmAccountFinal>("frmAccountFinalIndex", new FormDriver(), final =>
            {
                // The first opening makes the three final accounts, each under the one before.
                var tree = Field<TreeView>(final, "tvAccountFinal");
                var names = new List<string>();
                // Walks down the first child at each level until a level has no nodes, asserting
                // each level holds exactly one node.
                for (var nodes = tree.Nodes; nodes.Count > 0; nodes = nodes[0].Nodes)
                {
                    Assert.Single(nodes.Cast<TreeNode>());
                    names.Add(nodes[0].Text);
                }
                Assert.Equal(new[] { "Balance Sheet", "Income Statement / Profit&Loss", "Operation" }, names);
            });
        }

        [Fact]
        public void AccountsListViewListsAndEditsTheGroupsAccounts()
        {
            // A null parent places the group at the top of the account tree.
            AccountVO group = NewAccount(null, "List Group");
            AccountVO child = NewAccount(group, "List Child");
            var driver = new FormDriver().On("frmAccountItem", item =>
            {
                Assert.Equal("List Child", Field<WinControls.WinTextBox>(item, "tbEnglishName").Text);
                Field<WinControls.WinTextBox>(item, "tbEnglishName").Text = "List Child Renamed";
                FormDriver.Click(item, "tsAccountItem", "btnSave");
            });
            RunFromMenu<frmAccountsListView>("frmAccountsListView", driver, list =>
            {
                var tree = Field<TreeView>(list, "tvMain");
                // Find searches all levels for the node keyed by the group's Id, and Single
                // requires exactly one match.
                tree.SelectedNode = tree.Nodes.Find(group.Id.ToString(), true).Single();
                var view = Field<ListView>(list, "lvAccounts");
                // The list shows the selected group's single child, with the account object kept
                // in the item's Tag.
                Assert.Equal(child.Id, ((AccountVO)view.Items.Cast<ListViewItem>().Single().Tag).Id);
                // Edit opens the account selected in the list, and the list shows it saved.
                view.Items[0].Selected = true;
                // Edit acts on the selected list item, so the list is both selected and made the
                // active control before the click opens frmAccountItem.
                list.ActiveControl = view;
                FormDriver.Click(list, "tsAccountIndex", "btnEdit");
                // The handler renamed and saved the account in frmAccountItem, and the list item's
                // Tag now carries the new name.
                Assert.Equal("List Child Renamed", ((AccountVO)view.Items.Cast<ListViewItem>().Single().Tag).EnglishName);
            });
        }
    }
}
