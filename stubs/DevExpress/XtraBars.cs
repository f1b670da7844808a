// Stand-in for DevExpress.XtraBars (DevExpress.XtraBars.vXX.dll): bar items, bar manager, popup and radial menus, the
// ribbon (pages as tabs, groups as boxes of buttons), the navigation panes (TileNavPane, TabPane) and the alert
// control, on Windows Forms. Items raise ItemClick, nav buttons ElementClick, as a user's click would.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        /// <summary>
        /// Only Image and LargeImage are drawn by this stub's menus and buttons. SvgImage,
        /// SvgImageSize and ImageIndex are kept but never shown, whereas DevExpress renders the
        /// vector image or takes ImageIndex from the manager's image list.
        /// </summary>
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A command of a bar, menu or ribbon; PerformClick raises ItemClick (on the item, then its manager).</summary>
    public class BarItem : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public BarItemVisibility Visibility { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        /// <summary>
        /// Kept only: no tooltip appears on hover here, unlike DevExpress, which shows the super
        /// tooltip.
        /// </summary>
        public SuperToolTip SuperTip { get; set; }
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal event ItemClickEventHandler ItemClickInternal;
        public void PerformClick()
        {
            if (!Enabled) return;
            var e = new ItemClickEventArgs(this, null);
            OnClick(e);
        }
        protected virtual void OnClick(ItemClickEventArgs e)
        {
            ItemClick?.Invoke(this, e);
            ItemClickInternal?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        /// <summary>A menu entry for this item.</summary>
        internal virtual ToolStripItem CreateMenuItem()
        {
            // Only Never hides the entry here, so an OnlyInCustomizing item shows at run time,
            // where DevExpress hides it outside customization.
            var mi = new ToolStripMenuItem(Caption, Glyph) { Enabled = Enabled, Tag = this, Visible = Visibility != BarItemVisibility.Never };
            mi.Click += (s, e) => PerformClick();
            return mi;
        }
        /// <summary>A button for this item (ribbon groups, bars).</summary>
        internal virtual Control CreateButton()
        {
            var b = new Button { Text = Caption, Image = LargeGlyph ?? Glyph, TextImageRelation = TextImageRelation.ImageAboveText, AutoSize = true, Enabled = Enabled, Tag = this, Visible = Visibility != BarItemVisibility.Never };
            b.Click += (s, e) => PerformClick();
            return b;
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) { Manager = manager; Caption = caption; }
        public BarButtonStyle ButtonStyle { get; set; }
        public bool Down { get; set; }
        /// <summary>
        /// DropDownControl and ActAsDropDown are kept only. A click on a DropDown-style button here
        /// just raises ItemClick and opens no popup, unlike DevExpress, which shows the assigned
        /// menu.
        /// </summary>
        public PopupMenu DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        protected override void OnClick(ItemClickEventArgs e)
        {
            if (ButtonStyle == BarButtonStyle.Check) Down = !Down;
            base.OnClick(e);
        }
    }

    /// <summary>A sub-menu of items (BarLinkContainerItem / BarSubItem).</summary>
    public class BarLinkContainerItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { ItemLinks.AddRange(items); }
        IEnumerable<BarItemLink> Links { get { return ItemLinks.Concat(LinksPersistInfo.Select(l => new BarItemLink(l.Item) { BeginGroup = l.BeginGroup })); } }
        internal override ToolStripItem CreateMenuItem()
        {
            // Visibility is not applied to a sub-menu entry here, so a container set to Never
            // still appears, unlike in DevExpress.
            var mi = new ToolStripMenuItem(Caption, Glyph) { Enabled = Enabled, Tag = this };
            foreach (BarItemLink l in Links) { if (l.BeginGroup && mi.DropDownItems.Count > 0) mi.DropDownItems.Add(new ToolStripSeparator()); mi.DropDownItems.Add(l.Item.CreateMenuItem()); }
            return mi;
        }
        internal override Control CreateButton()
        {
            var b = new Button { Text = Caption + " \u25BE", Image = LargeGlyph ?? Glyph, TextImageRelation = TextImageRelation.ImageAboveText, AutoSize = true, Enabled = Enabled, Tag = this };
            b.Click += (s, e) =>
            {
                var menu = new ContextMenuStrip();
                foreach (BarItemLink l in Links) { if (l.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator()); menu.Items.Add(l.Item.CreateMenuItem()); }
                menu.Show(b, new Point(0, b.Height));
            };
            return b;
        }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
        public string Caption { get { return Item.Caption; } }
    }
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        public event EventHandler CollectionChanged;
        public BarItemLink Add(BarItem item) { var l = new BarItemLink(item); Add(l); return l; }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItemLink item) { base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }
    public class LinksInfo : Collection<LinkPersistInfo> { public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); } }
    public class BarItems : Collection<BarItem>
    {
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public BarItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
    }

    /// <summary>Holds the bar items of a form; their clicks are raised again as the manager's ItemClick.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container.Add(this); }
        public Control Form { get; set; }
        public BarItems Items { get; } = new BarItems();
        public Collection<BarDockControl> DockControls { get; } = new Collection<BarDockControl>();
        public int MaxItemId { get; set; }
        public object Images { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        /// <summary>
        /// Both do nothing here, where DevExpress defers layout and repainting of the bars until
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { foreach (var i in Items) i.Manager = this; }
    }
    /// <summary>The docking area of a bar manager: an empty strip.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl() { Size = Size.Empty; }
        public BarManager Manager { get; set; }
    }

    /// <summary>A context menu of bar items, shown with a ContextMenuStrip.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public event CancelEventHandler BeforePopup;
        public event EventHandler CloseUp;
        ContextMenuStrip shown;
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { ItemLinks.AddRange(items); }
        internal ContextMenuStrip BuildMenu()
        {
            var menu = new ContextMenuStrip();
            foreach (var l in LinksPersistInfo.Select(p => new BarItemLink(p.Item) { BeginGroup = p.BeginGroup }).Concat(ItemLinks))
            {
                if (l.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                menu.Items.Add(l.Item.CreateMenuItem());
            }
            menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            return menu;
        }
        /// <summary>Shows the menu at a screen point.</summary>
        public virtual void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            shown = BuildMenu();
            shown.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { Manager = manager; ShowPopup(screenPoint); }
        public void HidePopup() { shown?.Close(); }
        public bool Visible { get { return shown != null && shown.Visible; } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RadialMenuContainerItemAutoSize { Default, None, Inner, Outer, Both }
    public enum RadialMenuItemAutoSize { Default, None, Spring }

    /// <summary>A radial menu, shown as a context menu of its items.</summary>
    public class RadialMenu : PopupMenu
    {
        public RadialMenu() { }
        public RadialMenu(IContainer container) : base(container) { }
        public Image Glyph { get; set; }
        public bool AutoExpand { get; set; }
        public int InnerRadius { get; set; }
        public RadialMenuItemAutoSize ItemAutoSize { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        readonly Dictionary<BarItem, RadialMenuContainerItemAutoSize> autoSizes = new Dictionary<BarItem, RadialMenuContainerItemAutoSize>();
        /// <summary>
        /// Stored only: the context menu shown in place of the ring ignores it, as it ignores
        /// InnerRadius, ItemAutoSize and the colors.
        /// </summary>
        public void SetAutoSize(BarItem item, RadialMenuContainerItemAutoSize autoSize) { autoSizes[item] = autoSize; }
        /// <summary>
        /// useAnimation is ignored, so the menu always appears at once.
        /// </summary>
        public void ShowPopup(Point screenPoint, bool useAnimation) { ShowPopup(screenPoint); }
        public void Collapse(bool immediate) { HidePopup(); }
        /// <summary>
        /// Does nothing here, whereas DevExpress expands a shown radial menu to its ring of items.
        /// </summary>
        public void Expand() { }
    }

    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup() { ItemLinks.CollectionChanged += (s, e) => Page?.Ribbon?.Rebuild(); }
        public RibbonPageGroup(string text) { Text = text; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
        public RibbonPage Page { get; internal set; }
        public Image Glyph { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
    }
    public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
    {
        readonly RibbonPage page;
        public RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        public RibbonPageGroup GetGroupByName(string name) { return this.FirstOrDefault(g => g.Name == name); }
        public RibbonPageGroup this[string name] { get { return this.FirstOrDefault(g => g.Name == name) ?? this.FirstOrDefault(g => g.Text == name); } }
        protected override void InsertItem(int index, RibbonPageGroup item) { item.Page?.Groups.Remove(item); item.Page = page; base.InsertItem(index, item); page.Ribbon?.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].Page = null; base.RemoveItem(index); page.Ribbon?.Rebuild(); }
        protected override void ClearItems() { foreach (var g in this) g.Page = null; base.ClearItems(); page.Ribbon?.Rebuild(); }
    }
    public class RibbonPage : Component
    {
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageGroupCollection Groups { get; private set; }
        public RibbonControl Ribbon { get; internal set; }
        public int PageIndex { get { return Ribbon == null ? -1 : Ribbon.Pages.IndexOf(this); } }
        public Image Image { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
    }
    public class RibbonPageCollection : Collection<RibbonPage>
    {
        readonly RibbonControl ribbon;
        public RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) Add(p); }
        public RibbonPage GetPageByName(string name) { return this.FirstOrDefault(p => p.Name == name); }
        public RibbonPage this[string name] { get { return this.FirstOrDefault(p => p.Name == name) ?? this.FirstOrDefault(p => p.Text == name); } }
        protected override void InsertItem(int index, RibbonPage item) { item.Ribbon = ribbon; base.InsertItem(index, item); ribbon.Rebuild(); }
        protected override void RemoveItem(int index) { this[index].Ribbon = null; base.RemoveItem(index); ribbon.Rebuild(); }
        protected override void ClearItems() { foreach (var p in this) p.Ribbon = null; base.ClearItems(); ribbon.Rebuild(); }
    }


    /// <summary>The ribbon: a TabControl with a tab per page; each group is a captioned box of item buttons.</summary>
    public class RibbonControl : TabControl, ISupportInitialize
    {
        int initCount;
        public RibbonControl()
        {
            Pages = new RibbonPageCollection(this);
            Dock = DockStyle.Top;
            Height = 110;
        }
        public RibbonPageCollection Pages { get; private set; }
        public BarItems Items { get; } = new BarItems();
        public BarManager Manager { get; } = new BarManager();
        public int MaxItemId { get; set; }
        /// <summary>
        /// Kept only: no search box is shown beside the tabs, unlike DevExpress.
        /// </summary>
        public bool ShowSearchItem { get; set; }
        public event ItemClickEventHandler ItemClick;
        public RibbonPage SelectedPage
        {
            get { Flush(); return SelectedTab?.Tag as RibbonPage; }
            set { Flush(); var tab = TabPages.Cast<TabPage>().FirstOrDefault(t => t.Tag == value); if (tab != null) SelectedTab = tab; }
        }
        public RibbonPageGroup GetGroupByName(string name) { return Pages.SelectMany(p => p.Groups).FirstOrDefault(g => g.Name == name); }
        public RibbonPage GetPageByName(string name) { return Pages.GetPageByName(name); }

        bool dirty;
        /// <summary>Marks the ribbon to be shown again; the rebuild runs once, after the current changes.</summary>
        internal void Rebuild()
        {
            if (dirty) return;
            dirty = true;
            if (IsHandleCreated) BeginInvoke((Action)Flush);
        }
        void Flush() { if (dirty && initCount == 0) { dirty = false; ShowPages(); } }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); Flush(); }
        /// <summary>Shows the pages, groups and item buttons.</summary>
        void ShowPages()
        {
            SuspendLayout();
            foreach (TabPage tp in TabPages.Cast<TabPage>().ToList()) tp.Dispose();
            TabPages.Clear();
            foreach (RibbonPage page in Pages)
            {
                if (!page.Visible) continue;
                var tab = new TabPage(page.Text ?? page.Name) { Name = page.Name, Tag = page };
                var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
                foreach (RibbonPageGroup group in page.Groups)
                {
                    if (!group.Visible) continue;
                    var box = new GroupBox { Text = group.Text, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Tag = group };
                    // Placed, not docked: an auto-sized box grows to its children's bounds only.
                    var buttons = new FlowLayoutPanel { Location = box.DisplayRectangle.Location, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        HookItem(link.Item);
                        buttons.Controls.Add(link.Item.CreateButton());
                    }
                    box.Controls.Add(buttons);
                    flow.Controls.Add(box);
                }
                tab.Controls.Add(flow);
                TabPages.Add(tab);
            }
            ResumeLayout();
        }
        void HookItem(BarItem item)
        {
            item.ItemClickInternal -= OnItemClick;
            item.ItemClickInternal += OnItemClick;
            if (item is BarLinkContainerItem container)
                foreach (var l in container.ItemLinks.Concat(container.LinksPersistInfo.Select(p => new BarItemLink(p.Item)))) HookItem(l.Item);
        }
        void OnItemClick(object sender, ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        void ISupportInitialize.BeginInit() { initCount++; }
        void ISupportInitialize.EndInit() { if (--initCount == 0) Flush(); }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum NavButtonAlignment { Default, Left, Right }
    public enum ItemShowMode { Default, Image, Text, ImageAndText }

    public class NavElementEventArgs : EventArgs
    {
        public NavElementEventArgs(NavElement element) { Element = element; }
        public NavElement Element { get; private set; }
    }
    public delegate void NavElementClickEventHandler(object sender, NavElementEventArgs e);

    public class NavElementImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }
    /// <summary>An element of a navigation pane; a click raises ElementClick.</summary>
    public class NavElement : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public NavButtonAlignment Alignment { get; set; }
        public NavElementImageOptions ImageOptions { get; } = new NavElementImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
        public event NavElementClickEventHandler ElementClick;
        internal void RaiseClick(TileNavPane owner) { var e = new NavElementEventArgs(this); ElementClick?.Invoke(this, e); owner?.RaiseElementClick(e); }
    }
    public class NavButton : NavElement { }
    public class TileNavTileDropDownOptions { public Color BeakColor { get; set; } }
    public class TileNavTile { public TileNavTileDropDownOptions DropDownOptions { get; } = new TileNavTileDropDownOptions(); }
    public class TileNavCategory : NavElement
    {
        public object OwnerCollection { get; set; }
        public TileNavTile Tile { get; } = new TileNavTile();
    }
    public class NavButtonCollection : Collection<NavElement>
    {
        public event EventHandler CollectionChanged;
        public void AddRange(NavElement[] elements) { foreach (var e in elements) Add(e); }
        protected override void InsertItem(int index, NavElement item) { base.InsertItem(index, item); CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A navigation bar of buttons (left and right aligned) on a panel.</summary>
    public class TileNavPane : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel left = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        readonly FlowLayoutPanel right = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };
        public TileNavPane()
        {
            Height = 40;
            Controls.Add(left);
            Controls.Add(right);
            Buttons.CollectionChanged += (s, e) => ShowButtons();
        }
        public NavButtonCollection Buttons { get; } = new NavButtonCollection();
        /// <summary>
        /// Categories are kept only. Their tiles and drop-downs are never shown, because only
        /// Buttons get controls here, unlike the tile drop-downs of DevExpress.
        /// </summary>
        public TileNavCategory DefaultCategory { get; } = new TileNavCategory();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Hovered and selected appearances are kept only. Of the elements' appearances, only
        /// Appearance.BackColor is applied, in ShowButtons.
        /// </summary>
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearanceSelected { get; } = new AppearanceObject();
        public NavElement SelectedElement { get; set; }
        public event NavElementClickEventHandler ElementClick;
        internal void RaiseElementClick(NavElementEventArgs e) { SelectedElement = e.Element; ElementClick?.Invoke(this, e); }
        void ShowButtons()
        {
            foreach (Control c in left.Controls.Cast<Control>().Concat(right.Controls.Cast<Control>()).ToList()) c.Dispose();
            left.Controls.Clear(); right.Controls.Clear();
            foreach (NavElement element in Buttons)
            {
                var b = new Button { Text = element.Caption, Image = element.Glyph, AutoSize = true, Tag = element, Visible = element.Visible, Enabled = element.Enabled, TextImageRelation = TextImageRelation.ImageBeforeText };
                if (!element.Appearance.BackColor.IsEmpty) b.BackColor = element.Appearance.BackColor;
                b.Click += (s, e) => ((NavElement)((Button)s).Tag).RaiseClick(this);
                (element.Alignment == NavButtonAlignment.Right ? right : left).Controls.Add(b);
            }
        }
        protected override void OnCreateControl() { base.OnCreateControl(); ShowButtons(); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ShowButtons(); }
    }

    /// <summary>A page of a TabPane, on TabPage.</summary>
    public class NavigationPageBase : TabPage
    {
        public string Caption { get { return Text; } set { Text = value; } }
        public NavElementImageOptions ImageOptions { get; } = new NavElementImageOptions();
        /// <summary>
        /// PageVisible and Properties are kept only, so a page set invisible still shows its tab
        /// here, unlike DevExpress, which hides it.
        /// </summary>
        public bool PageVisible { get; set; } = true;
        public NavigationPageProperties Properties { get; } = new NavigationPageProperties();
    }
    public class TabNavigationPage : NavigationPageBase { }
    public class NavigationPageProperties { public ItemShowMode ShowMode { get; set; } }
    public class NavigationPageCollection : Collection<NavigationPageBase>
    {
        readonly TabPane owner;
        public NavigationPageCollection(TabPane owner) { this.owner = owner; }
        public void AddRange(NavigationPageBase[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, NavigationPageBase item) { base.InsertItem(index, item); if (!owner.TabPages.Contains(item)) owner.TabPages.Insert(Math.Min(index, owner.TabPages.Count), item); }
        protected override void RemoveItem(int index) { owner.TabPages.Remove(this[index]); base.RemoveItem(index); }
        protected override void ClearItems() { owner.TabPages.Clear(); base.ClearItems(); }
    }
    public class SelectedPageChangedEventArgs : EventArgs
    {
        public SelectedPageChangedEventArgs(NavigationPageBase oldPage, NavigationPageBase page) { OldPage = oldPage; Page = page; }
        public NavigationPageBase OldPage { get; private set; }
        public NavigationPageBase Page { get; private set; }
    }
    public delegate void SelectedPageChangedEventHandler(object sender, SelectedPageChangedEventArgs e);

    /// <summary>Tabbed pages (TabPane) on TabControl; switching pages raises SelectedPageChanged.</summary>
    public class TabPane : TabControl, ISupportInitialize
    {
        NavigationPageBase current;
        public TabPane() { Pages = new NavigationPageCollection(this); }
        public NavigationPageCollection Pages { get; private set; }
        public NavigationPageProperties PageProperties { get; } = new NavigationPageProperties();
        public Size RegularSize { get; set; }
        /// <summary>
        /// Kept only: pages switch here without the animated transition that DevExpress plays.
        /// </summary>
        public Utils.Animation.Transitions TransitionType { get; set; }
        public NavigationPageBase SelectedPage
        {
            get { return SelectedTab as NavigationPageBase; }
            set { if (value != null) SelectedTab = value; }
        }
        public event SelectedPageChangedEventHandler SelectedPageChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var old = current;
            current = SelectedPage;
            SelectedPageChanged?.Invoke(this, new SelectedPageChangedEventArgs(old, current));
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { current = SelectedPage; }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { FadeInOut, FadeIn, SlideHorizontal, SlideVertical, MoveHorizontal, MoveVertical, BlindVerticalPositive, BlindVerticalNegative }
    public enum AlertFormDisplaySpeed { Default, Slow, Moderate, Fast }
    public enum AlertFormLocation { TopLeft, TopRight, BottomLeft, BottomRight }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public AlertInfo(string caption, string text, Image image) : this(caption, text) { Image = image; }
        public AlertInfo(string caption, string text, string hotTrackedText) : this(caption, text) { HotTrackedText = hotTrackedText; }
        public string Caption { get; set; }
        public string Text { get; set; }
        public string HotTrackedText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }
    public class AlertClickEventArgs : EventArgs
    {
        public AlertClickEventArgs(AlertInfo info) { Info = info; }
        public AlertInfo Info { get; private set; }
    }
    public delegate void AlertClickEventHandler(object sender, AlertClickEventArgs e);

    /// <summary>Shows alert windows at the corner of the screen that close after AutoFormDelay.</summary>
    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container.Add(this); }
        public int AutoFormDelay { get; set; } = 7000;
        /// <summary>
        /// FormShowingEffect and FormDisplaySpeed are kept only. The window appears at once here,
        /// without the fade or slide that DevExpress animates.
        /// </summary>
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public AlertFormDisplaySpeed FormDisplaySpeed { get; set; }
        public AlertFormLocation FormLocation { get; set; } = AlertFormLocation.BottomRight;
        public bool AllowHtmlText { get; set; }
        public AppearanceObject AppearanceHotTrackedText { get; } = new AppearanceObject();
        public List<Form> AlertFormList { get; } = new List<Form>();
        public bool AllowHotTrack { get; set; } = true;
        /// <summary>
        /// AutoHeight and LookAndFeel are ignored: every alert window here is 320 by 110 pixels in
        /// the default Windows look.
        /// </summary>
        public bool AutoHeight { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        /// <summary>HTML templates of the alert window: kept; the window shows the alert's caption and text.</summary>
        public HtmlTemplate HtmlTemplate { get; } = new HtmlTemplate();
        public HtmlTemplateCollection HtmlTemplates { get; } = new HtmlTemplateCollection();
        public SvgImageCollection HtmlImages { get; set; }
        public event AlertClickEventHandler AlertClick;
        public event AlertFormEventHandler BeforeFormShow;
        public event AlertHtmlElementMouseEventHandler HtmlElementMouseClick;

        public void Show(Form owner, string caption, string text) { Show(owner, new AlertInfo(caption, text)); }
        public void Show(Form owner, string caption, string text, Image image) { Show(owner, new AlertInfo(caption, text, image)); }
        public void Show(Form owner, string caption, string text, string hotTrackedText) { Show(owner, new AlertInfo(caption, text, hotTrackedText)); }
        public void Show(Form owner, string caption, string text, string hotTrackedText, Image image) { Show(owner, new AlertInfo(caption, text, hotTrackedText) { Image = image }); }
        public void Show(Form owner, AlertInfo info)
        {
            var form = new Form { FormBorderStyle = FormBorderStyle.FixedToolWindow, Text = info.Caption, Size = new Size(320, 110), ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual };
            // HotTrackedText is not shown, and AllowHtmlText and AllowHotTrack are ignored. The
            // label shows plain Text, where DevExpress adds the hot-tracked link.
            var label = new Label { Dock = DockStyle.Fill, Text = info.Text, Image = info.Image, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            var popup = new AlertHtmlPopup(form);
            label.Click += (s, e) =>
            {
                AlertClick?.Invoke(this, new AlertClickEventArgs(info));
                // Every click on the window here reports the one fixed element id "frame", where
                // DevExpress reports the element of the rendered template under the pointer.
                HtmlElementMouseClick?.Invoke(this, new AlertHtmlElementMouseEventArgs(new HtmlElement("frame"), popup));
            };
            BeforeFormShow?.Invoke(this, new AlertFormEventArgs(popup));
            form.Controls.Add(label);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            int offset = AlertFormList.Count * form.Height;
            form.Location = FormLocation == AlertFormLocation.BottomRight ? new Point(area.Right - form.Width, area.Bottom - form.Height - offset)
                : FormLocation == AlertFormLocation.BottomLeft ? new Point(area.Left, area.Bottom - form.Height - offset)
                : FormLocation == AlertFormLocation.TopLeft ? new Point(area.Left, area.Top + offset) : new Point(area.Right - form.Width, area.Top + offset);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { if (popup.Pinned) return; timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => { AlertFormList.Remove(form); timer.Dispose(); };
            AlertFormList.Add(form);
            form.Show();
            timer.Start();
        }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>An HTML template (markup and styles), kept as text.</summary>
    public class HtmlTemplate
    {
        public HtmlTemplate() { }
        public HtmlTemplate(string template, string styles) { Template = template; Styles = styles; }
        public string Template { get; set; }
        public string Styles { get; set; }
        public void Assign(HtmlTemplate source) { if (source != null) { Template = source.Template; Styles = source.Styles; } }
    }
    public class HtmlTemplateCollection : Collection<HtmlTemplate>
    {
        public HtmlTemplate AddTemplate(string template, string styles) { var t = new HtmlTemplate(template, styles); Add(t); return t; }
        public HtmlTemplate AddTemplate(string template) { return AddTemplate(template, null); }
    }
    public class HtmlElement
    {
        public HtmlElement(string id) { Id = id; }
        public string Id { get; private set; }
    }
    /// <summary>The shown alert window, as the HTML events see it.</summary>
    public class AlertHtmlPopup
    {
        readonly Form form;
        internal AlertHtmlPopup(Form form) { this.form = form; }
        public bool Pinned { get; set; }
        public object DataContext { get; set; }
        public void Close() { form.Close(); }
    }
    public class AlertFormEventArgs : EventArgs
    {
        public AlertFormEventArgs(AlertHtmlPopup popup) { HtmlPopup = popup; }
        public AlertHtmlPopup HtmlPopup { get; private set; }
    }
    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);
    public class AlertHtmlElementMouseEventArgs : EventArgs
    {
        public AlertHtmlElementMouseEventArgs(HtmlElement element, AlertHtmlPopup popup) { Element = element; HtmlPopup = popup; }
        public HtmlElement Element { get; private set; }
        public AlertHtmlPopup HtmlPopup { get; private set; }
    }
    public delegate void AlertHtmlElementMouseEventHandler(object sender, AlertHtmlElementMouseEventArgs e);
}
