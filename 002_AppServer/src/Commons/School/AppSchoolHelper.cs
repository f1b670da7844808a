/*
 * Fills and lays out the DevExpress grids used to edit the item lines of a grade fee. InsertItem
 * turns a typed code into one or more items through a chain of GradeFeeFDM lookups, falling back
 * to a multi-select dialog. It then writes each item into successive rows of the view's data
 * source and uses gridViewAddNewRow to keep a blank row at the end. Both methods cast the view's
 * DataSource to List<GradeFeeItemVO>, so the grid must be bound to such a list. The shared
 * AppHelper.Code carries the code between the form's handlers and InsertItem, and is reset to
 * empty at the end.
 */
using Data.CommonMethods;
using Data.VO.Accounts;
using Data.VO.School;
using Data.VO.Store;
using FDM;
using FDM.School;
using System;
using System.Collections.Generic;
using System.Linq;
using AppServer.AppCode;

namespace AppServer.Commons.School
{
    public class AppSchoolHelper
    {
        /// <summary>
        /// Places the matching items into the row at RowHandle and the rows after it. Lookup order
        /// is active item by code, then unit barcode, then barcode format. If none matches, the
        /// item selection dialog runs in multi-select mode and its ObjectList supplies the items;
        /// when nothing was picked, the method returns.
        /// </summary>
        internal static void InsertItem(ref DevExpress.XtraGrid.Views.Grid.GridView gvGradeFeeItem, ref GradeFeeVO gradeFee, int RowHandle, GradeFeeFDM fdm)
        {
            List<ItemVO> items = new List<ItemVO>();
            if (gvGradeFeeItem.EditingValue != null)
                AppServer.AppCode.AppHelper.Code = gvGradeFeeItem.EditingValue.ToString();
            ItemVO item = null;
            if (AppServer.AppCode.AppHelper.Code != "" && item == null)
                item = fdm.GetItemByCode(AppServer.AppCode.AppHelper.Code, ItemVO.Filters.OnlyActive);
            if (item == null)
            {
                // Runs even when the code is empty; the barcode-format lookup below is skipped for
                // an empty code.
                item = fdm.GetItemByUnitBarCode(AppServer.AppCode.AppHelper.Code);

                if (item == null && !string.IsNullOrEmpty(AppServer.AppCode.AppHelper.Code))
                    item = fdm.GetItemBybarcodeFormat(AppServer.AppCode.AppHelper.Code);
                if (item == null)
                {
                    AppServer.BaseForm.frmServerSelect frm = new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.Item);
                    AppServer.BaseForm.frmServerSelect.MultiSelect = true;
                    frm.ShowDialog();
                    // The editor is cleared before the selection result is checked, so a cancelled
                    // dialog still leaves the cell empty.
                    gvGradeFeeItem.EditingValue = null;
                    gvGradeFeeItem.CloseEditor();
                    if (AppServer.AppCode.AppHelper.ObjectList == null || AppServer.AppCode.AppHelper.ObjectList.Count == 0)
                        return;
                    if (AppServer.AppCode.AppHelper.ObjectList != null)
                        items = AppServer.AppCode.AppHelper.ObjectList.Cast<ItemVO>().ToList();
                }
            }
            if (item != null)
                items.Add(item);
            foreach (var itemcurrent in items)
            {
                // For fee lists an item may repeat only under different cost centers. If a row
                // already pairs this item with the target row's cost center, the target row's item
                // is cleared and the item is skipped. RowHandle is not advanced, so the next item
                // goes into the same row.
                if (gradeFee.Kind == GradeFeeVO.Kinds.Fee && (
                    (gvGradeFeeItem.DataSource as List<GradeFeeItemVO>).FirstOrDefault(o => o.Item != null && o.Item.Id == itemcurrent.Id && o.CostCenter != null)) != null)
                {
                    var costCenter = (gvGradeFeeItem.DataSource as List<GradeFeeItemVO>)[RowHandle].CostCenter;
                    if (costCenter != null && (gvGradeFeeItem.DataSource as List<GradeFeeItemVO>).Count(o => o.Item != null && o.Item.Id == itemcurrent.Id && o.CostCenter != null && o.CostCenter.Id == costCenter.Id) > 0)
                    {
                        (gvGradeFeeItem.DataSource as List<GradeFeeItemVO>)[RowHandle].Item = null;
                        gvGradeFeeItem.UpdateCurrentRow();
                        continue;
                    }
                }

                (gvGradeFeeItem.DataSource as List<GradeFeeItemVO>)[RowHandle].Item = itemcurrent;
                if ((gvGradeFeeItem.DataSource as List<GradeFeeItemVO>)[RowHandle].GradeFee == null)
                    (gvGradeFeeItem.DataSource as List<GradeFeeItemVO>)[RowHandle].GradeFee = gradeFee;
                (gvGradeFeeItem.DataSource as List<GradeFeeItemVO>)[RowHandle].ItemPrice = itemcurrent.SalePrice;
                // Each filled row appends a blank row at the end of the list. When RowHandle is
                // the last row, picking three items at row 4 fills rows 4, 5 and 6, leaves row 7
                // blank and focuses row 6.
                gridViewAddNewRow(ref gvGradeFeeItem);
                RowHandle += 1;
            }
            gvGradeFeeItem.EditingValue = null;
            gvGradeFeeItem.FocusedRowHandle = RowHandle - 1;
            gvGradeFeeItem.RefreshData();
            // Clearing the shared code keeps the next call from reusing it.
            AppServer.AppCode.AppHelper.Code = "";
        }
        /// <summary>
        /// Appends an empty GradeFeeItemVO to the bound list as the entry row; does nothing when
        /// the view has no data source.
        /// </summary>
        public static void gridViewAddNewRow(ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice)
        {

            if (gridViewInvoice.DataSource == null)
                return;
            (gridViewInvoice.DataSource as List<GradeFeeItemVO>).Add(new GradeFeeItemVO());
            gridViewInvoice.RefreshData();
        }
        /// <summary>
        /// Builds the item-line columns: code, name, quantity, price and note. The byte counter
        /// numbers visible indexes from 1, and quantity and price use a display format that hides
        /// zeros and shows negatives.
        /// </summary>
        internal static void createGradeFeeGrid(ref DevExpress.XtraGrid.Views.Grid.GridView gridView, GradeFeeVO.Kinds kind, GradeFeeFDM fdm)
        {
            byte i = 1;
            var gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Code", FieldName = "Item.CodeDisplay", Caption = HelperName.ItemCode };
            gridView.Columns.Add(gridCol);
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Name", FieldName = "Item.Name", Caption = HelperName.ItemName };
            gridView.Columns.Add(gridCol);
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Quantity", FieldName = "Quantity", Caption = HelperName.Quantity };
            gridCol.AddDisplayFormat_HideZeroShowNegative();
            gridView.Columns.Add(gridCol);
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "ItemPrice", FieldName = "ItemPrice", Caption = HelperName.PriceName };
            gridCol.AddDisplayFormat_HideZeroShowNegative();
            gridView.Columns.Add(gridCol);
            // Fee lists also get a searchable cost-center lookup bound to the CostCenter field. It
            // is placed at the index after the price column and filled with the ObjectHead cost
            // centers.
            if (kind == GradeFeeVO.Kinds.Fee)
            {
                var costCenters = fdm.GetCostCenterAll(CostCenterVO.ObjectKinds.ObjectHead);
                AppServer.XtraGrid.GridHelper.AddSearchLookUpEdit(gridView, XtraGrid.GridHelper.GridViewKinds.PricePlan, costCenters, "CostCenter", gridCol.VisibleIndex + 1, DevExpress.Utils.DefaultBoolean.False, HelperName.CostCenter);
            }
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Note", FieldName = "Note", Caption = HelperName.Note };
            gridView.Columns.Add(gridCol);
        }
        /// <summary>
        /// Lays out the columns for a list of grade fees, including the grade's code and name
        /// through the Grade path, then applies the shared report settings to the view.
        /// </summary>
        internal static void createGradeFeeListGrid(ref DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            byte i = 1;
            var gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Code", FieldName = "Code", Caption = HelperName.Code };
            gridView.Columns.Add(gridCol);
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Number", FieldName = "Number", Caption = HelperName.Number };
            gridView.Columns.Add(gridCol);
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Name", FieldName = "Name", Caption = HelperName.Name };
            gridView.Columns.Add(gridCol);
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Grade.Code", FieldName = "Grade.Code", Caption = HelperName.Grade + " " + HelperName.Code };
            gridView.Columns.Add(gridCol);
            gridCol = new DevExpress.XtraGrid.Columns.GridColumn { VisibleIndex = i++, Name = "Grade.Name", FieldName = "Grade.Name", Caption = HelperName.Grade + " " + HelperName.Name };
            gridView.Columns.Add(gridCol);
            AppServer.XtraGrid.GridHelper.ReportSetting(gridView, false);
        }
    }
}
