/*
 * Lists the maintenance modules of one type in a read-only grid and lets the user add, edit,
 * delete, refresh or print them from the toolbar. ShowIndex has to run first: it sets _moduleType,
 * which both the grid query and the item form receive, and then opens the form. Load builds the
 * columns in code and fills the grid from _fdm.GetBy, filtered by the toolbar's search text. Add,
 * Edit and double-click hand off to frmMaintenanceModuleItem, while Delete and Refresh query again
 * so the grid matches the server.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using DevExpress.XtraGrid.Columns;
using Data.VO.Maintenance;
using FDM.Maintenance;

namespace MaintenanceApp.MaintenanceModules
{
    /// <summary>
    /// Maintenance modules of one type (kinds, elements, parts, models, defects), opened by ShowIndex;
    /// Add and Edit open frmMaintenanceModuleItem for that type.
    /// </summary>
    public partial class frmMaintenanceModuleIndex : AppFormBase
    {
        MaintenancekindFDM _fdm = new MaintenancekindFDM();
        IList<MaintenanceModuleVO> _list = new List<MaintenanceModuleVO>();
        /// <summary>
        /// Only ShowIndex sets this, so if the form is opened any other way it keeps the enum's
        /// default value.
        /// </summary>
        MaintenanceModuleVO.ModuleTypes _moduleType;

        public frmMaintenanceModuleIndex()
        {
            InitializeComponent();
        }

        private void frmMaintenanceModuleIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before data is bound, and the grid is made read-only so
                // double-click opens the item form instead of editing a cell.
                createGrid();
                gvMain.OptionsBehavior.Editable = false;
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            addColumn("Code", HelperName.Code);
            addColumn("Name", HelperName.Name);
            // The nested field path shows the parent module's name, and its caption is a literal
            // rather than a HelperName value.
            addColumn("Parent.Name", "Parent");
            addColumn("NodeType", HelperName.Type);
            addColumn("Note", HelperName.Note);
        }

        private void addColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            // Each column goes after those already added, so the order of the calls in createGrid
            // is the display order.
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void refreshGrid()
        {
            // The search text is read from the toolbar item named tbSearch, so that item has to
            // exist.
            _list = _fdm.GetBy(tsMain.Items["tbSearch"].Text, _moduleType);
            gcMain.DataSource = _list;
            gvMain.RefreshData();
        }

        private void tsMain_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        // The new module starts without a parent; the item form picks one.
                        new frmMaintenanceModuleItem().ShowItem(_moduleType, null, Guid.Empty);
                        break;
                    case "btnEdit":
                        openFocused();
                        break;
                    case "btnDelete":
                        // A negative handle means no row is focused, for example when the grid is
                        // empty, so nothing is deleted.
                        if (gvMain.FocusedRowHandle < 0) return;
                        // The message shown is whatever Delete returns, and the grid is queried
                        // again afterwards.
                        AppHelper.ShowMessage(this, _fdm.Delete((MaintenanceModuleVO)gvMain.GetRow(gvMain.FocusedRowHandle)));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        // Print only puts the loaded list in currentObj for the base form.
                        currentObj = _list;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Opens the index for the modules of moduleType in the main window.
        /// </summary>
        public void ShowIndex(MaintenanceModuleVO.ModuleTypes moduleType)
        {
            // This has to be set before OpenForm, because showing the form runs Load, and Load
            // queries with this type.
            _moduleType = moduleType;
            Text = Data.DAO.Commons.DataHelper.GetDescriptionResource(moduleType);
            OpenForm(this);
        }

        private void openFocused()
        {
            if (gvMain.FocusedRowHandle < 0) return;
            MaintenanceModuleVO row = (MaintenanceModuleVO)gvMain.GetRow(gvMain.FocusedRowHandle);
            // The row's parent and id go along, so the item form opens this module under its own
            // parent.
            new frmMaintenanceModuleItem().ShowItem(_moduleType, row.Parent, row.Id);
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            openFocused();
        }
    }
}
