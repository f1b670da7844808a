/*
 * Turns one scanned or typed code, held in AppHelper.Code, into filled rows of an invoice grid
 * whose DataSource is an IList<InvoiceItemVO>. A code containing "|" is first split into fields,
 * using a layout from fdm.GetItemQRBy. The item is then looked up by code, unit barcode, barcode
 * format and serial number, and a selection dialog is shown if none of these finds it. Each
 * resolved item is written onto the row at RowHandle; that row may be merged into an earlier row
 * or cleared. Otherwise a new grid row is added, and special-offer rows or a classification
 * discount may follow. AppHelper.Code and AppHelper.ObjectList are shared with other code, and
 * AppHelper.Code is emptied when the method finishes normally.
 */
using Data;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using System.Linq;
using WinControls;
using AppServer.AppCode;
using DevExpress.XtraEditors;
using Data.CommonMethods;
using AppServer.BaseForm;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using FDM.Store;
using TaxService;
using DevExpress.XtraPrinting;
using DevExpress.XtraScheduler;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        /// <summary>
        /// RowHandle is an index into the bound list, not a grid handle, and must be valid for the
        /// row being edited. The return value is null when the selection dialog is closed with
        /// nothing chosen. It is an empty list when no row was accepted, and otherwise it holds the
        /// filled row objects. insertItemSerialNumber is set only when a serial-number lookup found
        /// the item.
        /// </summary>
        public static IList<InvoiceItemVO> InsertItem(ref GridView gridViewInvoice, ref InvoiceVO invoice,
                                         ref bool insertItemSerialNumber, int RowHandle, decimal itemPrice,
                                         decimal itemQuantity, ItemAttributeVO secondaryUnit,
                                         StoreVO mainStore,
                                         TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings,
                                         InvoiceFDM fdm,
                                          bool isConvertFromOrder = false, bool includeSpecialItems = true,
                                          ItemVO itemParam = null, InvoiceItemVO.RowRefKinds rowRefKind = InvoiceItemVO.RowRefKinds.None,
                                          ItemVO.Filters filter = ItemVO.Filters.None)
        {
            // A caller-supplied item skips the code lookups further down. A QR "Code" field can
            // still replace it.
            var item = itemParam;
            var itemsAndSpecialItems = new List<ItemVO>();
            var result = new List<InvoiceItemVO>();
            // The text typed into the grid editor wins over AppHelper.Code as the row's InputCode.
            // The cast and index throw if DataSource is not this list type or RowHandle is out of
            // range.
            if (gridViewInvoice.EditingValue != null)
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InputCode = gridViewInvoice.EditingValue.ToString();
            }
            else
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InputCode = AppHelper.Code;
            }
            if (!string.IsNullOrEmpty(AppHelper.Code))
            {
                // A pipe marks a multi-field code; a code without one goes straight to the lookup
                // chain.
                if (AppHelper.Code.Contains("|"))
                {
                    // Each layout entry maps a field name to a segment index. For example, with
                    // Code at 0, SerialNumber at 1 and Quantity at 2, the input "A100|SN7|3" loads
                    // the item A100, sets AppHelper.Code to "SN7" and sets the quantity to 3.
                    IList<ItemQRVO> itemQR = fdm.GetItemQRBy(true);
                    string[] qrSegments = AppHelper.Code.Split('|');
                    // Fields are applied in the order the layout returns them. Unit and ExpiryDate
                    // need item to be set already, so they depend on Code coming earlier or on a
                    // caller-supplied item.
                    foreach (var qrField in itemQR)
                    {
                        switch (qrField.FieldId)
                        {
                            case "Code":
                                // Code, SerialNumber, Note and Reference are read outside any try
                                // block, so a SequenceOrder past the last segment throws out of
                                // this method. The other cases swallow such errors.
                                item = fdm.GetItemByCode(qrSegments[qrField.SequenceOrder]);
                                break;
                            case "SerialNumber":
                                // Replacing AppHelper.Code makes the later lookups, including the
                                // serial-number lookup, use this segment instead of the whole QR
                                // text.
                                AppHelper.Code = qrSegments[qrField.SequenceOrder];
                                break;
                            case "Quantity":
                                try
                                {
                                    // An empty segment keeps the value passed in. An unparseable
                                    // segment is swallowed by the catch, which also leaves the old
                                    // quantity in place.
                                    if (qrSegments[qrField.SequenceOrder].Length > 0)
                                    {
                                        itemQuantity = Convert.ToDecimal(qrSegments[qrField.SequenceOrder]);
                                    }
                                }
                                catch (Exception ex)
                                { }
                                break;
                            case "Unit":
                                try
                                {
                                    // The unit is looked up by the item's code and the segment, so
                                    // it stays unset if the item has not been resolved yet.
                                    if (qrSegments[qrField.SequenceOrder].Length > 0 && item != null)
                                    {
                                        secondaryUnit = fdm.GetUnitBy(item.Code, qrSegments[qrField.SequenceOrder]);
                                    }
                                }
                                catch (Exception ex)
                                { }
                                break;
                            case "ItemPrice":
                                try
                                {
                                    if (qrSegments[qrField.SequenceOrder].Length > 0)
                                    {
                                        itemPrice = Convert.ToDecimal(qrSegments[qrField.SequenceOrder]);
                                    }
                                }
                                catch (Exception ex)
                                { }
                                break;
                            // An empty discount segment writes 0. An unparseable one leaves
                            // DiscountedMoney unchanged.
                            case "Discount":
                                try
                                {
                                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].DiscountedMoney = String.IsNullOrEmpty(qrSegments[qrField.SequenceOrder]) ? 0 : decimal.Parse(qrSegments[qrField.SequenceOrder]);
                                }
                                catch (Exception ex)
                                { }
                                break;
                            case "Store":
                                try
                                {
                                    if (qrSegments[qrField.SequenceOrder].Length > 0)
                                    {
                                        mainStore = fdm.GetStoreBy(qrSegments[qrField.SequenceOrder]);
                                    }
                                }
                                catch (Exception ex)
                                { }
                                break;
                            case "CostCenter":
                                try
                                {
                                    // The cost center set here is overwritten later from
                                    // invoice.CostCenter when the row is accepted.
                                    if(qrSegments[qrField.SequenceOrder].Length > 0)
                                    {
                                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].CostCenter = fdm.GetCostCenterBy(CostCenterVO.ObjectKinds.None, qrSegments[qrField.SequenceOrder]);
                                    }
                                }
                                catch(Exception ex)
                                { }
                                break;
                            case "ItemColor":
                                try
                                {
                                    // On purchase invoices, items that use color or size get that
                                    // value replaced later by the item's own Color or Size.
                                    if (qrSegments[qrField.SequenceOrder].Length > 0)
                                    {
                                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemColor = fdm.GetItemAttributeBy(qrSegments[qrField.SequenceOrder], ItemAttributeVO.Kinds.Color);
                                    }
                                }
                                catch (Exception ex)
                                { }
                                break;
                            case "ItemSize":
                                try
                                {
                                    if (qrSegments[qrField.SequenceOrder].Length > 0)
                                    {
                                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemSize = fdm.GetItemAttributeBy(qrSegments[qrField.SequenceOrder], ItemAttributeVO.Kinds.Size);
                                    }
                                }
                                catch (Exception ex)
                                { }
                                break;
                            case "Note":
                                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Note = qrSegments[qrField.SequenceOrder];
                                break;
                            case "Reference":
                                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Reference = qrSegments[qrField.SequenceOrder];
                                break;
                            // If the row already has an outgoing expiry record, only its date
                            // changes. Otherwise the date is matched to an existing expiry record
                            // of the item.
                            case "ExpiryDate":
                                try
                                {
                                    if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemExpiryDateOut != null)
                                    {
                                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemExpiryDateOut.ExpiryDateOut = Convert.ToDateTime(qrSegments[qrField.SequenceOrder]);
                                    }
                                    else
                                    {
                                        // With no item resolved, item.Id throws here, and the
                                        // catch below silently skips the field.
                                        var itemExpiryDate = fdm.GetItemExpiryDateBy(Convert.ToDateTime(qrSegments[qrField.SequenceOrder]), item.Id);
                                        // An unknown date is stored as a new incoming expiry date.
                                        // A known one links the row to that single record and
                                        // copies the record's date to the outgoing side.
                                        if (itemExpiryDate == null || itemExpiryDate.Id == Guid.Empty)
                                        {
                                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ExpiryDateIn = Convert.ToDateTime(qrSegments[qrField.SequenceOrder]);
                                        }
                                        else
                                        {
                                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemExpiryDateInIds = new List<Guid>();
                                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemExpiryDateInIds.Add(itemExpiryDate.Id);
                                            if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemExpiryDateOut == null)
                                            {
                                                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemExpiryDateOut = new ItemExpiryDateOutVO();
                                            }
                                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemExpiryDateOut.ExpiryDateOut = itemExpiryDate.ExpiryDate;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                { }
                                break;
                        }
                    }
                }
            }
            // This is the plain-code path, and it also covers a QR code that had no Code field or
            // whose code was not found. The filter narrows the search.
            if (!string.IsNullOrEmpty(AppHelper.Code) && (item == null))
            {
                item = fdm.GetItemByCode(AppHelper.Code, filter);

            }
            // When a secondary unit was supplied but no item, the fallback chain is skipped
            // entirely. The loop then has nothing to insert and an empty list is returned.
            if (item == null && secondaryUnit == null)
            {
                item = fdm.GetItemByUnitBarCode(AppHelper.Code);

                if (item == null && !string.IsNullOrEmpty(AppHelper.Code))
                {
                    item = fdm.GetItemBybarcodeFormat(AppHelper.Code);
                }
                if (item == null && !string.IsNullOrEmpty(AppHelper.Code))
                {
                    // Serial numbers are only tried for sales and purchase-request invoices. A hit
                    // keeps focus in the current column at the end.
                    if (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind==InvoiceVO.Kinds.PurchaseRequest)
                    {
                        item = fdm.GetItemBySerialNumber(AppHelper.Code);
                        if (item != null)
                        {
                            insertItemSerialNumber = true;
                        }
                    }
                }
                if (item == null)
                {
                    invoice.InvoiceProperty.InvoiceItemGroups.Select(o => o.ItemGroup.Id).ToList();
                    // The dialog is limited to the invoice's item groups and the same filter. Its
                    // choices come back through AppHelper.ObjectList, not through a return value.
                    var frm = new frmServerSelect(frmServerSelect.Kinds.Item, Guid.Empty,filter, invoice.InvoiceProperty.InvoiceItemGroups);
                    // MultiSelect is static, so it is set before ShowDialog and affects this
                    // dialog.
                    frmServerSelect.MultiSelect = true;
                    frm.ShowDialog();
                    // The editor is cleared and closed so the unresolved text is not committed to
                    // the cell.
                    gridViewInvoice.EditingValue = null;
                    gridViewInvoice.CloseEditor();
                    if (AppHelper.ObjectList == null || AppHelper.ObjectList.Count == 0)
                    {
                        // This early return skips the cleanup at the end, so AppHelper.Code keeps
                        // the unresolved text and focus is not moved.
                        return null; 
                    }
                    if (AppHelper.ObjectList != null)
                    {
                        // Every selected object must be an ItemVO, or the cast throws.
                        itemsAndSpecialItems = AppHelper.ObjectList.Cast<ItemVO>().ToList();
                    }
                }
                else
                {
                    // A scanned unit barcode picks the matching unit, compared without regard to
                    // case. The scanned text is stamped onto that unit's BarCode, and the
                    // barcode-format decoding below is skipped.
                    secondaryUnit = item.Units.FirstOrDefault(o => string.Equals(o.BarCode, AppHelper.Code, StringComparison.OrdinalIgnoreCase))?.Unit;
                    if (secondaryUnit != null) { 
                        secondaryUnit.BarCode = AppHelper.Code;
                    }
                }
            }
            // In the dialog path item stays null, so the list holds only the dialog's choices.
            if (item != null)
            {
                itemsAndSpecialItems.Add(item);
            }
            foreach (var itemcurrent in itemsAndSpecialItems)
            {
                // When items are imported from orders, an item must appear in one of the attached
                // orders. Its order line is linked to the row and the order price replaces
                // itemPrice.
                if (invoice.InvoiceProperty.OrderImportType == InvoicePropertiesVO.OrderImportTypes.ItemInVoice && invoice.Orders != null)
                {
                    var orderItem = invoice.Orders.SelectMany(o=>o.OrderItems).FirstOrDefault(orderItem => orderItem.Item.Id == itemcurrent.Id);
                    if (orderItem == null)
                    {
                        // Skipped items leave the row and RowHandle untouched, so the next item
                        // fills the same row.
                        AppHelper.ShowMessage("item Code: " + itemcurrent.Code + " is NOT part of the selected order"); continue;
                    }
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].OrderItemSource = orderItem;
                    itemPrice = orderItem.ItemPrice;
                }
                if (invoice.InvoiceProperty.IsPlayingSound == true)
                {
                    AppHelper.PlaySoundItemInsert();
                }
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemSequence = RowHandle;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Item = itemcurrent;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].RowRefKind = rowRefKind;
                // An existing invoice reference on the row is kept.
                if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Invoice == null)
                {
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Invoice = invoice;
                }
                // Decoding only runs for a single item with a code present and no unit barcode
                // match. The digit positions in the code are 1-based.
                if (itemcurrent.EnableBarcodeFormat && itemsAndSpecialItems.Count == 1 && !string.IsNullOrEmpty(AppHelper.Code) && (secondaryUnit == null))
                {
                    try
                    {
                        if (itemcurrent.PriceDigits > 0)
                        {
                            // For example, with the code 2012345001250, PriceDigitStart 8,
                            // PriceDigits 5 and PriceDecimal 2, this takes "00125". Inserting a
                            // point three characters in gives "001.25", which ToDecimalBase
                            // converts. A zero divisor or multiplier leaves the value as it is.
                            var itemUnitPriceString = AppHelper.Code.Substring(itemcurrent.PriceDigitStart - 1, itemcurrent.PriceDigits);
                            itemPrice = (itemUnitPriceString.Insert(itemUnitPriceString.Length - itemcurrent.PriceDecimal, ".").ToDecimalBase());
                            itemPrice = (itemcurrent.PriceDivision != 0) ? itemPrice / itemcurrent.PriceDivision : itemPrice;
                            itemPrice = (itemcurrent.PriceMultiplication != 0) ? itemPrice * itemcurrent.PriceMultiplication : itemPrice;
                        }
                        if (itemcurrent.QuantityDigits > 0)
                        {
                            // Quantity is read the same way as price, with its own start position,
                            // digit count, decimals, divisor and multiplier.
                            var quantityString = AppHelper.Code.Substring(itemcurrent.QuantityDigitStart - 1, itemcurrent.QuantityDigits);
                            itemQuantity = (quantityString.Insert(quantityString.Length - itemcurrent.QuantityDecimal, ".").ToDecimalBase());
                            itemQuantity = (itemcurrent.QuantityDivision != 0) ? itemQuantity / itemcurrent.QuantityDivision : itemQuantity;
                            itemQuantity = (itemcurrent.QuantityMultiplication != 0) ? itemQuantity * itemcurrent.QuantityMultiplication : itemQuantity;
                        }
                        if (itemcurrent.UseExpiryDate)
                        {
                            var expiryDate = AppHelper.Code.Substring(itemcurrent.ExpiryDateDigitStart - 1, itemcurrent.ExpiryDateDigits);
                            // The first two characters give the day and the last two the month,
                            // and the year is always the current one. For example, "2512" becomes
                            // 25 December of this year.
                            int month = Convert.ToInt16(expiryDate.Substring(expiryDate.Length - 2, 2));
                            int day = Convert.ToInt16(expiryDate.Substring(0, 2));
                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ExpiryDate = new DateTime(DateTime.Now.Year, month, day);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Values decoded before the failing step stay in effect; the message is
                        // the only signal.
                        AppHelper.ShowMessage("Barcode Format is not correct");
                    }
                }
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Quantity = itemQuantity;
                // Rounding is applied before the collect check below sums the other rows'
                // quantities.
                QuantityRound(ref gridViewInvoice, RowHandle, invoice);
                // This sum leaves out the current row, and rows created as special-offer children
                // are left out. With quantity collecting on, a second scan of the same item adds
                // exactly one unit to the first matching row, whatever quantity was scanned. The
                // current row is then reset to an empty item, and no new row is added or returned.
                var qty = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Where((o, i) => i != RowHandle && o.Item != null && o.Item.Id == itemcurrent.Id && o.itemSpecialOfferParent == null).Sum(o => o.Quantity);
                // Rows converted from orders and special-offer items always keep their own row,
                // even when quantity collecting is on.
                if (invoice.InvoiceProperty.IsQuantityCollect == true && qty > 0 && isConvertFromOrder == false && !itemcurrent.IsSpecialOfferEnable)
                {
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Where((o, i) => i != RowHandle).First(o => o.Item != null && o.Item.Id == itemcurrent.Id && o.itemSpecialOfferParent == null).Quantity = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Where((o, i) => i != RowHandle).First(o => o.Item != null && o.Item.Id == itemcurrent.Id && o.itemSpecialOfferParent == null).Quantity + 1;
                    if (qty > 0)
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle] = new InvoiceItemVO();
                        gridViewInvoice.RefreshData();
                        continue;
                    }
                }
                // The branch's store list decides the store. The passed store is kept if it
                // belongs to the branch, and otherwise the branch's first store is used. mainStore
                // must be non-null when the branch has stores.
                if (invoice.Branch != null)
                {
                    IList<StoreVO> stores = fdm.GetStoreBy(invoice.Branch.Id);
                    if (stores.Count > 0)
                    {
                        if (stores.Any(o => o.Id.Equals(mainStore.Id)))
                        {
                            mainStore = stores.Single(o => o.Id.Equals(mainStore.Id)); ;
                        }
                        else
                        {
                            mainStore = stores[0];
                        }

                    }

                }
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Store = invoice.Store == null ? mainStore : invoice.Store;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Unit = secondaryUnit == null ? fdm.GetMainUnit(itemcurrent) : secondaryUnit;
                // Store and unit are already on the row when the balance check and pricing run.
                // The unit falls back to fdm.GetMainUnit when no secondary unit was found.
                checkItemBalance(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle]);
                // The price decoded from the barcode, QR or order line is handed in by ref,
                // together with the chosen unit and quantity, and rounding follows.
                setItemPrice(secondaryUnit, invoice, RowHandle, itemcurrent, ref itemPrice, itemQuantity, ref gridViewInvoice, ref fdm);
                ItemPriceRound(ref gridViewInvoice, RowHandle, invoice);
                // Cost is copied only when an ItemCost column exists and is visible.
                if (gridViewInvoice.Columns.Any(o => o.Name.Equals("ItemCost")))
                {
                    if (gridViewInvoice.Columns["ItemCost"].Visible)
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemCost = itemcurrent.CostPrice;
                    }
                }

                // With cost enforcement on a sales invoice, a price below cost clears the row.
                // RowHandle is not advanced, so the next item fills the same index.
                if (invoice.Kind == InvoiceVO.Kinds.Sales && invoice.InvoiceProperty.EnforceInsertSalePriceMoreCost && ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice != itemcurrent.CostPrice && ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice < itemcurrent.CostPrice)
                {
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle] = new InvoiceItemVO();
                    continue;
                }
                else
                {
                    // On purchase invoices, the item's default color and size overwrite any values
                    // set from QR fields.
                    if (itemcurrent.UseColor && invoice.Kind == InvoiceVO.Kinds.Purchases)
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemColor = itemcurrent.Color;
                    }
                    if (itemcurrent.UseSize && invoice.Kind == InvoiceVO.Kinds.Purchases)
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemSize = itemcurrent.Size;
                    }
                    // Tax and subscription handling run on the accepted row. The invoice's cost
                    // center and project are then copied onto it, overriding any QR CostCenter
                    // value.
                    InsertTaxForItem(ref gridViewInvoice, itemcurrent, RowHandle, taxDefualt, isTaxable);
                    SubscriptionAdd(itemcurrent, ref gridViewInvoice, RowHandle, invoice.CustomerSupplier);
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].CostCenter = invoice.CostCenter;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Project = invoice.Project;
                    // The list holds the row object itself, so later edits to the row show through
                    // the result.
                    result.Add(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle]);
                }
                // A fresh row is added and RowHandle advanced, so the next item, or the first
                // special-offer child, lands on the new row.
                gridViewInvoiceAddNewRow(ref gridViewInvoice);
                RowHandle++;
                // The price is reset so a barcode or order price is not reused for the next chosen
                // item. The quantity is not reset, so it carries over.
                itemPrice = 0;
                if (includeSpecialItems &&
                    (invoice.Kind == InvoiceVO.Kinds.Sales || invoice.Kind == InvoiceVO.Kinds.PosInvoice))
                {
                    // AddSpecialItems receives RowHandle by ref and can move it. The continue then
                    // skips the classification discount for an item that has offers.
                    if (invoiceSettings != null && invoiceSettings.IsSpecialOfferEnable && itemcurrent.IsSpecialOfferEnable)
                    {
                        AddSpecialItems(itemcurrent, ref gridViewInvoice, itemcurrent.ItemSpecialOffers, ref RowHandle,
                            mainStore, invoice.InvoiceProperty.IsQuantityCollect, taxDefualt, isTaxable,
                            invoiceSettings.ShowSpecialOfferNotification);
                        continue;
                    }
                }

                /* Send item discount (sale) based on customer and sales representative */
                if (String.IsNullOrEmpty(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle - 1].Discount))
                {
                    // RowHandle - 1 is the row just filled. A customer classification discount is
                    // used first, and the representative's discount only when the customer has
                    // none.
                    int currentRowHandle = RowHandle - 1;
                    if (invoice.CustomerSupplier != null && invoice.CustomerSupplier.Classification != null && !String.IsNullOrEmpty(invoice.CustomerSupplier.Classification.Discount))
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].Discount = invoice.CustomerSupplier.Classification.Discount;
                        applayItemDiscount(ref gridViewInvoice, currentRowHandle, fdm);
                    }
                    else if (invoice.Representative != null && invoice.Representative.Classification != null && !String.IsNullOrEmpty(invoice.Representative.Classification.Discount))
                    {
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].Discount = invoice.Representative.Classification.Discount;
                        applayItemDiscount(ref gridViewInvoice, currentRowHandle, fdm);
                    }
                }
            }

            // Focus goes to the last row written. If no row was accepted, that is the row before
            // the one passed in.
            gridViewInvoice.EditingValue = null;
            gridViewInvoice.Focus();
            gridViewInvoice.FocusedRowHandle = RowHandle - 1;
            // After a serial-number match the cursor stays in place; otherwise it moves to the
            // next column.
            if (!insertItemSerialNumber)
            {
                movetoNextColumn(ref gridViewInvoice);
            }
            secondaryUnit = null;
            gridViewInvoice.RefreshData();
            // Clearing the shared code makes the next scan start from scratch.
            AppHelper.Code = "";
            return result;
        }
        /// <summary>
        /// Evaluates the row's Discount text as a formula against its TotalExcludeTax and stores
        /// the result. Afterwards Discount holds the computed amount rather than the formula, so a
        /// second call evaluates that amount as a formula.
        /// </summary>
        public static void applayItemDiscount(ref GridView gridViewInvoice, int currentRowHandle, InvoiceFDM fdm)
        {
            string discountFormula = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].Discount;
            // The base total is read before Discount is overwritten. For example, a formula that
            // evaluates to 15 on a total of 150 sets DiscountedMoney to 15 and passes 15 and 150
            // to ConvertNumberToPercentage.
            decimal totalExcludeTax = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].TotalExcludeTax;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].Discount = fdm.FormulaCalculation(discountFormula, totalExcludeTax, false).ToString();
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].DiscountedMoney = Convert.ToDecimal(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].Discount);
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].DiscountPercentage = AppHelper.ConvertToString((fdm.ConvertNumberToPercentage(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[currentRowHandle].DiscountedMoney, totalExcludeTax)));
        }
    }
}
