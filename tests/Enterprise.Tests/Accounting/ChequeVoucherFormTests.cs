using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// A receipt paid by cheque in frmVoucher, opened through AppMain's dispatcher (frmRunForm):
    /// the Cheque payment type shows the hosted cheque list (frmVoucherCheque), a cheque typed into
    /// it with its bank gives the bank's account as the opposite account, and the voucher saves and
    /// posts with its cheque, listed afterwards in frmChequesIndex; a cheque receipt without cheques
    /// is refused by VoucherBE and stays unsaved.
    /// </summary>
    public class ChequeVoucherFormTests : IClassFixture<TestDatabase>
    {
        public ChequeVoucherFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            TestLogin.ManagerA();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static AccountVO NewAccount(AccountVO parent, string name)
        {
            var fdm = new AccountFDM();
            AccountVO account = fdm.GetNewAccount(parent);
            account.LocalName = account.EnglishName = name;
            account.Type = parent == null ? AccountVO.NodeTypes.Main : AccountVO.NodeTypes.Sub;
            fdm.Persist(account);
            return fdm.GetBy(account.Type, name).Single(o => o.EnglishName == name);
        }

        static AccountVO _root;

        /// <summary>Once per database: the local and main currencies that posting prices with, and a root account.</summary>
        static AccountVO Root()
        {
            if (_root != null)
                return _root;
            var currencyFDM = new CurrencyFDM();
            foreach (var c in new[] { (CurrencyVO.Types.Local, "Riyal", 1m), (CurrencyVO.Types.Main, "Dollar", 3.75m) })
            {
                CurrencyVO currency = currencyFDM.GetNew();
                currency.LocalName = currency.EnglishName = c.Item2;
                currency.Type = c.Item1;
                currency.Price = c.Item3;
                currencyFDM.Persist(currency);
            }
            return _root = NewAccount(null, "Cheque Root");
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

        /// <summary>
        /// Opens a new receipt through frmRunForm, fills one row of 300 from account, chooses the
        /// Cheque type, runs cheques on the cheque list and saves; returns the alerts of a refused save.
        /// </summary>
        static string SaveChequeReceipt(AccountVO account, AccountVO discount, Action<frmVoucher, GridView> cheques)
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
                Field<WinComboBox>(voucher, "cbVoucherType").SelectedValue = VoucherVO.VoucherTypes.Cheque;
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
            var bankFDM = new BankFDM();
            BankVO bank = bankFDM.getNewBank();
            bank.Code = "CB";
            bank.LocalName = bank.EnglishName = "City Bank";
            bank.Account = bankAccount;
            bankFDM.Persist(bank);

            string refused = SaveChequeReceipt(customer, discount, (voucher, cheques) =>
            {
                Type(cheques, 0, "LocalAmount", 300m);
                Type(cheques, 0, "ChequeNumber", "8001");
                Type(cheques, 0, "ChequeDate", new DateTime(2023, 1, 30));
                Type(cheques, 0, "Bank.Name", bank.Id);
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
                    var view = Field<GridView>(index, "gvChequesIndex");
                    var rows = Enumerable.Range(0, view.RowCount).Select(i => (VoucherChequeVO)view.GetRow(i)).ToList();
                    Assert.Equal(300m, rows.Single(o => o.ChequeNumber == "8001").LocalAmount);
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
    }
}
