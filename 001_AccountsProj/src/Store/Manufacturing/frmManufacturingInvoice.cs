/*
 * Edits one manufacturing entry made of two linked invoices, a purchase invoice shown in the left
 * grid and a sale invoice shown in the right grid. Each sale row points to a purchase row through
 * PurchaseItemRow, and editing sale prices rewrites that purchase row's ItemPrice. On load, the
 * form creates or keeps the entry, fetches positional lookup lists into invoiceObjectList, builds
 * both grids from them, and then runs beginEdit followed by controlsLayout. All handlers share
 * _manufacturingInvoice and invoiceObjectList, and the cbTypeSkip flag silences store propagation
 * while beginEdit fills the controls. Saving copies the header controls into the purchase invoice
 * in endEdit, then persists the whole entry on a background task.
 */
using AccountsProj.Accounts;
using AccountsProj.Common;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using AppServer.XtraGrid;
using Data;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Settings;
using Data.VO.Store;
using Data.VO.Store.Manufacturing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using FDM.Store;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinControls;
using Data.VO.Accounts.Representative;

namespace AccountsProj.Store.Manufacturing
{
    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    public partial class frmManufacturingInvoice : AppFormBase
    {
       
        /// <summary>
        /// The entry being edited. Both grids bind to the item lists of its PurchaseInvoice and
        /// SaleInvoice, and toolbar navigation replaces it, after which beginEdit rebinds
        /// everything.
        /// </summary>
        private ManufacturingInvoiceVO _manufacturingInvoice;
        /// <summary>
        /// Set only by headerBeginEdit to the entry's purchase invoice, so it is still null when
        /// Load first passes it to GetInvoiceObjectLoadList.
        /// </summary>
        private InvoiceVO _purchaseInvoice;
        /// <summary>
        /// Set by headerBeginEdit to the entry's sale invoice. FooterCalculation totals this
        /// invoice, so the footer boxes reflect the sale side.
        /// </summary>
        private InvoiceVO _saleInvoice;
        private Guid _invoiceId;
        /// <summary>
        /// Only Guid.Empty makes init_ManufacturingInvoice build a new entry.
        /// ManufacturingInvoiceShow sets it, and newManufacturingInvoice resets it.
        /// </summary>
        private Guid _manufacturingInvoiceId;
        private bool _closeAfterSave;
        private bool _loadFormForControlsOnly;
        /// <summary>
        /// Price handed to every InsertItem call for a new row. Nothing here changes it, so it
        /// stays 0.
        /// </summary>
        private decimal _itemPrice;
        /// <summary>
        /// Quantity handed to InsertItem for a new row, starting at 1.
        /// </summary>
        private decimal _itemQuantity = 1;
        /// <summary>
        /// Data access for the lookup lists, new and navigated entries, persisting and deleting.
        /// </summary>
        private readonly InvoiceFDM _fdm = new InvoiceFDM();
        /// <summary>
        /// Passed by ref to CreateInvoiceGrid, which may overwrite it. It is then passed on to tax
        /// insertion and item insertion.
        /// </summary>
        private bool _isTaxable = true;
        /// <summary>
        /// Filled by ref in InvoiceHeaderBeginEdit and copied into the purchase invoice's
        /// DiscountedMoney by endEdit.
        /// </summary>
        private decimal totalDiscount;
        /// <summary>
        /// Positional lists from GetInvoiceObjectLoadList, read by cast: slot 1 holds taxes, slot 2
        /// stores, slot 6 item attributes and slot 9 the invoice settings.
        /// </summary>
        private ArrayList invoiceObjectList;
        /// <summary>
        /// Tax and store editors are shared: both createPurchaseInvoiceGrid calls pass the same
        /// fields by ref to CreateInvoiceGrid.
        /// </summary>
        private RepositoryItemLookUpEdit taxLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
        
        /// <summary>
        /// Each grid gets its own unit editor so that only the purchase grid's unit change triggers
        /// repricing and sale-quantity updates.
        /// </summary>
        private RepositoryItemLookUpEdit unitLookUp_Purchase = new RepositoryItemLookUpEdit();
        private RepositoryItemLookUpEdit unitLookUp_Sale = new RepositoryItemLookUpEdit();
        
        private RepositoryItemLookUpEdit expiryDateLookUp = new RepositoryItemLookUpEdit();
        private RepositoryItemDateEdit repositoryItemDate = new RepositoryItemDateEdit();
        /// <summary>
        /// Receives the 24-hour date-time display and edit mask in createPurchaseInvoiceGrid.
        /// </summary>
        private RepositoryItemDateEdit repositoryItemDateTime = new RepositoryItemDateEdit();
        /// <summary>
        /// Its data source is the item-attribute list with a blank entry inserted at index 0 to
        /// stand for no color.
        /// </summary>
        private RepositoryItemLookUpEdit colorLookUp = new RepositoryItemLookUpEdit();

        /// <summary>
        /// True while beginEdit fills the header, so that cbStore_EditValueChanged ignores values
        /// set by code instead of pushing them onto every row.
        /// </summary>
        private bool cbTypeSkip;
        /// <summary>
        /// Passed by ref to each InsertItem call, so the helper may change it between insertions.
        /// </summary>
        private bool insertItemSerialNumber = false;
        private ItemAttributeVO secondaryUnit;

        /// <summary>
        /// Read from slot 9 in controlsLayout, which runs after the first beginEdit.
        /// </summary>
        private InvoiceSettingsVO _invoiceSettings;
        /// <summary>
        /// Default store for new rows, chosen in invoiceProperty each time beginEdit runs.
        /// </summary>
        private StoreVO _mainStore;
        private BranchVO _branch;

        /// <summary>
        /// Created in code rather than placed in the designer layout. It only receives the value
        /// FooterCalculation writes into it.
        /// </summary>
        private WinTextBox tbContractingAmount = new WinTextBox();
        /// <summary>
        /// First tax in slot 1, taken in controlsLayout only when that list is non-empty; otherwise
        /// it stays null.
        /// </summary>
        private TaxVO _taxDefualt;
        /// <summary>
        /// The sale grid's normal row color, captured at load after the grid is built. RowCellStyle
        /// restores it on rows not tied to the focused purchase row.
        /// </summary>
        private Color _defualtBackGroundColor;
        /// <summary>
        /// Focused purchase row, set on focus change or click. RowCellStyle compares sale rows
        /// against its ItemSequence.
        /// </summary>
        private InvoiceItemVO _purchaseInvoiceItem;

        public frmManufacturingInvoice()
        {
            InitializeComponent();
        }
         
        /// <summary>
        /// The order of these calls matters. init_ManufacturingInvoice must come first because the
        /// lookup fetch reads the entry's InvoiceProperty. The grids need the fetched lists, and
        /// controlsLayout reads slots and sizes that beginEdit has already applied. Any failure is
        /// shown, and the form stays open.
        /// </summary>
        private void frmManufacturingInvoice_Load(object sender, EventArgs e)
        {
            try
            {
                toolStripItems();

                init_ManufacturingInvoice();

                invoiceObjectList = _fdm.GetInvoiceObjectLoadList(InvoiceVO.Kinds.Purchase, false, ItemAttributeVO.Kinds.Printer, StoreVO.Kinds.None,
                  _purchaseInvoice, _invoiceId, _manufacturingInvoice.PurchaseInvoice.InvoiceProperty);

                // The store box is filled before beginEdit so the header step can select the
                // entry's store in it.
                cbStore.DataSourceIList((IList<StoreVO>)invoiceObjectList[2]);

              
                createPurchaseInvoiceGrid(gvPurchaseInvoice, InvoiceVO.Kinds.Purchase);
                // The sale grid is built second with the same shared tax, store and color editors.
                createPurchaseInvoiceGrid(gvSaleInvoice, InvoiceVO.Kinds.Sale);

                // Read after CreateInvoiceGrid so the color reflects the helper's appearance
                // settings.
                _defualtBackGroundColor = gvSaleInvoice.Appearance.Row.BackColor;
              

                beginEdit();
                controlsLayout();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void toolStripItems()
        {
            tsManufacturingInvoice.AddToolStripNew();
        }
        /// <summary>
        /// Builds one grid's columns through CreateInvoiceGrid, telling the two grids apart by view
        /// name. Each grid gets its own unit editor and handler. Whatever shared editors the helper
        /// leaves in the fields are then given the tax, store and color handlers.
        /// </summary>
        private void createPurchaseInvoiceGrid(GridView gridView, InvoiceVO.Kinds kind)
        {
            if (gridView.Name.Equals(gvPurchaseInvoice.Name))
            {
                AppInvoiceHelper.CreateInvoiceGrid(ref gridView, kind, invoiceObjectList, ref taxLookUp, ref storeLookUp, ref colorLookUp, ref _isTaxable, ref expiryDateLookUp, ref repositoryItemDate, ref unitLookUp_Purchase, ref repositoryItemDateTime);
                unitLookUp_Purchase.EditValueChanged += (unitLookUp_EditValueChanged);
            }
            else
            {
                AppInvoiceHelper.CreateInvoiceGrid(ref gridView, kind, invoiceObjectList, ref taxLookUp, ref storeLookUp, ref colorLookUp, ref _isTaxable, ref expiryDateLookUp, ref repositoryItemDate, ref unitLookUp_Sale, ref repositoryItemDateTime);
                unitLookUp_Sale.EditValueChanged += (UnitLookUp_Sale_EditValueChanged);

            }
            taxLookUp.EditValueChanged += (TaxLookUp_EditValueChanged);
            storeLookUp.EditValueChanged += (storeLookUp_EditValueChanged);
            colorLookUp.EditValueChanged += (ColorLookUp_EditValueChanged);

            var itemAttributes = (IList<ItemAttributeVO>)invoiceObjectList[6];
            // The blank attribute at index 0 is the no-color choice. ColorLookUp_EditValueChanged
            // turns a selection with an empty Id into a null ItemColor.
            itemAttributes.Insert(0, new ItemAttributeVO());
            colorLookUp.DataSource = itemAttributes;


            // The date-time editor is cast to its text-edit base to set a display format and an
            // edit mask with the same pattern, so the shown and typed forms match, for example
            // 05/03/2024 14:30.
            var mask = (RepositoryItemTextEdit)repositoryItemDateTime;
            repositoryItemDateTime.CalendarTimeEditing = DevExpress.Utils.DefaultBoolean.True;
            mask.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            mask.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            mask.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            mask.Mask.EditMask = "dd/MM/yyyy HH:mm";

            

        }
        /// <summary>
        /// The editor's parent is the GridControl, whose MainView gives the sale view. The chosen
        /// unit is found by parsing EditValue as a Guid and matching it in the editor's own list,
        /// then it is written onto the focused row. A null EditValue, or an id missing from or
        /// repeated in the list, throws.
        /// </summary>
        private void UnitLookUp_Sale_EditValueChanged(object sender, EventArgs e)
        {
            if (sender is LookUpEdit upEdit)
            {
                if (upEdit != null)
                {
                    GridView gridView = (upEdit.Parent as GridControl).MainView as GridView;

                    ItemAttributeVO selectedUnit = ((IList<ItemAttributeVO>)upEdit.Properties.DataSource).Single(o => o.Id == new Guid(((LookUpEdit)sender).EditValue.ToString()));
                    ItemAttributeVO tmpItemAttribute = ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle].Unit;
                    ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle].Unit = selectedUnit;

                }
            }
        }
        /// <summary>
        /// The focused row's old unit is read before the new one is written, so
        /// SetItemPriceForSecondUnit can convert the price from the old unit to the new.
        /// SetItemQuantityForSaleInvoice then updates the sale grid for that purchase row.
        /// </summary>
        private void unitLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if (sender is LookUpEdit upEdit)
            {
                if (upEdit != null)
                {
                    GridView gridView = (upEdit.Parent as GridControl).MainView as GridView;

                    ItemAttributeVO selectedUnit = ((IList<ItemAttributeVO>)upEdit.Properties.DataSource).Single(o => o.Id == new Guid(((LookUpEdit)sender).EditValue.ToString()));
                    ItemAttributeVO tmpItemAttribute = ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle].Unit;
                    ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle].Unit = selectedUnit;

                    AppInvoiceHelper.SetItemPriceForSecondUnit(ref gridView, _fdm, tmpItemAttribute, selectedUnit);
                    AppInvoiceHelper.SetItemQuantityForSaleInvoice(ref gvSaleInvoice, _fdm, ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle]);

                }
            }

        }
        /// <summary>
        /// Writes the chosen store onto the focused row of whichever grid owns the editor. A
        /// cleared editor (null EditValue) returns before the Guid parse, which would otherwise
        /// throw.
        /// </summary>
        private void storeLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if (sender is LookUpEdit upEdit)
            {
                if (upEdit != null)
                {
                    GridView gridView = (upEdit.Parent as GridControl).MainView as GridView;

                    if (upEdit.EditValue == null) return;
                    // Matches against the shared storeLookUp list rather than the sender's own
                    // data source.
                    StoreVO selectedStore = ((IList<StoreVO>)storeLookUp.DataSource).Single(o => o.Id == new Guid(((LookUpEdit)sender).EditValue.ToString()));
                    ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle].Store = selectedStore;

                }
            }
        }

        /// <summary>
        /// The entry's store, as the invoice screen's store box: both invoices take it, with their
        /// item rows and the rows added after.
        /// </summary>
        private void cbStore_EditValueChanged(object sender, EventArgs e)
        {
            // Skipped while beginEdit is filling controls, and when the box is cleared or holds
            // Guid.Empty, so rows keep their stores after the Delete button empties the box.
            if (cbTypeSkip || cbStore.EditValue == null || (Guid)cbStore.EditValue == Guid.Empty) return;
            // One StoreVO instance is assigned to both invoices, then applied to each grid's rows.
            _manufacturingInvoice.PurchaseInvoice.Store = _manufacturingInvoice.SaleInvoice.Store = ((IList<StoreVO>)invoiceObjectList[2]).Single(o => o.Id == (Guid)cbStore.EditValue);
            InvoiceHelper.ApplayStoreOnInvoiceItem(ref gvPurchaseInvoice, _manufacturingInvoice.PurchaseInvoice.Store);
            InvoiceHelper.ApplayStoreOnInvoiceItem(ref gvSaleInvoice, _manufacturingInvoice.SaleInvoice.Store);
        }

        private void ColorLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if (sender is LookUpEdit upEdit)
            {
                if (upEdit != null)
                {
                    GridView gridView = (upEdit.Parent as GridControl).MainView as GridView;

                    // Single throws if EditValue is null or its id matches no attribute, or more
                    // than one.
                    ItemAttributeVO selectedColor = ((IList<ItemAttributeVO>)colorLookUp.DataSource).Single(o => o.Id == new Guid(((LookUpEdit)sender).EditValue.ToString()));
                    if (selectedColor.Id == Guid.Empty)
                    {
                        ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle].ItemColor = null;
                    }
                    else
                    {
                        ((IList<InvoiceItemVO>)gridView.DataSource)[gridView.FocusedRowHandle].ItemColor = selectedColor;

                    }
                    // Commits the changed ItemColor of the focused row to the view.
                    gridView.UpdateCurrentRow();
                }
            }
        }
        /// <summary>
        /// Applies the chosen tax to the focused row, then recomputes the footer. The [0] index
        /// throws if no tax in the editor's list has the selected id.
        /// </summary>
        private void TaxLookUp_EditValueChanged(object sender, EventArgs e)
        {
            if (sender is LookUpEdit upEdit)
            {
                if (upEdit != null)
                {
                    GridView gridView = (upEdit.Parent as GridControl).MainView as GridView;
                    AppInvoiceHelper.insertTax(((IList<TaxVO>)upEdit.Properties.DataSource).Where(o => o.Id == new Guid(((LookUpEdit)sender).EditValue.ToString())).ToList()[0], gridView.FocusedRowHandle, _isTaxable, ref gridView);
                    FooterCalculation();
                }
            }
        }

        /// <summary>
        /// Totals come from _saleInvoice and the sale grid and are written into the footer boxes by
        /// ref, including the off-form contracting amount box.
        /// </summary>
        private void FooterCalculation()
        {
            InvoiceHelper.FooterCalculation(ref _saleInvoice, gvSaleInvoice, ref tbInvoiceDiscount, ref tbInvoiceTotalGross, ref tbInvoiceTotalNet, ref tbInvoiceTaxTotal, ref tbContractingAmount);
        }
        /// <summary>
        /// Rebinds the whole screen to _manufacturingInvoice. Form and grid settings go first, then
        /// the header is filled with cbTypeSkip set, then the purchase grid is bound and given its
        /// new-row setup, then the sale grid, then the footer. beginEdit_SaleInvoice clears
        /// cbTypeSkip on its own exit, so the flag is already false by the time FooterCalculation
        /// runs.
        /// </summary>
        private void beginEdit()
        {
            if (_manufacturingInvoice == null)
                return;

            invoiceProperty();


            cbTypeSkip = true;
            headerBeginEdit();

            

            // The data source is bound before gridViewInvoiceAddNewRow so the helper works on this
            // entry's rows.
            gcPurchaseInvoice.DataSource = _manufacturingInvoice.PurchaseInvoice.InvoiceItems;
            AppInvoiceHelper.gridViewInvoiceAddNewRow(ref gvPurchaseInvoice);

            beginEdit_SaleInvoice();
            FooterCalculation();
            cbTypeSkip = false;
        }
        private void setStatusBar()
        {
            if (_manufacturingInvoice is null)
                return;

            System.Text.StringBuilder workingUser = new System.Text.StringBuilder();

            if (!_manufacturingInvoice.Id.Equals(Guid.Empty))
            {
                if (_manufacturingInvoice.PurchaseInvoice != null)
                {
                    _ = _manufacturingInvoice.PurchaseInvoice.Voucher;
                }
            }
        }
        /// <summary>
        /// Applies the sale invoice's grid properties and then rebinds the sale grid under the
        /// cbTypeSkip flag.
        /// </summary>
        private void beginEdit_SaleInvoice()
        {
            setGridProperty(gvSaleInvoice, _manufacturingInvoice.SaleInvoice);
            // The quantity format follows the sale invoice's fraction setting. For example, a
            // QuantityFraction of 3 gives "n3", which shows 1234.5 as 1,234.500.
            gvSaleInvoice.Columns["Quantity"].DisplayFormat.FormatString = "n" + _manufacturingInvoice.SaleInvoice.InvoiceProperty.QuantityFraction.ToString();
            cbTypeSkip = true;
            gvSaleInvoice_refreshData();
            AppInvoiceHelper.gridViewInvoiceAddNewRow(ref gvSaleInvoice);
            cbTypeSkip = false;

        }

        /// <summary>
        /// Copies the purchase invoice's type settings onto the form: layout flag, title, quantity
        /// format, size, default store, discount checkbox and Tag.
        /// </summary>
        private void invoiceProperty()
        {
            IgnoreLayoutDesign = _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.IgnoreLayoutDesign;
            this.Text = _manufacturingInvoice.ManufacturingProperty.Name;
            gvPurchaseInvoice.Columns["Quantity"].DisplayFormat.FormatString = "n" + _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.QuantityFraction.ToString();
            // A stored size of 0 or less keeps the current width; for example, a FormWidth of 900
            // resizes the form to 900.
            Width = _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.FormWidth > 0 ? _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.FormWidth : Width;
            Height = _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.FormHeight > 0 ? _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.FormHeight : Height;
            // The entry's own store, else its type's store, as the invoice screen takes it.
            if (_manufacturingInvoice.PurchaseInvoice.Store != null || _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.Store != null)
            {
                _mainStore = _manufacturingInvoice.PurchaseInvoice.Store ?? _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.Store;
            }
            else
            {
                // SingleOrDefault gives null when no store is flagged main and throws when more
                // than one is.
                _mainStore = ((IList<StoreVO>)invoiceObjectList[2]).SingleOrDefault(o => o.IsMain);
            }

            cbIsDiscountInclusiveTax.Checked = _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.IsDiscountInclusiveTax;

            // The purchase invoice's id is kept as a string in Tag. For a new entry this is the
            // empty Guid.
            Tag = _manufacturingInvoice.PurchaseInvoice.Id.ToString();

            setGridProperty(gvPurchaseInvoice, _manufacturingInvoice.PurchaseInvoice);

        }

        /// <summary>
        /// Errors from SetGridProperty are shown and swallowed, so beginEdit goes on to bind the
        /// grids anyway.
        /// </summary>
        private void setGridProperty(GridView gridView, InvoiceVO invoice)
        {
            try
            {
                AppInvoiceHelper.SetGridProperty(ref gridView, invoice.InvoiceProperty, invoiceObjectList, ref stbAccountCredit, ref stbAccountDebit, ref stbDiscountAcc, ref gAccounts);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        /// <summary>
        /// Points _purchaseInvoice and _saleInvoice at the current entry's invoices, then fills
        /// every header control from the purchase invoice. cbTypeSkip is passed by ref so the
        /// helper can set it.
        /// </summary>
        private void headerBeginEdit()
        {
            _purchaseInvoice = _manufacturingInvoice.PurchaseInvoice;
            _saleInvoice = _manufacturingInvoice.SaleInvoice;
            InvoiceHelper.InvoiceHeaderBeginEdit(ref _purchaseInvoice, ref cbCurrency, ref cbType, ref stbCustomer, ref tbBookNumber, ref tbCurrencyEquivalent, ref tbDocument, ref stbBranch, ref stbFollowUp, ref tbInvoiceCode, ref tbNote, ref tbSpecialNumber,
                ref dtInvoiceDate, ref dtDueDate, ref stbShippingAddress, ref tbInvoiceTotalGross, ref tbInvoiceDiscount, ref totalDiscount, ref tbInvoiceTotalNet, ref stbCostCenter, ref stbAccountCredit,
                ref stbAccountDebit, ref stbDiscountAcc, ref stbRepresentative, ref cbStore, _fdm, invoiceObjectList, ref cbTypeSkip);
        }

        /// <summary>
        /// Builds a new entry only when no id is set. With any other id it leaves
        /// _manufacturingInvoice as it is.
        /// </summary>
        private void init_ManufacturingInvoice()
        {
            if (_manufacturingInvoiceId == Guid.Empty)
            {
                 _manufacturingInvoice = _fdm.GetNew_ManufacturingInvoice(null);
            }
        }
        /// <summary>
        /// Adjusts the screen to the purchase invoice's kind and type settings after binding. A
        /// DepreciationSchedule kind hides the header and accounts and moves the date box onto the
        /// form. The grid is colored by kind. Defaults, header size and the contracting panels are
        /// set next, and the saved XML layout is restored last.
        /// </summary>
        private void controlsLayout()
        {
            if (_manufacturingInvoice.PurchaseInvoice != null)
            {
                if (_manufacturingInvoice.PurchaseInvoice.Kind == InvoiceVO.Kinds.DepreciationSchedule)
                {
                    // This kind is forced to the opening-balance type, and the type box is set to
                    // match.
                    _manufacturingInvoice.PurchaseInvoice.Type = InvoiceVO.InvoiceTypes.OpeningBalanceInvoice;
                    cbType.SelectedValue = _manufacturingInvoice.PurchaseInvoice.Type;
                    panelControl1.Visible = false;
                    dtInvoiceDate.Parent = this;
                    dtInvoiceDate.Location = new Point(gcPurchaseInvoice.Top, 50);
                    gcPurchaseInvoice.Location = new Point(gcPurchaseInvoice.Location.X, 80);
                    gcPurchaseInvoice.Height = gAccounts.Top - dtInvoiceDate.Bottom - 3;
                    gAccounts.Visible = false;
                    // Rows are generated only for an unsaved invoice (empty Id), so a stored
                    // invoice keeps its saved rows.
                    if (_manufacturingInvoice.PurchaseInvoice.Id == Guid.Empty)
                    {
                        _manufacturingInvoice.PurchaseInvoice.InvoiceItems = _fdm.InsertItemsIntoInvoiceItemOpeningBalance(_manufacturingInvoice.PurchaseInvoice);
                        gcPurchaseInvoice.DataSource = _manufacturingInvoice.PurchaseInvoice.InvoiceItems;
                    }
                }
            }
            if (_manufacturingInvoice.PurchaseInvoice != null)
            {
                if (_manufacturingInvoice.PurchaseInvoice.Kind == InvoiceVO.Kinds.Sale)
                {
                    gvPurchaseInvoice.Appearance.OddRow.BackColor = Color.MintCream;
                    gvPurchaseInvoice.Appearance.EvenRow.BackColor = Color.LightSteelBlue;
                }
                else if (_manufacturingInvoice.PurchaseInvoice.Kind == InvoiceVO.Kinds.Purchase)
                {
                    gvPurchaseInvoice.Appearance.OddRow.BackColor = Color.MintCream;
                    gvPurchaseInvoice.Appearance.EvenRow.BackColor = Color.LightGreen;
                }
            }
            AutoHeightHelper autoHeightHelper = new AutoHeightHelper(gvPurchaseInvoice);

            _invoiceSettings = (InvoiceSettingsVO)invoiceObjectList[9];
            // The count check guards the [0] index. With no taxes, _taxDefualt keeps its previous
            // value.
            if (invoiceObjectList[1] != null && (invoiceObjectList[1] as IList).Count > 0)
            {
                _taxDefualt = ((IList<TaxVO>)invoiceObjectList[1])[0];
            }

            // The header panel is sized from the type's settings only when layout design is not
            // ignored and HeaderWidth is above 1. For example, a width of 10 passes this check but
            // then hides the panel because it is under 20.
            if (!_manufacturingInvoice.PurchaseInvoice.InvoiceProperty.IgnoreLayoutDesign && _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.HeaderWidth > 1)
            {
                panelControl1.Width = _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.HeaderWidth;
                panelControl1.Height = _manufacturingInvoice.PurchaseInvoice.InvoiceProperty.HeaderHeight;
                if (panelControl1.Width < 20)
                {
                    panelControl1.Visible = false;
                }
            }

            setLayoutContracting();

            // Runs after all sizing in code, so a layout saved by FormClosing under the same Name
            // overrides those sizes.
            AppHelper.RestoreLayoutFromXml(layoutControlMain, Name);
        }
        /// <summary>
        /// With contracting enabled, the accounts panel takes the footer's height and shows the
        /// retention and advance boxes, and panel widths scale from box widths. With it disabled,
        /// those boxes are hidden and both panels are fixed at 105 high and aligned at the same
        /// top.
        /// </summary>
        private void setLayoutContracting()
        {



            if (_manufacturingInvoice.PurchaseInvoice.InvoiceProperty.ContractingEnable)
            {
                gAccounts.Height = gFooterInfo.Height;
                
                stbContractingRetentionAccount.Visible = true;
                stbContractingAdvanceAccount.Visible = true;
                if (AppHelper.RightToLeft)
                {
                    // For example, a 145-wide credit box gives 145 × 2.35 = 340.75, which
                    // Convert.ToInt32 rounds to 341.
                    gAccounts.Width = Convert.ToInt32(stbAccountCredit.Width * 2.35);
                    cbIsDiscountInclusiveTax.Left = 10;
                }
                else
                {
                    // For example, 145 × 1.85 = 268.25 gives 268.
                    gAccounts.Width = Convert.ToInt32(stbAccountCredit.Width * 1.85);

                    gFooterInfo.Width = Convert.ToInt32(tbInvoiceTotalNet.Width * 2.35);
                    // The footer is right-aligned with a 5% gap. For example, a 129-wide net box
                    // gives a width of 303; on a 1084-wide form, Left = 1084 − (303 + 15.15) =
                    // 765.85, which rounds to 766.
                    gFooterInfo.Left = Convert.ToInt32(Width - (gFooterInfo.Width + gFooterInfo.Width * 0.05));
                }

            }
            else
            {
                
                stbContractingAdvanceAccount.Visible = false;
                stbContractingRetentionAccount.Visible = false;
                cbContractingVat.Visible = false;

                gAccounts.Height = 105;
                gFooterInfo.Height = 105;

                gFooterInfo.Top = gAccounts.Top;
            }

        }

        /// <summary>
        /// Shared by both grids and, through ShownEditor, by their active editors. When an editor
        /// is the sender, the GridView test fails and only the new-entry check runs. For grid
        /// senders, Invoice_KeyDown handles every key first, then the shortcuts below act.
        /// </summary>
        private void gvPurchaseInvoice_KeyDown(object sender, KeyEventArgs e)
        {

            if (_manufacturingInvoice == null)
            {
                newManufacturingInvoice();
            }


            if (sender is GridView view)
            {
                InvoiceVO _invoice=null;
                if (view.Name.Equals(gvPurchaseInvoice.Name))
                {
                    _invoice = _manufacturingInvoice.PurchaseInvoice;
                }
                else if (view.Name.Equals(gvSaleInvoice.Name))
                {
                    _invoice = _manufacturingInvoice.SaleInvoice;
                }
                InvoiceHelper.Invoice_KeyDown(e, ref view, ref _invoice, _fdm, this);

                switch (e.KeyData)
                {
                    case Keys.Control | Keys.D:
                        // Copying needs an open editor. Without one the key does nothing more
                        // here.
                        if (view.ActiveEditor == null) return;
                        AppInvoiceHelper.InvoiceItemCopyRow(ref view);
                        FooterCalculation();
                        return;
                    // Acts on the purchase grid's focused row whichever grid sent the key.
                    // Invoices imported from delivery or goods-receipt notes are left untouched.
                    case Keys.Control | Keys.Delete:
                        if (AppInvoiceHelper.IsImportedFrom_DeliveryNote_GoodsReceiptNote(_manufacturingInvoice.PurchaseInvoice))
                            return;


                        InvoiceItemVO row = (InvoiceItemVO)gvPurchaseInvoice.GetRow(gvPurchaseInvoice.FocusedRowHandle);

                        int purchaseItemRow = row.ItemSequence;

                        // An unsaved purchase row links to sale rows through ItemSequence + 1, the
                        // same offset RowCellStyle uses. For example, an unsaved row with sequence
                        // 2 removes sale rows whose PurchaseItemRow is 3.
                        if (row.Id == Guid.Empty)
                            purchaseItemRow = purchaseItemRow + 1;

                        AppInvoiceHelper.DeleteInvoiceItem(ref gvPurchaseInvoice, _manufacturingInvoice.PurchaseInvoice);

                        if (_manufacturingInvoice.SaleInvoice!=null)
                        {
                            // The filter builds a new list and replaces InvoiceItems, so the sale
                            // grid must be rebound to it.
                            _manufacturingInvoice.SaleInvoice.InvoiceItems = _manufacturingInvoice.SaleInvoice.InvoiceItems.Where(o => o.PurchaseItemRow != purchaseItemRow).ToList();

                            gvSaleInvoice_refreshData();
                        }
                        FooterCalculation();
                        return;
                    case Keys.Control | Keys.Alt | Keys.U:
                        // Users who are not admins fall out of the switch with no effect.
                        if (AppHelper.CurrentUser.UserType != UserVO.UserTypes.Admin)
                        {
                            break;
                        }
                        setReadOnlyInvoice(true);
                        return;
                    case Keys.Enter:
                        if (view.ActiveEditor == null) return;

                        // The typed text becomes AppHelper.Code, or "" when the editor holds
                        // nothing, before the item search runs.
                        if (view.FocusedColumn.Name == "Code" | view.FocusedColumn.Name == "Name")
                        {
                            if (view.EditingValue != null)
                                AppHelper.Code = (view.EditingValue).ToString();
                            else
                                AppHelper.Code = "";

                            itemInsert(view, _invoice);


                        }
                        else if (view.FocusedColumn.Name == "ItemSize")
                        {
                            insertSize();
                            e.Handled = true;
                        }
                        else if (view.FocusedColumn.Name == "Note" || e.KeyCode == Keys.Enter && view.FocusedColumn.Name == "Reference")
                        {
                            InvoiceHelper.getNoteFromTemplate(ref view);

                            BeginInvoke(new MethodInvoker(() => view.ShowEditorByMouse(null)));
                            view.OptionsBehavior.AutoSelectAllInEditor = false;
                        }
                        else if (view.FocusedColumn.Name == "ItemAccount")
                        {
                            // The account is inserted against _purchaseInvoice, whichever grid has
                            // focus.
                            InvoiceHelper.insertAccount(view.FocusedRowHandle, ref view, ref _purchaseInvoice, _fdm);
                            e.Handled = true;
                        }
                        else if (view.FocusedColumn.Name == "Subscriber")
                        {
                            customerInsert();
                            e.Handled = true;
                        }
                        else if (view.FocusedColumn.Name.Equals("Quantity") || view.FocusedColumn.Name.Equals("ItemPrice"))
                        {
                            // Enter on Quantity or ItemPrice moves to the next column, and Handled
                            // stops the grid's own Enter handling.
                            AppInvoiceHelper.movetoNextColumn(ref view);
                            e.Handled = true;
                        }

                        return;
                }
            }
        }
        /// <summary>
        /// On the purchase grid, items are inserted with fixed assets excluded, and the returned
        /// rows drive addManufacturingSaleInvoice to add linked sale rows. On the sale grid, the
        /// new rows are tied to a chosen purchase row. Both paths end by rebinding the sale grid
        /// and recomputing the footer. Errors are shown, not rethrown.
        /// </summary>
        public void itemInsert(GridView gridView, InvoiceVO invoice)
        {
            try
            {
                
                ItemVO.Filters itemFilter = ItemVO.Filters.AllBuyableItems;
                IList<InvoiceItemVO> invoiceItemList = new List<InvoiceItemVO>();
                if (gridView.Name.Equals(gvPurchaseInvoice.Name))
                {
                    itemFilter = ItemVO.Filters.AllExceptFixedAssets;
                    invoiceItemList = AppInvoiceHelper.InsertItem(ref gridView, ref invoice, ref insertItemSerialNumber, gridView.FocusedRowHandle,
                    _itemPrice, _itemQuantity, secondaryUnit, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, _fdm, filter: itemFilter);

                    // Counts only sale rows that hold an item, which excludes a blank trailing
                    // row, and passes that count to the sale-row helper.
                    int count = ((IList<InvoiceItemVO>)gvSaleInvoice.DataSource).Where(o => o.Item != null).Count();

                    AccountsProj.Common.InvoiceHelper.addManufacturingSaleInvoice(ref gvSaleInvoice, ref invoice, ref insertItemSerialNumber, count, _itemPrice, _itemQuantity, secondaryUnit, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, _fdm, false, true, null, InvoiceItemVO.RowRefKinds.None, itemFilter, invoiceItemList, ref _manufacturingInvoice);

                }
                if (gridView.Name.Equals(gvSaleInvoice.Name))
                {
                    insertItemToSaleInvoice(ref gridView, ref invoice);
                }

                gvSaleInvoice_refreshData();

                FooterCalculation();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        /// <summary>
        /// Picks the purchase row that the new sale rows will belong to. With more than one filled
        /// purchase row a tile picker opens; with exactly one, that row is used. With none,
        /// inItems[0] throws, and itemInsert shows the error.
        /// </summary>
        private void insertItemToSaleInvoice(ref GridView gridView, ref InvoiceVO invoice)
        {
            IList<InvoiceItemVO> inItems = ((IList<InvoiceItemVO>)gvPurchaseInvoice.DataSource).Where(o => o.Item != null).ToList();

            InvoiceItemVO invoiceItem = null;
            if (inItems.Count > 1)
            {
                foreach (var item in inItems)
                {
                    // Code and names are copied from each row's Item so the tile picker has them
                    // to show.
                    item.Code = item.Item.Code;
                    item.LocalName = item.Item.LocalName;
                    item.EnglishName = item.Item.EnglishName;

                }
                using (frmAppSelectTile frmAppItemsKiosk = new frmAppSelectTile { InvoiceItemList = inItems })
                {
                    frmAppItemsKiosk.Show(frmAppSelectTile.EntityKind.AssembleList);
                    invoiceItem = frmAppItemsKiosk.invoiceItem;
                }

                // No choice from the picker means no sale rows are inserted.
                if (invoiceItem == null)
                {
                    AppHelper.ShowMessage("Please add manufacturing item first.");
                    return;
                }
            }
            else
            {
                invoiceItem = inItems[0];
            }

            IList<InvoiceItemVO> invoiceItemList = AppInvoiceHelper.InsertItem(ref gridView, ref invoice, ref insertItemSerialNumber, gridView.FocusedRowHandle,
              _itemPrice, _itemQuantity, secondaryUnit, _mainStore, _taxDefualt, _isTaxable, _invoiceSettings, _fdm);

            // Links the inserted sale rows to the chosen purchase row within the entry.
            AccountsProj.Common.InvoiceHelper.bindSaleItemsToPurfchaseInvoice(invoiceItem, invoiceItemList, ref _manufacturingInvoice);
        }
        /// <summary>
        /// Rebinds rather than only refreshing, because deletion and the helpers may replace
        /// SaleInvoice.InvoiceItems with a new list.
        /// </summary>
        private void gvSaleInvoice_refreshData()
        {
            gcSaleInvoice.DataSource = _manufacturingInvoice.SaleInvoice.InvoiceItems;
            gvSaleInvoice.RefreshData();
        }
        /// <summary>
        /// The default argument is false. The Ctrl+Alt+U shortcut passes true.
        /// </summary>
        private void setReadOnlyInvoice(bool isEnabled = false)
        {
            AppInvoiceHelper.SetInvoiceReadOnly(ref gvPurchaseInvoice, ref tsManufacturingInvoice, ref panelControl1, ref tbInvoiceDiscount, isEnabled);
        }
        private void insertSize()
        {
            AppInvoiceHelper.InsertSize(ref gvPurchaseInvoice);
        }
        private void customerInsert()
        {
            InvoiceHelper.CustomerInsert(ref gvPurchaseInvoice);
        }

        /// <summary>
        /// Runs for both grids. It does nothing until an entry exists.
        /// </summary>
        private void gvPurchaseInvoice_ShownEditor(object sender, EventArgs e)
        {
            if (_manufacturingInvoice == null)
            {
                return;
            }

            if (sender is GridView view)
            {
                InvoiceVO _invoice = null;
                if (view.Name.Equals(gvPurchaseInvoice.Name))
                {
                    _invoice = _manufacturingInvoice.PurchaseInvoice;
                }
                else if (view.Name.Equals(gvSaleInvoice.Name))
                {
                    _invoice = _manufacturingInvoice.SaleInvoice;
                }
                // The KeyDown handler is removed before it is added, so an editor shown again keeps
                // one subscription and the handler runs once.
                view.ActiveEditor.KeyDown -= gvPurchaseInvoice_KeyDown;
                view.ActiveEditor.KeyDown += gvPurchaseInvoice_KeyDown;

                InvoiceHelper.gridViewInvoice_ShownEditor(sender, e, ref _invoice, _fdm, ref stbBranch, ref expiryDateLookUp);
            }
        }

        /// <summary>
        /// The button name picks the action. Save closes the edits, persists, then starts a new
        /// entry; if saving fails, the toolbar that PersistInvoice disabled is enabled again.
        /// Navigation replaces the entry and rebinds. Delete shows the server's message and closes
        /// the form.
        /// </summary>
        private async void tsManufacturingInvoice_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnNew":
                        newManufacturingInvoice();
                        break;
                    case "btnSave":
                        try
                        {
                            endEdit();
                            await PersistInvoice();
                            newManufacturingInvoice();

                        }
                        catch (Exception ex)
                        {
                            tsManufacturingInvoice.Enabled = true;
                            AppHelper.ShowException(ex);
                        }
                        break;
                    case "btnDelete":
                        if (_manufacturingInvoice == null)
                            break;
                        try
                        {
                            string msg =  _fdm.DeleteManufacturingInvoice(_manufacturingInvoice);
                            AppHelper.ShowMessage(this, msg);

                            Close();
                        }
                        catch (Exception ex)
                        {
                            AppHelper.ShowException(this, ex);
                        }

                        break;
                    case "btnPrintDefault":
                        // Binds only rows with an item, so the blank row is left out of the print,
                        // then sets up the grid's new row again.
                        gcPurchaseInvoice.DataSource = ((IList<InvoiceItemVO>)gvPurchaseInvoice.DataSource).Where(o => o.Item != null).ToList();

                        AppHelper.ShowPrintDefault(gcPurchaseInvoice);
                        AppInvoiceHelper.gridViewInvoiceAddNewRow(ref gvPurchaseInvoice);
                        break;
                    case "btnNext":
                        if (_manufacturingInvoice == null)
                            break;

                        _manufacturingInvoice = _fdm.GetNext(_manufacturingInvoice);
                        beginEdit();
                        break;
                    case "btnFirst":
                        if (_manufacturingInvoice == null)
                            break;
                        _manufacturingInvoice = _fdm.GetFirst(_manufacturingInvoice);
                        beginEdit();
                        break;
                    case "btnPrevious":
                        if (_manufacturingInvoice == null)
                            break;
                        _manufacturingInvoice = _fdm.GetPrevious(_manufacturingInvoice);
                        beginEdit();
                        break;
                    case "btnLast":
                        if (_manufacturingInvoice == null)
                            break;
                        _manufacturingInvoice = _fdm.GetLast(_manufacturingInvoice);
                        beginEdit();
                        break;
                    case "btnExit":
                        Close();
                        break;

                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
        /// <summary>
        /// Clearing the id makes init_ManufacturingInvoice build a fresh entry before beginEdit
        /// rebinds.
        /// </summary>
        private void newManufacturingInvoice()
        {
            _manufacturingInvoiceId = Guid.Empty;
            init_ManufacturingInvoice();
            _isNew = true;
            beginEdit();
        }
        /// <summary>
        /// Editors are closed first so pending cell edits reach the rows before totals are summed.
        /// Header values are copied onto the purchase invoice; the sale invoice gets only the date.
        /// A currency box with no selection, or an equivalent or net text that is not a number,
        /// throws here, and the Save handler shows the error.
        /// </summary>
        private void endEdit()
        {
            gvPurchaseInvoice.CloseEditor();
            gvSaleInvoice.CloseEditor();

            _manufacturingInvoice.PurchaseInvoice.Code = tbInvoiceCode.Text;
            _manufacturingInvoice.PurchaseInvoice.Currency = (CurrencyVO)cbCurrency.Items[cbCurrency.SelectedIndex];
            _manufacturingInvoice.PurchaseInvoice.Type = (InvoiceVO.InvoiceTypes)cbType.SelectedValue;
            _manufacturingInvoice.PurchaseInvoice.BookNumber = tbBookNumber.Text;
            _manufacturingInvoice.PurchaseInvoice.ClientName = stbCustomer.Text;
            _manufacturingInvoice.PurchaseInvoice.Document = tbDocument.Text;
            _manufacturingInvoice.PurchaseInvoice.InvoiceDate = dtInvoiceDate.Value;
            _manufacturingInvoice.SaleInvoice.InvoiceDate = dtInvoiceDate.Value;
            _manufacturingInvoice.PurchaseInvoice.DueDate = dtDueDate.Value;
            _manufacturingInvoice.PurchaseInvoice.Note = tbNote.Text;
            _manufacturingInvoice.PurchaseInvoice.SpecialNumber = tbSpecialNumber.Text;
            _manufacturingInvoice.PurchaseInvoice.CurrencyEquivalent = Convert.ToDecimal(tbCurrencyEquivalent.Text);
            // The purchase total is the sum of every bound row's Total, taken after the editors
            // have been closed.
            _manufacturingInvoice.PurchaseInvoice.InvoiceTotal = _manufacturingInvoice.PurchaseInvoice.InvoiceItems.Sum(o => o.Total);
            _manufacturingInvoice.PurchaseInvoice.DiscountedMoney = totalDiscount;
            _manufacturingInvoice.PurchaseInvoice.InvoiceTotalNet = Convert.ToDecimal(tbInvoiceTotalNet.Text);
           
            // An empty box clears the reference. A non-empty box keeps whatever its selection
            // handler stored.
            if (string.IsNullOrEmpty(stbCostCenter.Text)) _manufacturingInvoice.PurchaseInvoice.CostCenter = null;
            if (stbShippingAddress.Text.Equals(string.Empty)) _manufacturingInvoice.PurchaseInvoice.ShippingAddress = null;
            if (string.IsNullOrEmpty(stbRepresentative.Text)) _manufacturingInvoice.PurchaseInvoice.Representative = null;
            if (string.IsNullOrEmpty(stbContractingAdvanceAccount.Text)) _manufacturingInvoice.PurchaseInvoice.AccountAdvance = null;

            if (string.IsNullOrEmpty(stbContractingRetentionAccount.Text)) _manufacturingInvoice.PurchaseInvoice.AccountRetention = null;

        }
        /// <summary>
        /// The toolbar is disabled while Persist runs on a pool thread. Awaiting resumes on the UI
        /// thread, so re-enabling the toolbar and showing the message happen on that thread. If
        /// Persist throws, the exception surfaces at the await before re-enabling, and the caller
        /// re-enables the toolbar.
        /// </summary>
        private async Task PersistInvoice()
        {
            tsManufacturingInvoice.Enabled = false;
            string msg = "";

            await Task.Run(() => msg = _fdm.Persist(_manufacturingInvoice));

            tsManufacturingInvoice.Enabled = true;

            AppHelper.ShowMessage(msg);
        }

        private void gvPurchaseInvoice_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles, which are not data rows, are ignored.
            if (e.FocusedRowHandle < 0)
                return;

            getPurchaseFocuedItem();

        }
        private void getPurchaseFocuedItem()
        {
            _purchaseInvoiceItem = (InvoiceItemVO)gvPurchaseInvoice.GetRow(gvPurchaseInvoice.FocusedRowHandle);
            // Repainting the sale grid makes RowCellStyle highlight the rows of the newly focused
            // purchase row.
            gvSaleInvoice.RefreshData();
        }
        private void gvPurchaseInvoice_Click(object sender, EventArgs e)
        {
            getPurchaseFocuedItem();
        }

        private void gvSaleInvoice_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0)
                return;

            InvoiceItemVO saleInvoiceItem = (InvoiceItemVO)gvSaleInvoice.GetRow(e.RowHandle);


            // Saved sale rows match ItemSequence, and unsaved ones match ItemSequence + 1. For
            // example, with focused sequence 4, a saved row with PurchaseItemRow 4 and an unsaved
            // row with 5 are both highlighted.
            if (!saleInvoiceItem.Id.Equals(Guid.Empty) && saleInvoiceItem.PurchaseItemRow == _purchaseInvoiceItem.ItemSequence)
            {
                e.Appearance.BackColor = Color.LightGoldenrodYellow;
                return;
            }
            if (saleInvoiceItem.Id.Equals(Guid.Empty) && saleInvoiceItem.PurchaseItemRow == _purchaseInvoiceItem.ItemSequence + 1)
            {
                e.Appearance.BackColor = Color.LightGoldenrodYellow;
                return;
            }

            e.Appearance.BackColor = _defualtBackGroundColor;
        }

        private void gvPurchaseInvoice_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {
                InvoiceVO invoice = _manufacturingInvoice.PurchaseInvoice;
                // The helper receives the whole entry, so it may change sale rows; the sale grid
                // is rebound and the footer recomputed afterwards.
                InvoiceHelper.gridViewInvoice_CellValueChanged(e, ref invoice, ref gvPurchaseInvoice, _fdm, _invoiceSettings, _taxDefualt, _isTaxable, _mainStore, null, _manufacturingInvoice);

                gvSaleInvoice_refreshData();
                FooterCalculation();

            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }
        private void frmManufacturingInvoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved under the form's Name, the same key controlsLayout restores from.
            AppHelper.SaveLayoutToXml(layoutControlMain, Name);

        }
        private void gvSaleInvoice_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            try
            {

                var fieldName = e.Column.Name;
                // Only price, gross, quantity and tax edits roll up into the purchase row. Other
                // columns only refresh the footer.
                if (fieldName == "ItemPrice" || fieldName == "TotalGross" || fieldName == "Quantity" || fieldName == "PercentageTax")
                {
                    InvoiceItemVO saleInvoiceItem = (InvoiceItemVO)gvSaleInvoice.GetRow(e.RowHandle);

                    // Sums TotalGross over filled sale rows sharing the edited row's
                    // PurchaseItemRow. For example, rows of 30 and 20 set the linked purchase
                    // ItemPrice to 50.
                    decimal invoiceDetailPrice = ((IList<InvoiceItemVO>)gvSaleInvoice.DataSource).ToList().Where(o =>
                    o.Item != null && o.PurchaseItemRow == saleInvoiceItem.PurchaseItemRow).Sum(o => o.TotalGross);


                    InvoiceItemVO purchaseInvoiceItem = null;
                    AppInvoiceHelper.getPurchaseInvoiceItem_By_SaleInvoice(saleInvoiceItem, gvPurchaseInvoice, ref purchaseInvoiceItem);

                    if (purchaseInvoiceItem != null)
                    {
                        purchaseInvoiceItem.ItemPrice = invoiceDetailPrice;
                        gvPurchaseInvoice.RefreshData();
                    }



                }
                FooterCalculation();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }
        }

        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            // A cancelled selection returns null and leaves the box and the invoice unchanged. The
            // other selection handlers below follow the same pattern.
            CustomerSupplierVO customer = (sender as WinSelectionTextbox).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Customer) as CustomerSupplierVO;
            if (customer != null)
            {
                stbCustomer.Text = customer.Name;
                stbCustomer.Tag = customer;
                _manufacturingInvoice.PurchaseInvoice.CustomerSupplier = customer;
            }
        }
        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            CostCenterVO costCenter = (sender as WinSelectionTextbox).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.CostCenter) as CostCenterVO;
            if (costCenter != null)
            {
                stbCostCenter.Text = costCenter.Name;
                stbCostCenter.Tag = costCenter;
                _manufacturingInvoice.PurchaseInvoice.CostCenter = costCenter;
            }
        }
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            BranchVO branch = (sender as WinSelectionTextbox).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Branch) as BranchVO;
            if (branch != null)
            {
                stbBranch.Text = branch.Name;
                stbBranch.Tag = branch;
                _manufacturingInvoice.PurchaseInvoice.Branch = branch;
            }
        }
        private void stbShippingAddress_SelectClick(object sender, EventArgs e)
        {
            // A customer with a contact list is required. The picker's customer and contact are
            // both written back, but the box text changes only when a contact is returned.
            if (_manufacturingInvoice.PurchaseInvoice is null || _manufacturingInvoice.PurchaseInvoice.CustomerSupplier is null ||
                _manufacturingInvoice.PurchaseInvoice.CustomerSupplier.ContactList is null)
                return;

            AccountsProj.Common.frmContactSelect frmContact = new frmContactSelect();
            frmContact.ShowContactListForCustomer(_manufacturingInvoice.PurchaseInvoice.CustomerSupplier, stbShippingAddress.Text);
            _manufacturingInvoice.PurchaseInvoice.CustomerSupplier = frmContact.CustomerSupplier;
            _manufacturingInvoice.PurchaseInvoice.ShippingAddress = frmContact.Contact;

            if (_manufacturingInvoice.PurchaseInvoice.ShippingAddress is null)
                return;

            stbShippingAddress.Text = _manufacturingInvoice.PurchaseInvoice.ShippingAddress.Name;
        }
        private void stbRepresentative_SelectClick(object sender, EventArgs e)
        {
            RepresentativeVO representative = (sender as WinSelectionTextbox).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Representative) as RepresentativeVO;
            if (representative != null)
            {
                stbRepresentative.Text = representative.Name;
                stbRepresentative.Tag = representative;
                _manufacturingInvoice.PurchaseInvoice.Representative = representative;
            }
        }
      
      
        private void stbFollowUp_SelectClick(object sender, EventArgs e)
        {
            ShowFormDialog<frmVoucherFollowup>(_manufacturingInvoice.PurchaseInvoice, false);

            if (_manufacturingInvoice.PurchaseInvoice.Followups != null && _manufacturingInvoice.PurchaseInvoice.Followups.Count > 0)
            {
                // Shows the status of the last followup in the list.
                stbFollowUp.Text = _manufacturingInvoice.PurchaseInvoice.Followups[_manufacturingInvoice.PurchaseInvoice.Followups.Count - 1].Status.ToString();
            }
        }
        private void stbAccountDebit_SelectClick(object sender, EventArgs e)
        {
            AccountVO account = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (account != null)
            {
                stbAccountDebit.Text = account.Name;
                stbAccountDebit.Tag = account;
                _manufacturingInvoice.PurchaseInvoice.AccountDebit = account;
            }
        }
        private void stbAccountCredit_SelectClick(object sender, EventArgs e)
        {
            AccountVO account = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (account != null)
            {
                stbAccountCredit.Text = account.Name;
                stbAccountCredit.Tag = account;
                _manufacturingInvoice.PurchaseInvoice.AccountCredit = account;
            }
        }
        private void stbDiscountAcc_SelectClick(object sender, EventArgs e)
        {
            AccountVO account = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (account != null)
            {
                stbDiscountAcc.Text = account.Name;
                stbDiscountAcc.Tag = account;
                _manufacturingInvoice.PurchaseInvoice.AccountDiscount = account;
            }
        }
        private void stbContractingRetentionAccount_SelectClick(object sender, EventArgs e)
        {
            AccountVO account = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (account != null)
            {
                stbContractingRetentionAccount.Text = account.Name;
                stbContractingRetentionAccount.Tag = account;
                _manufacturingInvoice.PurchaseInvoice.AccountRetention = account;
            }
        }
        private void stbContractingAdvanceAccount_SelectClick(object sender, EventArgs e)
        {
            AccountVO account = (sender as WinSelectionTextbox).ShowEntitySelect(frmServerSelect.Kinds.Account) as AccountVO;
            if (account != null)
            {
                stbContractingAdvanceAccount.Text = account.Name;
                stbContractingAdvanceAccount.Tag = account;
                _manufacturingInvoice.PurchaseInvoice.AccountAdvance = account;
            }
        }

     
        /// <summary>
        /// Stores the launch settings into fields, then opens the form, whose Load reads them. The
        /// default Guid is Guid.Empty, so a call without arguments starts a new entry.
        /// </summary>
        public void ManufacturingInvoiceShow(Guid manufacturingInvoiceId = new Guid(), Guid invoiceId = new Guid(), bool isDialog = false, OrderVO.OrderTypes? orderType = null,
            bool ignoreSpecialOfferConfig = false, bool loadFormForControlsOnly = false, bool closeAfterSave = false, IList<InvoiceItemVO> invoiceItems = null, InvoiceVO returnInvoiceFrom = null,
            BranchVO branch = null)
        {
            _manufacturingInvoiceId = manufacturingInvoiceId;
            _invoiceId = invoiceId;
            _closeAfterSave = closeAfterSave;
            _loadFormForControlsOnly = loadFormForControlsOnly;
            _branch = branch;
            OpenForm(this, isDialog, true, false, false, null, true);
        }
    }
}
