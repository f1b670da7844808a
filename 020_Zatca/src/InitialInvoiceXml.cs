/*
 * Turns a MainBillObject into an unsigned UBL invoice XmlDocument in one pass. CreateXmlInVoice
 * appends elements strictly in call order, so the order of its statements is the element order of
 * the output. Cac and Cbc create prefixed elements in the two UBL namespaces, and Amount and
 * Number print decimals with two places in the invariant culture. Party fills a seller or buyer
 * block. All totals under LegalMonetaryTotal are derived from the bill's InvoiceTaxTotal rather
 * than summed from the lines.
 */
using System.Globalization;
using System.Xml;
using Zatca.Entity;

namespace Zatca
{
    /// <summary>
    /// Builds the unsigned UBL 2.1 invoice XML of a MainBillObject as the Saudi e-invoicing (ZATCA) rules
    /// lay it out: header, invoice counter (ICV) and previous invoice hash (PIH), seller and buyer, tax
    /// totals, monetary totals and lines. Signing adds the UBLExtensions, the QR and cac:Signature.
    /// </summary>
    public class InitialInvoiceXml
    {
        private const string InvoiceNs = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
        private const string CacNs = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        private const string CbcNs = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private const string ExtNs = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";

        public static XmlDocument CreateXmlInVoice(MainBillObject bill)
        {
            // With PreserveWhitespace set, Save writes the nodes as built instead of adding
            // indentation.
            var document = new XmlDocument { PreserveWhitespace = true };
            document.AppendChild(document.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement invoice = document.CreateElement("Invoice", InvoiceNs);
            // Declaring the prefixes once on the root keeps them in scope for every prefixed child
            // created below.
            invoice.SetAttribute("xmlns:cac", CacNs);
            invoice.SetAttribute("xmlns:cbc", CbcNs);
            invoice.SetAttribute("xmlns:ext", ExtNs);
            document.AppendChild(invoice);

            string currency = bill.CurrencyCode;
            Cbc(invoice, "ProfileID", "reporting:1.0");
            Cbc(invoice, "ID", bill.Id);
            Cbc(invoice, "UUID", bill.UUid);
            // The invariant culture keeps the digits and separators of the date and time fixed,
            // whatever the machine's culture.
            Cbc(invoice, "IssueDate", bill.IssueDateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Cbc(invoice, "IssueTime", bill.IssueDateTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            Cbc(invoice, "InvoiceTypeCode", bill.InvoiceTypeCode).SetAttribute("name", bill.InvoiceTypeCodeName);
            Cbc(invoice, "DocumentCurrencyCode", currency);
            Cbc(invoice, "TaxCurrencyCode", currency);

            // The invoice counter is written as the UUID text of a reference whose ID is ICV; the
            // previous hash below goes in an Attachment as plain text.
            XmlElement icv = Cac(invoice, "AdditionalDocumentReference");
            Cbc(icv, "ID", "ICV");
            Cbc(icv, "UUID", bill.InvoiceCounterValue);

            XmlElement pih = Cac(invoice, "AdditionalDocumentReference");
            Cbc(pih, "ID", "PIH");
            Cbc(Cac(pih, "Attachment"), "EmbeddedDocumentBinaryObject", bill.PreviousInvoiceHash).SetAttribute("mimeCode", "text/plain");

            // Both parties are always emitted; Party writes an empty cac:Party for a null one.
            Party(Cac(invoice, "AccountingSupplierParty"), bill.Supplier);
            Party(Cac(invoice, "AccountingCustomerParty"), bill.Customer);

            Cbc(Cac(invoice, "PaymentMeans"), "PaymentMeansCode", "10");

            InvoiceTaxTotal taxTotal = bill.TaxTotal;
            // Two TaxTotal elements carry the same TaxAmount: the first has it alone, and the
            // second adds one TaxSubtotal per rate.
            Amount(Cac(invoice, "TaxTotal"), "TaxAmount", taxTotal.TaxAmount, currency);
            XmlElement taxTotalWithSubtotals = Cac(invoice, "TaxTotal");
            Amount(taxTotalWithSubtotals, "TaxAmount", taxTotal.TaxAmount, currency);
            foreach (InvoiceTaxSubtotal subtotal in taxTotal.TaxSubtotal)
            {
                XmlElement taxSubtotal = Cac(taxTotalWithSubtotals, "TaxSubtotal");
                Amount(taxSubtotal, "TaxableAmount", subtotal.TaxableAmount, currency);
                Amount(taxSubtotal, "TaxAmount", subtotal.TaxAmount, currency);
                XmlElement category = Cac(taxSubtotal, "TaxCategory");
                Cbc(category, "ID", subtotal.TaxCategoryId);
                Cbc(category, "Percent", Number(subtotal.Percent));
                // An empty or null exemption value is skipped rather than written as an empty
                // element.
                if (!string.IsNullOrEmpty(subtotal.TaxExemptionReasonCode))
                    Cbc(category, "TaxExemptionReasonCode", subtotal.TaxExemptionReasonCode);
                if (!string.IsNullOrEmpty(subtotal.TaxExemptionReason))
                    Cbc(category, "TaxExemptionReason", subtotal.TaxExemptionReason);
                Cbc(Cac(category, "TaxScheme"), "ID", "VAT");
            }

            // Example with taxable 100, tax 15, allowances 10 and prepaid 20: LineExtension 110,
            // TaxExclusive 100, TaxInclusive 115 and Payable 95.
            decimal taxInclusive = taxTotal.TaxableAmount + taxTotal.TaxAmount;
            XmlElement monetaryTotal = Cac(invoice, "LegalMonetaryTotal");
            Amount(monetaryTotal, "LineExtensionAmount", taxTotal.TaxableAmount + taxTotal.AllowanceTotalAmount, currency);
            Amount(monetaryTotal, "TaxExclusiveAmount", taxTotal.TaxableAmount, currency);
            Amount(monetaryTotal, "TaxInclusiveAmount", taxInclusive, currency);
            Amount(monetaryTotal, "AllowanceTotalAmount", taxTotal.AllowanceTotalAmount, currency);
            Amount(monetaryTotal, "PrepaidAmount", taxTotal.PrepaidAmount, currency);
            Amount(monetaryTotal, "PayableAmount", taxInclusive - taxTotal.PrepaidAmount, currency);

            foreach (InvoiceLineData line in bill.InvoiceLines)
            {
                XmlElement invoiceLine = Cac(invoice, "InvoiceLine");
                Cbc(invoiceLine, "ID", line.Id);
                // The quantity uses the two-decimal format with no currency; for example, 2 gives
                // "2.00".
                Cbc(invoiceLine, "InvoicedQuantity", Number(line.Quantity)).SetAttribute("unitCode", "PCE");
                Amount(invoiceLine, "LineExtensionAmount", line.LineExtensionAmount, currency);
                XmlElement lineTax = Cac(invoiceLine, "TaxTotal");
                Amount(lineTax, "TaxAmount", line.TaxAmount, currency);
                Amount(lineTax, "RoundingAmount", line.RoundingAmount, currency);
                XmlElement item = Cac(invoiceLine, "Item");
                Cbc(item, "Name", line.ItemName);
                XmlElement category = Cac(item, "ClassifiedTaxCategory");
                Cbc(category, "ID", line.TaxCategoryId);
                Cbc(category, "Percent", Number(line.TaxPercent));
                Cbc(Cac(category, "TaxScheme"), "ID", "VAT");
                XmlElement price = Cac(invoiceLine, "Price");
                Amount(price, "PriceAmount", line.PriceAmount, currency);
                // The discount block appears only for a non-zero allowance; a zero allowance
                // leaves Price with PriceAmount alone.
                if (line.AllowanceAmount != 0)
                {
                    XmlElement allowance = Cac(price, "AllowanceCharge");
                    Cbc(allowance, "ChargeIndicator", "false");
                    Cbc(allowance, "AllowanceChargeReason", "discount");
                    Amount(allowance, "Amount", line.AllowanceAmount, currency);
                }
            }
            return document;
        }

        private static void Party(XmlElement parent, Supplier supplier)
        {
            XmlElement party = Cac(parent, "Party");
            // The cac:Party element is created before the null check, so a missing party still
            // yields an empty Party inside its parent.
            if (supplier == null) return;

            Cbc(Cac(party, "PartyIdentification"), "ID", supplier.PartyId).SetAttribute("schemeID", supplier.SchemeId);
            XmlElement address = Cac(party, "PostalAddress");
            Cbc(address, "StreetName", supplier.StreetName);
            Cbc(address, "BuildingNumber", supplier.BuildingNumber);
            Cbc(address, "PlotIdentification", supplier.PlotIdentification);
            Cbc(address, "CitySubdivisionName", supplier.CitySubdivisionName);
            Cbc(address, "CityName", supplier.CityName);
            Cbc(address, "PostalZone", supplier.PostalZone);
            Cbc(Cac(address, "Country"), "IdentificationCode", supplier.CountryCode);
            XmlElement taxScheme = Cac(party, "PartyTaxScheme");
            Cbc(taxScheme, "CompanyID", supplier.VatNumber);
            Cbc(Cac(taxScheme, "TaxScheme"), "ID", "VAT");
            Cbc(Cac(party, "PartyLegalEntity"), "RegistrationName", supplier.RegistrationName);
        }

        private static XmlElement Cac(XmlElement parent, string name)
        {
            // Each element is created through the parent's owner document and appended at once, so
            // each call adds the newest last child.
            XmlElement element = parent.OwnerDocument.CreateElement("cac", name, CacNs);
            parent.AppendChild(element);
            return element;
        }

        private static XmlElement Cbc(XmlElement parent, string name, string value)
        {
            XmlElement element = parent.OwnerDocument.CreateElement("cbc", name, CbcNs);
            // A null value becomes an empty element, so a missing value never drops the element
            // itself.
            element.InnerText = value ?? "";
            parent.AppendChild(element);
            return element;
        }

        private static void Amount(XmlElement parent, string name, decimal value, string currency)
        {
            // Every amount gets two decimals and the bill's currency as currencyID; for example,
            // 15 with SAR gives "15.00" with currencyID="SAR".
            Cbc(parent, name, value.ToString("0.00", CultureInfo.InvariantCulture)).SetAttribute("currencyID", currency);
        }

        private static string Number(decimal value)
        {
            // Gives the same two-decimal text as Amount but adds no attribute; it is used for
            // percents and quantities, so 15 gives "15.00".
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
