/*
 * Maps a main form name to a pair of strings, a class name and a method name, that supply that
 * form's data. The constructor fills one list with a fixed table by calling AddFdmInfo once per
 * row. GetFdmMethodBymainFormName then scans that list in order and returns the first row whose
 * form name matches. Everything is plain strings, and nothing here checks that the named class or
 * method exists.
 */
using System.Collections.Generic;
using System.Linq;

namespace Data.CommonMethods
{
    /// <summary>
    /// One row of the lookup table: three strings, stored without validation.
    /// </summary>
    public sealed class ReportEngineList
    {
        public string MainFormName { get; set; }
        public string FdmClassName { get; set; }
        public string MethodName { get; set; }
    }

    /// <summary>
    /// Each instance builds its own copy of the table; nothing is static or shared between
    /// instances.
    /// </summary>
    public class FdmMethodInfoList
    {
        /// <summary>
        /// Keeps rows in insertion order, which decides the result because lookup returns the first
        /// match.
        /// </summary>
        List<ReportEngineList> fdmInfoList;

        /// <summary>
        /// Rows are added in the order listed. One class can serve many forms; for example,
        /// InvoiceFDM serves most of the inventory and invoice forms. Two forms can also share a
        /// method, as frmItemMovement and frmItemMovementDetails both map to GetItemMovementBy.
        /// </summary>
        public FdmMethodInfoList()
        {
            // Created before the first AddFdmInfo call, since that method appends to this list.
            fdmInfoList = new List<ReportEngineList>();

            AddFdmInfo("frmAccountIndex", "AccountFDM", "GetAccountListBy");
            AddFdmInfo("frmCostCenterReport", "TeacherFDM", "GetProjectTeacherBy");
            AddFdmInfo("frmCustSuppIndex", "CustomerSupplierFDM", "GetCustomerSupplyListBy");
            AddFdmInfo("frmGeneralLedger", "TeacherFDM", "GetGeneralLedgerBy");
            AddFdmInfo("frmVoucherFollowupReport", "VoucherFollowupFDM", "GetVoucherFollowupBy");
            AddFdmInfo("frmVoucherindex", "VoucherFDM", "GetVoucherListBy");
            AddFdmInfo("frmOrderItemStatus", "OrderFDM", "GetOrderItemStatusBy");
            // Unlike most rows, this method name does not end in By.
            AddFdmInfo("frmRequestTracking", "OrderFDM", "GetRequestTracking");
            AddFdmInfo("frmOrderIndex", "OrderFDM", "GetOrderListBy");
            AddFdmInfo("frmOrderWorksheet", "OrderFDM", "GetOrderWorksheetBy");
            AddFdmInfo("frmRawItemReport", "ItemFDM", "GetItemRawsBySearch");
            AddFdmInfo("frmConvertedInvoice", "InvoiceFDM", "GetImportedInvoiceBy");
            AddFdmInfo("frmGeneralInventory", "InvoiceFDM", "GetGeneralInventory");
            AddFdmInfo("frmGeneralItemUnitsReport", "InvoiceFDM", "GetGeneralItemUnitsReport");
            AddFdmInfo("frmInvoiceAgingReport", "InvoiceFDM", "GetInvoiceVouchersAgingReportBy");
            AddFdmInfo("frmInvoiceItemReport", "InvoiceFDM", "GetInvoiceItem");
            AddFdmInfo("frmInvoiceOrderReport", "InvoiceFDM", "GetInvoiceOrderReport");
            AddFdmInfo("frmInvoicePaymentSummary", "InvoiceFDM", "GetInvoicePaymentSummary");
            AddFdmInfo("frmInvoiceVoucherReport", "InvoiceFDM", "GetInvoiceVouchersReportBy");
            AddFdmInfo("frmItemAnalysis", "InvoiceFDM", "GetItemAnalysis");
            AddFdmInfo("frmItemBalance", "InvoiceFDM", "GetItemBalanceByStore");
            AddFdmInfo("frmItemExpiryDateReport", "InvoiceFDM", "GetItemExpiryDateInList");
            AddFdmInfo("frmItemMovementDetails", "InvoiceFDM", "GetItemMovementBy");
            AddFdmInfo("frmItemMovementSummary", "InvoiceFDM", "GetItemMovementSummaryBy");
            AddFdmInfo("frmPerpetualInvoices", "InvoiceFDM", "GetInvoicesBySearch");
            AddFdmInfo("frmSerialNumberReport", "InvoiceFDM", "GetItemSerialNumberBySearch");
            AddFdmInfo("frmStockAdjustment", "InvoiceFDM", "GetItemsForStockAdjustment");
            AddFdmInfo("frmSubscriptionReport", "InvoiceFDM", "GetInvoiceItemSubscriptionBy");
            AddFdmInfo("frmItemMovement", "InvoiceFDM", "GetItemMovementBy");
            AddFdmInfo("frmInvoiceIndex", "InvoiceFDM", "GetInvoicesBySearch");
            AddFdmInfo("frmTrialBalance", "TeacherFDM", "GetTrialBalanceBy");
            AddFdmInfo("frmCustomerSupplierBalance", "TeacherFDM", "GetCustomerSupplierBalanceBy");
            // This repeats the earlier frmItemAnalysis row with the same values. Lookup stops at
            // the first match, so the earlier row is the one returned.
            AddFdmInfo("frmItemAnalysis", "InvoiceFDM", "GetItemAnalysis");
            AddFdmInfo("frmAmortizationIndex", "AmortizationFDM", "GetAmortizationListBy");
            AddFdmInfo("frmAmortizationDepreciationCalc", "AmortizationFDM", "GetAmortizationBy");
            AddFdmInfo("frmDepreciationReport", "DepreciationFDM", "GetDepreciationReport");
            AddFdmInfo("frmLeaseList", "LeaseFDM", "GetMainLeaseReportBy");
            AddFdmInfo("frmRealEstateList", "RealEstateFDM", "GetRealEstateListBy");
            AddFdmInfo("frmRealEstateUnitList", "RealEstateUnitFDM", "GetRealEstateUnitListBy");
            AddFdmInfo("frmLeaseVoucherReport", "VoucherFDM", "GetLeaseVouvherReportBy");
            AddFdmInfo("frmAttendanceEmployeeReport", "TimeSheetEmployeeFDM", "GetTimeSheetEmployeeLogList");
            AddFdmInfo("frmAttendanceEmployeeSummary", "AttendanceEmployeeFDM", "GetAttendanceEmployeeTimSummaryeBy");
            AddFdmInfo("frmAttendanceEmployeeList", "AttendanceEmployeeFDM", "GetAttendanceEmployeeYears");
            AddFdmInfo("frmAttendanceList", "AttendanceYearFDM", "GetAttendanceYears");
            AddFdmInfo("frmTimeSheetEmployeeList", "TimeSheetEmployeeFDM", "GetTimeSheetEmployeeList");
            AddFdmInfo("frmDocumentReport", "DocumentFDM", "GetDocumentListBy");
            AddFdmInfo("frmEmployeeServiceEndList", "EmployeeServiceEndFDM", "GetEmployeeServiceEndListBy");
            AddFdmInfo("frmSalaryCalculationIndex", "SalaryCalculationFDM", "GetSalaryCalculationListBy");
            AddFdmInfo("frmSalaryElementIndex", "SalaryElementFDM", "GetSalaryElementListBy");
            AddFdmInfo("frmSalaryOnceOffIndex", "SalaryOnceOffFDM", "GetSalaryOnceOffListBy");
            AddFdmInfo("frmReturnFromVacationReport", "ReturnVacationFDM", "GetReturnVacationBy");
            AddFdmInfo("frmVacationSummaryBalance", "VacationOrderFDM", "GetVacationSummaryBalanceBy");
            AddFdmInfo("frmVacationBalanceReport", "VacationOrderFDM", "GetVacationBalanceBy");
            AddFdmInfo("frmVacationEmployeeIndex", "VacationEmployeeFDM", "GetVacationOrderListBy");
            AddFdmInfo("frmVacationOrderList", "VacationOrderFDM", "GetVacationOrderListBy");
            AddFdmInfo("frmVacationRequestList", "VacationRequestFDM", "GetVacationRequesteBy");
            AddFdmInfo("frmEmpoyeeIndex", "EmployeeFDM", "GetEmployeeListBy");
            AddFdmInfo("frmContractCancelList", "ContractCancelFDM", "GetContractsCancelBy");
            AddFdmInfo("frmMaintenanceContractList", "MaintenanceContractFDM", "GetMaintenanceContractsBy");
            AddFdmInfo("frmMaintenanceJobs", "MaintenanceJobFDM", "GetMaintenanceJobsBy");
            AddFdmInfo("frmMaintenanceStages", "MaintenanceStageFDM", "GetMaintenanceStagesBy");
            AddFdmInfo("frmMaintenanceRequestList", "MaintenanceRequestFDM", "GetMaintenanceRequestsBy");
        }

        /// <summary>
        /// Public, so callers can append rows after construction. It makes no duplicate check, so a
        /// row added later for an existing form name is never returned by the lookup.
        /// </summary>
        public void AddFdmInfo(string mainFormName, string fdmClassName, string methodName)
        {
            ReportEngineList fdmInfo = new ReportEngineList
            {
                MainFormName = mainFormName,
                FdmClassName = fdmClassName,
                MethodName = methodName
            };

            fdmInfoList.Add(fdmInfo);
        }

        /// <summary>
        /// The == operator compares strings ordinally and case-sensitively, so "frmaccountindex"
        /// does not find "frmAccountIndex". Returns null when no row matches, so callers must check
        /// the result before reading its properties.
        /// </summary>
        public ReportEngineList GetFdmMethodBymainFormName(string mainFormName)
        {
            return fdmInfoList.FirstOrDefault(x => x.MainFormName == mainFormName);
        }
    }
}
