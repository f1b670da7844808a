/*
 * Stores whether one user sees one form tab; the tab item is loaded eagerly with the row.
 */
using Data.Mapping;
using NHibernate.Envers.Configuration.Attributes;

namespace Data.VO.UserAccess
{
    /// <summary>
    /// Whether one user sees one form tab.
    /// </summary>
    [Audited]
    public class UserFormTabVO : AppBaseEntity
    {
        /// <summary>
        /// Starts true, so a new row shows the tab until it is set to false.
        /// </summary>
        public virtual bool IsShow { get; set; } = true;

        public virtual UserVO UserForm { get; set; }

        public virtual FormTabItemVO FormTabItem { get; set; }
    }

    public class UserFormTabMap : EntityWithNameMapping<UserFormTabVO>
    {
        public UserFormTabMap()
        {
            Map(e => e.IsShow);
            References(e => e.UserForm, "UserForm").Cascade.None();
            References(e => e.FormTabItem, "FormTabItem").Cascade.None().Not.LazyLoad();
        }
    }
}
