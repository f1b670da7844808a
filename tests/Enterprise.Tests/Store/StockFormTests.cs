/*
 * Drives the store screens end to end against a test database. Each test opens a screen by name
 * through Run, types into its controls by reaching private fields and handlers with reflection,
 * and answers the dialogs it raises through FormDriver handlers keyed by form name. A save is
 * observed through the messages the driver closed, and the result is then read back through the
 * DAO and FDM classes. The seed records live in static fields and are made once per database, so
 * each test gives its items their own codes.
 */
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
using Data.VO.Store.StockTransfer;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using FDM.Store;
using Xunit;

namespace Enterprise.Tests.Store
{
    /// <summary>
    /// The item, store and stock transfer screens as frmRunForm opens them: an item added and
    /// edited through frmItemIndex / frmItem, a store through frmStoreIndex / frmStoreItem, and a
    /// transfer of a type listed by frmStockTransferPropertyIndex typed into frmStockTransfer
    /// after a purchase (InvoiceFDM) put the stock in; the balance per store read back from the
    /// movements, the transfer reopened from frmStockTransferIndex and edited; items imported
    /// from a ClosedXML sheet through frmItemImport from the item list. Then the rules they rest
    /// on: a transfer within one store, an item without a local name or with a taken code.
    /// </summary>
    public class StockFormTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// Seed records shared by the tests of this class. They are static because xUnit builds a
        /// new instance for each test, and the constructor reads _main to tell whether the seed
        /// already exists.
        /// </summary>
        static StoreVO _main, _shop, _group;
        static ItemAttributeVO _unit, _class;
        static AccountVO _cash, _purchases;
        static CurrencyVO _local;
        static TaxVO _vat;

        /// <summary>
        /// Runs before each test. Seeding happens only when _main is unset or no longer found in
        /// the current database, so a fresh TestDatabase is seeded again while later tests on the
        /// same database reuse its rows.
        /// </summary>
        public StockFormTests(TestDatabase database)
        {
            // Checks that the fixture's connection is Connection.CurrentConnection before anything
            // is written.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            if (_main != null && new StoreDAO().GetBy(_main.Id) != null) return;
            AppBaseEntity.RightToLeft = false;
            // An admin user is stored and set as AppBaseEntity.UserCurrentStatic before any FDM
            // call below.
            var user = new UserVO { LocalName = "أمين", EnglishName = "Keeper", UserName = "keeper", Password = "1", UserType = UserVO.UserTypes.Admin };
            new UserDAO().Persist(user);
            AppBaseEntity.UserCurrentStatic = user;
            // Invoice settings come from the settings tests' helper, with the Periodc inventory
            // system, before any invoice is made.
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc);
            // Tax settings are stored through UserDAO.Persist with tax enabled and a
            // LockTransactions date earlier than every document date the tests use.
            new UserDAO().Persist(new global::Data.VO.Settings.TaxSettingVO { TaxEnable = true, LockTransactions = new DateTime(2000, 1, 1) });
            // The local currency of the new-company wizard.
            _local = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            var accountFDM = new AccountFDM();
            // The root is persisted and then read back by type and name, and that stored record is
            // the parent every call to account hangs accounts under.
            AccountVO root = accountFDM.GetNewAccount(null);
            root.LocalName = root.EnglishName = "Ledger";
            root.Type = AccountVO.NodeTypes.Main;
            accountFDM.Persist(root);
            root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            _cash = account(accountFDM, root, "Cash");
            _purchases = account(accountFDM, root, "Purchases");
            var storeDao = new StoreDAO();
            // Units and classes share ItemAttributeVO and are told apart by Kind.
            _unit = new ItemAttributeVO { Code = 1, LocalName = "حبة", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            storeDao.Persist(_unit);
            _class = new ItemAttributeVO { Code = 2, LocalName = "بضاعة", EnglishName = "Goods", Kind = ItemAttributeVO.Kinds.Class };
            storeDao.Persist(_class);
            // _main and _shop are the two stores of kind Store that take part in transfers, and
            // _main is flagged IsMain. _group has Kind Group: stockItem and the item screens file
            // items under it, and its Code "7" is the GroupCode named on the import sheet.
            _main = new StoreVO { Code = "1", Number = 1, LocalName = "الرئيسي", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            storeDao.Persist(_main);
            _shop = new StoreVO { Code = "2", Number = 2, LocalName = "المعرض", EnglishName = "Shop", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub };
            storeDao.Persist(_shop);
            _group = new StoreVO { Code = "7", Number = 7, LocalName = "مواد", EnglishName = "Goods", Kind = StoreVO.Kinds.Group, Type = StoreVO.NodeTypes.Sub };
            storeDao.Persist(_group);
            // The VAT's tax account is made on the spot under the root, so the seed holds three
            // sub accounts: Cash, Purchases and VAT.
            _vat = new TaxVO { Code = "VAT", LocalName = "ضريبة", EnglishName = "VAT", TaxKind = TaxVO.TaxKinds.Sale, PercentageTax = 15, AccountTax = account(accountFDM, root, "VAT") };
            storeDao.Persist(_vat);
        }

        /// <summary>
        /// Adds a sub account under root and returns the stored copy, found by type and name. First
        /// picks one record if names repeat, so callers pass names not used before, such as Cash,
        /// Purchases, VAT, Shop stock and Main stock.
        /// </summary>
        static AccountVO account(AccountFDM fdm, AccountVO root, string name)
        {
            AccountVO account = fdm.GetNewAccount(root);
            account.LocalName = account.EnglishName = name;
            fdm.Persist(account);
            return fdm.GetBy(AccountVO.NodeTypes.Sub, name).First();
        }

        /// <summary>
        /// Reads an instance field, public or not, declared on the runtime type of owner; the tests
        /// reach screen controls this way by name. A wrong name makes GetField return null and
        /// GetValue throw a NullReferenceException, and a wrong T throws an InvalidCastException.
        /// These flags do not find private fields declared on a base class.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Pumps the Windows message loop for about ms milliseconds, calling Application.DoEvents
        /// and then sleeping 20 ms each round. This lets the clicks, dialogs and handlers a screen
        /// queued run before the test reads the result. With the default of 300 the loop makes
        /// about 15 rounds.
        /// </summary>
        static void Wait(int ms = 300)
        {
            for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>
        /// Clicks the item keyed button on the ToolStrip field named strip, then waits the default
        /// 300 ms so the save or the screen it opened can settle. An unknown button name makes
        /// Items return null and PerformClick throw.
        /// </summary>
        static void Click(Form form, string strip, string button)
        {
            Field<ToolStrip>(form, strip).Items[button].PerformClick();
            Wait();
        }

        /// <summary>
        /// Flattens a tree level depth first, each node before its descendants, so that Single can
        /// find a node at any depth. The tests use it to focus the _group node in the item tree.
        /// </summary>
        static IEnumerable<TreeListNode> nodes(IEnumerable<TreeListNode> level)
        {
            return level.SelectMany(n => new[] { n }.Concat(nodes(n.Nodes)));
        }

        /// <summary>
        /// Opens formName through frmRunForm in an MDI main window and hands the screen of type T
        /// to work; returns what the driver closed (message boxes).
        /// </summary>
        static List<string> Run<T>(FormDriver driver, string formName, Action<T> work, Guid propertyId = new Guid()) where T : Form
        {
            // An MDI container of 1100 by 750 is the parent that frmRunForm opens the screen into.
            var main = new Form { IsMdiContainer = true, Width = 1100, Height = 750 };
            // The screen type's own name is handed to KeepOpen, the same call other tests make for
            // frmStockTransfer and frmItemImport when they work on those screens themselves.
            driver.KeepOpen(typeof(T).Name).Run(main, () =>
            {
                try
                {
                    new frmRunForm().ShowForm(formName, main, propertyId);
                    // Last takes the most recently added screen of type T when more than one is
                    // open.
                    work(Application.OpenForms.OfType<T>().Last());
                }
                finally
                {
                    // The finally closes every open T and the main window even when work throws or
                    // an assertion fails, so the next test starts without leftover screens. ToList
                    // copies OpenForms first because closing forms changes that collection while
                    // it is walked.
                    foreach (Form f in Application.OpenForms.OfType<T>().ToList()) f.Close();
                    main.Close();
                }
            });
            // main is disposed only after the driver has finished, and the closed messages go back
            // to the caller for checks such as "Saved successfully".
            main.Dispose();
            return driver.Closed;
        }

        /// <summary>
        /// Stores an item whose code also serves as its number and both names, priced 9 to sell and
        /// 4 to buy, filed under _group with one Piece unit at conversion rate 1. The code must be
        /// new to the database, so each test passes its own.
        /// </summary>
        static ItemVO stockItem(string code)
        {
            var item = new ItemVO { Code = code, Number = code, LocalName = code, EnglishName = code, SalePrice = 9, PurchasePrice = 4, ItemGroup = _group, ItemClass = _class, SaleAccount = _purchases, CostAccount = _purchases };
            item.Units.Add(new ItemUnitVO { Item = item, Unit = _unit, ConversionRate = 1, SalePrice = 9, PurchasePrice = 4 });
            new StoreDAO().Persist(item);
            return item;
        }

        /// <summary>A posted purchase of quantity of item into the main store, saved through InvoiceFDM.</summary>
        static void purchase(ItemVO item, decimal quantity)
        {
            // Each item gets its own posted purchase type, coded PUR plus the item code, so the
            // type code stays unique as long as the item codes do. The lines go into _main.
            var property = new InvoicePropertiesVO { Code = "PUR" + item.Code, LocalName = "PUR" + item.Code, EnglishName = "PUR" + item.Code, InvoiceKind = InvoiceVO.Kinds.Purchase, IsPost = true, Currency = _local, Store = _main, DefaultTax = _vat, AccountDebit = _purchases, AccountCredit = _cash };
            new StoreDAO().Persist(property);
            var fdm = new InvoiceFDM();
            // GetNewInvoice returns an invoice with a first line, which is filled here with
            // quantity at 4 each. For example, purchase(box, 10) leaves a balance of 10 in _main.
            InvoiceVO invoice = fdm.GetNewInvoice(property);
            var line = invoice.InvoiceItems[0];
            line.Item = item;
            line.Unit = _unit;
            line.Store = _main;
            line.Quantity = quantity;
            line.ItemPrice = 4;
            invoice.InvoiceDate = new DateTime(2023, 1, 10);
            fdm.Persist(invoice);
        }

        /// <summary>
        /// A new transfer of property typed into frmStockTransfer as the transfer-type menu opens
        /// it: the stores chosen, the item picked through its item selection, the quantity typed
        /// into the line, then saved. Returns what the driver closed.
        /// </summary>
        static List<string> transfer(StockTransferPropertyVO property, ItemVO item, StoreVO from, StoreVO to, decimal quantity, Action<frmStockTransfer> more = null)
        {
            // When the item selection opens, the row whose item code matches is focused and the
            // form's private SelectedItem is invoked, as picking the row would. The assertion
            // fails if the item is not offered.
            var driver = new FormDriver().On("frmServerSelect", f =>
            {
                Assert.True(StoreSteps.Focus(Field<GridView>(f, "gvSelect"), o => ((ItemVO)o).Code == item.Code), item.Code + " is not offered");
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            });
            // The transfer type reaches the screen as the property id that frmRunForm passes to
            // ShowForm.
            return Run<frmStockTransfer>(driver, "frmStockTransfer", form =>
            {
                // Waits so the screen can finish loading before its store lookups are set by store
                // id.
                Wait();
                Field<DevExpress.XtraEditors.LookUpEdit>(form, "lueStoreFrom").EditValue = from.Id;
                Field<DevExpress.XtraEditors.LookUpEdit>(form, "lueStoreTo").EditValue = to.Id;
                // btnAddItems opens the selection answered above, and exactly one line must
                // result.
                Field<Button>(form, "btnAddItems").PerformClick();
                var grid = Field<GridView>(form, "gvItems");
                Assert.Equal(1, grid.RowCount);
                // ShowEditor, EditingValue and CloseEditor go through the cell editor the way
                // typing does, so the quantity is committed into row 0.
                grid.FocusedRowHandle = 0;
                grid.FocusedColumn = grid.Columns["Quantity"];
                grid.ShowEditor();
                grid.EditingValue = quantity;
                grid.CloseEditor();
                // more runs after the quantity is typed and before the save, which lets a test set
                // a date or price, or save more than once.
                more?.Invoke(form);
                Click(form, "tsTransfer", "btnSave");
            }, property.Id);
        }

        static decimal balance(ItemVO item, StoreVO store)
        {
            return new InvoiceItemMovementDAO().GetItemBalanceBy(item, store);
        }

        [Fact]
        public void ItemAddedAndEditedThroughItsIndex()
        {
            // Each opening of frmItem takes the next queued step: the first adds the item and the
            // second edits it. A third opening would throw from Dequeue on the empty queue, and
            // Assert.Empty(work) below fails if fewer than two openings ran.
            var driver = new FormDriver();
            var work = new Queue<Action<Form>>();
            driver.On("frmItem", f => work.Dequeue()(f));
            work.Enqueue(f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = "قلم";
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Pen";
                FormDriver.Find<TextBox>(f, "tbSalePrice").Text = "12";
                // The unit is given on the item's own screen: Add, then the unit picked in the units grid.
                Field<Button>(f, "btnUnitAdd").PerformClick();
                var units = Field<GridView>(f, "gridViewItemUnit");
                units.FocusedRowHandle = 0;
                units.FocusedColumn = units.Columns.ColumnByFieldName("Unit");
                units.ShowEditor();
                // The lookup's own data source holds the unit attributes. Single picks the seeded
                // Piece by id and throws if it is absent or listed twice.
                units.EditingValue = ((IList<ItemAttributeVO>)((DevExpress.XtraEditors.LookUpEdit)units.ActiveEditor).Properties.DataSource).Single(o => o.Id == _unit.Id);
                units.CloseEditor();
                units.FocusedColumn = units.Columns.ColumnByFieldName("ConversionRate");
                units.ShowEditor();
                units.EditingValue = 1m;
                units.CloseEditor();
                Click(f, "tsItem", "btnSave");
                f.Close();
            });
            work.Enqueue(f =>
            {
                Assert.Equal("Pen", FormDriver.Find<TextBox>(f, "tbEnglishName").Text);
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Blue pen";
                FormDriver.Find<TextBox>(f, "tbSalePrice").Text = "15";
                Click(f, "tsItem", "btnSave");
                f.Close();
            });
            var closed = Run<frmItemIndex>(driver, "frmItemIndex", index =>
            {
                var tree = Field<TreeList>(index, "tvItemList");
                // The _group node is focused before Add, and the ItemGroup check below expects the
                // new item to land in that group.
                tree.FocusedNode = nodes(tree.Nodes).Single(n => (tree.GetDataRecordByNode(n) as StoreVO)?.Id == _group.Id);
                Click(index, "tsItemIndex", "btnAdd");
                var grid = Field<GridView>(index, "gvItems");
                Assert.True(StoreSteps.Focus(grid, o => ((ItemVO)o).LocalName == "قلم"), "the new item is not listed");
                Click(index, "tsItemIndex", "btnEdit");
            });
            Assert.Contains(closed, o => o.Contains("Saved successfully"));
            Assert.Empty(work);
            // The item is found by group and local name, then loaded in full by its code.
            ItemVO pen = new ItemDAO().GetItemByCode(new ItemDAO().GetBy(_group.Id, "قلم").Single().Code);
            Assert.Equal("Blue pen", pen.EnglishName);
            Assert.Equal(15m, pen.SalePrice);
            Assert.Equal(_group.Id, pen.ItemGroup.Id);
            Assert.Equal("Piece", new ItemUnitDAO().GetItemUnits(pen).Single().EnglishName);
        }

        [Fact]
        public void ClassAddedThroughItsIndexIsPickedOnANewItem()
        {
            // frmItemClassification is the name passed to frmRunForm; the screen it opens is of
            // type frmItemAttributeIndex.
            var closed = Run<frmItemAttributeIndex>(new FormDriver().On("frmItemAttribute", f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = "خدمات";
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Services";
                Click(f, "tsItemAttribute", "btnSave");
                f.Close();
            }), "frmItemClassification", index => Click(index, "tsItemAttributeIndex", "btnAdd"));
            Assert.Contains(closed, o => o.Contains("Saved successfully"));
            // A new class offers the code after the last one, however often it is opened.
            var classes = new ItemAttributeFDM();
            Assert.Equal(classes.GetNewItemAttribute(ItemAttributeVO.Kinds.Class).Code, classes.GetNewItemAttribute(ItemAttributeVO.Kinds.Class).Code);

            string picked = null;
            // This driver answers two screens. On the class selection, Services is focused and
            // picked; on the new item screen, Enter in the class box raises that selection.
            var driver = new FormDriver().On("frmServerSelect", f =>
            {
                StoreSteps.Focus(Field<GridView>(f, "gvSelect"), o => ((ItemAttributeVO)o).EnglishName == "Services");
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            }).On("frmItem", f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = "صيانة";
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Repair";
                var box = FormDriver.Find<WinControls.WinSelectionTextbox>(f, "stbItemClass");
                // OnKeyDown is protected on Control, so it is reached by reflection with a Return
                // key, as pressing Enter in the box would be.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                // The box text is kept so the test can check after Run that the pick came back to
                // the item screen.
                picked = box.Text;
                Click(f, "tsItem", "btnSave");
                f.Close();
            });
            Run<frmItemIndex>(driver, "frmItemIndex", index =>
            {
                var tree = Field<TreeList>(index, "tvItemList");
                tree.FocusedNode = nodes(tree.Nodes).Single(n => (tree.GetDataRecordByNode(n) as StoreVO)?.Id == _group.Id);
                Click(index, "tsItemIndex", "btnAdd");
            });
            Assert.Equal("Services", picked);
            ItemVO repair = new ItemDAO().GetItemByCode(new ItemDAO().GetBy(_group.Id, "صيانة").Single().Code);
            Assert.Equal("Services", repair.ItemClass.EnglishName);
        }

        [Fact]
        public void StoreAddedAndEditedThroughItsIndex()
        {
            // Same queue pattern as the item test: the first opening of frmStoreItem adds
            // Warehouse and the second edits it.
            var driver = new FormDriver();
            var work = new Queue<Action<Form>>();
            driver.On("frmStoreItem", f => work.Dequeue()(f));
            work.Enqueue(f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = "المستودع";
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Warehouse";
                // Sub is set so that the search by kind Store and type Sub at the end finds the
                // record.
                FormDriver.Find<ComboBox>(f, "cbType").SelectedValue = StoreVO.NodeTypes.Sub;
                Click(f, "tsStore", "btnSave");
                f.Close();
            });
            work.Enqueue(f =>
            {
                Assert.Equal("Warehouse", FormDriver.Find<TextBox>(f, "tbEnglishName").Text);
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Back warehouse";
                Click(f, "tsStore", "btnSave");
                f.Close();
            });
            var closed = Run<frmStoreIndex>(driver, "frmStoreIndex", index =>
            {
                var grid = Field<GridView>(index, "gvIndex");
                StoreSteps.Focus(grid, o => ((StoreVO)o).Id == _main.Id);
                Click(index, "tsIndex", "btnAdd");
                Assert.True(StoreSteps.Focus(grid, o => ((StoreVO)o).LocalName == "المستودع"), "the new store is not listed");
                Click(index, "tsIndex", "btnEdit");
            });
            Assert.Contains(closed, o => o.Contains("Saved successfully"));
            Assert.Empty(work);
            // Stores of kind Store and type Sub are searched, and Single takes the one with the
            // typed local name.
            StoreVO store = new StoreDAO().GetStoreBy("", StoreVO.Kinds.Store, StoreVO.NodeTypes.Sub).Single(o => o.LocalName == "المستودع");
            Assert.Equal("Back warehouse", store.EnglishName);
            Assert.Equal(StoreVO.Kinds.Store, store.Kind);
        }

        [Fact]
        public void StoreKeepsItsParentWhenTheParentPickerIsCancelled()
        {
            var driver = new FormDriver();
            var work = new Queue<Action<Form>>();
            driver.On("frmStoreItem", f => work.Dequeue()(f));
            // Each loop pass queues its own step, and the foreach deconstruction gives every
            // lambda its own local, english and type. The first opening saves Depots as a Group
            // and the second saves Yard as a Sub.
            foreach (var (local, english, type) in new[] { ("المخازن", "Depots", StoreVO.NodeTypes.Group), ("الساحة", "Yard", StoreVO.NodeTypes.Sub) })
                work.Enqueue(f =>
                {
                    FormDriver.Find<TextBox>(f, "tbLocalName").Text = local;
                    FormDriver.Find<TextBox>(f, "tbEnglishName").Text = english;
                    FormDriver.Find<ComboBox>(f, "cbType").SelectedValue = type;
                    Click(f, "tsStore", "btnSave");
                    f.Close();
                });
            // The parent's "..." opens the store group list, closed here without a pick.
            work.Enqueue(f =>
            {
                // The parent selection handler is invoked directly with a null sender. After this
                // save the parent must still be Depots.
                f.GetType().GetMethod("stbParent_SelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                Click(f, "tsStore", "btnSave");
                f.Close();
            });
            var closed = Run<frmStoreIndex>(driver, "frmStoreIndex", index =>
            {
                var grid = Field<GridView>(index, "gvIndex");
                Click(index, "tsIndex", "btnAdd");
                // The second Add runs with the Depots row focused, and the check at the end
                // expects Depots as Yard's parent.
                Assert.True(StoreSteps.Focus(grid, o => ((StoreVO)o).LocalName == "المخازن"), "the group is not listed");
                Click(index, "tsIndex", "btnAdd");
                Assert.True(StoreSteps.Focus(grid, o => ((StoreVO)o).LocalName == "الساحة"), "the store is not listed");
                Click(index, "tsIndex", "btnEdit");
            });
            Assert.Empty(work);
            // The session is cleared so that Yard is read back as stored.
            RepositoryBase.SessionClear();
            StoreVO yard = new StoreDAO().GetStoreBy("", StoreVO.Kinds.Store, StoreVO.NodeTypes.Sub).Single(o => o.LocalName == "الساحة");
            Assert.Equal("Depots", yard.Parent?.EnglishName);
        }

        [Fact]
        public void TransferMovesTheQuantityBetweenTheTwoStores()
        {
            ItemVO box = stockItem("BOX");
            purchase(box, 10);
            // The purchase of 10 is all the BOX stock there is, so each later balance in _main is
            // 10 minus what has moved.
            Assert.Equal(10m, balance(box, _main));

            StockTransferPropertyVO property = null;
            Run<frmStockTransferPropertyIndex>(new FormDriver(), "frmStockTransferPropertyIndex", index =>
            {
                var grid = Field<GridView>(index, "gvOrderPropertyIndex");
                Assert.True(grid.RowCount > 0, "no transfer type is listed");
                // The default type (another test adds one with a voucher).
                property = Enumerable.Range(0, grid.RowCount).Select(i => (StockTransferPropertyVO)grid.GetRow(i)).First(o => o.IsDefault == 1);
            });

            // Moving 3 leaves _main at 10 − 3 = 7 and puts 3 in _shop.
            var closed = transfer(property, box, _main, _shop, 3m);
            Assert.Contains(closed, o => o.Contains("Saved successfully"));
            Assert.Equal(7m, balance(box, _main));
            Assert.Equal(3m, balance(box, _shop));

            // This Run keeps open frmStockTransfer, the screen the double click opens, so the work
            // can edit it and close it itself.
            var seen = Run<frmStockTransferIndex>(new FormDriver().KeepOpen("frmStockTransfer"), "frmStockTransferIndex", index =>
            {
                var grid = Field<GridView>(index, "gvReport");
                Assert.True(StoreSteps.Focus(grid, o => ((StockTransferVO)o).StoreTo.Id == _shop.Id && ((StockTransferVO)o).StockTransferProperty.EnglishName == property.EnglishName), "the transfer is not listed");
                // The grid's private double-click handler opens the focused transfer in
                // frmStockTransfer.
                index.GetType().GetMethod("gvReport_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(index, new object[] { grid, EventArgs.Empty });
                var opened = Application.OpenForms.OfType<frmStockTransfer>().Single();
                // Row 0 shows the single line as it was saved: item BOX, quantity 3.
                var line = (StockTransferItemVO)Field<GridView>(opened, "gvItems").GetRow(0);
                Assert.Equal(new[] { "BOX" }, new[] { line.Item.Code });
                Assert.Equal(3m, line.Quantity);
                var lines = Field<GridView>(opened, "gvItems");
                lines.FocusedRowHandle = 0;
                lines.FocusedColumn = lines.Columns["Quantity"];
                lines.ShowEditor();
                // Changing 3 to 4 replaces the movement rather than adding to it: _main ends at 10
                // − 4 = 6 and _shop at 4, not 3 and 7.
                lines.EditingValue = 4m;
                lines.CloseEditor();
                Click(opened, "tsTransfer", "btnSave");
                opened.Close();
            });
            Assert.Contains(seen, o => o.Contains("Saved successfully"));
            Assert.Equal(6m, balance(box, _main));
            Assert.Equal(4m, balance(box, _shop));
        }
    
        /// <summary>
        /// A transfer line drawn from a request line of 10: saved with 3, then reloaded as the
        /// transfer screen reloads it and saved with 4, the request line counts 4 delivered.
        /// </summary>
        [Fact]
        public void TransferOfARequestLineEditedCountsItsNewQuantityDelivered()
        {
            ItemVO bolt = stockItem("BOLT");
            purchase(bolt, 10);
            // A request for 10 in _shop; the transfer line below points to it through
            // RequestItemSource.
            var request = new OrderVO { Code = "RQ1", Number = 1, Kind = OrderVO.Kinds.Request, OrderType = OrderVO.OrderTypes.Request, Currency = _local, CurrencyEquivalent = 1 };
            var wanted = new OrderItemVO { OrderParent = request, Item = bolt, Unit = _unit, MainUnit = _unit, Store = _shop, Quantity = 10, MainQuantity = 10, ItemPrice = 4 };
            request.OrderItems.Add(wanted);
            new StoreDAO().Persist(request);

            var fdm = new StockTransferFDM();
            StockTransferVO moved = fdm.GetNewStockTransfer(_main, null);
            moved.StoreFrom = _main;
            moved.StoreTo = _shop;
            moved.TransferDate = new DateTime(2023, 1, 15);
            var line = moved.TransferItems[0];
            line.Item = bolt;
            line.Unit = _unit;
            line.StoreFrom = _main;
            line.StoreTo = _shop;
            line.Quantity = 3;
            line.RequestItemSource = wanted;
            fdm.Persist(moved);
            // Saving a transfer of 3 counts 3 delivered on the request line.
            Assert.Equal(3m, new OrderDAO().GetorderItem(wanted.Id).QuantityDelivered);
            // Its type gives it no book number or document; the search without them lists it.
            Assert.Single(fdm.GetBySearch(new InvoiceFDM.Search { From = new DateTime(2023, 1, 1), ItemIds = new List<Guid> { bolt.Id } }));

            // Reloaded by id and saved with 4, the delivered count becomes 4, not 3 + 4 = 7, so it
            // follows the new quantity rather than adding to it.
            moved = fdm.GetById(moved.Id);
            moved.TransferItems.Single().Quantity = 4;
            fdm.Persist(moved);
            Assert.Equal(4m, new OrderDAO().GetorderItem(wanted.Id).QuantityDelivered);
        }

        [Fact]
        public void TransferOfATypeWithAVoucherPostsItsTotalToTheTypesAccounts()
        {
            ItemVO tin = stockItem("TIN");
            purchase(tin, 5);
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            // Both accounts are new, so the ledger checks at the end see only what this test
            // posts.
            AccountVO shopStock = account(accountFDM, root, "Shop stock"), mainStock = account(accountFDM, root, "Main stock");

            // A transfer type added on Stock Transfer Types with its voucher and its two accounts.
            var picks = new Queue<AccountVO>(new[] { shopStock, mainStock });
            // The two account selections are answered in queue order: the first takes Shop stock
            // and the second Main stock. The loop below presses Enter on the debit box before the
            // credit box, so Shop stock becomes the debit and Main stock the credit.
            var driver = new FormDriver().On("frmServerSelect", f =>
            {
                var pick = picks.Dequeue();
                Assert.True(StoreSteps.Focus(Field<GridView>(f, "gvSelect"), o => (o as AccountVO)?.Id == pick.Id), pick.Name + " is not offered");
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            }).On("frmStockTransferProperty", f =>
            {
                Field<TextBox>(f, "tbLocalName").Text = Field<TextBox>(f, "tbEnglishName").Text = "With voucher";
                Field<CheckBox>(f, "chkIsWithVoucher").Checked = true;
                // Controls.Find with true searches nested containers as well as the form's direct
                // children.
                foreach (var box in new[] { "stbAccountDebit", "stbAccountCredit" }.SelectMany(o => f.Controls.Find(o, true)))
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
                Click(f, "tsProperty", "btnSave");
                f.Close();
            });
            Assert.Contains(Run<frmStockTransferPropertyIndex>(driver, "frmStockTransferPropertyIndex", index => Click(index, "tsOrderPropertyIndex", "btnAdd")), o => o.Contains("Saved successfully"));
            // An empty queue shows that both account selections opened.
            Assert.True(picks.Count == 0, "the type screen offers no debit and credit accounts");
            // The new type is read back by its English name to get its id for the transfers.
            var property = new StockTransferFDM().GetProbertyBy("").Single(o => o.EnglishName == "With voucher");

            // 4 at 10 moved on 15 January 2023 (the ledger refuses later credits: TeacherVO.SetCredit):
            // refused with its reason while the company has no entry voucher type, saved once the
            // voucher types list has made the default types.
            Action<frmStockTransfer> tenEach = form =>
            {
                Field<DevExpress.XtraEditors.DateEdit>(form, "dtTransferDate").DateTime = new DateTime(2023, 1, 15);
                var grid = Field<GridView>(form, "gvItems");
                grid.FocusedColumn = grid.Columns["ItemPrice"];
                grid.ShowEditor();
                grid.EditingValue = 10m;
                grid.CloseEditor();
            };
            Assert.Contains(transfer(property, tin, _main, _shop, 4m, tenEach), o => o.Contains("Entry Voucher"));
            Run<AccountsProj.Accounts.frmVoucherPropertyIndex>(new FormDriver(), "frmVoucherPropertyIndex", f => { });
            // Saved, then made 5 and 3 on the same screen and saved again each time: the one
            // transfer and its voucher change.
            var closed = transfer(property, tin, _main, _shop, 4m, form =>
            {
                tenEach(form);
                Click(form, "tsTransfer", "btnSave");
                var grid = Field<GridView>(form, "gvItems");
                grid.FocusedColumn = grid.Columns["Quantity"];
                grid.ShowEditor();
                grid.EditingValue = 5m;
                grid.CloseEditor();
                Click(form, "tsTransfer", "btnSave");
                grid.FocusedColumn = grid.Columns["Quantity"];
                grid.ShowEditor();
                grid.EditingValue = 3m;
                grid.CloseEditor();
            });
            // The three successes are the saves with 4, then 5, then 3. One transfer remains, with
            // a total of 3 × 10 = 30; its ledger lines carry only that last amount, a debit on
            // Shop stock and a credit on Main stock.
            Assert.Equal(3, closed.Count(o => o.Contains("Saved successfully")));
            Assert.Equal(new[] { 30m }, new StockTransferFDM().GetBySearch(new InvoiceFDM.Search { From = new DateTime(2023, 1, 1), ItemIds = new List<Guid> { tin.Id } }).Select(o => o.Total));
            // TIN had 5 in _main, and only the final 3 reached _shop.
            Assert.Equal(3m, balance(tin, _shop));
            Assert.Equal(new[] { (30m, 0m) }, SalesInvoiceFormTests.Ledger(shopStock).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { (0m, 30m) }, SalesInvoiceFormTests.Ledger(mainStock).Select(o => (o.LocalDebit, o.LocalCredit)));
        }

        [Fact]
        public void ItemMovementShowsTheItemUnitAndStoreNames()
        {
            purchase(stockItem("LAMP"), 5);
            Run<frmItemMovement>(new FormDriver(), "frmItemMovement", report =>
            {
                // The week's movements that the screen loads on opening come first.
                for (var end = DateTime.Now.AddSeconds(30); DateTime.Now < end && Field<System.Collections.IList>(report, "_list") == null; ) Wait(100);
                // The range is widened back to the purchase date only after the opening load, and
                // the report is then refreshed.
                Field<DevExpress.XtraEditors.DateEdit>(report, "dtFrom").DateTime = new DateTime(2023, 1, 1);
                Click(report, "tsReport", "btnRefresh");
                var grid = Field<GridView>(report, "gvReport");
                // Polls for up to 30 seconds, 100 ms apart, until a LAMP row can be focused, as
                // the rows may arrive after the click returns.
                for (var end = DateTime.Now.AddSeconds(30); DateTime.Now < end && !StoreSteps.Focus(grid, o => ((InvoiceItemMovementVO)o).Item.Code == "LAMP"); ) Wait(100);
                // Cells are read by column caption as displayed, so names are expected rather than
                // ids. Single throws if a caption is missing or repeated.
                Assert.Equal(new[] { "LAMP", "Piece", "Main" }, new[] { "Item", "Unit", "Store" }.Select(o => grid.GetRowCellDisplayText(grid.FocusedRowHandle, grid.Columns.Single(c => c.Caption == o))));
            });
        }

        [Fact]
        public void ItemBalanceShowsTheItemUnitAndStoreNames()
        {
            purchase(stockItem("VASE"), 2);
            // Items > the item focused under its group > Item Balance.
            string[] shown = null;
            // The balance report opened from the item list is answered by this handler, which
            // records three displayed cells and closes the report.
            Run<frmItemIndex>(new FormDriver().On("frmItemBalance", report =>
            {
                var grid = Field<GridView>(report, "gvReport");
                Assert.True(StoreSteps.Focus(grid, o => ((InvoiceItemMovementVO)o).Item.Code == "VASE"));
                shown = new[] { "Item", "Unit", "Store" }.Select(o => grid.GetRowCellDisplayText(grid.FocusedRowHandle, grid.Columns.Single(c => c.Caption == o))).ToArray();
                report.Close();
            }), "frmItemIndex", index =>
            {
                var tree = Field<TreeList>(index, "tvItemList");
                tree.FocusedNode = nodes(tree.Nodes).Single(n => (tree.GetDataRecordByNode(n) as StoreVO)?.Id == _group.Id);
                Wait();
                Assert.True(StoreSteps.Focus(Field<GridView>(index, "gvItems"), o => ((ItemVO)o).Code == "VASE"), "VASE is not listed");
                Click(index, "tsItemIndex", "btnItemBalanceReport");
                // The longer wait lets the report open and its handler run before the item list is
                // closed.
                Wait(1000);
            });
            Assert.Equal(new[] { "VASE", "Piece", "Main" }, shown);
            // JUG picked in a selection list, then Item Balance from the menu: every item.
            ItemVO jug = stockItem("JUG");
            purchase(jug, 3);
            // JUG moves 1 to _shop through the first listed transfer type, so it holds stock in
            // two stores.
            transfer(new StockTransferFDM().GetProbertyBy("")[0], jug, _main, _shop, 1m);
            // Opened from the menu, the report's _list is read directly and must hold both VASE
            // and JUG.
            Run<AccountsProj.Store.Reports.frmItemBalance>(new FormDriver(), "frmItemBalance", report =>
                shown = Field<System.Collections.IList>(report, "_list").Cast<InvoiceItemMovementVO>().Select(o => o.Item.Code).ToArray());
            Assert.Contains("VASE", shown);
            Assert.Contains("JUG", shown);
        }

        [Fact]
        public void TransferWithinOneStoreIsRefused()
        {
            ItemVO cup = stockItem("CUP");
            var property = new StockTransferFDM().GetProbertyBy("")[0];
            // The same store is on both sides, and CUP was never purchased.
            var closed = transfer(property, cup, _main, _main, 2m);
            Assert.DoesNotContain(closed, o => o.Contains("Saved successfully"));
            // A message must still have been shown even though nothing saved.
            Assert.NotEmpty(closed);
            Assert.Empty(new StockTransferFDM().GetBySearch(new InvoiceFDM.Search { ItemIds = new List<Guid> { cup.Id } }));
        }

        [Fact]
        public void ItemWithoutLocalNameOrWithATakenCodeIsRefused()
        {
            stockItem("TAKEN");
            // One opening of frmItem tries two saves: the first with no local name, the second
            // with a local name and the code TAKEN that stockItem stored above.
            var driver = new FormDriver().On("frmItem", f =>
            {
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = "Nameless";
                Click(f, "tsItem", "btnSave");
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = "مكرر";
                FormDriver.Find<TextBox>(f, "tbCode").Text = "TAKEN";
                Click(f, "tsItem", "btnSave");
                f.Close();
            });
            var closed = Run<frmItemIndex>(driver, "frmItemIndex", index =>
            {
                var tree = Field<TreeList>(index, "tvItemList");
                tree.FocusedNode = nodes(tree.Nodes).Single(n => (tree.GetDataRecordByNode(n) as StoreVO)?.Id == _group.Id);
                Click(index, "tsItemIndex", "btnAdd");
            });
            Assert.DoesNotContain(closed, o => o.Contains("Saved successfully"));
            // Exactly two messages, one for each refused save.
            Assert.Equal(2, closed.Count);
            Assert.Empty(new ItemDAO().GetBy(_group.Id, "Nameless"));
            Assert.Empty(new ItemDAO().GetBy(_group.Id, "مكرر"));
        }
    
        [Fact]
        public void ItemsImportedFromAnExcelSheetThroughTheItemList()
        {
            // A unique temp file name keeps each run reading only its own sheet.
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "items-" + Guid.NewGuid().ToString("N") + ".xlsx");
            using (var book = new ClosedXML.Excel.XLWorkbook())
            {
                var sheet = book.AddWorksheet("Items");
                var cells = new object[] { "Code", "LocalName", "EnglishName", "GroupCode", "SalePrice", "IMP1", "مستورد", "Imported", "7", 20 };
                // The ten values fill two rows of five cells, at row i / 5 + 1 and column i % 5 +
                // 1. For i = 7 that is row 2, column 3, which puts Imported under EnglishName; 7
                // under GroupCode names _group.
                for (int i = 0; i < cells.Length; i++) sheet.Cell(i / 5 + 1, i % 5 + 1).Value = cells[i];
                book.SaveAs(file);
            }
            // The file dialog is answered by typing the path into its visible editable combo box
            // and clicking Open. The & is stripped because it marks a mnemonic in button text.
            // frmItemImport is kept open so the test can work on it.
            var driver = new FormDriver().KeepOpen("frmItemImport").On("DialogForm", picker =>
            {
                all(picker).OfType<ComboBox>().First(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                all(picker).OfType<Button>().First(b => b.Visible && b.Text.Replace("&", "") == "Open").PerformClick();
            });
            var closed = Run<frmItemIndex>(driver, "frmItemIndex", index =>
            {
                var imports = (ToolStripDropDownButton)Field<ToolStrip>(index, "tsItemIndex").Items["btnImports"];
                // The first entry under btnImports opens the item import screen.
                imports.DropDownItems[0].PerformClick();
                var import = Application.OpenForms.OfType<AccountsProj.Store.Imports.frmItemImport>().Single();
                all(import).OfType<Button>().Single(b => b.Text == "Open Excel").PerformClick();
                Wait();
                all(import).OfType<Button>().Single(b => b.Text == "Import").PerformClick();
                // Waits up to 30 seconds for a closed message that mentions imported.
                for (var end = DateTime.Now.AddSeconds(30); DateTime.Now < end && !driver.Closed.Any(o => o.Contains("imported")); ) Wait(100);
                import.Close();
            });
            System.IO.File.Delete(file);
            // The sheet has one data row, so one item is imported, stored under group _group with
            // sale price 20.
            Assert.Contains(closed, o => o.Contains("1 have been imported"));
            ItemVO item = new ItemDAO().GetItemByCode("IMP1");
            Assert.Equal("Imported", item.EnglishName);
            Assert.Equal(_group.Id, item.ItemGroup.Id);
            Assert.Equal(20m, item.SalePrice);
        }

        [Fact]
        public void PriceChangeOfTwoItemsAddedOnItsListAndEditedAgain()
        {
            stockItem("PC1");
            stockItem("PC2");
            // Types a value into a cell, then presses Enter in the active editor before closing
            // it, as a user would.
            Action<GridView, int, string, object> type = (grid, row, column, value) =>
            {
                grid.FocusedRowHandle = row;
                grid.FocusedColumn = grid.Columns[column];
                grid.ShowEditor();
                grid.EditingValue = value;
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke((Control)grid.ActiveEditor, new object[] { new KeyEventArgs(Keys.Return) });
                grid.CloseEditor();
            };
            // Three openings of frmItemPriceChange: the first enters PC1 at 11 and PC2 at 7, the
            // second changes PC1 to 12, and the third changes nothing.
            var work = new Queue<Action<GridView>>();
            work.Enqueue(grid =>
            {
                type(grid, 0, "Item.CodeDisplay", "PC1");
                type(grid, 0, "NewSalePrice", 11m);
                type(grid, 1, "Item.CodeDisplay", "PC2");
                type(grid, 1, "NewSalePrice", 7m);
            });
            work.Enqueue(grid => type(grid, 0, "NewSalePrice", 12m));
            work.Enqueue(grid => { });
            var driver = new FormDriver().On("frmItemPriceChange", f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = "Spring";
                work.Dequeue()(Field<GridView>(f, "gvItemPriceChange"));
                // The third opening is only looked at and closed without Save.
                if (work.Count > 0)
                    Click(f, "tsItem", "btnSave");
                f.Close();
            });
            Guid id = Guid.Empty;
            var closed = Run<AccountsProj.Store.Imports.frmItemPriceChanges>(driver, "frmItemPriceChanges", list =>
            {
                Click(list, "tsReport", "btnAdd");
                var rows = Field<GridView>(list, "gvReport");
                Assert.Equal(1, rows.RowCount);
                rows.FocusedRowHandle = 0;
                Assert.Equal("Spring", rows.GetRowCellValue(0, "LocalName"));
                id = (Guid)rows.GetRowCellValue(0, "Id");
                // Edit is clicked twice, giving the second and third openings. The list still
                // holds one change afterwards, so editing adds no record.
                Click(list, "tsReport", "btnEdit");
                Click(list, "tsReport", "btnEdit");
                Assert.Equal(1, rows.RowCount);
            });
            Assert.Empty(work);
            Assert.Equal(2, closed.Count(o => o.Contains("Saved successfully")));
            // One price change, its lines in their order with the new prices.
            var lines = new ItemPriceChangeDAO().GetItemsPriceChangeDetailByEffectDate(id).Cast<object[]>().OrderBy(o => (int)o[3]).ToList();
            // Rows are ordered by the int at index 3, and index 4 holds the code. Index 1 holds 9,
            // the sale price stockItem gave, and index 2 the last price typed, so PC1 shows 12
            // after the edit and PC2 shows 7. The format 0.## prints 9.00 as 9.
            Assert.Equal(new[] { "PC1 9 12", "PC2 9 7" }, lines.Select(o => o[4] + " " + ((decimal)o[1]).ToString("0.##") + " " + ((decimal)o[2]).ToString("0.##")));
            // The change closed unsaved leaves nothing behind for the next save of another record.
            Assert.EndsWith("Saved successfully", new StoreDAO().Persist(new ItemDAO().GetItemByCode("PC1")));
        }

        /// <summary>
        /// Lists every control under parent, depth first, each before its children. The import test
        /// uses it to find buttons and combo boxes that have no field to read.
        /// </summary>
        static IEnumerable<Control> all(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(all(c)));
        }

        /// <summary>
        /// A request of 10 delivered whole by one transfer is closed; the transfer deleted, as its
        /// screen deletes it, the request counts nothing delivered and is open again.
        /// </summary>
        [Fact]
        public void DeletedTransferReopensTheRequestItsDeliveryClosed()
        {
            ItemVO nut = stockItem("NUT");
            purchase(nut, 10);
            // A request for 10 in _shop, delivered whole by the single transfer line of 10 below.
            var request = new OrderVO { Code = "RQ2", Number = 2, Kind = OrderVO.Kinds.Request, OrderType = OrderVO.OrderTypes.Request, Currency = _local, CurrencyEquivalent = 1 };
            var wanted = new OrderItemVO { OrderParent = request, Item = nut, Unit = _unit, MainUnit = _unit, Store = _shop, Quantity = 10, MainQuantity = 10, ItemPrice = 4 };
            request.OrderItems.Add(wanted);
            new StoreDAO().Persist(request);

            var fdm = new StockTransferFDM();
            StockTransferVO moved = fdm.GetNewStockTransfer(_main, null);
            moved.StoreFrom = _main;
            moved.StoreTo = _shop;
            moved.TransferDate = new DateTime(2023, 1, 15);
            var line = moved.TransferItems[0];
            line.Item = nut;
            line.Unit = _unit;
            line.StoreFrom = _main;
            line.StoreTo = _shop;
            line.Quantity = 10;
            line.RequestItemSource = wanted;
            fdm.Persist(moved);
            // Delivering all 10 sets the request's status to Closed.
            Assert.Equal(OrderVO.Statuses.Closed, new OrderDAO().GetorderItem(wanted.Id).OrderParent.Status);

            // The transfer is reloaded by id and then deleted, as its screen deletes it.
            fdm.Delete(fdm.GetById(moved.Id));
            var left = new OrderDAO().GetorderItem(wanted.Id);
            // Both the delivered count and the status go back, to 0 and None.
            Assert.Equal((0m, OrderVO.Statuses.None), (left.QuantityDelivered, left.OrderParent.Status));
        }
    }
}
