// Stand-in for DevExpress.Utils (DevExpress.Utils.vXX.dll): appearance objects, format info, tool tips,
// image collections, SVG images and the small enums the designers set. Appearance and SVG are accepted and ignored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True = 0, False = 1, Default = 2 }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum HKeyPrefix { Default, None, Show, Hide }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum ImageContentAnimationType { None, Slide, Fade, Expand, SegmentedFade, Push }
    public enum Locations { Default, Left, Top, Right, Bottom }

    /// <summary>Text layout options of an appearance: accepted, not drawn.</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colors and font of an element; the controls that own one read BackColor/ForeColor/Font where they can.</summary>
    public class AppearanceObject
    {
        public AppearanceObject() { Options = new AppearanceOptions(); TextOptions = new TextOptions(); }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        Font font;
        /// <summary>As the real one, never null (the default font until one is set); setting it sets Options.UseFont.</summary>
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; Options.UseFont = value != null; } }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        /// <summary>Points added to the font size (applied by GetFont).</summary>
        public float FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public Font GetFont()
        {
            Font f = Font;
            return FontSizeDelta == 0 && FontStyleDelta == FontStyle.Regular ? f : new Font(f.FontFamily, f.Size + FontSizeDelta, f.Style | FontStyleDelta);
        }
        public StringFormat GetStringFormat()
        {
            var format = new StringFormat();
            format.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap == WordWrap.NoWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
            return format;
        }
        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var brush = new SolidBrush(ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor))
            using (var format = GetStringFormat())
                cache.Graphics.DrawString(text ?? "", GetFont(), brush, bounds, format);
        }
        public void DrawBackground(GraphicsCache cache, Rectangle bounds)
        {
            using (var brush = new SolidBrush(BackColor.IsEmpty ? SystemColors.Window : BackColor)) cache.Graphics.FillRectangle(brush, bounds);
        }
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            BackColor = source.BackColor; BackColor2 = source.BackColor2; ForeColor = source.ForeColor;
            BorderColor = source.BorderColor; font = source.font; Options.UseFont = source.Options.UseFont; Image = source.Image;
        }
        /// <summary>
        /// Reset clears only the colors, font and image here; the Options and TextOptions flags
        /// keep their values, while the real Reset restores those to their defaults as well.
        /// </summary>
        public void Reset() { BackColor = BackColor2 = ForeColor = BorderColor = Color.Empty; Font = null; Image = null; }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Wraps a Graphics for the custom-draw event args.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
        public Graphics Graphics { get; private set; }
        public void FillRectangle(Brush brush, Rectangle r) { Graphics.FillRectangle(brush, r); }
        public void FillRectangle(Color color, Rectangle r) { using (var b = new SolidBrush(color)) Graphics.FillRectangle(b, r); }
        public void DrawString(string s, Font font, Brush brush, Rectangle r, StringFormat format) { Graphics.DrawString(s, font, brush, r, format); }
        /// <summary>
        /// Dispose does nothing in this stub and leaves the wrapped Graphics alone, unlike the real
        /// GraphicsCache, which releases the pens, brushes and other resources it caches.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>Display/edit format of a value: FormatType + FormatString applied through string.Format.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
        public IFormatProvider Format { get; set; }
        /// <summary>
        /// The Format provider is ignored here: text is always formatted with
        /// CultureInfo.CurrentCulture, whereas the real FormatInfo passes its Format provider to
        /// the formatting.
        /// </summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                if (FormatString.Contains("{")) return string.Format(CultureInfo.CurrentCulture, FormatString, value);
                if (value is IFormattable f) return f.ToString(FormatString, CultureInfo.CurrentCulture);
            }
            catch (FormatException) { }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut() : this(Keys.None) { }
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
        /// <summary>
        /// This stub returns the enum text of Keys, so Control+S reads "S, Control", while the real
        /// KeyShortcut gives the display text of the shortcut in the form "Ctrl+S".
        /// </summary>
        public override string ToString() { return Key == Keys.None ? "" : Key.ToString(); }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
        public int LeftIndent { get; set; }
        public Appearance.ToolTipAppearance Appearance { get; } = new Appearance.ToolTipAppearance();
    }
    public class ToolTipItemImageOptions { public Image Image { get; set; } public Svg.SvgImage SvgImage { get; set; } }
    public class ToolTipTitleItem : ToolTipItem { }
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public int MaxWidth { get; set; }
        public DefaultBoolean AllowHtmlText { get; set; }
        public override string ToString() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text)); }
    }


    /// <summary>An image list: Images with keys, filled by AddImage/InsertGalleryImage or from ImageStream.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container.Add(this); }
        public Images Images { get; } = new Images();
        public Size ImageSize { get; set; } = new Size(16, 16);
        public object ImageStream
        {
            get { return streamer; }
            set { streamer = value as ImageCollectionStreamer; if (streamer != null) foreach (var i in streamer.Images) Images.Add(i); }
        }
        ImageCollectionStreamer streamer;
        public void InsertGalleryImage(string name, string galleryName, Image image, int index)
        {
            Images.Insert(Math.Min(index, Images.Count), image ?? new Bitmap(ImageSize.Width, ImageSize.Height), name);
            if (shown != null) fill(shown);
        }
        // The list handed to the controls follows the images inserted after it was handed over.
        ImageList shown;
        void fill(ImageList list)
        {
            list.Images.Clear();
            for (int i = 0; i < Images.Count; i++) list.Images.Add(Images.Keys[i] ?? i.ToString(), Images[i]);
        }
        public static implicit operator ImageList(ImageCollection c)
        {
            if (c == null) return null;
            if (c.shown == null) { c.shown = new ImageList { ImageSize = c.ImageSize }; c.fill(c.shown); }
            return c.shown;
        }
    }

    public class Images : CollectionBase
    {
        readonly List<string> keys = new List<string>();
        public Image this[int index] { get { return (Image)List[index]; } }
        public Image this[string key] { get { int i = keys.IndexOf(key); return i < 0 ? null : this[i]; } }
        public List<string> Keys { get { return keys; } }
        public int Add(Image image) { keys.Add(null); return List.Add(image); }
        public int Add(Image image, string key) { keys.Add(key); return List.Add(image); }
        public void Insert(int index, Image image, string key) { keys.Insert(index, key); List.Insert(index, image); }
        public void SetKeyName(int index, string name) { while (keys.Count <= index) keys.Add(null); keys[index] = name; }
        public void AddRange(Image[] images) { foreach (var i in images) Add(i); }
        protected override void OnClear() { keys.Clear(); }
        protected override void OnRemoveComplete(int index, object value) { if (index < keys.Count) keys.RemoveAt(index); }
    }

    /// <summary>Serialized image list of the designers' resources; holds the images it was given.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(ImageCollection owner) { Owner = owner; }
        [NonSerialized] ImageCollection owner;
        public ImageCollection Owner { get { return owner; } set { owner = value; } }
        public List<Image> Images { get; } = new List<Image>();
    }

    public class SvgImageCollection : Component
    {
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) { container.Add(this); }
        readonly Dictionary<string, Svg.SvgImage> items = new Dictionary<string, Svg.SvgImage>();
        readonly List<Svg.SvgImage> list = new List<Svg.SvgImage>();
        public void Add(string key, Svg.SvgImage image) { items[key] = image; list.Add(image); }
        /// <summary>
        /// The uri is ignored here, and an empty SvgImage is stored under the key, whereas the real
        /// collection loads the image from that resource.
        /// </summary>
        public void Add(string key, string uri) { Add(key, new Svg.SvgImage()); }
        public Svg.SvgImage this[int index] { get { return list[index]; } }
        public Svg.SvgImage this[string key] { get { Svg.SvgImage i; items.TryGetValue(key, out i); return i; } }
        public int Count { get { return list.Count; } }
        public Size ImageSize { get; set; }
    }

    public class OptionsLayoutBase
    {
        public static OptionsLayoutBase FullLayout { get; } = new OptionsLayoutBase();
    }

    public static class DeserializationSettings
    {
        static readonly List<string> trusted = new List<string>();
        /// <summary>
        /// The names are only recorded here, and nothing reads the list, while the real setting
        /// lets the deserializer load types from the registered assemblies.
        /// </summary>
        public static void RegisterTrustedAssembly(string assemblyName) { if (!trusted.Contains(assemblyName)) trusted.Add(assemblyName); }
        public static void RegisterTrustedAssembly(System.Reflection.Assembly assembly) { RegisterTrustedAssembly(assembly.FullName); }
    }

    /// <summary>A panel that flies out over its owner control: ShowPopup/HidePopup toggle its visibility.</summary>
    public class FlyoutPanel : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public FlyoutPanel() { Visible = false; }
        public Control OwnerControl { get; set; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void ShowPopup()
        {
            // AnchorType and Location from Options are ignored here, and the panel is only added
            // to the owner's parent (or the owner form) and shown, whereas the real FlyoutPanel
            // positions itself against OwnerControl by the anchor.
            if (OwnerControl != null && Parent == null) { Control host = OwnerControl is Form ? OwnerControl : OwnerControl.Parent ?? OwnerControl; host.Controls.Add(this); }
            Visible = true; BringToFront();
        }
        public void HidePopup() { Visible = false; }
        /// <summary>
        /// The immediate flag is ignored in this stub, because there is no animation to skip.
        /// </summary>
        public void HidePopup(bool immediate) { HidePopup(); }
    }
    public class FlyoutPanelOptions
    {
        public Win.PopupToolWindowAnchor AnchorType { get; set; }
        public bool CloseOnOuterClick { get; set; }
        public Point Location { get; set; }
    }
    public class FlyoutPanelControl : Panel, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public FlyoutPanel FlyoutPanel { get; set; }
    }


    namespace Appearance
    {
        public class ToolTipAppearance : AppearanceObject { }
    }

    namespace Win
    {
        public enum PopupToolWindowAnchor { Default, Manual, Left, Top, Right, Bottom, Center, TopLeft, TopRight, BottomLeft, BottomRight }
    }

    namespace Svg
    {
        /// <summary>An SVG image: kept as given, never drawn.</summary>
        [Serializable]
        public class SvgImage
        {
            public SvgImage() { }
            public SvgImage(System.IO.Stream stream) { if (stream != null) { var ms = new System.IO.MemoryStream(); stream.CopyTo(ms); Data = ms.ToArray(); } }
            public byte[] Data { get; private set; }
            public double Width { get; set; }
            public double Height { get; set; }
            public static SvgImage FromFile(string path) { using (var s = System.IO.File.OpenRead(path)) return new SvgImage(s); }
            public static SvgImage FromStream(System.IO.Stream stream) { return new SvgImage(stream); }
            /// <summary>
            /// The palette is ignored and the SVG data is never drawn: the result is a blank bitmap
            /// of Width by Height, at least 1x1, while the real Render draws the image.
            /// </summary>
            public Image Render(object palette) { return new Bitmap(Math.Max(1, (int)Width), Math.Max(1, (int)Height)); }
        }
    }


    namespace Drawing
    {
        public enum TextOrientation { Default, Horizontal, VerticalUpwards, VerticalDownwards }
    }

    namespace Behaviors
    {
        /// <summary>Attaches behaviors (drag-drop, persistence) to controls: kept, no effect.</summary>
        public class BehaviorManager : Component, ISupportInitialize
        {
            public BehaviorManager() { }
            public BehaviorManager(IContainer container) { container.Add(this); }
            readonly List<object> behaviors = new List<object>();
            void ISupportInitialize.BeginInit() { }
            void ISupportInitialize.EndInit() { }
        }
    }

    namespace Animation
    {
        public enum LineAnimationElementType { Circle, Square, Triangle, Rectangle }
        public enum Transitions { Dissolve, Fade, Shape, Clock, SlideFade, Cover, Comb, Push }
    }

}

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
    /// <summary>Skin settings: taken and ignored.</summary>
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}



namespace DevExpress.Images
{
    /// <summary>The suite's built-in image gallery: every name answers a blank 16x16 image.</summary>
    public class ImageResourceCache
    {
        public static ImageResourceCache Default { get; } = new ImageResourceCache();
        readonly Dictionary<string, Image> cache = new Dictionary<string, Image>();
        public Image GetImage(string name)
        {
            Image image;
            if (!cache.TryGetValue(name ?? "", out image)) { image = new Bitmap(16, 16); cache[name ?? ""] = image; }
            return image;
        }
    }
}
