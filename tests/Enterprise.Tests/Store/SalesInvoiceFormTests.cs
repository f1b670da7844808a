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
    /// after stock came in by a purchase invoice; an invoice with no lines refused by InvoiceBE; and
    /// the saved invoice's Saudi QR (InvoiceVO.SaudiQR) read back from Base64 TLV.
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

        static InvoicePropertiesVO property(string code, InvoiceVO.Kinds kind)
        {
            var property = new InvoicePropertiesVO { Code = code, LocalName = code, EnglishName = code, InvoiceKind = kind, IsDefault = 1, IsPost = true, Currency = _local, Store = _main, DefaultTax = _vat, AccountDebit = _cash, AccountCredit = _sales };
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
        /// Opens frmInvoice for the property as frmRunForm does, types the lines (item code,
        /// quantity), reads the footer (gross, tax, net), clicks Save; returns what the driver closed.
        /// </summary>
        static List<string> Save(InvoicePropertiesVO property, (string code, decimal quantity)[] lines, decimal[] footer = null)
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
                    for (int row = 0; row < lines.Length; row++)
                    {
                        TypeCell(grid, row, "Code", lines[row].code);
                        TypeCell(grid, row, "Quantity", lines[row].quantity);
                    }
                    if (footer != null)
                        Assert.Equal(footer, new[] { Number(invoice, "tbInvoiceTotalGross"), Number(invoice, "tbInvoiceTaxTotal"), Number(invoice, "tbInvoiceTotalNet") });
                    Field<ToolStrip>(invoice, "tsInvoice").Items["btnSave"].PerformClick();
                    WaitFor(() => !Field<bool>(invoice, "_requestIsSent") && driver.Closed.Count > 0);
                }
                finally { invoice.Close(); host.Close(); }
            });
            host.Dispose();
            return driver.Closed;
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
    }
}
