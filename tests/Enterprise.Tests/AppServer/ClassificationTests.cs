using System;
using System.Linq;
using System.Windows.Forms;
using global::AppServer.Commons.CommForms;
using global::Data.VO.Commons;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Enterprise.Tests.AppServer
{
    /// <summary>
    /// Customer classifications through frmClassificationList and frmClassification: add, edit and
    /// delete with the forms' own buttons, read back from the list's grid.
    /// </summary>
    public class ClassificationTests : IClassFixture<TestDatabase>
    {
        public ClassificationTests(TestDatabase db)
        {
            TestLogin.ManagerA();
        }

        [Fact]
        public void AddEditDeleteThroughListAndItem()
        {
            string code = "CL" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string stage = "add";
            int itemsDone = 0;
            string nameAfterAdd = null, nameAfterEdit = null;
            bool listedAfterDelete = true;
            var list = new frmClassificationList();
            var host = new Form();

            new FormDriver()
                .On("frmClassification", item =>
                {
                    if (stage == "add")
                    {
                        FormDriver.Find<TextBox>(item, "tbCode").Text = code;
                        FormDriver.Find<TextBox>(item, "tbLocalName").Text = "جملة";
                        FormDriver.Find<TextBox>(item, "tbEnglishName").Text = "Wholesale";
                    }
                    else
                        FormDriver.Find<TextBox>(item, "tbEnglishName").Text = "Retail";
                    FormDriver.Click(item, "tsClassification", "btnSave");
                    FormDriver.Pump(() => item.IsDisposed || !item.Visible);
                    itemsDone++;
                })
                .On("frmClassificationList", _ =>
                {
                    var view = (GridView)FormDriver.Find<GridControl>(list, "gcClassification").MainView;
                    Func<ClassificationVO> row = () => Enumerable.Range(0, view.RowCount)
                        .Select(i => (ClassificationVO)view.GetRow(i)).FirstOrDefault(c => c.Code == code);

                    FormDriver.Click(list, "tsClassification", "btnAdd");
                    FormDriver.Pump(() => itemsDone == 1 && !FormDriver.IsOpen("frmClassification"));
                    nameAfterAdd = row()?.EnglishName;

                    stage = "edit";
                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => view.GetRow(i) == row());
                    FormDriver.Click(list, "tsClassification", "btnEdit");
                    FormDriver.Pump(() => itemsDone == 2 && !FormDriver.IsOpen("frmClassification"));
                    nameAfterEdit = row()?.EnglishName;

                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).First(i => view.GetRow(i) == row());
                    FormDriver.Click(list, "tsClassification", "btnDelete");
                    listedAfterDelete = row() != null;
                    FormDriver.Click(list, "tsClassification", "btnExit");
                })
                .Run(host, () =>
                {
                    list.ClassificationListShow(ClassificationVO.ClassificationTypes.Customer, true);
                    host.Close();
                });

            Assert.Equal("Wholesale", nameAfterAdd);
            Assert.Equal("Retail", nameAfterEdit);
            Assert.False(listedAfterDelete);
        }
    }
}
