/*
 * Drives the order screens end to end and checks order queries directly against the test database.
 * The constructor seeds a user, invoice and tax settings, a small ledger, unit and class
 * attributes, two stores and a VAT tax, and keeps them in static fields. The screen tests host
 * forms in an MDI window under FormDriver and open them through frmRunForm. They reach private
 * controls and handlers by reflection through Field and Call, and poll with WaitFor while pumping
 * messages. The other tests persist order types and orders through StoreDAO and read them back
 * through OrderDAO, OrderFDM and OrderPropertiesDAO, asserting on what those queries return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Orders;
using AccountsProj.Store;
using AppMain.Commons;
using Data;
using Data.DAO;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Store;
using FDM.Accounts;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using Xunit;

namespace Enterprise.Tests.Store
{
    /// <summary>
    /// Orders: an order type added through frmOrderPropertyIndex (in the currency chosen on it), an order taken in
    /// frmOrder as frmRunForm opens it for that type (items picked through frmServerSelect) and
    /// converted into a sales invoice through frmInvoice's "sales order" type and frmOrderSelect;
    /// the stock and the order's delivered quantity read back through the DAOs, the invoice's posting
    /// through the general ledger.
    /// </summary>
    public class OrderFormTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// Static so the seeded records outlive each test instance: xUnit builds a new instance of
        /// the class for every test, and these fields carry the one-time setup to all of them.
        /// </summary>
        static ItemAttributeVO _unit, _class;
        /// <summary>
        /// _group is a store of kind Group, given to every item made by item() as its ItemGroup.
        /// </summary>
        static StoreVO _main, _group;
        static AccountVO _cash, _sales;
        /// <summary>
        /// A 15 percent sale tax, used only as the default tax of the sale type in the first test.
        /// </summary>
        static TaxVO _vat;
        static CurrencyVO _local;
        /// <summary>
        /// Kept so that later constructors can make the seeded user current again without
        /// persisting another one.
        /// </summary>
        static UserVO _user;

        /// <summary>
        /// Runs before every test; only the first run persists anything.
        /// </summary>
        public OrderFormTests(TestDatabase database)
        {
            // Checks that the fixture's connection is the one the data layer uses, so everything
            // persisted below lands in the test database.
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            // A non-null _local marks the setup as done; later instances only put the seeded user
            // back as the static current user.
            if (_local != null) { AppBaseEntity.UserCurrentStatic = _user; return; }
            _user = new UserVO { LocalName = "أمين", EnglishName = "Keeper", UserName = "keeper", Password = "1", UserType = UserVO.UserTypes.Admin };
            new UserDAO().Persist(_user);
            AppBaseEntity.UserCurrentStatic = _user;
            // Periodic inventory is chosen through the settings tests' helper; the enum member is
            // spelled Periodc as it stands.
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc);
            // Tax is enabled, and the lock date is set earlier than every order and invoice date
            // these tests use.
            new UserDAO().Persist(new global::Data.VO.Settings.TaxSettingVO { TaxEnable = true, LockTransactions = new DateTime(2000, 1, 1) });
            // The local currency of the new-company wizard.
            _local = new CurrencyFDM().GetBy(new CurrencyFDM.Search { Code = "Riyal" }).First();
            var accountFDM = new AccountFDM();
            // GetNewAccount(null) gives a top-level account, which is typed Main here so the sub
            // accounts can hang under it.
            AccountVO root = accountFDM.GetNewAccount(null);
            root.LocalName = root.EnglishName = "Ledger";
            root.Type = AccountVO.NodeTypes.Main;
            accountFDM.Persist(root);
            // The root is read back by type and name so that the persisted instance becomes the
            // parent, not the object handed to Persist.
            root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            // Cash serves as the sale type's client account and Sales as its company account;
            // Sales is also every item's sale and cost account.
            _cash = account(accountFDM, root, "Cash");
            _sales = account(accountFDM, root, "Sales");
            var storeDao = new StoreDAO();
            _unit = new ItemAttributeVO { Code = 1, LocalName = "حبة", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            storeDao.Persist(_unit);
            _class = new ItemAttributeVO { Code = 2, LocalName = "بضاعة", EnglishName = "Goods", Kind = ItemAttributeVO.Kinds.Class };
            storeDao.Persist(_class);
            // IsMain marks this as the main store; the sale type in the first test is also given
            // this store.
            _main = new StoreVO { Code = "1", Number = 1, LocalName = "الرئيسي", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            storeDao.Persist(_main);
            _group = new StoreVO { Code = "7", Number = 7, LocalName = "مواد", EnglishName = "Goods", Kind = StoreVO.Kinds.Group, Type = StoreVO.NodeTypes.Sub };
            storeDao.Persist(_group);
            // The tax account is made inline through account(), so it sits under the same root.
            _vat = new TaxVO { Code = "VAT", LocalName = "ضريبة", EnglishName = "VAT", TaxKind = TaxVO.TaxKinds.Sale, PercentageTax = 15, AccountTax = account(accountFDM, root, "VAT") };
            storeDao.Persist(_vat);
        }

        /// <summary>
        /// Makes a sub account under root and returns it read back by Sub type and name; First()
        /// takes the first match, so names must differ among sub accounts.
        /// </summary>
        static AccountVO account(AccountFDM fdm, AccountVO root, string name)
        {
            AccountVO account = fdm.GetNewAccount(root);
            account.LocalName = account.EnglishName = name;
            fdm.Persist(account);
            return fdm.GetBy(AccountVO.NodeTypes.Sub, name).First();
        }

        /// <summary>
        /// Makes one item with a single unit at conversion rate 1, with sale and purchase prices
        /// both equal to price. Quantities therefore read as pieces and values as pieces times
        /// price: one PEN at 28 totals 28.
        /// </summary>
        static ItemVO item(string code, decimal price)
        {
            var item = new ItemVO { Code = code, Number = code, LocalName = code, EnglishName = code, SalePrice = price, PurchasePrice = price, ItemGroup = _group, ItemClass = _class, SaleAccount = _sales, CostAccount = _sales };
            item.Units.Add(new ItemUnitVO { Item = item, Unit = _unit, ConversionRate = 1, SalePrice = price, PurchasePrice = price });
            new StoreDAO().Persist(item);
            return item;
        }

        /// <summary>
        /// Reads a field by name, public or not, from owner's runtime type; a name that is not
        /// found makes GetField return null, and the call then throws.
        /// </summary>
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Invokes an instance method by name with the given arguments; the name must not be
        /// overloaded, or GetMethod throws an ambiguity error.
        /// </summary>
        static void Call(object owner, string name, params object[] args)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>
        /// Polls done every 20 ms while pumping the message loop, so form events and callbacks run
        /// on this thread; it stops after 10 seconds.
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            // Checks done once more, so a condition met right at the deadline still passes, and
            // anything else fails with "timed out".
            Assert.True(done(), "timed out");
        }

        static decimal Balance(ItemVO item)
        {
            // Reads the item's balance from the movements DAO by its Id alone.
            return new InvoiceItemMovementDAO().GetItemBalance(new List<Guid> { item.Id }).FirstOrDefault(o => o.Key == item.Id).Value;
        }

        /// <summary>The item select dialog: the row of code picked as the user picks it.</summary>
        static Action<Form> pick(string code)
        {
            // Handles frmServerSelect: it types the code into the search box, runs the form's
            // search, waits for rows, focuses the row whose Code equals code exactly and selects
            // it. First() throws if no row matches.
            return f =>
            {
                var grid = Field<GridView>(f, "gvSelect");
                Field<Control>(f, "tbSearch").Text = code;
                Call(f, "search");
                WaitFor(() => grid.RowCount > 0);
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => ((ItemVO)grid.GetRow(i)).Code == code);
                Call(f, "SelectedItem");
            };
        }

        /// <summary>
        /// One order goes through the whole path: type, order, index, invoice conversion, save,
        /// reopen and print, then the checks on order, stock and ledger.
        /// </summary>
        [Fact]
        public void OrderTakenInFrmOrderIsConvertedIntoASalesInvoice()
        {
            // No stock of PEN is ever bought, so selling one piece leaves its balance at -1.
            var pen = item("PEN", 28);
            // The default sale type that Invoice Types makes, given its store, accounts and tax there.
            var invoiceType = StoreSteps.EditType(o => o.InvoiceKind == InvoiceVO.Kinds.Sale && !o.IsPointOfSale, StoreSteps.Store(_main), ("stbAccountClient", _cash), ("stbAccountCompany", _sales), ("stbDefaultTax", _vat));
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            // The forms named in KeepOpen are left for the test to drive and close. The dialogs
            // named in On are answered by their callbacks. The texts of the other windows the
            // driver closes are collected in driver.Closed, which the asserts read.
            var driver = new FormDriver().KeepOpen("frmOrderPropertyIndex").KeepOpen("frmOrder").KeepOpen("frmOrderIndex").KeepOpen("frmInvoice")
                .On("frmOrderProperty", f =>
                {
                    // The code SO is what the type is found by in the index grid after saving.
                    FormDriver.Find<TextBox>(f, "tbCode").Text = "SO";
                    FormDriver.Find<TextBox>(f, "tbEnglishName").Text = FormDriver.Find<TextBox>(f, "tbLocalName").Text = "Sales Order";
                    FormDriver.Find<ComboBox>(f, "cbOrderType").SelectedItem = OrderVO.OrderTypes.Sale;
                    FormDriver.Find<ComboBox>(f, "cbOrderKind").SelectedItem = OrderVO.Kinds.Order;
                    var currencies = FormDriver.Find<ComboBox>(f, "cbCurrency");
                    // The currency is picked by matching the local currency's Id in the combo's
                    // items, and the saved order is later asserted to carry it.
                    currencies.SelectedIndex = currencies.Items.Cast<CurrencyVO>().ToList().FindIndex(o => o.Id == _local.Id);
                    Field<ToolStrip>(f, "tsProperty").Items["btnSave"].PerformClick();
                    f.Close();
                })
                .On("frmServerSelect", pick("PEN"))
                .On("frmOrderSelect", f =>
                {
                    // Single() needs exactly one open order offered; it is ticked and the select
                    // button's handler is called directly, with a null sender.
                    var orders = (IList<OrderVO>)Field<GridView>(f, "gvOrder").DataSource;
                    orders.Single().IsSelected = true;
                    Call(f, "btnSelect_Click", null, EventArgs.Empty);
                });
            // Both values are captured inside the run and asserted after the driver has finished.
            OrderVO order = null;
            List<Tuple<Guid, decimal>> listed = null;
            driver.Run(host, () =>
            {
                try
                {
                    new frmRunForm().ShowForm("frmOrderPropertyIndex", host);
                    var index = Application.OpenForms.OfType<frmOrderPropertyIndex>().Last();
                    // Add opens frmOrderProperty, which the handler above fills, saves and closes;
                    // the new type is then taken from the index grid by its code.
                    Field<ToolStrip>(index, "tsOrderPropertyIndex").Items["btnAdd"].PerformClick();
                    var property = ((IList<OrderPropertiesVO>)Field<DevExpress.XtraGrid.GridControl>(index, "gcOrderPropertyIndex").DataSource).Single(o => o.Code == "SO");
                    index.Close();

                    // The type's Id is passed as the argument, so frmOrder opens for that type.
                    new frmRunForm().ShowForm("frmOrder", host, property.Id);
                    var form = Application.OpenForms.OfType<frmOrder>().Last();
                    WaitFor(() => form.Order != null);
                    FormDriver.Find<TextBox>(form, "tbClientName").Text = "Walk-in";
                    // Opens frmServerSelect, which pick("PEN") answers, adding a single PEN line.
                    FormDriver.Find<Button>(form, "btnAddItems").PerformClick();
                    Field<ToolStrip>(form, "tsOrder").Items["btnSave"].PerformClick();
                    // The form's order is kept so that its Id can be read back from the database
                    // after saving.
                    order = form.Order;
                    form.Close();

                    new frmRunForm().ShowForm("frmOrderIndex", host);
                    var list = Application.OpenForms.OfType<frmOrderIndex>().Last();
                    // Each listed order is reduced to its Id and OrderTotalNet; at the end the
                    // list must hold only this order, with its saved total.
                    listed = ((IList<OrderVO>)Field<DevExpress.XtraGrid.GridControl>(list, "gcReport").DataSource).Select(o => Tuple.Create(o.Id, o.OrderTotalNet)).ToList();
                    list.Close();

                    new frmRunForm().ShowForm("frmInvoice", host, invoiceType.Id);
                    var invoice = Application.OpenForms.OfType<frmInvoice>().Last();
                    var grid = Field<GridView>(invoice, "gridViewInvoice");
                    // Waits until the invoice exists, its grid has rows and the form's cbTypeSkip
                    // field is false, before the type combo is changed.
                    WaitFor(() => invoice._invoice != null && grid.RowCount > 0 && !Field<bool>(invoice, "cbTypeSkip"));
                    // Posted in January 2023 (the ledger refuses later credits: TeacherVO.SetCredit).
                    Field<WinControls.WinDateTime>(invoice, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                    var type = Field<ComboBox>(invoice, "cbType");
                    // The form is activated and the combo focused before its value is set, as a
                    // user would do before choosing.
                    invoice.Activate();
                    type.Focus();
                    // Choosing SalesOrder brings up frmOrderSelect, which the handler above
                    // answers; the order's lines then fill the invoice.
                    type.SelectedValue = InvoiceVO.InvoiceTypes.SalesOrder;
                    // Waits until a line carrying an item has arrived from the order.
                    WaitFor(() => invoice._invoice.InvoiceItems.Any(o => o.Item != null));
                    Field<ToolStrip>(invoice, "tsInvoice").Items["btnSave"].PerformClick();
                    // Waits until the form's _requestIsSent is false and the driver has closed at
                    // least one window, which lets the save's message come back.
                    WaitFor(() => !Field<bool>(invoice, "_requestIsSent") && driver.Closed.Count > 0);
                    invoice.Close();
                    // After a new start (a new session factory) the order's invoice prints to the preview.
                    SalesInvoiceFormTests.NewStart();
                    // The invoice is opened in the same type again after the new start; its print
                    // and its link to the order line are checked on this second form.
                    new frmRunForm().ShowForm("frmInvoice", host, invoiceType.Id);
                    invoice = Application.OpenForms.OfType<frmInvoice>().Last();
                    WaitFor(() => invoice._invoice != null && !Field<bool>(invoice, "cbTypeSkip"));
                    SalesInvoiceFormTests.PrintA4(invoice, driver);
                    // The reopened invoice's line reads the order line it came from.
                    Assert.Equal(1m, invoice._invoice.InvoiceItems.First(o => o.Item != null).OrderItemSource.Quantity);
                    invoice.Close();
                }
                finally { host.Close(); }
            }, 60);
            host.Dispose();
            Assert.Contains(driver.Closed, o => o.Contains("Saved successfully"));
            // No closed message may mention "no session" in any letter case; this covers the reads
            // made after the new session factory.
            Assert.DoesNotContain(driver.Closed, o => o.IndexOf("no session", StringComparison.OrdinalIgnoreCase) >= 0);
            // The order is read fresh through the DAO by the Id captured from the form.
            var saved = new OrderDAO().GetOrderById(order.Id);
            Assert.Equal("Walk-in", saved.ClientName);
            Assert.Equal(_local.Id, saved.Currency.Id);
            Assert.Equal(Tuple.Create(order.Id, saved.OrderTotalNet), Assert.Single(listed));
            // One pen at 28, with tax excluded.
            Assert.Equal(28m, saved.TotalNetExcludingTax);
            // Nothing is left to deliver: the invoice took the whole quantity of 1 that was
            // ordered.
            Assert.Equal(0m, saved.OrderItems.Single().QuantityLeft);
            Assert.Equal(-1m, Balance(pen));
            // The invoice of type Orders posts: its debit account debited, the sales credited.
            Assert.Equal(new[] { (0m, 28m) }, SalesInvoiceFormTests.Ledger(_sales).Select(o => (o.LocalDebit, o.LocalCredit)));
            // Cash, the type's client account, is debited the same 28 that Sales is credited.
            Assert.Equal(new[] { (28m, 0m) }, SalesInvoiceFormTests.Ledger(_cash).Select(o => (o.LocalDebit, o.LocalCredit)));
        }

        [Fact]
        public void TouchOrderScreenOpensForATouchOrderType()
        {
            // The default types that the main window's order menu makes at a start.
            Business.Store.OrderPropertiesBE.GetProbertyBy("", _user);
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            // Only frmOrderTouch is kept open besides the index; the test closes it itself after
            // reading Visible.
            var driver = new FormDriver().KeepOpen("frmOrderPropertyIndex").KeepOpen("frmOrderTouch")
                .On("frmOrderProperty", f =>
                {
                    FormDriver.Find<TextBox>(f, "tbCode").Text = "TO";
                    FormDriver.Find<TextBox>(f, "tbEnglishName").Text = FormDriver.Find<TextBox>(f, "tbLocalName").Text = "Table Order";
                    FormDriver.Find<ComboBox>(f, "cbOrderType").SelectedItem = OrderVO.OrderTypes.Sale;
                    FormDriver.Find<ComboBox>(f, "cbOrderKind").SelectedItem = OrderVO.Kinds.Order;
                    // The only field here that differs from the sales order type above is this
                    // box, which makes the type a touch type.
                    FormDriver.Find<CheckBox>(f, "chkIsTouchScreen").Checked = true;
                    Field<ToolStrip>(f, "tsProperty").Items["btnSave"].PerformClick();
                    f.Close();
                });
            bool shown = false;
            driver.Run(host, () =>
            {
                try
                {
                    new frmRunForm().ShowForm("frmOrderPropertyIndex", host);
                    var index = Application.OpenForms.OfType<frmOrderPropertyIndex>().Last();
                    Field<ToolStrip>(index, "tsOrderPropertyIndex").Items["btnAdd"].PerformClick();
                    var property = ((IList<OrderPropertiesVO>)Field<DevExpress.XtraGrid.GridControl>(index, "gcOrderPropertyIndex").DataSource).Single(o => o.Code == "TO");
                    index.Close();

                    // The same form name, frmOrder, is requested as in the first test; for a touch
                    // type the screen that opens is frmOrderTouch, and Single() requires exactly
                    // one of them.
                    new frmRunForm().ShowForm("frmOrder", host, property.Id);
                    var touch = Application.OpenForms.OfType<frmOrderTouch>().Single();
                    // Recorded here and asserted after the run, with the closed messages as the
                    // failure text.
                    shown = touch.Visible;
                    touch.Close();
                }
                finally { host.Close(); }
            }, 60);
            host.Dispose();
            Assert.True(shown, string.Join(" | ", driver.Closed));
            // Each type has a number of its own: the new one took the next, the last one kept its.
            RepositoryBase.SessionClear();
            // The session is cleared first so the numbers come from the database, not the session
            // cache; these include the default types made at the start of this test.
            var numbers = new OrderPropertiesDAO().GetProbertyBy("").Select(o => o.IdNumber).ToList();
            // Every type's IdNumber must be unique.
            Assert.Equal(numbers.Count, numbers.Distinct().Count());
        }

        [Fact]
        public void ItemStatusWithoutVoidLeavesTheVoidLinesOut()
        {
            var cup = item("VOIDCUP", 3);
            // The type and order are persisted directly, without screens; the IdNumbers of the
            // types made this way (90 to 95) differ from one another.
            var type = new OrderPropertiesVO { Code = "VD", IdNumber = 90, LocalName = "Void check", EnglishName = "Void check", OrderType = OrderVO.OrderTypes.Sale, OrderKind = OrderVO.Kinds.Order };
            new StoreDAO().Persist(type);
            var order = new OrderVO { Code = "VD1", Number = 1, Kind = OrderVO.Kinds.Order, OrderType = OrderVO.OrderTypes.Sale, OrderProperty = type, OrderDate = new DateTime(2023, 2, 2), Currency = _local, CurrencyEquivalent = 1 };
            // Two lines of the same item: 2 pieces Normal and 5 pieces Void.
            foreach (var (quantity, status) in new[] { (2m, InvoiceItemVO.RowStatuses.Normal), (5m, InvoiceItemVO.RowStatuses.Void) })
                order.OrderItems.Add(new OrderItemVO { OrderParent = order, Item = cup, Unit = _unit, MainUnit = _unit, Quantity = quantity, MainQuantity = quantity, ItemPrice = 3, RowStatus = status });
            new StoreDAO().Persist(order);

            // The date range spans the order date by one day on each side and the mode is
            // ExcludeVoid. The other filters are passed as null or empty lists, and Result blocks
            // until the query ends.
            var lines = new OrderDAO().GetOrderItemStatusBy(new DateTime(2023, 2, 1), new DateTime(2023, 2, 3), new List<Guid> { cup.Id }, null, null, null, null,
                OrderItemVO.ReportModes.ExcludeVoid, new List<Guid>(), new List<OrderVO.Kinds> { OrderVO.Kinds.Order }, new List<OrderVO.OrderTypes> { OrderVO.OrderTypes.Sale },
                new List<Guid>(), false, DateTime.Now, DateTime.Now).Result;
            // Only the Normal line of 2 is reported; the Void line of 5 is left out.
            Assert.Equal(new[] { 2m }, lines.Select(o => o.Quantity));
        }

        [Fact]
        public void OpenOrderWithoutACodeIsListedForSelection()
        {
            var cup = item("NOCODECUP", 4);
            var type = new OrderPropertiesVO { Code = "NC", IdNumber = 93, LocalName = "No code", EnglishName = "No code", OrderType = OrderVO.OrderTypes.Sale, OrderKind = OrderVO.Kinds.Order };
            new StoreDAO().Persist(type);
            // No Code is set on this order, which is the case under test.
            var order = new OrderVO { Number = 1, Kind = OrderVO.Kinds.Order, OrderType = OrderVO.OrderTypes.Sale, OrderProperty = type, OrderDate = new DateTime(2023, 3, 3), Currency = _local, CurrencyEquivalent = 1 };
            order.OrderItems.Add(new OrderItemVO { OrderParent = order, Item = cup, Unit = _unit, MainUnit = _unit, Quantity = 1, MainQuantity = 1, ItemPrice = 4 });
            new StoreDAO().Persist(order);

            // The open orders as frmOrderSelect asks for them.
            var search = new global::FDM.Store.OrderFDM.Search { From = new DateTime(2023, 3, 1), To = new DateTime(2023, 3, 31) };
            // Asked with the OrderRequest request type and a range covering the order's month; the
            // result must be exactly this order.
            var listed = new global::FDM.Store.OrderFDM().GetOrdersBy(OrderVO.OrderTypes.Sale, OrderVO.Kinds.Order, search, OrderPropertiesVO.RequestTypes.OrderRequest).Result;
            Assert.Equal(new[] { order.Id }, listed.Select(o => o.Id));
        }

        [Fact]
        public void ClerkOfABranchIsNotOfferedTheTypesOfAnotherBranch()
        {
            // The branches, the user, the types and the access link are all persisted through the
            // same StoreDAO.
            var dao = new StoreDAO();
            var north = new global::Data.VO.Commons.BranchVO { Code = "BN", LocalName = "North", EnglishName = "North", Type = global::Data.VO.Commons.BranchVO.Types.Branch };
            var south = new global::Data.VO.Commons.BranchVO { Code = "BS", LocalName = "South", EnglishName = "South", Type = global::Data.VO.Commons.BranchVO.Types.Branch };
            dao.Persist(north);
            dao.Persist(south);
            // A plain User, not an Admin, belonging to the north branch.
            var clerk = new UserVO { LocalName = "كاتب", EnglishName = "Clerk", UserName = "clerk", Password = "1", UserType = UserVO.UserTypes.User, Branch = north };
            dao.Persist(clerk);
            var northType = new OrderPropertiesVO { Code = "ZN", IdNumber = 91, LocalName = "Zone North", EnglishName = "Zone North", OrderType = OrderVO.OrderTypes.Sale, OrderKind = OrderVO.Kinds.Order, Branch = north };
            var southType = new OrderPropertiesVO { Code = "ZS", IdNumber = 92, LocalName = "Zone South", EnglishName = "Zone South", OrderType = OrderVO.OrderTypes.Sale, OrderKind = OrderVO.Kinds.Order, Branch = south };
            dao.Persist(northType);
            dao.Persist(southType);
            // The south type is assigned to the clerk, yet it belongs to another branch.
            dao.Persist(new global::Data.VO.UserAccess.PropertyUserVO { UserProperty = clerk, OrderProperty = southType });

            // Searching "Zone" as the clerk returns only the north type: the type assigned to the
            // clerk but tied to another branch is not offered.
            Assert.Equal(new[] { "Zone North" }, new OrderPropertiesDAO().GetProbertyBy("Zone", clerk).Select(o => o.EnglishName));
        }

        [Fact]
        public void FirstOrderOfATypeTakesTheTypesStartingNumber()
        {
            // SpecialNumber is 100, and no orders of this type exist yet.
            var type = new OrderPropertiesVO { Code = "SN", IdNumber = 94, LocalName = "Starts at 100", EnglishName = "Starts at 100", OrderType = OrderVO.OrderTypes.Sale, OrderKind = OrderVO.Kinds.Order, SpecialNumber = 100 };
            new StoreDAO().Persist(type);

            // The new order that the FDM builds for the type takes the number 100.
            Assert.Equal(100, new global::FDM.Store.OrderFDM().GetNewOrder(type).Number);
        }

        [Fact]
        public void OpenOrdersSearchedByCodeListOnlyTheMatchingOrder()
        {
            var cup = item("CODECUP", 4);
            var type = new OrderPropertiesVO { Code = "CS", IdNumber = 95, LocalName = "Code search", EnglishName = "Code search", OrderType = OrderVO.OrderTypes.Sale, OrderKind = OrderVO.Kinds.Order };
            new StoreDAO().Persist(type);
            // Two orders of one type, WANTED1 and OTHER2, numbered 1 and 2 from their index.
            var orders = new[] { "WANTED1", "OTHER2" }.Select((code, n) => new OrderVO { Code = code, Number = n + 1, Kind = OrderVO.Kinds.Order, OrderType = OrderVO.OrderTypes.Sale, OrderProperty = type, OrderDate = new DateTime(2023, 4, 4), Currency = _local, CurrencyEquivalent = 1 }).ToList();
            foreach (var order in orders)
            {
                order.OrderItems.Add(new OrderItemVO { OrderParent = order, Item = cup, Unit = _unit, MainUnit = _unit, Quantity = 1, MainQuantity = 1, ItemPrice = 4 });
                new StoreDAO().Persist(order);
            }

            // The code WANTED is part of WANTED1 and of nothing in OTHER2, so only the first order
            // may be listed.
            var search = new global::FDM.Store.OrderFDM.Search { Code = "WANTED", From = new DateTime(2023, 4, 1), To = new DateTime(2023, 4, 30) };
            var listed = new global::FDM.Store.OrderFDM().GetOrdersBy(OrderVO.OrderTypes.Sale, OrderVO.Kinds.Order, search, OrderPropertiesVO.RequestTypes.OrderRequest).Result;
            Assert.Equal(new[] { orders[0].Id }, listed.Select(o => o.Id));
        }

        [Fact]
        public void RequestTrackingKeepsToTheTypedCode()
        {
            var cup = item("TRACKCUP", 2);
            // For each code, a request and a sale order whose line points back to the request's
            // line through RequestItemSource.
            foreach (var code in new[] { "TRK1", "TRK2" })
            {
                // Both requests are numbered 1 and dated the same; they differ only in their Code.
                var request = new OrderVO { Code = code, Number = 1, Kind = OrderVO.Kinds.Request, OrderType = OrderVO.OrderTypes.Request, OrderDate = new DateTime(2023, 6, 6), Currency = _local, CurrencyEquivalent = 1 };
                var wanted = new OrderItemVO { OrderParent = request, Item = cup, Unit = _unit, MainUnit = _unit, Quantity = 1, MainQuantity = 1, ItemPrice = 2 };
                request.OrderItems.Add(wanted);
                new StoreDAO().Persist(request);
                // The order's code is the request's code plus S, giving TRK1S and TRK2S.
                var order = new OrderVO { Code = code + "S", Number = 1, Kind = OrderVO.Kinds.Order, OrderType = OrderVO.OrderTypes.Sale, OrderDate = new DateTime(2023, 6, 6), Currency = _local, CurrencyEquivalent = 1 };
                order.OrderItems.Add(new OrderItemVO { OrderParent = order, Item = cup, Unit = _unit, MainUnit = _unit, Quantity = 1, MainQuantity = 1, ItemPrice = 2, RequestItemSource = wanted });
                new StoreDAO().Persist(order);
            }

            // As frmRequestTracking asks: order requests with its code.
            var tracked = new global::FDM.Store.OrderFDM().GetRequestTracking(new global::FDM.Store.OrderFDM.Search
            { RequestType = OrderPropertiesVO.RequestTypes.OrderRequest, Code = "TRK2", From = new DateTime(2023, 5, 1), To = new DateTime(2023, 6, 30) });
            // Only one line comes back, and its source request is TRK2; the TRK1 pair, within the
            // same dates, is left out.
            Assert.Equal(new[] { "TRK2" }, tracked.Select(o => o.RequestItemSource.OrderParent.Code));
        }
    }
}
