// Stand-in for the contracts of the Saudi tax authority's (ZATCA) e-invoice SDK
// (Zatca.EInvoice.SDK.Contracts): the interfaces of the signer, the hash generator and the request
// generator, the request model sent to the authority, and the results they return. The working
// classes are in the Zatca.EInvoice.SDK stand-in.
using System.Collections.Generic;
using System.Xml;
using Zatca.EInvoice.SDK.Contracts.Models;
using Zatca.EInvoice.SDK.Contracts.Outputs;

namespace Zatca.EInvoice.SDK.Contracts
{
    public interface IEInvoiceSigner
    {
        SignResult SignDocument(XmlDocument eInvoice, string certificateContent, string privateKeyContent);
    }

    public interface IEInvoiceHashGenerator
    {
        HashResult GenerateEInvoiceHashing(XmlDocument eInvoice);
    }

    public interface IRequestGenerator
    {
        RequestResult GenerateRequest(XmlDocument eInvoice);
    }
}

namespace Zatca.EInvoice.SDK.Contracts.Models
{
    /// <summary>The body of a reporting or clearance request: the invoice hash, its UUID and the invoice XML in Base64.</summary>
    public class InvoiceRequest
    {
        public string InvoiceHash { get; set; }
        public string Uuid { get; set; }
        public string Invoice { get; set; }

        /// <summary>The JSON body the authority's API takes: {"invoiceHash":..,"uuid":..,"invoice":..}.</summary>
        public string Serialize()
        {
            var body = new Dictionary<string, string>
            {
                { "invoiceHash", InvoiceHash },
                { "uuid", Uuid },
                { "invoice", Invoice }
            };
            return new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(body);
        }
    }
}

namespace Zatca.EInvoice.SDK.Contracts.Outputs
{
    public abstract class SdkResult
    {
        public bool IsValid { get; set; }
        public List<string> ErrorMessages { get; set; } = new List<string>();
    }

    public class SignResult : SdkResult
    {
        public XmlDocument SignedEInvoice { get; set; }
    }

    public class HashResult : SdkResult
    {
        /// <summary>Base64 of the SHA-256 of the canonical invoice (without UBLExtensions, cac:Signature and the QR reference).</summary>
        public string Hash { get; set; }
    }

    public class RequestResult : SdkResult
    {
        public InvoiceRequest InvoiceRequest { get; set; }
    }
}
