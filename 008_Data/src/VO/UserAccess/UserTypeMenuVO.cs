using System.Collections.Generic;
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// The menu permissions given to every user of one user type.
    /// </summary>
    [Audited]
    public class UserTypeMenuVO : AppBaseEntity
    {
        public virtual UserVO.UserTypes UserType { get; set; }

        public virtual IList<UserMenuVO> UserMenus { get; set; } = new List<UserMenuVO>();
    }

    public class UserTypeMenuMap : EntityWithNameMapping<UserTypeMenuVO>
    {
        public UserTypeMenuMap()
        {
            Map(e => e.UserType);
            // The type owns its permission rows, saved and deleted with it.
            HasMany(e => e.UserMenus).KeyColumn("UserTypeMenu").Inverse().Cascade.AllDeleteOrphan();
        }
    }
}
