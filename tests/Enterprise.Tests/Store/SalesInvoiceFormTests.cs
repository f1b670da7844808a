using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AccountsProj.Store;
using AppMain.Commons;
using Data;
using Data.DAO;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using FDM.Accounts;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using NHibernate.Linq;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Store
{
    /// <summary>
    /// Sales invoices typed into frmInvoice, opened through frmRunForm for a sales invoice type as the
    /// invoice-type menu does, saved with its Save button: totals, tax and the item balance going down
    /// after stock came in by a purchase invoice; a cash purchase and a cash sale read back from the
    /// general ledger (frmGeneralLedger) on their sides; an invoice with no lines refused by
    /// InvoiceBE; and the saved invoice's Saudi QR (InvoiceVO.SaudiQR) read back from Base64 TLV.
    /// </summary>
    public class SalesInvoiceFormTests : IClassFixture<TestDatabase>
    {
        static ItemAttributeVO _unit, _class;
        static StoreVO _main;
        static AccountVO _cash, _sales;
        static TaxVO _vat;
        static CurrencyVO _local;
        static BranchVO _company;

        public SalesInvoiceFormTests(TestDatabase database)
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

        static InvoicePropertiesVO property(string code, InvoiceVO.Kinds kind, AccountVO debit = null, AccountVO credit = null)
        {
            var property = new InvoicePropertiesVO { Code = code, LocalName = code, EnglishName = code, InvoiceKind = kind, IsDefault = 1, IsPost = true, Currency = _local, Store = _main, DefaultTax = _vat, AccountDebit = debit ?? _cash, AccountCredit = credit ?? _sales };
            new StoreDAO().Persist(property);
            return property;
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

        static decimal Number(frmInvoice invoice, string box)
        {
            return Convert.ToDecimal(Field<WinTextBox>(invoice, box).Text);
        }

        /// <summary>
        /// Opens frmInvoice for the property as frmRunForm does, chooses the type (a credit sale's
        /// customer, or the debit account, picked from its list), types the lines (item code,
        /// quantity), reads the footer (gross, tax, net), clicks Save; returns what the driver closed.
        /// With print, the saved invoice is printed (PrintA4).
        /// </summary>
        internal static List<string> Save(InvoicePropertiesVO property, (string code, decimal quantity)[] lines, decimal[] footer = null, InvoiceVO.InvoiceTypes? type = null, AppBaseEntity pick = null, bool print = false)
        {
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmInvoice");
            Action<Form> choose = f =>
            {
                // The list opens on the box's text; the name is searched for, as a user types it.
                Field<Control>(f, "tbSearch").Text = pick.Name;
                f.GetType().GetMethod("search", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
                WaitFor(() => StoreSteps.Focus(Field<GridView>(f, "gvSelect"), o => (o as AppBaseEntity)?.Id == pick.Id));
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            };
            if (pick != null)
                driver.On("frmAccountingShow", choose).On("frmServerSelect", choose);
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
                    if (type != null)
                    {
                        var types = Field<WinComboBox>(invoice, "cbType");
                        invoice.Activate();
                        types.Focus();
                        types.SelectedValue = type;
                        if (pick is AccountVO)
                            typeof(frmInvoice).GetMethod("stbAccountDebit_SelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(invoice, new object[] { null, null });
                    }
                    for (int row = 0; row < lines.Length; row++)
                    {
                        TypeCell(grid, row, "Code", lines[row].code);
                        TypeCell(grid, row, "Quantity", lines[row].quantity);
                    }
                    if (footer != null)
                        Assert.Equal(footer, new[] { Number(invoice, "tbInvoiceTotalGross"), Number(invoice, "tbInvoiceTaxTotal"), Number(invoice, "tbInvoiceTotalNet") });
                    Field<ToolStrip>(invoice, "tsInvoice").Items["btnSave"].PerformClick();
                    WaitFor(() => !Field<bool>(invoice, "_requestIsSent") && driver.Closed.Count > 0);
                    if (print)
                        PrintA4(invoice, driver);
                }
                finally { invoice.Close(); host.Close(); }
            });
            host.Dispose();
            return driver.Closed;
        }

        /// <summary>
        /// The saved invoice brought back with Last (a save leaves the form on a new one) and printed
        /// with its Print: on the print dialog a template "A4" is named, designed and saved the first
        /// time, then printed; waits for the preview.
        /// </summary>
        internal static void PrintA4(frmInvoice invoice, FormDriver driver)
        {
            bool printed = false;
            driver.On("XRDesignForm", designer =>
            {
                designer.Controls.OfType<ToolStrip>().Single().Items["btnSave"].PerformClick();
                designer.Close();
            }).On("frmPrintDialog", dialog =>
            {
                Template(dialog, "A4");
                FormDriver.Click(dialog, "tsPrintDialog", "btnPrint");
                dialog.Close();
                printed = true;
            });
            System.IO.Directory.CreateDirectory(Application.StartupPath + "/Reports");
            Field<ToolStrip>(invoice, "tsInvoice").Items["btnLast"].PerformClick();
            WaitFor(() => invoice._invoice?.Id != Guid.Empty);
            Field<ToolStrip>(invoice, "tsInvoice").Items["btnPrint"].PerformClick();
            WaitFor(() => printed && driver.Closed.Any(o => o.Contains("_A4")));
        }

        /// <summary>
        /// The print dialog's template named so, or else its blank last row (other tests' templates
        /// may be listed) named so, designed and saved; focuses its row and returns it.
        /// </summary>
        static int Template(Form dialog, string name)
        {
            var grid = Field<GridView>(dialog, "gvPrintDialog");
            var saved = Enumerable.Range(0, grid.RowCount).Where(i => ((ReportVO)grid.GetRow(i)).LocalName == name).ToList();
            int row = saved.Count > 0 ? saved[0] : grid.RowCount - 1;
            grid.FocusedRowHandle = row;
            if (saved.Count == 0)
            {
                grid.FocusedColumn = grid.Columns["LocalName"];
                grid.ShowEditor();
                grid.EditingValue = name;
                grid.CloseEditor();
                FormDriver.Click(dialog, "tsPrintDialog", "btnDesign");
                FormDriver.Click(dialog, "tsPrintDialog", "btnSave");
            }
            return row;
        }

        /// <summary>A new start of the program on the same company: a new session factory, the user logged in again.</summary>
        internal static void NewStart()
        {
            var connection = Connection.CurrentConnection;
            Connection.SessionDiscounect(true);
            new Connection().SessionConnect_Login(connection);
        }

        static decimal Balance(ItemVO item)
        {
            return new InvoiceItemMovementDAO().GetItemBalance(new List<Guid> { item.Id }).FirstOrDefault(o => o.Key == item.Id).Value;
        }

        static InvoiceVO Saved(InvoicePropertiesVO property)
        {
            RepositoryBase.SessionClear();
            return RepositoryBase.Session.Query<InvoiceVO>().Where(o => o.InvoiceProperty.Id == property.Id).ToList().SingleOrDefault();
        }

        [Fact]
        public void SalesInvoiceSavedThroughTheFormLowersTheItemBalanceAndCarriesItsQR()
        {
            var pen = item("PEN");
            Assert.Contains(Save(property("PUR", InvoiceVO.Kinds.Purchase), new[] { ("PEN", 8m) }), o => o.Contains("Saved successfully"));
            Assert.Equal(8m, Balance(pen));

            var sale = property("SAL", InvoiceVO.Kinds.Sale);
            var closed = Save(sale, new[] { ("PEN", 3m) }, new[] { 30m, 4.5m, 34.5m });
            Assert.Contains(closed, o => o.Contains("Saved successfully"));
            Assert.Equal(5m, Balance(pen));

            // The QR of the saved invoice: Base64 of tag, length, value for seller, VAT number,
            // time, total and tax.
            InvoiceVO saved = Saved(sale);
            Assert.Equal(34.5m, saved.InvoiceTotalNet);
            var bytes = Convert.FromBase64String(saved.SaudiQR);
            var tags = new Dictionary<int, string>();
            for (int i = 0; i < bytes.Length; i += 2 + bytes[i + 1])
                tags[bytes[i]] = Encoding.UTF8.GetString(bytes, i + 2, bytes[i + 1]);
            Assert.Equal("Sample Trading", tags[1]);
            Assert.Equal("300000000000003", tags[2]);
            Assert.Equal(saved.InvoiceDate.ToString("yyyy-MM-dd") + "T" + saved.InvoiceTime.ToString("HH:mm:ss") + "Z", tags[3]);
            Assert.Equal("34.50", tags[4]);
            Assert.Equal("4.50", tags[5]);
        }

        /// <summary>The account's rows in the general ledger of 2023 (frmGeneralLedger through frmRunForm).</summary>
        internal static List<TeacherVO> Ledger(AccountVO account)
        {
            List<TeacherVO> rows = null;
            using (var host = new Form { IsMdiContainer = true, Width = 1000, Height = 700 })
                new FormDriver().KeepOpen("frmGeneralLedger").Run(host, () =>
                {
                    new frmRunForm().ShowForm("frmGeneralLedger", host);
                    var ledger = Application.OpenForms.OfType<AccountsProj.Accounts.frmGeneralLedger>().Single();
                    Field<DevExpress.XtraEditors.DateEdit>(ledger, "dtFromDate").DateTime = new DateTime(2023, 1, 1);
                    Field<DevExpress.XtraEditors.DateEdit>(ledger, "dtToDate").DateTime = new DateTime(2023, 12, 31);
                    Field<DevExpress.XtraEditors.LookUpEdit>(ledger, "lkpAccount").EditValue = account.Id;
                    FormDriver.Click(ledger, "tsTeacher", "btnRefresh");
                    WaitFor(() => Accounting.AccountingSteps.Rows<TeacherVO>(ledger, "gvTeacher").Count > 0);
                    rows = Accounting.AccountingSteps.Rows<TeacherVO>(ledger, "gvTeacher");
                    ledger.Close();
                    host.Close();
                });
            return rows;
        }

        [Fact]
        public void SaleAndPurchasePostToTheGeneralLedgerOnTheirSides()
        {
            item("INK");
            var accountFDM = new AccountFDM();
            AccountVO root = accountFDM.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            AccountVO till = account(accountFDM, root, "Till"), revenue = account(accountFDM, root, "Revenue"), purchases = account(accountFDM, root, "Purchases");
            // A cash purchase of 5 at 4 with 15% VAT: purchases and VAT debited, the till credited.
            Assert.Contains(Save(property("BUY", InvoiceVO.Kinds.Purchase, purchases, till), new[] { ("INK", 5m) }, new[] { 20m, 3m, 23m }), o => o.Contains("Saved successfully"));
            // A cash sale of 3 at 10: the till debited, the sales and VAT credited.
            Assert.Contains(Save(property("SELL", InvoiceVO.Kinds.Sale, till, revenue), new[] { ("INK", 3m) }, new[] { 30m, 4.5m, 34.5m }), o => o.Contains("Saved successfully"));

            Assert.Equal(new[] { (0m, 23m), (34.5m, 0m) }, Ledger(till).Select(o => (o.LocalDebit, o.LocalCredit)).OrderBy(o => o.Item1));
            Assert.Equal(new[] { (20m, 0m) }, Ledger(purchases).Select(o => (o.LocalDebit, o.LocalCredit)));
            Assert.Equal(new[] { (0m, 30m) }, Ledger(revenue).Select(o => (o.LocalDebit, o.LocalCredit)));
            var vat = Ledger(_vat.AccountTax);
            Assert.Contains(vat, o => o.LocalDebit == 3m);
            Assert.Contains(vat, o => o.LocalCredit == 4.5m);
        }

        /// <summary>
        /// A sale printed once saved: its print dialog's new row named, Design opens the designer, whose
        /// Save writes the template; the dialog's Save stores the row for the invoice screen, and a
        /// double click prints the invoice with it, its rows carrying the invoice's QR.
        /// </summary>
        [Fact]
        public void SaleIsPrintedWithATemplateSavedFromItsPrintDialog()
        {
            item("MAP");
            // A sale type added on Invoice Types that prints each sale once it is saved.
            var sale = StoreSteps.EditType(null, f =>
            {
                Field<WinTextBox>(f, "tbLocalName").Text = Field<WinTextBox>(f, "tbEnglishName").Text = "Printed sale";
                StoreSteps.Store(_main)(f);
                Field<WinCheckBox>(f, "cbPrintAfterSave").Checked = true;
            }, ("stbAccountClient", _cash), ("stbAccountCompany", _sales));
            string form = null, qr = null;
            int dialogs = 0;
            // The layouts are written to Reports beside the program, here the test runner.
            System.IO.Directory.CreateDirectory(Application.StartupPath + "/Reports");
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmInvoice").On("XRDesignForm", designer =>
            {
                designer.Controls.OfType<ToolStrip>().Single().Items["btnSave"].PerformClick();
                designer.Close();
            }).On("frmPrintDialog", dialog =>
            {
                var grid = Field<GridView>(dialog, "gvPrintDialog");
                dialogs++;
                int receipt = Template(dialog, "Receipt");
                // The rows handed to the template carry the invoice's tax QR (InvoiceVO.SaudiQR).
                qr = qr ?? ((IList<InvoiceItemVO>)global::AppServer.BaseForm.AppFormBase.currentObj)[0].Invoice.SaudiQR;
                grid.FocusedRowHandle = receipt;
                dialog.GetType().GetMethod("gvPrintDialog_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { grid, EventArgs.Empty });
                dialog.Close();
            });
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmInvoice", host, sale.Id);
                var invoice = Application.OpenForms.OfType<frmInvoice>().Last();
                try
                {
                    var grid = Field<GridView>(invoice, "gridViewInvoice");
                    WaitFor(() => invoice._invoice != null && grid.RowCount > 0 && !Field<bool>(invoice, "cbTypeSkip"));
                    Field<WinDateTime>(invoice, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                    TypeCell(grid, 0, "Code", "MAP");
                    // The template is named after the invoice screen (its Name) and the row's name.
                    form = invoice.Name;
                    Field<ToolStrip>(invoice, "tsInvoice").Items["btnSave"].PerformClick();
                    WaitFor(() => driver.Closed.Any(o => o.Contains(form + "_Receipt")));
                    // Print opens one print dialog.
                    int opened = dialogs;
                    Field<ToolStrip>(invoice, "tsInvoice").Items["btnPrint"].PerformClick();
                    Assert.Equal(opened + 1, dialogs);
                }
                finally { invoice.Close(); host.Close(); }
            });
            host.Dispose();
            RepositoryBase.SessionClear();
            var template = RepositoryBase.Session.Query<ReportVO>().Where(o => o.FormID == form).ToList().Single(o => o.LocalName == "Receipt");
            Assert.True(System.IO.File.Exists(template.ReportPath), template.ReportPath);
            Assert.Contains("Sample Trading", Encoding.UTF8.GetString(Convert.FromBase64String(qr)));
        }

        /// <summary>A credit sale to a customer, printed with its Print on template "A4": the preview opens, no alert.</summary>
        [Fact]
        public void CreditSalePrintsToThePreview()
        {
            item("CAP");
            var customer = Accounting.AccountingFormTests.NewCustomer("Salim", 10002);
            var closed = Save(property("CRD", InvoiceVO.Kinds.Sale), new[] { ("CAP", 1m) }, type: InvoiceVO.InvoiceTypes.Credit, pick: customer, print: true);
            Assert.Contains(closed, o => o.Contains("Saved successfully"));
            Assert.DoesNotContain(closed, o => o.IndexOf("no session", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>The Sales Invoice opened for the type and brought to its last sale with Last, loaded to the end.</summary>
        static frmInvoice OpenLast(Form host, InvoicePropertiesVO property)
        {
            new frmRunForm().ShowForm("frmInvoice", host, property.Id);
            var invoice = Application.OpenForms.OfType<frmInvoice>().Last();
            WaitFor(() => Field<GridView>(invoice, "gvInvoiceVoucher").Columns.Count > 0 && !Field<bool>(invoice, "cbTypeSkip"));
            Field<ToolStrip>(invoice, "tsInvoice").Items["btnLast"].PerformClick();
            WaitFor(() => invoice._invoice.Id != Guid.Empty && !Field<bool>(invoice, "_isLoading"));
            return invoice;
        }

        /// <summary>
        /// Two users in two starts on one company: a saved sale opened by the seller after a new start (a
        /// new session factory) is shown with no alert and stored on hold
        /// with the seller as its holder; a clerk (added on the Users screen) opening it is told who holds
        /// it and gets it read-only, then on that screen saves the sale before it and a new one; the seller's
        /// sale closed and opened again in the same start is held again; once the seller closes it the clerk
        /// opens it for editing.
        /// </summary>
        [Fact]
        public void SavedSaleIsHeldByTheUserWhoOpenedItTillItsScreenCloses()
        {
            item("HLD");
            var sale = property("HLD", InvoiceVO.Kinds.Sale);
            Assert.Contains(Save(sale, new[] { ("HLD", 1m) }), o => o.Contains("Saved successfully"));
            Assert.Contains(Save(sale, new[] { ("HLD", 1m) }), o => o.Contains("Saved successfully"));
            var seller = AppBaseEntity.UserCurrentStatic;
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            var driver = new FormDriver().KeepOpen("frmInvoice").KeepOpen("frmUsersIndex").On("frmUserItem", f =>
            {
                foreach (var box in new[] { "tbUserName", "tbPassword", "tbLocalName", "tbEnglishName" })
                    FormDriver.Find<TextBox>(f, box).Text = "clerk";
                Field<WinComboBox>(f, "cbUserType").SelectedValue = UserVO.UserTypes.Supervisor;
                FormDriver.Click(f, "tsUserItem", "btnSave");
            });
            driver.Run(host, () =>
            {
                try
                {
                    new frmRunForm().ShowForm("frmUsersIndex", host);
                    FormDriver.Click(Application.OpenForms.OfType<global::AppMain.Admin.frmUsersIndex>().Last(), "tsUsersIndex", "btnAdd");
                    NewStart();
                    var held = OpenLast(host, sale);
                    // The status bar names the user who saved it.
                    WaitFor(() => Field<ToolStripItem>(held, "slUser").Text.Contains("Seller"));
                    var stored = new InvoiceDAO().LoadInvoiceBy(held._invoice.Id);
                    Assert.True(stored.IsOnHold && stored.UserHolding?.Id == seller.Id, string.Join(" | ", driver.Closed));
                    // Its line's serial numbers are still read from the open sale.
                    Assert.Empty(held._invoice.InvoiceItems[0].ItemSerialNumbersOut);
                    // An edit of the held sale saves: its line's quantity made 3, its voucher follows (30 + 15% VAT).
                    TypeCell(Field<GridView>(held, "gridViewInvoice"), 0, "Quantity", 3m);
                    int shown = driver.Closed.Count;
                    Field<ToolStrip>(held, "tsInvoice").Items["btnSave"].PerformClick();
                    WaitFor(() => !Field<bool>(held, "_requestIsSent") && driver.Closed.Count > shown);
                    Assert.Contains("Saved successfully", driver.Closed.Last());
                    RepositoryBase.SessionClear();
                    var edited = RepositoryBase.Session.Get<InvoiceVO>(stored.Id);
                    Assert.Equal(new[] { 3m, 34.5m }, new[] { edited.InvoiceItems.Single(o => o.Item != null).Quantity, edited.Voucher.VoucherItems.Sum(o => o.LocalDebit) });
                    // Closed and opened again in the same start, it is held again.
                    held.Close();
                    held = OpenLast(host, sale);
                    Assert.Equal(seller.Id, new InvoiceDAO().LoadInvoiceBy(stored.Id).UserHolding?.Id);
                    NewStart();
                    new global::FDM.UserFDM().GetUserBy("clerk", "clerk");
                    var refused = OpenLast(host, sale);
                    Assert.Contains("On Hold by : Seller", refused.Text);
                    Assert.False(Field<ToolStrip>(refused, "tsInvoice").Items["btnSave"].Enabled);
                    // On the same screen the clerk saves the sale before it, then a new one.
                    foreach (var button in new[] { "btnPrevious", "btnNew" })
                    {
                        Field<ToolStrip>(refused, "tsInvoice").Items[button].PerformClick();
                        Field<WinDateTime>(refused, "dtInvoiceDate").Value = new DateTime(2023, 1, 10);
                        TypeCell(Field<GridView>(refused, "gridViewInvoice"), 0, "Code", "HLD");
                        shown = driver.Closed.Count;
                        Field<ToolStrip>(refused, "tsInvoice").Items["btnSave"].PerformClick();
                        WaitFor(() => !Field<bool>(refused, "_requestIsSent") && driver.Closed.Count > shown);
                        Assert.Contains("Saved successfully", driver.Closed.Last());
                    }
                    refused.Close();
                    Assert.Equal(seller.Id, new InvoiceDAO().LoadInvoiceBy(stored.Id).UserHolding?.Id);
                    // The seller's start closes its screen.
                    AppBaseEntity.UserCurrentStatic = seller;
                    held.Close();
                    new global::FDM.UserFDM().GetUserBy("clerk", "clerk");
                    var open = OpenLast(host, sale);
                    Assert.True(Field<ToolStrip>(open, "tsInvoice").Items["btnSave"].Enabled, string.Join(" | ", driver.Closed));
                    open.Close();
                }
                finally { host.Close(); AppBaseEntity.UserCurrentStatic = seller; }
            });
            host.Dispose();
            Assert.DoesNotContain(driver.Closed, o => o.IndexOf("no session", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        [Fact]
        public void SalesInvoiceWithNoLinesIsRefused()
        {
            new global::Data.DAO.Commons.MessageDAO().Persist(new MessageVO { Number = (int)Business.BEException.MessageNumber.NoDataSelected, LocalName = "No data", EnglishName = "No data selected" });
            var empty = property("SAL0", InvoiceVO.Kinds.Sale);
            var closed = Save(empty, new (string, decimal)[0]);
            Assert.DoesNotContain(closed, o => o.Contains("Saved successfully"));
            Assert.Contains(closed, o => o.Contains("No data selected"));
            Assert.Null(Saved(empty));
        }

        /// <summary>A credit sale partly paid by a receipt: the receipt's payment rows for the customer hold the sale once, as its link.</summary>
        [Fact]
        public void SalePaidByAReceiptIsListedOnceInItsPaymentRows()
        {
            var customer = new CustomerSupplierVO { Code = "PAY", LocalName = "Payer", EnglishName = "Payer", Kind = CustomerSupplierVO.Kinds.Customer };
            new StoreDAO().Persist(customer);
            var sale = new InvoiceVO { Code = "PAY1", Kind = InvoiceVO.Kinds.Sale, Type = InvoiceVO.InvoiceTypes.Credit, IsPost = true, CustomerSupplier = customer, InvoiceProperty = property("PAY", InvoiceVO.Kinds.Sale), InvoiceItems = new List<InvoiceItemVO>() };
            new InvoiceDAO().Persist(sale);
            var receipt = new VoucherVO { VoucherKind = VoucherVO.VoucherKinds.Receipt, VoucherDate = new DateTime(2023, 1, 20) };
            new StoreDAO().Persist(receipt);
            new StoreDAO().Persist(new InvoiceVoucherVO { Invoice = sale, Voucher = receipt, AmountPaid = 4 });
            var rows = new VoucherFDM().GetInvoiceVouchersBy(receipt.Id, null, customer, VoucherVO.VoucherKinds.Receipt, null);
            Assert.Equal(new[] { 4m }, rows.Select(o => o.AmountPaid));
        }

        /// <summary>
        /// Two items with gift offers typed on a sale (the Invoices settings page turns special
        /// offers on): the first line's quantity earns its gift, put in under it, so the second line
        /// moves down a row; the second line's quantity 3 then gives its collected gift 3 × 2.
        /// </summary>
        [Fact]
        public void CollectedGiftFollowsItsOwnLineAfterAGiftIsPutInAboveIt()
        {
            Func<string, string, decimal, decimal, ItemVO> offer = (code, gift, quantity, every) =>
            {
                ItemVO parent = item(code);
                parent.IsSpecialOfferEnable = parent.IsSpecialQuantityCollect = true;
                parent.SpecialQuantityKind = ItemVO.SpecialQuantityKinds.Iterated;
                parent.SpecialQuantity = every;
                parent.ItemSpecialOffers.Add(new ItemSpecialOfferVO { ItemParent = parent, ItemSpecial = item(gift), Quantity = quantity });
                new StoreDAO().Persist(parent);
                return parent;
            };
            offer("OFA", "GFA", 5m, 2m);
            offer("OFB", "GFB", 2m, 1m);
            var sale = property("OFR", InvoiceVO.Kinds.Sale);
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc, page => Field<CheckBox>(page, "cbIsSpecialOfferEnable").Checked = true);
            var rows = new List<(string, decimal)>();
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            new FormDriver().KeepOpen("frmInvoice").Run(host, () =>
            {
                new frmRunForm().ShowForm("frmInvoice", host, sale.Id);
                var invoice = Application.OpenForms.OfType<frmInvoice>().Last();
                try
                {
                    var grid = Field<GridView>(invoice, "gridViewInvoice");
                    WaitFor(() => invoice._invoice != null && grid.RowCount > 0 && !Field<bool>(invoice, "cbTypeSkip"));
                    TypeCell(grid, 0, "Code", "OFA");
                    TypeCell(grid, 1, "Code", "OFB");
                    TypeCell(grid, 0, "Quantity", 2m);
                    TypeCell(grid, 2, "Quantity", 3m);
                    rows.AddRange(((IList<InvoiceItemVO>)grid.DataSource).Where(o => o.Item != null).Select(o => (o.Item.Code, o.Quantity)));
                }
                finally { invoice.Close(); host.Close(); }
            });
            host.Dispose();
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc, page => Field<CheckBox>(page, "cbIsSpecialOfferEnable").Checked = false);
            Assert.Equal(new[] { ("OFA", 2m), ("GFA", 5m), ("OFB", 3m), ("GFB", 6m) }, rows);
        }
    }
}
