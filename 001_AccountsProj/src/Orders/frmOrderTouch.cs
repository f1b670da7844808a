/*
 * Runs a touch-screen order entry form. On load it hooks the on-screen keypad and builds the order
 * grid. It then loads or creates the order, fills the header, binds the order items (converting
 * invoice items when the order has none), computes the footer totals, binds the group tiles and
 * restores the saved layouts. Each keypad press becomes an edit of the focused order-grid cell:
 * the Code column builds up a typed item code in a field, while other editable columns are rebuilt
 * from the cell's current text. Fields such as _order, _orderProperty, _mainStore and
 * _invoiceSettings are shared state filled during load, so _order must exist before anything reads
 * its OrderProperty, including the tile builders that size tiles from it.
 */
using AccountsProj.Store;
using AppServer;
using AppServer.AppCode;
using AppServer.DisplayScreen;
using Data;
using Data.VO.Accounts;
using Data.VO.Settings;
using Data.VO.Store;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Tile;
using FDM;
using FDM.Store;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AppServer.BaseForm;

namespace AccountsProj.Orders
{
    public partial class frmOrderTouch : AppFormBase
    {
        /// <summary>
        /// When true, the next keypad press discards the focused cell's current text and starts
        /// from "0". The keypad handler clears it after that one press, including an Enter press.
        /// </summary>
        private bool _isFirstCellFocused;
        /// <summary>
        /// True only right after the "." key. It stops a "0.0" value from being reset as zero and
        /// lets the next digit replace the ".0" placeholder.
        /// </summary>
        private bool _isPointPending;
        /// <summary>
        /// The order being edited. OrderProperty() loads it by id, creates it new or keeps it, and
        /// its OrderItems list is the order grid's data source.
        /// </summary>
        OrderVO _order;
        string msg = "";
        StoreVO _mainStore;
        IList<StoreVO> _groups;
        IList<ItemVO> _items;
        TaxVO _taxDefualt;
        FloorPlanVO _floorPlan;
        OrderFDM _fdm = new OrderFDM();
        InvoiceSettingsVO _invoiceSettings;
        /// <summary>
        /// When set and the order holds no item with an Item, beginEdit_OrderDataSource converts
        /// this invoice's items into order items.
        /// </summary>
        InvoiceVO _invoice = null;
        /// <summary>
        /// Copied into _order.Category every time the order items are bound to the grid.
        /// </summary>
        InvoiceVO.Categories _category;
        RepositoryItemLookUpEdit unitLookUp = new RepositoryItemLookUpEdit();
        RepositoryItemLookUpEdit storeLookUp = new RepositoryItemLookUpEdit();
        RepositoryItemLookUpEdit CostCenterLookUp = new RepositoryItemLookUpEdit();
        RepositoryItemLookUpEdit TaxLookUp = new RepositoryItemLookUpEdit();
        RepositoryItemLookUpEdit colorLookUp = new RepositoryItemLookUpEdit();
        RepositoryItemPictureEdit photoEditor = new RepositoryItemPictureEdit();

        /// <summary>
        /// Characters typed on the keypad while the Code column has focus. They persist across
        /// presses: "C" in any column other than price and quantity empties them, and "Back" trims
        /// them only when the cell text is one character or less.
        /// </summary>
        string _itemCode;
        bool _isTaxable = true;
        AppServer.DisplayScreen.ConfigDisplayScreen configDisplayScreen = AppServer.DisplayScreen.ConfigDisplayScreen.GetConfigDisplayScreen();
        AppServer.DisplayScreen.Vfd vfd = new AppServer.DisplayScreen.Vfd();
        ItemAttributeVO secondaryUnit = null;
        /// <summary>
        /// When non-empty and no _order is present, OrderProperty() loads this order instead of
        /// creating a new one.
        /// </summary>
        System.Guid _orderId = System.Guid.Empty;
        public OrderPropertiesVO _orderProperty { get; set; }
        /// <summary>
        /// Shared by both tile builders. createGroupGrid adds the current instance to the group
        /// template, and createItemGrid replaces the field with a new instance before it builds the
        /// item template.
        /// </summary>
        DevExpress.XtraGrid.Views.Tile.TileViewItemElement PhotoElement = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
        decimal _itemPrice;
        decimal _itemQuantity = 1;
        bool isStillCalculating = false;
        decimal totalDiscount = 0;
        FloorPlanVO.Statuses statusBeforSaving;

        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraGrid.GridControl gcOrder;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrder;
        private DevExpress.XtraGrid.GridControl gcGroup;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraLayout.LayoutControl layoutControlHeader;
        private DevExpress.XtraEditors.TextEdit tbOrderTotalNet;
        private DevExpress.XtraEditors.TextEdit tbDiscount;
        private DevExpress.XtraEditors.TextEdit tbOrderTaxTotal;
        private DevExpress.XtraEditors.TextEdit tbTotalGross;
        private DevExpress.XtraEditors.TextEdit tbClientPhone;
        private DevExpress.XtraEditors.TextEdit stbCustomer;
        private DevExpress.XtraEditors.TextEdit tbCode;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemClientPhone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrderTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTaxTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDiscount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemOrderNet;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutFooter;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private NumericKeyPad.ucTouchScreen ucTouchScreen1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBody;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridOrder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGridItems;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFooter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemKeyBoard;
        private DevExpress.XtraLayout.LayoutControl layoutControlBody;
        private System.Windows.Forms.TableLayoutPanel tableLayoutTotal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTotal;
        private WinControls.WinTextBox tbTotalNet;
        private System.Windows.Forms.TableLayoutPanel tableLayoutCustomer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.SimpleButton btnCustomer;
        private WinControls.WinDateTime dtOrderDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Views.Tile.TileView tileViewGroup;
        private DevExpress.XtraGrid.Views.Tile.TileView tileViewItem;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Keypad;
        private DevExpress.XtraEditors.SimpleButton btnDiscount;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton btnVoidSelectedItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton btnRowUp;
        private DevExpress.XtraEditors.SimpleButton btnRowDown;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton btnPriceSelection;
        private DevExpress.XtraEditors.SimpleButton btnQuantity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem5;
        private DevExpress.XtraEditors.SimpleButton btnOrderType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton btnConvertToInvoice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SearchControl searchControl;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.SimpleButton btnRepresentative;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;

        public frmOrderTouch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The steps run in order: the keypad handler is attached first, and the order grid is
        /// built before beginEdit binds _order.OrderItems to it. loadFormProperty and controlLayout
        /// run after beginEdit because they read _order.OrderProperty. An exception is shown to the
        /// user, and the remaining steps are skipped.
        /// </summary>
        private void frmPointOfSaleTouch_Load(object sender, EventArgs e)
        {
            try
            {
                ucTouchScreen1.OnUserControlButtonClicked += UcTouchScreen1_OnUserControlButtonClicked;
                CraeteOrderGrid();
                beginEdit();
                loadFormProperty();
                controlLayout();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(ex);
            }



        }

        /// <summary>
        /// Needs _order to be set. Maximizes the form when the order properties ask for full
        /// screen, applies the grid settings and then caches the invoice settings in
        /// _invoiceSettings.
        /// </summary>
        private void loadFormProperty()
        {
            if (_order.OrderProperty.IsFullScreen)
            {
                new AppServer.BaseForm.FormState().Maximize(this);
            }
            setGridProperty();
            _invoiceSettings = _fdm.GetInvoiceSettings();
        }

        /// <summary>
        /// Turns one keypad press into a new editing value for the focused order-grid cell. Presses
        /// are ignored while Name, Unit, ItemColor, ItemSize or Total has focus. When no column has
        /// focus, focusedColumn stays empty and the press is still applied.
        /// </summary>
        private void UcTouchScreen1_OnUserControlButtonClicked(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            string focusedColumn = "";
            if (gvOrder.FocusedColumn != null)
            {
                focusedColumn = gvOrder.FocusedColumn.Name;

                if (focusedColumn == "Name" || focusedColumn == "Unit" || focusedColumn == "ItemColor" || focusedColumn == "ItemSize" || focusedColumn == "Total")
                {
                    return;
                }
            }
            string currentValue = "";
            if (gvOrder.FocusedValue != null)
            {
                // A zero cell, or the first keypress after a cell takes focus, starts from "0", so
                // the new digit replaces the old value instead of being appended to it. The flag
                // is cleared at once, so only that first key restarts the value. A "0.0" just made
                // by the "." button is kept, so 0 . 5 gives 0.5.
                decimal focusedNumber;
                if ((!_isPointPending && decimal.TryParse(gvOrder.FocusedValue.ToString(), out focusedNumber) && focusedNumber == 0) || _isFirstCellFocused)
                {
                    currentValue = "0";
                }
                else
                {
                    currentValue = gvOrder.FocusedValue.ToString();
                }
                _isFirstCellFocused = false;
            }
            // Enter goes to the grid's Enter handling and returns before _isPointPending is
            // updated or the editor is opened. _isFirstCellFocused has already been cleared above.
            if (button.Text == "Enter")
            {
                gvOrderEnterKeyEvent(new System.Windows.Forms.KeyEventArgs(Keys.Enter));
                return;
            }
            // Trims the last character of the cell text when it is longer than one character, for
            // example "12.5" becomes "12.". Otherwise it trims the stored item code when there is
            // one, and failing that it resets the value to "0".
            if (button.Text == "Back")
            {
                if (currentValue.ToString().Length > 1)
                {
                    currentValue = currentValue.Substring(0, currentValue.Length - 1);
                }
                else if (_itemCode?.Length > 0)
                {
                    _itemCode = _itemCode.Substring(0, _itemCode.Length - 1);
                }
                else
                {
                    currentValue = "0";
                }
            }
            else if (button.Text == "C")
            {
                if (focusedColumn == "ItemPrice" || focusedColumn == "Quantity")
                {
                    currentValue = "0";
                }
                else
                {
                    _itemCode = currentValue = "";
                }
            }
            else if (button.Text == ".")
            {
                currentValue += ".0";
            }
            else
            {
                // Turns the ".0" placeholder of the "." button pressed just before back into "."
                // before appending the digit. For example, "12" then "." then 5 becomes "12.5",
                // while a zero typed after the point stays: "12.0" followed by 5 becomes "12.05".
                if (_isPointPending && currentValue.EndsWith(".0", StringComparison.Ordinal))
                {
                    currentValue = currentValue.Substring(0, currentValue.Length - 1);
                }
                currentValue += button.Text;
            }
            // Set only when this press was ".". Any other key clears it, so the placeholder
            // replacement in the digit branch applies only to the press right after the point.
            _isPointPending = button.Text == ".";
            // Opens the cell's in-place editor before EditingValue is assigned below.
            gvOrder.ShowEditor();



            // In the Code column, currentValue is appended to _itemCode itself and the combined
            // text becomes the editing value, so the stored code grows across presses. Other
            // columns receive currentValue directly.
            if (focusedColumn == "Code")
            {
                gvOrder.EditingValue = _itemCode += currentValue;
                return;
            }
            gvOrder.EditingValue = currentValue;
        }
        /// <summary>
        /// OrderProperty must run first because every later step reads _order. Items are bound and
        /// a new row is appended before FooterCalculation totals them, and hidden invoice items are
        /// moved to the bottom last, once the grid holds every row. Errors are shown with this form
        /// as owner.
        /// </summary>
        private void beginEdit()
        {
            try
            {
                OrderProperty();

                headerBeginEdit();

                beginEdit_OrderDataSource();

                gridViewOrderAddNewRow();

                FooterCalculation();

                loadGroups();

                AppOrderHelper.MoveHiddenInvoiceItemsToBottom(ref gvOrder);
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        /// <summary>
        /// Counts the order items that carry an Item. When there are none and an invoice is
        /// attached, the invoice items are converted into the order and the header and credit
        /// customer account are refreshed. _order is passed by ref, so the conversion can replace
        /// it.
        /// </summary>
        private void beginEdit_OrderDataSource()
        {
            int count = 0;
            if (_order != null)
            {
                count = _order.OrderItems.Count(o => o.Item != null);
            }
            if (count == 0 && _invoice != null)
            {
                OrderHelper.ConvertInvoiceItems_To_OrderItems(ref _order, _invoice);
                headerBeginEdit();
                setCreditCustomerAccount();
            }
            // Runs on both paths, so the grid is bound to the OrderItems of whatever _order holds
            // after any conversion.
            _order.Category = _category;
            gcOrder.DataSource = _order.OrderItems;

        }

        /// <summary>
        /// Restores three saved layouts. The body layout is keyed by the form Name alone, and the
        /// keypad and header layouts by Name plus "_" plus the control's own name.
        /// </summary>
        private void controlLayout()
        {
            AppHelper.RestoreLayoutFromXml(layoutControlBody, Name);
            AppHelper.RestoreLayoutFromXml(layoutControl_Keypad, Name + "_" + layoutControl_Keypad.Name);
            AppHelper.RestoreLayoutFromXml(layoutControlHeader, Name + "_" + layoutControlHeader.Name);


            // A locked layout hides all five splitters and turns off customization. The unlocked
            // branch only shows the splitters again and leaves the customization flags as they
            // are.
            if (_order.OrderProperty.IsLayoutLocked)
            {
                splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                splitterItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControl_Keypad.AllowCustomization = false;
                layoutControlBody.AllowCustomization = false;
                layoutControlGroup1.AllowCustomizeChildren = false;
                layoutControlGroupHeader.AllowCustomizeChildren = false;
                layoutControlHeader.AllowCustomization = false;
            }
            else
            {
                splitterItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                splitterItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                splitterItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                splitterItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                splitterItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Fetches the group-kind stores with an empty second argument and puts an "All" entry with
        /// an empty Code at index 0, so it is the first tile. It then binds the list and builds the
        /// group tile template.
        /// </summary>
        private void loadGroups()
        {
            _groups = _fdm.GetStoreAll(StoreVO.Kinds.Group, "");
            _groups.Insert(0, new StoreVO() { LocalName = "الكل", EnglishName = "All", Code = "" });
            gcGroup.DataSource = _groups;
            createGroupGrid();
        }

        /// <summary>
        /// There are three cases. With no order but a non-empty _orderId, that order is loaded.
        /// With no order, an order whose Id is empty, or one without properties, a new order is
        /// created from _orderProperty. Otherwise the existing _order is kept. For example, an
        /// _order with an empty Id is replaced by a fresh one. Afterwards _orderProperty is synced
        /// to the order's properties.
        /// </summary>
        private void OrderProperty()
        {
            if (_order == null && _orderId != Guid.Empty)
            {
                _order = _fdm.GetOrderById(_orderId);
            }
            else if (_order == null || _order.Id == Guid.Empty || _order.OrderProperty == null)
            {
                _order = _fdm.GetNewOrder(this._orderProperty);
            }
            _order.Branch = _order.OrderProperty.Branch;
            // A new order's title shows the current user, and a saved order's title shows the user
            // who last edited it.
            if (_order.Id == Guid.Empty)
            {
                this.Text = _order.OrderProperty.Name + " // " + AppHelper.CurrentUser.Name;
            }
            else
            {
                this.Text = _order.OrderProperty.Name + " // " + _order.UserEdited.Name;
            }

            // Uses the store from the order properties when one is set, and the main store from
            // the data layer otherwise.
            if (_order.OrderProperty.Store != null)
            {
                _mainStore = _order.OrderProperty.Store;
            }
            else
            {
                _mainStore = _fdm.GetmainStore();
            }
            _orderProperty = _order.OrderProperty;
        }

        /// <summary>
        /// Relies on _orderProperty being set by OrderProperty(). The customer box shows "Code :
        /// Name" when a customer is linked and the free-text ClientName otherwise. The phone
        /// prefers ClientPhone and falls back to the customer's cell phone. It also writes the
        /// currency, the client account and, when a floor plan is set, the floor level name back
        /// into _order.
        /// </summary>
        private void headerBeginEdit()
        {
            tbCode.Text = _order.Code;
            dtOrderDate.Text = _order.OrderDate.ToString();
            stbCustomer.Text = _order.CustomerSupplier != null ? _order.CustomerSupplier.Code + " : " + _order.CustomerSupplier.Name : _order.ClientName;
            if (string.IsNullOrEmpty(_order.ClientPhone))
            {
                tbClientPhone.Text = _order.CustomerSupplier?.CellPhone;
            }
            else
            {

                tbClientPhone.Text = _order.ClientPhone;
            }

            btnOrderType.Text = _order.OrderTypeDescrption;
            _order.Currency = _orderProperty.Currency;
            _order.AccountClient = _order.OrderProperty?.AccountClient;
            btnRepresentative.Text = _order.Representative?.Name;
            if (_floorPlan != null)
            {
                _order.Document = _floorPlan.FloorLevel?.Name;
            }
        }

        /// <summary>
        /// Builds the group tile template from centered, wrapping name text plus the shared photo
        /// element, which is stretched to the tile size.
        /// </summary>
        private void createGroupGrid()
        {



            // Create and customize a tile element.
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement nameElement = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement
            {
                Column = tileViewGroup.Columns["Name"],
                MaxWidth = 100,
            };
            nameElement.Appearance.Normal.FontStyleDelta = FontStyle.Regular;
            nameElement.Appearance.Normal.ForeColor = Color.Black;
            nameElement.Appearance.Normal.FontSizeDelta = 5;
            nameElement.Appearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            nameElement.Appearance.Normal.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            nameElement.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            nameElement.Appearance.Normal.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.Show;
            nameElement.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

            // Add the tile element to the view's template.
            tileViewGroup.TileTemplate.Add(nameElement);

            nameElement.TextLocation = new Point(0, 0);
            nameElement.ImageToTextIndent = 0;
            nameElement.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;


            tileViewGroup.TileTemplate.Add(PhotoElement);
            PhotoElement.Column = tileViewGroup.Columns["Photo"];
            PhotoElement.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;

            PhotoElement.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Stretch;
            PhotoElement.ImageLocation = new Point(0, 0);

            tileViewGroup.OptionsTiles.RowCount = 550;
            tileViewGroup.OptionsTiles.Padding = new Padding(0);
            tileViewGroup.OptionsTiles.ItemPadding = new Padding(0);
            tileViewGroup.OptionsTiles.IndentBetweenItems = 4;
            // Only the width is checked. When it is zero, the defaults of 225 by 182 are written
            // back into the order properties, so later reads see them.
            if (_order.OrderProperty.GroupTileWidth == 0)
            {
                _order.OrderProperty.GroupTileWidth = 225;
                _order.OrderProperty.GroupTileHeight = 182;
            }

            // Convert.ToInt32 rounds the decimal properties, and the same Size is given to both
            // the tile and its image, for example 225 x 182 with the defaults.
            PhotoElement.ImageSize = tileViewGroup.OptionsTiles.ItemSize = new Size(Convert.ToInt32(_order.OrderProperty.GroupTileWidth), Convert.ToInt32(_order.OrderProperty.GroupTileHeight));

            tileViewGroup.Appearance.ItemNormal.ForeColor = Color.White;
            tileViewGroup.Appearance.ItemNormal.BorderColor = Color.Transparent;
            tileViewGroup.OptionsTiles.Orientation = Orientation.Vertical;
            tileViewGroup.OptionsTiles.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            tileViewGroup.OptionsTiles.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;
        }

        /// <summary>
        /// Creates a fresh PhotoElement and two label elements on every call. It returns before
        /// building anything once the item template already has elements, so the template is built
        /// only once, yet the PhotoElement field is still replaced on that early return.
        /// </summary>
        private void createItemGrid()
        {

            PhotoElement = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement label2Element = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();
            DevExpress.XtraGrid.Views.Tile.TileViewItemElement label1Element = new DevExpress.XtraGrid.Views.Tile.TileViewItemElement();

            if (tileViewItem.TileTemplate.Count > 0)
                return;

            // Add elements to the template.
            tileViewItem.TileTemplate.Add(label1Element);
            tileViewItem.TileTemplate.Add(PhotoElement);
            label2Element.Text = ("Name");
            label2Element.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopLeft;
            label2Element.Appearance.Normal.FontSizeDelta = 1;

            // The name text is positioned relative to label2Element through AnchorElement and
            // AnchorIndent, shifted slightly by TextLocation.
            label1Element.Column = tileViewItem.Columns["Name"];
            label1Element.AnchorElement = label2Element;
            label1Element.AnchorIndent = 3;
            label1Element.MaxWidth = 150;
            label1Element.Appearance.Normal.FontStyleDelta = FontStyle.Regular;
            label1Element.Appearance.Normal.ForeColor = Color.Black;
            label1Element.Appearance.Normal.FontSizeDelta = 2;
            label1Element.TextLocation = new Point(-2, 3);
            label1Element.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            // Customize layout settings.
         
            PhotoElement.Column = tileViewItem.Columns["Photo"];
            PhotoElement.ImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleRight;
            PhotoElement.ImageScaleMode = DevExpress.XtraEditors.TileItemImageScaleMode.Stretch;
            PhotoElement.ImageLocation = new Point(0, 0);

            tileViewItem.OptionsTiles.RowCount = 550;
            tileViewItem.OptionsTiles.Padding = new Padding(0);
            tileViewItem.OptionsTiles.ItemPadding = new Padding(0);
            tileViewItem.OptionsTiles.IndentBetweenItems = 3;
            // When either dimension is zero, both are set to 150.3009, which Convert.ToInt32
            // rounds to 150, giving 150 x 150 tiles and images.
            if (_order.OrderProperty.ItemTileWidth == 0 || _order.OrderProperty.ItemTileHeight == 0)
            {
                _order.OrderProperty.ItemTileWidth = _order.OrderProperty.ItemTileHeight = 150.3009m;
            }
            PhotoElement.ImageSize = tileViewItem.OptionsTiles.ItemSize = new Size(Convert.ToInt32(_order.OrderProperty.ItemTileWidth), Convert.ToInt32(_order.OrderProperty.ItemTileHeight));
            tileViewItem.Appearance.ItemNormal.ForeColor = Color.White;
            tileViewItem.Appearance.ItemNormal.BorderColor = Color.Transparent;
            tileViewItem.OptionsTiles.Orientation = Orientation.Vertical;
            tileViewItem.OptionsTiles.HorizontalContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            tileViewItem.OptionsTiles.VerticalContentAlignment = DevExpress.Utils.VertAlignment.Top;

        }
    }
}
