/*
 * Shows amortization records in a read-only grid, filtered by the code typed in the toolbar and by
 * an optional group picked in the parent box. dgSearch builds the search from those two controls,
 * fetches the list through _fdm and rebinds the grid. It runs on load, after a group is picked, on
 * Refresh, and after every add, edit or delete call returns, so the list is always read back from
 * storage after a change. The record to open travels through the shared AppHelper values rather
 * than through parameters, so they must be set before each dialog call.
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
    /// Lists the amortizations (items) that match the toolbar search, under the group chosen in
    /// the parent box or under every group when it is empty. Add and edit open frmAmortization,
    /// which reads the record from AppHelper.Id and the group of a new one from AppHelper.Obj.
    /// </summary>
    public partial class frmAmortizationIndex : AppFormBase
    {
        #region Data
        /// <summary>
        /// Starts empty so that printing before any successful search finds no rows instead of
        /// null.
        /// </summary>
        private IList<AmortizationVO> _amortizations = new List<AmortizationVO>();
        private AmortizationFDM _fdm = new AmortizationFDM();
        /// <summary>
        /// Reused for every search. dgSearch overwrites both Code and ParentId each time, so no
        /// filter carries over from an earlier search.
        /// </summary>
        private AmortizationFDM.Search _search = new AmortizationFDM.Search();
        /// <summary>
        /// The last group returned by the picker. It is not reset when the box text is cleared,
        /// which is why the search and the Add button also check stbParent.Text.
        /// </summary>
        private AmortizationVO _parent;
        #endregion

        #region Construct
        public frmAmortizationIndex()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// The ref counter gives each column the next visible position. createGrid starts it at 0,
        /// so Code is 0 and Note is 9. The column Name equals the field name, and Parent.Name binds
        /// to the nested group's name.
        /// </summary>
        private GridColumn addColumn(ref int visibleIndex, string fieldName, string caption, string captionArabic)
        {
            GridColumn col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = AppHelper.RightToLeft ? captionArabic : caption;
            gvAmortization.Columns.Add(col);
            return col;
        }

        private void createGrid()
        {
            int i = 0;
            addColumn(ref i, "Code", "Code", "الكود");
            addColumn(ref i, "Name", "Name", "الاسم");
            addColumn(ref i, "Parent.Name", "Group", "المجموعة");
            addColumn(ref i, "StartingDate", "Starting Date", "تاريخ البداية").AddDateFormat();
            addColumn(ref i, "DepreciateToDate", "Depreciate To", "الإطفاء حتى").AddDateFormat();
            addColumn(ref i, "Amount", "Amount", "المبلغ").AddDisplayFormat_Numeric();
            addColumn(ref i, "AccumulatedDepreciation", "Accumulated Depreciation", "مجمع الإطفاء").AddDisplayFormat_Numeric();
            addColumn(ref i, "NetAmount", "Net Amount", "صافي القيمة").AddDisplayFormat_Numeric();
            addColumn(ref i, "LastDepreciationDate", "Last Depreciation", "آخر إطفاء").AddDateFormat();
            addColumn(ref i, "Note", "Note", "ملاحظات");
            gvAmortization.OptionsBehavior.Editable = false;
            // The auto-filter row filters only what the view shows; _amortizations still holds
            // every fetched row.
            gvAmortization.OptionsView.ShowAutoFilterRow = true;
            gvAmortization.OptionsView.ShowGroupPanel = false;
            if (AppHelper.RightToLeft)
                this.Text = "الإطفاءات";
        }

        private void dgSearch()
        {
            try
            {
                // The toolbar must contain an item named tbSearch. Its text, even when empty,
                // becomes the code filter.
                _search.Code = tsAmortization.Items["tbSearch"].Text;
                // Guid.Empty means no group filter. For example, after picking group G and then
                // clearing the box, _parent is still G, but the empty text sends Guid.Empty.
                _search.ParentId = (_parent != null && !string.IsNullOrWhiteSpace(stbParent.Text)) ? _parent.Id : Guid.Empty;
                _amortizations = _fdm.GetBy(_search);
                gcAmortization.DataSource = _amortizations;
                gvAmortization.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// The rows of the list are built from a few columns only, so the record is opened by its
        /// Id and frmAmortization loads it whole.
        /// </summary>
        private void beginEdit()
        {
            // A negative handle means no data row is focused, for example in an empty grid, so
            // nothing opens.
            if (gvAmortization.FocusedRowHandle < 0) return;
            AppHelper.Id = ((AmortizationVO)gvAmortization.GetRow(gvAmortization.FocusedRowHandle)).Id;
            ShowFormDialog<frmAmortization>();
        }
        #endregion

        #region Events
        /// <summary>
        /// createGrid must run before the first search so the columns exist when the list is bound.
        /// Load runs once per form, so the columns are never added twice.
        /// </summary>
        private void frmAmortizationIndex_Load(object sender, EventArgs e)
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

        private void tsAmortization_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnAdd":
                    // Both shared values are set before the dialog opens. A cleared parent box
                    // sends null even while _parent still holds a group.
                    AppHelper.Id = Guid.Empty;
                    AppHelper.Obj = string.IsNullOrWhiteSpace(stbParent.Text) ? null : _parent;
                    ShowFormDialog<frmAmortization>(null, true);
                    // Reloads afterwards so a newly saved record appears in the list.
                    dgSearch();
                    break;
                case "btnEdit":
                    beginEdit();
                    dgSearch();
                    break;
                case "btnDelete":
                    // With no focused row, this return leaves the whole handler, so nothing is
                    // deleted or reloaded.
                    if (gvAmortization.FocusedRowHandle < 0) return;
                    try
                    {
                        // The focused row is fetched again by its Id so that Delete receives the
                        // stored record. The message that Delete returns is shown and the list
                        // reloaded. If either call throws, the error is shown and the list keeps
                        // its old rows.
                        AmortizationVO amortization = _fdm.GetById(((AmortizationVO)gvAmortization.GetRow(gvAmortization.FocusedRowHandle)).Id);
                        AppHelper.ShowMessage(this, _fdm.Delete(amortization));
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
                    currentObj = _amortizations;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcAmortization);
                    break;
                case "btnRefresh":
                    dgSearch();
                    break;
            }
        }

        private void stbParent_SelectClick(object sender, EventArgs e)
        {
            // The picker is limited to AmortizationMain entries. Whatever it returns replaces
            // _parent, and the list is searched again straight away.
            _parent = (sender as WinButtonEdit).ShowEntitySelect<AmortizationVO>(frmServerSelect.Kinds.AmortizationMain);
            dgSearch();
        }

        /// <summary>
        /// Behaves exactly like the Edit button: it opens the focused record, then reloads.
        /// </summary>
        private void gvAmortization_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
            dgSearch();
        }
        #endregion
    }
}
