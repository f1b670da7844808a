using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Accounts.BankReconciliation;
using AccountsProj.Common;
using Data;
using Data.VO.Accounts;
using Data.VO.BankReconciliation;
using Data.VO.Commons;
using DevExpress.XtraEditors;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using FDM.BankReconciliation;
using Xunit;
using static Enterprise.Tests.Accounting.AccountingSteps;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// Bank reconciliation, voucher search and discounts of 001_AccountsProj under Xvfb, each opened
    /// through AppMain's dispatcher (frmRunForm): frmReconciliationIndex adds a reconciliation in
    /// frmReconciliation (a bank account's January 2023 movements loaded, one marked reconciled,
    /// saved with its ending balance), lists and filters it by note, opens it again, starts the
    /// account's next reconciliation from that ending balance with only the movement not yet
    /// reconciled, opens it again to mark the other movement and save, and deletes it only when
    /// the confirmation is answered Yes; frmSearch finds a
    /// receipt by its document and opens it in frmVoucher; frmDiscountList adds, edits and deletes
    /// a discount. The dashboards (today's year / last 30 days) are not driven here: the demo
    /// expiry check refuses every posting after 25 Feb 2023, so their window holds none.
    /// </summary>
    public class ReconciliationFormTests : IClassFixture<TestDatabase>
    {
        public ReconciliationFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        /// <summary>Posts a receipt of 20 Jan 2023 debiting account by amount against opposite.</summary>
        static VoucherVO PostReceipt(AccountVO account, decimal amount, AccountVO opposite, string document = null)
        {
            VoucherVO voucher = NewReceipt(new VoucherItemVO { Account = account, InputDebit = amount }, opposite);
            voucher.Document = document;
            new VoucherFDM().Persist(voucher);
            return voucher;
        }

        [Fact]
        public void BankMovementsReconciledSavedListedReopenedAndDeleted()
        {
            AccountVO bank = NewAccount(Root(), "Statement Bank");
            AccountVO payer = NewAccount(Root(), "Bank Payer");
            PostReceipt(bank, 300, payer);
            PostReceipt(bank, 200, payer);
            List<ReconciliationTeacherVO> reopened = null, next = null;
            string answer = "No", stage = "add";
            var driver = Answering(() => answer).On("frmReconciliation", form =>
            {
                if (stage == "edit" || stage == "mark")
                    reopened = Rows<ReconciliationTeacherVO>(form, "gvReconciliation");
                else
                {
                    // Choosing the account starts a new reconciliation of it, dated today, from its last ending balance.
                    Field<LookUpEdit>(form, "lkpAccount").EditValue = bank.Id;
                    Field<DateEdit>(form, "dtReconciliationDate").DateTime = new DateTime(2023, 1, 31);
                    if (stage == "add")
                        Field<TextEdit>(form, "txtBeginningBalance").Text = "1000";
                    Field<TextEdit>(form, "txtNote").Text = "January statement";
                    Field<SimpleButton>(form, "btnLoadMovements").PerformClick();
                    WaitFor(() => Rows<ReconciliationTeacherVO>(form, "gvReconciliation").Count > 0);
                    next = Rows<ReconciliationTeacherVO>(form, "gvReconciliation");
                }
                if (stage == "add")
                {
                    Assert.Equal(2, next.Count);
                    FocusRow<ReconciliationTeacherVO>(form, "gvReconciliation", o => o.Teacher.LocalDebit == 300);
                    Field<SimpleButton>(form, "btnMark").PerformClick();
                    FormDriver.Click(form, "tsReconciliation", "btnSave");
                    Assert.Equal(1300m, decimal.Parse(Field<TextEdit>(form, "txtEndingBalance").Text));
                }
                else if (stage == "next")
                    Assert.Equal(1300m, decimal.Parse(Field<TextEdit>(form, "txtBeginningBalance").Text));
                else if (stage == "mark")
                {
                    FocusRow<ReconciliationTeacherVO>(form, "gvReconciliation", o => o.Teacher.LocalDebit == 200);
                    Field<SimpleButton>(form, "btnMark").PerformClick();
                    FormDriver.Click(form, "tsReconciliation", "btnSave");
                }
                form.Close();
            });
            RunFromMenu<frmReconciliationIndex>("frmReconciliationIndex", driver, index =>
            {
                Field<DateEdit>(index, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                FormDriver.Click(index, "tsReconciliation", "btnAdd");
                ReconciliationVO listed = Rows<ReconciliationVO>(index, "gvReconciliation").Single();
                Assert.Equal(new[] { 1000m, 1300m, 300m }, new[] { listed.BeginningBalance, listed.EndingBalance, listed.DebitSum });
                // The list's search box filters by note.
                foreach (string note in new[] { "February", "January" })
                {
                    Field<ToolStrip>(index, "tsReconciliation").Items["tbSearch"].Text = note;
                    FormDriver.Click(index, "tsReconciliation", "btnRefresh");
                    Assert.Equal(note == "January", Rows<ReconciliationVO>(index, "gvReconciliation").Any());
                }

                FocusRow<ReconciliationVO>(index, "gvReconciliation", o => o.Id == listed.Id);
                stage = "edit";
                FormDriver.Click(index, "tsReconciliation", "btnEdit");
                Assert.Equal(new[] { 300m }, reopened.Where(o => o.IsReconciled).Select(o => o.Teacher.LocalDebit));
                Assert.Equal(2, reopened.Count);
                // The next reconciliation of the account lists only the movement not yet reconciled.
                stage = "next";
                FormDriver.Click(index, "tsReconciliation", "btnAdd");
                Assert.Equal(new[] { 200m }, next.Select(o => o.Teacher.LocalDebit));

                // Reopened again, the 200 marked as well and saved: one reconciliation with both lines reconciled.
                stage = "mark";
                FocusRow<ReconciliationVO>(index, "gvReconciliation", o => o.Id == listed.Id);
                FormDriver.Click(index, "tsReconciliation", "btnEdit");
                ReconciliationVO marked = new ReconciliationFDM().GetReconciliationBy(listed.Id);
                Assert.True(marked.EndingBalance == 1500m && marked.ReconciliationTeachers.Count(o => o.IsReconciled) == 2, string.Join(" | ", driver.Closed));

                // The delete confirmation answered No keeps it; Yes deletes it.
                foreach (string a in new[] { "No", "Yes" })
                {
                    answer = a;
                    FocusRow<ReconciliationVO>(index, "gvReconciliation", o => o.Id == listed.Id);
                    FormDriver.Click(index, "tsReconciliation", "btnDelete");
                    Assert.Equal(a == "No", new ReconciliationFDM().GetReconciliationBy(listed.Id) != null);
                }
                Assert.Empty(Rows<ReconciliationVO>(index, "gvReconciliation"));
            });
        }

        [Fact]
        public void SearchFindsAReceiptByItsDocumentAndOpensIt()
        {
            AccountVO till = NewAccount(Root(), "Search Till");
            VoucherVO receipt = PostReceipt(till, 75, NewAccount(Root(), "Search Payer"), "DOC-7731");
            Guid? shown = null;
            var driver = new FormDriver().On("frmVoucher", voucher =>
            {
                shown = Field<VoucherVO>(voucher, "_voucher")?.Id;
                voucher.Close();
            });
            RunFromMenu<frmSearch>("frmSearch", driver, search =>
            {
                Field<DateEdit>(search, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                Field<TextEdit>(search, "txtSearch").Text = "DOC-7731";
                Field<SimpleButton>(search, "btnSearch").PerformClick();
                VoucherVO found = Rows<VoucherVO>(search, "gvSearch").Single();
                Assert.Equal(75m, found.LocalTotal);
                FocusRow<VoucherVO>(search, "gvSearch", o => o.Id == found.Id);
                search.GetType().GetMethod("gvSearch_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(search, new object[] { null, EventArgs.Empty });
            });
            Assert.True(receipt.Id == shown, string.Join(" | ", driver.Closed));
        }

        [Fact]
        public void DiscountAddedEditedDeletedThroughTheDiscountList()
        {
            var driver = Answering(() => "Yes");
            RunFromMenu<frmDiscountList>("frmDiscountList", driver, list =>
            {
                FormDriver.Click(list, "tsDiscount", "btnAdd");
                Field<TextEdit>(list, "txtName").Text = "Staff";
                Field<CheckEdit>(list, "chkPercentage").Checked = true;
                Field<TextEdit>(list, "txtValue").Text = "10";
                Field<SimpleButton>(list, "btnSave").PerformClick();
                DiscountVO staff = Rows<DiscountVO>(list, "gvDiscount").Single();
                Assert.Equal(("Staff", DiscountVO.DiscountTypes.Percentage, 10m), (staff.Name, staff.DiscountType, staff.Percentage));

                FocusRow<DiscountVO>(list, "gvDiscount", o => o.Id == staff.Id);
                FormDriver.Click(list, "tsDiscount", "btnEdit");
                Assert.Equal("Staff", Field<TextEdit>(list, "txtName").Text);
                Field<CheckEdit>(list, "chkPercentage").Checked = false;
                Field<TextEdit>(list, "txtValue").Text = "25";
                Field<SimpleButton>(list, "btnSave").PerformClick();
                DiscountVO edited = Rows<DiscountVO>(list, "gvDiscount").Single();
                Assert.Equal((staff.Id, DiscountVO.DiscountTypes.Amount, 25m), (edited.Id, edited.DiscountType, edited.Amount));

                FocusRow<DiscountVO>(list, "gvDiscount", o => o.Id == staff.Id);
                FormDriver.Click(list, "tsDiscount", "btnDelete");
                Assert.Empty(Rows<DiscountVO>(list, "gvDiscount"));
            });
        }
    }
}
