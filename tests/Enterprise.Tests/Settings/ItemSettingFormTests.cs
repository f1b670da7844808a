using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Data;
using Data.DAO.Store;
using Data.VO.Store;
using Settings.Store;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Settings
{
    /// <summary>
    /// The item settings through ucItemSetting under Xvfb: the item show limit is typed into the
    /// control and saved with its own Save button, and the item search (ItemDAO.GetBy) then lists
    /// no more items than that limit; the control shows the saved limit when opened again.
    /// </summary>
    public class ItemSettingFormTests : IClassFixture<TestDatabase>
    {
        public ItemSettingFormTests(TestDatabase database)
        {
            Assert.Same(database.Connection, Connection.CurrentConnection);
            AppBaseEntity.RightToLeft = false;
            AppBaseEntity.UserCurrentStatic = new UserVO { UserType = UserVO.UserTypes.Admin };
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Runs click while a timer closes the message box the save shows.</summary>
        static void ClickClosingMessageBox(Form host, Action click)
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != host && f.Modal).ToList())
                    box.Close();
            };
            timer.Start();
            try { click(); }
            finally { timer.Dispose(); }
        }

        static Form Host(UserControl control)
        {
            var host = new Form();
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            host.Show();
            Application.DoEvents();
            return host;
        }

        [Fact]
        public void ItemShowLimitSavedThroughTheControlLimitsTheItemSearch()
        {
            var storeDao = new StoreDAO();
            var group = new StoreVO { Code = "G1", Number = 1, LocalName = "أدوات", EnglishName = "Tools", Kind = StoreVO.Kinds.Group, Type = StoreVO.NodeTypes.Sub };
            storeDao.Persist(group);
            for (int i = 1; i <= 3; i++)
                storeDao.Persist(new ItemVO { Code = "I" + i, Number = i.ToString(), LocalName = "صنف " + i, EnglishName = "Item " + i, ItemGroup = group });
            Assert.Equal(3, new ItemDAO().GetBy(Guid.Empty, "").Count);

            var control = new ucItemSetting();
            using (var host = Host(control))
            {
                Field<WinNumeric>(control, "tbnItemShowLimit").Value = 2;
                ClickClosingMessageBox(host, () => Field<Button>(control, "btnSave").PerformClick());
            }

            Assert.Equal(2, new ItemDAO().GetBy(Guid.Empty, "").Count);
            Assert.Equal(3, new ItemDAO().GetBy(Guid.Empty, "", true).Count);

            var reopened = new ucItemSetting();
            using (Host(reopened))
                Assert.Equal(2, Field<WinNumeric>(reopened, "tbnItemShowLimit").Value);
        }
    }
}
