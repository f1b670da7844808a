/*
 * Shows and edits one order: the header fields and a grid of item lines bound to
 * _order.OrderItems. The Load handler either fetches the order named by the Id given to OrderShow
 * or builds a new one in newOrder, and both paths end in beginEdit, which copies the order into
 * the controls. endEdit copies the controls back and must run before Persist, since the text boxes
 * are not data bound. Navigation, refresh and save all replace _order with a fresh fetch through
 * show, so the grid always binds the current object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Store;
using FDM.Store;

namespace AccountsProj.Orders
{
    /// <summary>
    /// One order of an order property (the screen for properties that are not touch screen):
    /// the header (code, date, client, note) and its item lines; saving goes through OrderBE.
    /// </summary>
    public partial class frmOrder : AppFormBase
    {
        /// <summary>
        /// Every fetch, navigation step and save goes through this one instance.
        /// </summary>
        OrderFDM _fdm = new OrderFDM();
        OrderVO _order;
        OrderPropertiesVO _property;
        /// <summary>
        /// An empty Guid makes the Load handler build a new order.
        /// </summary>
        Guid _orderId;
        /// <summary>
        /// Blocks Save and disables New and Add Items; navigation still works.
        /// </summary>
        bool _isReadOnly;
        /// <summary>
        /// Used only when a new order is built; a fetched order keeps its own table.
        /// </summary>
        FloorPlanVO _floorPlan;
        CustomerSupplierVO _customerSupplier;

        public frmOrder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order on screen; after the form closes it is the last order shown or saved.
        /// </summary>
        public OrderVO Order
        {
            get { return _order; }
        }

        /// <summary>
        /// Opens the order with the given Id, or a new order of the property when the Id is empty.
        /// A read-only order cannot be saved or deleted; a new order takes the floor plan (table)
        /// and the customer given.
        /// </summary>
        public void OrderShow(Guid orderId = new Guid(), OrderPropertiesVO property = null, bool isDialog = false, bool isReadOnly = false,
            FloorPlanVO floorPlan = null, CustomerSupplierVO customerSupplier = null)
        {
            // Kept in fields and read by the Load handler when OpenForm shows the form.
            _orderId = orderId;
            _property = property;
            _isReadOnly = isReadOnly;
            _floorPlan = floorPlan;
            _customerSupplier = customerSupplier;
            OpenForm(this, isDialog);
        }

        private void frmOrder_Load(object sender, EventArgs e)
        {
            try
            {
                if (_orderId != Guid.Empty)
                {
                    _order = _fdm.GetOrderById(_orderId);
                    // A stored order's own property replaces the one passed in, so the title and
                    // First/Last follow the order.
                    _property = _order.OrderProperty;
                    beginEdit();
                }
                else
                    newOrder();
                // Set after loading so read-only holds for new and existing orders alike.
                btnNew.Enabled = btnAddItems.Enabled = !_isReadOnly;
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        void newOrder()
        {
            _order = _fdm.GetNewOrder(_property);
            // The new order may carry its own property; if it does not, the one passed in stays.
            _property = _order.OrderProperty ?? _property;
            // Currency and client account come from the property and become null when there is
            // none.
            _order.Currency = _property?.Currency;
            _order.AccountClient = _property?.AccountClient;
            // Table and customer apply only to new orders; the customer's name also fills the
            // client name, which the user can still change.
            if (_floorPlan != null) _order.FloorPlan = _floorPlan;
            if (_customerSupplier != null)
            {
                _order.CustomerSupplier = _customerSupplier;
                _order.ClientName = _customerSupplier.Name;
            }
            beginEdit();
        }

        void beginEdit()
        {
            // Lines without an item are dropped before binding, so neither the grid nor the total
            // sees them; the filter replaces the order's list with a new one.
            if (_order.OrderItems == null) _order.OrderItems = new List<OrderItemVO>();
            _order.OrderItems = _order.OrderItems.Where(o => o.Item != null).ToList();
            // Falls back to a plain title when there is no property or it has no name.
            this.Text = _property?.Name ?? "Order";
            tbCode.Text = _order.Code;
            dtOrderDate.DateTime = _order.OrderDate;
            tbClientName.Text = _order.ClientName;
            tbClientPhone.Text = _order.ClientPhone;
            tbNote.Text = _order.Note;
            // Setting the source to null first makes the grid rebind even when the same list is
            // assigned again.
            gcItems.DataSource = null;
            gcItems.DataSource = _order.OrderItems;
            gvItems.RefreshData();
            showTotal();
        }

        void showTotal()
        {
            // Rounds to AppHelper.Fraction decimals, e.g. 12.3456 with a Fraction of 2 shows
            // 12.35.
            lblTotalValue.Text = decimal.Round(_order.OrderTotalNet, AppHelper.Fraction).ToString();
        }

        void endEdit()
        {
            // Commits a grid cell still being edited so its value reaches the line before the
            // header is copied and saved.
            gvItems.CloseEditor();
            _order.Code = tbCode.Text;
            // Only the date part is kept; any time picked is dropped.
            _order.OrderDate = dtOrderDate.DateTime.Date;
            _order.ClientName = tbClientName.Text;
            _order.ClientPhone = tbClientPhone.Text;
            _order.Note = tbNote.Text;
        }

        /// <summary>
        /// Adds a line for each item picked, in the item's main unit and the property's store (else the
        /// main store), at its purchase price for a purchase order and its sale price otherwise.
        /// </summary>
        void addItems()
        {
            // MultiSelect is static, so it is switched on only around this dialog; the picks are
            // then read from AppHelper.ObjectList.
            AppServer.BaseForm.frmServerSelect.MultiSelect = true;
            new AppServer.BaseForm.frmServerSelect(AppServer.BaseForm.frmServerSelect.Kinds.Item).ShowDialog();
            AppServer.BaseForm.frmServerSelect.MultiSelect = false;
            // Anything that is not an ItemVO is ignored, and with nothing usable picked the order
            // is left untouched.
            var items = (AppHelper.ObjectList ?? new List<object>()).OfType<ItemVO>().ToList();
            if (items.Count == 0) return;
            // Units for all picked items come in one call; each line takes the unit with
            // conversion rate 1, or none if the item has no such unit.
            var units = new ItemUnitDAO().GetUnits(items.Select(o => o.Id).ToList(), false);
            foreach (var item in items)
            {
                var line = new OrderItemVO();
                line.Item = item;
                line.Unit = units.FirstOrDefault(o => o.Item.Id == item.Id && o.ConversionRate == 1)?.Unit;
                // The store comes from the order's property, or the main store when there is no
                // property.
                line.Store = _order.OrderProperty?.Store ?? _fdm.GetmainStore();
                line.Quantity = 1;
                line.ItemPrice = _order.OrderType == OrderVO.OrderTypes.Purchase ? item.PurchasePrice : item.SalePrice;
                // The sequence continues from the current count: with 3 lines, three picks become
                // 4, 5 and 6.
                line.ItemSequence = _order.OrderItems.Count + 1;
                line.OrderParent = _order;
                _order.OrderItems.Add(line);
            }
            gcItems.DataSource = null;
            gcItems.DataSource = _order.OrderItems;
            gvItems.RefreshData();
            showTotal();
        }

        void show(OrderVO order)
        {
            // A null result leaves the current order and the controls unchanged.
            if (order == null) return;
            _order = order;
            beginEdit();
        }

        private void tsOrder_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                switch (e.ClickedItem.Name)
                {
                    case "btnExit":
                        Close();
                        break;
                    case "btnSave":
                        // A read-only order is never saved, and the message and reload are skipped
                        // too.
                        if (_isReadOnly) return;
                        endEdit();
                        // Shows Persist's result, then reloads the order by Id so the screen holds
                        // what was stored.
                        AppHelper.ShowMessage(this, _fdm.Persist(_order));
                        show(_fdm.GetOrderById(_order.Id));
                        break;
                    case "btnRefresh":
                        // An unsaved order has an empty Id and nothing to reload.
                        if (_order.Id != Guid.Empty) show(_fdm.GetOrderById(_order.Id));
                        break;
                    case "btnFirst":
                        // First and Last are found by property, while Previous and Next are found
                        // from the order on screen.
                        show(_fdm.GetFirstOrder(_property));
                        break;
                    case "btnPrevious":
                        show(_fdm.GetPreviousOrder(_order));
                        break;
                    case "btnNext":
                        show(_fdm.GetNextOrder(_order));
                        break;
                    case "btnLast":
                        show(_fdm.GetLastOrder(_property));
                        break;
                    case "btnPrint":
                        // Only stores the order in the static AppFormBase.currentObj.
                        AppFormBase.currentObj = _order;
                        break;
                    case "btnPrintDefault":
                        AppHelper.ShowPrintDefault(gcItems);
                        break;
                }
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Replaces the order on screen with a new one without saving, so unsaved edits to
                // the current order are lost.
                newOrder();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }

        private void btnAddItems_Click(object sender, EventArgs e)
        {
            try
            {
                addItems();
            }
            catch (Exception ex)
            {
                AppHelper.ShowException(this, ex);
            }
        }
    }
}
