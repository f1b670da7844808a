using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AccountsProj.Accounts.cheques;
using AppMain.Commons;
using Data;
using Data.VO.Accounts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using WinControls;
using Xunit;
using static Enterprise.Tests.Accounting.AccountingSteps;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// A receipt paid by cheque in frmVoucher, opened through AppMain's dispatcher (frmRunForm):
    /// the Cheque payment type shows the hosted cheque list (frmVoucherCheque), a cheque typed into
    /// it with its bank gives the bank's account as the opposite account, and the voucher saves and
    /// posts with its cheque, listed afterwards in frmChequesIndex; a cheque receipt without cheques
    /// is refused by VoucherBE and stays unsaved. A cheque receipt reopened from frmVoucherindex shows
    /// its cheque and saves again without a second posting. A post-dated (PDC) receipt keeps its
    /// cheque open until it is collected from frmChequesIndex through frmChequeCollection, whose
    /// collection voucher posts the amount to the bank's account.
    /// </summary>
    public class ChequeVoucherFormTests : IClassFixture<TestDatabase>
    {
        public ChequeVoucherFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        /// <summary>Types value into cell (row, column) of the cheque list as the user does: editor opened, value set, editor closed.</summary>
        static void Type(GridView view, int row, string column, object value)
        {
            view.FocusedRowHandle = row;
            view.FocusedColumn = view.Columns[column];
            view.ShowEditor();
            view.ActiveEditor.EditValue = value;
            view.CloseEditor();
        }

        static BankVO NewBank(string name, AccountVO account)
        {
            var bankFDM = new BankFDM();
            BankVO bank = bankFDM.getNewBank();
            bank.Code = name.Substring(0, 2);
            bank.LocalName = bank.EnglishName = name;
            bank.Account = account;
            bankFDM.Persist(bank);
            return bank;
        }

        /// <summary>Types a cheque of 300 with its number, date and bank into the first row of the cheque list.</summary>
        static void TypeCheque(GridView cheques, string number, DateTime date, BankVO bank)
        {
            Type(cheques, 0, "LocalAmount", 300m);
            Type(cheques, 0, "ChequeNumber", number);
            Type(cheques, 0, "ChequeDate", date);
            Type(cheques, 0, "Bank.Name", bank.Id);
        }

        /// <summary>
        /// Opens a new receipt through frmRunForm, fills one row of 300 from account, chooses the
        /// payment type (Cheque unless told), runs cheques on the cheque list and saves; returns the
        /// alerts of a refused save.
        /// </summary>
        static string SaveChequeReceipt(AccountVO account, AccountVO discount, Action<frmVoucher, GridView> cheques,
            VoucherVO.VoucherTypes type = VoucherVO.VoucherTypes.Cheque)
        {
            string refused = null;
            var driver = new FormDriver().On("frmVoucher", form =>
            {
                var voucher = (frmVoucher)form;
                Field<DateEdit>(voucher, "dtVoucherDate").DateTime = new DateTime(2023, 1, 18);
                Field<LookUpEdit>(voucher, "lkpDiscountAccount").EditValue = discount.Id;
                Field<LookUpEdit>(voucher, "lkpAccount").EditValue = account.Id;
                Field<TextEdit>(voucher, "txtAmount").Text = "300";
                Field<SimpleButton>(voucher, "btnAddRow").PerformClick();
                Assert.Null(Field<frmVoucherCheque>(voucher, "ucVoucherCheque"));
                Field<WinComboBox>(voucher, "cbVoucherType").SelectedValue = type;
                var list = Field<frmVoucherCheque>(voucher, "ucVoucherCheque");
                Assert.True(list.Visible);
                cheques(voucher, Field<GridView>(list, "gvVoucherCheque"));
                FormDriver.Click(voucher, "tsVoucher", "btnSave");
                if (frmVoucher.Voucher == null)
                {
                    refused = string.Join(" | ", Application.OpenForms.Cast<Form>().Where(f => f != voucher).SelectMany(f => f.Controls.OfType<Label>()).Select(l => l.Text));
                    voucher.Close();
                }
            });
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 900 })
                driver.Run(window, () =>
                {
                    // The voucher types list makes the default voucher types when it opens.
                    new frmRunForm().ShowForm("frmVoucherPropertyIndex", window);
                    Application.OpenForms.OfType<frmVoucherPropertyIndex>().Single().Close();
                    new frmRunForm().ShowForm("frmVoucher", window);
                    window.Close();
                }, 60);
            return refused;
        }

        [Fact]
        public void ReceiptByChequeSavedWithItsChequeAndListedInTheChequeList()
        {
            AccountVO root = Root();
            AccountVO customer = NewAccount(root, "Paying Customer");
            AccountVO discount = NewAccount(root, "Cheque Discount");
            AccountVO bankAccount = NewAccount(root, "City Bank Current");
            BankVO bank = NewBank("City Bank", bankAccount);

            string refused = SaveChequeReceipt(customer, discount, (voucher, cheques) =>
            {
                TypeCheque(cheques, "8001", new DateTime(2023, 1, 30), bank);
                // The cheque's bank account becomes the voucher's opposite account (ReceiveData).
                Assert.Equal(bankAccount.Id, Field<LookUpEdit>(voucher, "lkpOppositeAccount").EditValue);
            });
            Assert.True(refused == null, refused);

            VoucherVO saved = new VoucherFDM().GetVoucherById(frmVoucher.Voucher.Id);
            Assert.Equal(VoucherVO.VoucherTypes.Cheque, saved.VoucherType);
            Assert.True(saved.IsPost);
            VoucherChequeVO cheque = saved.VoucherCheques.Single();
            Assert.Equal(("8001", 300m, bank.Id), (cheque.ChequeNumber, cheque.LocalAmount, cheque.Bank.Id));

            var driver = new FormDriver();
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                driver.Run(window, () =>
                {
                    new frmRunForm().ShowForm("frmChequesIndex", window);
                    var index = Application.OpenForms.OfType<frmChequesIndex>().Single();
                    Field<DateEdit>(index, "dtFrom").DateTime = new DateTime(2023, 1, 1);
                    Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                    FormDriver.Click(index, "tsChequesIndex", "btnRefresh");
                    Assert.Equal(300m, Rows<VoucherChequeVO>(index, "gvChequesIndex").Single(o => o.ChequeNumber == "8001").LocalAmount);
                    index.Close();
                    window.Close();
                });
        }

        [Fact]
        public void ChequeReceiptWhoseChequesMissTheTotalIsRefused()
        {
            AccountVO root = Root();
            AccountVO customer = NewAccount(root, "Unpaid Customer");
            AccountVO discount = NewAccount(root, "Unpaid Discount");
            // Every other field is filled, so only the empty cheque list stands against the total.
            string refused = SaveChequeReceipt(customer, discount, (voucher, cheques) =>
                Field<LookUpEdit>(voucher, "lkpOppositeAccount").EditValue = discount.Id);
            Assert.NotNull(refused);
            Assert.Null(frmVoucher.Voucher);
        }

        [Fact]
        public void ChequeReceiptReopenedFromTheVoucherListSavesAgainWithItsCheque()
        {
            AccountVO root = Root();
            AccountVO bankAccount = NewAccount(root, "River Bank Current");
            BankVO bank = NewBank("River Bank", bankAccount);
            SaveChequeReceipt(NewAccount(root, "Returning Customer"), NewAccount(root, "Returning Discount"),
                (voucher, cheques) => TypeCheque(cheques, "8201", new DateTime(2023, 1, 29), bank));
            Guid id = frmVoucher.Voucher.Id;
            int lines = new TeacherFDM().GetByVoucherId(id).Count;

            // The voucher list opens the receipt in frmVoucher with its cheque shown, and it is saved with a new note.
            string shown = null;
            var driver = new FormDriver().KeepOpen("frmVoucherindex").On("frmVoucher", form =>
            {
                var list = Field<frmVoucherCheque>(form, "ucVoucherCheque");
                shown = string.Join(" ", Rows<VoucherChequeVO>(list, "gvVoucherCheque").Where(o => o.LocalAmount > 0).Select(o => o.ChequeNumber));
                Field<TextEdit>(form, "txtNote").Text = "Cheque 8201";
                FormDriver.Click(form, "tsVoucher", "btnSave");
                if (!form.IsDisposed) form.Close();
            });
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                driver.Run(window, () =>
                {
                    new frmRunForm().ShowForm("frmVoucherIndex", window);
                    var index = Application.OpenForms.OfType<frmVoucherindex>().Single();
                    Field<DateEdit>(index, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                    Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 1, 31);
                    FormDriver.Click(index, "tsVoucherIndex", "btnRefresh");
                    var view = Field<GridView>(index, "gvVoucherIndex");
                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((VoucherVO)view.GetRow(i)).Id == id);
                    FormDriver.Click(index, "tsVoucherIndex", "btnEdit");
                    index.Close();
                    window.Close();
                }, 60);
            Assert.Equal("8201", shown);
            // Only the saved message shows: no alert of the cheque list loading, no refused save.
            Assert.All(driver.Closed, o => Assert.Contains("Saved", o));
            VoucherVO saved = new VoucherFDM().GetVoucherById(id);
            Assert.True(saved.IsPost);
            Assert.Equal(("Cheque 8201", "8201"), (saved.Note, saved.VoucherCheques.Single().ChequeNumber));
            Assert.Equal(lines, new TeacherFDM().GetByVoucherId(id).Count);
        }

        [Fact]
        public void PostDatedChequeReceiptStaysOpenUntilCollectedInTheChequeList()
        {
            AccountVO root = Root();
            AccountVO postDated = NewAccount(root, "Post-dated Cheques");
            AccountVO customer = NewAccount(root, "Later Customer");
            AccountVO bankAccount = NewAccount(root, "Harbour Bank Current");
            BankVO bank = NewBank("Harbour Bank", bankAccount);
            // The cheque of a later date (before the demo limit of 25 Feb 2023 that posting keeps) is
            // received on the post-dated cheques account (the voucher's opposite account), from the customer.
            string refused = SaveChequeReceipt(customer, NewAccount(root, "Later Discount"), (voucher, cheques) =>
            {
                TypeCheque(cheques, "8301", new DateTime(2023, 2, 20), bank);
                Field<LookUpEdit>(voucher, "lkpOppositeAccount").EditValue = postDated.Id;
            }, VoucherVO.VoucherTypes.PDC);
            Assert.True(refused == null, refused);
            VoucherVO saved = new VoucherFDM().GetVoucherById(frmVoucher.Voucher.Id);
            Assert.Equal(VoucherVO.VoucherTypes.PDC, saved.VoucherType);
            Assert.Equal(300m, new TeacherFDM().GetByVoucherId(saved.Id).Single(o => o.Account.Id == postDated.Id).LocalDebit);
            VoucherChequeVO cheque = saved.VoucherCheques.Single();
            Assert.Equal((VoucherChequeVO.ChequeStatuses.Open, 300m), (cheque.chequeStatus, cheque.AmountLeft));

            // Collected on its date in the cheque list (frmChequeCollection): the bank's account takes the 300.
            VoucherChequeVO.ChequeStatuses listed = VoucherChequeVO.ChequeStatuses.Open;
            var driver = new FormDriver().KeepOpen("frmChequesIndex").On("frmChequeCollection", form =>
            {
                Field<DateEdit>(form, "dtVoucherDate").DateTime = new DateTime(2023, 2, 20);
                FormDriver.Click(form, "tsChequeCollection", "btnSave");
                // A refused save leaves the dialog open: closed here, so that the run ends.
                if (!form.IsDisposed) form.Close();
            });
            using (var window = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                driver.Run(window, () =>
                {
                    new frmRunForm().ShowForm("frmChequesIndex", window);
                    var index = Application.OpenForms.OfType<frmChequesIndex>().Single();
                    Field<DateEdit>(index, "dtFrom").DateTime = new DateTime(2023, 1, 1);
                    Field<DateEdit>(index, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                    FormDriver.Click(index, "tsChequesIndex", "btnRefresh");
                    var view = Field<GridView>(index, "gvChequesIndex");
                    Func<int> row = () => Enumerable.Range(0, view.RowCount).Single(i => ((VoucherChequeVO)view.GetRow(i)).ChequeNumber == "8301");
                    view.FocusedRowHandle = row();
                    FormDriver.Click(index, "tsChequesIndex", "btnCollect");
                    listed = ((VoucherChequeVO)view.GetRow(row())).chequeStatus;
                    index.Close();
                    window.Close();
                }, 60);
            Assert.True(listed == VoucherChequeVO.ChequeStatuses.FullyPaid, string.Join(" | ", driver.Closed));
            VoucherVO collection = new VoucherFDM().GetChequeById(cheque.Id).Vouchers.Single();
            Assert.Equal(300m, new TeacherFDM().GetByVoucherId(collection.Id).Single(o => o.Account.Id == bankAccount.Id).LocalDebit);
        }
    }
}
