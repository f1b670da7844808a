using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.Resources;
using Data.VO.UserAccess;
using System.Collections.Generic;

namespace Data.VO.Store
{
    /// <summary>
    /// خصائص الفاتورة
    /// </summary>
    [NHibernate.Envers.Configuration.Attributes.Audited]
    public class OrderPropertiesVO : AppBaseEntity
    {
        /// <summary>
        /// الكود
        /// </summary>
        public virtual string Code { get; set; }
        /// <summary>
        /// الرقم
        /// </summary>
        public virtual int AutoNumber { get; set; }
        /// <summary>
        /// رقم تلقائي
        /// </summary>
        public virtual int IdNumber { get; set; }
        /// <summary>
        /// نوع الفاتورة (مشتريات او مبيعات او مرتجع مشتريات او مرتجع مبيعات او او امر توريد تحويل مخازن او امر صرف تحويل مخازن)
        /// </summary>
        public virtual OrderVO.OrderTypes OrderType { get; set; }
        /// <summary>
        /// نوع قراءة مركز التكلفة (من الفاتورة او من الصنف)
        /// </summary>
        public virtual OrderVO.CostCenterReadKinds CostCenterReadKind { get; set; }
        /// <summary>
        /// نوع الفاتورة (فاتورة ضريبية او عرض سعر او يوني برس
        /// </summary>
        public virtual OrderVO.Kinds OrderKind { get; set; }
        /// <summary>
        /// New instances start with book number "A". A loaded or assigned value, including null,
        /// replaces it, and the getter has no fallback.
        /// </summary>
        string _bookNumber = "A";
        /// <summary>
        /// رقم الكتاب
        /// </summary>
        public virtual string BookNumber { get { return _bookNumber; } set { _bookNumber = value; } }
        /// <summary>
        /// الوثيقة
        /// </summary>
        public virtual string Document { get; set; }
        /// <summary>
        /// الرقم المميز
        /// </summary>
        public virtual int SpecialNumber { get; set; }
        /// <summary>
        /// عرض الشاشة
        /// </summary>
        public virtual int FormWidth { get; set; }
        /// <summary>
        /// ارتفاع الشاشة
        /// </summary>
        public virtual int FormHeight { get; set; }

        /// <summary>
        /// عرض الصف
        /// </summary>
        public virtual decimal GroupTileWidth { get; set; } = 225;
        /// <summary>
        /// ارتفاع الصف
        /// </summary>
        public virtual decimal GroupTileHeight { get; set; } = 182;
        /// <summary>
        /// عرض الصنف
        /// </summary>
        public virtual decimal ItemTileWidth { get; set; } = 150.3009m;
        /// <summary>
        /// ارتفاع الصنف
        /// </summary>
        public virtual decimal ItemTileHeight { get; set; } = 150.3009m;
        /// <summary>
        /// الملاحظة
        /// </summary>
        public virtual string Note { get; set; }

        /// <summary>
        /// الافتراضية
        /// </summary>
        public virtual int IsDefault { get; set; }

        /// <summary>
        /// سياسة اسعار العملاء
        /// </summary>
        public virtual CustomerSupplierVO.PricePolicies PricePolicy { get; set; }

        /// <summary>
        /// الايقونة
        /// </summary>
        public virtual byte[] ImageIco { get; set; }

        /// <summary>
        /// اظهار مراكز التكلفة في راس الفاتورة
        /// </summary>
        public virtual bool ShowCostCenterInHeader { get; set; }//مراكز التكلفة في راس الفورم

        /// <summary>
        /// طباعة بعد الحفظ فقط
        /// </summary>
        public virtual bool PrintAfterSaveOnly { get; set; }

        /// <summary>
        /// طباعة بعد الحفظ
        /// </summary>
        public virtual bool PrintAfterSave { get; set; }

        /// <summary>
        /// وجود تاتش
        /// فاتورة المبيعات السريعة
        /// </summary>
        public virtual bool IsTouchScreen { get; set; }

        /// <summary>
        /// تشغيل الصوت
        /// فاتورة المبيعات السريعة
        /// </summary>
        public virtual bool IsPlayingSound { get; set; }

        /// <summary>
        /// خصم شامل الضريبة
        /// </summary>
        public virtual bool IsDiscountInclusiveTax { get; set; }

        /// <summary>
        /// طريقة اعادة حساب جدول الاستقطاع
        /// </summary>
        public virtual InvoicePropertiesVO.RemoveRowKinds RemoveRowKind { get; set; }

        /// <summary>
        /// شاشة كاملة
        /// فاتورة المبيعات السريعة
        /// </summary>
        public virtual bool IsFullScreen { get; set; }

        /// <summary>
        /// اغلاق الفاتورة بعد الحفظ
        /// فاتورة المبيعات السريعة
        /// </summary>
        public virtual bool CloseAfterSaving { get; set; }

        /// <summary>
        /// احتساب الارباح كمبلغ
        /// </summary>
        public virtual bool IsProfitCalculationAmount { get; set; }

        /// <summary>
        /// قفل تعديل الشكل للفاتورة
        /// </summary>
        public virtual bool IsLayoutLocked { get; set; }

        /// <summary>
        /// تجاهل تصميم ال Layout
        /// </summary>
        public virtual bool IgnoreLayoutDesign { get; set; } = true;

        /// <summary>
        /// عرض راس الفورم
        /// </summary>
        public virtual int HeaderWidth { get; set; }

        /// <summary>
        /// ارتفاع راس الفورم
        /// </summary>
        public virtual int HeaderHeight { get; set; }

        /// <summary>
        /// الموقع من اعلي الفورم
        /// </summary>
        public virtual int HeaderTop { get; set; }

        /// <summary>
        /// ايقاف سحب الكميات فقط
        /// </summary>
        public virtual bool QuantityRound { get; set; }

        /// <summary>
        /// فراكشن الكميات
        /// </summary>
        public virtual int QuantityFraction { get; set; }

        /// <summary>
        /// ايقاف سحب الاسعار فقط
        /// </summary>
        public virtual bool ItemPriceRound { get; set; }

        /// <summary>
        /// فراكشن الاسعار
        /// </summary>
        public virtual int ItemPriceFraction { get; set; }
        /// <summary>
        /// نوع الطلب (عادي او تحويل)
        /// </summary>
        public virtual RequestTypes RequestType { get; set; }

        /// <summary>
        /// خصائص الاعمدة
        /// </summary>
        public virtual IList<OrderPropertyGridVO> OrderPropertyGrids { get; set; }
        /// <summary>
        /// The item groups the order may take items from.
        /// </summary>
        public virtual IList<OrderItemGroupVO> OrderItemGroups { get; set; } = new List<OrderItemGroupVO>();
        /// <summary>
        /// Whether an order line counts as finished by its quantity (All) or by its value (Mony).
        /// </summary>
        public virtual CompleteTypes CompleteType { get; set; }

        /// <summary>
        /// الفرع
        /// </summary>
        public virtual BranchVO Branch { get; set; }

        /// <summary>
        /// مندوب المبيعات (الموظف)
        /// </summary>
        public virtual UserVO OrderUser { get; set; }

        /// <summary>
        /// العملة
        /// </summary>
        public virtual CurrencyVO Currency { get; set; }

        /// <summary>
        /// مركز التكلفة
        /// </summary>
        public virtual CostCenterVO CostCenter { get; set; }

        /// <summary>
        /// حساب اقفال
        /// </summary>
        public virtual AccountVO AccountClient { get; set; }

        /// <summary>
        /// المخزن
        /// </summary>
        public virtual StoreVO Store { get; set; }

        /// <summary>
        /// اوضاع الشاشة لكل فاتورة
        /// </summary>
        public virtual ControlVO FormControl { get; set; }

        /// <summary>
        /// خصائص طباعة الفاتورة
        /// </summary>
        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }

        /// <summary>
        /// تصاريح المستخدمين
        /// </summary>
        public virtual IList<PropertyUserVO> PropertyUsers { get; set; } = new List<PropertyUserVO>();

        /// <summary>
        /// The members take the implicit values 0 and 1. Inserting a member before TransferRequest
        /// would change its numeric value.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        /// <summary>
        /// The values IsDefault holds; the property with 1 is the one a new order takes.
        /// </summary>
        public enum CompleteTypes
        {
            All = 0,
            Mony = 1,
            Quantity = All
        }

        public enum Defualts
        {
            Used = 0,
            Default = 1
        }

        public enum RequestTypes
        {
            /// <summary>
            /// Each key must exist in LocalResources for its description to resolve.
            /// </summary>
            [DescriptionResourceKey("OrderRequest")]
            OrderRequest,
            [DescriptionResourceKey("TransferRequest")]
            TransferRequest,
            Original = OrderRequest,
            request = OrderRequest,
            RequestOrder = OrderRequest,
            [DescriptionResourceKey("OrderRequest")]
            Normal = OrderRequest,
            [DescriptionResourceKey("OrderRequest")]
            None = OrderRequest
        }
    }
}
