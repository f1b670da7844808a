/*
 * Lets the user pick sale or purchase invoices, or lines of one invoice, and leaves the choice in
 * public fields and AppHelper.Invoices for the caller. A caller must go through ShowInvoiceSelect,
 * which stores the mode flags before OpenForm so that the Load handler sees them when it builds
 * both grids and fills the invoice list. Focusing an invoice loads its lines into the lower grid,
 * and the date, customer and code filters re-run the search through one shared InvoiceFDM.Search
 * object. Lines whose Quantity is not above QuantityReturned are styled as struck out and kept out
 * of every selection path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Data;
using Data.VO.Store;
using FDM.Store;
using AppServer.AppCode;
using AccountsProj.Common;
using DevExpress.XtraEditors.Repository;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using System.Data.Linq;
using Data.VO.Maintenance;
using WinControls;
using DevExpress.XtraGrid.Columns;

namespace AccountsProj.Store
{
    public partial class frmInvoiceSelect : AppServer.BaseForm.AppFormBase
    {
        #region Variables
        private InvoiceVO.Kinds _kind;
        private bool _isMultiSelect;
        private bool _isInvoiceOnHold = false;
        /// <summary>
        /// A null list here means Load must query the invoices itself; a list passed by the caller
        /// is shown as given.
        /// </summary>
        private IList<InvoiceVO> _invoices = new List<InvoiceVO>();
        private InvoiceFDM _fdm = new InvoiceFDM();
        /// <summary>
        /// Shared by the invoice query and the line query; gvInvoiceSelect_FocusedRowChanged
        /// overwrites its InvoiceIds on each focus change.
        /// </summary>
        private InvoiceFDM.Search _search = new InvoiceFDM.Search();
        /// <summary>
        /// Output for single-select, non-on-hold mode: the picked lines, re-read from the store.
        /// </summary>
        public IList<InvoiceItemVO> invoiceItems = new List<InvoiceItemVO>();
        /// <summary>
        /// Output for single-select mode; in multi-select mode it ends up holding the last invoice
        /// added to AppHelper.Invoices.
        /// </summary>
        public InvoiceVO invoiceSelect;
        /// <summary>
        /// Stays false until Load has bound the grid, so the filter handlers do not query while
        /// Load is still setting dtFrom.
        /// </summary>
        private bool _isInitialized = false;
        private bool _isInvoiceItemMultiSelect;
        private Guid _invoicePropertyId;
        #endregion
        public frmInvoiceSelect()
        {
            InitializeComponent();
        }
        #region Methods
        private void frmInvoiceSelect_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the shared result first, so a caller that reads it after the form closes
                // without a pick gets null rather than an earlier selection.
                AppHelper.Invoices = null;
                InitializeSearch();
                InvoiceHelper.createInvoiceSelect(ref gvInvoiceSelect, _isMultiSelect);
                createInvoiceItemGrid();

                // The query only runs when the caller passed no list of its own.
                if (_invoices == null)
                {
                    gvInvoiceSelectRefreshData();
                }
                gcInvoiceSelect.DataSource = _invoices;
                _isInitialized = true;
                // Turned off here, after the grids are built and bound.
                gvInvoiceSelect.OptionsView.ShowDetailButtons = false;
                gvInvoiceItem.OptionsView.ShowDetailButtons = false;

                gvInvoiceSelect.OptionsView.ShowGroupPanel = false;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// The default range starts one month before now; dtToDate keeps its own value.
        /// </summary>
        private void InitializeSearch()
        {
            dtFrom.Value = DateTime.Now.AddMonths(-1);
        }

        /// <summary>
        /// Copies every filter into _search, runs the query and rebinds the upper grid, then
        /// empties the lower grid because no invoice is focused after a new query.
        /// </summary>
        private void gvInvoiceSelectRefreshData()
        {
            _search.From = dtFrom.Value;
            _search.To = dtToDate.Value;
            _search.Code = tbCode.Text;
            // The customer is only ever cleared here; stbCustomer_SelectClick is the only place
            // that sets it, so clearing the box text drops the customer filter.
            if (string.IsNullOrEmpty(stbCustomer.Text))
            {
                _search.CustomerSupplier = null;
            }
            _search.IsImported = false;
            _search.Kind = _kind;
            _search.IsInvoiceOnHold = _isInvoiceOnHold;
            // Passed on even when it is the empty Guid, which is the default when the caller gives
            // none.
            _search.InvoicePropertyId = _invoicePropertyId;
            _invoices = _fdm.GetInvoicesBy(_search);
            gcInvoiceSelect.DataSource = _invoices;
            gvInvoiceSelect.RefreshData();
            gvInvoiceSelect.FocusedRowHandle = -2147483646;

            gcInvoiceItem.DataSource = null;
            gvInvoiceItem.RefreshData();
        }

        /// <summary>
        /// Builds the line grid by hand. Every data column is read-only, and dotted field names
        /// such as Item.Name bind to properties of the nested object on each InvoiceItemVO.
        /// </summary>
        private void createInvoiceItemGrid()
        {
            DevExpress.XtraGrid.Columns.GridColumn column = null;
            int columnIndex = 1;

            gvInvoiceItem.RowHeight = 25;

            column = new GridColumn();
            column.VisibleIndex = columnIndex;
            column.Name = "IsSelected";
            column.FieldName = "IsSelected";
            DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit isSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            isSelected.CheckedChanged += new EventHandler(CbSelect_CheckedChanged);
            gcInvoiceItem.RepositoryItems.Add(isSelected);
            column.ColumnEdit = isSelected;
            // The check column is shown only when the caller asked for line multi-select.
            column.Visible = _isInvoiceItemMultiSelect;
            this.gvInvoiceItem.Columns.Add(column);

            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "Code";
            column.FieldName = "Item.CodeDisplay";
            column.Caption = Data.CommonMethods.HelperName.Code;
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);

            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "Name";
            column.FieldName = "Item.Name";
            column.Caption = Data.CommonMethods.HelperName.ItemName;
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);

            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "Quantity";
            column.FieldName = "Quantity";
            column.Caption = Data.CommonMethods.HelperName.Quantity;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);

            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "QuantityReturned";
            column.FieldName = "QuantityReturned";
            column.Caption = Data.CommonMethods.HelperName.QuantityReturned;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);

            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "ItemPrice";
            column.FieldName = "ItemPrice";
            column.Caption = Data.CommonMethods.HelperName.PriceName;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);

            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "Unit";
            column.FieldName = "Unit.Name";
            column.Caption = Data.CommonMethods.HelperName.UnitName;
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);


            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "Discount";
            column.FieldName = "Discount";
            column.Caption = Data.CommonMethods.HelperName.DiscountName;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);

            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "TotalNet";
            column.FieldName = "TotalNet";
            column.Caption = Data.CommonMethods.HelperName.TotalNetCaption;
            column.AddDisplayFormat_HideZeroShowNegative();
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);


            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "Store";
            column.FieldName = "Store.Name";
            column.Caption = Data.CommonMethods.HelperName.Store;
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);


            column = new DevExpress.XtraGrid.Columns.GridColumn();
            column.VisibleIndex = columnIndex++;
            column.Name = "Note";
            column.FieldName = "Note";
            column.Caption = Data.CommonMethods.HelperName.Note;
            column.OptionsColumn.AllowEdit = false;
            this.gvInvoiceItem.Columns.Add(column);
        }

        private void CbSelect_CheckedChanged(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Handles both the button and a double-click. Rows ticked through the grid's checkbox
        /// selector are first copied into each line's IsSelected, because the single-select filter
        /// below reads only IsSelected.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            var rows = gvInvoiceItem.GetSelectedRows();

            for (int index = 0; index < rows.Length; index++)
            {
                gvInvoiceItem.SetRowCellValue(rows[index], "IsSelected", true);

                var row = (InvoiceItemVO)gvInvoiceItem.GetRow(rows[index]);
            }

            AppHelper.Invoices = new List<InvoiceVO>();

            // Multi-select returns whole invoices: each ticked row in the bound list is re-read by
            // Id and added to AppHelper.Invoices.
            if (_isMultiSelect)
            {
                foreach (InvoiceVO item in gcInvoiceSelect.DataSource as IList<InvoiceVO>)
                {
                    if (item.IsSelected)
                    {
                        invoiceSelect = _fdm.GetInvoiceById(item.Id);
                        AppHelper.Invoices.Add(invoiceSelect);
                    }
                }
            }
            else
            {
                // On-hold mode takes the focused invoice. If none is focused it closes with
                // invoiceSelect null; otherwise invoiceSelect is replaced by the record
                // GetByInvoiceId returns for that Id.
                if (_isInvoiceOnHold)
                {
                    invoiceSelect = (InvoiceVO)gvInvoiceSelect.GetRow(gvInvoiceSelect.FocusedRowHandle);
                    if (invoiceSelect == null)
                    {
                        Close();
                        return;
                    }
                    Close();
                    invoiceSelect = _fdm.GetByInvoiceId(invoiceSelect.Id);
                    return;
                }
                else
                {
                    // Keeps only ticked lines with something left to return, e.g. Quantity 5 and
                    // QuantityReturned 3 stays, 5 and 5 is dropped. A null grid source counts as
                    // an empty list, and the kept Ids are then reloaded from the store.
                    invoiceItems = (((IList<InvoiceItemVO>)gcInvoiceItem.DataSource) ?? new List<InvoiceItemVO>()).Where(o => o.IsSelected && o.Quantity > o.QuantityReturned).ToList();
                    invoiceItems = _fdm.getInvoiceItemsBy(invoiceItems.Select(o => o.Id).ToList());
                }
            }
            Close();
        }

        /// <summary>
        /// Entry point for callers. The fields must be set before OpenForm, because the Load
        /// handler reads them when it builds the grids and decides whether to query.
        /// </summary>
        public void ShowInvoiceSelect(InvoiceVO.Kinds kind, bool isDialog = true, bool isMultiSelect = true, IList<InvoiceVO> invoices = null, bool isInvoiceOnHold = false, bool isInvoiceItemMultiSelect = false, Guid invoicePropertyId = default(Guid))
        {
            _kind = kind;
            _isMultiSelect = isMultiSelect;
            _isInvoiceOnHold = isInvoiceOnHold;
            _isInvoiceItemMultiSelect = isInvoiceItemMultiSelect;
            _invoices = invoices;
            _invoicePropertyId = invoicePropertyId;
            OpenForm(this, isDialog, true);
        }
        #endregion

        /// <summary>
        /// Negative handles are not data rows, so there is no invoice to load; otherwise the lines
        /// of the focused invoice are fetched through the shared _search narrowed to that single
        /// Id.
        /// </summary>
        private void gvInvoiceSelect_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                if (e.FocusedRowHandle < 0)
                {
                    return;
                }

                Guid invoiceId = ((InvoiceVO)gvInvoiceSelect.GetRow(e.FocusedRowHandle)).Id;
                _search.InvoiceIds.Clear();
                _search.InvoiceIds.Add(invoiceId);
                gcInvoiceItem.DataSource = _fdm.GetInvoiceItemsForReturn(_search);
                gvInvoiceItem.RefreshData();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Marks fully returned lines (Quantity not above QuantityReturned, e.g. 4 and 4) in red
        /// strikeout and clears their IsSelected each time the row is drawn, so a tick set earlier
        /// does not survive.
        /// </summary>
        private void gvInvoiceItem_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative handles and an unbound grid have no InvoiceItemVO to read.
            if (e.RowHandle < 0 || (IList<InvoiceItemVO>)gvInvoiceItem.DataSource == null)
            {
                return;
            }

            if (((InvoiceItemVO)gvInvoiceItem.GetRow(e.RowHandle)).Quantity <= ((InvoiceItemVO)gvInvoiceItem.GetRow(e.RowHandle)).QuantityReturned)
            {
                e.Appearance.BackColor = Color.Pink;
                e.Appearance.BackColor2 = Color.Red;
                e.Appearance.BorderColor = Color.Red;
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                e.HighPriority = true;
                ((InvoiceItemVO)gvInvoiceItem.GetRow(e.RowHandle)).IsSelected = false;
            }
        }

        /// <summary>
        /// Stops the check editor from opening on a fully returned line and clears its IsSelected,
        /// so the user cannot tick it by hand.
        /// </summary>
        private void gvInvoiceItem_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvInvoiceItem.FocusedColumn.Name == "IsSelected" && ((InvoiceItemVO)gvInvoiceItem.GetRow(gvInvoiceItem.FocusedRowHandle)).Quantity <= ((InvoiceItemVO)gvInvoiceItem.GetRow(gvInvoiceItem.FocusedRowHandle)).QuantityReturned)
            {
                ((InvoiceItemVO)gvInvoiceItem.GetRow(gvInvoiceItem.FocusedRowHandle)).IsSelected = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens the customer list as a modal dialog and reads the pick from AppHelper.Obj. If the
        /// dialog leaves no CustomerSupplierVO there, the filter and the text box stay as they
        /// were.
        /// </summary>
        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            frmAccountingShow show = new frmAccountingShow(frmAccountingShow.Kinds.Customer);
            show.ShowDialog();
            CustomerSupplierVO customer = AppHelper.Obj as CustomerSupplierVO;
            if (customer != null)
            {
                _search.CustomerSupplier = customer;
                // Setting the text raises TextChanged, which is wired to dtFrom_ValueChanged, so
                // the invoice list is queried again with the new customer.
                stbCustomer.Text = _search.CustomerSupplier?.Name;
            }
        }

        /// <summary>
        /// Shared by both date pickers, the customer box and the code box, so any change to a
        /// filter re-runs the whole query.
        /// </summary>
        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            if (_isInitialized)
            {
                gvInvoiceSelectRefreshData();
            }
        }

        /// <summary>
        /// The event arguments are not read by btnSelect_Click, so passing null is enough.
        /// </summary>
        private void gvInvoiceSelect_DoubleClick(object sender, EventArgs e)
        {
            btnSelect_Click(null, null);
        }

        /// <summary>
        /// Switches the line grid to checkbox row selection only in line multi-select mode, with no
        /// select-all box in the header or group rows.
        /// </summary>
        private void frmInvoiceSelect_Shown(object sender, EventArgs e)
        {
            if (_isInvoiceItemMultiSelect)
            {
                gvInvoiceItem.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
                gvInvoiceItem.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DevExpress.Utils.DefaultBoolean.False;
                gvInvoiceItem.OptionsSelection.MultiSelect = true;
                gvInvoiceItem.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;

            }
        }

        private void frmInvoiceSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Clears the selector check on every selected row that is fully returned, so such a line
        /// never stays selected.
        /// </summary>
        private void gvInvoiceItem_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            var rows = gvInvoiceItem.GetSelectedRows();
            for (int index = 0; index < rows.Length; index++)
            {
                if (((InvoiceItemVO)gvInvoiceItem.GetRow(rows[index])).Quantity <= ((InvoiceItemVO)gvInvoiceItem.GetRow(rows[index])).QuantityReturned)
                {
                    gvInvoiceItem.SetRowCellValue(rows[index], "DX$CheckboxSelectorColumn", false);
                }
            }
        }

        /// <summary>
        /// Only clicks on the grid's built-in checkbox selector column are handled. For a fully
        /// returned line the row is selected, and gvInvoiceItem_SelectionChanged is the handler
        /// that clears the selector for selected rows of that kind.
        /// </summary>
        private void gvInvoiceItem_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            if(e.Column.FieldName.Equals("DX$CheckboxSelectorColumn"))
            {
                var row=(InvoiceItemVO)gvInvoiceItem.GetRow(e.RowHandle);

                if (((IList<InvoiceItemVO>)gvInvoiceItem.DataSource)[e.RowHandle].Quantity <= ((IList<InvoiceItemVO>)gvInvoiceItem.DataSource)[e.RowHandle].QuantityReturned)
                {
                    gvInvoiceItem.SelectRow(e.RowHandle);
                }
            }
        }
    }
}
