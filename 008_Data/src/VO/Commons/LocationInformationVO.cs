namespace Data.VO.Commons
{
    /// <summary>
    /// A place picked on the map (not stored): its address parts and coordinates.
    /// </summary>
    public class LocationInformationVO
    {
        public string Address { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string Region { get; set; }

        public string Country { get; set; }

        public string PostalCode { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }
    }
}
