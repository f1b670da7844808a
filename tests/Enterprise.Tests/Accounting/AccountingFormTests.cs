/*
 * Drives the accounting screens of the application end to end against one shared test database,
 * then checks what their grids show and what the FDM and DAO classes read back from storage. Each
 * test sets up its accounts, customers or vouchers in one of two ways: it saves them directly, or
 * it works the screens through a FormDriver whose handlers, keyed by form name, fill and save each
 * item or dialog form as the screen opens it. A captured variable such as stage, percentage, row
 * or a queue tells one handler which branch to take on each opening, so the order of clicks in the
 * screen lambda decides what is entered. The static _ledgerRoot, filled by LedgerRoot, lets every
 * ledger test in the class share one root account and one set of closing accounts. The constructor
 * runs before every test and checks the connection, sets the layout and logs in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Accounts.cheques;
using AppMain.Commons;
using Data;
using Data.DAO.Accounts;
using Data.DAO.Settings;
using Data.VO.Accounts;
using Data.VO.Settings;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using WinControls;
using Xunit;
using static Enterprise.Tests.Accounting.AccountingSteps;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// The accounting screens of 001_AccountsProj under Xvfb, each opened through AppMain's
    /// dispatcher (frmRunForm) inside an MDI main window: the chart of accounts (frmAccountIndex
    /// with frmAccountItem) adds, edits and deletes an account, and refuses an account without a
    /// local name, and an edit with a non-numeric code, saving none of it; a customer's receipt into the cashbox and a payment from it, entered in frmVoucher
    /// and changed after reopening them from frmVoucherindex, show in frmTrialBalance and in frmGeneralLedger with the running balance and on the customer; frmCurrencyIndex with frmCurrencyItem adds, edits, adds
    /// again after the edit and deletes a currency; frmOpeningBalance saves the current year's
    /// opening balance, posted into frmTrialBalance, and saves it again changed and reopened; frmBankIndex adds a bank and frmChequesIndex
    /// changes a received cheque's status through frmStatusChange; frmCostCenterIndex adds a cost
    /// center whose voucher line shows in frmCostCenterTrialBalance and frmCostCenterReport;
    /// frmTaxIndex with frmTaxItem adds, edits and deletes a tax; frmAccountAgingReport lists a
    /// customer's January receivable in its age period.
    /// </summary>
    public class AccountingFormTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so these three steps repeat each time. The
        /// assert makes sure the fixture's connection is the one the FDM and DAO classes use, so
        /// every save lands in the shared test database. After that, right-to-left layout is turned
        /// off and the ManagerA login is made.
        /// </summary>
        public AccountingFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        /// <summary>
        /// Both names get the same text because the tests find accounts again by EnglishName. The
        /// type is chosen by value, not by list position.
        /// </summary>
        static void FillAccount(Form item, string name, AccountVO.NodeTypes type)
        {
            Field<WinTextBox>(item, "tbLocalName").Text = name;
            Field<WinTextBox>(item, "tbEnglishName").Text = name;
            Field<WinComboBox>(item, "cbType").SelectedValue = type;
        }

        /// <summary>
        /// Reads the tree's data source again on every call, so a call made after a click sees
        /// whatever the index has bound by then. The cast throws if the tree is bound to anything
        /// other than AccountVO items.
        /// </summary>
        static List<AccountVO> Accounts(frmAccountIndex index)
        {
            return ((IEnumerable<AccountVO>)Field<TreeList>(index, "treeListAccounts").DataSource).ToList();
        }

        /// <summary>
        /// Single throws when no node, or more than one node, has the English name. Account names
        /// used with this helper must therefore be unique in the tree.
        /// </summary>
        static void Focus(frmAccountIndex index, string englishName)
        {
            var tree = Field<TreeList>(index, "treeListAccounts");
            tree.FocusedNode = tree.GetNodeList().Single(n => ((AccountVO)tree.GetDataRecordByNode(n)).EnglishName == englishName);
        }

        [Fact]
        public void AccountAddedEditedDeletedThroughTheChartOfAccounts()
        {
            // One frmAccountItem handler serves every opening of the item form. stage holds either
            // the English name to enter for a new account, or "edit" for the rename branch.
            string stage = null;
            var driver = new FormDriver().On("frmAccountItem", item =>
            {
                if (stage == "edit")
                {
                    Assert.Equal("Cash", Field<WinTextBox>(item, "tbEnglishName").Text);
                    FillAccount(item, "Cash Box", AccountVO.NodeTypes.Sub);
                    // Saving an existing account closes the item form.
                    FormDriver.Click(item, "tsAccountItem", "btnSave");
                    return;
                }
                // Only "Assets" is made a main account, so the later accounts can be placed under
                // it. For example, stage "Cash" enters a Sub account named Cash. A new account's
                // form is closed with Exit after the save.
                FillAccount(item, stage, stage == "Assets" ? AccountVO.NodeTypes.Main : AccountVO.NodeTypes.Sub);
                FormDriver.Click(item, "tsAccountItem", "btnSave");
                FormDriver.Click(item, "tsAccountItem", "btnExit");
            });
            RunFromMenu<frmAccountIndex>("frmAccountIndex", driver, index =>
            {
                stage = "Assets";
                FormDriver.Click(index, "tsAccountIndex", "btnAdd");
                // Focusing Assets before the next Add is what makes Cash its child, as checked two
                // lines below.
                Focus(index, "Assets");
                // The node shows its account's name.
                Assert.Contains("Assets", Field<TreeList>(index, "treeListAccounts").Controls.OfType<TreeView>().Single().SelectedNode.Text);
                stage = "Cash";
                FormDriver.Click(index, "tsAccountIndex", "btnAdd");
                AccountVO cash = Accounts(index).Single(o => o.EnglishName == "Cash");
                // Cash's Parent.Id must be the Id of Assets, which confirms the focus set just
                // before the Add.
                Assert.Equal(Accounts(index).Single(o => o.EnglishName == "Assets").Id, cash.Parent.Id);

                stage = "edit";
                // The edit branch asserts that the form loaded "Cash" and then renames it to "Cash
                // Box". The list row with Cash's Id must show the new name.
                Focus(index, "Cash");
                FormDriver.Click(index, "tsAccountIndex", "btnEdit");
                Assert.Equal("Cash Box", Accounts(index).Single(o => o.Id == cash.Id).EnglishName);
                // Add after an edit opens a new account, under the focused account's parent.
                stage = "Bank";
                FormDriver.Click(index, "tsAccountIndex", "btnAdd");
                Assert.Equal(cash.Parent.Id, Accounts(index).Single(o => o.EnglishName == "Bank").Parent.Id);

                // The account is focused by its new name, because the tree now holds "Cash Box"
                // and no longer has "Cash".
                Focus(index, "Cash Box");
                FormDriver.Click(index, "tsAccountIndex", "btnDelete");
                Assert.DoesNotContain(Accounts(index), o => o.Id == cash.Id);
            });
        }

        [Fact]
        public void AccountsParentIsPickedAmongTheMainAccounts()
        {
            // Root gives the parent under which the leaf "Picker Leaf" is added. The leaf is a Sub
            // account, so it must not be offered as a parent in the picker.
            AccountVO root = Root();
            NewAccount(root, "Picker Leaf");
            List<string> listed = null;
            var driver = new FormDriver()
                .On("frmServerSelect", select =>
                {
                    // The select grid may still be empty when the handler starts, so the handler
                    // waits for rows. It then records every listed English name, and focuses the
                    // root's row by its index in that list.
                    var grid = Field<GridView>(select, "gvSelect");
                    WaitFor(() => grid.RowCount > 0);
                    listed = Enumerable.Range(0, grid.RowCount).Select(i => ((AccountVO)grid.GetRow(i)).EnglishName).ToList();
                    grid.FocusedRowHandle = listed.IndexOf(root.EnglishName);
                    Field<Button>(select, "btnAdd").PerformClick();
                })
                .On("frmAccountItem", item =>
                {
                    // The child's names and type are filled first. The parent is then chosen
                    // through the picker, whose frmServerSelect opening the driver handles above.
                    FillAccount(item, "Picked Child", AccountVO.NodeTypes.Sub);
                    // The "..." of the parent box (frmServerSelect, Kinds.MainAccount).
                    item.GetType().GetMethod("stbParent_SelectClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(item, new object[] { Field<object>(item, "stbParent"), EventArgs.Empty });
                    FormDriver.Click(item, "tsAccountItem", "btnSave");
                    FormDriver.Click(item, "tsAccountItem", "btnExit");
                });
            RunFromMenu<frmAccountIndex>("frmAccountIndex", driver, index => FormDriver.Click(index, "tsAccountIndex", "btnAdd"));
            Assert.Contains(root.EnglishName, listed);
            Assert.DoesNotContain("Picker Leaf", listed);
            // The stored account is read back by type and name, and its Parent.Id must be the root
            // picked in the select grid.
            Assert.Equal(root.Id, new AccountFDM().GetBy(AccountVO.NodeTypes.Sub, "Picked Child").Single(o => o.EnglishName == "Picked Child").Parent.Id);
        }

        /// <summary>
        /// The field is static, so the root is made once for the process and reused by every later
        /// test that calls LedgerRoot. The fixture database keeps the accounts between these tests.
        /// </summary>
        static AccountVO _ledgerRoot;

        /// <summary>Once per database: Root(), and the default closing accounts the trial balance posts to.</summary>
        static AccountVO LedgerRoot()
        {
            if (_ledgerRoot != null)
                return _ledgerRoot;
            AccountVO root = Root();
            // One "Period Profit" account takes both the closing profit and the closing loss
            // defaults, so either result of a trial balance posts there.
            AccountVO profit = NewAccount(root, "Period Profit");
            // The trial balance posts the period result to the default closing accounts, which
            // the default accounts screen (frmAccountDefaultIndex) saves through AccountDefaultFDM.
            var defaultFDM = new AccountDefaultFDM();
            var defaults = defaultFDM.GetDefaultAccounts();
            foreach (var d in defaults.Where(o => o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.ClosingProfitAccount
                || o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.ClosingLossAccount))
                d.Account = profit;
            defaultFDM.Persist(defaults);
            return _ledgerRoot = root;
        }

        /// <summary>Opens the trial balance of 2023 through frmRunForm and returns its rows.</summary>
        static List<TrialBalanceVO> TrialBalance(Form window, Guid waitFor)
        {
            // The trial balance opens as a child of the given window. Single requires that no
            // other trial balance is open, and the form is closed before returning for that
            // reason.
            new frmRunForm().ShowForm("frmTrialBalance", window);
            var trial = Application.OpenForms.OfType<frmTrialBalance>().Single();
            Field<DateEdit>(trial, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
            Field<DateEdit>(trial, "dtToDate").DateTime = new DateTime(2023, 12, 31);
            FormDriver.Click(trial, "tsTrialBalance", "btnRefresh");
            // Waiting for the row whose Id is waitFor lets the refresh finish loading. The rows
            // are then read again, so the returned list is the loaded one.
            WaitFor(() => Rows<TrialBalanceVO>(trial, "gvTrialBalance").Any(o => o.Id == waitFor));
            var rows = Rows<TrialBalanceVO>(trial, "gvTrialBalance");
            trial.Close();
            return rows;
        }

        /// <summary>A customer of a new customer group, added in frmCustSuppItem from the customer index.</summary>
        internal static CustomerSupplierVO NewCustomer(string name, int groupNumber)
        {
            // The group is named after the customer with " Group" added, and it carries the given
            // group number. The customer is later added under this group in the tree.
            CustomerSupplierVO group = NewCustomerGroup(name + " Group", groupNumber);
            var driver = new FormDriver().On("frmCustSuppItem", item =>
            {
                // The chained assignment gives the customer the same local and English name. The
                // lookup at the end finds the customer by that English name.
                Field<TextEdit>(item, "txtName").Text = Field<TextEdit>(item, "txtEnglishName").Text = name;
                FormDriver.Click(item, "tsItem", "btnSave");
                // The form is closed only when saving left it open, because closing a disposed
                // form would throw.
                if (!item.IsDisposed) item.Close();
            });
            RunFromMenu<frmCustSuppIndex>("CustSuppIndex", driver, index =>
            {
                var tree = Field<TreeView>(index, "tvCustSuppIndex");
                // The index is allowed to refresh before the group's node is selected, and again
                // after. This makes sure the node exists, and the selection's load is done, before
                // Add opens the item form.
                WaitForRefresh(index);
                // Nodes are keyed by the group's Id as a string, and the search runs through all
                // levels of the tree.
                tree.SelectedNode = tree.Nodes.Find(group.Id.ToString(), true).Single();
                WaitForRefresh(index);
                FormDriver.Click(index, "tsCustSuppIndex", "btnAdd");
            });
            var fdm = new CustomerSupplierFDM();
            // Single among Sub customers requires a unique English name. The customer is then
            // loaded again by Id, so the caller gets the stored record with its Parent and
            // accounts.
            return fdm.GetCustomerSupplierBy(fdm.GetAll(CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.NodeTypes.Sub).Single(o => o.EnglishName == name).Id);
        }

        [Fact]
        public void ReceiptFromACustomerAndAPaymentLeaveTheCashboxInDebitInTheGeneralLedger()
        {
            AccountVO root = LedgerRoot();
            // The balance sheet posts the period result to the default period accounts (frmAccountDefaultIndex);
            // the income statement names a loss after the summarizing account.
            AccountVO result = NewAccount(root, "Period Result");
            var defaultFDM = new AccountDefaultFDM();
            var defaults = defaultFDM.GetDefaultAccounts();
            foreach (var d in defaults.Where(o => o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.PeriodProfitAccount
                || o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.PeriodLossAccount
                || o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.SummarizingAccount))
                d.Account = result;
            // The default Customers account, a main account of its own, holds the customer groups' accounts.
            AccountVO customers = NewAccount(null, "Customers");
            defaults.Single(o => o.DefaultAccountType == AccountDefaultVO.DefaultAccountsTypes.Customers).Account = customers;
            defaultFDM.Persist(defaults);
            AccountVO cash = NewAccount(root, "Main Cashbox");
            AccountVO rent = NewAccount(root, "Shop Rent");
            AccountVO discount = NewAccount(root, "Cash Discount");
            // The rent is an expense, its account type picked in the chart of accounts' account screen.
            RunFromMenu<frmAccountIndex>("frmAccountIndex", new FormDriver().On("frmAccountItem", item =>
            {
                Field<WinComboBox>(item, "cbAccountType").SelectedValue = AccountVO.AccountTypes.Expense;
                FormDriver.Click(item, "tsAccountItem", "btnSave");
            }), index =>
            {
                Focus(index, "Shop Rent");
                FormDriver.Click(index, "tsAccountIndex", "btnEdit");
            });
            CustomerSupplierVO customer = NewCustomer("Cash Client", 30003);
            // The group's account sits one level below the Customers account, its ledger account one below that.
            Assert.Equal((customers.Id, customers.AccountLevel + 1, customers.AccountLevel + 2),
                (customer.Parent.Account.Parent.Parent.Id, customer.Parent.Account.Parent.AccountLevel, customer.Parent.Account.AccountLevel));
            // The receipt's row: the customers' account (the group's) with the customer; the payment's: the rent.
            (AccountVO account, CustomerSupplierVO customer, decimal amount) row = (customer.Parent.Account, customer, 3500);
            // refused stays null unless a save is refused, and then it holds the alert's label
            // texts.
            string refused = null;
            var driver = new FormDriver().On("frmVoucher", voucher =>
            {
                Field<DateEdit>(voucher, "dtVoucherDate").DateTime = new DateTime(2023, 1, 15);
                Field<LookUpEdit>(voucher, "lkpOppositeAccount").EditValue = cash.Id;
                // A receipt is refused without a discount account (VoucherBE.voucherValidation).
                Field<LookUpEdit>(voucher, "lkpDiscountAccount").EditValue = discount.Id;
                Field<LookUpEdit>(voucher, "lkpAccount").EditValue = row.account.Id;
                // The customer lookup is cleared when row has no customer, as for the payment.
                Field<LookUpEdit>(voucher, "lkpCustomerSupplier").EditValue = row.customer?.Id;
                Field<TextEdit>(voucher, "txtAmount").Text = row.amount.ToString();
                Field<Button>(voucher, "btnAddRow").PerformClick();
                FormDriver.Click(voucher, "tsVoucher", "btnSave");
                // A refused save leaves the voucher open, unsaved, with the reason in an alert.
                if (frmVoucher.Voucher == null)
                {
                    // The alert is another open form, so the label texts of every form except the
                    // voucher are joined to capture the reason.
                    refused = string.Join(" | ", Application.OpenForms.Cast<Form>().Where(f => f != voucher).SelectMany(f => f.Controls.OfType<Label>()).Select(l => l.Text));
                    voucher.Close();
                }
            });
            string[] refusals = new string[2];
            var ids = new Guid[2];
            // Each voucher gets its own MDI window, which is disposed after the iteration. The
            // refused text and the saved Id are recorded per index, 0 for the receipt and 1 for
            // the payment.
            foreach (int i in new[] { 0, 1 })
                using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                    driver.Run(window, () =>
                    {
                        // The voucher types list makes the default voucher types when it opens.
                        new frmRunForm().ShowForm("frmVoucherPropertyIndex", window);
                        Application.OpenForms.OfType<frmVoucherPropertyIndex>().Single().Close();
                        // The row is switched before the payment form opens, because the handler
                        // reads row at the moment the form appears.
                        if (i == 1)
                            row = (rent, null, 550);
                        new frmRunForm().ShowForm(i == 0 ? "frmReceiveVoucher" : "frmPaymentVoucher", window);
                        refusals[i] = refused;
                        // Guid.Empty stands in for a voucher that was not saved. The assert below
                        // catches that case through refusals.
                        ids[i] = frmVoucher.Voucher?.Id ?? Guid.Empty;
                        window.Close();
                    }, 60);
            // The failure message joins both refusal texts and the driver's Closed list, so a
            // failed save shows its reason.
            Assert.True(refusals.All(o => o == null), string.Join(" / ", refusals) + " | " + string.Join(" | ", driver.Closed));

            // Reopened from the voucher list: the receipt's row removed and added again at 3,600; the payment's note changed.
            var editDriver = new FormDriver().On("frmVoucher", voucher =>
            {
                // The receipt's single row has InputDebit 3500, and that is how the handler tells
                // it from the payment.
                if (Rows<VoucherItemVO>(voucher, "gvVoucherItems").Single().InputDebit == 3500)
                {
                    // Focusing with a predicate that always matches selects the receipt's only
                    // row, so Remove takes it off.
                    FocusRow<VoucherItemVO>(voucher, "gvVoucherItems", o => true);
                    Field<Button>(voucher, "btnRemoveRow").PerformClick();
                    Field<LookUpEdit>(voucher, "lkpAccount").EditValue = customer.Parent.Account.Id;
                    Field<LookUpEdit>(voucher, "lkpCustomerSupplier").EditValue = customer.Id;
                    Field<TextEdit>(voucher, "txtAmount").Text = "3600";
                    Field<Button>(voucher, "btnAddRow").PerformClick();
                }
                else
                    Field<TextEdit>(voucher, "txtNote").Text = "Rent of January";
                // Saving may already close the voucher, so the form is closed only if it is still
                // open.
                FormDriver.Click(voucher, "tsVoucher", "btnSave");
                if (!voucher.IsDisposed) voucher.Close();
            });
            RunFromMenu<frmVoucherindex>("frmVoucherIndex", editDriver, index =>
            {
                Field<DateEdit>(index, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 1, 31);
                FormDriver.Click(index, "tsVoucherIndex", "btnRefresh");
                // ids holds the receipt and then the payment. Each is focused in the January list
                // and edited, and every edit opens a frmVoucher handled by editDriver.
                foreach (Guid id in ids)
                {
                    FocusRow<VoucherVO>(index, "gvVoucherIndex", o => o.Id == id);
                    FormDriver.Click(index, "tsVoucherIndex", "btnEdit");
                }
            });
            // The payment's note is read back from storage, which confirms that the edit of a
            // saved voucher was persisted.
            Assert.True(new VoucherFDM().GetVoucherById(ids[1]).Note == "Rent of January", string.Join(" | ", editDriver.Closed));

            List<TrialBalanceVO> trialRows = null;
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                new FormDriver().Run(window, () =>
                {
                    trialRows = TrialBalance(window, cash.Id);
                    window.Close();
                });
            // Worked numbers: the cashbox is debited 3600 by the edited receipt and credited 550
            // by the payment. A 3600 debit, rather than 7100, shows that the removed 3500 row did
            // not stay stored.
            Assert.Equal((3600m, 550m), (trialRows.Single(o => o.Id == cash.Id).Debit, trialRows.Single(o => o.Id == cash.Id).Credit));
            Assert.Equal(550m, trialRows.Single(o => o.Id == rent.Id).Debit);

            List<TeacherVO> cashLines = null, customerLines = null;
            RunFromMenu<frmGeneralLedger>("frmGeneralLedger", new FormDriver(), ledger =>
            {
                Field<DateEdit>(ledger, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(ledger, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                Field<LookUpEdit>(ledger, "lkpAccount").EditValue = cash.Id;
                // The general ledger's toolbar and grid are named tsTeacher and gvTeacher, and its
                // rows are TeacherVO.
                FormDriver.Click(ledger, "tsTeacher", "btnRefresh");
                WaitFor(() => Rows<TeacherVO>(ledger, "gvTeacher").Count == 2);
                cashLines = Rows<TeacherVO>(ledger, "gvTeacher");
                // The customer's statement.
                Field<LookUpEdit>(ledger, "lkpAccount").EditValue = null;
                Field<LookUpEdit>(ledger, "lkpCustomerSupplier").EditValue = customer.Id;
                FormDriver.Click(ledger, "tsTeacher", "btnRefresh");
                WaitFor(() => Rows<TeacherVO>(ledger, "gvTeacher").Count == 1);
                customerLines = Rows<TeacherVO>(ledger, "gvTeacher");
            });
            // Worked running balance: 3600 debit gives 3600, then the 550 credit gives 3600 − 550
            // = 3050.
            Assert.Equal(new[] { (3600m, 0m, 3600m), (0m, 550m, 3050m) }, cashLines.Select(o => (o.LocalDebit, o.LocalCredit, o.Balance)));
            // The customer's single line is credited the full 3600 of the receipt.
            Assert.Equal((0m, 3600m), (customerLines[0].LocalDebit, customerLines[0].LocalCredit));

            // The balance sheet and the income statement, the period result on its default accounts.
            var sheets = new List<List<TrialBalanceVO>>();
            string balance = null;
            var sheetDriver = new FormDriver().On("frmBalanceSheet", sheet =>
            {
                Field<DateEdit>(sheet, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(sheet, "dtToDate").DateTime = new DateTime(2023, 2, 28);
                // Type 0 and type 1 of the same form are refreshed in turn. sheets[0] and
                // sheets[1] keep their rows in that order.
                foreach (int type in new[] { 0, 1 })
                {
                    Field<ComboBoxEdit>(sheet, "cmbType").SelectedIndex = type;
                    FormDriver.Click(sheet, "tsReport", "btnRefresh");
                    sheets.Add(Rows<TrialBalanceVO>(sheet, "gvReport"));
                    // The null-coalescing keeps the first total label read, so balance holds the
                    // type 0 total.
                    balance = balance ?? Field<Control>(sheet, "lblTotal").Text;
                }
                sheet.Close();
            });
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                sheetDriver.Run(window, () =>
                {
                    new frmRunForm().ShowForm("frmBalanceSheet", window);
                    window.Close();
                });
            Assert.True(sheets.All(o => o.Count > 0), string.Join(" | ", sheetDriver.Closed));
            // Balanced: the balance sheet's accounts add up to nothing.
            Assert.Equal("Balance = 0.00", balance);
            // The income statement's result: no revenue less the rent of 550.
            Assert.Equal(0m - 550m, sheets[1].Last().Balance);

            // The accounts dashboard, its period result accounts set, shows the main accounts of the year.
            List<TrialBalanceVO> board = null;
            RunFromMenu<AccountsProj.Accounts.Dashboard.frmDashboardAccounts>("frmDashboardAccounts", new FormDriver(), dashboard =>
            {
                WaitFor(() => Rows<TrialBalanceVO>(dashboard, "gvDashboard").Any(o => o.Id == root.Id));
                board = Rows<TrialBalanceVO>(dashboard, "gvDashboard");
            });
            // The Customers main account, credited with the receipt; the customer group's account is not a main account.
            Assert.Equal((3600m, -3600m), board.Where(o => o.Id == customers.Id).Select(o => (o.Credit, o.Balance)).Single());
            Assert.DoesNotContain(board, o => o.Id == customer.Parent.Account.Parent.Id);
            // Its Total row is the sum of the rows it lists, as balanced as the books.
            TrialBalanceVO boardTotal = board.Single(o => o.IsBalanceSheetTotal);
            // The total row is excluded from the sums it is compared with. The next assert then
            // requires the total's debit and credit to be equal.
            Assert.Equal((board.Where(o => o != boardTotal).Sum(o => o.Debit), board.Where(o => o != boardTotal).Sum(o => o.Credit)), (boardTotal.Debit, boardTotal.Credit));
            Assert.Equal(boardTotal.Debit, boardTotal.Credit);

            // The cash flow of January-February ends with rows, not an alert.
            var flowDriver = new FormDriver();
            RunFromMenu<AccountsProj.Accounts.Reports.frmCashFlow>("frmCashFlow", flowDriver, flow =>
            {
                Field<DateEdit>(flow, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(flow, "dtToDate").DateTime = new DateTime(2023, 2, 28);
                FormDriver.Click(flow, "tsReport", "btnRefresh");
                // The cash flow's rows are CashFlowVO, read through the fully qualified type.
                WaitFor(() => Rows<global::Data.VO.Accounts.Reports.CashFlowVO>(flow, "gvReport").Count > 0);
            });
            // An empty Closed list on the flow driver is taken to mean that no alert form appeared
            // during the report.
            Assert.Empty(flowDriver.Closed);
        }

        [Fact]
        public void OpeningBalanceSavedForTheCurrentYearPostsToTheTrialBalance()
        {
            // Debits to the bank against credits to the equity account make each saved opening
            // voucher balanced.
            AccountVO root = LedgerRoot();
            AccountVO bank = NewAccount(root, "Opening Bank");
            AccountVO equity = NewAccount(root, "Opening Equity");
            var driver = new FormDriver();
            RunFromMenu<frmOpeningBalance>("frmOpeningBalance", driver, form =>
            {
                // The form opens on the current year, with a new voucher of the default opening balance type.
                Assert.Equal(new DateTime(2023, 1, 1), Field<DateEdit>(form, "dtVoucherDate").DateTime.Date);
                // Saved, then changed on the same screen (its rows removed and added again) and saved again.
                foreach (decimal amount in new[] { 1000m, 1500m })
                {
                    // Rows are removed one at a time, refocusing row 0 after each removal, until
                    // the grid is empty. On the first pass there are no rows, so the loop does
                    // nothing.
                    for (var grid = Field<GridView>(form, "gvVoucherItems"); grid.RowCount > 0; Field<SimpleButton>(form, "btnRemoveRow").PerformClick())
                        grid.FocusedRowHandle = 0;
                    // Each tuple is an account with its debit and credit text, the unused side
                    // left empty.
                    foreach (var row in new[] { (bank, amount.ToString(), ""), (equity, "", amount.ToString()) })
                    {
                        Field<LookUpEdit>(form, "lkpAccount").EditValue = row.Item1.Id;
                        Field<TextEdit>(form, "txtDebit").Text = row.Item2;
                        Field<TextEdit>(form, "txtCredit").Text = row.Item3;
                        Field<SimpleButton>(form, "btnAddRow").PerformClick();
                    }
                    FormDriver.Click(form, "tsVoucher", "btnSave");
                    // The trial balance opens in the same MDI window as the opening balance form,
                    // and waits for the bank's row.
                    var trialRows = TrialBalance(form.MdiParent, bank.Id);
                    // After the second save the bank shows 1500, not 1000 + 1500 = 2500. This
                    // shows that the re-save replaced the first rows instead of adding to them.
                    Assert.Equal(amount, trialRows.Single(o => o.Id == bank.Id).Debit);
                    Assert.Equal(amount, trialRows.Single(o => o.Id == equity.Id).Credit);
                }
            });
            // Reopened, only its note changed.
            RunFromMenu<frmOpeningBalance>("frmOpeningBalance", driver, form =>
            {
                Field<TextEdit>(form, "txtNote").Text = "Opening of 2023";
                FormDriver.Click(form, "tsVoucher", "btnSave");
            });
            // Single over 1 Jan vouchers of the opening balance kind proves that the saves and
            // re-saves kept one voucher.
            VoucherVO saved = new VoucherFDM().GetBy(new VoucherFDM.Search { From = new DateTime(2023, 1, 1), To = new DateTime(2023, 1, 1), VoucherKind = VoucherVO.VoucherKinds.OpeningBalance }).Single();
            // The expected tuple is the changed note, two rows, and 1500 of debit across them,
            // which is the second save's amounts.
            Assert.True(("Opening of 2023", 2, 1500m) == (saved.Note, saved.VoucherItems.Count, saved.VoucherItems.Sum(o => o.InputDebit)), string.Join(" | ", driver.Closed));
        }

        [Fact]
        public void CostCenterAddedAndItsVoucherLineShowsInTheCostCenterReports()
        {
            AccountVO root = LedgerRoot();
            AccountVO expense = NewAccount(root, "Site Income");
            AccountVO payer = NewAccount(root, "Site Payer");
            var driver = new FormDriver();
            CostCenterVO site = null;
            RunFromMenu<frmCostCenterIndex>("frmCostCenterIndex", driver, index =>
            {
                // The cost center is entered on the index form itself, with no item form, and then
                // found again in its grid by code.
                FormDriver.Click(index, "tsCostCenter", "btnAdd");
                Field<TextEdit>(index, "txtCode").Text = "CC1";
                Field<TextEdit>(index, "txtName").Text = "Site A";
                Field<SimpleButton>(index, "btnSave").PerformClick();
                site = Rows<CostCenterVO>(index, "gvCostCenter").Single(o => o.Code == "CC1");
            });
            // The line debits 400 on the account with the cost center, against the payer account.
            new VoucherFDM().Persist(NewReceipt(new VoucherItemVO { Account = expense, InputDebit = 400, CostCenter = site }, payer));

            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                driver.Run(window, () =>
                {
                    new frmRunForm().ShowForm("frmCostCenterTrialBalance", window);
                    var trial = Application.OpenForms.OfType<AccountsProj.Accounts.Reports.frmCostCenterTrialBalance>().Single();
                    Field<DateEdit>(trial, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                    Field<DateEdit>(trial, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                    FormDriver.Click(trial, "tsReport", "btnRefresh");
                    // The wait is for the cost center's row to show a nonzero credit. The 400
                    // debit line shows there as a credit of 400.
                    WaitFor(() => Rows<TrialBalanceVO>(trial, "gvReport").Any(o => o.Id == site.Id && o.Credit != 0));
                    Assert.Equal(400m, Rows<TrialBalanceVO>(trial, "gvReport").Single(o => o.Id == site.Id).Credit);
                    trial.Close();

                    new frmRunForm().ShowForm("frmCostCenterReport", window);
                    var report = Application.OpenForms.OfType<frmCostCenterReport>().Single();
                    Field<DateEdit>(report, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                    Field<DateEdit>(report, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                    Field<LookUpEdit>(report, "lkpCostCenter").EditValue = site.Id;
                    FormDriver.Click(report, "tsTeacher", "btnRefresh");
                    WaitFor(() => Rows<TeacherVO>(report, "gvTeacher").Count > 0);
                    // The movement with its running balance, then the cost center's total row.
                    Assert.Equal(new[] { -400m, -400m }, Rows<TeacherVO>(report, "gvTeacher").Select(o => o.Balance));
                    Assert.Equal(400m, Rows<TeacherVO>(report, "gvTeacher")[0].LocalCredit);
                    report.Close();
                    window.Close();
                });
        }

        [Fact]
        public void BankAddedAndReceivedChequeStatusChangedThroughTheChequeList()
        {
            AccountVO root = LedgerRoot();
            AccountVO bankAccount = NewAccount(root, "Bank Current");
            AccountVO customer = NewAccount(root, "Cheque Customer");
            var bankDriver = new FormDriver().On("frmBankItem", item =>
            {
                Field<TextEdit>(item, "txtCode").Text = "NB";
                // The bank gets the same local and English name. Its Account is set by Id to the
                // new account, which the check after the index confirms.
                Field<TextEdit>(item, "txtName").Text = Field<TextEdit>(item, "txtEnglishName").Text = "National Bank";
                Field<LookUpEdit>(item, "lkpAccount").EditValue = bankAccount.Id;
                FormDriver.Click(item, "tsItem", "btnSave");
            });
            BankVO bank = null;
            RunFromMenu<frmBankIndex>("frmBankIndex", bankDriver, index =>
            {
                FormDriver.Click(index, "tsBankIndex", "btnAdd");
                // The list holds the saved bank alone, no blank row.
                bank = Rows<BankVO>(index, "gvBankIndex").Single();
                Assert.Equal("National Bank", bank.LocalName);
            });
            Assert.Equal(bankAccount.Id, bank.Account.Id);

            // A received cheque of 300 on the new bank, as the cheque voucher saves it.
            VoucherVO voucher = NewReceipt(new VoucherItemVO { Account = bankAccount, InputDebit = 300 }, customer);
            // The receipt is turned into a cheque voucher, and its cheque points back to the
            // voucher through VoucherMain before the voucher is persisted.
            voucher.VoucherType = VoucherVO.VoucherTypes.Cheque;
            voucher.VoucherCheques.Add(new VoucherChequeVO { Bank = bank, ChequeNumber = "7001", ChequeDate = new DateTime(2023, 2, 1), LocalAmount = 300, VoucherMain = voucher });
            new VoucherFDM().Persist(voucher);

            var driver = new FormDriver().On("frmStatusChange", change =>
            {
                Field<WinComboBox>(change, "cbchequeStatus").SelectedValue = VoucherChequeVO.ChequeStatuses.Collected;
                Field<SimpleButton>(change, "btnSave").PerformClick();
            });
            RunFromMenu<frmChequesIndex>("frmChequesIndex", driver, index =>
            {
                Field<DateEdit>(index, "dtFrom").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                FormDriver.Click(index, "tsChequesIndex", "btnRefresh");
                VoucherChequeVO cheque = Rows<VoucherChequeVO>(index, "gvChequesIndex").Single(o => o.ChequeNumber == "7001");
                // A new received cheque starts with the Ready status.
                Assert.Equal(VoucherChequeVO.ChequeStatuses.Ready, cheque.chequeStatus);
                // Row 0 is focused, with the new cheque expected to be the first row of the
                // refreshed list.
                Field<GridView>(index, "gvChequesIndex").FocusedRowHandle = 0;
                FormDriver.Click(index, "tsChequesIndex", "btnStatusChange");
                Assert.Equal(VoucherChequeVO.ChequeStatuses.Collected, Rows<VoucherChequeVO>(index, "gvChequesIndex").Single(o => o.ChequeNumber == "7001").chequeStatus);
            });
            // frmStatusChange must not show among the closed forms, which the test takes as its
            // save having gone through.
            Assert.DoesNotContain(driver.Closed, c => c.StartsWith("frmStatusChange"));
        }

        [Fact]
        public void TaxAddedEditedDeletedThroughTheTaxList()
        {
            // percentage is "15" only on the first opening, and only then are the code and names
            // filled. The edit changes the percentage alone.
            string percentage = "15";
            var driver = new FormDriver().On("frmTaxItem", item =>
            {
                if (percentage == "15")
                {
                    FormDriver.Find<Control>(item, "tbCode").Text = "VAT";
                    FormDriver.Find<Control>(item, "tbLocalName").Text = FormDriver.Find<Control>(item, "tbEnglishName").Text = "Value Added Tax";
                }
                FormDriver.Find<Control>(item, "tbPercentageTax").Text = percentage;
                FormDriver.Click(item, "tsTaxItem", "btnSave");
            });
            RunFromMenu<AccountsProj.Accounts.taxs.frmTaxIndex>("frmTaxIndex", driver, index =>
            {
                var view = Field<GridView>(index, "gvTaxIndex");
                FormDriver.Click(index, "tsTaxIndex", "btnAdd");
                TaxVO vat = Rows<TaxVO>(index, "gvTaxIndex").Single(o => o.EnglishName == "Value Added Tax");
                Assert.Equal(15m, vat.PercentageTax);

                percentage = "5";
                // The row's index in Rows is used as the grid's row handle, so the grid must show
                // rows in their list order.
                view.FocusedRowHandle = Rows<TaxVO>(index, "gvTaxIndex").FindIndex(o => o.Id == vat.Id);
                FormDriver.Click(index, "tsTaxIndex", "btnEdit");
                Assert.Equal(5m, Rows<TaxVO>(index, "gvTaxIndex").Single(o => o.Id == vat.Id).PercentageTax);

                view.FocusedRowHandle = Rows<TaxVO>(index, "gvTaxIndex").FindIndex(o => o.Id == vat.Id);
                FormDriver.Click(index, "tsTaxIndex", "btnDelete");
                Assert.DoesNotContain(Rows<TaxVO>(index, "gvTaxIndex"), o => o.Id == vat.Id);
            });
        }

        [Fact]
        public void CurrencyAddedEditedDeletedThroughTheCurrencyList()
        {
            // stage picks between filling a new currency and changing the price only. name gives
            // the new currency's names and its three-letter code, for example "Euro" gives code
            // "Eur".
            string stage = "add", name = "Euro";
            var driver = new FormDriver().On("frmCurrencyItem", item =>
            {
                if (stage == "add")
                {
                    // Each add asserts that the form opens with an empty English name. On the
                    // second add this shows that the form did not carry over the edited Euro.
                    Assert.Equal("", Field<WinTextBox>(item, "tbEnglishName").Text);
                    Field<WinTextBox>(item, "tbCode").Text = name.Substring(0, 3);
                    Field<WinTextBox>(item, "tbLocalName").Text = name;
                    Field<WinTextBox>(item, "tbEnglishName").Text = name;
                }
                // Adds use price 4.1 and the edit uses 4.2, which the price asserts check.
                Field<WinTextBox>(item, "tbPrice").Text = stage == "add" ? "4.1" : "4.2";
                // Saving closes the item form.
                FormDriver.Click(item, "tsCurrencyItem", "btnSave");
            });
            RunFromMenu<frmCurrencyIndex>("frmCurrencyIndex", driver, index =>
            {
                var view = Field<GridView>(index, "gvCurrency");
                FormDriver.Click(index, "tsCurrency", "btnAdd");
                CurrencyVO euro = Rows<CurrencyVO>(index, "gvCurrency").Single(o => o.EnglishName == "Euro");
                Assert.Equal(4.1m, euro.Price);
                // A currency added here comes back with the Foreign type.
                Assert.Equal(CurrencyVO.Types.Foreign, euro.Type);

                stage = "edit";
                view.FocusedRowHandle = Rows<CurrencyVO>(index, "gvCurrency").FindIndex(o => o.Id == euro.Id);
                FormDriver.Click(index, "tsCurrency", "btnEdit");
                Assert.Equal(4.2m, Rows<CurrencyVO>(index, "gvCurrency").Single(o => o.Id == euro.Id).Price);
                // Add after an edit opens an empty currency, not the one just edited.
                stage = "add";
                name = "Pound";
                FormDriver.Click(index, "tsCurrency", "btnAdd");
                // The new Pound must be a row of its own with a different Id. The next assert
                // requires Euro to keep its name.
                Assert.Single(Rows<CurrencyVO>(index, "gvCurrency"), o => o.EnglishName == "Pound" && o.Id != euro.Id);
                Assert.Equal("Euro", Rows<CurrencyVO>(index, "gvCurrency").Single(o => o.Id == euro.Id).EnglishName);
                stage = "edit";

                view.FocusedRowHandle = Rows<CurrencyVO>(index, "gvCurrency").FindIndex(o => o.Id == euro.Id);
                FormDriver.Click(index, "tsCurrency", "btnDelete");
                Assert.DoesNotContain(Rows<CurrencyVO>(index, "gvCurrency"), o => o.Id == euro.Id);
            });
        }

        [Fact]
        public void CustomerReceivableListedByAgeInTheAgingReport()
        {
            AccountVO root = LedgerRoot();
            AccountVO receivable = NewAccount(root, "Aging Receivable");
            // The type is set after the account is created, and it is persisted so the aging
            // report can use it as a receivable account.
            receivable.AccountType = AccountVO.AccountTypes.Recivable;
            new AccountFDM().Persist(receivable);
            AccountVO sales = NewAccount(root, "Aging Sales");
            var customer = new CustomerSupplierVO { Code = "AC1", Number = 1, LocalName = "Aging Client", EnglishName = "Aging Client",
                Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Sub, Account = receivable };
            // The customer is saved directly through the DAO, bound to the receivable account.
            new CustomerSupplierDAO().Persist(customer);
            // A credit sale of 500 on 10 Jan 2023, posted through an entry voucher on the customer's account.
            var fdm = new VoucherFDM();
            // The entry voucher's default type is created first if it does not exist yet, because
            // GetNew needs it.
            if (fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher) == null)
                new VoucherPropertiesFDM().CreateDefualtVouchers();
            VoucherVO voucher = fdm.GetNew(VoucherVO.VoucherKinds.EntryVoucher, fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher));
            voucher.VoucherDate = new DateTime(2023, 1, 10);
            voucher.VoucherItems = new List<VoucherItemVO>
            {
                new VoucherItemVO { Account = receivable, InputDebit = 500, CustomerSupplier = customer, VoucherMain = voucher },
                new VoucherItemVO { Account = sales, InputCredit = 500, VoucherMain = voucher }
            };
            fdm.Persist(voucher);

            RunFromMenu<AccountsProj.Accounts.Reports.frmAccountAgingReport>("frmAccountAgingReport", new FormDriver(), report =>
            {
                Field<DateEdit>(report, "dtToDate").DateTime = new DateTime(2023, 3, 31);
                Field<WinComboBox>(report, "cbKind").SelectedValue = AccountVO.AccountTypes.CUSTOMERS;
                var pivot = Field<DevExpress.XtraPivotGrid.PivotGridControl>(report, "pivotGridControl1");
                FormDriver.Click(report, "tsInvoiceVoucherReport", "btnRefresh");
                // The report's data source is null until the refresh has bound it.
                WaitFor(() => pivot.DataSource != null);
                // Five periods of 30 days back from 31 Mar: the sale of 10 Jan falls in "60 - 90".
                var periods = ((IEnumerable<AccountAgingVO>)pivot.DataSource).Where(o => o.Id == customer.Id).ToList();
                // Worked ages: from 10 Jan to 31 Mar is 80 days, which falls between 60 and 90, so
                // only the third period holds the 500. Periods are listed from the oldest to the
                // newest.
                Assert.Equal(new[] { "> 120", "90 - 120", "60 - 90", "30 - 60", "0 - 30" }, periods.Select(o => o.DurationPeriod));
                Assert.Equal(new[] { 0m, 0m, 500m, 0m, 0m }, periods.Select(o => o.BalancePeriod));
                // Every period row carries the customer's whole 500 debit; only BalancePeriod is
                // split by age.
                Assert.All(periods, o => Assert.Equal(500m, o.Debit));
                Assert.Equal("AC1 - Aging Client", periods[0].CodeName);
                // The pivot shows the customer as one row.
                var grid = pivot.Controls.OfType<DataGridView>().Single();
                Assert.Equal("AC1 - Aging Client", grid.Rows.Cast<DataGridViewRow>().Single().Cells[0].Value);
            });
        }

        [Fact]
        public void ReceiptWithoutRowsIsRefusedWithItsReason()
        {
            string refused = null;
            var driver = new FormDriver().On("frmVoucher", voucher =>
            {
                // The receipt is saved with no rows. The reason is then read from the label texts
                // of the other open forms, and the voucher is closed.
                FormDriver.Click(voucher, "tsVoucher", "btnSave");
                refused = string.Join(" | ", Application.OpenForms.Cast<Form>().Where(f => f != voucher).SelectMany(f => f.Controls.OfType<Label>()).Select(l => l.Text));
                voucher.Close();
            });
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                driver.Run(window, () =>
                {
                    // The voucher types list is opened and closed first, as in the receipt test,
                    // before the receipt voucher opens.
                    new frmRunForm().ShowForm("frmVoucherPropertyIndex", window);
                    Application.OpenForms.OfType<frmVoucherPropertyIndex>().Single().Close();
                    new frmRunForm().ShowForm("frmReceiveVoucher", window);
                    window.Close();
                });
            // The stored text of BEException.MessageNumber.CannotSaveEmptyVoucher.
            Assert.Contains("There is NO rows for this Voucher", refused);
        }

        [Fact]
        public void AccountWithoutLocalNameIsRefused()
        {
            string error = null;
            var driver = new FormDriver().On("frmAccountItem", item =>
            {
                Field<WinTextBox>(item, "tbEnglishName").Text = "Nameless";
                FormDriver.Click(item, "tsAccountItem", "btnSave");
                // The reason is read from the error provider on the local-name box, not from an
                // alert.
                error = Field<ErrorProvider>(item, "errorProvider1").GetError(Field<WinTextBox>(item, "tbLocalName"));
                item.Close();
            });
            RunFromMenu<frmAccountIndex>("frmAccountIndex", driver, index =>
            {
                FormDriver.Click(index, "tsAccountIndex", "btnAdd");
                // No account named "Nameless" may reach the list.
                Assert.DoesNotContain(Accounts(index), o => o.EnglishName == "Nameless");
            });
            Assert.Equal("please write locale name", error);
        }

        [Fact]
        public void AccountEditedWithANonNumericCodeIsNotSaved()
        {
            AccountVO kept = NewAccount(Root(), "Budget Kept");
            var driver = new FormDriver().On("frmAccountItem", item =>
            {
                // The budget is taken before the code fails to convert.
                Field<WinTextBox>(item, "tbBudget").Text = "250";
                Field<WinTextBox>(item, "tbCode").Text = "12a";
                FormDriver.Click(item, "tsAccountItem", "btnSave");
                if (!item.IsDisposed) item.Close();
            });
            RunFromMenu<frmAccountIndex>("frmAccountIndex", driver, index =>
            {
                Focus(index, "Budget Kept");
                FormDriver.Click(index, "tsAccountIndex", "btnEdit");
            });
            AccountVO stored = new AccountFDM().GetAccountById(kept.Id);
            // The stored record is refreshed from the database, so the check reads what the failed
            // save left and not a loaded copy.
            global::Data.DAO.RepositoryBase.RefreshEntity(stored);
            // Both the code and a zero budget are unchanged in storage, so neither edit reached
            // the database.
            Assert.Equal((kept.Code, 0m), (stored.Code, stored.Budget));
        }

        /// <summary>
        /// Two notes added on the Templates screen, one for every voucher and one contract condition:
        /// the lookup opened for all voucher notes lists the voucher one, and for all notes lists both.
        /// </summary>
        [Fact]
        public void NoteLookupsForAllVouchersAndAllNotesListTheirTemplates()
        {
            // The queue is consumed in order by the two Add clicks: first the voucher note, then
            // the contract condition.
            var notes = new Queue<(global::Data.VO.Commons.TemplateVO.Kinds, string)>(new[] { (global::Data.VO.Commons.TemplateVO.Kinds.Voucher, "Paid in cash"), (global::Data.VO.Commons.TemplateVO.Kinds.ContractCondition, "Rent terms") });
            var driver = new FormDriver().On("frmTemplateItem", item =>
            {
                var (kind, name) = notes.Dequeue();
                Field<WinComboBox>(item, "cbKind").SelectedValue = kind;
                Field<WinTextBox>(item, "tbLocalName").Text = Field<WinTextBox>(item, "tbEnglishName").Text = name;
                FormDriver.Click(item, "tsTemplate", "btnSave");
            });
            RunFromMenu<global::AppServer.BaseForm.frmTemplateIndex>("frmTemplateIndex", driver, index =>
            {
                FormDriver.Click(index, "tsTemplate", "btnAdd");
                FormDriver.Click(index, "tsTemplate", "btnAdd");
            });
            // Opens the lookup of the given kind in its own driver run, reads the English names of
            // its select grid and closes it.
            Func<AccountsProj.Common.frmAccountingShow.Kinds, List<string>> listed = kind =>
            {
                var lookup = new AccountsProj.Common.frmAccountingShow(kind);
                List<string> names = null;
                new FormDriver().Run(lookup, () =>
                {
                    names = Rows<global::Data.VO.Commons.TemplateVO>(lookup, "gvSelect").Select(o => o.EnglishName).ToList();
                    lookup.Close();
                });
                return names;
            };
            // An exact match requires the voucher-note lookup to list only "Paid in cash", so no
            // other voucher template may exist in the database.
            Assert.Equal(new[] { "Paid in cash" }, listed(AccountsProj.Common.frmAccountingShow.Kinds.AllVouchersNote));
            // Except leaves nothing when both notes are listed, and other templates may appear as
            // well.
            Assert.Empty(new[] { "Paid in cash", "Rent terms" }.Except(listed(AccountsProj.Common.frmAccountingShow.Kinds.AllNote)));
        }
    }
}
