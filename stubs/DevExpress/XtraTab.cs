// Stand-in for DevExpress.XtraTab (DevExpress.XtraEditors.vXX.dll): XtraTabControl on TabControl and XtraTabPage on
// TabPage. Switching pages raises SelectedPageChanging/SelectedPageChanged; PageVisible hides a page's tab.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        public AppearanceObject PageClient { get; } = new AppearanceObject();
        public AppearanceObject Header { get; } = new AppearanceObject();
    }
    public class XtraTabPageImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A page; PageVisible false takes its tab off the control until set back.</summary>
    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        public XtraTabPage() { UseVisualStyleBackColor = true; }
        public XtraTabPage(string text) : this() { Text = text; }
        public XtraTabPageImageOptions ImageOptions { get; } = new XtraTabPageImageOptions();
        public PageAppearance Appearance { get; } = new PageAppearance();
        public bool PageVisible
        {
            get { return pageVisible; }
            set { if (pageVisible == value) return; pageVisible = value; TabControlOwner?.ShowPages(); }
        }
        /// <summary>
        /// PageEnabled here only sets the page's Enabled, which disables the page's controls but
        /// leaves its tab selectable. In DevExpress, a page whose PageEnabled is false cannot be
        /// selected.
        /// </summary>
        public bool PageEnabled { get { return Enabled; } set { Enabled = value; } }
        public bool FireScrollEventOnMouseWheel { get; set; }
        internal XtraTabControl TabControlOwner;
    }

    /// <summary>The pages of an XtraTabControl, hidden ones included.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        readonly XtraTabControl owner;
        readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        public int Count { get { return pages.Count; } }
        public XtraTabPage this[int index] { get { return pages[index]; } }
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) { Insert(pages.Count, page); }
        public void Insert(int index, XtraTabPage page)
        {
            if (pages.Contains(page)) return;
            page.TabControlOwner = owner;
            pages.Insert(Math.Min(index, pages.Count), page);
            owner.ShowPages();
        }
        public void AddRange(XtraTabPage[] newPages) { foreach (var p in newPages) Add(p); }
        public void Remove(XtraTabPage page) { if (pages.Remove(page)) { page.TabControlOwner = null; owner.ShowPages(); } }
        public void RemoveAt(int index) { Remove(pages[index]); }
        public void Clear() { foreach (var p in pages) p.TabControlOwner = null; pages.Clear(); owner.ShowPages(); }
        public bool Contains(XtraTabPage page) { return pages.Contains(page); }
        public int IndexOf(XtraTabPage page) { return pages.IndexOf(page); }
        public IEnumerator<XtraTabPage> GetEnumerator() { return pages.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return pages.GetEnumerator(); }
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    /// <summary>Tabbed pages on TabControl; TabPages holds every page, the visible ones are shown as tabs.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage selected;
        bool showing;
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; private set; }
        public object Images { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && value.PageVisible && base.TabPages.Contains(value)) SelectedTab = value; }
        }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        /// <summary>Puts the visible pages on the control as tabs, in collection order.</summary>
        internal void ShowPages()
        {
            showing = true;
            try
            {
                XtraTabPage keep = SelectedTab as XtraTabPage;
                var visible = TabPages.Where(p => p.PageVisible).ToList();
                foreach (TabPage p in base.TabPages.Cast<TabPage>().ToList()) if (!visible.Contains(p as XtraTabPage)) base.TabPages.Remove(p);
                for (int i = 0; i < visible.Count; i++)
                {
                    int at = base.TabPages.IndexOf(visible[i]);
                    if (at == i) continue;
                    if (at >= 0) base.TabPages.Remove(visible[i]);
                    base.TabPages.Insert(i, visible[i]);
                }
                if (keep != null && base.TabPages.Contains(keep)) SelectedTab = keep;
            }
            finally { showing = false; }
            RaiseChanged();
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!showing && e.Control is XtraTabPage page && !TabPages.Contains(page)) TabPages.Add(page);
        }
        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            if (showing || e.Cancel) return;
            var args = new TabPageChangingEventArgs(selected, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseChanged();
        }
        void RaiseChanged()
        {
            var now = SelectedTab as XtraTabPage;
            if (now == selected) return;
            var prev = selected;
            selected = now;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, now));
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ShowPages(); }
    }
}
