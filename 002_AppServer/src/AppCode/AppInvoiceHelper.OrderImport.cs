/*
 * Turns the orders held in AppHelper.Orders into invoice content. ConvertOrderToInvoice copies the
 * header fields from the first order. It then either attaches the orders by reference or sends
 * every order item through importOrderItem, which inserts one grid row per item at a shared
 * running index. importOrderFooter then totals discounts, locks the item columns and sets the
 * accounts and customer from Orders[0], so it depends on the caller returning early for an empty
 * list. setItemPrice chooses a row's price from a percentage rule, a barcode price type or a price
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppServer.Store;
using Data;
using Data.VO.Store;
using Data.VO.Settings;
using FDM;
using FDM.Store;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        #region Invoice - Order Import

        /// <summary>
        /// Entry point for importing the selected orders. The invoice and grid are passed by ref
        /// and changed in place; an empty or null order list leaves both untouched.
        /// </summary>
        public static void ConvertOrderToInvoice(ref InvoiceVO invoice, ref GridView gridViewInvoice, InvoiceFDM fdm)
        {
            if (AppHelper.Orders == null || AppHelper.Orders.Count == 0)
                return;

            // Every order is compared with the first one, so a single order always passes. On a
            // mismatch nothing is copied, and the message is shown in English or, when RightToLeft
            // is set, in Arabic.
            if (AppHelper.Orders.Any(o => o.Currency.Type != AppHelper.Orders[0].Currency.Type))
            {
                var message = "All the selected orders must have the same type of currency";
                if (AppHelper.RightToLeft)
                    message = "كل الطلبيات يجب ان تكون من نفس نوع العملة";

                AppHelper.ShowMessage(message);
                return;
            }

            // Header fields always come from the first order only, even when several orders are
            // imported.
            invoice.Category = AppHelper.Orders[0].Category;
            invoice.Currency = AppHelper.Orders[0].Currency;
            invoice.Branch = AppHelper.Orders[0].Branch;
            invoice.SpecialNumber = AppHelper.Orders[0].SpecialNumber;
            invoice.Document = AppHelper.Orders[0].Document;
            invoice.ShippingAddress = AppHelper.Orders[0].ShippingAddress;
            // Representative and cost center are copied only when set, so values already on the
            // invoice survive a null on the order.
            if (AppHelper.Orders[0].Representative != null)
                invoice.Representative = AppHelper.Orders[0].Representative;
            if (AppHelper.Orders[0].CostCenter != null)
                invoice.CostCenter = AppHelper.Orders[0].CostCenter;
            // The note is overwritten, not appended, and names only the first order's code.
            invoice.Note = "Order Code : " + AppHelper.Orders[0].Code;
            invoice.ClientPhone = AppHelper.Orders[0].ClientPhone;

            #region Import Order with reference

            // Reference mode inserts no grid rows: the orders are attached to the invoice and only
            // the footer runs.
            if (invoice.InvoiceProperty.OrderImportType == InvoicePropertiesVO.OrderImportTypes.Reference)
            {
                invoice.Orders = AppHelper.Orders;
                importOrderFooter(ref invoice, ref gridViewInvoice, fdm);
                return;
            }

            #endregion Import Order with reference

            #region Import Order without reference

            // Rows are inserted starting at the focused row. index is passed by ref, so each
            // imported item lands on the row after the previous one.
            var index = gridViewInvoice.FocusedRowHandle;
            // These three are passed by value, so each importOrderItem call starts again from
            // false, 1 and 0 whatever the previous item set.
            var isTaxable = false;
            var insertItemSerail = false;
            decimal itemPrice = 0;
            decimal itemQuantity = 1;

            foreach (var order in AppHelper.Orders)
            {
                // Items with an empty Guid id are dropped by replacing the order's own list, which
                // changes the shared AppHelper.Orders as well.
                order.OrderItems = order.OrderItems.Where(o => o.Id != Guid.Empty).ToList();
                foreach (var orderItem in order.OrderItems)
                {
                    importOrderItem(order, orderItem, ref invoice, ref gridViewInvoice, fdm, isTaxable, itemQuantity, itemPrice,
                       ref insertItemSerail, ref index);
                }
            }

            #endregion Import Order without reference

            importOrderFooter(ref invoice, ref gridViewInvoice, fdm);
        }

        /// <summary>
        /// Runs after rows are inserted, or directly in reference mode, where the discount sum
        /// covers only rows the invoice already holds.
        /// </summary>
        private static void importOrderFooter(ref InvoiceVO invoice, ref GridView gridViewInvoice, InvoiceFDM fdm)
        {
            invoice.DiscountedMoney = invoice.InvoiceItems.Sum(o => o.DiscountedMoney);

            // The code column is locked only if the grid has it. The name and unit columns are
            // assumed to exist.
            if (gridViewInvoice.Columns.Any(o => o.Name.Equals("Item.CodeDisplay")))
                gridViewInvoice.Columns["Item.CodeDisplay"].OptionsColumn.AllowEdit = false;
            gridViewInvoice.Columns["Item.Name"].OptionsColumn.AllowEdit = false;
            gridViewInvoice.Columns["Unit.Id"].OptionsColumn.AllowEdit = false;

            // The first order's client account becomes the credit account for export kinds or the
            // debit account for purchase kinds. Other kinds keep their accounts.
            if ((invoice.Kind == InvoiceVO.Kinds.Export) || (invoice.Kind == InvoiceVO.Kinds.ExportImmediate))
                invoice.AccountCredit = AppHelper.Orders[0].AccountClient;
            else if ((invoice.Kind == InvoiceVO.Kinds.Purchase) || (invoice.Kind == InvoiceVO.Kinds.PurchaseImmediate))
                invoice.AccountDebit = AppHelper.Orders[0].AccountClient;
            invoice.ShippingAddress = AppHelper.Orders[0].ShippingAddress;
            invoice.CustomerSupplier = AppHelper.Orders[0].CustomerSupplier;
        }

        /// <summary>
        /// Imports one order item as a grid row at index and then advances index. Items that are
        /// used up, not in Normal status, or already linked to a row are skipped.
        /// </summary>
        private static void importOrderItem(OrderVO order, OrderItemVO orderItem, ref InvoiceVO invoice,
         ref GridView gridViewInvoice, InvoiceFDM fdm, bool isTaxable, decimal quantityLeft, decimal itemPrice,
         ref bool insertItemSerail, ref int index)
        {
            // What counts as used up depends on the order's complete type: CompleteTypes.All
            // checks the remaining quantity, and Mony checks the remaining net money.
            if (order.OrderProperty.CompleteType == OrderPropertiesVO.CompleteTypes.All && orderItem.QuantityLeft <= 0)
                return;
            else if (order.OrderProperty.CompleteType == OrderPropertiesVO.CompleteTypes.Mony && orderItem.TotalNetLeft <= 0)
                return;
            else if (orderItem.RowStatus != InvoiceItemVO.RowStatuses.Normal)
                return;

            // A grid row whose OrderItemSource has the same id means the item was imported before,
            // so running the import twice adds no duplicate rows.
            if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Any(o => o.OrderItemSource != null && o.OrderItemSource.Id == orderItem.Id))
                return;

            gridViewInvoice.EditingValue = null;

            // AppHelper.Code is set to the item's code before InsertItem is called.
            AppHelper.Code = orderItem.Item.Code;

            if (orderItem.Item.TaxKind == ItemVO.TaxKinds.NotTaex)
                isTaxable = true;

            // A remaining quantity of zero or less becomes 1, so the Mony price division below
            // never divides by zero.
            quantityLeft = orderItem.QuantityLeft;
            if (orderItem.QuantityLeft <= 0)
                quantityLeft = 1;

            if ((invoice != null) && (invoice.InvoiceProperty != null) &&
                (order.OrderProperty.CompleteType == OrderPropertiesVO.CompleteTypes.All))
            {
                // With zero-quantity import turned on and import type All, rows are inserted with
                // quantity 0. This only applies to CompleteTypes.All orders, so the Mony branch
                // never receives 0.
                if (invoice.InvoiceProperty.ZeroQuantityForOrderImport && invoice.InvoiceProperty.OrderImportType == InvoicePropertiesVO.OrderImportTypes.All)
                    quantityLeft = 0;
            }

            if (order.OrderProperty.CompleteType == OrderPropertiesVO.CompleteTypes.Mony)
            {
                // The tax is removed from the remaining net total. For example, TotalNetLeft 115
                // at 15% gives 115 - 115/1.15 = 15, and with 4 left the unit price is (115 - 15) /
                // 4 = 25.
                decimal taxAmount = orderItem.TotalNetLeft -
                                     (orderItem.TotalNetLeft / (1 + (orderItem.PercentageTax / 100)));
                itemPrice = (orderItem.TotalNetLeft - taxAmount) / quantityLeft;
            }
            else
                itemPrice = orderItem.ItemPrice;

            InsertItem(ref gridViewInvoice, ref invoice, ref insertItemSerail, index, itemPrice, quantityLeft, orderItem.Unit, orderItem.Store,
                       orderItem.Tax, isTaxable, null, fdm);

            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].InputCode = orderItem?.InputCode;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].itemSpecialOfferParent = orderItem.itemSpecialOfferParent;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Store = orderItem?.Store;

            #region ItemColor

            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].ItemColor = orderItem?.ItemColor;

            // For purchase invoices the color is kept only if fdm reports a positive count for it
            // on this item and store. Otherwise it is cleared. Size follows the same rule below.
            if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].ItemColor != null && invoice.Kind == InvoiceVO.Kinds.Purchase)
            {
                if (fdm.GetItemAttributeInnerPurchased_Count(ItemAttributeVO.Kinds.Color, orderItem.Item.Id, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Store) > 0)
                { }
                else
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].ItemColor = null;
            }

            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].ItemSize = orderItem?.ItemSize;

            if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].ItemSize != null && invoice.Kind == InvoiceVO.Kinds.Purchase)
            {
                if (fdm.GetItemAttributeInnerPurchased_Count(ItemAttributeVO.Kinds.Size, orderItem.Item.Id, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Store) > 0)
                { }
                else ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].ItemSize = null;
            }

            #endregion ItemColor

            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Note = orderItem.Note;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].OrderItemSource = orderItem;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Tax = orderItem.Tax;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].TaxAmount = orderItem.TaxAmount;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].PercentageTax = orderItem.PercentageTax;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Discount = orderItem.Discount;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].DiscountedMoney = orderItem.DiscountedMoney;
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].CostCenter = orderItem.CostCenter;

            // Special offers on the inserted item are configured for this row before the index
            // moves on.
            if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Item != null &&
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Item.ItemSpecialOffers.Count > 0)
            {
                ConfigSpesialItems(ref gridViewInvoice, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Item.ItemSpecialOffers,
                                   ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[index].Item, index, false);
            }

            index++;
        }

        /// <summary>
        /// Sets ItemPrice on the row at RowHandle. itemPrice is ref, so the caller also sees any
        /// barcode-adjusted value.
        /// </summary>
        private static void setItemPrice(ItemAttributeVO secondaryUnit, InvoiceVO invoice, int RowHandle, ItemVO itemcurrent, ref decimal itemPrice, decimal itemQuantity, ref GridView gridViewInvoice, ref InvoiceFDM fdm)
        {
            // Percentage-priced items ignore the barcode logic: a positive percentage is
            // calculated by fdm, otherwise the given price is used as is.
            if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Item.IsPricePercentage)
            {
                if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Item.PricePercentage > 0)
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = fdm.SalePricePercentageCalculate(((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].Item, invoice);
                else
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = itemPrice;

                return;
            }

            // Barcode price types apply only to a positive price on an item with barcode format
            // enabled. A type not listed in the switch leaves ItemPrice unchanged but still
            // returns.
            if (itemPrice > 0 && itemcurrent.EnableBarcodeFormat == true)
            {
                switch (itemcurrent.BarCodePriceType)
                {
                    case ItemVO.BarCodePriceTypes.Default:
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = itemPrice;
                        break;

                    case ItemVO.BarCodePriceTypes.SalePriceBeforTaxInclude:
                        // Strips tax from a tax-inclusive price. For example, 230 at 15% gives 230
                        // / 1.15 = 200.
                        decimal factor = ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].PercentageTax /
                                                                                    (decimal)100;
                        itemPrice = itemPrice / (1 + factor);

                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = itemPrice;
                        break;

                    case ItemVO.BarCodePriceTypes.Unitary:
                        // Divides a total by the quantity, so 30 for 3 gives 10. A quantity of 0
                        // throws DivideByZeroException.
                        itemPrice = itemPrice / itemQuantity;
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = itemPrice;

                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = itemPrice;
                        break;

                    case ItemVO.BarCodePriceTypes.SalePriceAfterTaxIncludeByQuantity:
                        // fdm writes the unit price back into itemPrice through ref from the
                        // total, the tax rate and the quantity.
                        fdm.getItemPriceByTotalInput(itemPrice, ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].PercentageTax, itemQuantity, ref itemPrice);
                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = itemPrice;
                        break;
                }

                return;
            }
            else if (itemPrice == 0)
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = fdm.GetItemPrice(invoice, itemcurrent, secondaryUnit, false);
            else
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].ItemPrice = itemPrice;
        }

        #endregion Invoice - Order Import
    }
}
