/*
 * Shows one store item in an editing form, filling its general, price, tax, account, barcode,
 * special-offer, unit and manufacturing controls from an ItemVO. On load the form calls
 * createGridSpecialItem and tabsLoading, then beginEdit. beginEdit gets the item from ItemFDM,
 * either as a new item built from AppHelper.Id or as an existing one looked up by the Guid in
 * currentObj, keeps it in _item, and copies its properties into the controls. Helper methods build
 * the group path text, show the manufacturing tab and raw-material grid for manufacturing item
 * classes, and create the balance grid columns before binding the item's balances. These helpers
 * all read the shared _item, so they only work once beginEdit has set it.
 */
using AppServer.AppCode;
using Data.VO.Accounts;
using Data.VO.Store;
using FDM;
using FDM.Store;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AccountsProj.Store
{
    public partial class frmItem : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Item being edited. beginEdit fills it and keeps it on later calls unless a new item is
        /// requested, and showManufacturing and createGridItemBalance bind their grids to its
        /// lists.
        /// </summary>
        ItemVO _item;
        string msg = "";
        /// <summary>
        /// Data-access object that supplies the item in beginEdit and is passed to the raw-material
        /// grid builder in showManufacturing.
        /// </summary>
        ItemFDM _fdm = new ItemFDM();
        /// <summary>
        /// Static, so one value is shared by every instance of this form rather than set per
        /// window.
        /// </summary>
        public static bool ShowPriceTabOnly;
        Data.VO.Store.ItemUnitVO _itemUnit = new ItemUnitVO();
        /// <summary>
        /// Repository text editor that is given a numeric mask and the app's fraction display
        /// format near the end of beginEdit.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemTextEdit editor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();

        /// <summary>
        /// Links control whose OwnerId is set to the loaded item's Id in beginEdit, which ties it
        /// to this item.
        /// </summary>
        AppServer.Commons.ucLinks links = new AppServer.Commons.ucLinks();
        /// <summary>
        /// Lookup editor passed by reference to the raw-material grid builder in showManufacturing.
        /// </summary>
        DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit unitLookUp = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();

        private System.ComponentModel.IContainer components;
        private WinControls.WinTextBox tbEnglishName;
        private WinControls.WinTextBox tbCode;
        private WinControls.WinTextBox tbLocalName;
        private WinControls.WinTextBox tbNumber;
        private System.Windows.Forms.ImageList imageList1;
        private WinControls.WinTextBox tbNote;
        private WinControls.WinSelectionTextbox stbGroup;
        private WinControls.WinSelectionTextbox stbItemClass;
        private WinControls.WinTextBox tbDescription;
        private WinControls.WinTextBox tbCostPrice;
        private WinControls.WinTextBox tbCommissionPrice;
        private WinControls.WinTextBox tbWholesalePriceHalf;
        private WinControls.WinTextBox tbSpecialPrice;
        private WinControls.WinTextBox tblastentryPrice;
        private WinControls.WinTextBox tbManufacturingPrice;
        private WinControls.WinTextBox tbExportPrice;
        private WinControls.WinTextBox tbWholesalePrice;
        private WinControls.WinTextBox tbSalePrice;
        private WinControls.WinTextBox tbAveragePrice;
        private WinControls.WinSelectionTextbox stbPurchaseAccount;
        private WinControls.WinSelectionTextbox stbStockAccount;
        private WinControls.WinSelectionTextbox stbPurchaseReturnAccount;
        private WinControls.WinSelectionTextbox stbSaleReturnAccount;
        private WinControls.WinSelectionTextbox stbCostAccount;
        private WinControls.WinSelectionTextbox stbSaleAccount;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private WinControls.WinButton btnUnitAdd;
        private WinControls.WinButton btnUnitDelete;
        private WinControls.WinToolStripItm tsItem;
        private DevExpress.XtraTab.XtraTabControl Itemtabs;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabBalance;
        private DevExpress.XtraTab.XtraTabPage tabPrices;
        private DevExpress.XtraTab.XtraTabPage tabAccounts;
        private DevExpress.XtraTab.XtraTabPage tabUnits;
        private DevExpress.XtraTab.XtraTabPage tabPhoto;
        private DevExpress.XtraTab.XtraTabPage tabLinks;
        private DevExpress.XtraGrid.GridControl gcItemBalance;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItemBalance;
        private DevExpress.XtraGrid.GridControl gcItemUnit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewItemUnit;
        private WinControls.WinCheckBox cbPerpetualItemAccount;
        private WinControls.WinComboBox cbTaxKind;
        private DevExpress.XtraEditors.GroupControl groupTax;
        private WinControls.WinTextBox tbPurchaseTaxPercentage;
        private WinControls.WinTextBox tbSaleTaxPercentage;
        private WinControls.WinSelectionTextbox stbSaleTax;
        private WinControls.WinSelectionTextbox stbPurchaseTax;
        private WinControls.WinTextBox tbPurchasePrice;
        private WinControls.WinTextBox tbPurchaseIncludeTax;
        private WinControls.WinTextBox tbSaleIncludeTax;
        private WinControls.WinComboBox cbFavorite;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private WinControls.WinComboBox cbSalePricePolicy;
        private WinControls.WinButton winButton1;
        private WinControls.WinButton winButton2;
        private WinControls.WinTextBox tbTotalBalance;
        private WinControls.WinTextBox tbBarcodeDigitStart;
        private WinControls.WinTextBox tbBarcodeDigits;
        private WinControls.WinTextBox tbPriceDigitStart;
        private WinControls.WinTextBox tbPriceDecimal;
        private WinControls.WinTextBox tbPriceDigits;
        private WinControls.WinTextBox tbQuantityDigitStart;
        private WinControls.WinTextBox tbQuantityDecimal;
        private WinControls.WinTextBox tbQuantityDigits;
        private WinControls.WinCheckBox cbEnableBarcodeFormat;
        private WinControls.WinTextBox tbQuantityDivision;
        private WinControls.WinTextBox tbExpiryDateDigitStart;
        private WinControls.WinTextBox tbExpiryDateDigits;
        private WinControls.WinTextBox tbPriceDivision;
        private WinControls.WinTextBox tbQuantityMultiplication;
        private WinControls.WinTextBox tbPriceMultiplication;
        private WinControls.WinSelectionTextbox stbSize;
        private WinControls.WinSelectionTextbox stbColor;
        private WinControls.WinCheckBox cbColoEnable;
        private WinControls.WinCheckBox cbSizeEnable;
        private WinControls.WinTextBox tbPerpetualNote;
        private System.Windows.Forms.Panel panelBarCodeOption;
        private DevExpress.XtraEditors.BarCodeControl barCodeControl1;
        private WinControls.WinTextBox tbBarCodePresent;
        private WinControls.WinTextBox tbExpiryPresent;
        private WinControls.WinTextBox tbPricePresent;
        private WinControls.WinTextBox tbQuantityPresent;
        private WinControls.WinCheckBox cbUseExpiryDate;
        private WinControls.WinCheckBox cbNoSaleZeroBalance;
        private WinControls.WinCheckBox cbIsSerialNumberActive;
        private WinControls.WinCheckBox cbIsAccount;
        private WinControls.WinCheckBox cbCommissionApply;
        private WinControls.WinComboBox cbCommissionKind;
        private WinControls.WinCheckBox cbNoteCompulsory;
        private WinControls.WinCheckBox cbIsSpecialOfferEnable;
        private DevExpress.XtraEditors.PanelControl panelSpecialOffer;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
        private WinControls.WinButton btnAddSpecialItem;
        private WinControls.WinButton btnDeleteSpecialItem;
        private WinControls.WinComboBox cbSpecialOfferKind;
        private WinControls.WinComboBox cbSpecialQuantityKind;
        private WinControls.WinTextBox tbSpecialQuantity;
        private WinControls.WinCheckBox cbIsAutoInsertItem;
        private WinControls.WinTextBox tbDiscount;
        private WinControls.WinCheckBox cbHideSpecialOfferInPrint;
        private WinControls.WinCheckBox cbHideSpecialOfferInInvoice;
        private WinControls.WinCheckBox cbColorSpecialOffer;
        private WinControls.WinCheckBox cbUseExpiryDate1;
        private WinControls.WinTextBox tbEarnPoint;
        private WinControls.WinCheckBox cbIsLoyaltyPointsEnabled;
        private WinControls.WinSelectionTextbox stbSupplier;
        private WinControls.WinTextBox tbManufacturingCountry;
        private WinControls.WinCheckBox cbIsSpecialQuantityCollect;
        private AppServer.Commons.frmFile frmFile2;
        private WinControls.WinTextBox tbLatestSupplier;
        private WinControls.WinCheckBox cbShowUnits;
        private WinControls.WinCheckBox cbNoDuplicateNote;
        private WinControls.WinCheckBox cbQuantityLock;
        private WinControls.WinCheckBox cbItemPriceLock;
        private DevExpress.XtraTab.XtraTabPage tabManufacturing;
        private DevExpress.XtraGrid.GridControl gcItemRaw;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItemRaw;
        private WinControls.WinCheckBox cbTaxOnProfitSale;
        private WinControls.WinCheckBox cbTaxOnProfitPurchase;
        private WinControls.WinLookUpEdit cbBarCodePriceType;
        private WinControls.WinCheckBox cbCostCenterCompulsory;
        private WinControls.WinTextBox tbSalePricePercentage;
        private WinControls.WinCheckBox cbIsPricePercentage;
        private WinControls.WinTextBox tbSalePriceFormula;
        private WinControls.WinSimpleButton tbPriceFormulaCalc;
        private WinControls.WinSelectionTextbox stbCostCenter;
        private WinControls.WinSelectionTextbox stbBrand;

        /// <summary>
        /// Designer-generated setup creates all the controls declared above before any load logic
        /// can touch them.
        /// </summary>
        public frmItem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Load handler. Its three steps run in order inside one try block, so an exception in an
        /// early step skips the later ones and is reported through AppHelper.ShowException.
        /// </summary>
        private void frmItem_Load(object sender, EventArgs e)
        {
            try
            {
                // The special-offer grid and tabs are set up before beginEdit writes the item's
                // values into the controls.
                createGridSpecialItem();
                tabsLoading();
                beginEdit();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        /// <summary>
        /// Loads the item and copies each of its properties into the matching control. Any
        /// exception is caught and shown here, so it does not reach the caller.
        /// </summary>
        private void beginEdit()
        {
            try
            {
                // With no current object and a non-empty AppHelper.Id, a new item is requested
                // from ItemFDM for that Id. Otherwise an existing item is loaded by unboxing
                // currentObj as a Guid, but only while _item is still null, so a repeated call
                // keeps the item already in memory.
                if (currentObj == null && AppHelper.Id != Guid.Empty)
                {
                    _item = _fdm.GetNewItem(AppHelper.Id);
                }
                else if (_item == null)
                {
                    _item = _fdm.GetItemById((Guid)currentObj);
                }
                links.OwnerId = _item.Id;

                // The null-conditional leaves the box empty when the item has no code.
                tbCode.Text = _item.Code?.ToString();
                tbNumber.Text = _item.Number;
                tbEnglishName.Text = _item.EnglishName;
                tbLocalName.Text = _item.LocalName;
                tbDescription.Text = _item.Description;
                tbNote.Text = _item.Note;
                // By default decimal.Round with two places uses banker's rounding (midpoint to
                // even), so a balance of 12.345 shows as 12.34 and 12.355 shows as 12.36.
                tbTotalBalance.Text = decimal.Round(_item.TotalBalance, 2).ToString();
                // The enum type is set as the data source before SelectedValue, so the item's
                // value can be matched against the loaded entries.
                cbFavorite.EnumDataSource = typeof(ItemVO.Favorites);
                cbFavorite.SelectedValue = _item.Favorite;

                cbShowUnits.Checked = _item.ShowUnits;

                // The chained assignment sets the checkbox and the selector's visibility from the
                // same flag, so the colour selector is hidden whenever the item does not use
                // colours. The size pair on the next line follows the same rule.
                stbColor.Visible = cbColoEnable.Checked = _item.UseColor;
                stbSize.Visible = cbSizeEnable.Checked = _item.UseSize;

                // A missing colour or size shows as empty text instead of throwing. Cost center,
                // brand, taxes and accounts below use the same null check.
                stbColor.Text = (_item.Color != null) ? _item.Color.Name : "";
                stbSize.Text = (_item.Size != null) ? _item.Size.Name : "";

                cbNoSaleZeroBalance.Checked = _item.NoSaleZeroBalance;

                // The barcode control draws the item's Code, the same value shown in tbCode.
                barCodeControl1.Text = _item.Code;

                cbIsSerialNumberActive.Checked = _item.IsSerialNumberActive;

                cbIsAccount.Checked = _item.IsAccount;
                cbIsSpecialQuantityCollect.Checked = _item.IsSpecialQuantityCollect;
                cbQuantityLock.Checked = _item.QuantityLock;
                cbItemPriceLock.Checked = _item.ItemPriceLock;

                stbCostCenter.Text = (_item.CostCenter != null) ? _item.CostCenter.Name : "";
                stbBrand.Text = (_item.Brand != null) ? _item.Brand.Name : "";

                cbIsPricePercentage.Checked = _item.IsPricePercentage;
                tbSalePricePercentage.Text = AppHelper.ConvertToString(_item.PricePercentage);

                tbManufacturingCountry.Text = _item.ManufacturingCountry;
                stbSupplier.Text = (_item.Supplier == null) ? null : _item.Supplier.Name;
                tbLatestSupplier.Text = _item.LatestSupplier;

                // The window title shows the item's name.
                this.Text = _item.Name;
                // Fills the group box with the group's path, child first, built by
                // getGroupFullPath.
                stbGroup.Text = getGroupFullPath(_item.ItemGroup);

                if (_item.ItemClass != null)
                {
                    stbItemClass.Text = _item.ItemClass.Name;

                    // Once the item holds stock, its class and the expiry-date option are
                    // disabled, so neither can be changed while a positive balance exists.
                    if (_item.TotalBalance > 0)
                    {
                        stbItemClass.Enabled = false;
                        cbUseExpiryDate.Enabled = false;
                    }
                    // The manufacturing tab is only considered when a class is set.
                    // showManufacturing also checks the class's IsManufacturing flag itself.
                    showManufacturing();
                }

                if (_item.Photo != null)
                {
                    // Image.FromStream needs its stream to stay open for as long as the image is
                    // used, so this memory stream is not disposed here.
                    System.IO.MemoryStream photoStream = new System.IO.MemoryStream(_item.Photo);
                    pictureEdit.Image = System.Drawing.Image.FromStream(photoStream);
                }

                tbAveragePrice.Text = (_item.AveragePrice).ToString();
                tbCostPrice.Text = AppHelper.ConvertToString(_item.CostPrice);
                tbCommissionPrice.Text = AppHelper.ConvertToString(_item.CommissionPrice);
                tbExportPrice.Text = AppHelper.ConvertToString(_item.ExportPrice);
                tbManufacturingPrice.Text = AppHelper.ConvertToString(_item.ManufacturingPrice);
                tbSalePrice.Text = _item.SalePrice.ToString();
                tbPurchasePrice.Text = (_item.PurchasePrice).ToString();
                tbSpecialPrice.Text = AppHelper.ConvertToString(_item.SpecialPrice);
                tbWholesalePrice.Text = AppHelper.ConvertToString(_item.WholesalePrice);
                tbWholesalePriceHalf.Text = AppHelper.ConvertToString(_item.WholesalePriceHalf);

                tblastentryPrice.Text = (_item.LastEntryPrice).ToString();

                cbTaxKind.EnumDataSource = typeof(ItemVO.TaxKinds);
                cbTaxKind.SelectedValue = _item.TaxKind;
                stbPurchaseTax.Text = (_item.PurchaseTax != null) ? _item.PurchaseTax.Name : "";
                stbSaleTax.Text = (_item.SaleTax != null) ? _item.SaleTax.Name : "";
                cbTaxOnProfitSale.Checked = _item.TaxOnProfitSale;
                cbTaxOnProfitPurchase.Checked = _item.TaxOnProfitPurchase;

                cbSalePricePolicy.EnumDataSource = typeof(ItemVO.SalePricePolicies);


                // A new, unsaved item has an empty Id and gets the wholesale-price policy as its
                // default instead of the value carried on the object.
                if (_item.Id == Guid.Empty)
                {
                    cbSalePricePolicy.SelectedValue = ItemVO.SalePricePolicies.WholesalePrice;
                }
                else
                {
                    cbSalePricePolicy.SelectedValue = _item.SalePricePolicy;
                }
                tbSaleIncludeTax.Text = AppHelper.ConvertToString(_item.SalePriceIncludeTax);
                // Called only after the tax kind, the tax selections and the sale price texts are
                // filled in, so it works on the loaded values.
                calacPriceIncludedTax();

                // A null or empty formula gets a default of cost plus 15% plus 30%. Read as
                // arithmetic, a cost of 100 gives 100 + 15 + 30 = 145.
                if (string.IsNullOrEmpty(_item.SalePriceFormula))
                {
                    tbSalePriceFormula.Text = "[CostPrice] + ([CostPrice]*0.15)+ ([CostPrice]*0.30)";
                }
                else
                {
                    tbSalePriceFormula.Text = _item.SalePriceFormula;
                }

                stbPurchaseAccount.Text = (_item.PurchaseAccount != null) ? _item.PurchaseAccount.Name : "";
                stbPurchaseReturnAccount.Text = (_item.PurchaseReturnAccount != null) ? _item.PurchaseReturnAccount.Name : "";
                stbSaleAccount.Text = (_item.SaleAccount != null) ? _item.SaleAccount.Name : "";
                stbSaleReturnAccount.Text = (_item.SaleReturnAccount != null) ? _item.SaleReturnAccount.Name : "";
                stbCostAccount.Text = (_item.CostAccount != null) ? _item.CostAccount.Name : "";
                stbStockAccount.Text = (_item.StockAccount != null) ? _item.StockAccount.Name : "";
                cbPerpetualItemAccount.Checked = _item.PerpetualItemAccount;
                // In left-to-right layouts the perpetual-inventory note is replaced with English
                // text. In right-to-left layouts the text set in the designer is kept.
                if (!AppHelper.RightToLeft)
                {
                    tbPerpetualNote.Text = "Per enable this option, the first priority will take the accounts in item card per generating entry for Perpetual Inventory System";
                }

                // This lookup is filled with DataSourceEnum and EditValue, unlike the combo boxes,
                // which use EnumDataSource and SelectedValue.
                cbBarCodePriceType.DataSourceEnum(typeof(ItemVO.BarCodePriceTypes));
                cbBarCodePriceType.EditValue = _item.BarCodePriceType;

                // The barcode option panel is shown only when the format flag is on. The digit,
                // start, decimal, division and multiplication boxes below are filled either way,
                // so their values are in place if the checkbox is toggled.
                panelBarCodeOption.Visible = cbEnableBarcodeFormat.Checked = _item.EnableBarcodeFormat;
                tbBarcodeDigits.Text = Convert.ToString(_item.BarcodeDigits);
                tbBarcodeDigitStart.Text = _item.BarcodeDigitStart.ToString(); ;
                tbPriceDecimal.Text = _item.PriceDecimal.ToString(); ;
                tbPriceDigits.Text = _item.PriceDigits.ToString(); ;
                tbPriceDigitStart.Text = _item.PriceDigitStart.ToString(); ;
                tbPriceDivision.Text = _item.PriceDivision.ToString(); ;
                tbPriceMultiplication.Text = _item.PriceMultiplication.ToString(); ;
                tbQuantityDecimal.Text = _item.QuantityDecimal.ToString(); ;
                tbQuantityDigits.Text = _item.QuantityDigits.ToString(); ;
                tbQuantityDigitStart.Text = _item.QuantityDigitStart.ToString(); ;
                tbQuantityDivision.Text = _item.QuantityDivision.ToString(); ;
                tbQuantityMultiplication.Text = _item.QuantityMultiplication.ToString(); ;

                // Both expiry checkboxes show the same UseExpiryDate flag.
                cbUseExpiryDate1.Checked = cbUseExpiryDate.Checked = _item.UseExpiryDate;
                tbExpiryDateDigits.Text = _item.ExpiryDateDigits.ToString(); ;
                tbExpiryDateDigitStart.Text = _item.ExpiryDateDigitStart.ToString(); ;
                // The commission kind list comes from the real-estate VO's ManagementRevenueKinds
                // enum, not from ItemVO.
                cbCommissionKind.EnumDataSource = typeof(Data.VO.RealEstate.RealEstateVO.ManagementRevenueKinds);
                cbCommissionKind.SelectedValue = _item.CommissionKind;
                cbCommissionApply.Checked = _item.CommissionApply;
                cbNoteCompulsory.Checked = _item.NoteCompulsory;
                cbCostCenterCompulsory.Checked = _item.CostCenterCompulsory;
                cbNoDuplicateNote.Checked = _item.NoDuplicateNote;
                cbIsSpecialOfferEnable.Checked = _item.IsSpecialOfferEnable;
                cbIsAutoInsertItem.Checked = _item.IsAutoInsertItem;
                cbColorSpecialOffer.Checked = _item.ColorSpecialOffer;
                cbHideSpecialOfferInInvoice.Checked = _item.HideSpecialOfferInInvoice;
                cbHideSpecialOfferInPrint.Checked = _item.HideSpecialOfferInPrint;

                cbSpecialOfferKind.EnumDataSource = typeof(ItemVO.SpecialOfferKinds);
                cbSpecialOfferKind.SelectedValue = _item.SpecialOfferKind;

                cbSpecialQuantityKind.EnumDataSource = typeof(ItemVO.SpecialQuantityKinds);
                cbSpecialQuantityKind.SelectedValue = _item.SpecialQuantityKind;

                tbSpecialQuantity.Text = AppHelper.ConvertToString(_item.SpecialQuantity);

                // Runs the checkbox's change handler directly, with a null sender and null
                // arguments, after all special-offer values are set, so whatever it derives from
                // the checkbox matches the loaded item. The handler therefore has to accept null
                // arguments.
                cbIsSpecialOfferEnable_CheckedChanged(null, null);
                tbDiscount.Text = _item.Discount;

                cbIsLoyaltyPointsEnabled.Checked = _item.IsLoyaltyPointsEnabled;
                tbEarnPoint.Text = _item.EarnPoint.ToString();

                // Configures the shared numeric editor with the same fraction format string that
                // the balance grid's numeric columns use.
                editor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                editor.DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;


                // The balance grid is built and bound only now, after _item is set, because
                // createGridItemBalance binds to _item.ItemBalances.
                createGridItemBalance();
                load_dgUnits();
                tbLocalName.Focus();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Buffer shared by getGroupFullPath. The recursion appends into this field, and nothing in
        /// that method clears it, so its content carries over from one call to the next.
        /// </summary>
        System.Text.StringBuilder _groupName = new StringBuilder();
        private string numbers = "123456789123456789";

        /// <summary>
        /// Walks from the item's group up through its parents, appending each name with " / "
        /// between levels, child first. For example, a group "Drinks" under "Food" gives "Drinks /
        /// Food". A null group returns whatever the buffer already holds, which is empty on first
        /// use.
        /// </summary>
        string getGroupFullPath(StoreVO itemGroup)
        {
            if (itemGroup == null)
            {
                return _groupName.ToString();
            }
            // A group with a null name adds an empty string, and the separator is still added if
            // it has a parent.
            _groupName.Append(itemGroup.Name ?? "");
            if (itemGroup.Parent != null)
            {
                _groupName.Append(" / ");
                // The recursive call's return value is ignored. The full path is read from the
                // shared builder after the recursion unwinds.
                getGroupFullPath(itemGroup.Parent);
            }
            return _groupName.ToString();
        }

        /// <summary>
        /// Makes the manufacturing tab visible and binds its raw-material grid only when the item's
        /// class is a manufacturing class. In any other case the tab keeps whatever visibility it
        /// already had.
        /// </summary>
        void showManufacturing()
        {
            if (_item.ItemClass != null && _item.ItemClass.IsManufacturing)
            {
                tabManufacturing.PageVisible = true;
                // Builds the raw-material grid's columns, passing the grid view and unit lookup by
                // reference together with the data-access object.
                Common.InvoiceHelper.createItemRowGrid(ref gvItemRaw, ref unitLookUp, _fdm);
                // An empty raw-material list gets one blank ItemRawVO, so the grid opens with a
                // row to edit. This row is added to the item's own list, not to a copy.
                if (_item.ItemRaws.Count == 0)
                    _item.ItemRaws.Add(new Data.VO.Store.Manufacturing.ItemRawVO());
                gcItemRaw.DataSource = _item.ItemRaws;
            }
        }

        /// <summary>
        /// Adds the balance columns once and binds the grid to the item's balances on every call.
        /// </summary>
        void createGridItemBalance()
        {
            // The guard adds the six columns only while the view has two or fewer. A later call
            // finds at least six, skips the setup and only rebinds, so columns are not added
            // twice.
            if (gridViewItemBalance.Columns.Count <= 2)
            {
                DevExpress.XtraGrid.Columns.GridColumn columnStore = new DevExpress.XtraGrid.Columns.GridColumn();
                columnStore.VisibleIndex = 1;
                columnStore.Name = "Store";
                // "Store.Name" is a nested field path that reads the Name of each balance row's
                // Store. The same string is the key used to look the column up below.
                columnStore.FieldName = "Store.Name";
                this.gridViewItemBalance.Columns.Add(columnStore);

                DevExpress.XtraGrid.Columns.GridColumn columnFirstBalance = new DevExpress.XtraGrid.Columns.GridColumn();
                columnFirstBalance.VisibleIndex = 2;
                columnFirstBalance.Name = "FirstBalance";
                columnFirstBalance.FieldName = "FirstBalance";
                this.gridViewItemBalance.Columns.Add(columnFirstBalance);

                DevExpress.XtraGrid.Columns.GridColumn columnTotalPrice = new DevExpress.XtraGrid.Columns.GridColumn();
                columnTotalPrice.VisibleIndex = 3;
                columnTotalPrice.Name = "TotalPrice";
                columnTotalPrice.FieldName = "TotalPrice";
                this.gridViewItemBalance.Columns.Add(columnTotalPrice);

                DevExpress.XtraGrid.Columns.GridColumn columnPurchaseDate = new DevExpress.XtraGrid.Columns.GridColumn();
                columnPurchaseDate.VisibleIndex = 4;
                columnPurchaseDate.Name = "PurchaseDate";
                columnPurchaseDate.FieldName = "PurchaseDate";
                this.gridViewItemBalance.Columns.Add(columnPurchaseDate);

                DevExpress.XtraGrid.Columns.GridColumn columnQuantityMinimum = new DevExpress.XtraGrid.Columns.GridColumn();
                columnQuantityMinimum.VisibleIndex = 5;
                columnQuantityMinimum.Name = "QuantityMinimum";
                columnQuantityMinimum.FieldName = "QuantityMinimum";
                this.gridViewItemBalance.Columns.Add(columnQuantityMinimum);

                DevExpress.XtraGrid.Columns.GridColumn columnQuantityMaximum = new DevExpress.XtraGrid.Columns.GridColumn();
                columnQuantityMaximum.VisibleIndex = 6;
                columnQuantityMaximum.Name = "QuantityMaximum";
                columnQuantityMaximum.FieldName = "QuantityMaximum";
                this.gridViewItemBalance.Columns.Add(columnQuantityMaximum);

                // Captions are chosen by layout direction: Arabic text for right-to-left, English
                // otherwise.
                if (AppHelper.RightToLeft)
                {
                    gridViewItemBalance.Columns["Store.Name"].Caption = "المخزن";
                    gridViewItemBalance.Columns["FirstBalance"].Caption = "رصيد اول المده";
                    gridViewItemBalance.Columns["TotalPrice"].Caption = "السعر";
                    gridViewItemBalance.Columns["PurchaseDate"].Caption = "تاريخ الشراء";
                    gridViewItemBalance.Columns["QuantityMinimum"].Caption = "الحد الادنى";
                    gridViewItemBalance.Columns["QuantityMaximum"].Caption = "الحد الاقصى";
                    gridViewItemBalance.Columns["PurchaseDate"].Caption = "تاريخ الشراء";
                }
                else
                {
                    gridViewItemBalance.Columns["Store.Name"].Caption = "Store";
                    gridViewItemBalance.Columns["FirstBalance"].Caption = "First Balance";
                    gridViewItemBalance.Columns["TotalPrice"].Caption = "Total Price";
                    gridViewItemBalance.Columns["PurchaseDate"].Caption = "Purchase Date";
                    gridViewItemBalance.Columns["QuantityMinimum"].Caption = "Quantity Minimum";
                    gridViewItemBalance.Columns["QuantityMaximum"].Caption = "Quantity Maximum";
                    gridViewItemBalance.Columns["PurchaseDate"].Caption = "Purchase Date";
                }

                // The four numeric columns share the app's fraction format. Store and PurchaseDate
                // keep their default formatting.
                gridViewItemBalance.Columns["FirstBalance"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridViewItemBalance.Columns["FirstBalance"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

                gridViewItemBalance.Columns["TotalPrice"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridViewItemBalance.Columns["TotalPrice"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

                gridViewItemBalance.Columns["QuantityMinimum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridViewItemBalance.Columns["QuantityMinimum"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

                gridViewItemBalance.Columns["QuantityMaximum"].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridViewItemBalance.Columns["QuantityMaximum"].DisplayFormat.FormatString = AppHelper.FractionDigitHideZeroShowNegative;

                // Cell editors open on a single click instead of needing a second click.
                gridViewItemBalance.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            }
            // Rebinding happens on every call, even when the columns already exist, so the grid
            // always shows the current _item's balances.
            gcItemBalance.DataSource = _item.ItemBalances;
        }
    }
}
