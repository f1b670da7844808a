/*
 * Maps a user's menu rights, one flag per action. The row links to the menu, the user and the
 * user-type menu, none of them cascaded.
 */
using Data.Mapping;

namespace Data.VO.UserAccess
{
    public class UserMenuMap : EntityWithNameMapping<UserMenuVO>
    {
        public UserMenuMap()
        {
            Map(e => e.AllowAll);
            Map(e => e.AllowAdd);
            Map(e => e.AllowEdit);
            Map(e => e.AllowDelete);
            Map(e => e.AllowPrint);
            Map(e => e.AllowView);
            Map(e => e.AllowTranslation);
            Map(e => e.IsShow);
            // Indexed, so loading every menu right of one user does not scan the table.
            References(e => e.UserCurrent, "UserCurrent").Cascade.None().Index("UserMenu_UserCurrent");
            References(e => e.UserTypeMenu, "UserTypeMenu").Cascade.None();
            References(e => e.Menu, "Menu").Cascade.None();
        }
    }
}
