using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Accounts;
using AppMain.Commons;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using Xunit;

namespace Enterprise.Tests.Accounting
{
    /// <summary>
    /// The set-up steps the accounting test classes share: a form's private field, a menu entry run
    /// through frmRunForm in an MDI main window, a grid's rows and focused row, a wait on the message
    /// loop, a message box answered, a customer group made through the customer screen, and once per
    /// database the currencies and a main account, with accounts and receipts under it as the FDMs
    /// save them.
    /// </summary>
    internal static class AccountingSteps
    {
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Opens menu entry formName through frmRunForm in an MDI main window, runs steps on the opened form.</summary>
        internal static void RunFromMenu<T>(string formName, FormDriver driver, Action<T> steps) where T : Form
        {
            using (var main = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                driver.KeepOpen(typeof(T).Name).Run(main, () =>
                {
                    new frmRunForm().ShowForm(formName, main);
                    T form = Application.OpenForms.OfType<T>().Single();
                    try { steps(form); }
                    finally
                    {
                        // A background load ends before the screen closes, and after.
                        WaitForRefresh(form);
                        form.Close();
                        WaitForRefresh(form);
                        main.Close();
                    }
                });
        }

        /// <summary>Lets the message loop run until done holds (an async refresh has filled the grid).</summary>
        internal static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.True(done(), "the screen filled its grid");
        }

        /// <summary>Waits for the load a screen runs off the UI thread on the shared session (frmCustSuppIndex's task field).</summary>
        internal static void WaitForRefresh(Form form)
        {
            FieldInfo task = form.GetType().GetField("taskGetCustomers", BindingFlags.Instance | BindingFlags.NonPublic);
            if (task != null)
                WaitFor(() => !(task.GetValue(form) is System.Threading.Tasks.Task load) || load.IsCompleted);
        }

        internal static List<T> Rows<T>(Control form, string viewName)
        {
            var view = Field<GridView>(form, viewName);
            return Enumerable.Range(0, view.RowCount).Select(i => (T)view.GetRow(i)).ToList();
        }

        internal static void FocusRow<T>(Form form, string viewName, Func<T, bool> which)
        {
            var rows = Rows<T>(form, viewName);
            var view = Field<GridView>(form, viewName);
            view.FocusedRowHandle = rows.IndexOf(rows.Single(which));
            // As a click on the row: the grid becomes the active control.
            form.ActiveControl = view.GridControl;
        }

        /// <summary>Answers a Yes/No message box with answer; other boxes are closed.</summary>
        internal static FormDriver Answering(Func<string> answer)
        {
            return new FormDriver().On("MessageBoxForm", box =>
            {
                var button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer());
                if (button != null) button.PerformClick(); else box.Close();
            });
        }

        /// <summary>
        /// A customer (or supplier) group made as a user makes it: the index's Add with "All"
        /// chosen, saved in frmCustSuppItem as a group with its number.
        /// </summary>
        internal static CustomerSupplierVO NewCustomerGroup(string name, int number, CustomerSupplierVO.Kinds kind = CustomerSupplierVO.Kinds.Customer)
        {
            var driver = new FormDriver().On("frmCustSuppItem", item =>
            {
                Field<TextEdit>(item, "txtName").Text = name;
                Field<TextEdit>(item, "txtEnglishName").Text = name;
                Field<ComboBoxEdit>(item, "cmbNodeType").SelectedIndex = 1;
                Field<TextEdit>(item, "txtNumber").Text = Field<TextEdit>(item, "txtCode").Text = number.ToString();
                FormDriver.Click(item, "tsItem", "btnSave");
                // Saved, the screen closes itself; refused, it is closed with its message recorded.
                if (!item.IsDisposed) item.Close();
            });
            RunFromMenu<frmCustSuppIndex>(kind == CustomerSupplierVO.Kinds.Supplier ? "frmsupplierIndex" : "CustSuppIndex", driver, index =>
            {
                var tree = Field<TreeView>(index, "tvCustSuppIndex");
                WaitForRefresh(index);
                tree.SelectedNode = tree.Nodes[0];
                WaitForRefresh(index);
                FormDriver.Click(index, "tsCustSuppIndex", "btnAdd");
                // The reload the add started ends, its grid binding with it, before the screen closes.
                WaitForRefresh(index);
                for (var until = DateTime.Now.AddMilliseconds(300); DateTime.Now < until; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
                // The index's tree shows the new group.
                Assert.True(tree.Nodes.Cast<TreeNode>().Any(n => n.Text.EndsWith(name)), string.Join(" | ", driver.Closed));
            });
            return new CustomerSupplierFDM().GetAll(kind, CustomerSupplierVO.NodeTypes.Group).Single(o => o.EnglishName == name);
        }

        internal static AccountVO NewAccount(AccountVO parent, string name)
        {
            var fdm = new AccountFDM();
            AccountVO account = fdm.GetNewAccount(parent);
            account.LocalName = account.EnglishName = name;
            account.Type = parent == null ? AccountVO.NodeTypes.Main : AccountVO.NodeTypes.Sub;
            fdm.Persist(account);
            return fdm.GetBy(account.Type, name).Single(o => o.EnglishName == name);
        }

        static Connection _database;
        static CurrencyVO _local;
        static AccountVO _root;

        /// <summary>Once per database: the local currency the new-company wizard saved (beside the
        /// main one, the Dollar at 3.75, that posting converts local amounts to).</summary>
        internal static CurrencyVO Currencies()
        {
            if (_database == Connection.CurrentConnection)
                return _local;
            _local = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            _root = null;
            _database = Connection.CurrentConnection;
            return _local;
        }

        /// <summary>Once per database: the currencies and a main account.</summary>
        internal static AccountVO Root()
        {
            Currencies();
            return _root ?? (_root = NewAccount(null, "Ledger Root"));
        }

        /// <summary>A new receipt of 20 Jan 2023 on the default receipt type into row's account (its cash
        /// account, debited) from opposite (the row, credited with row's amount and cost center).</summary>
        internal static VoucherVO NewReceipt(VoucherItemVO row, AccountVO opposite)
        {
            var properties = new VoucherPropertiesDAO();
            if (properties.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Receipt) == null)
                new VoucherPropertiesFDM().CreateDefualtVouchers();
            VoucherVO voucher = new VoucherFDM().GetNew(VoucherVO.VoucherKinds.Receipt, properties.GetVoucherPropertyDefault(VoucherVO.VoucherKinds.Receipt));
            voucher.VoucherDate = new DateTime(2023, 1, 20);
            voucher.OppositeAccount = row.Account;
            voucher.DiscountAccount = row.Account = opposite;
            voucher.VoucherItems = new List<VoucherItemVO> { row };
            return voucher;
        }
    }
}
