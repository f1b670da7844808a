// Stand-in for DevExpress.XtraNavBar (DevExpress.XtraNavBar.vXX.dll): NavBarControl on Panel. Each group shows a
// header button and, below it, its control container or its item links; a header click activates (or, in an
// explorer bar, expands) the group, a link click raises LinkClicked.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }
    public enum NavBarViewKind { Default, ExplorerBar, SideBar, NavigationPane }
    public enum SkinExplorerBarViewScrollStyle { Default, Buttons, ScrollBar }
    public enum NavBarImage { Small, Large }
    public enum LinkSelectionModeType { None, OneInGroup, OneInControl, OneInGroupAndAllowAutoSelect }

    public class NavBarImageOptions
    {
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }
    public class NavBarAppearances
    {
        readonly Dictionary<string, AppearanceObject> items = new Dictionary<string, AppearanceObject>();
        AppearanceObject Get(string n) { AppearanceObject a; if (!items.TryGetValue(n, out a)) items[n] = a = new AppearanceObject(); return a; }
        public AppearanceObject Item { get { return Get("Item"); } }
        public AppearanceObject ItemActive { get { return Get("ItemActive"); } }
        public AppearanceObject ItemHotTracked { get { return Get("ItemHotTracked"); } }
        public AppearanceObject ItemPressed { get { return Get("ItemPressed"); } }
        public AppearanceObject GroupHeader { get { return Get("GroupHeader"); } }
        public AppearanceObject GroupHeaderActive { get { return Get("GroupHeaderActive"); } }
        public AppearanceObject Background { get { return Get("Background"); } }
    }
    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
        public NavPaneState NavPaneState { get; set; }
    }
    public enum NavPaneState { Expanded, Collapsed }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group) { Group = group; }
        public NavBarGroup Group { get; private set; }
    }
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    /// <summary>An item; clicking any of its links raises LinkClicked on the item and on the control.</summary>
    public class NavBarItem : Component
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
        public Image SmallImage { get { return ImageOptions.SmallImage; } set { ImageOptions.SmallImage = value; } }
        public Image LargeImage { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHotTracked { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public event NavBarLinkEventHandler LinkClicked;
        /// <summary>
        /// LinkPressed is raised by RaiseClick just before LinkClicked, once the click is complete.
        /// In DevExpress it fires when the link is pressed down.
        /// </summary>
        public event NavBarLinkEventHandler LinkPressed;
        internal void RaiseClick(NavBarItemLink link, NavBarControl owner)
        {
            var e = new NavBarLinkEventArgs(link);
            LinkPressed?.Invoke(this, e);
            LinkClicked?.Invoke(this, e);
            owner?.RaiseLinkClicked(e);
        }
    }
    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get { return Item.Visible; } }
        public void PerformClick() { Item.RaiseClick(this, Group?.NavBar); }
    }
    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        readonly NavBarGroup group;
        public NavLinkCollection(NavBarGroup group) { this.group = group; }
        public NavBarItemLink Add(NavBarItem item) { var l = new NavBarItemLink(item); Add(l); return l; }
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) Add(l); }
        protected override void InsertItem(int index, NavBarItemLink item) { item.Group = group; base.InsertItem(index, item); group.NavBar?.ShowGroups(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); group.NavBar?.ShowGroups(); }
    }
    public class NavItemCollection : Collection<NavBarItem>
    {
        public void AddRange(NavBarItem[] items) { foreach (var i in items) Add(i); }
        public NavBarItem this[string name] { get { return this.FirstOrDefault(i => i.Name == name); } }
    }

    public class NavBarGroup : Component
    {
        bool expanded;
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Expanded { get { return expanded; } set { if (expanded == value) return; expanded = value; NavBar?.OnGroupExpandedChanged(this); } }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        /// <summary>
        /// GroupCaptionUseImage is never read, and the header built in ShowGroups always shows
        /// ImageOptions.SmallImage. DevExpress can show the large image in the caption instead.
        /// </summary>
        public NavBarImage GroupCaptionUseImage { get; set; }
        public int GroupClientHeight { get; set; } = 100;
        public DefaultBoolean ShowIcons { get; set; }
        public NavLinkCollection ItemLinks { get; private set; }
        public NavBarImageOptions ImageOptions { get; } = new NavBarImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public NavBarControl NavBar { get; internal set; }
        public NavBarItemLink AddItem() { var item = new NavBarItem(); NavBar?.Items.Add(item); return ItemLinks.Add(item); }
    }
    public class NavGroupCollection : Collection<NavBarGroup>
    {
        readonly NavBarControl owner;
        public NavGroupCollection(NavBarControl owner) { this.owner = owner; }
        public void AddRange(NavBarGroup[] groups) { foreach (var g in groups) Add(g); }
        public NavBarGroup this[string name] { get { return this.FirstOrDefault(g => g.Name == name); } }
        protected override void InsertItem(int index, NavBarGroup item) { item.NavBar = owner; base.InsertItem(index, item); owner.ShowGroups(); }
        protected override void RemoveItem(int index) { this[index].NavBar = null; base.RemoveItem(index); owner.ShowGroups(); }
        protected override void ClearItems() { foreach (var g in this) g.NavBar = null; base.ClearItems(); owner.ShowGroups(); }
    }

    /// <summary>The panel holding a ControlContainer group's controls.</summary>
    public class NavBarGroupControlContainer : Panel
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
        }
    }

    /// <summary>The navigation bar: group headers as buttons over the groups' contents.</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        NavBarGroup activeGroup;
        int initCount;
        readonly List<Control> shown = new List<Control>();
        public NavBarControl() { Groups = new NavGroupCollection(this); }
        public NavGroupCollection Groups { get; private set; }
        public NavItemCollection Items { get; } = new NavItemCollection();
        public NavBarViewKind PaintStyleKind { get; set; }
        /// <summary>
        /// OptionsNavPane is only stored: ShowGroups never reads ExpandedWidth or NavPaneState, so
        /// a Collapsed pane still lays out fully, unlike DevExpress.
        /// </summary>
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        /// <summary>
        /// These control-level appearances are never applied here; the only colour ShowGroups uses
        /// is a group's own Appearance back colour on its header. DevExpress paints items, headers
        /// and background with them.
        /// </summary>
        public NavBarAppearances Appearance { get; } = new NavBarAppearances();
        /// <summary>
        /// ShowIcons, here and on NavBarGroup, is not read by ShowGroups, so a header or link shows
        /// its small image whenever one is set, whatever the DefaultBoolean value.
        /// </summary>
        public DefaultBoolean ShowIcons { get; set; }
        public SkinExplorerBarViewScrollStyle SkinExplorerBarViewScrollStyle { get; set; }
        /// <summary>
        /// LinkSelectionMode is only stored: RaiseLinkClicked sets SelectedLink on every click
        /// whatever the mode, and a selected link gets no highlight. In DevExpress the mode decides
        /// whether a clicked link becomes selected.
        /// </summary>
        public LinkSelectionModeType LinkSelectionMode { get; set; }
        public NavBarItemLink SelectedLink { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public NavBarGroup ActiveGroup
        {
            get { return activeGroup; }
            set
            {
                if (activeGroup == value) return;
                activeGroup = value;
                if (value != null && !value.Expanded) value.Expanded = true;
                ShowGroups();
                ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
            }
        }
        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarGroupEventHandler GroupExpanded;
        public event NavBarGroupEventHandler GroupCollapsed;
        public event NavBarGroupEventHandler ActiveGroupChanged;
        internal void RaiseLinkClicked(NavBarLinkEventArgs e) { SelectedLink = e.Link; LinkClicked?.Invoke(this, e); }
        internal void OnGroupExpandedChanged(NavBarGroup group)
        {
            ShowGroups();
            if (group.Expanded) GroupExpanded?.Invoke(this, new NavBarGroupEventArgs(group));
            else GroupCollapsed?.Invoke(this, new NavBarGroupEventArgs(group));
        }

        /// <summary>Lays the headers and contents out again (docked from the top, the active content filling a pane).</summary>
        internal void ShowGroups()
        {
            if (initCount > 0) return;
            SuspendLayout();
            foreach (Control c in shown) { Controls.Remove(c); if (!(c is NavBarGroupControlContainer)) c.Dispose(); }
            shown.Clear();
            bool pane = PaintStyleKind == NavBarViewKind.NavigationPane || PaintStyleKind == NavBarViewKind.Default;
            if (activeGroup == null || !Groups.Contains(activeGroup)) activeGroup = Groups.FirstOrDefault(g => g.Visible);
            var toAdd = new List<Control>();
            foreach (NavBarGroup group in Groups)
            {
                if (!group.Visible) continue;
                var header = new Button { Text = group.Caption, Dock = DockStyle.Top, Height = 28, Tag = group, TextAlign = ContentAlignment.MiddleLeft, Image = group.ImageOptions.SmallImage, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText };
                if (group.Appearance.Options.UseBackColor && !group.Appearance.BackColor.IsEmpty) header.BackColor = group.Appearance.BackColor;
                header.Click += (s, e) =>
                {
                    var g = (NavBarGroup)((Button)s).Tag;
                    if (pane) ActiveGroup = g; else g.Expanded = !g.Expanded;
                };
                toAdd.Add(header);
                bool open = pane ? group == activeGroup : group.Expanded;
                if (!open) { if (group.ControlContainer != null) group.ControlContainer.Visible = false; continue; }
                Control content;
                if (group.GroupStyle == NavBarGroupStyle.ControlContainer && group.ControlContainer != null) content = group.ControlContainer;
                else
                {
                    var links = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
                    foreach (NavBarItemLink link in group.ItemLinks)
                    {
                        if (!link.Visible) continue;
                        var l = new LinkLabel { Text = link.Caption, AutoSize = true, Tag = link, Enabled = link.Item.Enabled, Image = link.Item.SmallImage, ImageAlign = ContentAlignment.MiddleLeft, Padding = new Padding(link.Item.SmallImage == null ? 0 : 18, 2, 0, 2) };
                        l.LinkClicked += (s, e) => ((NavBarItemLink)((LinkLabel)s).Tag).PerformClick();
                        links.Controls.Add(l);
                    }
                    content = links;
                }
                content.Visible = true;
                content.Dock = pane ? DockStyle.Fill : DockStyle.Top;
                if (!pane) content.Height = group.GroupClientHeight;
                toAdd.Add(content);
            }
            // WinForms docks the last control of the collection first (outermost): the tops go in reverse order;
            // in a navigation pane the active content fills and the headers after it sit at the bottom.
            var order = new List<Control>();
            var fill = toAdd.FirstOrDefault(c => c.Dock == DockStyle.Fill);
            if (fill != null)
            {
                int at = toAdd.IndexOf(fill);
                order.Add(fill);
                for (int i = at + 1; i < toAdd.Count; i++) { toAdd[i].Dock = DockStyle.Bottom; order.Add(toAdd[i]); }
                for (int i = at - 1; i >= 0; i--) order.Add(toAdd[i]);
            }
            else for (int i = toAdd.Count - 1; i >= 0; i--) order.Add(toAdd[i]);
            foreach (Control c in order) { Controls.Add(c); shown.Add(c); }
            for (int i = 0; i < order.Count; i++) Controls.SetChildIndex(order[i], i);
            ResumeLayout();
        }
        protected override void OnCreateControl() { base.OnCreateControl(); ShowGroups(); }
        void ISupportInitialize.BeginInit() { initCount++; }
        void ISupportInitialize.EndInit() { if (--initCount == 0) ShowGroups(); }
    }
}

