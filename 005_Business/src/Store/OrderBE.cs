/*
 * Creates, checks, saves and reports on orders and requests through one OrderDAO. GetNewOrder
 * fills a fresh order from its property. Persist runs orderValidation, which drops item-less lines
 * and checks the rest, and then ItemUnitEquivalent, which converts each line's quantities to the
 * item's main unit. Persist then moves the code on until it is unused and either saves or merges,
 * depending on whether the order has an id. Recycling sets or clears IsDeleted, and restoring goes
 * back through Persist. ImportFullOrder appends sheet rows and recomputes the main quantities. The
 * two reports turn positional object[] rows from DAO queries into value objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using Data.VO.Store.Reports;
using Data.VO.Store.StockTransfer;

namespace Business.Store
{
    /// <summary>
    /// Orders and requests: numbering by their property, the checks of their lines, the main
    /// unit quantities, the recycle bin and the order reports built from the order queries.
    /// </summary>
    public class OrderBE
    {
        /// <summary>
        /// A single DAO instance that every method of this object uses.
        /// </summary>
        private OrderDAO _dao = new OrderDAO();

        /// <summary>
        /// A new order of the property's kind and type, numbered after the property's last order.
        /// </summary>
        public OrderVO GetNewOrder(OrderPropertiesVO orderProperty)
        {
            OrderVO order = new OrderVO();
            order.OrderProperty = orderProperty;
            if (orderProperty != null)
            {
                order.Kind = orderProperty.OrderKind;
                order.OrderType = orderProperty.OrderType;
                // The number comes from the DAO for this property. The code is taken from the
                // property's last code, or is the number as text when no order of the property has
                // a code yet.
                order.Number = _dao.GetLastOrderNumber(orderProperty);
                string lastCode = _dao.GetLastOrderCode(orderProperty);
                order.Code = string.IsNullOrEmpty(lastCode) ? order.Number.ToString() : Tools.StringLib.GetLastDigit(lastCode);
            }
            // OrderDate keeps only the date, at midnight, while OrderTime and DueDate keep the
            // current time. With a null property, the kind, type, number and code stay at their
            // defaults.
            order.OrderDate = DateTime.Now.Date;
            order.OrderTime = DateTime.Now;
            order.DueDate = DateTime.Now;
            return order;
        }

        public string Persist(OrderVO order)
        {
            // Validation has to come first: it removes lines without an item, and
            // ItemUnitEquivalent reads orderItem.Item.Id on every line, so a blank line would fail
            // there.
            orderValidation(order);
            ItemUnitEquivalent(order);
            // A code taken meanwhile by another order moves on to the next free one.
            while (_dao.isCodeExist(order))
                order.Code = Tools.StringLib.GetLastDigit(order.Code);
            // A new order is saved itself, so that it gets its id (Merge saves a copy).
            return order.Id == Guid.Empty ? _dao.Persist(order) : _dao.Merge(order);
        }

        /// <summary>
        /// An order needs at least one line; every line needs an item, a unit and a positive
        /// quantity, and no price below zero.
        /// </summary>
        public void orderValidation(OrderVO order)
        {
            // Both an empty list and a list of only blank grid rows fail here, and the exception
            // carries the order's code.
            if (order.OrderItems == null || order.OrderItems.Count(o => o.Item != null) == 0)
                throw new BEException(order.Code, BEException.MessageNumber.ItemCountZero);

            // Blank rows of the grid are dropped.
            order.OrderItems = order.OrderItems.Where(o => o.Item != null).ToList();
            // The first bad line stops the check, and the lines before it already have OrderParent
            // set. A quantity of zero is rejected, but a price of zero is allowed.
            foreach (OrderItemVO orderItem in order.OrderItems)
            {
                orderItem.OrderParent = order;
                if (orderItem.Unit == null)
                    throw new BEException(orderItem.Item.Name, BEException.MessageNumber.NullUnitIsNotAllowed);
                if (orderItem.Quantity <= 0)
                    throw new BEException(orderItem.Item.Name, BEException.MessageNumber.MustBeGreaterThanZero);
                if (orderItem.ItemPrice < 0)
                    throw new BEException(orderItem.Item.Name, BEException.MessageNumber.PriceItemNagtive);
            }
        }

        /// <summary>
        /// Each line's quantity in the item's main unit: the quantity times the conversion rate of
        /// the line's unit (1 when the item lists no such unit).
        /// </summary>
        public void ItemUnitEquivalent(OrderVO order)
        {
            // All units for the order's distinct items are loaded in one call, and the query is
            // skipped when no line has an item.
            ItemUnitDAO itemUnitDAO = new ItemUnitDAO();
            IList<Guid> itemIds = order.OrderItems.Where(o => o.Item != null).Select(o => o.Item.Id).Distinct().ToList();
            IList<ItemUnitVO> units = itemIds.Count > 0 ? itemUnitDAO.GetUnits(itemIds, true) : new List<ItemUnitVO>();
            foreach (OrderItemVO orderItem in order.OrderItems)
            {
                // A match needs both the same item and the same unit. A line whose unit is null
                // matches nothing and falls back to a rate of 1.
                ItemUnitVO itemUnit = units.FirstOrDefault(o => o.Item != null && o.Item.Id == orderItem.Item.Id && o.Unit != null && orderItem.Unit != null && o.Unit.Id == orderItem.Unit.Id);
                // A stored rate of 0 is also treated as 1, so quantities are never zeroed. For
                // example, quantity 3 of a unit with rate 12 gives MainQuantity 36, and 2
                // delivered gives MainQuantityDelivered 24.
                decimal rate = itemUnit != null && itemUnit.ConversionRate != 0 ? itemUnit.ConversionRate : 1;
                orderItem.MainQuantity = orderItem.Quantity * rate;
                orderItem.MainQuantityDelivered = orderItem.QuantityDelivered * rate;
                // The main unit is the item's unit whose rate is exactly 1. When there is none,
                // MainUnit keeps whatever value it had before.
                ItemUnitVO mainUnit = units.FirstOrDefault(o => o.Item != null && o.Item.Id == orderItem.Item.Id && o.ConversionRate == 1);
                if (mainUnit != null)
                    orderItem.MainUnit = mainUnit.Unit;
            }
        }

        /// <summary>
        /// Moves the order to the recycle bin.
        /// </summary>
        public string RemoveToRecycle(OrderVO order)
        {
            // The row stays in the database and is only flagged, so OrderPost can bring it back.
            order.IsDeleted = true;
            return _dao.Merge(order);
        }

        /// <summary>
        /// Restores an order from the recycle bin.
        /// </summary>
        public string OrderPost(Guid orderId)
        {
            // A missing id throws NoDataSelected with empty text.
            OrderVO order = _dao.GetOrderById(orderId);
            if (order == null)
                throw new BEException("", BEException.MessageNumber.NoDataSelected);
            order.IsDeleted = false;
            // Restoring goes through Persist, so the order is validated again, its main quantities
            // are recomputed and its code moves on if another order took it in the meantime.
            return Persist(order);
        }

        /// <summary>
        /// Deletes an order for good.
        /// </summary>
        public string OrderDelete(Guid orderId)
        {
            OrderVO order = _dao.GetOrderById(orderId);
            if (order == null)
                throw new BEException("", BEException.MessageNumber.NoDataSelected);
            // Unlike RemoveToRecycle, this removes the order through the DAO, and the recycle flag
            // is not consulted.
            return _dao.Delete(order);
        }

        /// <summary>
        /// The price of the item on the order, by the same rules as on an invoice.
        /// </summary>
        public decimal GetItemPrice(OrderVO order, ItemVO item, ItemAttributeVO secondaryUnit = null, bool isWholesalePrice = false)
        {
            // The price rules come from a new InvoiceBE, and the optional unit and wholesale flag
            // are passed on unchanged.
            return new InvoiceBE().GetItemPriceForOrder(order, item, secondaryUnit, isWholesalePrice);
        }

        /// <summary>
        /// Adds the lines of a sheet to the order: ItemCode, UnitCode and Quantity are required,
        /// ItemPrice and StoreCode are read when present (the price otherwise follows the order's
        /// price rules).
        /// </summary>
        public void ImportFullOrder(DataTable dataTable, OrderVO order)
        {
            ItemDAO itemDAO = new ItemDAO();
            ItemAttributeDAO itemAttributeDAO = new ItemAttributeDAO();
            StoreDAO storeDAO = new StoreDAO();
            // Numbering continues after the existing lines: with 4 lines already there, the first
            // imported row gets sequence 5.
            int sequence = order.OrderItems.Count;
            foreach (DataRow row in dataTable.Rows)
            {
                // ItemCode, UnitCode and Quantity are read without checking for the columns, so a
                // sheet that lacks one fails on the DataRow indexer. Rows are added one by one, so
                // an error on a later row leaves the earlier rows already on the order.
                string itemCode = Convert.ToString(row["ItemCode"]);
                ItemVO item = itemDAO.GetItemByCode(itemCode);
                if (item == null)
                    throw new BEException(itemCode, BEException.ErrorTypes.MissingItemCode);
                // The unit is looked up by code among attributes of the Unit kind. It is not
                // checked against the item's own units, and an unlisted unit later gets a rate of
                // 1.
                ItemAttributeVO unit = itemAttributeDAO.GetByCode(Convert.ToString(row["UnitCode"]), ItemAttributeVO.Kinds.Unit);
                if (unit == null)
                    throw new BEException(Convert.ToString(row["UnitCode"]), BEException.ErrorTypes.MissingUnit);

                // Quantity is only converted here. A zero or negative value passes the import and
                // is rejected later by orderValidation in Persist.
                OrderItemVO orderItem = new OrderItemVO
                {
                    OrderParent = order,
                    Item = item,
                    Unit = unit,
                    Quantity = Convert.ToDecimal(row["Quantity"]),
                    ItemSequence = ++sequence
                };
                // StoreCode is optional: a missing column or a blank cell leaves Store unset, but
                // a code that is given and not found throws.
                if (row.Table.Columns.Contains("StoreCode") && !string.IsNullOrEmpty(Convert.ToString(row["StoreCode"])))
                {
                    orderItem.Store = storeDAO.GetByCode(StoreVO.Kinds.Store, Convert.ToString(row["StoreCode"]));
                    if (orderItem.Store == null)
                        throw new BEException(Convert.ToString(row["StoreCode"]), BEException.ErrorTypes.MissingStore);
                }
                // A missing or blank price is priced through GetItemPrice, with the row's unit
                // passed as the secondary unit.
                orderItem.ItemPrice = row.Table.Columns.Contains("ItemPrice") && !string.IsNullOrEmpty(Convert.ToString(row["ItemPrice"]))
                    ? Convert.ToDecimal(row["ItemPrice"])
                    : GetItemPrice(order, item, unit);
                order.OrderItems.Add(orderItem);
            }
            // Main quantities are recomputed once, after all rows, for every line, including the
            // lines that were there before the import.
            ItemUnitEquivalent(order);
        }

        /// <summary>
        /// Each request line with what became of it: the order line (order requests) that took it.
        /// </summary>
        public IList<RequestTrackingVO> GetRequestTracking(OrderPropertiesVO.RequestTypes requestType, DateTime from, DateTime to, BranchVO branch, string code, List<Guid> itemIds, Guid requestId, Guid orderId, Guid itemTransferId)
        {
            IList<RequestTrackingVO> result = new List<RequestTrackingVO>();
            // A null item list is sent as an empty list.
            IList rows = _dao.GetRequestTracking(requestType, from, to, branch, code, itemIds ?? new List<Guid>(), requestId, orderId, itemTransferId);
            if (rows == null)
                return result;
            // Each row is an object[] read by position: 0 to 9 are the request line, 10 to 26 the
            // request header, and 27 to 47 the item, unit, store and cost centre. Positions not
            // read here are skipped.
            foreach (object[] row in rows)
            {
                OrderVO request = new OrderVO
                {
                    Id = (Guid)row[10],
                    OrderDate = Convert.ToDateTime(row[11]),
                    Code = Convert.ToString(row[12]),
                    SpecialNumber = Convert.ToString(row[13]),
                    BookNumber = Convert.ToString(row[14]),
                    Document = Convert.ToString(row[15]),
                    Kind = (OrderVO.Kinds)row[16],
                    Status = (OrderVO.Statuses)row[17],
                    ClientName = Convert.ToString(row[20]),
                    Currency = new CurrencyVO { LocalName = Convert.ToString(row[21]), EnglishName = Convert.ToString(row[22]) },
                    CustomerSupplier = new CustomerSupplierVO { LocalName = Convert.ToString(row[23]), EnglishName = Convert.ToString(row[24]) },
                    Branch = new BranchVO { LocalName = Convert.ToString(row[25]), EnglishName = Convert.ToString(row[26]) }
                };
                OrderItemVO requestItem = new OrderItemVO
                {
                    Id = (Guid)row[0],
                    Quantity = Convert.ToDecimal(row[1]),
                    QuantityDelivered = Convert.ToDecimal(row[2]),
                    ItemPrice = Convert.ToDecimal(row[4]),
                    PercentageTax = Convert.ToDecimal(row[5]),
                    Discount = Convert.ToString(row[7]),
                    Note = Convert.ToString(row[9]),
                    OrderParent = request,
                    Item = new ItemVO { Code = Convert.ToString(row[27]), LocalName = Convert.ToString(row[28]), EnglishName = Convert.ToString(row[29]) },
                    Unit = new ItemAttributeVO { LocalName = Convert.ToString(row[31]), EnglishName = Convert.ToString(row[32]) },
                    Store = new StoreVO { Code = Convert.ToString(row[36]), LocalName = Convert.ToString(row[37]), EnglishName = Convert.ToString(row[38]) },
                    CostCenter = new CostCenterVO { Code = Convert.ToString(row[45]), LocalName = Convert.ToString(row[46]), EnglishName = Convert.ToString(row[47]) }
                };
                // Every request line yields one tracking entry, whether or not an order took it.
                RequestTrackingVO tracking = new RequestTrackingVO { RequestItemSource = requestItem };

                // The order-line columns 50 to 60 are read only for order requests, and only when
                // the row has more than 62 columns and column 50 is not null. Otherwise OrderItem
                // stays null.
                if (requestType == OrderPropertiesVO.RequestTypes.OrderRequest && row.Length > 62 && row[50] != null)
                {
                    tracking.OrderItem = new OrderItemVO
                    {
                        Id = (Guid)row[50],
                        Quantity = Convert.ToDecimal(row[51]),
                        QuantityDelivered = Convert.ToDecimal(row[52]),
                        RequestItemSource = requestItem,
                        OrderParent = new OrderVO
                        {
                            Id = (Guid)row[54],
                            OrderDate = Convert.ToDateTime(row[55]),
                            Code = Convert.ToString(row[56]),
                            SpecialNumber = Convert.ToString(row[57]),
                            BookNumber = Convert.ToString(row[58]),
                            Document = Convert.ToString(row[59]),
                            Status = (OrderVO.Statuses)row[60]
                        }
                    };
                }
                result.Add(tracking);
            }
            return result;
        }

        /// <summary>
        /// One row per item and main unit with its supplier, the quantities still reserved by
        /// open orders, the stock, the minimum quantity and the sales of each of the last seven
        /// days and weeks.
        /// </summary>
        public IList<OrderWorksheetVO> GetOrderWorksheetBy(DateTime from, DateTime to, BranchVO branch, CustomerSupplierVO supplier, List<Guid> itemIds, Guid? itemGroup, ClassificationVO classification, Guid? storeId)
        {
            IList<OrderWorksheetVO> result = new List<OrderWorksheetVO>();
            // The DAO returns a list of result sets. Set 0 holds one row per item, sets 1 to 3
            // hold pending, balance and minimum quantities, sets 4 to 10 hold daily sales and sets
            // 11 to 17 hold weekly sales.
            IList sets = _dao.GetOrderWorksheetBy(from, to, branch, supplier, itemIds ?? new List<Guid>(), itemGroup, classification, storeId);
            if (sets == null || sets.Count == 0)
                return result;

            // Looks up the item code in column 0 of the given set and returns column 1. It returns
            // 0 when the set is missing, the item is absent or the value is null. Each call scans
            // the whole set.
            Func<int, string, decimal> sumOf = (set, itemCode) =>
            {
                if (sets.Count <= set) return 0;
                object[] row = ((IList)sets[set]).Cast<object[]>().FirstOrDefault(o => Convert.ToString(o[0]) == itemCode);
                return row != null && row[1] != null ? Convert.ToDecimal(row[1]) : 0;
            };

            // The end date with its time dropped, which is the anchor for all daily and weekly
            // columns.
            DateTime day = to.Date;
            foreach (object[] row in (IList)sets[0])
            {
                string itemCode = Convert.ToString(row[0]);
                OrderWorksheetVO worksheet = new OrderWorksheetVO
                {
                    Code = itemCode,
                    Item = new ItemVO { Code = itemCode, LocalName = Convert.ToString(row[1]), EnglishName = Convert.ToString(row[2]) },
                    LastPurchase = row[3] != null ? Convert.ToDecimal(row[3]) : 0,
                    LastPurchaseDate = row[4] != null ? Convert.ToDateTime(row[4]) : DateTime.MinValue,
                    Unit = new ItemAttributeVO { LocalName = Convert.ToString(row[6]), EnglishName = Convert.ToString(row[7]) },
                    ItemGroup = new StoreVO { Code = Convert.ToString(row[8]), LocalName = Convert.ToString(row[9]), EnglishName = Convert.ToString(row[10]) },
                    Supplier = new CustomerSupplierVO { Code = Convert.ToString(row[11]), LocalName = Convert.ToString(row[12]), EnglishName = Convert.ToString(row[13]) },
                    PendingQuantity = sumOf(1, itemCode),
                    ActualBalance = sumOf(2, itemCode),
                    MinimumOrderQuantity = sumOf(3, itemCode)
                };

                // Sets 4 to 10 hold the seven days before the end date, latest first; sets 11 to
                // 17 the seven weeks before it.
                DateTime weekEnd = day;
                for (int i = 1; i <= 7; i++)
                {
                    // SalesDate i is the end date minus i days, so SalesDate1 is the day before
                    // the end date.
                    setValue(worksheet, "SalesDate" + i, day.AddDays(-i));
                    setValue(worksheet, "SalesQuantity" + i, sumOf(3 + i, itemCode));
                    // The first step goes back one day and each later step seven days: with end
                    // date D, weeks 1, 2 and 3 are taken at D−1, D−8 and D−15. Their week numbers
                    // come from the invariant calendar, with weeks starting on Sunday and the
                    // FirstDay rule.
                    weekEnd = weekEnd.AddDays(i == 1 ? -1 : -7);
                    setValue(worksheet, "SalesWeek" + i, System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(weekEnd, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday));
                    setValue(worksheet, "SalesWeekQuantity" + i, sumOf(10 + i, itemCode));
                }
                result.Add(worksheet);
            }
            return result;
        }

        /// <summary>
        /// Writes by reflection so that the numbered properties 1 to 7 can be filled in a loop. A
        /// property that is missing or read-only is skipped without an error.
        /// </summary>
        private static void setValue(object target, string propertyName, object value)
        {
            var property = target.GetType().GetProperty(propertyName);
            if (property != null && property.CanWrite)
                property.SetValue(target, value);
        }
    }
}
