// Stand-in for the ZATCA e-invoice SDK's request generator (Zatca.EInvoice.SDK): builds the body of a
// reporting or clearance request from the (signed) invoice XML: its hash, its UUID and the XML in
// Base64. Sending it is the caller's business.
using System;
using System.Text;
using System.Xml;
using Zatca.EInvoice.SDK.Contracts;
using Zatca.EInvoice.SDK.Contracts.Models;
using Zatca.EInvoice.SDK.Contracts.Outputs;

namespace Zatca.EInvoice.SDK
{
    public class RequestGenerator : IRequestGenerator
    {
        public RequestResult GenerateRequest(XmlDocument eInvoice)
        {
            var result = new RequestResult();
            try
            {
                XmlNamespaceManager ns = UblNames.Manager(eInvoice);
                string uuid = eInvoice.SelectSingleNode("/*/cbc:UUID", ns)?.InnerText;
                if (string.IsNullOrEmpty(uuid))
                    throw new ArgumentException("The invoice has no cbc:UUID.");

                result.InvoiceRequest = new InvoiceRequest
                {
                    Uuid = uuid,
                    InvoiceHash = Convert.ToBase64String(EInvoiceHashGenerator.ComputeHash(eInvoice)),
                    Invoice = Convert.ToBase64String(Encoding.UTF8.GetBytes(eInvoice.OuterXml))
                };
                result.IsValid = true;
            }
            catch (Exception ex)
            {
                result.IsValid = false;
                result.ErrorMessages.Add(ex.Message);
            }
            return result;
        }
    }
}
