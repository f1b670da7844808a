/*
 * Shows a Bing-backed map in a form and lets the user search and run geocode lookups. The address
 * that is found is stored in the shared AppHelper.LocationInformation for other code to read.
 * ShowMap is the entry point: it disables the select button, centers the map on a given location
 * or on the GeoIP position, and opens the form. frmMapping_Load sets up two providers: a search
 * provider on a layer added at load, and a geocode provider on the designer's information layer.
 * The geocode callback fills the shared record and enables the select button. The close button
 * clears that record, while the select button closes and keeps it.
 */
using System;
using DevExpress.XtraMap;
using AppServer.BaseForm;
using Data.VO.Commons;
using AppServer.AppCode;
using Data.Emailing;

namespace AppServer.Mapping
{
    public partial class frmMapping : AppFormBase
    {
        /// <summary>
        /// One key is given to the search, geocode and map tile providers in frmMapping_Load,
        /// replacing the key the designer set on the tile provider.
        /// </summary>
        const string yourBingKey = "YOUR_BING_MAPS_KEY";

        /// <summary>
        /// {0} takes the field name, {1} the minimum and {2} the maximum, so with the latitude
        /// constants it reads "less than or equal to 90 and greater than or equal to -90".
        /// </summary>
        const string msgMinMaxErrorFormatString = "The {0} must be less than or equal to {2} and greater than or equal to {1}. Correct the input value.";
        const string latitudeName = "Latitude";
        const double minLatitude = -90;
        const double maxLatitude = 90;

        const string longitudeName = "Longitude";
        const double minLongitude = -180;
        const double maxLongitude = 180;

        BingSearchDataProvider searchProvider = new BingSearchDataProvider();
           /// <summary>
           /// Created in frmMapping_Load, so it stays null until the form has loaded.
           /// </summary>
           BingGeocodeDataProvider geocodeProvider;

        public frmMapping()
        {
            InitializeComponent();
        }
        private void frmMapping_Load(object sender, EventArgs e)
        {
            // The search results get their own layer, added after the designer's two layers, so
            // they draw above them.
            InformationLayer myLayer = new InformationLayer();
            mapControl.Layers.Add(myLayer);
            myLayer.DataProvider = searchProvider;
            searchProvider.BingKey = yourBingKey;
            // The search panel returns at most five matches.
            searchProvider.SearchOptions.ResultsCount = 5;
            searchProvider.LayerItemsGenerating += SearchProvider_LayerItemsGenerating;
            bingMapDataProvider.BingKey = yourBingKey;
             geocodeProvider = new BingGeocodeDataProvider() { BingKey = yourBingKey };
            geocodeProvider.MaxVisibleResultCount = 5;
            geocodeProvider.LocationInformationReceived += OnLocationInformationReceived;
            geocodeProvider.LayerItemsGenerating += OnLayerItemsGenerating;
            // The designer's layer now takes geocode results, and each lookup reports back through
            // OnLocationInformationReceived.
            informationLayer.DataProvider = geocodeProvider;
        }

        private void SearchProvider_LayerItemsGenerating(object sender, LayerItemsGeneratingEventArgs e)
        {
            // Runs only when the search produced items; the caption then shows the first item's
            // tooltip text.
            if (e.Items.Length > 0)
            {
                Text = e.Items[0].ToolTipPattern;
                mapControl.Zoom(35.198);
            }
        }

        private void OnLocationInformationReceived(object sender, LocationInformationReceivedEventArgs e)
        {
            // A cancelled or failed request leaves the shared record as it was, so an earlier pick
            // survives.
            if (e.Cancelled)
                return;
            if (e.Result.ResultCode != RequestResultCode.Success)
            {
                AppHelper.ShowMessage(this, "The Bing Geocode service does not work for this location.");
                return;
            }
            // Only the first returned location is read. The shared record is created on first use
            // and otherwise overwritten field by field, so it always holds the latest geocoded
            // point.
            BingAddress address = (BingAddress)e.Result.Locations[0].Address;
            if(AppHelper.LocationInformation == null)
                AppHelper.LocationInformation = new LocationInformationVO();
            AppHelper.LocationInformation.Address = address.FormattedAddress;
            AppHelper.LocationInformation.City = address.District;
            AppHelper.LocationInformation.Country = address.CountryRegion;
            AppHelper.LocationInformation.Region = address.AdminDistrict;
            AppHelper.LocationInformation.Street = address.AddressLine;
            AppHelper.LocationInformation.PostalCode = address.PostalCode;
            AppHelper.LocationInformation.Latitude = e.Result.Locations[0].Location.Latitude;
            AppHelper.LocationInformation.Longitude = e.Result.Locations[0].Location.Longitude;
            Text = AppHelper.LocationInformation.Address;
            // This is the only place that re-enables the button after ShowMap disabled it.
            btnSelectPin.Enabled = true;
        }

        private void OnLayerItemsGenerating(object sender, LayerItemsGeneratingEventArgs e)
        {
            mapControl.Zoom(15.198);
            // The fixed zoom is set first, then ZoomToFit frames the generated items with a small
            // margin.
            mapControl.ZoomToFit(e.Items,0.001);
            if (e.Items.Length > 0)
                Text = e.Items[0].ToolTipPattern;
        }

        #region Method
        public void ShowMap(LocationInformationVO locationInformation)
        {
            // Picking stays disabled until a geocode result arrives.
            btnSelectPin.Enabled = false;
            setMapStartPoint(locationInformation);
            OpenForm( this,true, true, false, false, null, true);
        }
        private void setMapStartPoint(LocationInformationVO locationInformation)
        {
            try
            {
                if(locationInformation !=null)
                {
                    // With a known location the map centers on its coordinates and the caption
                    // shows its stored address.
                    mapControl.CenterPoint = new DevExpress.XtraMap.GeoPoint(locationInformation.Latitude, locationInformation.Longitude);
                    mapControl.Zoom(20.198);
                    Text = locationInformation.Address;
                }
                else
                {
                    // Elements 7 and 8 are read as latitude and longitude. If the call returns
                    // null or an empty array, the center is left unchanged but the zoom is still
                    // applied.
                    string[] geoIpInformation = GeoIP.GetCurrentGeoIp();
                    if (geoIpInformation != null && geoIpInformation.Length > 0)
                        mapControl.CenterPoint = new DevExpress.XtraMap.GeoPoint(Convert.ToDouble(geoIpInformation[7]), Convert.ToDouble(geoIpInformation[8]));
                    mapControl.Zoom(13.198);
                }
            }catch (Exception ex)
            {
                // A conversion or lookup error is shown to the user. ShowMap still goes on to open
                // the form.
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Buttons
        private void btnCleartSearch_Click(object sender, EventArgs e)
        {
            searchProvider.ClearSearchPanel();
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
            // The record is cleared after Close, so callers see null after a cancel. The select
            // button closes without this step, so the record it holds reaches the caller.
            AppHelper.LocationInformation = null;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            mapControl.ShowRibbonPrintPreview();
        }
        private void btnSelectPin_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
