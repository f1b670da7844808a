/*
 * Holds one stored invoice-style document, such as a sale, purchase, return, delivery or receipt
 * note, or stock movement, as an audited entity whose many totals are partly stored and partly
 * worked out on each read. The item list is the shared state behind most derived values: gross
 * total, tax total, total excluding tax and the cost-center list are summed from it, and the last
 * two fall back to stored fields only when the list is null or empty. Voucher links drive the paid
 * and remaining amounts. Several getters do real work on each read, including building the tax QR
 * text and amounts in words. The nested enums supply the codes stored on the entity, with many
 * alias names sharing one number.
 */
using Data.DAO.Commons;
using Data.VO.Accounts;
using Data.VO.Accounts.Cashup;
using Data.VO.Accounts.Representative;
using Data.VO.Commons;
using Data.VO.Construction;
using Data.VO.Maintenance;
using Data.VO.Reports;
using Data.VO.Resources;
using NHibernate.Criterion;
using NHibernate.Envers.Configuration.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TaxService.SaudiTax;
using IxneTec;

namespace Data.VO.Store
{
    /// <summary>
    /// Envers records each saved change of this entity in its audit tables; members are virtual
    /// because NHibernate builds lazy-loading proxies by overriding them.
    /// </summary>
    [Audited]
    public class InvoiceVO : AppBaseEntity
    {
        #region Properties
        public virtual string Code { get; set; }
        public virtual int Number { get; set; }
        public virtual int GroupNumber { get; set; }
        public virtual string Description { get; set; }
        public virtual string Note { get; set; }
        public virtual string SpecialNumber { get; set; }
        public virtual string BookNumber { get; set; }
        public virtual string Document { get; set; }
        public virtual bool InvoiceOnHold { get; set; }
        /// <summary>
        /// The lines' tax amounts were settled by rounding to two decimals.
        /// </summary>
        public virtual bool SettlementByRound { get; set; }
        /// <summary>
        /// Date is cut to midnight of the creation day with .Date, while InvoiceTime keeps the
        /// clock time. An invoice made at 14:35 gets an InvoiceDate of 00:00 that day and an
        /// InvoiceTime of 14:35.
        /// </summary>
        private DateTime _invoiceDate = DateTime.Now.Date;
        public virtual DateTime InvoiceDate { get { return _invoiceDate; } set { _invoiceDate = value; } }
        public virtual DateTime InvoiceTime { get; set; } = DateTime.Now;
        /// <summary>
        /// Defaults to the moment of creation, time included, so a new invoice is due at once
        /// unless the caller sets a later date.
        /// </summary>
        public virtual DateTime DueDate { get; set; } = DateTime.Now;
        /// <summary>
        /// Starts as an empty string rather than null, so text code can use it without a null
        /// check.
        /// </summary>
        public virtual string ClientName { get; set; } = "";
        public virtual string ClientPhone { get; set; }
        public virtual string FreightOffice { get; set; }
        public virtual string FreightSite { get; set; }
        public virtual decimal FreightCost { get; set; }
        /// <summary>
        /// Only DiscountedMoney enters the totals below; no member here reads the text in Discount.
        /// </summary>
        public virtual string Discount { get; set; }
        public virtual decimal DiscountedMoney { get; set; }
        public virtual decimal InvoiceTotal { get; set; }
        public virtual decimal InvoiceTotalMain { get; set; }
        public virtual decimal InvoiceTotalOther { get; set; }
        private decimal _invoiceTotalNet;
        /// <summary>
        /// The getter always subtracts, so a value given to the setter changes nothing that is read
        /// back. For example, InvoiceTotal 1000 and DiscountedMoney 50 read as 950.
        /// </summary>
        public virtual decimal InvoiceTotalNet { get { return InvoiceTotal - DiscountedMoney; } set { _invoiceTotalNet = value; } }
        public virtual decimal TotalGross
        {
            get
            {
                // Adds each line's TotalGross. A null list gives 0, and an empty list also gives 0
                // because Sum over nothing is 0.
                return InvoiceItems != null ? InvoiceItems.Sum(o => o.TotalGross) : 0;
            }
        }
        /// <summary>
        /// Gross of the lines minus the invoice discount. With TotalGross 1000 and DiscountedMoney
        /// 100 this reads 900.
        /// </summary>
        public virtual decimal ContractingAmount { get { return TotalGross - DiscountedMoney; } }
        /// <summary>
        /// Takes ContractingAmount, subtracts retention, advance and the contracting VAT amount,
        /// then adds the line tax total. Continuing 900 with retention 90, advance 100, VAT amount
        /// 135 and InvoiceTaxTotal 135: 900 − 90 − 100 − 135 + 135 = 710.
        /// </summary>
        public virtual decimal ContractingNet { get { return ContractingAmount - ContractingRetention - ContractingAdvance - ContractingVatAmount + InvoiceTaxTotal; } }
        public virtual decimal ContractingRetention { get; set; }
        /// <summary>
        /// Percentages sit beside their amounts, but no member here derives one from the other, so
        /// whoever sets one must keep the pair in step.
        /// </summary>
        public virtual decimal ContractingRetentionPercentage { get; set; }
        public virtual decimal ContractingAdvance { get; set; }
        public virtual decimal ContractingAdvancePercentage { get; set; }
        public virtual decimal ContractingVatAmount { get; set; }
        public virtual decimal ContractingVatPercentage { get; set; }
        public virtual decimal InvoiceCostPrice { get; set; }
        public virtual decimal InvoiceProfit { get; set; }
        public virtual Kinds Kind { get; set; }
        private string _kindDescrption;
        /// <summary>
        /// A stored text wins when it is non-empty. Otherwise the description is looked up from
        /// Kind on every read, so setting null or an empty string brings back the lookup.
        /// </summary>
        public virtual string KindDescrption { get { return string.IsNullOrEmpty(_kindDescrption) ? DataHelper.GetDescriptionResource(Kind) : _kindDescrption; } set { _kindDescrption = value; } }
        public virtual InvoiceTypes Type { get; set; }
        /// <summary>
        /// Unlike KindDescrption, this has no override and always follows Type.
        /// </summary>
        public virtual string TypeDescrption { get { return DataHelper.GetDescriptionResource(Type); } }
        public virtual PaymentStatuses PaymentStatus { get; set; }
        public virtual Categories Category { get; set; }
        public virtual string PaymentStatusDescrption { get { return DataHelper.GetDescriptionResource(PaymentStatus); } }
        public virtual decimal CurrencyEquivalent { get; set; }
        public virtual bool IsPost { get; set; }
        public virtual bool PostAnyway { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual bool IsSelected { get; set; }
        public virtual bool IsImported { get; set; }
        /// <summary>
        /// IsImported true gives the Converted text and false gives NoneEmpty; NotConverted is
        /// never chosen here.
        /// </summary>
        public virtual string ConvertDescrption { get { return IsImported ? DataHelper.GetDescriptionResource(ConvertStatuses.Converted) : DataHelper.GetDescriptionResource(ConvertStatuses.NoneEmpty); } }
        public virtual decimal CustomerCashTaken { get; set; }
        public virtual decimal CustomerCashChange { get; set; }
        public virtual decimal CashPaid { get; set; }
        public virtual decimal AmountCardPaid { get; set; }
        public virtual string CreditCardNumber { get; set; }
        public virtual string ApprovalCode { get; set; }
        public virtual bool IsCashedUp { get; set; }
        public virtual decimal AmountCreditPaid { get; set; }
        public virtual string DeletedReason { get; set; }
        public virtual bool IsLocked { get; set; }
        public virtual bool CostCentersIgnore { get; set; }
        public virtual string RSDNotificationId { get; set; }
        public virtual string RSDResponseMessage { get; set; }
        public virtual bool RSDToBePosted { get; set; }
        /// <summary>
        /// Id of the card-machine transaction under way for this invoice; not saved.
        /// </summary>
        public virtual string Sourceid { get; set; }
        /// <summary>
        /// Net total of the returns made from this invoice.
        /// </summary>
        public virtual decimal ReturnTotalNet { get; set; }
        public virtual IList<CostCenterVO> CostCenters
        {
            get
            {
                // Gives null when there are no items or when CostCentersIgnore is set. Otherwise
                // it lists the center of each line that has one, without removing repeats, so two
                // lines on the same center add it twice.
                return InvoiceItems != null && !CostCentersIgnore ? InvoiceItems.Where(o => o.CostCenter != null).Select(o => o.CostCenter).ToList() : null;
            }
            // Assigned lists are dropped; the value is always rebuilt from the items on read.
            set
            {

            }
        }
        #region Qr
        public virtual string SaudiQR
        {
            get
            {
                // Without a current user with a company there is no seller name or tax number to
                // encode, and the property reads as an empty string.
                if (UserCurrentStatic != null && UserCurrentStatic.Company != null)
                {
                    SaudiQR saudiQR = new SaudiQR();
                    DateTime? dateTime = InvoiceTime;
                    // The QR text is rebuilt on every read from the company name and tax number,
                    // the invoice date, the net total and the tax total. When items are loaded,
                    // the tax comes from summing the lines.
                    return saudiQR.ConvertToQR(UserCurrentStatic.Company.Name, UserCurrentStatic.Company.TaxNumber, InvoiceDate, InvoiceTotalNet, InvoiceTaxTotal, dateTime);
                }

                return "";
            }
        }
        #endregion
        private decimal _totalExcludingTax;
        public virtual decimal TotalNetExcludingTax
        {
            get
            {
                // Lines win whenever the list has any item. The stored field is read only when the
                // list is null or empty, for example when the invoice is handled without its
                // lines, and an assignment has no visible effect once lines exist.
                return InvoiceItems != null && InvoiceItems.Count > 0 ? InvoiceItems.Sum(o => o.TotalNetExcludingTax) : _totalExcludingTax;
            }
            set
            {
                _totalExcludingTax = value;
            }
        }
        private decimal _invoiceTaxTotal;
        public virtual decimal InvoiceTaxTotal
        {
            get
            {
                // Same rule as TotalNetExcludingTax: the sum of each line's TaxAmount when lines
                // exist, else the stored field. This value also feeds ContractingNet and the QR
                // text.
                return InvoiceItems != null && InvoiceItems.Count > 0 ? InvoiceItems.Sum(o => o.TaxAmount) : _invoiceTaxTotal;
            }
            set
            {
                _invoiceTaxTotal = value;
            }
        }
        #endregion

        #region Association Objects
        public virtual StoreVO Store { get; set; }
        public virtual AccountVO AccountDebit { get; set; }
        public virtual AccountVO AccountCredit { get; set; }
        public virtual AccountVO AccountDiscount { get; set; }
        public virtual AccountVO AccountCardDebit { get; set; }
        public virtual AccountVO AccountRetention { get; set; }
        public virtual AccountVO AccountAdvance { get; set; }
        public virtual TaxVO ContractingVat { get; set; }
        public virtual InvoicePropertiesVO InvoiceProperty { get; set; }
        public virtual CurrencyVO Currency { get; set; }
        public virtual BranchVO Branch { get; set; }
        public virtual CustomerSupplierVO CustomerSupplier { get; set; }
        public virtual CostCenterVO CostCenter { get; set; }
        public virtual VoucherVO Voucher { get; set; }
        public virtual LoyaltyPointVO LoyaltyPoint { get; set; }
        public virtual InvoiceVO Invoice { get; set; }
        private ContactVO _shippingAddress;
        public virtual ContactVO ShippingAddress { get { return _shippingAddress; } set { _shippingAddress = value; } }
        public virtual CashUpVO CashUp { get; set; }
        public virtual CashUpVO ReturnSaleCashUp { get; set; }
        public virtual UserVO WholesaleAuthorisedUser { get; set; }
        public virtual UserVO DiscountAuthorisedUser { get; set; }
        public virtual RepresentativeVO Representative { get; set; }
        public virtual MaintenanceJobVO MaintenanceJob { get; set; }
        public virtual UserVO UserHolding { get; set; }
        public virtual ProjectVO Project { get; set; }
        /// <summary>
        /// The discount offer applied to the invoice; not saved.
        /// </summary>
        public virtual DiscountVO DiscountItem { get; set; }
        #endregion

        #region Collection Objects
        /// <summary>
        /// Has no initializer and so is null until set; the derived totals above check for null
        /// before summing.
        /// </summary>
        public virtual IList<InvoiceItemVO> InvoiceItems { get; set; }
        public virtual IList<InvoiceItemVO> InvoiceItemsDeleted { get; set; }
        public virtual List<InvoiceItemVO> InvoiceItemsList { get; set; }
        /// <summary>
        /// Starts as an empty list, unlike InvoiceItems, so lines can be added to it straight away.
        /// </summary>
        public virtual IList<InvoiceItemVO> ReturnInvoiceItems { get; set; } = new List<InvoiceItemVO>();

        [JsonIgnore]
        private IList<InvoiceVO> _deliveryNotes = new List<InvoiceVO>();
        /// <summary>
        /// Keeps this nested list of invoices out of Newtonsoft JSON output; the list starts empty
        /// rather than null.
        /// </summary>
        [JsonIgnore]
        public virtual IList<InvoiceVO> DeliveryNotes
        {
            get { return _deliveryNotes; }
            set { _deliveryNotes = value; }
        }
        /// <summary>
        /// Starts empty; it has no JsonIgnore, so it is serialized with the invoice.
        /// </summary>
        private IList<InvoiceVO> _goodsReceiptNote = new List<InvoiceVO>();
        public virtual IList<InvoiceVO> GoodsReceiptNote
        {
            get { return _goodsReceiptNote; }
            set { _goodsReceiptNote = value; }
        }
        /// <summary>
        /// No initializer, so it stays null until assigned.
        /// </summary>
        private IList<FollowupVO> _followups;
        public virtual IList<FollowupVO> Followups
        {
            get { return _followups; }
            set { _followups = value; }
        }
        public virtual IList<InvoiceVoucherVO> InvoiceVouchers { get; set; }
        public virtual IList<ConditionVO> Conditions { get; set; }
        /// <summary>
        /// The orders the invoice is being made from, and the files attached while editing; not
        /// saved with the invoice.
        /// </summary>
        public virtual IList<OrderVO> Orders { get; set; }
        public virtual IList<FileVO> Files { get; set; }
        #endregion

        #region Extended Properties

        public virtual InvoiceVO GoodsReceiptNoteInvoiceSource { get; set; }
        /// <summary>
        /// The Signature getter sets this to true when its dialog returns an image; it can also be
        /// set directly, for example when a stored invoice is loaded.
        /// </summary>
        private bool _hasSignature = false;
        public virtual bool HasSignature { get => _hasSignature; set => _hasSignature = value; }
        /// <summary>
        /// Holds the dialog after the first Signature read; its _image is what Signature returns
        /// from then on, so the dialog lives as long as this invoice object.
        /// </summary>
        private frmSignature frmSignature;
        #region حقل التوقيع الرقمي
        [JsonIgnore]
        public virtual System.Drawing.Image Signature
        {
            get
            {
                // Reading this property opens a modal signature dialog, but only on the first
                // read. Every later read returns the image captured then, so any
                // code that reads the property (binding, reports) pulls up the dialog once.
                // JsonIgnore keeps the serializer from reading it.
                if (frmSignature == null)
                {
                    frmSignature = new frmSignature();
                    frmSignature.ShowDialog();
                    if (frmSignature._image != null)
                    {
                        _hasSignature = true;
                    }
                    return frmSignature._image;
                }
                return frmSignature._image;
            }
        }
        #endregion
        /// <summary>
        /// Fallback for InvoiceVoucherAmountPaid, read only while InvoiceVouchers is null.
        /// </summary>
        private decimal _InvoiceVoucherAmountPaid;
        public virtual string TotalGrossToArabic
        {
            get
            {
                // A new converter is built on each read from the current TotalGross and Currency,
                // so the words follow later line changes without caching.
                ToWord toWord = new ToWord(TotalGross, new CurrencyInfo(Currency));
                return toWord.ConvertToArabic();
            }
        }
        public virtual string TotalGrossToEnglish
        {
            get
            {
                ToWord toWord = new ToWord(TotalGross, new CurrencyInfo(Currency));
                return toWord.ConvertToEnglish();
            }
        }
        public virtual string InvoiceTotalNetToArabic
        {
            get
            {
                // These words use InvoiceTotalNet (InvoiceTotal minus DiscountedMoney), not the
                // sum of the lines. The two can differ when InvoiceTotal is not kept equal to
                // TotalGross.
                ToWord toWord = new ToWord(InvoiceTotalNet, new CurrencyInfo(Currency));
                return toWord.ConvertToArabic();
            }
        }
        public virtual string InvoiceTotalNetToEnglish
        {
            get
            {
                ToWord toWord = new ToWord(InvoiceTotalNet, new CurrencyInfo(Currency));
                return toWord.ConvertToEnglish();
            }
        }

        public virtual decimal InvoiceVoucherAmountPaid
        {
            get
            {
                // Counts only links whose voucher is posted. Links of 300 posted and 200 unposted
                // give 300. With no voucher list loaded, the stored fallback is returned instead.
                return InvoiceVouchers != null ? InvoiceVouchers.Where(x => x.Voucher.IsPost).Sum(o => o.AmountPaid) : _InvoiceVoucherAmountPaid;
            }
            set
            {
                _InvoiceVoucherAmountPaid = value;
            }
        }
        public virtual decimal InvoiceVoucherAmountLeft
        {
            get
            {
                // Worked from the two values above, so an invoice net of 950 with 300 posted reads
                // 650 left; assignments to this property are dropped.
                return InvoiceTotalNet - InvoiceVoucherAmountPaid;
            }
            set
            {

            }
        }
        #endregion
        #region Enum
        /// <summary>
        /// Every alias carries the same resource key as the value it equals. Whichever of the equal
        /// names a lookup resolves to, the shown text is the same.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum PaymentStatuses//حالات الدفع الدفع
        {
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Unpaid")]
            Unpaid = 0,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Partially")]
            Partially = 1,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Completely")]
            Completely = 2,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Unpaid")]
            UnPaid = Unpaid,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Unpaid")]
            NotPaid = Unpaid,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Unpaid")]
            NotPayed = Unpaid,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Partially")]
            PartiallyPaid = Partially,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Partially")]
            PartialPaid = Partially,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Partially")]
            PartPayed = Partially,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Partially")]
            SemiPaymented = Partially,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Completely")]
            Paid = Completely,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Completely")]
            FullPaid = Completely,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Completely")]
            FullPaymented = Completely,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Completely")]
            Payed = Completely
        }
        /// <summary>
        /// Only NoneEmpty and Converted are chosen by ConvertDescrption; NotConverted is available
        /// to other code.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum ConvertStatuses
        {
            [DescriptionResourceKey("NoneEmpty")]
            NoneEmpty = 0,
            [DescriptionResourceKey("Converted")]
            Converted = 1,
            [DescriptionResourceKey("NotConverted")]
            NotConverted = 2
        }
        /// <summary>
        /// The first three values share numbers and resource keys with PaymentStatuses. Value 3
        /// exists only here, so a status stored on an invoice never holds it.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum PaymentStatusReport//حالات الدفع الدفع
        {
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Unpaid")]
            Unpaid = 0,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Partially")]
            Partially = 1,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_Completely")]
            Completely = 2,
            [DescriptionResourceKey("InvoiceVO_PaymentStatuses_UnpaidPartially")]
            UnpaidPartially = 3
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum AccountTypes
        {
            [DescriptionResourceKey("AccountTypes_ItemAccount")]
            ItemAccount = 0,
            [DescriptionResourceKey("AccountTypes_InvoiceDebit")]
            InvoiceDebit = 1,
            [DescriptionResourceKey("AccountTypes_InvoiceCredit")]
            InvoiceCredit = 2
        }
        /// <summary>
        /// Numbers 4 to 14 are unused; None is 15, and InvoiceSales shares that number.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Categories
        {
            [DescriptionResourceKey("TakeAway")]
            TakeAway = 0,
            [DescriptionResourceKey("Dining")]
            Dining = 1,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Delivery")]
            Delivery = 2,
            [DescriptionResourceKey("Online")]
            Online = 3,
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            None = 15,
            /// <summary>
            /// The default of an order opened from a sales invoice: no order category.
            /// </summary>
            [DescriptionResourceKey("OrderVO_Statuses_None")]
            InvoiceSales = None
        }
        /// <summary>
        /// Names that share a number are the same value to C#. ToString on such a value gives one
        /// of its names and not a chosen one, and Enum.Parse accepts any alias, so comparisons and
        /// storage should rely on the number rather than the name text.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum Kinds//أنواع الفواتير
        {
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            Sale = 0,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            Purchase = 1,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            ReturnSale = 2,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            ReturnPurchase = 3,
            [DescriptionResourceKey("InvoiceVO_Kinds_DeliveryNote")]
            DeliveryNote = 4,
            [DescriptionResourceKey("InvoiceVO_Kinds_GoodsReceiptNote")]
            GoodsReceiptNote = 5,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemOpeningBalance")]
            ItemOpeningBalance = 6,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
            ItemConsumption = 7,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnItemConsumption")]
            ReturnItemConsumption = 8,
            [DescriptionResourceKey("Sale_ReturnSale")]
            Sale_ReturnSale = 9,
            [DescriptionResourceKey("Purchase_ReturnPurchase")]
            Purchase_ReturnPurchase = 10,
            [DescriptionResourceKey("Transfer")]
            Transfer = 11,
            /// <summary>
            /// Kinds the callers name beyond the first twelve; numbered after them so stored
            /// values keep their meaning. They have no resource key yet, so the name is shown.
            /// </summary>
            PriceQuotation = 12,
            PurchaseRequest = 13,
            PurchaseOrder = 14,
            SalesOrder = 15,
            Contract = 16,
            Travel = 17,
            Transport = 18,
            OtherDataChange = 19,
            Loss = 20,
            Gain = 21,
            Demand = 22,
            Specification = 23,
            Manufacturing = 24,
            DepreciationSchedule = 25,
            Export = 26,
            ExportImmediate = 27,
            PurchaseImmediate = 28,
            PatternSales = 29,
            PatternPurchased = 30,
            PatternRent = 31,
            PatternRenewal = 32,
            SellService = 33,
            BuyService = 34,
            ServiceBuyInvoiceFromPurchaseRequestWithoutBillOfQty = 35,
            Receipt = 36,
            Payment = 37,
            DeliveryNoteReturn = 38,
            Purchase_Order = PurchaseOrder,
            Sale_Order = SalesOrder,
            Order = SalesOrder,
            /// <summary>
            /// The other names the callers use for the values above.
            /// </summary>
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            Sales = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SALE = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SAL = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SaleInvoice = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SalesInvoice = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SellingStore = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            Simple = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            BasicInvoice = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            Out = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            POS = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            PosInvoice = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            Position = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            RetailSales = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SalesInvoiceByBarcode = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            BulkSales = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            AgriculturalSales = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Sale")]
            SellItem = Sale,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            Purchases = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            PURCHASE = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            Buy = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            PurchaseInvoice = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            purchaseInvoice = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            TotalPurchaseInvoice = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            RetailPurchase = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_Purchase")]
            In = Purchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            SalesReturn = ReturnSale,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            Sales_Returns = ReturnSale,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            SaleReturn = ReturnSale,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            SaleReturnInvoice = ReturnSale,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            SALR = ReturnSale,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            RetailSalesReturn = ReturnSale,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnSale")]
            Down = ReturnSale,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            PurchaseReturn = ReturnPurchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            PurchasesReturn = ReturnPurchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            RETURN_PURCHASE = ReturnPurchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            Buy_Returns = ReturnPurchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            PurchaseReturnInvoice = ReturnPurchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            RetailPurchaseReturn = ReturnPurchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnPurchase")]
            Converted = ReturnPurchase,
            [DescriptionResourceKey("InvoiceVO_Kinds_DeliveryNote")]
            Delivery = DeliveryNote,
            [DescriptionResourceKey("InvoiceVO_Kinds_DeliveryNote")]
            DeliveryNotes = DeliveryNote,
            [DescriptionResourceKey("InvoiceVO_Kinds_GoodsReceiptNote")]
            StoreTransactionReceive = GoodsReceiptNote,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemOpeningBalance")]
            OpeningBalance = ItemOpeningBalance,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemOpeningBalance")]
            OpeningBalances = ItemOpeningBalance,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemOpeningBalance")]
            OpeningItemsBalances = ItemOpeningBalance,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
            Consumption = ItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
            Issuance = ItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
            InventoryOut = ItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
            StockExit = ItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
            WithdrawalInvoiceFromStore = ItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ItemConsumption")]
            StoreOutInvoice = ItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnItemConsumption")]
            StockEntry = ReturnItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnItemConsumption")]
            SupportInvoiceFromStore = ReturnItemConsumption,
            [DescriptionResourceKey("InvoiceVO_Kinds_ReturnItemConsumption")]
            InventoryAdjustin = ReturnItemConsumption
        }
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum InvoiceTypes//أنواع الفواتير
        {
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            Cash = 0,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Credit")]
            Credit = 1,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_VisaCard")]
            CreditCard = 2,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Orders")]
            Orders = 3,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_WithOutVoucher")]
            WithOutVoucher = 4,
            [DescriptionResourceKey("InvoiceVO_Kinds_DeliveryNote")]
            DeliveryNote = 5,
            [DescriptionResourceKey("InvoiceVO_Kinds_GoodsReceiptNote")]
            GoodsReceiptNote = 6,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_MultiPayment")]
            MultiPayment = 7,
            /// <summary>
            /// Types the callers name beyond the first eight; numbered after them so stored
            /// values keep their meaning. They have no resource key yet, so the name is shown.
            /// </summary>
            PriceQuotation = 8,
            PurchaseRequest = 9,
            PaymentReceipts = 10,
            Auto = 11,
            ForItem = 12,
            Point_Of_Sale = 13,
            ItemRequests = 18,
            BillOfMaterial = 19,
            BillOfMaterialWithoutMA = 20,
            WarrantyReceiptInvoice = 21,
            CreditPayment = 22,
            CreditReceipt = 23,
            CrossReceipt = 24,
            Damage = 26,
            ItemOpeningBalance = 27,
            STOCK_ADJUSTMENT = 28,
            OutWard = 29,
            SchoolingImport = 30,
            ClinicImport = 31,
            MaintenanceContractSales = 32,
            LeaseServices = 33,
            ReturnSales = 34,
            ReturnPurchase = 35,
            Purchase = 36,
            InvoiceTransfer = 37,
            InvoiceRentSalesReturn = 38,
            InvoiceDamaged = Damage,
            OpeningBalanceInvoice = ItemOpeningBalance,
            InvoiceSaleReturns = ReturnSales,
            InvoicePurchased = Purchase,
            /// <summary>
            /// The other names the callers use for the first eight values.
            /// </summary>
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            Normal = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            CashInvoice = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            CashSales = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            CashIn = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            CashOrder = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            Retail = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            Sale = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            InvoiceSale = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            Invoice = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Cash")]
            Direct = Cash,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Credit")]
            CreditInvoice = Credit,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Credit")]
            CreditSales = Credit,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Credit")]
            Receivable_Vouchers = Credit,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_VisaCard")]
            Card = CreditCard,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_VisaCard")]
            CardInvoice = CreditCard,
            [DescriptionResourceKey("VoucherVO_VoucherTypes_VisaCard")]
            Right_Discount = CreditCard,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Orders")]
            SalesOrder = Orders,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_Orders")]
            Touristic_Fees = Orders,
            [DescriptionResourceKey("InvoiceVO_Kinds_DeliveryNote")]
            Normal_Delivery = DeliveryNote,
            [DescriptionResourceKey("InvoiceVO_Kinds_DeliveryNote")]
            Return_Additional_Cost = DeliveryNote,
            [DescriptionResourceKey("InvoiceVO_Kinds_GoodsReceiptNote")]
            Normal_Receipt = GoodsReceiptNote,
            [DescriptionResourceKey("InvoiceVO_InvoiceTypes_MultiPayment")]
            MultiCardCashInvoice = MultiPayment
        }
        /// <summary>
        /// Numbers are implicit, Invoice 0 and MaterialInOut 1. It carries plain Description text
        /// instead of the resource attributes the other enums use.
        /// </summary>
        public enum Types
        {
            [Description("Invoice")]
            Invoice,
            [Description("MaterialInOut")]
            MaterialInOut
        }
        #endregion
    }
}
