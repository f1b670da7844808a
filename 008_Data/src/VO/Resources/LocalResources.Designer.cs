namespace Data.VO.Resources
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to LocalResources.resx: the descriptions that enum members name
    /// through DescriptionResourceKey.
    /// </summary>
    public class LocalResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal LocalResources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Data.VO.Resources.LocalResources", typeof(LocalResources).Assembly);
                }
                return resourceMan;
            }
        }

        public static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string Absent
        {
            get { return ResourceManager.GetString("Absent", resourceCulture); }
        }

        public static string AccountTypes_InvoiceCredit
        {
            get { return ResourceManager.GetString("AccountTypes_InvoiceCredit", resourceCulture); }
        }

        public static string AccountTypes_InvoiceDebit
        {
            get { return ResourceManager.GetString("AccountTypes_InvoiceDebit", resourceCulture); }
        }

        public static string AccountTypes_ItemAccount
        {
            get { return ResourceManager.GetString("AccountTypes_ItemAccount", resourceCulture); }
        }

        public static string AccountVO_AccountTypes_FixedAssest
        {
            get { return ResourceManager.GetString("AccountVO_AccountTypes_FixedAssest", resourceCulture); }
        }

        public static string AccountVO_NodeTypes_Main
        {
            get { return ResourceManager.GetString("AccountVO_NodeTypes_Main", resourceCulture); }
        }

        public static string AccountVO_NodeTypes_Sub
        {
            get { return ResourceManager.GetString("AccountVO_NodeTypes_Sub", resourceCulture); }
        }

        public static string AccountVO_Styles_Credit
        {
            get { return ResourceManager.GetString("AccountVO_Styles_Credit", resourceCulture); }
        }

        public static string AccountVO_Styles_Debit
        {
            get { return ResourceManager.GetString("AccountVO_Styles_Debit", resourceCulture); }
        }

        public static string Active
        {
            get { return ResourceManager.GetString("Active", resourceCulture); }
        }

        public static string AddictionElement
        {
            get { return ResourceManager.GetString("AddictionElement", resourceCulture); }
        }

        public static string All
        {
            get { return ResourceManager.GetString("All", resourceCulture); }
        }

        public static string Allowance
        {
            get { return ResourceManager.GetString("Allowance", resourceCulture); }
        }

        public static string AmountKinds_Amount
        {
            get { return ResourceManager.GetString("AmountKinds_Amount", resourceCulture); }
        }

        public static string AmountKinds_Percentage
        {
            get { return ResourceManager.GetString("AmountKinds_Percentage", resourceCulture); }
        }

        public static string Approved
        {
            get { return ResourceManager.GetString("Approved", resourceCulture); }
        }

        public static string AttendanceElement
        {
            get { return ResourceManager.GetString("AttendanceElement", resourceCulture); }
        }

        public static string AutoLogOut
        {
            get { return ResourceManager.GetString("AutoLogOut", resourceCulture); }
        }

        public static string AutoLogin
        {
            get { return ResourceManager.GetString("AutoLogin", resourceCulture); }
        }

        public static string Available
        {
            get { return ResourceManager.GetString("Available", resourceCulture); }
        }

        public static string BasicSalary
        {
            get { return ResourceManager.GetString("BasicSalary", resourceCulture); }
        }

        public static string Branch
        {
            get { return ResourceManager.GetString("Branch", resourceCulture); }
        }

        public static string Calculation
        {
            get { return ResourceManager.GetString("Calculation", resourceCulture); }
        }

        public static string Certified
        {
            get { return ResourceManager.GetString("Certified", resourceCulture); }
        }

        public static string Company
        {
            get { return ResourceManager.GetString("Company", resourceCulture); }
        }

        public static string Compensation
        {
            get { return ResourceManager.GetString("Compensation", resourceCulture); }
        }

        public static string Contract_Kinds_Important
        {
            get { return ResourceManager.GetString("Contract_Kinds_Important", resourceCulture); }
        }

        public static string Contract_Kinds_Normal
        {
            get { return ResourceManager.GetString("Contract_Kinds_Normal", resourceCulture); }
        }

        public static string Contract_Kinds_Special
        {
            get { return ResourceManager.GetString("Contract_Kinds_Special", resourceCulture); }
        }

        public static string Converted
        {
            get { return ResourceManager.GetString("Converted", resourceCulture); }
        }

        public static string Customer
        {
            get { return ResourceManager.GetString("Customer", resourceCulture); }
        }

        public static string CustomerSupplier
        {
            get { return ResourceManager.GetString("CustomerSupplier", resourceCulture); }
        }

        public static string CustomerSupplierVO_CreditTerms_Days30
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_CreditTerms_Days30", resourceCulture); }
        }

        public static string CustomerSupplierVO_CreditTerms_Days45
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_CreditTerms_Days45", resourceCulture); }
        }

        public static string CustomerSupplierVO_CreditTerms_Days60
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_CreditTerms_Days60", resourceCulture); }
        }

        public static string CustomerSupplierVO_CreditTerms_Days90
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_CreditTerms_Days90", resourceCulture); }
        }

        public static string CustomerSupplierVO_Customer
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_Customer", resourceCulture); }
        }

        public static string CustomerSupplierVO_PricePolicies_FromItemCard
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_PricePolicies_FromItemCard", resourceCulture); }
        }

        public static string CustomerSupplierVO_PricePolicies_LatestSalePrice
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_PricePolicies_LatestSalePrice", resourceCulture); }
        }

        public static string CustomerSupplierVO_PricePolicies_None
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_PricePolicies_None", resourceCulture); }
        }

        public static string CustomerSupplierVO_PricePolicies_SpecialSalePrice
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_PricePolicies_SpecialSalePrice", resourceCulture); }
        }

        public static string CustomerSupplierVO_Supplier
        {
            get { return ResourceManager.GetString("CustomerSupplierVO_Supplier", resourceCulture); }
        }

        public static string Date
        {
            get { return ResourceManager.GetString("Date", resourceCulture); }
        }

        public static string DateAndTime
        {
            get { return ResourceManager.GetString("DateAndTime", resourceCulture); }
        }

        public static string DateTime
        {
            get { return ResourceManager.GetString("DateTime", resourceCulture); }
        }

        public static string DayOff
        {
            get { return ResourceManager.GetString("DayOff", resourceCulture); }
        }

        public static string Day_Off
        {
            get { return ResourceManager.GetString("Day_Off", resourceCulture); }
        }

        public static string DeductFromEndOfService
        {
            get { return ResourceManager.GetString("DeductFromEndOfService", resourceCulture); }
        }

        public static string Deduction
        {
            get { return ResourceManager.GetString("Deduction", resourceCulture); }
        }

        public static string DeductionElement
        {
            get { return ResourceManager.GetString("DeductionElement", resourceCulture); }
        }

        public static string DeductionFee
        {
            get { return ResourceManager.GetString("DeductionFee", resourceCulture); }
        }

        public static string Department
        {
            get { return ResourceManager.GetString("Department", resourceCulture); }
        }

        public static string DepreciationDate
        {
            get { return ResourceManager.GetString("DepreciationDate", resourceCulture); }
        }

        public static string DepreciationKinds_ExcludeIsStopped
        {
            get { return ResourceManager.GetString("DepreciationKinds_ExcludeIsStopped", resourceCulture); }
        }

        public static string DepreciationKinds_IsStopped
        {
            get { return ResourceManager.GetString("DepreciationKinds_IsStopped", resourceCulture); }
        }

        public static string DeviceMode
        {
            get { return ResourceManager.GetString("DeviceMode", resourceCulture); }
        }

        public static string Dictionary
        {
            get { return ResourceManager.GetString("Dictionary", resourceCulture); }
        }

        public static string Dining
        {
            get { return ResourceManager.GetString("Dining", resourceCulture); }
        }

        public static string Divorced
        {
            get { return ResourceManager.GetString("Divorced", resourceCulture); }
        }

        public static string DocumentType
        {
            get { return ResourceManager.GetString("DocumentType", resourceCulture); }
        }

        public static string DocumentVO_Statuses_Active
        {
            get { return ResourceManager.GetString("DocumentVO_Statuses_Active", resourceCulture); }
        }

        public static string DocumentVO_Statuses_Cancel
        {
            get { return ResourceManager.GetString("DocumentVO_Statuses_Cancel", resourceCulture); }
        }

        public static string DocumentVO_Statuses_Expired
        {
            get { return ResourceManager.GetString("DocumentVO_Statuses_Expired", resourceCulture); }
        }

        public static string DropDown
        {
            get { return ResourceManager.GetString("DropDown", resourceCulture); }
        }

        public static string ELEMENT_ALLOWANCE
        {
            get { return ResourceManager.GetString("ELEMENT_ALLOWANCE", resourceCulture); }
        }

        public static string ELEMENT_DEDUCTION
        {
            get { return ResourceManager.GetString("ELEMENT_DEDUCTION", resourceCulture); }
        }

        public static string EarlyLogOut
        {
            get { return ResourceManager.GetString("EarlyLogOut", resourceCulture); }
        }

        public static string Element
        {
            get { return ResourceManager.GetString("Element", resourceCulture); }
        }

        public static string Employee
        {
            get { return ResourceManager.GetString("Employee", resourceCulture); }
        }

        public static string End_Services
        {
            get { return ResourceManager.GetString("End_Services", resourceCulture); }
        }

        public static string End_of_Service
        {
            get { return ResourceManager.GetString("End_of_Service", resourceCulture); }
        }

        public static string EnrollmentManagementVO_BusSubscriptions_Both
        {
            get { return ResourceManager.GetString("EnrollmentManagementVO_BusSubscriptions_Both", resourceCulture); }
        }

        public static string EnrollmentManagementVO_BusSubscriptions_Dropping
        {
            get { return ResourceManager.GetString("EnrollmentManagementVO_BusSubscriptions_Dropping", resourceCulture); }
        }

        public static string EnrollmentManagementVO_BusSubscriptions_Fetching
        {
            get { return ResourceManager.GetString("EnrollmentManagementVO_BusSubscriptions_Fetching", resourceCulture); }
        }

        public static string EnrollmentManagementVO_BusSubscriptions_None
        {
            get { return ResourceManager.GetString("EnrollmentManagementVO_BusSubscriptions_None", resourceCulture); }
        }

        public static string EntryType_Machine
        {
            get { return ResourceManager.GetString("EntryType_Machine", resourceCulture); }
        }

        public static string EnumArray
        {
            get { return ResourceManager.GetString("EnumArray", resourceCulture); }
        }

        public static string ExceptionalHoliday
        {
            get { return ResourceManager.GetString("ExceptionalHoliday", resourceCulture); }
        }

        public static string ExcludeFromCalculation
        {
            get { return ResourceManager.GetString("ExcludeFromCalculation", resourceCulture); }
        }

        public static string Female
        {
            get { return ResourceManager.GetString("Female", resourceCulture); }
        }

        public static string FingerPrint
        {
            get { return ResourceManager.GetString("FingerPrint", resourceCulture); }
        }

        public static string FixedAssetVO_DepreciationMethods_DiminishingBalanceMethod
        {
            get { return ResourceManager.GetString("FixedAssetVO_DepreciationMethods_DiminishingBalanceMethod", resourceCulture); }
        }

        public static string FixedAssetVO_DepreciationMethods_StraightLineMethod
        {
            get { return ResourceManager.GetString("FixedAssetVO_DepreciationMethods_StraightLineMethod", resourceCulture); }
        }

        public static string Formula
        {
            get { return ResourceManager.GetString("Formula", resourceCulture); }
        }

        public static string FormulaQuantity
        {
            get { return ResourceManager.GetString("FormulaQuantity", resourceCulture); }
        }

        public static string FromDate
        {
            get { return ResourceManager.GetString("FromDate", resourceCulture); }
        }

        public static string GradeFeeVO_Kinds_Class
        {
            get { return ResourceManager.GetString("GradeFeeVO_Kinds_Class", resourceCulture); }
        }

        public static string GradeFeeVO_Kinds_Fee
        {
            get { return ResourceManager.GetString("GradeFeeVO_Kinds_Fee", resourceCulture); }
        }

        public static string Holiday
        {
            get { return ResourceManager.GetString("Holiday", resourceCulture); }
        }

        public static string IFace
        {
            get { return ResourceManager.GetString("IFace", resourceCulture); }
        }

        public static string InActive
        {
            get { return ResourceManager.GetString("InActive", resourceCulture); }
        }

        public static string IncompleteDayCheckOut
        {
            get { return ResourceManager.GetString("IncompleteDayCheckOut", resourceCulture); }
        }

        public static string IncompleteDayTotalHours
        {
            get { return ResourceManager.GetString("IncompleteDayTotalHours", resourceCulture); }
        }

        public static string InsuranceElement
        {
            get { return ResourceManager.GetString("InsuranceElement", resourceCulture); }
        }

        public static string InvoiceItemVO_RowStatuses_Void
        {
            get { return ResourceManager.GetString("InvoiceItemVO_RowStatuses_Void", resourceCulture); }
        }

        public static string InvoicePropertiesVO_RemoveRowKinds_Avoid
        {
            get { return ResourceManager.GetString("InvoicePropertiesVO_RemoveRowKinds_Avoid", resourceCulture); }
        }

        public static string InvoiceSettingsVO_ProfitCalculationPolicies_CostPrice
        {
            get { return ResourceManager.GetString("InvoiceSettingsVO_ProfitCalculationPolicies_CostPrice", resourceCulture); }
        }

        public static string InvoiceSettingsVO_StockPolicies_Average
        {
            get { return ResourceManager.GetString("InvoiceSettingsVO_StockPolicies_Average", resourceCulture); }
        }

        public static string InvoiceVO_InvoiceTypes_Cash
        {
            get { return ResourceManager.GetString("InvoiceVO_InvoiceTypes_Cash", resourceCulture); }
        }

        public static string InvoiceVO_InvoiceTypes_Credit
        {
            get { return ResourceManager.GetString("InvoiceVO_InvoiceTypes_Credit", resourceCulture); }
        }

        public static string InvoiceVO_InvoiceTypes_Delivery
        {
            get { return ResourceManager.GetString("InvoiceVO_InvoiceTypes_Delivery", resourceCulture); }
        }

        public static string InvoiceVO_InvoiceTypes_MultiPayment
        {
            get { return ResourceManager.GetString("InvoiceVO_InvoiceTypes_MultiPayment", resourceCulture); }
        }

        public static string InvoiceVO_InvoiceTypes_Orders
        {
            get { return ResourceManager.GetString("InvoiceVO_InvoiceTypes_Orders", resourceCulture); }
        }

        public static string InvoiceVO_InvoiceTypes_WithOutVoucher
        {
            get { return ResourceManager.GetString("InvoiceVO_InvoiceTypes_WithOutVoucher", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_DeliveryNote
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_DeliveryNote", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_GoodsReceiptNote
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_GoodsReceiptNote", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_ItemConsumption
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_ItemConsumption", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_ItemOpeningBalance
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_ItemOpeningBalance", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_Purchase
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_Purchase", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_ReturnItemConsumption
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_ReturnItemConsumption", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_ReturnPurchase
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_ReturnPurchase", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_ReturnSale
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_ReturnSale", resourceCulture); }
        }

        public static string InvoiceVO_Kinds_Sale
        {
            get { return ResourceManager.GetString("InvoiceVO_Kinds_Sale", resourceCulture); }
        }

        public static string InvoiceVO_PaymentStatuses_Completely
        {
            get { return ResourceManager.GetString("InvoiceVO_PaymentStatuses_Completely", resourceCulture); }
        }

        public static string InvoiceVO_PaymentStatuses_Partially
        {
            get { return ResourceManager.GetString("InvoiceVO_PaymentStatuses_Partially", resourceCulture); }
        }

        public static string InvoiceVO_PaymentStatuses_Unpaid
        {
            get { return ResourceManager.GetString("InvoiceVO_PaymentStatuses_Unpaid", resourceCulture); }
        }

        public static string InvoiceVO_PaymentStatuses_UnpaidPartially
        {
            get { return ResourceManager.GetString("InvoiceVO_PaymentStatuses_UnpaidPartially", resourceCulture); }
        }

        public static string ItemAttributeVO_ItemPriceEffectKinds_Count
        {
            get { return ResourceManager.GetString("ItemAttributeVO_ItemPriceEffectKinds_Count", resourceCulture); }
        }

        public static string ItemAttributeVO_ItemPriceEffectKinds_Quantity
        {
            get { return ResourceManager.GetString("ItemAttributeVO_ItemPriceEffectKinds_Quantity", resourceCulture); }
        }

        public static string ItemAttributeVO_Kinds_Class
        {
            get { return ResourceManager.GetString("ItemAttributeVO_Kinds_Class", resourceCulture); }
        }

        public static string ItemAttributeVO_Kinds_Color
        {
            get { return ResourceManager.GetString("ItemAttributeVO_Kinds_Color", resourceCulture); }
        }

        public static string ItemAttributeVO_Kinds_Size
        {
            get { return ResourceManager.GetString("ItemAttributeVO_Kinds_Size", resourceCulture); }
        }

        public static string ItemAttributeVO_Kinds_Subscription
        {
            get { return ResourceManager.GetString("ItemAttributeVO_Kinds_Subscription", resourceCulture); }
        }

        public static string ItemAttributeVO_Kinds_Unit
        {
            get { return ResourceManager.GetString("ItemAttributeVO_Kinds_Unit", resourceCulture); }
        }

        public static string ItemAttributeVO_SubscriptionEffectKinds_Count
        {
            get { return ResourceManager.GetString("ItemAttributeVO_SubscriptionEffectKinds_Count", resourceCulture); }
        }

        public static string ItemAttributeVO_SubscriptionEffectKinds_Quantity
        {
            get { return ResourceManager.GetString("ItemAttributeVO_SubscriptionEffectKinds_Quantity", resourceCulture); }
        }

        public static string ItemPriceChangeVO_Statuses_Changed
        {
            get { return ResourceManager.GetString("ItemPriceChangeVO_Statuses_Changed", resourceCulture); }
        }

        public static string ItemPriceChangeVO_Statuses_Scheduled
        {
            get { return ResourceManager.GetString("ItemPriceChangeVO_Statuses_Scheduled", resourceCulture); }
        }

        public static string ItemRawVO_PricePolicies_AveragePrice
        {
            get { return ResourceManager.GetString("ItemRawVO_PricePolicies_AveragePrice", resourceCulture); }
        }

        public static string ItemRawVO_PricePolicies_CostPrice
        {
            get { return ResourceManager.GetString("ItemRawVO_PricePolicies_CostPrice", resourceCulture); }
        }

        public static string ItemRawVO_PricePolicies_FixedValue
        {
            get { return ResourceManager.GetString("ItemRawVO_PricePolicies_FixedValue", resourceCulture); }
        }

        public static string ItemRawVO_PricePolicies_FormulaCalculated
        {
            get { return ResourceManager.GetString("ItemRawVO_PricePolicies_FormulaCalculated", resourceCulture); }
        }

        public static string ItemRawVO_PricePolicies_ManufacturingPrice
        {
            get { return ResourceManager.GetString("ItemRawVO_PricePolicies_ManufacturingPrice", resourceCulture); }
        }

        public static string ItemRawVO_PricePolicies_PurchasePrice
        {
            get { return ResourceManager.GetString("ItemRawVO_PricePolicies_PurchasePrice", resourceCulture); }
        }

        public static string ItemRawVO_PricePolicies_SalePrice
        {
            get { return ResourceManager.GetString("ItemRawVO_PricePolicies_SalePrice", resourceCulture); }
        }

        public static string ItemSerialNumberVO_Statuses_AvailableOnly
        {
            get { return ResourceManager.GetString("ItemSerialNumberVO_Statuses_AvailableOnly", resourceCulture); }
        }

        public static string ItemSerialNumberVO_Statuses_ExcludeIsSold
        {
            get { return ResourceManager.GetString("ItemSerialNumberVO_Statuses_ExcludeIsSold", resourceCulture); }
        }

        public static string ItemSerialNumberVO_Statuses_Sold
        {
            get { return ResourceManager.GetString("ItemSerialNumberVO_Statuses_Sold", resourceCulture); }
        }

        public static string ItemUnitVO_Shapes_Circle
        {
            get { return ResourceManager.GetString("ItemUnitVO_Shapes_Circle", resourceCulture); }
        }

        public static string ItemUnitVO_Shapes_Ellipse
        {
            get { return ResourceManager.GetString("ItemUnitVO_Shapes_Ellipse", resourceCulture); }
        }

        public static string ItemUnitVO_Shapes_Parallelogram
        {
            get { return ResourceManager.GetString("ItemUnitVO_Shapes_Parallelogram", resourceCulture); }
        }

        public static string ItemUnitVO_Shapes_Rectangle
        {
            get { return ResourceManager.GetString("ItemUnitVO_Shapes_Rectangle", resourceCulture); }
        }

        public static string ItemUnitVO_Shapes_Square
        {
            get { return ResourceManager.GetString("ItemUnitVO_Shapes_Square", resourceCulture); }
        }

        public static string ItemUnitVO_Shapes_Triangle
        {
            get { return ResourceManager.GetString("ItemUnitVO_Shapes_Triangle", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_Average
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_Average", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_CostPrice
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_CostPrice", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_LastEntryPrice
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_LastEntryPrice", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_PricePolicyFromInvoice
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_PricePolicyFromInvoice", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_PurchasePrice
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_PurchasePrice", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_SalePrice
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_SalePrice", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_SpecialPrice
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_SpecialPrice", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_WholesalePrice
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_WholesalePrice", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_WholesalePriceHalf
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_WholesalePriceHalf", resourceCulture); }
        }

        public static string ItemVO_SalePricePolicy_Zero
        {
            get { return ResourceManager.GetString("ItemVO_SalePricePolicy_Zero", resourceCulture); }
        }

        public static string Late
        {
            get { return ResourceManager.GetString("Late", resourceCulture); }
        }

        public static string LeaseAdditionalFee
        {
            get { return ResourceManager.GetString("LeaseAdditionalFee", resourceCulture); }
        }

        public static string LeaseVO_DateSearch_ContractDate
        {
            get { return ResourceManager.GetString("LeaseVO_DateSearch_ContractDate", resourceCulture); }
        }

        public static string LeaseVO_DateSearch_EndDate
        {
            get { return ResourceManager.GetString("LeaseVO_DateSearch_EndDate", resourceCulture); }
        }

        public static string LeaseVO_DateSearch_None
        {
            get { return ResourceManager.GetString("LeaseVO_DateSearch_None", resourceCulture); }
        }

        public static string LeaseVO_DateSearch_StartDate
        {
            get { return ResourceManager.GetString("LeaseVO_DateSearch_StartDate", resourceCulture); }
        }

        public static string LeaseVO_Kinds_Cancel
        {
            get { return ResourceManager.GetString("LeaseVO_Kinds_Cancel", resourceCulture); }
        }

        public static string LeaseVO_Kinds_Lease
        {
            get { return ResourceManager.GetString("LeaseVO_Kinds_Lease", resourceCulture); }
        }

        public static string LeaseVO_Kinds_Renewal
        {
            get { return ResourceManager.GetString("LeaseVO_Kinds_Renewal", resourceCulture); }
        }

        public static string LeaseVO_Kinds_Special
        {
            get { return ResourceManager.GetString("LeaseVO_Kinds_Special", resourceCulture); }
        }

        public static string LeaseVO_LeaseTypes_ContractOnly
        {
            get { return ResourceManager.GetString("LeaseVO_LeaseTypes_ContractOnly", resourceCulture); }
        }

        public static string LeaseVO_LeaseTypes_Normal
        {
            get { return ResourceManager.GetString("LeaseVO_LeaseTypes_Normal", resourceCulture); }
        }

        public static string LeaseVO_Statuses_Current
        {
            get { return ResourceManager.GetString("LeaseVO_Statuses_Current", resourceCulture); }
        }

        public static string LeaseVO_Statuses_Inprogress
        {
            get { return ResourceManager.GetString("LeaseVO_Statuses_Inprogress", resourceCulture); }
        }

        public static string LeaseVO_Statuses_UnderDemolition
        {
            get { return ResourceManager.GetString("LeaseVO_Statuses_UnderDemolition", resourceCulture); }
        }

        public static string Left
        {
            get { return ResourceManager.GetString("Left", resourceCulture); }
        }

        public static string MaintenanceContractVO_Statuses_Used
        {
            get { return ResourceManager.GetString("MaintenanceContractVO_Statuses_Used", resourceCulture); }
        }

        public static string MaintenanceItem_PaymentKinds_Both
        {
            get { return ResourceManager.GetString("MaintenanceItem_PaymentKinds_Both", resourceCulture); }
        }

        public static string MaintenanceItem_PaymentKinds_Customer
        {
            get { return ResourceManager.GetString("MaintenanceItem_PaymentKinds_Customer", resourceCulture); }
        }

        public static string MaintenanceItem_PaymentKinds_Insurance
        {
            get { return ResourceManager.GetString("MaintenanceItem_PaymentKinds_Insurance", resourceCulture); }
        }

        public static string MaintenanceJobVO_Statuses_Completed
        {
            get { return ResourceManager.GetString("MaintenanceJobVO_Statuses_Completed", resourceCulture); }
        }

        public static string MaintenanceJobVO_Statuses_Delivered
        {
            get { return ResourceManager.GetString("MaintenanceJobVO_Statuses_Delivered", resourceCulture); }
        }

        public static string MaintenanceJobVO_Statuses_InProgress
        {
            get { return ResourceManager.GetString("MaintenanceJobVO_Statuses_InProgress", resourceCulture); }
        }

        public static string MaintenanceJobVO_Statuses_Received
        {
            get { return ResourceManager.GetString("MaintenanceJobVO_Statuses_Received", resourceCulture); }
        }

        public static string MaintenanceModuleVO_ModuleTypes_Defective
        {
            get { return ResourceManager.GetString("MaintenanceModuleVO_ModuleTypes_Defective", resourceCulture); }
        }

        public static string MaintenanceModuleVO_ModuleTypes_Element
        {
            get { return ResourceManager.GetString("MaintenanceModuleVO_ModuleTypes_Element", resourceCulture); }
        }

        public static string MaintenanceModuleVO_ModuleTypes_Maintenance
        {
            get { return ResourceManager.GetString("MaintenanceModuleVO_ModuleTypes_Maintenance", resourceCulture); }
        }

        public static string MaintenanceModuleVO_ModuleTypes_Model
        {
            get { return ResourceManager.GetString("MaintenanceModuleVO_ModuleTypes_Model", resourceCulture); }
        }

        public static string MaintenanceModuleVO_ModuleTypes_Part
        {
            get { return ResourceManager.GetString("MaintenanceModuleVO_ModuleTypes_Part", resourceCulture); }
        }

        public static string MaintenanceRequestVO_Priorities_Important
        {
            get { return ResourceManager.GetString("MaintenanceRequestVO_Priorities_Important", resourceCulture); }
        }

        public static string MaintenanceRequestVO_Priorities_Normal
        {
            get { return ResourceManager.GetString("MaintenanceRequestVO_Priorities_Normal", resourceCulture); }
        }

        public static string MaintenanceRequestVO_Priorities_Urgent
        {
            get { return ResourceManager.GetString("MaintenanceRequestVO_Priorities_Urgent", resourceCulture); }
        }

        public static string Male
        {
            get { return ResourceManager.GetString("Male", resourceCulture); }
        }

        public static string Married
        {
            get { return ResourceManager.GetString("Married", resourceCulture); }
        }

        public static string New
        {
            get { return ResourceManager.GetString("New", resourceCulture); }
        }

        public static string No
        {
            get { return ResourceManager.GetString("No", resourceCulture); }
        }

        public static string None
        {
            get { return ResourceManager.GetString("None", resourceCulture); }
        }

        public static string NoneEmpty
        {
            get { return ResourceManager.GetString("NoneEmpty", resourceCulture); }
        }

        public static string NotConverted
        {
            get { return ResourceManager.GetString("NotConverted", resourceCulture); }
        }

        public static string ONCE_OFF_ALLOWANCE
        {
            get { return ResourceManager.GetString("ONCE_OFF_ALLOWANCE", resourceCulture); }
        }

        public static string ONCE_OFF_DEDUCTION
        {
            get { return ResourceManager.GetString("ONCE_OFF_DEDUCTION", resourceCulture); }
        }

        public static string ObjectKinds_Amortization
        {
            get { return ResourceManager.GetString("ObjectKinds_Amortization", resourceCulture); }
        }

        public static string OfficalHoliday
        {
            get { return ResourceManager.GetString("OfficalHoliday", resourceCulture); }
        }

        public static string OnceOffAllowance
        {
            get { return ResourceManager.GetString("OnceOffAllowance", resourceCulture); }
        }

        public static string OnceOffDeduction
        {
            get { return ResourceManager.GetString("OnceOffDeduction", resourceCulture); }
        }

        public static string OneTime
        {
            get { return ResourceManager.GetString("OneTime", resourceCulture); }
        }

        public static string Online
        {
            get { return ResourceManager.GetString("Online", resourceCulture); }
        }

        public static string Order
        {
            get { return ResourceManager.GetString("Order", resourceCulture); }
        }

        public static string OrderDate
        {
            get { return ResourceManager.GetString("OrderDate", resourceCulture); }
        }

        public static string OrderRequest
        {
            get { return ResourceManager.GetString("OrderRequest", resourceCulture); }
        }

        public static string OrderVO_Kinds_Order
        {
            get { return ResourceManager.GetString("OrderVO_Kinds_Order", resourceCulture); }
        }

        public static string OrderVO_Kinds_Request
        {
            get { return ResourceManager.GetString("OrderVO_Kinds_Request", resourceCulture); }
        }

        public static string OrderVO_Statuses_Closed
        {
            get { return ResourceManager.GetString("OrderVO_Statuses_Closed", resourceCulture); }
        }

        public static string OrderVO_Statuses_None
        {
            get { return ResourceManager.GetString("OrderVO_Statuses_None", resourceCulture); }
        }

        public static string OrderVO_Statuses_Pending
        {
            get { return ResourceManager.GetString("OrderVO_Statuses_Pending", resourceCulture); }
        }

        public static string OrderVO_Statuses_Rejected
        {
            get { return ResourceManager.GetString("OrderVO_Statuses_Rejected", resourceCulture); }
        }

        public static string Paid
        {
            get { return ResourceManager.GetString("Paid", resourceCulture); }
        }

        public static string PaidLeave
        {
            get { return ResourceManager.GetString("PaidLeave", resourceCulture); }
        }

        public static string ProcessedElement
        {
            get { return ResourceManager.GetString("ProcessedElement", resourceCulture); }
        }

        public static string ProcessedSalaryElement
        {
            get { return ResourceManager.GetString("ProcessedSalaryElement", resourceCulture); }
        }

        public static string Profession
        {
            get { return ResourceManager.GetString("Profession", resourceCulture); }
        }

        public static string PurchaseDate
        {
            get { return ResourceManager.GetString("PurchaseDate", resourceCulture); }
        }

        public static string Purchase_ReturnPurchase
        {
            get { return ResourceManager.GetString("Purchase_ReturnPurchase", resourceCulture); }
        }

        public static string RealEstateTemplateVO_Kinds_UnitFeature
        {
            get { return ResourceManager.GetString("RealEstateTemplateVO_Kinds_UnitFeature", resourceCulture); }
        }

        public static string RealEstateTemplateVO_Kinds_UnitType
        {
            get { return ResourceManager.GetString("RealEstateTemplateVO_Kinds_UnitType", resourceCulture); }
        }

        public static string RealEstateTemplateVO_TaxKinds_FixedAmount
        {
            get { return ResourceManager.GetString("RealEstateTemplateVO_TaxKinds_FixedAmount", resourceCulture); }
        }

        public static string RealEstateTemplateVO_TaxKinds_NoTax
        {
            get { return ResourceManager.GetString("RealEstateTemplateVO_TaxKinds_NoTax", resourceCulture); }
        }

        public static string RealEstateTemplateVO_TaxKinds_Tax
        {
            get { return ResourceManager.GetString("RealEstateTemplateVO_TaxKinds_Tax", resourceCulture); }
        }

        public static string RealEstateUnitVO_Statuses_Available
        {
            get { return ResourceManager.GetString("RealEstateUnitVO_Statuses_Available", resourceCulture); }
        }

        public static string RealEstateUnitVO_Statuses_Booked
        {
            get { return ResourceManager.GetString("RealEstateUnitVO_Statuses_Booked", resourceCulture); }
        }

        public static string RealEstateUnitVO_Statuses_Rented
        {
            get { return ResourceManager.GetString("RealEstateUnitVO_Statuses_Rented", resourceCulture); }
        }

        public static string RealEstateVO_Kinds_CustomerSupplierOwner
        {
            get { return ResourceManager.GetString("RealEstateVO_Kinds_CustomerSupplierOwner", resourceCulture); }
        }

        public static string RealEstateVO_Kinds_Investment
        {
            get { return ResourceManager.GetString("RealEstateVO_Kinds_Investment", resourceCulture); }
        }

        public static string RealEstateVO_Kinds_Sazgar2
        {
            get { return ResourceManager.GetString("RealEstateVO_Kinds_Sazgar2", resourceCulture); }
        }

        public static string RealEstateVO_Kinds_Self
        {
            get { return ResourceManager.GetString("RealEstateVO_Kinds_Self", resourceCulture); }
        }

        public static string RealEstateVO_Kinds_outofnow
        {
            get { return ResourceManager.GetString("RealEstateVO_Kinds_outofnow", resourceCulture); }
        }

        public static string RealEstateVO_ManagementRevenueKinds_Amount
        {
            get { return ResourceManager.GetString("RealEstateVO_ManagementRevenueKinds_Amount", resourceCulture); }
        }

        public static string RecordSequence
        {
            get { return ResourceManager.GetString("RecordSequence", resourceCulture); }
        }

        public static string Redemption
        {
            get { return ResourceManager.GetString("Redemption", resourceCulture); }
        }

        public static string Regular
        {
            get { return ResourceManager.GetString("Regular", resourceCulture); }
        }

        public static string Rejected
        {
            get { return ResourceManager.GetString("Rejected", resourceCulture); }
        }

        public static string RentPriceVO_RentalKinds_Daily
        {
            get { return ResourceManager.GetString("RentPriceVO_RentalKinds_Daily", resourceCulture); }
        }

        public static string RentPriceVO_RentalKinds_Monthly
        {
            get { return ResourceManager.GetString("RentPriceVO_RentalKinds_Monthly", resourceCulture); }
        }

        public static string RentPriceVO_RentalKinds_SemiAnnual
        {
            get { return ResourceManager.GetString("RentPriceVO_RentalKinds_SemiAnnual", resourceCulture); }
        }

        public static string RentPriceVO_RentalKinds_Weekly
        {
            get { return ResourceManager.GetString("RentPriceVO_RentalKinds_Weekly", resourceCulture); }
        }

        public static string RentPriceVO_RentalKinds_Yearly
        {
            get { return ResourceManager.GetString("RentPriceVO_RentalKinds_Yearly", resourceCulture); }
        }

        public static string Salary
        {
            get { return ResourceManager.GetString("Salary", resourceCulture); }
        }

        public static string SalaryDue
        {
            get { return ResourceManager.GetString("SalaryDue", resourceCulture); }
        }

        public static string SalaryElement
        {
            get { return ResourceManager.GetString("SalaryElement", resourceCulture); }
        }

        public static string SalaryElementAllowance
        {
            get { return ResourceManager.GetString("SalaryElementAllowance", resourceCulture); }
        }

        public static string SalaryElementDeduction
        {
            get { return ResourceManager.GetString("SalaryElementDeduction", resourceCulture); }
        }

        public static string Sale_ReturnSale
        {
            get { return ResourceManager.GetString("Sale_ReturnSale", resourceCulture); }
        }

        public static string Single
        {
            get { return ResourceManager.GetString("Single", resourceCulture); }
        }

        public static string Skills
        {
            get { return ResourceManager.GetString("Skills", resourceCulture); }
        }

        public static string Status
        {
            get { return ResourceManager.GetString("Status", resourceCulture); }
        }

        public static string StoreVO_Kinds_Group
        {
            get { return ResourceManager.GetString("StoreVO_Kinds_Group", resourceCulture); }
        }

        public static string StoreVO_Kinds_Item
        {
            get { return ResourceManager.GetString("StoreVO_Kinds_Item", resourceCulture); }
        }

        public static string StoreVO_Kinds_ManufacturingMachine
        {
            get { return ResourceManager.GetString("StoreVO_Kinds_ManufacturingMachine", resourceCulture); }
        }

        public static string StoreVO_Kinds_Store
        {
            get { return ResourceManager.GetString("StoreVO_Kinds_Store", resourceCulture); }
        }

        public static string StoreVO_NodeTypes_Main
        {
            get { return ResourceManager.GetString("StoreVO_NodeTypes_Main", resourceCulture); }
        }

        public static string StoreVO_NodeTypes_Sub
        {
            get { return ResourceManager.GetString("StoreVO_NodeTypes_Sub", resourceCulture); }
        }

        public static string Supplier
        {
            get { return ResourceManager.GetString("Supplier", resourceCulture); }
        }

        public static string TakeAway
        {
            get { return ResourceManager.GetString("TakeAway", resourceCulture); }
        }

        public static string TemplateVO_Kinds_All
        {
            get { return ResourceManager.GetString("TemplateVO_Kinds_All", resourceCulture); }
        }

        public static string TextBox
        {
            get { return ResourceManager.GetString("TextBox", resourceCulture); }
        }

        public static string Time
        {
            get { return ResourceManager.GetString("Time", resourceCulture); }
        }

        public static string ToDate
        {
            get { return ResourceManager.GetString("ToDate", resourceCulture); }
        }

        public static string Transfer
        {
            get { return ResourceManager.GetString("Transfer", resourceCulture); }
        }

        public static string TransferRequest
        {
            get { return ResourceManager.GetString("TransferRequest", resourceCulture); }
        }

        public static string TriggerKinds_Delete
        {
            get { return ResourceManager.GetString("TriggerKinds_Delete", resourceCulture); }
        }

        public static string Users
        {
            get { return ResourceManager.GetString("Users", resourceCulture); }
        }

        public static string Vacation
        {
            get { return ResourceManager.GetString("Vacation", resourceCulture); }
        }

        public static string VacationRedemption
        {
            get { return ResourceManager.GetString("VacationRedemption", resourceCulture); }
        }

        public static string Variable
        {
            get { return ResourceManager.GetString("Variable", resourceCulture); }
        }

        public static string VoucherChequeVO_ChequeStatuses_Collected
        {
            get { return ResourceManager.GetString("VoucherChequeVO_ChequeStatuses_Collected", resourceCulture); }
        }

        public static string VoucherChequeVO_ChequeStatuses_Delivered
        {
            get { return ResourceManager.GetString("VoucherChequeVO_ChequeStatuses_Delivered", resourceCulture); }
        }

        public static string VoucherChequeVO_ChequeStatuses_PartiallyCollected
        {
            get { return ResourceManager.GetString("VoucherChequeVO_ChequeStatuses_PartiallyCollected", resourceCulture); }
        }

        public static string VoucherChequeVO_ChequeStatuses_Ready
        {
            get { return ResourceManager.GetString("VoucherChequeVO_ChequeStatuses_Ready", resourceCulture); }
        }

        public static string VoucherChequeVO_ChequeStatuses_Returned
        {
            get { return ResourceManager.GetString("VoucherChequeVO_ChequeStatuses_Returned", resourceCulture); }
        }

        public static string VoucherFollowupVO_Statuses_Completed
        {
            get { return ResourceManager.GetString("VoucherFollowupVO_Statuses_Completed", resourceCulture); }
        }

        public static string VoucherFollowupVO_Statuses_InProgress
        {
            get { return ResourceManager.GetString("VoucherFollowupVO_Statuses_InProgress", resourceCulture); }
        }

        public static string VoucherFollowupVO_Statuses_Pending
        {
            get { return ResourceManager.GetString("VoucherFollowupVO_Statuses_Pending", resourceCulture); }
        }

        public static string VoucherFollowupVO_Statuses_Rejected
        {
            get { return ResourceManager.GetString("VoucherFollowupVO_Statuses_Rejected", resourceCulture); }
        }

        public static string VoucherPropertyVO_CostCenterKinds_CostCenter
        {
            get { return ResourceManager.GetString("VoucherPropertyVO_CostCenterKinds_CostCenter", resourceCulture); }
        }

        public static string VoucherPropertyVO_CostCenterKinds_EmployeeCostCenter
        {
            get { return ResourceManager.GetString("VoucherPropertyVO_CostCenterKinds_EmployeeCostCenter", resourceCulture); }
        }

        public static string VoucherStatuses_NotCollected
        {
            get { return ResourceManager.GetString("VoucherStatuses_NotCollected", resourceCulture); }
        }

        public static string VoucherVO_GenerationType_Automatically
        {
            get { return ResourceManager.GetString("VoucherVO_GenerationType_Automatically", resourceCulture); }
        }

        public static string VoucherVO_GenerationType_Manually
        {
            get { return ResourceManager.GetString("VoucherVO_GenerationType_Manually", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_ChequeVoucher
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_ChequeVoucher", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_CreditBalance
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_CreditBalance", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_DebitBalance
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_DebitBalance", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_EntryCashBox
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_EntryCashBox", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_EntryCurrencyDifference
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_EntryCurrencyDifference", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_EntryVoucher
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_EntryVoucher", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_EntryVoucherCashUp
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_EntryVoucherCashUp", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_OpeningBalance
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_OpeningBalance", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_Payment
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_Payment", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_PreviousBalance
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_PreviousBalance", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_Receipt
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_Receipt", resourceCulture); }
        }

        public static string VoucherVO_VoucherKinds_TeacherGroupMonthly
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherKinds_TeacherGroupMonthly", resourceCulture); }
        }

        public static string VoucherVO_VoucherTypes_Cash
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherTypes_Cash", resourceCulture); }
        }

        public static string VoucherVO_VoucherTypes_Cheque
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherTypes_Cheque", resourceCulture); }
        }

        public static string VoucherVO_VoucherTypes_PDC
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherTypes_PDC", resourceCulture); }
        }

        public static string VoucherVO_VoucherTypes_VisaCard
        {
            get { return ResourceManager.GetString("VoucherVO_VoucherTypes_VisaCard", resourceCulture); }
        }

        public static string WaitingConfirmation
        {
            get { return ResourceManager.GetString("WaitingConfirmation", resourceCulture); }
        }

        public static string Weekend
        {
            get { return ResourceManager.GetString("Weekend", resourceCulture); }
        }

        public static string Widow
        {
            get { return ResourceManager.GetString("Widow", resourceCulture); }
        }

        public static string Working
        {
            get { return ResourceManager.GetString("Working", resourceCulture); }
        }

        public static string WorkingDays_Overtime_Checkout
        {
            get { return ResourceManager.GetString("WorkingDays_Overtime_Checkout", resourceCulture); }
        }

        public static string WorkingHoursLate
        {
            get { return ResourceManager.GetString("WorkingHoursLate", resourceCulture); }
        }

        public static string Yes
        {
            get { return ResourceManager.GetString("Yes", resourceCulture); }
        }

        public static string resx
        {
            get { return ResourceManager.GetString("resx", resourceCulture); }
        }
    }
}
