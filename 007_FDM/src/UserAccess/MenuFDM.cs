/*
 * Saves, loads by id and deletes a single menu entry, with writes going through MenuBE and the
 * read through MenuDAO.
 */
using Business.UserAccess;
using Data.DAO.UserAccess;
using Data.VO.UserAccess;
using System;

namespace FDM.UserAccess
{
    public class MenuFDM : FDMBase
    {

        public string Persist(MenuVO menu)
        {
            return new MenuBE().Persist(menu);
        }

        public MenuVO GetMenu(Guid menuId)
        {
            return new MenuDAO().GetMenu(menuId);
        }

        public string Delete(MenuVO menu)
        {
            return new MenuBE().Delete(menu);
        }
    }
}
