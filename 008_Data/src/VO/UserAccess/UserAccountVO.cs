using Data.Mapping;
using Data.VO.Accounts;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// An account hidden from a user (UserVO.HiddenAccounts): AccountDAO leaves it out of that
    /// user's account lists.
    /// </summary>
    [Audited]
    public class UserAccountVO : AppBaseEntity
    {
        public virtual UserVO UserCurrent { get; set; }

        public virtual AccountVO Account { get; set; }
    }

    public class UserAccountMap : EntityWithIdMapping<UserAccountVO>
    {
        public UserAccountMap()
        {
            References(e => e.UserCurrent, "UserCurrent").Cascade.None();
            References(e => e.Account, "Account").Cascade.None().Not.LazyLoad();
        }
    }
}
