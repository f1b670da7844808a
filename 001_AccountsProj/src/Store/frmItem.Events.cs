/*
 * Event handlers for an item editing form, all working on the shared `_item` record and the `_fdm`
 * data object. Picker dialogs (`frmServerSelect`, `frmAccountingShow`) are shown modally and hand
 * back their choice through the static `AppHelper.Obj` or `AppHelper.ObjectList`, which each
 * handler reads right after `ShowDialog` returns. The special-offer handlers keep
 * `_item.ItemSpecialOffers` and its grid in step, and also switch controls on and off to match the
 * chosen offer kind. The raw-material grid (`gvItemRaw`) handlers narrow the unit lookup to the
 * row's item and allow price editing only under certain policies. They also resolve items as a
 * code or name is typed.
 */
using AccountsProj.Common;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinControls;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;

namespace AccountsProj.Store
{
    public partial class frmItem : AppFormBase
    {
        #region Events

        private void btnAddSpecialItem_Click(object sender, EventArgs e)
        {
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.Item);
            // `MultiSelect` is set on the type, not on `frm`, and is set before `ShowDialog` so it
            // is in place while the dialog runs.
            frmServerSelect.MultiSelect = true;
            frm.ShowDialog();
            var list = (AppHelper.ObjectList as IList<object>).Cast<ItemVO>().ToList();
            foreach (var itemcurrent in list)
            {
                // A candidate is skipped if it already appears in any offer, either as parent or
                // as special item. Offers added earlier in this loop are checked too, so picking
                // item 7 twice adds it once.
                if (_item.ItemSpecialOffers.Any(o => o.ItemParent.Id == itemcurrent.Id || o.ItemSpecial.Id == itemcurrent.Id))
                    continue;
                ItemSpecialOfferVO specialOffer = new ItemSpecialOfferVO();
                specialOffer.ItemSpecial = itemcurrent;
                specialOffer.ItemParent = _item;
                _item.ItemSpecialOffers.Add(specialOffer);
            }
            // Rebinds the offers grid so the added rows appear.
            itemSpecialOfferRefersh();
        }

        private void btnDeleteSpecialItem_Click(object sender, EventArgs e)
        {
            // Reads the row through the view's focused handle, so it is the row on screen even
            // when the grid is sorted or filtered.
            ItemSpecialOfferVO itemSpecial = (ItemSpecialOfferVO)gvItems.GetRow(gvItems.FocusedRowHandle);
            _item.ItemSpecialOffers.Remove(itemSpecial);
            itemSpecialOfferRefersh();
        }

        private void cbSpecialOfferKind_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cbSpecialOfferKind.SelectedValue == null)
                return;
            // Each of the three kinds enables its own set of controls. Any other value leaves
            // every control as it was.
            if ((ItemVO.SpecialOfferKinds)cbSpecialOfferKind.SelectedValue == ItemVO.SpecialOfferKinds.SetItems)
            {
                cbSpecialQuantityKind.Enabled = true;
                tbSpecialQuantity.Enabled = true;
                cbIsAutoInsertItem.Enabled = true;
                gcItems.Enabled = true;

            }
            else if ((ItemVO.SpecialOfferKinds)cbSpecialOfferKind.SelectedValue == ItemVO.SpecialOfferKinds.BundledItem)
            {
                cbSpecialQuantityKind.Enabled = true;
                tbSpecialQuantity.Enabled = true;
                cbIsAutoInsertItem.Enabled = true;
                tbDiscount.Enabled = true;
                gcItems.Enabled = false;
            }
            else if ((ItemVO.SpecialOfferKinds)cbSpecialOfferKind.SelectedValue == ItemVO.SpecialOfferKinds.IndomitableItem)
            {
                cbSpecialQuantityKind.Enabled = false;
                tbSpecialQuantity.Enabled = false;
                cbIsAutoInsertItem.Enabled = false;
                tbDiscount.Enabled = false;
                gcItems.Enabled = true;

            }
        }

        private void cbIsSpecialOfferEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the panel also disables every control inside it, because WinForms child
            // controls follow their container's `Enabled` state.
            panelSpecialOffer.Enabled = cbIsSpecialOfferEnable.Checked;
        }

        private void stbSupplier_SelectClick(object sender, EventArgs e)
        {
            frmAccountingShow frm = new frmAccountingShow(frmAccountingShow.Kinds.Supplier);
            frm.ShowDialog();
            // `as` gives null when the dialog left no supplier in `AppHelper.Obj`, and then the
            // current supplier is kept.
            var supplier = AppHelper.Obj as CustomerSupplierVO;
            if (supplier != null && supplier is CustomerSupplierVO)
            {
                _item.Supplier = supplier;
                stbSupplier.Text = _item.Supplier.Name;
            }
        }

        #region GraidGvItemUnits

        private void gridViewItemUnit_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Price handling for unit rows is left to `InvoiceHelper`, which gets the view by
            // reference along with the changed cell.
            InvoiceHelper.SetPriceForItemUnits(ref gridViewItemUnit, e, gcItemUnit);
        }

        private void btnUnitAdd_Click(object sender, EventArgs e)
        {
            // The new unit points back to `_item` and is kept in `_itemUnit` before the grid is
            // reloaded from `_item.Units`.
            _itemUnit = new ItemUnitVO { Item = _item };
            _item.Units.Add(_itemUnit);
            load_dgUnits();
        }

        #endregion

        #region GvItemRaw GvItemRow

        /// <summary>
        /// Removing the handler before adding it keeps exactly one `KeyDown` subscription, even
        /// when the same editor control is shown again.
        /// </summary>
        private void GvItemRow_ShownEditor(object sender, System.EventArgs e)
        {
            ((Control)gvItemRaw.ActiveEditor).KeyDown -= GvItemRow_KeyDown;
            ((Control)gvItemRaw.ActiveEditor).KeyDown += GvItemRow_KeyDown;
            // Negative handles mean a special row (new-item or group row) with no data object to
            // read.
            if (gvItemRaw.FocusedRowHandle < 0)
                return;
            GridView view = (GridView)sender;
            // Each item has its own units, so the lookup's data source is replaced every time the
            // Unit editor opens.
            if (view.FocusedColumn.FieldName == "Unit.Id")
            {
                // The focused row is read through the view, so it matches the row on screen even
                // while the view is sorted, grouped or filtered.
                var row = gvItemRaw.GetRow(gvItemRaw.FocusedRowHandle) as ItemRawVO;
                if (row == null) return;
                ItemVO item = row.Item;
                if (item == null) return;
                var editorUnit = (view.ActiveEditor as DevExpress.XtraEditors.LookUpEdit);
                if (editorUnit != null)
                    ((LookUpEdit)editorUnit).Properties.DataSource = _fdm.GetItemUnits(item);
            }
        }

        private void GvItemRaw_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only `ItemPrice` has a rule. The price can be typed only when the policy is
            // `FixedValue` or `FormulaCalculated`, and any other policy cancels the editor.
            string fieldName = gvItemRaw.FocusedColumn.FieldName;
            switch (fieldName)
            {
                case "ItemPrice":
                    {
                        ItemRawVO itemRawVO = gvItemRaw.GetRow(gvItemRaw.FocusedRowHandle) as ItemRawVO;
                        if (itemRawVO == null)
                            break;
                        if (itemRawVO.PricePolicy != ItemRawVO.PricePolicies.FixedValue
                            && itemRawVO.PricePolicy != ItemRawVO.PricePolicies.FormulaCalculated)
                            e.Cancel = true;
                        break;
                    }
                case "PricePolicy":
                    break;
                default:
                    break;
            }
        }

        private void GvItemRow_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Matches on the column's `Name`, not its `FieldName`, so the cases must use the grid
            // column names.
            string fieldName = e.Column.Name;
            switch (fieldName)
            {
                case "Name":
                case "Code":
                    // A null editing value means the cell was cleared, and then no item lookup is
                    // made.
                    if (gvItemRaw.EditingValue != null)
                        AppInvoiceHelper.InsertItem(
                            ref gvItemRaw,
                            ref _item,
                            gvItemRaw.FocusedRowHandle,
                            _fdm);
                    break;
                default:
                    break;
            }
        }

        private void GvItemRow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // `KeyData` includes modifiers, so plain Return and Ctrl+Delete are told apart.
            switch (e.KeyData)
            {

                case Keys.Return:
                    {
                        // Return with no open editor does nothing.
                        if (gvItemRaw.ActiveEditor == null)
                        {
                            return;
                        }
                        if (gvItemRaw.FocusedColumn.Name == "Code" || gvItemRaw.FocusedColumn.Name == "Name")
                        {
                            // The typed text is stored in `AppHelper.Code` just before
                            // `InsertItem` runs, or an empty string when the cell holds null.
                            if (gvItemRaw.EditingValue != null)
                                AppHelper.Code = gvItemRaw.EditingValue.ToString();
                            else
                                AppHelper.Code = "";
                        AppInvoiceHelper.InsertItem(
                            ref gvItemRaw,
                            ref _item,
                            gvItemRaw.FocusedRowHandle,
                            _fdm);
                        }
                        break;
                    }
                case Keys.Control | Keys.Delete:
                    // `GetRow` returns null on a special row, and then nothing is removed, though
                    // the grid is still refreshed.
                    ItemRawVO rawToRemove = gvItemRaw.GetRow(gvItemRaw.FocusedRowHandle) as ItemRawVO;
                    if (rawToRemove != null)
                        ((IList<ItemRawVO>)gvItemRaw.DataSource).Remove(rawToRemove);
                    gvItemRaw.RefreshData();
                    break;

            }
        }



        private void gvItemRaw_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
        }

        private void gvItemRaw_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {

            // Special rows such as the new-item row have no `ItemRawVO` to check.
            if (e.RowHandle < 0)
                return;
            if (e.Column.Name == "ItemPrice")
            {
                ItemRawVO item = (ItemRawVO)gvItemRaw.GetRow(e.RowHandle);
                // Uses the same policy test as `GvItemRaw_ShowingEditor`, so every price cell that
                // refuses editing is drawn in steel blue and bold.
                if (item.PricePolicy != ItemRawVO.PricePolicies.FixedValue
                    && item.PricePolicy != ItemRawVO.PricePolicies.FormulaCalculated)
                {
                    e.Appearance.BackColor = Color.LightSteelBlue;
                    // Builds a bold copy of the cell's current font, keeping its family and size.
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }

        }

        #endregion

        #endregion

        #region Buttons
        private void tbPriceFormulaCalc_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends pending edits before the calculation, so values still in an editor are not
                // left out.
                EndEdit(true);
                // The calculation gets `_item` by reference. Afterwards only the sale price box is
                // updated from the result.
                _fdm.SalePriceFormulaCalculate(ref _item);
                tbSalePrice.Text = AppHelper.ConvertToString(_item.SalePrice);

            }
            catch (Exception exception)
            {
                // On failure the error is shown and `tbSalePrice` keeps its old text.
                AppHelper.ShowException(exception);
                
            }
        }
        #endregion

        private void tbManufacturingCountry_KeyDown(object sender, KeyEventArgs e)
        {
            // Return opens the country picker. Only the chosen name is copied into the text box,
            // and `_item` is not changed here.
            if (e.KeyCode == Keys.Return)
            {
                frmServerSelect frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.Country);
                frmServerSelect.ShowDialog();
                NationalityVO countryVO = AppHelper.Obj as NationalityVO;
                if (countryVO != null)
                {
                    tbManufacturingCountry.Text = countryVO.Name;
                }
            }
        }

        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frmServerSelect = new frmServerSelect(frmServerSelect.Kinds.CostCenter);
            frmServerSelect.ShowDialog();
            // The result is null when no cost center was picked, and then the current one stays.
            var CostCenter = AppHelper.Obj as CostCenterVO;
            if (CostCenter != null)
            {
                _item.CostCenter = CostCenter;
                stbCostCenter.Text = _item.CostCenter.Name;
            }
        }

        /// <summary>
        /// Handles the SelectClick event of the stbBrand control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void stbBrand_SelectClick(object sender, EventArgs e)
        {
            frmServerSelect frm = new frmServerSelect(frmServerSelect.Kinds.ItemBrand);
            frm.ShowDialog();
            // A brand is read as a `ClassificationVO`. If the dialog left anything else, the
            // current brand is kept.
            ClassificationVO brand = AppHelper.Obj as ClassificationVO;
            if (brand != null)
            {
                _item.Brand = brand;
                stbBrand.Text = _item.Brand.Name;
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the Windows Form and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {

            // Managed components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
