/*
 * A dialog for choosing orders, or single lines of orders, of a given type, kind and request type,
 * to hand back to the code that opened it. OrderSelectShow stores those three values and an
 * optional preset list, then opens the form. Load builds the order grid and runs the first query,
 * and the filter controls re-query through gvOrder_RefreshData with one shared _search object.
 * Focusing an order shows its lines in the lower grid. Checked lines gather in _orderItems, and
 * btnSelect_Click or an exact code match puts the result in AppHelper.Orders and closes the form.
 */
using AccountsProj.Accounts;
using AppServer;
using AppServer.AppCode;
using AppServer.BaseForm;
using AppServer.Commons;
using Data;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FDM;
using FDM.Store;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace AccountsProj.Orders
{
    public partial class frmOrderSelect : AppFormBase
    {
        /// <summary>
        /// Set only by OrderSelectShow. They feed both GetOrdersBy and getOrderByCode, so the form
        /// should be opened through that method and not shown directly.
        /// </summary>
        private Data.VO.Store.OrderVO.OrderTypes _orderType;
        private Data.VO.Store.OrderPropertiesVO.RequestTypes _requestType;
        private Data.VO.Store.OrderVO.Kinds _kind;
        private IList<Data.VO.Store.OrderVO> _orders = new List<OrderVO>();
        /// <summary>
        /// When non-null, every refresh rebinds this same list and the date, code and lookup
        /// filters have no effect on what is shown.
        /// </summary>
        private IList<Data.VO.Store.OrderVO> _defualtOrders = null;
        private OrderFDM _fdm = new OrderFDM();
        /// <summary>
        /// Stays false until Load finishes, so dtFrom_ValueChanged ignores the date set inside Load
        /// and no query starts before the grid columns exist. If Load throws, it stays false and
        /// date changes never refresh.
        /// </summary>
        private bool _isInitialized = false;
        /// <summary>
        /// Holds every filter between refreshes. The select handlers set its lookup fields and
        /// gvOrder_RefreshData clears them. FocusedRowChanged reuses its ItemIds to load lines, and
        /// GetOrdersBy receives the same object afterwards with those ItemIds still in it.
        /// </summary>
        private OrderFDM.Search _search = new OrderFDM.Search();
        private int _refreshVersion = 0;

        /// <summary>
        /// The lower grid shows one order's lines at a time, so checked lines are carried here
        /// across focus changes until selection.
        /// </summary>
        IList<OrderItemVO> _orderItems = new List<OrderItemVO>();

        public frmOrderSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order of steps matters. dtFrom is set while _isInitialized is still false, and the
        /// columns are built before the first bind. The focus then moves to the Code cell of the
        /// auto-filter row with its editor open.
        /// </summary>
        private void frmOrderSelect_Load(object sender, EventArgs e)
        {
            try
            {
                AppHelper.Invoices = null;
                // The default range starts one year back from now. dtToDate keeps whatever value
                // the control starts with.
                dtFrom.Value = System.DateTime.Now.AddYears(-1);
                createOrderGrid();
                OrderHelper.CreateOrderItemSelectGrid(ref gvOrderItem, true);
                // With a preset list this runs to the end without awaiting and focuses tbCode at
                // once, so the auto-filter focus below wins. With a query, tbCode takes the focus
                // only when the data arrives.
                gvOrder_RefreshData(true);
                // Reset for each showing. tbCode_KeyDown calls Clear on this list and relies on it
                // existing.
                AppHelper.Orders = new List<OrderVO>();
                gvOrder.FocusedRowHandle = DevExpress.XtraGrid.GridControl.AutoFilterRowHandle;
                gvOrder.FocusedColumn = gvOrder.Columns["Code"];
                gvOrder.ShowEditor();

                _isInitialized = true;
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }

        /// <summary>
        /// Builds the query from the controls, or takes the preset list, then binds the result to
        /// gcOrder and sizes the columns to fit. With setTextBoxCodeFocus true, it moves the focus
        /// to tbCode at the end.
        /// </summary>
        private async void gvOrder_RefreshData(bool setTextBoxCodeFocus = false)
        {
            if (_defualtOrders != null)
                _orders = _defualtOrders;
            else
            {
                _search.From = dtFrom.Value;
                _search.To = dtToDate.Value;
                _search.Code = tbCode.Text;
                // A lookup filter is set only by its select handler. Clearing the text box is the
                // only way to drop it: empty text maps to null, or to Guid.Empty for the
                // representative.
                if (string.IsNullOrEmpty(stbCustomer.Text))
                    _search.CustomerSupplier = null;
                if (string.IsNullOrEmpty(stbBranch.Text))
                    _search.Branch = null;
                if (string.IsNullOrEmpty(stbRepresentative.Text))
                    _search.RepresentativeId = Guid.Empty;
                if (string.IsNullOrEmpty(stbCostCenter.Text))
                    _search.CostCenter = null;

                // async void: the grid is rebound after the await, so callers continue before the
                // data arrives. A failed query is shown here, and a reply overtaken by a later
                // refresh is dropped.
                int version = ++_refreshVersion;
                try
                {
                    var orders = await _fdm.GetOrdersBy(_orderType, _kind, _search, _requestType);
                    if (version != _refreshVersion)
                        return;
                    _orders = orders;
                }
                catch (Exception ex) { AppHelper.ShowException(ex); return; }
            }

            gcOrder.DataSource = _orders;
            gvOrder.BestFitColumns(true);
            gvOrder.RefreshData();
            if (setTextBoxCodeFocus)
                tbCode.Focus();
        }

        private void createOrderGrid()
        {
            // Guards against adding the columns a second time. They are added only while the view
            // has at most two columns, and one call adds seven.
            if (gvOrder.Columns.Count <= 2)
            {
                DevExpress.XtraGrid.Columns.GridColumn gridColumn;
                gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn.VisibleIndex = 1;
                gridColumn.Name = "IsSelected";
                gridColumn.FieldName = "IsSelected";
                // IsSelected is the only column left editable, as a checkbox. It is what
                // btnSelect_Click and getFocusedOrderItems read.
                gridColumn.ColumnEdit = new RepositoryItemCheckEdit();
                gvOrder.Columns.Add(gridColumn);

                gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn.VisibleIndex = 1;
                gridColumn.Name = "Code";
                gridColumn.FieldName = "Code";
                gridColumn.OptionsColumn.AllowEdit = false;
                gvOrder.Columns.Add(gridColumn);

                gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn.VisibleIndex = 2;
                gridColumn.Name = "SpecialNumber";
                gridColumn.FieldName = "SpecialNumber";
                gridColumn.OptionsColumn.AllowEdit = false;
                gvOrder.Columns.Add(gridColumn);

                gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn.VisibleIndex = 2;
                gridColumn.Name = "OrderDate";
                gridColumn.FieldName = "OrderDate";
                gridColumn.OptionsColumn.AllowEdit = false;
                gvOrder.Columns.Add(gridColumn);

                gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn.VisibleIndex = 3;
                gridColumn.Name = "CustomerSupplier";
                // The field path reaches into the related customer or supplier, and the caption
                // lookups below use this same path, because the Columns indexer matches by field
                // name.
                gridColumn.FieldName = "CustomerSupplier.Name";
                gridColumn.OptionsColumn.AllowEdit = false;
                gvOrder.Columns.Add(gridColumn);

                gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn.VisibleIndex = 5;
                gridColumn.Name = "Status";
                gridColumn.FieldName = "Status";
                gridColumn.OptionsColumn.AllowEdit = false;
                gvOrder.Columns.Add(gridColumn);

                gridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                gridColumn.VisibleIndex = 5;
                gridColumn.Name = "Note";
                gridColumn.FieldName = "Note";
                gridColumn.OptionsColumn.AllowEdit = false;
                gvOrder.Columns.Add(gridColumn);

                // Captions follow the application's layout direction. Note and IsSelected get no
                // caption here.
                if (!AppHelper.RightToLeft)
                {
                    gvOrder.Columns["Code"].Caption = "Code";
                    gvOrder.Columns["OrderDate"].Caption = "Order Date";
                    gvOrder.Columns["Status"].Caption = "Status";
                    gvOrder.Columns["CustomerSupplier.Name"].Caption = "Name";
                    gvOrder.Columns["SpecialNumber"].Caption = "Special Number";
                }
                else
                {
                    gvOrder.Columns["Code"].Caption = "كود";
                    gvOrder.Columns["OrderDate"].Caption = "التاريخ";
                    gvOrder.Columns["Status"].Caption = "الحالة";
                    gvOrder.Columns["CustomerSupplier.Name"].Caption = "على حساب";
                    gvOrder.Columns["SpecialNumber"].Caption = "رقم خاص";
                }
            }
            // These two options are applied on every call, even when the columns already exist.
            gvOrder.OptionsView.ShowAutoFilterRow = true;
            gvOrder.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;

        }

        /// <summary>
        /// Builds AppHelper.Orders in one of two ways. If any lines are checked, one server call
        /// loads the orders limited to those lines. If not, each checked order is reloaded with
        /// GetOrderById, one call per order. The source checks then run against the first order.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                getFocusedOrderItems();
                AppHelper.Orders = new List<OrderVO>();
                IList<Guid> ids = new List<Guid>();
                if (_orderItems.Count > 0)
                {
                    // Holds one parent id per line, so two lines of order A give [A, A]. The line
                    // ids travel alongside in itemIds.
                    ids = _orderItems.Select(o => o.OrderParent.Id).ToList();
                    IList<Guid> itemIds = _orderItems.Select(o => o.Id).ToList();
                    AppHelper.Orders = _fdm.GetOrdersForSelectById(ids, itemIds);
                }
                else
                {
                    foreach (var item in gvOrder.DataSource as IList<OrderVO>)
                    {
                        if (item.IsSelected)
                        {
                            ids.Add(item.Id);
                            OrderVO orderVO = _fdm.GetOrderById(item.Id);
                            AppHelper.Orders.Add(orderVO);
                        }
                    }
                }
                // With nothing checked, AppHelper.Orders is empty here, so this index throws. The
                // catch shows the exception and the form stays open.
                string errorMessage = "Sorry, all the selected order must be from one source " + AppHelper.Orders[0].CustomerSupplier?.Name;
                if (AppHelper.RightToLeft)
                    errorMessage = "كل اوامر يجب ان تكون من نفس المصدر " + AppHelper.Orders[0].CustomerSupplier?.Name;

                // Every order must have the same AccountClient as the first one. Null ids compare
                // equal, so orders that all lack one pass this check.
                if (AppHelper.Orders.Any(o => o.AccountClient?.Id != AppHelper.Orders[0].AccountClient?.Id))
                {
                    this.gvOrderUncheckAll();
                    _orderItems.Clear();
                    AppHelper.Orders.Clear();
                    AppHelper.ShowMessage(errorMessage);
                    return;
                }
                // Once any order has a CustomerSupplier, the checkboxes and the collected lines
                // are cleared before the comparison, whether or not it then fails. Only on a
                // mismatch does the method return early and keep the form open. AppHelper.Orders
                // is cleared on that path too.
                if (AppHelper.Orders.Any(o => o.CustomerSupplier != null))
                {
                    gvOrderUncheckAll();
                    _orderItems.Clear();
                    if (AppHelper.Orders.Any(o => o.CustomerSupplier?.Id != AppHelper.Orders[0].CustomerSupplier?.Id))
                    {
                        AppHelper.Orders.Clear();
                        AppHelper.ShowMessage(errorMessage);
                        return;
                    }
                }

                // AppHelper.Orders is left filled for the caller to read after the form closes.
                this.Close();
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }

        /// <summary>
        /// Clears the checkbox on every bound order, not just the visible filtered rows, then
        /// refreshes so the grid redraws them.
        /// </summary>
        private void gvOrderUncheckAll()
        {
            int count = (gvOrder.DataSource as IList<Data.VO.Store.OrderVO>).Count;
            for (int i = 0; i < count; i++)
            {
                (gvOrder.DataSource as IList<Data.VO.Store.OrderVO>)[i].IsSelected = false;
            }
            gvOrder.RefreshData();
        }

        private void gvOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                getFocusedItem();
            }
        }

        /// <summary>
        /// Negative handles, such as the auto-filter row, are ignored. The focused order is checked
        /// and selection runs at once, so any orders already checked are included too.
        /// </summary>
        private void getFocusedItem()
        {
            if (gvOrder.FocusedRowHandle < 0)
                return;
            gcOrder.Focus();
            (gcOrder.DataSource as IList<Data.VO.Store.OrderVO>)[gvOrder.GetFocusedDataSourceRowIndex()].IsSelected = true;
            btnSelect_Click(null, null);
        }

        private void gvOrder_DoubleClick(object sender, EventArgs e)
        {
            getFocusedItem();
        }

        /// <summary>
        /// Must be called before the form loads, because Load reads _defualtOrders. requestType
        /// defaults to RequestOrder, and orders defaults to null, which means query the server.
        /// </summary>
        public void OrderSelectShow(Data.VO.Store.OrderVO.OrderTypes OrderType,
            Data.VO.Store.OrderVO.Kinds orderKind, Data.VO.Store.OrderPropertiesVO.RequestTypes requestType = OrderPropertiesVO.RequestTypes.RequestOrder, IList<OrderVO> orders = null)
        {
            _orderType = OrderType;
            _kind = orderKind;
            _requestType = requestType;

            _defualtOrders = orders;
            this.OpenForm(this, true, false, false, false);
        }

        /// <summary>
        /// Lines still shown for the previously focused order are collected first, because
        /// rebinding gcOrderItem before that would lose their checks.
        /// </summary>
        private void gvOrder_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (e.FocusedRowHandle < 0)
                {
                    return;
                }

                getFocusedOrderItems();

                OrderVO order = (OrderVO)gvOrder.GetRow(gvOrder.FocusedRowHandle);
                // Lines are loaded once per order and cached on the order object. Returning to an
                // order shows the same objects with their checks intact.
                if (order.OrderItems == null)
                {
                    _search.ItemIds.Clear();
                    _search.ItemIds.Add(order.Id);
                    order.OrderItems = _fdm.GetOrderItems(_search);
                }

                gcOrderItem.DataSource = order.OrderItems;
                gvOrderItem.RefreshData();
                gvOrderItem.BestFitColumns(true);
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }

        /// <summary>
        /// Blocks the checkbox on a line with nothing left to take. For example, QuantityLeft 0
        /// forces IsSelected false and cancels the editor. This test uses quantity whatever the
        /// order's CompleteType is.
        /// </summary>
        private void gvOrderItem_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (gvOrderItem.FocusedColumn.Name == "IsSelected" &&
                (gvOrderItem.DataSource as IList<OrderItemVO>)[gvOrderItem.GetFocusedDataSourceRowIndex()].QuantityLeft <= 0)
            {
                (gvOrderItem.DataSource as IList<OrderItemVO>)[gvOrderItem.GetFocusedDataSourceRowIndex()].IsSelected = false;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Marks completed lines in pink and red with struck-out text. For a Quantity complete
        /// type, QuantityLeft 0 marks the line. For any other type, TotalNetLeft 0 marks it even
        /// when QuantityLeft is 5.
        /// </summary>
        private void gvOrderItem_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle < 0)
                return;
            IList<OrderItemVO> orderItems = gvOrderItem.DataSource as IList<OrderItemVO>;
            if (orderItems == null)
                return;
            OrderItemVO orderItemVO = orderItems[gvOrderItem.GetDataSourceRowIndex(e.RowHandle)];
            if (orderItemVO.OrderParent.OrderProperty.CompleteType == OrderPropertiesVO.CompleteTypes.Quantity?
                orderItemVO.QuantityLeft <= 0 : orderItemVO.TotalNetLeft <= 0)
            {
                e.Appearance.BackColor = System.Drawing.Color.Pink;
                e.Appearance.BackColor2 = System.Drawing.Color.Red;
                e.Appearance.BorderColor = System.Drawing.Color.Red;
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
                e.HighPriority = true;
                // Unchecks the line each time it is painted, so a completed line cannot stay
                // selected.
                orderItemVO.IsSelected = false;
            }

        }

        /// <summary>
        /// Keeps _orderItems in step with the checkboxes. Kept lines survive only if they are still
        /// checked and their parent order is still checked. Then checked lines of checked orders in
        /// the current lower grid are added, skipping ids already held. If order A is unchecked,
        /// its lines a1 and a2 drop out on the next call.
        /// </summary>
        private void getFocusedOrderItems()
        {
            // Commits a checkbox edit still open in the lower grid, so IsSelected is current when
            // read below.
            gvOrderItem.CloseEditor();
            var orders = gvOrder.DataSource as IList<OrderVO>;
            _orderItems = _orderItems.Where(o => o.IsSelected && orders.Any(p => p.IsSelected && p.Id == o.OrderParent.Id)).ToList();
            foreach (var order in orders)
            {
                if (order.IsSelected)
                    foreach (var orderItem in (gvOrderItem.DataSource as IList<OrderItemVO>)
                        .Where(o => o.OrderParent.Id == order.Id && o.IsSelected).ToList())
                    {
                        if(!_orderItems.Any(o=>o.Id==orderItem.Id))
                            _orderItems.Add(orderItem);
                    }
            }
        }

        /// <summary>
        /// Both date pickers share this handler.
        /// </summary>
        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            if (_isInitialized)
                gvOrder_RefreshData(false);
        }

        /// <summary>
        /// Nothing changes if the picker returns nothing or something other than a customer or
        /// supplier.
        /// </summary>
        private void stbCustomer_SelectClick(object sender, EventArgs e)
        {
            var item = stbCustomer.ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.CustomerSupplier);

            if (item != null)
            {
                var customer = item as CustomerSupplierVO;
                if (customer != null)
                {
                    _search.CustomerSupplier = customer;
                    stbCustomer.Text = _search.CustomerSupplier?.Name;
                    gvOrder_RefreshData(false);
                }
            }
        }

        /// <summary>
        /// Enter first looks for an exact match on the code. A match becomes the only result and
        /// closes the form at once, skipping the source checks in btnSelect_Click. With no match,
        /// the typed code becomes a filter and the grid re-queries.
        /// </summary>
        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                var order = _fdm.getOrderByCode(tbCode.Text, _orderType, _kind);
                if (order == null)
                    gvOrder_RefreshData(false);
                else
                {
                    AppHelper.Orders.Clear();
                    AppHelper.Orders.Add(order);
                    this.Close();
                }
            }
        }

        private void btnFollowUp_Click(object sender, EventArgs e)
        {
            try
            {
                // Thrown only so that the catch below shows the message.
                if (gvOrder.FocusedRowHandle < 0)
                    throw new Exception("Please select an Order");

                // The same row object receives the Note below.
                var order = (OrderVO)gvOrder.GetRow(gvOrder.FocusedRowHandle);
                using (frmVoucherFollowupItem frmVoucherFollowupItem = new frmVoucherFollowupItem())
                {
                    frmVoucherFollowupItem.FollowupShowDialog(System.Guid.Empty, true, AppHelper.CurrentUser, order);
                    // Runs only if the dialog produced a follow-up with a real Id. The Note is
                    // then built as recipient name / status / note on the in-memory row, and the
                    // columns refit to the longer text.
                    if (frmVoucherFollowupItem._followup != null && frmVoucherFollowupItem._followup.Id != System.Guid.Empty)
                    {
                        order.Note = frmVoucherFollowupItem._followup.ToUser.Name
                            + " / " + frmVoucherFollowupItem._followup.StatusDescription + " / " + frmVoucherFollowupItem._followup.Note;
                        gvOrder.BestFitColumns(true);
                    }
                }
            }
            catch (Exception ex) { AppHelper.ShowException(ex); }
        }

        private void stbRepresentative_SelectClick(object sender, EventArgs e)
        {
            // The picker is reached through sender. Only the representative's Id is kept in the
            // search.
            var item = (sender as WinControls.WinSelectionTextbox).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Representative);

            if (item != null)
            {
                var representative = item as Data.VO.Accounts.Representative.RepresentativeVO;
                if (representative != null)
                {
                    stbRepresentative.Text = representative.Name;
                    _search.RepresentativeId = item.Id;
                    gvOrder_RefreshData(false);
                }
            }
        }

        private void stbCostCenter_SelectClick(object sender, EventArgs e)
        {
            var item = (sender as WinControls.WinSelectionTextbox).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.CostCenter);

            if (item != null)
            {
                var costCenter = item as CostCenterVO;
                if (costCenter != null)
                {
                    stbCostCenter.Text = costCenter.Name;
                    _search.CostCenter = costCenter;

                    gvOrder_RefreshData(false);
                }
            }
        }

        /// <summary>
        /// Like the cost center picker, this stores the whole selected object in _search and
        /// re-queries at once.
        /// </summary>
        private void stbBranch_SelectClick(object sender, EventArgs e)
        {
            var item = (sender as WinControls.WinSelectionTextbox).ShowEntitySelect(AppServer.BaseForm.frmServerSelect.Kinds.Branch);

            if (item != null)
            {
                var branch = item as BranchVO;
                if (branch != null)
                {
                    stbBranch.Text = branch.Name;
                    _search.Branch = branch;

                    gvOrder_RefreshData(false);
                }
            }
        }

        private void gvOrder_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
        }

        private void frmOrderSelect_Shown(object sender, EventArgs e)
        {
        }
    }
}
