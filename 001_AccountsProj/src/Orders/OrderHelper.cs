using System;
using System.Collections.Generic;
using System.Linq;
using AppServer.AppCode;
using Data.VO.Accounts;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Store;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FDM;
using FDM.Maintenance;
using FDM.RealEstate;
using FDM.Store;

namespace AccountsProj.Orders
{
    /// <summary>
    /// Order grids and order jobs shared by the order screens, the point of sale and the screens
    /// that hold orders (maintenance contracts, leases): grid columns, the line lookups, the
    /// footer discount, adding, editing and deleting linked orders and converting an order into
    /// an invoice.
    /// </summary>
    public static class OrderHelper
    {
        #region Grids

        static GridColumn addColumn(GridView view, string fieldName, string english, string arabic, bool allowEdit, RepositoryItemLookUpEdit editor = null)
        {
            var column = new GridColumn();
            column.FieldName = fieldName;
            column.Name = fieldName;
            column.Caption = AppHelper.RightToLeft ? arabic : english;
            column.VisibleIndex = view.Columns.Count;
            column.OptionsColumn.AllowEdit = allowEdit;
            if (editor != null)
                column.ColumnEdit = editor;
            view.Columns.Add(column);
            return column;
        }

        static void bindLookUp(RepositoryItemLookUpEdit lookUp, object dataSource)
        {
            lookUp.DisplayMember = "Name";
            lookUp.ValueMember = "Id";
            lookUp.DataSource = dataSource;
        }

        /// <summary>
        /// The order lines grid: item, unit, quantity, price, discount, tax and totals, with the
        /// unit, tax, store and colour lookups as cell editors. The tax columns show only for a
        /// taxable order; showCostCenter adds the cost center of each line.
        /// </summary>
        public static void CreateOrderGrid(GridView gvOrder, bool isTaxable, RepositoryItemLookUpEdit unitLookUp, RepositoryItemLookUpEdit taxLookUp,
            RepositoryItemLookUpEdit storeLookUp, RepositoryItemLookUpEdit colorLookUp, OrderPropertiesVO orderProperty, TaxVO tax = null, bool showCostCenter = false)
        {
            var fdm = new OrderFDM();
            gvOrder.Columns.Clear();
            bindLookUp(unitLookUp, new ItemFDM().GetUnitAll());
            bindLookUp(taxLookUp, orderProperty != null ? fdm.GetTaxBy(orderProperty.OrderType) : new List<TaxVO>());
            bindLookUp(storeLookUp, fdm.getStoreGroupBy(StoreVO.Kinds.Store, true));
            bindLookUp(colorLookUp, new Data.DAO.Store.ItemAttributeDAO().GetBy(ItemAttributeVO.Kinds.Color, ""));

            addColumn(gvOrder, "Code", "Code", "الكود", true);
            addColumn(gvOrder, "Name", "Item", "الصنف", true);
            addColumn(gvOrder, "Unit.Id", "Unit", "الوحدة", true, unitLookUp);
            addColumn(gvOrder, "Quantity", "Quantity", "الكمية", true);
            addColumn(gvOrder, "ItemPrice", "Price", "السعر", true);
            addColumn(gvOrder, "Discount", "Discount", "الخصم", true);
            addColumn(gvOrder, "ItemColor.Id", "Color", "اللون", true, colorLookUp);
            addColumn(gvOrder, "Store.Id", "Store", "المخزن", true, storeLookUp);
            var taxColumn = addColumn(gvOrder, "Tax.Id", "Tax", "الضريبة", true, taxLookUp);
            var taxAmount = addColumn(gvOrder, "TaxAmount", "Tax Amount", "قيمة الضريبة", false);
            taxColumn.Visible = taxAmount.Visible = isTaxable;
            if (showCostCenter)
                addColumn(gvOrder, "CostCenter.Name", "Cost Center", "مركز التكلفة", false);
            addColumn(gvOrder, "TotalNet", "Total", "الإجمالي", false);
            addColumn(gvOrder, "Note", "Note", "ملاحظة", true);
            gvOrder.OptionsView.ShowFooter = true;
            // A new line takes the default tax when the order is taxable.
            gvOrder.Tag = isTaxable ? tax : null;
        }

        /// <summary>
        /// The grid of the orders linked to a record (maintenance contract, lease), its user
        /// layout restored under the form's name.
        /// </summary>
        public static void CreateOrderIndexGrid(ref GridView gvOrderIndex, string formName)
        {
            gvOrderIndex.Columns.Clear();
            addColumn(gvOrderIndex, "Code", "Code", "الكود", false);
            addColumn(gvOrderIndex, "OrderDate", "Date", "التاريخ", false);
            addColumn(gvOrderIndex, "OrderProperty.Name", "Kind", "النوع", false);
            addColumn(gvOrderIndex, "Status", "Status", "الحالة", false);
            addColumn(gvOrderIndex, "OrderTotalNet", "Total", "الإجمالي", false);
            addColumn(gvOrderIndex, "Note", "Note", "ملاحظة", false);
            gvOrderIndex.OptionsBehavior.Editable = false;
            AppHelper.RestoreLayoutFromXml(gvOrderIndex, formName + "_" + gvOrderIndex.Name);
        }

        /// <summary>
        /// The lines grid of the order selection: the lines left to deliver, with a check column
        /// to pick lines when selectable.
        /// </summary>
        public static void CreateOrderItemSelectGrid(ref GridView gvOrderItem, bool isSelectable)
        {
            gvOrderItem.Columns.Clear();
            if (isSelectable)
                addColumn(gvOrderItem, "isInInvoice", "Select", "اختيار", true);
            addColumn(gvOrderItem, "Item.Code", "Code", "الكود", false);
            addColumn(gvOrderItem, "Item.Name", "Item", "الصنف", false);
            addColumn(gvOrderItem, "Unit.Name", "Unit", "الوحدة", false);
            addColumn(gvOrderItem, "Quantity", "Quantity", "الكمية", false);
            addColumn(gvOrderItem, "QuantityDelivered", "Delivered", "المسلم", false);
            addColumn(gvOrderItem, "QuantityLeft", "Left", "المتبقي", false);
            addColumn(gvOrderItem, "ItemPrice", "Price", "السعر", false);
            addColumn(gvOrderItem, "TotalNet", "Total", "الإجمالي", false);
            gvOrderItem.OptionsBehavior.Editable = isSelectable;
        }

        /// <summary>
        /// Orders that are closed show in grey, cancelled ones struck out.
        /// </summary>
        public static void OrderIndex_RowStyle(RowStyleEventArgs e, ref GridView gvOrderIndex)
        {
            if (e.RowHandle < 0) return;
            var order = gvOrderIndex.GetRow(e.RowHandle) as OrderVO;
            if (order == null) return;
            if (order.IsDeleted)
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Strikeout);
            else if (order.Status == OrderVO.Statuses.Closed)
                e.Appearance.BackColor = System.Drawing.Color.LightGray;
        }

        #endregion

        #region Line lookups

        static T selected<T>(RepositoryItemLookUpEdit lookUp, GridView gvOrder) where T : Data.EntityBase
        {
            object value = gvOrder.ActiveEditor is LookUpEdit editor ? editor.EditValue : gvOrder.EditingValue;
            if (value == null) return null;
            Guid id;
            if (!Guid.TryParse(value.ToString(), out id)) return null;
            return (lookUp.DataSource as IEnumerable<T>)?.FirstOrDefault(o => o.Id == id);
        }

        static OrderItemVO focusedLine(GridView gvOrder)
        {
            if (gvOrder.FocusedRowHandle < 0) return null;
            return gvOrder.GetRow(gvOrder.FocusedRowHandle) as OrderItemVO;
        }

        public static void StoreLookUp_EditValueChanged(ref GridView gvOrder, RepositoryItemLookUpEdit storeLookUp)
        {
            var line = focusedLine(gvOrder);
            if (line == null) return;
            line.Store = selected<StoreVO>(storeLookUp, gvOrder);
            gvOrder.RefreshData();
        }

        public static void ColorLookUp_EditValueChanged(ref GridView gvOrder, RepositoryItemLookUpEdit colorLookUp)
        {
            var line = focusedLine(gvOrder);
            if (line == null) return;
            line.ItemColor = selected<ItemAttributeVO>(colorLookUp, gvOrder);
            gvOrder.RefreshData();
        }

        /// <summary>
        /// A line of a taxable order takes the chosen tax and its percentage; an order that is
        /// not taxable keeps no tax.
        /// </summary>
        public static void TaxLookUp_EditValueChanged(RepositoryItemLookUpEdit taxLookUp, ref GridView gvOrder, bool isTaxable)
        {
            var line = focusedLine(gvOrder);
            if (line == null) return;
            var tax = isTaxable ? selected<TaxVO>(taxLookUp, gvOrder) : null;
            line.Tax = tax;
            line.PercentageTax = tax != null ? tax.PercentageTax : 0;
            gvOrder.RefreshData();
        }

        /// <summary>
        /// A new unit reprices the line from its item and the order's price policy.
        /// </summary>
        public static void UnitLookUp_EditValueChanged(RepositoryItemLookUpEdit unitLookUp, ref GridView gvOrder, FDMBase fdm)
        {
            var line = focusedLine(gvOrder);
            if (line == null) return;
            var unit = selected<ItemAttributeVO>(unitLookUp, gvOrder);
            if (unit == null) return;
            line.Unit = unit;
            if (line.Item != null && line.OrderParent != null)
                line.ItemPrice = fdm.GetItemPrice(line.OrderParent, line.Item, unit);
            gvOrder.RefreshData();
        }

        #endregion

        #region Footer

        /// <summary>
        /// Spreads the order discount (a formula such as "10%" or an amount) over the item lines
        /// in proportion to their gross; with discountCalc false totalDiscount is taken as it is.
        /// For a discount that includes tax the formula runs on the taxed total and is scaled
        /// back to gross.
        /// </summary>
        public static void OrderFooterDiscount(bool isDiscountInclusiveTax, OrderFDM fdm, ref GridView gvOrder, ref decimal totalDiscount,
            ref bool isStillCalculating, string orderDiscount, decimal totalGross, decimal orderTotal, bool discountCalc = true)
        {
            var lines = ((IList<OrderItemVO>)gvOrder.DataSource).Where(o => o.Item != null).ToList();
            if (discountCalc)
            {
                var invoiceFdm = new InvoiceFDM();
                if (isDiscountInclusiveTax && orderTotal != 0)
                    totalDiscount = invoiceFdm.GetDiscount(orderDiscount, orderTotal, orderTotal) * (totalGross / orderTotal);
                else
                    totalDiscount = invoiceFdm.GetDiscount(orderDiscount, totalGross, totalGross);
            }
            if (totalGross == 0) return;
            isStillCalculating = true;
            try
            {
                foreach (var line in lines)
                {
                    decimal share = Math.Round(totalDiscount * line.TotalGross / totalGross, AppHelper.Fraction);
                    line.Discount = share.ToString();
                    line.DiscountedMoney = share;
                }
            }
            finally
            {
                isStillCalculating = false;
            }
            gvOrder.RefreshData();
        }

        #endregion

        #region Linked orders

        static OrderVO newOrderDialog(OrderPropertiesVO property, CustomerSupplierVO customer)
        {
            var frm = new frmOrder();
            frm.OrderShow(Guid.Empty, property, true, false, null, customer);
            var order = frm.Order;
            return order != null && order.Id != Guid.Empty ? order : null;
        }

        /// <summary>
        /// Takes a new order for the contract's customer and links it to the contract.
        /// </summary>
        public static void OrderAdd(ref MaintenanceContractVO maintenanceContract, ref GridView gvOrderIndex, MaintenanceContractFDM fdm)
        {
            var property = fdm.GetOrderProperty(OrderVO.Kinds.Order, OrderVO.OrderTypes.Sale, true, false);
            var order = newOrderDialog(property, maintenanceContract.Customer);
            if (order == null) return;
            if (maintenanceContract.ContractOrders == null)
                maintenanceContract.ContractOrders = new List<MaintenanceContractOrderVO>();
            maintenanceContract.ContractOrders.Add(new MaintenanceContractOrderVO { MaintenanceContract = maintenanceContract, MaintenanceOrder = order });
            fdm.Persist(maintenanceContract);
            gvOrderIndex.GridControl.DataSource = maintenanceContract.ContractOrders.Select(o => o.MaintenanceOrder).ToList();
            gvOrderIndex.RefreshData();
        }

        /// <summary>
        /// Takes a new order for the lease's tenant and links it to the lease.
        /// </summary>
        public static void OrderAdd(ref LeaseVO lease, ref GridView gvOrderIndex, LeaseFDM fdm)
        {
            var property = fdm.GetOrderProperty(OrderVO.Kinds.Order, OrderVO.OrderTypes.Sale, true, false);
            var order = newOrderDialog(property, lease.Tenant);
            if (order == null) return;
            lease.LeaseOrders.Add(new LeaseOrderVO { LeaseParent = lease, LeaseOrder = order });
            fdm.Persist(lease);
            gvOrderIndex.GridControl.DataSource = lease.LeaseOrders.Select(o => o.LeaseOrder).ToList();
            gvOrderIndex.RefreshData();
        }

        /// <summary>
        /// Opens the focused order.
        /// </summary>
        public static void OrderEdit(ref GridView gvOrderIndex)
        {
            if (gvOrderIndex.FocusedRowHandle < 0) return;
            var order = gvOrderIndex.GetRow(gvOrderIndex.FocusedRowHandle) as OrderVO;
            if (order == null) return;
            new frmOrder().OrderShow(order.Id, order.OrderProperty, true);
        }

        /// <summary>
        /// Moves the focused order to the recycle bin after the user confirms; returns the
        /// result message, empty when nothing was deleted.
        /// </summary>
        public static string OrderDelete(ref GridView gvOrderIndex, FDMBase fdm)
        {
            if (gvOrderIndex.FocusedRowHandle < 0) return "";
            var order = gvOrderIndex.GetRow(gvOrderIndex.FocusedRowHandle) as OrderVO;
            if (order == null) return "";
            if (AppHelper.ConfirmBeforeDeleted() != System.Windows.Forms.DialogResult.Yes) return "";
            return fdm.RemoveToRecycle(order);
        }

        #endregion

        #region Conversion

        /// <summary>
        /// The invoice lines for what is left to deliver of the order lines.
        /// </summary>
        static IList<InvoiceItemVO> invoiceItemsOf(IEnumerable<OrderVO> orders)
        {
            var items = new List<InvoiceItemVO>();
            foreach (var order in orders)
            {
                foreach (var line in order.OrderItems.Where(o => o.Item != null && o.QuantityLeft > 0))
                {
                    items.Add(new InvoiceItemVO
                    {
                        ItemSequence = items.Count + 1,
                        Item = line.Item,
                        Unit = line.Unit,
                        Quantity = line.QuantityLeft,
                        ItemPrice = line.ItemPrice,
                        Discount = line.Discount,
                        Tax = line.Tax,
                        PercentageTax = line.PercentageTax,
                        Store = line.Store,
                        ItemColor = line.ItemColor,
                        ItemSize = line.ItemSize,
                        CostCenter = line.CostCenter,
                        Note = line.Note
                    });
                }
            }
            return items;
        }

        /// <summary>
        /// Opens the invoice screen as a dialog with the lines left of the orders and returns the
        /// invoice saved there (an unsaved invoice has an empty Id). With checkFirstRow an order
        /// whose first line has no item gives no invoice.
        /// </summary>
        static InvoiceVO convert(IList<OrderVO> orders, bool checkFirstRow, InvoicePropertiesVO invoiceProperty, MaintenanceContractVO maintenanceContract, LeaseVO lease)
        {
            if (orders.Count == 0) return null;
            var first = orders[0];
            if (checkFirstRow && (first.OrderItems.Count == 0 || first.OrderItems[0].Item == null))
                return null;
            var kind = first.OrderType == OrderVO.OrderTypes.Purchase ? InvoiceVO.Kinds.Purchase : InvoiceVO.Kinds.Sales;
            if (invoiceProperty == null)
                invoiceProperty = new InvoiceFDM().GetDefaultInvoiceProperty(kind, false);
            if (invoiceProperty != null)
                kind = invoiceProperty.InvoiceKind;
            var frm = new AccountsProj.Store.frmInvoice();
            frm.InvoiceShow(kind, invoiceProperty, Guid.Empty, true, first.OrderType, closeAfterSave: true, invoiceItems: invoiceItemsOf(orders),
                branch: first.Branch, maintenanceContract: maintenanceContract, lease: lease);
            return frm.Invoice;
        }

        public static InvoiceVO ConvertOrderToInvoice(ref OrderVO order, bool checkFirstRow, InvoicePropertiesVO invoiceProperty = null)
        {
            return convert(new List<OrderVO> { order }, checkFirstRow, invoiceProperty, null, null);
        }

        /// <summary>
        /// Converts the contract's order request, or the orders picked from its orders.
        /// </summary>
        public static InvoiceVO ConvertOrderToInvoice_FromMaintenanceContract(ref MaintenanceContractVO maintenanceContract, bool checkFirstRow, IList<OrderVO> orders = null)
        {
            var list = orders != null && orders.Count > 0 ? orders : new List<OrderVO> { maintenanceContract.OrderRequest };
            return convert(list.Where(o => o != null).ToList(), checkFirstRow, null, maintenanceContract, null);
        }

        /// <summary>
        /// Fills the order with the item lines of the invoice (an order taken from an invoice).
        /// </summary>
        public static void ConvertInvoiceItems_To_OrderItems(ref OrderVO order, InvoiceVO invoice)
        {
            if (invoice == null) return;
            order.OrderItems = order.OrderItems.Where(o => o.Item != null).ToList();
            foreach (var item in invoice.InvoiceItems.Where(o => o.Item != null))
            {
                order.OrderItems.Add(new OrderItemVO
                {
                    ItemSequence = order.OrderItems.Count + 1,
                    OrderParent = order,
                    Item = item.Item,
                    Unit = item.Unit,
                    Quantity = item.Quantity,
                    ItemPrice = item.ItemPrice,
                    Discount = item.Discount,
                    Tax = item.Tax,
                    PercentageTax = item.PercentageTax,
                    Store = item.Store,
                    ItemColor = item.ItemColor,
                    ItemSize = item.ItemSize,
                    CostCenter = item.CostCenter,
                    Note = item.Note
                });
            }
            if (order.CustomerSupplier == null) order.CustomerSupplier = invoice.CustomerSupplier;
            if (string.IsNullOrEmpty(order.ClientName)) order.ClientName = invoice.ClientName;
        }

        #endregion
    }
}
