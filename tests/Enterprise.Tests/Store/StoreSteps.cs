using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AccountsProj.Store;
using AppMain.Commons;
using Data;
using Data.DAO.Store;
using Data.VO.Store;
using DevExpress.XtraGrid.Views.Grid;
using Enterprise.Tests.AppServer;
using WinControls;
using Xunit;

namespace Enterprise.Tests.Store
{
    /// <summary>The set-up step the store test classes share: an invoice type edited on its screen.</summary>
    internal static class StoreSteps
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        internal static bool Focus(GridView grid, Func<object, bool> match)
        {
            for (int i = 0; i < grid.RowCount; i++)
                if (match(grid.GetRow(i))) { grid.FocusedRowHandle = i; return true; }
            return false;
        }

        /// <summary>
        /// Opens the type which names from the Invoice Types list (Edit; the list's first opening
        /// makes the default types), or a new type (Add) when which is null, lets fill set its boxes
        /// (its names, store, check boxes), picks each account or tax into its box through the box's
        /// list (its name typed into the box) and saves the type; returns the type saved.
        /// </summary>
        internal static InvoicePropertiesVO EditType(Func<InvoicePropertiesVO, bool> which, Action<Form> fill, params (string box, AppBaseEntity pick)[] picks)
        {
            var picked = new Queue<AppBaseEntity>(picks.Select(o => o.pick));
            InvoicePropertiesVO saved = null;
            var driver = new FormDriver().KeepOpen("frmInvoicePropertyIndex").On("frmServerSelect", f =>
            {
                var pick = picked.Dequeue();
                Assert.True(Focus(Field<GridView>(f, "gvSelect"), o => (o as AppBaseEntity)?.Id == pick.Id), pick.Name + " is not offered");
                f.GetType().GetMethod("SelectedItem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
            }).On("frmInvoiceProperty", f =>
            {
                fill?.Invoke(f);
                foreach (var pick in picks)
                {
                    // The box's text (the account saved before) is what its list opens on: the name is typed over it.
                    Field<WinSelectionTextbox>(f, pick.box).Text = pick.pick.Name;
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<WinSelectionTextbox>(f, pick.box), new object[] { new KeyEventArgs(Keys.Return) });
                }
                Field<ToolStrip>(f, "tsInvoicePropertyItem").Items["btnSave"].PerformClick();
                for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                saved = Field<InvoicePropertiesVO>(f, "_property");
                f.Close();
            });
            // The type's screen sizes itself after the main window (AppHelper.GetDashBoardForm).
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800, Name = "frmDashBoard" };
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmInvoicePropertyIndex", host);
                var index = Application.OpenForms.OfType<frmInvoicePropertyIndex>().Last();
                try
                {
                    FormDriver.Click(index, "tsInvoicePropertyIndex", "btnRefresh");
                    Assert.True(which == null || Focus(Field<GridView>(index, "gvInvoicePropertyIndex"), o => which((InvoicePropertiesVO)o)), "the type is not listed");
                    FormDriver.Click(index, "tsInvoicePropertyIndex", which == null ? "btnAdd" : "btnEdit");
                }
                finally { index.Close(); host.Close(); }
            });
            host.Dispose();
            Assert.True(picked.Count == 0 && driver.Closed.Any(o => o.Contains("Saved successfully")), string.Join(" | ", driver.Closed));
            // Found by its name, as the list shows it (a type added stays unsaved on its screen).
            return new InvoicePropertiesDAO().GetBy(saved.LocalName).Single(o => o.LocalName == saved.LocalName);
        }

        /// <summary>A store added on the store list (Stores > Add) under its names; returns it as saved.</summary>
        internal static StoreVO NewStore(string localName, string englishName)
        {
            var driver = new FormDriver().KeepOpen("frmStoreIndex").On("frmStoreItem", f =>
            {
                FormDriver.Find<TextBox>(f, "tbLocalName").Text = localName;
                FormDriver.Find<TextBox>(f, "tbEnglishName").Text = englishName;
                FormDriver.Find<ComboBox>(f, "cbType").SelectedValue = StoreVO.NodeTypes.Sub;
                Field<ToolStrip>(f, "tsStore").Items["btnSave"].PerformClick();
                for (var until = DateTime.Now.AddMilliseconds(500); DateTime.Now < until; System.Threading.Thread.Sleep(20)) Application.DoEvents();
                f.Close();
            });
            var host = new Form { IsMdiContainer = true, Width = 1200, Height = 800 };
            driver.Run(host, () =>
            {
                new frmRunForm().ShowForm("frmStoreIndex", host);
                var index = Application.OpenForms.OfType<frmStoreIndex>().Last();
                try { FormDriver.Click(index, "tsIndex", "btnAdd"); }
                finally { index.Close(); host.Close(); }
            });
            host.Dispose();
            Assert.True(driver.Closed.Any(o => o.Contains("Saved successfully")), string.Join(" | ", driver.Closed));
            return new StoreDAO().GetStoreBy("", StoreVO.Kinds.Store, StoreVO.NodeTypes.Sub).Single(o => o.LocalName == localName);
        }

        /// <summary>Picks the store in the type's store box, as the user picks it from the box's list.</summary>
        internal static Action<Form> Store(StoreVO store)
        {
            return f =>
            {
                var stores = Field<WinComboBox>(f, "cbStoreFrom");
                stores.SelectedIndex = stores.Items.Cast<StoreVO>().ToList().FindIndex(o => o.Id == store.Id);
            };
        }
    }
}
