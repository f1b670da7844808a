/*
 * Passes menu requests through: reading a user's menu items and saving a menu list, each with a
 * new business object per call.
 */
using System.Collections.Generic;
using Data;
using Data.VO.UserAccess;
using Business.UserAccess;

namespace FDM.UserAccess
{
    public class UserMenuFDM: FDMBase
    {
        public IList<UserMenuVO> GetMenuItems(UserVO user)
        {
            return new UserMenuBE().GetMenuItems(user);
        }

        #region [Windows Desktop]

		public string Persist(IList<MenuVO> menuList)
		{
			return new MenuBE().Persist(menuList);
		}

        #endregion
    }
}
