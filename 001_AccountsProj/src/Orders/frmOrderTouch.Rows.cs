/*
 * Runs the touch order screen's item lines, customer choice, item tiles and saving. An item
 * reaches the order from a tile click or from Enter on the code or name column, and both go
 * through itemInsert. itemInsert fills the trailing blank line through AppOrderHelper.InsertItem,
 * appends a fresh blank line and refreshes the footer from _order. AppHelper.Code, AppHelper.Obj,
 * _itemQuantity and _itemPrice are shared state that callers set before the insert or dialog reads
 * them. Saving persists _order and marks its table booked, may print, and then either closes the
 * form or clears _order and calls beginEdit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Accounts;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using FDM.Store;

namespace AccountsProj.Orders
{
    public partial class frmOrderTouch : AppFormBase
    {
        #region Footer and rows

        /// <summary>
        /// Shows the order totals: gross, tax, discount and net.
        /// </summary>
        private void FooterCalculation()
        {
            // Totals are read from _order as they stand; nothing is summed here except the
            // discount, which adds DiscountedMoney over every line, blank line included.
            tbTotalGross.Text = AppHelper.ConvertToString(_order.TotalGross);
            tbOrderTaxTotal.Text = AppHelper.ConvertToString(_order.TaxAmountTotal);
            tbOrderTotalNet.Text = AppHelper.ConvertToString(_order.OrderTotalNet);
            tbTotalNet.Text = AppHelper.ConvertToString(_order.OrderTotalNet);
            // While isStillCalculating is set, the discount box keeps its previous text.
            if (!isStillCalculating)
                tbDiscount.Text = AppHelper.ConvertToString(_order.OrderItems.Sum(o => o.DiscountedMoney));
        }

        /// <summary>
        /// Keeps one blank line at the end of the grid for the next item.
        /// </summary>
        private void gridViewOrderAddNewRow()
        {
            var lines = (IList<OrderItemVO>)gcOrder.DataSource;
            if (lines == null) return;
            // A line is appended only when the list is empty or the last line holds an item, so
            // repeated calls never stack blank lines; for example, three lines whose last has an
            // item gain a fourth line with ItemSequence 4.
            if (lines.Count == 0 || lines[lines.Count - 1].Item != null)
            {
                lines.Add(new OrderItemVO { OrderParent = _order, Store = _mainStore, ItemSequence = lines.Count + 1 });
                gvOrder.RefreshData();
            }
        }

        private void moveToColumn(string columnName)
        {
            // Nothing happens with no focused data row (negative handle) or when the grid has no
            // column of that name.
            if (gvOrder.FocusedRowHandle < 0 || gvOrder.Columns[columnName] == null) return;
            gvOrder.FocusedColumn = gvOrder.Columns[columnName];
            _isFirstCellFocused = true;
            gvOrder.ShowEditor();
        }

        private void moveToPrice()
        {
            moveToColumn("ItemPrice");
        }

        private void moveToQuantity()
        {
            moveToColumn("Quantity");
        }

        /// <summary>
        /// Adds the item whose code is in AppHelper.Code on the blank line, at the quantity and
        /// price the keypad set, then keeps a blank line and the totals up to date. oldListCount
        /// is the number of item lines before, to tell whether a line was added.
        /// </summary>
        private void itemInsert(int oldListCount)
        {
            var lines = (IList<OrderItemVO>)gvOrder.DataSource;
            // The target is the last line; if the list is empty or that line already has an item,
            // a blank line is added first and rowHandle is re-read, so an existing item is never
            // overwritten.
            int rowHandle = lines.Count - 1;
            if (rowHandle < 0 || lines[rowHandle].Item != null)
            {
                gridViewOrderAddNewRow();
                rowHandle = lines.Count - 1;
            }
            // gvOrder and _order go by ref, so the helper may replace either; the keypad price and
            // quantity, the secondary unit, tax and store settings decide how the line is filled.
            AppOrderHelper.InsertItem(ref gvOrder, ref _order, rowHandle, _itemPrice, _itemQuantity, secondaryUnit, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, _fdm, this);
            // The code is cleared after every attempt, found or not, so the next Enter or tile
            // starts empty.
            AppHelper.Code = "";
            _itemCode = "";
            // Quantity and price go back to 1 and 0 only if the number of item lines rose; with
            // oldListCount 2 and 3 afterwards they reset, but an unknown code leaves 2 and keeps
            // the keypad values for another try.
            if (lines.Count(o => o.Item != null) > oldListCount)
            {
                _itemQuantity = 1;
                _itemPrice = 0;
            }
            gridViewOrderAddNewRow();
            FooterCalculation();
        }

        /// <summary>
        /// Repeats the focused line below it.
        /// </summary>
        private void copyRow()
        {
            // A negative handle means no data row is focused, so there is nothing to copy.
            if (gvOrder.FocusedRowHandle < 0) return;
            var lines = (IList<OrderItemVO>)gvOrder.DataSource;
            var line = lines[gvOrder.FocusedRowHandle];
            // The blank trailing line is never copied.
            if (line.Item == null) return;
            // The copy goes right under the source, so with row 1 focused it lands at index 2 and
            // later rows move down one.
            lines.Insert(gvOrder.FocusedRowHandle + 1, new OrderItemVO
            {
                OrderParent = _order,
                Item = line.Item,
                Unit = line.Unit,
                Quantity = line.Quantity,
                ItemPrice = line.ItemPrice,
                Discount = line.Discount,
                DiscountedMoney = line.DiscountedMoney,
                Tax = line.Tax,
                PercentageTax = line.PercentageTax,
                Store = line.Store,
                ItemColor = line.ItemColor,
                ItemSize = line.ItemSize,
                CostCenter = line.CostCenter,
                Note = line.Note
            });
            gvOrder.RefreshData();
            FooterCalculation();
        }

        /// <summary>
        /// Enter on the code or name column inserts the item typed; on any other column it moves
        /// on to the next column.
        /// </summary>
        private void gvOrderEnterKeyEvent(KeyEventArgs e)
        {
            // Columns are matched by their Name, not their field name.
            if (gvOrder.FocusedColumn != null && (gvOrder.FocusedColumn.Name == "Code" || gvOrder.FocusedColumn.Name == "Name"))
            {
                // An open editor's text wins; otherwise the last typed _itemCode is used, or an
                // empty code if that is null.
                AppHelper.Code = gvOrder.EditingValue != null ? gvOrder.EditingValue.ToString() : (_itemCode ?? "");
                // Item lines are counted before the insert so itemInsert can tell whether a line
                // was really added.
                var oldListCount = ((IList<OrderItemVO>)gvOrder.DataSource).Count(o => o.Item != null);
                itemInsert(oldListCount);
            }
            else
            {
                // The edit is committed before moving, so the totals shown afterwards include it.
                gvOrder.CloseEditor();
                AppOrderHelper.movetoNextColumn(ref gvOrder);
                FooterCalculation();
            }
            // Marking the key handled keeps the grid from also acting on Enter.
            e.Handled = true;
        }

        #endregion

        #region Customer

        /// <summary>
        /// Lets the user pick the customer of the order.
        /// </summary>
        private void SelectCustomer()
        {
            new frmServerSelect(frmServerSelect.Kinds.Customer).ShowDialog();
            // The dialog hands back its choice through AppHelper.Obj; anything that isn't a
            // customer, including a cancel that leaves no object, changes nothing.
            var customer = AppHelper.Obj as CustomerSupplierVO;
            if (customer == null) return;
            _order.CustomerSupplier = customer;
            _order.ClientName = customer.Name;
            stbCustomer.Text = customer.Code + " : " + customer.Name;
            // The customer's cell phone fills the box only when it is empty, so a number already
            // typed is kept.
            if (string.IsNullOrEmpty(tbClientPhone.Text))
                tbClientPhone.Text = customer.CellPhone;
        }

        /// <summary>
        /// A customer's own account becomes the client account of the order.
        /// </summary>
        private void setCreditCustomerAccount()
        {
            // Without a customer or a customer account, the order's client account stays as it
            // was.
            if (_order.CustomerSupplier?.Account != null)
                _order.AccountClient = _order.CustomerSupplier.Account;
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                // The customer must be chosen first, since the account is taken from it.
                SelectCustomer();
                setCreditCustomerAccount();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion

        #region Grid events

        /// <summary>
        /// The unit editor lists the units of the line's item.
        /// </summary>
        private void gvOrder_ShownEditor(object sender, EventArgs e)
        {
            if (gvOrder.FocusedRowHandle < 0 || gvOrder.FocusedColumn == null) return;
            var line = gvOrder.GetRow(gvOrder.FocusedRowHandle) as OrderItemVO;
            if (line?.Item == null) return;
            // The unit list is rebuilt from the item's units each time the Unit editor opens, so
            // it always matches the focused line's item.
            if (gvOrder.FocusedColumn.Name == "Unit" && gvOrder.ActiveEditor is LookUpEdit editor)
                editor.Properties.DataSource = new ItemFDM().GetItemUnitByItemId(line.Item.Id).Select(o => o.Unit).ToList();
        }

        private void gvOrder_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                // After the helper updates the edited line, the blank line is kept and the footer
                // refreshed, as after an insert.
                AppOrderHelper.CellValueChanged(e, ref gvOrder, _order, _invoiceSettings, _mainStore, _taxDefualt, _isTaxable, _fdm, secondaryUnit, _itemQuantity, this);
                gridViewOrderAddNewRow();
                FooterCalculation();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void unitLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.UnitLookUp_EditValueChanged(unitLookUp, ref gvOrder, _fdm);
            // Unit and tax changes can change line amounts, so they refresh the footer; color and
            // store changes don't.
            FooterCalculation();
        }

        private void ColorLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.ColorLookUp_EditValueChanged(ref gvOrder, colorLookUp);
        }

        private void storeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.StoreLookUp_EditValueChanged(ref gvOrder, storeLookUp);
        }

        private void TaxLookUp_EditValueChanged(object sender, EventArgs e)
        {
            OrderHelper.TaxLookUp_EditValueChanged(TaxLookUp, ref gvOrder, _isTaxable);
            FooterCalculation();
        }

        private void CostCenterLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if (gvOrder.FocusedRowHandle < 0) return;
            var line = gvOrder.GetRow(gvOrder.FocusedRowHandle) as OrderItemVO;
            var value = (sender as LookUpEdit)?.EditValue;
            if (line == null || value == null) return;
            Guid id;
            // Values that aren't a Guid leave the line unchanged.
            if (!Guid.TryParse(value.ToString(), out id)) return;
            // If no cost center in the lookup's list has that Id, or the list isn't of
            // CostCenterVO, the line's cost center becomes null.
            line.CostCenter = (CostCenterLookUp.DataSource as IEnumerable<CostCenterVO>)?.FirstOrDefault(o => o.Id == id);
            gvOrder.RefreshData();
        }

        #endregion

        #region Tiles

        /// <summary>
        /// A group tile lists its items; the "All" tile (empty code) lists every item.
        /// </summary>
        private void gcGroup_Click(object sender, EventArgs e)
        {
            try
            {
                var group = tileViewGroup.GetRow(tileViewGroup.FocusedRowHandle) as StoreVO;
                if (group == null) return;
                // The loaded items are kept in _items as well as shown in the item tiles.
                _items = _fdm.GetitemsByGroup(group.Id);
                gcItems.DataSource = _items;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// An item tile adds the item to the order.
        /// </summary>
        private void gcItems_Click(object sender, EventArgs e)
        {
            try
            {
                var item = tileViewItem.GetRow(tileViewItem.FocusedRowHandle) as ItemVO;
                if (item == null) return;
                AppHelper.Code = item.Code;
                // Same path as Enter on the code column: count item lines, then insert by
                // AppHelper.Code.
                var oldListCount = ((IList<OrderItemVO>)gvOrder.DataSource).Count(o => o.Item != null);
                itemInsert(oldListCount);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion

        #region Save and print

        /// <summary>
        /// Saves the order (a table's status follows: booked while the order is open), then
        /// starts a new order or closes, as the order property says.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the editor commits a pending cell edit to its line before the order is
                // persisted.
                gvOrder.CloseEditor();
                _order.ClientPhone = tbClientPhone.Text;
                // A table chosen on this form overrides the order's own only when one is set.
                if (_floorPlan != null) _order.FloorPlan = _floorPlan;
                // Persist's message is shown whatever it reports, and the steps after it still
                // run.
                msg = _fdm.Persist(_order);
                AppHelper.ShowMessage(this, msg);
                if (_order.FloorPlan != null)
                    new FloorPlanFDM().UpdateFloorPlanStatus(_order.FloorPlan, FloorPlanVO.Statuses.Booked);
                if (_order.OrderProperty.PrintAfterSave)
                    new PointOfSale.POSHelper().OrderPrint(_order, false, this);
                // Closing returns at once, so the saved order is not cleared first.
                if (_order.OrderProperty.CloseAfterSaving)
                {
                    Close();
                    return;
                }
                // The saved order and its Id are dropped before beginEdit runs.
                _order = null;
                _orderId = Guid.Empty;
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnPrintLastOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // An order with a non-empty Id has been saved and is printed itself; otherwise the
                // last order with the same order property is fetched.
                var order = _order.Id != Guid.Empty ? _order : _fdm.GetLastOrder(_order.OrderProperty);
                if (order == null) return;
                // The last argument is true only when the printed order is not the one on screen.
                new PointOfSale.POSHelper().OrderPrint(order, true, this, order != _order);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        #endregion
    }
}
