/*
 * Holds one rental price of a real-estate unit. RentalKind picks the period, Price with MinPrice
 * and MaxPrice gives the amounts, and RentalKindDescription turns the period into display text.
 */
using Data.DAO.Commons;
using Data.VO.Resources;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.RealEstate
{
    /// <summary>
    /// The price of a unit for one rental period, with the range allowed around it. Mapped by
    /// RentPriceMap.
    /// </summary>
    [Audited]
    public class RentPriceVO : AppBaseEntity
    {
        /// <summary>
        /// Members have explicit values that run from the shortest period, Daily = 0, to the
        /// longest, Yearly = 4.
        /// </summary>
        [DescriptionResourceClass(typeof(LocalResources))]
        public enum RentalKinds
        {
            [DescriptionResourceKey("RentPriceVO_RentalKinds_Daily")]
            Daily = 0,
            [DescriptionResourceKey("RentPriceVO_RentalKinds_Weekly")]
            Weekly = 1,
            [DescriptionResourceKey("RentPriceVO_RentalKinds_Monthly")]
            Monthly = 2,
            [DescriptionResourceKey("RentPriceVO_RentalKinds_SemiAnnual")]
            SemiAnnual = 3,
            [DescriptionResourceKey("RentPriceVO_RentalKinds_Yearly")]
            Yearly = 4
        }
        public virtual RentalKinds RentalKind { get; set; }
        /// <summary>
        /// Computed on every read by passing the current RentalKind to
        /// DataHelper.GetDescriptionResource; it has no setter and follows any change to
        /// RentalKind.
        /// </summary>
        public virtual string RentalKindDescription => DataHelper.GetDescriptionResource(RentalKind);
        public virtual decimal Price { get; set; }
        public virtual decimal MinPrice { get; set; }
        public virtual decimal MaxPrice { get; set; }
        public virtual RealEstateUnitVO RealEstateUnit { get; set; }
    }
}
