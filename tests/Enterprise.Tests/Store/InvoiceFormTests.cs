using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Store;
using AppMain.Commons;
using Data;
using Data.DAO;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Store;
using FDM.Accounts;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Tests.AppServer;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Store
{
    /// <summary>
    /// The stock screens under Xvfb, opened as the main window's dispatcher (frmRunForm) opens
    /// them in an MDI host: a store added and edited through frmStoreIndex / frmStoreItem, an item
    /// added and edited through frmItemIndex / frmItem; a purchase and a sales invoice typed
    /// into frmInvoice (opened for its invoice type, as the invoice-type menu does) and saved with
    /// its Save button through InvoiceFDM / InvoiceBE, their totals and tax read off the form and
    /// the item balance read back from the stock movements; an invoice with no lines refused.
    /// </summary>
    public class InvoiceFormTests : IClassFixture<TestDatabase>
    {
        static ItemAttributeVO _unit, _class;
        static StoreVO _main;
        static AccountVO _cash, _sales, _purchases;
        static TaxVO _vat;

        public InvoiceFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            if (_unit != null && new StoreDAO().GetBy(_main.Id) != null) return;
            var user = new UserVO { LocalName = "أمين", EnglishName = "Keeper", UserName = "keeper", Password = "1", UserType = UserVO.UserTypes.Admin };
            new UserDAO().Persist(user);
            AppBaseEntity.UserCurrentStatic = user;
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetNewAccount(null);
            root.LocalName = root.EnglishName = "Ledger";
            root.Type = AccountVO.NodeTypes.Main;
            accountFDM.Persist(root);
            root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            _cash = account(accountFDM, root, "Cash");
            _sales = account(accountFDM, root, "Sales");
            _purchases = account(accountFDM, root, "Purchases");
            var storeDao = new StoreDAO();
            _unit = new ItemAttributeVO { Code = 1, LocalName = "حبة", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            storeDao.Persist(_unit);
            _class = new ItemAttributeVO { Code = 2, LocalName = "بضاعة", EnglishName = "Goods", Kind = ItemAttributeVO.Kinds.Class };
            storeDao.Persist(_class);
            _main = new StoreVO { Code = "1", Number = 1, LocalName = "الرئيسي", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            storeDao.Persist(_main);
            _vat = new TaxVO { Code = "VAT", LocalName = "ضريبة", EnglishName = "VAT", TaxKind = TaxVO.TaxKinds.Sale, PercentageTax = 15, AccountTax = account(accountFDM, root, "VAT") };
            storeDao.Persist(_vat);
        }

        static AccountVO account(AccountFDM fdm, AccountVO root, string name)
        {
            AccountVO account = fdm.GetNewAccount(root);
            account.LocalName = account.EnglishName = name;
            fdm.Persist(account);
            return fdm.GetBy(AccountVO.NodeTypes.Sub, name).First();
        }

        static ItemVO Item(string code, decimal salePrice, decimal purchasePrice)
        {
            var item = new ItemVO { Code = code, Number = code, LocalName = code, EnglishName = code, SalePrice = salePrice, PurchasePrice = purchasePrice, ItemClass = _class, SaleAccount = _sales, CostAccount = _purchases };
            item.Units.Add(new ItemUnitVO { Item = item, Unit = _unit, ConversionRate = 1, SalePrice = salePrice, PurchasePrice = purchasePrice });
            new StoreDAO().Persist(item);
            return item;
        }

        static InvoicePropertiesVO Property(string code, InvoiceVO.Kinds kind)
        {
            var property = new InvoicePropertiesVO { Code = code, LocalName = code, EnglishName = code, InvoiceKind = kind, IsDefault = 1, IsPost = true, Store = _main, DefaultTax = _vat, AccountDebit = kind == InvoiceVO.Kinds.Sale ? _cash : _purchases, AccountCredit = kind == InvoiceVO.Kinds.Sale ? _sales : _cash };
            new StoreDAO().Persist(property);
            return property;
        }

        static decimal Balance(ItemVO item)
        {
            return new InvoiceItemMovementDAO().GetItemBalance(new List<Guid> { item.Id }).FirstOrDefault(o => o.Key == item.Id).Value;
        }

        /// <summary>Types text into the cell of the invoice grid and presses Enter in its editor.</summary>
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

        /// <summary>
        /// Opens frmInvoice for the invoice type through frmRunForm, types each (code, quantity)
        /// line into its grid and saves it; hands the form to check before it closes.
        /// </summary>
        static List<string> SaveInvoice(InvoicePropertiesVO property, (string code, decimal quantity)[] lines, Action<frmInvoice> check)
        {
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmInvoice");
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmInvoice", host, property.Id);
                var invoice = Application.OpenForms.OfType<frmInvoice>().Last();
                try
                {
                    var grid = Field<GridView>(invoice, "gridViewInvoice");
                    WaitFor(() => invoice._invoice != null && grid.RowCount > 0 && !Field<bool>(invoice, "cbTypeSkip"));
                    for (int i = 0; i < lines.Length; i++)
                    {
                        TypeCell(grid, i, "Code", lines[i].code);
                        TypeCell(grid, i, "Quantity", lines[i].quantity);
                    }
                    FormDriver.Click(invoice, "tsInvoice", "btnSave");
                    WaitFor(() => !Field<bool>(invoice, "_requestIsSent"));
                    check(invoice);
                }
                finally { invoice.Close(); host.Close(); }
            });
            host.Dispose();
            return driver.Closed;
        }

        static decimal Number(frmInvoice invoice, string box)
        {
            return Convert.ToDecimal(Field<WinTextBox>(invoice, box).Text);
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Pumps messages until done holds (or 30 s pass).</summary>
        static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(done(), "timed out");
        }

        /// <summary>Runs steps with an MDI main window where frmRunForm opens entry.</summary>
        static FormDriver RunEntry<T>(string entry, Action<T> steps, FormDriver driver = null) where T : Form
        {
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            driver = (driver ?? new FormDriver()).KeepOpen(typeof(T).Name);
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm(entry, host);
                Application.DoEvents();
                var screen = Application.OpenForms.OfType<T>().Last();
                try { steps(screen); }
                finally { screen.Close(); host.Close(); }
            });
            host.Dispose();
            return driver;
        }

        static IEnumerable<TreeListNode> Nodes(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (var child in Nodes(node.Nodes)) yield return child;
            }
        }

        [Fact]
        public void StoresAreAddedAndEditedThroughTheStoreScreens()
        {
            var dao = new StoreDAO();
            RunEntry<frmStoreIndex>("frmStoreIndex", index =>
            {
                FormDriver.Click(index, "tsIndex", "btnAdd");
            }, new FormDriver().On("frmStoreItem", item =>
            {
                Field<WinTextBox>(item, "tbLocalName").Text = "المستودع الشمالي";
                Field<WinTextBox>(item, "tbEnglishName").Text = "North";
                Field<WinComboBox>(item, "cbType").SelectedValue = StoreVO.NodeTypes.Sub;
                FormDriver.Click(item, "tsStore", "btnSave");
                WaitFor(() => dao.GetMainBy("", StoreVO.Kinds.Store).Any(o => o.EnglishName == "North"));
                item.Close();
            }));
            var north = dao.GetMainBy("", StoreVO.Kinds.Store).Single(o => o.EnglishName == "North");

            RunEntry<frmStoreIndex>("frmStoreIndex", index =>
            {
                var grid = Field<GridView>(index, "gvIndex");
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((StoreVO)grid.GetRow(i)).Id == north.Id);
                FormDriver.Click(index, "tsIndex", "btnEdit");
            }, new FormDriver().On("frmStoreItem", item =>
            {
                Field<WinTextBox>(item, "tbEnglishName").Text = "North Depot";
                FormDriver.Click(item, "tsStore", "btnSave");
                WaitFor(() => new StoreDAO().GetBy(north.Id).EnglishName == "North Depot");
                item.Close();
            }));
            Assert.Equal(StoreVO.NodeTypes.Sub, new StoreDAO().GetBy(north.Id).Type);
        }

        [Fact]
        public void ItemsAreAddedAndEditedThroughTheItemScreens()
        {
            var group = new StoreVO { Code = "7", LocalName = "عدد", EnglishName = "Tools", Kind = StoreVO.Kinds.Group, Type = StoreVO.NodeTypes.Sub };
            new StoreDAO().Persist(group);
            Func<ItemVO> saved = () => new ItemDAO().GetItemsBy(group.Id).SingleOrDefault();
            RunEntry<frmItemIndex>("frmItemIndex", index =>
            {
                var tree = Field<TreeList>(index, "tvItemList");
                tree.FocusedNode = Nodes(tree.Nodes).Single(n => (tree.GetDataRecordByNode(n) as StoreVO)?.Id == group.Id);
                FormDriver.Click(index, "tsItemIndex", "btnAdd");
                var grid = Field<GridView>(index, "gvItems");
                WaitFor(() => grid.RowCount == 1);
                FormDriver.Click(index, "tsItemIndex", "btnEdit");
            }, new FormDriver().On("frmItem", item =>
            {
                if (saved() == null)
                {
                    Field<WinTextBox>(item, "tbLocalName").Text = "مطرقة";
                    Field<WinTextBox>(item, "tbEnglishName").Text = "Hammer";
                    Field<WinTextBox>(item, "tbSalePrice").Text = "25";
                }
                else
                    Field<WinTextBox>(item, "tbSalePrice").Text = "30";
                FormDriver.Click(item, "tsItem", "btnSave");
                item.Close();
            }));
            var hammer = saved();
            Assert.Equal("Hammer", hammer.EnglishName);
            Assert.Equal("7001", hammer.Code);
            Assert.Equal(30m, hammer.SalePrice);
        }
    
        [Fact]
        public void PurchaseInvoiceSavedThroughTheFormRaisesTheItemBalance()
        {
            var box = Item("BOX", 9, 4);
            var property = Property("PUR", InvoiceVO.Kinds.Purchase);
            InvoiceVO saved = null;
            SaveInvoice(property, new[] { ("BOX", 5m) }, invoice =>
            {
                saved = invoice._invoice;
                Assert.Equal(20m, Number(invoice, "tbInvoiceTotalGross"));
                Assert.Equal(3m, Number(invoice, "tbInvoiceTaxTotal"));
                Assert.Equal(23m, Number(invoice, "tbInvoiceTotalNet"));
            });
            var stored = new InvoiceDAO().GetBy(saved.Id);
            Assert.Equal(InvoiceVO.Kinds.Purchase, stored.Kind);
            Assert.Equal(new[] { 5m }, stored.InvoiceItems.Select(o => o.Quantity));
            Assert.Equal(23m, stored.InvoiceTotalNet);
            Assert.Equal(5m, Balance(box));
            Assert.Equal(MovementTypes.Purchase, stored.Voucher.MovementType);
        }

        [Fact]
        public void SalesInvoiceSavedThroughTheFormLowersTheItemBalance()
        {
            var pen = Item("PEN", 10, 6);
            var property = Property("SAL", InvoiceVO.Kinds.Sale);
            InvoiceVO saved = null;
            SaveInvoice(property, new[] { ("PEN", 2m) }, invoice =>
            {
                saved = invoice._invoice;
                Assert.Equal(20m, Number(invoice, "tbInvoiceTotalGross"));
                Assert.Equal(3m, Number(invoice, "tbInvoiceTaxTotal"));
                Assert.Equal(23m, Number(invoice, "tbInvoiceTotalNet"));
            });
            var stored = new InvoiceDAO().GetBy(saved.Id);
            Assert.Equal(new[] { 2m }, stored.InvoiceItems.Select(o => o.Quantity));
            Assert.Equal(-2m, Balance(pen));
        }

        [Fact]
        public void InvoiceWithNoLinesIsRefused()
        {
            var property = Property("EMP", InvoiceVO.Kinds.Purchase);
            var closed = SaveInvoice(property, new (string, decimal)[0], invoice => Assert.Equal(Guid.Empty, invoice._invoice.Id));
            Assert.Contains(closed, o => o.Contains(Business.BEException.MessageNumber.NoDataSelected.ToString()) || o.StartsWith("frmMessage"));
        }

        [Fact]
        public void StockTransferMovesQuantitiesBetweenStores()
        {
            var nut = Item("NUT", 2, 1);
            var branch = new StoreVO { Code = "2", Number = 2, LocalName = "الفرع", EnglishName = "Branch", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub };
            new StoreDAO().Persist(branch);
            RunEntry<frmStockTransfer>("frmStockTransfer", transfer =>
            {
                Field<DevExpress.XtraEditors.LookUpEdit>(transfer, "lueStoreFrom").EditValue = _main.Id;
                Field<DevExpress.XtraEditors.LookUpEdit>(transfer, "lueStoreTo").EditValue = branch.Id;
                Field<Button>(transfer, "btnAddItems").PerformClick();
                var grid = Field<GridView>(transfer, "gvItems");
                TypeCell(grid, 0, "Quantity", 4m);
                FormDriver.Click(transfer, "tsTransfer", "btnSave");
            }, new FormDriver().On("frmServerSelect", select =>
            {
                var grid = Field<GridView>(select, "gvSelect");
                WaitFor(() => grid.RowCount > 0);
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((ItemVO)grid.GetRow(i)).Code == "NUT");
                Field<Button>(select, "btnAdd").PerformClick();
            }));
            var dao = new InvoiceItemMovementDAO();
            Assert.Equal(-4m, dao.GetItemBalanceBy(nut, _main));
            Assert.Equal(4m, dao.GetItemBalanceBy(nut, branch));
        }
    }
}
