/*
 * Facade for orders and order properties, plus lookups the order screens need: store groups, items
 * of a group, taxes, cost centers, floor plans and customer-supplier saves. Each method builds a
 * new DAO or BE, passes its arguments or chosen Search fields on, and mostly returns the result
 * unchanged. Reads mostly go to OrderDAO and OrderPropertiesDAO, while order and property saves,
 * deletes, imports, new records, request tracking and worksheets go through OrderBE or
 * OrderPropertiesBE. The nested Search gathers the filters the query methods read, and each query
 * reads only its own subset.
 */
using Data;
using Data.DAO.Accounts;
using Data.DAO.Commons;
using Data.DAO.Store;
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Store;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Business.Accounts;
using Business.Store;
using Data.DAO.Store.StockTransfer;
using Data.VO.Store.StockTransfer;
using Data.VO.Store.Reports;

namespace FDM.Store
{
    public class OrderFDM : FDMBase
    {
        
        /// <summary>
        /// ItemIds, UserIds, PropertyIds, ItemPrices and GroupIds start as empty lists and Item
        /// starts null, while OrderKinds and OrderTypes have no initializer and stay null unless
        /// set; queries that read them receive whatever the caller leaves.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public bool UseTime { get; set; }
            public DateTime FromTime { get; set; }
            public DateTime ToTime { get; set; }
            public bool DueDate { get; set; }
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public UserVO User { get; set; }
            public string SpecialNumber { get; set; }
            public string BookNumber { get; set; }
            public string Document { get; set; }
            public OrderVO.Kinds? Kind { get; set; }
            public OrderVO.OrderTypes? OrderType { get; set; }
            public OrderVO.Statuses? Status { get; set; }
            public OrderItemVO.ReportModes ReportMode { get; set; }
            public OrderPropertiesVO OrderProperty { get; set; }
            public Guid RepresentativeId { get; set; }
            public AccountVO Account { get; set; }
            public Guid? Currency { get; set; }
            public ItemVO Item { get; set; } = null;
            public Guid? Store { get; set; }
            public Guid? ItemGroup { get; set; }
            public Guid RequestId { get; set; }
            public Guid OrderId { get; set; }
            public Guid ItemTransferId { get; set; }
            public List<Guid> ItemIds { get; set; } = new List<Guid>();
            public Guid? ItemClass { get; set; }
            public List<OrderVO.Kinds> OrderKinds { get; set; }
            public List<OrderVO.OrderTypes> OrderTypes { get; set; }
            public CostCenterVO CostCenter { get; set; }
            public CustomerSupplierVO CustomerSupplier { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
            public List<Guid> PropertyIds { get; set; } = new List<Guid>();
            public List<string> ItemPrices { get; set; } = new List<string>();
            public ClassificationVO Classification { get; set; } 
            public List<Guid> GroupIds { get; set; } = new List<Guid>();
            public string ClientName { get; set; }
            public string BankName { get; set; }
            public string Note { get; set; }
            public OrderPropertiesVO.RequestTypes RequestType { get; set; }
        }

        public IList<StoreVO> getStoreGroupBy(StoreVO.Kinds kind, bool isSubOnly = false)
        {
            var dao = new Data.DAO.Store.StoreDAO();
            return dao.GetForSearchCriteria(kind, isSubOnly);
        }
        /// <summary>
        /// An empty code and getAll false are passed, the same call ItemFDM makes for a group's
        /// items.
        /// </summary>
        public IList<ItemVO> GetitemsByGroup(Guid groupId) 
        {
            return new ItemDAO().GetBy(groupId,"",false);
        }

        public string Delete(OrderPropertiesVO orderProp)
        {
            return new OrderPropertiesBE().Delete(orderProp);
        }

        public OrderPropertiesVO GetNew()

        {
            return new OrderPropertiesBE().GetNew();
        }

        public OrderPropertiesVO GetBy(Guid id)
        {
            return new OrderPropertiesDAO().GetById(id);
        }

        /// <summary>
        /// Reads RequestType, From, To, Branch, Code, ItemIds, RequestId, OrderId and
        /// ItemTransferId from the search; Guid fields left unset arrive as Guid.Empty.
        /// </summary>
        public IList<Data.VO.Store.StockTransfer.RequestTrackingVO> GetRequestTracking(Search search)
        {
            return new OrderBE().GetRequestTracking(search.RequestType, search.From, search.To, search.Branch, search.Code, search.ItemIds, search.RequestId, search.OrderId, search.ItemTransferId);
        }

        public IList<OrderPropertiesVO> GetProbertyBy(string code)
        {
            return new OrderPropertiesDAO().GetProbertyBy(code);
        }

        /// <summary>
        /// The property is passed by ref, so OrderPropertiesBE can replace the caller's reference.
        /// </summary>
        public string Persist(ref OrderPropertiesVO property)
        {
            return new OrderPropertiesBE().Persist(ref property);
        }

        public string Persist(CustomerSupplierVO customerSupplier) 
        {
            // The second argument to CustomerSupplierBE.Persist is fixed at false here.
            return new CustomerSupplierBE().Persist(customerSupplier, false);
        }

        public FloorPlanVO GetFloorPlanBy(Guid floorId) 
        {
            return new FloorPlanDAO().GetEntityById<FloorPlanVO>(floorId);
        }

        public OrderVO GetOrderById(Guid orderId)
        {
            return new OrderDAO().GetOrderById(orderId);
        }

        public OrderVO GetNewOrder(OrderPropertiesVO orderProperty)
        {
            return new OrderBE().GetNewOrder(orderProperty);
        }

        public string Persist(OrderVO order)
        {
            return new OrderBE().Persist(order);
        }

       

        /// <summary>
        /// GetFirstOrder and GetLastOrder are scoped by an order property, while GetNextOrder and
        /// GetPreviousOrder step from a given order.
        /// </summary>
        public OrderVO GetNextOrder(OrderVO order)
        {
            return new OrderDAO().GetNextOrder(order);
        }

        /// <summary>
        /// Returns no status string, unlike the other write methods here; the table and the target
        /// order go to OrderBE together.
        /// </summary>
        public void ImportFullOrder(DataTable dataTable, OrderVO order)
        {
            new OrderBE().ImportFullOrder(dataTable, order);
        }

        public OrderVO GetOrderBy(string code, OrderPropertiesVO orderProperty)
        {
            var dao = new OrderDAO();
            return dao.GetOrderBy(code, orderProperty);
        }

        public OrderVO GetFirstOrder(OrderPropertiesVO property)
        {
            return new OrderDAO().GetFirstOrder(property);
        }

        public OrderVO GetPreviousOrder(OrderVO order)
        {
            OrderDAO OrderDAO = new OrderDAO();
            return OrderDAO.GetPreviousOrder(order);
        }

        public OrderVO GetLastOrder(OrderPropertiesVO property)
        {
            return new OrderDAO().GetLastOrder(property);
        }

        public IList<OrderVO> GetOrdersBy(string code)
        {
            return new OrderDAO().GetOrdersBy(code);

        }

        /// <summary>
        /// Twenty-two search fields are passed by position, so adding a filter means matching
        /// OrderDAO.GetBy's parameter order exactly; Code, User and Account are not among them.
        /// </summary>
        public IList<OrderVO> GetBy(OrderFDM.Search search)
        {
            return new OrderDAO().
                GetBy(search.From, search.To, search.DueDate, search.ItemIds, search.Store, 
                search.ItemGroup, search.ItemClass, search.Kind, search.Branch, search.Currency,
                search.CostCenter, search.ClientName, search.BookNumber, search.Document,search.Note, 
                search.UserIds, search.OrderProperty,search.OrderType,search.Status,search.UseTime,
                search.FromTime,search.ToTime);
        }

        public IList<CostCenterVO> GetCostCenterForOrderHeader(CostCenterVO.ObjectKinds objectKind)
        {
            return new CostCenterBE().GetCostCenterForOrderHeader(objectKind);
        }

        /// <summary>
        /// Wraps a finished list in Task.FromResult, so the query runs synchronously; the request
        /// type comes from the optional parameter, defaulting to None, not from search.RequestType.
        /// </summary>
        public Task<IList<OrderVO>> GetOrdersBy(OrderVO.OrderTypes orderType, OrderVO.Kinds kind,
            OrderFDM.Search search, OrderPropertiesVO.RequestTypes requestType = OrderPropertiesVO.RequestTypes.None)
        {
            return Task.FromResult(new OrderDAO().GetOrdersBy(orderType, kind, search.Code, search.From,
                search.To, search.CustomerSupplier, search.RepresentativeId, search.CostCenter, search.Branch,
                requestType));
        }

        /// <summary>
        /// Buy orders get purchase taxes, and any other order type falls to sales taxes, for
        /// example any non-Buy type gives GetTaxsBy("", TaxKinds.Sales); the code is always an
        /// empty string.
        /// </summary>
        public IList<TaxVO> GetTaxBy(OrderVO.OrderTypes orderType)
        {
            TaxDAO TaxDAO = new TaxDAO();
            if (orderType == OrderVO.OrderTypes.Buy)
                return TaxDAO.GetTaxsBy("", TaxVO.TaxKinds.Purchase);
            else
                return TaxDAO.GetTaxsBy("", TaxVO.TaxKinds.Sales);
        }

        /// <summary>
        /// Awaits the DAO's task and returns its list; the time bounds, report mode and the kind,
        /// type, property and group lists all come from the search.
        /// </summary>
        public async Task<IList<OrderItemVO>> GetOrderItemStatusBy(Search search)
        {
           return await new OrderDAO().GetOrderItemStatusBy(search.From, search.To,
                search.ItemIds, search.Store, search.ItemGroup, search.ItemClass, search.Branch,
                search.ReportMode, search.PropertyIds, search.OrderKinds, search.OrderTypes, 
                search.GroupIds, search.UseTime, search.FromTime, search.ToTime);
        }

        /// <summary>
        /// Only search.ItemIds is used; with its default empty list, the DAO receives an empty id
        /// list.
        /// </summary>
        public IList<OrderItemVO> GetOrderItems(Search search)
        {
            return new OrderDAO().GetOrderItems(search.ItemIds);
        }

        public IList<OrderVO> GetOrdersForSelectById(IList<Guid> orderIds , IList<Guid> orderItemIds) 
        {
            return new OrderDAO().GetOrdersForSelectById(orderIds, orderItemIds);
        }

        /// <summary>
        /// Worksheet rows come from OrderBE, given the search's date range, branch,
        /// customer-supplier, item ids, item group, classification and store.
        /// </summary>
        public IList<OrderWorksheetVO> GetOrderWorksheetBy(OrderFDM.Search search)
        {
            return new OrderBE().GetOrderWorksheetBy(search.From, search.To, search.Branch,
                search.CustomerSupplier, search.ItemIds, search.ItemGroup, search.Classification,
                search.Store);
        }
    }
}
