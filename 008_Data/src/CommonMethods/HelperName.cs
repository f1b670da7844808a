/*
 * Supplies the captions for screens and reports as static read-only properties, each of which
 * hands a local text and an English text to the private Text selector. Text reads
 * AppBaseEntity.RightToLeft on every access and the class stores nothing, so a caption always
 * follows the flag's current value. A caller that keeps a returned string keeps its language until
 * it reads the property again. GetInvoiceName is the one member that bypasses the pair and gets
 * its text from DataHelper.GetDescriptionResource. The class holds no state of its own, so its
 * members can be read in any order.
 */
using Data.DAO.Commons;
using Data.VO.Store;

namespace Data.CommonMethods
{
    /// <summary>
    /// Captions shared by the screens and reports, in the interface language: the local
    /// (Arabic) text when AppBaseEntity.RightToLeft is set, otherwise the English text.
    /// </summary>
    public static class HelperName
    {
        /// <summary>
        /// Both literals are built before the call, so the choice costs only one flag read. Neither
        /// argument is checked, so a null passed for the chosen side comes back as null. Only the
        /// RightToLeft flag decides; the thread's CurrentUICulture has no effect on any caption
        /// here.
        /// </summary>
        private static string Text(string local, string english)
        {
            // Reading the flag here, not once into a static field, is what lets a language switch
            // at runtime reach every caption on its next read. For example, with RightToLeft true,
            // AccountName returns its local text; set the flag to false and the very next read
            // returns "Account Name".
            return AppBaseEntity.RightToLeft ? local : english;
        }

        /// <summary>
        /// The name of an invoice kind, from its description resource.
        /// </summary>
        public static string GetInvoiceName(InvoiceVO.Kinds kind)
        {
            // The result is not picked by RightToLeft in this class. Its language, and what comes
            // back for a kind with no resource, depend only on the description-resource lookup for
            // the enum value.
            return DataHelper.GetDescriptionResource(kind);
        }

        /// <summary>
        /// The =&gt; form runs Text again on each get. A { get; } = initializer would instead
        /// freeze the text in the language of the first read, for the life of the process.
        /// </summary>
        public static string AccountName => Text("اسم الحساب", "Account Name");

        public static string ActualHours => Text("الساعات الفعلية", "Actual Hours");

        public static string ActualLogIn => Text("الدخول الفعلي", "Actual Log In");

        public static string ActualLogOut => Text("الخروج الفعلي", "Actual Log Out");

        /// <summary>
        /// AlertInfo and Info return the same pair of texts, but they are separate members, so
        /// editing one leaves the other as it was.
        /// </summary>
        public static string AlertInfo => Text("معلومات", "Info");

        public static string Allowance => Text("بدل", "Allowance");

        public static string Amount => Text("المبلغ", "Amount");

        /// <summary>
        /// AmountLeft and AmountLeftLabel share their English text but not their local text, so an
        /// English edit meant for both must be made in both.
        /// </summary>
        public static string AmountLeft => Text("المبلغ المتبقي", "Amount Left");

        public static string AmountLeftLabel => Text("المتبقي", "Amount Left");

        public static string AmountPaid => Text("المبلغ المدفوع", "Amount Paid");

        /// <summary>
        /// AmountPaidCaption and AmountPaidLabel are identical in both languages; they are two
        /// members, and changing one does not change the other.
        /// </summary>
        public static string AmountPaidCaption => Text("المدفوع", "Amount Paid");

        public static string AmountPaidLabel => Text("المدفوع", "Amount Paid");

        public static string ApproximateCost => Text("التكلفة التقريبية", "Approximate Cost");

        public static string Attendance => Text("الحضور", "Attendance");

        public static string AttendanceDate => Text("تاريخ الحضور", "Attendance Date");

        public static string AttendanceEmployeeItem => Text("حضور الموظف", "Attendance Employee Item");

        public static string AttendanceEmployeeSummary => Text("ملخص حضور الموظف", "Attendance Employee Summary");

        public static string AttendanceMachine => Text("جهاز الحضور", "Attendance Machine");

        public static string AveragePrice => Text("متوسط السعر", "Average Price");

        /// <summary>
        /// BalanceCaption and BalanceName give the same text in both languages. A screen using one
        /// and a report using the other stay in step only while both are edited together.
        /// </summary>
        public static string BalanceCaption => Text("الرصيد", "Balance");

        public static string BalanceName => Text("الرصيد", "Balance");

        public static string BasicSalary => Text("الراتب الأساسي", "Basic Salary");

        /// <summary>
        /// Captions for settings such as this one switch language like the rest; the setting values
        /// themselves are not touched here.
        /// </summary>
        public static string BaudRate => Text("معدل الباود", "Baud Rate");

        public static string BookNumber => Text("رقم الدفتر", "Book Number");

        public static string Branch => Text("الفرع", "Branch");

        public static string Breaks => Text("الاستراحات", "Breaks");

        public static string Building => Text("المبنى", "Building");

        public static string CalculationDate => Text("تاريخ الاحتساب", "Calculation Date");

        public static string CalculationDays => Text("أيام الاحتساب", "Calculation Days");

        public static string CanceledDate => Text("تاريخ الإلغاء", "Canceled Date");

        public static string CardSum => Text("مجموع البطاقات", "Card Sum");

        public static string Cash => Text("نقدي", "Cash");

        public static string Category => Text("الفئة", "Category");

        public static string CellPhone => Text("الجوال", "Cell Phone");

        public static string Changes => Text("التغييرات", "Changes");

        public static string ChequesList => Text("قائمة الشيكات", "Cheques List");

        public static string Classification => Text("التصنيف", "Classification");

        public static string Client => Text("العميل", "Client");

        public static string Code => Text("الكود", "Code");

        public static string Collection => Text("التحصيل", "Collection");

        public static string CommissionPrice => Text("سعر العمولة", "Commission Price");

        public static string Conditions => Text("الشروط", "Conditions");

        public static string ContractValue => Text("قيمة العقد", "Contract Value");

        public static string ContractingAdvance => Text("الدفعة المقدمة", "Contracting Advance");

        public static string ContractingNet => Text("صافي المقاولة", "Contracting Net");

        public static string ContractingRetention => Text("المحتجز", "Contracting Retention");

        public static string ContractingVatAmount => Text("مبلغ الضريبة", "Contracting Vat Amount");

        public static string ControlType => Text("نوع الأداة", "Control Type");

        public static string ConversionRate => Text("معامل التحويل", "Conversion Rate");

        public static string CostCenter => Text("مركز التكلفة", "Cost Center");

        public static string CostCenterCode => Text("كود مركز التكلفة", "Cost Center Code");

        public static string CostPrice => Text("سعر التكلفة", "Cost Price");

        public static string Count => Text("العدد", "Count");

        public static string Country => Text("الدولة", "Country");

        public static string CreatedDate => Text("تاريخ الإنشاء", "Created Date");

        public static string CurrentPrice => Text("السعر الحالي", "Current Price");

        public static string CustomerAmount => Text("مبلغ العميل", "Customer Amount");

        public static string Date => Text("التاريخ", "Date");

        public static string DateOfBirth => Text("تاريخ الميلاد", "Date Of Birth");

        public static string DateTimeKind => Text("نوع التاريخ", "Date Time Kind");

        /// <summary>
        /// The displayed English text is "Day", not the member name, so searching the code for the
        /// on-screen header will not find DayName by its text.
        /// </summary>
        public static string DayName => Text("اليوم", "Day");

        public static string Days => Text("الأيام", "Days");

        public static string DeductedVacations => Text("الإجازات المخصومة", "Deducted Vacations");

        public static string Deduction => Text("خصم", "Deduction");

        public static string Delay => Text("التأخير", "Delay");

        public static string DelayTimeout => Text("مهلة التأخير", "Delay Timeout");

        public static string DeletedReason => Text("سبب الحذف", "Deleted Reason");

        public static string Description => Text("الوصف", "Description");

        public static string DiscountItem => Text("خصم الصنف", "Discount Item");

        public static string DiscountName => Text("الخصم", "Discount");

        public static string DiscountPercentage => Text("نسبة الخصم", "Discount Percentage");

        public static string Document => Text("المستند", "Document");

        public static string Done => Text("تم", "Done");

        public static string DropDownKind => Text("نوع القائمة", "Drop Down Kind");

        public static string EffectiveDate => Text("تاريخ السريان", "Effective Date");

        public static string EmployeeCode => Text("كود الموظف", "Employee Code");

        /// <summary>
        /// EmployeeID and EmployeeNumber share the same local text but differ in English. In
        /// right-to-left mode, two columns bound to them would show identical headers.
        /// </summary>
        public static string EmployeeID => Text("رقم الموظف", "Employee ID");

        public static string EmployeeName => Text("اسم الموظف", "Employee Name");

        public static string EmployeeNumber => Text("رقم الموظف", "Employee Number");

        public static string EmployeeServiceEndList => Text("قائمة نهاية الخدمة", "Employee Service End List");

        public static string EnableBarcodeFormat => Text("تفعيل صيغة الباركود", "Enable Barcode Format");

        /// <summary>
        /// EndDate and ExpiryDate share their local text, so in right-to-left mode the two cannot
        /// be told apart by header alone.
        /// </summary>
        public static string EndDate => Text("تاريخ الانتهاء", "End Date");

        /// <summary>
        /// The name-field captions are themselves switched: in right-to-left mode EnglishName shows
        /// local text, and in left-to-right mode LocalName shows "Local Name".
        /// </summary>
        public static string EnglishName => Text("الاسم الإنجليزي", "English Name");

        public static string ExpiryDate => Text("تاريخ الانتهاء", "Expiry Date");

        public static string Fax => Text("الفاكس", "Fax");

        /// <summary>
        /// This is a sentence rather than a header, and its English is in sentence case, unlike the
        /// title-case captions around it.
        /// </summary>
        public static string FileHasBeenSaved => Text("تم حفظ الملف", "File has been saved");

        public static string FixedAmount => Text("مبلغ ثابت", "Fixed Amount");

        /// <summary>
        /// FlgTrace and FlgWaitRes display "Trace" and "Wait Response" in English; the Flg prefix
        /// and the abbreviation exist only in the member names.
        /// </summary>
        public static string FlgTrace => Text("تتبع", "Trace");

        public static string FlgWaitRes => Text("انتظار الرد", "Wait Response");

        public static string ForYears => Text("للسنوات", "For Years");

        public static string FromDate => Text("من تاريخ", "From Date");

        public static string Gender => Text("الجنس", "Gender");

        public static string Grade => Text("الصف", "Grade");

        public static string Height => Text("الارتفاع", "Height");

        public static string Hours => Text("الساعات", "Hours");

        public static string HoursDifference => Text("فرق الساعات", "Hours Difference");

        public static string InFuture => Text("في المستقبل", "In Future");

        public static string Info => Text("معلومات", "Info");

        public static string InputCode => Text("كود الإدخال", "Input Code");

        public static string InsuranceAmount => Text("مبلغ التأمين", "Insurance Amount");

        public static string InsuranceCompany => Text("شركة التأمين", "Insurance Company");

        public static string InvoiceCode => Text("كود الفاتورة", "Invoice Code");

        public static string InvoiceKind => Text("نوع الفاتورة", "Invoice Kind");

        public static string InvoiceSource => Text("مصدر الفاتورة", "Invoice Source");

        public static string Invoices => Text("الفواتير", "Invoices");

        /// <summary>
        /// The local text keeps the Latin letters IP, so both language variants contain them.
        /// </summary>
        public static string IpAddress => Text("عنوان IP", "IP Address");

        public static string IsCalculated => Text("محتسب", "Is Calculated");

        public static string IsConverted => Text("محول", "Is Converted");

        public static string IsDefault => Text("افتراضي", "Is Default");

        public static string IsInvoiced => Text("مفوتر", "Is Invoiced");

        public static string IsReadOnly => Text("للقراءة فقط", "Is Read Only");

        public static string IsStatic => Text("ثابت", "Is Static");

        public static string ItemCode => Text("كود الصنف", "Item Code");

        /// <summary>
        /// ItemColorName and ItemSizeName display just "Color" and "Size" in English, shorter than
        /// their member names.
        /// </summary>
        public static string ItemColorName => Text("اللون", "Color");

        public static string ItemCost => Text("تكلفة الصنف", "Item Cost");

        public static string ItemName => Text("اسم الصنف", "Item Name");

        public static string ItemSizeName => Text("المقاس", "Size");

        public static string Items => Text("الأصناف", "Items");

        public static string JoiningDate => Text("تاريخ الالتحاق", "Joining Date");

        /// <summary>
        /// Kind and Type return the same local text, while their English texts differ.
        /// </summary>
        public static string Kind => Text("النوع", "Kind");

        public static string LandPhone => Text("الهاتف", "Land Phone");

        public static string LastEntryPrice => Text("آخر سعر إدخال", "Last Entry Price");

        public static string Late => Text("متأخر", "Late");

        public static string LatestVacations => Text("آخر الإجازات", "Latest Vacations");

        public static string Lease => Text("العقد", "Lease");

        public static string LeaseContract => Text("عقد الإيجار", "Lease Contract");

        public static string Links => Text("المرفقات", "Links");

        public static string LocalName => Text("الاسم العربي", "Local Name");

        public static string LocationX => Text("الموقع س", "Location X");

        public static string LocationY => Text("الموقع ص", "Location Y");

        public static string LogIn => Text("الدخول", "Log In");

        public static string LogOut => Text("الخروج", "Log Out");

        public static string LogsCount => Text("عدد السجلات", "Logs Count");

        public static string MachineName => Text("اسم الجهاز", "Machine Name");

        public static string Main => Text("رئيسي", "Main");

        public static string MainGroupItem => Text("المجموعة الرئيسية", "Main Group Item");

        public static string MaintenanceCompany => Text("شركة الصيانة", "Maintenance Company");

        public static string MaintenanceDefective => Text("العطل", "Maintenance Defective");

        public static string MaintenanceElement => Text("عنصر الصيانة", "Maintenance Element");

        public static string MaintenanceJobSpecialNumber => Text("الرقم الخاص لأمر الصيانة", "Maintenance Job Special Number");

        public static string MaintenanceKind => Text("نوع الصيانة", "Maintenance Kind");

        public static string MaintenancePart => Text("قطعة الصيانة", "Maintenance Part");

        public static string MaintenanceStage => Text("مرحلة الصيانة", "Maintenance Stage");

        public static string ManufacturingDate => Text("تاريخ التصنيع", "Manufacturing Date");

        public static string Model => Text("الموديل", "Model");

        public static string Month => Text("الشهر", "Month");

        public static string MovementDate => Text("تاريخ الحركة", "Movement Date");

        public static string MovementType => Text("نوع الحركة", "Movement Type");

        public static string Name => Text("الاسم", "Name");

        public static string Nationality => Text("الجنسية", "Nationality");

        public static string NewPrice => Text("السعر الجديد", "New Price");

        public static string Note => Text("البيان", "Note");

        public static string Number => Text("الرقم", "Number");

        public static string OnceOffSalaryEquation => Text("معادلة الراتب", "Once Off Salary Equation");

        public static string Order => Text("الطلب", "Order");

        /// <summary>
        /// OrderDate and RequestDate share their local text, as Orders and Requests do below, so in
        /// right-to-left mode order and request screens show the same headers.
        /// </summary>
        public static string OrderDate => Text("تاريخ الطلب", "Order Date");

        public static string Orders => Text("الطلبات", "Orders");

        public static string Overtime => Text("الإضافي", "Overtime");

        public static string Parent => Text("الأب", "Parent");

        public static string PaymentAmount => Text("مبلغ الدفعة", "Payment Amount");

        public static string PaymentLeft => Text("المتبقي من الدفعة", "Payment Left");

        public static string PaymentTotal => Text("إجمالي الدفعات", "Payment Total");

        public static string Payments => Text("الدفعات", "Payments");

        public static string Photo => Text("الصورة", "Photo");

        public static string PointsIn => Text("النقاط المكتسبة", "Points In");

        public static string PointsOut => Text("النقاط المستخدمة", "Points Out");

        public static string Port => Text("المنفذ", "Port");

        public static string Post => Text("ترحيل", "Post");

        /// <summary>
        /// PriceName shows "Price"; it is a separate member from the more specific price captions,
        /// each of which carries its own text pair.
        /// </summary>
        public static string PriceName => Text("السعر", "Price");

        public static string PricePolicy => Text("سياسة السعر", "Price Policy");

        public static string Priority => Text("الأولوية", "Priority");

        public static string Profession => Text("المهنة", "Profession");

        public static string ProfitCalculation => Text("احتساب الربح", "Profit Calculation");

        public static string Project => Text("المشروع", "Project");

        public static string Property => Text("النموذج", "Property");

        public static string PropertyCode => Text("كود العقار", "Property Code");

        public static string PurchasePrice => Text("سعر الشراء", "Purchase Price");

        /// <summary>
        /// Quantity and QuantityName are identical in both languages. Either can be used, but an
        /// edit to one does not reach the other.
        /// </summary>
        public static string Quantity => Text("الكمية", "Quantity");

        public static string QuantityDelivered => Text("الكمية المسلمة", "Quantity Delivered");

        public static string QuantityLeft => Text("الكمية المتبقية", "Quantity Left");

        public static string QuantityName => Text("الكمية", "Quantity");

        public static string QuantityReturned => Text("الكمية المرتجعة", "Quantity Returned");

        /// <summary>
        /// As with IpAddress, the Latin letters RSD stay inside the local text, so both variants
        /// show them.
        /// </summary>
        public static string RSDNotificationId => Text("رقم إشعار RSD", "RSD Notification Id");

        public static string Raw => Text("خام", "Raw");

        public static string RealEstateName => Text("اسم العقار", "Real Estate Name");

        public static string ReceiptAmount => Text("مبلغ القبض", "Receipt Amount");

        public static string ReceiptLeft => Text("المتبقي من القبض", "Receipt Left");

        public static string Reference => Text("المرجع", "Reference");

        public static string Related => Text("مرتبط", "Related");

        public static string RemainingBalance => Text("الرصيد المتبقي", "Remaining Balance");

        public static string Repeated => Text("متكرر", "Repeated");

        public static string Representative => Text("المندوب", "Representative");

        public static string RequestDate => Text("تاريخ الطلب", "Request Date");

        public static string Requests => Text("الطلبات", "Requests");

        public static string RequestItemPrice => Text("سعر الصنف المطلوب", "Request Item Price");

        public static string ReturnDate => Text("تاريخ العودة", "Return Date");

        public static string ReturnFromVacation => Text("العودة من الإجازة", "Return From Vacation");

        public static string ReturnInvoices => Text("فواتير المرتجع", "Return Invoices");

        public static string SalaryCalculationIndex => Text("احتساب الرواتب", "Salary Calculation Index");

        public static string SalaryDetailReport => Text("تقرير تفاصيل الرواتب", "Salary Detail Report");

        public static string SalaryElement => Text("عنصر الراتب", "Salary Element");

        public static string SalaryMonthlyReport => Text("تقرير الرواتب الشهري", "Salary Monthly Report");

        public static string SalePrice => Text("سعر البيع", "Sale Price");

        public static string SalePriceIncludeTax => Text("سعر البيع شامل الضريبة", "Sale Price Include Tax");

        public static string SalePricePolicy => Text("سياسة سعر البيع", "Sale Price Policy");

        public static string Select => Text("اختيار", "Select");

        public static string Server => Text("الخادم", "Server");

        /// <summary>
        /// The English word order, "Save Report on Server", differs from the member name, so the
        /// displayed text does not match the identifier.
        /// </summary>
        public static string ServerReportSave => Text("حفظ التقرير على الخادم", "Save Report on Server");

        public static string ServiceEnd => Text("نهاية الخدمة", "Service End");

        public static string ShippingAddress => Text("عنوان الشحن", "Shipping Address");

        public static string Show => Text("إظهار", "Show");

        public static string SpecialNumber => Text("الرقم الخاص", "Special Number");

        public static string SpecialPrice => Text("السعر الخاص", "Special Price");

        public static string Stage => Text("المرحلة", "Stage");

        public static string StartDate => Text("تاريخ البدء", "Start Date");

        public static string Status => Text("الحالة", "Status");

        public static string Store => Text("المستودع", "Store");

        public static string SubmissionDate => Text("تاريخ التقديم", "Submission Date");

        public static string Submitted => Text("مقدم", "Submitted");

        public static string SubscriptionStatus => Text("حالة الاشتراك", "Subscription Status");

        public static string Sum => Text("المجموع", "Sum");

        /// <summary>
        /// The English text is just "Suspended"; the Message part of the name does not appear on
        /// screen.
        /// </summary>
        public static string SuspendedMessage => Text("معلق", "Suspended");

        public static string Tax => Text("الضريبة", "Tax");

        public static string TaxAmount => Text("مبلغ الضريبة", "Tax Amount");

        public static string TaxNumber => Text("الرقم الضريبي", "Tax Number");

        public static string TaxPercentage => Text("نسبة الضريبة", "Tax Percentage");

        public static string TerminalId => Text("رقم الجهاز", "Terminal Id");

        public static string TerminalType => Text("نوع الجهاز", "Terminal Type");

        public static string Time => Text("الوقت", "Time");

        public static string Timeout => Text("المهلة", "Timeout");

        public static string ToBeInvoiced => Text("للفوترة", "To Be Invoiced");

        public static string ToDate => Text("إلى تاريخ", "To Date");

        /// <summary>
        /// Total and TotalGross share their local text; only the English texts differ ("Total"
        /// against "Total Gross").
        /// </summary>
        public static string Total => Text("الإجمالي", "Total");

        public static string TotalBalance => Text("إجمالي الرصيد", "Total Balance");

        public static string TotalBreakHours => Text("إجمالي ساعات الاستراحة", "Total Break Hours");

        public static string TotalGross => Text("الإجمالي", "Total Gross");

        public static string TotalInvoices => Text("إجمالي الفواتير", "Total Invoices");

        /// <summary>
        /// TotalNetCaption and TotalNetLabel are identical in both languages, like the other
        /// Caption/Label pairs in this class.
        /// </summary>
        public static string TotalNetCaption => Text("الصافي", "Total Net");

        public static string TotalNetLabel => Text("الصافي", "Total Net");

        public static string TracePath => Text("مسار التتبع", "Trace Path");

        public static string TransactionDate => Text("تاريخ العملية", "Transaction Date");

        public static string TransactionTimeout => Text("مهلة العملية", "Transaction Timeout");

        public static string Transfer => Text("تحويل", "Transfer");

        public static string Type => Text("النوع", "Type");

        public static string UnitBarCode => Text("باركود الوحدة", "Unit Bar Code");

        public static string UnitName => Text("الوحدة", "Unit");

        public static string Units => Text("الوحدات", "Units");

        public static string UploadDate => Text("تاريخ الرفع", "Upload Date");

        public static string UploadTimeout => Text("مهلة الرفع", "Upload Timeout");

        public static string UserName => Text("اسم المستخدم", "User Name");

        public static string Vacation => Text("الإجازة", "Vacation");

        public static string VacationCode => Text("كود الإجازة", "Vacation Code");

        public static string VacationDaysBalance => Text("رصيد أيام الإجازة", "Vacation Days Balance");

        /// <summary>
        /// VacationDaysCollected and VacationDaysDue share their local text, so in right-to-left
        /// mode their headers look the same even though the English texts differ.
        /// </summary>
        public static string VacationDaysCollected => Text("أيام الإجازة المستحقة", "Vacation Days Collected");

        public static string VacationDaysDue => Text("أيام الإجازة المستحقة", "Vacation Days Due");

        public static string VacationDaysPerDay => Text("أيام الإجازة لكل يوم", "Vacation Days Per Day");

        public static string VacationRequest => Text("طلب إجازة", "Vacation Request");

        public static string VacationRequestList => Text("قائمة طلبات الإجازة", "Vacation Request List");

        public static string WholesalePrice => Text("سعر الجملة", "Wholesale Price");

        public static string WholesalePriceHalf => Text("سعر نصف الجملة", "Wholesale Price Half");

        public static string Width => Text("العرض", "Width");

        /// <summary>
        /// Like every caption here, this is chosen afresh on each read. A header bound once when a
        /// form is built keeps the language that was active at that moment.
        /// </summary>
        public static string WorkingDays => Text("أيام العمل", "Working Days");
    }
}
