// Stand-in for the smaller DevExpress libraries the project names: XtraWizard (wizard on Panel with Back/Next/Finish/
// Cancel buttons), XtraWaitForm (ProgressPanel on Panel), XtraMap (map on Panel; no tile, search or
// geocode service answers), XtraScheduler's
// recurrence enums and DevExpress.Data.Extensions' FindIndex.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    /// <summary>A page of a wizard (a Panel shown alone in the wizard).</summary>
    public class BaseWizardPage : Panel
    {
        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
        public event WizardPageChangedEventHandler PageInit;
        public event WizardPageCommitEventHandler PageCommit;
        internal void RaiseInit(WizardControl owner) { PageInit?.Invoke(owner, new WizardPageChangedEventArgs(null, this, Direction.Forward)); }
        internal void RaiseCommit(WizardControl owner) { PageCommit?.Invoke(owner, EventArgs.Empty); }
    }
    /// <summary>
    /// DescriptionText is only stored here, whereas DevExpress shows it in the page header;
    /// ProceedText and FinishText on the pages below are likewise never displayed.
    /// </summary>
    public class WizardPage : BaseWizardPage { public string DescriptionText { get; set; } }
    public class WelcomeWizardPage : BaseWizardPage
    {
        readonly Label introduction = new Label { Dock = DockStyle.Top, AutoSize = true };
        public WelcomeWizardPage() { Controls.Add(introduction); }
        public string IntroductionText { get { return introduction.Text; } set { introduction.Text = value; } }
        public string ProceedText { get; set; }
    }
    public class CompletionWizardPage : BaseWizardPage { public string FinishText { get; set; } public string ProceedText { get; set; } }
    public enum Direction { Forward, Backward }
    public enum WizardStyle { Wizard97, WizardAero }

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; private set; }
        public bool Handled { get; set; }
    }
    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
    }
    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);
    public delegate void WizardPageCommitEventHandler(object sender, EventArgs e);
    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        readonly WizardControl owner;
        public WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
        protected override void InsertItem(int index, BaseWizardPage item) { base.InsertItem(index, item); owner.OnPagesChanged(); }
    }

    /// <summary>Shows one page at a time with Back, Next, Finish and Cancel buttons.</summary>
    public class WizardControl : Panel, ISupportInitialize
    {
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, cancel = new Button { Text = "Cancel" };
        int selectedIndex = -1;
        string nextText = "Next >";
        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            buttons.Controls.AddRange(new Control[] { cancel, next, back });
            Controls.Add(buttons);
            back.Click += (s, e) => SetPreviousPage();
            next.Click += (s, e) => { if (IsLastPage) Finish(); else SetNextPage(); };
            cancel.Click += (s, e) => { var c = new CancelEventArgs(); CancelClick?.Invoke(this, c); if (!c.Cancel) FindForm()?.Close(); };
        }
        public WizardPageCollection Pages { get; private set; }
        public string NextText { get { return nextText; } set { nextText = value; if (!IsLastPage) next.Text = value; } }
        public string PreviousText { get { return back.Text; } set { back.Text = value; } }
        public string FinishText { get; set; } = "Finish";
        /// <summary>
        /// WizardStyle and Image are only stored and change nothing on screen, unlike DevExpress,
        /// which lays out and paints the wizard according to them.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public Image Image { get; set; }
        public BaseWizardPage SelectedPage
        {
            get { return selectedIndex >= 0 && selectedIndex < Pages.Count ? Pages[selectedIndex] : null; }
            set { int i = Pages.IndexOf(value); if (i >= 0) ShowPage(i, i >= selectedIndex ? Direction.Forward : Direction.Backward); }
        }
        bool IsLastPage { get { return selectedIndex == Pages.Count - 1; } }
        public event WizardCommandButtonClickEventHandler NextClick;
        public event WizardCommandButtonClickEventHandler PrevClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardPageChangingEventHandler SelectedPageChanging;

        /// <summary>NextClick, then the next page unless a handler set Handled.</summary>
        public void SetNextPage()
        {
            var page = SelectedPage;
            if (page == null) return;
            var e = new WizardCommandButtonClickEventArgs(page);
            NextClick?.Invoke(this, e);
            if (e.Handled || SelectedPage != page) return;
            page.RaiseCommit(this);
            if (selectedIndex + 1 < Pages.Count) ShowPage(selectedIndex + 1, Direction.Forward);
        }
        public void SetPreviousPage()
        {
            var page = SelectedPage;
            if (page == null) return;
            var e = new WizardCommandButtonClickEventArgs(page);
            PrevClick?.Invoke(this, e);
            if (e.Handled || SelectedPage != page) return;
            if (selectedIndex > 0) ShowPage(selectedIndex - 1, Direction.Backward);
        }
        void Finish()
        {
            var e = new CancelEventArgs();
            FinishClick?.Invoke(this, e);
            if (!e.Cancel) FindForm()?.Close();
        }
        void ShowPage(int index, Direction direction)
        {
            var prev = SelectedPage;
            var page = Pages[index];
            var changing = new WizardPageChangingEventArgs(prev, page, direction);
            SelectedPageChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            selectedIndex = index;
            foreach (var p in Pages) p.Visible = p == page;
            page.Dock = DockStyle.Fill;
            page.BringToFront();
            back.Enabled = index > 0 && page.AllowBack;
            next.Text = IsLastPage ? FinishText : nextText;
            next.Enabled = page.AllowNext;
            page.RaiseInit(this);
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, direction));
        }
        /// <summary>Shows the first page once there is one; a page added later may end the wizard's last page, so the Next/Finish text follows.</summary>
        internal void OnPagesChanged() { if (selectedIndex < 0 && Pages.Count > 0) ShowPage(0, Direction.Forward); else if (SelectedPage != null) { foreach (var p in Pages) p.Visible = p == SelectedPage; next.Text = IsLastPage ? FinishText : nextText; } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { OnPagesChanged(); }
    }
    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(prevPage, page, direction) { }
        public bool Cancel { get; set; }
    }
    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A "please wait" panel showing its Caption and Description.</summary>
    public class ProgressPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        readonly Label description = new Label { Dock = DockStyle.Fill };
        public ProgressPanel() { Controls.Add(description); Controls.Add(caption); caption.Text = "Please Wait"; description.Text = "Loading ..."; }
        public string Caption { get { return caption.Text; } set { caption.Text = value; } }
        public string Description { get { return description.Text; } set { description.Text = value; } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// The animation settings are kept, but nothing animates here, while the DevExpress panel
        /// draws a moving progress indicator. Of Appearance, only BackColor is used, and only once
        /// at creation.
        /// </summary>
        public int BarAnimationElementThickness { get; set; }
        public Utils.Animation.LineAnimationElementType LineAnimationElementType { get; set; }
        public bool ShowCaption { get { return caption.Visible; } set { caption.Visible = value; } }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor;
        }
    }
}

namespace DevExpress.XtraScheduler
{
    public enum RecurrenceRange { NoEndDate, OccurrenceCount, EndByDate }
    public enum RecurrenceType { Daily, Weekly, Monthly, Yearly, Minutely, Hourly }
    [Flags] public enum WeekDays { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, WeekendDays = 65, WorkDays = 62, EveryDay = 127 }
    public enum WeekOfMonth { None = 0, First = 1, Second = 2, Third = 3, Fourth = 4, Last = 5 }
}


namespace DevExpress.Data.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>Index of the first element matching the predicate, or -1.</summary>
        public static int FindIndex<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int i = 0;
            foreach (T item in source) { if (predicate(item)) return i; i++; }
            return -1;
        }
    }
}

namespace DevExpress.XtraMap
{
    /// <summary>A geographic point.</summary>
    public class GeoPoint
    {
        public GeoPoint() { }
        public GeoPoint(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public override string ToString() { return Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture); }
    }
    public abstract class MapDataProviderBase : Component { }
    /// <summary>Bing tiles: no map service is reached here.</summary>
    public class BingMapDataProvider : MapDataProviderBase { public string BingKey { get; set; } public BingMapKind Kind { get; set; } }
    public enum BingMapKind { Area, Road, Hybrid }
    public abstract class LayerBase : Component { public string Name { get; set; } }
    public class ImageLayer : LayerBase { public MapDataProviderBase DataProvider { get; set; } }
    public class InformationLayer : LayerBase { public object DataProvider { get; set; } }

    // Bing search and geocode services: no map service is reached here, so a request answers with no location.
    public enum RequestResultCode { Success, BadRequest, ServerError, Timeout }
    /// <summary>A generated map item (a pin of a search or geocode result).</summary>
    public class MapItem { public string ToolTipPattern { get; set; } }
    public abstract class AddressBase { public string FormattedAddress { get; set; } }
    public class BingAddress : AddressBase
    {
        public string AddressLine { get; set; }
        public string AdminDistrict { get; set; }
        public string CountryRegion { get; set; }
        public string District { get; set; }
        public string Locality { get; set; }
        public string PostalCode { get; set; }
    }
    public class LocationInformation
    {
        public LocationInformation(GeoPoint location, string entityType, string displayName, AddressBase address) { Location = location; EntityType = entityType; DisplayName = displayName; Address = address; }
        public GeoPoint Location { get; private set; }
        public string EntityType { get; private set; }
        public string DisplayName { get; private set; }
        public AddressBase Address { get; private set; }
    }
    public class GeocodeRequestResult
    {
        public GeocodeRequestResult(RequestResultCode resultCode, string faultReason, LocationInformation[] locations) { ResultCode = resultCode; FaultReason = faultReason; Locations = locations ?? new LocationInformation[0]; }
        public RequestResultCode ResultCode { get; private set; }
        public string FaultReason { get; private set; }
        public LocationInformation[] Locations { get; private set; }
    }
    public class LocationInformationReceivedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public LocationInformationReceivedEventArgs(GeocodeRequestResult result, Exception error, bool cancelled, object userState) : base(error, cancelled, userState) { Result = result; }
        public GeocodeRequestResult Result { get; private set; }
    }
    public delegate void LocationInformationReceivedEventHandler(object sender, LocationInformationReceivedEventArgs e);
    public class LayerItemsGeneratingEventArgs : EventArgs
    {
        public LayerItemsGeneratingEventArgs(MapItem[] items) { Items = items ?? new MapItem[0]; }
        public MapItem[] Items { get; private set; }
    }
    public delegate void LayerItemsGeneratingEventHandler(object sender, LayerItemsGeneratingEventArgs e);
    public abstract class InformationDataProviderBase : Component
    {
        public string BingKey { get; set; }
        /// <summary>Items generated for the last answer (none: no service answers here).</summary>
        public List<MapItem> Items { get; } = new List<MapItem>();
        /// <summary>
        /// Never raised in this stub, because no items are generated, unlike DevExpress, which
        /// raises it while building the layer's items.
        /// </summary>
        public event LayerItemsGeneratingEventHandler LayerItemsGenerating;
    }
    public class BingSearchOptions { public int ResultsCount { get; set; } = 10; }
    public class BingSearchDataProvider : InformationDataProviderBase
    {
        public BingSearchOptions SearchOptions { get; } = new BingSearchOptions();
        /// <summary>Empties the search results.</summary>
        public void ClearSearchPanel() { Items.Clear(); }
    }
    public class BingGeocodeDataProvider : InformationDataProviderBase
    {
        public int MaxVisibleResultCount { get; set; }
        public event LocationInformationReceivedEventHandler LocationInformationReceived;
        /// <summary>Asks the geocode service about a point: with no service here the answer is a server error with no location.</summary>
        public void RequestLocationInformation(GeoPoint location, object userState)
        {
            Items.Clear();
            LocationInformationReceived?.Invoke(this, new LocationInformationReceivedEventArgs(new GeocodeRequestResult(RequestResultCode.ServerError, "No map service", null), null, false, userState));
        }
    }
    public class LayerCollection : Collection<LayerBase> { public void AddRange(LayerBase[] layers) { foreach (var l in layers) Add(l); } }
    /// <summary>A map: shows the center point and zoom as text (no tiles).</summary>
    public class MapControl : Panel, ISupportInitialize
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        GeoPoint center = new GeoPoint();
        double zoom = 1;
        public MapControl() { Controls.Add(label); label.Click += (s, e) => OnClick(e); Show(); }
        public LayerCollection Layers { get; } = new LayerCollection();
        public GeoPoint CenterPoint { get { return center; } set { center = value ?? new GeoPoint(); Show(); } }
        public double ZoomLevel { get { return zoom; } set { zoom = value; Show(); } }
        /// <summary>
        /// Both overloads set zoom level 10 whatever the items are, while DevExpress fits the view
        /// to the items' bounds.
        /// </summary>
        public void ZoomToFit(IEnumerable<object> items) { ZoomLevel = 10; }
        public void ZoomToFit(IEnumerable<MapItem> items, double paddingFactor) { ZoomLevel = 10; }
        public void Zoom(double zoomLevel) { ZoomLevel = zoomLevel; }
        /// <summary>
        /// Previews one row holding the label text, not the map picture that DevExpress prints.
        /// </summary>
        public void ShowRibbonPrintPreview() { XtraPrinting.PrintPreviewStandIn.Show(Name, new List<string[]> { new[] { label.Text } }); }
        new void Show() { label.Text = "Map " + center + " (zoom " + zoom + ")"; }
        /// <summary>A click asks the geocode providers of the information layers about the center point.</summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            foreach (var layer in Layers.OfType<InformationLayer>())
                (layer.DataProvider as BingGeocodeDataProvider)?.RequestLocationInformation(center, null);
        }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
