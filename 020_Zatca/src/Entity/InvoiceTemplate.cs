using System.Collections.Generic;

namespace Zatca.Entity
{
    /// <summary>
    /// What the program hands over to build one e-invoice: the invoice's own figures, the seller and the
    /// buyer, the taxpayer's ZATCA credentials and the lines (customClassList).
    /// </summary>
    public class InvoiceTemplate
    {
        public string Code { get; set; }
        /// <summary>cbc:InvoiceTypeCode: 388 invoice, 381 credit note, 383 debit note.</summary>
        public string InvoiceType { get; set; }
        /// <summary>cbc:InvoiceTypeCode/@name: 0100000 standard (clearance), 0200000 simplified (reporting).</summary>
        public string TransactionType { get; set; }
        /// <summary>Hash of the previous invoice (PIH), Base64.</summary>
        public string LastInvoicePIH { get; set; }

        public string CertificateContent { get; set; }
        public string PrivateKey { get; set; }
        public string ZatcaLink { get; set; }
        public string binarySecurityToken { get; set; }
        public string secret { get; set; }

        public decimal InvoiceTaxTotal { get; set; }
        /// <summary>The total including tax.</summary>
        public decimal InvoiceTotalNet { get; set; }

        public string CustomerCode { get; set; }
        public string custName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerBuildingNo { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerPostalCode { get; set; }
        public string CustomerVAT_Id { get; set; }

        public string SupplierName { get; set; }
        public string SupplierVat_no { get; set; }
        public string SupplierAddress { get; set; }
        public string SupplierBuildingNo { get; set; }
        public string SupplierCity { get; set; }
        public string SupplierPostalCode { get; set; }

        public List<InvoiceD> customClassList { get; set; } = new List<InvoiceD>();
    }

    /// <summary>One invoice line as text, parsed when the e-invoice is built.</summary>
    public class InvoiceD
    {
        public string ItemName { get; set; }
        public string Quantity { get; set; }
        public string ItemPrice { get; set; }
        public string DiscountedMoney { get; set; }
        public string TaxAmount { get; set; }
        public string PercentageTax { get; set; }
        /// <summary>S standard, Z zero-rated, E exempt, O out of scope.</summary>
        public string TaxCategory { get; set; }
        public string TotalNet { get; set; }
    }
}
