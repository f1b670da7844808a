using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AccountsProj.Store.Manufacturing;
using AppMain.Commons;
using Data;
using Data.DAO;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using FDM.Accounts;
using FDM.Store;
using Data.VO.Store.Manufacturing;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using NHibernate.Linq;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Store
{
    /// <summary>
    /// A manufacturing invoice typed into frmManufacturingInvoice as frmRunForm opens it, under the
    /// default manufacturing type that frmManufacturingProperties makes: the product code typed into
    /// the product grid brings in its raw items, the quantity scales them, Save posts both invoices;
    /// the raw items' balances go down and the product's goes up; a raw item marked NoSaleZeroBalance
    /// without enough stock makes InvoiceBE refuse the whole manufacturing invoice.
    /// </summary>
    public class ManufacturingFormTests : IClassFixture<TestDatabase>
    {
        static ItemAttributeVO _unit, _class;
        static StoreVO _main;
        static AccountVO _cash, _sales;
        static CurrencyVO _local;
        static BranchVO _company;
        static InvoicePropertiesVO _purchases;

        public ManufacturingFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            if (_company != null)
            {
                AppBaseEntity.UserCurrentStatic.Company = _company;
                return;
            }
            var user = new UserVO { LocalName = "بائع", EnglishName = "Seller", UserName = "seller", Password = "1", UserType = UserVO.UserTypes.Admin };
            new UserDAO().Persist(user);
            _company = new BranchVO { Code = "C1", LocalName = "الشركة", EnglishName = "Sample Trading", Type = BranchVO.Types.Company, TaxNumber = "300000000000003" };
            new UserDAO().Persist(_company);
            // As the login (UserBE) does: the signed-in user carries the company.
            user.Company = _company;
            AppBaseEntity.UserCurrentStatic = user;
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc);
            new UserDAO().Persist(new global::Data.VO.Settings.TaxSettingVO { TaxEnable = true, LockTransactions = new DateTime(2000, 1, 1) });
            // The local currency of the new-company wizard.
            _local = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetNewAccount(null);
            root.LocalName = root.EnglishName = "Ledger";
            root.Type = AccountVO.NodeTypes.Main;
            accountFDM.Persist(root);
            root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            _cash = account(accountFDM, root, "Cash");
            _sales = account(accountFDM, root, "Sales");
            var storeDao = new StoreDAO();
            _unit = new ItemAttributeVO { Code = 1, LocalName = "حبة", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            storeDao.Persist(_unit);
            _class = new ItemAttributeVO { Code = 2, LocalName = "بضاعة", EnglishName = "Goods", Kind = ItemAttributeVO.Kinds.Class };
            storeDao.Persist(_class);
            // Not marked main, as the store screen makes it: the lines take the store given on the types.
            _main = new StoreVO { Code = "1", Number = 1, LocalName = "الرئيسي", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub };
            storeDao.Persist(_main);
        }

        static AccountVO account(AccountFDM fdm, AccountVO root, string name)
        {
            AccountVO account = fdm.GetNewAccount(root);
            account.LocalName = account.EnglishName = name;
            fdm.Persist(account);
            return fdm.GetBy(AccountVO.NodeTypes.Sub, name).First();
        }

        static ItemVO item(string code)
        {
            var item = new ItemVO { Code = code, Number = code, LocalName = code, EnglishName = code, SalePrice = 10, PurchasePrice = 4, ItemClass = _class, SaleAccount = _sales, CostAccount = _sales };
            item.Units.Add(new ItemUnitVO { Item = item, Unit = _unit, ConversionRate = 1, SalePrice = 10, PurchasePrice = 4 });
            new StoreDAO().Persist(item);
            return item;
        }

        static void TypeCell(GridView grid, int row, string column, object text)
        {
            grid.FocusedRowHandle = row;
            grid.FocusedColumn = grid.Columns[column];
            grid.ShowEditor();
            grid.EditingValue = text;
            var editor = (Control)grid.ActiveEditor;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(Keys.Return) });
            grid.CloseEditor();
            Application.DoEvents();
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(done(), "timed out");
        }

        static decimal Balance(ItemVO item)
        {
            return new InvoiceItemMovementDAO().GetItemBalance(new List<Guid> { item.Id }).FirstOrDefault(o => o.Key == item.Id).Value;
        }

        /// <summary>
        /// The default purchase and sale types marked for manufacturing with their store and accounts on
        /// their screen, then picked on the default manufacturing type (made by Manufacturing Types'
        /// first opening) through its boxes' lists.
        /// </summary>
        static InvoicePropertiesVO types()
        {
            Action<Form> manufacturing = f => { StoreSteps.Store(_main)(f); Field<CheckBox>(f, "cbIsManufacturing").Checked = true; };
            var purchase = StoreSteps.EditType(o => o.InvoiceKind == InvoiceVO.Kinds.Purchase, manufacturing, ("stbAccountClient", _cash), ("stbAccountCompany", _sales));
            var sale = StoreSteps.EditType(o => o.InvoiceKind == InvoiceVO.Kinds.Sale && !o.IsPointOfSale, manufacturing, ("stbAccountClient", _cash), ("stbAccountCompany", _sales));
            var picks = new Queue<InvoicePropertiesVO>(new[] { sale, purchase });
            var driver = new FormDriver().KeepOpen("frmManufacturingProperties").On("frmServerSelect", f =>
            {
                var grid = Field<GridView>(f, "gvSelect");
                var pick = picks.Dequeue();
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => ((InvoicePropertiesVO)grid.GetRow(i)).Id == pick.Id);
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            }).On("frmManufacturingProperty", f =>
            {
                foreach (var box in new[] { Field<WinButtonEdit>(f, "stbInvoiceSaleProperty"), Field<WinButtonEdit>(f, "stbInvoicePurchaseProperty") })
                {
                    box.Text = "";
                    box.PerformClick(box.Properties.Buttons[0]);
                }
                FormDriver.Click(f, "tsManufacturingProperty", "btnSave");
                for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                f.Close();
            });
            // The saved message shows on the main window (AppHelper.GetDashBoardForm).
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800, Name = "frmDashBoard" };
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmManufacturingProperties", host);
                var index = Application.OpenForms.OfType<frmManufacturingProperties>().Last();
                try
                {
                    Field<GridView>(index, "gvManufacturingProperties").FocusedRowHandle = 0;
                    FormDriver.Click(index, "tsManufacturingProperties", "btnEdit");
                }
                finally { index.Close(); host.Close(); }
            });
            host.Dispose();
            Assert.True(picks.Count == 0 && driver.Closed.Any(o => o.Contains("Saved successfully")), string.Join(" | ", driver.Closed));
            return purchase;
        }

        /// <summary>
        /// A product of two raw items (4 and 2 a piece), each bought 20 through a purchase invoice.
        /// </summary>
        static ItemVO[] product(string code, bool noSaleZeroBalance = false, string first = "W", decimal firstQuantity = 4, string second = "G", decimal secondQuantity = 2)
        {
            _purchases = _purchases ?? types();
            ItemVO wood = item(first == "W" ? code + first : first), glue = item(second == "G" ? code + second : second), chair = item(code);
            wood.NoSaleZeroBalance = noSaleZeroBalance;
            new StoreDAO().Persist(wood);
            chair.ItemRaws.Add(new ItemRawVO { Item = wood, ItemParent = chair, Unit = _unit, Quantity = firstQuantity, ItemPrice = 4 });
            chair.ItemRaws.Add(new ItemRawVO { Item = glue, ItemParent = chair, Unit = _unit, Quantity = secondQuantity, ItemPrice = 4 });
            new StoreDAO().Persist(chair);
            foreach (var raw in new[] { wood, glue })
                Assert.Contains(SalesInvoiceFormTests.Save(_purchases, new[] { (raw.Code, 20m) }), o => o.Contains("Saved successfully"));
            return new[] { wood, glue, chair };
        }

        /// <summary>
        /// Opens frmManufacturingInvoice as frmRunForm does, types the product code and quantity into the
        /// product grid (and the date, when given) after picking the entry's store (when given) and
        /// clicks Save; returns what the driver closed.
        /// </summary>
        static List<string> Manufacture(string code, decimal quantity, DateTime? date = null, StoreVO store = null)
        {
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmManufacturingInvoice");
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmManufacturingInvoice", host);
                var form = Application.OpenForms.OfType<frmManufacturingInvoice>().Last();
                try
                {
                    var grid = Field<GridView>(form, "gvPurchaseInvoice");
                    WaitFor(() => grid.RowCount > 0);
                    // Posted in January 2023 (the ledger refuses later credits: TeacherVO.SetCredit).
                    Field<WinControls.WinDateTime>(form, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                    // The line's store picked in its own editor before the item is typed.
                    TypeCell(grid, 0, "Store", _main.Id);
                    Assert.Equal(_main.Id, ((InvoiceItemVO)grid.GetRow(0)).Store.Id);
                    if (store != null) Field<WinLookUpEdit>(form, "cbStore").EditValue = store.Id;
                    TypeCell(grid, 0, "Code", code);
                    TypeCell(grid, 0, "Quantity", quantity);
                    if (date != null) Field<WinDateTime>(form, "dtInvoiceDate").Value = date.Value;
                    var tools = Field<ToolStrip>(form, "tsManufacturingInvoice");
                    tools.Items["btnSave"].PerformClick();
                    // A refusal shows an alert, which the driver closes on its next tick.
                    var shown = DateTime.Now.AddSeconds(1);
                    WaitFor(() => tools.Enabled && DateTime.Now > shown);
                }
                finally { form.Close(); host.Close(); }
            });
            host.Dispose();
            return driver.Closed;
        }

        static int Saved(ItemVO product)
        {
            RepositoryBase.SessionClear();
            return RepositoryBase.Session.Query<InvoiceItemVO>().Count(o => o.Item.Id == product.Id);
        }

        [Fact]
        public void ManufacturingInvoiceConsumesTheRawItemsAndBringsInTheProduct()
        {
            ItemVO[] items = product("CHAIR");
            var closed = Manufacture("CHAIR", 3, new DateTime(2023, 1, 16));
            Assert.True(Saved(items[2]) == 1, string.Join(" | ", closed));
            Assert.Equal(new[] { 20m - 3 * 4, 20m - 3 * 2, 3m }, items.Select(Balance));
            // Both halves, the product brought in and the raw items consumed, on the date typed.
            var made = RepositoryBase.Session.Query<ManufacturingInvoiceVO>().ToList().Single(o => o.PurchaseInvoice.InvoiceItems.Any(i => i.Item?.Id == items[2].Id));
            Assert.Equal(new[] { new DateTime(2023, 1, 16), new DateTime(2023, 1, 16) }, new[] { made.PurchaseInvoice.InvoiceDate.Date, made.SaleInvoice.InvoiceDate.Date });
        }

        [Fact]
        public void ManufacturingEntryPostsItsConsumption()
        {
            ItemVO[] items = product("PUDDING", false, "RICE", 2, "SUGAR", 1);
            Manufacture("PUDDING", 1, new DateTime(2023, 1, 25));
            Assert.Equal(new[] { 18m, 19m, 1m }, items.Select(Balance));
            var made = RepositoryBase.Session.Query<ManufacturingInvoiceVO>().ToList().Single(o => o.PurchaseInvoice.InvoiceItems.Any(i => i.Item?.Id == items[2].Id));
            // The consumption (Rice 2 + Sugar 1 at 4) is posted against the sale type's debit account.
            var consumption = made.SaleInvoice.Voucher;
            Assert.True(consumption.IsPost);
            Assert.Equal(12m, consumption.VoucherItems.Where(o => o.Account.Id == _sales.Id).Sum(o => o.LocalCredit));
            Assert.Equal(consumption.VoucherItems.Sum(o => o.LocalCredit), consumption.VoucherItems.Where(o => o.Account.Id == _cash.Id).Sum(o => o.LocalDebit));
        }

        [Fact]
        public void ManufacturingEntryTakesTheStorePickedOnIt()
        {
            StoreVO workshop = StoreSteps.NewStore("الورشة", "Workshop");
            ItemVO[] items = product("STOOL");
            var closed = Manufacture("STOOL", 1, new DateTime(2023, 1, 20), workshop);
            var made = RepositoryBase.Session.Query<ManufacturingInvoiceVO>().ToList().SingleOrDefault(o => o.PurchaseInvoice.InvoiceItems.Any(i => i.Item?.Id == items[2].Id));
            Assert.True(made != null, string.Join(" | ", closed));
            // The product and its raw items (filled from the bill of materials) in the store picked.
            Assert.Equal(new[] { "Workshop", "Workshop", "Workshop" }, made.PurchaseInvoice.InvoiceItems.Concat(made.SaleInvoice.InvoiceItems).Select(o => o.Store.EnglishName));
        }

        [Fact]
        public void ManufacturingIsRefusedWhenARawItemThatMayNotGoBelowZeroLacksStock()
        {
            // The refusal shows its message text, stored by the new-company wizard.
            ItemVO[] items = product("TABLE", true);
            Assert.Contains(Manufacture("TABLE", 6), o => o.Contains("The Quantity of the Item is out of stock"));
            Assert.Equal(0, Saved(items[2]));
            Assert.Equal(new[] { 20m, 20m, 0m }, items.Select(Balance));
        }
    }
}
