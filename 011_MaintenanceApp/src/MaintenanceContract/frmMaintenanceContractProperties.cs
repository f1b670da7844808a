/*
 * Maintains the list of maintenance contract properties in one form: the grid below and an editor
 * above. _current is the item in the boxes. It is either a new item from GetNew or the grid row
 * object itself, so Save writes into that row before Persist. Moving the grid focus replaces
 * _current and the boxes. Add and Delete reset _current to a new item. Every change reloads the
 * grid from the FDM.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.CommonMethods;
using Data.VO.Maintenance;
using DevExpress.XtraGrid.Columns;
using FDM.Maintenance;

namespace MaintenanceApp.MaintenanceContract
{
    /// <summary>
    /// Maintenance contract properties (kinds of contract): the list below, the selected one in the boxes above. Add starts a new one from
    /// the FDM, Save stores the one in the boxes, Delete removes the focused row.
    /// </summary>
    public partial class frmMaintenanceContractProperties : AppFormBase
    {
        MaintenanceContractPropertyFDM _fdm = new MaintenanceContractPropertyFDM();
        IList<MaintenanceContractPropertyVO> _list = new List<MaintenanceContractPropertyVO>();
        /// <summary>
        /// Never null after Load, because newItem runs at the end of Load; showCurrent reads it
        /// without a check.
        /// </summary>
        MaintenanceContractPropertyVO _current;

        public frmMaintenanceContractProperties()
        {
            InitializeComponent();
        }

        private void frmMaintenanceContractProperties_Load(object sender, EventArgs e)
        {
            try
            {
                ToolStripButton btnSave = new ToolStripButton(AppHelper.RightToLeft ? "حفظ" : "Save") { Name = "btnSave" };
                // Index 0 places Save first on the toolbar; its caption follows
                // AppHelper.RightToLeft.
                tsMain.Items.Insert(0, btnSave);
                createGrid();
                gvMain.OptionsBehavior.Editable = false;
                // Every focus change, including any caused by a reload, overwrites the boxes with
                // the focused row.
                gvMain.FocusedRowChanged += (s, a) => showFocused();
                refreshGrid();
                // This runs after refreshGrid so the form opens on a new blank item, whatever row
                // the reload focused.
                newItem();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void createGrid()
        {
            addColumn("Code", HelperName.Code);
            addColumn("LocalName", HelperName.LocalName);
            addColumn("EnglishName", HelperName.EnglishName);
            addColumn("Note", HelperName.Note);
        }

        private void addColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void refreshGrid()
        {
            MaintenanceContractPropertyFDM.Search search = new MaintenanceContractPropertyFDM.Search();
            // Only the code filter is set; the other search fields keep their defaults.
            search.Code = tsMain.Items["tbSearch"].Text;
            _list = _fdm.GetMaintenanceContractsBy(search);
            gcMain.DataSource = _list;
            gvMain.RefreshData();
        }

        private void newItem()
        {
            _current = _fdm.GetNew();
            showCurrent();
        }

        private void showFocused()
        {
            if (gvMain.FocusedRowHandle < 0) return;
            // The as cast gives null for any row that is not a property, and the next line then
            // leaves _current unchanged.
            MaintenanceContractPropertyVO row = gvMain.GetRow(gvMain.FocusedRowHandle) as MaintenanceContractPropertyVO;
            if (row == null) return;
            _current = row;
            showCurrent();
        }

        private void showCurrent()
        {
            tbCode.Text = _current.Code;
            tbLocalName.Text = _current.LocalName;
            tbEnglishName.Text = _current.EnglishName;
            tbNote.Text = _current.Note;
        }

        private void save()
        {
            // For an existing item these writes change the grid's own row object even before
            // Persist returns.
            _current.Code = tbCode.Text;
            _current.LocalName = tbLocalName.Text;
            _current.EnglishName = tbEnglishName.Text;
            _current.Note = tbNote.Text;
            string msg = _fdm.Persist(_current);
            AppHelper.ShowMessage(this, msg);
            // After the reload, _current stays the saved object unless a focus change replaces it.
            refreshGrid();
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
                        newItem();
                        break;
                    case "btnEdit":
                        showFocused();
                        break;
                    case "btnSave":
                        save();
                        break;
                    case "btnDelete":
                        // Delete acts on the focused row, not on _current, which after Add is a
                        // new unsaved item.
                        if (gvMain.FocusedRowHandle < 0) return;
                        AppHelper.ShowMessage(this, _fdm.DeleteBy((MaintenanceContractPropertyVO)gvMain.GetRow(gvMain.FocusedRowHandle)));
                        refreshGrid();
                        // A new item replaces the boxes so they do not keep showing the deleted
                        // row.
                        newItem();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        // Print only stores the current list in currentObj.
                        currentObj = _list;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            showFocused();
        }
    }
}
