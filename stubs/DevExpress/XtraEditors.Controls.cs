// Stand-in for the non-editor controls of DevExpress.XtraEditors (DevExpress.XtraEditors.vXX.dll): buttons, labels,
// panels, group boxes, scrollable and split containers, the message box, tiles, the bar-code box and DXErrorProvider,
// each on the nearest Windows Forms control. Appearance and SVG images are accepted and ignored.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum ImageLocation { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }
    public enum ScrollUIMode { Default, Desktop, Touch, Fluent }
    /// <summary>Process-wide editor settings (kept; scroll bars stay the Windows Forms ones).</summary>
    public static class WindowsFormsSettings
    {
        public static ScrollUIMode ScrollUIMode { get; set; }
    }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>Image of a button: Image is shown; SVG images and sizes are kept only.</summary>
    public class SimpleButtonImageOptions
    {
        internal Action Changed;
        Image image;
        ImageLocation location;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(); } }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public ImageLocation Location { get { return location; } set { location = value; Changed?.Invoke(); } }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A push button (DevExpress's BaseButton) on Button.</summary>
    public class BaseButton : Button
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public BorderStyles ButtonStyle { get; set; }
        public PaintStyles PaintStyle { get; set; }
        public bool AllowFocus { get { return TabStop; } set { TabStop = value; } }
        public bool AllowGlyphSkinning { get; set; }
        public string ToolTip { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Appearance is copied to the button once, when its handle is first created, so later
            // changes to Appearance do not show, unlike DevExpress, which repaints on each change;
            // AppearanceHovered and AppearancePressed are not applied by this class.
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
        }
    }

    public class SimpleButton : BaseButton
    {
        public SimpleButton()
        {
            ImageOptions.Changed = () =>
            {
                base.Image = ImageOptions.Image;
                // Only TopCenter, MiddleRight and MiddleCenter are mapped; every other location,
                // such as BottomCenter or TopLeft, falls back to an image left of the text,
                // whereas DevExpress places the image where Location says.
                switch (ImageOptions.Location)
                {
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                    default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            };
        }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public object StyleController { get; set; }
        public new Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form f = FindForm();
            if (DialogResult != DialogResult.None && f != null && f.Modal) f.DialogResult = DialogResult;
        }
    }

    /// <summary>A button with a drop-down: clicking the arrow part (or the button when ActAsDropDown) shows DropDownControl.</summary>
    public class DropDownButton : SimpleButton
    {
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public bool ShowArrowButton { get; set; } = true;
        public event EventHandler ArrowButtonClick;
        public void ShowDropDown()
        {
            ArrowButtonClick?.Invoke(this, EventArgs.Empty);
            // Only a PopupMenu or a ContextMenuStrip opens, just below the button's left edge; any
            // other DropDownControl, such as a PopupControlContainer that DevExpress would open,
            // shows nothing here.
            if (DropDownControl is XtraBars.PopupMenu menu) menu.ShowPopup(PointToScreen(new Point(0, Height)));
            else if (DropDownControl is ContextMenuStrip strip) strip.Show(this, new Point(0, Height));
        }
        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            base.OnMouseUp(mevent);
            // The arrow part is taken to be the rightmost 16 pixels, but no arrow is drawn there,
            // unlike DevExpress, which paints a separate arrow section.
            if (mevent.Button == MouseButtons.Left && (ActAsDropDown || (ShowArrowButton && mevent.X > Width - 16))) ShowDropDown();
        }
    }

    /// <summary>A text label on Label; Appearance.Font/ForeColor are applied when their Use... options are set.</summary>
    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public ImageAlignToText ImageAlignToText { get; set; }
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        /// <summary>
        /// Stored only: no line is drawn beside the text, unlike DevExpress.
        /// </summary>
        public bool LineVisible { get; set; }
        /// <summary>
        /// Vertical turns AutoSize off, so the label keeps its height, whereas in DevExpress
        /// Vertical keeps the width and grows the height to fit wrapped text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get { return autoSizeMode; } set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; } }
        LabelAutoSizeMode autoSizeMode;
        public string ToolTip { get; set; }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // As with the buttons, Appearance is applied only once, when the handle is created,
            // not on each later change as in DevExpress.
            if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font;
            if (Appearance.Options.UseForeColor && !Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
            if (Appearance.Options.UseImage && Appearance.Image != null) { Image = Appearance.Image; ImageAlign = ContentAlignment.MiddleLeft; }
            if (Appearance.Options.UseTextOptions)
                switch (Appearance.TextOptions.HAlignment)
                {
                    case HorzAlignment.Center: TextAlign = ContentAlignment.MiddleCenter; break;
                    case HorzAlignment.Far: TextAlign = ContentAlignment.MiddleRight; break;
                }
        }
    }

    /// <summary>A panel (PanelControl) on Panel; its BorderStyle takes DevExpress's BorderStyles.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        BorderStyles borderStyle;
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            // Any value but NoBorder becomes a single-line border, so Style3D, Flat and the skin's
            // Default all look alike here, whereas DevExpress draws each style differently.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
        }
    }

    /// <summary>A captioned group (GroupControl) on GroupBox.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public SimpleButtonImageOptions CaptionImageOptions { get; } = new SimpleButtonImageOptions();
        /// <summary>
        /// Stored only: the GroupBox always shows its Text, whereas in DevExpress false hides the
        /// caption.
        /// </summary>
        public bool ShowCaption { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
    }

    /// <summary>A scrollable container (XtraScrollableControl) on Panel with AutoScroll.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool FireScrollEventOnMouseWheel { get; set; }
    }

    /// <summary>One side of a SplitContainerControl.</summary>
    public class SplitGroupPanel : Panel, ISupportInitialize
    {
        public bool ShowCaption { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Two panels with a splitter between them (SplitContainerControl), on Panel and Splitter.</summary>
    public class SplitContainerControl : Panel, ISupportInitialize
    {
        readonly Splitter splitter = new Splitter();
        bool horizontal = true;
        public SplitContainerControl()
        {
            Controls.Add(Panel2);
            Controls.Add(splitter);
            Controls.Add(Panel1);
            Panel2.Dock = DockStyle.Fill;
            Arrange();
        }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        /// <summary>True: the panels stand side by side (the default), false: one above the other.</summary>
        public bool Horizontal { get { return horizontal; } set { horizontal = value; Arrange(); } }
        /// <summary>Width (or height) of Panel1.</summary>
        public int SplitterPosition
        {
            get { return horizontal ? Panel1.Width : Panel1.Height; }
            set { if (horizontal) Panel1.Width = value; else Panel1.Height = value; }
        }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        void Arrange()
        {
            int position = SplitterPosition;
            Panel1.Dock = horizontal ? DockStyle.Left : DockStyle.Top;
            splitter.Dock = Panel1.Dock;
            if (position > 0) SplitterPosition = position;
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>The suite's message box: shows a WinForms MessageBox.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    }

    /// <summary>A bar code: shows its Text (no symbol drawing).</summary>
    public class BarCodeControl : Label
    {
        /// <summary>
        /// Stored only: the label always shows Text, whereas in DevExpress false hides the text
        /// beside the symbol.
        /// </summary>
        public bool ShowText { get; set; } = true;
    }

    #region Tiles
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileItemContentShowMode { Default, Always, Hover }
    public enum TileItemContentAnimationType { Default, None, Fade, SegmentedFade, ScrollTop, ScrollDown, ScrollLeft, ScrollRight, RandomSegmentedFade }
    public enum TileItemImageScaleMode { Default, NoScale, Stretch, ZoomInside, ZoomOutside, Squeeze, StretchHorizontal, StretchVertical }
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileControlImageToTextAlignment { Default, None, Left, Top, Right, Bottom, Above }
    public enum TileControlScrollMode { Default, None, ScrollBar, ScrollButtons, Touch }

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    public class TileItemImageOptions
    {
        public Image Image { get; set; }
        public Utils.Svg.SvgImage SvgImage { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public Size ImageSize { get; set; }
        public int ImageToTextIndent { get; set; }
        public Point ImageLocation { get; set; }
    }
    public class TileItemElement
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public TileItemImageOptions ImageOptions { get; } = new TileItemImageOptions();
        public DefaultBoolean AnimateTransition { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
        public Size ImageSize { get; set; }
        public Point TextLocation { get; set; }
        public Point ImageLocation { get; set; }
        public TileItemAppearances Appearance { get; } = new TileItemAppearances();
    }
    public class TileItemElementCollection : Collection<TileItemElement> { public void AddRange(TileItemElement[] e) { foreach (var x in e) Add(x); } }
    public class TileItemFrame
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public TileItemElementCollection Elements { get; } = new TileItemElementCollection();
        public TileItemContentAnimationType Animation { get; set; }
        public int Interval { get; set; }
        public Image Image { get; set; }
        public bool UseImage { get; set; }
    }
    public class TileItemEventArgs : EventArgs { public TileItem Item { get; set; } }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    /// <summary>A tile: its first element's text is shown on a button of the TileControl.</summary>
    public class TileItem : Component
    {
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public string Text { get { return Elements.Count > 0 ? Elements[0].Text : text; } set { if (Elements.Count > 0) Elements[0].Text = value; else text = value; } }
        string text;
        /// <summary>What the tile shows: its elements' texts, else those of its first frame.</summary>
        internal string ShownText
        {
            get
            {
                var elements = Elements.Count > 0 || Frames.Count == 0 ? Elements : Frames[0].Elements;
                return elements.Count > 0 ? string.Join(Environment.NewLine, elements.Select(e => e.Text)) : text;
            }
        }
        public bool Checked { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public TileItemSize ItemSize { get; set; }
        public TileItemContentShowMode TextShowMode { get; set; }
        public TileItemContentAnimationType ContentAnimation { get; set; }
        public int CurrentFrameIndex { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public TileItemElementCollection Elements { get; } = new TileItemElementCollection();
        public List<TileItemFrame> Frames { get; } = new List<TileItemFrame>();
        public Image BackgroundImage { get; set; }
        public event TileItemClickEventHandler ItemClick;
        internal void RaiseClick(TileControl owner) { var e = new TileItemEventArgs { Item = this }; ItemClick?.Invoke(this, e); owner?.RaiseItemClick(e); }
    }
    public class TileItemCollection : Collection<TileItem>
    {
        internal Action Changed;
        public void AddRange(TileItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, TileItem item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
    public class TileGroup : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public TileItemCollection Items { get; } = new TileItemCollection();
    }
    public class TileGroupCollection : Collection<TileGroup>
    {
        internal TileControl Owner;
        public void AddRange(TileGroup[] g) { foreach (var x in g) Add(x); }
        protected override void InsertItem(int index, TileGroup group)
        {
            base.InsertItem(index, group);
            group.Items.Changed = () => Owner?.TilesChanged();
            Owner?.TilesChanged();
        }
    }

    /// <summary>Tiles shown as buttons in a flow layout; clicking one raises ItemClick.</summary>
    public class TileControl : FlowLayoutPanel
    {
        public TileControl() { AutoScroll = true; Groups.Owner = this; }
        /// <summary>Tiles added or removed after the control was shown are shown at once.</summary>
        internal void TilesChanged() { if (Created) RefreshTiles(); }
        public TileGroupCollection Groups { get; } = new TileGroupCollection();
        public int MaxId { get; set; }
        public TileItem SelectedItem { get; set; }
        public Color SelectionColor { get; set; }
        public HorzAlignment HorizontalContentAlignment { get; set; }
        public VertAlignment VerticalContentAlignment { get; set; }
        public TileItemContentShowMode ItemTextShowMode { get; set; }
        public TileControlScrollMode ScrollMode { get; set; }
        public int ItemSize { get; set; } = 120;
        public AppearanceObject AppearanceItem { get; } = new AppearanceObject();
        public event TileItemClickEventHandler ItemClick;
        internal void RaiseItemClick(TileItemEventArgs e) { ItemClick?.Invoke(this, e); }
        /// <summary>Shows the groups' visible tiles again.</summary>
        public void RefreshTiles()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            Controls.Clear();
            foreach (TileGroup g in Groups)
                foreach (TileItem item in g.Items)
                {
                    if (!item.Visible) continue;
                    // Wide and Large tiles are both twice ItemSize wide and ItemSize high, and
                    // Small tiles are full size, whereas DevExpress makes a Large tile twice as
                    // high as a Wide one and a Small tile half the side of a Medium one.
                    var b = new Button { Text = item.ShownText, Tag = item, Enabled = item.Enabled, Size = new Size(item.ItemSize == TileItemSize.Wide || item.ItemSize == TileItemSize.Large ? ItemSize * 2 : ItemSize, ItemSize), BackgroundImage = item.BackgroundImage, BackgroundImageLayout = ImageLayout.Zoom };
                    if (!item.AppearanceItem.Normal.BackColor.IsEmpty) b.BackColor = item.AppearanceItem.Normal.BackColor;
                    if (!item.AppearanceItem.Normal.ForeColor.IsEmpty) b.ForeColor = item.AppearanceItem.Normal.ForeColor;
                    b.Click += (s, e) => { var t = (TileItem)((Button)s).Tag; SelectedItem = t; t.RaiseClick(this); };
                    Controls.Add(b);
                }
            ResumeLayout();
        }
        protected override void OnCreateControl() { base.OnCreateControl(); RefreshTiles(); }
    }
    #endregion
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }
    /// <summary>Error icons beside controls, on ErrorProvider.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        /// <summary>
        /// The ErrorType is dropped, so every error gets ErrorProvider's one icon, whereas
        /// DevExpress picks a warning, information or critical icon by type.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType) { SetError(control, errorText); }
        readonly HashSet<Control> errors = new HashSet<Control>();
        public new void SetError(Control control, string value) { base.SetError(control, value); if (string.IsNullOrEmpty(value)) errors.Remove(control); else errors.Add(control); }
    }
}
