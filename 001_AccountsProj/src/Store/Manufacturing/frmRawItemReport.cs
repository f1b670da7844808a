/*
 * Builds a filterable report of raw-material rows (ItemRawVO) for manufactured items, with the
 * filters in a nav-bar panel beside the grid. Loading only prepares the tool strip, lookups,
 * layout and grid columns. Rows are fetched by dgSearch, which runs on btnRefresh and after an
 * edit or a delete. dgSearch copies the filter controls into the shared _search object and asks
 * ItemFDM for matching rows. The two selection textboxes write their picked items into that same
 * object as the user chooses them.
 */
using AccountsProj.Common;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FDM.Store.Manufacturing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinControls;

namespace AccountsProj.Store.Manufacturing
{
    public partial class frmRawItemReport : AppFormBase
    {
        /// <summary>
        /// Starts as an empty list so the delete branch's Count check works before any search; each
        /// search result replaces it.
        /// </summary>
        private IList<ItemRawVO> _itemRaws = new List<ItemRawVO>();
        private FDM.Store.ItemFDM _fdm = new FDM.Store.ItemFDM();
        /// <summary>
        /// Kept for the form's lifetime, so the Item and ItemRaw set by the select handlers carry
        /// over between searches.
        /// </summary>
        private FDM.Store.InvoiceFDM.Search _search = new FDM.Store.InvoiceFDM.Search();
        /// <summary>
        /// Holds the message returned by the last delete.
        /// </summary>
        private string msg = "";

        public frmRawItemReport()
        {
            InitializeComponent();
        }

        private void frmRawItemReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Fills the group and stage lookups before any search can read their EditValue.
                tsRawItemReportInit();
                layOutControls();
                createGrid();
                InitializeSearch();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void InitializeSearch()
        {
        }

        private void createGrid()
        {
            // Column setup is shared through InvoiceHelper, which receives the view by ref.
            InvoiceHelper.createItemRawReportGrid(ref gvRawItemReport);
        }


        private void layOutControls()
        {
            // Opens the Options group, which holds the filter controls, before the grid and panel
            // are aligned.
            navBarControl.ActiveGroup = navBarGroup1;
            ExtensionMethods.AlignControlsInNavGroup(ref gcRawItemReport, ref navBarGroupControlContainer1, Height, tsRawItemReport.Height, 0);
        }
        private void tsRawItemReportInit()
        {
            tsRawItemReport.AddCustomization();
            // Hides the Delete button that the customization adds.
            tsRawItemReport.Items["btnDelete"].Visible = false;

            // The groups offered are the ones ItemFDM returns for the ManufacturingMachine store
            // kind.
            cbGroup.DataSourceIList(_fdm.getStoreGroupBy(StoreVO.Kinds.ManufacturingMachine, true));

            cbStage.DataSourceIList(_fdm.getItemRawStageBy());

        }

        /// <summary>
        /// Opens the item card of the manufactured item whose raw-material row has focus, then
        /// runs the search again so the changes show.
        /// </summary>
        private async void beginEdit()
        {
            var itemRaw = gvRawItemReport.GetRow(gvRawItemReport.FocusedRowHandle) as ItemRawVO;
            // Nothing is opened when no ItemRawVO row has focus or the row has no parent item.
            if (itemRaw?.ItemParent == null) return;
            ShowFormDialog<AccountsProj.Store.frmItem>(itemRaw.ItemParent.Id, false);
            await dgSearch();
        }

        /// <summary>
        /// Declared async void so the switch can await dgSearch, which catches its own exceptions.
        /// </summary>
        private async void tsRawItemReport_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {

                case "btnExit":
                    this.Close();
                    break;
                case "btnEdit":
                    beginEdit();
                    break;
                case "btnDelete":
                    // Nothing to delete until a search has returned rows.
                    if (_itemRaws.Count == 0)
                    {
                        return;
                    }
                    try
                    {
                        var itemIdRawVO = (ItemRawVO)gvRawItemReport.GetRow(gvRawItemReport.FocusedRowHandle);
                        // The confirmation comes before the FDM call; afterwards the returned
                        // message is shown and the search runs again.
                        itemIdRawVO.ShowDeleteConfirm();

                        msg = _fdm.Delete(itemIdRawVO);
                        AppHelper.ShowMessage(this, msg);
                      await dgSearch();

                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(this, ex);
                    }
                    break;
                case "btnPrint":
                    // Hands the current result list to the base form's shared currentObj; nothing
                    // is printed here.
                    AppFormBase.currentObj = _itemRaws;
                    break;
                case "btnPrintDefault":
                    AppHelper.ShowPrintDefault(gcRawItemReport);
                    break;
                case "btnRefresh":
                    await dgSearch();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvRawItemReport, this.Name);
                    break;
            }


        }
        /// <summary>
        /// Shows a wait animation for the whole search and closes it in finally, so a failed query
        /// does not leave it open.
        /// </summary>
        async Task dgSearch()
        { frmAnimated _frmAnimated = new frmAnimated().ShowAnimation();
            // Item and ItemRaw are cleared only when their textbox is empty; otherwise the last
            // picked item stays in _search.
            try
            {
              

                //Item
                if (string.IsNullOrEmpty(stbMainItem.Text)) _search.Item = null;

                //Raw Item
                if (string.IsNullOrEmpty(stbRawItem.Text)) _search.ItemRaw = null;

                // Only a non-empty Guid becomes a filter value; any other EditValue, such as null
                // or Guid.Empty, leaves ItemGroup null, and StageId follows the same rule.
                _search.ItemGroup = cbGroup.EditValue is Guid itemGroupId && itemGroupId != Guid.Empty ? (Guid?)itemGroupId : null;
                _search.StageId = cbStage.EditValue is Guid stageId && stageId != Guid.Empty ? (Guid?)stageId : null;
                // The awaited result replaces _itemRaws, so print and the delete check see this
                // search's rows.
                _itemRaws = await _fdm.GetItemRawsBySearch(_search);
                gcRawItemReport.DataSource = _itemRaws;
                // Expands any grouping the view has, so every row shows after rebinding.
                gvRawItemReport.ExpandAllGroups();


            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }finally
            {_frmAnimated.Close();
            }
            
        }


        private void stbMainItem_SelectClick(object sender, EventArgs e)
        {
            // Only an ItemVO result is stored; any other result keeps the previous selection in
            // _search.
            if ((sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Item) is ItemVO itemVO)
            {
                _search.Item = itemVO;
            }
        }

        private void stbRawItem_SelectClick(object sender, EventArgs e)
        {
            // Works like the main item picker but uses the Item2 selection kind and fills ItemRaw.
            if ((sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Item2) is ItemVO itemRawVO)
            {
                _search.ItemRaw = itemRawVO;
            }
        }
    }
}
