/*
 * Lets the user pick an amortization group, list that group's amortizations for a date range,
 * calculate them up to a chosen date and save them. All steps share the _amortizations list:
 * dgSearch fills it from the server, calculate replaces it with the calculated list, and endEdit
 * persists it and then reloads it. The grid is rebound after each step. Load must run first,
 * because it builds the columns and seeds the date pickers. Each step catches and shows its own
 * exception and leaves the list as it was.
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
    /// Amortizes many items at once: lists the amortizations of one group starting in the date
    /// range, the user ticks the ones to amortize (IsDepreciate), Calculate computes each one's
    /// amount (per day times the days) up to the calculation date, and Save records them with
    /// their vouchers.
    /// </summary>
    public partial class frmAmortizationDepreciationCalc : AppFormBase
    {
        #region Data
        /// <summary>
        /// Starts as an empty list, so a calculate or save before any search passes an empty list,
        /// never null.
        /// </summary>
        private IList<AmortizationVO> _amortizations = new List<AmortizationVO>();
        private AmortizationFDM _fdm = new AmortizationFDM();
        /// <summary>
        /// Reused for every search: its initial From and To become the picker defaults at Load, and
        /// dgSearch overwrites each filter field it sends.
        /// </summary>
        private AmortizationFDM.Search _search = new AmortizationFDM.Search();
        /// <summary>
        /// Set only by the group selector, and it stays set after the editor's text is cleared.
        /// </summary>
        private AmortizationVO _parent;
        #endregion

        #region Construct
        public frmAmortizationDepreciationCalc()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Post-increments visibleIndex so columns appear in call order, keeps the column read-only
        /// unless allowEdit is true, and returns it so a display format can be chained on.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption, string captionArabic, bool allowEdit = false)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            // FieldName must match an AmortizationVO property for the cell to bind.
            col.FieldName = fieldName;
            col.Caption = AppHelper.RightToLeft ? captionArabic : caption;
            col.OptionsColumn.AllowEdit = allowEdit;
            gvDepreciation.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            // Example: i starts at 0, so IsDepreciate is column 0, Code is 1, and
            // CurrentDepreciationAmount, the tenth call, is 9.
            int i = 0;
            addColumn(ref i, "IsDepreciate", "Depreciate", "إهلاك", true);
            addColumn(ref i, "Code", "Code", "الكود");
            addColumn(ref i, "Name", "Name", "الاسم");
            addColumn(ref i, "StartingDate", "Starting Date", "تاريخ البداية").AddDateFormat();
            addColumn(ref i, "Amount", "Amount", "المبلغ").AddDisplayFormat_Numeric();
            addColumn(ref i, "AccumulatedDepreciation", "Accumulated Depreciation", "مجمع الإهلاك").AddDisplayFormat_Numeric();
            addColumn(ref i, "NetAmount", "Net Amount", "صافي القيمة").AddDisplayFormat_Numeric();
            addColumn(ref i, "LastDepreciationDate", "Last Depreciation", "آخر إهلاك").AddDateFormat();
            addColumn(ref i, "DepreciationPerDay", "Per Day", "لليوم").AddDisplayFormat_Numeric();
            addColumn(ref i, "CurrentDepreciationAmount", "Current Depreciation", "الإهلاك الحالي").AddDisplayFormat_Numeric();
            // The view is editable, but only IsDepreciate allows edits, so the tick box is the
            // only value a user can change.
            gvDepreciation.OptionsBehavior.Editable = true;
            gvDepreciation.OptionsView.ShowGroupPanel = false;
            if (AppHelper.RightToLeft)
                this.Text = "احتساب الإطفاءات";
        }

        /// <summary>
        /// The list is read whole (with each amortization's depreciations), because the
        /// calculation and the save work on the amortizations themselves. Stopped ones are left
        /// out, since the calculation refuses them.
        /// </summary>
        private void dgSearch()
        {
            try
            {
                // A blank editor empties the grid even while _parent still holds an earlier pick.
                if (_parent == null || string.IsNullOrWhiteSpace(stbParent.Text))
                {
                    _amortizations = new List<AmortizationVO>();
                }
                else
                {
                    // Code is reset on every search, since the shared search object would
                    // otherwise keep whatever it held.
                    _search.Code = "";
                    _search.ParentId = _parent.Id;
                    _search.From = dtFrom.Value;
                    _search.To = dtTo.Value;
                    // Only the calculation date is cut to its date part; From and To keep any time
                    // they carry.
                    _search.CalcTo = dtCalcTo.Value.Date;
                    _search.AssetStatuse = AssetStatuses.ExcludeIsStopped;
                    _amortizations = _fdm.GetAmortizationBy(_search);
                }
                gcDepreciation.DataSource = _amortizations;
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
                // Commits the cell being edited, so a tick just clicked is already in the list
                // that is passed on.
                gvDepreciation.CloseEditor();
                _amortizations = _fdm.GetForDepreciationCalc(_amortizations, dtCalcTo.Value.Date);
                // The returned list replaces the shown one; if the call throws, the previous list
                // stays bound.
                gcDepreciation.DataSource = _amortizations;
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
                // Commits a pending tick before the list is persisted.
                gvDepreciation.CloseEditor();
                AppHelper.ShowMessage(this, _fdm.Persist(_amortizations));
                // The reload shows the stored state and drops the calculated values. If Persist
                // throws, no reload happens and the calculated list stays on screen.
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        #endregion

        #region Events
        private void frmAmortizationDepreciationCalc_Load(object sender, EventArgs e)
        {
            try
            {
                tsDepreciation.HideNavigation();
                // Columns are built before the first bind, so the grid already has them when the
                // list arrives.
                createGrid();
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                dtCalcTo.Value = DateTime.Today;
                if (AppHelper.RightToLeft)
                    btnCalculate.Text = "احتساب";
                // With no group chosen yet, this binds an empty list.
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsDepreciation_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Items are matched by name, and any other item is ignored.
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
                    // Only hands the current list to the base form's currentObj; nothing is
                    // printed here.
                    currentObj = _amortizations;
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
            // Whatever the selection returns replaces _parent. A null result makes the following
            // dgSearch show an empty list.
            _parent = (sender as WinButtonEdit).ShowEntitySelect<AmortizationVO>(frmServerSelect.Kinds.AmortizationMain);
            dgSearch();
        }
        #endregion
    }
}
