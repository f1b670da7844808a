// Stand-in for the ZATCA e-invoice SDK's hash generator (Zatca.EInvoice.SDK): the invoice hash is
// computed for real from the invoice XML with .NET's own classes: UBLExtensions, cac:Signature and the
// QR document reference are taken out, the rest is canonicalised (XML C14N) and hashed with SHA-256,
// and the hash is given in Base64.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using Zatca.EInvoice.SDK.Contracts;
using Zatca.EInvoice.SDK.Contracts.Outputs;

namespace Zatca.EInvoice.SDK
{
    public class EInvoiceHashGenerator : IEInvoiceHashGenerator
    {
        public HashResult GenerateEInvoiceHashing(XmlDocument eInvoice)
        {
            var result = new HashResult();
            try
            {
                result.Hash = Convert.ToBase64String(ComputeHash(eInvoice));
                result.IsValid = true;
            }
            catch (Exception ex)
            {
                result.IsValid = false;
                result.ErrorMessages.Add(ex.Message);
            }
            return result;
        }

        internal static byte[] ComputeHash(XmlDocument eInvoice)
        {
            if (eInvoice == null || eInvoice.DocumentElement == null)
                throw new ArgumentException("The invoice XML is empty.");

            var copy = new XmlDocument { PreserveWhitespace = true };
            copy.LoadXml(eInvoice.OuterXml);
            XmlNamespaceManager ns = UblNames.Manager(copy);
            foreach (string xpath in new[]
            {
                "/*/ext:UBLExtensions",
                "/*/cac:Signature",
                "/*/cac:AdditionalDocumentReference[cbc:ID='QR']"
            })
            {
                foreach (XmlNode node in copy.SelectNodes(xpath, ns))
                    node.ParentNode.RemoveChild(node);
            }

            var transform = new XmlDsigC14NTransform(false);
            transform.LoadInput(copy);
            using (var canonical = (Stream)transform.GetOutput(typeof(Stream)))
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(canonical);
            }
        }
    }

    internal static class UblNames
    {
        public const string Ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
        public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        public const string Sig = "urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2";
        public const string Sac = "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2";
        public const string Sbc = "urn:oasis:names:specification:ubl:schema:xsd:SignatureBasicComponents-2";
        public const string Ds = "http://www.w3.org/2000/09/xmldsig#";
        public const string Xades = "http://uri.etsi.org/01903/v1.3.2#";

        public static XmlNamespaceManager Manager(XmlDocument document)
        {
            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("ext", Ext);
            ns.AddNamespace("cac", Cac);
            ns.AddNamespace("cbc", Cbc);
            ns.AddNamespace("ds", Ds);
            return ns;
        }
    }
}
