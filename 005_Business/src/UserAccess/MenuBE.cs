/*
 * Maintains the menu tree: it numbers and saves an ordered list of menus, saves and deletes single
 * menus with checks, and adds ribbon menus that are not yet stored. Single saves check the parent
 * rule, fill in a missing FormID and number new rows before merging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.VO.UserAccess;
using Data.DAO.UserAccess;

namespace Business.UserAccess
{
    public class MenuBE
    {
        /// <summary>
        /// Numbers menus by their order in the list, so nodes must come before their categories and
        /// categories before their forms; returns the last DAO result, or "" for an empty list.
        /// </summary>
        public string Persist(IList<MenuVO> menuList)
        {
            string result = "";

            MenuDAO dao = new MenuDAO();
            int parentNumberOneType0 = 1;
            int parentNumberOneType1 = 0;
            int parentNumberOneType2 = 0;
            string formId0 = null;
            string formId1 = null;
            foreach (MenuVO m in menuList)
            {
                // A node that repeats the previous node's FormID matches no branch and is saved
                // with its existing Number.
                if (m.MenuType == MenuVO.MenuTypes.Node && formId0 != m.FormID)
                {
                    m.Number = parentNumberOneType0;
                    parentNumberOneType0++;
                    parentNumberOneType1 = 1;
                    parentNumberOneType2 = 0;
                    formId0 = m.FormID;

                }
                else if (m.MenuType == MenuVO.MenuTypes.Category && formId1 != m.FormID)
                {
                    // Joins the node index, "0" and the category index: after the first node the
                    // counter is 2, so the first category gets "1"+"0"+"1" = 101.
                    m.Number = Convert.ToInt32((parentNumberOneType0 - 1).ToString() + "0" + parentNumberOneType1++.ToString());

                    formId1 = m.FormID;
                    parentNumberOneType2 = 0;
                }
                else if (m.MenuType == MenuVO.MenuTypes.Form)
                {
                    // A form adds "0" and a running form index to its category's number, e.g.
                    // 10101 and 10102 under category 101.
                    m.Number = Convert.ToInt32((parentNumberOneType0 - 1).ToString() + "0" + (parentNumberOneType1 - 1).ToString() + "0" + (++parentNumberOneType2).ToString());
                }
                result = dao.Persist(m);
            }

            return result;
        }

        public string Delete(MenuVO menu)
        {            
            MenuDAO dao = new MenuDAO();
            IList<MenuVO> menus = dao.GetChildren(menu);
            // A menu that has children cannot be deleted; the exception names the menu.
            if (menus.Count > 0)
                throw new BEException(menu.Name, BEException.ExceptionTypes.MenuIsUsedInAnotherMenu);

            return dao.Delete(menu);
        }

        public string Persist(MenuVO menu)
        {            
            MenuDAO dao = new MenuDAO();

            // Categories and forms must have a parent; only nodes and ribbon pages (QAT) may
            // stand at the top level.
            if (menu.MenuType != MenuVO.MenuTypes.Node && menu.MenuType != MenuVO.MenuTypes.QAT && menu.Parent == null)
                throw new BEException(menu.Name,BEException.ExceptionTypes.MenuNotSelectedForNonNode);

            // Non-form menus with an empty FormID take their Name as FormID, which MenuUpdate then
            // uses to match stored menus.
            if (menu.MenuType != MenuVO.MenuTypes.Form && menu.FormID == "")
                menu.FormID = menu.Name;

            if (menu.Id == Guid.Empty)
            {
                // Only new rows (empty Id) get a number from the DAO; existing rows keep theirs.
                menu.Number = dao.getLastNumber();
            }           

            return dao.Merge(menu);
        }

        public string MenuUpdate(IList<MenuVO> riboonMenuList)
        {
            MenuDAO dao = new MenuDAO();
            UserMenuBE umbe = new UserMenuBE();
            var users = Data.DAO.UserDAO.GetBy("");

            var dbMenuList = dao.GetMenu(false);
            foreach (var currentMenu in riboonMenuList)
            {
                // A menu is added only if its FormID is not already stored; the stored list is
                // read once, before the loop.
                if (!dbMenuList.Any(o => o.FormID == currentMenu.FormID))
                {
                    if (currentMenu.Parent != null)
                        currentMenu.Parent = dao.GetMenu(currentMenu.Parent.FormID);
                    this.Persist(currentMenu);
                }
            }

            return "";
        }
    }
}
