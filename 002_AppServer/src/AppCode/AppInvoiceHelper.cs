/*
 * Applies item special offers, taxes, rounding and stock checks to invoice rows in a DevExpress
 * GridView whose DataSource is an IList<InvoiceItemVO>, with each method reading and writing that
 * list by index. AddSpecialItems picks an action from the item's offer kind: it adds, removes or
 * re-adds gift rows, tags them with their parent row through ItemGiftParentRow, and finally moves
 * rows flagged as hidden to the end of the list. ConfigSpesialItems hooks per-item row filter and
 * row style handlers to the view. A weak table keyed by view keeps one handler pair per item id,
 * so calling it again swaps the pair instead of adding another. The row filter sets
 * HideSpecialOfferInInvoice, which MoveHiddenInvoiceItemsToBottom reads on a later call. The tax
 * helpers choose a tax from the invoice kind and the item, then write it to one row or clear it.
 */
using Data;
using Data.DAO.Accounts;
using Data.DAO.School;
using Data.DAO.Settings;
using Data.DAO.Store;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.School;
using Data.VO.Settings;
using Data.VO.Store;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using FDM.Accounts;
using FDM.Settings;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Business.Store;
using TaxService;
using Data.CommonMethods;

namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        /// <summary>
        /// Maps each grid view to its handler pairs, keyed by item id. ConditionalWeakTable holds
        /// the view weakly, so an entry goes away with its view and does not keep the view alive.
        /// </summary>
        private static readonly ConditionalWeakTable<GridView, Dictionary<object, Tuple<RowFilterEventHandler, RowStyleEventHandler>>> specialOfferHandlers = new ConditionalWeakTable<GridView, Dictionary<object, Tuple<RowFilterEventHandler, RowStyleEventHandler>>>();

        /// <summary>
        /// RowHandle is read as one past the list index here, so RowHandle 3 points at list element
        /// 2. The gift rows added for the offer are tied to a parent row number, and that number is
        /// reused when the row already has one.
        /// </summary>
        public static void AddSpecialItems(ItemVO itemcurrent, ref GridView gridViewInvoice, IList<ItemSpecialOfferVO> itemSpecialOffers, ref int RowHandle, StoreVO mainStore, bool isQuantityCollect, TaxVO taxDefualt, bool isTaxable, bool showSpecialOfferNotification)
        {
            // Quantity on the triggering row decides whether and how many offer sets apply.
            var currentCount = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle - 1].Quantity;
            var parentRow = RowHandle;
            // ItemGiftParentRow of 0 means "not yet tagged". The first pass stamps the row with
            // its own handle, and later passes keep the stamped value, so gifts stay grouped under
            // one parent.
            if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle - 1].ItemGiftParentRow == 0)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle - 1].ItemGiftParentRow = parentRow;
            }
            else
            {
                parentRow = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle - 1].ItemGiftParentRow;
            }

            if (itemcurrent.SpecialOfferKind == ItemVO.SpecialOfferKinds.Normal)
            {
                // Registers the offer rows and view handlers for this item before any gift rows
                // are added or removed.
                ConfigSpesialItems(ref gridViewInvoice, itemcurrent.ItemSpecialOffers, itemcurrent, RowHandle);
                // With Multiples, gifts apply only when the quantity equals SpecialQuantity
                // exactly. For example, with SpecialQuantity 5, a quantity of 5 adds one set.
                if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Multiples && itemcurrent.SpecialQuantity == currentCount)
                {
                    AddSpecialItemsRecurring(ref gridViewInvoice, itemcurrent.ItemSpecialOffers, ref RowHandle, mainStore, isQuantityCollect, taxDefualt, isTaxable, parentRow);
                }
                else
                {
                    if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Multiples && currentCount != itemcurrent.SpecialQuantity)
                    {
                        // Any other quantity under Multiples removes gifts added earlier for this
                        // parent, so changing from 5 to 6 drops the set.
                        DeductItemSpecialOffers(ref gridViewInvoice, itemcurrent, parentRow);
                    }
                    else if (itemcurrent.SpecialQuantityKind == ItemVO.SpecialQuantityKinds.Iterated)
                    {
                        // The cast drops the fraction, so a quantity of 7 with SpecialQuantity 3
                        // gives 2 sets.
                        int Number = (int)(currentCount / itemcurrent.SpecialQuantity);
                        // Existing gifts for this parent and item are removed first so the loop
                        // below rebuilds the full count instead of adding to it.
                        if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>).Where(o => o.itemSpecialOfferParent != null && o.ItemGiftParentRow == parentRow && o.itemSpecialOfferParent.Id.Equals(itemcurrent.Id)).ToList().Count > 0)
                        {
                            DeductItemSpecialOffers(ref gridViewInvoice, itemcurrent, parentRow);
                        }
                        while (Number > 0)
                        {
                            AddSpecialItemsRecurring(ref gridViewInvoice, itemcurrent.ItemSpecialOffers, ref RowHandle, mainStore, isQuantityCollect, taxDefualt, isTaxable, parentRow);
                            Number--;
                        }
                    }
                }
            }
            else if (itemcurrent.SpecialOfferKind == ItemVO.SpecialOfferKinds.Discount)
            {
                // Discount and Alternative offers go to their own helpers and use neither the
                // parent tag nor ConfigSpesialItems.
                AddSpecialItemDiscount(itemcurrent, ref gridViewInvoice, currentCount, ref RowHandle);
            }
            else if (itemcurrent.SpecialOfferKind == ItemVO.SpecialOfferKinds.Alternative)
            {
                AddSpecialItemAlternative(itemSpecialOffers, ref gridViewInvoice, ref RowHandle, mainStore, taxDefualt, isTaxable);
            }
            // The message shows regardless of which offer branch ran, including the case where
            // gifts were just removed.
            if (showSpecialOfferNotification)
            {
                AppHelper.ShowMessage(Form.ActiveForm, " Special Offer \n" + itemcurrent.SpecialOfferKindDescription);
            }
            // Runs last so hidden gift rows added above also end up at the bottom.
            MoveHiddenInvoiceItemsToBottom(ref gridViewInvoice);
        }

        /// <summary>
        /// RowHandle here is the parent tag, not a list index. Only rows that carry an item, are
        /// tagged with this parent, and whose offer parent is itemcurrent are removed.
        /// </summary>
        private static void DeductItemSpecialOffers(ref GridView gridViewInvoice, ItemVO itemcurrent, int RowHandle)
        {
            var list = new List<InvoiceItemVO>();
            // The matches are copied into their own list before any removal, so the DataSource is
            // not changed while the query is still reading it.
            list.AddList((gridViewInvoice.DataSource as IList<InvoiceItemVO>).Where(o => o.Item != null && o.ItemGiftParentRow == RowHandle && o.itemSpecialOfferParent != null && o.itemSpecialOfferParent.Id == itemcurrent.Id).ToList());
            foreach (var item in list)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Remove(item);
            }
            // RefreshData makes the grid show the shortened list.
            gridViewInvoice.RefreshData();
        }

        public static void MoveHiddenInvoiceItemsToBottom(ref GridView gridViewInvoice)
        {
            // Returns without touching the list when no row is flagged.
            if (!(gridViewInvoice.DataSource as IList<InvoiceItemVO>).Any(o => o.HideSpecialOfferInInvoice))
            {
                return;
            }
            var backup = new List<InvoiceItemVO>();
            // The loop walks downward, so each removal only shifts rows that have already been
            // visited.
            for (int row = (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Count - 1; row > 0; row--)
            {
                if ((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[row].HideSpecialOfferInInvoice)
                {
                    var item = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[row];
                    // The Contains check stops one row object from being moved twice when it
                    // appears more than once in the list.
                    if (!backup.Contains(item))
                    {
                        backup.Add(item);
                        (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Remove(item);
                    }
                }
            }
            // The collected rows are appended after the remaining rows in the order they were
            // collected.
            for (int i = 0; i < backup.Count; i++)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Insert((gridViewInvoice.DataSource as IList<InvoiceItemVO>).Count, backup[i]);
            }
            gridViewInvoice.RefreshData();
        }

        /// <summary>
        /// Re-attaches special offer handlers for an invoice that already has rows, such as a
        /// loaded order. Returns early when told to skip, or when the invoice is null, unsaved
        /// (empty Id) or has no items.
        /// </summary>
        public static void ConvertOrderToInvoice_View(ref GridView gridViewInvoice, InvoiceVO invoice, bool ignoreConfig)
        {
            if (ignoreConfig || invoice == null || invoice.Id == Guid.Empty || invoice.InvoiceItems.Count == 0)
            {
                return;
            }
            for (int i = 0; i < invoice.InvoiceItems.Count; i++)
            {
                if (invoice.InvoiceItems[i].Item != null)
                {
                    // Passes -1 with ignoreRowHandle, so ConfigSpesialItems finds each offer's row
                    // by item id instead of by position.
                    ConfigSpesialItems(ref gridViewInvoice, invoice.InvoiceItems[i].Item.ItemSpecialOffers, invoice.InvoiceItems[i].Item, -1, true);
                }
            }
        }

        /// <summary>
        /// Rounds the row's quantity to QuantityFraction decimals only when the invoice property
        /// asks for it. Math.Round on decimal rounds halves to even, so 2.345 at two places gives
        /// 2.34.
        /// </summary>
        public static void QuantityRound(ref GridView gridViewInvoice, int rowHandle, InvoiceVO invoice)
        {
            if (invoice.InvoiceProperty.QuantityRound)
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].Quantity = Math.Round((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].Quantity, invoice.InvoiceProperty.QuantityFraction);
        }

        /// <summary>
        /// The price rounds to ItemPriceFraction decimals when that value is above 0. Otherwise it
        /// uses the currency's Fraction, so 0 with a currency Fraction of 3 rounds to 3 places.
        /// </summary>
        public static void ItemPriceRound(ref GridView gridViewInvoice, int rowHandle, InvoiceVO invoice)
        {
            if (!invoice.InvoiceProperty.ItemPriceRound)
            {
                return;
            }
            if (invoice.InvoiceProperty.ItemPriceFraction > 0)
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].ItemPrice =
                    Math.Round((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].ItemPrice, invoice.InvoiceProperty.ItemPriceFraction);
            else
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].ItemPrice =
                    Math.Round((gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].ItemPrice, invoice.Currency.Fraction);
        }

        /// <summary>
        /// For each offer, this marks a row as in the invoice and appends a blank row that shares
        /// that row's Invoice, then hooks the filter and style handlers. With ignoreRowHandle, the
        /// incoming RowHandle is replaced by the index of the first row holding the offer's special
        /// item, and offers with no such row are skipped.
        /// </summary>
        public static void ConfigSpesialItems(ref GridView gridViewInvoice, IList<ItemSpecialOfferVO> itemSpecialOffers, ItemVO itemcurrent, int RowHandle, bool ignoreRowHandle = false)
        {
            for (int index = 0; index < itemSpecialOffers.Count; index++)
            {
                if (ignoreRowHandle)
                {
                    // IndexOf on a null FirstOrDefault result gives -1, which the next check
                    // treats as "not found".
                    RowHandle = (gridViewInvoice.DataSource as IList<InvoiceItemVO>).IndexOf((gridViewInvoice.DataSource as IList<InvoiceItemVO>).FirstOrDefault(O => O.Item != null && O.Item.Id == itemSpecialOffers[index].ItemSpecial.Id));
                    if (RowHandle < 0)
                        continue;
                }
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].isInInvoice = true;
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>).Add(new InvoiceItemVO() { Invoice = (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Invoice });
                // Moves RowHandle forward so the next offer marks the following row when positions
                // are used.
                RowHandle++;
            }

            // Each item keeps one pair of handlers on the view; a later call for the same item
            // replaces its earlier pair. Each pair keeps its own itemSpecialOffers and itemcurrent
            // and runs on every later filter and paint pass.
            RowFilterEventHandler rowFilter = (sender, e) =>
            {
                // e.ListSourceRow is an index into the data list, not a visible row handle, so the
                // list is read directly.
                var view = sender as GridView;
                // Rows that have no offer parent or no item are left to the grid's normal
                // filtering.
                if ((view.DataSource as IList<InvoiceItemVO>)[e.ListSourceRow].itemSpecialOfferParent == null || (view.DataSource as IList<InvoiceItemVO>)[e.ListSourceRow].Item == null)
                {
                    return;
                }
                // A row is hidden only when its offer parent and item match one of this item's
                // offers and the item has HideSpecialOfferInInvoice set.
                if (itemSpecialOffers.FirstOrDefault(o => ((view.DataSource as IList<InvoiceItemVO>)[e.ListSourceRow].itemSpecialOfferParent.Id.Equals(o.ItemParent.Id))
                  && o.ItemSpecial.Id.Equals((view.DataSource as IList<InvoiceItemVO>)[e.ListSourceRow].Item.Id) && itemcurrent.HideSpecialOfferInInvoice) != null)
                {
                    // Handled tells the grid to use this Visible value instead of its own filter
                    // result.
                    e.Visible = false;
                    e.Handled = true;
                    (view.DataSource as IList<InvoiceItemVO>)[e.ListSourceRow].HideSpecialOfferInInvoice = itemcurrent.HideSpecialOfferInInvoice;
                }
            };

            RowStyleEventHandler rowStyle = (sender, e) =>
            {
                // Negative handles are not data rows, so there is nothing to index in the list.
                if (e.RowHandle < 0)
                {
                    return;
                }
                var view = sender as GridView;
                if ((view.DataSource as IList<InvoiceItemVO>)[e.RowHandle].Item == null)
                {
                    return;
                }
                // Highlights rows marked as in the invoice whose item is an offer's special item,
                // but only when that offer's parent does not hide offers and the current item has
                // ColorSpecialOffer set.
                if (itemSpecialOffers.FirstOrDefault(o => (view.DataSource as IList<InvoiceItemVO>)[e.RowHandle].isInInvoice &&
                    o.ItemSpecial.Id.Equals((view.DataSource as IList<InvoiceItemVO>)[e.RowHandle].Item.Id) && !o.ItemParent.HideSpecialOfferInInvoice && itemcurrent.ColorSpecialOffer) != null)
                {
                    e.Appearance.BackColor = Color.LightBlue;
                    e.Appearance.BackColor2 = Color.LightGreen;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    // HighPriority lets this appearance take precedence over the view's other row
                    // appearances.
                    e.HighPriority = true;
                }
            };

            // Keyed by itemcurrent.Id, so a later call for the same item replaces this pair on the
            // view.
            ReplaceSpecialOfferHandlers(gridViewInvoice, itemcurrent.Id, rowFilter, rowStyle);
        }

        /// <summary>
        /// Hooks the special offer's row filter and style to the grid, in place of the pair an
        /// earlier call hooked for the same item, so the handlers do not pile up.
        /// </summary>
        internal static void ReplaceSpecialOfferHandlers(GridView view, object itemId, RowFilterEventHandler rowFilter, RowStyleEventHandler rowStyle)
        {
            // GetOrCreateValue gives the view's dictionary, creating an empty one the first time
            // the view is seen.
            var handlers = specialOfferHandlers.GetOrCreateValue(view);
            Tuple<RowFilterEventHandler, RowStyleEventHandler> previous;
            if (handlers.TryGetValue(itemId, out previous))
            {
                // The earlier pair must be detached with the same delegate instances that were
                // attached, which is why they are stored.
                view.CustomRowFilter -= previous.Item1;
                view.RowStyle -= previous.Item2;
            }
            handlers[itemId] = Tuple.Create(rowFilter, rowStyle);
            view.CustomRowFilter += rowFilter;
            view.RowStyle += rowStyle;
        }

        /// <summary>
        /// Returns false only when the item has NoSaleZeroBalance and the balance check throws,
        /// after the exception has been shown to the user. Damage invoices and rows with no item or
        /// no store always pass.
        /// </summary>
        public static bool checkItemBalance(InvoiceItemVO invoiceItem)
        {
            if (invoiceItem.Invoice != null && invoiceItem.Invoice.Type == InvoiceVO.InvoiceTypes.Damage)
            {
                return true;
            }
            ItemBE itemBE = new ItemBE();
            if (invoiceItem.Item == null || invoiceItem.Store == null)
                return true;

            if (invoiceItem.Item.NoSaleZeroBalance)
            {
                try
                {
                    // Any exception from this call counts as a failed balance check.
                    itemBE.GetItemBalanceNotification(invoiceItem, invoiceItem.Invoice.Kind);
                }
                catch (Exception x)
                {
                    AppHelper.ShowException(AppHelper.GetDashBoardForm(), x);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Only used after a JSON import. It assumes grid rows line up index for index with
        /// invoice.InvoiceItems, and gives each row its item's first unit.
        /// </summary>
        public static void PopluateInvoiceItemUnits_AfterJsonImport(ref GridView gridViewInvoice, InvoiceVO invoice, bool isImportedFromJson)
        {
            if (isImportedFromJson)
                for (var i = 0; i < invoice.InvoiceItems.Count; i++)
                {
                    if (invoice.InvoiceItems[i].Item != null && invoice.InvoiceItems[i].Item.Units != null)
                    {
                        (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[i].Unit = invoice.InvoiceItems[i].Item.Units[0].Unit.Unproxy();
                    }
                }
        }

        public static decimal GetItemBalanceBy(InvoiceItemVO invoiceItem)
        {
            // Reads the stock balance for the row's item in the row's store.
            return new InvoiceItemMovementDAO().GetItemBalanceBy(invoiceItem.Item, invoiceItem.Store);
        }

        /// <summary>
        /// Clears the row's tax when the invoice is not taxable or the item is NonTaxable.
        /// Otherwise it copies the tax and its percentage onto the row.
        /// </summary>
        public static void insertTax(TaxVO tax, int RowHandle, bool isTaxable, ref GridView gridViewInvoice)
        {
            if (!isTaxable || (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Item.TaxKind == ItemVO.TaxKinds.NonTaxable)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Tax = null;
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].PercentageTax = 0;
                // UpdateCurrentRow commits the pending edit of the focused row so the grid picks
                // up the change.
                gridViewInvoice.UpdateCurrentRow();
            }
            else
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].Tax = tax;
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].PercentageTax = tax.PercentageTax;
                gridViewInvoice.UpdateCurrentRow();
            }
        }

        /// <summary>
        /// Adds the bus fee row that matches the enrollment's bus and subscription. Nothing happens
        /// when the invoice or bus is missing or no fee is found.
        /// </summary>
        public static void addBusFee(EnrollmentManagementVO.BusSubscriptions busSubscription, ref GridControl gcEnrollmentFee, ref GridView gvEnrollmentFee, ref EnrollmentManagementVO enrollment, ItemAttributeVO secondaryUnit, TaxVO taxDefualt, bool isTaxable, InvoiceSettingsVO invoiceSettings, InvoiceFDM invoiceFDM, StoreVO mainStore)
        {
            if (enrollment.Invoice == null || enrollment.Bus == null)
            {
                return;
            }
            var busFee = new BusDAO().GetBusFeeBy(enrollment.Bus.Id, busSubscription);
            if (busFee == null)
            {
                return;
            }
            bool isInsertNewRow = false;
            var invoice = enrollment.Invoice;
            invoice.InvoiceItems = gvEnrollmentFee.DataSource as IList<InvoiceItemVO>;
            // Rows that are bus rows and hold an item are left out, so choosing a new subscription
            // replaces the bus fee instead of adding a second one. Rows with no item are kept.
            invoice.InvoiceItems = invoice.InvoiceItems.Where(o => o.Item == null || !(o.RowRefKind == InvoiceItemVO.RowRefKinds.Bus)).ToList();

            gridViewInvoiceAddNewRow(ref gvEnrollmentFee);
            // Counts the grid rows that hold an item after the new row is added, and passes that
            // count to InsertItem.
            int isDisplayedRows = (gvEnrollmentFee.DataSource as IList<InvoiceItemVO>).Where(o => o.Item != null).Count();
            InsertItem(ref gvEnrollmentFee, ref invoice, ref isInsertNewRow, isDisplayedRows, busFee.ItemPrice, busFee.Quantity, secondaryUnit, mainStore, taxDefualt, isTaxable, invoiceSettings, invoiceFDM, false, false, busFee.Item, InvoiceItemVO.RowRefKinds.Bus, default(ItemVO.Filters));
        }

        /// <summary>
        /// Sets the row's account and tax from the invoice kind. POS and Sale use the sale account
        /// and sale tax, Purchase and Consumption use the cost account and purchase tax, and other
        /// kinds keep the row's current account.
        /// </summary>
        public static void InsertTaxForItem(ref GridView gridViewInvoice, ItemVO itemcurrent, int RowHandle, TaxVO taxDefualt, bool isTaxable)
        {
            TaxVO tax = null;
            IList<InvoiceItemVO> invoiceItems = gridViewInvoice.DataSource as IList<InvoiceItemVO>;

            if (invoiceItems == null)
            {
                throw new ArgumentException("DataSource is not of IList<InvoiceItemVO> type.");
            }

            // The invoice is taken from the first row that has one, so every row gets that
            // invoice's kind and default tax.
            InvoiceItemVO firstInvoicedItem = invoiceItems.FirstOrDefault(o => o.Invoice != null);
            if (firstInvoicedItem == null)
            {
                throw new InvalidOperationException("No valid InvoiceItemVO found in the DataSource.");
            }

            InvoiceVO.Kinds Kind = firstInvoicedItem.Invoice.Kind;
            if (Kind == InvoiceVO.Kinds.POS || Kind == InvoiceVO.Kinds.Sale)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].ItemAccount = itemcurrent.SaleAccount;
            }
            else if (Kind == InvoiceVO.Kinds.Purchase || Kind == InvoiceVO.Kinds.Consumption)
            {
                (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[RowHandle].ItemAccount = itemcurrent.CostAccount;
            }
            // NonTaxable items clear their tax and return before any other tax source is looked
            // at.
            if (itemcurrent.TaxKind == ItemVO.TaxKinds.NonTaxable)
            {
                insertNonTaxableItem(ref gridViewInvoice, RowHandle);
                return;
            }

            // Tax sources are tried in this order: the invoice's DefaultTax, then the item's tax
            // for the invoice kind, then taxDefualt, but only for items whose TaxKind is Inherit.
            if (firstInvoicedItem.Invoice.InvoiceProperty.DefaultTax != null)
            {
                tax = firstInvoicedItem.Invoice.InvoiceProperty.DefaultTax;
            }
            if (tax == null)
            {
                if (Kind == InvoiceVO.Kinds.POS || Kind == InvoiceVO.Kinds.Sale)
                {
                    if (itemcurrent.SaleTax != null)
                        tax = itemcurrent.SaleTax;
                }
                else if (Kind == InvoiceVO.Kinds.Purchase || Kind == InvoiceVO.Kinds.Consumption)
                {
                    if (itemcurrent.PurchaseTax != null)
                        tax = itemcurrent.PurchaseTax;
                }
                if (tax == null && itemcurrent.TaxKind == ItemVO.TaxKinds.Inherit)
                {
                    tax = taxDefualt;
                }
            }
            if (tax != null)
            {
                // The tax is unproxied before it is stored on the row.
                tax = tax.Unproxy();
                insertTax(tax, RowHandle, isTaxable, ref gridViewInvoice);
            }
            else
            {
                // When no source gives a tax, the row ends up non-taxable, the same as for a
                // NonTaxable item.
                insertNonTaxableItem(ref gridViewInvoice, RowHandle);
            }
        }

        /// <summary>
        /// Clears TaxAmount as well as Tax and PercentageTax, unlike insertTax, and does not call
        /// UpdateCurrentRow.
        /// </summary>
        private static void insertNonTaxableItem(ref GridView gridViewInvoice, int rowHandle)
        {
            (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].Tax = null;
            (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].TaxAmount = 0;
            (gridViewInvoice.DataSource as IList<InvoiceItemVO>)[rowHandle].PercentageTax = 0;
        }
    }
}
