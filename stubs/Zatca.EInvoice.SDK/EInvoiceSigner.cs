// Stand-in for the ZATCA e-invoice SDK's signer (Zatca.EInvoice.SDK): signs the invoice XML for real.
// The invoice hash (EInvoiceHashGenerator) is signed with the taxpayer's secp256k1 private key (ECDSA,
// SHA-256), the certificate's digest, issuer and serial go into the XAdES signed properties, the
// signature goes into ext:UBLExtensions, and the QR (TLV tags 1-9: seller, VAT number, time, total,
// VAT total, invoice hash, signature, public key, certificate signature; Base64) goes into the
// cac:AdditionalDocumentReference "QR". Nothing is sent to the authority.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Zatca.EInvoice.SDK.Contracts;
using Zatca.EInvoice.SDK.Contracts.Outputs;

namespace Zatca.EInvoice.SDK
{
    public class EInvoiceSigner : IEInvoiceSigner
    {
        public SignResult SignDocument(XmlDocument eInvoice, string certificateContent, string privateKeyContent)
        {
            var result = new SignResult();
            try
            {
                result.SignedEInvoice = Sign(eInvoice, certificateContent, privateKeyContent);
                result.IsValid = true;
            }
            catch (Exception ex)
            {
                result.IsValid = false;
                result.ErrorMessages.Add(ex.Message);
            }
            return result;
        }

        private static XmlDocument Sign(XmlDocument eInvoice, string certificateContent, string privateKeyContent)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(eInvoice.OuterXml);
            XmlNamespaceManager ns = UblNames.Manager(document);
            XmlElement root = document.DocumentElement;

            byte[] invoiceHash = EInvoiceHashGenerator.ComputeHash(document);
            string invoiceHashBase64 = Convert.ToBase64String(invoiceHash);

            BigInteger privateKey = Secp256k1.ReadPrivateKey(privateKeyContent);
            Secp256k1.Point publicKey = Secp256k1.Multiply(privateKey);
            byte[] signature = Secp256k1.Sign(invoiceHash, privateKey);
            string signatureBase64 = Convert.ToBase64String(signature);

            byte[] certificate = Der.FromPemOrBase64(certificateContent);
            CertificateParts certificateParts = CertificateParts.Read(certificate);
            string certificateBase64 = Convert.ToBase64String(certificate);

            // Taken out first, so that a document signed again gets one signature and one QR.
            foreach (XmlNode old in document.SelectNodes("/*/ext:UBLExtensions | /*/cac:Signature | /*/cac:AdditionalDocumentReference[cbc:ID='QR']", ns))
                old.ParentNode.RemoveChild(old);

            // XAdES signed properties and their digest.
            XmlElement signedProperties = document.CreateElement("xades", "SignedProperties", UblNames.Xades);
            signedProperties.SetAttribute("Id", "xadesSignedProperties");
            XmlElement signedSignatureProperties = Child(signedProperties, "xades", "SignedSignatureProperties", UblNames.Xades);
            Child(signedSignatureProperties, "xades", "SigningTime", UblNames.Xades, DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss"));
            XmlElement cert = Child(Child(signedSignatureProperties, "xades", "SigningCertificate", UblNames.Xades), "xades", "Cert", UblNames.Xades);
            XmlElement certDigest = Child(cert, "xades", "CertDigest", UblNames.Xades);
            Child(certDigest, "ds", "DigestMethod", UblNames.Ds).SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
            Child(certDigest, "ds", "DigestValue", UblNames.Ds, HexDigestBase64(certificate));
            XmlElement issuerSerial = Child(cert, "xades", "IssuerSerial", UblNames.Xades);
            Child(issuerSerial, "ds", "X509IssuerName", UblNames.Ds, certificateParts.IssuerName);
            Child(issuerSerial, "ds", "X509SerialNumber", UblNames.Ds, certificateParts.SerialNumber.ToString());
            string signedPropertiesDigest = HexDigestBase64(Encoding.UTF8.GetBytes(signedProperties.OuterXml));

            // ext:UBLExtensions holding the ds:Signature, as the first child of the invoice.
            XmlElement extensions = document.CreateElement("ext", "UBLExtensions", UblNames.Ext);
            XmlElement extension = Child(extensions, "ext", "UBLExtension", UblNames.Ext);
            Child(extension, "ext", "ExtensionURI", UblNames.Ext, "urn:oasis:names:specification:ubl:dsig:enveloped:xades");
            XmlElement documentSignatures = Child(Child(extension, "ext", "ExtensionContent", UblNames.Ext), "sig", "UBLDocumentSignatures", UblNames.Sig);
            XmlElement signatureInformation = Child(documentSignatures, "sac", "SignatureInformation", UblNames.Sac);
            Child(signatureInformation, "cbc", "ID", UblNames.Cbc, "urn:oasis:names:specification:ubl:signature:1");
            Child(signatureInformation, "sbc", "ReferencedSignatureID", UblNames.Sbc, "urn:oasis:names:specification:ubl:signature:Invoice");
            XmlElement dsSignature = Child(signatureInformation, "ds", "Signature", UblNames.Ds);
            dsSignature.SetAttribute("Id", "signature");
            XmlElement signedInfo = Child(dsSignature, "ds", "SignedInfo", UblNames.Ds);
            Child(signedInfo, "ds", "CanonicalizationMethod", UblNames.Ds).SetAttribute("Algorithm", "http://www.w3.org/2006/12/xml-c14n11");
            Child(signedInfo, "ds", "SignatureMethod", UblNames.Ds).SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha256");
            XmlElement invoiceReference = Child(signedInfo, "ds", "Reference", UblNames.Ds);
            invoiceReference.SetAttribute("Id", "invoiceSignedData");
            invoiceReference.SetAttribute("URI", "");
            Child(invoiceReference, "ds", "DigestMethod", UblNames.Ds).SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
            Child(invoiceReference, "ds", "DigestValue", UblNames.Ds, invoiceHashBase64);
            XmlElement propertiesReference = Child(signedInfo, "ds", "Reference", UblNames.Ds);
            propertiesReference.SetAttribute("Type", "http://www.w3.org/2000/09/xmldsig#SignatureProperties");
            propertiesReference.SetAttribute("URI", "#xadesSignedProperties");
            Child(propertiesReference, "ds", "DigestMethod", UblNames.Ds).SetAttribute("Algorithm", "http://www.w3.org/2001/04/xmlenc#sha256");
            Child(propertiesReference, "ds", "DigestValue", UblNames.Ds, signedPropertiesDigest);
            Child(dsSignature, "ds", "SignatureValue", UblNames.Ds, signatureBase64);
            Child(Child(Child(dsSignature, "ds", "KeyInfo", UblNames.Ds), "ds", "X509Data", UblNames.Ds), "ds", "X509Certificate", UblNames.Ds, certificateBase64);
            XmlElement qualifyingProperties = Child(Child(dsSignature, "ds", "Object", UblNames.Ds), "xades", "QualifyingProperties", UblNames.Xades);
            qualifyingProperties.SetAttribute("Target", "signature");
            qualifyingProperties.AppendChild(signedProperties);
            root.PrependChild(extensions);

            // The QR reference and cac:Signature go before the supplier party, where UBL places them.
            XmlNode supplierParty = document.SelectSingleNode("/*/cac:AccountingSupplierParty", ns);
            XmlElement qrReference = document.CreateElement("cac", "AdditionalDocumentReference", UblNames.Cac);
            Child(qrReference, "cbc", "ID", UblNames.Cbc, "QR");
            XmlElement qrObject = Child(Child(qrReference, "cac", "Attachment", UblNames.Cac), "cbc", "EmbeddedDocumentBinaryObject", UblNames.Cbc,
                BuildQr(document, ns, invoiceHashBase64, signatureBase64, Secp256k1.PublicKeyInfo(publicKey), certificateParts.Signature));
            qrObject.SetAttribute("mimeCode", "text/plain");
            XmlElement cacSignature = document.CreateElement("cac", "Signature", UblNames.Cac);
            Child(cacSignature, "cbc", "ID", UblNames.Cbc, "urn:oasis:names:specification:ubl:signature:Invoice");
            Child(cacSignature, "cbc", "SignatureMethod", UblNames.Cbc, "urn:oasis:names:specification:ubl:dsig:enveloped:xades");
            if (supplierParty != null)
            {
                root.InsertBefore(qrReference, supplierParty);
                root.InsertBefore(cacSignature, supplierParty);
            }
            else
            {
                root.AppendChild(qrReference);
                root.AppendChild(cacSignature);
            }
            return document;
        }

        /// <summary>The QR text: TLV (one-byte tag, one-byte length, value) in Base64.</summary>
        private static string BuildQr(XmlDocument document, XmlNamespaceManager ns, string invoiceHash, string signature, byte[] publicKey, byte[] certificateSignature)
        {
            string Text(string xpath) => document.SelectSingleNode(xpath, ns)?.InnerText ?? "";

            string issueDate = Text("/*/cbc:IssueDate");
            string issueTime = Text("/*/cbc:IssueTime");
            var tags = new List<byte[]>
            {
                Encoding.UTF8.GetBytes(Text("/*/cac:AccountingSupplierParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName")),
                Encoding.UTF8.GetBytes(Text("/*/cac:AccountingSupplierParty/cac:Party/cac:PartyTaxScheme/cbc:CompanyID")),
                Encoding.UTF8.GetBytes(issueTime.Length > 0 ? issueDate + "T" + issueTime : issueDate),
                Encoding.UTF8.GetBytes(Text("/*/cac:LegalMonetaryTotal/cbc:TaxInclusiveAmount")),
                Encoding.UTF8.GetBytes(Text("/*/cac:TaxTotal/cbc:TaxAmount")),
                Encoding.UTF8.GetBytes(invoiceHash),
                Encoding.UTF8.GetBytes(signature),
                publicKey
            };
            if (certificateSignature != null)
                tags.Add(certificateSignature);

            using (var stream = new MemoryStream())
            {
                for (int i = 0; i < tags.Count; i++)
                {
                    if (tags[i].Length > 255)
                        throw new InvalidOperationException("QR tag " + (i + 1) + " is longer than 255 bytes.");
                    stream.WriteByte((byte)(i + 1));
                    stream.WriteByte((byte)tags[i].Length);
                    stream.Write(tags[i], 0, tags[i].Length);
                }
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        private static string HexDigestBase64(byte[] data)
        {
            byte[] digest;
            using (var sha = SHA256.Create()) digest = sha.ComputeHash(data);
            string hex = string.Concat(digest.Select(b => b.ToString("x2")));
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(hex));
        }

        private static XmlElement Child(XmlElement parent, string prefix, string name, string namespaceUri, string text = null)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(prefix, name, namespaceUri);
            if (text != null) element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }

        /// <summary>The issuer, serial number and signature of an X.509 certificate, read from its DER.</summary>
        private class CertificateParts
        {
            public string IssuerName;
            public BigInteger SerialNumber;
            public byte[] Signature;

            public static CertificateParts Read(byte[] der)
            {
                List<Der.Node> certificate = Der.Read(Der.Read(der)[0].Content);
                List<Der.Node> tbs = Der.Read(certificate[0].Content);
                int i = tbs[0].Tag == 0xA0 ? 1 : 0;   // optional [0] version
                var parts = new CertificateParts
                {
                    SerialNumber = Secp256k1.FromUnsigned(tbs[i].Content),
                    Signature = certificate[2].Content.Skip(1).ToArray()
                };
                try
                {
                    parts.IssuerName = new System.Security.Cryptography.X509Certificates.X500DistinguishedName(tbs[i + 2].Encoded).Name;
                }
                catch (CryptographicException)
                {
                    parts.IssuerName = "";
                }
                return parts;
            }
        }
    }
}
