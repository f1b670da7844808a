/*
 * Builds each user's menu-permission list and grants one menu to many users. GetMenuItems tries
 * three sources in order: the user's own rows, then the user type's template, then every menu with
 * full access. It stops at the first source that yields rows. PersistMenuForAllUsers uses it to
 * load each user's list before granting the menu and saving.
 */
using System.Collections.Generic;
using System.Linq;
using Data.VO.UserAccess;
using Data.DAO.UserAccess;
using Data;

namespace Business.UserAccess
{
    public class UserMenuBE
    {
        public IList<UserMenuVO> GetMenuItems(UserVO user)
        {
            UserMenuDAO dao = new UserMenuDAO();
            IList<UserMenuVO> result = dao.GetMenuItems(user, false);

            // A user with rows of their own gets every other menu appended as hidden with no
            // rights, so the list covers the whole menu.
            if (result.Count > 0)
            {
                UserMenuAppend(ref result, user);
            }

            // Reached only when the user has no rows of their own; template rows are copied into
            // new rows bound to this user, not reused.
            if (result.Count == 0)
            {
                UserTypeMenuDAO userTypeMenuDAO = new UserTypeMenuDAO();
                UserTypeMenuVO userTypeMenu = userTypeMenuDAO.GetBy(user.UserType);
                if (userTypeMenu != null)
                {
                    foreach (UserMenuVO um in userTypeMenu.UserMenus)
                    {
                        UserMenuVO currentMenu = new UserMenuVO();
                        currentMenu.UserCurrent = user;
                        currentMenu.Menu = um.Menu;
                        currentMenu.IsShow = um.IsShow;
                        currentMenu.AllowAdd = um.AllowAdd;
                        currentMenu.AllowAll = um.AllowAll;
                        currentMenu.AllowDelete = um.AllowDelete;
                        currentMenu.AllowEdit = um.AllowEdit;
                        currentMenu.AllowPrint = um.AllowPrint;
                        currentMenu.AllowView = um.AllowView;
                        currentMenu.AllowTranslation = um.AllowTranslation;
                        result.Add(currentMenu);
                    }
                }
            }

            // If neither the user nor the template yields rows, every menu is shown with full
            // access.
            if (result.Count == 0)
            {
                MenuDAO menuDAO = new MenuDAO();
                var menu = menuDAO.GetMenu(false);
                foreach (var m in menu)
                {
                    UserMenuVO currentMenu = new UserMenuVO();
                    currentMenu.UserCurrent = user;
                    currentMenu.Menu = m;
                    currentMenu.IsShow = true;
                    currentMenu.AllowAll = true;
                    result.Add(currentMenu);
                }
            }
            return result;
        }
        private void UserMenuAppend(ref IList<UserMenuVO> menuItems, UserVO user)
        {
            MenuDAO dao = new MenuDAO();
            var menu = dao.GetMenu(false);
            foreach (var currentMenu in menu)
            {
                // Rows match by menu Id, and a row without a Menu never matches. Appended rows
                // leave AllowTranslation at its default.
                if (!menuItems.Any(o => o.Menu != null && o.Menu.Id == currentMenu.Id))
                {
                    UserMenuVO userMenu = new UserMenuVO();
                    userMenu.UserCurrent = user;
                    userMenu.Menu = currentMenu;
                    userMenu.IsShow = false;
                    userMenu.AllowAll = false;
                    userMenu.AllowAdd = false;
                    userMenu.AllowDelete = false;
                    userMenu.AllowEdit = false;
                    userMenu.AllowPrint = false;
                    userMenu.AllowView = false;
                    menuItems.Add(userMenu);
                }
            }
        }

        public void PersistMenuForAllUsers(IList<UserVO> userList, MenuVO currentMenu)
        {
            UserBE userBE = new UserBE();            
            foreach (var user in userList)
            {
                UserMenuVO um = new UserMenuVO();
                um.UserCurrent = user;
                um.Menu = currentMenu;
                um.IsShow = true;
                um.AllowAll = true;
                um.FetchUserMenu = 1;
                // The list is loaded again for each user, so the grant builds on whatever
                // GetMenuItems returns for that user: own rows, template copy or the full list.
                user.UserMenu = GetMenuItems(user);
                // If this menu is already listed, that row gets full access; otherwise the new
                // row is added. The user is then saved.
                UserMenuVO existing = user.UserMenu.FirstOrDefault(o => o.Menu != null && o.Menu.Id == currentMenu.Id);
                if (existing != null)
                {
                    existing.IsShow = true;
                    existing.AllowAll = true;
                }
                else
                {
                    user.UserMenu.Add(um);
                }
                // Each user is saved inside the loop, so a failure leaves the earlier users
                // already saved.
                userBE.Persist(user, null);
            }
        }
    }
}
