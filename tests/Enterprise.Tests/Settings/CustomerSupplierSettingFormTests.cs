using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Data;
using Data.DAO.Accounts;
using Data.VO.Accounts;
using Settings.Accounting;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Settings
{
    /// <summary>
    /// The customer and supplier settings through ucCustomerSupplier under Xvfb: the customer show
    /// limit is typed into the control and saved with its own Save button, and the customer search
    /// (CustomerSupplierDAO.GetAllAsync) then lists no more customers than that, while suppliers
    /// keep no limit.
    /// </summary>
    public class CustomerSupplierSettingFormTests : IClassFixture<TestDatabase>
    {
        public CustomerSupplierSettingFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            AppBaseEntity.UserCurrentStatic = new UserVO { UserType = UserVO.UserTypes.Admin };
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void CustomerShowLimitSavedThroughTheControlLimitsTheCustomerSearch()
        {
            var dao = new CustomerSupplierDAO();
            foreach (var kind in new[] { CustomerSupplierVO.Kinds.Customer, CustomerSupplierVO.Kinds.Supplier })
            {
                var group = new CustomerSupplierVO { Code = kind + "G", Number = 1, LocalName = "مجموعة", EnglishName = "Group", Kind = kind, NodeType = CustomerSupplierVO.NodeTypes.Main };
                dao.Persist(group);
                for (int i = 1; i <= 3; i++)
                    dao.Persist(new CustomerSupplierVO { Code = kind + i.ToString(), Number = i + 1, LocalName = "عميل " + i, EnglishName = kind + " " + i, Kind = kind, NodeType = CustomerSupplierVO.NodeTypes.Sub, Parent = group });
            }
            Assert.Equal(3, dao.GetAllAsync("", Guid.Empty, CustomerSupplierVO.Kinds.Customer).Count);

            var control = new ucCustomerSupplier();
            using (var host = new Form())
            {
                control.Dock = DockStyle.Fill;
                host.Controls.Add(control);
                host.Show();
                Application.DoEvents();
                Field<WinNumeric>(control, "tbnCustomerShowLimit").Value = 2;

                // The save shows its message in a modal box, closed here by a timer.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != host && f.Modal).ToList())
                        box.Close();
                };
                timer.Start();
                try { Field<Button>(control, "btnSave").PerformClick(); }
                finally { timer.Dispose(); }
            }

            Assert.Equal(new[] { "Customer 1", "Customer 2" }, dao.GetAllAsync("", Guid.Empty, CustomerSupplierVO.Kinds.Customer).Select(o => o.EnglishName));
            Assert.Equal(3, dao.GetAllAsync("", Guid.Empty, CustomerSupplierVO.Kinds.Supplier).Count);
        }

        [Fact]
        public void SalesInvoiceOpenedBeforeAnyInvoiceTypeClosesWithoutError()
        {
            // This company never opens Invoice Types, so the ribbon's Sales Invoice finds no type and holds no invoice.
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            new Enterprise.Tests.AppServer.FormDriver().KeepOpen("frmInvoice").Run(host, () =>
            {
                new global::AppMain.Commons.frmRunForm().ShowForm("frmInvoiceSale", host);
                try { Assert.Null(Application.OpenForms.OfType<AccountsProj.Store.frmInvoice>().Last()._invoice); }
                finally { Application.OpenForms.OfType<AccountsProj.Store.frmInvoice>().Last().Close(); host.Close(); }
            });
            host.Dispose();
        }
    }
}
