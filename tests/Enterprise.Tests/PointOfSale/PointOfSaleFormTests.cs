using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.PointOfSale;
using Data;
using Data.DAO;
using Data.DAO.Accounts.Cashup;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Accounts.Cashup;
using Data.VO.Store;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using Xunit;

namespace Enterprise.Tests.PointOfSale
{
    /// <summary>
    /// The point of sale through its screens under Xvfb, opened as frmRunForm opens them: a sale on
    /// frmPointOfSale paid in cash (frmCashPayment), the till's cash up type added through
    /// frmCashUpProperties / frmCashUpProperty and the sale cashed up through frmCashUp by a cashier
    /// of a branch; a card
    /// payment (frmCreditCardPayment) that the VeriFone stand-in declines leaves the sale unsaved;
    /// a sale paid by card by hand posts to the type's card account; a multi payment sale
    /// (frmMultiPayment) posts its cash and card parts to their accounts.
    /// </summary>
    public class PointOfSaleFormTests : IClassFixture<TestDatabase>
    {
        static UserVO _cashier;
        static AccountVO _cash, _sales;
        static ItemAttributeVO _unit, _class;
        static StoreVO _store;
        static CurrencyVO _local;

        public PointOfSaleFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            if (_cashier != null && _cashier.Id != Guid.Empty && new UserDAO().GetEntityById<UserVO>(_cashier.Id) != null) return;
            // The company, made at setup, holds the settings (such as the pharmacy link) a sale reads.
            var company = new global::Data.VO.Commons.BranchVO { Code = "C1", LocalName = "الشركة", EnglishName = "Company", Type = global::Data.VO.Commons.BranchVO.Types.Company };
            new UserDAO().Persist(company);
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc);
            _cashier = new UserVO { LocalName = "كاشير", EnglishName = "Cashier", UserName = "cashier", Password = "1", UserType = UserVO.UserTypes.Admin };
            new UserDAO().Persist(_cashier);
            AppBaseEntity.UserCurrentStatic = _cashier;
            // The local currency that vouchers are written in (the new-company wizard's).
            _local = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetNewAccount(null);
            root.LocalName = root.EnglishName = "Assets";
            root.Type = AccountVO.NodeTypes.Main;
            accountFDM.Persist(root);
            root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Assets").First();
            _cash = account(accountFDM, root, "Till");
            _sales = account(accountFDM, root, "Sales");
            _cashier.CashSale = _cash;
            _cashier.CashShortage = account(accountFDM, root, "Shortage");
            // A cashier of a branch: the cash up counts the invoices of the cashier's branch.
            _cashier.Branch = company;
            new UserDAO().Persist(_cashier);

            var storeDao = new StoreDAO();
            _unit = new ItemAttributeVO { Code = 1, LocalName = "حبة", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            storeDao.Persist(_unit);
            _class = new ItemAttributeVO { Code = 2, LocalName = "عام", EnglishName = "General", Kind = ItemAttributeVO.Kinds.Class };
            storeDao.Persist(_class);
            _store = new StoreVO { Code = "S1", Number = 1, LocalName = "الرئيسي", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            storeDao.Persist(_store);
        }

        static AccountVO account(AccountFDM fdm, AccountVO root, string name)
        {
            AccountVO account = fdm.GetNewAccount(root);
            account.LocalName = account.EnglishName = name;
            fdm.Persist(account);
            return fdm.GetBy(AccountVO.NodeTypes.Sub, name).First();
        }

        static ItemVO item(string code, decimal price)
        {
            var item = new ItemVO { Code = code, Number = code, LocalName = code, EnglishName = code, SalePrice = price, SaleAccount = _sales, ItemClass = _class };
            item.Units.Add(new ItemUnitVO { Item = item, Unit = _unit, ConversionRate = 1, SalePrice = price });
            new StoreDAO().Persist(item);
            return item;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>
        /// Opens a screen as its dispatcher does (open) and hands it to work once shown; work
        /// closes it. The driver closes message boxes and hands named dialogs to their handlers.
        /// </summary>
        static List<string> Drive<T>(FormDriver driver, Action open, Action<T> work) where T : Form
        {
            var host = new Form();
            driver.On(typeof(T).Name, f =>
            {
                try { work((T)f); }
                finally { f.Close(); host.Close(); }
            });
            driver.Run(host, open);
            host.Dispose();
            return driver.Closed;
        }

        /// <summary>The table that the grid stand-in shows its lines in (one of its own parts, not listed in its Controls).</summary>
        internal static DataGridView Lines(DevExpress.XtraGrid.GridControl control)
        {
            return (DataGridView)typeof(DevExpress.XtraGrid.GridControl).GetField("Grid", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>Clicks the cell of the grid's line as the mouse does; returns the lookup it opened.</summary>
        internal static DevExpress.XtraEditors.LookUpEdit ClickCell(DevExpress.XtraGrid.GridControl control, int row, string column)
        {
            var lines = Lines(control);
            var cell = lines.Columns.Cast<DataGridViewColumn>().Single(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).Name == column);
            var r = lines.GetCellDisplayRectangle(cell.Index, row, false);
            var mouse = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lines, new object[] { mouse });
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lines, new object[] { new DataGridViewCellMouseEventArgs(cell.Index, row, r.Width / 2, r.Height / 2, mouse) });
            return (DevExpress.XtraEditors.LookUpEdit)((DevExpress.XtraGrid.Views.Grid.GridView)control.MainView).ActiveEditor;
        }

        /// <summary>Lets the message loop run until done (at most seconds).</summary>
        static void Pump(Func<bool> done, int seconds = 30)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        [Fact]
        public void SaleIsPaidInCashAndCashedUp()
        {
            var pen = item("PEN", 14);
            var accountFDM = new AccountFDM();
            AccountVO safe = account(accountFDM, accountFDM.GetBy(AccountVO.NodeTypes.Main, "Assets").First(), "Safe");
            // The default point-of-sale type that Invoice Types makes, given its store and accounts there.
            var property = Enterprise.Tests.Store.StoreSteps.EditType(o => o.IsPointOfSale, Enterprise.Tests.Store.StoreSteps.Store(_store), ("stbAccountClient", _cash), ("stbAccountCompany", _sales));

            string change = null;
            var seen = Drive<frmPointOfSale>(new FormDriver().On("frmCashPayment", f =>
                {
                    Field<NumericUpDown>(f, "numCashTaken").Value = 50;
                    change = Field<Label>(f, "lblChangeValue").Text;
                    Invoke(f, "btnPay_Click", null, EventArgs.Empty);
                }),
                () => new frmPointOfSale().ShowForm(new InvoicePropertiesDAO().GetBy(property.Id)),
                pos =>
                {
                    // Posted in January 2023 (the ledger refuses later credits: TeacherVO.SetCredit).
                    Field<WinControls.WinDateTime>(pos, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                    for (int i = 0; i < 2; i++)
                    {
                        Field<DevExpress.XtraEditors.SearchControl>(pos, "searchControl").Text = "PEN";
                        Invoke(pos, "searchControl_KeyDown", pos, new KeyEventArgs(Keys.Return));
                    }
                    Assert.Equal(28m, decimal.Parse(Field<Control>(pos, "tbTotal").Text));
                    // A click on the line's Store cell opens its lookup on the till's store.
                    var store = ClickCell(Field<DevExpress.XtraGrid.GridControl>(pos, "gcInvoice"), 0, "Store");
                    Assert.Equal(new[] { _store.Id }, ((IList<StoreVO>)store.Properties.DataSource).Select(o => o.Id));
                    Assert.Equal(_store.Id, store.EditValue);
                    // A key typed into the lines before a cell was clicked opens no editor on a line's item code.
                    var lines = Lines(Field<DevExpress.XtraGrid.GridControl>(pos, "gcInvoice"));
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lines, new object[] { new KeyPressEventArgs('7') });
                    Assert.Equal(28m, decimal.Parse(Field<Control>(pos, "tbTotal").Text));
                    Invoke(pos, "btnCash_ElementClick", pos, null);
                });
            Assert.Equal(22m, decimal.Parse(change));

            RepositoryBase.SessionClear();
            var sale = Assert.Single(new InvoiceDAO().GetInvoicesByCashier(_cashier, false, false, DateTime.Now, null, InvoiceVO.Kinds.SAL, false));
            Assert.Equal(28m, sale.InvoiceTotalNet);
            Assert.Equal(InvoiceVO.InvoiceTypes.Cash, sale.Type);

            // The till's cash up type, added through its list's Add button; a new type shows the invoices.
            bool showsInvoices = false;
            Drive<frmCashUpProperties>(new FormDriver().On("frmCashUpProperty", f =>
                {
                    Field<Control>(f, "tbCode").Text = "T1";
                    Field<Control>(f, "tbEnglishName").Text = Field<Control>(f, "tbLocalName").Text = "Shop till";
                    showsInvoices = Field<CheckBox>(f, "cbShowInvoices").Checked;
                    var chosen = Field<CashUpPropertyVO>(f, "_cashUpProperty");
                    chosen.AccountSurplus = chosen.AccountShortage = _cash;
                    chosen.AccountCash = safe;
                    FormDriver.Click(f, "tsfrmCashUpProperty", "btnSave");
                }),
                () => new frmCashUpProperties().Show(),
                list =>
                {
                    FormDriver.Click(list, "tsCashUpProperties", "btnAdd");
                    Pump(() => !Application.OpenForms.OfType<frmCashUpProperty>().Any());
                    FormDriver.Click(list, "tsCashUpProperties", "btnRefresh");
                    var grid = Field<DevExpress.XtraGrid.Views.Grid.GridView>(list, "gvCashUpProperties");
                    Assert.Contains("T1", Enumerable.Range(0, grid.RowCount).Select(i => ((CashUpPropertyVO)grid.GetRow(i)).Code));
                });

            Assert.True(showsInvoices);
            var till = new CashUpPropertyDAO().GetCashupPropertiesBy("T1").Single();
            // The cash up's voucher takes the date of its voucher type (made with the till's type),
            // set on Voucher Types to January 2023 (the ledger refuses later credits).
            Accounting.AccountingSteps.RunFromMenu<AccountsProj.Accounts.frmVoucherPropertyIndex>("frmVoucherPropertyIndex", new FormDriver().On("frmVoucherPropertyItem", f =>
                {
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtVoucherDate").DateTime = new DateTime(2023, 1, 20);
                    FormDriver.Click(f, "tsItem", "btnSave");
                }), index =>
                {
                    Accounting.AccountingSteps.FocusRow<VoucherPropertiesVO>(index, "gvVoucherPropertyIndex", o => o.VoucherKind == VoucherVO.VoucherKinds.EntryVoucherCashUp);
                    FormDriver.Click(index, "tsVoucherPropertyIndex", "btnEdit");
                });
            CashUpVO cashUp = null;
            seen = Drive<frmCashUp>(new FormDriver(), () => new frmCashUp().CashUpShow(new CashUpPropertyDAO().GetById(till.Id)), form =>
            {
                Invoke(form, "btnCalculate_Click", form, EventArgs.Empty);
                Field<NumericUpDown>(form, "numAmountReceived").Value = 25;
                FormDriver.Click(form, "tsCashUp", "btnSave");
                Pump(() => Field<CashUpVO>(form, "_cashUp").Id != Guid.Empty);
                cashUp = Field<CashUpVO>(form, "_cashUp");
            });
            Assert.Equal(28m, cashUp.SalesTotal);
            Assert.Equal(28m, cashUp.CashTotal);
            RepositoryBase.SessionClear();
            Assert.Empty(new InvoiceDAO().GetInvoicesByCashier(_cashier, false, false, DateTime.Now, null, InvoiceVO.Kinds.SAL, false));
            Assert.Equal(sale.Id, Assert.Single(new InvoiceDAO().GetInvoicesByCashier(_cashier, true, false, DateTime.Now, null, InvoiceVO.Kinds.SAL, false)).Id);
            // 25 received of the 28: Dr the safe 25 and the cashier's shortage 3, Cr the till the sale was paid into 28.
            Assert.Equal(new[] { (25m, 0m) }, Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(safe).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { (3m, 0m) }, Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(_cashier.CashShortage).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Contains(Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(_cash), o => o.LocalCredit == 28m);
        }

        [Fact]
        public void CardPaymentDeclinedByTheTerminalLeavesTheSaleOpen()
        {
            var cup = item("CUP", 7);
            var property = new InvoicePropertiesVO { Code = "CARD", LocalName = "بطاقة", EnglishName = "Card till", InvoiceKind = InvoiceVO.Kinds.SellingStore, IsPointOfSale = true, Currency = _local, Store = _store, AccountDebit = _cash, AccountCredit = _sales, AccountCreditCard = _cash, EnableCardMachine = true, TerminalId = "T-1" };
            new StoreDAO().Persist(property);
            RepositoryBase.SessionClear();
            bool payOffered = false;

            var seen = Drive<frmPointOfSale>(new FormDriver().On("frmCreditCardPayment", f =>
                {
                    // The terminal's answer came while the dialog loaded: Pay by hand is offered again.
                    payOffered = Field<Control>(f, "btnPay").Enabled;
                    Invoke(f, "btnCancel_Click", null, EventArgs.Empty);
                }),
                () => new frmPointOfSale().ShowForm(new InvoicePropertiesDAO().GetBy(property.Id)),
                pos =>
                {
                    Field<DevExpress.XtraEditors.SearchControl>(pos, "searchControl").Text = "CUP";
                    Invoke(pos, "searchControl_KeyDown", pos, new KeyEventArgs(Keys.Return));
                    Invoke(pos, "btnCard_ElementClick", pos, null);
                    Assert.Equal(7m, decimal.Parse(Field<Control>(pos, "tbTotal").Text));
                });

            Assert.True(payOffered, string.Join(" | ", seen));
            Assert.False(frmCreditCardPayment.isPaid);
            RepositoryBase.SessionClear();
            Assert.Equal(1, new InvoiceDAO().GetLastInvoiceNumber(property.Id));
        }

        [Fact]
        public void SalePaidByCardPostsToTheCardAccount()
        {
            item("TEA", 9);
            var accountFDM = new AccountFDM();
            AccountVO card = account(accountFDM, accountFDM.GetBy(AccountVO.NodeTypes.Main, "Assets").First(), "Card");
            // The default point-of-sale type, given its store and accounts, its card account among them, on Invoice Types.
            var property = Enterprise.Tests.Store.StoreSteps.EditType(o => o.IsPointOfSale && !o.IsTouchScreen && o.IsDefault == 1, Enterprise.Tests.Store.StoreSteps.Store(_store),
                ("stbAccountClient", _cash), ("stbAccountCompany", _sales), ("stbAccountCreditCard", card));
            Drive<frmPointOfSale>(new FormDriver().On("frmCreditCardPayment", f =>
                {
                    Field<Control>(f, "tbCreditCardNumber").Text = "4111111111111111";
                    Invoke(f, "btnPay_Click", null, EventArgs.Empty);
                }),
                () => new frmPointOfSale().ShowForm(new InvoicePropertiesDAO().GetBy(property.Id)),
                pos =>
                {
                    Field<WinControls.WinDateTime>(pos, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                    Field<DevExpress.XtraEditors.SearchControl>(pos, "searchControl").Text = "TEA";
                    Invoke(pos, "searchControl_KeyDown", pos, new KeyEventArgs(Keys.Return));
                    Invoke(pos, "btnCard_ElementClick", pos, null);
                });
            Assert.Equal(new[] { (9m, 0m) }, Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(card).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Contains(Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(_sales), o => o.LocalCredit == 9m);
        }

        /// <summary>
        /// Multi Payment - F4 by a second cashier (its sale kept out of the other tests' cash up), a
        /// customer picked, cash 20 and card 8 (no bank): Dr the cashier's cash sale account 20, Dr
        /// the card account 8, Cr Sales 28.
        /// </summary>
        [Fact]
        public void MultiPaymentSalePostsCashAndCardToTheirAccounts()
        {
            item("RICE", 10);
            item("SUGAR", 8);
            var customer = Accounting.AccountingFormTests.NewCustomer("Walk-in", 10009);
            var accountFDM = new AccountFDM();
            var root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Assets").First();
            AccountVO counter = account(accountFDM, root, "Counter"), visa = account(accountFDM, root, "Visa"), income = account(accountFDM, root, "Grocery Income");
            var property = Enterprise.Tests.Store.StoreSteps.EditType(o => o.IsPointOfSale && !o.IsTouchScreen && o.IsDefault == 1, Enterprise.Tests.Store.StoreSteps.Store(_store),
                ("stbAccountClient", _cash), ("stbAccountCompany", income), ("stbAccountCreditCard", visa));
            var second = new UserVO { LocalName = "كاشير 2", EnglishName = "Cashier 2", UserName = "cashier2", Password = "1", UserType = UserVO.UserTypes.Admin, CashSale = counter, Branch = _cashier.Branch };
            new UserDAO().Persist(second);
            AppBaseEntity.UserCurrentStatic = second;
            try
            {
                Drive<frmPointOfSale>(new FormDriver().On("frmAccountingShow", f =>
                    {
                        Pump(() => Enterprise.Tests.Store.StoreSteps.Focus(Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSelect"), o => ((CustomerSupplierVO)o).Id == customer.Id));
                        Invoke(f, "SelectedItem");
                    }).On("frmMultiPayment", f =>
                    {
                        Field<TextBox>(f, "tbCustomerCashPaid").Text = "20";
                        Field<TextBox>(f, "tbCardAmount").Text = "8";
                        Invoke(f, "btnPay_Click", null, EventArgs.Empty);
                    }),
                    () => new frmPointOfSale().ShowForm(new InvoicePropertiesDAO().GetBy(property.Id)),
                    pos =>
                    {
                        Field<WinControls.WinDateTime>(pos, "dtInvoiceDate").Value = new DateTime(2023, 1, 21);
                        foreach (var code in new[] { "RICE", "RICE", "SUGAR" })
                        {
                            Field<DevExpress.XtraEditors.SearchControl>(pos, "searchControl").Text = code;
                            Invoke(pos, "searchControl_KeyDown", pos, new KeyEventArgs(Keys.Return));
                        }
                        Assert.Equal(28m, decimal.Parse(Field<Control>(pos, "tbTotal").Text));
                        Invoke(pos, "btnMultiPayment_ElementClick", pos, null);
                    });
            }
            finally { AppBaseEntity.UserCurrentStatic = _cashier; }
            Assert.Equal(new[] { (20m, 0m) }, Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(counter).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { (8m, 0m) }, Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(visa).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { (0m, 28m) }, Enterprise.Tests.Store.SalesInvoiceFormTests.Ledger(income).Select(o => (o.LocalDebit, o.LocalCredit)));
        }
    }
}
