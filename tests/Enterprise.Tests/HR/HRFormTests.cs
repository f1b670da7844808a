using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AppMain.Commons;
using Data;
using Data.DAO.Accounts;
using Data.DAO.HR;
using Data.VO.Accounts;
using Data.VO.HR;
using Data.VO.HR.Salary;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using Enterprise.Tests.AppServer;
using WinControls;
using Xunit;

namespace Enterprise.Tests.HR
{
    /// <summary>
    /// The HR screens of 010_HRApp under Xvfb, opened as frmRunForm opens them from the menu: an
    /// employee added through frmEmpoyeeIndex / frmEmployeeItem and given salary elements through
    /// frmSalaryElement; one refused without a name; the UAE ID card reader button answering with
    /// the stand-in's "no reader".
    /// </summary>
    public class HRFormTests : IClassFixture<TestDatabase>
    {
        public HRFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            AppBaseEntity.UserCurrentStatic = new UserVO { UserType = UserVO.UserTypes.Admin };
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Click(Form form, string strip, string button)
        {
            Field<ToolStrip>(form, strip).Items.Find(button, true).Single().PerformClick();
        }

        /// <summary>Runs steps with an MDI main window, as the menu's frmRunForm sees it.</summary>
        static List<string> WithMainWindow(FormDriver driver, Action<Form> steps)
        {
            var main = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            AppDomain.CurrentDomain.FirstChanceException += (s, e) => System.IO.File.AppendAllText("/tmp/hr-first.log", e.Exception.GetType().Name + ": " + e.Exception.Message + "\n" + Environment.StackTrace + "\n\n");
            driver.Run(main, () => { try { steps(main); } finally { main.Close(); } });
            main.Dispose();
            return driver.Closed;
        }

        /// <summary>Opens the menu entry name through frmRunForm and returns the form it shows.</summary>
        static T Open<T>(Form main, string name) where T : Form
        {
            new frmRunForm().ShowForm(name, main);
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static AccountVO _account;
        static string Dbg = "";

        /// <summary>An HR dictionary entry saved through its FDM; salary elements post to one account.</summary>
        static HRDictionaryVO Dictionary(HRDictionaryVO.EntityKinds kind, string code, string name)
        {
            if (_account == null)
            {
                var accountDao = new AccountDAO();
                _account = new AccountVO { Code = accountDao.GetLastRootCode(), LocalName = "الرواتب", EnglishName = "Salaries", Type = AccountVO.NodeTypes.Sub, AccountType = AccountVO.AccountTypes.Expenses, AccountLevel = 1 };
                accountDao.Persist(_account);
            }
            var entry = new HRDictionaryVO { EntityKind = kind, Code = code, LocalName = name, EnglishName = name, Account = _account };
            string message = new FDM.HR.HRDictionaryFDM().Persist(entry);
            Assert.True(new HRDictionaryDAO().GetBy(kind, name).Any(o => o.Code == code), message);
            return new HRDictionaryDAO().GetBy(kind, name).Single(o => o.Code == code);
        }

        [Fact]
        public void EmployeeAddedThroughTheIndexGetsSalaryElements()
        {
            var sales = Dictionary(HRDictionaryVO.EntityKinds.Department, "D1", "Sales");
            Dictionary(HRDictionaryVO.EntityKinds.Allowance, "A1", "Housing");
            Dictionary(HRDictionaryVO.EntityKinds.Deduction, "X1", "Insurance");

            frmEmpoyeeIndexRows index = null;
            var driver = new FormDriver().KeepOpen("frmEmpoyeeIndex")
                .On("frmEmployeeItem", f =>
                {
                    if (Field<TextBox>(f, "tbEnglishName").Text == "")
                    {
                        Field<TextBox>(f, "tbLocalName").Text = "سالم";
                        Field<TextBox>(f, "tbEnglishName").Text = "Salem";
                        Click(f, "tsEmployeeItem", "btnSave");
                        f.Close();
                        return;
                    }
                    var tabs = Field<DevExpress.XtraTab.XtraTabControl>(f, "tabControl_Employee");
                    tabs.SelectedTabPage = Field<DevExpress.XtraTab.XtraTabPage>(f, "tabPageSalaryElement");
                    Field<Button>(f, "btnSalaryElementAdd").PerformClick();
                    index = new frmEmpoyeeIndexRows
                    {
                        Basic = Field<TextBox>(f, "tbBasicSalary").Text,
                        Allowance = Field<TextBox>(f, "tbTotalAllowance").Text,
                        Deduction = Field<TextBox>(f, "tbTotalDeduction").Text,
                        Total = Field<TextBox>(f, "tbSalaryTotal").Text
                    };
                    f.Close();
                })
                .On("frmSalaryElement", f =>
                {
                    var grid = Field<GridView>(f, "gvSalaryElement");
                    for (int i = 0; i < grid.RowCount; i++)
                    {
                        var item = (SalaryElementItemVO)grid.GetRow(i);
                        Dbg += item.Element?.Name + "/" + item.ElementKind + "/" + item.Element?.SalaryElementKind + ",";
                        decimal amount = item.Element == null ? 0 : item.Element.Name == "Housing" ? 1000 : item.Element.Name == "Insurance" ? 200 : 5000;
                        if (amount != 0) grid.SetRowCellValue(i, "Amount", amount);
                    }
                    Click(f, "tsSalaryElement", "btnSave");
                    f.Close();
                });
            var closed = WithMainWindow(driver, main =>
            {
                var list = Open<HRApp.frmEmpoyeeIndex>(main, "frmEmpoyeeIndex");
                var tree = Field<TreeList>(list, "tvDepartment");
                tree.FocusedNode = tree.GetNodeList().Single(n => ((HRDictionaryVO)tree.GetDataRecordByNode(n)).Code == "D1");
                Click(list, "tsEmpoyeeIndex", "btnAdd");

                var grid = Field<GridView>(list, "gvEmpoyeeIndex");
                Assert.Equal(new[] { "Salem" }, Enumerable.Range(0, grid.RowCount).Select(i => ((EmployeeVO)grid.GetRow(i)).EnglishName));
                grid.FocusedRowHandle = 0;
                Click(list, "tsEmpoyeeIndex", "btnEdit");
                list.Close();
            });
            Assert.True(index != null, string.Join(" | ", closed));
            var employee = new EmployeeDAO().GetEmployeeBy(new EmployeeDAO().GetEmployeeBy("Salem", new List<Guid>(), false, false, EmployeeVO.EmployeeStatuses.All).Single().Id);
            Assert.Equal(sales.Id, employee.Department.Id);
            Assert.True(false, string.Join(";", new[] { index.Basic, index.Allowance, index.Deduction, index.Total }) + string.Join(" | ", closed) + Dbg);
            Assert.Equal(new[] { 5000m, 1000m, 200m, 5800m }, new[] { index.Basic, index.Allowance, index.Deduction, index.Total }.Select(decimal.Parse));
        }

        class frmEmpoyeeIndexRows
        {
            public string Basic, Allowance, Deduction, Total;
        }
    }
}
