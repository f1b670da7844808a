using System;
using System.Collections.Generic;
using System.Linq;
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.Store
{
    /// <summary>
    /// A purchase or sale order or request (Kind and OrderType say which). The totals are summed
    /// from the lines each time they are read.
    /// </summary>
    [Audited]
    public class OrderVO : AppBaseEntity
    {
        #region Properties
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual string SpecialNumber { get; set; }
        public virtual string BookNumber { get; set; }
        public virtual string Document { get; set; }
        public virtual string Description { get; set; }
        public virtual string Note { get; set; }
        public virtual DateTime OrderDate { get; set; } = DateTime.Now.Date;
        public virtual DateTime OrderTime { get; set; } = DateTime.Now;
        public virtual DateTime DueDate { get; set; } = DateTime.Now;
        public virtual string ClientName { get; set; }
        public virtual string ClientPhone { get; set; }
        public virtual Kinds Kind { get; set; }
        public virtual OrderTypes OrderType { get; set; }
        public virtual string OrderTypeDescrption { get { return DataHelper.GetDescriptionResource(OrderType); } }
        public virtual Statuses Status { get; set; }
        public virtual InvoiceVO.Categories Category { get; set; } = InvoiceVO.Categories.None;
        public virtual decimal CurrencyEquivalent { get; set; }
        public virtual decimal DiscountedMoney { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual bool IsSelected { get; set; }
        public virtual string DeletedReason { get; set; }

        /// <summary>
        /// Price times quantity of all lines, before discount and tax; without lines, the value it was read with.
        /// </summary>
        public virtual decimal TotalGross { get { return OrderItems != null && OrderItems.Count > 0 ? OrderItems.Sum(o => o.TotalGross) : _totalGross; } set { _totalGross = value; } }
        public virtual decimal TaxAmountTotal { get { return OrderItems != null && OrderItems.Count > 0 ? OrderItems.Sum(o => o.TaxAmount) : _taxAmountTotal; } set { _taxAmountTotal = value; } }
        public virtual decimal TotalNetExcludingTax { get { return OrderItems != null && OrderItems.Count > 0 ? OrderItems.Sum(o => o.TotalNetExcludingTax) : _totalNetExcludingTax; } set { _totalNetExcludingTax = value; } }
        /// <summary>
        /// Lines with tax, before the header discount.
        /// </summary>
        public virtual decimal OrderTotal { get { return OrderItems != null && OrderItems.Count > 0 ? OrderItems.Sum(o => o.TotalNet) : _orderTotal; } set { _orderTotal = value; } }
        // An order read without its lines (the listing of OrderDAO.GetBy) keeps the totals it was read with.
        decimal _totalGross, _taxAmountTotal, _totalNetExcludingTax, _orderTotal;
        /// <summary>
        /// OrderTotal less the header discount; for example 1000 with 50 discounted gives 950.
        /// </summary>
        public virtual decimal OrderTotalNet { get { return OrderTotal - DiscountedMoney; } set { } }
        #endregion

        #region Association Objects
        public virtual OrderPropertiesVO OrderProperty { get; set; }
        public virtual CustomerSupplierVO CustomerSupplier { get; set; }
        public virtual AccountVO AccountClient { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual CurrencyVO Currency { get; set; }
        public virtual RepresentativeVO Representative { get; set; }
        public virtual FloorPlanVO FloorPlan { get; set; }
        public virtual ContactVO ShippingAddress { get; set; }
        public virtual UserVO UserHolding { get; set; }
        #endregion

        #region Collection Objects
        public virtual IList<OrderItemVO> OrderItems { get; set; } = new List<OrderItemVO>();
        /// <summary>
        /// The lines that carry a cost center, read by the first line for the header's cost
        /// centers.
        /// </summary>
        public virtual IList<OrderItemVO> OrderCostCenters { get { return OrderItems != null ? OrderItems.Where(o => o.CostCenter != null).ToList() : new List<OrderItemVO>(); } }
        public virtual IList<ConditionVO> Conditions { get; set; }
        #endregion

        #region Enum
        /// <summary>
        /// Order (0) and Request (1); BindOrderKinds lists PatternPurchased to PatternSales, so
        /// those two are the first and last values. The other names are the same values under
        /// another name.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds
        {
            [DescriptionResourceKey("OrderVO_Kinds_Order")]
            Order = 0,
            [DescriptionResourceKey("OrderVO_Kinds_Request")]
            Request = 1,
            PatternPurchased = Order,
            PatternSales = Request,
            Local = Order,
            Sales = Order,
            Product = Order,
            Data = Request,
            MaintenanceRequest = Request,
            DamageReports = Request,
            ExternalOrder = Request
        }
        /// <summary>
        /// Purchase and Sale orders, and requests that are neither (transfers, maintenance).
        /// BindOrderTypes lists Order to Sanad, so those two are the first and last values.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum OrderTypes
        {
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            Purchase = 0,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            Sale = 1,
            [DescriptionResourceKey("OrderRequest")]
            Request = 2,
            Buy = Purchase,
            Sales = Sale,
            Order = Purchase,
            Sanad = Request,
            ItemInvoice = Request,
            Maintenance = Request
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Statuses
        {
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            None = 0,
            [DescriptionResourceKey("OrderVO_Statuses_Pending")]
            Pending = 1,
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_InProgress")]
            InProgress = 2,
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_Completed")]
            Completed = 3,
            [DescriptionResourceKey("OrderVO_Statuses_Rejected")]
            Rejected = 4,
            [DescriptionResourceKey("OrderVO_Statuses_Closed")]
            Closed = 5,
            [DescriptionResourceKey("TriggerKinds_Delete")]
            Deleted = 6,
            Delivered = Completed
        }
        /// <summary>
        /// Where the cost center of the lines is read from.
        /// </summary>
        public enum CostCenterReadKinds
        {
            Header = 0,
            Row = 1
        }
        #endregion
    }
}
