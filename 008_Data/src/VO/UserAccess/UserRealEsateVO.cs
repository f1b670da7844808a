using Data.Mapping;
using Data.VO.RealEstate;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// Whether a user sees a real estate (and its units and leases). A user with no shown row sees
    /// every real estate.
    /// </summary>
    [Audited]
    public class UserRealEsateVO : AppBaseEntity
    {
        public virtual bool IsShow { get; set; }
        public virtual RealEstateVO RealEstate { get; set; }
        public virtual UserVO UserRealEstate { get; set; }
    }

    public class UserRealEsateMap : EntityWithIdMapping<UserRealEsateVO>
    {
        public UserRealEsateMap()
        {
            Cache.NonStrictReadWrite();
            Map(e => e.IsShow);
            References(x => x.RealEstate, "RealEstate").Cascade.None().Not.LazyLoad();
            References(x => x.UserRealEstate, "UserRealEstate").Cascade.None();
        }
    }
}
