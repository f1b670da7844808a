/*
 * Creates and saves user-type menu templates, which UserMenuBE copies for a user who has no rows
 * of their own.
 */
using System.Collections.Generic;
using Data.VO.UserAccess;
using Data.DAO.UserAccess;
using Data.DAO;

namespace Business.UserAccess
{
    public class UserTypeMenuBE
    {
        /// <summary>
        /// Builds an unsaved template in which every menu is visible with full access, for the
        /// caller to edit.
        /// </summary>
        public UserTypeMenuVO GetNew()
        {
            UserTypeMenuVO userTypeMenu = new UserTypeMenuVO();
            MenuDAO dao = new MenuDAO();            

            IList<UserMenuVO> userMenuItems = new List<UserMenuVO>();

            var menu = dao.GetMenu(false);
            foreach (var m in menu)
            {
                UserMenuVO um = new UserMenuVO();
                um.Menu = m;
                um.IsShow = true;
                um.AllowAll = true;
                userMenuItems.Add(um);                
            }

            userTypeMenu.UserMenus = userMenuItems;
            return userTypeMenu;
        }

        public string Persist(UserTypeMenuVO userTypeMenu)
        {
            Data.DAO.UserAccess.UserTypeMenuDAO dao = new Data.DAO.UserAccess.UserTypeMenuDAO();
            foreach (var um in userTypeMenu.UserMenus)
            {
                // Each row is pointed back at its template before saving, so the rows are stored
                // with that link.
                um.UserTypeMenu = userTypeMenu;
            }
           return  dao.Persist(userTypeMenu);
        }     
    }
}
