/*
 * Builds the item form's special-offer grid, tab layout, unit grid, tax-included prices, lookup
 * pickers and toolbar actions, all working on the shared _item. Pickers exchange data with
 * frmServerSelect through the static AppHelper.Code and AppHelper.Obj, then write the picked
 * entity into _item. Some picks trigger follow-up work: the item class refreshes the manufacturing
 * tab and the taxes recompute the tax-included prices. Saving goes through EndEdit first, which
 * copies every edit box back into _item, and only then calls _fdm.Persist. First, last and refresh
 * replace _item and rerun beginEdit.
 */
using System;
using System.Windows.Forms;
using AppServer.BaseForm;
using Data.VO.Store;
using FDM.Store;
using Data.VO;
using Data;
using AppServer.AppCode;
using DevExpress.XtraPrinting;
using AppServer.Translataion;
using WinControls;
namespace AccountsProj.Store
{
    public partial class frmItem : AppServer.BaseForm.AppFormBase
    {
        #region Grids and tabs

        /// <summary>
        /// Columns of the special-offer grid: the offered item, its quantity, price and discount.
        /// </summary>
        void createGridSpecialItem()
        {
            // Clearing first means repeated calls rebuild the same five columns instead of
            // appending duplicates.
            gvItems.Columns.Clear();
            // Each row is field name, left-to-right caption and right-to-left caption. Dotted
            // names such as ItemSpecial.Code bind to a property of the row's nested ItemSpecial
            // object.
            string[,] columns = {
                { "ItemSpecial.Code", "Code", "الكود" },
                { "ItemSpecial.Name", "Item", "الصنف" },
                { "Quantity", "Quantity", "الكمية" },
                { "SalePrice", "Sale Price", "سعر البيع" },
                { "Discount", "Discount", "الخصم" } };
            // GetLength(0) is the row count of the two-dimensional array, here 5, so VisibleIndex
            // runs from 0 to 4 in array order.
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                var column = new DevExpress.XtraGrid.Columns.GridColumn();
                column.FieldName = columns[i, 0];
                column.Name = columns[i, 0];
                // The caption language follows AppHelper.RightToLeft, taking index 2 when it is
                // set and index 1 otherwise.
                column.Caption = AppHelper.RightToLeft ? columns[i, 2] : columns[i, 1];
                column.VisibleIndex = i;
                // The item columns come from the picked item; only quantity, price and discount
                // are typed in.
                column.OptionsColumn.AllowEdit = i > 1;
                gvItems.Columns.Add(column);
            }
        }

        /// <summary>
        /// The manufacturing tab shows only for manufacturing items (showManufacturing); with
        /// ShowPriceTabOnly only the prices tab is left. The links tab holds the links control.
        /// </summary>
        void tabsLoading()
        {
            // The tab is hidden on every load, whatever was shown before.
            tabManufacturing.PageVisible = false;
            links.Dock = DockStyle.Fill;
            // The Contains check keeps repeated loads from adding the links control to the tab a
            // second time.
            if (!tabLinks.Controls.Contains(links))
                tabLinks.Controls.Add(links);
            if (ShowPriceTabOnly)
            {
                // Every page except tabPrices is hidden, including pages that would otherwise be
                // visible.
                foreach (DevExpress.XtraTab.XtraTabPage page in Itemtabs.TabPages)
                    page.PageVisible = page == tabPrices;
                Itemtabs.SelectedTabPage = tabPrices;
            }
        }

        void itemSpecialOfferRefersh()
        {
            // Clearing the source first makes the grid rebind even when the same ItemSpecialOffers
            // list instance is assigned again.
            gcItems.DataSource = null;
            gcItems.DataSource = _item.ItemSpecialOffers;
            gvItems.RefreshData();
        }

        void load_dgUnits()
        {
            gcItemUnit.DataSource = null;
            gcItemUnit.DataSource = _item.Units;
            // Columns are generated from the bound type only once; later reloads keep any editors
            // already attached to them.
            if (gridViewItemUnit.Columns.Count == 0)
                gridViewItemUnit.PopulateColumns();
            // The unit is picked from the units list, the row's Unit being the picked unit.
            if (gridViewItemUnit.Columns.ColumnByFieldName("Unit").ColumnEdit == null)
                gridViewItemUnit.Columns.ColumnByFieldName("Unit").ColumnEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit { DataSource = _fdm.GetUnitAll(), DisplayMember = "Name" };
            // The lookup editor and its GetUnitAll query are created only on the first load,
            // because of the null check above.
            gridViewItemUnit.RefreshData();
        }

        #endregion

        #region Prices

        /// <summary>
        /// Empty or unparsable text yields 0 rather than an exception, so a blank price box is
        /// saved as 0. For example, "12.5" gives 12.5 and "abc" gives 0.
        /// </summary>
        static decimal toDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// Same fallback as toDecimal: "7" gives 7, while "" or "7.5" gives 0.
        /// </summary>
        static int toInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        /// <summary>
        /// Shows the tax percentages of the item's sale and purchase taxes and the sale and
        /// purchase prices with that tax added.
        /// </summary>
        void calacPriceIncludedTax()
        {
            // A missing tax counts as 0 %, so the tax-included price then equals the plain price.
            decimal saleTax = _item.SaleTax != null ? _item.SaleTax.PercentageTax : 0;
            decimal purchaseTax = _item.PurchaseTax != null ? _item.PurchaseTax.PercentageTax : 0;
            tbSaleTaxPercentage.Text = AppHelper.ConvertToString(saleTax);
            tbPurchaseTaxPercentage.Text = AppHelper.ConvertToString(purchaseTax);
            decimal salePrice = toDecimal(tbSalePrice.Text);
            decimal purchasePrice = toDecimal(tbPurchasePrice.Text);
            // Worked example: sale price 100 with 15 % tax gives 100 + 100 * 15 / 100 = 115,
            // rounded to AppHelper.Fraction decimal places.
            tbSaleIncludeTax.Text = AppHelper.ConvertToString(decimal.Round(salePrice + salePrice * saleTax / 100, AppHelper.Fraction));
            tbPurchaseIncludeTax.Text = AppHelper.ConvertToString(decimal.Round(purchasePrice + purchasePrice * purchaseTax / 100, AppHelper.Fraction));
        }

        #endregion

        #region Pickers

        /// <summary>
        /// Opens the selection list of kind; what the user picks, when it is a T, goes to take
        /// and its name into box. A cancelled list leaves the item as it was.
        /// </summary>
        void select<T>(frmServerSelect.Kinds kind, WinSelectionTextbox box, Action<T> take) where T : AppBaseEntity
        {
            // The box text is put into AppHelper.Code before the dialog opens, and the result is
            // read back from AppHelper.Obj once ShowDialog returns.
            AppHelper.Code = box.Text;
            new frmServerSelect(kind).ShowDialog();
            // The as-cast makes an object of any other type count as no pick, so take is not
            // called.
            T picked = AppHelper.Obj as T;
            if (picked == null) return;
            take(picked);
            // The box shows the entity's Name, not the code the user typed.
            box.Text = picked.Name;
        }

        private void stbGroup_SelectClick(object sender, EventArgs e)
        {
            select<StoreVO>(frmServerSelect.Kinds.ItemGroup, stbGroup, o => _item.ItemGroup = o);
        }

        private void stbItemClass_SelectClick(object sender, EventArgs e)
        {
            // showManufacturing runs after ItemClass is set, because the manufacturing tab depends
            // on the new class.
            select<ItemAttributeVO>(frmServerSelect.Kinds.ItemClass, stbItemClass, o => { _item.ItemClass = o; showManufacturing(); });
        }

        private void stbColor_SelectClick(object sender, EventArgs e)
        {
            select<ItemAttributeVO>(frmServerSelect.Kinds.ItemColor, stbColor, o => _item.Color = o);
        }

        private void stbSize_SelectClick(object sender, EventArgs e)
        {
            select<ItemAttributeVO>(frmServerSelect.Kinds.ItemSize, stbSize, o => _item.Size = o);
        }

        private void stbSaleTax_SelectClick(object sender, EventArgs e)
        {
            // The tax-included prices on screen are recomputed straight away with the new
            // percentage.
            select<Data.VO.Accounts.TaxVO>(frmServerSelect.Kinds.SaleTax, stbSaleTax, o => { _item.SaleTax = o; calacPriceIncludedTax(); });
        }

        private void stbPurchaseTax_SelectClick(object sender, EventArgs e)
        {
            select<Data.VO.Accounts.TaxVO>(frmServerSelect.Kinds.PurchaseTax, stbPurchaseTax, o => { _item.PurchaseTax = o; calacPriceIncludedTax(); });
        }

        private void stbAccount_SelectClick(object sender, EventArgs e)
        {
            // One handler serves all six account boxes; the sender decides which _item account
            // property receives the pick.
            var box = (WinSelectionTextbox)sender;
            select<Data.VO.Accounts.AccountVO>(frmServerSelect.Kinds.Accounts, box, o =>
            {
                if (box == stbPurchaseAccount) _item.PurchaseAccount = o;
                else if (box == stbPurchaseReturnAccount) _item.PurchaseReturnAccount = o;
                else if (box == stbSaleAccount) _item.SaleAccount = o;
                else if (box == stbSaleReturnAccount) _item.SaleReturnAccount = o;
                else if (box == stbCostAccount) _item.CostAccount = o;
                else if (box == stbStockAccount) _item.StockAccount = o;
            });
        }

        #endregion

        #region Save

        /// <summary>
        /// Takes the values on screen back into _item. With pricesOnly only the prices are
        /// taken (as the price formula needs them).
        /// </summary>
        void EndEdit(bool pricesOnly = false)
        {
            // Closing the grid editors commits any cell still being typed into the bound objects
            // before the fields are read.
            gvItems.CloseEditor();
            gridViewItemUnit.CloseEditor();
            gridViewItemBalance.CloseEditor();

            _item.CostPrice = toDecimal(tbCostPrice.Text);
            _item.CommissionPrice = toDecimal(tbCommissionPrice.Text);
            _item.ExportPrice = toDecimal(tbExportPrice.Text);
            _item.ManufacturingPrice = toDecimal(tbManufacturingPrice.Text);
            _item.SalePrice = toDecimal(tbSalePrice.Text);
            _item.PurchasePrice = toDecimal(tbPurchasePrice.Text);
            _item.SpecialPrice = toDecimal(tbSpecialPrice.Text);
            _item.WholesalePrice = toDecimal(tbWholesalePrice.Text);
            _item.WholesalePriceHalf = toDecimal(tbWholesalePriceHalf.Text);
            // This value is read from the display box that calacPriceIncludedTax fills, not
            // recomputed here.
            _item.SalePriceIncludeTax = toDecimal(tbSaleIncludeTax.Text);
            _item.SalePriceFormula = tbSalePriceFormula.Text;
            _item.IsPricePercentage = cbIsPricePercentage.Checked;
            _item.PricePercentage = toDecimal(tbSalePricePercentage.Text);
            // In prices-only mode, everything below stays as it already is in _item.
            if (pricesOnly) return;

            _item.Code = tbCode.Text;
            _item.Number = tbNumber.Text;
            _item.EnglishName = tbEnglishName.Text;
            _item.LocalName = tbLocalName.Text;
            _item.Description = tbDescription.Text;
            _item.Note = tbNote.Text;
            // Enum-valued combos are assigned only when they hold a value of the right enum type;
            // otherwise _item keeps its previous value.
            if (cbFavorite.SelectedValue is ItemVO.Favorites)
                _item.Favorite = (ItemVO.Favorites)cbFavorite.SelectedValue;
            _item.ShowUnits = cbShowUnits.Checked;
            _item.UseColor = cbColoEnable.Checked;
            _item.UseSize = cbSizeEnable.Checked;
            _item.NoSaleZeroBalance = cbNoSaleZeroBalance.Checked;
            _item.IsSerialNumberActive = cbIsSerialNumberActive.Checked;
            _item.IsAccount = cbIsAccount.Checked;
            _item.IsSpecialQuantityCollect = cbIsSpecialQuantityCollect.Checked;
            _item.QuantityLock = cbQuantityLock.Checked;
            _item.ItemPriceLock = cbItemPriceLock.Checked;
            _item.ManufacturingCountry = tbManufacturingCountry.Text;
            _item.LatestSupplier = tbLatestSupplier.Text;
            if (cbTaxKind.SelectedValue is ItemVO.TaxKinds)
                _item.TaxKind = (ItemVO.TaxKinds)cbTaxKind.SelectedValue;
            _item.TaxOnProfitSale = cbTaxOnProfitSale.Checked;
            _item.TaxOnProfitPurchase = cbTaxOnProfitPurchase.Checked;
            if (cbSalePricePolicy.SelectedValue is ItemVO.SalePricePolicies)
                _item.SalePricePolicy = (ItemVO.SalePricePolicies)cbSalePricePolicy.SelectedValue;
            _item.PerpetualItemAccount = cbPerpetualItemAccount.Checked;
            // This editor is read through EditValue rather than SelectedValue, with the same type
            // check.
            if (cbBarCodePriceType.EditValue is ItemVO.BarCodePriceTypes)
                _item.BarCodePriceType = (ItemVO.BarCodePriceTypes)cbBarCodePriceType.EditValue;
            _item.EnableBarcodeFormat = cbEnableBarcodeFormat.Checked;
            // The barcode and price digit settings go through toInt, so blank boxes become 0.
            _item.BarcodeDigits = toInt(tbBarcodeDigits.Text);
            _item.BarcodeDigitStart = toInt(tbBarcodeDigitStart.Text);
            _item.PriceDecimal = toInt(tbPriceDecimal.Text);
            _item.PriceDigits = toInt(tbPriceDigits.Text);
            _item.PriceDigitStart = toInt(tbPriceDigitStart.Text);
            _item.PriceDivision = toDecimal(tbPriceDivision.Text);
            _item.PriceMultiplication = toDecimal(tbPriceMultiplication.Text);
            _item.QuantityDecimal = toInt(tbQuantityDecimal.Text);
            _item.QuantityDigits = toInt(tbQuantityDigits.Text);
            _item.QuantityDigitStart = toInt(tbQuantityDigitStart.Text);
            _item.QuantityDivision = toDecimal(tbQuantityDivision.Text);
            _item.QuantityMultiplication = toDecimal(tbQuantityMultiplication.Text);
            _item.UseExpiryDate = cbUseExpiryDate.Checked;
            _item.ExpiryDateDigits = toInt(tbExpiryDateDigits.Text);
            _item.ExpiryDateDigitStart = toInt(tbExpiryDateDigitStart.Text);
            if (cbCommissionKind.SelectedValue is Data.VO.RealEstate.RealEstateVO.ManagementRevenueKinds)
                _item.CommissionKind = (Data.VO.RealEstate.RealEstateVO.ManagementRevenueKinds)cbCommissionKind.SelectedValue;
            _item.CommissionApply = cbCommissionApply.Checked;
            _item.NoteCompulsory = cbNoteCompulsory.Checked;
            _item.CostCenterCompulsory = cbCostCenterCompulsory.Checked;
            _item.NoDuplicateNote = cbNoDuplicateNote.Checked;
            _item.IsSpecialOfferEnable = cbIsSpecialOfferEnable.Checked;
            _item.IsAutoInsertItem = cbIsAutoInsertItem.Checked;
            _item.ColorSpecialOffer = cbColorSpecialOffer.Checked;
            _item.HideSpecialOfferInInvoice = cbHideSpecialOfferInInvoice.Checked;
            _item.HideSpecialOfferInPrint = cbHideSpecialOfferInPrint.Checked;
            if (cbSpecialOfferKind.SelectedValue is ItemVO.SpecialOfferKinds)
                _item.SpecialOfferKind = (ItemVO.SpecialOfferKinds)cbSpecialOfferKind.SelectedValue;
            if (cbSpecialQuantityKind.SelectedValue is ItemVO.SpecialQuantityKinds)
                _item.SpecialQuantityKind = (ItemVO.SpecialQuantityKinds)cbSpecialQuantityKind.SelectedValue;
            _item.SpecialQuantity = toDecimal(tbSpecialQuantity.Text);
            _item.Discount = tbDiscount.Text;
            _item.IsLoyaltyPointsEnabled = cbIsLoyaltyPointsEnabled.Checked;
            _item.EarnPoint = toDecimal(tbEarnPoint.Text);
        }

        private void tsItem_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Any exception from a toolbar action, including Persist and DeleteById, is shown to
            // the user instead of escaping the event handler.
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        // EndEdit must run before Persist, or values still sitting in the boxes
                        // would not be saved.
                        EndEdit();
                        msg = _fdm.Persist(_item);
                        AppHelper.ShowMessage(this, msg);
                        break;
                    case "btnDelete":
                        // Guid.Empty marks an item that has not been saved, so there is nothing to
                        // delete.
                        if (_item.Id == Guid.Empty) return;
                        if (AppHelper.ConfirmBeforeDeleted() != DialogResult.Yes) return;
                        AppHelper.ShowMessage(this, _fdm.DeleteById(_item.Id));
                        Close();
                        break;
                    case "btnRefresh":
                        // Refresh keeps the id in currentObj and drops the in-memory _item and
                        // cached group names before beginEdit runs. An unsaved item has no id and
                        // is ignored.
                        if (_item.Id == Guid.Empty) return;
                        currentObj = _item.Id;
                        _item = null;
                        _groupName.Clear();
                        beginEdit();
                        break;
                    case "btnFirst":
                        showItem(_fdm.GetFirstItem());
                        break;
                    case "btnLast":
                        showItem(_fdm.GetLastItem());
                        break;
                    case "btnPrint":
                        // Printing passes the current item to the print step through the static
                        // currentObj.
                        AppFormBase.currentObj = _item;
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void showItem(ItemVO item)
        {
            // A null result, for example when there is no first or last item, leaves the form
            // showing the current item.
            if (item == null) return;
            _item = item;
            _groupName.Clear();
            beginEdit();
        }

        #endregion
    }
}
