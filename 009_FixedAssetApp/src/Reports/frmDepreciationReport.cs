/*
 * Builds a read-only grid of depreciation entries and fills it from a date range and three combo
 * filters. On load, createGrid adds the columns once and the combos get their enum lists and
 * defaults. The date pickers are then seeded from the reused search object, and dgSearch runs the
 * first query. Refresh repeats dgSearch, which copies every control into _search, asks _fdm for
 * the report and rebinds the grid to the returned list. Printing uses whatever list the last
 * successful search left in _depreciations.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.FixedAsset;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using FDM.FixedAsset;

namespace FixedAssetApp.Reports
{
    /// <summary>
    /// The depreciations of fixed assets and amortizations between two dates, through
    /// DepreciationFDM.GetDepreciationReport (the method FdmMethodInfoList names for this form).
    /// An empty kind lists both.
    /// </summary>
    public partial class frmDepreciationReport : AppFormBase
    {
        #region Data
        /// <summary>
        /// Starts as an empty list, so printing after a failed first search finds no rows rather
        /// than null. Each successful search replaces it.
        /// </summary>
        private IList<DepreciationVO> _depreciations = new List<DepreciationVO>();
        private DepreciationFDM _fdm = new DepreciationFDM();
        /// <summary>
        /// One search object lives as long as the form. Its initial From and To seed the date
        /// pickers at load, and every search overwrites all five filter fields.
        /// </summary>
        private DepreciationFDM.Search _search = new DepreciationFDM.Search();
        #endregion

        #region Construct
        public frmDepreciationReport()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Columns take consecutive visible positions through the ref counter. In createGrid the
        /// counter starts at 0, so Date gets 0, Asset Code gets 1 and Voucher gets 9, leaving it at
        /// 10. The column Name equals the field name, so each field should be added only once.
        /// Dotted names such as FixedAsset.Code bind to a property of the nested object.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption, string captionArabic)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = AppHelper.RightToLeft ? captionArabic : caption;
            gvDepreciationReport.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            int i = 0;
            addColumn(ref i, "DepreciationDate", "Date", "التاريخ").AddDateFormat();
            addColumn(ref i, "FixedAsset.Code", "Asset Code", "كود الأصل");
            addColumn(ref i, "FixedAsset.Name", "Asset", "الأصل");
            addColumn(ref i, "Amortization.Code", "Amortization Code", "كود الإطفاء");
            addColumn(ref i, "Amortization.Name", "Amortization", "الإطفاء");
            addColumn(ref i, "DepreciationDaysNumber", "Days", "الأيام");
            GridColumn colAmount = addColumn(ref i, "DepreciationAmount", "Depreciation", "الإهلاك");
            colAmount.AddDisplayFormat_Numeric();
            // Totals the depreciation amounts of the shown rows in the grid footer.
            colAmount.AddFooterSummary(SummaryItemType.Sum, ref gvDepreciationReport);
            addColumn(ref i, "AssetNetAmount", "Net Amount", "صافي القيمة").AddDisplayFormat_Numeric();
            addColumn(ref i, "Voucher.Code", "Voucher", "السند");
            gvDepreciationReport.OptionsBehavior.Editable = false;
            gvDepreciationReport.OptionsView.ShowGroupPanel = false;
            // Only the Arabic title is set here; in left-to-right mode the title set earlier
            // stays.
            if (AppHelper.RightToLeft)
                this.Text = "تقرير الإهلاكات";
        }

        private void dgSearch()
        {
            try
            {
                _search.From = dtFrom.Value;
                _search.To = dtTo.Value;
                // When the unselected item is chosen, SelectedValue is not an ObjectKinds, so the
                // enum's default value is sent.
                _search.ObjectKind = cbObjectKind.SelectedValue is ObjectKinds ? (ObjectKinds)cbObjectKind.SelectedValue : default(ObjectKinds);
                // These fallbacks match the defaults the load handler selects, so a blank combo
                // searches the same way as a fresh form.
                _search.AssetStatuse = cbAssetStatus.SelectedValue is AssetStatuses ? (AssetStatuses)cbAssetStatus.SelectedValue : AssetStatuses.All;
                _search.DateSearch = cbDateSearch.SelectedValue is DateSearch ? (DateSearch)cbDateSearch.SelectedValue : DateSearch.DepreciationDate;
                // If this call throws, the handler below shows the error, and both _depreciations
                // and the grid keep the previous rows.
                _depreciations = _fdm.GetDepreciationReport(_search);
                gcDepreciationReport.DataSource = _depreciations;
                gvDepreciationReport.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Events
        private void frmDepreciationReport_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                // Lets the kind combo show no selection, which dgSearch turns into the enum
                // default.
                cbObjectKind.ShowUnselectedItem = true;
                cbObjectKind.EnumDataSource = typeof(ObjectKinds);
                cbAssetStatus.EnumDataSource = typeof(AssetStatuses);
                cbAssetStatus.SelectedValue = AssetStatuses.All;
                cbDateSearch.EnumDataSource = typeof(DateSearch);
                cbDateSearch.SelectedValue = DateSearch.DepreciationDate;
                // Copying the search object's own From and To makes the first search use its
                // default range. dgSearch has to come after this point because it reads every
                // combo and picker set above.
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsDepreciationReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by name, so a toolbar item whose name is not listed here does
            // nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnPrint":
                    // Passes the list exactly as the last search returned it, without the grid's
                    // column sorting, to the base form's currentObj.
                    currentObj = _depreciations;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcDepreciationReport);
                    break;
                case "btnShowCustomization":
                    // Only this branch needs its own catch, because Refresh is already covered
                    // inside dgSearch.
                    try
                    {
                        AppHelper.ShowCustomizationGridForm(gvDepreciationReport, this.Name);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
            }
        }
        #endregion
    }
}
