/*
 * Builds invoice XML from a bill object, signs it with the bill's certificate and private key, and
 * submits it to one of two e-invoicing endpoints chosen by the invoice type code. The request
 * carries a hash recomputed from the signed document and is posted as JSON with Basic credentials
 * built from the bill's token and secret. Both paths return an anonymous object with the parsed
 * reply, the submitted hash and one error string, so callers read the same three properties
 * whichever path ran.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Zatca.EInvoice.SDK;
using Zatca.EInvoice.SDK.Contracts;


namespace Zatca
{

    public class SaudiElectronicBillController : InitialInvoiceXml
    {
        private static string InvoiceHash;

        /// <summary>
        /// Building, signing and hashing happen before the type check, so both branches send the
        /// same request; only the code "0200000" goes to reporting, and every other value, null
        /// included, goes to clearance.
        /// </summary>
        public static object calldeveloperportalcompliance(Zatca.Entity.MainBillObject MainBillObject)
        {

            XmlDocument xmlDocument = CreateXmlInVoice(MainBillObject);
            var response = CreateAndSendBillREquest(xmlDocument, MainBillObject);

            if (MainBillObject.InvoiceTypeCodeName == "0200000")
            {
                return ReportingInvoice(MainBillObject, response);
            }
            else
            {
                return clearanceInvoice(MainBillObject, response);
            }


        }

        /// <summary>
        /// The signer's output feeds both the request generator and the hash generator, so the
        /// request and its hash describe the same signed text; the hash set here replaces whatever
        /// the generator put on the request.
        /// </summary>
        private static EInvoice.SDK.Contracts.Models.InvoiceRequest CreateAndSendBillREquest(XmlDocument xmlDocument, Entity.MainBillObject mainBillObject)
        {
            var generator = new EInvoiceSigner();
            // Set before signing so whitespace nodes stay as loaded, since the signature and the
            // later hash depend on the exact text.
            xmlDocument.PreserveWhitespace = true;
            var signResult = generator.SignDocument(xmlDocument, mainBillObject.CertificateContent, mainBillObject.PrivateKeyContent);

            var requestGenerator = new RequestGenerator();
            var invoiceRequest = requestGenerator.GenerateRequest(signResult.SignedEInvoice);

            var invoiceHash = new EInvoiceHashGenerator().GenerateEInvoiceHashing(signResult.SignedEInvoice);
            invoiceRequest.InvoiceRequest.InvoiceHash = invoiceHash.Hash;

            return invoiceRequest.InvoiceRequest;
        }

        private static HttpClient client = new HttpClient();
        private static Uri baseAddress = new Uri("https://gw-apic-gov.gazt.gov.sa/e-invoicing/simulation/");

        private static object ReportingInvoice(dynamic billObject, EInvoice.SDK.Contracts.Models.InvoiceRequest invoiceRequest)
        {


            var client = new HttpClient();

            // The dynamic value must be a Uri at run time, because string has no implicit
            // conversion to Uri and binding would throw; the relative path below is appended only
            // if this base ends with a slash.
            client.BaseAddress = billObject.ZatcaUrl;

            client.DefaultRequestHeaders.Add("Accept-Version", "V2");
            client.DefaultRequestHeaders.Add("accept", "application/json");
            client.DefaultRequestHeaders.Add("accept-language", "en");

            // Token and secret are joined by a colon, encoded as Latin-1 and then Base64; for
            // token "ab" and secret "cd" the header reads "Basic YWI6Y2Q=".
            string base64Credentials = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(billObject.BinarySecurityToken + ":" + billObject.Secret));

            client.DefaultRequestHeaders.Add("Authorization", ("Basic " + base64Credentials));

            StringContent content = new StringContent(
            invoiceRequest.Serialize(),
               Encoding.UTF8, "application/json");

            // Blocks until the reply arrives; a failed status does not throw, so errors are read
            // from the body below.
            var ComplianceInvoicesResult = client.PostAsync("invoices/reporting/single", content).Result;
            var ComplianceInvoicesResult_JsonString = ComplianceInvoicesResult.Content.ReadAsStringAsync().Result;
            // JSON fields outside the error entity type are dropped, and an empty body yields
            // null, which the null-conditional checks below tolerate.
            dynamic reply = JsonConvert.DeserializeObject<Entity.ErrorData>(ComplianceInvoicesResult_JsonString);
            string Log_ComplianceURLErrorMessage = "";
            // Messages are joined with no separator; with no validation results or an empty list,
            // the error text is the HTTP status on a failed reply and an empty string otherwise.
            if (reply?.validationResults?.errorMessages != null && reply.validationResults.errorMessages.Count > 0)
            {
                foreach (dynamic errorMessage in reply.validationResults.errorMessages)
                {
                    Log_ComplianceURLErrorMessage += errorMessage.message;
                }
            }
            if (!ComplianceInvoicesResult.IsSuccessStatusCode && Log_ComplianceURLErrorMessage == "")
            {
                // With no messages and a 401 reply whose reason is "Unauthorized", the text
                // becomes "401 Unauthorized".
                Log_ComplianceURLErrorMessage = ((int)ComplianceInvoicesResult.StatusCode).ToString() + " " + ComplianceInvoicesResult.ReasonPhrase;
            }

            // The reply goes back parsed rather than as raw text, alongside the hash that was
            // sent.
            return new
            {
                ComplianceInvoicesResult_JsonString = reply,
                InvoiceHash = invoiceRequest.InvoiceHash,
                Log_ComplianceURLErrorMessage = Log_ComplianceURLErrorMessage
            };

        }
        /// <summary>
        /// Follows the reporting flow but posts to the clearance path.
        /// </summary>
        private static object clearanceInvoice(dynamic billObject, EInvoice.SDK.Contracts.Models.InvoiceRequest invoiceRequest)
        {
            var client = new HttpClient();

            client.BaseAddress = billObject.ZatcaUrl;

            client.DefaultRequestHeaders.Add("Accept-Version", "V2");
            client.DefaultRequestHeaders.Add("accept", "application/json");
            client.DefaultRequestHeaders.Add("accept-language", "en");
            string base64Credentials = Convert.ToBase64String(Encoding.GetEncoding("ISO-8859-1").GetBytes(billObject.BinarySecurityToken + ":" + billObject.Secret));
            client.DefaultRequestHeaders.Add("Authorization", ("Basic " + base64Credentials));

            StringContent content = new StringContent(
            invoiceRequest.Serialize(),
               Encoding.UTF8, "application/json");

            var ComplianceInvoicesResult = client.PostAsync("invoices/clearance/single", content).Result;


            var ComplianceInvoicesResult_JsonString = ComplianceInvoicesResult.Content.ReadAsStringAsync().Result;
            // Parsed into an untyped JSON tree, so every field the server sent stays in the reply;
            // missing properties read as null, and the check below then falls through to the
            // status text.
            dynamic reply = JsonConvert.DeserializeObject<dynamic>(ComplianceInvoicesResult_JsonString);

            string Log_ComplianceURLErrorMessage = "";
            if (reply?.validationResults?.errorMessages != null && reply.validationResults.errorMessages.Count > 0)
            {
                foreach (dynamic errorMessage in reply.validationResults.errorMessages)
                {
                    Log_ComplianceURLErrorMessage += errorMessage.message;

                }
            }
            if (!ComplianceInvoicesResult.IsSuccessStatusCode && Log_ComplianceURLErrorMessage == "")
            {
                Log_ComplianceURLErrorMessage = ((int)ComplianceInvoicesResult.StatusCode).ToString() + " " + ComplianceInvoicesResult.ReasonPhrase;
            }


            return new
            {
                ComplianceInvoicesResult_JsonString = reply,
                InvoiceHash = invoiceRequest.InvoiceHash,
                Log_ComplianceURLErrorMessage = Log_ComplianceURLErrorMessage
            };
        }


    }
}
