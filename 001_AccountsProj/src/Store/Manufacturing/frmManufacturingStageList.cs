/*
 * Shows manufacturing stages in a read-only grid, with add, edit, delete, refresh and grid layout
 * driven from its tool strip. On load the grid columns are built and the saved layout is restored.
 * The list is then fetched from ManufacturingStageFDM and bound, and the tool strip customization
 * is added. Add and edit open frmManufacturingStage and reload the grid afterwards. Delete goes
 * through the same FDM and shows the message it returns. The column layout is saved under the
 * form's Name on closing, the same key used to restore it.
 */
using AccountsProj.Common;
using AppServer.BaseForm;
using Data.VO.Store.Manufacturing;
using FDM.Store.Manufacturing;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using WinControls;

namespace AccountsProj.Store.Manufacturing
{
    public partial class frmManufacturingStageList : AppFormBase
    {

        /// <summary>
        /// Data access used both to load the list and to delete a stage.
        /// </summary>
        private ManufacturingStageFDM _fdm = new ManufacturingStageFDM();
        /// <summary>
        /// The last fetched list; it is both the grid's data source and the object btnPrint stores
        /// in currentObj.
        /// </summary>
        private IList<ManufacturingStageVO> _manufacturingStageList;


        public frmManufacturingStageList()
        {
            InitializeComponent();
        }

        private void frmManufacturingStageList_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns are created before the first refresh, so the bound list's Code and Name
                // fields have columns to appear in.
                createGrid();
                refreshGrid();
                tsItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        private void tsManufacturingStageList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Dispatches on the clicked item's Name, so the cases must match the names of the tool
            // strip's buttons; any other name does nothing.
            switch (e.ClickedItem.Name)
            {
                case "btnExit": Close(); break;
                case "btnAdd": manufacturingStageAdd(); break;
                case "btnEdit": manufacturingStageEdit(); break;
                case "btnDelete": manufacturingStageDelete(); break;
                case "btnImport":
                    break;
                // Only stores the loaded list in the base form's currentObj; nothing is printed
                // here.
                case "btnPrint": currentObj = _manufacturingStageList; break;
                case "btnRefresh": refreshGrid(); break;
                case "btnPrintDefault": AppHelper.ShowPrintDefault(gcManufacturingStage); break;
                case "btnShowCustomization": AppHelper.ShowCustomizationGridForm(gvManufacturingStage, Name); break;
            }
        }
        private void tsItems()
        {
            tsManufacturingStageList.AddCustomization();
        }

        private void createGrid()
        {
            int visibleIndex = 0;
            var column = new DevExpress.XtraGrid.Columns.GridColumn();

            column.VisibleIndex = visibleIndex++;
            column.Name = nameof(ManufacturingStageVO.Code);
            column.FieldName = nameof(ManufacturingStageVO.Code);
            column.Caption = Data.CommonMethods.HelperName.Code;
            // Width scales with the grid's width at load time: an 800-pixel grid gives
            // Convert.ToInt32(16.0) = 16. The Name column keeps the default width.
            column.Width = Convert.ToInt32(gcManufacturingStage.Width * 0.02);
            gvManufacturingStage.Columns.Add(column);


            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = visibleIndex++;
            column.Name = nameof(ManufacturingStageVO.Name);
            column.FieldName = nameof(ManufacturingStageVO.Name);
            column.Caption = Data.CommonMethods.HelperName.Name;
            gvManufacturingStage.Columns.Add(column);


            gvManufacturingStage.OptionsBehavior.Editable = false;
            gvManufacturingStage.OptionsView.ShowAutoFilterRow = true;
            gvManufacturingStage.OptionsView.ShowGroupPanel = false;

            // Runs after the columns are added and the options are set, so the layout saved under
            // Name is applied on top of them.
            AppHelper.RestoreLayoutFromXml(gvManufacturingStage, Name);
        }
        private void manufacturingStageAdd()
        {
            // Passes Guid.Empty as the id, whereas edit passes the focused row's Id; the grid is
            // reloaded once ShowForm returns.
            new frmManufacturingStage().ShowForm(Guid.Empty);
            refreshGrid();
        }
        private void manufacturingStageEdit()
        {
            // Negative row handles are not data rows (the auto filter row shown above the data is
            // one), so nothing is edited unless a real row has focus.
            if (gvManufacturingStage.FocusedRowHandle < 0)
            {
                return;
            }
            new frmManufacturingStage().ShowForm(((ManufacturingStageVO)gvManufacturingStage.GetRow(gvManufacturingStage.FocusedRowHandle)).Id);
            refreshGrid();
        }
        private void manufacturingStageDelete()
        {
            try
            {
                if (gvManufacturingStage.FocusedRowHandle < 0)
                {
                    return;
                }
                // The FDM returns the text to show, and the grid is reloaded before that text
                // appears.
                string msg = _fdm.Delete((ManufacturingStageVO)gvManufacturingStage.GetRow(gvManufacturingStage.FocusedRowHandle));
                refreshGrid();
                AppHelper.ShowMessage(this, msg);
            }
            catch (Exception dbex)
            {
                AppHelper.ShowException(this, dbex);
            }
        }
        private void refreshGrid()
        {
            try
            {
                // Replaces the cached list and rebinds it; if the fetch fails, the old list and
                // binding stay and the error is shown.
                _manufacturingStageList = _fdm.GetManufacturingStagesBy(string.Empty);
                gcManufacturingStage.DataSource = _manufacturingStageList;
                gvManufacturingStage.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Saves the column layout under Name, the key createGrid restores from, even if a
            // FormClosing handler set e.Cancel.
            AppHelper.SaveLayoutToXml(gvManufacturingStage, Name);
        }
    }
}
