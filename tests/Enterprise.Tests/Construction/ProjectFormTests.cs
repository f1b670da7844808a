using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConstructionApp.Project;
using Data;
using Data.DAO.Construction;
using Data.VO.Construction;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Construction
{
    /// <summary>
    /// Construction projects through their screens under Xvfb: a project group and a project under
    /// it are added through frmProjectItem, opened by frmProjectList's Add button, and the list
    /// shows the group in its tree and the project in its grid.
    /// </summary>
    public class ProjectFormTests : IClassFixture<TestDatabase>
    {
        public ProjectFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        static void Click(ToolStrip toolStrip, string name)
        {
            toolStrip.Items.Find(name, true).Single().PerformClick();
        }

        /// <summary>
        /// Clicks the list's Add button; the item form it opens as a dialog is filled by fill and
        /// saved with its own Save button (a new record closes the form after saving).
        /// </summary>
        static void AddThroughItemForm(frmProjectList list, Action<frmProjectItem> fill)
        {
            var timer = new Timer { Interval = 200 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                var item = Application.OpenForms.OfType<frmProjectItem>().FirstOrDefault();
                if (item == null) return;
                if (ticks++ == 0)
                {
                    fill(item);
                    Click(Field<ToolStrip>(item, "tsProjectItem"), "btnSave");
                }
                // A refused save leaves the dialog open: close it so the test goes on and fails
                // on what it reads.
                else if (ticks > 3) item.Close();
            };
            timer.Start();
            try
            {
                Click(Field<ToolStrip>(list, "tsProjectList"), "btnAdd");
            }
            finally
            {
                timer.Dispose();
            }
        }

        static void FillNames(frmProjectItem item, string localName, string englishName, ProjectVO.NodeTypes type)
        {
            Field<WinTextBox>(item, "tbLocalName").Text = localName;
            Field<WinTextBox>(item, "tbEnglishName").Text = englishName;
            Field<WinComboBox>(item, "cbType").SelectedValue = type;
            Field<WinTextBox>(item, "tbEstateNumber").Text = "12";
            Field<WinTextBox>(item, "tbStreetName").Text = "King Fahd Rd";
        }

        [Fact]
        public void AddsProjectsThroughTheItemFormAndListsThem()
        {
            using (var list = new frmProjectList())
            {
                list.Show();
                Application.DoEvents();

                AddThroughItemForm(list, item => FillNames(item, "الأبراج", "Towers", ProjectVO.NodeTypes.Node));

                var towers = new ProjectDAO().GetProjects(ProjectVO.NodeTypes.Node, "").Single();
                Assert.Equal("Towers", towers.EnglishName);
                Assert.Equal(12, new ProjectDAO().GetById(towers.Id).PropertyNumber);
                var tree = Field<TreeList>(list, "tvDepartment");
                Assert.Equal(new[] { "All", "Towers" }, ((IEnumerable<ProjectVO>)tree.DataSource).Select(o => o.EnglishName));

                AddThroughItemForm(list, item =>
                {
                    FillNames(item, "البرج الأول", "Tower A", ProjectVO.NodeTypes.Sub);
                    Field<WinLookUpEdit>(item, "stbParent").EditValue = towers.Id;
                });

                var grid = Field<GridView>(list, "gvProjectList");
                var rows = Enumerable.Range(0, grid.RowCount).Select(i => (ProjectVO)grid.GetRow(i)).ToList();
                Assert.Equal(new[] { "Tower A" }, rows.Select(o => o.EnglishName));
                Assert.Equal(towers.Id, new ProjectDAO().GetById(rows[0].Id).Parent.Id);
                list.Close();
            }
        }
    }
}
