using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppMain.Commons;
using AppServer.Commons.School;
using Data;
using Data.DAO.Store;
using Data.DAO.School;
using Data.VO.Accounts;
using Data.VO.School;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using FDM.Accounts;
using WinControls;
using NHibernate.Linq;
using Xunit;
using static Enterprise.Tests.FixedAssets.FixedAssetFormTests;

namespace Enterprise.Tests.School
{
    /// <summary>
    /// School enrollment through its screens under Xvfb, opened as frmRunForm opens them: the
    /// grade fee of a grade is added through frmGradeFee from frmGradeFeeList (the grade picked in
    /// the select dialog, the fee item typed into its grid) and the list shows it; a student is
    /// enrolled through frmEnrollmentItem (picked in its select dialog, the grade fee filling its
    /// fee grid) and saved with its Save button through InvoiceBE, read back with its invoice.
    /// </summary>
    public class EnrollmentFormTests : IClassFixture<TestDatabase>
    {
        readonly Queue<string> _picks = new Queue<string>();

        public EnrollmentFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            var user = new UserVO { LocalName = "Registrar", EnglishName = "Registrar", UserName = "registrar", Password = "1", UserType = UserVO.UserTypes.Admin };
            new global::Data.DAO.UserDAO().Persist(user);
            AppBaseEntity.UserCurrentStatic = user;
            if (_grade == null)
                School();
        }

        static CustomerSupplierVO _grade;
        static AccountVO _students;
        static ItemVO _tuition;
        static AccountVO _cash, _income;
        static StoreVO _main;
        static TaxVO _vat;

        /// <summary>The school's ledger, store, fee item, tax, grade and section.</summary>
        static void School()
        {
            var accounts = new AccountFDM();
            AccountVO root = Account(accounts, null, "Ledger");
            AccountVO sales = _income = Account(accounts, root, "Tuition income"), students = Account(accounts, root, "Students");
            _cash = Account(accounts, root, "Cash");
            var store = new StoreDAO();
            var unit = new ItemAttributeVO { Code = 1, LocalName = "Term", EnglishName = "Term", Kind = ItemAttributeVO.Kinds.Unit };
            store.Persist(unit);
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Periodc);
            var kind = new ItemAttributeVO { Code = 2, LocalName = "Fees", EnglishName = "Fees", Kind = ItemAttributeVO.Kinds.Class };
            store.Persist(kind);
            _main = new StoreVO { Code = "1", Number = 1, LocalName = "Main", EnglishName = "Main", Kind = StoreVO.Kinds.Store, Type = StoreVO.NodeTypes.Sub, IsMain = true };
            store.Persist(_main);
            _tuition = new ItemVO { Code = "T1", Number = "T1", LocalName = "Tuition", EnglishName = "Tuition", SalePrice = 900, ItemClass = kind, SaleAccount = sales, CostAccount = sales };
            _tuition.Units.Add(new ItemUnitVO { Item = _tuition, Unit = unit, ConversionRate = 1, SalePrice = 900 });
            store.Persist(_tuition);
            _grade = new CustomerSupplierVO { Code = "G1", LocalName = "Grade 1", EnglishName = "Grade 1", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Group, Account = students };
            store.Persist(_grade);
            var section = new CustomerSupplierVO { Code = "G1A", LocalName = "Section A", EnglishName = "Section A", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Group, Parent = _grade, Account = students };
            store.Persist(section);
            // The tax the school's sales invoice type takes.
            _vat = new TaxVO { Code = "VAT", LocalName = "VAT", EnglishName = "VAT", TaxKind = TaxVO.TaxKinds.Sale, PercentageTax = 15, AccountTax = Account(accounts, root, "VAT") };
            store.Persist(_vat);
            _students = students;
        }

        /// <summary>The select dialog: the row named as the next pick is chosen with its Add button.</summary>
        void Pick(Form select)
        {
            string name = _picks.Dequeue();
            var grid = Field<GridView>(select, "gvSelect");
            grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => ((AppBaseEntity)grid.GetRow(i)).Name == name);
            Field<Button>(select, "btnAdd").PerformClick();
        }

        static void Click(Control form, string strip, string button)
        {
            Field<ToolStrip>(form, strip).Items[button].PerformClick();
        }

        /// <summary>Types text into the grid cell and presses Enter in its editor.</summary>
        static void TypeCell(GridView grid, int row, string column, object text)
        {
            grid.FocusedRowHandle = row;
            grid.FocusedColumn = grid.Columns[column];
            grid.ShowEditor();
            grid.EditingValue = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.ActiveEditor, new object[] { new KeyEventArgs(Keys.Return) });
            Application.DoEvents();
        }

        static AccountVO Account(AccountFDM fdm, AccountVO parent, string name)
        {
            AccountVO account = fdm.GetNewAccount(parent);
            account.LocalName = account.EnglishName = name;
            if (parent == null) account.Type = AccountVO.NodeTypes.Main;
            fdm.Persist(account);
            return fdm.GetBy(parent == null ? AccountVO.NodeTypes.Main : AccountVO.NodeTypes.Sub, name).First();
        }

        /// <summary>Runs steps on the screen that the dispatcher opens for entry.</summary>
        static void RunEntry<T>(frmRunForm run, Form host, string entry, Action<T> steps) where T : Form
        {
            run.ShowForm(entry, host);
            var screen = Application.OpenForms.OfType<T>().Single();
            try { steps(screen); }
            finally { screen.Close(); }
        }

        [Fact]
        public void GradeFeeAddedThroughItsListIsListed()
        {
            var driver = new FormDriver().On("frmServerSelect", Pick).On("frmAccountingShow", Pick)
                .KeepOpen("frmGradeFeeList").KeepOpen("frmEnrollmentList");
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            driver.Run(host, () =>
            {
                var run = new frmRunForm();
                _picks.Enqueue("Grade 1");
                RunEntry<frmGradeFeeList>(run, host, "frmGradeFeeList", fees =>
                {
                    driver.On("frmGradeFee", form =>
                    {
                        Field<WinTextBox>(form, "tbLocalName").Text = "Grade 1 fees";
                        Select(Field<WinButtonEdit>(form, "stbStudentGrade"));
                        TypeCell(Field<GridView>(form, "gvGradeFeeItem"), 0, "Code", "T1");
                        Click(form, "tsGradeFee", "btnSave");
                    });
                    Click(fees, "tsGradeFeeList", "btnAdd");
                    var rows = Field<GridView>(fees, "gvGradeFeeList");
                    Assert.Contains("Grade 1 fees", Enumerable.Range(0, rows.RowCount).Select(i => ((GradeFeeVO)rows.GetRow(i)).Name));
                });

                host.Close();
            });
        }

        /// <summary>
        /// A double click on the guardian's or the student's photo of a new enrollment, before
        /// either is picked, leaves the screen open and working.
        /// </summary>
        [Fact]
        public void PhotoDoubleClickedBeforeAGuardianOrStudentIsPickedDoesNothing()
        {
            Exception error = null;
            var driver = new FormDriver().On("frmEnrollmentItem", form =>
            {
                try
                {
                    foreach (var photo in new[] { "pictureEditGurdian", "pictureEditStudent" })
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Control>(form, photo), new object[] { EventArgs.Empty });
                }
                catch (Exception ex) { error = ex.InnerException ?? ex; }
                finally { form.Close(); }
            });
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            driver.Run(host, () => { new frmRunForm().ShowForm("frmEnrollmentItem", host); host.Close(); }, 120);
            host.Dispose();
            Assert.Null(error);
        }

        /// <summary>
        /// Edit pressed on the payments tab of a new enrollment, its empty payments grid clicked
        /// first: the error is shown to the user instead of nothing happening.
        /// </summary>
        [Fact]
        public void PaymentEditWithNoPaymentRowTellsTheUser()
        {
            var driver = new FormDriver().On("frmEnrollmentItem", form =>
            {
                try
                {
                    Field<DevExpress.XtraTab.XtraTabControl>(form, "tabControlEnrollment").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(form, "tabPayments");
                    var lines = Enterprise.Tests.PointOfSale.PointOfSaleFormTests.Lines(Field<GridControl>(form, "gcPayments"));
                    lines.Focus();
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lines, new object[] { EventArgs.Empty });
                    Field<SimpleButton>(form, "btnEditPayment").PerformClick();
                    for (var until = DateTime.Now.AddMilliseconds(600); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                }
                finally { form.Close(); }
            });
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            driver.Run(host, () => { new frmRunForm().ShowForm("frmEnrollmentItem", host); host.Close(); }, 120);
            host.Dispose();
            Assert.Contains(driver.Closed, o => o.StartsWith("Form: Info"));
        }

        /// <summary>
        /// The bus picked on the enrollment screen stays its bus when the bus picker is opened again
        /// and closed without a pick.
        /// </summary>
        [Fact]
        public void BusStaysWhenItsPickerIsClosedWithoutAPick()
        {
            var bus = new BusVO { Code = "B1", Number = 1, LocalName = "Bus 1", EnglishName = "Bus 1" };
            new StoreDAO().Persist(bus);
            BusVO kept = null;
            var driver = new FormDriver().On("frmServerSelect", f => { if (_picks.Count > 0) Pick(f); else f.Close(); }).On("frmEnrollmentItem", form =>
            {
                try
                {
                    _picks.Enqueue("Bus 1");
                    Select(Field<WinButtonEdit>(form, "stbBus"));
                    Select(Field<WinButtonEdit>(form, "stbBus"));
                    kept = Field<EnrollmentManagementVO>(form, "_enrollment").Bus;
                }
                finally { form.Close(); }
            });
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            driver.Run(host, () => { new frmRunForm().ShowForm("frmEnrollmentItem", host); host.Close(); }, 120);
            host.Dispose();
            Assert.Equal(bus.Id, kept?.Id);
        }

        /// <summary>
        /// The enrollment screen opens on a company with no invoice types yet (the school's
        /// invoice type then is the default sales type, made as the Invoice Types screen makes
        /// them) and fills the grade fee of a student in a division of the grade; saved, it is
        /// refused with its reason while that type has no accounts, and stored with its invoice of
        /// the fee once the type has its store, accounts and tax from the Invoice Types screen. On a
        /// perpetual stock, a student with no account of his own enrolled in a grade whose fee is an
        /// account item gets the voucher Dr his section's receivable account, with him as its
        /// customer, Cr the fee's account.
        /// </summary>
        [Fact]
        public void StudentEnrolledAgainstTheGradeFeeIsSavedWithItsInvoice()
        {
            // Grade 2 and its section are customer groups, the student a customer in the section.
            var store = new StoreDAO();
            var grade = new CustomerSupplierVO { Code = "G2", LocalName = "Grade 2", EnglishName = "Grade 2", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Group, Account = _students };
            store.Persist(grade);
            var section = new CustomerSupplierVO { Code = "G2A", LocalName = "Section 2A", EnglishName = "Section 2A", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Group, Parent = grade, Account = _students };
            store.Persist(section);
            var student = new CustomerSupplierVO { Code = "S1", LocalName = "Student 1", EnglishName = "Student 1", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Sub, Parent = section, Account = _students };
            store.Persist(student);
            var fee = new GradeFeeVO { Code = "902", Number = 902, LocalName = "Grade 2 fees", EnglishName = "Grade 2 fees", Kind = GradeFeeVO.Kinds.Class, Grade = grade };
            fee.GradeFeeItems.Add(new GradeFeeItemVO { GradeFee = fee, Item = _tuition, Quantity = 1, ItemPrice = 5000 });
            new FDM.School.GradeFeeFDM().Persist(fee);

            bool first = true;
            string pupil = "Student 1";
            ItemVO feeItem = _tuition;
            VoucherVO voucher = null;
            FormDriver driver = null;
            driver = new FormDriver().On("frmAccountingShow", Pick).On("frmEnrollmentItem", form =>
            {
                try
                {
                    // The screen opened without an error.
                    Assert.DoesNotContain(driver.Closed, o => !o.Contains("Please select an Account"));
                    _picks.Enqueue(pupil);
                    Select(Field<WinButtonEdit>(form, "stbStudent"));
                    var fees = Field<GridView>(form, "gvEnrollmentFee");
                    int row = Enumerable.Range(0, fees.RowCount).Single(i => ((InvoiceItemVO)fees.GetRow(i)).Item?.Id == feeItem.Id);
                    Assert.Equal(5000m, ((InvoiceItemVO)fees.GetRow(row)).ItemPrice);
                    if (first)
                    {
                        // The fee row's Store cell offers the school's store, its Unit cell the item's unit.
                        var store = Enterprise.Tests.PointOfSale.PointOfSaleFormTests.ClickCell(Field<DevExpress.XtraGrid.GridControl>(form, "gcEnrollmentFee"), row, "Store");
                        Assert.Contains(((IEnumerable<StoreVO>)store.Properties.DataSource), o => o.EnglishName == "Main");
                        var unit = Enterprise.Tests.PointOfSale.PointOfSaleFormTests.ClickCell(Field<DevExpress.XtraGrid.GridControl>(form, "gcEnrollmentFee"), row, "Unit");
                        unit.EditValue = ((IEnumerable<ItemAttributeVO>)unit.Properties.DataSource).Single().Id;
                        fees.CloseEditor();
                        Assert.Equal("Term", ((InvoiceItemVO)fees.GetRow(row)).Unit.EnglishName);
                    }
                    first = false;
                    Click(form, "tsEnrollmentItem", "btnSave");
                    for (var until = DateTime.Now.AddSeconds(2); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                    voucher = Field<EnrollmentManagementVO>(form, "_enrollment").Invoice.Voucher;
                }
                finally { if (!form.IsDisposed) form.Close(); }
            });
            Action enroll = () =>
            {
                var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
                driver.Run(host, () => { new frmRunForm().ShowForm("frmEnrollmentItem", host); host.Close(); }, 120);
                host.Dispose();
            };
            enroll();
            // Refused on the default sales type, which has no accounts yet: its reason is shown.
            Assert.Contains(driver.Closed, o => o.Contains("Please select an Account"));
            // The default sales type given its store, accounts and tax on Invoice Types, not posted
            // (an enrollment is of today, which the demo licence refuses to post); enrolled again.
            Enterprise.Tests.Store.StoreSteps.EditType(o => o.InvoiceKind == InvoiceVO.Kinds.Sale && !o.IsPointOfSale, f =>
            {
                Enterprise.Tests.Store.StoreSteps.Store(_main)(f);
                Field<WinCheckBox>(f, "cbAutoPost").Checked = false;
            }, ("stbAccountClient", _cash), ("stbAccountCompany", _income), ("stbDefaultTax", _vat));
            enroll();

            global::Data.DAO.RepositoryBase.SessionClear();
            var enrollment = global::Data.DAO.RepositoryBase.Session.Query<EnrollmentManagementVO>().Where(o => o.Student.Id == student.Id).ToList().SingleOrDefault();
            Assert.True(enrollment != null, string.Join(" | ", driver.Closed));
            Assert.Equal(5000m, enrollment.Invoice.InvoiceItems.Single().ItemPrice);
            Assert.Equal(student.Id, enrollment.Invoice.CustomerSupplier.Id);

            // Perpetual stock, the type posting; Student 2, with no account of his own, in Section 3A
            // (a receivable account), enrolled in Grade 3 whose fee is an account item of 5,000.
            Enterprise.Tests.Settings.SettingsFormTests.SaveInvoiceSettings(global::Data.VO.Settings.InvoiceSettingsVO.InventorySystems.Perpetual,
                page => Field<WinComboBox>(page, "cbStockPolicy").SelectedValue = global::Data.VO.Settings.InvoiceSettingsVO.StockPolicies.Single_Price);
            Enterprise.Tests.Store.StoreSteps.EditType(o => o.InvoiceKind == InvoiceVO.Kinds.Sale && !o.IsPointOfSale, f => Field<WinCheckBox>(f, "cbAutoPost").Checked = true);
            var accounts = new AccountFDM();
            AccountVO root = accounts.GetBy(AccountVO.NodeTypes.Main, "Ledger").First();
            AccountVO receivable = Account(accounts, root, "Section 3A receivable"), fees = Account(accounts, root, "School fees");
            receivable.AccountType = AccountVO.AccountTypes.Recivable;
            accounts.Persist(receivable);
            feeItem = new ItemVO { Code = "F1", Number = "F1", LocalName = "School fee", EnglishName = "School fee", IsAccount = true, SalePrice = 900, ItemClass = _tuition.ItemClass, SaleAccount = fees, CostAccount = fees };
            feeItem.Units.Add(new ItemUnitVO { Item = feeItem, Unit = _tuition.Units.Single().Unit, ConversionRate = 1, SalePrice = 900 });
            store.Persist(feeItem);
            grade = new CustomerSupplierVO { Code = "G3", LocalName = "Grade 3", EnglishName = "Grade 3", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Group, Account = receivable };
            store.Persist(grade);
            section = new CustomerSupplierVO { Code = "G3A", LocalName = "Section 3A", EnglishName = "Section 3A", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Group, Parent = grade, Account = receivable };
            store.Persist(section);
            student = new CustomerSupplierVO { Code = "S2", LocalName = "Student 2", EnglishName = "Student 2", Kind = CustomerSupplierVO.Kinds.Customer, NodeType = CustomerSupplierVO.NodeTypes.Sub, Parent = section };
            store.Persist(student);
            fee = new GradeFeeVO { Code = "903", Number = 903, LocalName = "Grade 3 fees", EnglishName = "Grade 3 fees", Kind = GradeFeeVO.Kinds.Class, Grade = grade };
            fee.GradeFeeItems.Add(new GradeFeeItemVO { GradeFee = fee, Item = feeItem, Quantity = 1, ItemPrice = 5000 });
            new FDM.School.GradeFeeFDM().Persist(fee);
            pupil = "Student 2";
            driver.Closed.Clear();
            enroll();

            // Its invoice's voucher as the save built it: Dr the section's receivable with the student as
            // customer, Cr the fee's account; the ledger then refuses it only for being of today.
            Assert.True(voucher != null, string.Join(" | ", driver.Closed));
            var rows = voucher.VoucherItems.Where(o => o.InputDebit + o.InputCredit > 0).ToList();
            Assert.Contains(rows, o => o.Account.Id == fees.Id && o.InputCredit == 5000m);
            Assert.Contains(rows, o => o.Account.Id == receivable.Id && o.InputDebit == 5000m && o.CustomerSupplier?.Id == student.Id);
            Assert.True(driver.Closed.Single().Contains("Sorry this version is a demo"), string.Join(" | ", driver.Closed));
        }
    }
}
