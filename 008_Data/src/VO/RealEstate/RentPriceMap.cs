/*
 * Maps rent price rows with their rental kind, price bounds and owning real estate unit; saving a
 * price never saves the unit.
 */
using Data.Mapping;
using Data.VO.Commons;
using NHibernate.Envers.Configuration.Attributes;


namespace Data.VO.RealEstate
{
    public class RentPriceMap : EntityWithNameMapping<RentPriceVO>
    {
        public RentPriceMap()
        {
            Map(x => x.RentalKind);
            Map(x => x.Price);
            Map(x => x.MinPrice);
            Map(x => x.MaxPrice);
            References(x => x.RealEstateUnit, "RealEstateUnit").Cascade.None();
        }
    }
}
