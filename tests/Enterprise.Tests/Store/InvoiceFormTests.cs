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
using FDM.Store;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using NHibernate.Linq;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Store
{
    /// <summary>
    /// A purchase invoice of a supplier with no account or group typed into frmInvoice, opened
    /// through frmRunForm for its invoice type as the invoice-type menu does, saved with its Save
    /// button through InvoiceFDM / InvoiceBE; its totals and tax read off the form, the item
    /// balance read back from the stock movements, the item's last-entry and average prices, and a
    /// second purchase of the item in stock. On a
    /// perpetual inventory: a purchase and a sale type edited on frmInvoiceProperty (from
    /// frmInvoicePropertyIndex) with their accounts, then a purchase and a sale posting their stock
    /// and cost lines to the ledger, and so a credit sale to a customer and a card sale. A supplier
    /// of 30 credit days picked twice on a purchase of 10 January makes it due on 9 February; the
    /// invoice aging report refreshed with a blank period box asks for numbers.
    /// </summary>
    public class InvoiceFormTests : IClassFixture<TestDatabase>
    {
        static ItemAttributeVO _unit, _class;
        static StoreVO _main;
        static AccountVO _cash, _purchases;
        static TaxVO _vat;
        static CurrencyVO _local;

        public InvoiceFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            if (_main != null) return;
            var user = new UserVO { LocalName = "أمين", EnglishName = "Keeper", UserName = "keeper", Password = "1", UserType = UserVO.UserTypes.Admin };
            new UserDAO().Persist(user);
            AppBaseEntity.UserCurrentStatic = user;
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Perpetual);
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
            // Cash Up Types looked at before any invoice: it makes the cash-up entry voucher type,
            // which the invoices' own voucher type made later must not clash with.
            var host = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            new FormDriver().KeepOpen("frmCashUpProperties").Run(host, () =>
            {
                new frmRunForm().ShowForm("frmCashUpProperties", host);
                foreach (Form f in Application.OpenForms.OfType<AccountsProj.PointOfSale.frmCashUpProperties>().ToList()) f.Close();
                host.Close();
            });
            host.Dispose();
        }

        static AccountVO account(AccountFDM fdm, AccountVO root, string name)
        {
            AccountVO account = fdm.GetNewAccount(root);
            account.LocalName = account.EnglishName = name;
            fdm.Persist(account);
            return fdm.GetBy(AccountVO.NodeTypes.Sub, name).First();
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

        static decimal Number(frmInvoice invoice, string box)
        {
            return Convert.ToDecimal(Field<WinTextBox>(invoice, box).Text);
        }

        [Fact]
        public void TypesEditedWithTheirAccountsPostThePurchaseAndTheSaleWithStockAndCost()
        {
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            AccountVO stock = account(accountFDM, root, "Stock"), cost = account(accountFDM, root, "Cost"), sales = account(accountFDM, root, "Sales");
            // Priced as the item screen leaves a new item: its sale price typed, its policy as given.
            var rice = new ItemVO { Code = "RICE", Number = "RICE", LocalName = "RICE", EnglishName = "RICE", SalePrice = 20, PurchasePrice = 10, CostPrice = 13, SalePricePolicy = ItemVO.SalePricePolicies.WholesalePrice };
            rice.Units.Add(new ItemUnitVO { Item = rice, Unit = _unit, ConversionRate = 1 });
            new StoreDAO().Persist(rice);
            var buy = new InvoicePropertiesVO { Code = "BUY", LocalName = "BUY", EnglishName = "BUY", InvoiceKind = InvoiceVO.Kinds.Purchase, IsPost = true, Currency = _local, Store = _main, AccountCredit = _cash };
            var sell = new InvoicePropertiesVO { Code = "SELL", LocalName = "SELL", EnglishName = "SELL", InvoiceKind = InvoiceVO.Kinds.Sale, IsPost = true, Currency = _local, Store = _main, AccountDebit = _cash, AccountCredit = sales };
            new StoreDAO().Persist(buy);
            new StoreDAO().Persist(sell);
            RepositoryBase.SessionClear();

            // Saved types saved again from their screen, with the stock and cost accounts picked there.
            StoreSteps.EditType(o => o.Id == buy.Id, null, ("stbAccountClient", stock));
            StoreSteps.EditType(o => o.Id == sell.Id, null, ("stbCostAccount", cost), ("stbStockAccount", stock));
            RepositoryBase.SessionClear();
            var saved = new InvoicePropertiesDAO().GetBy("SELL").Single(o => o.Id == sell.Id);
            Assert.Equal(new Guid?[] { cost.Id, stock.Id }, new[] { saved.AccountCost?.Id, saved.AccountStock?.Id });
            Assert.Equal(stock.Id, new InvoicePropertiesDAO().GetBy("BUY").Single(o => o.Id == buy.Id).AccountDebit?.Id);

            // A purchase of 20 at 10, then a sale of 5 at the item's sale price of 20, costing 5 at 13.
            Assert.Contains(SalesInvoiceFormTests.Save(buy, new[] { ("RICE", 20m) }), o => o.Contains("Saved successfully"));
            Assert.Contains(SalesInvoiceFormTests.Save(sell, new[] { ("RICE", 5m) }), o => o.Contains("Saved successfully"));
            Assert.Equal(new[] { (0m, 65m), (200m, 0m) }, SalesInvoiceFormTests.Ledger(stock).Select(o => (o.LocalDebit, o.LocalCredit)).OrderBy(o => o.Item1));
            Assert.Equal(new[] { (0m, 100m) }, SalesInvoiceFormTests.Ledger(sales).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { (65m, 0m) }, SalesInvoiceFormTests.Ledger(cost).Select(o => (o.LocalDebit, o.LocalCredit)));
            // A sale on a type with no cost and stock accounts is refused, not shown as posted.
            var bare = new InvoicePropertiesVO { Code = "BARE", LocalName = "BARE", EnglishName = "BARE", InvoiceKind = InvoiceVO.Kinds.Sale, IsPost = true, Currency = _local, Store = _main, AccountDebit = _cash, AccountCredit = sales };
            new StoreDAO().Persist(bare);
            Assert.DoesNotContain(SalesInvoiceFormTests.Save(bare, new[] { ("RICE", 1m) }), o => o.Contains("Saved successfully"));
            // A credit sale of 1 to a customer of a group, made on the customer screens: the group's
            // account debited; a card sale of 1 with the bank picked as its debit account; each
            // credits the sales and posts its cost.
            var omar = Accounting.AccountingFormTests.NewCustomer("Omar", 10001);
            AccountVO receivable = new CustomerSupplierFDM().GetCustomerSupplierAccoun(omar), bank = account(accountFDM, root, "Bank");
            Assert.Contains(SalesInvoiceFormTests.Save(sell, new[] { ("RICE", 1m) }, type: InvoiceVO.InvoiceTypes.Credit, pick: omar), o => o.Contains("Saved successfully"));
            Assert.Contains(SalesInvoiceFormTests.Save(sell, new[] { ("RICE", 1m) }, type: InvoiceVO.InvoiceTypes.CreditCard, pick: bank), o => o.Contains("Saved successfully"));
            // The general ledger's list leaves customer accounts out: their rows read back as posted.
            RepositoryBase.SessionClear();
            Assert.Equal(new[] { (23m, 0m) }, RepositoryBase.Session.Query<TeacherVO>().Where(o => o.Account.Id == receivable.Id).ToList().Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { (23m, 0m) }, SalesInvoiceFormTests.Ledger(bank).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { 20m, 20m, 100m }, SalesInvoiceFormTests.Ledger(sales).Select(o => o.LocalCredit).OrderBy(o => o));
            Assert.Equal(new[] { 13m, 13m, 65m }, SalesInvoiceFormTests.Ledger(cost).Select(o => o.LocalDebit).OrderBy(o => o));
            // The trial balance: every posted line on an account, debits equal to credits.
            var lines = RepositoryBase.Session.Query<TeacherVO>().ToList();
            Assert.Equal(lines.Sum(o => o.LocalDebit), lines.Sum(o => o.LocalCredit));
        }

        [Fact]
        public void TypeKeepsItsCostCenterWhenTheCostCenterListIsClosedWithoutAPick()
        {
            var site = new CostCenterVO { Code = "CK1", LocalName = "Site K", EnglishName = "Site K", Type = CostCenterVO.NodeTypes.Sub };
            new global::Data.DAO.Accounts.CostCenterDAO().Persist(site);
            var keep = new InvoicePropertiesVO { Code = "KEEP", LocalName = "KEEP", EnglishName = "KEEP", InvoiceKind = InvoiceVO.Kinds.Purchase, Currency = _local, Store = _main, AccountCredit = _cash, AccountDebit = _purchases, CostCenter = site };
            new StoreDAO().Persist(keep);
            RepositoryBase.SessionClear();
            var driver = new FormDriver().On("frmInvoiceProperty", f =>
            {
                // The cost center box's list opens and is closed (by the driver) without a pick; the type is saved.
                f.GetType().GetMethod("stbCostCenter_SelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
                Field<ToolStrip>(f, "tsInvoicePropertyItem").Items["btnSave"].PerformClick();
                for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                f.Close();
            });
            using (var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800, Name = "frmDashBoard" })
                driver.Run(host, () => { new global::AppServer.BaseForm.AppFormBase().ShowFormDialog<frmInvoiceProperty>(keep.Id); host.Close(); });
            Assert.True(driver.Closed.Any(o => o.Contains("frmServerSelect")) && driver.Closed.Any(o => o.Contains("Saved successfully")), string.Join(" | ", driver.Closed));
            RepositoryBase.SessionClear();
            Assert.Equal(site.Id, new InvoicePropertiesDAO().GetBy("KEEP").Single(o => o.Id == keep.Id).CostCenter?.Id);
        }

        [Fact]
        public void PurchaseInvoiceSavedThroughTheFormRaisesTheItemBalance()
        {
            var box = new ItemVO { Code = "BOX", Number = "BOX", LocalName = "BOX", EnglishName = "BOX", SalePrice = 9, PurchasePrice = 4, ItemClass = _class, SaleAccount = _purchases, CostAccount = _purchases };
            box.Units.Add(new ItemUnitVO { Item = box, Unit = _unit, ConversionRate = 1, SalePrice = 9, PurchasePrice = 4 });
            new StoreDAO().Persist(box);
            var property = new InvoicePropertiesVO { Code = "PUR", LocalName = "PUR", EnglishName = "PUR", InvoiceKind = InvoiceVO.Kinds.Purchase, IsDefault = 1, IsPost = true, Currency = _local, Store = _main, DefaultTax = _vat, AccountDebit = _purchases, AccountCredit = _cash };
            new StoreDAO().Persist(property);
            // A supplier with no account and no group of its own, picked on the invoice.
            var supplier = new CustomerSupplierVO { Code = "S9", LocalName = "Bare", EnglishName = "Bare", Kind = CustomerSupplierVO.Kinds.Supplier };
            new StoreDAO().Persist(supplier);
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmInvoice").On("frmAccountingShow", f =>
            {
                WaitFor(() => StoreSteps.Focus(Field<GridView>(f, "gvSelect"), o => ((CustomerSupplierVO)o).Id == supplier.Id));
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            });
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmInvoice", host, property.Id);
                var invoice = Application.OpenForms.OfType<frmInvoice>().Last();
                try
                {
                    var grid = Field<GridView>(invoice, "gridViewInvoice");
                    WaitFor(() => invoice._invoice != null && grid.RowCount > 0 && !Field<bool>(invoice, "cbTypeSkip"));
                    // Posted in January 2023 (the ledger refuses later credits: TeacherVO.SetCredit).
                    Field<WinDateTime>(invoice, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                    typeof(frmInvoice).GetMethod("stbCustomer_SelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(invoice, new object[] { null, null });
                    Assert.Equal(supplier.Id, invoice._invoice.CustomerSupplier.Id);
                    TypeCell(grid, 0, "Code", "BOX");
                    TypeCell(grid, 0, "Quantity", 5m);
                    Assert.Equal(20m, Number(invoice, "tbInvoiceTotalGross"));
                    Assert.Equal(3m, Number(invoice, "tbInvoiceTaxTotal"));
                    Assert.Equal(23m, Number(invoice, "tbInvoiceTotalNet"));
                    Field<ToolStrip>(invoice, "tsInvoice").Items["btnSave"].PerformClick();
                    WaitFor(() => !Field<bool>(invoice, "_requestIsSent") && driver.Closed.Count > 0);
                }
                finally { invoice.Close(); host.Close(); }
            });
            host.Dispose();
            Assert.Contains(driver.Closed, o => o.Contains("Saved successfully"));
            Assert.Equal(5m, new InvoiceItemMovementDAO().GetItemBalance(new List<Guid> { box.Id }).FirstOrDefault(o => o.Key == box.Id).Value);
            // Bought in Riyal (rate 1): the item's last-entry and average prices are the price paid;
            // a second purchase of the item in stock saves.
            RepositoryBase.SessionClear();
            var bought = RepositoryBase.Session.Get<ItemVO>(box.Id);
            Assert.Equal((4m, 4m), (bought.LastEntryPrice, bought.AveragePrice));
            Assert.Contains(SalesInvoiceFormTests.Save(property, new[] { ("BOX", 5m) }), o => o.Contains("Saved successfully"));
            Assert.Equal(10m, new InvoiceItemMovementDAO().GetItemBalance(new List<Guid> { box.Id }).FirstOrDefault(o => o.Key == box.Id).Value);
        }

        [Fact]
        public void SupplierPickedTwiceMakesThePurchaseDueItsCreditDaysAfterTheInvoiceDate()
        {
            var property = new InvoicePropertiesVO { Code = "DUE", LocalName = "DUE", EnglishName = "DUE", InvoiceKind = InvoiceVO.Kinds.Purchase, Currency = _local, Store = _main, AccountDebit = _purchases, AccountCredit = _cash };
            new StoreDAO().Persist(property);
            var supplier = new CustomerSupplierVO { Code = "S30", LocalName = "Thirty", EnglishName = "Thirty", Kind = CustomerSupplierVO.Kinds.Supplier, CreditDays = 30 };
            new StoreDAO().Persist(supplier);
            DateTime due = default;
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmInvoice").On("frmAccountingShow", f =>
            {
                WaitFor(() => StoreSteps.Focus(Field<GridView>(f, "gvSelect"), o => ((CustomerSupplierVO)o).Id == supplier.Id));
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            });
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmInvoice", host, property.Id);
                var invoice = Application.OpenForms.OfType<frmInvoice>().Last();
                try
                {
                    WaitFor(() => invoice._invoice != null && !Field<bool>(invoice, "cbTypeSkip"));
                    Field<WinDateTime>(invoice, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                    for (int pick = 0; pick < 2; pick++)
                        typeof(frmInvoice).GetMethod("stbCustomer_SelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(invoice, new object[] { null, null });
                    Assert.Equal(supplier.Id, invoice._invoice.CustomerSupplier.Id);
                    due = Field<WinDateTime>(invoice, "dtDueDate").Value;
                }
                finally { invoice.Close(); host.Close(); }
            });
            host.Dispose();
            Assert.Equal(new DateTime(2023, 2, 9), due.Date);
        }

        [Fact]
        public void InvoiceAgingRefreshedWithABlankPeriodBoxAsksForNumbers()
        {
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmInvoiceAgingReport");
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmInvoiceAgingReport", host);
                var report = Application.OpenForms.OfType<AccountsProj.Store.Reports.frmInvoiceAgingReport>().Last();
                try
                {
                    Field<WinTextBox>(report, "tbDaysPeriod").Text = "";
                    Field<ToolStrip>(report, "tsInvoiceVoucherReport").Items["btnRefresh"].PerformClick();
                    WaitFor(() => driver.Closed.Count > 0);
                }
                finally { report.Close(); host.Close(); }
            });
            host.Dispose();
            Assert.Contains(driver.Closed, o => o.Contains("Enter the days and the count of periods as numbers"));
        }

        /// <summary>
        /// On weighted-average costing, an item costing 2 a piece, 24 pieces bought through the
        /// form, then one carton of 12 sold through InvoiceFDM with the item's cost on its line (as
        /// the form copies it): the sale posts a cost of 24 and keeps 24 as the line's cost.
        /// </summary>
        [Fact]
        public void CartonSoldOnWeightedAverageCostsItsTwelvePieces()
        {
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            // Named apart from the other cases' accounts, which are looked up by part of their names.
            AccountVO stock = account(accountFDM, root, "Oil store"), cost = account(accountFDM, root, "Oil expense"), sales = account(accountFDM, root, "Oil income");
            var carton = new ItemAttributeVO { Code = 3, LocalName = "كرتون", EnglishName = "Carton", Kind = ItemAttributeVO.Kinds.Unit };
            new StoreDAO().Persist(carton);
            var oil = new ItemVO { Code = "OIL", Number = "OIL", LocalName = "OIL", EnglishName = "OIL", SalePrice = 3, PurchasePrice = 2, CostPrice = 2, SalePricePolicy = ItemVO.SalePricePolicies.WholesalePrice };
            oil.Units.Add(new ItemUnitVO { Item = oil, Unit = _unit, ConversionRate = 1 });
            oil.Units.Add(new ItemUnitVO { Item = oil, Unit = carton, ConversionRate = 12, SalePrice = 30 });
            new StoreDAO().Persist(oil);
            var buy = new InvoicePropertiesVO { Code = "OILB", LocalName = "OILB", EnglishName = "OILB", InvoiceKind = InvoiceVO.Kinds.Purchase, IsPost = true, Currency = _local, Store = _main, AccountDebit = stock, AccountCredit = _cash };
            var sell = new InvoicePropertiesVO { Code = "OILS", LocalName = "OILS", EnglishName = "OILS", InvoiceKind = InvoiceVO.Kinds.Sale, IsPost = true, Currency = _local, Store = _main, AccountDebit = _cash, AccountCredit = sales, AccountCost = cost, AccountStock = stock };
            new StoreDAO().Persist(buy);
            new StoreDAO().Persist(sell);
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Perpetual,
                page => Field<WinComboBox>(page, "cbStockPolicy").SelectedValue = global::Data.VO.Settings.InvoiceSettingsVO.StockPolicies.Weighted_Average);
            try
            {
                Assert.Contains(SalesInvoiceFormTests.Save(buy, new[] { ("OIL", 24m) }), o => o.Contains("Saved successfully"));
                var fdm = new InvoiceFDM();
                InvoiceVO sale = fdm.GetNewInvoice(sell);
                sale.InvoiceDate = new DateTime(2023, 1, 10);
                var line = sale.InvoiceItems[0];
                line.Item = oil;
                line.Unit = carton;
                line.Store = _main;
                line.Quantity = 1;
                line.ItemPrice = 30;
                line.ItemCost = oil.CostPrice;
                Assert.EndsWith("Saved successfully", fdm.Persist(sale));
            }
            finally
            {
                Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Perpetual,
                    page => Field<WinComboBox>(page, "cbStockPolicy").SelectedValue = global::Data.VO.Settings.InvoiceSettingsVO.StockPolicies.Single_Price);
            }
            RepositoryBase.SessionClear();
            Assert.Equal(24m, RepositoryBase.Session.Query<InvoiceItemVO>().Where(o => o.Invoice.InvoiceProperty.Id == sell.Id).ToList().Single().CostPrice);
            Assert.Equal(new[] { (24m, 0m) }, SalesInvoiceFormTests.Ledger(cost).Select(o => (o.LocalDebit, o.LocalCredit)));
        }
    }
}

