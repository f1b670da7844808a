/*
 * Static helpers drive an order-entry grid whose DataSource is an IList<OrderItemVO>. Most methods
 * use a row handle directly as a list index, and an empty row is kept at the end for the next
 * entry. An edit reaches CellValueChanged, which hands codes to InsertItem. InsertItem resolves
 * the item, fills, prices, rounds and taxes the row, and appends a blank row. On sales it then
 * calls AddSpecialItems, which adds gift rows, discounts or alternatives and installs row filter
 * and style handlers on the view. Picker dialogs share state through the static AppHelper.Code as
 * input and AppHelper.Obj or AppHelper.ObjectList as output, so each picker call sets or clears
 * AppHelper.Code first and reads the result only after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Data.VO.Store;
using System.Data;
using AppServer.BaseForm;
using AppServer.AppCode;
using Data.DAO.Store;
using Data.DAO.Accounts;
using WinControls;
using FDM;
using Data.VO.Accounts;
using Business.Store;
using Business.Helpers;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using Data.CommonMethods;
using AppServer.XtraGrid;
using Data.VO.Commons;
using AppServer.Translataion;
using DevExpress.XtraEditors;
using Data.VO.Settings;
using System.Drawing;

namespace AppServer.AppCode
{
    /// <summary>
    /// Every method is static and holds no per-grid state; the grid, the order and the settings are
    /// passed in on each call.
    /// </summary>
    public class AppOrderHelper
    {
        /// <summary>
        /// One DAO instance shared by all calls; only the gift and alternative paths take main
        /// units from it, while InsertItem asks fdm.
        /// </summary>
        static ItemUnitDAO daoItemUnit = new ItemUnitDAO();

        #region Method

        /// <summary>
        /// Fills the row at rowHandle from the code in AppHelper.Code or the cell being edited;
        /// when several items are picked, each one fills the next row. An itemPrice of zero means
        /// the price is looked up. The order must be non-null, because its OrderType and CostCenter
        /// are read after the loop.
        /// </summary>
        public static void InsertItem(ref GridView gvOrder, ref OrderVO order, int rowHandle, decimal itemPrice
            , decimal itemQuantity, ItemAttributeVO secondaryUnit, StoreVO mainStore, TaxVO taxDefualt
            , bool isTaxable, InvoiceSettingsVO invoiceSettings, FDMBase fdm, Form form)
        {
            // Set only when a lookup succeeds; the picker path leaves it null and fills items
            // instead.
            ItemVO itemcurrent = null;
            IList<ItemVO> items = new List<ItemVO>();
            // A code already in AppHelper.Code is looked up by item code first; otherwise the
            // cell's editing text becomes the code, and only the barcode lookups below try it.
            if (AppHelper.Code != "")
            {
                itemcurrent = fdm.GetItemByCode(AppHelper.Code);
            }
            else if (gvOrder.EditingValue != null)
            {
                AppHelper.Code = gvOrder.EditingValue.ToString();
            }

            // When a secondary unit is passed in, the barcode lookups and the picker are skipped,
            // so unless the code lookup above matched, items stays empty and no row is filled.
            if (itemcurrent == null && secondaryUnit == null)
            {
                // The unit barcode is tried before the barcode-format match, which reads an
                // embedded price or quantity; the format lookup is skipped for an empty code.
                itemcurrent = fdm.GetItemByUnitBarCode(AppHelper.Code);
                if (itemcurrent == null && !string.IsNullOrEmpty(AppHelper.Code))
                    itemcurrent = fdm.GetItemBybarcodeFormat(AppHelper.Code);

                ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].InputCode = AppHelper.Code;

                // With no match, a multi-select picker opens on the order's item groups, and every
                // item chosen there becomes its own row.
                if (itemcurrent == null)
                {
                    frmServerSelect frmItem = new frmServerSelect(frmServerSelect.Kinds.Item, Guid.Empty, default(ItemVO.Filters), null, order.OrderProperty.OrderItemGroups);
                    frmServerSelect.MultiSelect = true;
                    frmItem.ShowDialog();
                    items = AppHelper.ObjectList.Cast<ItemVO>().ToList();
                }
                else
                {
                    // The unit whose barcode equals the scanned code becomes the row's unit, so
                    // scanning a pack barcode enters that pack unit. SingleOrDefault throws if two
                    // units of the item share that barcode.
                    secondaryUnit = itemcurrent.Units.SingleOrDefault(o => o.BarCode == AppHelper.Code)?.Unit;
                }
            }
            if (itemcurrent != null)
                items.Add(itemcurrent);
            // rowHandle moves down one row per item. AddSpecialItems also moves it by ref, so gift
            // rows push the next picked item further down.
            foreach (ItemVO item in items)
            {
                // The order is null-checked here, but later lines read order without a check.
                if (order != null && order.OrderProperty.IsPlayingSound)
                    AppHelper.PlaySoundItemInsert();

                ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Item = item;
                ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].OrderParent = order;

                // Embedded price and quantity are read only for a single scanned item without a
                // unit barcode, so picker selections and unit barcodes keep the passed price and
                // quantity.
                if (item.EnableBarcodeFormat && items.Count == 1 && secondaryUnit == null)
                {
                    try
                    {
                        // PriceDigitStart is 1-based. Digits "01250" with PriceDecimal 2 become
                        // "012.50" = 12.50; a PriceDivision of 2 gives 6.25, and a
                        // PriceMultiplication of 0 leaves the value unchanged.
                        if (item.PriceDigits > 0)
                        {
                            string barcodePriceCharresults = AppHelper.Code.Substring(item.PriceDigitStart - 1, item.PriceDigits);
                            itemPrice = Convert.ToDecimal(barcodePriceCharresults.Insert(barcodePriceCharresults.Length - item.PriceDecimal, "."));
                            itemPrice = item.PriceDivision != 0 ? (itemPrice / item.PriceDivision) : itemPrice;
                            itemPrice = item.PriceMultiplication != 0 ? (itemPrice * item.PriceMultiplication) : itemPrice;
                        }
                        // Same scheme for quantity: digits "01500" with QuantityDecimal 3 become
                        // "01.500" = 1.5, then the division and multiplication apply only when
                        // they are non-zero.
                        if (item.QuantityDigits > 0)
                        {
                            string barcodePriceCharresults = AppHelper.Code.Substring(item.QuantityDigitStart - 1, item.QuantityDigits);
                            itemQuantity = Convert.ToDecimal(barcodePriceCharresults.Insert(barcodePriceCharresults.Length - item.QuantityDecimal, "."));
                            itemQuantity = item.QuantityDivision != 0 ? (itemQuantity / item.QuantityDivision) : itemQuantity;
                            itemQuantity = item.QuantityMultiplication != 0 ? (itemQuantity * item.QuantityMultiplication) : itemQuantity;

                        }
                    }
                    catch (Exception ex)
                    {
                        // A code too short for the configured digit range makes Substring throw;
                        // the error is shown, and the price and quantity keep whatever was set
                        // before the failure.
                        AppHelper.ShowException(form, ex);
                    }
                }

                ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Quantity = itemQuantity;
                ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Store = mainStore;
                ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Unit = secondaryUnit == null ? fdm.GetMainUnit(item) : secondaryUnit;
                // Percentage-priced items always compute their price. Otherwise a zero itemPrice
                // is looked up for the order, item and unit, and any other value is used as given.
                if (((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Item.IsPricePercentage)
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].ItemPrice = fdm.SalePricePercentageCalculate(((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Item, order);
                }
                else if (itemPrice == decimal.Zero)
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].ItemPrice = fdm.GetItemPrice(order, item, secondaryUnit);
                }
                else
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].ItemPrice = itemPrice;
                }

                // Price rounding runs before tax is attached, and quantity rounding runs last.
                // Then a blank row is appended, giving the next picked item, or the next scan, a
                // row to fill.
                ItemPriceRound(ref gvOrder, rowHandle, order);
                InsertTaxForOrderItem(ref gvOrder, item, rowHandle, taxDefualt, isTaxable);

                QuantityRound(ref gvOrder, rowHandle, order);
                ((IList<OrderItemVO>)gvOrder.DataSource).Add(new OrderItemVO());
                // The refresh makes the grid show the filled row and the new blank row before
                // focus and gift handling touch them.
                gvOrder.RefreshData();

                // rowHandle now points past the item row, and AddSpecialItems relies on this by
                // reading the item at rowHandle - 1.
                rowHandle += 1;

                // Special offers apply only to sales, and only when both the invoice settings and
                // the item enable them.
                if (order.OrderType == OrderVO.OrderTypes.Sales)
                {
                    if (invoiceSettings != null && invoiceSettings.IsSpecialOfferEnable)
                    {
                        if (item.IsSpecialOfferEnable)
                        {
                            AddSpecialItems(item, ref gvOrder, item.ItemSpecialOffers, ref rowHandle, mainStore, false, taxDefualt, isTaxable, invoiceSettings.ShowSpecialOfferNotification);
                        }
                    }
                }
                // Reset so the next picked item gets its own looked-up price; itemQuantity is not
                // reset, so it applies to every picked item.
                itemPrice = 0;
            }
            // Focus goes to the index equal to the number of filled rows. That is the trailing
            // entry row while all filled rows sit together at the top.
            gvOrder.FocusedRowHandle =
                (gvOrder.DataSource as IList<OrderItemVO>).Where(o => o.Item != null).Count();
            // Moves on from whichever column is focused, then opens its editor so typing can
            // continue at once.
            movetoNextColumn(ref gvOrder);
            gvOrder.ShowEditor();
            secondaryUnit = null;

            ((IList<OrderItemVO>)gvOrder.DataSource)[gvOrder.FocusedRowHandle].CostCenter = order.CostCenter;
            // Cleared so the next entry does not reuse this code; by now the focused entry row has
            // taken the order's cost center.
            AppHelper.Code = string.Empty;
        }

        /// <summary>
        /// Rounds the row's price to the order property's ItemPriceFraction, or to the currency's
        /// Fraction when that is 0 or less. decimal.Round rounds half to even, so 2.345 at 2 places
        /// gives 2.34.
        /// </summary>
        private static void ItemPriceRound(ref GridView gvOrder, int rowHandle, OrderVO order)
        {
            if (order.OrderProperty.ItemPriceRound)
            {
                if (order.OrderProperty.ItemPriceFraction > 0)
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].ItemPrice = decimal.Round(((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].ItemPrice, order.OrderProperty.ItemPriceFraction);
                }
                else
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].ItemPrice = decimal.Round(((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].ItemPrice, order.Currency.Fraction);
                }
            }
        }

        /// <summary>
        /// Rounds quantity to QuantityFraction places, with halves going to the even neighbour. A
        /// fraction of 0 gives whole numbers: 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        private static void QuantityRound(ref GridView gvOrder, int rowHandle, OrderVO order)
        {
            if (order.OrderProperty.QuantityRound)
            {
                ((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Quantity = decimal.Round(((IList<OrderItemVO>)gvOrder.DataSource)[rowHandle].Quantity, order.OrderProperty.QuantityFraction);
            }
        }
        /// <summary>
        /// Advances grid focus in entry order: code, then item code, name to quantity, quantity to
        /// price, and price to the next row's name. Any other column, or no focused column, leaves
        /// focus unchanged.
        /// </summary>
        public static void movetoNextColumn(ref GridView gvOrder)
        {
            if (gvOrder.FocusedColumn == null)
                return;
            // The branches test the column's Name, while the targets are looked up by field-name
            // strings such as "Item.Code".
            if (gvOrder.FocusedColumn.Name.Equals("Code"))
            {

                if (gvOrder.Columns.Any(o => o.FieldName.Equals("Item.CodeDisplay")))
                    gvOrder.FocusedColumn = gvOrder.Columns["Item.CodeDisplay"];
                else if (gvOrder.Columns.Any(o => o.FieldName.Equals("Item.Code")))
                    gvOrder.FocusedColumn = gvOrder.Columns["Item.Code"];
            }
            else if (gvOrder.FocusedColumn.Name.Equals("Name"))
            {

                // InsertItem has already focused the entry row below the new item, so focus steps
                // back one row to edit that item's quantity.
                gvOrder.FocusedRowHandle--;
                gvOrder.FocusedColumn = gvOrder.Columns["Quantity"];
            }
            else if (gvOrder.FocusedColumn.Name.Equals("Quantity"))
                gvOrder.FocusedColumn = gvOrder.Columns["ItemPrice"];
            else if (gvOrder.FocusedColumn.Name.Equals("ItemPrice"))
            {
                // After the price, entry continues on the name column of the next row.
                gvOrder.FocusedRowHandle++;
                gvOrder.FocusedColumn = gvOrder.Columns["Item.Name"];
            }

        }
        /// <summary>
        /// Picks the row's tax: the item's sale or purchase tax by order type, else the default tax
        /// for DefualtTax items, else none. With no tax, Tax, TaxAmount and PercentageTax are
        /// cleared.
        /// </summary>
        public static void InsertTaxForOrderItem(ref GridView gvOrder, ItemVO itemcurrent, int RowHandle, TaxVO taxDefualt, bool isTaxable)
        {
            //=================Fill tax
            TaxVO tax = null;

            // The order type comes from the first row that has an OrderParent; First throws
            // InvalidOperationException when no row has one.
            OrderVO.OrderTypes orderType = (gvOrder.DataSource as IList<OrderItemVO>).First(o => o.OrderParent != null).OrderParent.OrderType;
            if (orderType == OrderVO.OrderTypes.Sales)
            {
                if (itemcurrent.SaleTax != null)
                {
                    tax = itemcurrent.SaleTax;
                }
            }
            else if (orderType == OrderVO.OrderTypes.Purchase)
            {
                if (itemcurrent.PurchaseTax != null)
                {
                    tax = itemcurrent.PurchaseTax;
                }
            }
            // The default tax applies only when the item has no type-specific tax and its TaxKind
            // is DefualtTax; other kinds end with no tax.
            if (tax == null && itemcurrent.TaxKind == ItemVO.TaxKinds.DefualtTax)
            {
                // A null default is loaded from the database for the order type. The value is
                // local, so each call with a null argument loads it again.
                if (taxDefualt == null && orderType == OrderVO.OrderTypes.Purchase)
                {
                    taxDefualt = new TaxDAO().GetDefaultTax(TaxVO.TaxKinds.Purchase);
                }
                else if (taxDefualt == null && orderType == OrderVO.OrderTypes.Sales)
                {
                    taxDefualt = new TaxDAO().GetDefaultTax(TaxVO.TaxKinds.Sales);
                }
                tax = taxDefualt;
            }
            if (tax != null)
            {
                // The tax is unproxied before it is stored on the row.
                tax = tax.Unproxy();
                insertTaxForOrder(tax, RowHandle, isTaxable, ref gvOrder);
            }
            else
            {
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Tax = null;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].TaxAmount = 0;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].PercentageTax = 0;
            }
        }

        /// <summary>
        /// Stores the tax and its percentage on the row, unless the order is not taxable or the
        /// item is exempt; then both are cleared. TaxAmount is not changed here.
        /// </summary>
        public static void insertTaxForOrder(TaxVO tax, int RowHandle, bool isTaxable, ref GridView gvOrder)
        {
            if ((!isTaxable) || ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Item.TaxKind == ItemVO.TaxKinds.Exempted)
            {
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Tax = null;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].PercentageTax = 0;
                // Pushes the edits on the focused row into the view before returning.
                gvOrder.UpdateCurrentRow();
                return;
            }
            ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Tax = tax;
            ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].PercentageTax = tax.PercentageTax;
            gvOrder.UpdateCurrentRow();
        }

        /// <summary>
        /// RowHandle must point one past the item row, whose quantity decides how many offers
        /// apply; it is passed by ref, so added rows move it for the caller.
        /// </summary>
        public static void AddSpecialItems(ItemVO itemcurrent, ref GridView gvOrder, IList<ItemSpecialOfferVO> itemSpecialOffers, ref int RowHandle, StoreVO mainStore, bool isQuantityCollect, TaxVO taxDefualt, bool isTaxable, bool showSpecialOfferNotification)
        {
            // The parent item is the row just above RowHandle.
            decimal itemcurrentQuantity = ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle - 1].Quantity;
            int parentRow = RowHandle;
            // ItemGiftParentRow 0 means unset. The first call stores RowHandle, which is the
            // parent's index + 1 and so never 0; for example, an item at index 2 stores 3, and
            // later calls reuse 3 even after rows have shifted.
            if (((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle - 1].ItemGiftParentRow == 0)
            {
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle - 1].ItemGiftParentRow = parentRow;
            }
            else
            {
                parentRow = ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle - 1].ItemGiftParentRow;
            }
            // Free gifts: the rows below are marked and styled first, then gifts are added or
            // removed by quantity.
            if (itemcurrent.SpecialOfferKind == ItemVO.SpecialOfferKinds.Free)
            {
                ConfigSpesialItems(ref gvOrder, itemcurrent.ItemSpecialOffers, itemcurrent, RowHandle);
                if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Recurring)
                {
                    // Recurring gives one set only on an exact match: with SpecialQuantity 3, a
                    // quantity of 3 adds the gifts, while 4 removes those already linked to this
                    // parent.
                    if (itemcurrent.SpecialQuantity == itemcurrentQuantity)
                    {
                        AddSpecialItemsRecurring(ref gvOrder, itemcurrent.ItemSpecialOffers, ref RowHandle, mainStore, isQuantityCollect, taxDefualt, isTaxable, parentRow);
                    }
                    else if (itemcurrent.SpecialQuantity != itemcurrentQuantity)
                    {
                        DeductItemSpecialOffers(ref gvOrder, itemcurrent, parentRow);
                    }
                }
                else if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Single)
                {
                    // Single gives one set per full multiple: a quantity of 7 with SpecialQuantity
                    // 3 gives 2 sets, since the cast truncates 2.33. A SpecialQuantity of 0 throws
                    // DivideByZeroException.
                    int freeSpecialItemscount = (int)(itemcurrentQuantity / itemcurrent.SpecialQuantity);
                    // Gifts already linked to this parent are removed before the sets are
                    // re-added, so re-editing the quantity replaces the gifts instead of stacking
                    // them.
                    if (((gvOrder.DataSource as IList<OrderItemVO>).Where(o => o.itemSpecialOfferParent != null && o.ItemGiftParentRow == parentRow && o.itemSpecialOfferParent.Id.Equals(itemcurrent.Id)).ToList().Count) > 0)
                    {
                        DeductItemSpecialOffers(ref gvOrder, itemcurrent, parentRow);
                    }

                    while (freeSpecialItemscount > 0)
                    {
                        AddSpecialItemsRecurring(ref gvOrder, itemcurrent.ItemSpecialOffers, ref RowHandle, mainStore, isQuantityCollect, taxDefualt, isTaxable, parentRow);
                        freeSpecialItemscount--;
                    }
                }
            }
            else if (itemcurrent.SpecialOfferKind == ItemVO.SpecialOfferKinds.Discount)
            {
                // Discount offers change the parent row's discount instead of adding rows.
                AddSpecialItemDiscount(itemcurrent, ref gvOrder, itemcurrentQuantity, ref RowHandle);
            }
            else if (itemcurrent.SpecialOfferKind == ItemVO.SpecialOfferKinds.Alternative)
            {
                // Alternative offers let the user pick replacement items from the offer's gift
                // items.
                AddSpecialItemAlternative(itemSpecialOffers, ref gvOrder, ref RowHandle, mainStore, taxDefualt, isTaxable);
            }
            // Shown in whichever form is active, since this helper has no form of its own.
            if (showSpecialOfferNotification)
            {
                AppHelper.ShowMessage(Form.ActiveForm, " Special Offer \n" + itemcurrent.SpecialOfferKindDescription);
            }
            // Runs after every offer kind, so marks and row handlers are brought up to date for
            // all offer items in the grid.
            MoveHiddenInvoiceItemsToBottom(ref gvOrder);
        }

        /// <summary>
        /// The RowHandle parameter receives the parent link value stored in ItemGiftParentRow, not
        /// a row index. Removes every gift row carrying that link whose offer parent is this item.
        /// </summary>
        private static void DeductItemSpecialOffers(ref GridView gvOrder, ItemVO itemcurrent, int RowHandle)
        {
            // The matches are copied to a separate list first, so the grid's list is not changed
            // while it is being enumerated.
            List<OrderItemVO> removeItems = new List<OrderItemVO>();
            removeItems.AddList((gvOrder.DataSource as IList<OrderItemVO>).Where(o => o.Item != null && o.ItemGiftParentRow == RowHandle && o.itemSpecialOfferParent != null && o.itemSpecialOfferParent.Id == itemcurrent.Id).ToList());
            foreach (OrderItemVO item in removeItems)
            {
                (gvOrder.DataSource as IList<OrderItemVO>).Remove(item);
            }
            gvOrder.RefreshData();
        }

        /// <summary>
        /// For every row holding an item that has special offers, re-marks the rows below it and
        /// replaces that item's filter and style handlers, then refreshes the view.
        /// </summary>
        public static void MoveHiddenInvoiceItemsToBottom(ref GridView gvOrder)
        {
            IList<OrderItemVO> itemSpecialOffers = new List<OrderItemVO>();
            for (int i = 0; i < (gvOrder.DataSource as IList<OrderItemVO>).Count; i++)
            {
                // The rows are read by index, so the row index i is passed as the starting row to
                // mark.
                if ((gvOrder.DataSource as IList<OrderItemVO>)[i].Item != null && (gvOrder.DataSource as IList<OrderItemVO>)[i].Item.ItemSpecialOffers.Count != 0)
                {
                    ConfigSpesialItems(ref gvOrder, (gvOrder.DataSource as IList<OrderItemVO>)[i].Item.ItemSpecialOffers, (gvOrder.DataSource as IList<OrderItemVO>)[i].Item, i);
                }
            }
            for (int i = 0; i < itemSpecialOffers.Count; i++)
            {
                (gvOrder.DataSource as IList<OrderItemVO>).Insert((gvOrder.DataSource as IList<OrderItemVO>).Count, itemSpecialOffers[i]);
            }
            gvOrder.RefreshData();
        }

        /// <summary>
        /// Opens a picker limited to the offer's gift items and writes each chosen item at full
        /// price, quantity 1 and main unit. The first choice overwrites the parent item's own row.
        /// </summary>
        private static void AddSpecialItemAlternative(IList<ItemSpecialOfferVO> itemSpecialOffers, ref GridView gvOrder, ref int RowHandle, StoreVO mainStore, TaxVO taxDefualt, bool isTaxable)
        {
            // Steps back from the row past the parent onto the parent row; the change reaches the
            // caller through ref.
            RowHandle = RowHandle - 1;
            frmServerSelect frmItem = new frmServerSelect(frmServerSelect.Kinds.Item);
            frmServerSelect.MultiSelect = true;
            // The picker's input is built as a comma-separated list of gift codes, for example
            // "A1,B2," with a trailing comma.
            AppHelper.Code = "";
            foreach (ItemSpecialOfferVO itemSpecialOffer in itemSpecialOffers)
            {
                AppHelper.Code += itemSpecialOffer.ItemSpecial.Code + ",";
            }
            frmItem.ShowDialog();
            // Chosen items are read from AppHelper.ObjectList after the dialog closes. Prices come
            // from OrderBE for the order of the first row.
            List<ItemVO> items = AppHelper.ObjectList.Cast<ItemVO>().ToList();
            OrderBE orderBE = new OrderBE();
            foreach (ItemVO item in items)
            {
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Item = item;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Quantity = 1;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount = item.Discount;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].ItemPrice = orderBE.GetItemPrice((gvOrder.DataSource as IList<OrderItemVO>).First().OrderParent, item);
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Store = mainStore;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Unit = daoItemUnit.GetMainUnit(item);
                InsertTaxForOrderItem(ref gvOrder, item, RowHandle, taxDefualt, isTaxable);
                // After each choice the handle moves down and a blank row carrying the order is
                // appended, so the next choice has a row to fill.
                RowHandle = RowHandle + 1;
                ((IList<OrderItemVO>)gvOrder.DataSource).Add(new OrderItemVO()
                {
                    OrderParent = ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle - 1].OrderParent
                });
                gvOrder.RefreshData();
            }
        }

        /// <summary>
        /// Writes one gift row per offer at RowHandle, linked to parentRow and the offer's parent
        /// item, each with the offer's quantity, discount, main unit and tax. RowHandle is left
        /// past the last gift.
        /// </summary>
        private static void AddSpecialItemsRecurring(ref GridView gvOrder, IList<ItemSpecialOfferVO> itemSpecialOffers, ref int RowHandle, StoreVO mainStore, bool isQuantityCollect, TaxVO taxDefualt, bool isTaxable, int parentRow)
        {
            OrderBE orderBE = new OrderBE();
            foreach (ItemSpecialOfferVO itemSpecialOffer in itemSpecialOffers)
            {
                // An occupied target row gets a blank row inserted before it, so the gift lands
                // directly below the previous row and existing items shift down.
                if (((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Item != null)
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource).Insert(RowHandle, new OrderItemVO()
                    {
                        OrderParent = ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].OrderParent
                    });
                }
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Item = itemSpecialOffer.ItemSpecial;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].itemSpecialOfferParent = itemSpecialOffer.ItemParent;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].ItemGiftParentRow = parentRow;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Quantity = itemSpecialOffer.Quantity;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount = itemSpecialOffer.Discount;
                // SalePrice kind uses the item's normal price for the order and OfferPrice uses
                // the offer's own price; any other kind leaves the row's price as it was.
                if (itemSpecialOffer.SalePriceKind == ItemSpecialOfferVO.SalePriceKinds.SalePrice)
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].ItemPrice = orderBE.GetItemPrice((gvOrder.DataSource as IList<OrderItemVO>).First().OrderParent, itemSpecialOffer.ItemSpecial);
                }
                else if (itemSpecialOffer.SalePriceKind == ItemSpecialOfferVO.SalePriceKinds.OfferPrice)
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].ItemPrice = itemSpecialOffer.SalePrice;
                }
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Store = mainStore;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Unit = daoItemUnit.GetMainUnit(itemSpecialOffer.ItemSpecial);
                // Each gift's tax is chosen like a normal item's, from the item's tax or the
                // default tax.
                InsertTaxForOrderItem(ref gvOrder, itemSpecialOffer.ItemSpecial, RowHandle, taxDefualt, isTaxable);

                // When collecting, a gift item already in the order has its first row's quantity
                // raised by one. The next row is then blanked (or a blank one inserted there when
                // it holds an item) instead of adding a separate line.
                if (isQuantityCollect)
                {
                    // The total quantity of this gift item over all rows, including the row just
                    // written.
                    var quantity = ((gvOrder.DataSource as IList<OrderItemVO>).Where(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id).Sum(o => o.Quantity));
                    if (quantity > 1)
                    {
                        (gvOrder.DataSource as IList<OrderItemVO>).Where(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id)
           .First().Quantity =
                   (gvOrder.DataSource as IList<OrderItemVO>).Where(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id).First().Quantity + 1;

                        if ((gvOrder.DataSource as IList<OrderItemVO>).Where(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id).First().Quantity > 1)
                        {
                            // The pre-increment moves RowHandle to the next row. A blank is
                            // inserted when that index is the list's end or holds an item, so the
                            // indexer is never past the end.
                            if (((IList<OrderItemVO>)gvOrder.DataSource).Count == ++RowHandle || ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Item != null)
                                ((IList<OrderItemVO>)gvOrder.DataSource).Insert(RowHandle, new OrderItemVO());
                            else
                                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle] = new OrderItemVO();
                            gvOrder.RefreshData();
                            // Skips the row advance and the blank-row append below, because the
                            // blank row has just been placed.
                            continue;
                        }
                    }
                }
                // Moves past the gift row. If that reaches the end of the list, a blank row is
                // added first, so the OrderParent read below stays in range.
                RowHandle = RowHandle + 1;
                if (((IList<OrderItemVO>)gvOrder.DataSource).Count == RowHandle)
                {
                    ((IList<OrderItemVO>)gvOrder.DataSource).Add(new OrderItemVO());
                }
                ((IList<OrderItemVO>)gvOrder.DataSource).Add(new OrderItemVO()
                {
                    OrderParent = ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].OrderParent
                });
                // The list ends with a blank row carrying the order, which keeps an entry row
                // after the gifts.
                gvOrder.RefreshData();
            }
        }

        /// <summary>
        /// The focused handle is converted with GetDataSourceRowIndex, so the row under focus is
        /// the one removed or marked even when the view's order differs from the list's.
        /// </summary>
        public static void OrderItemDelete(ref OrderVO order, ref GridView gvOrder)
        {
            // The Bin setting removes the row from the grid's list itself; any other setting keeps
            // the row and only flags it as deleted.
            if (order.OrderProperty.RemoveRowKind == InvoicePropertiesVO.RemoveRowKinds.Bin)
            {
                (gvOrder.DataSource as IList<OrderItemVO>).RemoveAt(gvOrder.GetDataSourceRowIndex(gvOrder.FocusedRowHandle));
            }
            else
            {
                // Indexes order.OrderItems with the focused row's data-source index, so both lists
                // must line up row for row.
                order.OrderItems[gvOrder.GetDataSourceRowIndex(gvOrder.FocusedRowHandle)].RowStatus = InvoiceItemVO.RowStatuses.Deleted;
            }
            gvOrder.RefreshData();
        }

        /// <summary>
        /// Inserts a blank item into order.OrderItems at the focused handle, used directly as a
        /// list index, and then refreshes the grid.
        /// </summary>
        public static void OrderItemInsert(ref OrderVO order, ref GridView gvOrder)
        {
            order.OrderItems.Insert(gvOrder.FocusedRowHandle, new OrderItemVO());
            gvOrder.RefreshData();
        }

        /// <summary>
        /// Opens the order-note picker and writes the chosen template's name into the focused row's
        /// note.
        /// </summary>
        public static void AddNote(ref GridView gvOrder)
        {
            frmServerSelect frmOrderNote = new frmServerSelect(frmServerSelect.Kinds.OrdersNote);
            frmOrderNote.ShowDialog();
            // The as-then-is pair is a type check; when the dialog leaves no TemplateVO in
            // AppHelper.Obj, the note is left unchanged.
            if (AppHelper.Obj as TemplateVO is TemplateVO)
                ((IList<OrderItemVO>)gvOrder.DataSource)[gvOrder.FocusedRowHandle].Note = (AppHelper.Obj as TemplateVO).Name;
        }

        /// <summary>
        /// Flags itemSpecialOffers.Count consecutive rows from RowHandle as isInInvoice. With
        /// ignoreRowHandle it flags each gift item's first row instead and skips gifts not found.
        /// Then it installs this item's row filter and style handlers.
        /// </summary>
        private static void ConfigSpesialItems(ref GridView gvOrder, IList<ItemSpecialOfferVO> itemSpecialOffers, ItemVO itemcurrent, int RowHandle, bool ignoreRowHandle = false)
        {
            for (int index = 0; index < itemSpecialOffers.Count; index++)
            {
                if (ignoreRowHandle)
                {
                    // IndexOf(null) returns -1 when no row holds the gift item, and the continue
                    // then skips that offer.
                    RowHandle = (gvOrder.DataSource as IList<OrderItemVO>).IndexOf((gvOrder.DataSource as IList<OrderItemVO>).FirstOrDefault(O => O.Item != null && O.Item.Id == itemSpecialOffers[index].ItemSpecial.Id));
                    if (RowHandle < 0)
                        continue;
                }
                // Marking stops at the end of the list, so an offer list longer than the rows left
                // marks only the rows that exist.
                if (RowHandle >= (gvOrder.DataSource as IList<OrderItemVO>).Count)
                    return;
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].isInInvoice = true;
                RowHandle = RowHandle + 1;

            }
            // Each item keeps one pair of CustomRowFilter and RowStyle handlers on the view; a later
            // call for the same item replaces its earlier pair.
            RowFilterEventHandler rowFilter = delegate(object sender, RowFilterEventArgs e)
            {
                // The filter hides gift rows whose parent and item match one of this item's
                // offers, but only when the item has HideSpecialOfferInInvoice set. The hide flag
                // is also copied onto the row.
                var view = sender as GridView;
                if ((view.DataSource as IList<OrderItemVO>)[e.ListSourceRow].itemSpecialOfferParent != null && (view.DataSource as IList<OrderItemVO>)[e.ListSourceRow].Item != null)
                {
                    if (itemSpecialOffers.FirstOrDefault(o => (view.DataSource as IList<OrderItemVO>)[e.ListSourceRow].itemSpecialOfferParent.Id.Equals(o.ItemParent.Id) && o.ItemSpecial.Id.Equals((view.DataSource as IList<OrderItemVO>)[e.ListSourceRow].Item.Id) && itemcurrent.HideSpecialOfferInInvoice) != null)
                    {
                        e.Visible = false;
                        // The view applies e.Visible only when Handled is set; without it the row
                        // would stay shown.
                        e.Handled = true;
                        (view.DataSource as IList<OrderItemVO>)[e.ListSourceRow].HideSpecialOfferInInvoice = itemcurrent.HideSpecialOfferInInvoice;
                    }
                }
            };

            RowStyleEventHandler rowStyle = delegate(object sender, RowStyleEventArgs e)
            {
                // Negative handles are rows without a list entry, such as group rows, so indexing
                // the list with them is avoided.
                if (e.RowHandle < 0)
                    return;
                var view = sender as GridView;
                if ((view.DataSource as IList<OrderItemVO>)[e.RowHandle].Item == null)
                    return;
                // A row is coloured only when it is marked isInInvoice, holds one of this item's
                // gift items, the offer's parent does not hide gifts, and this item has
                // ColorSpecialOffer set.
                if (itemSpecialOffers.FirstOrDefault(o => (view.DataSource as IList<OrderItemVO>)[e.RowHandle].isInInvoice && o.ItemSpecial.Id.Equals((view.DataSource as IList<OrderItemVO>)[e.RowHandle].Item.Id) && !o.ItemParent.HideSpecialOfferInInvoice && itemcurrent.ColorSpecialOffer) != null)
                {
                    e.Appearance.BackColor = Color.LightBlue;
                    e.Appearance.BackColor2 = Color.LightGreen;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    // HighPriority lets this appearance take precedence over the grid's focused
                    // and selected row styling.
                    e.HighPriority = true;
                }

            };
            // Handlers are keyed by the item's Id, which keeps one pair per item on the view
            // however often this runs.
            AppInvoiceHelper.ReplaceSpecialOfferHandlers(gvOrder, itemcurrent.Id, rowFilter, rowStyle);
        }

        /// <summary>
        /// Sets the parent row's discount from the item's offer and converts it to an amount. The
        /// row above the passed RowHandle is the parent, and the decrement reaches the caller
        /// through ref.
        /// </summary>
        private static void AddSpecialItemDiscount(ItemVO itemcurrent, ref GridView gvOrder, decimal itemcurrentQuantity, ref int RowHandle)
        {
            RowHandle = RowHandle - 1;
            Calculations calculations = new Calculations();
            // Single copies a percentage discount. Recurring copies the item's discount only when
            // the quantity equals SpecialQuantity. In every case the row's discount text is then
            // resolved against TotalGross and stored both as text and in DiscountedMoney.
            if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Single)
            {
                // The value is taken from the item's discount below.
                double itemDiscountCalc = 0;
                string itemDiscountCalcSign = "";
                string itemDiscountparam = "0";
                // A discount of "15%" gives the number 15 and the sign "%", which are written back
                // as "15%".
                if (itemcurrent.Discount.Contains("%"))
                {
                    itemDiscountparam = itemcurrent.Discount.Replace("%", "");
                    itemDiscountCalcSign = "%";
                }
                // A zero value, such as "0%", leaves the discount as an empty string.
                itemDiscountCalc = Convert.ToDouble(itemDiscountparam);
                if (itemDiscountCalc == 0)
                    ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount = "";
                else
                    ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount = itemDiscountCalc.ToString() + itemDiscountCalcSign;
            }
            else if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Recurring && itemcurrent.SpecialQuantity == itemcurrentQuantity)
            {
                ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount = itemcurrent.Discount;
            }
            ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount = Convert.ToString(calculations.FormulaCalculation(((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount
                , ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].TotalGross, false));
            ((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].DiscountedMoney = Convert.ToDecimal(((IList<OrderItemVO>)gvOrder.DataSource)[RowHandle].Discount);
        }

        /// <summary>
        /// Passes the focused row + 1 because AddSpecialItemDiscount steps back one row, so the
        /// discount is applied to the focused row itself.
        /// </summary>
        private static void getDiscountPerChaningUnit(ref GridView gvOrder)
        {
            int nextRowHandle = gvOrder.FocusedRowHandle + 1;
            AddSpecialItemDiscount(((IList<OrderItemVO>)gvOrder.DataSource)[gvOrder.FocusedRowHandle].Item, ref gvOrder, ((IList<OrderItemVO>)gvOrder.DataSource)[gvOrder.FocusedRowHandle].Quantity, ref nextRowHandle);
        }
        /// <summary>
        /// Re-prices the focused row after its unit changes, then recomputes its discount.
        /// previousUnit is the unit the current price belongs to; null is taken as a rate of 1.
        /// </summary>
        public static void SetItemPriceForSecondUnit(ref GridView gvOrder, FDMBase fdm, ItemAttributeVO previousUnit, ItemAttributeVO secondaryUnit)
        {
            OrderItemVO orderItem = (gvOrder.DataSource as IList<OrderItemVO>)[gvOrder.FocusedRowHandle];
            orderItem.Item.Units.UnproxyList();
            // The row's current unit must be one of the item's units; First throws otherwise.
            ItemUnitVO itemUnit = orderItem.Item.Units.First(o => o.Unit.Id == orderItem.Unit.Id);
            // A base-rate unit, with rate 1, takes the looked-up price and returns early, after
            // its own discount refresh.
            if (itemUnit.ConversionRate == 1)
            {
                (gvOrder.DataSource as IList<OrderItemVO>)[gvOrder.FocusedRowHandle].ItemPrice = fdm.GetItemPrice(orderItem.OrderParent, orderItem.Item, secondaryUnit);
                getDiscountPerChaningUnit(ref gvOrder);
                gvOrder.RefreshData();
                return;
            }
            else if (orderItem.OrderParent.OrderType == OrderVO.OrderTypes.Sales && itemUnit.SalePrice > 0)
            {
                (gvOrder.DataSource as IList<OrderItemVO>)[gvOrder.FocusedRowHandle].ItemPrice = itemUnit.SalePrice;
            }
            else if (orderItem.OrderParent.OrderType == OrderVO.OrderTypes.Purchase)
            {
                (gvOrder.DataSource as IList<OrderItemVO>)[gvOrder.FocusedRowHandle].ItemPrice = fdm.GetItemPrice(orderItem.OrderParent, orderItem.Item, secondaryUnit);
            }
            else
            {
                // Otherwise the price is scaled through the base unit. A price of 24 for a rate-12
                // unit moved to a rate-6 unit gives 24 / 12 * 6 = 12, and a price of 2 with no
                // previous unit moved to rate 12 gives 24.
                decimal previousConversionRate = 1;
                if (previousUnit != null)
                {
                    previousConversionRate = orderItem.Item.Units.First(o => o.Unit.Id == previousUnit.Id).ConversionRate;
                }
                (gvOrder.DataSource as IList<OrderItemVO>)[gvOrder.FocusedRowHandle].ItemPrice = orderItem.ItemPrice / previousConversionRate * itemUnit.ConversionRate;
            }
            // A new price changes TotalGross, so the discount amount is resolved again.
            getDiscountPerChaningUnit(ref gvOrder);
            gvOrder.RefreshData();
        }

        /// <summary>
        /// Runs after a grid cell's value changes and dispatches on the column's Name. Most
        /// branches rewrite the edited row in the list and rely on the grid to show it; entering a
        /// code adds the item through InsertItem.
        /// </summary>
        public static void CellValueChanged(
            DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e, ref GridView gvOrder, OrderVO order
            , InvoiceSettingsVO invoiceSettings, StoreVO mainStore, TaxVO taxDefualt
            , bool isTaxable, FDMBase fdm, ItemAttributeVO secondaryUnit = null, decimal itemQuantity = 1, Form thisForm = null)
        {
            // Only the column names listed here react; edits to other columns pass through with
            // nothing done.
            switch (e.Column.Name)
            {
                case "InputCode":
                case "Name":
                case "Code":
                    if (gvOrder.EditingValue != null)
                    {
                        AppHelper.Code = gvOrder.EditingValue.ToString();
                    }
                    else
                    {
                        AppHelper.Code = "";
                    }

                    // Entering a code passes price 0, so InsertItem looks the price up, along with
                    // quantity 1 and no unit.
                    InsertItem(ref gvOrder, ref order, gvOrder.FocusedRowHandle, 0, 1, null, mainStore, taxDefualt, isTaxable, invoiceSettings, fdm, thisForm);
                    break;
                case "Discount":
                    // The typed discount text is resolved against TotalExcludeTax, then kept both
                    // as text and as the DiscountedMoney amount.
                    string discountValue = ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Discount;
                    decimal TotalBase = ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].TotalExcludeTax;
                    ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Discount = (fdm.FormulaCalculation(discountValue, TotalBase, false)).ToString();
                    ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].DiscountedMoney = Convert.ToDecimal(((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Discount);
                    break;
                case "TaxAmount":
                    {
                        // A cleared cell leaves the tax percentage as it was.
                        if (gvOrder.EditingValue == null)
                            return;
                        decimal TotalBefoeTax = ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].TotalNetExcludingTax;
                        decimal TaxAmount = 0;
                        // Text that does not parse becomes 0, which is then converted to a
                        // percentage of TotalNetExcludingTax.
                        decimal.TryParse(gvOrder.EditingValue?.ToString(), out TaxAmount);
                        ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].PercentageTax = fdm.ConvertNumberToPercentage(TaxAmount, TotalBefoeTax);
                    }
                    break;
                case "Total":
                    try
                    {
                        // Works backwards from a total that includes tax. A total of 115 with 15%
                        // tax and quantity 2 gives a price of 115 / 1.15 / 2 = 50 and a tax amount
                        // of 115 - 100 = 15.
                        decimal TotalNetIncludingTax = Convert.ToDecimal(gvOrder.EditingValue);
                        decimal ItemPriceIncludingTax = 0;
                        decimal TaxPercentage = ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].PercentageTax / 100;

                        if (TotalNetIncludingTax > 0)
                        {
                            ItemPriceIncludingTax = (TotalNetIncludingTax / (1 + (TaxPercentage)) / ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Quantity);
                            ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ItemPrice = ItemPriceIncludingTax;
                            ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].TaxAmount = TotalNetIncludingTax - (TotalNetIncludingTax / (1 + TaxPercentage));
                        }
                        // Rounding runs even when the total is 0 or less and the price is kept.
                        // Failures such as quantity 0 or non-numeric text are caught, and the row
                        // is left unchanged.
                        ItemPriceRound(ref gvOrder, e.RowHandle, order);
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case "TotalGross":
                    try
                    {
                        // The price is the gross total divided by the quantity, for example 90 / 3
                        // = 30. A total of 0 or less keeps the price, and exceptions are caught.
                        OrderItemVO currentItem = (OrderItemVO)gvOrder.GetRow(e.RowHandle);
                        decimal TotalGross = Convert.ToDecimal(gvOrder.EditingValue);
                        if (TotalGross > 0)
                        {
                            ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ItemPrice = TotalGross / currentItem.Quantity;
                        }
                        ItemPriceRound(ref gvOrder, e.RowHandle, order);
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case "ItemSize":
                    InsertSize(ref gvOrder);
                    break;
                case "Quantity":
                    // On sales, changing the quantity re-applies the item's offers, which recounts
                    // gifts or re-sets the discount. The focused row is used, and the handle below
                    // it is passed as the offer start.
                    if (order.OrderType == OrderVO.OrderTypes.Sales)
                    {
                        OrderItemVO orderItem = (OrderItemVO)gvOrder.GetRow(gvOrder.FocusedRowHandle);
                        if ((orderItem.Item != null) && (invoiceSettings != null && invoiceSettings.IsSpecialOfferEnable && orderItem.Item.IsSpecialOfferEnable))
                        {
                            int nextRowHandle = gvOrder.FocusedRowHandle + 1;
                            AddSpecialItems(orderItem.Item, ref gvOrder, orderItem.Item.ItemSpecialOffers, ref nextRowHandle, mainStore, false, taxDefualt, isTaxable, invoiceSettings.ShowSpecialOfferNotification);
                        }
                    }
                    QuantityRound(ref gvOrder, gvOrder.FocusedRowHandle, order);
                    break;
                case "ItemCost":
                case "ProfitCalculation":
                    decimal profitCalc = ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ProfitCalculation;
                    // A profit above 100 is reset to 0 and the price is not recomputed.
                    if (profitCalc > 100)
                    {
                        ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ProfitCalculation = 0;
                    }
                    else
                    {
                        decimal itemSalePirce = 0;
                        // In amount mode the price is cost + profit: cost 40 with profit 10 gives
                        // 50. In percent mode, a profit of 25 gives 0.25 * 40 + 40 = 50.
                        if (order.OrderProperty.IsProfitCalculationAmount)
                        {
                            itemSalePirce = profitCalc + ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ItemCost;
                        }
                        else
                        {
                            profitCalc = profitCalc / 100;
                            itemSalePirce = (profitCalc) * ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ItemCost + ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ItemCost;
                        }
                        ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].ItemPrice = itemSalePirce;
                        ItemPriceRound(ref gvOrder, e.RowHandle, order);
                    }
                    break;
                case "ItemPrice":
                    // A typed price is only rounded to the order's price fraction.
                    ItemPriceRound(ref gvOrder, e.RowHandle, order);
                    break;
                case "Note":
                    // An empty note opens the invoice-note picker. A typed note fills Reference
                    // with a translation, but only while Reference is empty, so a later edit keeps
                    // the first translation.
                    if ((gvOrder.EditingValue) == null)
                    {
                        frmServerSelect frmOrderNote = new frmServerSelect(frmServerSelect.Kinds.InvoicesNote);
                        frmOrderNote.ShowDialog();
                        if (AppHelper.Obj as TemplateVO is TemplateVO)
                            ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Note = (AppHelper.Obj as TemplateVO).Name;
                    }
                    else if ((gvOrder.EditingValue) != null && string.IsNullOrEmpty(((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Reference))
                    {
                        // Right-to-left screens translate the note to English and the others
                        // translate it to Arabic, so Reference holds the other language.
                        if (AppHelper.RightToLeft)
                        {
                            ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Reference = TranslatHelper.TranslateToEnglish(gvOrder.EditingValue?.ToString(), "");
                        }
                        else
                        {
                            ((IList<OrderItemVO>)gvOrder.DataSource)[e.RowHandle].Reference = TranslatHelper.TranslateToArabic(gvOrder.EditingValue?.ToString(), "");
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Applies the order property's saved width, visibility, editability, caption and position
        /// to each column, matching by column Name; a null order changes nothing.
        /// </summary>
        public static void SetOrderGridProperty(OrderVO order, ref GridView gvOrder)
        {
            if (order == null)
                return;
            string fieldId = "";
            try
            {
                // A null OrderProperty leaves the grid's current layout. The property's grid rows
                // stay the mapped collection: a sorted copy put in its place made the session's
                // next flush fail (all-delete-orphan collection no longer referenced).
                if ((order.OrderProperty != null) && (order.OrderProperty.OrderPropertyGrids.Count > 0))
                {
                    for (int i = 0; i < gvOrder.Columns.Count; i++)
                    {
                        fieldId = gvOrder.Columns[i].Name;
                        // Each column needs exactly one saved entry with its Name. Single throws
                        // on none or several, the catch stops the loop, and the remaining columns
                        // and the row numbering are left unchanged.
                        gvOrder.Columns[i].Width = order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId.Equals(fieldId)).FieldWidth;
                        gvOrder.Columns[i].Visible = order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId.Equals(fieldId)).IsShow;
                        gvOrder.Columns[i].OptionsColumn.AllowEdit = !order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId.Equals(fieldId)).IsReadOnly;
                        gvOrder.Columns[i].Caption = order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId.Equals(fieldId)).Name;
                        if (gvOrder.Columns[i].Visible)
                        {
                            // Position is set only for visible columns; a non-negative
                            // VisibleIndex would show a hidden column again.
                            gvOrder.Columns[i].VisibleIndex = order.OrderProperty.OrderPropertyGrids.Single(o => o.FieldId.Equals(fieldId)).SequenceOrder;
                        }
                    }
                }
                gvOrder.ShowRowNumber();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Opens the item-size picker with the cell's text as its input and stores the chosen size
        /// on the focused row.
        /// </summary>
        public static void InsertSize(ref GridView gvOrder)
        {
            if (gvOrder.EditingValue != null)
            {
                AppHelper.Code = gvOrder.EditingValue.ToString();
            }
            else
            {
                AppHelper.Code = "";
            }
            frmServerSelect frmItemSize = new frmServerSelect(frmServerSelect.Kinds.ItemSize);
            frmItemSize.ShowDialog();
            // Anything other than an ItemAttributeVO in AppHelper.Obj gives null, which clears the
            // row's size.
            ItemAttributeVO itemSize = AppHelper.Obj as ItemAttributeVO;
            ((IList<OrderItemVO>)gvOrder.DataSource)[gvOrder.FocusedRowHandle].ItemSize = itemSize;
        }

        /// <summary>
        /// Narrows a lookup editor's list as it opens, based on the focused column's field name:
        /// units of the row's item, or regular stores of the order's branch.
        /// </summary>
        public static void ShownEditor(ref GridView gvOrder, FDM.Store.OrderFDM fdm, OrderVO order, string stbBranch_Text)
        {
            LookUpEdit lookup;
            switch (gvOrder.FocusedColumn.FieldName)
            {
                case "Unit.Id":
                    if (gvOrder.ActiveEditor is LookUpEdit)
                    {
                        lookup = (LookUpEdit)gvOrder.ActiveEditor;
                        ItemVO item = (gvOrder.DataSource as IList<OrderItemVO>)[gvOrder.FocusedRowHandle].Item;
                        if (item == null)
                        {
                            return;
                        }
                        // The unit list is the focused row's item's own units; a row without an
                        // item keeps the editor's list.
                        lookup.Properties.DataSource = fdm.GetItemUnits(item);
                    }
                    break;
                case "Store.Id":
                    // Stores are narrowed only when the order has a branch and the branch box
                    // shows text.
                    if (order.Branch != null && !string.IsNullOrEmpty(stbBranch_Text))
                    {
                        if (gvOrder.ActiveEditor is LookUpEdit)
                        {
                            lookup = (LookUpEdit)gvOrder.ActiveEditor;
                            IList<StoreVO> stores = fdm.GetStoreBy(order.Branch.Id, StoreVO.Kinds.Regular);
                            // An empty store list keeps the editor's existing list.
                            if (stores.Count > 0)
                                lookup.Properties.DataSource = stores;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Picks a cost center using the box's text as the picker input, sets it on the order,
        /// shows it as "code : name" and copies it onto every row holding an item.
        /// </summary>
        public static void CostCenterForOrderHeader(ref OrderVO order, ref GridView gvOrder, ref WinSelectionTextbox stbCostCenter)
        {
            AppHelper.Code = stbCostCenter.Text;
            frmServerSelect frmStoreSelect = new frmServerSelect(frmServerSelect.Kinds.CostCentersSub);
            frmStoreSelect.ShowDialog();
            // The pick is assigned before the null check, so closing without a choice clears the
            // order's cost center and leaves the rows and the box as they were.
            order.CostCenter = AppHelper.Obj as Data.VO.Accounts.CostCenterVO;
            if (order.CostCenter == null)
                return;
            stbCostCenter.Text = order.CostCenter.Code + " : " + order.CostCenter.Name;

            // Blank rows are skipped, so the trailing entry row keeps its own cost center.
            foreach (OrderItemVO itemOrder in gvOrder.DataSource as IList<OrderItemVO>)
            {
                if (itemOrder.Item != null)
                {
                    itemOrder.CostCenter = order.CostCenter;
                }
            }
            gvOrder.RefreshData();

        }

        /// <summary>
        /// Recomputes the price of every percentage-priced item in the grid for the given order,
        /// and refreshes the view only when at least one such item exists.
        /// </summary>
        public static void PricePercentageCalculate(ref OrderVO order, ref GridView gvOrder, FDM.Store.OrderFDM fdm)
        {
            bool isFound = false;
            IList<OrderItemVO> orderItems = gvOrder.DataSource as IList<OrderItemVO>;
            if (orderItems != null)
            {
                for (int i = 0; i < orderItems.Count; i++)
                {
                    OrderItemVO item = orderItems[i];
                    if (item.Item != null && item.Item.IsPricePercentage)
                    {
                        if (item.Item.PricePercentage > 0)
                        {
                            orderItems[i].ItemPrice = fdm.SalePricePercentageCalculate(item.Item, order);
                        }
                        else
                        {
                            // An item with a PricePercentage of 0 or less keeps its current price.
                            orderItems[i].ItemPrice = item.ItemPrice;
                        }
                        isFound = true;
                    }

                }
                if (isFound)
                {
                    gvOrder.RefreshData();
                }
            }
        }

        #endregion
    }
}
