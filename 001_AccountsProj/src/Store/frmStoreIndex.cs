/*
 * Shows the records of the kind in _Kind in a read-only grid, filtered by the toolbar's tbSearch
 * text. refreshGrid is the one place that reloads data, and it runs again after every dialog or
 * delete so the grid matches the database. focusedStore supplies the row that edit, delete and add
 * work on. Edit and double-click share beginEdit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Store;
using FDM.Store;

namespace AccountsProj.Store
{
    /// <summary>
    /// Lists the stores or the item groups, as the static _Kind says; add and edit open
    /// frmStoreItem, and the grid is reloaded after it closes.
    /// </summary>
    public partial class frmStoreIndex : AppFormBase
    {
        /// <summary>
        /// Set by the dispatcher before the form opens; frmStoreItem reads it for a new record.
        /// </summary>
        public static StoreVO.Kinds _Kind = StoreVO.Kinds.Store;

        StoreFDM _fdm = new StoreFDM();
        StoreFDM.Search _search = new StoreFDM.Search();
        IList<StoreVO> _list = new List<StoreVO>();

        public frmStoreIndex()
        {
            InitializeComponent();
        }

        private void frmStoreIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // The title is the enum name of _Kind, so one form class serves each kind.
                this.Text = _Kind.ToString();
                refreshGrid();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void refreshGrid()
        {
            // The search code comes from the toolbar's tbSearch item; an empty box is passed on as
            // an empty code.
            _search.Code = tsIndex.Items["tbSearch"].Text;
            _list = _fdm.GetMainBy(_search, _Kind);
            gcIndex.DataSource = _list;
            // Columns are rebuilt from the bound objects on each reload and then sized to their
            // content.
            gvIndex.PopulateColumns();
            gvIndex.BestFitColumns();
        }

        StoreVO focusedStore()
        {
            // A negative handle means no data row is focused, for example on an empty grid.
            if (gvIndex.FocusedRowHandle < 0) return null;
            return gvIndex.GetRow(gvIndex.FocusedRowHandle) as StoreVO;
        }

        void beginEdit()
        {
            StoreVO store = focusedStore();
            if (store == null) return;
            // The false flag opens the dialog for editing the given store; Add passes true.
            ShowFormDialog<frmStoreItem>(store, false);
            refreshGrid();
        }

        private void tsIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnAdd":
                        // The focused row is handed over as the parent of the new record.
                        ShowFormDialog<frmStoreItem>(focusedStore(), true);
                        refreshGrid();
                        break;
                    case "btnEdit":
                        beginEdit();
                        break;
                    case "btnDelete":
                        StoreVO store = focusedStore();
                        if (store == null) return;
                        if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                        // Runs only after the user answers Yes, and the grid is then reloaded so
                        // the deleted row disappears.
                        AppHelper.ShowMessage(this, _fdm.Delete(store));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        // The list currently shown is handed on through the static currentObj;
                        // nothing is printed here.
                        AppFormBase.currentObj = _list;
                        break;
                    case "btnPrintDefault":
                        AppHelper.ShowPrintDefault(gcIndex);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gvIndex_DoubleClick(object sender, EventArgs e)
        {
            beginEdit();
        }
    }
}
