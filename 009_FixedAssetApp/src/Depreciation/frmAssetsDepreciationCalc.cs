/*
 * Lets the user pick a fixed-asset group, list its assets for a purchase-date range, calculate
 * their depreciation up to a chosen date and save it. The _fixedAssets list carries the state
 * through every step. dgSearch loads it, calculate swaps in the calculated list, and endEdit
 * persists it and then reloads from the server. The grid is rebound each time. Load has to run
 * first, so that the columns exist and the pickers hold their defaults. Errors are caught in each
 * step and shown, and the list is left untouched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data.VO.FixedAsset;
using DevExpress.XtraGrid.Columns;
using FDM.FixedAsset;
using WinControls;

namespace FixedAssetApp.Depreciation
{
    /// <summary>
    /// Depreciates many fixed assets at once: lists the assets of one group bought in the date
    /// range, the user ticks the ones to depreciate (IsDepreciate), Calculate computes each one's
    /// depreciation up to the calculation date, and Save records them with their vouchers.
    /// </summary>
    public partial class frmAssetsDepreciationCalc : AppFormBase
    {
        #region Data
        /// <summary>
        /// Initialised empty, so calculating or saving before a search passes an empty list rather
        /// than null.
        /// </summary>
        private IList<FixedAssetVO> _fixedAssets = new List<FixedAssetVO>();
        private FixedAssetFDM _fdm = new FixedAssetFDM();
        /// <summary>
        /// Shared by all searches; its starting From and To seed the pickers at Load.
        /// </summary>
        private FixedAssetFDM.Search _search = new FixedAssetFDM.Search();
        /// <summary>
        /// Changed only by the group selector, and it survives clearing the editor's text.
        /// </summary>
        private FixedAssetVO _parent;
        #endregion

        #region Construct
        public frmAssetsDepreciationCalc()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each call takes the current visibleIndex and then advances it, so columns are ordered by
        /// call. Only allowEdit true makes a column editable. The column is returned so a format
        /// can be chained.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption, string captionArabic, bool allowEdit = false)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            // FieldName has to match a FixedAssetVO property for binding.
            col.FieldName = fieldName;
            col.Caption = AppHelper.RightToLeft ? captionArabic : caption;
            col.OptionsColumn.AllowEdit = allowEdit;
            gvDepreciation.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            // Example: nine calls give visible indexes 0 to 8, with IsDepreciate first and
            // CurrentDepreciationAmount last.
            int i = 0;
            addColumn(ref i, "IsDepreciate", "Depreciate", "إهلاك", true);
            addColumn(ref i, "Code", "Code", "الكود");
            addColumn(ref i, "Name", "Name", "الاسم");
            addColumn(ref i, "PurchaseDate", "Purchase Date", "تاريخ الشراء").AddDateFormat();
            addColumn(ref i, "Amount", "Amount", "المبلغ").AddDisplayFormat_Numeric();
            addColumn(ref i, "AccumulatedDepreciation", "Accumulated Depreciation", "مجمع الإهلاك").AddDisplayFormat_Numeric();
            addColumn(ref i, "NetAmount", "Net Amount", "صافي القيمة").AddDisplayFormat_Numeric();
            addColumn(ref i, "LastDepreciationDate", "Last Depreciation", "آخر إهلاك").AddDateFormat();
            addColumn(ref i, "CurrentDepreciationAmount", "Current Depreciation", "الإهلاك الحالي").AddDisplayFormat_Numeric();
            // Editing is on for the view, yet only the IsDepreciate column accepts changes.
            gvDepreciation.OptionsBehavior.Editable = true;
            gvDepreciation.OptionsView.ShowGroupPanel = false;
            if (AppHelper.RightToLeft)
                this.Text = "احتساب إهلاك الأصول";
        }

        /// <summary>
        /// The list is read whole (with each asset's depreciations), because the calculation and
        /// the save work on the assets themselves. Sold assets are left out, since the calculation
        /// refuses them.
        /// </summary>
        private void dgSearch()
        {
            try
            {
                // An empty editor gives an empty grid, even while an earlier group is still held
                // in _parent.
                if (_parent == null || string.IsNullOrWhiteSpace(stbParent.Text))
                {
                    _fixedAssets = new List<FixedAssetVO>();
                }
                else
                {
                    // Each filter field is set anew, because _search keeps values between
                    // searches. Unlike the amortization form, no calculation date is sent.
                    _search.Code = "";
                    _search.ParentId = _parent.Id;
                    _search.From = dtFrom.Value;
                    _search.To = dtTo.Value;
                    _search.AssetStatuse = AssetStatuses.ExcludeIsSold;
                    _fixedAssets = _fdm.GetByForReport(_search);
                }
                gcDepreciation.DataSource = _fixedAssets;
                gvDepreciation.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void calculate()
        {
            try
            {
                // Pushes the open cell's value into the list, so the latest tick counts.
                gvDepreciation.CloseEditor();
                _fixedAssets = _fdm.GetForDepreciationCalc(_fixedAssets, dtCalcTo.Value.Date);
                // Rebinds to the list the call returned; an exception leaves the old list in
                // place.
                gcDepreciation.DataSource = _fixedAssets;
                gvDepreciation.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void endEdit()
        {
            try
            {
                // Commits the open cell so a last tick is saved.
                gvDepreciation.CloseEditor();
                AppHelper.ShowMessage(this, _fdm.Persist(_fixedAssets));
                // Runs only after Persist returns, and replaces the calculated list with the
                // stored one. A thrown error skips it and keeps the calculated values visible.
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Events
        private void frmAssetsDepreciationCalc_Load(object sender, EventArgs e)
        {
            try
            {
                tsDepreciation.HideNavigation();
                // The columns must exist before the first binding.
                createGrid();
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                // The calculation date defaults to today, and the range to the search defaults.
                dtCalcTo.Value = DateTime.Today;
                if (AppHelper.RightToLeft)
                    btnCalculate.Text = "احتساب";
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's name; unknown names do nothing.
        /// </summary>
        private void tsDepreciation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnSave":
                    endEdit();
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
                case "btnPrint":
                    // Passes the list to the base form's currentObj and does nothing more here.
                    currentObj = _fixedAssets;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcDepreciation);
                    break;
            }
        }

        private void btnCalculate_Click(object sender, EventArgs e)
        {
            calculate();
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // The selection result becomes _parent, and the list is reloaded at once; a null
            // result empties the grid.
            _parent = (sender as WinButtonEdit).ShowEntitySelect<FixedAssetVO>(frmServerSelect.Kinds.FixedAssetMain);
            dgSearch();
        }
        #endregion
    }
}
