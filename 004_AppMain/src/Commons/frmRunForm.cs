/*
 * Maps a menu command name to the screen it stands for and opens that screen inside the main MDI
 * window. ShowForm first makes this form an MDI child of the given main window, sized to match it.
 * A single string switch then either calls one of the inherited open helpers (ShowReportIndex,
 * ShowFormIndex, ShowForm<T>, ShowFormDialog, OpenForm, ShowFormFullScreen) or builds a form and
 * calls its own show method. That call often carries a kind or mode value, which lets one form
 * class serve several menu entries. Several cases first set a static member on the target form
 * type, and that value carries over to later opens. A name that matches no case runs a stored
 * report when it parses as a GUID, and otherwise goes to Process.Start.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.SqlServer.Management.Smo;
using System.Data.SqlClient;
using Settings;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using AppServer.Commons;
using AppServer.AppCode;
using AppServer.BaseForm;
using Data.VO.Commons;
using Data.VO;
using RealEstateApp.Common;
using RealEstateApp.Leases;
using RealEstateApp.RealEstates;
using RealEstateApp.RealEstateUnit;
using AppServer.Commons.School;
using Data.VO.RealEstate;
using RealEstateApp.Reports;
using Data.VO.Store.Reports;
using HRApp;
using DateTime = System.DateTime;
using Data.VO.School;
using SchoolApp.Academic;
using SchoolApp.Enrollment;
using AppMain.Admin;
using MaintenanceApp.MaintenanceRequest;
using MaintenanceApp.Commons;
using Data.VO.Maintenance;
using FixedAssetApp.Reports;
using HRApp.Salary;
using AccountsProj.Store.Dashboard;
using AccountsProj.Accounts.Dashboard;
using AccountsProj.Store.Manufacturing;
using AppServer.Commons.PaymentMachines;
using AccountsProj.Orders;
using AccountsProj.Orders.Reports;
using DevExpress.XtraPrinting;
using AccountsProj.Store;
using AccountsProj.Common;
using ConstructionApp.Project;
using Data.VO.Construction;
using AccountsProj.Accounts.Allocation;
using AccountsProj.Store.Imports;
using HRApp.Attendance;
using HRApp.Attendance.Reports;
using AccountsProj.PointOfSale;
using AccountsProj.PointOfSale.LoyaltyPoints;
using AccountsProj.Accounts.BankReconciliation;
using AccountsProj.Accounts.Reports;
using HRApp.Vacation;
using HRApp.Vacation.Reports;
using MaintenanceApp.MaintenanceContract;
using FixedAssetApp;
using FixedAssetApp.Depreciation;

namespace AppMain.Commons
{
    /// <summary>
    /// Dispatcher with no fields of its own; all its work is in ShowForm. The open helpers and the
    /// _isNew flag it uses are not declared here and are called without qualification, so they come
    /// from AppFormBase.
    /// </summary>
    public class frmRunForm : AppServer.BaseForm.AppFormBase
    {
        /// <summary>
        /// Opens the screen named by formName. propertyId defaults to Guid.Empty, because new
        /// Guid() equals Guid.Empty. Only the document-style cases read it: POS, invoice, order,
        /// voucher, stock transfer, cash-up and maintenance. There it picks the property record to
        /// load. Matching is an exact, case-sensitive string compare, as for any C# string switch,
        /// so a name that differs only in letter case falls through to the default branch.
        /// </summary>
        public void ShowForm(string formName, Form mainForm, Guid propertyId = new Guid())
        {
            // Attaching to mainForm happens before the switch runs, so it is done even for names
            // that only open a dialog or reach the default branch. Windows Forms requires mainForm
            // to be an MDI container for this assignment, and throws otherwise.
            this.MdiParent = mainForm;
            // Width and Height copy the main window's size once, at call time. Later resizing of
            // the main window is not followed by anything in this method.
            Width = mainForm.Width;
            Height = mainForm.Height;
            // Every case ends in break except frmPointOfSaleTouch, which can return early. Stacked
            // labels (frmOpeningBalance/OpeningBalance and frmItemMovement/frmItemInventory) share
            // one body.
            switch (formName)
            {
                // Both classification entries use the same list form and the same false second
                // argument. The ClassificationTypes value is the only thing that tells unit
                // features apart from unit classifications.
                case "frmClassificationList_UnitFeature":
                    new AppServer.Commons.CommForms.frmClassificationList().ClassificationListShow(Data.VO.Commons.ClassificationVO.ClassificationTypes.UNIT_FEATURE, false);
                    break;
                case "frmClassificationList_Unit":
                    new AppServer.Commons.CommForms.frmClassificationList().ClassificationListShow(Data.VO.Commons.ClassificationVO.ClassificationTypes.UNIT_CLASSIFICATION, false);
                    break;
                // This form is constructed here and shown through its own ManufacturingInvoiceShow
                // method rather than through an inherited helper, so its window setup is decided
                // by that form.
                case "frmManufacturingInvoice":
                    new AccountsProj.Store.Manufacturing.frmManufacturingInvoice().ManufacturingInvoiceShow();
                    break;
                case "frmManufacturingProperties":
                    // ShowReportIndex<T> takes only a type argument. The helper gets no name,
                    // property or size from this method, so any setup a report needs must be done
                    // before the call, as some later cases do with static flags.
                    ShowReportIndex<AccountsProj.Store.Manufacturing.frmManufacturingProperties>();
                    break;
                case "frmDiscountList":
                    ShowReportIndex<AccountsProj.Common.frmDiscountList>();
                    break;
                case "frmItemPriceChanges":
                    ShowReportIndex<AccountsProj.Store.Imports.frmItemPriceChanges>();
                    break;
                case "frmPaymentMachines":
                    ShowReportIndex<AppServer.Commons.PaymentMachines.frmPaymentMachines>();
                    break;
                case "frmEmployeeRequestList":
                    ShowReportIndex<HRApp.Common.frmEmployeeRequestList>();
                    break;
                // All six dashboard cases pass the same OpenForm arguments (false, false, true,
                // true, null, true). A change to how dashboards open has to be repeated in each of
                // them.
                case "frmDashboardRealestate":
                    OpenForm(new RealEstateApp.Dashboard.frmDashboardRealestate(), false, false, true, true, null, true);
                    break;
                case "frmDashboardOrders":
                    OpenForm(new AccountsProj.Orders.Reports.frmDashboardOrders(), false, false, true, true, null, true);
                    break;
                case "frmDashboardInvoices":
                    OpenForm(new AccountsProj.Store.Dashboard.frmDashboardInvoices(), false, false, true, true, null, true);
                    break;
                case "frmDashboardInventory":
                    OpenForm(new AccountsProj.Store.Dashboard.frmDashboardInventory(), false, false, true, true, null, true);
                    break;
                case "frmDashboardAccounts":
                    OpenForm(new AccountsProj.Accounts.Dashboard.frmDashboardAccounts(), false, false, true, true, null, true);
                    break;
                case "frmDashboardVoucher":
                    OpenForm(new AccountsProj.Accounts.Dashboard.frmDashboardVoucher(), false, false, true, true, null, true);
                    break;
                // Opens frmConvertedInvoice as a report with the DeliveryNotes kind. The
                // frmDeliveryNote case further down uses the same kind but opens frmInvoice
                // instead.
                case "DeliveryNotesSource":
                    new AccountsProj.Store.Reports.frmConvertedInvoice().ReportShow(Data.VO.Store.InvoiceVO.Kinds.DeliveryNotes);
                    break;
                // Same report form as the case above; only the InvoiceVO kind changes, here to
                // GoodsReceiptNote.
                case "GoodsReceiptNoteSource":
                    new AccountsProj.Store.Reports.frmConvertedInvoice().ReportShow(Data.VO.Store.InvoiceVO.Kinds.GoodsReceiptNote);
                    break;
                case "frmOrderWorksheet":
                    ShowReportIndex<AccountsProj.Orders.frmOrderWorksheet>();
                    break;
                case "frmRawItemReport":
                    ShowReportIndex<AccountsProj.Store.Manufacturing.frmRawItemReport>();
                    break;
                case "frmManufacturingStageList":
                    ShowReportIndex<AccountsProj.Store.Manufacturing.frmManufacturingStageList>();
                    break;
                // One frmGradeFeeList class backs two menu entries. The GradeFeeVO kind passed to
                // ReportShow is the only difference between grade fees and price plans.
                case "frmGradeFeeList":
                    new AppServer.Commons.School.frmGradeFeeList().ReportShow(Data.VO.School.GradeFeeVO.Kinds.GradeFee);
                    break;
                case "PricePlanList":
                    new AppServer.Commons.School.frmGradeFeeList().ReportShow(Data.VO.School.GradeFeeVO.Kinds.PricePlan);
                    break;
                case "frmBusList":
                    // frmBusList is written without a namespace, so it resolves through the using
                    // directives at the top. A second type of that name in any imported namespace
                    // would make this line ambiguous and stop it compiling.
                    ShowReportIndex<frmBusList>();
                    break;
                case "frmEnrollmentList":
                    ShowReportIndex<SchoolApp.Enrollment.frmEnrollmentList>();
                    break;

                case "frmCustomerSupplierBalance":
                    // Fully qualified type names, as here, do not depend on the long using list.
                    // The shorter unqualified names used elsewhere do.
                    ShowReportIndex<AccountsProj.Accounts.Reports.frmCustomerSupplierBalance>();
                    break;
                case "frmCashFlow":
                    ShowReportIndex<AccountsProj.Accounts.Reports.frmCashFlow>();
                    break;

                case "frmEmployeeServiceEndList":
                    ShowReportIndex<HRApp.Common.frmEmployeeServiceEndList>();
                    break;

                case "frmRequestTracking":
                    ShowReportIndex<AccountsProj.Orders.Reports.frmRequestTracking>();
                    break;
                case "frmSearch":
                    ShowReportIndex<AccountsProj.Common.frmSearch>();
                    break;
                case "frmAppointmentList":
                    ShowReportIndex<AppServer.Commons.Appointment.frmAppointmentList>();
                    break;
                case "frmVacationRequestList":
                    ShowReportIndex<HRApp.Vacation.frmVacationRequestList>();
                    break;
                case "frmReturnFromVacationReport":
                    // Most HR vacation and attendance reports are named without a namespace and
                    // rely on the HRApp.Vacation, HRApp.Vacation.Reports and HRApp.Attendance
                    // using directives.
                    ShowReportIndex<frmReturnFromVacationReport>();
                    break;
                case "frmVacationRedemption":
                    // Guid.Empty is passed as the id, so the redemption form is handed no existing
                    // record by this call.
                    new HRApp.Vacation.frmVacationRedemption().Show(Guid.Empty);
                    break;
                case "frmEmployeeRequestPropertyList":
                    ShowReportIndex<HRApp.Common.frmEmployeeRequestPropertyList>();
                    break;
                case "frmVacationSummaryBalance":
                    ShowReportIndex<frmVacationSummaryBalance>();
                    break;

                case "frmSalaryOnceOffDetails":
                    ShowReportIndex<frmSalaryOnceOffDetails>();
                    break;

                case "frmContractCancelList":
                    ShowReportIndex<frmContractCancelList>();
                    break;

                case "frmVacationBalanceReport":
                    ShowReportIndex<frmVacationBalanceReport>();
                    break;

                case "frmVacationOrderList":
                    ShowReportIndex<frmVacationOrderList>();
                    break;

                case "frmVacationEmployeeIndex":
                    ShowReportIndex<frmVacationEmployeeIndex>();
                    break;

                case "frmVacationList":
                    ShowReportIndex<frmVacationList>();
                    break;

                case "frmLoyaltyPointReport":
                    ShowReportIndex<AccountsProj.PointOfSale.LoyaltyPoints.frmLoyaltyPointReport>();
                    break;
                case "frmAttendanceEmployeeSummary":
                    ShowReportIndex<frmAttendanceEmployeeSummary>();
                    break;

                case "frmGeneralItemUnitsReport":
                    ShowReportIndex<AccountsProj.Store.Reports.frmGeneralItemUnitsReport>();
                    break;
                case "frmItemExpiryDateReport":
                    ShowReportIndex<AccountsProj.Store.Reports.frmItemExpiryDateReport>();
                    break;
                case "frmOrderItemStatus":
                    // frmOrderItemStatus backs two entries. The ReportModes value (OrderSummary
                    // here, OrderItems in the next case) is the only difference between them.
                    new AccountsProj.Orders.Reports.frmOrderItemStatus().ReportShowDialog(Data.VO.Store.OrderItemVO.ReportModes.OrderSummary);
                    break;
                case "frmOrderItemReport":
                    new AccountsProj.Orders.Reports.frmOrderItemStatus().ReportShowDialog(Data.VO.Store.OrderItemVO.ReportModes.OrderItems);
                    break;


                case "frmAttendanceEmployeeReport":
                    ShowReportIndex<frmAttendanceEmployeeReport>();
                    break;

                case "frmReconciliation":
                    ShowReportIndex<frmReconciliation>();
                    break;
                case "frmReconciliationIndex":
                    ShowReportIndex<frmReconciliationIndex>();
                    break;
                case "frmCostCenterItemSummary":
                    // Since ShowReportIndex<T> needs only the type, adding another report menu
                    // entry means adding a case with a new type argument and nothing else in this
                    // method.
                    ShowReportIndex<AccountsProj.Accounts.frmCostCenterItemSummary>();
                    break;
                case "frmSubscriptionReport":
                    ShowReportIndex<AccountsProj.Store.frmSubscriptionReport>();
                    break;
                case "frmInvoicePaymentSummary":
                    ShowReportIndex<AccountsProj.Store.Reports.frmInvoicePaymentSummary>();
                    break;
                case "frmDepreciationReport":
                    ShowReportIndex<frmDepreciationReport>();
                    break;

                case "frmAccountAgingReport":
                    ShowReportIndex<frmAccountAgingReport>();
                    break;
                case "frmInvoiceAgingReport":
                    ShowReportIndex<AccountsProj.Store.Reports.frmInvoiceAgingReport>();
                    break;
                case "frmInvoiceOrderReport":
                    ShowReportIndex<AccountsProj.Store.Reports.frmInvoiceOrderReport>();
                    break;


                case "frmPointOfSaleTouch":
                    // The property record comes from propertyId when one is given. Otherwise the
                    // default POS touch property is fetched. Example: a menu entry with no id
                    // leaves propertyId at Guid.Empty, so GetDefaultPOSTouchProperty supplies the
                    // record.
                    Data.VO.Store.InvoicePropertiesVO propPOSTouch = null;
                    if (propertyId != Guid.Empty)
                    {
                        propPOSTouch = new Data.DAO.Store.InvoicePropertiesDAO().GetBy(propertyId);
                    }
                    else
                    {
                        propPOSTouch = new Data.DAO.Store.InvoicePropertiesDAO().GetDefaultPOSTouchProperty();
                    }
                    // The single-window check runs only when a property was found and its
                    // BlockMultiWindows is set. Because && short-circuits,
                    // EnforceSingleFormByFormName is not called otherwise. When it returns true,
                    // ShowForm returns at once and no new touch form is built. A null property
                    // skips the check and is still passed to ShowForm below.
                    if (propPOSTouch != null && propPOSTouch.BlockMultiWindows && AppHelper.EnforceSingleFormByFormName("frmPointOfSaleTouch"))
                        return;
                    new AccountsProj.PointOfSale.frmPointOfSaleTouch().ShowForm(propPOSTouch);
                    break;
                case "frmInvoiceVoucherReport":
                    ShowReportIndex<AccountsProj.Store.Reports.frmInvoiceVoucherReport>();
                    break;
                case "frmCostCenterAccountReport":
                    ShowReportIndex<AccountsProj.Accounts.frmCostCenterAccountReport>();
                    break;
                case "frmLeaseVoucherReport":
                    ShowReportIndex<RealEstateApp.Reports.frmLeaseVoucherReport>();
                    break;
                case "frmSalaryMonthlyReport":
                    ShowReportIndex<frmSalaryMonthlyReport>();
                    break;

                case "frmTaxReturnTotal":
                    ShowReportIndex<AccountsProj.Accounts.taxs.TaxReports.frmTaxReturnTotal>();
                    break;

                case "frmItemMovementDetails":
                    // IsTaxReturn is a static member of frmItemMovementDetails, so both cases that
                    // open that form set it first. Without this, an open would see whatever value
                    // the previous open left behind.
                    AccountsProj.Store.frmItemMovementDetails.IsTaxReturn = false;
                    ShowReportIndex<AccountsProj.Store.frmItemMovementDetails>();
                    break;

                case "frmItemTaxReturn":
                    // Same form type as frmItemMovementDetails, switched to tax-return mode by the
                    // static flag set just above.
                    AccountsProj.Store.frmItemMovementDetails.IsTaxReturn = true;
                    ShowReportIndex<AccountsProj.Store.frmItemMovementDetails>();
                    break;

                case "frmItemMovementSummary":
                    ShowReportIndex<AccountsProj.Store.Reports.frmItemMovementSummary>();
                    break;
                case "frmItemBalance":
                    // From the menu no item is handed over: every item's balance is shown.
                    AppHelper.ObjectList = null;
                    ShowReportIndex<AccountsProj.Store.Reports.frmItemBalance>();
                    break;

                case "frmProjectList":
                    // ShowFormIndex takes two int arguments. Most cases pass the main window's
                    // Height and Top. The timesheet, attendance, stock-transfer property and
                    // maintenance property screens pass 0, 0 instead.
                    ShowFormIndex<frmProjectList>(mainForm.Height, mainForm.Top);
                    break;

                case "frmAccountAllocationIndex":
                    ShowFormIndex<frmAccountAllocationIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmReturnFromVacation":
                    // ShowFormDialog<T> is used here and for frmContractCancel; no other case uses
                    // it.
                    ShowFormDialog<HRApp.Vacation.frmReturnFromVacation>();
                    break;
                case "frmLeaseItem":
                    frmLeaseItem frmLeaseItem = new frmLeaseItem();
                    // _isNew is set on this dispatcher form, not on frmLeaseItem, just before
                    // OpenForm receives the new lease form.
                    _isNew = true;
                    OpenForm(frmLeaseItem, false, false, false, false, null, true);
                    break;
                case "frmEnrollmentItem":
                    // The enrollment item form is built and shown through its own EnrollmentShow,
                    // with no property or id passed.
                    new frmEnrollmentItem().EnrollmentShow();
                    break;
                case "frmTimeSheetEmployeeList":
                    ShowFormIndex<HRApp.Attendance.frmTimeSheetEmployeeList>(0, 0);
                    break;
                case "frmSerialNumberReport":
                    ShowReportIndex<AccountsProj.Store.Reports.frmSerialNumberReport>();
                    break;

                case "frmDocumentReport":
                    ShowReportIndex<HRApp.Common.frmDocumentReport>();
                    break;
                case "frmDocumentList":
                    ShowReportIndex<AppServer.Commons.Documents.frmDocumentList>();
                    break;
                case "frmSalaryCalculationIndex":
                    ShowReportIndex<frmSalaryCalculationIndex>();
                    break;
                case "frmSalaryDetailReport":
                    ShowReportIndex<frmSalaryDetailReport>();
                    break;

                case "frmSalaryElementIndex":
                    ShowReportIndex<frmSalaryElementIndex>();
                    break;

                case "frmSalaryOnceOffIndex_OnceOffAllowance":
                    // Kind is a static member of frmSalaryOnceOffIndex. Both once-off entries set
                    // it before opening the same index type, one with allowance and one with
                    // deduction.
                    frmSalaryOnceOffIndex.Kind = Data.VO.HR.Salary.SalaryOnceOffVO.Kinds.AllowanceOnceOff;
                    ShowReportIndex<frmSalaryOnceOffIndex>();
                    break;
                case "frmSalaryOnceOffIndex_OnceOffDeduction":
                    frmSalaryOnceOffIndex.Kind = Data.VO.HR.Salary.SalaryOnceOffVO.Kinds.DeductionOnceOff;
                    ShowReportIndex<frmSalaryOnceOffIndex>();
                    break;

                case "frmAttendanceList":
                    ShowFormIndex<frmAttendanceList>(0, 0);
                    break;
                case "frmAttendanceEmployeeList":
                    ShowFormIndex<frmAttendanceEmployeeList>(0, 0);
                    break;

                case "frmHRDictionaryTree_Department":
                    // Department is the only kind opened in the tree form. Every other HR
                    // dictionary kind below uses the flat list form with its own EntityKinds
                    // value.
                    new HRApp.Common.frmHRDictionaryTree().HRDictionaryTreeShow(Data.VO.HR.HRDictionaryVO.EntityKinds.Department);
                    break;
                case "frmHRDictionaryList_Profession":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.Profession);
                    break;
                case "frmHRDictionaryList_DocumentType":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.DocumentType);
                    break;
                case "frmHRDictionaryList_LeaseAdditionalFee":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.LeaseAdditionalFee);
                    break;
                case "frmHRDictionaryList_Skills":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.Skills);
                    break;
                case "frmHRDictionaryList_Allowance":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.Allowance);
                    break;
                case "frmHRDictionaryList_Deduction":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.Deduction);
                    break;
                case "frmHRDictionaryList_OnceOffAllowance":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.OnceOffAllowance);
                    break;
                case "frmHRDictionaryList_OnceOffDeduction":
                    new HRApp.Common.frmHRDictionaryList().HRDictionaryListShow(Data.VO.HR.HRDictionaryVO.EntityKinds.OnceOffDeduction);
                    break;
                case "frmLeaseList":
                    // IsReport is a static member of frmLeaseList. The two lease entries differ
                    // only in this flag, and both set it so neither inherits the other's value.
                    // frmRealEstateUnitList below follows the same pattern.
                    frmLeaseList.IsReport = false;
                    ShowReportIndex<frmLeaseList>();
                    break;
                case "frmLeaseList_report":
                    frmLeaseList.IsReport = true;
                    ShowReportIndex<frmLeaseList>();
                    break;
                case "frmNationalityIndex":
                    ShowFormIndex<frmNationalityIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmRealEstateTemplateIndex":
                    // Only this entry opens frmRealEstateTemplateIndex, and it always sets the
                    // static kind to UnitFeature first.
                    frmRealEstateTemplateIndex.kind = Data.VO.RealEstate.RealEstateTemplateVO.Kinds.UnitFeature;
                    ShowFormIndex<frmRealEstateTemplateIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmRealEstateUnitList":
                    frmRealEstateUnitList.IsReport = false;
                    ShowReportIndex<frmRealEstateUnitList>();
                    break;
                case "frmRealEstateUnitList_report":
                    frmRealEstateUnitList.IsReport = true;
                    ShowReportIndex<frmRealEstateUnitList>();
                    break;

                case "frmItemAnalysis":
                    ShowReportIndex<AccountsProj.Store.Reports.frmItemAnalysis>();
                    break;
                case "frmMenuIndex":
                    ShowFormIndex<AppMain.Admin.frmMenuIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmCurrencyIndex":
                    ShowFormIndex<AccountsProj.Accounts.frmCurrencyIndex>(mainForm.Height, mainForm.Top);
                    break;
                // Two menu names share this body. ID_FILE_OPEN further down opens the same form
                // type through ShowForm<T> instead of ShowFormIndex.
                case "frmOpeningBalance":
                case "OpeningBalance":
                    ShowFormIndex<AccountsProj.Accounts.frmOpeningBalance>(mainForm.Height, mainForm.Top);
                    break;
                case "frmPostIndex":
                    ShowFormIndex<AccountsProj.Common.frmPostIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmAccountDefaultIndex":
                    ShowFormIndex<AccountsProj.Accounts.frmAccountDefaultIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmPerpetualInvoices":
                    ShowReportIndex<AccountsProj.Store.Reports.frmPerpetualInvoices>();
                    break;
                case "frmAccountFinalIndex":
                    ShowFormIndex<AccountsProj.Accounts.frmAccountFinal>(mainForm.Height, mainForm.Top);
                    break;
                case "frmEntryVoucher":
                    // As in the POS touch case, an explicit propertyId wins. Otherwise the default
                    // property for the EntryVoucher kind is fetched.
                    Data.VO.Accounts.VoucherPropertiesVO proEntryVoucher = null;
                    // This case and the default branch are the only ones with their own try. Any
                    // exception from the lookup or from VoucherShowDialog is shown through
                    // AppHelper.ShowException, and execution then leaves the switch normally.
                    try
                    {
                        if (propertyId != Guid.Empty)
                        {
                            proEntryVoucher = new Data.DAO.Accounts.VoucherPropertiesDAO().GetBy(propertyId);
                        }
                        else
                        {
                            proEntryVoucher = new Data.DAO.Accounts.VoucherPropertiesDAO().GetVoucherPropertyDefault(Data.VO.Accounts.VoucherVO.VoucherKinds.EntryVoucher);
                        }
                        // property is passed as a named argument, so every other parameter of
                        // VoucherShowDialog keeps its default value.
                        new AccountsProj.Accounts.frmEntryVoucher().VoucherShowDialog(property: proEntryVoucher);
                    }
                    catch (Exception ex)
                    {
                        AppHelper.ShowException(ex);
                    }
                    break;
                case "frmPasswordChange":
                    // Password change is the only OpenForm call here whose first flag is true.
                    OpenForm(new AppServer.BaseForm.frmPasswordChange(), true, false, false, false, null, true);
                    break;
                case "frmVoucherIndex":
                    ShowReportIndex<AccountsProj.Accounts.frmVoucherindex>();
                    break;
                case "CustSuppIndex":
                    // _Kind is a static member of frmCustSuppIndex. The customer and supplier
                    // entries share this index and differ only in the value set first.
                    AccountsProj.Accounts.frmCustSuppIndex._Kind = Data.VO.Accounts.CustomerSupplierVO.Kinds.Customer;
                    ShowReportIndex<AccountsProj.Accounts.frmCustSuppIndex>();
                    break;
                case "frmsupplierIndex":
                    AccountsProj.Accounts.frmCustSuppIndex._Kind = Data.VO.Accounts.CustomerSupplierVO.Kinds.Supplier;
                    ShowReportIndex<AccountsProj.Accounts.frmCustSuppIndex>();
                    break;

                case "frmRepresentativeList":
                    ShowReportIndex<AccountsProj.Accounts.Representative.frmRepresentativeList>();
                    break;

                case "frmCostCenterIndex":
                    // ShowForm<T> is the generic inherited helper. It is a different overload from
                    // this string-based ShowForm, and C# selects it by the type argument.
                    ShowForm<AccountsProj.Accounts.frmCostCenterIndex>();
                    break;
                case "frmQRDisplay":
                    // frmQRDisplay and frmLeaseItem open with OpenForm flags (false, false, false,
                    // false, null, true), unlike the dashboards.
                    OpenForm(new AppServer.Reports.frmQRDisplay(), false, false, false, false, null, true);
                    break;
                case "frmCostCenterTrialBalance":
                    ShowReportIndex<AccountsProj.Accounts.Reports.frmCostCenterTrialBalance>();
                    break;
                case "frmStockTransfer":
                    // There is no default lookup here, unlike the POS and voucher cases. With no
                    // propertyId, StockTransferShow receives null.
                    Data.VO.Store.StockTransfer.StockTransferPropertyVO proStockTransfer = null;
                    if (propertyId != Guid.Empty)
                    {
                        proStockTransfer = new Data.DAO.Store.StockTransfer.StockTransferPropertyDAO().GetBy(propertyId);
                    }
                    new AccountsProj.Store.frmStockTransfer().StockTransferShow(proStockTransfer);
                    break;
                case "frmStockTransferPropertyIndex":
                    ShowFormIndex<AccountsProj.Store.frmStockTransferPropertyIndex>(0, 0);
                    break;
                case "frmTrialBalance":
                    ShowReportIndex<AccountsProj.Accounts.frmTrialBalance>();
                    break;

                case "frmStockTransferIndex":
                    ShowReportIndex<AccountsProj.Store.frmStockTransferIndex>();
                    break;
                case "frmCostCenterReport":
                    // One frmCostCenterReport class serves two entries. The ReportTypes value
                    // passed to ShowReport picks cost centers or projects.
                    new AccountsProj.Accounts.frmCostCenterReport().ShowReport(Data.VO.Accounts.ReportTypes.CostCenters);
                    break;
                case "frmProjectsReport":
                    new AccountsProj.Accounts.frmCostCenterReport().ShowReport(Data.VO.Accounts.ReportTypes.Projects);
                    break;

                case "frmStockAdjustment":
                    ShowReportIndex<AccountsProj.Store.Reports.frmStockAdjustment>();
                    break;
                case "frmTeacher":
                    ShowReportIndex<AccountsProj.Accounts.frmTeacher>();
                    break;
                case "frmGeneralInventory":
                    ShowReportIndex<AccountsProj.Store.Reports.frmGeneralInventory>();
                    break;

                case "frmBranchIndex":
                    ShowFormIndex<frmBranchIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmGeneralLedger":
                    ShowReportIndex<AccountsProj.Accounts.frmGeneralLedger>();
                    break;
                case "frmSettings_PageGroup":
                    // ShowDialog opens settings modally, so ShowForm does not return until the
                    // settings window closes.
                    frmSettings fr = new frmSettings();
                    fr.ShowDialog();
                    break;
                case "frmUsersIndex":
                    ShowFormIndex<AppMain.Admin.frmUsersIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmStoreIndex":
                    // frmStoreIndex._Kind is set by the store and item-group entries.
                    // frmItemAttributeIndex._Kind is set by the unit, size, color and
                    // classification entries. Each case sets the value just before its call
                    // because the member is shared by type, not by instance.
                    AccountsProj.Store.frmStoreIndex._Kind = Data.VO.Store.StoreVO.Kinds.Store;
                    ShowFormIndex<AccountsProj.Store.frmStoreIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmItemUnitIndex":
                    AccountsProj.Store.frmItemAttributeIndex._Kind = Data.VO.Store.ItemAttributeVO.Kinds.Unit;
                    ShowFormIndex<AccountsProj.Store.frmItemAttributeIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmItemSizeIndex":
                    AccountsProj.Store.frmItemAttributeIndex._Kind = Data.VO.Store.ItemAttributeVO.Kinds.Size;
                    ShowFormIndex<AccountsProj.Store.frmItemAttributeIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmItemColorIndex":
                    AccountsProj.Store.frmItemAttributeIndex._Kind = Data.VO.Store.ItemAttributeVO.Kinds.Color;
                    ShowFormIndex<AccountsProj.Store.frmItemAttributeIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmItemGroup":
                    AccountsProj.Store.frmStoreIndex._Kind = Data.VO.Store.StoreVO.Kinds.Group;
                    ShowFormIndex<AccountsProj.Store.frmStoreIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmItemClassification":
                    AccountsProj.Store.frmItemAttributeIndex._Kind = Data.VO.Store.ItemAttributeVO.Kinds.Classification;
                    ShowFormIndex<AccountsProj.Store.frmItemAttributeIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmInvoicePurchase":
                    // The fixed invoice entries below pass only an InvoiceVO kind and no property
                    // record, unlike the property-driven frmInvoice case.
                    new AccountsProj.Store.frmInvoice().InvoiceShow(Data.VO.Store.InvoiceVO.Kinds.Purchase);
                    break;
                case "frmInvoiceSale":
                    new AccountsProj.Store.frmInvoice().InvoiceShow(Data.VO.Store.InvoiceVO.Kinds.Sales);
                    break;
                case "frmPointOfSale":
                    // GetBy is called with propertyId as given, even when it is Guid.Empty. Its
                    // result goes straight to frmPointOfSale.ShowForm.
                    var propPOS = new Data.DAO.Store.InvoicePropertiesDAO().GetBy(propertyId);
                    new AccountsProj.PointOfSale.frmPointOfSale().ShowForm(propPOS);
                    break;
                case "frmInvoice":
                    // The invoice kind is read from the property record itself, so one menu entry
                    // per property can open any invoice kind. propInvoice is dereferenced here, so
                    // GetBy has to return a record for this id.
                    var propInvoice = new Data.DAO.Store.InvoicePropertiesDAO().GetBy(propertyId);
                    new AccountsProj.Store.frmInvoice().InvoiceShow(propInvoice.InvoiceKind, propInvoice);
                    break;
                case "frmFloorPlan":
                    // The floor plan is the only form handed to ShowFormFullScreen.
                    ShowFormFullScreen(new AccountsProj.Orders.frmFloorPlan());
                    break;

                case "frmReturnSale":
                    new AccountsProj.Store.frmInvoice().InvoiceShow(Data.VO.Store.InvoiceVO.Kinds.SalesReturn);
                    break;
                case "frmReturnPurchase":
                    new AccountsProj.Store.frmInvoice().InvoiceShow(Data.VO.Store.InvoiceVO.Kinds.PurchaseReturn);
                    break;
                case "frmDeliveryNote":
                    new AccountsProj.Store.frmInvoice().InvoiceShow(Data.VO.Store.InvoiceVO.Kinds.DeliveryNotes);
                    break;
                case "frmGoodsReceiptNote":
                    new AccountsProj.Store.frmInvoice().InvoiceShow(Data.VO.Store.InvoiceVO.Kinds.GoodsReceiptNote);
                    break;
                case "ItemOpeningBalance":
                    new AccountsProj.Store.frmInvoice().InvoiceShow(Data.VO.Store.InvoiceVO.Kinds.ItemOpeningBalance);
                    break;

                case "frmInvoicePropertyIndex":
                    ShowFormIndex<AccountsProj.Store.frmInvoicePropertyIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmInvoiceIndex":
                    ShowReportIndex<AccountsProj.Store.frmInvoiceIndex>();
                    break;
                case "frmOrderPropertyIndex":
                    ShowFormIndex<AccountsProj.Orders.frmOrderPropertyIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmOrderIndex":
                    ShowReportIndex<AccountsProj.Orders.frmOrderIndex>();
                    break;
                case "frmOrder":
                    // IsTouchScreen on the fetched order property decides which order form opens.
                    // The touch form also gets false as a second argument. The record is read
                    // directly, so propertyId has to name an existing order property.
                    var propOrder = new Data.DAO.Store.OrderPropertiesDAO().GetById(propertyId);
                    if (propOrder.IsTouchScreen)
                    {
                        new AccountsProj.Orders.frmOrderTouch().OrderShow(propOrder,false);
                    }
                    else
                    {
                        new AccountsProj.Orders.frmOrder().OrderShow(property: propOrder);
                    }
                    break;
                case "frmCashUp":
                    // The cash-up property is fetched by id and passed to CashUpShow with no
                    // fallback when the id is empty.
                    Data.VO.Accounts.Cashup.CashUpPropertyVO proCashUp = new Data.DAO.Accounts.Cashup.CashUpPropertyDAO().GetById(propertyId);
                    var frmCashUp = new AccountsProj.PointOfSale.frmCashUp();
                    frmCashUp.CashUpShow(proCashUp);
                    break;
                case "frmChequesIndex":
                    ShowReportIndex<AccountsProj.Accounts.cheques.frmChequesIndex>();
                    break;
                case "frmBankIndex":
                    ShowFormIndex<AccountsProj.Accounts.cheques.frmBankIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmTaxIndex":
                    ShowFormIndex<AccountsProj.Accounts.taxs.frmTaxIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmEmpoyeeIndex":
                    ShowReportIndex<HRApp.frmEmpoyeeIndex>();
                    break;
                case "ID_WINDOW_NEW":
                    // ID_WINDOW_NEW and ID_FILE_OPEN map to frmStoreTest and frmOpeningBalance
                    // through the generic ShowForm<T>.
                    ShowForm<AccountsProj.Store.frmStoreTest>();
                    break;
                case "ID_FILE_OPEN":
                    ShowForm<AccountsProj.Accounts.frmOpeningBalance>();
                    break;
                case "frmFixedAssetIndex":
                    ShowReportIndex<FixedAssetApp.frmFixedAssetIndex>();
                    break;
                case "frmAmortizationIndex":
                    ShowReportIndex<frmAmortizationIndex>();
                    break;
                case "frmAmortizationDepreciationCalc":
                    ShowReportIndex<frmAmortizationDepreciationCalc>();
                    break;
                case "frmRealEstateList":
                    ShowFormIndex<frmRealEstateList>(mainForm.Height, mainForm.Top);
                    break;
                case "frmAccountsListView":
                    ShowFormIndex<AccountsProj.Accounts.frmAccountsListView>(mainForm.Height, mainForm.Top);
                    break;
                case "frmAccountIndex":
                    ShowForm<AccountsProj.Accounts.frmAccountIndex>();
                    break;
                case "frmBalanceSheet":
                    // BalanceShetShow takes an int selector: 0 for this balance sheet entry and 1
                    // for the income-statement entry of the same form.
                    new AccountsProj.Accounts.Reports.frmBalanceSheet().BalanceShetShow(0);
                    break;
                case "frmBalanceSheet_IncomeStatement":
                    new AccountsProj.Accounts.Reports.frmBalanceSheet().BalanceShetShow(1);
                    break;
                case "frmItemIndex":
                    ShowFormIndex<AccountsProj.Store.frmItemIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmItemMovement":
                case "frmItemInventory":
                    // frmItemMovement and frmItemInventory share this body and open the same
                    // report type.
                    ShowReportIndex<AccountsProj.Store.frmItemMovement>();
                    break;
                case "OnDisconnected":
                    ((frmDashBoard)AppHelper.GetDashBoardForm()).OnDisconnected();
                    // No form is opened here. The object from AppHelper.GetDashBoardForm is cast
                    // explicitly, so it must be a frmDashBoard or the cast throws
                    // InvalidCastException. The dashboard's OnDisconnected is then called.
                    break;
                case "frmVoucherPropertyIndex":
                    ShowForm<AccountsProj.Accounts.frmVoucherPropertyIndex>();
                    break;
                case "frmUserTracker":
                    ShowForm<frmUserTracker>();
                    break;

                case "frmContractCancel":
                    ShowFormDialog<frmContractCancel>();
                    break;

                case "frmVoucher":
                    // Uses the same Receipt kind as frmReceiveVoucher, but with Guid.Empty as the
                    // record id and a voucher property looked up from propertyId.
                    new AccountsProj.Accounts.frmVoucher().VoucherShowDialog(Data.VO.Accounts.VoucherVO.VoucherKinds.Receipt, Guid.Empty, new Data.DAO.Accounts.VoucherPropertiesDAO().GetBy(propertyId));
                    break;
                case "frmReceiveVoucher":
                    // The receive and payment entries pass only the voucher kind, so no property
                    // record is looked up for them.
                    new AccountsProj.Accounts.frmVoucher().VoucherShowDialog(Data.VO.Accounts.VoucherVO.VoucherKinds.Receipt);
                    break;
                case "frmPaymentVoucher":
                    new AccountsProj.Accounts.frmVoucher().VoucherShowDialog(Data.VO.Accounts.VoucherVO.VoucherKinds.Payment);
                    break;

                case "frmTemplateIndex":
                    ShowFormIndex<AppServer.BaseForm.frmTemplateIndex>(mainForm.Height, mainForm.Top);
                    break;
                case "frmRecycleBin":
                    ShowFormIndex<frmRecycleBin>(mainForm.Height, mainForm.Top);
                    break;

                case "frmCashUpProperties":
                    ShowFormIndex<AccountsProj.PointOfSale.frmCashUpProperties>(mainForm.Height, mainForm.Top);
                    break;
                case "frmCashUpIndex":
                    ShowReportIndex<AccountsProj.PointOfSale.frmCashUpIndex>();
                    break;

                case "frmVoucherFollowupReport":
                    ShowReportIndex<AccountsProj.Accounts.frmVoucherFollowupReport>();
                    break;
                case "frmUserTypeAuthentication":
                    ShowFormIndex<frmUserTypeAuthentication>(mainForm.Height, mainForm.Top);
                    break;

                case "frmMaintenanceContractProperties":
                    ShowFormIndex<frmMaintenanceContractProperties>(0, 0);
                    break;

                case "frmMaintenanceContract":
                    // The three maintenance document forms get Guid.Empty as the record id and
                    // propertyId as the property key. The request form names its arguments
                    // explicitly, including a null proMaintenanceRequest.
                    new MaintenanceApp.MaintenanceContract.frmMaintenanceContract().ShowForm(Guid.Empty, null, propertyId);
                    break;
                case "frmMaintenanceRequest":
                    new MaintenanceApp.MaintenanceRequest.frmMaintenanceRequest().ShowForm(Guid.Empty, proMaintenanceRequest: null, fkMaintenanceRequestPropertyID: propertyId);
                    break;
                case "frmMaintenanceJob":
                    new MaintenanceApp.MaintenanceJob.frmMaintenanceJob().ShowForm(Guid.Empty, null, propertyId);
                    break;
                case "frmMaintenanceContractList":
                    ShowReportIndex<frmMaintenanceContractList>();
                    break;

                case "frmMaintenanceRequestProperties":
                    ShowFormIndex<MaintenanceApp.MaintenanceRequest.frmMaintenanceRequestProperties>(0, 0);
                    break;

                case "frmMaintenanceRequestList":
                    ShowReportIndex<frmMaintenanceRequestList>();
                    break;

                case "frmAssetsDepreciationCalc":
                    ShowReportIndex<FixedAssetApp.Depreciation.frmAssetsDepreciationCalc>();
                    break;

                case "frmMaintenancekind":
                    // One frmMaintenanceModuleIndex class backs the kind, element, part, model and
                    // defective entries. Only the ModuleTypes value passed to ShowIndex changes.
                    new MaintenanceApp.MaintenanceModules.frmMaintenanceModuleIndex().ShowIndex(Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceType);
                    break;
                case "frmMaintenanceElement":
                    new MaintenanceApp.MaintenanceModules.frmMaintenanceModuleIndex().ShowIndex(Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceElement);
                    break;
                case "frmMaintenancePart":
                    new MaintenanceApp.MaintenanceModules.frmMaintenanceModuleIndex().ShowIndex(Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenancePart);
                    break;
                case "frmMaintenanceModel":
                    new MaintenanceApp.MaintenanceModules.frmMaintenanceModuleIndex().ShowIndex(Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceModel);
                    break;
                case "frmMaintenanceDefective":
                    new MaintenanceApp.MaintenanceModules.frmMaintenanceModuleIndex().ShowIndex(Data.VO.Maintenance.MaintenanceModuleVO.ModuleTypes.MaintenanceDefective);
                    break;

                case "frmMaintenanceJobProperties":
                    ShowFormIndex<frmMaintenanceJobProperties>(0, 0);
                    break;

                case "frmMaintenanceJobs":
                    ShowReportIndex<MaintenanceApp.MaintenanceJob.frmMaintenanceJobs>();
                    break;

                case "frmMaintenanceStages":
                    ShowFormIndex<frmMaintenanceStages>(0, 0);
                    break;

                default:
                    // Names not listed above land here. The whole branch sits in a try whose catch
                    // discards every exception, so a failed report run or launch ends with no
                    // message.
                    try
                    {
                        var ReportID = Guid.Empty;

                        // Guid.TryParse accepts the usual GUID text forms, such as 32 hex digits
                        // in 8-4-4-4-12 groups with hyphens. A name that parses is treated as a
                        // report id and run through ReportEngine.Invoke.
                        if (Guid.TryParse(formName, out ReportID))
                        {
                            new AppServer.ReportEngine.ReportEngine().Invoke(ReportID);
                        }
                        else
                        {
                            // Null or empty names and the two bar item names are ignored. This
                            // break exits the switch from inside the try.
                            if (string.IsNullOrEmpty(formName) || formName == "barbtnDisconect" || formName.Equals("barMdiChildrenListItem1"))
                            {
                                break;
                            }
                            // Any other name goes to Process.Start(string), which tries to start
                            // it as a program or file. A name that cannot be started throws, and
                            // the catch below absorbs it.
                            Process.Start(formName);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    break;
            }
        }
    }
}
