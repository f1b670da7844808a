/*
 * Reads orders, order items and related report data through the NHibernate Session of
 * RepositoryBase, using HQL, QueryOver and one multi-query. Full-entity lookups append a WHERE
 * clause to the fetch-join fragment from LeftJoinFetchOrder, and several of them re-sort
 * OrderItems by ItemSequence before returning. Report and search methods select scalar columns
 * instead. They either map each object[] row by position into partly filled value objects built
 * outside the session, or hand the raw rows back. Most optional filters pair a value parameter
 * with an All flag, where a flag of 1 makes the clause true for every row. Navigation by Number
 * (first, previous, next, last) stays within one order property.
 */
namespace Data.DAO.Store
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Data.VO.Accounts;
    using Data.VO.Accounts.Representative;
    using Data.VO.Commons;
    using Data.VO.Store;
    using NHibernate;
    using NHibernate.Criterion;
    using NHibernate.Transform;

    public class OrderDAO : RepositoryBase
    {
        /// <summary>
        /// Builds the shared FROM clause for loading whole orders. Every association is loaded by
        /// LEFT JOIN FETCH: the items with each item's unit, store, main unit and item (plus that
        /// item's store), and the order's users, client account, branch, cost center, floor plan,
        /// property and representative. Callers append their own WHERE and refer to the aliases
        /// ord, ordItem, item, floorPlan and ordProperty, so renaming an alias here breaks those
        /// queries. Because a collection is fetch-joined, the SQL yields one row per order item.
        /// </summary>
        private string LeftJoinFetchOrder()
        {
            return @"FROM OrderVO as ord
			LEFT JOIN FETCH ord.OrderItems as ordItem
			LEFT JOIN FETCH ordItem.Item as item
			LEFT JOIN FETCH ordItem.Unit
			LEFT JOIN FETCH ordItem.Store
            LEFT JOIN FETCH ordItem.MainUnit

			LEFT JOIN FETCH item.Store

            LEFT JOIN FETCH ord.UserEdited
            LEFT JOIN FETCH ord.UserHolding
            LEFT JOIN FETCH ord.AccountClient
			LEFT JOIN FETCH ord.Branch
			LEFT JOIN FETCH ord.CostCenter
            LEFT JOIN FETCH ord.FloorPlan as floorPlan
            LEFT JOIN FETCH ord.OrderProperty as ordProperty
            LEFT JOIN FETCH ord.Representative";
        }

        /// <summary>
        /// Loads one order with every association from LeftJoinFetchOrder and returns it with its
        /// items ordered by ItemSequence. The result is used before it is returned, so callers pass
        /// the id of an existing order.
        /// </summary>
        public OrderVO GetOrderById(Guid ordId)
        {
            var order = Session.CreateQuery(this.LeftJoinFetchOrder() + @"
			WHERE
            ord.Id =:id
			")
            .SetParameter("id", ordId)
            .UniqueResult() as OrderVO;
            var ord = order;

            // Replaces the fetched collection with a new list sorted by ItemSequence; items with
            // sequences 3, 1, 2 come back as 1, 2, 3. order and ord are the same instance, so the
            // returned order carries the sorted list.
            ord.OrderItems = ord.OrderItems.OrderBy(o => o.ItemSequence).ToList();

            return order;
        }

        /// <summary>
        /// Session.Load may hand back an uninitialized proxy without querying the database, and a
        /// missing row surfaces only when the proxy is first used. GetOrderById, by contrast,
        /// queries at once and fetches the associations.
        /// </summary>
        public OrderVO loadById(Guid ordId)
        {
            return Session.Load(typeof(OrderVO), ordId) as OrderVO;
        }

        /// <summary>
        /// Loads the orders in orderIds read-only with all fetch joins, then keeps in each order
        /// only the items whose ids appear in orderItemIds. Example: an order with items A, B and
        /// C, and orderItemIds holding only B, comes back with OrderItems containing just B.
        /// </summary>
        public IList<OrderVO> GetOrdersForSelectById(IList<Guid> orderIds, IList<Guid> orderItemIds)
        {
            // DistinctRootEntityResultTransformer is needed because the fetch join of OrderItems
            // returns the same order once per item; without it an order with three items would
            // appear three times in the list.
            IList<OrderVO> lstOrders = Session.CreateQuery(this.LeftJoinFetchOrder() + @"
			WHERE
            ord.Id IN (:orderIds)

			")
            .SetParameterList("orderIds", orderIds).SetResultTransformer(new DistinctRootEntityResultTransformer())
            .SetReadOnly(true).List<OrderVO>();

            foreach (OrderVO order in lstOrders)
            {
                // The narrowing happens in memory after loading, since the query itself returns
                // every item of each order. Where keeps the loaded order of the items; no
                // ItemSequence sort is applied here.
                order.OrderItems = order.OrderItems.Where(o => orderItemIds.Contains(o.Id)).ToList();
            }

            return lstOrders;
        }

        /// <summary>
        /// Loads an order by id with no fetch joins, so its associations load as the mapping
        /// defines. UniqueResult returns null when no order has the id.
        /// </summary>
        public OrderVO GetOrderBy(Guid orderId)
        {
            return Session.CreateQuery(@"
            FROM OrderVO as ord
			WHERE
            ord.Id =:id
			")
            .SetParameter("id", orderId)
            .UniqueResult() as OrderVO;
        }

        /// <summary>
        /// Finds the open order on a floor-plan entry: an order of kind Order that is not
        /// Completed, not deleted, and linked to floorPlanId. Returns its id, or Guid.Empty when
        /// nothing matches or when the query throws.
        /// </summary>
        public Guid GetOrderId_ForTable(Guid floorPlanId)
        {
            try
            {
                // SetMaxResults(1) keeps UniqueResult to one row even when several open orders
                // share the same floor plan; with no ORDER BY, which one comes back is left to the
                // database. The query is cacheable, so with a query cache configured, repeat calls
                // may skip the database.
                var value = Session.CreateQuery(@"
			SELECT ord.Id FROM OrderVO as ord
            LEFT JOIN ord.FloorPlan as floorPlan
			WHERE
            ord.Kind = :kind
            AND ord.Status <> :status
            AND ord.IsDeleted = 0
            AND floorPlan.Id = :floorPlanId
			")
                .SetParameter("status", OrderVO.Statuses.Completed)
                .SetParameter("kind", OrderVO.Kinds.Order)
                .SetParameter("floorPlanId", floorPlanId)
                .SetCacheable(true)
                .SetReadOnly(true)
                .SetMaxResults(1).UniqueResult();

                // UniqueResult yields null on no match, which maps to Guid.Empty; otherwise the
                // boxed id is unboxed.
                return value != null ? (Guid)value : Guid.Empty;
            }
            catch (System.Exception) { }

            // Reached only when the query threw; any exception is swallowed by the catch above.
            return Guid.Empty;
        }

        /// <summary>
        /// Computes the next Number for an order property: one more than the highest Number among
        /// orders with the same kind, order type and property. Example: existing numbers 7 and 12
        /// give 13.
        /// </summary>
        public int GetLastOrderNumber(OrderPropertiesVO ordProperty)
        {
            IQuery query = Session.CreateQuery(@"
			SELECT MAX (Number) FROM OrderVO as ord
			WHERE
            ord.Kind = :kind
            AND ord.OrderType = :type
            AND ord.OrderProperty.Id = :ordPropertyId
			")
            .SetParameter("kind", ordProperty.OrderKind)
            .SetParameter("type", ordProperty.OrderType)
            .SetParameter("ordPropertyId", ordProperty.Id)
            .SetMaxResults(1);

            // With no matching orders MAX returns null, so .Value throws InvalidOperationException
            // and the catch sends control to the fallback below. Any other failure of the query
            // takes the same path.
            try
            {
                return query.UniqueResult<int?>().Value + 1;
            }
            catch (System.Exception) { }

            // The fallback is the property's SpecialNumber as it stands, without one added.
            return ordProperty.SpecialNumber; //If No Invoices
        }

        /// <summary>
        /// Returns an untyped list with one order id per order whose CustomerSupplier is the given
        /// one; each element is a Guid, not an OrderVO. No kind, status or deletion filter is
        /// applied.
        /// </summary>
        public IList GetOrdersForTransferBy(CustomerSupplierVO customerSupplier)
        {
            return Session.CreateQuery(@"
			SELECT order.Id

			FROM OrderVO as order

			WHERE
            order.CustomerSupplier.Id = :customerSupplierId
			")
            .SetParameter("customerSupplierId", customerSupplier.Id)
            .List();
        }

        /// <summary>
        /// Returns the highest Code among orders of the given kind, type and property whose Number
        /// equals the property's highest Number. The subquery filters only by property, so when
        /// that highest Number belongs to another kind or type, no row matches and the result is
        /// null. Codes compare as strings, so MAX picks "B9" over "B10".
        /// </summary>
        public string GetLastOrderCode(OrderPropertiesVO ordProperty)
        {
            return Session.CreateQuery(@"
			SELECT MAX (ord.Code) FROM OrderVO as ord
			WHERE
            ord.Kind = :kind
            AND ord.OrderType = :type
            AND ord.OrderProperty.Id = :ordPropertyId
			AND ord.Number = (SELECT MAX ( ord2.Number ) FROM OrderVO as ord2 WHERE ord2.OrderProperty.Id = :ordPropertyId)
			")
            .SetParameter("kind", ordProperty.OrderKind)
            .SetParameter("type", ordProperty.OrderType)
            .SetParameter("ordPropertyId", ordProperty.Id)
            .SetMaxResults(1).UniqueResult<string>();
        }

        /// <summary>
        /// Returns true when any other order (different Id) has the same Number, OrderType and
        /// Kind. Unlike isCodeExist it does not restrict by order property, so a number used under
        /// another property also counts as existing. The matches are loaded as full entities only
        /// to be counted; the ORDER BY does not change the outcome.
        /// </summary>
        public bool IsNumberExisted(OrderVO ord)
        {
            return (Session.CreateQuery(@"
			FROM OrderVO as ord
			WHERE
			ord.Number =:number
			AND ord.Id <> :id
			AND ord.OrderType = :ordType
			AND ord.Kind = :kind
			Order BY ord.Code DESC
			")
            .SetParameter("number", ord.Number)
            .SetParameter("id", ord.Id)
            .SetParameter("ordType", ord.OrderType)
            .SetParameter("kind", ord.Kind)
            .List<OrderVO>().Count == 0) ? false : true;
        }

        /// <summary>
        /// Returns every item of the listed orders as scalar rows, converted by
        /// convertToOrderItems; each id in itemIds is compared with the item's parent order id.
        /// </summary>
        public IList<OrderItemVO> GetOrderItems(List<Guid> itemIds)
        {
            // The SELECT list must keep exactly the column order that convertToOrderItems reads,
            // since adding or moving a column shifts every later field. An empty id list is
            // replaced with a one-element list so the IN clause always has a value.
            var value = Session.CreateQuery(@"SELECT
            orderItem.Id,orderItem.Quantity,orderItem.QuantityDelivered,orderItem.QuantityLeft,orderItem.ItemPrice,orderItem.PercentageTax ,orderItem.TaxAmount
            ,orderItem.Discount ,orderItem.Total , orderItem.Note

            ,orderParent.Id,orderParent.OrderDate,orderParent.Code ,orderParent.SpecialNumber ,orderParent.BookNumber ,orderParent.Document ,orderParent.CurrencyEquivalent ,orderParent.DueDate
            ,orderParent.Kind ,orderParent.Status ,orderParent.OrderType ,orderParent.OrderTotal ,orderParent.OrderTotalNet ,orderParent.ClientName
            ,orderParent.OrderTime

            ,currency.LocalName ,currency.EnglishName
            ,customerSupplier.LocalName ,customerSupplier.EnglishName,customerSupplier.CellPhone
            ,branch.LocalName ,branch.EnglishName

            ,item.Code,item.LocalName,item.EnglishName,
            unit.Code,unit.LocalName,unit.EnglishName,
            tax.Code,tax.LocalName,tax.EnglishName,
            store.Code,store.LocalName,store.EnglishName,
            itemColor.Code,itemColor.LocalName,itemColor.EnglishName,
            itemSize.Code,itemSize.LocalName,itemSize.EnglishName,
            costCenter.Code,costCenter.LocalName,costCenter.EnglishName
            ,orderProperty.Id,orderProperty.IsTouchScreen,orderProperty.LocalName,orderProperty.EnglishName
            ,itemGroup.Code,itemGroup.LocalName ,itemGroup.EnglishName

			FROM OrderItemVO as orderItem

            left join orderItem.OrderParent as orderParent
            left OUTER join orderItem.Item as item
            left OUTER join item.ItemGroup as itemGroup
            left OUTER join orderItem.Unit as unit
            left OUTER join orderItem.Tax as tax
            left OUTER join orderItem.Store as store
            left OUTER join orderItem.ItemColor as itemColor
            left OUTER join orderItem.ItemSize as itemSize
            left OUTER join orderItem.CostCenter as costCenter
            left OUTER join orderParent.Currency as currency
            left OUTER join orderParent.CustomerSupplier as customerSupplier
            left OUTER join orderParent.Branch as branch
            left OUTER join orderParent.OrderProperty as orderProperty

			WHERE orderItem.OrderParent.Id IN (:ids)
			")
            .SetParameterList("ids", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
            .SetReadOnly(true)
            .List();

            return this.convertToOrderItems(value);
        }

        /// <summary>
        /// Returns the first order of the given property with the given code, with all fetch joins,
        /// or null when none matches. Items stay in fetched order; they are not sorted by
        /// ItemSequence as in GetOrderById.
        /// </summary>
        public OrderVO GetOrderBy(string code, OrderPropertiesVO orderProperty)
        {
            return Session.CreateQuery(this.LeftJoinFetchOrder() + @"
            WHERE ordProperty.Id= :propertyId
			AND ord.Code =: code
			")
            .SetParameter("propertyId", orderProperty.Id)
            .SetParameter("code", code)
            .SetMaxResults(1)
            .UniqueResult<OrderVO>();
        }

        //For Validate uniqueness of Invoice only
        public OrderVO getOrderByCode(string code, OrderVO.OrderTypes orderType, OrderVO.Kinds kind, OrderVO.Statuses Notstatus)
        {
            // Returns an order with the given code, kind and order type whose status is none of
            // Notstatus, Pending and Rejected, or null. The search covers all order properties, so
            // a code used under another property is found too. SetMaxResults(1) returns a single
            // order when several match.
            return Session.CreateQuery(this.LeftJoinFetchOrder() + @"
            WHERE
			ord.Code =: code
            AND ord.Status <> :status
            AND ord.Status <> :statusPending
            AND ord.Status <> :statusRejected
            AND ord.Kind = :kind
            AND ord.OrderType = :orderType
			")
            .SetParameter("code", code)
            .SetParameter("status", Notstatus)
            .SetParameter("statusPending", OrderVO.Statuses.Pending)
            .SetParameter("statusRejected", OrderVO.Statuses.Rejected)
            .SetParameter("kind", kind)
            .SetParameter("orderType", orderType)
            .SetMaxResults(1)
            .UniqueResult<OrderVO>();
        }

        /// <summary>
        /// Reads one order item with its RequestItemSource fetched, or null when the id is unknown.
        /// </summary>
        public OrderItemVO GetorderItem(Guid id)
        {
            // Clear evicts every entity from the session, so the item is read from the database
            // rather than the first-level cache. It also cancels any unflushed changes and
            // detaches entities already loaded, which callers holding those objects must allow
            // for.
            Session.Clear();
            return Session.CreateQuery(@"
			FROM OrderItemVO as orderItem
			LEFT JOIN FETCH orderItem.RequestItemSource
			WHERE orderItem.Id= :id
			")
            .SetParameter("id", id)
            .UniqueResult() as OrderItemVO;
        }

        /// <summary>
        /// Reports order items over a date range with optional filters, running the query
        /// asynchronously and mapping rows with convertToOrderItems. The SELECT matches
        /// GetOrderItems column for column, so both must change together to stay aligned with the
        /// converter. kinds and orderTypes are bound as given, without the empty-list substitution
        /// used for the other lists.
        /// </summary>
        public async Task<IList<OrderItemVO>> GetOrderItemStatusBy(DateTime fromDate, DateTime toDate, List<Guid> itemIds, Guid? store, Guid? itemGroup, Guid? itemClass, BranchVO branch, OrderItemVO.ReportModes reportMode, List<Guid> propertyIds, List<OrderVO.Kinds> kinds, List<OrderVO.OrderTypes> orderTypes
            , List<Guid> groupIds
            , bool useTime, DateTime fromTime, DateTime toTime)
        {
            // Stays empty when times are used, so the time clause then requires OrderTime inside
            // the window; BETWEEN is not true for a null OrderTime, so orders without a time drop
            // out.
            string timeOrderTimeString = "";
            if (useTime)
            {
                // Combines the date part of each bound with the hour and minute of the matching
                // time, seconds zeroed. Example: a fromDate on some day with fromTime 08:30:45
                // gives that day at 08:30:00.
                fromTime = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromTime.Hour, fromTime.Minute, 0);
                toTime = new DateTime(toDate.Year, toDate.Month, toDate.Day, toTime.Hour, toTime.Minute, 0);
            }
            else
            {
                // Without a time filter the window spans twenty years either side of now, and the
                // extra clause also admits orders that have no OrderTime.
                fromTime = DateTime.Now.AddYears(-20);
                toTime = DateTime.Now.AddYears(20);

                timeOrderTimeString = "OR orderParent.OrderTime IS NULL";
            }

            // For row status, ExcludeVoid binds Void with AllRowStatus 0, dropping void rows but
            // keeping rows with no RowStatus; any other mode binds Deleted with AllRowStatus 1, so
            // every row passes. An empty id list gets a one-element list plus an All flag of 1. An
            // empty groupIds gets a freshly generated id with allParents set to 1.
            var query = Session.CreateQuery(@"SELECT
            orderItem.Id,orderItem.Quantity,orderItem.QuantityDelivered,orderItem.QuantityLeft,orderItem.ItemPrice,orderItem.PercentageTax ,orderItem.TaxAmount
            ,orderItem.Discount ,orderItem.Total , orderItem.Note

            ,orderParent.Id,orderParent.OrderDate,orderParent.Code ,orderParent.SpecialNumber ,orderParent.BookNumber ,orderParent.Document ,orderParent.CurrencyEquivalent ,orderParent.DueDate
            ,orderParent.Kind ,orderParent.Status ,orderParent.OrderType ,orderParent.OrderTotal ,orderParent.OrderTotalNet ,orderParent.ClientName
            ,orderParent.OrderTime
            ,currency.LocalName ,currency.EnglishName
            ,customerSupplier.LocalName ,customerSupplier.EnglishName,customerSupplier.CellPhone
            ,branch.LocalName ,branch.EnglishName

            ,item.Code,item.LocalName,item.EnglishName,
            unit.Code,unit.LocalName,unit.EnglishName,
            tax.Code,tax.LocalName,tax.EnglishName,
            store.Code,store.LocalName,store.EnglishName,
            itemColor.Code,itemColor.LocalName,itemColor.EnglishName,
            itemSize.Code,itemSize.LocalName,itemSize.EnglishName,
            costCenter.Code,costCenter.LocalName,costCenter.EnglishName
            ,orderProperty.Id,orderProperty.IsTouchScreen,orderProperty.LocalName,orderProperty.EnglishName
            ,itemGroup.Code,itemGroup.LocalName ,itemGroup.EnglishName

			FROM OrderItemVO as orderItem

            left join orderItem.OrderParent as orderParent
            left OUTER join orderItem.Item as item
            left OUTER join item.ItemGroup as itemGroup
            left OUTER join item.ItemClass as itemClass
            left OUTER join orderItem.Unit as unit
            left OUTER join orderItem.Tax as tax
            left OUTER join orderItem.Store as store
            left OUTER join orderItem.ItemColor as itemColor
            left OUTER join orderItem.ItemSize as itemSize
            left OUTER join orderItem.CostCenter as costCenter
            left OUTER join orderParent.Currency as currency
            left OUTER join orderParent.CustomerSupplier as customerSupplier
            left OUTER join orderParent.Branch as branch
            left OUTER join orderParent.OrderProperty as orderProperty

			WHERE
			(orderParent.OrderDate BETWEEN :fromDate AND :toDate )
            AND ((orderParent.OrderTime BETWEEN :fromTime AND :toTime) " + timeOrderTimeString + @")
            AND( orderItem.RowStatus !=:rowStatus OR orderItem.RowStatus is null OR  1=:AllRowStatus)
            AND orderParent.Kind IN (:kinds)
            AND orderParent.OrderType IN (:orderTypes)
			AND ( item.Id IN (:itemIds) OR 1= :AllitemIds)
            AND ( orderProperty.Id IN (:orderPropertyId) OR 1= :AllorderProperties)
			AND ( store.Id =:store OR 1= :Allstore )

            AND ( itemGroup.Id IN (:groupIds) OR 1=:allParents OR itemGroup.Id IN (:groupIds))
			AND ( itemClass.Id =:itemClass OR 1= :AllitemClass )
			AND ( orderParent.Branch.Id = :branch OR 1= :AllBranch )
			").SetParameter("fromDate", fromDate)
           .SetParameter("toDate", toDate)
           .SetDateTime("fromTime", fromTime)
           .SetDateTime("toTime", toTime)
           .SetParameter("rowStatus", reportMode == OrderItemVO.ReportModes.ExcludeVoid ? InvoiceItemVO.RowStatuses.Void : InvoiceItemVO.RowStatuses.Deleted)
           .SetParameter("AllRowStatus", reportMode == OrderItemVO.ReportModes.ExcludeVoid ? 0 : 1)
           .SetParameterList("kinds", kinds)
           .SetParameterList("orderTypes", orderTypes)
           .SetParameterList("orderPropertyId", propertyIds.Count == 0 ? new List<Guid> { Guid.Empty } : propertyIds)
           .SetParameter("AllorderProperties", propertyIds.Count == 0 ? 1 : 0)
           .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
           .SetParameter("AllitemIds", itemIds.Count == 0 ? 1 : 0)
           .SetParameter("store", store.HasValue ? store : Guid.Empty)
           .SetParameter("Allstore", store.HasValue ? 0 : 1)
           .SetParameter("allParents", groupIds.Count == 0 ? 1 : 0)
           .SetParameterList("groupIds", groupIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : groupIds)
           .SetParameter("itemClass", itemClass.HasValue ? itemClass : Guid.Empty)
           .SetParameter("itemClass", itemClass.HasValue ? itemClass : Guid.Empty)
           .SetParameter("AllitemClass", itemClass.HasValue ? 0 : 1)
           .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
           .SetParameter("AllBranch", branch != null ? 0 : 1);

            // ListAsync awaits the database round trip; the in-memory conversion runs after it
            // completes.
            var list = await query.ListAsync();
            return this.convertToOrderItems(list);
        }

        /// <summary>
        /// Turns projection rows from GetOrderItems and GetOrderItemStatusBy into new OrderItemVO
        /// objects. Each one has its parent order, currency, CustomerSupplier, branch, item, unit,
        /// tax, store, color, size, cost center, property and item group filled only with the
        /// selected fields. It walks each row with a running index i and consumes exactly 60
        /// columns in SELECT order, so the queries and this method must change together.
        /// </summary>
        private IList<OrderItemVO> convertToOrderItems(IList list)
        {
            OrderItemVO orderItem = null;
            int i = 0;
            IList<OrderItemVO> orderItems = new List<OrderItemVO>();

            foreach (object[] row in list)
            {
                // i restarts at zero so each row is read from its first column.
                i = 0;
                orderItem = new OrderItemVO();
                // Null handling depends on the call. Convert.ToDecimal, ToString, ToDateTime,
                // ToInt32 and ToBoolean turn a null column into 0, an empty string,
                // DateTime.MinValue, 0 or false. The direct Guid and enum casts need a non-null
                // value.
                orderItem.Id = (Guid)row[i++];
                orderItem.Quantity = Convert.ToDecimal(row[i++]);
                orderItem.QuantityDelivered = Convert.ToDecimal(row[i++]);
                orderItem.QuantityLeft = Convert.ToDecimal(row[i++]);
                orderItem.ItemPrice = Convert.ToDecimal(row[i++]);
                orderItem.PercentageTax = Convert.ToDecimal(row[i++]);
                orderItem.TaxAmount = Convert.ToDecimal(row[i++]);
                orderItem.Discount = Convert.ToString(row[i++]);
                orderItem.Total = Convert.ToDecimal(row[i++]);
                orderItem.Note = Convert.ToString(row[i++]);

                // Each related object is a fresh instance holding only the codes and names read
                // here; its other properties, including its id except for the order and its
                // property, keep their defaults.
                orderItem.OrderParent = new OrderVO();
                orderItem.OrderParent.Id = (Guid)row[i++];
                orderItem.OrderParent.OrderDate = Convert.ToDateTime(row[i++]);
                orderItem.OrderParent.Code = Convert.ToString(row[i++]);
                orderItem.OrderParent.SpecialNumber = Convert.ToString(row[i++]);
                orderItem.OrderParent.BookNumber = Convert.ToString(row[i++]);
                orderItem.OrderParent.Document = Convert.ToString(row[i++]);
                orderItem.OrderParent.CurrencyEquivalent = Convert.ToDecimal(row[i++]);
                orderItem.OrderParent.DueDate = Convert.ToDateTime(row[i++]);
                orderItem.OrderParent.Kind = (OrderVO.Kinds)row[i++];
                orderItem.OrderParent.Status = (OrderVO.Statuses)row[i++];
                orderItem.OrderParent.OrderType = (OrderVO.OrderTypes)row[i++];
                orderItem.OrderParent.OrderTotal = Convert.ToDecimal(row[i++]);
                orderItem.OrderParent.OrderTotalNet = Convert.ToDecimal(row[i++]);
                orderItem.OrderParent.ClientName = Convert.ToString(row[i++]);
                // OrderTime is set only when present. For a null the index still advances by one
                // so later columns stay aligned, and OrderTime keeps the default OrderVO gives it.
                if (row[i] != null)
                    orderItem.OrderParent.OrderTime = Convert.ToDateTime(row[i++]);
                else
                    i++;

                orderItem.OrderParent.Currency = new CurrencyVO();
                orderItem.OrderParent.Currency.LocalName = Convert.ToString(row[i++]);
                orderItem.OrderParent.Currency.EnglishName = Convert.ToString(row[i++]);
                orderItem.OrderParent.CustomerSupplier = new CustomerSupplierVO();
                orderItem.OrderParent.CustomerSupplier.LocalName = Convert.ToString(row[i++]);
                orderItem.OrderParent.CustomerSupplier.EnglishName = Convert.ToString(row[i++]);
                orderItem.OrderParent.CustomerSupplier.CellPhone = Convert.ToString(row[i++]);
                orderItem.OrderParent.Branch = new BranchVO();
                orderItem.OrderParent.Branch.LocalName = Convert.ToString(row[i++]);
                orderItem.OrderParent.Branch.EnglishName = Convert.ToString(row[i++]);

                orderItem.Item = new ItemVO();
                orderItem.Item.Code = Convert.ToString(row[i++]);
                orderItem.Item.LocalName = Convert.ToString(row[i++]);
                orderItem.Item.EnglishName = Convert.ToString(row[i++]);

                orderItem.Unit = new ItemAttributeVO();
                // Unit, color and size codes are read as integers with Convert.ToInt32, while
                // item, tax, store and cost center codes are read as strings.
                orderItem.Unit.Code = Convert.ToInt32(row[i++]);
                orderItem.Unit.LocalName = Convert.ToString(row[i++]);
                orderItem.Unit.EnglishName = Convert.ToString(row[i++]);
                orderItem.Tax = new TaxVO();
                orderItem.Tax.Code = Convert.ToString(row[i++]);
                orderItem.Tax.LocalName = Convert.ToString(row[i++]);
                orderItem.Tax.EnglishName = Convert.ToString(row[i++]);
                orderItem.Store = new StoreVO();
                orderItem.Store.Code = Convert.ToString(row[i++]);
                orderItem.Store.LocalName = Convert.ToString(row[i++]);
                orderItem.Store.EnglishName = Convert.ToString(row[i++]);

                orderItem.ItemColor = new ItemAttributeVO();
                orderItem.ItemColor.Code = Convert.ToInt32(row[i++]);
                orderItem.ItemColor.LocalName = Convert.ToString(row[i++]);
                orderItem.ItemColor.EnglishName = Convert.ToString(row[i++]);
                orderItem.ItemSize = new ItemAttributeVO();
                orderItem.ItemSize.Code = Convert.ToInt32(row[i++]);
                orderItem.ItemSize.LocalName = Convert.ToString(row[i++]);
                orderItem.ItemSize.EnglishName = Convert.ToString(row[i++]);
                orderItem.CostCenter = new CostCenterVO();
                orderItem.CostCenter.Code = Convert.ToString(row[i++]);
                orderItem.CostCenter.LocalName = Convert.ToString(row[i++]);
                orderItem.CostCenter.EnglishName = Convert.ToString(row[i++]);
                orderItem.OrderParent.OrderProperty = new OrderPropertiesVO();
                // The property id is unboxed directly, so each row needs a non-null order property
                // id at this position.
                orderItem.OrderParent.OrderProperty.Id = (Guid)row[i++];
                orderItem.OrderParent.OrderProperty.IsTouchScreen = Convert.ToBoolean(row[i++]);
                orderItem.OrderParent.OrderProperty.LocalName = Convert.ToString(row[i++]);
                orderItem.OrderParent.OrderProperty.EnglishName = Convert.ToString(row[i++]);

                // The item group is held in a StoreVO instance; only its code and names are set.
                orderItem.Item.ItemGroup = new StoreVO();
                orderItem.Item.ItemGroup.Code = Convert.ToString(row[i++]);
                orderItem.Item.ItemGroup.LocalName = Convert.ToString(row[i++]);
                orderItem.Item.ItemGroup.EnglishName = Convert.ToString(row[i++]);

                orderItems.Add(orderItem);
            }
            return orderItems;
        }

        /// <summary>
        /// Loads the order with the highest Number in the given order's property. It gets that
        /// number from GetOrderNumberBy with Projections.Max, then loads the order through
        /// GetOrderBy(property, number).
        /// </summary>
        public OrderVO GetLastInvoice(OrderVO order)
        {
            int number = GetOrderNumberBy(order.OrderProperty.Id, Projections.Max);
            return GetOrderBy(order.OrderProperty, number);
        }

        /// <summary>
        /// Loads the order with the given property and Number through QueryOver, with Fetch calls
        /// covering its items, the listed single-valued associations and lazy properties. Take(1)
        /// limits the result to one order, and FutureValue().Value executes the query immediately,
        /// yielding null when nothing matches. The query is marked cacheable, so with a query cache
        /// configured, repeated calls may be answered from it.
        /// </summary>
        public OrderVO GetOrderBy(OrderPropertiesVO orderProperty, int number)
        {
            return Session.QueryOver<OrderVO>()
                .Where(o =>
                o.OrderProperty.Id == orderProperty.Id &&
                o.Number == number)

            .Fetch(SelectMode.ChildFetch, o => o.OrderItems)

            .Fetch(SelectMode.Fetch, o => o.AccountClient)
            .Fetch(SelectMode.Fetch, o => o.UserEdited)
            .Fetch(SelectMode.Fetch, o => o.UserHolding)
            .Fetch(SelectMode.Fetch, o => o.OrderProperty)
            .Fetch(SelectMode.Fetch, o => o.Representative)

            .Fetch(SelectMode.Fetch, o => o.Currency)
            .Fetch(SelectMode.FetchLazyProperties)
            .Fetch(SelectMode.ChildFetch)
            .Take(1)

            .Cacheable()

            .FutureValue().Value;
        }

        /// <summary>
        /// Returns the order whose Number is one higher within the same property, with its items
        /// sorted by ItemSequence, or the passed order itself when that number is absent. Gaps stop
        /// navigation: from Number 15 with no 16 but a 17, the call returns the same order for 15.
        /// </summary>
        public OrderVO GetNextOrder(OrderVO order)
        {
            int nextNumber = order.Number;
            nextNumber++;

            OrderVO newOrder = Session.CreateQuery(this.LeftJoinFetchOrder() + @"
            WHERE ordProperty.Id= :propertyId
			AND ord.Number =: number
			")
            .SetParameter("propertyId", order.OrderProperty.Id)
            .SetParameter("number", nextNumber)
            .SetMaxResults(1)
            .UniqueResult<OrderVO>();

            if (newOrder != null)
            {
                newOrder.OrderItems = newOrder.OrderItems.OrderBy(o => o.ItemSequence).ToList();
                return newOrder;
            }
            else
                return order;
        }

        /// <summary>
        /// Returns, read-only, the items of orderId whose ids are not in orderItemIds. Example: an
        /// order holding A, B and C with orderItemIds {A} gives B and C.
        /// </summary>
        public IList<OrderItemVO> GetOrderItems(Guid orderId, IList<Guid> orderItemIds)
        {
            // When the list is empty, a freshly generated id is added to the caller's own list so
            // the NOT IN clause has a value; since that id belongs to no item, every item of the
            // order is returned. The caller sees the extra element afterwards.
            if (orderItemIds.Count == 0)
                orderItemIds.Add(Guid.NewGuid());

            return Session.CreateQuery(@"
			FROM OrderItemVO as orderItem
			WHERE
            orderItem.OrderParent.Id= :orderId
            AND orderItem.Id NOT IN (:orderItemIds)
			")
            .SetParameter("orderId", orderId)
            .SetParameterList("orderItemIds", orderItemIds)
            .SetReadOnly(true)
            .List<OrderItemVO>();
        }

        /// <summary>
        /// Returns the stored items of the order that are not among its in-memory OrderItems, such
        /// as items removed from the collection but still in the database. The id list is built
        /// here, so the order itself is not modified. An empty collection gets a freshly generated
        /// id, so every stored item of the order is returned.
        /// </summary>
        public IList<OrderItemVO> GetOrderItemsBeside(OrderVO order)
        {
            IList<Guid> list = order.OrderItems.Select(o => o.Id).ToList();
            if (list.Count == 0)
                list.Add(Guid.NewGuid());

            return Session.CreateQuery(@"
			FROM OrderItemVO as orderItem
			WHERE
            orderItem.OrderParent.Id= :orderId
            AND orderItem.Id NOT IN (:orderItemIds)
			")
            .SetParameter("orderId", order.Id)
            .SetParameterList("orderItemIds", list)
            .SetReadOnly(true)
            .List<OrderItemVO>();
        }

        /// <summary>
        /// Searches orders for a list view and returns partly filled OrderVO objects sorted by
        /// Number ascending. Filters are combined with AND. Each optional filter is either switched
        /// off through an All flag or, for the text fields, left out of the HQL entirely. Currency
        /// has no All flag, so every search filters on one currency id. Any exception, during the
        /// query or while mapping rows, makes the method return null instead of a list.
        /// </summary>
        public IList<OrderVO> GetBy(DateTime fromDate, DateTime toDate, bool dueDate, List<Guid> itemIds, Guid? store, Guid? itemGroup, Guid? itemClass, OrderVO.Kinds? kind, BranchVO branch
            , Guid? currencyId, CostCenterVO costCenter, string clientName, string bookNumber, string document, string note, List<Guid> userIds
            , OrderPropertiesVO orderProperty, OrderVO.OrderTypes? orderType, OrderVO.Statuses? status
            , bool useTime, DateTime fromTime, DateTime toTime)
        {
            // Time handling is the same as in GetOrderItemStatusBy. With useTime, the bounds
            // become the dates of fromDate and toDate at the given hour and minute. Otherwise a
            // twenty-year window either side of now, plus OrderTime IS NULL, admits every order.
            string timeOrderTimeString = "";
            if (useTime)
            {
                fromTime = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromTime.Hour, fromTime.Minute, 0);
                toTime = new DateTime(toDate.Year, toDate.Month, toDate.Day, toTime.Hour, toTime.Minute, 0);
            }
            else
            {
                fromTime = DateTime.Now.AddYears(-20);
                toTime = DateTime.Now.AddYears(20);

                timeOrderTimeString = "OR ord.OrderTime IS NULL";
            }

            // Only one of two fixed property names is spliced into the HQL, so dueDate switches
            // the date range between OrderDate and DueDate without inserting caller text.
            string dueString = "OrderDate";
            if (dueDate)
                dueString = "DueDate";

            // Each text filter enters the HQL only for a non-empty value, and its parameter is
            // bound below under the same condition. A clause and its binding must stay paired: an
            // unbound parameter, or a binding without its clause, makes NHibernate throw, which
            // surfaces as the null return below.
            string parClientName = "AND (ord.ClientName LIKE :clientName)";
            if (string.IsNullOrEmpty(clientName))
                parClientName = "";

            string parBookNumber = "AND (ord.BookNumber LIKE :bookNumber)";
            if (string.IsNullOrEmpty(bookNumber))
                parBookNumber = "";

            string parNote = "AND (ord.Note LIKE :note)";
            if (string.IsNullOrEmpty(note))
                parNote = "";

            string parDocument = "AND (ord.Document LIKE :document)";
            if (string.IsNullOrEmpty(document))
                parDocument = "";

            try
            {
                // Subqueries test the order's items. itemIds requires at least one matching item.
                // store, itemGroup and itemClass require the value to appear among the items'
                // stores, groups or classes. For example, with store S, the order passes if any
                // one of its items is in S.
                IQuery query = Session.CreateQuery(
                @"
			SELECT ord.Id,ord.Code, ord.OrderDate, ord.OrderType, ord.Status,
            ord.OrderTotal, ord.DiscountedMoney, ord.OrderTotalNet,
            customer.LocalName,customer.EnglishName,
            costCenter.LocalName, costCenter.EnglishName,
            ord.Kind,
            orderProperty.LocalName, orderProperty.EnglishName,
            ord.Note,
            ord.TotalNetExcludingTax,ord.TaxAmountTotal,customer.TaxNumber,shippingAddress.LocalName, shippingAddress.EnglishName,
            ord.SpecialNumber,
            representative.LocalName, representative.EnglishName,
            orderProperty.IsTouchScreen
            ,ord.IsDeleted
            ,ord.TotalGross
            ,userEdited.LocalName,userEdited.EnglishName
            ,customer.CellPhone
            ,ord.OrderTime

			FROM OrderVO as ord
            LEFT JOIN ord.CustomerSupplier as customer
            LEFT JOIN ord.CostCenter as costCenter
            LEFT JOIN ord.OrderProperty as orderProperty
            LEFT JOIN ord.ShippingAddress as shippingAddress
            left outer join ord.Representative as representative
            LEFT JOIN ord.UserEdited as userEdited
			WHERE

			(ord." + dueString + @" BETWEEN :fromDate AND :toDate)
            AND ((ord.OrderTime BETWEEN :fromTime AND :toTime) " + timeOrderTimeString + @")
            AND ord.Currency.Id =: currencyId
            AND ( (SELECT COUNT(OrderItems.Item.Id) FROM OrderItemVO as OrderItems WHERE OrderItems.OrderParent.Id = ord.Id AND OrderItems.Item.Id IN (:itemIds)) > 0  OR 1= :AllitemIds)
            AND ( :store IN  (SELECT OrderItems.Store.Id FROM OrderItemVO as OrderItems WHERE OrderItems.OrderParent.Id = ord.Id)  OR 1= :Allstore )
            AND ( :itemGroup IN (SELECT OrderItems.Item.ItemGroup.Id FROM OrderItemVO as OrderItems WHERE OrderItems.OrderParent.Id = ord.Id)  OR 1= :AllitemGroup )
            AND ( :itemClass IN (SELECT OrderItems.Item.ItemClass.Id FROM OrderItemVO as OrderItems WHERE OrderItems.OrderParent.Id = ord.Id) OR 1= :AllitemClass )

            AND (  ord.Branch.Id = :branch OR 1= :AllBranch)
            AND (  ord.CostCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND (  ord.Kind = :kind OR 1= :AllKind)
			AND (  ord.Status = :status OR 1= :AllStatus)
            AND (  ord.OrderType = :orderType OR 1= :AllOrderType)
            AND ( ord.UserEdited.Id IN (:userIds) OR 1= :AlluserIds)
            AND ( ord.OrderProperty.Id = :orderProperty OR 1=:AllOrderProperty )
            " + parClientName + @"
            " + parBookNumber + @"
            " + parNote + @"
            " + parDocument + @"

			ORDER BY ord.Number ASC
			")
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetDateTime("fromTime", fromTime)
            .SetDateTime("toTime", toTime)
            .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
            .SetParameter("AllitemIds", itemIds.Count == 0 ? 1 : 0)
            .SetParameter("store", store.HasValue ? store : Guid.Empty)
            .SetParameter("Allstore", store.HasValue ? 0 : 1)
            .SetParameter("itemGroup", itemGroup.HasValue ? itemGroup : Guid.Empty)
            .SetParameter("AllitemGroup", itemGroup.HasValue ? 0 : 1)
            .SetParameter("itemClass", itemClass.HasValue ? itemClass : Guid.Empty)
            .SetParameter("AllitemClass", itemClass.HasValue ? 0 : 1)
            .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("AllBranch", branch != null ? 0 : 1)
            .SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
            .SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
            .SetParameter("kind", kind != null ? kind : null)
            .SetParameter("AllKind", kind != null ? 0 : 1)
            .SetParameter("status", status != null ? status : null)
            .SetParameter("AllStatus", status != null ? 0 : 1)
            .SetParameter("orderType", orderType != null ? orderType : null)
            .SetParameter("AllOrderType", orderType != null ? 0 : 1)
            .SetParameter("currencyId", currencyId != null ? currencyId : Guid.Empty)
            .SetParameterList("userIds", userIds.Count == 0 ? new List<Guid> { Guid.Empty } : userIds)
            .SetParameter("AlluserIds", userIds.Count != 0 ? 0 : 1)
            .SetParameter("orderProperty", orderProperty != null ? orderProperty.Id : Guid.Empty)
            .SetParameter("AllOrderProperty", orderProperty != null ? 0 : 1);

                // Values are wrapped in % on both sides, so the match is a contains test; a note
                // filter of "pay" finds "prepaid".
                if (!string.IsNullOrEmpty(clientName))
                    query.SetParameter("clientName", "%" + clientName + "%");
                if (!string.IsNullOrEmpty(bookNumber))
                    query.SetParameter("bookNumber", "%" + bookNumber + "%");
                if (!string.IsNullOrEmpty(note))
                    query.SetParameter("note", "%" + note + "%");
                if (!string.IsNullOrEmpty(document))
                    query.SetParameter("document", "%" + document + "%");

                IList list = query.List();
                IList<OrderVO> orders = new List<OrderVO>();
                // Columns are read by fixed positions 0 to 30 in SELECT order. The unboxing casts
                // of the id, order date, type, status, kind and the three totals need non-null
                // values. The string casts accept null, and the Convert calls turn null into 0, an
                // empty string, false or DateTime.MinValue.
                foreach (object[] row in list)
                {
                    OrderVO order = new OrderVO();
                    order.Id = (Guid)row[0];
                    order.Code = Convert.ToString(row[1]);
                    order.OrderDate = (DateTime)row[2];
                    order.OrderType = (OrderVO.OrderTypes)row[3];
                    order.Status = (OrderVO.Statuses)row[4];
                    order.OrderTotal = (decimal)row[5];
                    order.DiscountedMoney = (decimal)row[6];
                    order.OrderTotalNet = (decimal)row[7];
                    order.CustomerSupplier = new CustomerSupplierVO();
                    order.CustomerSupplier.LocalName = (string)row[8];
                    order.CustomerSupplier.EnglishName = (string)row[9];
                    order.CostCenter = new CostCenterVO();
                    order.CostCenter.LocalName = (string)row[10];
                    order.CostCenter.EnglishName = (string)row[11];
                    order.Kind = (OrderVO.Kinds)row[12];
                    order.OrderProperty = new OrderPropertiesVO() { LocalName = (string)row[13], EnglishName = (string)row[14] };
                    order.Note = Convert.ToString(row[15]);
                    order.TotalNetExcludingTax = Convert.ToDecimal(row[16]);
                    order.TaxAmountTotal = Convert.ToDecimal(row[17]);
                    order.CustomerSupplier.TaxNumber = Convert.ToString(row[18]);
                    // A shipping address and a representative are attached only when their local
                    // name is non-null; otherwise those properties keep their defaults.
                    // CustomerSupplier, CostCenter, OrderProperty and UserEdited are created for
                    // every row, even when the joined entity is absent.
                    if (row[19] != null)
                        order.ShippingAddress = new ContactVO() { LocalName = (string)row[19], EnglishName = (string)row[20] };
                    order.SpecialNumber = Convert.ToString(row[21]);
                    if (row[22] != null)
                        order.Representative = new RepresentativeVO() { LocalName = (string)row[22], EnglishName = (string)row[23] };
                    order.OrderProperty.IsTouchScreen = Convert.ToBoolean(row[24]);

                    order.IsDeleted = Convert.ToBoolean(row[25]);
                    order.TotalGross = Convert.ToDecimal(row[26]);
                    order.UserEdited = new UserVO();
                    order.UserEdited.LocalName = Convert.ToString(row[27]);
                    order.UserEdited.EnglishName = Convert.ToString(row[28]);
                    order.CustomerSupplier.CellPhone = Convert.ToString(row[29]);
                    // An order without OrderTime gets DateTime.MinValue from Convert.ToDateTime.
                    order.OrderTime = Convert.ToDateTime(row[30]);
                    orders.Add(order);
                }

                return orders;
            }
            catch (System.Exception) { }

            // Reached only after an exception was swallowed; callers must treat null as a failed
            // search, distinct from an empty list meaning no match.
            return null;
        }

        /// <summary>
        /// Returns true when another order (different Id) in the same order property has the same
        /// Code, kind and order type. COUNT(*) comes back from HQL as a long, hence
        /// UniqueResult&lt;long&gt;.
        /// </summary>
        public bool isCodeExist(OrderVO currentOrder)
        {
            return Session.CreateQuery(@"
			SELECT COUNT(*) FROM OrderVO as ord

            WHERE ord.Code= :code
            AND ord.Kind= :kind
            AND ord.OrderType= :orderType
            AND ord.OrderProperty.Id = :orderProperty
            AND ord.Id <> :currentOrderId
			")
            .SetParameter("code", currentOrder.Code)
            .SetParameter("kind", currentOrder.Kind)
            .SetParameter("orderType", currentOrder.OrderType)
            .SetParameter("orderProperty", currentOrder.OrderProperty.Id)
            .SetParameter("currentOrderId", currentOrder.Id)
            .SetReadOnly(true).UniqueResult<long>() == 0 ? false : true;
        }

        /// <summary>
        /// Loads the order with the lowest Number in the property. It gets that number from
        /// GetOrderNumberBy with Projections.Min, then loads the order through GetOrderBy(property,
        /// number).
        /// </summary>
        public OrderVO GetFirstOrder(OrderPropertiesVO property)
        {
            int firstNumber = GetOrderNumberBy(property.Id, Projections.Min);
            return GetOrderBy(property, firstNumber);
        }

        /// <summary>
        /// Returns the order whose Number is one lower within the same property, with its items
        /// sorted by ItemSequence, or the passed order when that number is absent. List is used
        /// here instead of UniqueResult, and the first element is taken.
        /// </summary>
        public OrderVO GetPreviousOrder(OrderVO ord)
        {
            int previousNumber = ord.Number;
            previousNumber--;
            var orders = Session.CreateQuery(this.LeftJoinFetchOrder() + @"
            WHERE ordProperty.Id= :propertyId
			AND ord.Number =: number
			")
            .SetParameter("propertyId", ord.OrderProperty.Id)
            .SetParameter("number", previousNumber)
            .SetMaxResults(1)
            .List<OrderVO>();

            if (ord != null && orders.Count > 0)
            {
                orders[0].OrderItems = orders[0].OrderItems.OrderBy(o => o.ItemSequence).ToList();
                return orders[0];
            }
            else
                return ord;
        }

        /// <summary>
        /// Returns the order with the highest Number in the property by sorting descending and
        /// taking the first row. No fetch joins are applied, and null comes back when the property
        /// has no orders.
        /// </summary>
        public OrderVO GetLastOrder(OrderPropertiesVO property)
        {
            GetOrderNumberBy(property.Id, Projections.Min);
            return Session.CreateQuery(@"
			FROM OrderVO as ord
			WHERE ord.OrderProperty.Id= :propertyId
			ORDER BY ord.Number DESC
			")
           .SetParameter("propertyId", property.Id)
           .SetMaxResults(1).UniqueResult<OrderVO>();
        }

        /// <summary>
        /// Runs one aggregate over Number for the orders of a property. projectionFun is a factory
        /// such as Projections.Max or Projections.Min that receives the property name "Number".
        /// Example: numbers 3, 8 and 5 give 8 with Max and 3 with Min. SingleOrDefault&lt;int&gt;
        /// reads the single aggregate value.
        /// </summary>
        private int GetOrderNumberBy(Guid orderPropertyId, Func<string, AggregateProjection> projectionFun)
        {
            return Session.QueryOver<OrderVO>().Select(projectionFun("Number")).And(o => o.OrderProperty.Id == orderPropertyId).SingleOrDefault<int>();
        }

        /// <summary>
        /// Finds orders whose Code, Description or Note contains code, newest Number first, as full
        /// entities. A null column simply fails its branch while the others can still match. A null
        /// or empty code becomes the pattern %%, which matches every order with a value in at least
        /// one of the three columns.
        /// </summary>
        public IList<OrderVO> GetOrdersBy(string code)
        {
            return Session.CreateQuery(@"FROM OrderVO as ord
			WHERE ord.Code LIKE :code
            OR ord.Description LIKE :code
            OR ord.Note LIKE :code
			ORDER BY ord.Number DESC
			")
           .SetParameter("code", "%" + code + "%").List<OrderVO>();
        }

        /// <summary>
        /// Lists open orders for selection in two steps. A scalar query fetches up to 2090 orders,
        /// newest Number first. Then a follow-up query replaces each order's Note with its latest
        /// follow-up entry. Only orders of the given type and kind are returned, and only when
        /// their property has the given request type, they are not deleted, and they are neither
        /// Rejected nor Completed.
        /// </summary>
        public IList<OrderVO> GetOrdersBy(OrderVO.OrderTypes orderType, OrderVO.Kinds kind, string code, DateTime fromDate, DateTime toDate
            , CustomerSupplierVO customerSupplier, Guid representativeId, CostCenterVO costCenter, BranchVO branch, OrderPropertiesVO.RequestTypes requestType = OrderPropertiesVO.RequestTypes.OrderRequest)

        {
            // coalesce turns a null Code, Description or Note into an empty string before LIKE, so
            // an empty code produces the pattern %% and every order passes the text test.
            IQuery query = Session.CreateQuery(@"
			SELECT ord.Id,ord.Code, ord.OrderDate, ord.SpecialNumber, ord.Status
            ,customer.LocalName,customer.EnglishName

			FROM OrderVO as ord
            LEFT OUTER JOIN ord.CustomerSupplier as customer
            LEFT JOIN ord.OrderProperty as orderProperty
            LEFT OUTER JOIN ord.Branch as orderBranch
            LEFT OUTER JOIN ord.CostCenter as orderCostCenter
            LEFT OUTER JOIN ord.Representative as orderRepresentative

            WHERE
            (ord.OrderDate BETWEEN :fromDate AND :toDate )

            AND ( customer.Id IN (:customerId) OR 1= :AllcustomerIds)
            AND ord.OrderType = :ordType
            AND ord.IsDeleted = 0
            AND (orderProperty.RequestType = :requestType )
            AND ord.Kind = :kind

			AND ord.Status <>:status
            AND ord.Status <>:status2

            AND ( orderBranch.Id = :branch OR 1= :AllBranch )
            AND ( orderCostCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND ( orderRepresentative.Id = :representative OR 1= :AllRepresentative)
			AND
			(
			coalesce(ord.Code, '') LIKE :code
            OR coalesce(ord.Description, '') LIKE :code
            OR coalesce(ord.Note, '') LIKE :code
			)

			ORDER BY ord.Number DESC
			")
            .SetParameter("customerId", customerSupplier != null ? customerSupplier.Id : Guid.Empty)
            .SetParameter("AllcustomerIds", customerSupplier != null ? 0 : 1)
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("ordType", orderType)
            .SetParameter("kind", kind)
            .SetParameter("code", "%" + code + "%")
            .SetParameter("status", OrderVO.Statuses.Rejected)
            .SetParameter("status2", OrderVO.Statuses.Completed)
            .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("AllBranch", branch != null ? 0 : 1)
            .SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
            .SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
            .SetParameter("representative", representativeId != Guid.Empty ? representativeId : Guid.Empty)
            .SetParameter("AllRepresentative", representativeId == Guid.Empty ? 1 : 0)
            .SetParameter("requestType", requestType)
            .SetMaxResults(2090);

            IList list = query.List();
            IList<OrderVO> orders = new List<OrderVO>();
            // ids collects one id per mapped order, in the same sequence as orders, for the
            // follow-up query.
            var ids = new List<Guid>();

            int i = 0;
            foreach (object[] row in list)
            {
                i = 0;
                var ord = new OrderVO();
                ord.Id = (Guid)row[i++];
                ids.Add(ord.Id);
                ord.Code = Convert.ToString(row[i++]);
                ord.OrderDate = (DateTime)row[i++];
                ord.SpecialNumber = Convert.ToString(row[i++]);
                ord.Status = (OrderVO.Statuses)row[i++];
                ord.CustomerSupplier = new CustomerSupplierVO();
                ord.CustomerSupplier.LocalName = (string)row[i++];
                ord.CustomerSupplier.EnglishName = (string)row[i++];
                orders.Add(ord);
            }

            // With no orders the follow-up query is skipped, so its IN list is never empty.
            if (ids.Count == 0)
                return orders;

            // Follow-ups are read oldest first by SendDate. This matters below: each one
            // overwrites its order's Note, so the newest wins.
            IQuery query2 = Session.CreateQuery(@"
			SELECT ord.Id,followup.Id,followup.Status,followup.Note
            ,toUser.LocalName,toUser.EnglishName

			FROM FollowupVO as followup
            LEFT JOIN followup.ToUser as toUser
            LEFT JOIN followup.OrderVO as ord
            WHERE
            ord.Id IN (:orderIds)
            ORDER BY SendDate ASC
            ")
            .SetParameterList("orderIds", ids);

            IList followups = query2.List();
            Guid orderId;
            // Example: follow-ups sent on two days for one order leave that order's Note built
            // from the later one, in the form status description / name / note.
            foreach (object[] row in followups)
            {
                i = 0;
                orderId = (Guid)row[i];
                // i now holds the order's position in orders, reusing the column counter; the
                // column values below are read by fixed index. First always finds a match because
                // every id came from orders.
                i = orders.IndexOf(orders.First(o => o.Id == orderId));

                var followup = new FollowupVO();
                followup.Status = (FollowupVO.Statuses)row[2];
                followup.Note = Convert.ToString(row[3]);
                followup.LocalName = Convert.ToString(row[4]);
                followup.LocalName = Convert.ToString(row[5]);
                // Name and StatusDescription are read from the FollowupVO whose Status and
                // LocalName were just set; the three parts are joined with " / ".
                orders[i].Note = followup.StatusDescription + " / " + followup.Name + " / " + followup.Note;
            }

            return orders;
        }

        /// <summary>
        /// Sums QuantityLeft over the order's items, leaving out rows marked Void but counting rows
        /// whose RowStatus is null. Example: items with 2, 3 and a void 5 give 5.
        /// </summary>
        public decimal GetSumQuantityLeft(Guid orderId)
        {
            return Session.CreateQuery(@"
            SELECT SUM(OrderItem.QuantityLeft)
            FROM OrderItemVO as OrderItem
            WHERE
            OrderItem.OrderParent.Id = :orderId
            AND (OrderItem.RowStatus != :rowStatus OR OrderItem.RowStatus is null)
			")
            .SetParameter("orderId", orderId)
            .SetParameter("rowStatus", InvoiceItemVO.RowStatuses.Void).UniqueResult<decimal>();
        }

        /// <summary>
        /// Returns raw object[] rows tracing requested items to what was made from them. For the
        /// OrderRequest type these are order items created from a request item; for any other type,
        /// stock transfer items created from one. Both queries filter on the request's order date,
        /// branch and items, and test code as a contains match against the request's Code or
        /// Number. Each row starts with the request item, its parent request and their names, so
        /// callers index the columns directly.
        /// </summary>
        public IList GetRequestTracking(OrderPropertiesVO.RequestTypes requestType, DateTime fromDate, DateTime toDate, BranchVO branch, string code, List<Guid> itemIds, Guid requestId, Guid orderId, Guid itemTransferId)
        {
            // The fromDate argument is always replaced, so results go back ten years from now
            // whatever the caller passes.
            fromDate = DateTime.Now.AddYears(-10);

            IQuery requestQuery = Session.CreateQuery(@"SELECT
            requestItemSource.Id,requestItemSource.Quantity,requestItemSource.QuantityDelivered,requestItemSource.QuantityLeft,requestItemSource.ItemPrice,requestItemSource.PercentageTax ,requestItemSource.TaxAmount
            ,requestItemSource.Discount ,requestItemSource.Total , requestItemSource.Note
            ,requestParent.Id,requestParent.OrderDate,requestParent.Code ,requestParent.SpecialNumber ,requestParent.BookNumber ,requestParent.Document
            ,requestParent.Kind ,requestParent.Status ,requestParent.OrderTotal ,requestParent.OrderTotalNet ,requestParent.ClientName
            ,currency.LocalName ,currency.EnglishName
            ,customerSupplier.LocalName ,customerSupplier.EnglishName
            ,branch.LocalName ,branch.EnglishName
            ,item.Code,item.LocalName,item.EnglishName,
            unit.Code,unit.LocalName,unit.EnglishName,
            tax.Code,tax.LocalName,tax.EnglishName,
            store.Code,store.LocalName,store.EnglishName,
            itemColor.Code,itemColor.LocalName,itemColor.EnglishName,
            itemSize.Code,itemSize.LocalName,itemSize.EnglishName,
            costCenter.Code,costCenter.LocalName,costCenter.EnglishName
            ,orderProperty.Id,orderProperty.IsTouchScreen

            ,orderItem.Id,orderItem.Quantity,orderItem.QuantityDelivered,orderItem.QuantityLeft
            ,orderItemParent.Id,orderItemParent.OrderDate,orderItemParent.Code ,orderItemParent.SpecialNumber ,orderItemParent.BookNumber ,orderItemParent.Document
            ,orderItemParent.Status ,orderItemParent.OrderTotal ,orderItemParent.OrderTotalNet

			FROM OrderItemVO as orderItem

            left join orderItem.RequestItemSource as requestItemSource
            left join requestItemSource.OrderParent as requestParent
            left OUTER join requestItemSource.Item as item
            left OUTER join requestItemSource.Unit as unit
            left OUTER join requestItemSource.Tax as tax
            left OUTER join requestItemSource.Store as store
            left OUTER join requestItemSource.ItemColor as itemColor
            left OUTER join requestItemSource.ItemSize as itemSize
            left OUTER join requestItemSource.CostCenter as costCenter
            left OUTER join requestParent.Currency as currency
            left OUTER join requestParent.CustomerSupplier as customerSupplier
            left OUTER join requestParent.Branch as branch
            left OUTER join requestParent.OrderProperty as orderProperty

            left join orderItem.OrderParent as orderItemParent

			WHERE orderItem.RequestItemSource IS NOT NULL
            AND (requestParent.OrderDate BETWEEN :fromDate AND :toDate )
            AND ( item.Id IN (:itemIds) OR 1= :AllitemIds)
            AND ( requestParent.Branch.Id = :branch OR 1= :AllBranch )
            AND (requestParent.Code LIKE :code OR requestParent.Number LIKE :code)
			")
           .SetParameter("fromDate", fromDate)
           .SetParameter("toDate", toDate)
           .SetParameter("code", "%" + code + "%")
           .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
           .SetParameter("AllitemIds", itemIds.Count == 0 ? 1 : 0)
           .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
           .SetParameter("AllBranch", branch != null ? 0 : 1)
           .SetReadOnly(true);

            // For OrderRequest the order-item rows are the answer, and the transfer query below is
            // never built.
            if (requestType == OrderPropertiesVO.RequestTypes.OrderRequest)
                return requestQuery.List();

            // Carries the same request columns as above, but the tail holds the transfer item's id
            // and quantity, followed by its transfer's id, date, code, numbers, document and
            // total.
            IQuery transferQuery = Session.CreateQuery(@"SELECT
            requestItemSource.Id,requestItemSource.Quantity,requestItemSource.QuantityDelivered,requestItemSource.QuantityLeft,requestItemSource.ItemPrice,requestItemSource.PercentageTax ,requestItemSource.TaxAmount
            ,requestItemSource.Discount ,requestItemSource.Total , requestItemSource.Note
            ,requestParent.Id,requestParent.OrderDate,requestParent.Code ,requestParent.SpecialNumber ,requestParent.BookNumber ,requestParent.Document
            ,requestParent.Kind ,requestParent.Status ,requestParent.OrderTotal ,requestParent.OrderTotalNet ,requestParent.ClientName
            ,currency.LocalName ,currency.EnglishName
            ,customerSupplier.LocalName ,customerSupplier.EnglishName
            ,branch.LocalName ,branch.EnglishName
            ,item.Code,item.LocalName,item.EnglishName,
            unit.Code,unit.LocalName,unit.EnglishName,
            tax.Code,tax.LocalName,tax.EnglishName,
            store.Code,store.LocalName,store.EnglishName,
            itemColor.Code,itemColor.LocalName,itemColor.EnglishName,
            itemSize.Code,itemSize.LocalName,itemSize.EnglishName,
            costCenter.Code,costCenter.LocalName,costCenter.EnglishName
            ,orderProperty.Id,orderProperty.IsTouchScreen

            ,stockTransferItem.Id,stockTransferItem.Quantity
            ,stockTransfer.Id,stockTransfer.TransferDate,stockTransfer.Code ,stockTransfer.SpecialNumber ,stockTransfer.BookNumber ,stockTransfer.Document
            ,stockTransfer.Total

			FROM StockTransferItemVO as stockTransferItem

            left join stockTransferItem.RequestItemSource as requestItemSource
            left join requestItemSource.OrderParent as requestParent
            left OUTER join requestItemSource.Item as item
            left OUTER join requestItemSource.Unit as unit
            left OUTER join requestItemSource.Tax as tax
            left OUTER join requestItemSource.Store as store
            left OUTER join requestItemSource.ItemColor as itemColor
            left OUTER join requestItemSource.ItemSize as itemSize
            left OUTER join requestItemSource.CostCenter as costCenter
            left OUTER join requestParent.Currency as currency
            left OUTER join requestParent.CustomerSupplier as customerSupplier
            left OUTER join requestParent.Branch as branch
            left OUTER join requestParent.OrderProperty as orderProperty

            left join stockTransferItem.StockTransfer as stockTransfer

			WHERE stockTransferItem.RequestItemSource IS NOT NULL
            AND (requestParent.OrderDate BETWEEN :fromDate AND :toDate )
            AND ( item.Id IN (:itemIds) OR 1= :AllitemIds)
            AND ( requestParent.Branch.Id = :branch OR 1= :AllBranch )
            AND (requestParent.Code LIKE :code OR requestParent.Number LIKE :code)")
           .SetParameter("fromDate", fromDate)
           .SetParameter("toDate", toDate)
           .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
           .SetParameter("AllitemIds", itemIds.Count == 0 ? 1 : 0)
           .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
           .SetParameter("AllBranch", branch != null ? 0 : 1)
           .SetParameter("code", "%" + code + "%").SetReadOnly(true);

            return transferQuery.List();
        }

        /// <summary>
        /// Gathers the inputs of an ordering worksheet in one multi-query and returns 18 result
        /// lists in the sequence they are added. Index 0 holds items with unit, group, supplier and
        /// classification; 1 summed QuantityLeft; 2 posted quantity in minus out; 3 minimum
        /// quantities. Indexes 4 to 10 hold outflow for each of the seven days before toDate, and
        /// 11 to 17 outflow for seven earlier eight-day periods. Lists from 1 on are keyed by item
        /// code, so callers match them to index 0 by code.
        /// </summary>
        public IList GetOrderWorksheetBy(DateTime fromDate, DateTime toDate, BranchVO branch, CustomerSupplierVO supplier, List<Guid> itemIds, Guid? itemGroup, ClassificationVO classification, Guid? storeId)
        {
            // The multi-query sends all added queries together when List is called at the end and
            // returns one result list per query; nothing runs before that.
            IMultiQuery multiQuery = Session.CreateMultiQuery();

            // Cross-joins items with ItemUnitVO and keeps, for each item, its unit whose
            // ConversionRate is 1. Only items that have a supplier are listed, optionally narrowed
            // to one supplier and classification.
            IQuery itemsQuery = Session.CreateQuery(
            @"SELECT
            item.Code,item.LocalName,item.EnglishName, item.LastPurchaseQuantity, item.LastPurchaseDate
            ,unit.Code,unit.LocalName ,unit.EnglishName
            ,itemGroup.Code,itemGroup.LocalName ,itemGroup.EnglishName
            ,supplier.Code,supplier.LocalName ,supplier.EnglishName
            ,classification.LocalName ,classification.EnglishName

            FROM ItemVO as item , ItemUnitVO as itemUnit

            left OUTER join item.ItemGroup as itemGroup
            left OUTER join item.Store as store
            left OUTER join item.Supplier as supplier
            left OUTER join supplier.Classification as classification
            left outer join itemUnit.Item as itemUnitItem
            left outer join itemUnit.Unit as unit

			WHERE
            (supplier.Id =:supplierId OR 1= :AllSupplierIds)
            AND item.Supplier <> NULL
            AND ( classification.Id IN (:classificationId) OR 1= :AllClassification)
            AND itemUnit.ConversionRate = 1
            AND itemUnitItem.Id = item.Id
			").SetParameter("supplierId", supplier != null ? supplier.Id : Guid.Empty)
            .SetParameter("AllSupplierIds", supplier != null ? 0 : 1)
            .SetParameter("classificationId", classification != null ? classification.Id : Guid.Empty)
            .SetParameter("AllClassification", classification != null ? 0 : 1);

            multiQuery.Add(itemsQuery);

            // Sums QuantityLeft per item code over order items whose order falls in the date
            // range, is not deleted and is not Rejected. The item's supplier must also be the
            // order's own CustomerSupplier, so an item supplied by S counts only on orders placed
            // with S.
            IQuery reservedQuery = Session.CreateQuery(
            @"SELECT
            item.Code
            ,SUM( orderItem.QuantityLeft )

			FROM OrderItemVO as orderItem

            left join orderItem.OrderParent as orderParent
            left OUTER join orderItem.Item as item
            left OUTER join item.ItemGroup as itemGroup
            left OUTER join orderItem.Unit as unit
            left OUTER join orderItem.Store as store
            left OUTER join item.Supplier as supplier
            left OUTER join supplier.Classification as classification
            left OUTER join orderParent.Branch as orderBranch

			WHERE
            (orderParent.OrderDate BETWEEN :fromDate AND :toDate )

            AND ( supplier.Id IN (:supplierId) OR 1= :AllSupplierIds)

            AND supplier.Id IN (SELECT order2.CustomerSupplier.Id FROM OrderVO order2 WHERE order2.Id = orderParent.Id)

            AND ( classification.Id IN (:classificationId) OR 1= :AllClassification)
            AND orderParent.IsDeleted = 0

			AND orderParent.Status <>:status

            AND ( orderBranch.Id = :branch OR 1= :AllBranch )
            AND ( store.Id =:store OR 1= :Allstore )
            GROUP BY

            item.Code
			")
            .SetParameter("supplierId", supplier != null ? supplier.Id : Guid.Empty)
            .SetParameter("AllSupplierIds", supplier != null ? 0 : 1)
            .SetParameter("classificationId", classification != null ? classification.Id : Guid.Empty)
            .SetParameter("AllClassification", classification != null ? 0 : 1)
            .SetParameter("fromDate", fromDate)
            .SetParameter("toDate", toDate)
            .SetParameter("status", OrderVO.Statuses.Rejected)
            .SetParameter("store", storeId.HasValue ? storeId : Guid.Empty)
            .SetParameter("Allstore", storeId.HasValue ? 0 : 1)
            .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("AllBranch", branch != null ? 0 : 1);

            multiQuery.Add(reservedQuery);

            // Stock per item code is total MainQuantityIn minus total MainQuantityOut over posted
            // movements, either from invoices that are not imported or from posted stock
            // transfers. The ItemUnitVO cross join is limited to the item's unit with conversion
            // rate 1.
            IQuery stocksQuery = Session.CreateQuery(
            @"SELECT item.Code
            ,( SUM(itemMovement.MainQuantityIn) - SUM(itemMovement.MainQuantityOut) )

            FROM InvoiceItemMovementVO as itemMovement, ItemUnitVO as itemUnit

            left outer join itemMovement.Item item
            left outer join item.ItemGroup as itemGroup
            left outer join item.ItemClass as itemClass
            left outer join itemMovement.InvoiceItem.ItemColor invoiceItemColor
            left outer join itemMovement.InvoiceItem.ItemSize invoiceItemSize
            LEFT OUTER JOIN itemMovement.InvoiceItem  invoiceItem
            LEFT OUTER JOIN invoiceItem.Invoice invoice
            left OUTER join invoice.Branch as invoiceBranch
            LEFT OUTER JOIN itemMovement.StockTransferItem stockTransferItem
            LEFT OUTER JOIN stockTransferItem.StockTransfer stockTransfer
            LEFT OUTER JOIN stockTransfer.Branch stockTransferBranch
            left outer join itemUnit.Item as itemUnitItem
            left outer join itemUnit.Unit as unit
            LEFT OUTER JOIN itemMovement.Store as store

			WHERE
            ( invoice.IsPost = :post OR stockTransfer.IsPost = :post)
            AND ( invoice.IsImported = :isImported OR stockTransfer.IsPost = :post)

			AND itemUnitItem.Id = item.Id
			AND itemUnit.ConversionRate = 1
			AND ( item.Id IN (:itemIds) OR 1= :AllitemIds)
            AND item.Supplier <> NULL
            AND ( (invoiceBranch.Id = :branch OR 1= :AllBranch) OR (stockTransferBranch.Id = :branch OR 1= :AllBranch))
            AND ( store.Id =:store OR 1= :Allstore )
		   GROUP BY item.Code

		   ORDER  BY item.Code
			")
            .SetParameter("isImported", false)
            .SetParameter("post", true)
            .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
            .SetParameter("AllitemIds", itemIds.Count == 0 ? 1 : 0)
            .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
            .SetParameter("AllBranch", branch != null ? 0 : 1)
            .SetParameter("store", storeId.HasValue ? storeId : Guid.Empty)
            .SetParameter("Allstore", storeId.HasValue ? 0 : 1)
            .SetReadOnly(true);

            multiQuery.Add(stocksQuery);

            // Sums QuantityMinimum across item balances per item code, for items that appear on at
            // least one order with a CustomerSupplier; storeId can narrow the balances to one
            // store.
            IQuery minQuery = Session.CreateQuery(
            @"
			SELECT
            item.Code, SUM (v.QuantityMinimum)
            FROM ItemBalanceVO as v
			LEFT OUTER JOIN v.Store as store
			LEFT OUTER JOIN v.Item as item
			WHERE
            ( store.Id =:store OR 1= :Allstore )
            AND item.Id IN
                (
                    SELECT item2.Id
                    FROM OrderItemVO as orderItem
                    left join orderItem.OrderParent as orderParent
                    left join orderParent.CustomerSupplier as orderParentSupplier
                    left OUTER join orderItem.Item as item2
                    WHERE
                    orderParent.CustomerSupplier <> NULL
                )
            GROUP  BY item.Code
			").SetParameter("store", storeId.HasValue ? storeId : Guid.Empty)
            .SetParameter("Allstore", storeId.HasValue ? 0 : 1);

            multiQuery.Add(minQuery);

            // nowDate starts at midnight of toDate and moves back one day before each query, so
            // the seven daily queries cover toDate minus 1 through toDate minus 7, in that order,
            // as results 4 to 10.
            DateTime nowDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);
            for (int d = 0; d < 7; d++)
            {
                nowDate = nowDate.AddDays(-1);
                // MovementDate is compared for equality with the midnight value, so only movements
                // whose stored date equals that exact value are counted.
                IQuery losesQuery = Session.CreateQuery(
                @"SELECT item.Code
            ,SUM(itemMovement.MainQuantityOut)

            FROM InvoiceItemMovementVO as itemMovement

            left outer join itemMovement.Item item
            left outer join item.ItemGroup as itemGroup
            left outer join item.ItemClass as itemClass
            left outer join itemMovement.InvoiceItem.ItemColor invoiceItemColor
            left outer join itemMovement.InvoiceItem.ItemSize invoiceItemSize
            LEFT OUTER JOIN itemMovement.InvoiceItem  invoiceItem
            LEFT OUTER JOIN invoiceItem.Invoice invoice
            left OUTER join invoice.Branch as invoiceBranch
            LEFT OUTER JOIN itemMovement.StockTransferItem stockTransferItem
            LEFT OUTER JOIN stockTransferItem.StockTransfer stockTransfer
            LEFT OUTER JOIN stockTransfer.Branch stockTransferBranch
            LEFT OUTER JOIN itemMovement.Store as store

			WHERE
            ( invoice.IsPost = :post OR stockTransfer.IsPost = :post)
            AND (itemMovement.MovementDate = :currentDay)
            AND ( invoice.IsImported = :isImported OR stockTransfer.IsPost = :post)

			AND ( item.Id IN (:itemIds) OR 1= :AllitemIds)
            AND item.Supplier <> NULL
            AND ( (invoiceBranch.Id = :branch OR 1= :AllBranch) OR (stockTransferBranch.Id = :branch OR 1= :AllBranch))
            AND ( store.Id =:store OR 1= :Allstore )
		   GROUP BY item.Code

		   ORDER  BY item.Code
			")
                .SetParameter("currentDay", nowDate)
                .SetParameter("isImported", false)
                .SetParameter("post", true)
                .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
                .SetParameter("AllitemIds", itemIds.Count == 0 ? 1 : 0)
                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("AllBranch", branch != null ? 0 : 1)
                .SetParameter("store", storeId.HasValue ? storeId : Guid.Empty)
                .SetParameter("Allstore", storeId.HasValue ? 0 : 1)
                .SetReadOnly(true);

                multiQuery.Add(losesQuery);
            }

            // Each weekly window ends one day before the previous window's start and spans eight
            // inclusive days with BETWEEN. With toDate T, the first window runs from T-8 to T-1,
            // the second from T-16 to T-9, and the seventh from T-56 to T-49, with no gaps or
            // overlaps.
            DateTime weekToDate = new DateTime(toDate.Year, toDate.Month, toDate.Day);
            DateTime weekFromDate = weekToDate;
            for (int week = 0; week < 7; week++)
            {
                weekToDate = weekToDate.AddDays(-1);
                weekFromDate = weekToDate.AddDays(-7);
                IQuery weekLosesQuery = Session.CreateQuery(
                @"SELECT item.Code
            ,SUM(itemMovement.MainQuantityOut)

            FROM InvoiceItemMovementVO as itemMovement

            left outer join itemMovement.Item item
            left outer join item.ItemGroup as itemGroup
            left outer join item.ItemClass as itemClass
            left outer join itemMovement.InvoiceItem.ItemColor invoiceItemColor
            left outer join itemMovement.InvoiceItem.ItemSize invoiceItemSize
            LEFT OUTER JOIN itemMovement.InvoiceItem  invoiceItem
            LEFT OUTER JOIN invoiceItem.Invoice invoice
            left OUTER join invoice.Branch as invoiceBranch
            LEFT OUTER JOIN itemMovement.StockTransferItem stockTransferItem
            LEFT OUTER JOIN stockTransferItem.StockTransfer stockTransfer
            LEFT OUTER JOIN stockTransfer.Branch stockTransferBranch
            LEFT OUTER JOIN itemMovement.Store as store

			WHERE
            ( invoice.IsPost = :post OR stockTransfer.IsPost = :post)
            AND (itemMovement.MovementDate BETWEEN :fromDate AND :toDate)
            AND ( invoice.IsImported = :isImported OR stockTransfer.IsPost = :post)

			AND ( item.Id IN (:itemIds) OR 1= :AllitemIds)
            AND item.Supplier <> NULL
            AND ( (invoiceBranch.Id = :branch OR 1= :AllBranch) OR (stockTransferBranch.Id = :branch OR 1= :AllBranch))
            AND ( store.Id =:store OR 1= :Allstore )
		   GROUP BY item.Code

		   ORDER  BY item.Code
			")
                .SetParameter("fromDate", weekFromDate)
                .SetParameter("toDate", weekToDate)
                .SetParameter("isImported", false)
                .SetParameter("post", true)
                .SetParameterList("itemIds", itemIds.Count == 0 ? new List<Guid> { Guid.Empty } : itemIds)
                .SetParameter("AllitemIds", itemIds.Count == 0 ? 1 : 0)
                .SetParameter("branch", branch != null ? branch.Id : Guid.Empty)
                .SetParameter("AllBranch", branch != null ? 0 : 1)
                .SetParameter("store", storeId.HasValue ? storeId : Guid.Empty)
                .SetParameter("Allstore", storeId.HasValue ? 0 : 1)
                .SetReadOnly(true);

                multiQuery.Add(weekLosesQuery);
                // Moving the end back to the old start lets the next iteration's minus-one step
                // land on the day just before this window.
                weekToDate = weekFromDate;
            }

            // Executes every added query in one call; the returned list holds each query's results
            // in the sequence of the Add calls.
            return multiQuery.List();
        }

    }

}
