using System.ComponentModel;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// Tool strip of the list (index) forms: Add, Edit, Delete, Refresh, Print, Print Default,
    /// Translation, the search box tbSearch and Exit. A click raises ItemClicked with the item (btnAdd,
    /// btnEdit, btnDelete, btnRefresh, btnPrint, btnPrintDefault, btnTranslation, btnExit); Return in the search
    /// box clicks Refresh.
    /// </summary>
    public class WinToolStripIndex : ToolStrip
    {
        private readonly ItemClickRelay _itemClickRelay;
        private readonly ToolStripTextBox _tbSearch;

        public WinToolStripIndex()
        {
            _itemClickRelay = new ItemClickRelay(OnItemClicked);
            GripStyle = ToolStripGripStyle.Hidden;
            ToolStripButton btnRefresh = WinToolStripBuilder.Button("btnRefresh", "Refresh", "تحديث");
            _tbSearch = WinToolStripBuilder.SearchBox();
            _tbSearch.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    e.SuppressKeyPress = true;
                    btnRefresh.PerformClick();
                }
            };
            Items.AddRange(new ToolStripItem[]
            {
                WinToolStripBuilder.Button("btnAdd", "Add", "إضافة"),
                WinToolStripBuilder.Button("btnEdit", "Edit", "تعديل"),
                WinToolStripBuilder.Button("btnDelete", "Delete", "حذف"),
                btnRefresh,
                WinToolStripBuilder.Button("btnPrint", "Print", "طباعة"),
                WinToolStripBuilder.Button("btnPrintDefault", "Print Default", "طباعة افتراضية"),
                WinToolStripBuilder.Button("btnTranslation", "Translation", "ترجمة"),
                _tbSearch,
                WinToolStripBuilder.ExitButton()
            });
            // The date range button (CommonMethods.DateSelection), hidden unless a form shows it.
            ToolStripButton btnDateSelection = WinToolStripBuilder.Button("btnDateSelection", "Date Selection", "اختيار التاريخ");
            btnDateSelection.Visible = false;
            Items.Insert(Items.IndexOf(_tbSearch), btnDateSelection);
        }

        public WinToolStripIndex(IContainer container) : this()
        {
            container?.Add(this);
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            _itemClickRelay.Attach(e.Item);
        }

        protected override void OnItemRemoved(ToolStripItemEventArgs e)
        {
            base.OnItemRemoved(e);
            _itemClickRelay.Detach(e.Item);
        }

        protected override void OnItemClicked(ToolStripItemClickedEventArgs e)
        {
            _itemClickRelay.Raised(e.ClickedItem);
            base.OnItemClicked(e);
        }
    }
}
