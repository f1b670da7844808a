/*
 * Lists contract cancellations found by the FDM for a date range and the toolbar's search text.
 * The grid's columns are built in code and it is made read-only. Add, Edit and double-click open
 * frmContractCancel through ShowFormDialog and reload the list afterwards. Delete goes by the
 * focused row's Id. _list holds the last result, which also backs the grid and the Print button.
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

namespace MaintenanceApp.MaintenanceContract
{
    /// <summary>
    /// Contract cancellations of the chosen period; Add and Edit open frmContractCancel.
    /// </summary>
    public partial class frmContractCancelList : AppFormBase
    {
        ContractCancelFDM _fdm = new ContractCancelFDM();
        ContractCancelFDM.Search _search = new ContractCancelFDM.Search();
        /// <summary>
        /// Replaced on every refreshGrid; the grid is bound to this same list.
        /// </summary>
        IList<ContractCancelVO> _list = new List<ContractCancelVO>();

        public frmContractCancelList()
        {
            InitializeComponent();
        }

        private void frmContractCancelList_Load(object sender, EventArgs e)
        {
            try
            {
                // The date boxes start from the search object's From and To values, while
                // refreshGrid later writes DateFrom and DateTo.
                dtFrom.Value = _search.From;
                dtTo.Value = _search.To;
                createGrid();
                // Rows are only opened in the editor form and never edited in the grid.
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
            addColumn("Number", HelperName.Number);
            addColumn("CanceledDate", HelperName.CanceledDate);
            // The dotted field name binds the grid to the Code of the nested contract object.
            addColumn("MaintenanceContract.Code", HelperName.Code);
            addColumn("Note", HelperName.Note);
        }

        private void addColumn(string fieldName, string caption)
        {
            GridColumn col = new GridColumn();
            col.Name = fieldName;
            col.FieldName = fieldName;
            col.Caption = caption;
            // Each new column gets the current count as its position, so the order of the calls
            // fixes the layout: Code is 0, and Note, added fifth, is 4.
            col.VisibleIndex = gvMain.Columns.Count;
            gvMain.Columns.Add(col);
        }

        private void refreshGrid()
        {
            _search.DateFrom = dtFrom.Value;
            _search.DateTo = dtTo.Value;
            // The one search box feeds both the code filter and the special-number filter.
            _search.FromCode = tsMain.Items["tbSearch"].Text;
            _search.SpecialNumber = tsMain.Items["tbSearch"].Text;
            _list = _fdm.GetContractsCancelBy(_search);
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
                        ShowFormDialog<frmContractCancel>();
                        // The list is reloaded after the dialog returns, so a newly saved
                        // cancellation appears.
                        refreshGrid();
                        break;
                    case "btnEdit":
                        openFocused();
                        break;
                    case "btnDelete":
                        // A negative handle means no data row is focused, so nothing is deleted.
                        if (gvMain.FocusedRowHandle < 0) return;
                        AppHelper.ShowMessage(this, _fdm.DeleteById(((ContractCancelVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id));
                        refreshGrid();
                        break;
                    case "btnRefresh":
                        refreshGrid();
                        break;
                    case "btnPrint":
                        currentObj = _list;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void openFocused()
        {
            if (gvMain.FocusedRowHandle < 0) return;
            // The Id is passed as currentObj, and frmContractCancel's Load opens that record
            // because it is a non-empty Guid.
            ShowFormDialog<frmContractCancel>(((ContractCancelVO)gvMain.GetRow(gvMain.FocusedRowHandle)).Id);
            refreshGrid();
        }

        private void gcMain_DoubleClick(object sender, EventArgs e)
        {
            openFocused();
        }
    }
}
