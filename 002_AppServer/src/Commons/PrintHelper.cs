/*
 * Turns a DevExpress report into outgoing mail or saved PDF files, and loads report layouts into
 * bytes. ExportToMail gathers recipients from the report's data rows, the report's receiver users
 * and its free-text address. It exports the report to a PDF attachment and passes the message to
 * EmailHelper. SignAndAttachePDFToObject chooses a file name from the printed entity when it has a
 * signature, and saveSignedPD writes the PDF under the current user's files folder.
 * report_LoadAndConvertToBinary fills each server-stored ReportVO with the serialised layout of
 * its report file.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;


using DevExpress.XtraPrinting;
using Data.VO.Commons;
using Data.VO.Accounts;
using Data;
using Data.VO.Store;
using Data.VO.HR;
using Data.VO.HR.Salary;
using Data.VO.RealEstate;
using Data.Emailing;
using Data.VO.HR.Vacation;
using Data.VO.HR.HRCommon;
using System.IO;
using AppServer.AppCode;
using Business.Store;
using System.Linq;

namespace AppServer.Commons
{
    public class PrintHelper
    {
        /// <summary>
        /// Builds a comma-separated recipient list in a fixed order: customer or supplier, then
        /// employee, then receiver users, then EmailTo. A report with no recipients sends nothing.
        /// </summary>
        public static void ExportToMail(ref DevExpress.XtraReports.UI.XtraReport newReport,ReportVO focusedReport)
        {

                // Every failure below, including a missing first row or a missing contact, is
                // shown as a message and not rethrown, so the caller carries on after printing.
                try
                {

                    StringBuilder sb = new StringBuilder();
                    if (focusedReport==null)
                        return;

                    // The customer comes from the first row only, chosen by the runtime list type
                    // of the data source: invoice items, order items, vouchers or leases. An empty
                    // list throws here and ends up in the catch.
                    if (focusedReport.SendToCustomerSupplier)
                    {
                        CustomerSupplierVO customer = new CustomerSupplierVO();

                        if (newReport.DataSource is IList<InvoiceItemVO>)
                            customer = (newReport.DataSource as IList<InvoiceItemVO>)[0].Invoice.CustomerSupplier;
                        else if (newReport.DataSource is IList<OrderItemVO>)
                            customer = (newReport.DataSource as IList<OrderItemVO>)[0].OrderParent.CustomerSupplier;
                        else if (newReport.DataSource is IList<VoucherItemVO>)
                            customer = (newReport.DataSource as IList<VoucherItemVO>)[0].CustomerSupplier;
                        else if (newReport.DataSource is IList<LeaseVO>)
                            customer = (newReport.DataSource as IList<LeaseVO>)[0].Tenant;
                        if (!string.IsNullOrEmpty(customer.Email))
                            sb.Append(customer.Email + ",");
                    }

                    if (focusedReport.SendToEmployee)
                    {
                        EmployeeVO employee = new EmployeeVO();
                        // The employee address is used only when the data source is a single
                        // EmployeeVO, not a list.
                        if (newReport.DataSource is EmployeeVO)
                            employee = newReport.DataSource as EmployeeVO;
                        if (!string.IsNullOrEmpty(employee.Contact.Email))
                            sb.Append(employee.Contact.Email + ",");
                    }

                    // Receivers with no linked user are skipped; each linked user's address is
                    // added with a trailing comma.
                    foreach (var receiver in focusedReport.ReportReceivers)
                        if (receiver.UserReceiver != null)
                            sb.Append(receiver.UserReceiver.Email + ",");

                    // EmailTo is appended last without a comma, so it may itself hold several
                    // comma-separated addresses.
                    if (!string.IsNullOrEmpty(focusedReport.EmailTo))
                        sb.Append(focusedReport.EmailTo);

                    var strmails = sb.ToString();
                    // Only a single trailing comma is trimmed. For example, a customer address
                    // plus one receiver with an empty EmailTo gives "a,b,", which becomes "a,b".
                    if (strmails.EndsWith(","))
                        strmails = strmails.Remove(strmails.Length - 1);
                    // A report with no recipient is printed only, with no mail and no message.
                    if (strmails.Length == 0)
                        return;

                    // DevExpress builds the message from the report, with the fixed sender, the
                    // joined recipients and the report name as the subject.
                    MailMessage msg = newReport.ExportToMail("reports@mailer.example", strmails, focusedReport.Name);

                    var memoryStream = new System.IO.MemoryStream();
                    newReport.ExportToPdf(memoryStream);
                    // The stream is rewound after the PDF is written; otherwise the attachment
                    // would read from the end and come out empty.
                    memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                    System.Net.Mail.Attachment attachment = new System.Net.Mail.Attachment(memoryStream,focusedReport.Name+".pdf", "application/pdf");
                    msg.Attachments.Add(attachment);

                    EmailHelper.EmailReport(msg);

                }
                catch (Exception ex)
                {
                    AppHelper.ShowMessage(ex.Message);
                }

        }
        /// <summary>
        /// Saves a signed PDF of the report for one of seven HR and salary entity types, or for an
        /// invoice item list. Each type names the file from its Code, a kind or name, and a date.
        /// </summary>
        public static void SignAndAttachePDFToObject(object entity, DevExpress.XtraReports.UI.XtraReport report, bool trigerSignature = false)
        {
            // A list is not an AppBaseEntity, so for invoice item lists item is null and none of
            // the type branches match. Only the list check further down handles them.
            AppBaseEntity item = entity as AppBaseEntity;
            if (item is SalaryOnceOffVO)
            {
                SalaryOnceOffVO onceOff = item as SalaryOnceOffVO;
                // A document counts as signed when the HasSignature flag is set or a Signature
                // object is present.
                if (onceOff.SignatureBase.HasSignature || onceOff.SignatureBase.Signature != null)
                {
                    // The day, month and year are joined without separators or padding, so day 1
                    // of month 12 and day 11 of month 2 both give "112" followed by the year.
                    var fileName = string.Format("{0}{1}_{2}{3}{4}", onceOff.Code, onceOff.Kind, onceOff.OnceOffDate.Day, onceOff.OnceOffDate.Month, onceOff.OnceOffDate.Year);
                    saveSignedPD(report, fileName);
                }
            }
            else if (item is EmployeeVO)
            {
                EmployeeVO employee = item as EmployeeVO;
                if (employee.SignatureBase.HasSignature || employee.SignatureBase.Signature != null)
                {
                    var fileName = string.Format("{0}{1}_{2}{3}{4}", employee.Code, employee.Name, employee.DateOfBirth.Day, employee.DateOfBirth.Month, employee.DateOfBirth.Year);
                    saveSignedPD(report, fileName);
                }
            }
            else if (item is ReturnVacationVO)
            {
                ReturnVacationVO returnVacation = item as ReturnVacationVO;
                if (returnVacation.SignatureBase.HasSignature || returnVacation.SignatureBase.Signature != null)
                {
                    var fileName = string.Format("{0}{1}_{2}{3}{4}", returnVacation.Code, returnVacation.Employee.Name, returnVacation.ReturnDate.Day, returnVacation.ReturnDate.Month, returnVacation.ReturnDate.Year);
                    saveSignedPD(report, fileName);
                }
            }
            else if (item is VacationOrderVO)
            {
                VacationOrderVO vacationOrder = item as VacationOrderVO;
                if (vacationOrder.SignatureBase.HasSignature || vacationOrder.SignatureBase.Signature != null)
                {
                    var fileName = string.Format("{0}{1}_{2}{3}{4}", vacationOrder.Code, vacationOrder.Employee.Name, vacationOrder.OrderDate.Day, vacationOrder.OrderDate.Month, vacationOrder.OrderDate.Year);
                    saveSignedPD(report, fileName);
                }
            }
            else if (item is VacationRequestVO)
            {
                VacationRequestVO vacationRequest = item as VacationRequestVO;
                if (vacationRequest.SignatureBase.HasSignature || vacationRequest.SignatureBase.Signature != null)
                {
                    var fileName = string.Format("{0}{1}_{2}{3}{4}", vacationRequest.Code, vacationRequest.Employee.Name, vacationRequest.FromDate.Day, vacationRequest.FromDate.Month, vacationRequest.FromDate.Year);
                    saveSignedPD(report, fileName);
                }
            }
            else if (item is EmployeeServiceEndVO)
            {
                EmployeeServiceEndVO employeeServiceEnd = item as EmployeeServiceEndVO;
                if (employeeServiceEnd.SignatureBase.HasSignature || employeeServiceEnd.SignatureBase.Signature != null)
                {
                    var fileName = string.Format("{0}{1}_{2}{3}{4}", employeeServiceEnd.Code, employeeServiceEnd.Employee.Name, employeeServiceEnd.SubmissionDate.Day, employeeServiceEnd.SubmissionDate.Month, employeeServiceEnd.SubmissionDate.Year);
                    saveSignedPD(report, fileName);
                }
            }

            else if (item is SalaryElementVO)
            {
                SalaryElementVO salaryElement = item as SalaryElementVO;
                if (salaryElement.SignatureBase.HasSignature || salaryElement.SignatureBase.Signature != null)
                {
                    var fileName = string.Format("{0}{1}_{2}{3}{4}", salaryElement.Code, salaryElement.Employee.Name, salaryElement.ElementDate.Day, salaryElement.ElementDate.Month, salaryElement.ElementDate.Year);
                    saveSignedPD(report, fileName);
                }
            }


            // Invoice item lists are checked separately from the entity types above.
            var invoiceItems = entity as IList<InvoiceItemVO>;
            if (invoiceItems != null)
            {
                InvoiceItemVO invoice = null;
                // With trigerSignature set, the first item whose invoice holds a Signature object
                // is picked; otherwise the first item whose invoice has the HasSignature flag is
                // picked. If none match, the method returns silently.
                if (trigerSignature)
                    invoice = invoiceItems.FirstOrDefault(o => o.Invoice.Signature != null);
                else
                    invoice = invoiceItems.FirstOrDefault(o => o.Invoice.HasSignature);

                if (invoice == null)
                    return;

                var fileName = new InvoiceBE().getFileNameForAttachment(invoice.Invoice);
                // A flagged invoice whose Signature object is still null only produces a message,
                // and no file is written.
                if (invoice.Invoice.Signature != null)
                {
                    saveSignedPD(report, fileName);
                }
                else
                    AppHelper.ShowMessage("No Signature was found");
            }
        }

        /// <summary>
        /// Writes the report as a PDF to the current user's FilesPath joined with a backslash and
        /// the given name, then tells the user where it went. An empty FilesPath writes nothing and
        /// shows nothing.
        /// </summary>
        private static void saveSignedPD(DevExpress.XtraReports.UI.XtraReport report,string fileName)
        {
            if (!string.IsNullOrEmpty(AppHelper.CurrentUser.FilesPath))
            {
                report.ExportToPdf(AppHelper.CurrentUser.FilesPath + "\\" + fileName);
                AppHelper.ShowMessage("signed document has been saved into " + AppHelper.CurrentUser.FilesPath + "\\" + fileName);
            }
        }

        /// <summary>
        /// Produces the code, then the run-together date digits, kind, type, payment status and
        /// current user's name, separated by underscores and ending in ".pdf".
        /// </summary>
        public static string getFileNameForAttachment(InvoiceVO invoice)
        {
            return string.Format("{0}_{1}{2}{3}_{4}_{5}_{6}_{7}.pdf",
                    invoice.Code, invoice.InvoiceDate.Day, invoice.InvoiceDate.Month, invoice.InvoiceDate.Year,
                    invoice.Kind, invoice.Type, invoice.PaymentStatus, AppHelper.CurrentUser.Name);
        }


        /// <summary>
        /// Only items marked SaveReportServer get ReportFile filled; the others keep whatever they
        /// had. A missing report file leaves ReportFile set to null.
        /// </summary>
        public static void report_LoadAndConvertToBinary(ref IList<ReportVO> list)
        {
            foreach (var item in list)
            {
                if (!item.SaveReportServer)
                {
                    continue;
                }
                    item.ReportFile = LoadAndConvertToBinary(item.ReportPath);
            }
        }

        public static byte[] LoadAndConvertToBinary(string reportFilePath)
        {
            if (System.IO.File.Exists(reportFilePath))
            {
                // The report is loaded from its layout file and its layout is serialised back to
                // bytes, so the result is a layout, not rendered output.
                DevExpress.XtraReports.UI.XtraReport  report = DevExpress.XtraReports.UI.XtraReport.FromFile(reportFilePath, true);
                using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                {
                    report.SaveLayout(stream);
                    return  stream.ToArray();
                    
                }
            }
            else
            {
                // A missing file is reported only on the console, and null is returned for the
                // caller to handle.
                Console.WriteLine("Report file not found.");
                return null;
            }
        }
    }
}
