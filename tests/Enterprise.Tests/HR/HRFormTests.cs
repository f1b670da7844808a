/*
 * Drives the HR screens inside an MDI main window and checks what they stored through the DAOs and
 * the NHibernate session. Each test registers FormDriver handlers by form name for the dialogs it
 * expects. WithMainWindow then runs its steps, lets pending alerts be seen and returns
 * driver.Closed, whose texts the asserts search and print on failure. Account and Dictionary make
 * or reuse shared entries, and Employee and Salaried add employees and their elements. RunSalary
 * and OrderVacation run whole screen flows, and Field, Click, Select, Pick and TypeCell reach
 * private controls by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppMain.Commons;
using Data;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.VO.Commons;
using Data.DAO.HR;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.Salary;
using DevExpress.XtraGrid.Views.Grid;
using frmSalaryCalculationIndexAlias = HRApp.Salary.frmSalaryCalculationIndex;
using DevExpress.XtraTreeList;
using Enterprise.Tests.AppServer;
using WinControls;
using NHibernate.Linq;
using Xunit;

namespace Enterprise.Tests.HR
{
    /// <summary>
    /// The HR screens of 010_HRApp under Xvfb, opened as frmRunForm opens them from the menu: an
    /// employee added through frmEmpoyeeIndex / frmEmployeeItem and given salary elements through
    /// frmSalaryElement, its totals read back; one refused without a name; the UAE ID card
    /// reader button (EmployeeBE over Plugins.IDReaderUAE2) answering with the stand-in's "no
    /// reader"; a month's salary run, with and without a once-off allowance; an allowance made
    /// in its dictionary (with its account) offered by the salary pickers; a request of a kind
    /// made on its screen saved; a vacation requested and ordered, and the return from it
    /// (frmReturnFromVacation) shortening the order and giving back the days not taken, or, late,
    /// ordering the days over.
    /// </summary>
    public class HRFormTests : IClassFixture<TestDatabase>
    {
        public HRFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            // A bare Admin user, never saved, is made current before any screen opens.
            AppBaseEntity.UserCurrentStatic = new UserVO { UserType = UserVO.UserTypes.Admin };
        }

        static T Field<T>(object owner, string name)
        {
            // Only the runtime type's own non-public instance fields are searched. A field
            // declared on a base form or a public one gives null, and GetValue then throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Click(Form form, string strip, string button)
        {
            // Find with searchAllChildren set also reaches buttons inside drop-downs; Single
            // throws when the name is missing or appears twice.
            Field<ToolStrip>(form, strip).Items.Find(button, true).Single().PerformClick();
        }

        /// <summary>Runs steps with an MDI main window, as the menu's frmRunForm sees it.</summary>
        static List<string> WithMainWindow(FormDriver driver, Action<Form> steps)
        {
            var main = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            // The finally closes main even when a step throws. Settle runs only after the steps
            // succeed, so alerts they raised are seen before the window closes.
            driver.Run(main, () => { try { steps(main); Settle(); } finally { main.Close(); } });
            // The window is disposed only after Run has returned, and driver.Closed is returned
            // for the asserts.
            main.Dispose();
            return driver.Closed;
        }

        /// <summary>
        /// Lets the driver's timer see (and close) the alerts that AppHelper shows without
        /// waiting for them.
        /// </summary>
        static void Settle()
        {
            // This pumps messages for 600 ms with 20 ms sleeps, about 30 rounds, so timers on this
            // thread get to run.
            var until = DateTime.Now.AddMilliseconds(600);
            while (DateTime.Now < until) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        /// <summary>Opens the menu entry name through frmRunForm and returns the form it shows.</summary>
        static T Open<T>(Form main, string name) where T : Form
        {
            new frmRunForm().ShowForm(name, main);
            // DoEvents lets the new form load. The last MDI child of type T is the one just shown,
            // even if an earlier one of that type is still open.
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>
        /// A static field, so every test of the class in this process shares one account: the first
        /// call saves it and later calls reuse it.
        /// </summary>
        static AccountVO _account;

        static AccountVO Account()
        {
            if (_account == null)
            {
                var accountDao = new AccountDAO();
                // The new account takes the next root code from the DAO and is a level-1 Sub
                // account of the Expenses type.
                _account = new AccountVO { Code = accountDao.GetLastRootCode(), LocalName = "الرواتب", EnglishName = "Salaries", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Expenses, AccountLevel = 1 };
                accountDao.Persist(_account);
            }
            return _account;
        }

        /// <summary>
        /// An HR dictionary entry (department, allowance ...) saved through its FDM, or the one
        /// already there; salary elements post to one expense account.
        /// </summary>
        static HRDictionaryVO Dictionary(HRDictionaryVO.EntityKinds kind, string code, string name)
        {
            // The lookup is by kind and name and then by code, so a second call with the same
            // arguments returns the stored entry instead of saving a duplicate.
            var entry = new HRDictionaryDAO().GetBy(kind, name).SingleOrDefault(o => o.Code == code);
            if (entry != null) return entry;
            // Persist returns a message, which becomes the assert text when no entry is found
            // afterwards; that is how a refused save shows.
            string message = new FDM.HR.HRDictionaryFDM().Persist(new HRDictionaryVO { EntityKind = kind, Code = code, LocalName = name, EnglishName = name, Account = Account() });
            entry = new HRDictionaryDAO().GetBy(kind, name).SingleOrDefault(o => o.Code == code);
            Assert.True(entry != null, message);
            return entry;
        }

        /// <summary>
        /// Opens the employee list from the menu, picks the Sales department in its tree and clicks
        /// Add: item gets the frmEmployeeItem dialog that opens, its department picked from the
        /// dictionary's entries; then list runs on the list.
        /// </summary>
        static List<string> AddEmployee(Action<Form> item, Action<HRApp.frmEmpoyeeIndex> list = null, FormDriver driver = null, Queue<string> picks = null)
        {
            Dictionary(HRDictionaryVO.EntityKinds.Department, "D1", "Sales");
            // The index is kept open for the steps. frmServerSelect takes the next queued pick, or
            // Sales when picks is null or empty, and each frmEmployeeItem is wrapped before item
            // runs.
            driver = (driver ?? new FormDriver()).KeepOpen("frmEmpoyeeIndex").On("frmServerSelect", f => Pick(f, picks?.Count > 0 ? picks.Dequeue() : "Sales")).On("frmEmployeeItem", f =>
            {
                // Only an empty department box opens its picker, so a dialog reopened for an
                // employee that already has one keeps it.
                if (Field<WinButtonEdit>(f, "stbDepartment").Text == "") Select(f, "stbDepartment");
                item(f);
            });
            return WithMainWindow(driver, main =>
            {
                var index = Open<HRApp.frmEmpoyeeIndex>(main, "frmEmpoyeeIndex");
                var tree = Field<TreeList>(index, "tvDepartment");
                // The department node is found by the entry's code, D1, and focused before Add.
                tree.FocusedNode = tree.GetNodeList().Single(n => ((HRDictionaryVO)tree.GetDataRecordByNode(n)).Code == "D1");
                Click(index, "tsEmpoyeeIndex", "btnAdd");
                // list runs while the index is still open, for steps such as editing the employee
                // just added.
                list?.Invoke(index);
                index.Close();
            });
        }

        [Fact]
        public void EmployeeAddedThroughTheIndexGetsSalaryElements()
        {
            // Both entries must exist before frmSalaryElement opens so that its new entry lists
            // them.
            Dictionary(HRDictionaryVO.EntityKinds.Allowance, "A1", "Housing");
            Dictionary(HRDictionaryVO.EntityKinds.Deduction, "X1", "Insurance");

            string[] totals = null;
            var driver = new FormDriver().On("frmSalaryElement", f =>
            {
                // The new entry lists the basic salary and every allowance and deduction.
                var grid = Field<GridView>(f, "gvSalaryElement");
                foreach (int i in Enumerable.Range(0, grid.RowCount).ToList())
                {
                    var element = ((SalaryElementItemVO)grid.GetRow(i)).Element;
                    // Housing gets 1000, Insurance 200, the basic salary 5000 and any other
                    // element 0. Rows without an element keep their values.
                    if (element != null) grid.SetRowCellValue(i, "Amount", element.Name == "Housing" ? 1000m : element.Name == "Insurance" ? 200m : element.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BasicSalary ? 5000m : 0m);
                }
                Click(f, "tsSalaryElement", "btnSave");
                f.Close();
            });
            var closed = AddEmployee(f =>
            {
                // The dialog handler runs twice: first with empty names, to create the employee,
                // then when the list's Edit reopens it with the name filled.
                if (Field<TextBox>(f, "tbEnglishName").Text == "")
                {
                    Field<TextBox>(f, "tbLocalName").Text = "سالم";
                    Field<TextBox>(f, "tbEnglishName").Text = "Salem";
                    Field<TextBox>(f, "tbEmail").Text = "salem@example.com";
                    Click(f, "tsEmployeeItem", "btnSave");
                    f.Close();
                    return;
                }
                // Opened again from the list: its salary elements are added on the salary tab.
                Field<DevExpress.XtraTab.XtraTabControl>(f, "tabControl_Employee").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "tabPageSalaryElement");
                Field<Button>(f, "btnSalaryElementAdd").PerformClick();
                // The totals are read after the element dialog has closed: basic 5000, allowances
                // 1000, deductions 200, and total 5000 + 1000 − 200 = 5800.
                totals = new[] { "tbBasicSalary", "tbTotalAllowance", "tbTotalDeduction", "tbSalaryTotal" }.Select(o => Field<TextBox>(f, o).Text).ToArray();
                f.Close();
            }, index =>
            {
                var grid = Field<GridView>(index, "gvEmpoyeeIndex");
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((EmployeeVO)grid.GetRow(i)).EnglishName == "Salem");
                Click(index, "tsEmpoyeeIndex", "btnEdit");
            }, driver);

            // totals stays null when the edit branch never ran, and the closed texts are printed
            // to show why.
            Assert.True(totals != null, string.Join(" | ", closed));
            // The name search returns a row whose Id is then loaded in full, for its department
            // and contact.
            var employee = new EmployeeDAO().GetEmployeeBy(new EmployeeDAO().GetEmployeeBy("Salem", new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Single().Id);
            Assert.Equal("Sales", employee.Department.EnglishName);
            Assert.Equal("salem@example.com", employee.Contact.Email);
            Assert.Equal(new[] { 5000m, 1000m, 200m, 5800m }, totals.Select(decimal.Parse));
        }

        [Fact]
        public void EmployeeWithoutANameIsRefused()
        {
            // The text the program's message table holds for BEException.MessageNumber.EmptyName.
            new MessageDAO().Persist(new MessageVO { Number = (int)Business.BEException.MessageNumber.EmptyName, LocalName = "الاسم فارغ", EnglishName = "The name is empty" });
            // The employee count is taken with an empty name filter before and after, so employees
            // left by other tests do not change the comparison.
            int before = new EmployeeDAO().GetEmployeeBy("", new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Count;
            var closed = AddEmployee(f =>
            {
                // Save is clicked with both name boxes still empty; the refusal text must appear
                // among the closed texts.
                Click(f, "tsEmployeeItem", "btnSave");
                f.Close();
            });
            Assert.Contains(closed, o => o.Contains("The name is empty"));
            Assert.Equal(before, new EmployeeDAO().GetEmployeeBy("", new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Count);
        }

        [Fact]
        public void DocumentAddedRightAfterTheFirstSaveIsStored()
        {
            var closed = AddEmployee(f =>
            {
                Field<TextBox>(f, "tbLocalName").Text = Field<TextBox>(f, "tbEnglishName").Text = "Dora";
                // The document is added right after the first save, on the same open dialog.
                Click(f, "tsEmployeeItem", "btnSave");
                Field<DevExpress.XtraTab.XtraTabControl>(f, "tabControl_Employee").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "tabPageDocuments");
                Field<Button>(f, "btnAddDocument").PerformClick();
                f.Close();
            }, driver: new FormDriver().On("frmDocumentItem", d =>
            {
                Field<TextBox>(d, "tbLocalName").Text = Field<TextBox>(d, "tbEnglishName").Text = "Passport";
                Click(d, "tsEmployeeDocument", "btnSave");
                // The save may close the document dialog itself, so it is closed only while still
                // open.
                if (!d.IsDisposed) d.Close();
            }));
            // The session is cleared so Documents and ServiceEndDate come from the database.
            global::Data.DAO.RepositoryBase.SessionClear();
            var dora = new EmployeeDAO().GetEmployeeBy(new EmployeeDAO().GetEmployeeBy("Dora", new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Single().Id);
            Assert.True(dora.Documents.Any(o => o.EnglishName == "Passport"), string.Join(" | ", closed));
            // Saving the document must leave the service end date unset.
            Assert.Null(dora.ServiceEndDate);
        }

        [Fact]
        public void ServiceEndDateTypedOnTheEmployeeIsSaved()
        {
            var closed = AddEmployee(f =>
            {
                Field<TextBox>(f, "tbLocalName").Text = Field<TextBox>(f, "tbEnglishName").Text = "Leaver";
                // The editor's DateTime is set directly; the stored value must equal it exactly.
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtServiceEndDate").DateTime = new DateTime(2030, 1, 31);
                Click(f, "tsEmployeeItem", "btnSave");
                f.Close();
            });
            var leaver = new EmployeeDAO().GetEmployeeBy(new EmployeeDAO().GetEmployeeBy("Leaver", new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Single().Id);
            Assert.True(leaver.ServiceEndDate == new DateTime(2030, 1, 31), string.Join(" | ", closed));
        }

        [Fact]
        public void CardReaderButtonAnswersWithTheStandInsNoReader()
        {
            string name = null;
            var closed = AddEmployee(f =>
            {
                // The reader's message must be among the closed texts, and the name box stays
                // empty because nothing was read.
                Click(f, "tsEmployeeItem", "btnCardReader");
                name = Field<TextBox>(f, "tbEnglishName").Text;
                f.Close();
            });
            Assert.Contains(closed, o => o.Contains("No Emirates ID card reader is connected."));
            Assert.Equal("", name);
        }

        /// <summary>An employee of the Sales department added through the employee screen.</summary>
        static EmployeeVO Employee(string name)
        {
            // No picks queue is passed, so the department picker chooses Sales.
            AddEmployee(f =>
            {
                Field<TextBox>(f, "tbLocalName").Text = Field<TextBox>(f, "tbEnglishName").Text = name;
                Click(f, "tsEmployeeItem", "btnSave");
                f.Close();
            });
            // The name search must match exactly one employee, so each test gives its employees
            // names of their own.
            return new EmployeeDAO().GetEmployeeBy(new EmployeeDAO().GetEmployeeBy(name, new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Single().Id);
        }

        /// <summary>
        /// Gives employee name the elements (basic 3000, Housing 600, Insurance 300) in force since
        /// the month before month.
        /// </summary>
        static EmployeeVO Salaried(string name, DateTime month, EmployeeVO employee = null)
        {
            // The entries are looked up or made so that the new element entry lists Housing and
            // Insurance.
            Dictionary(HRDictionaryVO.EntityKinds.Allowance, "A1", "Housing");
            Dictionary(HRDictionaryVO.EntityKinds.Deduction, "X1", "Insurance");
            // An employee passed in is used as it is; otherwise a new one is added through the
            // screen.
            employee = employee ?? Employee(name);
            var fdm = new FDM.HR.Salary.SalaryElementFDM();
            var elements = fdm.GetNewSalaryElement();
            elements.Employee = employee;
            // The entry is dated a month before month, so it is already in force when month is
            // run.
            elements.ElementDate = month.AddMonths(-1);
            // Basic 3000, Housing 600, Insurance 300 and every other element 0, for a net of 3000
            // + 600 − 300 = 3300.
            foreach (var item in elements.SalaryElementItems)
                item.Amount = item.Element.Name == "Housing" ? 600 : item.Element.Name == "Insurance" ? 300 : item.Element.SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BasicSalary ? 3000 : 0;
            fdm.Persist(elements);
            return employee;
        }

        /// <summary>
        /// Adds a salary run of month for all employees through frmSalaryCalculationIndex /
        /// frmSalaryCalculationItem, calculates and saves it; returns employee's row and the net.
        /// </summary>
        static SalaryCalcEmployeeVO RunSalary(DateTime month, EmployeeVO employee, out string net, out List<string> closed, bool all = true)
        {
            SalaryCalcEmployeeVO row = null;
            string total = null;
            // The picker answers with the employee's name; it opens only when all is false and the
            // employee box is selected.
            var driver = new FormDriver().KeepOpen("frmSalaryCalculationIndex").On("frmServerSelect", f => Pick(f, employee.Name)).On("frmSalaryCalculationItem", f =>
            {
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtSalaryMonth").DateTime = month;
                // The calculation date is the month's last day: the first of the next month minus
                // one day.
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtCalcDate").DateTime = month.AddMonths(1).AddDays(-1);
                // With all set, every employee is calculated; otherwise only the one picked.
                Field<CheckBox>(f, "cbAllEmployee").Checked = all;
                if (!all) Select(f, "stbEmployee");
                Click(f, "tsSalaryCalculationItem", "btnCalculate");
                var grid = Field<GridView>(f, "gvEmpoyeeIndex");
                // Single over the calculated rows: the employee must appear exactly once.
                row = Enumerable.Range(0, grid.RowCount).Select(i => (SalaryCalcEmployeeVO)grid.GetRow(i)).Single(o => o.Employee.Id == employee.Id);
                // The net total is read after Calculate and before Save.
                total = Field<TextBox>(f, "tbNetTotal").Text;
                Click(f, "tsSalaryCalculationItem", "btnSave");
            });
            closed = WithMainWindow(driver, main =>
            {
                var index = Open<frmSalaryCalculationIndexAlias>(main, "frmSalaryCalculationIndex");
                Click(index, "tsSalaryCalculationIndex", "btnAdd");
                index.Close();
            });
            // Lambdas cannot assign out parameters, so the captured locals are copied out after
            // the run.
            net = total;
            return row;
        }

        [Fact]
        public void MonthsSalaryIsCalculatedFromTheElements()
        {
            // A 30-day month.
            var month = new DateTime(DateTime.Today.Year - 1, 11, 1);
            var karim = Salaried("Karim", month);
            var row = RunSalary(month, karim, out string net, out var closed);

            Assert.True(row != null, string.Join(" | ", closed));
            // November gives 30 working days, and the net is 3000 + 600 − 300 = 3300.
            Assert.Equal(new[] { 30m, 3000m, 600m, 300m, 3300m }, new[] { row.WorkingDays, row.BasicSalary, row.AllowanceTotal, row.DeductionTotal, row.NetSalaryTotal });
            // With all employees in the run, the form's net total is at least this employee's
            // 3300.
            Assert.True(decimal.Parse(net) >= 3300m, net);
            Assert.True(new SalaryCalculationDAO().HasSalaryCalculated(karim.Id, Guid.Empty, month), string.Join(" | ", closed));
        }

        [Fact]
        public void MonthlySalaryReportShowsEachMonthOnItsOwnRow()
        {
            var february = new DateTime(2022, 2, 1);
            var rana = Salaried("Rana", february);
            // One run for February and one for March, each for Rana alone.
            RunSalary(february, rana, out _, out var closed, false);
            RunSalary(february.AddMonths(1), rana, out _, out var run, false);
            closed.AddRange(run);
            int rows = -1;
            closed.AddRange(WithMainWindow(new FormDriver().KeepOpen("frmSalaryMonthlyReport"), main =>
            {
                var report = Open<HRApp.Salary.frmSalaryMonthlyReport>(main, "frmSalaryMonthlyReport");
                Field<DevExpress.XtraEditors.DateEdit>(report, "dtFrom").DateTime = february;
                Field<DevExpress.XtraEditors.DateEdit>(report, "dtToDate").DateTime = february.AddMonths(1);
                Click(report, "tsSalaryCalculationIndex", "btnRefresh");
                // The pivot control's inner DataGridView is read by field name, and every row with
                // a cell equal to Rana counts.
                var grid = Field<DataGridView>(Field<DevExpress.XtraPivotGrid.PivotGridControl>(report, "pivotGridControl1"), "grid");
                rows = grid.Rows.Cast<DataGridViewRow>().Count(r => r.Cells.Cast<DataGridViewCell>().Any(c => Equals(c.Value, "Rana")));
                report.Close();
            }));
            // Two months run give two rows.
            Assert.True(rows == 2, rows + ": " + string.Join(" | ", closed));
        }

        [Fact]
        public void SalaryElementOpenedFromItsListStepsToTheNextEntry()
        {
            var month = new DateTime(2021, 5, 1);
            var nadia = Employee("Nadia");
            var omar = Employee("Omar");
            // Both entries are dated a month before month, which is why the list's from date is
            // moved back a month.
            Salaried("Nadia", month, nadia);
            Salaried("Omar", month, omar);
            string shown = null;
            var closed = WithMainWindow(new FormDriver().KeepOpen("frmSalaryElementIndex").On("frmSalaryElement", f =>
            {
                // Next from Nadia's entry must show Omar's, the one saved after it.
                Click(f, "tsSalaryElement", "btnNext");
                shown = Field<WinButtonEdit>(f, "stbEmployee").Text;
                f.Close();
            }), main =>
            {
                var index = Open<HRApp.Salary.frmSalaryElementIndex>(main, "frmSalaryElementIndex");
                Field<DevExpress.XtraEditors.DateEdit>(index, "dtFrom").DateTime = month.AddMonths(-1);
                Click(index, "tsSalaryElementIndex", "btnRefresh");
                var grid = Field<GridView>(index, "gvSalaryElementIndex");
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((SalaryElementVO)grid.GetRow(i)).Employee.Name == "Nadia");
                Click(index, "tsSalaryElementIndex", "btnEdit");
                index.Close();
            });
            Assert.True(shown == "Omar", shown + ": " + string.Join(" | ", closed));
        }

        [Fact]
        public void EmployeeAddedThenDeletedIsLeftOutOfTheRun()
        {
            var kept = Employee("Kept");
            Employee("Dropped");
            // The picks follow the order the dialogs open: the header's employee box, then the Add
            // employee button on the tab.
            var pick = new Queue<string>(new[] { "Kept", "Dropped" });
            List<Guid> ids = null;
            var closed = WithMainWindow(new FormDriver().KeepOpen("frmSalaryCalculationIndex").On("frmServerSelect", f => Pick(f, pick.Dequeue())).On("frmSalaryCalculationItem", f =>
            {
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtSalaryMonth").DateTime = new DateTime(2022, 4, 1);
                Select(f, "stbEmployee");
                Field<DevExpress.XtraTab.XtraTabControl>(f, "xtraTabControl1").SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "tabPageEmployees");
                Field<Button>(f, "btnAddEmployee").PerformClick();
                // Row 0 is deleted before Calculate; the assert expects only Kept to remain, so
                // the employee added with the button must be gone.
                Field<GridView>(f, "gvEmpoyeeIndex").FocusedRowHandle = 0;
                Field<Button>(f, "btnDeleteEmployee").PerformClick();
                Click(f, "tsSalaryCalculationItem", "btnCalculate");
                var grid = Field<GridView>(f, "gvEmpoyeeIndex");
                ids = Enumerable.Range(0, grid.RowCount).Select(i => ((SalaryCalcEmployeeVO)grid.GetRow(i)).Employee.Id).ToList();
                f.Close();
            }), main =>
            {
                var index = Open<frmSalaryCalculationIndexAlias>(main, "frmSalaryCalculationIndex");
                Click(index, "tsSalaryCalculationIndex", "btnAdd");
                index.Close();
            });
            Assert.True(ids != null, string.Join(" | ", closed));
            Assert.Equal(new[] { kept.Id }, ids);
        }

        [Fact]
        public void FirstRunIsShownAsStoredNotRecalculated()
        {
            // A stored run, so that First has one to show.
            RunSalary(new DateTime(2022, 5, 1), Employee("Stored"), out _, out var closed, false);
            DateTime? shown = null;
            closed.AddRange(WithMainWindow(new FormDriver().KeepOpen("frmSalaryCalculationIndex").On("frmSalaryCalculationItem", f =>
            {
                // A month no run holds is typed, then First; the form must show the earliest
                // stored run's month, not the typed one.
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtSalaryMonth").DateTime = new DateTime(2001, 1, 1);
                Click(f, "tsSalaryCalculationItem", "btnFirst");
                shown = Field<DevExpress.XtraEditors.DateEdit>(f, "dtSalaryMonth").DateTime;
                f.Close();
            }), main =>
            {
                var index = Open<frmSalaryCalculationIndexAlias>(main, "frmSalaryCalculationIndex");
                Click(index, "tsSalaryCalculationIndex", "btnAdd");
                index.Close();
            }));
            global::Data.DAO.RepositoryBase.SessionClear();
            // The month shown is compared with the first stored calculation, read fresh after the
            // session is cleared.
            Assert.Equal(new SalaryCalculationDAO().GetFirstSalaryCalculation().SalaryMonth, shown);
        }

        /// <summary>Types text into the grid cell and presses Enter in its editor.</summary>
        static void TypeCell(GridView grid, int row, string column, object text)
        {
            grid.FocusedRowHandle = row;
            grid.FocusedColumn = grid.Columns.ColumnByName(column);
            // ShowEditor opens the cell's editor. A null text keeps its value and only presses
            // Enter, which in the element and employee cells opens their picker.
            grid.ShowEditor();
            if (text != null) grid.EditingValue = text;
            // OnKeyDown is protected on Control, so it is invoked by reflection on the active
            // editor.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.ActiveEditor, new object[] { new KeyEventArgs(Keys.Return) });
            // DoEvents lets the picker or value change the Enter started finish before the next
            // step.
            Application.DoEvents();
        }

        [Fact]
        public void OnceOffAllowancePickedOnItsScreenIsPaidAndTheRunsVoucherPosted()
        {
            var month = new DateTime(2023, 1, 1);
            // The shared expense account's name is what the account pickers below are answered
            // with.
            string account = Account().Name;
            // The employee, with the account her salary accrues to, and a once-off type "Bonus".
            var picks = new Queue<string>(new[] { "Sales", account });
            AddEmployee(f =>
            {
                Field<TextBox>(f, "tbLocalName").Text = Field<TextBox>(f, "tbEnglishName").Text = "Mona";
                Select(f, "stbAccruedSalaryAccount");
                Click(f, "tsEmployeeItem", "btnSave");
                f.Close();
            }, picks: picks);
            // The employee is reloaded in full before her elements are added, for a net of 3300
            // before the once-off.
            var mona = Salaried("Mona", month, new EmployeeDAO().GetEmployeeBy(new EmployeeDAO().GetEmployeeBy("Mona", new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Single().Id));
            // The basic salary is given the account it posts to; a once-off type "Bonus" is made.
            var closed = WithMainWindow(new FormDriver().KeepOpen("frmHRDictionaryList").On("frmServerSelect", f => Pick(f, account)).On("frmHRDictionary", f =>
            {
                // The same handler edits the basic salary entry and adds Bonus. Only a dialog with
                // an empty English name gets the Bonus names, and both pick the account.
                if (Field<TextBox>(f, "tbEnglishName").Text == "") Field<TextBox>(f, "tbLocalName").Text = Field<TextBox>(f, "tbEnglishName").Text = "Bonus";
                Select(f, "stbAccount");
                Click(f, "tsHRDictionary", "btnSave");
            }), main =>
            {
                // The suffix of the menu name selects which dictionary list opens.
                var list = Open<HRApp.Common.frmHRDictionaryList>(main, "frmHRDictionaryList_Allowance");
                var grid = Field<GridView>(list, "gvHRDictionary");
                // The basic salary entry is found by its element kind, not by name.
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((HRDictionaryVO)grid.GetRow(i)).SalaryElementKind == HRDictionaryVO.SalaryElementKinds.BasicSalary);
                Click(list, "tsHRDictionaryTree", "btnEdit");
                list.Close();
                list = Open<HRApp.Common.frmHRDictionaryList>(main, "frmHRDictionaryList_OnceOffAllowance");
                Click(list, "tsHRDictionaryTree", "btnAdd");
                list.Close();
            });

            // 500 of it for her on 10 January, its type and employee picked by Enter in their cells.
            var pick = new Queue<string>(new[] { "Bonus", "Mona" });
            closed.AddRange(WithMainWindow(new FormDriver().KeepOpen("frmSalaryOnceOffIndex").On("frmServerSelect", f => Pick(f, pick.Dequeue())).On("frmSalaryOnceOffItem", f =>
            {
                // Both dates fall on the tenth of the month.
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtOnceOffDate").DateTime = Field<DevExpress.XtraEditors.DateEdit>(f, "dtEffectiveDate").DateTime = month.AddDays(9);
                var grid = Field<GridView>(f, "gvSalaryOnceOff");
                // The last row is the blank one for a new line.
                int row = grid.RowCount - 1;
                TypeCell(grid, row, "Element.Name", null);
                TypeCell(grid, row, "Employee.Name", null);
                TypeCell(grid, row, "Amount", "500");
                Click(f, "tsSalaryElement", "btnSave");
                f.Close();
            }), main =>
            {
                var index = Open<HRApp.Salary.frmSalaryOnceOffIndex>(main, "frmSalaryOnceOffIndex_OnceOffAllowance");
                Click(index, "tsSalaryOnceOffIndex", "btnAdd");
                index.Close();
            }));

            // The run's entry voucher: refused while no entry voucher type is the default, made
            // once the voucher types list has made the default ones.
            var row = RunSalary(month, mona, out string net, out var run, false);
            closed.AddRange(run);
            // Then the run is saved again with a note, and, reopened, its voucher posted again.
            int opened = 0;
            run = WithMainWindow(new FormDriver().KeepOpen("frmSalaryCalculationIndex").KeepOpen("frmVoucherPropertyIndex").On("frmSalaryCalculationItem", f =>
            {
                // The second opening, from the second Edit, only creates the voucher again and
                // closes the form.
                if (opened++ == 1) { Click(f, "tsSalaryCalculationItem", "btnCreateEntryVoucher"); Settle(); f.Close(); return; }
                // This first click is refused. Opening the types list on the MDI container then
                // makes the default types, and the second click makes the voucher.
                Click(f, "tsSalaryCalculationItem", "btnCreateEntryVoucher");
                Settle();
                var types = Open<AccountsProj.Accounts.frmVoucherPropertyIndex>(Application.OpenForms.OfType<Form>().First(o => o.IsMdiContainer), "frmVoucherPropertyIndex");
                types.Close();
                Click(f, "tsSalaryCalculationItem", "btnCreateEntryVoucher");
                Settle();
                Field<TextBox>(f, "tbNote").Text = "January";
                Click(f, "tsSalaryCalculationItem", "btnSave");
            }), main =>
            {
                var index = Open<frmSalaryCalculationIndexAlias>(main, "frmSalaryCalculationIndex");
                Field<DevExpress.XtraEditors.DateEdit>(index, "dtFrom").DateTime = month;
                Click(index, "tsSalaryCalculationIndex", "btnRefresh");
                var grid = Field<GridView>(index, "gvSalaryCalculationIndex");
                grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((SalaryCalculationVO)grid.GetRow(i)).SalaryMonth == month);
                Click(index, "tsSalaryCalculationIndex", "btnEdit");
                Click(index, "tsSalaryCalculationIndex", "btnEdit");
                index.Close();
            });
            closed.AddRange(run);

            Assert.True(row != null, string.Join(" | ", closed));
            // The once-off 500 on top of the net 3300 gives 3800.
            Assert.Equal(new[] { 500m, 3800m }, new[] { row.OnceOffAllowanceTotal, Math.Round(row.NetSalaryTotal, 2) });
            Assert.True(run.Any(o => o.Contains("Entry Voucher")), string.Join(" | ", closed));
            global::Data.DAO.RepositoryBase.SessionClear();
            var calculation = new SalaryCalculationDAO().GetById(new SalaryCalculationDAO().GetLastSalaryCalculation().Id);
            Assert.True(calculation.EntryVoucher != null, string.Join(" | ", closed));
            Assert.True(calculation.EntryVoucher.IsPost);
            Assert.Equal(4400m, calculation.EntryVoucher.VoucherItems.Sum(o => o.InputDebit));
            // The last closed text comes from the save with the note.
            Assert.True(run.Last().Contains("Saved successfully"), string.Join(" | ", run));
            Assert.Equal("January", calculation.Note);
            // Creating the voucher again after reopening leaves exactly one entry voucher that is
            // not deleted.
            Assert.Single(global::Data.DAO.RepositoryBase.Session.Query<global::Data.VO.Accounts.VoucherVO>().Where(o => o.VoucherKind == global::Data.VO.Accounts.VoucherVO.VoucherKinds.EntryVoucher && !o.IsDeleted));
        }

        [Fact]
        public void OnceOffEquationUsingTheQuantityCountsItOnce()
        {
            var hala = Salaried("Hala", new DateTime(2021, 8, 1));
            // 1% of her Housing (600) for each of 2 units.
            var item = new SalaryOnceOffItemVO { Employee = hala, Quantity = 2, OnceOffCalculation = new global::Data.VO.HR.HRCommon.OnceOffCalculationSettingVO { MathEquation = "[Housing]/100*[Quantity]" } };
            Assert.Equal(12m, new FDM.HR.Salary.SalaryOnceOffFDM().AmountCalaculate(item));
        }

        [Fact]
        public void OnceOffVoucherKeepsItsRecordWhenNextFindsNone()
        {
            var lina = Employee("Lina");
            Dictionary(HRDictionaryVO.EntityKinds.Allowance, "A1", "Housing");
            // The newest voucher: none holds the number after it.
            var fdm = new FDM.HR.Salary.SalaryOnceOffFDM();
            // A new allowance voucher whose first row is given Lina and 100, saved before the form
            // opens.
            var voucher = fdm.GetNewSalaryOnceOff(SalaryOnceOffVO.Kinds.Allowance);
            voucher.OnceOffDate = voucher.EffectiveDate = DateTime.Today;
            voucher.SalaryOnceOffItems[0].Employee = lina;
            voucher.SalaryOnceOffItems[0].Amount = 100;
            fdm.Persist(voucher);
            var closed = WithMainWindow(new FormDriver().On("frmSalaryOnceOffItem", f =>
            {
                Click(f, "tsSalaryElement", "btnNext");
                Field<TextBox>(f, "tbNote").Text = "Kept";
                Click(f, "tsSalaryElement", "btnSave");
                f.Close();
            }), main =>
            {
                // Set before the form is created, so it opens on the voucher just saved.
                global::AppServer.AppCode.AppHelper.Id = voucher.Id;
                new HRApp.Salary.frmSalaryOnceOffItem().ShowDialog(main);
            });
            global::Data.DAO.RepositoryBase.SessionClear();
            // Next found no newer voucher, so the note must land on the same record.
            Assert.True(fdm.GetById(voucher.Id).Note == "Kept", string.Join(" | ", closed));
        }

        [Fact]
        public void OnceOffVoucherNumberedZeroWithATextCodeStaysOnPrevious()
        {
            Exception error = null;
            string code = null;
            var closed = WithMainWindow(new FormDriver().On("frmSalaryOnceOffItem", f =>
            {
                try
                {
                    Field<TextBox>(f, "tbCode").Text = "V-7";
                    Field<TextBox>(f, "tbNumber").Text = "0";
                    // Refused: nothing to pay yet; the voucher keeps the number typed.
                    Click(f, "tsSalaryElement", "btnSave");
                    // Previous after the refused save must leave the typed code in place and throw
                    // nothing.
                    Click(f, "tsSalaryElement", "btnPrevious");
                    code = Field<TextBox>(f, "tbCode").Text;
                }
                catch (Exception ex) { error = ex.InnerException ?? ex; }
                finally { f.Close(); }
            }), main =>
            {
                // The static Kind is set before the form is created.
                HRApp.Salary.frmSalaryOnceOffItem.Kind = SalaryOnceOffVO.Kinds.Allowance;
                new HRApp.Salary.frmSalaryOnceOffItem().ShowDialog(main);
            });
            Assert.True(error == null && code == "V-7", error + " | " + string.Join(" | ", closed));
        }

        /// <summary>
        /// Once-off elements picked by Enter on a new voucher's rows: a fixed one gives its amount
        /// to its own row (picked again on the first row, that row does not take the second
        /// row's), and a formula one picked on a row before its employee, and then on a second
        /// row, leaves each row its own amount.
        /// </summary>
        [Fact]
        public void OnceOffElementsPickedOnRowsGiveTheirAmountsToTheirOwnRows()
        {
            Employee("Fadi");
            Employee("Ziad");
            // Prize (150) and Gift (70) carry Variable amounts. Grant is a Formula entry, expected
            // to leave 0 on its rows.
            foreach (var (code, name, kind, amount) in new[] { ("OP1", "Prize", HRDictionaryVO.AmountKinds.Variable, 150m), ("OG1", "Gift", HRDictionaryVO.AmountKinds.Variable, 70m), ("OF1", "Grant", HRDictionaryVO.AmountKinds.Formula, 1000m) })
                new FDM.HR.HRDictionaryFDM().Persist(new HRDictionaryVO { EntityKind = HRDictionaryVO.EntityKinds.OnceOffAllowance, Code = code, LocalName = name, EnglishName = name, Account = Account(), AmountKind = kind, Amount = amount });
            // The picks follow the Enter presses: Prize and Fadi, Gift and Ziad, Prize again,
            // Grant and Fadi, then Ziad and Grant for the last row, whose employee comes first.
            var pick = new Queue<string>(new[] { "Prize", "Fadi", "Gift", "Ziad", "Prize", "Grant", "Fadi", "Ziad", "Grant" });
            decimal[] amounts = null;
            Exception error = null;
            WithMainWindow(new FormDriver().On("frmServerSelect", f => Pick(f, pick.Dequeue())).On("frmSalaryOnceOffItem", f =>
            {
                try
                {
                    var grid = Field<GridView>(f, "gvSalaryOnceOff");
                    Func<int, SalaryOnceOffItemVO> row = i => (SalaryOnceOffItemVO)grid.GetRow(i);
                    // A blank row has neither element nor employee; each call finds the first one
                    // left after the rows filled so far.
                    Func<int> blank = () => Enumerable.Range(0, grid.RowCount).First(i => row(i).Element == null && row(i).Employee == null);
                    int prize = blank();
                    TypeCell(grid, prize, "Element.Name", null);
                    TypeCell(grid, prize, "Employee.Name", null);
                    TypeCell(grid, prize, "Note", "Prize");
                    int gift = blank();
                    TypeCell(grid, gift, "Element.Name", null);
                    TypeCell(grid, gift, "Employee.Name", null);
                    TypeCell(grid, gift, "Note", "Gift");
                    // Prize picked again on its own row must keep its 150 and must not take the
                    // Gift row's 70.
                    TypeCell(grid, prize, "Element.Name", null);
                    int first = blank();
                    TypeCell(grid, first, "Element.Name", null);
                    TypeCell(grid, first, "Employee.Name", null);
                    TypeCell(grid, first, "Note", "Grant");
                    // On the last row the employee is picked before the element, the reverse of
                    // the rows above.
                    int second = blank();
                    TypeCell(grid, second, "Employee.Name", null);
                    TypeCell(grid, second, "Element.Name", null);
                    // Amounts are read in the order prize, gift, first, second.
                    amounts = new[] { prize, gift, first, second }.Select(i => row(i).Amount).ToArray();
                }
                catch (Exception ex) { error = ex.InnerException ?? ex; }
                finally { f.Close(); }
            }), main =>
            {
                HRApp.Salary.frmSalaryOnceOffItem.Kind = SalaryOnceOffVO.Kinds.Allowance;
                new HRApp.Salary.frmSalaryOnceOffItem().ShowDialog(main);
            });
            Assert.Null(error);
            // The first two rows keep their own amounts, and the formula rows get 0 each.
            Assert.Equal(new[] { 150m, 70m, 0m, 0m }, amounts);
        }

        [Fact]
        public void OnceOffRowAddedAfterPrintTakesItsElementAndIsSaved()
        {
            Employee("Basil");
            new FDM.HR.HRDictionaryFDM().Persist(new HRDictionaryVO { EntityKind = HRDictionaryVO.EntityKinds.OnceOffAllowance, Code = "OT1", LocalName = "Tip", EnglishName = "Tip", Account = Account(), AmountKind = HRDictionaryVO.AmountKinds.Variable, Amount = 40m });
            var pick = new Queue<string>(new[] { "Tip", "Basil" });
            Exception error = null;
            var closed = WithMainWindow(new FormDriver().On("frmServerSelect", f => Pick(f, pick.Dequeue())).On("frmSalaryOnceOffItem", f =>
            {
                try
                {
                    Field<TextBox>(f, "tbCode").Text = "P-1";
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtOnceOffDate").DateTime = Field<DevExpress.XtraEditors.DateEdit>(f, "dtEffectiveDate").DateTime = DateTime.Today;
                    // Print is clicked before any row is filled, with the code and dates already
                    // set.
                    Click(f, "tsSalaryElement", "btnPrintDefault");
                    // The last of the rows the print added.
                    var grid = Field<GridView>(f, "gvSalaryOnceOff");
                    // This is the last of the rows the print added, and it is filled with Tip and
                    // Basil.
                    int row = grid.RowCount - 1;
                    TypeCell(grid, row, "Element.Name", null);
                    TypeCell(grid, row, "Employee.Name", null);
                    Click(f, "tsSalaryElement", "btnSave");
                }
                catch (Exception ex) { error = ex.InnerException ?? ex; }
                finally { f.Close(); }
            }), main =>
            {
                HRApp.Salary.frmSalaryOnceOffItem.Kind = SalaryOnceOffVO.Kinds.Allowance;
                new HRApp.Salary.frmSalaryOnceOffItem().ShowDialog(main);
            });
            global::Data.DAO.RepositoryBase.SessionClear();
            // The session is cleared and the voucher is found by its code, P-1; a refused save
            // leaves it null.
            var saved = global::Data.DAO.RepositoryBase.Session.Query<SalaryOnceOffVO>().SingleOrDefault(o => o.Code == "P-1");
            Assert.True(error == null && saved != null, error + " | " + string.Join(" | ", closed));
            // The saved row carries the Variable amount 40 of Tip.
            Assert.Equal(new[] { "Tip Basil 40" }, saved.SalaryOnceOffItems.Select(o => o.Element.Name + " " + o.Employee.Name + " " + o.Amount.ToString("0")));
        }

        [Fact]
        public void AttendanceImportedFromTheMachineIsSummedPerDay()
        {
            var worker = Employee("Worker");
            // A machine in the Action log mode; the device file is named from its address and
            // port.
            new global::Data.DAO.HR.Attendance.AttendanceMachineDAO().Persist(new global::Data.VO.HR.Attendance.AttendanceMachineVO { Code = "M9", Number = 9, LocalName = "Gate", EnglishName = "Gate", IpAddress = "127.0.0.9", Port = "4370", LogMode = global::Data.VO.HR.Attendance.AttendanceMachineVO.LogModes.Action });
            DateTime day1 = DateTime.Today.AddDays(-2), day2 = DateTime.Today.AddDays(-1);
            // Each run uses a folder of its own, which the finally deletes.
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "hr-attendance-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            // The machine at the settings' address: the punches it holds (enroll number = employee number).
            System.IO.File.WriteAllLines(System.IO.Path.Combine(folder, "127.0.0.9_4370.txt"), new[] { day1.AddHours(8), day1.AddHours(12), day1.AddHours(17.5), day2.AddHours(9), day2.AddHours(17) }
                .Select(o => string.Format("{0},{1:yyyy-MM-dd HH:mm:ss}", worker.Number, o)));
            // The environment variable points the device store at the folder. It is cleared in the
            // finally so later tests are not affected.
            Environment.SetEnvironmentVariable(Plugins.AttendanceMachine.Utilities.DeviceStore.FolderEnvironmentVariable, folder);
            List<global::Data.VO.HR.Attendance.TimeSheetEmployeeVO> rows = null;
            try
            {
                var driver = new FormDriver().KeepOpen("frmTimeSheetEmployeeList").On("frmAttendanceImport", f =>
                {
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtFrom").DateTime = day1.AddDays(-1);
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtToDate").DateTime = DateTime.Today;
                    Click(f, "tsAttendanceImport", "btnImport");
                    // Import reads the punches and Save stores them; the grid rows are read after
                    // the save, for their saved flags.
                    Click(f, "tsAttendanceImport", "btnSave");
                    var grid = Field<GridView>(f, "gvAttendanceImport");
                    rows = Enumerable.Range(0, grid.RowCount).Select(i => (global::Data.VO.HR.Attendance.TimeSheetEmployeeVO)grid.GetRow(i)).ToList();
                    f.Close();
                });
                WithMainWindow(driver, main =>
                {
                    var list = Open<HRApp.Attendance.frmTimeSheetEmployeeList>(main, "frmTimeSheetEmployeeList");
                    Click(list, "tsTimeSheetEmployeeList", "btnMachineImport");
                    list.Close();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable(Plugins.AttendanceMachine.Utilities.DeviceStore.FolderEnvironmentVariable, null);
                System.IO.Directory.Delete(folder, true);
            }

            // In the machine's Action mode punches pair in their order: 08:00 opens an entry, 12:00
            // closes it and 17:30 opens the next.
            Assert.Equal(new[] { day1, day2 }, rows.Select(o => o.AttendanceDate.Date));
            // Day one: 08:00 to 12:00 gives 4 hours, and the 17:30 punch is left open. Day two:
            // 09:00 to 17:00 gives 8 hours.
            Assert.Equal(new TimeSpan?[] { TimeSpan.FromHours(4), TimeSpan.FromHours(8) }, rows.Select(o => o.Hours));
            Assert.All(rows, o => Assert.True(o.IsSaved, o.Note));
            // The stored day-two sheet is looked up by the employee's number and gives the same 8
            // hours.
            Assert.Equal(TimeSpan.FromHours(8), new global::Data.DAO.HR.Attendance.TimeSheetEmployeeDAO().GetTimeSheetEmployee(worker.Number, day2).Hours);
        }

        [Fact]
        public void MultipleAttendanceKeepsTheEmployeeWhenThePickerIsCancelled()
        {
            var shift = Employee("Shift");
            // 4 March 2019, a working day of 08:00-12:00 in the employee's attendance group.
            var date = new DateTime(2019, 3, 4);
            // A year with one working day, and a group holding the employee with an 08:00 to 12:00
            // time on that day; both are saved before the form opens.
            var year = new global::Data.VO.HR.Attendance.AttendanceYearVO { Code = "Y19", Number = 19, Year = 2019, AttendanceDays = new List<global::Data.VO.HR.Attendance.AttendanceDayVO>() };
            var group = new global::Data.VO.HR.Attendance.AttendanceEmployeeYearVO { Code = "G19", Number = 19, AttendanceYear = year, AttendanceEmployees = new List<global::Data.VO.HR.Attendance.AttendanceEmployeeVO>(), AttendanceEmployeeDays = new List<global::Data.VO.HR.Attendance.AttendanceEmployeeDayVO>() };
            group.AttendanceEmployees.Add(new global::Data.VO.HR.Attendance.AttendanceEmployeeVO { Employee = shift, AttendanceEmployeeYear = group });
            var day = new global::Data.VO.HR.Attendance.AttendanceDayVO { AttendanceYear = year, AttendanceDate = date, MonthNumber = 3, DayOfWeek = date.DayOfWeek, Kind = global::Data.VO.HR.Attendance.AttendanceDayVO.Kinds.Working };
            year.AttendanceDays.Add(day);
            var employeeDay = new global::Data.VO.HR.Attendance.AttendanceEmployeeDayVO { AttendanceEmployeeYear = group, AttendanceDay = day, AttendanceEmployeeDate = date, Kind = day.Kind };
            employeeDay.AttendanceEmployeeTimes.Add(new global::Data.VO.HR.Attendance.AttendanceEmployeeTimeVO { AttendanceEmployeeDay = employeeDay, LogIn = date.AddHours(8), LogOut = date.AddHours(12), LogType = global::Data.VO.HR.Attendance.AttendanceEmployeeTimeVO.LogTypes.AutoLogin });
            group.AttendanceEmployeeDays.Add(employeeDay);
            new global::Data.DAO.HR.Attendance.AttendanceEmployeeDAO().Persist(year);
            new global::Data.DAO.HR.Attendance.AttendanceEmployeeDAO().Persist(group);

            // The employee picked and the day loaded; the picker opened again and cancelled; all
            // days ticked and saved.
            int picks = 0;
            var form = new HRApp.Attendance.frmMultipleAttendancy();
            // The first picker chooses Shift, and the second is closed without a choice.
            var driver = new FormDriver().On("frmServerSelect", f => { if (picks++ == 0) Pick(f, "Shift"); else f.Close(); });
            driver.Run(form, () =>
            {
                Field<DevExpress.XtraEditors.DateEdit>(form, "dtFrom").DateTime = Field<DevExpress.XtraEditors.DateEdit>(form, "dtToDate").DateTime = date;
                Select(form, "stbEmployee");
                // The picker is opened again and cancelled; the employee chosen first must remain.
                Select(form, "stbEmployee");
                Field<WinSimpleButton>(form, "btnCheckAll").PerformClick();
                Click(form, "tsMultipleAttendancy", "btnSave");
                Settle();
                form.Close();
            });

            var sheet = new global::Data.DAO.HR.Attendance.TimeSheetEmployeeDAO().GetTimeSheetEmployee(shift.Id, date);
            Assert.True(sheet != null, string.Join(" | ", driver.Closed));
            // 08:00 to 12:00 is 4 hours.
            Assert.Equal(TimeSpan.FromHours(4), sheet.Hours);
        }

        /// <summary>Picks the row named name in the frmServerSelect list, as a double-click does.</summary>
        static void Pick(Form select, string name)
        {
            var grid = Field<GridView>(select, "gvSelect");
            // A null name takes the first row; otherwise the first row with that Name is taken,
            // and no match throws.
            grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).First(i => name == null || ((AppBaseEntity)grid.GetRow(i)).Name == name);
            // SelectedItem is private and is called as a double-click would call it.
            select.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(select, null);
        }

        static void Select(Form form, string buttonEdit)
        {
            typeof(WinButtonEdit).GetMethod("OnSelectClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<WinButtonEdit>(form, buttonEdit), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void SalaryEntrysEmployeePickerClosedUnpickedLeavesItWithoutOne()
        {
            Exception error = null;
            string shown = null;
            var closed = WithMainWindow(new FormDriver().On("frmSalaryElement", f =>
            {
                try
                {
                    // The employee picker opens and is closed without a choice.
                    Select(f, "stbEmployee");
                    // The box must stay empty after the picker closes without a choice.
                    shown = Field<WinButtonEdit>(f, "stbEmployee").Text;
                }
                catch (Exception ex) { error = ex.InnerException ?? ex; }
                finally { f.Close(); }
            }), main => new HRApp.Salary.frmSalaryElement().ShowDialog(main));
            Assert.True(error == null && shown == "", error + " | " + string.Join(" | ", closed));
        }

        [Fact]
        public void SalaryEntryNumberedZeroWithATextCodeStaysOnPrevious()
        {
            Exception error = null;
            string code = null;
            var closed = WithMainWindow(new FormDriver().On("frmSalaryElement", f =>
            {
                try
                {
                    Field<TextBox>(f, "tbCode").Text = "E-7";
                    Field<TextBox>(f, "tbNumber").Text = "0";
                    // Refused: no employee yet; the entry keeps the number typed.
                    Click(f, "tsSalaryElement", "btnSave");
                    // Previous after the refused save must leave the typed code in place and throw
                    // nothing.
                    Click(f, "tsSalaryElement", "btnPrevious");
                    code = Field<TextBox>(f, "tbCode").Text;
                }
                catch (Exception ex) { error = ex.InnerException ?? ex; }
                finally { f.Close(); }
            }), main => new HRApp.Salary.frmSalaryElement().ShowDialog(main));
            Assert.True(error == null && code == "E-7", error + " | " + string.Join(" | ", closed));
        }

        [Fact]
        public void SalaryEntryRowAddedAfterPrintIsSavedWithTheEntry()
        {
            var tarek = Salaried("Tarek", new DateTime(2020, 3, 1));
            Dictionary(HRDictionaryVO.EntityKinds.Deduction, "X9", "Loan");
            // The entry Salaried saved for Tarek; it is the only one, so Single holds.
            var entry = global::Data.DAO.RepositoryBase.Session.Query<SalaryElementVO>().Single(o => o.Employee.Id == tarek.Id);
            Exception error = null;
            var closed = WithMainWindow(new FormDriver().On("frmServerSelect", f => Pick(f, "Loan")).On("frmSalaryElement", f =>
            {
                try
                {
                    Click(f, "tsSalaryElement", "btnPrintDefault");
                    // The last of the rows the print added: a Loan of 100.
                    var grid = Field<GridView>(f, "gvSalaryElement");
                    int row = grid.RowCount - 1;
                    TypeCell(grid, row, "Element.Name", null);
                    grid.SetRowCellValue(row, "Amount", 100m);
                    Click(f, "tsSalaryElement", "btnSave");
                }
                catch (Exception ex) { error = ex.InnerException ?? ex; }
                finally { f.Close(); }
            }), main =>
            {
                // Set before the form is created, so it opens on Tarek's entry.
                global::AppServer.AppCode.AppHelper.Id = entry.Id;
                new HRApp.Salary.frmSalaryElement().ShowDialog(main);
            });
            global::Data.DAO.RepositoryBase.SessionClear();
            // Exactly one active entry must remain: the save updates this entry rather than adding
            // a second active one.
            var active = global::Data.DAO.RepositoryBase.Session.Query<SalaryElementVO>().Where(o => o.Employee.Id == tarek.Id && o.IsActive).ToList();
            Assert.True(error == null && active.Count == 1, error + " | " + string.Join(" | ", closed));
            Assert.Contains(active[0].SalaryElementItems, o => o.Element.Name == "Loan" && o.Amount == 100m);
        }

        [Fact]
        public void AllowanceMadeInItsDictionaryIsOfferedBySalaryPickers()
        {
            string account = Account().Name;
            var driver = new FormDriver().KeepOpen("frmHRDictionaryList").On("frmServerSelect", f => Pick(f, account)).On("frmHRDictionary", f =>
            {
                Field<TextBox>(f, "tbLocalName").Text = "سكن";
                Field<TextBox>(f, "tbEnglishName").Text = "Lodging";
                Select(f, "stbAccount");
                Click(f, "tsHRDictionary", "btnSave");
            });
            var closed = WithMainWindow(driver, main =>
            {
                var list = Open<HRApp.Common.frmHRDictionaryList>(main, "frmHRDictionaryList_Allowance");
                Click(list, "tsHRDictionaryTree", "btnAdd");
                list.Close();
            });

            // The picker the salary elements open (frmSalaryElement.addElement).
            var select = new global::AppServer.BaseForm.frmServerSelect(global::AppServer.BaseForm.frmServerSelect.Kinds.HRDictionary, HRDictionaryVO.EntityKinds.Allowance);
            List<string> offered = null;
            new FormDriver().Run(select, () =>
            {
                var grid = Field<GridView>(select, "gvSelect");
                offered = Enumerable.Range(0, grid.RowCount).Select(i => ((AppBaseEntity)grid.GetRow(i)).Name).ToList();
                select.Close();
            });
            // Lodging must be among the names the allowance picker lists, and it keeps the account
            // picked for it.
            Assert.True(offered.Contains("Lodging"), string.Join(" | ", closed.Concat(offered)));
            Assert.Equal(account, new HRDictionaryDAO().GetBy(HRDictionaryVO.EntityKinds.Allowance, "Lodging").Single().Account.Name);
        }

        [Fact]
        public void EmployeeRequestOfAKindMadeOnItsScreenIsSaved()
        {
            var asker = Employee("Asker");
            int rows = -1;
            var driver = new FormDriver().KeepOpen("frmEmployeeRequestPropertyList").KeepOpen("frmEmployeeRequestList").On("frmEmployeeRequestProperty", f =>
            {
                Field<TextBox>(f, "tbLocalName").Text = "شهادة راتب";
                Field<TextBox>(f, "tbEnglishName").Text = "Salary Certificate";
                // AutoSize is unticked and is checked after the save.
                Field<CheckBox>(f, "cbAutoSize").Checked = false;
                Click(f, "tsEmployeeRequestPropertyDetails1", "btnSave");
            }).On("frmEmployeeRequest", f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = "شهادة";
                FormDriver.Find<WinLookUpEdit>(f, "cbEmployee").EditValue = asker.Id;
                Click(f, "winToolStripItm1", "btnSave");
                if (!f.IsDisposed) f.Close();
            });
            var closed = WithMainWindow(driver, main =>
            {
                var kinds = Open<HRApp.Common.frmEmployeeRequestPropertyList>(main, "frmEmployeeRequestPropertyList");
                Click(kinds, "tsEmployeeRequestPropertyList", "btnAdd");
                var kind = (global::Data.VO.HR.HRCommon.EmployeeRequestPropertyVO)Field<GridView>(kinds, "gvEmployeeRequestPropertyList").GetRow(0);
                kinds.Close();
                // The kind's own list entry of the ribbon menu (MenuHelper.LoadEmployeeRequestPropertiesReportMenu).
                typeof(MenuHelper).GetMethod("employeeRequestPropertyReport_ItemClick", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { null, new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Tag = kind.Id }, null) });
                // The private static handler is invoked with a bar item whose Tag holds the kind's
                // id, as a ribbon click would pass it; DoEvents lets the list it opens load.
                Application.DoEvents();
                var list = Application.OpenForms.OfType<HRApp.Common.frmEmployeeRequestList>().Last();
                Click(list, "tsfrmEmployeeRequestList", "btnAdd");
                // One request of the new kind is listed after the Add.
                rows = Field<GridView>(list, "gvEmployeeRequest").RowCount;
                list.Close();
            });
            Assert.True(rows == 1, string.Join(" | ", closed));
            global::Data.DAO.RepositoryBase.SessionClear();
            Assert.False(global::Data.DAO.RepositoryBase.Session.Query<global::Data.VO.HR.HRCommon.EmployeeRequestPropertyVO>().Single(o => o.EnglishName == "Salary Certificate").AutoSize);
        }

        [Fact]
        public void RequestsListAddOnAnEmptyListAsksForTheKindsList()
        {
            var closed = WithMainWindow(new FormDriver().KeepOpen("frmEmployeeRequestList"), main =>
            {
                var list = Open<HRApp.Common.frmEmployeeRequestList>(main, "frmEmployeeRequestList");
                // A code that matches nothing empties the list before Add is clicked.
                FormDriver.Find<TextBox>(list, "tbCode").Text = "none";
                Click(list, "tsfrmEmployeeRequestList", "btnRefresh");
                Assert.Equal(0, Field<GridView>(list, "gvEmployeeRequest").RowCount);
                Click(list, "tsfrmEmployeeRequestList", "btnAdd");
                Settle();
                list.Close();
            });
            Assert.True(closed.Any(o => o.Contains("Please select Type")), string.Join(" | ", closed));
        }

        /// <summary>
        /// Grants employee 21 days of a new vacation kind, then requests and orders 1-5 July of it
        /// through frmVacationRequestList / frmVacationOrderList; returns the balance the request
        /// showed.
        /// </summary>
        static string OrderVacation(EmployeeVO employee, global::Data.VO.HR.Vacation.VacationVO vacation, out List<string> closed)
        {
            var dao = new global::Data.DAO.HR.Vacation.VacationOrderDAO();
            dao.Persist(vacation);
            // The entitlement grants 21 days to the employee, and its code and number are taken
            // from the vacation's number.
            var granted = new global::Data.VO.HR.Vacation.VacationEmployeeVO { Code = vacation.Number.ToString(), Number = vacation.Number, CalculationDate = DateTime.Today, CalculateTo = DateTime.Today, Vacation = vacation };
            granted.VacationEmployeeDetails.Add(new global::Data.VO.HR.Vacation.VacationEmployeeDetailVO { VacationEmployee = granted, Employee = employee, VacationDays = 21, CalculateFrom = DateTime.Today.AddYears(-1), CalculateTo = DateTime.Today });
            dao.Persist(granted);

            string balance = null;
            // The picks follow the screens: employee and vacation on the request, employee on the
            // order, then null, which takes the first request offered.
            var pick = new Queue<string>(new[] { employee.Name, vacation.Name, employee.Name, null });
            var driver = new FormDriver().KeepOpen("frmVacationRequestList")
                .On("frmServerSelect", f => Pick(f, pick.Dequeue()))
                .On("frmVacationRequest", f =>
                {
                    Select(f, "stbEmployee");
                    Select(f, "stbVacation");
                    balance = Field<TextBox>(f, "tbVacationBalance").Text;
                    // July 1 to 5 is 5 days, which leaves a balance of 21 − 5 = 16 once the order
                    // is saved.
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtRequestedToDate").DateTime = new DateTime(DateTime.Today.Year, 7, 5);
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtRequestedFromDate").DateTime = new DateTime(DateTime.Today.Year, 7, 1);
                    Click(f, "tsVacationRrequestItem", "btnSave");
                });
            driver.KeepOpen("frmVacationOrderList").On("frmVacationOrder", f =>
            {
                // The order is made from the employee's request, calculated and saved.
                Select(f, "stbEmployee");
                Select(f, "stbFromRequest");
                Click(f, "tsVacationOrderItem", "btnCalculate");
                Click(f, "tsVacationOrderItem", "btnSave");
            });
            closed = WithMainWindow(driver, main =>
            {
                var list = Open<HRApp.Vacation.frmVacationRequestList>(main, "frmVacationRequestList");
                Click(list, "tsVacationRequestList", "btnAdd");
                list.Close();
                var orders = Open<HRApp.Vacation.frmVacationOrderList>(main, "frmVacationOrderList");
                Click(orders, "tsVacationOrderList", "btnAdd");
                orders.Close();
            });
            return balance;
        }

        static decimal Balance(EmployeeVO employee, global::Data.VO.HR.Vacation.VacationVO vacation)
        {
            return new global::Data.DAO.HR.Vacation.VacationRequestDAO().getVacationBalance(new global::Data.VO.HR.Vacation.VacationRequestVO { Employee = employee, Vacation = vacation });
        }

        [Fact]
        public void VacationRequestedAndOrderedLowersTheBalance()
        {
            var traveller = Employee("Traveller");
            var annual = new global::Data.VO.HR.Vacation.VacationVO { Code = "V1", Number = 1, LocalName = "Annual", EnglishName = "Annual", VacationDays = 30 };
            string balance = OrderVacation(traveller, annual, out var closed);

            Assert.True(balance != null, string.Join(" | ", closed));
            Assert.Equal(21m, decimal.Parse(balance));
            var request = new global::Data.DAO.HR.Vacation.VacationRequestDAO().GetVacationRequesteBy("", DateTime.MinValue, DateTime.MaxValue, 0, 0, traveller, null);
            Assert.True(request != null && request.Count == 1, string.Join(" | ", closed));
            // The request counts 5 days, and the balance falls from 21 to 16.
            Assert.Equal(5m, request[0].RequestDays);
            Assert.Equal(16m, Balance(traveller, annual));

            // The entitlement reopened from Employee Vacations, its dates changed and saved again;
            // then reopened once more and saved unchanged, which keeps its dates.
            var until = new DateTime(DateTime.Today.Year, 12, 31);
            int opened = 0;
            closed = WithMainWindow(new FormDriver().KeepOpen("frmVacationEmployeeIndex").KeepOpen("frmVacationRequestList").On("frmVacationCalculation", f =>
            {
                // The first opening changes both dates and recalculates; the second only saves.
                if (opened++ == 0)
                {
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtCalcDate").DateTime = Field<DevExpress.XtraEditors.DateEdit>(f, "dtCalculateTo").DateTime = until;
                    Click(f, "tsSalaryCalculationItem", "btnCalculate");
                }
                Click(f, "tsSalaryCalculationItem", "btnSave");
                Settle();
                f.Close();
            }), main =>
            {
                // Both lists show today's request and entitlement up to the end of the To Date's
                // day, and nothing when the To Date is yesterday.
                Func<Form, string, string, DateTime, bool> listed = (f, strip, view, to) =>
                {
                    // The list's To Date is set, then Refresh, and the result tells whether any
                    // row is listed.
                    Field<DevExpress.XtraEditors.DateEdit>(f, "dtToDate").DateTime = to;
                    Click(f, strip, "btnRefresh");
                    return Field<GridView>(f, view).RowCount > 0;
                };
                var requests = Open<HRApp.Vacation.frmVacationRequestList>(main, "frmVacationRequestList");
                // A To Date of yesterday lists nothing, and today lists the request.
                Assert.Equal(new[] { false, true }, new[] { DateTime.Today.AddDays(-1), DateTime.Today }.Select(d => listed(requests, "tsVacationRequestList", "gvVacationRequestList", d)));
                requests.Close();
                var list = Open<HRApp.Vacation.frmVacationEmployeeIndex>(main, "frmVacationEmployeeIndex");
                var grid = Field<GridView>(list, "gvVacationEmployeeList");
                // Edit runs twice on the entitlement with code 1, once for each branch of the
                // handler.
                for (int n = 0; n < 2; n++)
                {
                    grid.FocusedRowHandle = Enumerable.Range(0, grid.RowCount).Single(i => ((global::Data.VO.HR.Vacation.VacationEmployeeDetailVO)grid.GetRow(i)).VacationEmployee.Code == "1");
                    Click(list, "tsVacationEmployeeList", "btnEdit");
                }
                Assert.Equal(new[] { false, true }, new[] { DateTime.Today.AddDays(-1), DateTime.Today }.Select(d => listed(list, "tsVacationEmployeeList", "gvVacationEmployeeList", d)));
                list.Close();
            });
            global::Data.DAO.RepositoryBase.SessionClear();
            var granted = global::Data.DAO.RepositoryBase.Session.Query<global::Data.VO.HR.Vacation.VacationEmployeeVO>().Single(o => o.Code == "1");
            Assert.True(granted.CalculateTo == until, string.Join(" | ", closed));
            Assert.Equal(until, granted.CalculationDate.Date);
            // Saving twice keeps the 21 days granted.
            Assert.Equal(21m, granted.VacationEmployeeDetails.Single().VacationDays);
        }

        [Fact]
        public void ReturnBeforeTheOrdersEndGivesBackTheDaysNotTaken()
        {
            var returner = Employee("Returner");
            var leave = new global::Data.VO.HR.Vacation.VacationVO { Code = "V2", Number = 2, LocalName = "Leave", EnglishName = "Leave", VacationDays = 30, VacationKind = global::Data.VO.HR.Vacation.VacationVO.VacationKinds.Paid };
            OrderVacation(returner, leave, out var closed);
            Assert.True(Balance(returner, leave) == 16m, string.Join(" | ", closed));

            // Back on 4 July: the order then ends on the 3rd, 3 days instead of 5.
            var pick = new Queue<string>(new[] { "Returner", null });
            // The employee is picked first, then null takes the first order listed.
            var driver = new FormDriver().On("frmServerSelect", f => Pick(f, pick.Dequeue())).On("frmReturnFromVacation", f =>
            {
                Select(f, "stbEmployee");
                Select(f, "stbVacationOrder");
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtReturnDate").DateTime = new DateTime(DateTime.Today.Year, 7, 4);
                Click(f, "tsReturnVacationItem", "btnSave");
            });
            closed = WithMainWindow(driver, main => new frmRunForm().ShowForm("frmReturnFromVacation", main));

            global::Data.DAO.RepositoryBase.SessionClear();
            var dao = new global::Data.DAO.HR.Vacation.VacationOrderDAO();
            var order = dao.GetById(dao.GetVacationOrdersByEmployee(returner.Id).Single().Id);
            Assert.True(order.ReturnDate != null, string.Join(" | ", closed));
            Assert.Equal(new DateTime(DateTime.Today.Year, 7, 3), order.ToDate);
            Assert.Equal(3, order.VacationOrderDetails.Count);
            // The order is cut to 3 days, so 21 − 3 = 18 remain.
            Assert.Equal(18m, Balance(returner, leave));
        }

        [Fact]
        public void LateReturnOrdersTheDaysOverAndIsRecorded()
        {
            var late = Employee("Latecomer");
            var leave = new global::Data.VO.HR.Vacation.VacationVO { Code = "V3", Number = 3, LocalName = "Trip", EnglishName = "Trip", VacationDays = 30, VacationKind = global::Data.VO.HR.Vacation.VacationVO.VacationKinds.Paid };
            OrderVacation(late, leave, out var closed);
            Assert.True(Balance(late, leave) == 16m, string.Join(" | ", closed));

            // Back on 8 July, not the 6th: the 6th and 7th are ordered too (frmVacationOrder, its
            // vacation picked and saved), and the return is saved with that order, once.
            var pick = new Queue<string>(new[] { "Latecomer", null, "Trip" });
            // Declared before it is assigned so that the lambda can repost itself.
            Action<Form> save = null;
            // The picks here are Latecomer and the order for the return, then Trip for the
            // vacation on the extra order.
            save = f =>
            {
                // Once its load has had the vacation picked.
                if (pick.Count > 0) { System.Threading.Thread.Sleep(50); f.BeginInvoke((Action)(() => save(f))); return; }
                // While a pick is queued, the save is posted back to the message loop after a 50
                // ms sleep and retried; once the vacation is picked the balance is still 16.
                Assert.Equal(16m, Balance(late, leave));
                Click(f, "tsVacationOrderItem", "btnSave");
            };
            var driver = new FormDriver().On("frmServerSelect", f => Pick(f, pick.Dequeue())).On("frmVacationOrder", save).On("frmReturnFromVacation", f =>
            {
                Select(f, "stbEmployee");
                Select(f, "stbVacationOrder");
                Field<DevExpress.XtraEditors.DateEdit>(f, "dtReturnDate").DateTime = new DateTime(DateTime.Today.Year, 7, 8);
                Click(f, "tsReturnVacationItem", "btnSave");
            });
            closed = WithMainWindow(driver, main => new frmRunForm().ShowForm("frmReturnFromVacation", main));

            global::Data.DAO.RepositoryBase.SessionClear();
            var dao = new global::Data.DAO.HR.Vacation.VacationOrderDAO();
            var orders = dao.GetVacationOrdersByEmployee(late.Id).Select(o => dao.GetById(o.Id)).OrderBy(o => o.FromDate).ToList();
            Assert.True(orders.Count == 2, string.Join(" | ", closed));
            Assert.Equal(new DateTime(DateTime.Today.Year, 7, 8), orders[0].ReturnDate);
            // The second order covers the two days from the day after the first order's end to the
            // day before the return.
            Assert.Equal(new[] { new DateTime(DateTime.Today.Year, 7, 6), new DateTime(DateTime.Today.Year, 7, 7) }, new[] { orders[1].FromDate, orders[1].ToDate });
            // Days ordered: 5 in the first order plus 2 over, 7 in all, so 21 − 7 = 14 remain.
            Assert.Equal(14m, Balance(late, leave));
        }
    }
}
