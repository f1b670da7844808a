/*
 * Shows invoice property records in a grid filtered by the toolbar's search text, and routes
 * toolbar clicks by item name to add, edit, copy, delete, refresh, print and grid-customization
 * actions. On load it builds the columns, restores the saved layout, fills the grid and then adds
 * a Copy button. Each action that changes records ends by calling refreshGrid, which replaces
 * _list, rebinds the grid and updates the status count. Errors from these steps are caught and
 * shown through AppHelper.ShowException rather than passed on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Properties;
using AppServer.XtraGrid;
using Data;
using Data.CommonMethods;
using Data.VO.Store;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Store;

namespace AccountsProj.Store
{
    public partial class frmInvoicePropertyIndex : AppFormBase
    {
        /// <summary>
        /// Holds the rows from the last refreshGrid; btnPrint hands this same list on through
        /// currentObj.
        /// </summary>
        IList<InvoicePropertiesVO> _list = new List<InvoicePropertiesVO>();
        /// <summary>
        /// One data-access object shared by copy, delete and every grid reload.
        /// </summary>
        InvoiceFDM _fdm = new InvoiceFDM();
        public frmInvoicePropertyIndex()
        {
            InitializeComponent();
        }

        private void tsInvoicePropertyIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Name)
            {
                case "btnExit":
                    this.Close();
                    break;
                case "btnCopy":
                    try
                    {
                        // Throwing here sends the empty-grid case to the catch below as a readable
                        // message, so the focused row's Id is read only when rows exist.
                        if (gvInvoicePropertyIndex.RowCount == 0)
                        {
                            throw new Exception("There is no data in the grid");
                        }
                        // The cast holds because the grid is bound to _list, a list of
                        // InvoicePropertiesVO.
                        var propertyId = ((InvoicePropertiesVO)gvInvoicePropertyIndex.GetRow(gvInvoicePropertyIndex.FocusedRowHandle)).Id;
                        _fdm.InvoicePropertyCopy(propertyId);
                        refreshGrid();
                    }
                    catch (Exception exp)
                    {
                        AppHelper.ShowException(this, exp);
                    }
                    break;
                case "btnAdd":
                    // Opens the editor with no id; the grid reloads once ShowFormDialog returns,
                    // whatever the dialog did.
                    ShowFormDialog<frmInvoiceProperty>();
                    refreshGrid();
                    break;
                case "btnEdit":
                    itemEdit();
                    break;
                case "btnDelete":
                    try
                    {
                        if (gvInvoicePropertyIndex.RowCount == 0)
                        {
                            throw new Exception("There is no data in the grid");
                        }
                        var propertyId = ((InvoicePropertiesVO)gvInvoicePropertyIndex.GetRow(gvInvoicePropertyIndex.FocusedRowHandle)).Id;
                        // The record is fetched again by id before deletion, and the message
                        // returned by Delete is shown only after the grid has reloaded.
                        var item = _fdm.GetnvoicePropertiesById(propertyId);
                        var message = _fdm.Delete(item);
                        refreshGrid();
                        AppHelper.ShowMessage(this, message);
                    }
                    catch (Exception exp)
                    {
                        AppHelper.ShowException(this, exp);
                    }
                    break;
                case "btnPrint":
                    // Only sets currentObj to the loaded list; this handler does nothing more for
                    // printing.
                    currentObj = _list;
                    break;
                case "btnRefresh":
                    refreshGrid();
                    break;
                case "btnShowCustomization":
                    AppHelper.ShowCustomizationGridForm(gvInvoicePropertyIndex, Name);
                    break;
            }
        }

        /// <summary>
        /// Shared by the Edit button and a double click on the grid, so both open the editor with
        /// the focused row's id and false.
        /// </summary>
        private void itemEdit()
        {
            try
            {
                if (gvInvoicePropertyIndex.RowCount == 0)
                {
                    throw new Exception("There is no data in the grid");
                }
                var propertyId = ((InvoicePropertiesVO)gvInvoicePropertyIndex.GetRow(gvInvoicePropertyIndex.FocusedRowHandle)).Id;
                ShowFormDialog<frmInvoiceProperty>(propertyId, false);
                refreshGrid();
            }
            catch (Exception exp)
            {
                AppHelper.ShowException(this, exp);
            }
        }
        private void refreshGrid()
        {
            try
            {
                // The toolbar must contain an item named "tbSearch"; if that lookup fails, the
                // catch shows the error and the grid keeps its old rows.
                var search = tsInvoicePropertyIndex.Items["tbSearch"].Text;
                _list = _fdm.GetBy(search);
                gcInvoicePropertyIndex.DataSource = _list;
                // With 12 rows loaded the status strip reads "Item Total = 12".
                ssInvoiceProperty.Text = "Item Total = " + _list.Count.ToString();
            }
            catch (Exception exp)
            {
                AppHelper.ShowException(this, exp);
            }
        }

        private void frmInvoicePropertyIndex_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: columns are defined and the saved layout restored before the
                // first reload binds data, and the Copy button is inserted last.
                tsInvoicePropertyIndex.AddCustomization();
                createGrid();
                refreshGrid();
                layoutControls();
            }
            catch (Exception exp)
            {
                AppHelper.ShowException(this, exp);
            }
        }
        private void createGrid()
        {
            // Visible indexes start at 1 and rise by one per column: Code 1, Name 2, InvoiceKind
            // 3.
            byte colIndex = 1;
            var gridColumn = new GridColumn { VisibleIndex = colIndex++, Name = "Code", FieldName = "Code", Caption = HelperName.Code };
            gvInvoicePropertyIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn { VisibleIndex = colIndex++, Name = "Name", FieldName = "Name", Caption = HelperName.Name };
            gvInvoicePropertyIndex.Columns.Add(gridColumn);

            gridColumn = new GridColumn { VisibleIndex = colIndex++, Name = "InvoiceKind", FieldName = "InvoiceKind", Caption = HelperName.InvoiceKind };
            gvInvoicePropertyIndex.Columns.Add(gridColumn);

            GridHelper.ReportSetting(gvInvoicePropertyIndex, true, false);
            // Runs after the columns are added so the saved layout applies to them; it pairs with
            // SaveLayoutToXml on closing under the same form Name.
            AppHelper.RestoreLayoutFromXml(gvInvoicePropertyIndex, Name);
        }
        private void layoutControls()
        {
            var toolStripButton = new ToolStripButton();
            toolStripButton.Text = "Copy";
            // In right-to-left mode the caption is swapped for the right-to-left text.
            if (AppHelper.RightToLeft)
            {
                toolStripButton.Text = "نسخ";
            }
            toolStripButton.Name = "btnCopy";
            toolStripButton.ToolTipText = toolStripButton.Text + "Copy";
            toolStripButton.TextImageRelation = TextImageRelation.ImageAboveText;
            toolStripButton.ImageTransparentColor = Color.Magenta;
            toolStripButton.Image = Resources.add;
            // Named "btnCopy" so its clicks reach the matching switch case; index 2 places it
            // among the toolbar's existing items.
            tsInvoicePropertyIndex.Items.Insert(2, toolStripButton);

        }

        private void gvInvoicePropertyIndex_DoubleClick(object sender, EventArgs e)
        {
            itemEdit();
        }

        private void frmInvoicePropertyIndex_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the grid layout that createGrid restores on the next load.
            AppHelper.SaveLayoutToXml(gvInvoicePropertyIndex, Name);
        }
    }
}
