/*
 * Static helpers that edit the list bound to a DevExpress GridView's DataSource, mostly the row at
 * FocusedRowHandle, and then refresh the grid. When a row's unit changes, the unit methods
 * recompute ItemPrice from a conversion rate, a unit sale price or an FDM lookup, and the invoice
 * version then reapplies the item's discount. Other methods give every item row a store, pick an
 * item size through a selection dialog that exchanges values via AppHelper.Code and AppHelper.Obj,
 * and rebuild enrollment fee rows from grade fees. The rest build the payment-details columns and
 * link sale rows to purchase rows through PurchaseItemRow and ItemSequence. The bound list must be
 * an IList of the VO type each method casts to, or the cast throws.
 */
using Data.CommonMethods;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using Data.DAO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.XtraGrid;
using DevExpress.Data;
using System.ComponentModel;
using AppServer.BaseForm;
using Data.VO.School;
using System.Data;
using Data.DAO.School;
using Data.VO.HR;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {

        #region SetItemPriceForSecondUnit
        /// <summary>
        /// Reprices the focused invoice row after its unit changed. A unit with conversion rate 1
        /// gets its price from fdm.GetItemPrice for secondaryUnit. Otherwise sale, withdrawal and
        /// stock-exit invoices use the unit's SalePrice when it is positive. Purchase, support and
        /// stock-entry invoices ask fdm. Every other case rescales the current price by the ratio
        /// of the two conversion rates. Each path ends with the discount step and a grid refresh.
        /// </summary>
        public static void SetItemPriceForSecondUnit(ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, InvoiceFDM fdm, ItemAttributeVO previousUnit, ItemAttributeVO secondaryUnit)
        {
            var invoiceItem = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle];
            // The UnproxyList result is discarded. If that call throws, the catch replaces Units
            // with the list from fdm.GetItemUnitsByItem before the lookup below.
            try
            {
                var units = ((IList<ItemUnitVO>)invoiceItem.Item.Units).UnproxyList();
            }
            catch (Exception)
            {
                invoiceItem.Item.Units = fdm.GetItemUnitsByItem(invoiceItem.Item);
            }
            // First throws if the row's unit is not among the item's units.
            ItemUnitVO itemUnit = invoiceItem.Item.Units.First(o => o.Unit.Id == invoiceItem.Unit.Id);

            // A rate of 1 returns early, so the invoice-kind branches below never run for that
            // unit.
            if (itemUnit.ConversionRate == 1)
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemPrice = fdm.GetItemPrice(invoiceItem.Invoice, invoiceItem.Item, secondaryUnit, false);
                getDiscountPerChaningUnit(ref gridViewInvoice);
                gridViewInvoice.RefreshData();
                return;
            }

            //Invoice Kind assighnment
            if ((invoiceItem.Invoice.Kind == InvoiceVO.Kinds.Sale || invoiceItem.Invoice.Kind == InvoiceVO.Kinds.WithdrawalInvoiceFromStore || invoiceItem.Invoice.Kind == InvoiceVO.Kinds.StockExit) && itemUnit.SalePrice > 0)
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemPrice = itemUnit.SalePrice;
            }
            else if (invoiceItem.Invoice.Kind == InvoiceVO.Kinds.Purchase || invoiceItem.Invoice.Kind == InvoiceVO.Kinds.SupportInvoiceFromStore || invoiceItem.Invoice.Kind == InvoiceVO.Kinds.StockEntry)
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemPrice = fdm.GetItemPrice(invoiceItem.Invoice, invoiceItem.Item, secondaryUnit, false);
            }
            else
            {
                // With no previous unit the old price is treated as rate 1. For example, a price
                // of 120 moved from a unit of rate 12 to a unit of rate 6 becomes 120 / 12 * 6 =
                // 60.
                decimal previousUnitConversionRate = 1;
                if (previousUnit != null)
                {
                    // Throws if previousUnit is not one of the item's units.
                    previousUnitConversionRate = invoiceItem.Item.Units.First(o => o.Unit.Id == previousUnit.Id).ConversionRate;
                }
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemPrice = invoiceItem.ItemPrice / previousUnitConversionRate * itemUnit.ConversionRate;
            }


            //calc item discount for unit

            getDiscountPerChaningUnit(ref gridViewInvoice);

            gridViewInvoice.RefreshData();
        }

        /// <summary>
        /// Passes the focused row's Item and Quantity to AddSpecialItemDiscount, starting at the
        /// handle after the focused row. nextRowHandle is a local, so any change made to it through
        /// ref is dropped when this returns.
        /// </summary>
        private static void getDiscountPerChaningUnit(ref GridView gridViewInvoice)
        {



            //update discount of Item
            int nextRowHandle = gridViewInvoice.FocusedRowHandle + 1;
            AddSpecialItemDiscount(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Item, ref gridViewInvoice, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].Quantity, ref nextRowHandle);
        }
        #endregion

        #region SetItemPriceForSecondUnit_StockTransfer
        /// <summary>
        /// Stock-transfer counterpart of the invoice repricing, with no invoice-kind cases and no
        /// discount step. A unit with rate 1 takes the item's CostPrice. Any other unit rescales
        /// the current price by new rate over previous rate. Units are not reloaded here, so they
        /// must already be readable.
        /// </summary>
        public static void SetItemPriceForSecondUnit_StockTransfer(ref DevExpress.XtraGrid.Views.Grid.GridView gvStockTransfer, StockTransferFDM fdm, ItemAttributeVO previousUnit)
        {
            StockTransferItemVO stockTransferItem = ((IList<StockTransferItemVO>)gvStockTransfer.DataSource)[gvStockTransfer.FocusedRowHandle];
            ItemUnitVO itemUnit = stockTransferItem.Item.Units.First(o => o.Unit.Id == stockTransferItem.Unit.Id);

            // A base unit (rate 1) resets the price to CostPrice instead of rescaling the old
            // price.
            if (itemUnit.ConversionRate == 1)
            {
                ((IList<StockTransferItemVO>)gvStockTransfer.DataSource)[gvStockTransfer.FocusedRowHandle].ItemPrice = stockTransferItem.Item.CostPrice;

                gvStockTransfer.RefreshData();
                return;
            }

            // As in the invoice version, a null previousUnit counts as rate 1, so a price of 5
            // moved to a unit of rate 10 becomes 50.
            decimal previousUnitConversionRate = 1;
            if (previousUnit != null)
            {
                previousUnitConversionRate = stockTransferItem.Item.Units.First(o => o.Unit.Id == previousUnit.Id).ConversionRate;
            }

            itemUnit = stockTransferItem.Item.Units.First(o => o.Unit.Id == stockTransferItem.Unit.Id);

            ((IList<StockTransferItemVO>)gvStockTransfer.DataSource)[gvStockTransfer.FocusedRowHandle].ItemPrice = stockTransferItem.ItemPrice / previousUnitConversionRate * itemUnit.ConversionRate;

            gvStockTransfer.RefreshData();
        }
        #endregion

        #region ApplayStoreOnInvoiceItem
        /// <summary>
        /// Assigns the chosen store to every row that holds an item. Rows with no Item, such as a
        /// blank entry row, keep their store. A null store or an unbound grid leaves everything
        /// unchanged.
        /// </summary>
        public static void ApplayStoreOnInvoiceItem(ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, StoreVO store)
        {

            if (store == null || gridViewInvoice.DataSource == null)
            {
                return;
            }


            foreach (InvoiceItemVO invoiceItem in (IList<InvoiceItemVO>)gridViewInvoice.DataSource)
            {

                if (invoiceItem.Item != null)
                {
                    invoiceItem.Store = store;
                }
            }

            gridViewInvoice.RefreshData();
        }
        #endregion
        /// <summary>
        /// The text being edited goes to the size dialog through AppHelper.Code, and the choice
        /// comes back through AppHelper.Obj. If Obj is not an ItemAttributeVO, the `as` cast yields
        /// null and the row's ItemSize is cleared. UpdateCurrentRow then commits the edit.
        /// </summary>
        public static void InsertSize(ref GridView gridViewInvoice)
        {
            AppHelper.Code = gridViewInvoice.EditingValue != null ? gridViewInvoice.EditingValue.ToString() : "";
            frmServerSelect frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.ItemSize);
            frmServerSelect.ShowDialog();
            ItemAttributeVO itemSize = AppHelper.Obj as ItemAttributeVO;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[gridViewInvoice.FocusedRowHandle].ItemSize = itemSize;
            gridViewInvoice.UpdateCurrentRow();
        }
        /// <summary>
        /// Runs only for an unsaved enrollment (empty Id) whose Student.Parent.Parent is set. That
        /// object selects the grade fee items. Each fee is inserted as a FeeRow through InsertItem
        /// with its own price and quantity.
        /// </summary>
        public static void getGradeFee(ref DevExpress.XtraGrid.Views.Grid.GridView gvEnrollmentFee, ref EnrollmentManagementVO enrollment,
                               ItemAttributeVO secondaryUnit,
                               TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings,
                               InvoiceFDM FDMInvoice, StoreVO mainStore)
        {



            if (enrollment.Id == Guid.Empty && enrollment.Student != null && enrollment.Student.Parent != null && enrollment.Student.Parent.Parent != null)
            {
                var gradeFeeItems = new GradeFeeDAO().GetGradeFeeItems(enrollment.Student.Parent.Parent);
                bool isItemAvaliable = false;
                InvoiceVO invoice = enrollment.Invoice;
                invoice.InvoiceItems = (IList<InvoiceItemVO>)gvEnrollmentFee.DataSource;
                // ToList builds a new list without the existing fee rows that hold an item and
                // assigns it to invoice.InvoiceItems. The grid's bound list is not changed by this
                // line.
                invoice.InvoiceItems = invoice.InvoiceItems.Where(o => !(o.Item != null && o.RowRefKind == InvoiceItemVO.RowRefKinds.FeeRow)).ToList();
                gridViewInvoiceAddNewRow(ref gvEnrollmentFee);
                // Counted after the new blank row is added. The post-increment in the loop gives
                // the first fee this count and each later fee the next number.
                var ItemRowCount = ((IList<InvoiceItemVO>)gvEnrollmentFee.DataSource).Where(o => o.Item != null).Count();
                foreach (var x in gradeFeeItems)
                {
                    InsertItem(ref gvEnrollmentFee, ref invoice, ref isItemAvaliable, ItemRowCount++, x.ItemPrice, x.Quantity, secondaryUnit, mainStore, taxDefualt, isTaxable, invoiceSettings, FDMInvoice, false, false, x.Item, InvoiceItemVO.RowRefKinds.FeeRow);
                }
            }
        }
        /// <summary>
        /// Adds six columns with VisibleIndex 1 to 6, in declaration order. Dotted FieldNames bind
        /// through the payment's InvoiceItem. AmountPaid, Note and Reference stay editable, while
        /// the item name, Total and AmountLeft are read-only. Note and Reference get no caption
        /// here.
        /// </summary>
        public static void createPaymentDetailsGrid(ref DevExpress.XtraGrid.Views.Grid.GridView gvPaymentDetails, System.ComponentModel.IContainer components)
        {
            byte i = 1;

            gvPaymentDetails.RowHeight = 25;
            GridColumn col;
            #region ItemName
            col = new GridColumn
            {
                VisibleIndex = i++,
                Name = "InvoiceItem.Item.Name",
                FieldName = "InvoiceItem.Item.Name",
                OptionsColumn = { AllowEdit = false },
                Caption = HelperName.ItemName
            };
            gvPaymentDetails.Columns.Add(col);
            #endregion
            #region Total
            col = new GridColumn
            {
                VisibleIndex = i++,
                Name = "InvoiceItem.Total",
                FieldName = "InvoiceItem.Total",
                OptionsColumn = { AllowEdit = false },
                Caption = HelperName.Total
            };
            col.AddDisplayFormat_HideZeroShowNegative();
            gvPaymentDetails.Columns.Add(col);
            #endregion
            #region AmountPaid
            col = new GridColumn
            {
                VisibleIndex = i++,
                Name = "AmountPaid",
                FieldName = "AmountPaid",
                Caption = HelperName.AmountPaidCaption,
            };
            col.AddDisplayFormat_HideZeroShowNegative();
            gvPaymentDetails.Columns.Add(col);
            #endregion
            #region AmountLeft
            col = new GridColumn
            {
                VisibleIndex = i++,
                Name = "AmountLeft",
                FieldName = "AmountLeft",
                OptionsColumn = { AllowEdit = false },
                Caption = HelperName.AmountLeftLabel
            };
            col.AddDisplayFormat_HideZeroShowNegative();
            gvPaymentDetails.Columns.Add(col);
            #endregion
            #region Note
            col = new GridColumn
            {
                VisibleIndex = i++,
                Name = "Note",
                FieldName = "Note",

            };
            gvPaymentDetails.Columns.Add(col);
            #endregion
            #region Reference
            col = new GridColumn
            {
                VisibleIndex = i++,
                Name = "Reference",
                FieldName = "Reference",
            };
            gvPaymentDetails.Columns.Add(col);
            #endregion
            #region RowMovingByMouse
            // Row dragging is wired to the given components container.
            GridHelper.RowMovingByMouse(gvPaymentDetails, components);
            #endregion
        }


        /// <summary>
        /// Updates the quantity of every sale row linked to the given purchase row. An unsaved
        /// purchase row (empty Id) links through ItemSequence + 1, so sequence 2 matches sale rows
        /// whose PurchaseItemRow is 3. A saved one links through its own PurchaseItemRow. ToList
        /// takes a snapshot before the rows are changed.
        /// </summary>
        public static void SetItemQuantityForSaleInvoice(ref GridView gvSaleInvoice, InvoiceFDM fdm, InvoiceItemVO purchaseInvoiceItem)
        {




            if (purchaseInvoiceItem.Id == Guid.Empty)
            {
                foreach (var invoiceItem in ((IList<InvoiceItemVO>)gvSaleInvoice.DataSource).Where(o => o.Item != null && o.PurchaseItemRow == (purchaseInvoiceItem.ItemSequence + 1)).ToList())
                {
                    setInvoiceItem_Quantity(invoiceItem, purchaseInvoiceItem);
                }
            }
            else
            {
                foreach (var invoiceItem in ((IList<InvoiceItemVO>)gvSaleInvoice.DataSource).Where(o => o.Item != null && o.PurchaseItemRow == purchaseInvoiceItem.PurchaseItemRow).ToList())
                {
                    setInvoiceItem_Quantity(invoiceItem, purchaseInvoiceItem);
                }
            }




            gvSaleInvoice.RefreshData();

        }

        /// <summary>
        /// A purchase unit of rate 1 sets the quantity to exactly 1. Any other rate multiplies the
        /// current quantity, so 2 at rate 12 becomes 24, and calling again with the same row
        /// multiplies again to 288.
        /// </summary>
        private static void setInvoiceItem_Quantity(InvoiceItemVO invoiceItem, InvoiceItemVO purchaseInvoiceItem)
        {
            if (purchaseInvoiceItem.Unit.ConversionRate == decimal.One)
            {
                invoiceItem.Quantity = purchaseInvoiceItem.Unit.ConversionRate;
            }
            else
            {
                invoiceItem.Quantity *= purchaseInvoiceItem.Unit.ConversionRate;
            }
        }

        /// <summary>
        /// Uses the same linking rule as SetItemQuantityForSaleInvoice. The matches are both stored
        /// in the ref argument and returned.
        /// </summary>
        private static IList<InvoiceItemVO> getSaleInvoiceItems_By_PurchaseParent(ref IList<InvoiceItemVO> saleInvoiceItems, GridView gvSaleInvoice, InvoiceItemVO purchaseInvoiceItem)
        {
            if (purchaseInvoiceItem.Id == Guid.Empty)
            {
                saleInvoiceItems = ((IList<InvoiceItemVO>)gvSaleInvoice.DataSource).Where(o => o.Item != null && o.PurchaseItemRow == (purchaseInvoiceItem.ItemSequence + 1)).ToList();
            }
            else
            {
                saleInvoiceItems = ((IList<InvoiceItemVO>)gvSaleInvoice.DataSource).Where(o => o.Item != null && o.PurchaseItemRow == purchaseInvoiceItem.PurchaseItemRow).ToList();
            }
            return saleInvoiceItems;
        }

        /// <summary>
        /// Inverse of the sale-row lookup. An unsaved sale row finds the purchase row whose
        /// ItemSequence is PurchaseItemRow - 1, so PurchaseItemRow 3 finds sequence 2. A saved sale
        /// row uses PurchaseItemRow as is. The result is null when no purchase row with an item
        /// matches.
        /// </summary>
        public static void getPurchaseInvoiceItem_By_SaleInvoice(InvoiceItemVO saleInvoiceItem, GridView gvPurchaseInvoice, ref InvoiceItemVO purchaseInvoiceItem)
        {
            if (saleInvoiceItem.Id == Guid.Empty)
            {
                purchaseInvoiceItem = ((IList<InvoiceItemVO>)gvPurchaseInvoice.DataSource).FirstOrDefault(o => o.Item != null && o.ItemSequence == (saleInvoiceItem.PurchaseItemRow - 1));
            }
            else
            {
                purchaseInvoiceItem = ((IList<InvoiceItemVO>)gvPurchaseInvoice.DataSource).FirstOrDefault(o => o.Item != null && o.ItemSequence == saleInvoiceItem.PurchaseItemRow);
            }
        }

        /// <summary>
        /// Does nothing unless the grid is bound to an IList&lt;InvoiceItemVO&gt;. Rows whose item
        /// is priced by percentage get a price from fdm when PricePercentage is positive and keep
        /// their price otherwise. Any such row, repriced or not, triggers the final refresh.
        /// </summary>
        public static void SalePricePercentageCalculate(ref InvoiceVO invoice, ref DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoice, InvoiceFDM fdm)
        {
            bool isShowData = false;
            if (gridViewInvoice.DataSource is IList<InvoiceItemVO> invoiceItemVO)
            {
                for (int i = 0; i < invoiceItemVO.Count; i++)
                {
                    InvoiceItemVO itemRow = invoiceItemVO[i];
                    if (itemRow.Item != null && itemRow.Item.IsPricePercentage)
                    {
                        if (itemRow.Item.PricePercentage > 0)
                        {
                            invoiceItemVO[i].ItemPrice = fdm.SalePricePercentageCalculate(itemRow.Item, invoice);
                        }
                        else
                        {
                            invoiceItemVO[i].ItemPrice = invoiceItemVO[i].ItemPrice;
                        }
                        isShowData = true;
                    }
                }
                if (isShowData)
                {
                    gridViewInvoice.RefreshData();
                }
            }
        }

    }
}
