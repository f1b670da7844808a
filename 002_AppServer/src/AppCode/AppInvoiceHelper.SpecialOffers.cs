/*
 * Helpers that edit an invoice grid whose DataSource is an IList<InvoiceItemVO>, so every read and
 * write goes straight to that list and RefreshData shows the change. One path copies a single cell
 * from the row above the focused row. The other paths handle special offers: they fill rows with
 * items picked in an item dialog, work out a row discount from a special quantity, and insert gift
 * rows under a parent item. The RowHandle argument is passed by ref and is moved as rows are
 * filled or inserted, so the caller sees the new position. The dialog gets its item codes through
 * AppHelper.Code before ShowDialog, and the picked items are read back from AppHelper.ObjectList
 * after it closes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Data;
using Data.VO.Accounts;
using Data.VO.Store;
using Data.VO.Store.StockTransfer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AppServer.BaseForm;
using System.Collections;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        /// <summary>
        /// Copies the focused column's value from the row directly above into the focused row. The
        /// row handle is used as an index into the bound list, so handle 3 reads list element 2.
        /// </summary>
        public static void InvoiceItemCopyRow(ref GridView gridViewInvoice)
        {
            // Row 0 has no row above it. Negative handles are skipped as well.
            if (gridViewInvoice.FocusedRowHandle <= 0) return;
            // A column name not listed below copies nothing, but the refresh and the appended row
            // after the switch still run.
            switch (gridViewInvoice.FocusedColumn.Name)
            {
                case "ItemPrice":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].ItemPrice = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].ItemPrice;
                    break;
                case "ItemColor":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].ItemColor = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].ItemColor;
                    break;
                case "Name":
                // The item name and the item code both identify the item, so copying either one
                // also brings its unit, store and tax along, which keeps the row consistent.
                case "Code":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Item = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Item;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Unit = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Unit;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Store = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Store;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Tax = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Tax;
                    break;
                case "ItemSize":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].ItemSize = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].ItemSize;
                    break;
                case "Quantity":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Quantity = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Quantity;
                    break;
                case "Store":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Store = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Store;
                    break;
                case "Discount":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Discount = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Discount;
                    break;
                case "Note":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Note = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Note;
                    break;
                case "Reference":
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle].Reference = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[gridViewInvoice.FocusedRowHandle - 1].Reference;
                    break;
            }
            // Every call that passes the guard ends by appending one empty InvoiceItemVO at the
            // end of the list, whatever column was focused.
            gridViewInvoice.RefreshData();
            gridViewInvoice.CloseEditor();
            (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Insert((gridViewInvoice.DataSource as IList<InvoiceItemVO>).Count, new InvoiceItemVO());
        }


        /// <summary>
        /// Works on the row just before RowHandle. If that row's item has no stock left, it lets
        /// the user pick replacement items from the offer's special items and fills rows with them.
        /// </summary>
        static void AddSpecialItemAlternative(IList<ItemSpecialOfferVO> itemSpecialOffers, ref GridView gridViewInvoice, ref int RowHandle, StoreVO mainStore, TaxVO taxDefualt, bool isTaxable)
        {
            // The decrement happens on the ref argument, so the caller's RowHandle also moves back
            // one row.
            RowHandle--;
            // A positive balance means the item is still in stock, so no alternative is offered.
            if (GetItemBalanceBy((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle]) > 0) return;
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Item);
            frmServerSelect.MultiSelect = true;

            // The code list is cleared first so codes from an earlier call don't carry over. Two
            // offers with codes A and B give "A,B,", with a trailing comma.
            AppHelper.Code = "";
            foreach (var item in itemSpecialOffers)
            {
                AppHelper.Code += item.ItemSpecial.Code + ",";
            }

            frm.ShowDialog();
            

            // This is read only after ShowDialog returns, from the static list that the selection
            // dialog fills.
            List<ItemVO> pickedItems = AppHelper.ObjectList.Cast<ItemVO>().ToList();


            // Each picked item gets quantity 1, its own discount, the price for the invoice on the
            // first row, the main store and the item's main unit.
            Business.Store.InvoiceBE invoiceBE = new Business.Store.InvoiceBE();
            foreach (ItemVO item in pickedItems)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Item = item;
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Quantity = 1;
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount = item.Discount;
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].ItemPrice = invoiceBE.GetItemPrice((gridViewInvoice.DataSource as IList<InvoiceItemVO>).First().Invoice, item);
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Store = mainStore;
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Unit = daoItemUnit.GetMainUnit(item);
                InsertTaxForItem(ref gridViewInvoice, item, RowHandle, taxDefualt, isTaxable);
                // When checkItemBalance is false, RowHandle stays where it is, so the next picked
                // item overwrites the same row.
                if (checkItemBalance((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle]))
                {
                    // The new row is added at the end of the list and takes the invoice of the row
                    // just filled.
                    RowHandle += 1;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Add(new InvoiceItemVO { Invoice = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle - 1].Invoice });
                    gridViewInvoice.RefreshData();
                }

            }


        }
        /// <summary>
        /// Sets the discount on the row before RowHandle (the ref argument is moved back) from the
        /// item's special-quantity rule. FormulaCalculation then turns the row's Discount text into
        /// an amount against TotalGross, and that amount is written to both Discount and
        /// DiscountedMoney.
        /// </summary>
        static void AddSpecialItemDiscount(ItemVO itemcurrent, ref GridView gridViewInvoice, decimal itemcurrentQuantity, ref int RowHandle)
        {
            RowHandle--;
            Business.Helpers.Calculations calculations = new Business.Helpers.Calculations();
            // The Single kind applies the discount only when the quantity equals SpecialQuantity
            // exactly. Any other quantity leaves the row's discount as it was before
            // FormulaCalculation.
            if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Multiply)
            {
                // For a quantity of 7 and a SpecialQuantity of 3 there are 2 whole multiples, so a
                // discount of "10%" becomes "20%" and "5" becomes "10".
                double Specialcurrentquantity = Math.Floor(Convert.ToDouble(itemcurrentQuantity) / Convert.ToDouble(itemcurrent.SpecialQuantity));
                string percentSign = ""; string discountValue = "0";
                // For each whole multiple of SpecialQuantity, "10%" gives discountValue "10" and a row
                // discount of "10%". "25" gives "25". An empty
                // discount leaves discountValue at "0", which clears the row discount.
                if (itemcurrent.Discount.Contains("%"))
                {
                    discountValue = itemcurrent.Discount.Replace("%", "");
                    percentSign = "%";
                }
                else if (!string.IsNullOrEmpty(itemcurrent.Discount))
                {
                    discountValue = itemcurrent.Discount;
                }
                Specialcurrentquantity *= Convert.ToDouble(discountValue);
                // Zero multiples, or a discount of zero, clears the row discount instead of
                // writing "0".
                if (Specialcurrentquantity == 0)
                {
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount = "";
                }
                else
                {
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount = Specialcurrentquantity.ToString() + percentSign;
                }
            }
            else if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Single && itemcurrent.SpecialQuantity == itemcurrentQuantity)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount = itemcurrent.Discount;
            }

            (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount = Convert.ToString(calculations.FormulaCalculation((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount, (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].TotalGross, false));
            (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].DiscountedMoney = Convert.ToDecimal((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount);
        }

        /// <summary>
        /// Adds or updates gift rows for each offer under the parent item. Gift rows are matched by
        /// offer parent, gift item and parentRow, so gifts for the same item on different parent
        /// rows stay apart.
        /// </summary>
        static void AddSpecialItemsRecurring(ref GridView gridViewInvoice, IList<ItemSpecialOfferVO> itemSpecialOffers, ref int RowHandle, StoreVO mainStore, bool isQuantityCollect, TaxVO taxDefualt, bool isTaxable, int parentRow)
        {
            Business.Store.InvoiceBE invoiceBE = new Business.Store.InvoiceBE();
            decimal sum = 0;
            foreach (ItemSpecialOfferVO itemSpecialOffer in itemSpecialOffers)
            {
                // Total quantity already on gift rows for this offer's parent, item and parentRow.
                // It is 0 when no such row exists yet.
                sum = (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Where(o => o.itemSpecialOfferParent != null
                && o.itemSpecialOfferParent.Id == itemSpecialOffer.ItemParent.Id && o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id && o.ItemGiftParentRow == parentRow).Sum(o => o.Quantity);

                // When the parent collects quantities and a gift row already exists, that row is
                // updated in place and no new row is inserted.
                if (itemSpecialOffer.ItemParent.IsSpecialQuantityCollect && sum > 0)
                {
                    // With an offer quantity of 1, each call adds one unit, so an existing gift
                    // total of 2 becomes 3.
                    if (itemSpecialOffer.Quantity == 1)
                    {
                        sum += 1;
                    }
                    else
                    {
                        // The parent is the first row of the offer's item that carries parentRow
                        // (its gifts sit below it), wherever gifts put in above it have moved it.
                        // A parent quantity of 3 and an offer quantity of 2 give a gift quantity of 6.
                        sum = (gridViewInvoice.DataSource as IList<InvoiceItemVO>).First(o => o.Item != null
                        && o.Item.Id == itemSpecialOffer.ItemParent.Id && o.ItemGiftParentRow == parentRow).Quantity * itemSpecialOffer.Quantity;
                    }
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>).First(o => o.itemSpecialOfferParent != null
                    && o.itemSpecialOfferParent.Id == itemSpecialOffer.ItemParent.Id && o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id && o.ItemGiftParentRow == parentRow).Quantity = sum;
                }
                else
                {
                    // An occupied row is pushed down by inserting a blank row (with the same
                    // invoice) at RowHandle, so the gift sits above it.
                    if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Item != null)
                    {
                        (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Insert(RowHandle, new InvoiceItemVO { Invoice = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Invoice });
                    }
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Item = itemSpecialOffer.ItemSpecial;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].itemSpecialOfferParent = itemSpecialOffer.ItemParent;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].ItemGiftParentRow = parentRow;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Quantity = itemSpecialOffer.Quantity;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Discount = itemSpecialOffer.Discount;
                    // Any SalePriceKind other than these two leaves the row's price unchanged.
                    if (itemSpecialOffer.SalePriceKind == ItemSpecialOfferVO.SalePriceKinds.ItemPrice)
                    {
                        (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].ItemPrice = invoiceBE.GetItemPrice((gridViewInvoice.DataSource as IList<InvoiceItemVO>).First().Invoice, itemSpecialOffer.ItemSpecial);
                    }
                    else if (itemSpecialOffer.SalePriceKind == ItemSpecialOfferVO.SalePriceKinds.SalePrice)
                    {
                        (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].ItemPrice = itemSpecialOffer.SalePrice;
                    }
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Store = mainStore;
                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Unit = daoItemUnit.GetMainUnit(itemSpecialOffer.ItemSpecial);
                    InsertTaxForItem(ref gridViewInvoice, itemSpecialOffer.ItemSpecial, RowHandle, taxDefualt, isTaxable);

                    // When checkItemBalance is false, RowHandle is not advanced, so the next offer
                    // is inserted at this same position and pushes this gift row down.
                    if (checkItemBalance((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle]))
                    {
                        // The customer or supplier comes from the first row in the list that has
                        // an invoice.
                        SubscriptionAdd((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Item, ref gridViewInvoice, RowHandle, (gridViewInvoice.DataSource as IList<InvoiceItemVO>).FirstOrDefault(o => o.Invoice != null).Invoice?.CustomerSupplier);

                        // When the caller collects quantities and sum exceeds 1, the first row
                        // holding this item gets one more unit. If its quantity then exceeds 1,
                        // the next row, when it holds no item, is replaced by a blank one (else a
                        // blank one is inserted there) and continue skips the normal
                        // advance below.
                        if (isQuantityCollect && sum > 1)
                        {
                            (gridViewInvoice.DataSource as IList<InvoiceItemVO>).First(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id).Quantity = (gridViewInvoice.DataSource as IList<InvoiceItemVO>).First(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id).Quantity + 1;
                            if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>).First(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id).Quantity > 1)
                            {
                                // The ++RowHandle in the condition runs on every pass here. A
                                // blank row is inserted when that moves past the end of the list
                                // or lands on an occupied row.
                                if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>).Count == ++RowHandle || (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Item != null)
                                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Insert(RowHandle, new InvoiceItemVO());
                                else
                                    (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle] = new InvoiceItemVO();
                                gridViewInvoice.RefreshData();

                                // RowHandle has already been advanced by the condition above, so
                                // the normal advance below is skipped.
                                continue;
                            }
                        }
                        RowHandle += 1;
                        // Reaching the end of the list adds a blank row first, so the index
                        // RowHandle stays valid for the read on the next line.
                        if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>).Count == RowHandle)
                        {
                            (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Add(new InvoiceItemVO());
                        }
                        (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Add(new InvoiceItemVO { Invoice = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Invoice });
                        // The extra row added just before this goes to the end of the list and
                        // takes its invoice from the row now at RowHandle.
                        gridViewInvoice.RefreshData();
                    }
                }
            }
        }
    }
}
