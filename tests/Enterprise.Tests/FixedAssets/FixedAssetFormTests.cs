/*
 * Drives the fixed-asset and amortization screens as a user would, then checks what reached the
 * database. Forms are opened through frmRunForm inside an MDI window run by FormDriver. Handlers
 * registered with On by form name fill and save each dialog, and the queue _picks tells Pick, in
 * order, which row every frmServerSelect dialog accepts. Private controls are reached by name
 * through Field, tool-strip buttons are clicked by name, and grid rows are read as entities. The
 * purchase test builds its chart, store and item directly and saves two invoices through the
 * sales-invoice helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppMain.Commons;
using Data;
using Data.DAO;
using Data.DAO.FixedAsset;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.FixedAsset;
using Data.VO.Store;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using Enterprise.Tests.Store;
using FDM.Accounts;
using FixedAssetApp;
using FixedAssetApp.Depreciation;
using NHibernate.Linq;
using WinControls;
using Xunit;

namespace Enterprise.Tests.FixedAssets
{
    /// <summary>
    /// Fixed assets through their screens under Xvfb, opened as frmRunForm opens them: a group
    /// (with its depreciation accounts picked in the select dialog) and two assets under it are
    /// added through frmFixedAsset from frmFixedAssetIndex, which lists them; frmAssetsDepreciationCalc
    /// depreciates the truck for 73 days and saves the depreciation with its voucher once the voucher
    /// types list has made the default entry voucher type (refused with its reason before); the asset
    /// of no cost is refused its depreciation in frmFixedAsset. On the same fresh company, a purchase
    /// saved before Settings > Invoices ever was, made after the purchase type was saved on Invoice
    /// Types in the same run (at the currency's rate), and a second purchase of the item in stock.
    /// </summary>
    public class FixedAssetFormTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// Every select dialog that opens takes the next name from here, so names must be enqueued
        /// before the click that opens their dialog, in the order the dialogs open. Dequeue on an
        /// empty queue throws.
        /// </summary>
        readonly Queue<string> _picks = new Queue<string>();

        public FixedAssetFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            // A saved Admin user is made the current user before any screen opens.
            UserVO manager = new UserVO { LocalName = "Manager", EnglishName = "Manager", UserName = "manager", Password = "1", UserType = UserVO.UserTypes.Admin };
            new global::Data.DAO.UserDAO().Persist(manager);
            AppBaseEntity.UserCurrentStatic = manager;
        }

        internal static T Field<T>(object owner, string name)
        {
            // The walk goes up through the base types because GetField on a derived type does not
            // return private fields declared on a base class. The first field found by the name
            // wins, and a name found nowhere throws MissingFieldException.
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>The user clicks the box's select button.</summary>
        internal static void Select(WinButtonEdit box)
        {
            // OnSelectClick is not public, so it is invoked by reflection; with EventArgs.Empty it
            // opens the box's select dialog, which Pick answers.
            typeof(WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>The select dialog: the row named as the next pick is chosen with its Add button.</summary>
        void Pick(Form select)
        {
            string name = _picks.Dequeue();
            var grid = Field<GridView>(select, "gvSelect");
            // This focuses the first row whose entity Name equals the queued name; with no such
            // row, First throws and the step fails.
            grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => ((AppBaseEntity)grid.GetRow(i)).Name == name);
            Field<Button>(select, "btnAdd").PerformClick();
        }

        static void Click(Control form, string strip, string button)
        {
            // The indexer looks the button up by Name among the strip's top-level items. A name it
            // lacks gives null, and PerformClick then throws NullReferenceException.
            Field<ToolStrip>(form, strip).Items[button].PerformClick();
        }

        static IList<T> Rows<T>(GridView grid)
        {
            // Rows are taken by handle from 0 to RowCount - 1, so the list follows the grid's
            // current order and filtering.
            return Enumerable.Range(0, grid.RowCount).Select(i => (T)grid.GetRow(i)).ToList();
        }

        static AccountVO Account(AccountFDM fdm, AccountVO parent, string name)
        {
            // The new account comes from the FDM under parent. Only its two names are set, plus
            // the Main node type for a root.
            AccountVO account = fdm.GetNewAccount(parent);
            account.LocalName = account.EnglishName = name;
            if (parent == null) account.Type = AccountVO.NodeTypes.Main;
            fdm.Persist(account);
            // The account is read back by node type and name to return the stored one with its id.
            // A null parent searches the Main accounts, any other parent the Sub ones, so names
            // must differ within each.
            return fdm.GetBy(parent == null ? AccountVO.NodeTypes.Main : AccountVO.NodeTypes.Sub, name).First();
        }

        static Action<Form> Fill(string name, FixedAssetVO.NodeTypes type, string amount, string percentage, Action<Form> more = null)
        {
            // The returned step fills frmFixedAsset and saves it. Purchase and last depreciation
            // dates are the same day, the start from which the depreciation days below are
            // counted.
            return form =>
            {
                Field<WinTextBox>(form, "tbLocalName").Text = name;
                Field<WinTextBox>(form, "tbEnglishName").Text = name;
                Field<WinComboBox>(form, "cbType").SelectedValue = type;
                Field<WinTextBox>(form, "tbAmount").Text = amount;
                Field<WinTextBox>(form, "tbDepPercentage").Text = percentage;
                Field<WinDateTime>(form, "dtPurchaseDate").Value = new DateTime(2022, 11, 19);
                Field<WinDateTime>(form, "dtLastDepreciationDate").Value = new DateTime(2022, 11, 19);
                // more runs after the fields are filled and before Save; the group uses it to pick
                // its two accounts.
                more?.Invoke(form);
                Click(form, "winToolStripItm1", "btnSave");
            };
        }

        [Fact]
        public void AssetsAddedListedDepreciatedAndTheOneOfNoCostRefused()
        {
            // The chart of accounts (the currencies are the new-company wizard's).
            var accounts = new AccountFDM();
            // One Main root with two Sub accounts under it; the select dialogs pick them by these
            // names.
            AccountVO root = Account(accounts, null, "Expenses");
            Account(accounts, root, "Depreciation expense");
            Account(accounts, root, "Accumulated depreciation");

            var mdi = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            // Select dialogs are answered by Pick. The three screens named with KeepOpen are the
            // ones the test steps through itself and closes when done.
            var driver = new FormDriver().On("frmServerSelect", Pick).KeepOpen("frmFixedAssetIndex").KeepOpen("frmAssetsDepreciationCalc").KeepOpen("frmVoucherPropertyIndex");
            // These are captured inside the run and asserted after it, once the forms are closed.
            // The null and -1 starting values show a step that never ran.
            FixedAssetVO truck = null, desk = null;
            List<string> refused = null;
            int deskRows = -1;
            string previous = null;
            int previousInfos = -1;
            driver.Run(mdi, () =>
            {
                new frmRunForm().ShowForm("frmFixedAssetIndex", mdi);
                var index = Application.OpenForms.OfType<frmFixedAssetIndex>().Single();

                // The group's form opens two dialogs, debit then credit, so the expense account is
                // queued first.
                _picks.Enqueue("Depreciation expense");
                _picks.Enqueue("Accumulated depreciation");
                // A Node with amount 0 and percentage 0 is the group. Its debit and credit
                // accounts are picked before its save.
                driver.On("frmFixedAsset", Fill("Vehicles", FixedAssetVO.NodeTypes.Node, "0", "0", form =>
                {
                    Select(Field<WinButtonEdit>(form, "stbAccountDebit"));
                    Select(Field<WinButtonEdit>(form, "stbAccountCredit"));
                }));
                Click(index, "tsFixedAsset", "btnAdd");

                // Assets added under the group chosen in the list take its accounts.
                _picks.Enqueue("Vehicles");
                Select(Field<WinButtonEdit>(index, "stbParent"));
                // Truck: cost 12000 at 20 percent a year, saved under Vehicles.
                driver.On("frmFixedAsset", Fill("Truck", FixedAssetVO.NodeTypes.Leaf, "12000", "20"));
                Click(index, "tsFixedAsset", "btnAdd");
                // Desk has no cost but 20 percent; it is the asset refused its depreciation later.
                driver.On("frmFixedAsset", Fill("Desk", FixedAssetVO.NodeTypes.Leaf, "0", "20"));
                Click(index, "tsFixedAsset", "btnAdd");

                var listed = Rows<FixedAssetVO>(Field<GridView>(index, "gvFixedAsset"));
                // The list shows the assets in the order they were added, and the group row is not
                // among them.
                Assert.Equal(new[] { "Truck", "Desk" }, listed.Select(o => o.Name));
                // The assets are reloaded through the DAO so that Parent and AccountDebit come
                // from the database, not from the grid rows.
                truck = new FixedAssetDAO().GetById(listed[0].Id);
                desk = new FixedAssetDAO().GetById(listed[1].Id);
                Assert.Equal("Vehicles", truck.Parent.Name);
                Assert.Equal("Depreciation expense", truck.AccountDebit.Name);

                // The truck depreciated to 31 January 2023: 12000 * 20% / 365 * 73 days = 480.
                new frmRunForm().ShowForm("frmAssetsDepreciationCalc", mdi);
                var calc = Application.OpenForms.OfType<frmAssetsDepreciationCalc>().Single();
                Field<WinDateTime>(calc, "dtFrom").Value = new DateTime(2022, 1, 1);
                Field<WinDateTime>(calc, "dtTo").Value = new DateTime(2022, 12, 31);
                Field<WinDateTime>(calc, "dtCalcTo").Value = new DateTime(2023, 1, 31);
                _picks.Enqueue("Vehicles");
                Select(Field<WinButtonEdit>(calc, "stbParent"));
                var grid = Field<GridView>(calc, "gvDepreciation");
                // Both assets under Vehicles are listed. Only Truck is ticked, so Desk is not
                // calculated.
                Assert.Equal(2, grid.RowCount);
                // The row index is found by name, so the test does not rely on the grid's order.
                grid.SetRowCellValue(Rows<FixedAssetVO>(grid).ToList().FindIndex(o => o.Name == "Truck"), "IsDepreciate", true);
                Field<Button>(calc, "btnCalculate").PerformClick();
                Assert.Equal(480m, Rows<FixedAssetVO>(grid).Single(o => o.Name == "Truck").CurrentDepreciationAmount);
                // Refused with its reason while the company has no entry voucher type; saved once
                // the voucher types list has made the default types.
                Click(calc, "tsDepreciation", "btnSave");
                // An Info window holds its message in its first control. The reason text starts
                // with the voucher kind's name and a line break.
                Assert.Contains(Application.OpenForms.Cast<Form>().Where(f => f.Text == "Info").Select(f => f.Controls[0].Text), o => o.StartsWith("Entry Voucher\n"));
                new frmRunForm().ShowForm("frmVoucherPropertyIndex", mdi);
                Application.OpenForms.OfType<AccountsProj.Accounts.frmVoucherPropertyIndex>().Single().Close();
                Click(calc, "tsDepreciation", "btnSave");
                // calc is closed before the edits below, leaving only the index in use.
                calc.Close();

                // The truck depreciated on its own screen to 25 February 2023 (25 days: 164.38),
                // saved with Yes; then its January voucher opened from its list and closed, and its
                // note changed and saved.
                var indexGrid = Field<GridView>(index, "gvFixedAsset");
                indexGrid.FocusedRowHandle = Rows<FixedAssetVO>(indexGrid).ToList().FindIndex(o => o.Name == "Truck");
                // From here on, every message box is answered Yes, which confirms the save on the
                // truck's own screen.
                driver.On("MessageBoxForm", box => ToolScreenTests.ClickButton(box, "Yes"));
                driver.On("frmFixedAsset", form =>
                {
                    // From the truck's last depreciation to the new date is 25 days: 12000 × 20% /
                    // 365 × 25 = 164.38. The amount is counted on the cost, not on the net value.
                    Field<WinDateTime>(form, "dtToDateDepreciation").Value = new DateTime(2023, 2, 25);
                    Click(form, "winToolStripItm1", "btnSave");
                    Field<GridView>(form, "gvDepreciation").FocusedRowHandle = 0;
                    // gvDepreciation_DoubleClick is private, so it is invoked by reflection with
                    // row 0, the January entry, focused.
                    form.GetType().GetMethod("gvDepreciation_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                    Field<WinTextBox>(form, "tbNote").Text = "Checked";
                    Click(form, "winToolStripItm1", "btnSave");
                    Click(form, "winToolStripItm1", "btnExit");
                });
                // Edit opens frmFixedAsset for the focused row and runs the handler just
                // registered for it.
                Click(index, "tsFixedAsset", "btnEdit");

                // The asset of no cost: a depreciation date chosen on its form is refused.
                indexGrid.FocusedRowHandle = Rows<FixedAssetVO>(indexGrid).ToList().FindIndex(o => o.Name == "Desk");
                driver.On("frmFixedAsset", form =>
                {
                    // Setting the date alone brings the refusal, so the Info texts are read before
                    // Exit.
                    Field<WinDateTime>(form, "dtToDateDepreciation").Value = new DateTime(2023, 1, 31);
                    refused = Application.OpenForms.Cast<Form>().Where(f => f.Text == "Info").Select(f => f.Controls[0].Text).ToList();
                    // The refused asset gets no depreciation row.
                    deskRows = Field<GridView>(form, "gvDepreciation").RowCount;
                    Click(form, "winToolStripItm1", "btnExit");
                });
                Click(index, "tsFixedAsset", "btnEdit");

                // Previous on the desk's screen shows the truck, and asks for no depreciation.
                indexGrid.FocusedRowHandle = Rows<FixedAssetVO>(indexGrid).ToList().FindIndex(o => o.Name == "Desk");
                driver.On("frmFixedAsset", form =>
                {
                    // Info windows are counted before and after Previous, so only messages raised
                    // by the move itself are measured.
                    int infos = Application.OpenForms.Cast<Form>().Count(f => f.Text == "Info");
                    Click(form, "winToolStripItm1", "btnPrevious");
                    previous = Field<WinTextBox>(form, "tbEnglishName").Text;
                    previousInfos = Application.OpenForms.Cast<Form>().Count(f => f.Text == "Info") - infos;
                    Click(form, "winToolStripItm1", "btnExit");
                });
                Click(index, "tsFixedAsset", "btnEdit");
                index.Close();
                mdi.Close();
            });

            // The session is cleared so the reads below come from the database.
            RepositoryBase.SessionClear();
            truck = new FixedAssetDAO().GetById(truck.Id);
            Assert.Equal("Checked", truck.Note);
            // The first depreciation is the January one made on the calc screen.
            var depreciation = truck.Depreciations.First();
            Assert.Equal(73, depreciation.DepreciationDaysNumber);
            Assert.Equal(480m, Math.Round(depreciation.DepreciationAmount, 2));
            // Net value after it: 12000 − 480 = 11520.
            Assert.Equal(11520m, Math.Round(depreciation.AssetNetAmount, 2));
            Assert.Equal(new DateTime(2023, 1, 31), depreciation.Voucher.VoucherDate.Date);
            var items = depreciation.Voucher.VoucherItems;
            // The voucher debits the group's expense account and credits its accumulated account
            // with the same 480.
            Assert.Equal(480m, Math.Round(items.Single(o => o.Account.Name == "Depreciation expense").InputDebit, 2));
            Assert.Equal(480m, Math.Round(items.Single(o => o.Account.Name == "Accumulated depreciation").InputCredit, 2));
            var february = truck.Depreciations.Single(o => o.DepreciationDate.Date == new DateTime(2023, 2, 25));
            // Ordering by the bool puts false first, so the expense line (164.38 debit) comes
            // before the accumulated line (164.38 credit).
            Assert.Equal(new[] { (164.38m, 0m), (0m, 164.38m) }, february.Voucher.VoucherItems.OrderBy(o => o.Account.Name == "Accumulated depreciation").Select(o => (Math.Round(o.InputDebit, 2), Math.Round(o.InputCredit, 2))));

            Assert.Empty(new FixedAssetDAO().GetById(desk.Id).Depreciations);
            Assert.Contains(refused, o => o.StartsWith("Desk\n") && o.Contains("Greater Than Zero"));
            Assert.Equal(0, deskRows);
            // Previous from Desk shows Truck and opens no Info window.
            Assert.Equal(("Truck", 0), (previous, previousInfos));
        }

        [Fact]
        public void AmortizationsMovedThroughShowTheRecordFetched()
        {
            // A group and two items under it added on frmAmortization from frmAmortizationIndex's
            // Add (a new one stays open after its save, under the group chosen in the list); Rent
            // opened from the list, Next shows Licences and asks for no depreciation.
            Action<Form, string, AmortizationVO.NodeTypes, string, DateTime> save = (form, name, type, amount, start) =>
            {
                // Both names are set by one chained assignment. Every entry made with save shares
                // the depreciate-to date.
                Field<WinTextBox>(form, "tbLocalName").Text = Field<WinTextBox>(form, "tbEnglishName").Text = name;
                Field<WinComboBox>(form, "cbType").SelectedValue = type;
                Field<WinDateTime>(form, "dtStartingDate").Value = start;
                Field<WinDateTime>(form, "dtDepreciateToDate").Value = new DateTime(2024, 1, 1);
                Field<WinTextBox>(form, "tbAmount").Text = amount;
                Click(form, "winToolStripItm1", "btnSave");
            };
            var mdi = new Form { IsMdiContainer = true, Width = 1000, Height = 700 };
            var driver = new FormDriver().On("frmServerSelect", Pick).KeepOpen("frmAmortizationIndex");
            string next = null;
            int pending = -1;
            driver.Run(mdi, () =>
            {
                new frmRunForm().ShowForm("frmAmortizationIndex", mdi);
                var index = Application.OpenForms.OfType<frmAmortizationIndex>().Single();
                driver.On("frmAmortization", form =>
                {
                    // Prepaid, a Main node of amount 0, is the group the other two go under.
                    save(form, "Prepaid", AmortizationVO.NodeTypes.Main, "0", new DateTime(2023, 1, 1));
                    Click(form, "winToolStripItm1", "btnExit");
                });
                Click(index, "tsAmortization", "btnAdd");
                // Prepaid chosen in the list's parent box makes the next Add create its entries
                // under it.
                _picks.Enqueue("Prepaid");
                Select(Field<WinButtonEdit>(index, "stbParent"));
                driver.On("frmAmortization", form =>
                {
                    save(form, "Rent", AmortizationVO.NodeTypes.Normal, "1200", new DateTime(2023, 1, 1));
                    // The second save is on the form left open after the first, and Licences
                    // starts two months after Rent.
                    save(form, "Licences", AmortizationVO.NodeTypes.Normal, "1200", new DateTime(2023, 3, 1));
                    Click(form, "winToolStripItm1", "btnExit");
                });
                Click(index, "tsAmortization", "btnAdd");
                var grid = Field<GridView>(index, "gvAmortization");
                grid.FocusedRowHandle = Rows<AmortizationVO>(grid).ToList().FindIndex(o => o.Name == "Rent");
                driver.On("frmAmortization", form =>
                {
                    Click(form, "winToolStripItm1", "btnNext");
                    next = Field<WinTextBox>(form, "tbEnglishName").Text;
                    // Depreciation rows with an empty Id are not yet saved; moving with Next must
                    // create none.
                    pending = Field<AmortizationVO>(form, "_amortization").Depreciations.Count(o => o.Id == Guid.Empty);
                    Click(form, "winToolStripItm1", "btnExit");
                });
                Click(index, "tsAmortization", "btnEdit");
                index.Close();
                mdi.Close();
            });
            Assert.Equal(("Licences", 0), (next, pending));
        }

        [Fact]
        public void PurchaseSavedBeforeTheInvoiceSettingsEverWere()
        {
            // Settings > Invoices never saved: the default purchase type given its store and
            // accounts on Invoice Types, then in the same run a purchase of 3 flour at 20 typed into
            // the invoice screen and a second one of the flour in stock, both at the currency's rate.
            var accounts = new AccountFDM();
            AccountVO root = Account(accounts, null, "Trade");
            // Purchases and Cash sit under the Trade root and become the invoice type's two
            // accounts.
            AccountVO purchases = Account(accounts, root, "Purchases"), cash = Account(accounts, root, "Cash");
            var store = new StoreVO { Code = "1", Number = 1, LocalName = "Main", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            var unit = new ItemAttributeVO { Code = 1, LocalName = "Piece", EnglishName = "Piece", Kind = ItemAttributeVO.Kinds.Unit };
            var flour = new ItemVO { Code = "FLOUR", Number = "FLOUR", LocalName = "Flour", EnglishName = "Flour", PurchasePrice = 20 };
            // A conversion rate of 1 makes 3 pieces also 3 in the item's main unit, at price 20.
            flour.Units.Add(new ItemUnitVO { Item = flour, Unit = unit, ConversionRate = 1, PurchasePrice = 20 });
            new StoreDAO().Persist(store);
            new StoreDAO().Persist(unit);
            new StoreDAO().Persist(flour);
            // The purchase type is found by its kind. It is then given the store and the two
            // accounts through the select boxes named.
            var purchase = StoreSteps.EditType(o => o.InvoiceKind == InvoiceVO.Kinds.Purchase, StoreSteps.Store(store), ("stbAccountClient", purchases), ("stbAccountCompany", cash));
            // Save returns the message texts seen, and a success text is searched for among them.
            Assert.Contains(SalesInvoiceFormTests.Save(purchase, new[] { ("FLOUR", 3m) }), o => o.Contains("Saved successfully"));
            // The same purchase is saved again while the flour from the first one is in stock.
            Assert.Contains(SalesInvoiceFormTests.Save(purchase, new[] { ("FLOUR", 3m) }), o => o.Contains("Saved successfully"));
            RepositoryBase.SessionClear();
            // The session is cleared, so both saved invoice lines are read fresh, and each invoice
            // carries a currency equivalent of 1.
            Assert.Equal(new[] { 1m, 1m }, RepositoryBase.Session.Query<InvoiceItemVO>().Where(o => o.Item.Id == flour.Id).Select(o => o.Invoice.CurrencyEquivalent).ToList());
            Assert.Equal(20m, RepositoryBase.Session.Get<ItemVO>(flour.Id).LastEntryPrice);
        }
    }
}
