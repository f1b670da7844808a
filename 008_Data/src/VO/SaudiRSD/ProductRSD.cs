using System.Collections.Generic;

namespace Data.VO.SaudiRSD
{
    /// <summary>
    /// Request fields of a pharmacy (RSD) notification, serialized to JSON and copied onto the
    /// service's own request: the receiving GLN, doctor, patient, prescription and products.
    /// </summary>
    public class ProductRSD
    {
        public string TOGLN { get; set; }

        public string DOCTORID { get; set; }

        public string PATIENTNATIONALID { get; set; }

        public string PRESCRIPTIONID { get; set; }

        public string PRESCRIPTIONDATE { get; set; }

        public List<PRODUCTLIST> PRODUCTLIST { get; set; } = new List<PRODUCTLIST>();
    }

    /// <summary>
    /// One product of a pharmacy notification: GTIN, serial number, batch number and expiry date.
    /// </summary>
    public class PRODUCTLIST
    {
        public string GTIN { get; set; }

        public string SN { get; set; }

        public string BN { get; set; }

        public string XD { get; set; }
    }
}
