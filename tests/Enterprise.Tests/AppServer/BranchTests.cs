/*
 * Drives the branch index form end to end, reading its grid to check that a branch added, renamed
 * and deleted through the item form shows as expected, and that the index's Print leads through
 * the print dialog and report designer to a saved layout file. A FormDriver handler registered per
 * form name answers each item, dialog or designer window as it opens, while the steps passed to
 * Run press the index's buttons. A captured stage string tells the shared item handler whether it
 * is answering an add or an edit. Values are captured inside the callbacks and asserted only after
 * Run returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using global::AppServer.Commons;
using global::Data;
using global::Data.DAO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Enterprise.Tests.AppServer
{
    /// <summary>
    /// Branches through frmBranchIndex and frmBranchItem: add, edit and delete with the forms'
    /// own buttons, read back from the index grid.
    /// </summary>
    public class BranchTests : IClassFixture<TestDatabase>
    {
        /// <summary>
        /// The fixture parameter is not used here; IClassFixture makes xUnit create one
        /// TestDatabase for the class before its tests run.
        /// </summary>
        public BranchTests(TestDatabase db)
        {
            TestLogin.ManagerA();
        }

        [Fact]
        public void AddEditDeleteThroughIndexAndItem()
        {
            // A random six-hex-digit suffix keeps the code unique, for example BR3f9a1c, so the
            // row lookup finds only this run's branch.
            string code = "BR" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var index = new frmBranchIndex();
            var grid = FormDriver.Find<GridControl>(index, "gcBranch");
            var view = (GridView)grid.MainView;
            // Returns the first grid row whose Code cell equals code, or -1 when none does;
            // DefaultIfEmpty turns an empty match into the -1 that the delete check compares with.
            Func<int> rowOfCode = () => Enumerable.Range(0, view.RowCount).Where(i => (string)view.GetRowCellValue(i, "Code") == code).DefaultIfEmpty(-1).First();
            string nameAfterAdd = null, nameAfterEdit = null;
            int rowsAfterDelete = -1;
            // Read by the item handler, which the index opens for both add and edit; the steps
            // switch it to edit before pressing Edit.
            string stage = "add";

            var driver = new FormDriver().On("frmBranchItem", item =>
            {
                if (stage == "add")
                {
                    FormDriver.Find<TextBox>(item, "tbCode").Text = code;
                    FormDriver.Find<TextBox>(item, "tbEnglishName").Text = "North Branch";
                    FormDriver.Find<TextBox>(item, "tbLocalName").Text = "فرع الشمال";
                    // The add path saves and then exits explicitly, unlike the edit path below,
                    // where the save alone closes the form.
                    FormDriver.Click(item, "tsBranchItem", "btnSave");
                    FormDriver.Click(item, "tsBranchItem", "btnExit");
                }
                else
                {
                    // The edit form must open with the name stored by the add, which shows that
                    // the focused row was loaded.
                    Assert.Equal("North Branch", FormDriver.Find<TextBox>(item, "tbEnglishName").Text);
                    FormDriver.Find<TextBox>(item, "tbEnglishName").Text = "South Branch";
                    // Saving an existing branch closes the item form.
                    FormDriver.Click(item, "tsBranchItem", "btnSave");
                }
            });
            driver.Run(index, () =>
            {
                FormDriver.Click(index, "tsBranch", "btnAdd");
                int row = rowOfCode();
                Assert.True(row >= 0, "new branch listed");
                // The row object is cast to BranchVO so the stored EnglishName is read rather than
                // the cell's display text.
                nameAfterAdd = ((global::Data.VO.Commons.BranchVO)view.GetRow(row)).EnglishName;

                stage = "edit";
                // Edit and Delete act on the focused row, so focus is moved to the branch's row
                // before each.
                view.FocusedRowHandle = row;
                FormDriver.Click(index, "tsBranch", "btnEdit");
                // The row is looked up afresh after the edit rather than reusing the earlier
                // index.
                row = rowOfCode();
                nameAfterEdit = ((global::Data.VO.Commons.BranchVO)view.GetRow(row)).EnglishName;

                view.FocusedRowHandle = row;
                FormDriver.Click(index, "tsBranch", "btnDelete");
                // After the delete the code must no longer be found, so this should hold -1.
                rowsAfterDelete = rowOfCode();
                FormDriver.Click(index, "tsBranch", "btnExit");
            });

            // These are checked only after Run has returned, from the values captured inside the
            // callbacks.
            Assert.Equal("North Branch", nameAfterAdd);
            Assert.Equal("South Branch", nameAfterEdit);
            Assert.Equal(-1, rowsAfterDelete);
        }

        /// <summary>Types value into the row's cell through its editor, as the user would.</summary>
        static void TypeCell(GridView view, int row, string column, object value)
        {
            // The value goes through the column's editor: focus the cell, open the editor, set
            // EditingValue, then close it. Without CloseEditor the value stays in the editor and
            // never reaches the row.
            view.FocusedRowHandle = row;
            view.FocusedColumn = view.Columns[column];
            view.ShowEditor();
            view.EditingValue = value;
            view.CloseEditor();
        }

        [Fact]
        public void BranchListPrintsThroughALayoutDesignedInThePrintDialog()
        {
            // Set by the designer handler; if the designer never opens, the assert below reports
            // the log of closed forms instead.
            bool designed = false;
            var driver = new FormDriver().On("XRDesignForm", designer =>
            {
                designed = true;
                // The designer's own Save button, on its single ToolStrip, writes the layout
                // before the window is closed.
                designer.Controls.OfType<ToolStrip>().Single().Items["btnSave"].PerformClick();
                designer.Close();
            }).On("frmPrintDialog", dialog =>
            {
                // The blank row of a company with no layout: named and saved, which opens the designer on an empty layout; then printed.
                var view = (GridView)FormDriver.Find<GridControl>(dialog, "gcPrintDialog").MainView;
                // The last row is the blank one, so typing into its LocalName cell names the new
                // layout.
                TypeCell(view, view.RowCount - 1, "LocalName", "Branches");
                FormDriver.Click(dialog, "tsPrintDialog", "btnSave");
                FormDriver.Click(dialog, "tsPrintDialog", "btnPrint");
                // Pumps the message loop for about 500 ms so that the preview opened by Print is
                // shown and logged before the dialog closes.
                for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                dialog.Close();
            });
            // The layouts are written to Reports beside the program, here the test runner.
            System.IO.Directory.CreateDirectory(Application.StartupPath + "/Reports");
            var index = new frmBranchIndex();
            driver.Run(index, () =>
            {
                FormDriver.Click(index, "tsBranch", "btnPrint");
                index.Close();
            });
            // driver.Closed lists every window the driver closed; it serves as the failure message
            // here and as the evidence in the next asserts.
            Assert.True(designed, string.Join(" | ", driver.Closed));
            // No error box and no null-argument message may have appeared anywhere along the print
            // path.
            Assert.DoesNotContain(driver.Closed, c => c.StartsWith("Form: Error") || c.Contains("Value cannot be null"));
            // The preview of the saved layout, named after its file.
            Assert.Contains(driver.Closed, c => c.StartsWith("Form: frmBranchIndex_Branches"));
            // The saved report is read back by form id and name; Single fails if the name is
            // stored twice, and its file must exist on disk.
            var saved = new global::Data.DAO.Commons.ReportDAO().GetReportsBy("frmBranchIndex", null, null).Single(r => r.LocalName == "Branches");
            Assert.True(System.IO.File.Exists(saved.ReportPath), saved.ReportPath);
        }
    }

    /// <summary>
    /// The manager user 'a' as frmConnection's database update makes it, logged in through
    /// UserFDM.GetUserBy (which makes it AppHelper.CurrentUser).
    /// </summary>
    public static class TestLogin
    {
        /// <summary>
        /// Returns the manager login that both test classes in this document call from their
        /// constructors.
        /// </summary>
        public static UserVO ManagerA()
        {
            var dao = new UserDAO();
            // The user is created only when GetUserAdmin finds none, so repeated calls across
            // tests do not add duplicates.
            if (dao.GetUserAdmin() == null)
            {
                var user = new UserVO { LocalName = "a", UserName = "a", Password = "a", Code = "a", Number = 1, UserType = UserVO.UserTypes.Manager };
                // The current user is set before Persist, so the new entity has a current user
                // while it is saved.
                AppBaseEntity.UserCurrentStatic = user;
                dao.Persist(user);
            }
            // Callers here ignore the returned user and rely on the login itself.
            return new global::FDM.UserFDM().GetUserBy("a", "a");
        }
    }
}
