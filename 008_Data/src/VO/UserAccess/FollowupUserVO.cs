/*
 * Links an owner user to a user whose follow-ups the owner sees, with no cascade either way.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// A user (SeenUser) whose follow-ups the owner user sees.
    /// </summary>
    [Audited]
    public class FollowupUserVO : AppBaseEntity
    {
        public virtual UserVO OwnerUser { get; set; }

        public virtual UserVO SeenUser { get; set; }
    }

    public class FollowupUserMap : EntityWithNameMapping<FollowupUserVO>
    {
        public FollowupUserMap()
        {
            References(e => e.OwnerUser, "OwnerUser").Cascade.None();
            // Loaded eagerly, so the seen user is present once the row is read.
            References(e => e.SeenUser, "SeenUser").Cascade.None().Not.LazyLoad();
        }
    }
}
