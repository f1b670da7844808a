// Stand-in for DevExpress.XtraLayout (DevExpress.XtraLayout.vXX.dll): LayoutControl on Panel. Its items place their
// controls at the items' Location and Size (the caption, when shown, on a label at the left); groups, splitters and
// separators are kept as layout records.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Imitates the DevExpress layout tree: adding an item to a group's collection sets its Parent,
    /// and the control walks that tree depth first to place each control, its caption label and
    /// padding, holding the work back while BeginUpdate or BeginInit calls remain open.
    /// </summary>
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    /// <summary>Indents of a layout item.</summary>
    public struct Padding
    {
        public Padding(int all) { Left = Right = Top = Bottom = all; }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int All { get { return Left == Right && Left == Top && Left == Bottom ? Left : -1; } set { Left = Right = Top = Bottom = value; } }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Utils.Padding Padding { get; set; }
        public LayoutVisibility Visibility { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public object Tag { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public int Width { get { return Size.Width; } set { Size = new Size(value, Size.Height); } }
        public int Height { get { return Size.Height; } set { Size = new Size(Size.Width, value); } }
    }
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Locations TextLocation { get; set; }
    }
    public class EmptySpaceItem : BaseLayoutItem { public EmptySpaceItem() { TextVisible = false; } }
    public class SplitterItem : BaseLayoutItem { }
    public class SimpleSeparator : BaseLayoutItem { }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        public LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Parent = group; base.InsertItem(index, item); }
    }
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        public LayoutGroupItemCollection Items { get; private set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public bool AllowCustomizeChildren { get; set; } = true;
        public bool Expanded { get; set; } = true;
        public LayoutControlItem AddItem(string text, Control control) { var i = new LayoutControlItem { Text = text, Control = control }; Items.Add(i); return i; }
        /// <summary>Every item below this group, nested groups included.</summary>
        internal IEnumerable<BaseLayoutItem> AllItems()
        {
            foreach (var i in Items)
            {
                yield return i;
                if (i is LayoutControlGroup g) foreach (var c in g.AllItems()) yield return c;
            }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle? DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>Places each item's control at the item's bounds, with a caption label when TextVisible.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        readonly List<Label> captions = new List<Label>();
        int initCount;
        public LayoutControlGroup Root { get; set; } = new LayoutControlGroup();
        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public void BeginUpdate() { initCount++; }
        public void EndUpdate() { if (--initCount <= 0) { initCount = 0; Arrange(); } }
        public void BestFit() { Arrange(); }
        /// <summary>Print preview stand-in: each shown item's caption beside its control's text.</summary>
        public void ShowPrintPreview()
        {
            // Builds a two-column table of captions and control texts, unlike DevExpress, which
            // renders the laid-out control itself through its printing system.
            var table = new List<string[]> { new[] { "", "" } };
            foreach (LayoutControlItem item in Root.AllItems().OfType<LayoutControlItem>())
                if (item.Control != null && item.Control.Visible) table.Add(new[] { item.TextVisible ? item.Text ?? "" : "", item.Control.Text ?? "" });
            XtraPrinting.PrintPreviewStandIn.Show(Name, table);
        }
        public void ShowRibbonPrintPreview() { ShowPrintPreview(); }
        /// <summary>Saves the items' Name, Location, Size and Visibility.</summary>
        public void SaveLayoutToXml(string xmlFile)
        {
            // Writes only these four values for each named item and skips unnamed ones, unlike
            // DevExpress, whose saved layout also keeps the group structure and many other item
            // properties.
            new System.Xml.Linq.XElement("Layout", Root.AllItems().Where(i => !string.IsNullOrEmpty(i.Name)).Select(i => new System.Xml.Linq.XElement("Item",
                new System.Xml.Linq.XAttribute("Name", i.Name), new System.Xml.Linq.XAttribute("X", i.Location.X), new System.Xml.Linq.XAttribute("Y", i.Location.Y),
                new System.Xml.Linq.XAttribute("Width", i.Size.Width), new System.Xml.Linq.XAttribute("Height", i.Size.Height), new System.Xml.Linq.XAttribute("Visibility", i.Visibility)))).Save(xmlFile);
        }
        public void RestoreLayoutFromXml(string xmlFile)
        {
            var items = Root.AllItems().Where(i => !string.IsNullOrEmpty(i.Name)).ToDictionary(i => i.Name);
            foreach (var e in System.Xml.Linq.XElement.Load(xmlFile).Elements("Item"))
            {
                BaseLayoutItem item;
                if (!items.TryGetValue((string)e.Attribute("Name"), out item)) continue;
                item.Location = new Point((int)e.Attribute("X"), (int)e.Attribute("Y"));
                item.Size = new Size((int)e.Attribute("Width"), (int)e.Attribute("Height"));
                LayoutVisibility v;
                if (Enum.TryParse((string)e.Attribute("Visibility"), out v)) item.Visibility = v;
            }
            Arrange();
        }
        /// <summary>Moves the items' controls to the items' places.</summary>
        public void Arrange()
        {
            if (initCount > 0 || Root == null) return;
            foreach (var l in captions) { Controls.Remove(l); l.Dispose(); }
            captions.Clear();
            foreach (LayoutControlItem item in Root.AllItems().OfType<LayoutControlItem>())
            {
                if (item.Control == null) continue;
                bool visible = item.Visibility == LayoutVisibility.Always || item.Visibility == LayoutVisibility.OnlyInRuntime;
                Rectangle r = new Rectangle(item.Location, item.Size);
                r = new Rectangle(r.X + Math.Max(0, item.Padding.Left), r.Y + Math.Max(0, item.Padding.Top), Math.Max(1, r.Width - Math.Max(0, item.Padding.Left) - Math.Max(0, item.Padding.Right)), Math.Max(1, r.Height - Math.Max(0, item.Padding.Top) - Math.Max(0, item.Padding.Bottom)));
                if (item.TextVisible && !string.IsNullOrEmpty(item.Text))
                {
                    int w = item.TextSize.Width > 0 ? item.TextSize.Width : TextRenderer.MeasureText(item.Text, Font).Width;
                    var label = new Label { Text = item.Text, AutoSize = false, Bounds = new Rectangle(r.X, r.Y, w, Math.Min(r.Height, 20)), Visible = visible, TextAlign = ContentAlignment.MiddleLeft };
                    captions.Add(label);
                    Controls.Add(label);
                    r = new Rectangle(r.X + w + 5, r.Y, Math.Max(1, r.Width - w - 5), r.Height);
                }
                if (item.Control.Parent != this) Controls.Add(item.Control);
                item.Control.Bounds = r;
                item.Control.Visible = visible;
            }
        }
        void ISupportInitialize.BeginInit() { initCount++; }
        void ISupportInitialize.EndInit() { if (--initCount <= 0) { initCount = 0; Arrange(); } }
    }
}


