/*
 * Data classes for one e-invoice, which InitialInvoiceXml turns into UBL XML: the bill header, the
 * two parties, the tax totals with their per-rate subtotals and the invoice lines. Each class
 * takes its main values through a constructor and leaves everything settable. UUid, TaxTotal, the
 * parties and the certificate and endpoint fields are set by no constructor and must be filled in
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace Zatca.Entity
{
    /// <summary>One e-invoice as the UBL XML (InitialInvoiceXml) and the submission need it.</summary>
    public class MainBillObject
    {
        public MainBillObject(string id, string invoiceTypeCode, string invoiceTypeCodeName, string previousInvoiceHash, string invoiceCounterValue)
        {
            Id = id;
            InvoiceTypeCode = invoiceTypeCode;
            InvoiceTypeCodeName = invoiceTypeCodeName;
            PreviousInvoiceHash = previousInvoiceHash;
            InvoiceCounterValue = invoiceCounterValue;
            // Stamped with the local clock when the object is built; the XML writer prints its
            // date and time parts with no offset.
            IssueDateTime = DateTime.Now;
        }

        public string Id { get; set; }
        /// <summary>
        /// Not set by the constructor; a null here is written as an empty UUID element.
        /// </summary>
        public string UUid { get; set; }
        public string InvoiceTypeCode { get; set; }
        public string InvoiceTypeCodeName { get; set; }
        public string PreviousInvoiceHash { get; set; }
        public string InvoiceCounterValue { get; set; }
        public DateTime IssueDateTime { get; set; }
        public string CurrencyCode { get; set; } = "SAR";

        /// <summary>
        /// The certificate, key, endpoint and credential fields travel with the bill, but
        /// InitialInvoiceXml reads none of them.
        /// </summary>
        public string CertificateContent { get; set; }
        public string PrivateKeyContent { get; set; }
        public Uri ZatcaUrl { get; set; }
        public string BinarySecurityToken { get; set; }
        public string Secret { get; set; }

        /// <summary>
        /// The buyer reuses the Supplier class; a null party is written as an empty cac:Party.
        /// </summary>
        public Supplier Supplier { get; set; }
        public Supplier Customer { get; set; }
        /// <summary>
        /// Must be set before CreateXmlInVoice runs, because it reads this property without a null
        /// check.
        /// </summary>
        public InvoiceTaxTotal TaxTotal { get; set; }
        /// <summary>
        /// Starts empty, so a bill with no lines still builds and simply has no InvoiceLine
        /// elements.
        /// </summary>
        public List<InvoiceLineData> InvoiceLines { get; set; } = new List<InvoiceLineData>();
    }

    /// <summary>A party (seller or buyer) with its Saudi national address.</summary>
    public class Supplier
    {
        public Supplier(string schemeId, string partyId, string streetName, string buildingNumber, string cityName, string vatNumber, string registrationName, string postalZone, string plotIdentification, string citySubdivisionName)
        {
            SchemeId = schemeId;
            PartyId = partyId;
            StreetName = streetName;
            BuildingNumber = buildingNumber;
            CityName = cityName;
            VatNumber = vatNumber;
            RegistrationName = registrationName;
            PostalZone = postalZone;
            PlotIdentification = plotIdentification;
            CitySubdivisionName = citySubdivisionName;
        }

        public string SchemeId { get; set; }
        public string PartyId { get; set; }
        public string StreetName { get; set; }
        public string BuildingNumber { get; set; }
        public string PlotIdentification { get; set; }
        public string CitySubdivisionName { get; set; }
        public string CityName { get; set; }
        public string PostalZone { get; set; }
        public string CountryCode { get; set; } = "SA";
        public string VatNumber { get; set; }
        public string RegistrationName { get; set; }
    }

    public class InvoiceTaxTotal
    {
        /// <summary>
        /// TaxableAmount is the total after allowances, and the XML writer derives the rest from
        /// it. With taxable 100, tax 15, allowances 10 and prepaid 0, it writes LineExtensionAmount
        /// 110, TaxInclusiveAmount 115 and PayableAmount 115.
        /// </summary>
        public InvoiceTaxTotal(decimal taxAmount, decimal taxableAmount, decimal allowanceTotalAmount, decimal prepaidAmount)
        {
            TaxAmount = taxAmount;
            TaxableAmount = taxableAmount;
            AllowanceTotalAmount = allowanceTotalAmount;
            PrepaidAmount = prepaidAmount;
        }

        public decimal TaxAmount { get; set; }
        public decimal TaxableAmount { get; set; }
        public decimal AllowanceTotalAmount { get; set; }
        public decimal PrepaidAmount { get; set; }
        /// <summary>
        /// Each entry becomes one cac:TaxSubtotal in the second TaxTotal; if the list is empty,
        /// that TaxTotal holds only its TaxAmount.
        /// </summary>
        public List<InvoiceTaxSubtotal> TaxSubtotal { get; set; } = new List<InvoiceTaxSubtotal>();
    }

    public class InvoiceTaxSubtotal
    {
        /// <summary>
        /// A null or empty exemption code or reason is left out of the TaxCategory element rather
        /// than written empty.
        /// </summary>
        public InvoiceTaxSubtotal(decimal taxAmount, decimal taxableAmount, decimal percent, string taxCategoryId, string exemptionReasonCode, string exemptionReason)
        {
            TaxAmount = taxAmount;
            TaxableAmount = taxableAmount;
            Percent = percent;
            TaxCategoryId = taxCategoryId;
            TaxExemptionReasonCode = exemptionReasonCode;
            TaxExemptionReason = exemptionReason;
        }

        public decimal TaxAmount { get; set; }
        public decimal TaxableAmount { get; set; }
        public decimal Percent { get; set; }
        public string TaxCategoryId { get; set; }
        public string TaxExemptionReasonCode { get; set; }
        public string TaxExemptionReason { get; set; }
    }

    public class InvoiceLineData
    {
        public InvoiceLineData(string id, decimal quantity, decimal lineExtensionAmount, decimal taxAmount, decimal roundingAmount, string itemName, decimal priceAmount, decimal taxPercent, string taxCategoryId, decimal allowanceAmount)
        {
            Id = id;
            Quantity = quantity;
            LineExtensionAmount = lineExtensionAmount;
            TaxAmount = taxAmount;
            RoundingAmount = roundingAmount;
            ItemName = itemName;
            PriceAmount = priceAmount;
            TaxPercent = taxPercent;
            TaxCategoryId = taxCategoryId;
            AllowanceAmount = allowanceAmount;
        }

        public string Id { get; set; }
        /// <summary>
        /// Written with two decimals and unitCode PCE; for example, 3 becomes "3.00".
        /// </summary>
        public decimal Quantity { get; set; }
        /// <summary>The line's amount without tax.</summary>
        public decimal LineExtensionAmount { get; set; }
        public decimal TaxAmount { get; set; }
        /// <summary>The line's amount with tax.</summary>
        public decimal RoundingAmount { get; set; }
        public string ItemName { get; set; }
        public decimal PriceAmount { get; set; }
        public decimal TaxPercent { get; set; }
        public string TaxCategoryId { get; set; }
        /// <summary>
        /// Zero means no AllowanceCharge under Price; any other value, including a negative one,
        /// writes a discount allowance.
        /// </summary>
        public decimal AllowanceAmount { get; set; }
    }
}
