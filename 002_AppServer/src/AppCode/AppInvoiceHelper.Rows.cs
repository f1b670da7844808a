/*
 * Row-level helpers for the invoice grid and the item-component grid. Each one casts a GridView's
 * DataSource to a typed list, edits its elements directly, and then calls RefreshData so the grid
 * shows the change. Item and serial-number entry first try lookups through the passed FDM object.
 * When those fail, they open a multi-select frmServerSelect dialog and read the picks back from
 * AppHelper.ObjectList after ShowDialog returns. AppHelper.Code is shared state that carries the
 * typed code into the lookups, and serial-number entry ends by calling movetoNextColumn to advance
 * focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;
using FDM;

using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using Data.VO.Accounts;
using MsgBox = DevExpress.XtraEditors.XtraMessageBox;
using FDM.Accounts;
using FDM.Store;
using AppServer.BaseForm;
using FDM.Store.Manufacturing;


namespace AppServer.AppCode
{
    public partial class AppInvoiceHelper
    {
        /// <summary>
        /// Add Subscribe
        /// </summary>
        private static void SubscriptionAdd(ItemVO itemcurrent, ref GridView gridViewInvoice, int RowHandle,
                                          CustomerSupplierVO customerSupplier)
        {
            // Only items whose class is flagged as a subscription get a subscription record; a
            // null item or a null class leaves the row untouched.
            if (itemcurrent is not null && itemcurrent.ItemClass is not null && itemcurrent.ItemClass.Subscription)
            {
                // The date window is set only when the row has no subscription yet, so calling
                // this again keeps the existing dates; for example, SubscriptionDays 30 puts the
                // end date 30 days after now. Subscriber and the back-link to the row are
                // refreshed on every call.
                if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription is null)
                {
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[
                            RowHandle].InvoiceItemSubscription = new InvoiceItemSubscriptionVO();
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription.SubscriptionFromDate = DateTime.Now;
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription.SubscriptionToDate = DateTime.Now.AddDays(itemcurrent.ItemClass.SubscriptionDays);
                }
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription
                               .Subscriber = customerSupplier;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle].InvoiceItemSubscription.InvoiceItem =
                    ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[RowHandle];
            }
        }

        /// <summary>
        /// Moves focus along a fixed order keyed by the focused column's Name: Code goes to the
        /// next row's code column, Name to Quantity, Quantity to ItemPrice, and ItemPrice to the
        /// next row's Item.Name. Any other column leaves focus unchanged.
        /// </summary>
        public static void movetoNextColumn(ref GridView gridViewInvoice)
        {
            if (gridViewInvoice.FocusedColumn is null)
            {
                return;
            }
            if (gridViewInvoice.FocusedColumn.Name.Equals("Code"))
            {
                gridViewInvoice.FocusedRowHandle++;
                // The display-code column is preferred and Item.Code is the fallback; if neither
                // exists, only the row changes.
                if (gridViewInvoice.Columns.Any(o => o.FieldName.Equals("Item.CodeDisplay")))
                {
                    gridViewInvoice.FocusedColumn = gridViewInvoice.Columns["Item.CodeDisplay"];
                }
                else if (gridViewInvoice.Columns.Any(o => o.FieldName.Equals("Item.Code")))
                {
                    gridViewInvoice.FocusedColumn = gridViewInvoice.Columns["Item.Code"];
                }
            }
            else if (gridViewInvoice.FocusedColumn.Name.Equals("Name"))
            {
                gridViewInvoice.FocusedColumn = gridViewInvoice.Columns["Quantity"];
            }
            else if (gridViewInvoice.FocusedColumn.Name.Equals("Quantity"))
            {
                gridViewInvoice.FocusedColumn = gridViewInvoice.Columns["ItemPrice"];
            }
            else if (gridViewInvoice.FocusedColumn.Name.Equals("ItemPrice"))
            {
                gridViewInvoice.FocusedRowHandle++;
                gridViewInvoice.FocusedColumn = gridViewInvoice.Columns["Item.Name"];
            }
        }
        /// <summary>
        /// Both branches index DataSource by FocusedRowHandle, so the handle is treated as a
        /// position in the list.
        /// </summary>
        public static void DeleteInvoiceItem(ref GridView gridViewInvoice, InvoiceVO invoice)
        {
            // In Mark mode the row stays in the list with quantity zeroed and status Deleted,
            // instead of being removed.
            if (invoice.InvoiceProperty.RemoveRowKind == InvoicePropertiesVO.RemoveRowKinds.Mark)
            {
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[
                    gridViewInvoice.FocusedRowHandle].Quantity = 0;
                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[
                    gridViewInvoice.FocusedRowHandle].RowStatus = InvoiceItemVO.RowStatuses.Deleted;
            }
            else
            {
                // Any RemoveRowKind other than Mark or Always removes nothing; only the refresh
                // below runs.
                if (invoice.InvoiceProperty.RemoveRowKind == InvoicePropertiesVO.RemoveRowKinds.Always)
                {
                    // Under Always, a row with no item is not removed.
                    if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[
                        gridViewInvoice.FocusedRowHandle].Item != null)
                    {
                        if (((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[
                                gridViewInvoice.FocusedRowHandle].Item.ItemSpecialOffers != null &&
                            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[
                                gridViewInvoice.FocusedRowHandle].Item.ItemSpecialOffers.Count > 0)
                        {
                            // Each special offer of the deleted item contributes the first row
                            // whose item Id matches the offer's ItemSpecial Id, so those offer
                            // rows are dropped along with the item row.
                            List<InvoiceItemVO> CancelItems = new List<InvoiceItemVO>();
                            foreach (var itemSpecialOffer in ((IList<InvoiceItemVO>)gridViewInvoice.DataSource)[
                                gridViewInvoice.FocusedRowHandle].Item.ItemSpecialOffers)
                            {
                                CancelItems.Add(((IList<InvoiceItemVO>)gridViewInvoice.DataSource).FirstOrDefault(o => o.Item != null && o.Item.Id == itemSpecialOffer.ItemSpecial.Id));
                            }

                            foreach (InvoiceItemVO offerRow in CancelItems)
                            {
                                ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Remove(offerRow);
                            }
                        }

                        ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).RemoveAt(gridViewInvoice.FocusedRowHandle);
                    }


                }
            }
            gridViewInvoice.RefreshData();
        }
        /// <summary>
        /// Fills rows of an ItemRawVO grid with components of itemParent, starting at RowHandle.
        /// </summary>
        public static void InsertItem(ref GridView gvItemRow, ref ItemVO itemParent, int RowHandle, ItemFDM fdm)
        {
            ItemVO item = null;
            IList<ItemVO> items = new List<ItemVO>();
            if (gvItemRow.EditingValue is not null)
            {
                // With no editor value, whatever code is already stored in AppHelper.Code is used
                // for the lookups.
                AppHelper.Code = gvItemRow.EditingValue.ToString();
            }

            // item is still null at this point, so lookup runs in order: by code, then by unit
            // barcode, then by barcode format.
            if (AppHelper.Code != "" && item is null)
            {
                item = fdm.GetItemByCode(AppHelper.Code, ItemVO.Filters.Ignore);
            }

            if (item is null)
            {
                item = fdm.GetItemByUnitBarCode(AppHelper.Code);
                // The barcode-format lookup is attempted only for a non-empty code.
                if (item is null && !string.IsNullOrEmpty(AppHelper.Code))
                {
                    item = fdm.GetItemBybarcodeFormat(AppHelper.Code);
                }
                if (item is null)
                {
                    // When every lookup misses, the selection dialog opens with MultiSelect, and
                    // the typed text is discarded before the editor closes.
                    BaseForm.frmServerSelect itemSelect = new BaseForm.frmServerSelect(frmServerSelect.Kinds.Item);
                    frmServerSelect.MultiSelect = true;
                    itemSelect.ShowDialog();
                    gvItemRow.EditingValue = null;
                    gvItemRow.CloseEditor();
                    // An empty or cancelled selection returns here without touching rows and
                    // without clearing AppHelper.Code.
                    if (AppHelper.ObjectList == null || AppHelper.ObjectList.Count == 0)
                    {
                        return;
                    }

                    if (AppHelper.ObjectList != null)
                    {
                        items = AppHelper.ObjectList.Cast<ItemVO>().ToList();
                    }
                }
            }
            if (item is not null)
            {
                items.Add(item);
            }

            foreach (var selectedItem in items)
            {
                // An item equal to the parent is skipped, so an item never becomes its own
                // component. Each accepted item fills row RowHandle, a blank row is appended, and
                // RowHandle advances. Starting at row 3 with two items, rows 3 and 4 are filled
                // and focus ends on row 4.
                if (selectedItem.Id != itemParent.Id)
                {
                    ((IList<ItemRawVO>)gvItemRow.DataSource)[RowHandle].Item = selectedItem;
                    // A parent already set on the row is kept.
                    if (((IList<ItemRawVO>)gvItemRow.DataSource)[RowHandle]
                            .ItemParent is null)
                    {
                        ((IList<ItemRawVO>)gvItemRow.DataSource)[RowHandle].ItemParent = itemParent;
                    }
                    ((IList<ItemRawVO>)gvItemRow.DataSource)[RowHandle].ItemPrice = selectedItem.SalePrice;
                    ((IList<ItemRawVO>)gvItemRow.DataSource)[RowHandle].Unit = fdm.GetMainUnit(selectedItem);
                    gridViewAddNewRow(ref gvItemRow);
                    RowHandle++;
                }
            }

            gvItemRow.EditingValue = null;
            // If every item was skipped, focus lands one row above the starting RowHandle.
            gvItemRow.FocusedRowHandle = RowHandle - 1;
            gvItemRow.RefreshData();
            AppHelper.Code = "";
        }
        /// <summary>
        /// Appends a blank component row; a null data source is ignored.
        /// </summary>
        private static void gridViewAddNewRow(ref GridView gvItemRow)
        {
            if (gvItemRow.DataSource is null)
            {
                return;
            }
            ((IList<ItemRawVO>)gvItemRow.DataSource).Add(new ItemRawVO());
            gvItemRow.RefreshData();
        }
        /// <summary>
        /// Appends a blank invoice row; a null data source is ignored.
        /// </summary>
        public static void gridViewInvoiceAddNewRow(ref GridView gridViewInvoice)
        {
            if (gridViewInvoice.DataSource is null)
            {
                return;
            }
            ((IList<InvoiceItemVO>)gridViewInvoice.DataSource).Add(new InvoiceItemVO());
            gridViewInvoice.RefreshData();
        }

        /// <summary>
        /// Attaches outgoing serial numbers to the focused invoice row, only for Sale and
        /// AgriculturalSales invoices; other kinds only advance the focused column.
        /// </summary>
        public static void InsertSerialNumber(ref InvoiceVO invoice, ref GridView gridViewInvoice, ref GridView gvSerialNumber, ref DevExpress.XtraGrid.GridControl gcSerialNumber, bool insertItemSerialNumber, InvoiceFDM fdm, string serialCode = null)
        {
            if (invoice.Kind == InvoiceVO.Kinds.Sale || invoice.Kind == InvoiceVO.Kinds.AgriculturalSales)
            {
                // AppHelper.Code takes the editor text; with no editor value, it is cleared unless
                // insertItemSerialNumber is set.
                if (gvSerialNumber.EditingValue is not null)
                {
                    AppHelper.Code = gvSerialNumber.EditingValue.ToString();
                }

                if (gvSerialNumber.EditingValue is null)
                {
                    if (!insertItemSerialNumber)
                    {
                        AppHelper.Code = "";
                    }
                }
                // Gathers the Ids of serial numbers already on any invoice line, skipping
                // Guid.Empty entries. The lookup and the dialog exclude these, so a serial is not
                // picked twice in one invoice.
                List<Guid> currentIds = new List<Guid>();
                foreach (var invoiceLine in invoice.InvoiceItems.Where(o => o.Item is not null && o.ItemSerialNumbersOut is not null).ToList())
                {
                    currentIds.AddRange(invoiceLine.ItemSerialNumbersOut.Where(o => o.Id != Guid.Empty).Select(o => o.Id).ToList());
                }
                ItemSerialNumberVO serialNumber = null;
                // Looks up serialCode directly. With insertItemSerialNumber set, a miss returns at
                // once, with no dialog and no column move.
                if (!string.IsNullOrEmpty(serialCode))
                {
                    serialNumber = fdm.GetSerialNumber(serialCode, currentIds);
                    if (insertItemSerialNumber && serialNumber is null)
                    {
                        insertItemSerialNumber = false;
                        return;
                    }
                }
                IList<ItemSerialNumberVO> serialNumbers = new List<ItemSerialNumberVO>();
                InvoiceItemVO focusedInvoiceItem = (InvoiceItemVO)gridViewInvoice.GetFocusedRow();

                // With no direct match and no insert flag, the dialog is limited to the focused
                // row's item and the exclusion list. Its picks are read from AppHelper.ObjectList
                // with nulls dropped.
                if (serialNumber is null && !insertItemSerialNumber)
                {
                    frmServerSelect serialNumberSelect = new frmServerSelect(frmServerSelect.Kinds.ItemSerialNumber, Guid.Empty);
                    frmServerSelect.MultiSelect = true;
                    serialNumberSelect.Ids = currentIds;
                    serialNumberSelect.itemId = focusedInvoiceItem.Item.Id;
                    serialNumberSelect.ShowDialog();
                    serialNumbers = AppHelper.ObjectList.Where(o => o is not null).Cast<ItemSerialNumberVO>().ToList();
                }
                else if (serialNumber is not null)
                {
                    serialNumbers.Add(serialNumber);
                }
                insertItemSerialNumber = false;
                // The row's serial list is created on first use so the append below has a target.
                if (focusedInvoiceItem.ItemSerialNumbersOut is null)
                {
                    focusedInvoiceItem.ItemSerialNumbersOut = new List<ItemSerialNumberVO>();
                }
                // ConvertSerialNumbersForSale receives the picks together with the row's current
                // list, and its result is appended to that list.
                focusedInvoiceItem.ItemSerialNumbersOut.AddList(fdm.ConvertSerialNumbersForSale(focusedInvoiceItem
                    ,
                    serialNumbers, focusedInvoiceItem.ItemSerialNumbersOut));
                // The serial grid is rebound to the focused row's list before its rows are filled.
                gcSerialNumber.DataSource = focusedInvoiceItem.ItemSerialNumbersOut;
                InsertRowsSerialNumber(focusedInvoiceItem, ref invoice, ref gvSerialNumber, ref gcSerialNumber);
            }
            // Runs for every invoice kind, except after the early return above.
            movetoNextColumn(ref gridViewInvoice);
        }
    }
}
