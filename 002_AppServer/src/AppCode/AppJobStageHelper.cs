using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.Accounts;
using Data.VO.Maintenance;
using Data.VO.Store;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM.Maintenance;

namespace AppServer.AppCode
{
    /// <summary>
    /// Static helpers for the item grid of a maintenance job stage (ucJobStage). Like
    /// AppOrderHelper and AppInvoiceHelper, they read and write rows through the grid's
    /// DataSource, an IList of MaintenanceStageItemVO whose index equals the row handle.
    /// </summary>
    public static class AppJobStageHelper
    {
        /// <summary>
        /// Puts tax on the row at RowHandle. In item mode the row's item decides: a row without
        /// an item is left alone, and a non-taxable or exempted item gets no tax.
        /// </summary>
        public static void insertTax(TaxVO tax, int RowHandle, bool _itemMode, ref GridView gvStageItem)
        {
            MaintenanceStageItemVO stageItem = ((IList<MaintenanceStageItemVO>)gvStageItem.DataSource)[RowHandle];
            if (_itemMode && stageItem.Item == null)
            {
                return;
            }
            if (tax == null || (_itemMode && (stageItem.Item.TaxKind == ItemVO.TaxKinds.NonTaxable || stageItem.Item.TaxKind == ItemVO.TaxKinds.Exempted)))
            {
                stageItem.Tax = null;
                stageItem.PercentageTax = 0;
            }
            else
            {
                stageItem.Tax = tax;
                stageItem.PercentageTax = tax.PercentageTax;
            }
            gvStageItem.UpdateCurrentRow();
        }

        /// <summary>
        /// Fills the row at rowHandle, and the rows after it, from the code in AppHelper.Code:
        /// item code, then unit barcode, then barcode format; if none finds an item, the item
        /// picker opens for several items. Each item takes one row with the main store, the
        /// default tax, quantity 1 and its sale price (in secondaryUnit when the item has that
        /// unit), and a blank row is appended after it.
        /// </summary>
        public static void itemInsert(int rowHandle, ref MaintenanceJobStageVO maintenanceJobStage, ref GridView gvStageItem, ItemAttributeVO secondaryUnit, StoreVO mainStore, TaxVO taxDefualt, MaintenanceJobFDM fdm)
        {
            ItemVO item = null;
            IList<ItemVO> items = new List<ItemVO>();
            if (gvStageItem.EditingValue != null)
            {
                AppHelper.Code = gvStageItem.EditingValue.ToString();
            }
            if (!string.IsNullOrEmpty(AppHelper.Code))
            {
                item = fdm.GetItemByCode(AppHelper.Code);
                if (item == null)
                {
                    item = fdm.GetItemByUnitBarCode(AppHelper.Code);
                }
                if (item == null)
                {
                    item = fdm.GetItemBybarcodeFormat(AppHelper.Code);
                }
            }
            if (item == null)
            {
                BaseForm.frmServerSelect frm = new BaseForm.frmServerSelect(BaseForm.frmServerSelect.Kinds.Item, Guid.Empty);
                BaseForm.frmServerSelect.MultiSelect = true;
                frm.ShowDialog();
                if (AppHelper.ObjectList != null)
                {
                    items = AppHelper.ObjectList.OfType<ItemVO>().ToList();
                }
            }
            else
            {
                items.Add(item);
            }
            if (items.Count == 0)
            {
                return;
            }
            IList<MaintenanceStageItemVO> stageItems = (IList<MaintenanceStageItemVO>)gvStageItem.DataSource;
            foreach (ItemVO itemCurrent in items)
            {
                if (rowHandle < 0 || rowHandle >= stageItems.Count)
                {
                    stageItems.Add(new MaintenanceStageItemVO());
                    rowHandle = stageItems.Count - 1;
                }
                MaintenanceStageItemVO stageItem = stageItems[rowHandle];
                stageItem.MaintenanceJobStage = maintenanceJobStage;
                stageItem.Item = itemCurrent;
                // Item must be set first: the tax choice reads Item.TaxKind.
                insertTax(taxDefualt, rowHandle, true, ref gvStageItem);
                stageItem.Store = mainStore;
                stageItem.Quantity = 1;
                decimal conversionRate = 1;
                if (secondaryUnit != null)
                {
                    ItemUnitVO itemUnit = itemCurrent.Units.FirstOrDefault(o => o.Unit != null && o.Unit.Id == secondaryUnit.Id);
                    if (itemUnit != null && itemUnit.ConversionRate > 0)
                    {
                        conversionRate = itemUnit.ConversionRate;
                    }
                }
                stageItem.ItemPrice = itemCurrent.SalePrice * conversionRate;
                // A blank row at the end keeps a line for the next code.
                stageItems.Add(new MaintenanceStageItemVO());
                gvStageItem.RefreshData();
                rowHandle = rowHandle + 1;
            }
            gvStageItem.FocusedRowHandle = rowHandle - 1;
            gvStageItem.FocusedColumn = gvStageItem.Columns["Quantity"];
            gvStageItem.ShowEditor();
        }

        /// <summary>
        /// Follows an edited cell of the stage item grid. A typed tax amount is kept as a
        /// percentage of the net before tax (as the order grid does); with payment kind Both, the
        /// customer and insurance shares add up to the row's net total.
        /// </summary>
        public static void gvStageItem_CellValueChanged(CellValueChangedEventArgs e, ref GridView gvStageItem, MaintenanceJobFDM fdm)
        {
            if (e.RowHandle < 0)
            {
                return;
            }
            MaintenanceStageItemVO stageItem = ((IList<MaintenanceStageItemVO>)gvStageItem.DataSource)[e.RowHandle];
            switch (e.Column.FieldName)
            {
                case "TaxAmount":
                    decimal taxAmount = 0;
                    decimal.TryParse(Convert.ToString(e.Value), out taxAmount);
                    decimal totalBeforeTax = stageItem.ItemPrice * stageItem.Quantity - stageItem.Discount;
                    stageItem.PercentageTax = totalBeforeTax == 0 ? 0 : fdm.ConvertNumberToPercentage(taxAmount, totalBeforeTax);
                    break;
                case "PaymentKind":
                    if (stageItem.PaymentKind == MaintenanceItemLineVO.PaymentKinds.Both)
                    {
                        stageItem.CustomerAmountInput = stageItem.TotalNet;
                        stageItem.InsuranceAmountInput = 0;
                    }
                    break;
                case "CustomerAmountInput":
                    if (stageItem.PaymentKind == MaintenanceItemLineVO.PaymentKinds.Both)
                    {
                        stageItem.InsuranceAmountInput = stageItem.TotalNet - stageItem.CustomerAmountInput;
                    }
                    break;
                case "InsuranceAmountInput":
                    if (stageItem.PaymentKind == MaintenanceItemLineVO.PaymentKinds.Both)
                    {
                        stageItem.CustomerAmountInput = stageItem.TotalNet - stageItem.InsuranceAmountInput;
                    }
                    break;
            }
            gvStageItem.RefreshData();
        }
    }
}
