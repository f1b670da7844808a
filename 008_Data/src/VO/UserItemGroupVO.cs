using Data.Mapping;
using Data.VO.Store;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO
{
    /// <summary>
    /// An item group (main category store node) that a user may work with.
    /// </summary>
    [Audited]
    public class UserItemGroupVO : AppBaseEntity
    {
        public virtual UserVO UserGroup { get; set; }

        public virtual StoreVO ItemGroup { get; set; }
    }

    public class UserItemGroupMap : EntityWithNameMapping<UserItemGroupVO>
    {
        public UserItemGroupMap()
        {
            References(e => e.UserGroup, "UserGroup").Cascade.None();
            References(e => e.ItemGroup, "ItemGroup").Cascade.None();
        }
    }
}
