/*
 * Tests that drive the voucher, cheque, follow-up and invoice-repetition screens against the
 * shared test database and then check the saved rows, grid contents or ledger lines. Accounts(),
 * UnpostedEntryType() and EntryVoucher() build the fixtures that most tests start from. Each test
 * hands a FormDriver callbacks keyed by form name, so the dialog a button opens is filled and
 * closed while the calling code waits on it. Screens open through RunFromMenu, frmRunForm or
 * AppFormBase.ShowFormDialog, or inside driver.Run on a bare host form. Because _accounts is
 * static, the first test that asks for accounts creates them, and later tests reuse them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Common;
using AppMain.Commons;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data;
using Data.VO.Accounts;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using Xunit;
using static Enterprise.Tests.Accounting.AccountingSteps;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// The voucher screens of 001_AccountsProj under Xvfb, opened through AppMain's dispatcher
    /// (frmRunForm) or their caller: frmVoucherPropertyIndex with frmVoucherPropertyItem adds, edits
    /// and deletes a voucher type; an entry voucher of an unposted type saved in frmEntryVoucher and
    /// changed after reopening it from frmVoucherindex is posted through frmPostIndex and its ledger lines shown in frmVoucherShow; frmVoucherindex
    /// finds a January voucher, opens it in frmEntryVoucher and deletes it (the user answering Yes);
    /// a cheque collected in frmChequesIndex through frmChequeCollection lists there and opens again;
    /// a cheque receipt held as it was saved moves to the recycle bin through VoucherFDM;
    /// frmItemRepetition, as InvoiceHelper.Repetition opens it, repeats an invoice row every 7 days,
    /// as often as the Every Day entered fits between its dates, and left with Exit repeats none;
    /// a follow-up recorded for a voucher in frmVoucherFollowupItem shows in frmVoucherFollowupReport;
    /// frmVoucherFollowup adds a follow-up to a new invoice, sent to a user picked in frmServerSelect.
    /// </summary>
    public class VoucherFormTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this login and setup run before each
        /// test, while the TestDatabase fixture is shared by the whole class.
        /// </summary>
        public VoucherFormTests(TestDatabase database)
        {
            // Confirms that the fixture's connection is the process-wide current connection, so
            // every FDM call below reaches the test database.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        /// <summary>
        /// Static so it outlives the per-test instances. It stays null until the first Accounts()
        /// call, and every later call reuses the same two accounts.
        /// </summary>
        static AccountVO[] _accounts;

        /// <summary>Once per database: the currencies, the default voucher types and two accounts.</summary>
        static AccountVO[] Accounts()
        {
            // Without this guard, every call would add another "Office Rent" and "Petty Cash"
            // account under the root.
            if (_accounts != null)
                return _accounts;
            AccountVO root = Root();
            // Only the entry-voucher default is checked here. The Payment and Receipt defaults
            // read by later tests are expected to come from the same CreateDefualtVouchers call.
            if (new VoucherFDM().GetVoucherPropertyDefault(VoucherVO.VoucherKinds.EntryVoucher) == null)
                new VoucherPropertiesFDM().CreateDefualtVouchers();
            // The assignment inside the return fills the cache. Index 0 is Office Rent (the
            // debited side of entry vouchers) and index 1 is Petty Cash (the credited side, and
            // the bank's account).
            return _accounts = new[] { "Office Rent", "Petty Cash" }.Select(name => NewAccount(root, name)).ToArray();
        }

        /// <summary>A voucher type of entry vouchers that are saved unposted.</summary>
        static VoucherPropertiesVO UnpostedEntryType(string name)
        {
            // Called for its side effect: the default voucher types exist before this extra type
            // is added.
            Accounts();
            var fdm = new VoucherPropertiesFDM();
            VoucherPropertiesVO type = fdm.GetNew();
            type.LocalName = type.EnglishName = name;
            type.VoucherKind = VoucherVO.VoucherKinds.EntryVoucher;
            type.BookNumber = "B";
            fdm.Persist(type);
            // Reads the type back from storage to get its Id, searching by code with the given
            // name. Single throws if that name is used twice in the database, so each test passes
            // its own name.
            return fdm.GetBy(new VoucherPropertiesFDM.Search { Code = name }).Single();
        }

        /// <summary>
        /// Builds a balanced voucher dated 12 Jan 2023: amount debited to accounts[0] and the same
        /// amount credited to accounts[1]. It returns the stored copy, found among January vouchers
        /// by its note, so the note must be unique in that month.
        /// </summary>
        static VoucherVO EntryVoucher(VoucherPropertiesVO type, decimal amount, string note)
        {
            AccountVO[] accounts = Accounts();
            var fdm = new VoucherFDM();
            VoucherVO voucher = fdm.GetNew(VoucherVO.VoucherKinds.EntryVoucher, type);
            voucher.VoucherDate = new DateTime(2023, 1, 12);
            voucher.Note = note;
            voucher.VoucherItems = new List<VoucherItemVO>
            {
                new VoucherItemVO { Account = accounts[0], InputDebit = amount, VoucherMain = voucher },
                new VoucherItemVO { Account = accounts[1], InputCredit = amount, VoucherMain = voucher }
            };
            fdm.Persist(voucher);
            // Single on the note fails if an earlier test left a January voucher with the same
            // note.
            return fdm.GetBy(new VoucherFDM.Search { From = new DateTime(2023, 1, 1), To = new DateTime(2023, 1, 31) }).Single(o => o.Note == note);
        }

        [Fact]
        public void VoucherTypeAddedEditedDeletedThroughTheVoucherTypeList()
        {
            // Makes sure the default voucher types exist before the type list loads.
            Accounts();
            string name = "Site Receipts";
            // One callback serves both dialogs. While name is still "Site Receipts" it fills a new
            // type; after name changes it checks the values saved the first time and renames.
            var driver = new FormDriver().On("frmVoucherPropertyItem", item =>
            {
                if (name == "Site Receipts")
                {
                    Field<TextEdit>(item, "txtCode").Text = "SR";
                    // Finds the combo index from the position of Receipt in Enum.GetValues, so the
                    // combo items must follow the enum's order.
                    Field<ComboBoxEdit>(item, "cmbVoucherKind").SelectedIndex = Array.IndexOf(Enum.GetValues(typeof(VoucherVO.VoucherKinds)), VoucherVO.VoucherKinds.Receipt);
                    // The date its new vouchers take (VoucherBE.GetNewVoucher).
                    Field<DateEdit>(item, "dtVoucherDate").DateTime = new DateTime(2023, 2, 15);
                }
                else
                {
                    Assert.Equal("Site Receipts", Field<TextEdit>(item, "txtEnglishName").Text);
                    Assert.Equal(new DateTime(2023, 2, 15), Field<DateEdit>(item, "dtVoucherDate").DateTime);
                }
                // The chained assignment writes name to both the English and the local name box.
                // On the edit pass the English name is asserted before it is overwritten.
                Field<TextEdit>(item, "txtName").Text = Field<TextEdit>(item, "txtEnglishName").Text = name;
                FormDriver.Click(item, "tsItem", "btnSave");
            });
            RunFromMenu<frmVoucherPropertyIndex>("frmVoucherPropertyIndex", driver, index =>
            {
                FormDriver.Click(index, "tsVoucherPropertyIndex", "btnAdd");
                VoucherPropertiesVO type = Rows<VoucherPropertiesVO>(index, "gvVoucherPropertyIndex").Single(o => o.EnglishName == "Site Receipts");
                Assert.Equal(VoucherVO.VoucherKinds.Receipt, type.VoucherKind);
                // Proves that the date entered in the dialog is the one GetNew gives a new Receipt
                // of this type.
                Assert.Equal(new DateTime(2023, 2, 15), new VoucherFDM().GetNew(VoucherVO.VoucherKinds.Receipt, type).VoucherDate);

                // Changing name before Edit sends the callback into its edit branch, which renames
                // the type to this value.
                name = "Site Collections";
                FocusRow<VoucherPropertiesVO>(index, "gvVoucherPropertyIndex", o => o.Id == type.Id);
                FormDriver.Click(index, "tsVoucherPropertyIndex", "btnEdit");
                Assert.Equal("Site Collections", Rows<VoucherPropertiesVO>(index, "gvVoucherPropertyIndex").Single(o => o.Id == type.Id).EnglishName);

                FocusRow<VoucherPropertiesVO>(index, "gvVoucherPropertyIndex", o => o.Id == type.Id);
                // Delete removes the type from the grid without any confirmation being answered by
                // this driver.
                FormDriver.Click(index, "tsVoucherPropertyIndex", "btnDelete");
                Assert.DoesNotContain(Rows<VoucherPropertiesVO>(index, "gvVoucherPropertyIndex"), o => o.Id == type.Id);
            });
        }

        [Fact]
        public void EntryVoucherOfAnUnpostedTypeSavedThenPostedThroughThePostingList()
        {
            // Flow: frmPostIndex is open. A new entry voucher of the unposted type is saved at
            // 100/100, reopened from the voucher list and resaved at 120/120, then posted. Finally
            // its ledger lines must show 120, which proves the edit was stored.
            AccountVO[] accounts = Accounts();
            VoucherPropertiesVO type = UnpostedEntryType("Unposted Journal");
            string amount = "100";
            // KeepOpen leaves the voucher list open for the test to drive. The frmEntryVoucher
            // callback runs twice, first for the new voucher and then for the reopened one, and
            // reads the current amount each time.
            var driver = new FormDriver().KeepOpen("frmVoucherindex").On("frmEntryVoucher", form =>
            {
                Field<DateEdit>(form, "dtVoucherDate").DateTime = new DateTime(2023, 1, 18);
                Field<LookUpEdit>(form, "lkpVoucherProperty").EditValue = type.Id;
                Field<TextEdit>(form, "txtNote").Text = "January rent";
                // Focuses row 0 and clicks Remove Row until the grid is empty. On the reopened
                // voucher this clears the saved 100/100 lines so that only the two new lines
                // remain.
                for (var grid = Field<GridView>(form, "gvVoucherItems"); grid.RowCount > 0; Field<SimpleButton>(form, "btnRemoveRow").PerformClick())
                    grid.FocusedRowHandle = 0;
                // Each tuple is (account, debit text, credit text): accounts[0] is debited and
                // accounts[1] is credited with the same amount.
                foreach (var row in new[] { (accounts[0], amount, ""), (accounts[1], "", amount) })
                {
                    Field<LookUpEdit>(form, "lkpAccount").EditValue = row.Item1.Id;
                    Field<TextEdit>(form, "txtDebit").Text = row.Item2;
                    Field<TextEdit>(form, "txtCredit").Text = row.Item3;
                    Field<SimpleButton>(form, "btnAddRow").PerformClick();
                }
                FormDriver.Click(form, "tsVoucher", "btnSave");
            });
            RunFromMenu<frmPostIndex>("frmPostIndex", driver, post =>
            {
                // Opened as a child of the same MDI parent as the posting list. The callback saves
                // it at 100.
                new frmRunForm().ShowForm("frmEntryVoucher", post.MdiParent);
                // Reopened from the voucher list, its 100 / 100 changed to 120 / 120.
                amount = "120";
                // The dispatcher key is spelled frmVoucherIndex, while the form class is
                // frmVoucherindex, the name the OfType lookup and KeepOpen use.
                new frmRunForm().ShowForm("frmVoucherIndex", post.MdiParent);
                var index = Application.OpenForms.OfType<frmVoucherindex>().Single();
                Field<DateEdit>(index, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 1, 31);
                FormDriver.Click(index, "tsVoucherIndex", "btnRefresh");
                FocusRow<VoucherVO>(index, "gvVoucherIndex", o => o.Note == "January rent");
                // Opens the saved voucher in frmEntryVoucher again, where the callback rewrites it
                // with amount "120".
                FormDriver.Click(index, "tsVoucherIndex", "btnEdit");
                // Closed here because KeepOpen stops the driver from closing it.
                index.Close();
                Field<DateEdit>(post, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(post, "dtToDate").DateTime = new DateTime(2023, 1, 31);
                // The list is read only after the date range is set, so the 18 Jan voucher falls
                // inside it.
                FormDriver.Click(post, "tsPost", "btnRefresh");
                VoucherVO voucher = Rows<VoucherVO>(post, "gvPost").Single(o => o.Note == "January rent");
                Assert.Equal(type.Id, voucher.VoucherProperty.Id);
                // The type was created without posting, so the saved voucher is still unposted and
                // waits in this list.
                Assert.False(voucher.IsPost);

                FocusRow<VoucherVO>(post, "gvPost", o => o.Id == voucher.Id);
                // Posting the focused voucher takes it off the list and sets IsPost in storage.
                Field<SimpleButton>(post, "btnPost").PerformClick();
                Assert.DoesNotContain(Rows<VoucherVO>(post, "gvPost"), o => o.Id == voucher.Id);
                Assert.True(new VoucherFDM().GetVoucherById(voucher.Id).IsPost);

                // The posted ledger lines, as the invoice screens show them.
                var show = (frmVoucherShow)new AppFormBase().ShowFormDialog<frmVoucherShow>(voucher.Id);
                // Ledger lines of 120 on both sides, rather than 100, show that the resave
                // replaced the first lines. driver.Closed is joined into the failure message to
                // help diagnose a failure.
                var lines = Rows<TeacherVO>(show, "gvVoucherShow");
                Assert.True(lines.Single(o => o.Account.Id == accounts[0].Id).LocalDebit == 120m, string.Join(" | ", driver.Closed));
                Assert.Equal(120m, lines.Single(o => o.Account.Id == accounts[1].Id).LocalCredit);
            });
        }

        [Fact]
        public void PaymentWithADiscountPostsItsDollarAmountsAtTheDollarPrice()
        {
            // Built and saved directly through VoucherFDM; no form is involved until the ledger
            // lines are shown.
            AccountVO[] accounts = Accounts();
            AccountVO discount = NewAccount(Root(), "Payment Discount");
            var fdm = new VoucherFDM();
            VoucherVO payment = fdm.GetNew(VoucherVO.VoucherKinds.Payment, fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Payment));
            payment.VoucherDate = new DateTime(2023, 1, 18);
            payment.OppositeAccount = accounts[1];
            payment.DiscountAccount = discount;
            // One line of 375 on accounts[0] with 37.5 discounted: the cash account pays the
            // remaining 337.5, and the discount account takes the 37.5.
            payment.VoucherItems = new List<VoucherItemVO> { new VoucherItemVO { Account = accounts[0], InputCredit = 375, DiscountedMoney = 37.5m, VoucherMain = payment } };
            fdm.Persist(payment);

            // 375 riyals are 100 dollars at 3.75: the cash pays 337.5 (90 dollars), the discount is 37.5 (10 dollars).
            List<TeacherVO> lines = null;
            // CloseDialogsDuring closes the modal frmVoucherShow so that ShowFormDialog returns
            // and its grid rows can be read.
            FormDriver.CloseDialogsDuring(() => lines = Rows<TeacherVO>((frmVoucherShow)new AppFormBase().ShowFormDialog<frmVoucherShow>(payment.Id), "gvVoucherShow"));
            // The item account's main-currency side is 100 debit and 0 credit: the full 375 before
            // the discount.
            Assert.Equal((100m, 0m), lines.Where(o => o.Account.Id == accounts[0].Id).Select(o => (o.MainDebit, o.MainCredit)).Single());
            Assert.Equal((337.5m, 90m), lines.Where(o => o.Account.Id == accounts[1].Id).Select(o => (o.LocalCredit, o.MainCredit)).Single());
            Assert.Equal((37.5m, 10m), lines.Where(o => o.Account.Id == discount.Id).Select(o => (o.LocalCredit, o.MainCredit)).Single());
        }

        [Fact]
        public void VoucherFoundOpenedAndDeletedInTheVoucherList()
        {
            // A two-line voucher of 75, saved unposted, dated 12 Jan 2023.
            VoucherVO voucher = EntryVoucher(UnpostedEntryType("Listed Journal"), 75, "Stationery");
            int shownRows = 0;
            // Answering "Yes" answers the delete confirmation. The frmEntryVoucher callback only
            // counts the lines and leaves with Exit, so nothing is resaved.
            var driver = Answering(() => "Yes").On("frmEntryVoucher", form =>
            {
                shownRows = Rows<VoucherItemVO>(form, "gvVoucherItems").Count;
                FormDriver.Click(form, "tsVoucher", "btnExit");
            });
            RunFromMenu<frmVoucherindex>("frmVoucherIndex", driver, index =>
            {
                Field<DateEdit>(index, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 1, 31);
                Field<ComboBoxEdit>(index, "cmbKind").SelectedIndex = 3;
                FormDriver.Click(index, "tsVoucherIndex", "btnRefresh");
                // LocalTotal is 75, the amount of one side of the balanced voucher, not 150.
                Assert.Equal(75m, Rows<VoucherVO>(index, "gvVoucherIndex").Single(o => o.Id == voucher.Id).LocalTotal);

                FocusRow<VoucherVO>(index, "gvVoucherIndex", o => o.Id == voucher.Id);
                FormDriver.Click(index, "tsVoucherIndex", "btnEdit");
                // Two rows are the two items saved by EntryVoucher.
                Assert.Equal(2, shownRows);

                FocusRow<VoucherVO>(index, "gvVoucherIndex", o => o.Id == voucher.Id);
                // The confirmation answered Yes deletes the voucher, so a refreshed list no longer
                // holds it.
                FormDriver.Click(index, "tsVoucherIndex", "btnDelete");
                Assert.DoesNotContain(Rows<VoucherVO>(index, "gvVoucherIndex"), o => o.Id == voucher.Id);
            });
        }

        [Fact]
        public void FollowupRecordedForAVoucherShowsInTheFollowupReport()
        {
            VoucherVO voucher = EntryVoucher(UnpostedEntryType("Followed Journal"), 40, "Courier");
            // The follow-up dialog's callback types the note and saves it.
            var driver = new FormDriver().On("frmVoucherFollowupItem", item =>
            {
                FormDriver.Find<Control>(item, "tbNote").Text = "Check the courier invoice";
                FormDriver.Click(item, "tsFollowItem", "btnSave");
            });
            // driver.Run drives the dialog opened inside the callback. The callback closes host
            // once the dialog returns, so the run can end.
            using (var host = new Form())
                driver.Run(host, () =>
                {
                    // Sent to the current user, as the order list sends one.
                    using (var item = new frmVoucherFollowupItem())
                        item.FollowupShowDialog(Guid.Empty, true, AppHelper.CurrentUser, voucher);
                    host.Close();
                });
            RunFromMenu<frmVoucherFollowupReport>("frmVoucherFollowupReport", driver, report =>
            {
                FormDriver.Click(report, "tsTrialBalance", "btnRefresh");
                // Filtered by voucher because the report also lists follow-ups saved by other
                // tests in the same database.
                FollowupVO followup = Rows<FollowupVO>(report, "gvVoucherFollowup").Single(o => o.Voucher != null && o.Voucher.Id == voucher.Id);
                Assert.Equal("Check the courier invoice", followup.Note);
            });
        }

        [Fact]
        public void UnseenFollowupDeletedInItsForm()
        {
            VoucherVO voucher = EntryVoucher(UnpostedEntryType("Followed Stamps"), 25, "Stamps");
            // The follow-up is saved straight through VoucherFDM with FromUser set, so the dialog
            // opens it as an existing record by Id.
            var fdm = new VoucherFDM();
            // Saved by its sender; the recipient has not opened and saved it yet.
            FollowupVO followup = fdm.GetNewVoucherFollowup(AppHelper.CurrentUser);
            followup.FromUser = AppHelper.CurrentUser;
            followup.Voucher = voucher;
            fdm.Persist(followup);
            var driver = new FormDriver().On("frmVoucherFollowupItem", item =>
            {
                FormDriver.Click(item, "tsFollowItem", "btnDelete");
                // If Delete leaves the dialog open, the callback closes it so that
                // FollowupShowDialog returns.
                if (!item.IsDisposed) item.Close();
            });
            using (var host = new Form())
                driver.Run(host, () =>
                {
                    using (var item = new frmVoucherFollowupItem())
                        item.FollowupShowDialog(followup.Id, true, null, voucher);
                    host.Close();
                });
            // A null lookup by Id shows that the row is gone.
            Assert.Null(fdm.GetFollowupById(followup.Id));
        }

        [Fact]
        public void ChequeCollectedInTheChequeListOpensFromTheVoucherList()
        {
            var bankFDM = new BankFDM();
            var fdm = new VoucherFDM();
            // A 300 cheque, number 8802, on a receipt of 20 Jan 2023. The bank is returned through
            // out, for the later Persist.
            VoucherVO receipt = SavedChequeReceipt("Gulf Bank", "8802", 300, new DateTime(2023, 1, 20), out BankVO bank);

            string shown = null;
            var driver = new FormDriver().On("frmChequeCollection", form =>
            {
                // shown doubles as a pass marker. On the first visit it is null: the collection is
                // dated 26 Jan and saved, and "" marks the visit done. On later visits the cheque
                // number and amount are recorded.
                if (shown == null)
                {
                    Field<DateEdit>(form, "dtVoucherDate").DateTime = new DateTime(2023, 1, 26);
                    FormDriver.Click(form, "tsChequeCollection", "btnSave");
                    shown = "";
                    return;
                }
                shown = Field<TextEdit>(form, "txtChequeNumber").Text + " " + Field<TextEdit>(form, "txtAmount").Text;
                FormDriver.Click(form, "tsChequeCollection", "btnExit");
            }).On("frmVoucher", form =>
            {
                // Records whether View Source opened this test's receipt or some other voucher.
                shown = Field<VoucherVO>(form, "_voucher").Id == receipt.Id ? "receipt" : "another voucher";
                form.Close();
            });
            RunFromMenu<AccountsProj.Accounts.cheques.frmChequesIndex>("frmChequesIndex", driver, index =>
            {
                Field<DateEdit>(index, "dtFrom").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                FormDriver.Click(index, "tsChequesIndex", "btnRefresh");
                FocusRow<VoucherChequeVO>(index, "gvChequesIndex", o => o.ChequeNumber == "8802");
                FormDriver.Click(index, "tsChequesIndex", "btnCollect");
                // After collection, the cheque's row in the refreshed grid reports FullyPaid.
                Assert.Equal(VoucherChequeVO.ChequeStatuses.FullyPaid, Rows<VoucherChequeVO>(index, "gvChequesIndex").Single(o => o.ChequeNumber == "8802").chequeStatus);
                // View Source opens the cheque's own voucher.
                FocusRow<VoucherChequeVO>(index, "gvChequesIndex", o => o.ChequeNumber == "8802");
                FormDriver.Click(index, "tsChequesIndex", "btnViewSource");
            });
            // Proves that the frmVoucher callback ran on the receipt's own voucher.
            Assert.Equal("receipt", shown);
            // The receipt closed unsaved keeps its one cheque when another record is saved.
            Assert.EndsWith("Saved successfully", bankFDM.Persist(bank));
            Assert.Single(fdm.GetVoucherById(receipt.Id).VoucherCheques);
            RunFromMenu<frmVoucherindex>("frmVoucherIndex", driver, index =>
            {
                Field<DateEdit>(index, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 1, 31);
                // The chosen kind leaves exactly one January voucher in the grid, the collection
                // of 300 saved above.
                Field<ComboBoxEdit>(index, "cmbKind").SelectedIndex = 5;
                FormDriver.Click(index, "tsVoucherIndex", "btnRefresh");
                VoucherVO collection = Rows<VoucherVO>(index, "gvVoucherIndex").Single();
                Assert.Equal(300m, collection.LocalTotal);
                FocusRow<VoucherVO>(index, "gvVoucherIndex", o => o.Id == collection.Id);
                // Edit reopens the collection in frmChequeCollection. Because shown is no longer
                // null, the callback records the number and amount and exits.
                FormDriver.Click(index, "tsVoucherIndex", "btnEdit");
            });
            // "8802 300" is the cheque number and amount as the reopened collection shows them.
            Assert.Equal("8802 300", shown);
        }

        /// <summary>
        /// A bank of that name on the second account, and a received cheque of the amount (due on
        /// 25 January 2023) saved as the cheque voucher saves it.
        /// </summary>
        static VoucherVO SavedChequeReceipt(string bankName, string chequeNumber, decimal amount, DateTime date, out BankVO bank)
        {
            AccountVO[] accounts = Accounts();
            var bankFDM = new BankFDM();
            // The bank is tied to accounts[1], the same account the receipt line debits.
            bank = bankFDM.getNewBank();
            bank.LocalName = bank.EnglishName = bankName;
            bank.Account = accounts[1];
            bankFDM.Persist(bank);
            // Read back by English name to get the stored Id, so each caller passes a bank name
            // not used before.
            bank = bankFDM.GetBanks("").Single(o => o.EnglishName == bankName);
            var fdm = new VoucherFDM();
            VoucherVO receipt = fdm.GetNew(VoucherVO.VoucherKinds.Receipt, fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Receipt));
            receipt.VoucherDate = date;
            // Both the opposite and the discount account are accounts[0]. No discount is entered,
            // so only the opposite side balances the line.
            receipt.OppositeAccount = receipt.DiscountAccount = accounts[0];
            receipt.VoucherType = VoucherVO.VoucherTypes.Cheque;
            receipt.VoucherItems = new List<VoucherItemVO> { new VoucherItemVO { Account = accounts[1], InputDebit = amount, VoucherMain = receipt } };
            // The cheque's due date is fixed at 25 Jan 2023, whatever date is passed. Its amount
            // equals the line amount.
            receipt.VoucherCheques.Add(new VoucherChequeVO { Bank = bank, ChequeNumber = chequeNumber, ChequeDate = new DateTime(2023, 1, 25), LocalAmount = amount, VoucherMain = receipt });
            fdm.Persist(receipt);
            return receipt;
        }

        [Fact]
        public void ChequeReceiptHeldAsSavedMovesToTheRecycleBin()
        {
            var fdm = new VoucherFDM();
            // The bank is discarded; only the receipt is needed.
            VoucherVO receipt = SavedChequeReceipt("Coast Bank", "8803", 250, new DateTime(2023, 1, 21), out _);

            // Deleted as the lease and enrolment screens delete a payment they hold: its cheque has no vouchers of its own.
            fdm.RemoveToRecycle(receipt);
            // Moved to the recycle bin, the voucher still loads by Id, with IsDeleted set.
            Assert.True(fdm.GetVoucherById(receipt.Id).IsDeleted);
        }

        [Fact]
        public void InvoiceRowRepeatedEverySevenDaysThroughTheRepetitionDialog()
        {
            // The invoice grid as frmInvoice hands it to InvoiceHelper.Repetition: one subscription row and a blank row.
            var row = new InvoiceItemVO { Item = new ItemVO { LocalName = "Gym", EnglishName = "Gym" }, ItemPrice = 90, Invoice = new InvoiceVO() };
            // The trailing blank row is the one frmInvoice keeps for new input.
            var rows = new List<InvoiceItemVO> { row, new InvoiceItemVO() };
            var grid = new DevExpress.XtraGrid.GridControl();
            var view = new GridView(grid);
            grid.MainView = view;
            grid.DataSource = rows;
            // Row 0 is focused because Repetition repeats the focused row.
            view.FocusedRowHandle = 0;
            var driver = new FormDriver().On("frmItemRepetition", form =>
            {
                Field<DateTimePicker>(form, "dtFrom").Value = new DateTime(2023, 1, 1);
                Field<DateTimePicker>(form, "dtToDate").Value = new DateTime(2023, 1, 15);
                Field<TextBox>(form, "tbEveryDay").Text = "7";
                Field<TextBox>(form, "tbRecurrence").Text = "2";
                // From 1 to 15 January every 7 days, twice: two periods, 1–8 and 8–15 January.
                FormDriver.Click(form, "tsItemRepetition", "btnSelect");
            });
            using (var host = new Form())
                driver.Run(host, () =>
                {
                    InvoiceHelper.Repetition(ref view, new FDM.Store.InvoiceFDM());
                    host.Close();
                });
            // The repeats sit at indexes 1 and 2, right after the original, each carrying its own
            // subscription period.
            Assert.Equal(new DateTime?[] { new DateTime(2023, 1, 1), new DateTime(2023, 1, 8) }, rows.Skip(1).Take(2).Select(o => o.InvoiceItemSubscription.SubscriptionFromDate));
            Assert.Equal(new DateTime?[] { new DateTime(2023, 1, 8), new DateTime(2023, 1, 15) }, rows.Skip(1).Take(2).Select(o => o.InvoiceItemSubscription.SubscriptionToDate));
            // Each repeat keeps the original price of 90.
            Assert.All(rows.Skip(1).Take(2), o => Assert.Equal(90m, o.ItemPrice));
        }

        [Fact]
        public void InvoiceRowRepeatedAsOftenAsTheEveryDayEnteredFitsBetweenTheDates()
        {
            var row = new InvoiceItemVO { Item = new ItemVO { LocalName = "Spa", EnglishName = "Spa" }, ItemPrice = 60, Invoice = new InvoiceVO() };
            var rows = new List<InvoiceItemVO> { row, new InvoiceItemVO() };
            var grid = new DevExpress.XtraGrid.GridControl();
            var view = new GridView(grid);
            grid.MainView = view;
            grid.DataSource = rows;
            view.FocusedRowHandle = 0;
            // Every Day first, then the dates; the Recurrence box is left as the dialog counts it.
            var driver = new FormDriver().On("frmItemRepetition", form =>
            {
                // Every Day is typed before the dates, so the dialog fills Recurrence itself from
                // the span. From 1 to 15 January at 7 days that gives two repeats, ending on 8 and
                // 15 January.
                Field<TextBox>(form, "tbEveryDay").Text = "7";
                Field<DateTimePicker>(form, "dtFrom").Value = new DateTime(2023, 1, 1);
                Field<DateTimePicker>(form, "dtToDate").Value = new DateTime(2023, 1, 15);
                FormDriver.Click(form, "tsItemRepetition", "btnSelect");
            });
            using (var host = new Form())
                driver.Run(host, () =>
                {
                    InvoiceHelper.Repetition(ref view, new FDM.Store.InvoiceFDM());
                    host.Close();
                });
            // Only rows with an item are checked, so the blank row is skipped wherever it ends up.
            Assert.Equal(new DateTime?[] { new DateTime(2023, 1, 8), new DateTime(2023, 1, 15) }, rows.Skip(1).Where(o => o.Item != null).Select(o => o.InvoiceItemSubscription.SubscriptionToDate));
        }

        [Fact]
        public void InvoiceRowIsNotRepeatedWhenTheRepetitionDialogIsLeftWithExit()
        {
            var row = new InvoiceItemVO { Item = new ItemVO { LocalName = "Pool", EnglishName = "Pool" }, ItemPrice = 40, Invoice = new InvoiceVO() };
            var rows = new List<InvoiceItemVO> { row, new InvoiceItemVO() };
            var grid = new DevExpress.XtraGrid.GridControl();
            var view = new GridView(grid);
            grid.MainView = view;
            grid.DataSource = rows;
            view.FocusedRowHandle = 0;
            // The callback leaves the dialog with Exit and touches no field.
            var driver = new FormDriver().On("frmItemRepetition", form => FormDriver.Click(form, "tsItemRepetition", "btnExit"));
            using (var host = new Form())
                driver.Run(host, () =>
                {
                    InvoiceHelper.Repetition(ref view, new FDM.Store.InvoiceFDM());
                    host.Close();
                });
            // The original is the only row with an item afterwards: no repeat was added, and the
            // blank row stays blank.
            Assert.Equal(new[] { row }, rows.Where(o => o.Item != null));
        }

        [Fact]
        public void FollowupAddedToANewInvoiceJoinsItsFollowupList()
        {
            var invoice = new InvoiceVO();
            // Reset so that the final Contains check sees only the follow-up added here.
            AppHelper.VoucherFollowupList = new List<FollowupVO>();
            List<FollowupVO> listed = null;
            var driver = new FormDriver()
                .On("frmVoucherFollowup", form =>
                {
                    // A plain tool strip: under Mono PerformClick raises no ItemClicked, so the click is handed on as the strip would.
                    var add = Field<ToolStrip>(form, "tsFollowup").Items["btnAdd"];
                    form.GetType().GetMethod("tsFollowup_ItemClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new ToolStripItemClickedEventArgs(add) });
                    listed = Rows<FollowupVO>(form, "gvFollowup");
                    form.Close();
                })
                .On("frmVoucherFollowupItem", item =>
                {
                    FormDriver.Find<Control>(item, "tbNote").Text = "Call the customer";
                    // The recipient comes from the user picker behind the To User box.
                    item.GetType().GetMethod("stbToUser_SelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, new object[] { null, EventArgs.Empty });
                    FormDriver.Click(item, "tsFollowItem", "btnSave");
                })
                .On("frmServerSelect", select =>
                {
                    var users = Field<GridView>(select, "gvSelect");
                    // Scans the picker's rows for the current user and focuses that row.
                    users.FocusedRowHandle = Enumerable.Range(0, users.RowCount).First(i => ((UserVO)users.GetRow(i)).Id == AppHelper.CurrentUser.Id);
                    // SelectedItem is invoked as picking the focused user, which fills the To User
                    // box of the follow-up item.
                    select.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, null);
                });
            using (var host = new Form())
                driver.Run(host, () =>
                {
                    // As the invoice's follow-up box opens it.
                    new AppFormBase().ShowFormDialog<frmVoucherFollowup>(invoice);
                    host.Close();
                });
            // The invoice is not saved yet: the follow-up waits in the list the invoice saves with it.
            FollowupVO followup = Assert.Single(listed);
            // The note typed in frmVoucherFollowupItem reached the list row.
            Assert.Equal("Call the customer", followup.Note);
            Assert.Same(invoice, followup.Invoice);
            Assert.Equal(AppHelper.CurrentUser.Id, followup.ToUser.Id);
            // The same object sits in AppHelper.VoucherFollowupList, the list the unsaved invoice
            // carries.
            Assert.Contains(followup, AppHelper.VoucherFollowupList);
        }

        /// <summary>
        /// A receipt of 100 dollars in a sheet's rows, imported through VoucherFDM into a receipt
        /// with its cash and discount accounts: posted at the dollar's price, 375 riyals.
        /// </summary>
        [Fact]
        public void ImportedDollarReceiptPostsItsRiyalsAtTheDollarPrice()
        {
            AccountVO[] accounts = Accounts();
            var table = new System.Data.DataTable();
            // The sheet's columns, all holding text. ImportVoucher reads each row by these names.
            foreach (string column in new[] { "voucherCode", "VoucherOrCheque", "BookNumber", "SpecialNumber", "Note", "Document", "VoucherDate", "CurrencyCode", "BranchCode", "BeneficiaryCode", "RepCode", "Type", "Amount", "RowNote", "Reference", "AccountCode", "CustomerCode", "SupplierCode", "CostCenterCode" })
                table.Columns.Add(column);
            // The code of the main currency is looked up rather than written in, so the row is
            // priced in it.
            string dollar = new global::Data.DAO.Accounts.CurrencyDAO().GetCurrencyBy(CurrencyVO.Types.Main).Code;
            // One row of 100 in the main currency on accounts[0], dated 20 Jan 2023, with the note
            // used to find it afterwards.
            table.Rows.Add("9001", "0", "", "", "Imported dollars", "", "2023-01-20", dollar, "", "", "", "", "100", "", "", accounts[0].Code.ToString(), "", "", "");
            var fdm = new VoucherFDM();
            VoucherVO receipt = fdm.GetNew(VoucherVO.VoucherKinds.Receipt, fdm.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Receipt));
            receipt.OppositeAccount = accounts[1];
            receipt.DiscountAccount = NewAccount(Root(), "Receipt Discount");
            // The import is expected to return "1". Its opposite and discount accounts come from
            // the receipt passed in.
            Assert.Equal("1", fdm.ImportVoucher(table, receipt));

            // Found by its note among January vouchers, since the import returns no Id.
            Guid id = fdm.GetBy(new VoucherFDM.Search { From = new DateTime(2023, 1, 1), To = new DateTime(2023, 1, 31) }).Single(o => o.Note == "Imported dollars").Id;
            List<TeacherVO> lines = null;
            FormDriver.CloseDialogsDuring(() => lines = Rows<TeacherVO>((frmVoucherShow)new AppFormBase().ShowFormDialog<frmVoucherShow>(id), "gvVoucherShow"));
            // Debit and credit are summed so that either side counts: 375 in local money for 100
            // in the main currency.
            Assert.Equal((375m, 100m), lines.Where(o => o.Account.Id == accounts[0].Id).Select(o => (o.LocalDebit + o.LocalCredit, o.MainDebit + o.MainCredit)).Single());
        }
    }
}
