/*
 * Builds an e-invoice bill object from an InvoiceTemplate, passes it to
 * SaudiElectronicBillController.calldeveloperportalcompliance and returns that call's result.
 * Header fields supply the bill's credentials, identity, tax totals and both parties. Each detail
 * row then becomes a numbered invoice line. Any exception while building or sending is caught, and
 * its text is returned instead of a result.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.CompilerServices;
using System.Net.Http;
using System.Security.Cryptography;
using Zatca.EInvoice.SDK;
using Zatca.EInvoice.SDK.Contracts;
using Zatca.EInvoice.SDK.Contracts.Models;
using Zatca.EInvoice.SDK.Contracts.Outputs;
using Zatca.Entity;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Dynamic;
namespace Zatca
{
    public class GeneralCreateXmlAndSend
    {
        /// <summary>
        /// Returns null for a null template, otherwise the controller's result or an error string.
        /// </summary>
        public static object CreateXmlInvoiceAndSend(InvoiceTemplate sender)
        {
            if (sender == null)
            {
                return null;
            }
            object response;
            try
            {
                List<InvoiceTaxSubtotal> invoiceTaxSubtotal;
                MainBillObject mainBillObject = new MainBillObject(sender.Code, sender.InvoiceType, sender.TransactionType, sender.LastInvoicePIH, "46531");
                mainBillObject.CertificateContent = sender.CertificateContent;
                mainBillObject.PrivateKeyContent = sender.PrivateKey;
                // An empty link leaves ZatcaUrl unset; a malformed one throws and is returned as
                // error text.
                if (!string.IsNullOrEmpty(sender.ZatcaLink))
                {
                    mainBillObject.ZatcaUrl = new Uri(sender.ZatcaLink);
                }
                mainBillObject.BinarySecurityToken = sender.binarySecurityToken;
                mainBillObject.Secret = sender.secret;
                // A new random UUID is made on every call, so resending the same template yields a
                // different identifier.
                mainBillObject.UUid = Guid.NewGuid().ToString();
                // Net total is treated as tax-inclusive: InvoiceTotalNet 115 with InvoiceTaxTotal
                // 15 gives a taxable amount of 100.
                mainBillObject.TaxTotal = new InvoiceTaxTotal(sender.InvoiceTaxTotal, sender.InvoiceTotalNet - sender.InvoiceTaxTotal, 0, 0);
                // Positive tax gives rate 15 and category "S" with empty exemption fields. Zero or
                // negative tax gives rate 0, category "Z" and the exemption code and reason.
                invoiceTaxSubtotal = new List<InvoiceTaxSubtotal> { new InvoiceTaxSubtotal(sender.InvoiceTaxTotal, sender.InvoiceTotalNet - sender.InvoiceTaxTotal, (sender.InvoiceTaxTotal > 0 ? 15 : 0), (sender.InvoiceTaxTotal > 0 ? "S" : "Z"), (sender.InvoiceTaxTotal > 0 ? "" : "VATEX-SA-HEA"), (sender.InvoiceTaxTotal > 0 ? "" : "Private healthcare to citizen")) };
                mainBillObject.TaxTotal.TaxSubtotal = invoiceTaxSubtotal;
                mainBillObject.Customer = new Supplier("CRN", sender.CustomerCode, sender.CustomerAddress, sender.CustomerBuildingNo, sender.CustomerCity, sender.CustomerVAT_Id, sender.custName, sender.CustomerPostalCode, "2223", sender.CustomerCity);
                // The supplier's VAT number fills both the identifier and VAT positions, whereas
                // the customer uses CustomerCode as identifier.
                mainBillObject.Supplier = new Supplier("CRN", sender.SupplierVat_no, sender.SupplierAddress, sender.SupplierBuildingNo, sender.SupplierCity, sender.SupplierVat_no, sender.SupplierName, sender.SupplierPostalCode, "2223", sender.SupplierCity);
                // Line numbers start at 1 and follow the list order.
                int lineNumber = 1;
                mainBillObject.InvoiceLines = new List<InvoiceLineData>();
                // An empty list sends no lines; a null list throws and returns error text.
                foreach (InvoiceD invoiceD in sender.customClassList)
                {
                    // Quantity is reported as given, and the line amount uses the same
                    // quantity times price; any field that fails to parse throws and
                    // aborts the whole invoice.
                    mainBillObject.InvoiceLines.Add(new InvoiceLineData(lineNumber.ToString(), decimal.Parse(invoiceD.Quantity), decimal.Parse(invoiceD.ItemPrice) * decimal.Parse(invoiceD.Quantity), decimal.Parse(invoiceD.TaxAmount), decimal.Parse(invoiceD.TotalNet), invoiceD.ItemName, decimal.Parse(invoiceD.ItemPrice), decimal.Parse(invoiceD.PercentageTax), invoiceD.TaxCategory, decimal.Parse(invoiceD.DiscountedMoney)));
                    lineNumber++;
                }
                response = SaudiElectronicBillController.calldeveloperportalcompliance(mainBillObject);
            }
            catch (Exception ex)
            {
                // The full exception text replaces the response, so callers must tell this string
                // apart from a controller result.
                response =  ex.ToString();
            }
            return response;
        }
    }
}
