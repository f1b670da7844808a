using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using Data.CommonMethods;

namespace Data.VO.Store
{
    /// <summary>
    /// امر الشراء و امر البيع و طلب المشتريات و طلب المبيعات و عرض الاسعار من العميل
    /// و عرض الاسعار للعميل و ادخال امر مبيعات بدون اصناف و ادخال مسودة بدون اصناف
    /// و ادخال مسودة شراء
    /// </summary>
    [NHibernate.Envers.Configuration.Attributes.Audited]
    public class OrderItemVO : AppBaseEntity
    {
        /// <summary>
        /// الترتيب
        /// </summary>
        public virtual int ItemSequence { get; set; }
        /// <summary>
        /// The supervisor who approved voiding this line.
        /// </summary>
        public virtual UserVO AuthorisedUser { get; set; }

        /// <summary>
        /// عدد التحديثات
        /// </summary>
        public virtual int RowUpdatedCounter { get; set; }
        /// <summary>
        /// الكمية
        /// </summary>
        public virtual decimal Quantity { get; set; }
        /// <summary>
        /// الكمية التي تم تنفيذها
        /// </summary>
        public virtual decimal QuantityDelivered { get; set; }
        /// <summary>
        /// The setter only stores into this field and the getter never reads it, so QuantityLeft is
        /// always Quantity minus QuantityDelivered. For example, 10 ordered and 4 delivered gives
        /// 6. Over-delivery makes it negative.
        /// </summary>
        decimal _quantityLeft;
        /// <summary>
        /// الكمية المتبقية
        /// </summary>
        public virtual decimal QuantityLeft { get { return Quantity - QuantityDelivered; } set { _quantityLeft = value; } }
        /// <summary>
        /// الكمية بالوحدة الرئسية
        /// </summary>
        public virtual decimal MainQuantity { get; set; }
        /// <summary>
        /// الكمية التي تم تنفيذها بالوحدة الرئيسية
        /// </summary>
        public virtual decimal MainQuantityDelivered { get; set; }
        /// <summary>
        /// This works the same way as _quantityLeft, in main units. Any assigned value is ignored
        /// when the property is read.
        /// </summary>
        decimal _mainQuantityLeft;
        /// <summary>
        /// الكمية المتبقية بالوحدة الرئسية
        /// </summary>
        public virtual decimal MainQuantityLeft { get { return MainQuantity - MainQuantityDelivered; } set { _mainQuantityLeft = value; } }

        /// <summary>
        /// سعر الصنف (غير شامل الضريبة بالنسبة لحالة الاسعار شاملة الضريبة )
        /// </summary>
        public virtual decimal ItemPrice { get; set; }

        /// <summary>
        /// الخصم (هل يكون على نسبة او مبلغ)
        /// </summary>
        public virtual string Discount { get; set; }
        /// <summary>
        /// قيمة الخصم
        /// </summary>
        public virtual decimal DiscountedMoney { get; set; }
        /// <summary>
        /// اجمالي العناصر (غير شامل الضريبة بالنسبة لحالة الاسعار شاملة الضريبة )
        /// </summary>
        public virtual decimal TotalExcludeTax { get { return ItemPrice * Quantity; } }
        /// <summary>
        /// The getter ignores this field and computes ItemPrice * Quantity + TaxAmount, without
        /// subtracting DiscountedMoney. For example, price 5, quantity 4 and tax 2 give 22. Reading
        /// Total also runs the TaxAmount getter and its side effects.
        /// </summary>
        decimal _total;
        /// <summary>
        /// الاجمالي شامل الضريبة وشامل الخصم
        /// </summary>
        public virtual decimal Total { get { return ItemPrice * Quantity + TaxAmount; } set { _total = value; } }
        /// <summary>
        /// صافي العناصر وبعد خصم الارباح
        /// </summary>
        public virtual decimal TotalNet { get { return ItemPrice * Quantity + TaxAmount - DiscountedMoney; } set { } }
        /// <summary>
        /// اجمالي الفاتورة قبل خصم الضرائب
        /// </summary>
        public virtual decimal TotalGross { get { return ItemPrice * Quantity; } set { } }
        /// <summary>
        /// The setter fills this field but the getter never uses it.
        /// </summary>
        decimal _totalCost;
        /// <summary>
        /// التكلفة اجمالى الفاتورة
        /// </summary>
        public virtual decimal TotalCost
        {
            get
            {
                // A missing parent or a parent gross of zero gives 0. This also prevents decimal
                // division by zero, which would throw.
                if (OrderParent == null || OrderParent.TotalGross == decimal.Zero)
                    return decimal.Zero;
                // The result is this row's share of the parent's gross, not a money amount. For
                // example, a row gross of 250 on a parent gross of 1000 gives 0.25.
                return TotalGross / OrderParent.TotalGross;
            }
            set { _totalCost = value; }
        }
        /// <summary>
        /// الملاحظة
        /// </summary>
        public virtual string Note { get; set; }
        /// <summary>
        /// المرجع
        /// </summary>
        public virtual string Reference { get; set; }
        /// <summary>
        /// الكود المدخل
        /// </summary>
        public virtual string InputCode { get; set; }
        /// <summary>
        /// The net value of the quantity not yet delivered; 10 ordered, 4 delivered at a net of
        /// 100 for the row gives 60.
        /// </summary>
        public virtual decimal TotalNetLeft { get { return Quantity != 0 ? TotalNet * QuantityLeft / Quantity : 0; } }
        /// <summary>
        /// رقم الصف الاب في حالة الصنف اضافي في عرض السعر للعميل
        /// </summary>
        public virtual int ItemGiftParentRow { get; set; }

        /// <summary>
        /// احتساب الارباح
        /// </summary>
        public virtual decimal ProfitCalculation { get; set; }

        /// <summary>
        /// تكلفة الصنف
        /// </summary>
        public virtual decimal ItemCost { get; set; }

        /// <summary>
        /// الضريبة
        /// </summary>
        public virtual TaxVO Tax { get; set; }

        /// <summary>
        /// صافي العناصر وبعد خصم الارباح وقبل الضريبة
        /// </summary>
        public virtual decimal TotalNetExcludingTax { get { return ItemPrice * Quantity - DiscountedMoney; } }

        /// <summary>
        /// TaxAmount is the tax on the whole row, not per unit. So price 10, quantity 3 and 15% tax
        /// give 10 + 4.5 = 14.5.
        /// </summary>
        decimal _itemPriceIncludingTax;
        /// <summary>
        /// سعر الصنف شامل الضريبة
        /// </summary>
        public virtual decimal ItemPriceIncludingTax { get { return ItemPrice + TaxAmount; } set { _itemPriceIncludingTax = value; } }
        /// <summary>
        /// النسبة المئوية من الضريبة
        /// </summary>
        public virtual decimal PercentageTax { get; set; }

        /// <summary>
        /// This field holds the tax last computed, assigned or loaded. The getter only returns it
        /// unchanged when there is no Item or the Item has an empty Id.
        /// </summary>
        decimal _taxAmount;
        /// <summary>
        /// الضريبة
        /// </summary>
        public virtual decimal TaxAmount
        {
            get
            {
                if (Item != null && Item.Id != Guid.Empty)
                {
                    // Item is reassigned here, so reading TaxAmount also writes the Item property.
                    Item = Item.Unproxy<ItemVO>();
                    // Purchase lines whose item has TaxOnProfitPurchase are taxed on the margin
                    // only. For example, price 100, cost 80, quantity 2, discount 10 and 15% give
                    // (40 - 10) * 15 / 100 = 4.5. A negative margin gives negative tax.
                    if (OrderParent != null && OrderParent.OrderType == OrderVO.OrderTypes.Purchase && Item.TaxOnProfitPurchase)

                        return _taxAmount = TotalGrossForTaxOnProfit * PercentageTax / 100;
                    // Sale lines use TaxOnProfitSale. Other order types, and items without the
                    // flag, fall through to the normal rate below.
                    if (OrderParent != null && OrderParent.OrderType == OrderVO.OrderTypes.Sale && Item.TaxOnProfitSale)

                        return _taxAmount = TotalGrossForTaxOnProfit * PercentageTax / 100;

                    // The normal base is the row value after discount. For example, (100 * 2 - 10)
                    // * 15 / 100 = 28.5.
                    return _taxAmount = ((ItemPrice * Quantity) - DiscountedMoney) * PercentageTax / 100;
                }
                return _taxAmount;
            }
            // Whenever Item has a non-empty Id, the next read overwrites a value assigned here.
            set
            {
                _taxAmount = value;
            }
        }
        /// <summary>
        /// اجمالي العناصر لحساب الضريبة في حالة الضريبة علي الارباح
        /// </summary>
        public virtual decimal TotalGrossForTaxOnProfit
        {
            // The discount is taken once from the whole row's margin, not per unit.
            get { return (ItemPrice - ItemCost) * Quantity - DiscountedMoney; }
        }
        /// <summary>
        /// اذا كان الصنف في الفاتورة
        /// </summary>
        public virtual bool isInInvoice { get; set; }
        /// <summary>
        /// اخفاء اسم الصنف في حالة العروض الخاصة في فاتورة المبيعات عند طباعتها علي الفني
        /// </summary>
        public virtual bool HideSpecialOfferInInvoice { get; set; }
        /// <summary>
        /// العرض الخاص الاب
        /// </summary>
        public virtual ItemVO itemSpecialOfferParent { get; set; }
        /// <summary>
        /// الصنف
        /// </summary>
        public virtual ItemVO Item { get; set; }
        /// <summary>
        /// الوحدة
        /// </summary>
        public virtual ItemAttributeVO Unit { get; set; }
        /// <summary>
        /// الوحدة الرئيسية
        /// </summary>
        public virtual ItemAttributeVO MainUnit { get; set; }
        /// <summary>
        /// المخزن
        /// </summary>
        public virtual StoreVO Store { get; set; }
        /// <summary>
        /// مركز التكلفة
        /// </summary>
        public virtual CostCenterVO CostCenter { get; set; }
        /// <summary>
        /// الفاتورة الاب
        /// </summary>
        public virtual OrderVO OrderParent { get; set; }
        /// <summary>
        /// لون الصنف
        /// </summary>
        public virtual ItemAttributeVO ItemColor { get; set; }
        /// <summary>
        /// قياس الصنف
        /// </summary>
        public virtual ItemAttributeVO ItemSize { get; set; }
        /// <summary>
        /// وجود صف المصدر في حالة استلام الطلب من طلب
        /// </summary>
        public virtual OrderItemVO RequestItemSource { get; set; }
        /// <summary>
        /// مراكز التكلفة في راس الفاتورة
        /// </summary>
        public virtual IList<CostCenterVO> OrderHeaderCostCenters
        {
            get
            {
                // Only the row with ItemSequence 0 carries the header cost centers; every other
                // row returns null. OrderParent.OrderCostCenters must not be null here.
                if (ItemSequence == 0 && OrderParent != null)
                    return OrderParent.OrderCostCenters.Where(o => o.CostCenter != null)
                        .Select(o => o.CostCenter).ToList();
                return null;
            }
        }
        /// <summary>
        /// شروط الفاتورة
        /// </summary>
        public virtual IList<ConditionVO> Conditions
        {
            get
            {
                // The Count check comes before Max, which throws on an empty list.
                if (OrderParent != null && OrderParent.Conditions != null && OrderParent.OrderItems.Count > 0)
                {
                    // Conditions go only to the row with the highest ItemSequence. If several rows
                    // share that value, each of them returns the conditions. Every read scans all
                    // rows of the parent.
                    if (this.ItemSequence == OrderParent.OrderItems.Max(o => o.ItemSequence))
                        return OrderParent.Conditions;
                }
                return null;
            }
        }
        /// <summary>
        /// تم اختيار اليه الاضافة في الفاتورة
        /// </summary>
        public virtual bool IsSelected { get; set; } = true;

        public virtual InvoiceItemVO.RowStatuses RowStatus { get; set; }
        /// <summary>
        /// The setter fills this field but OrderRowStatus never reads it.
        /// </summary>
        private OrderRowStatuses _orderRowStatus;
        /// <summary>
        /// The texts come from LocalResources keys. InProgress and Completed reuse the
        /// VoucherFollowupVO keys, so those keys must stay in the resources.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum OrderRowStatuses
        {
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            None,
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_InProgress")]
            InProgress,
            [DescriptionResourceKey("VoucherFollowupVO_Statuses_Completed")]
            Completed
        }

        public virtual OrderRowStatuses OrderRowStatus
        {
            get
            {
                // The status is derived from delivery only. With 10 ordered, 0 delivered gives
                // None, 4 gives InProgress, and 10 or 12 gives Completed. A zero quantity with
                // nothing delivered stays None. A negative delivered amount gives InProgress when
                // Quantity is zero or more.
                if (QuantityDelivered == decimal.Zero)
                    return OrderRowStatuses.None;
                else if (QuantityDelivered < Quantity)
                    return OrderRowStatuses.InProgress;
                else if (QuantityDelivered >= Quantity)
                    return OrderRowStatuses.Completed;
                // Any decimal meets one of the two comparisons above, so this line is never
                // reached. It only satisfies the rule that every path must return a value.
                return OrderRowStatuses.None;
            }

            // The assigned value is kept in the field but has no effect on what the getter
            // returns.
            set { _orderRowStatus = value; }
        }

        public enum ReportModes
        {
            /// <summary>
            /// تقرير حالة الاصناف
            /// </summary>
            OrderItemStatus,
            /// <summary>
            /// تقرير حركة الصنف
            /// </summary>
            OrderItem,
            /// <summary>
            /// حالة الاصناف بدون الملغاة
            /// </summary>
            ExcludeVoid,
            OrderSummary = OrderItemStatus,
            OrderItems = OrderItem
        }
    }
}
