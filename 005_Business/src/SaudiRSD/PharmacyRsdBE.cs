/*
 * Reports invoice items to a set of web services: sale, sale cancellation, accept, return,
 * transfer and transfer cancellation, each through its own generated client. Each public notify
 * method reloads the pharmacy settings into the shared field. It skips invoices that already carry
 * a notification id, or when auto-post or integration is off. It then builds a ProductRSD through
 * one of the private converters and round-trips it through JSON, so its product list can be read
 * into the product type of the service being called. A returned notification id and a submitted
 * message are written onto the invoice, while a thrown exception becomes a description looked up
 * in ErrorCodes.json. RSDPost drives the sale path for a batch and saves the ids it obtains.
 */
using Business.AcceptService;
using Business.PharmacySaleCancelService;
using Business.PharmacySaleService;
using Business.ReturnService;
using Business.TransferCancelService;
using Business.TransferService;
using Data;
using Data.CommonMethods;
using Data.DAO.Commons;
using Data.DAO.Store;
using Data.VO.Commons;
using Data.VO.SaudiRSD;
using Data.VO.Store;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Business.SaudiRSD
{
    public class PharmacyRsdBE
    {
        /// <summary>
        /// Set by each public notify method before it calls a converter; the converters and
        /// GTIN_Trim read it, so they depend on a notify method having run first on this instance.
        /// </summary>
        BranchVO _pharmacySetting;
        /// <summary>
        /// Sends a sale notification with the settings' GLN, the invoice code as prescription id,
        /// the invoice date and the items that have an outgoing expiry record. Nothing is sent if
        /// the invoice already has a notification id, if either setting flag is off, or if no item
        /// qualifies; in those cases the invoice is left as it was.
        /// </summary>
        public void PharmacySale(ref InvoiceVO invoice)
        {
            // Read through BranchDAO on every call, so a change to the settings applies from the
            // next notification on.
            _pharmacySetting = new BranchDAO().GetPharmacySetting();
            if (string.IsNullOrEmpty(invoice.RSDNotificationId)
                &&
                _pharmacySetting.PharamcyAutoPost
                &&
                _pharmacySetting.PharmacyIntegrationEnable)
            {
                // A null payload means no item had the expiry record this operation uses; the
                // method returns without touching the invoice.
                var PharmacySaleParams = convertInvoiceSaleToRSD(invoice);
                if (PharmacySaleParams == null) return;
                // Serialising and parsing back yields a JSON object, so PRODUCTLIST can be copied
                // into the service's own product array by matching property names, and the scalar
                // values are converted on assignment through dynamic.
                dynamic jsonBody = JsonConvert.SerializeObject(PharmacySaleParams);
                var service = new PharmacySaleServiceClient("PharmacySaleService");
                dynamic jsonParams = JsonConvert.DeserializeObject(jsonBody);

                var request = new pharmacySaleServiceRequest();
                var response = new pharmacySaleServiceResponse();
                //credentials
                service.ClientCredentials.UserName.UserName = _pharmacySetting.PharamcyUserName;
                service.ClientCredentials.UserName.Password = _pharmacySetting.PharamcyPassword;
                request.TOGLN = _pharmacySetting.PharamcyGLN;
                request.PRESCRIPTIONID = jsonParams.PRESCRIPTIONID;
                request.PRODUCTLIST = jsonParams.PRODUCTLIST.ToObject<PharmacySaleService.product[]>();
                request.PRESCRIPTIONDATE = jsonParams.PRESCRIPTIONDATE;
                try
                {
                    response = service.notifyPharmacySale(request);
                    // Only a non-null notification id counts as success; otherwise the id stays
                    // empty and the message is unchanged, so a later call will try again.
                    if (response.NOTIFICATIONID != null)
                    {
                        invoice.RSDNotificationId = response.NOTIFICATIONID;
                        invoice.RSDResponseMessage = HelperName.Submitted;
                    }
                }
                catch (Exception ex)
                {
                    //Get Error Message
                    invoice.RSDResponseMessage = ReturngetErrorMsg(ex);
                }
            }
        }
        /// <summary>
        /// Sends a sale cancellation for the items that have an incoming expiry record. Unlike the
        /// sale, the request carries no prescription date and the converter fixes the doctor id to
        /// "1"; the guards and result handling match PharmacySale.
        /// </summary>
        public void PharmacyReturnSale(ref InvoiceVO invoice)
        {
            _pharmacySetting = new BranchDAO().GetPharmacySetting();
            if (string.IsNullOrEmpty(invoice.RSDNotificationId)
                &&
                _pharmacySetting.PharamcyAutoPost
                && _pharmacySetting.PharmacyIntegrationEnable)
            {
                var PharmacySaleParams = convertInvoiceSaleReturnToRSD(invoice);
                if (PharmacySaleParams == null) return;
                dynamic jsonBody = JsonConvert.SerializeObject(PharmacySaleParams);
                var service = new PharmacySaleCancelServiceClient("PharmacySaleCancelService");
                dynamic jsonParams = JsonConvert.DeserializeObject(jsonBody);

                var request = new pharmacySaleCancelServiceRequest();
                var response = new pharmacySaleCancelServiceResponse();
                //credentials
                service.ClientCredentials.UserName.UserName = _pharmacySetting.PharamcyUserName;
                service.ClientCredentials.UserName.Password = _pharmacySetting.PharamcyPassword;
                request.TOGLN = _pharmacySetting.PharamcyGLN;
                request.PRESCRIPTIONID = jsonParams.PRESCRIPTIONID;
                request.PRODUCTLIST = jsonParams.PRODUCTLIST.ToObject<PharmacySaleCancelService.product[]>();
                try
                {
                    response = service.notifyPharmacySaleCancel(request);
                    if (response.NOTIFICATIONID != null)
                    {
                        invoice.RSDNotificationId = response.NOTIFICATIONID;
                        invoice.RSDResponseMessage = HelperName.Submitted;
                    }
                }
                catch (Exception ex)
                {
                    //Get Error Message
                    invoice.RSDResponseMessage = ReturngetErrorMsg(ex);
                }
            }
        }
        /// <summary>
        /// Reports received goods through the accept service. The request carries only the product
        /// list, and items without an incoming expiry record are left out.
        /// </summary>
        public void PharmacyPurchase(ref InvoiceVO invoice)
        {
            _pharmacySetting = new BranchDAO().GetPharmacySetting();
            if (string.IsNullOrEmpty(invoice.RSDNotificationId)
                &&
                _pharmacySetting.PharamcyAutoPost
                &&
                _pharmacySetting.PharmacyIntegrationEnable)
            {
                var PharmacySaleParams = convertInvoicePurchaseToRSD(invoice);
                if (PharmacySaleParams == null) return;
                dynamic jsonBody = JsonConvert.SerializeObject(PharmacySaleParams);
                dynamic jsonParams = JsonConvert.DeserializeObject(jsonBody);
                var service = new AcceptServiceClient("AcceptService");

                var request = new acceptServiceRequest();
                var response = new acceptServiceResponse();
                //credentials
                service.ClientCredentials.UserName.UserName = _pharmacySetting.PharamcyUserName;
                service.ClientCredentials.UserName.Password = _pharmacySetting.PharamcyPassword;

                request.PRODUCTLIST = jsonParams.PRODUCTLIST.ToObject<AcceptService.product[]>();
                try
                {
                    response = service.notifyAccept(request);
                    if (response.NOTIFICATIONID != null)
                    {
                        invoice.RSDNotificationId = response.NOTIFICATIONID;
                        invoice.RSDResponseMessage = HelperName.Submitted;
                    }
                }
                catch (Exception ex)
                {
                    // When ErrorCodes.json cannot be read this stores null, and when no code
                    // matches the exception message it stores an empty string; the notification id
                    // stays empty either way.
                    invoice.RSDResponseMessage = ReturngetErrorMsg(ex);
                }
            }
        }
        /// <summary>
        /// Reports goods sent back through the return service, using items with an outgoing expiry
        /// record. TOGLN is the customer/supplier code, or null when the invoice has no
        /// CustomerSupplier.
        /// </summary>
        public void PharmacyPurchaseReturn(ref InvoiceVO invoice)
        {
            _pharmacySetting = new BranchDAO().GetPharmacySetting();
            if (string.IsNullOrEmpty(invoice.RSDNotificationId)
                &&
                _pharmacySetting.PharamcyAutoPost
                &&
                _pharmacySetting.PharmacyIntegrationEnable)
            {
                var PharmacySaleParams = convertInvoicePurchaseReturnToRSD(invoice);
                if (PharmacySaleParams == null) return;
                dynamic jsonBody = JsonConvert.SerializeObject(PharmacySaleParams);
                dynamic jsonParams = JsonConvert.DeserializeObject(jsonBody);
                var service = new ReturnServiceClient("ReturnService");

                var request = new returnServiceRequest();
                var response = new returnServiceResponse();
                //credentials
                service.ClientCredentials.UserName.UserName = _pharmacySetting.PharamcyUserName;
                service.ClientCredentials.UserName.Password = _pharmacySetting.PharamcyPassword;

                request.PRODUCTLIST = jsonParams.PRODUCTLIST.ToObject<ReturnService.product[]>();
                request.TOGLN = invoice.CustomerSupplier?.Code;
                try
                {
                    response = service.notifyReturn(request);
                    if (response.NOTIFICATIONID != null)
                    {
                        invoice.RSDNotificationId = response.NOTIFICATIONID;
                        invoice.RSDResponseMessage = HelperName.Submitted;
                    }
                }
                catch (Exception ex)
                {
                    invoice.RSDResponseMessage = ReturngetErrorMsg(ex);
                }
            }
        }
        /// <summary>
        /// Uses the purchase converter, so items are taken from their incoming expiry record. The
        /// receiving GLN comes from the customer/supplier code, as in PharmacyPurchaseReturn.
        /// </summary>
        public void PharmacyTransfer(ref InvoiceVO invoice)
        {
            _pharmacySetting = new BranchDAO().GetPharmacySetting();
            if (string.IsNullOrEmpty(invoice.RSDNotificationId)
                &&
                _pharmacySetting.PharamcyAutoPost
                &&
                _pharmacySetting.PharmacyIntegrationEnable)
            {
                var PharmacySaleParams = convertInvoicePurchaseToRSD(invoice);
                if (PharmacySaleParams == null) return;
                dynamic jsonBody = JsonConvert.SerializeObject(PharmacySaleParams);
                dynamic jsonParams = JsonConvert.DeserializeObject(jsonBody);
                var service = new TransferServiceClient("TransferService");

                var request = new transferServiceRequest();
                var response = new transferServiceResponse();
                //credentials
                service.ClientCredentials.UserName.UserName = _pharmacySetting.PharamcyUserName;
                service.ClientCredentials.UserName.Password = _pharmacySetting.PharamcyPassword;

                request.PRODUCTLIST = jsonParams.PRODUCTLIST.ToObject<TransferService.product[]>();
                request.TOGLN = invoice.CustomerSupplier?.Code;
                try
                {
                    response = service.notifyTransfer(request);
                    if (response.NOTIFICATIONID != null)
                    {
                        invoice.RSDNotificationId = response.NOTIFICATIONID;
                        invoice.RSDResponseMessage = HelperName.Submitted;
                    }
                }
                catch (Exception ex)
                {
                    invoice.RSDResponseMessage = ReturngetErrorMsg(ex);
                }
            }
        }
        /// <summary>
        /// Cancels a transfer with the same product list PharmacyTransfer would build, but sets no
        /// receiving GLN. The empty-notification-id guard applies here too, so an invoice already
        /// holding a notification id is not sent.
        /// </summary>
        public void PharmacyCancelTransfer(ref InvoiceVO invoice)
        {
            _pharmacySetting = new BranchDAO().GetPharmacySetting();
            if (string.IsNullOrEmpty(invoice.RSDNotificationId)
                &&
                _pharmacySetting.PharamcyAutoPost
                &&
                _pharmacySetting.PharmacyIntegrationEnable)
            {
                var PharmacySaleParams = convertInvoicePurchaseToRSD(invoice);
                if (PharmacySaleParams == null) return;
                dynamic jsonBody = JsonConvert.SerializeObject(PharmacySaleParams);
                dynamic jsonParams = JsonConvert.DeserializeObject(jsonBody);
                var service = new TransferCancelServiceClient("TransferCancelService");

                var request = new transferCancelServiceRequest();
                var response = new transferCancelServiceResponse();
                //credentials
                service.ClientCredentials.UserName.UserName = _pharmacySetting.PharamcyUserName;
                service.ClientCredentials.UserName.Password = _pharmacySetting.PharamcyPassword;

                request.PRODUCTLIST = jsonParams.PRODUCTLIST.ToObject<TransferCancelService.product[]>();
                try
                {
                    response = service.notifyTransferCancel(request);
                    if (response.NOTIFICATIONID != null)
                    {
                        invoice.RSDNotificationId = response.NOTIFICATIONID;
                        invoice.RSDResponseMessage = HelperName.Submitted;
                    }
                }
                catch (Exception ex)
                {
                    invoice.RSDResponseMessage = ReturngetErrorMsg(ex);
                }
            }
        }
        /// <summary>
        /// Maps an exception to a description by comparing each entry's CODE, as text, to the
        /// exception's Message. For example, a Message of "1234" matches an entry whose CODE is
        /// 1234, and the second item of its ERRORCODEDESC is returned. The loop does not stop at a
        /// match, so with duplicate codes the last one wins.
        /// </summary>
        public string ReturngetErrorMsg(dynamic error)
        {
            // The file is read again on every call; null means it was missing or unreadable.
            var errorMessages = GetErrorsMsg();
            if (errorMessages is null)
            {
                return null;
            }
            var errorMessage = "";
            for (var i = 0; i < errorMessages.Count; i++)
            {
                if (errorMessages[i].CODE.ToString() == @error.Message)
                {
                    // Index 1 requires each matching entry to carry at least two descriptions.
                    // With fewer, the indexer throws, and since this runs from a notify method's
                    // catch block, the exception leaves that method.
                    errorMessage = errorMessages[i].ERRORCODEDESC[1].DESCRIPTION;
                }
            }
            return errorMessage;
        }
        /// <summary>
        /// Reads the error catalogue from ErrorCodes.json, resolved against the process's current
        /// directory. Any read or parse failure is swallowed and reported as null.
        /// </summary>
        public List<RsdItem> GetErrorsMsg()
        {
            try
            {
                using (var r = new StreamReader("./ErrorCodes.json"))
                {
                    var json = r.ReadToEnd();
                    return JsonConvert.DeserializeObject<List<RsdItem>>(json);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Builds the sale payload. Each item with an outgoing expiry record yields one
        /// PRODUCTLIST: GTIN is the item code minus the configured prefix, SN the item number, BN
        /// the invoice code and XD the outgoing expiry date. Returns null when no item qualifies.
        /// </summary>
        private ProductRSD convertInvoiceSaleToRSD(InvoiceVO invoice)
        {
            //Fill RSD Pharmacy Sale;
            var jsonParams = new ProductRSD();
            jsonParams.TOGLN = _pharmacySetting.PharamcyGLN;
            jsonParams.DOCTORID = null;
            jsonParams.PATIENTNATIONALID = null;
            jsonParams.PRESCRIPTIONID = invoice.Code;
            // Dates are written as month/day/year. For example, 5 March 2024 becomes "03/05/2024".
            // The separator is always "/" and the calendar Gregorian, whatever the current culture.
            jsonParams.PRESCRIPTIONDATE = invoice.InvoiceDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            // Item and the outgoing expiry date are read from each kept item without a null check,
            // so every item with an expiry record needs its Item loaded.
            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (invoiceItem.ItemExpiryDateOut is null)
                {
                    continue;
                }
                var PRODUCTLIST = new PRODUCTLIST();
                PRODUCTLIST.GTIN = invoiceItem.Item.Code;
                GTIN_Trim(ref PRODUCTLIST);
                PRODUCTLIST.SN = invoiceItem.Item.Number;
                PRODUCTLIST.BN = invoice.Code;
                PRODUCTLIST.XD = invoiceItem.ItemExpiryDateOut.ExpiryDateOut.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                jsonParams.PRODUCTLIST.Add(PRODUCTLIST);
            }

            if (jsonParams.PRODUCTLIST.Count == 0)
            {
                return null;
            }

            return jsonParams;
        }
        /// <summary>
        /// Drops the first PharamcyCodeReadFrom characters of the GTIN; with a setting of 2, an
        /// item code "AB123" becomes "123", and zero or less leaves it as is. Remove throws if the
        /// code is shorter than the setting, and callers run conversion outside their try block.
        /// </summary>
        private void GTIN_Trim(ref PRODUCTLIST productCurrent)
        {
            if (_pharmacySetting.PharamcyCodeReadFrom > 0)
            {
                productCurrent.GTIN = productCurrent.GTIN.Remove(0, _pharmacySetting.PharamcyCodeReadFrom);
            }
        }
        /// <summary>
        /// Builds the cancellation payload from items with an incoming expiry record. SN is the
        /// item number, DOCTORID is the constant "1" and no PRESCRIPTIONDATE is set. Returns null
        /// when no item qualifies.
        /// </summary>
        private ProductRSD convertInvoiceSaleReturnToRSD(InvoiceVO invoice)
        {
            //Fill RSD Pharmacy Sale Return;
            var jsonParams = new ProductRSD();
            jsonParams.TOGLN = _pharmacySetting.PharamcyGLN;
            jsonParams.DOCTORID = "1";
            jsonParams.PATIENTNATIONALID = null;
            jsonParams.PRESCRIPTIONID = invoice.Code;
            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (invoiceItem.ItemExpiryDateIn is null) continue;
                var PRODUCTLIST = new PRODUCTLIST();
                PRODUCTLIST.GTIN = invoiceItem.Item.Code;
                GTIN_Trim(ref PRODUCTLIST);
                PRODUCTLIST.SN = invoiceItem.Item.Number;
                PRODUCTLIST.BN = invoice.Code;
                PRODUCTLIST.XD = invoiceItem.ItemExpiryDateIn.ExpiryDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                jsonParams.PRODUCTLIST.Add(PRODUCTLIST);
            }

            if (jsonParams.PRODUCTLIST.Count == 0)
            {
                return null;
            }

            return jsonParams;
        }
        /// <summary>
        /// Shared by purchase, transfer and transfer cancellation. Items are chosen by their
        /// incoming expiry record, with XD taken from its ExpiryDate. Returns null when no item
        /// qualifies.
        /// </summary>
        private ProductRSD convertInvoicePurchaseToRSD(InvoiceVO invoice)
        {
            //Fill RSD Pharmacy Purchase;
            var jsonParams = new ProductRSD();
            jsonParams.TOGLN = _pharmacySetting.PharamcyGLN;
            jsonParams.DOCTORID = null;
            jsonParams.PATIENTNATIONALID = null;
            jsonParams.PRESCRIPTIONID = invoice.Code;
            jsonParams.PRESCRIPTIONDATE = invoice.InvoiceDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (invoiceItem.ItemExpiryDateIn is null)
                {
                    continue;
                }
                var PRODUCTLIST = new PRODUCTLIST();
                PRODUCTLIST.GTIN = invoiceItem.Item.Code;
                GTIN_Trim(ref PRODUCTLIST);
                // SN is read from the item code, not the item number as in the sale converters. It
                // is set after GTIN_Trim, so it keeps the full untrimmed code.
                PRODUCTLIST.SN = invoiceItem.Item.Code;
                PRODUCTLIST.BN = invoice.Code;
                PRODUCTLIST.XD = invoiceItem.ItemExpiryDateIn.ExpiryDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                jsonParams.PRODUCTLIST.Add(PRODUCTLIST);
            }

            if (jsonParams.PRODUCTLIST.Count == 0)
            {
                return null;
            }

            return jsonParams;
        }
        /// <summary>
        /// Builds the purchase-return payload from items with an outgoing expiry record. No
        /// prescription id or date is set, and SN is the untrimmed item code, as in the purchase
        /// converter. Returns null when no item qualifies.
        /// </summary>
        private ProductRSD convertInvoicePurchaseReturnToRSD(InvoiceVO invoice)
        {
            //Fill RSD Pharmacy Purchase Return;
            var jsonParams = new ProductRSD();
            jsonParams.TOGLN = _pharmacySetting.PharamcyGLN;
            jsonParams.DOCTORID = null;
            jsonParams.PATIENTNATIONALID = null;
            foreach (var invoiceItem in invoice.InvoiceItems)
            {
                if (invoiceItem.ItemExpiryDateOut is null)
                {
                    continue;
                }
                var PRODUCTLIST = new PRODUCTLIST();
                PRODUCTLIST.GTIN = invoiceItem.Item.Code;
                GTIN_Trim(ref PRODUCTLIST);
                PRODUCTLIST.SN = invoiceItem.Item.Code;
                PRODUCTLIST.BN = invoice.Code;
                PRODUCTLIST.XD = invoiceItem.ItemExpiryDateOut.ExpiryDateOut.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                jsonParams.PRODUCTLIST.Add(PRODUCTLIST);
            }

            if (jsonParams.PRODUCTLIST.Count == 0)
            {
                return null;
            }

            return jsonParams;
        }
        /// <summary>
        /// Posts a batch of sales. Each entry is used only for its Id: the invoice is reloaded for
        /// RSD, sent through PharmacySale, and its notification id is saved when one is present.
        /// Ids that load as null are skipped.
        /// </summary>
        public void RSDPost(ref IList<InvoiceVO> invoices)
        {
            var dao = new InvoiceDAO();
            InvoiceVO invoice = null;
            for (int i = 0; i < invoices.Count; i++)
            {
                // The list entry itself is not replaced; only the reloaded copy receives the
                // notification id.
                invoice = dao.GetInvoiceById_ForRSD(invoices[i].Id);
                if (invoice != null)
                {
                    PharmacySale(ref invoice);
                    if (!string.IsNullOrEmpty(invoice.RSDNotificationId))
                    {
                        // Only the notification id column is written, so a failure message is not
                        // saved here. An invoice that already had an id is written again with the
                        // same value, since PharmacySale leaves it untouched. An exception thrown
                        // outside PharmacySale's try, such as from GTIN trimming, ends the loop
                        // for the remaining invoices.
                        dao.Update(invoice, "RSDNotificationId", invoice.RSDNotificationId);
                    }
                }
            }
        }
    }
}
