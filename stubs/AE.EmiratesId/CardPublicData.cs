// Stand-in for the data models of the Emirates ID card toolkit (AE.EmiratesId.IdCard.DataModels):
// the public data that a card reader reads from a UAE identity card. Only the fields that the
// project's callers read are here. No reader is part of this assembly: the reader plug-in
// (Plugins.IDReaderUAE2) fills these, and without a card reader there is nothing to fill.
namespace AE.EmiratesId.IdCard.DataModels
{
    public class CardPublicData
    {
        public string IdNumber { get; set; }
        public string CardNumber { get; set; }
        public byte[] CardHolderPhoto { get; set; }
        public NonModifiablePublicData NonModifiablePublicData { get; set; }
        public ModifiablePublicData ModifiablePublicData { get; set; }
        public HomeAddress HomeAddress { get; set; }
        public WorkAddress WorkAddress { get; set; }
    }

    public class NonModifiablePublicData
    {
        public string FullNameArabic { get; set; }
        public string FullNameEnglish { get; set; }
        /// <summary>"M" or "F".</summary>
        public string Gender { get; set; }
        public string NationalityArabic { get; set; }
        public string NationalityEnglish { get; set; }
        public string DateOfBirth { get; set; }
        public string IssueDate { get; set; }
        public string ExpiryDate { get; set; }
    }

    public class ModifiablePublicData
    {
        public string MaritalStatusCode { get; set; }
        public string OccupationTypeArabic { get; set; }
        public string OccupationTypeEnglish { get; set; }
        public string SponsorName { get; set; }
        public string SponsorTypeCode { get; set; }
        public string SponsorUnifiedNumber { get; set; }
        public string ResidencyNumber { get; set; }
        public string ResidencyExpiryDate { get; set; }
        public string ResidencyTypeCode { get; set; }
    }

    public class HomeAddress
    {
        public string MobilePhoneNumber { get; set; }
        public string AreaArabic { get; set; }
        public string StreetArabic { get; set; }
        public string BuildingNameArabic { get; set; }
        public string FlatNumber { get; set; }
    }

    public class WorkAddress
    {
        public string Email { get; set; }
        public string PoBox { get; set; }
        public string LandPhoneNumber { get; set; }
        public string CityArabic { get; set; }
        public string StreetArabic { get; set; }
        public string BuildingNameArabic { get; set; }
    }
}
