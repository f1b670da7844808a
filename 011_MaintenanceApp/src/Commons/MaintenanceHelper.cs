/*
 * Builds and drives the DevExpress grid used to enter the items of a maintenance request, whose
 * rows are bound to an IList of MaintenanceRequestItemVO. CreateGrid_RequestItems adds the columns
 * in display order, fills the tax and store lookups from the FDM, and wires their value-changed
 * events to handlers that write the chosen tax or store into the focused row's item. itemInsert
 * resolves a typed code to one or more items, fills the target row with item, default tax, main
 * store, quantity 1 and sale price, and appends a blank row after each. Every handler treats a
 * grid row handle as an index into the bound list.
 */
using AppServer.AppCode;
using AppServer.XtraGrid;
using Data;
using Data.VO.Accounts;
using Data.VO.Maintenance;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Maintenance;
using MaintenanceApp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using HelperName = Data.CommonMethods.HelperName;

namespace MaintenanceApp.Commons
{
    public class MaintenanceHelper
    {
        /// <summary>
        /// Columns are added one by one, each taking the next visibleIndex, so their order in this
        /// method is the order they appear in the grid. Quantity, ItemPrice, Discount, TaxAmount,
        /// TotalNet and the two amount inputs also get a Sum footer. The tax and store lookups are
        /// filled from the FDM once, when the grid is built.
        /// </summary>
        public static void CreateGrid_RequestItems(ref GridView gvRequestItem, ref GridControl gcRequestItem, MaintenanceRequestFDM _fdm)
        {
            byte visibleIndex = 1;
            gvRequestItem.RowHeight = 25;
            GridColumn col;
            ////////////code   //////////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Code";
            col.FieldName = "Item.CodeDisplay";
            col.Caption = HelperName.Code;
            gvRequestItem.Columns.Add(col);
            /////////name  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Name";
            col.FieldName = "Item.Name";
            col.Caption = HelperName.ItemName;
            gvRequestItem.Columns.Add(col);
            /////////Quantity  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Quantity";
            col.FieldName = "Quantity";
            col.Caption = HelperName.Quantity;

            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvRequestItem);
            gvRequestItem.Columns.Add(col);
            /////////ItemPrice  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "ItemPrice";
            col.FieldName = "ItemPrice";
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvRequestItem);

            col.Caption = HelperName.PriceName;
            gvRequestItem.Columns.Add(col);
            /////////Discount  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Discount";
            col.FieldName = "Discount";
            col.Caption = HelperName.DiscountName;
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvRequestItem);
            gvRequestItem.Columns.Add(col);
            /////////Tax  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Tax";
            // The column is bound to the tax's Id, and the lookup below maps that Guid to the tax
            // Name through ValueMember and DisplayMember.
            col.FieldName = "Tax.Id";
            col.Caption = HelperName.Tax;
            // Only sales taxes are offered.
            var taxList = _fdm.GetTaxsBy(TaxVO.TaxKinds.Sales);

            // A ref parameter cannot be captured inside a lambda, so the view is copied to a local
            // that the EditValueChanged lambdas below can close over.
            GridView view = gvRequestItem;
            RepositoryItemLookUpEdit taxLookUp = new RepositoryItemLookUpEdit();
            taxLookUp.DataSource = taxList;
            if (taxList != null && taxList.Count > 0)
            {

                taxList.SingleOrDefault(o => o.IsDefault == true);
            }
            taxLookUp.Name = "taxLookUp";

            // Picking a tax in a cell goes through taxLookUp_EditValueChanged, which stores the
            // whole TaxVO and its percentage on the focused row, not only the Id the column is
            // bound to.
            taxLookUp.EditValueChanged += (sender, e) => taxLookUp_EditValueChanged(sender, e, ref view); taxLookUp.DisplayMember = "Name"; taxLookUp.ValueMember = "Id";
            taxLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 0, Data.CommonMethods.HelperName.Code));
            taxLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 0, Data.CommonMethods.HelperName.Name));
            taxLookUp.NullText = "";


            col.ColumnEdit = taxLookUp;
            // Index 1 is the Name column added above, so typing in the dropdown searches by name,
            // not by code.
            taxLookUp.AutoSearchColumnIndex = 1;
            gvRequestItem.Columns.Add(col);
            /////////PercentageTax  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "PercentageTax";

            col.FieldName = "PercentageTax";
            col.Caption = HelperName.TaxPercentage;

            col.AddDisplayFormat_HideZeroShowNegative();
            gvRequestItem.Columns.Add(col);
            /////////TaxAmount  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "TaxAmount";
            col.FieldName = "TaxAmount";
            col.Caption = HelperName.TaxAmount;
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvRequestItem);
            gvRequestItem.Columns.Add(col);
            /////////TotalNet  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "TotalNet";
            col.FieldName = "TotalNet";
            col.AddDisplayFormat_HideZeroShowNegative();
            col.Caption = Data.CommonMethods.HelperName.TotalNetCaption;
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvRequestItem);
            gvRequestItem.Columns.Add(col);
            /////////Store  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Store";
            col.Caption = HelperName.Store;
            col.FieldName = "Store.Id";
            // Only stores of the MainStore kind are listed, with an empty string passed as the
            // second filter.
            var storeList = _fdm.GetStoreAll(StoreVO.Kinds.MainStore, "");
            if (storeList != null && storeList.Count > 0)
            {
                storeList.FirstOrDefault(o => o.IsMain);
            }
            RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
            storeLookUp.DataSource = storeList;
            storeLookUp.Name = "storeLookUp";
            storeLookUp.DisplayMember = "Name"; storeLookUp.ValueMember = "Id";
            storeLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Code", 0, Data.CommonMethods.HelperName.Code));
            storeLookUp.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 0, Data.CommonMethods.HelperName.Name));
            storeLookUp.NullText = "";

            col.ColumnEdit = storeLookUp;
            // As with tax, the handler writes the whole StoreVO onto the focused row's item.
            storeLookUp.EditValueChanged += (sender, e) => storeLookUp_EditValueChanged(sender, e, ref view);

            gvRequestItem.Columns.Add(col);

            ////////PaymentKind  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "PaymentKind";
            col.FieldName = "PaymentKind";
            col.Caption = HelperName.Type;

            gvRequestItem.Columns.Add(col);
            // Called after the column is already in the view, so the enum lookup is given a column
            // that exists, keyed by its field name.
            GridHelper.AddEnumLookUpEdit(gvRequestItem, col.FieldName, typeof(MaintenanceRequestItemVO.PaymentKinds), ref gcRequestItem);
            /////////CustomerAmountInput  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "CustomerAmountInput";
            col.FieldName = "CustomerAmountInput";
            col.AddDisplayFormat_HideZeroShowNegative();

            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvRequestItem);
            col.Caption = HelperName.CustomerAmount;
            gvRequestItem.Columns.Add(col);
            /////////InsuranceAmountInput  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "InsuranceAmountInput";
            col.FieldName = "InsuranceAmountInput";
            col.AddDisplayFormat_HideZeroShowNegative();
            col.AddFooterSummary(DevExpress.Data.SummaryItemType.Sum, ref gvRequestItem);
            col.Caption = HelperName.InsuranceAmount;
            gvRequestItem.Columns.Add(col);

            /////////Note  /////////////
            col = new GridColumn();
            col.VisibleIndex = visibleIndex++;
            col.Name = "Note";
            col.FieldName = "Note";
            col.Caption = HelperName.Note;
            gvRequestItem.Columns.Add(col);

            #region "other Option"
            gvRequestItem.OptionsView.EnableAppearanceEvenRow = true;
            gvRequestItem.OptionsView.EnableAppearanceOddRow = true;
            gvRequestItem.OptionsView.ShowGroupPanel = false;
            gvRequestItem.OptionsFind.AllowFindPanel = false;
            gvRequestItem.OptionsView.ShowAutoFilterRow = false;
            // With Click, a cell editor opens on the first click rather than on a second click or
            // a key press.
            gvRequestItem.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;

            gvRequestItem.OptionsClipboard.AllowCopy = DevExpress.Utils.DefaultBoolean.True;
            // Rows can be copied out without headers, but pasting into the grid is turned off.
            gvRequestItem.OptionsClipboard.PasteMode = DevExpress.Export.PasteMode.None;
            gvRequestItem.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            GridHelper.ShowRowNumber(gvRequestItem);
            // Sorting is turned off on every column, which keeps row handles in the same order as
            // the bound list that the handlers below index by FocusedRowHandle.
            foreach (GridColumn item in gvRequestItem.Columns)
            {
                item.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            }
            #endregion

        }
        /// <summary>
        /// Runs when a store is picked in the Store cell's lookup. The edit value is the store's
        /// Id, read back as a Guid, and the first StoreVO in the lookup's list with that Id is
        /// assigned to the focused row's item. The selected Id is expected to be in that list; a
        /// null edit value leaves the row unchanged.
        /// </summary>
        private static void storeLookUp_EditValueChanged(object sender, EventArgs e, ref GridView view)
        {
            LookUpEdit edit = sender as LookUpEdit;
            if (edit != null && edit.EditValue != null)
            {
                Guid id = Guid.Parse(Convert.ToString(edit.EditValue));
                var store = ((IList<StoreVO>)edit.Properties.DataSource).Where(o => o.Id == id).ToList()[0];

                ((IList<MaintenanceRequestItemVO>)view.DataSource)[view.FocusedRowHandle].Store = store;
            }
        }
        /// <summary>
        /// Runs when a tax is picked in the Tax cell's lookup. It finds the matching TaxVO in the
        /// lookup's list by the Guid edit value and hands it to insertTax for the focused row.
        /// </summary>
        private static void taxLookUp_EditValueChanged(object sender, EventArgs e, ref GridView view)
        {
            LookUpEdit edit = sender as LookUpEdit;
            if (edit != null && edit.EditValue != null)
            {
                Guid id = Guid.Parse(Convert.ToString(edit.EditValue));
                var tax = ((IList<TaxVO>)edit.Properties.DataSource).Where(o => o.Id == id).ToList()[0];

                insertTax(tax, view.FocusedRowHandle, ref view);
            }
        }
        /// <summary>
        /// Applies a chosen tax to the focused row, but only once the row has an item. For an item
        /// whose TaxKind is Exempted the tax is cleared and the percentage set to 0 whatever tax
        /// was picked. Otherwise the row takes the tax and copies its PercentageTax.
        /// UpdateCurrentRow then posts the row so the grid shows the new values.
        /// </summary>
        private static void insertTax(TaxVO tax, int focusedRowHandle, ref GridView view)
        {
            int focusedRow = view.FocusedRowHandle;
            if (((IList<MaintenanceRequestItemVO>)view.DataSource)[focusedRow].Item == null)
            {
                return;
            }
            if (((IList<MaintenanceRequestItemVO>)view.DataSource)[focusedRow].Item.TaxKind == ItemVO.TaxKinds.Exempted)
            {
                ((IList<MaintenanceRequestItemVO>)view.DataSource)[focusedRow].Tax = null;
                ((IList<MaintenanceRequestItemVO>)view.DataSource)[focusedRow].PercentageTax = 0;
                view.UpdateCurrentRow();
                return;
            }
            ((IList<MaintenanceRequestItemVO>)view.DataSource)[focusedRow].Tax = tax;
            ((IList<MaintenanceRequestItemVO>)view.DataSource)[focusedRow].PercentageTax = tax.PercentageTax;

            view.UpdateCurrentRow();
        }
        /// <summary>
        /// Fills the row at rowHandle from the code typed in the cell, trying the item code, then
        /// the unit barcode, then the barcode format. If none matches, a multi-select item picker
        /// opens and each item it returns fills its own row. Each filled row gets the default tax
        /// (or none if exempt), the main store, quantity 1 and the item's sale price, and a blank
        /// row is appended after it.
        /// </summary>
        public static void itemInsert(int rowHandle, ref MaintenanceRequestVO maintenanceRequest, ref GridView gvRequestItem, MaintenanceRequestFDM fdm, StoreVO mainStore, TaxVO taxDefualt)
        {
            ItemVO item = null;
            IList<ItemVO> items = new List<ItemVO>();
            // The typed code is kept in AppHelper.Code, which is shared static state; when nothing
            // is being edited, the previous code stays and is looked up again.
            if (gvRequestItem.EditingValue != null)
            {
                AppHelper.Code = gvRequestItem.EditingValue.ToString();
            }
            if (AppHelper.Code != "")
            {
                item = fdm.GetItemByCode(AppHelper.Code);
            }

            if (item == null)
            {
                item = fdm.GetItemByUnitBarCode(AppHelper.Code);
                if (item == null && !string.IsNullOrEmpty(AppHelper.Code))
                {
                    item = fdm.GetItemBybarcodeFormat(AppHelper.Code);
                }
                if (item == null)
                {
                    AppServer.BaseForm.frmServerSelect f = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.ItemForMaintenanceRequest, Guid.Empty);
                    // MultiSelect is a static flag on the picker form, set before ShowDialog so
                    // that this dialog allows several items to be chosen.
                    AppServer.BaseForm.frmServerSelect.MultiSelect = true;
                    f.ShowDialog();
                    // The picker returns its choice through AppHelper.ObjectList, which is cast
                    // item by item to ItemVO.
                    if (AppHelper.ObjectList != null)
                    {
                        items = ((IList<object>)AppHelper.ObjectList).Cast<ItemVO>().ToList();
                    }
                }
            }
            // A single found item goes through the same loop as picker results, so both paths fill
            // rows in the same way.
            if (item != null)
            {
                items.Add(item);
            }
            // Each pass fills rowHandle, then appends a blank row and moves to rowHandle + 1. That
            // next index is the row just appended only when rowHandle was the last row of the
            // list. For example, if rowHandle is 3 in a four-row list and two items are picked,
            // rows 3 and 4 are filled, rows 4 and 5 are appended along the way, and rowHandle ends
            // at 5.
            foreach (ItemVO itemGroup in items)
            {
                ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[rowHandle].Item = itemGroup;
                insertTax_RequestItem(taxDefualt, rowHandle, ref gvRequestItem);

                ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[rowHandle].Store = mainStore;
                ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[rowHandle].Quantity = 1;
                ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[rowHandle].ItemPrice = itemGroup.SalePrice;
                gridViewInvoiceAddNewRow(ref gvRequestItem);
                rowHandle = rowHandle + 1;
            }
            // Focus goes back to the last filled row, rowHandle - 1, with its Quantity editor
            // opened so the quantity can be typed straight away. In the example above, that is row
            // 4.
            gvRequestItem.FocusedRowHandle = rowHandle - 1;
            gvRequestItem.FocusedColumn = gvRequestItem.Columns["Quantity"];
            gvRequestItem.ShowEditor();
        }
        /// <summary>
        /// Same rule as insertTax, but for an explicit row with the default tax. It needs the row's
        /// Item to be set already, which itemInsert does just before calling it.
        /// </summary>
        private static void insertTax_RequestItem(TaxVO taxDefualt, int RowHandle, ref GridView gvRequestItem)
        {
            if (((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[RowHandle].Item.TaxKind == ItemVO.TaxKinds.Exempted)
            {
                ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[RowHandle].Tax = null;
                ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[RowHandle].PercentageTax = 0;
                gvRequestItem.UpdateCurrentRow();
                return;
            }
            ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[RowHandle].Tax = taxDefualt;
            ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource)[RowHandle].PercentageTax = taxDefualt.PercentageTax;

            gvRequestItem.UpdateCurrentRow();
        }
        /// <summary>
        /// Adds an empty MaintenanceRequestItemVO to the bound list and refreshes the view. The
        /// grid then shows a blank row where the next code can be typed.
        /// </summary>
        private static void gridViewInvoiceAddNewRow(ref GridView gvRequestItem)
        {
            ((IList<MaintenanceRequestItemVO>)gvRequestItem.DataSource).Add(new MaintenanceRequestItemVO());
            gvRequestItem.RefreshData();
        }
    }
}
