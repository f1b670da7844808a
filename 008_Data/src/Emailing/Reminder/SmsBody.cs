/*
 * Builds short SMS reminder texts for invoices, leases, orders, vouchers, customers or suppliers,
 * employees and documents. Each method writes one comma-separated line into the ref string
 * argument. The line starts with the trigger kind's name, lists key fields of the record and ends
 * with the database name of Data.Connection.CurrentConnection. The methods keep no state of their
 * own and are reached through the shared Instance.
 */
using Data.VO.Accounts;
using Data.VO.Commons.Reminder;
using Data.VO.HR;
using Data.VO.HR.HRCommon;
using Data.VO.RealEstate;
using Data.VO.Store;
using System;

namespace Data.Emailing.Reminder
{
    public class SmsBody
    {
        private static volatile SmsBody instance;
        /// <summary>
        /// Creates the object on first read and returns that same object on later reads; assigning
        /// to Instance has no effect.
        /// </summary>
        public static SmsBody Instance
        {
            get
            {
                if (instance == null)
                    if (instance == null)
                        instance = new SmsBody();

                return instance;
            }

            set
            {

            }
        }
        /// <summary>
        /// Amounts go through decimal.Round to two places, so an InvoiceTotalNet of 1234.567 prints
        /// as 1234.57. Dates use ToShortDateString, so their layout follows the current culture.
        /// </summary>
        public void GetInvoiceSmsBody(InvoiceVO invoice, ReminderVO.TriggerKinds triggerKind, ref String smsBodyContent)
        {

            smsBodyContent = string.Format("{0} invoice {1} code {2},data {3}," +
                "total {4},For:{5},Com {6}", triggerKind.ToString(), invoice.Kind, invoice.Code, invoice.InvoiceDate.ToShortDateString(),
                decimal.Round(invoice.InvoiceTotalNet, 2), invoice.ClientName,Data.Connection.CurrentConnection.DataBaseName);
        }
        public void GetLeaseSmsBody(LeaseVO lease, ReminderVO.TriggerKinds triggerKind, ref String smsBodyContent)
        {
            // The unit and its real estate are read with ?., so a lease with no unit yields empty
            // text in those two slots. Tenant is dereferenced directly and must not be null.
            smsBodyContent = string.Format("{0} contract code {1},From {2},To {3}," +
                "For:{4},total {5} For {6},{7}, Com {8}", triggerKind.ToString(),
                 lease.Code, lease.StartDate.ToShortDateString(), lease.EndDate.ToShortDateString(),
                lease.Tenant.Name, decimal.Round(lease.RentalValue,2),lease.RealEstateUnit?.RealEstate?.Name, lease.RealEstateUnit?.Name,
                Data.Connection.CurrentConnection.DataBaseName);
        }
        public void GetOrderSmsBody(OrderVO order, ReminderVO.TriggerKinds triggerKind, ref String smsBodyContent)
        {
            smsBodyContent = string.Format("{0} order {1} code {2},data{3}," +
                "total {4},For:{5}, Com {6}",
                 triggerKind.ToString(), order.OrderType,order.Code, order.OrderDate.ToShortDateString(), decimal.Round(order.OrderTotalNet, 2),
                 order.ClientName, Data.Connection.CurrentConnection.DataBaseName);
        }
        /// <summary>
        /// Only the two receipt kinds and EntryVoucher are handled. Any other VoucherKind leaves
        /// smsBodyContent exactly as the caller passed it in.
        /// </summary>
        public void GetVoucherSmsBody(VoucherVO voucher, ReminderVO.TriggerKinds triggerKind, ref String smsBodyContent)
        {
            switch (voucher.VoucherKind)
            {
                case VoucherVO.VoucherKinds.AccountReceipt:
                case VoucherVO.VoucherKinds.Receipt:
                    // Receipts print both VoucherKind and VoucherType, so the text shows which
                    // receipt variant triggered the reminder.
                    smsBodyContent = string.Format("{0} {1},{2},code {3},data {4}," +
                   "total {5}, Com {6}",
                   triggerKind.ToString(), voucher.VoucherKind,
                   voucher.VoucherType, voucher.Code,
                    voucher.VoucherDate.ToShortDateString(), decimal.Round(voucher.LocalTotal, 2),
                    Data.Connection.CurrentConnection.DataBaseName);
                    break;
                case VoucherVO.VoucherKinds.EntryVoucher:
                    // Entry vouchers use the fixed label JV instead of printing the kind and type.
                    smsBodyContent = string.Format("{0} JV code {1},data {2}," +
                   "total {3}, Com {4}",
                    triggerKind.ToString(), voucher.Code,
                    voucher.VoucherDate.ToShortDateString(), decimal.Round(voucher.LocalTotal, 2),
                    Data.Connection.CurrentConnection.DataBaseName);
                    break;
            }
        }
        internal void GetCustomerSupplierSmsBody(CustomerSupplierVO customerSupplier, ReminderVO.TriggerKinds triggerKind, ref String smsBodyContent)
        {
            // Customers and suppliers carry no date or amount, so only the code and name are
            // included.
            smsBodyContent = string.Format("{0},code {1},For:{2},Com {3}", triggerKind.ToString(), customerSupplier.Code,
                customerSupplier.Name, Data.Connection.CurrentConnection.DataBaseName);
        }
        internal void GetEmployeeSupplierSmsBody(EmployeeVO employee, ReminderVO.TriggerKinds triggerKind, ref String smsBodyContent)
        {
            smsBodyContent = string.Format("{0},code {1},For:{2},Com {3}", triggerKind.ToString(), employee.Code,
                employee.Name, Data.Connection.CurrentConnection.DataBaseName);
        }
        internal void GetDocumentSmsBody(DocumentVO document, ReminderVO.TriggerKinds triggerKind, ref String smsBodyContent)
        {
            // Employee is read with ?., so a document with no employee gets an empty For: field
            // rather than failing.
            smsBodyContent = string.Format("{0} document {1},code {2},expiry {3},For:{4},Com {5}", triggerKind.ToString(), document.Name,
                document.Code, document.ExpiryDate.ToShortDateString(), document.Employee?.Name, Data.Connection.CurrentConnection.DataBaseName);
        }
    }
}
