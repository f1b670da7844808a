using System.ComponentModel;
using System.Windows.Forms;

namespace WinControls
{
    /// <summary>
    /// Tool strip of the item (edit) forms: Save, Delete, Refresh, Print, Print Default, Translation, the
    /// record navigation (First, Previous, Next, Last; shown while ShowNavigation), the search
    /// box tbSearch and Exit. A click raises ItemClicked with the item (btnSave, btnDelete,
    /// btnRefresh, btnPrint, btnPrintDefault, btnTranslation, btnFirst, btnPrevious, btnNext, btnLast, btnExit);
    /// Return in the search box raises ItemClicked with tbSearch.
    /// </summary>
    public class WinToolStripItm : ToolStrip
    {
        private readonly ItemClickRelay _itemClickRelay;
        private readonly ToolStripItem[] _navigation;
        private readonly ToolStripTextBox _tbSearch;
        private bool _showNavigation = true;

        public WinToolStripItm()
        {
            _itemClickRelay = new ItemClickRelay(OnItemClicked);
            GripStyle = ToolStripGripStyle.Hidden;
            _navigation = new ToolStripItem[]
            {
                WinToolStripBuilder.Button("btnFirst", "First", "الأول"),
                WinToolStripBuilder.Button("btnPrevious", "Previous", "السابق"),
                WinToolStripBuilder.Button("btnNext", "Next", "التالي"),
                WinToolStripBuilder.Button("btnLast", "Last", "الأخير")
            };
            _tbSearch = WinToolStripBuilder.SearchBox();
            _tbSearch.KeyDown += tbSearch_KeyDown;
            Items.AddRange(new ToolStripItem[]
            {
                WinToolStripBuilder.Button("btnSave", "Save", "حفظ"),
                WinToolStripBuilder.Button("btnDelete", "Delete", "حذف"),
                WinToolStripBuilder.Button("btnRefresh", "Refresh", "تحديث"),
                WinToolStripBuilder.Button("btnPrint", "Print", "طباعة"),
                WinToolStripBuilder.Button("btnPrintDefault", "Print Default", "طباعة افتراضية"),
                WinToolStripBuilder.Button("btnTranslation", "Translation", "ترجمة")
            });
            Items.AddRange(_navigation);
            Items.Add(_tbSearch);
            Items.Add(WinToolStripBuilder.ExitButton());
        }

        public WinToolStripItm(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>
        /// Shows or hides the First, Previous, Next and Last buttons.
        /// </summary>
        [Category("!CybeNias"), DefaultValue(true)]
        public bool ShowNavigation
        {
            get { return _showNavigation; }
            set
            {
                _showNavigation = value;
                foreach (ToolStripItem item in _navigation)
                    item.Visible = value;
            }
        }

        /// <summary>
        /// Extra handler of the keys pressed in the search box tbSearch.
        /// </summary>
        [Browsable(false)]
        public KeyEventHandler tb_KeyDown { get; set; }

        private void tbSearch_KeyDown(object sender, KeyEventArgs e)
        {
            tb_KeyDown?.Invoke(sender, e);
            if (e.KeyCode == Keys.Return && !e.Handled)
            {
                e.SuppressKeyPress = true;
                OnItemClicked(new ToolStripItemClickedEventArgs(_tbSearch));
            }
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
