/*
 * Builds the default ribbon menu in memory as one flat list of MenuVO entries and returns it.
 * createMenu resets the list and the counter, then walks each area in a fixed order calling page,
 * group and file, which all go through add. add fills one entry, gives it the next Number and
 * appends it. The list and the counter are instance state shared by createMenu and add, so entries
 * can only be added after createMenu has reset them. Each call yields a fresh list numbered from
 * 1, and nothing here reads or writes the database.
 */
using System.Collections.Generic;
using Data.VO.UserAccess;

namespace AppMain.Admin
{
    /// <summary>
    /// The built-in ribbon menu: the menu an administrator with no menu gets (MenuHelper.LoadMenuItems
    /// persists it) and that a database update adds to (MenuBE.MenuUpdate). Pages are QAT entries
    /// without a parent, groups are Page entries under a page and buttons are File entries under a
    /// group, each button's FormID being the name frmRunForm opens its screen by. Every FormID is
    /// unique, since MenuUpdate finds a parent again by its FormID. The screens that need a property
    /// (frmInvoice, frmOrder, frmCashUp) are reached through the property drop-downs that
    /// MenuHelper adds to the Invoices, Order and PointofSale groups.
    /// </summary>
    public class RibbonMenu
    {
        #region Properties
        /// <summary>
        /// Null until createMenu assigns it, so page, group, file and add work only while
        /// createMenu is running. Each createMenu call replaces it with a new list, leaving any
        /// list returned earlier untouched.
        /// </summary>
        private IList<MenuVO> _menus;
        /// <summary>
        /// The last Number handed out. add pre-increments it, so the first entry of a run gets 1
        /// and the last entry of the full menu gets 237.
        /// </summary>
        private int _number;
        #endregion

        #region Build
        private MenuVO page(string formId, string localName, string englishName)
        {
            // All three builders only choose the MenuType and the parent and leave numbering and
            // storing to add. The order in which createMenu calls them is therefore all that fixes
            // each Number.
            return add(MenuVO.MenuTypes.QAT, null, formId, localName, englishName);
        }

        /// <summary>
        /// Returns the new entry so createMenu can pass it to file as the parent of the buttons
        /// that follow.
        /// </summary>
        private MenuVO group(MenuVO page, string formId, string localName, string englishName)
        {
            return add(MenuVO.MenuTypes.Page, page, formId, localName, englishName);
        }

        /// <summary>
        /// file does not check the MenuType of the parent it is given. The shape of the tree rests
        /// entirely on the arguments and order createMenu uses.
        /// </summary>
        private MenuVO file(MenuVO group, string formId, string localName, string englishName)
        {
            return add(MenuVO.MenuTypes.File, group, formId, localName, englishName);
        }

        /// <summary>
        /// Entries are numbered in list order, so the menu read back from the database (ordered by
        /// Number) keeps the order it is built in.
        /// </summary>
        private MenuVO add(MenuVO.MenuTypes menuType, MenuVO parent, string formId, string localName, string englishName)
        {
            MenuVO menu = new MenuVO();
            menu.MenuType = menuType;
            // Null for a page. For a group or button this links the entry to an object created
            // earlier, which add has already appended, so parents always precede their children in
            // the list.
            menu.Parent = parent;
            // Stored exactly as given. add does not check it for null, duplicates or format.
            menu.FormID = formId;
            // Both captions are kept side by side, and nothing here chooses between them.
            menu.LocalName = localName;
            menu.EnglishName = englishName;
            // Pre-increment: with _number at 0 the first entry gets 1, so Accounts_Page is 1,
            // Accounts_PageGroup is 2 and frmAccountIndex is 3.
            menu.Number = ++_number;
            // Appending right after numbering keeps list position and Number in step: the entry at
            // index i has Number i + 1.
            _menus.Add(menu);
            return menu;
        }
        #endregion

        /// <summary>
        /// Returns a new list of new (unsaved) menu entries, parents before their children.
        /// </summary>
        public IList<MenuVO> createMenu()
        {
            // A new list on each call instead of clearing the old one, so a list returned by an
            // earlier call is neither emptied nor appended to.
            _menus = new List<MenuVO>();
            // Reset together with the list so every call numbers from 1. Without it, a second call
            // would continue from 238.
            _number = 0;
            // p holds the current page and g the current group. Each is reassigned when the next
            // area or group starts, so every file call attaches to the group created just before
            // it.
            MenuVO p, g;

            #region Accounts
            // First entry of the first area, so it receives Number 1. Every area below is built
            // the same way: its page first, then each group followed by that group's buttons.
            p = page("Accounts_Page", "الحسابات", "Accounts");

            // Created right after its page, so Accounts_PageGroup gets 2 and its eleven buttons
            // take 3 to 13.
            g = group(p, "Accounts_PageGroup", "الحسابات", "Accounts");
            file(g, "frmAccountIndex", "دليل الحسابات", "Chart of Accounts");
            file(g, "frmAccountsListView", "قائمة الحسابات", "Accounts List");
            file(g, "frmAccountFinalIndex", "الحسابات الختامية", "Final Accounts");
            file(g, "frmAccountDefaultIndex", "الحسابات الافتراضية", "Default Accounts");
            file(g, "frmAccountAllocationIndex", "توزيع الحسابات", "Account Allocation");
            file(g, "frmCurrencyIndex", "العملات", "Currencies");
            file(g, "frmCostCenterIndex", "مراكز التكلفة", "Cost Centers");
            // FormIDs need not start with frm. add stores each one as given, without checking its
            // form.
            file(g, "OpeningBalance", "الأرصدة الافتتاحية", "Opening Balance");
            file(g, "frmOpeningBalance", "الأرصدة الافتتاحية للحسابات", "Accounts Opening Balance");
            file(g, "ID_FILE_OPEN", "فتح الأرصدة الافتتاحية", "Open Opening Balance");
            file(g, "frmPostIndex", "الترحيل", "Posting");

            // A new group reuses the same page p. It takes 14, and its five buttons take 15 to 19.
            g = group(p, "CustomersSuppliers_PageGroup", "العملاء والموردين", "Customers and Suppliers");
            file(g, "CustSuppIndex", "العملاء", "Customers");
            file(g, "frmsupplierIndex", "الموردين", "Suppliers");
            file(g, "frmRepresentativeList", "المندوبين", "Representatives");
            file(g, "frmCustomerSupplierBalance", "أرصدة العملاء والموردين", "Customer and Supplier Balances");
            file(g, "frmAccountAgingReport", "أعمار الديون", "Account Aging");

            // Vouchers_PageGroup is 20 with buttons 21 to 27. Banks_PageGroup follows at 28.
            g = group(p, "Vouchers_PageGroup", "السندات", "Vouchers");
            file(g, "frmVoucher", "سند", "Voucher");
            file(g, "frmReceiveVoucher", "سند قبض", "Receive Voucher");
            file(g, "frmPaymentVoucher", "سند صرف", "Payment Voucher");
            file(g, "frmEntryVoucher", "قيد يومية", "Entry Voucher");
            file(g, "frmVoucherIndex", "قائمة السندات", "Vouchers List");
            file(g, "frmVoucherPropertyIndex", "أنواع السندات", "Voucher Types");
            file(g, "frmVoucherFollowupReport", "متابعة السندات", "Voucher Follow-up");

            g = group(p, "Banks_PageGroup", "البنوك والشيكات", "Banks and Cheques");
            file(g, "frmBankIndex", "البنوك", "Banks");
            file(g, "frmChequesIndex", "الشيكات", "Cheques");
            file(g, "frmReconciliationIndex", "التسويات البنكية", "Bank Reconciliations");
            file(g, "frmReconciliation", "تسوية بنكية", "Bank Reconciliation");

            // The Taxes group is 33, with buttons 34 to 36.
            g = group(p, "Tax_PageGroup", "الضرائب", "Taxes");
            file(g, "frmTaxIndex", "الضرائب", "Taxes");
            file(g, "frmTaxReturnTotal", "الإقرار الضريبي", "Tax Return");
            file(g, "frmItemTaxReturn", "الإقرار الضريبي للأصناف", "Items Tax Return");

            // Financial Reports is the last Accounts group: it is 37, with nine buttons from 38 to
            // 46.
            g = group(p, "AccountsReports_PageGroup", "التقارير المالية", "Financial Reports");
            file(g, "frmGeneralLedger", "دفتر الأستاذ", "General Ledger");
            file(g, "frmTrialBalance", "ميزان المراجعة", "Trial Balance");
            file(g, "frmBalanceSheet", "الميزانية العمومية", "Balance Sheet");
            // An underscore in a FormID stays part of the string. add does not split or parse it.
            file(g, "frmBalanceSheet_IncomeStatement", "قائمة الدخل", "Income Statement");
            file(g, "frmCashFlow", "التدفقات النقدية", "Cash Flow");
            file(g, "frmCostCenterReport", "تقرير مراكز التكلفة", "Cost Centers Report");
            file(g, "frmCostCenterTrialBalance", "ميزان مراجعة مراكز التكلفة", "Cost Center Trial Balance");
            file(g, "frmCostCenterAccountReport", "حسابات مراكز التكلفة", "Cost Center Accounts");
            file(g, "frmCostCenterItemSummary", "أصناف مراكز التكلفة", "Cost Center Items");
            #endregion

            #region Store
            // The second page, numbered 47 because the Accounts area took 1 to 46.
            p = page("Store_Page", "المخازن", "Store");

            // Invoices_PageGroup gets 48, and its eleven buttons take 49 to 59.
            g = group(p, "Invoices_PageGroup", "الفواتير", "Invoices");
            file(g, "frmInvoiceSale", "فاتورة مبيعات", "Sales Invoice");
            file(g, "frmInvoicePurchase", "فاتورة مشتريات", "Purchase Invoice");
            file(g, "frmReturnSale", "مرتجع مبيعات", "Sales Return");
            file(g, "frmReturnPurchase", "مرتجع مشتريات", "Purchase Return");
            file(g, "frmDeliveryNote", "سند تسليم", "Delivery Note");
            file(g, "frmGoodsReceiptNote", "سند استلام", "Goods Receipt Note");
            // ItemOpeningBalance, numbered 55, sits among the invoice screens. Placement depends
            // only on the group passed, here the Invoices group held in g.
            file(g, "ItemOpeningBalance", "أرصدة الأصناف الافتتاحية", "Items Opening Balance");
            file(g, "frmInvoiceIndex", "قائمة الفواتير", "Invoices List");
            file(g, "frmInvoicePropertyIndex", "أنواع الفواتير", "Invoice Types");
            // DeliveryNotesSource (58) and GoodsReceiptNoteSource (59) close the Invoices group.
            file(g, "DeliveryNotesSource", "مصدر سندات التسليم", "Delivery Notes Source");
            file(g, "GoodsReceiptNoteSource", "مصدر سندات الاستلام", "Goods Receipt Notes Source");

            g = group(p, "Items_PageGroup", "الأصناف", "Items");
            file(g, "frmItemIndex", "الأصناف", "Items");
            file(g, "frmStoreIndex", "المستودعات", "Stores");
            file(g, "frmItemGroup", "مجموعات الأصناف", "Item Groups");
            file(g, "frmItemUnitIndex", "الوحدات", "Units");
            file(g, "frmItemSizeIndex", "المقاسات", "Sizes");
            file(g, "frmItemColorIndex", "الألوان", "Colors");
            file(g, "frmItemClassification", "تصنيفات الأصناف", "Item Classifications");
            file(g, "frmItemPriceChanges", "تغيير الأسعار", "Price Changes");
            file(g, "frmDiscountList", "الخصومات", "Discounts");
            // The last of the ten Items buttons, numbered 70. Stock Transfers starts at 71.
            file(g, "ID_WINDOW_NEW", "نافذة المخزن", "Store Window");

            g = group(p, "StockTransfer_PageGroup", "مناقلة المواد", "Stock Transfers");
            file(g, "frmStockTransfer", "مناقلة مواد", "Stock Transfer");
            file(g, "frmStockTransferIndex", "قائمة المناقلات", "Stock Transfers List");
            file(g, "frmStockTransferPropertyIndex", "أنواع المناقلات", "Stock Transfer Types");

            g = group(p, "Manufacturing_PageGroup", "التصنيع", "Manufacturing");
            file(g, "frmManufacturingInvoice", "فاتورة تصنيع", "Manufacturing Invoice");
            file(g, "frmManufacturingProperties", "أنواع التصنيع", "Manufacturing Types");
            file(g, "frmManufacturingStageList", "مراحل التصنيع", "Manufacturing Stages");
            file(g, "frmRawItemReport", "المواد الخام", "Raw Items");

            // The largest group: Store Reports is 80, and its seventeen buttons run from 81 to 97.
            g = group(p, "StoreReports_PageGroup", "تقارير المخازن", "Store Reports");
            file(g, "frmItemMovement", "حركة الأصناف", "Item Movement");
            file(g, "frmItemInventory", "جرد الأصناف", "Item Inventory");
            file(g, "frmItemMovementDetails", "تفاصيل حركة الأصناف", "Item Movement Details");
            file(g, "frmItemMovementSummary", "ملخص حركة الأصناف", "Item Movement Summary");
            file(g, "frmItemBalance", "أرصدة الأصناف", "Item Balance");
            file(g, "frmItemAnalysis", "تحليل الأصناف", "Item Analysis");
            file(g, "frmGeneralInventory", "الجرد العام", "General Inventory");
            file(g, "frmGeneralItemUnitsReport", "وحدات الأصناف", "Item Units");
            file(g, "frmItemExpiryDateReport", "تواريخ الصلاحية", "Expiry Dates");
            file(g, "frmSerialNumberReport", "الأرقام التسلسلية", "Serial Numbers");
            file(g, "frmStockAdjustment", "تسوية المخزون", "Stock Adjustment");
            file(g, "frmInvoiceAgingReport", "أعمار الفواتير", "Invoice Aging");
            file(g, "frmInvoiceOrderReport", "الفواتير والطلبيات", "Invoices and Orders");
            file(g, "frmInvoicePaymentSummary", "ملخص سداد الفواتير", "Invoice Payments");
            file(g, "frmInvoiceVoucherReport", "سندات الفواتير", "Invoice Vouchers");
            file(g, "frmPerpetualInvoices", "الفواتير الدورية", "Perpetual Invoices");
            file(g, "frmSubscriptionReport", "الاشتراكات", "Subscriptions");
            #endregion

            #region Point of sale
            // The Point of Sale page is 98, its single group is 99, and its buttons are 100 to
            // 106.
            p = page("PointOfSale_Page", "نقاط البيع", "Point of Sale");

            g = group(p, "PointofSale_PageGroup", "نقاط البيع", "Point of Sale");
            file(g, "frmPointOfSale", "نقطة البيع", "Point of Sale");
            file(g, "frmPointOfSaleTouch", "نقطة البيع باللمس", "Touch Point of Sale");
            file(g, "frmCashUpIndex", "قائمة إغلاق اليومية", "Cash Up List");
            file(g, "frmCashUpProperties", "أنواع إغلاق اليومية", "Cash Up Types");
            file(g, "frmLoyaltyPointReport", "نقاط الولاء", "Loyalty Points");
            file(g, "frmPaymentMachines", "أجهزة الدفع", "Payment Machines");
            file(g, "frmQRDisplay", "عرض رمز الاستجابة", "QR Display");
            #endregion

            #region Orders
            // The Orders page is 107. Its two groups are 108 and 113, with four buttons each.
            p = page("Orders_Page", "الطلبيات", "Orders");

            // Order_PageGroup, 108, holds frmOrderIndex at 109 through frmOrderWorksheet at 112.
            g = group(p, "Order_PageGroup", "الطلبيات", "Orders");
            file(g, "frmOrderIndex", "قائمة الطلبيات", "Orders List");
            file(g, "frmOrderPropertyIndex", "أنواع الطلبيات", "Order Types");
            file(g, "frmFloorPlan", "مخطط الصالة", "Floor Plan");
            file(g, "frmOrderWorksheet", "ورقة عمل الطلبيات", "Order Worksheet");

            // The second Orders group, 113, comes right after the first group's last button,
            // because add numbers entries strictly in call order.
            g = group(p, "OrderReports_PageGroup", "تقارير الطلبيات", "Order Reports");
            file(g, "frmOrderItemStatus", "ملخص الطلبيات", "Order Summary");
            file(g, "frmOrderItemReport", "أصناف الطلبيات", "Order Items");
            file(g, "frmRequestTracking", "متابعة الطلبات", "Request Tracking");
            file(g, "frmSearch", "البحث", "Search");
            #endregion

            #region Human resources
            // The Human Resources page is 118. Its six groups and 36 buttons run up to 160.
            p = page("HR_Page", "الموارد البشرية", "Human Resources");

            g = group(p, "Employees_PageGroup", "الموظفين", "Employees");
            // The Employees group is 119, and this first HR button takes 120.
            file(g, "frmEmpoyeeIndex", "الموظفين", "Employees");
            file(g, "frmEmployeeServiceEndList", "نهاية الخدمة", "End of Service");
            file(g, "frmDocumentList", "الوثائق", "Documents");
            file(g, "frmDocumentReport", "تقرير الوثائق", "Documents Report");

            g = group(p, "EmployeeRequest_PageGroup", "طلبات الموظفين", "Employee Requests");
            file(g, "frmEmployeeRequestList", "قائمة الطلبات", "Requests List");
            file(g, "frmEmployeeRequestPropertyList", "أنواع الطلبات", "Request Types");

            // The Vacation group is 127 and holds nine buttons, 128 to 136.
            g = group(p, "Vacation_PageGroup", "الإجازات", "Vacations");
            file(g, "frmVacationList", "الإجازات", "Vacations");
            file(g, "frmVacationEmployeeIndex", "إجازات الموظفين", "Employee Vacations");
            file(g, "frmVacationRequestList", "طلبات الإجازة", "Vacation Requests");
            file(g, "frmVacationOrderList", "أوامر الإجازة", "Vacation Orders");
            file(g, "frmReturnFromVacation", "العودة من الإجازة", "Return from Vacation");
            file(g, "frmReturnFromVacationReport", "تقرير العودة من الإجازة", "Return from Vacation Report");
            file(g, "frmVacationRedemption", "استبدال الإجازة", "Vacation Redemption");
            file(g, "frmVacationBalanceReport", "أرصدة الإجازات", "Vacation Balances");
            file(g, "frmVacationSummaryBalance", "ملخص أرصدة الإجازات", "Vacation Balance Summary");

            g = group(p, "Salary_PageGroup", "الرواتب", "Salaries");
            file(g, "frmSalaryElementIndex", "عناصر الراتب", "Salary Elements");
            file(g, "frmSalaryCalculationIndex", "احتساب الرواتب", "Salary Calculation");
            // These two FormIDs share a stem and differ only after the underscore. Each is still
            // its own entry with its own Number, 140 and 141.
            file(g, "frmSalaryOnceOffIndex_OnceOffAllowance", "بدلات لمرة واحدة", "Once-off Allowances");
            file(g, "frmSalaryOnceOffIndex_OnceOffDeduction", "استقطاعات لمرة واحدة", "Once-off Deductions");
            file(g, "frmSalaryOnceOffDetails", "تفاصيل البدلات والاستقطاعات", "Once-off Details");
            file(g, "frmSalaryMonthlyReport", "كشف الرواتب الشهري", "Monthly Salary Report");
            file(g, "frmSalaryDetailReport", "تفاصيل الرواتب", "Salary Details");

            // The Attendance group is 145, with buttons 146 to 150.
            g = group(p, "Attendance_PageGroup", "الحضور والانصراف", "Attendance");
            file(g, "frmAttendanceList", "الحضور", "Attendance");
            file(g, "frmAttendanceEmployeeList", "حضور الموظفين", "Employee Attendance");
            file(g, "frmTimeSheetEmployeeList", "جداول الدوام", "Time Sheets");
            file(g, "frmAttendanceEmployeeReport", "تقرير الحضور", "Attendance Report");
            file(g, "frmAttendanceEmployeeSummary", "ملخص الحضور", "Attendance Summary");

            g = group(p, "HRDictionary_PageGroup", "الترميزات", "Dictionaries");
            // The HR dictionaries group is 151, with nine buttons from 152 to 160 that close the
            // Human Resources area.
            file(g, "frmHRDictionaryTree_Department", "الأقسام", "Departments");
            file(g, "frmHRDictionaryList_Profession", "المهن", "Professions");
            file(g, "frmHRDictionaryList_DocumentType", "أنواع الوثائق", "Document Types");
            file(g, "frmHRDictionaryList_Skills", "المهارات", "Skills");
            file(g, "frmHRDictionaryList_Allowance", "البدلات", "Allowances");
            file(g, "frmHRDictionaryList_Deduction", "الاستقطاعات", "Deductions");
            file(g, "frmHRDictionaryList_OnceOffAllowance", "أنواع البدلات لمرة واحدة", "Once-off Allowance Types");
            file(g, "frmHRDictionaryList_OnceOffDeduction", "أنواع الاستقطاعات لمرة واحدة", "Once-off Deduction Types");
            file(g, "frmNationalityIndex", "الجنسيات", "Nationalities");
            #endregion

            #region Real estate
            // The Real Estate page is 161. Its main group is 162 with buttons 163 to 170, and its
            // reports group is 171 with buttons 172 to 174.
            p = page("RealEstate_Page", "العقارات", "Real Estate");

            g = group(p, "RealEstate_PageGroup", "العقارات", "Real Estate");
            file(g, "frmRealEstateList", "العقارات", "Real Estates");
            file(g, "frmRealEstateUnitList", "الوحدات العقارية", "Units");
            file(g, "frmLeaseList", "العقود", "Leases");
            file(g, "frmLeaseItem", "عقد جديد", "New Lease");
            file(g, "frmRealEstateTemplateIndex", "مواصفات الوحدات", "Unit Features Template");
            file(g, "frmClassificationList_Unit", "تصنيفات الوحدات", "Unit Classifications");
            file(g, "frmClassificationList_UnitFeature", "مميزات الوحدات", "Unit Features");
            // A FormID prefix that names another area changes nothing here. Entries are placed by
            // the group they are passed, not by their FormID.
            file(g, "frmHRDictionaryList_LeaseAdditionalFee", "رسوم العقود الإضافية", "Lease Additional Fees");

            g = group(p, "RealEstateReports_PageGroup", "تقارير العقارات", "Real Estate Reports");
            file(g, "frmLeaseList_report", "تقرير العقود", "Leases Report");
            file(g, "frmRealEstateUnitList_report", "تقرير الوحدات", "Units Report");
            file(g, "frmLeaseVoucherReport", "سندات العقود", "Lease Vouchers");
            #endregion

            #region Maintenance
            // The Maintenance page is 175. Its four groups are 176, 182, 186 and 191, and its last
            // button is 196.
            p = page("Maintenance_Page", "الصيانة", "Maintenance");

            g = group(p, "MaintenanceContract_PageGroup", "عقود الصيانة", "Maintenance Contracts");
            file(g, "frmMaintenanceContract", "عقد صيانة", "Maintenance Contract");
            file(g, "frmMaintenanceContractList", "قائمة عقود الصيانة", "Maintenance Contracts List");
            file(g, "frmMaintenanceContractProperties", "أنواع عقود الصيانة", "Maintenance Contract Types");
            file(g, "frmContractCancel", "إلغاء عقد", "Contract Cancel");
            file(g, "frmContractCancelList", "العقود الملغاة", "Cancelled Contracts");

            // The Maintenance Requests group, 182, follows the Contracts group's last button, 181.
            g = group(p, "MaintenanceRequests_PageGroup", "طلبات الصيانة", "Maintenance Requests");
            file(g, "frmMaintenanceRequest", "طلب صيانة", "Maintenance Request");
            file(g, "frmMaintenanceRequestList", "قائمة طلبات الصيانة", "Maintenance Requests List");
            file(g, "frmMaintenanceRequestProperties", "أنواع طلبات الصيانة", "Maintenance Request Types");

            g = group(p, "MaintenanceJobProperties_PageGroup", "مهام الصيانة", "Maintenance Jobs");
            file(g, "frmMaintenanceJob", "مهمة صيانة", "Maintenance Job");
            file(g, "frmMaintenanceJobs", "قائمة مهام الصيانة", "Maintenance Jobs List");
            file(g, "frmMaintenanceJobProperties", "أنواع مهام الصيانة", "Maintenance Job Types");
            file(g, "frmMaintenanceStages", "مراحل الصيانة", "Maintenance Stages");

            g = group(p, "MaintenanceModules_PageGroup", "ترميزات الصيانة", "Maintenance Dictionaries");
            file(g, "frmMaintenancekind", "أنواع الصيانة", "Maintenance Types");
            file(g, "frmMaintenanceElement", "عناصر الصيانة", "Maintenance Elements");
            file(g, "frmMaintenancePart", "قطع الغيار", "Parts");
            file(g, "frmMaintenanceModel", "الموديلات", "Models");
            file(g, "frmMaintenanceDefective", "الأعطال", "Defects");
            #endregion

            #region Fixed assets
            // The Fixed Assets page is 197, its group is 198, and its buttons are 199 to 203.
            p = page("FixedAsset_Page", "الأصول الثابتة", "Fixed Assets");

            g = group(p, "FixedAsset_PageGroup", "الأصول الثابتة", "Fixed Assets");
            file(g, "frmFixedAssetIndex", "الأصول الثابتة", "Fixed Assets");
            file(g, "frmAmortizationIndex", "الإهلاكات", "Amortizations");
            file(g, "frmAmortizationDepreciationCalc", "احتساب الإهلاك", "Amortization Calculation");
            file(g, "frmAssetsDepreciationCalc", "احتساب إهلاك الأصول", "Assets Depreciation Calculation");
            file(g, "frmDepreciationReport", "تقرير الإهلاك", "Depreciation Report");
            #endregion

            #region School
            // The School page is 204, its group is 205, and its buttons are 206 to 211.
            p = page("School_Page", "المدارس", "School");

            g = group(p, "School_PageGroup", "المدارس", "School");
            file(g, "frmEnrollmentItem", "تسجيل طالب", "Enrollment");
            file(g, "frmEnrollmentList", "قائمة التسجيل", "Enrollments List");
            file(g, "frmGradeFeeList", "رسوم الصفوف", "Grade Fees");
            file(g, "PricePlanList", "خطط الأسعار", "Price Plans");
            file(g, "frmBusList", "الحافلات", "Buses");
            file(g, "frmTeacher", "المعلمين", "Teachers");
            #endregion

            #region Projects
            // The Projects page is 212, its group is 213, and its buttons are 214 and 215.
            p = page("Projects_Page", "المشاريع", "Projects");

            g = group(p, "Projects_PageGroup", "المشاريع", "Projects");
            file(g, "frmProjectList", "المشاريع", "Projects");
            file(g, "frmProjectsReport", "تقرير المشاريع", "Projects Report");
            #endregion

            #region Dashboards
            // The Dashboards page is 216, its group is 217, and its buttons are 218 to 224.
            p = page("Dashboard_Page", "لوحات المعلومات", "Dashboards");

            g = group(p, "Dashboard_PageGroup", "لوحات المعلومات", "Dashboards");
            file(g, "frmDashboardAccounts", "الحسابات", "Accounts");
            file(g, "frmDashboardVoucher", "السندات", "Vouchers");
            file(g, "frmDashboardInvoices", "الفواتير", "Invoices");
            file(g, "frmDashboardInventory", "المخزون", "Inventory");
            file(g, "frmDashboardOrders", "الطلبيات", "Orders");
            file(g, "frmDashboardRealestate", "العقارات", "Real Estate");
            file(g, "frmAppointmentList", "المواعيد", "Appointments");
            #endregion

            #region Settings
            // Settings is built last, so its page (225) and its groups (226 and 231) come after
            // every other area in Number order.
            p = page("SettingsGroup_Page", "الإعدادات", "Settings");

            g = group(p, "SettingsGroup_PageGroup", "الإعدادات", "Settings");
            // A page, its group and a button may share a caption, as these do. Only their FormIDs
            // differ.
            file(g, "frmSettings_PageGroup", "الإعدادات", "Settings");
            file(g, "frmBranchIndex", "الفروع", "Branches");
            file(g, "frmTemplateIndex", "القوالب", "Templates");
            file(g, "frmRecycleBin", "سلة المحذوفات", "Recycle Bin");

            g = group(p, "Users_PageGroup", "المستخدمين", "Users");
            file(g, "frmUsersIndex", "المستخدمين", "Users");
            file(g, "frmUserTypeAuthentication", "صلاحيات أنواع المستخدمين", "User Type Rights");
            file(g, "frmUserTracker", "متابعة المستخدمين", "User Tracker");
            file(g, "frmMenuIndex", "القوائم", "Menus");
            file(g, "frmPasswordChange", "تغيير كلمة المرور", "Change Password");
            // The last entry of the run, numbered 237. The list then holds 237 entries: 12 pages,
            // 32 groups and 193 buttons.
            file(g, "OnDisconnected", "قطع الاتصال", "Disconnect");
            #endregion

            // Returns the field itself. A later createMenu call assigns a new list, so that call
            // does not change the caller's list.
            return _menus;
        }
    }
}
