/*
 * Shows fixed assets in a read-only grid, filtered by the code typed in the toolbar and by an
 * optional group picked in the parent box. dgSearch turns those two controls into a search whose
 * Ids list holds at most the group's Id, fetches the assets through _fdm and rebinds the grid. It
 * runs on load, after a group is picked, on Refresh, and after every add, edit or delete call
 * returns, so the list is read back from storage after each change. The record to open is handed
 * over through the shared AppHelper values, so they are set just before each dialog call.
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

namespace FixedAssetApp
{
    /// <summary>
    /// Lists the fixed assets (leaves) that match the toolbar search, under the group chosen in
    /// the parent box or under every group when it is empty. Add and edit open frmFixedAsset,
    /// which reads the record from AppHelper.Id and the group of a new asset from AppHelper.Obj.
    /// </summary>
    public partial class frmFixedAssetIndex : AppFormBase
    {
        #region Data
        /// <summary>
        /// Starts empty so that printing before any successful search finds no rows instead of
        /// null.
        /// </summary>
        private IList<FixedAssetVO> _fixedAssets = new List<FixedAssetVO>();
        private FixedAssetFDM _fdm = new FixedAssetFDM();
        /// <summary>
        /// Reused for the life of the form. Its Ids collection keeps its contents between searches,
        /// so dgSearch must empty it every time.
        /// </summary>
        private FixedAssetFDM.Search _search = new FixedAssetFDM.Search();
        /// <summary>
        /// The last group returned by the picker. It stays set after the box text is cleared, so
        /// every use also checks stbParent.Text.
        /// </summary>
        private FixedAssetVO _parent;
        #endregion

        #region Construct
        public frmFixedAssetIndex()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The ref counter gives each column the next visible position. createGrid starts it at 0,
        /// so Code is 0 and Last Depreciation is 8, leaving the counter at 9. The column Name
        /// equals the field name, and Parent.Name binds to the nested group's name.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption, string captionArabic)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = AppHelper.RightToLeft ? captionArabic : caption;
            gvFixedAsset.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            int i = 0;
            addColumn(ref i, "Code", "Code", "الكود");
            addColumn(ref i, "Name", "Name", "الاسم");
            addColumn(ref i, "Parent.Name", "Group", "المجموعة");
            addColumn(ref i, "PurchaseDate", "Purchase Date", "تاريخ الشراء").AddDateFormat();
            addColumn(ref i, "Amount", "Amount", "المبلغ").AddDisplayFormat_Numeric();
            // The annual percentage gets no numeric display format, so its raw value is shown.
            addColumn(ref i, "DepreciationAnnualPercentage", "Annual %", "النسبة السنوية");
            addColumn(ref i, "AccumulatedDepreciation", "Accumulated Depreciation", "مجمع الإهلاك").AddDisplayFormat_Numeric();
            addColumn(ref i, "NetAmount", "Net Amount", "صافي القيمة").AddDisplayFormat_Numeric();
            addColumn(ref i, "LastDepreciationDate", "Last Depreciation", "آخر إهلاك").AddDateFormat();
            gvFixedAsset.OptionsBehavior.Editable = false;
            // The auto-filter row filters only the view; _fixedAssets still holds every fetched
            // row.
            gvFixedAsset.OptionsView.ShowAutoFilterRow = true;
            gvFixedAsset.OptionsView.ShowGroupPanel = false;
            if (AppHelper.RightToLeft)
                this.Text = "الأصول الثابتة";
        }

        private void dgSearch()
        {
            try
            {
                // The toolbar must contain an item named tbSearch. Its text, even when empty,
                // becomes the code filter.
                _search.Code = tsFixedAsset.Items["tbSearch"].Text;
                // Without this Clear, picking group A and then group B would leave A's Id in the
                // list beside B's.
                _search.Ids.Clear();
                // An empty box adds nothing, which searches every group even while _parent still
                // holds the last pick.
                if (_parent != null && !string.IsNullOrWhiteSpace(stbParent.Text))
                    _search.Ids.Add(_parent.Id);
                _fixedAssets = _fdm.GetBy(_search);
                gcFixedAsset.DataSource = _fixedAssets;
                gvFixedAsset.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The rows of the list are built from a few columns only, so the record is opened by its
        /// Id and frmFixedAsset loads it whole.
        /// </summary>
        private void beginEdit()
        {
            // A negative handle means no data row is focused, for example in an empty grid, so
            // nothing opens.
            if (gvFixedAsset.FocusedRowHandle < 0) return;
            AppHelper.Id = ((FixedAssetVO)gvFixedAsset.GetRow(gvFixedAsset.FocusedRowHandle)).Id;
            ShowFormDialog<frmFixedAsset>();
        }
        #endregion

        #region Events
        /// <summary>
        /// The columns are built before the first search binds the list. Load runs once per form,
        /// so the columns are never added twice.
        /// </summary>
        private void frmFixedAssetIndex_Load(object sender, EventArgs e)
        {
            try
            {
                createGrid();
                dgSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void tsFixedAsset_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // Guid.Empty is set together with the group before the dialog opens. A cleared
                    // parent box sends null even while _parent still holds a group.
                    AppHelper.Id = Guid.Empty;
                    AppHelper.Obj = string.IsNullOrWhiteSpace(stbParent.Text) ? null : _parent;
                    ShowFormDialog<frmFixedAsset>(null, true);
                    // Reloads afterwards so a newly saved asset appears in the list.
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    dgSearch();
                    break;
                case "btnDelete":
                    // With no focused row, this return leaves the whole handler, so nothing is
                    // deleted or reloaded.
                    if (gvFixedAsset.FocusedRowHandle < 0) return;
                    try
                    {
                        // The focused row is fetched again by its Id so that Delete receives the
                        // stored record. The message Delete returns is shown and the list
                        // reloaded. If either call throws, the error is shown and the old rows
                        // stay.
                        FixedAssetVO fixedAsset = _fdm.GetById(((FixedAssetVO)gvFixedAsset.GetRow(gvFixedAsset.FocusedRowHandle)).Id);
                        AppHelper.ShowMessage(this, _fdm.Delete(fixedAsset));
                        dgSearch();
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Passes the full fetched list, ignoring any auto-filter row entries, to the
                    // base form's currentObj.
                    currentObj = _fixedAssets;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcFixedAsset);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // The picker is limited to FixedAssetMain entries. Its result replaces _parent, and
            // the list is searched again at once.
            _parent = (sender as WinButtonEdit).ShowEntitySelect<FixedAssetVO>(frmServerSelect.Kinds.FixedAssetMain);
            dgSearch();
        }

        /// <summary>
        /// Behaves exactly like the Edit button: it opens the focused asset, then reloads.
        /// </summary>
        private void gvFixedAsset_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
            dgSearch();
        }
        #endregion
    }
}
