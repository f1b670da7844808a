/*
 * Loads one UserTypeMenuVO with its UserMenus collection fetched in the same query, looked up
 * either by its Id or by user type.
 */
using System;
using Data.VO.UserAccess;
namespace Data.DAO.UserAccess
{
	public class UserTypeMenuDAO : RepositoryBase
	{
		public UserTypeMenuVO GetById(Guid userTypeMenuId)
		{
			return Session.CreateQuery(@"
			FROM UserTypeMenuVO as userTypeMenu
			LEFT JOIN FETCH userTypeMenu.UserMenus as menu
			WHERE 
			userTypeMenu.Id = :userTypeMenuId
			Order BY  menu.Number,menu.MenuType ASC
			")
			.SetParameter("userTypeMenuId", userTypeMenuId)
			.UniqueResult<UserTypeMenuVO>();
		}

		/// <summary>
		/// Also fetches each user menu's MenuVO; UniqueResult gives null when no record has this
		/// user type.
		/// </summary>
		public UserTypeMenuVO GetBy(UserVO.UserTypes userType)
		{
			return Session.CreateQuery(@"
			FROM UserTypeMenuVO as userTypeMenu
			LEFT JOIN FETCH userTypeMenu.UserMenus as userMenu
			LEFT JOIN FETCH userMenu.Menu as menu
			WHERE 
			userTypeMenu.UserType = :userType
			Order BY  menu.Number,menu.MenuType ASC
			")
			.SetParameter("userType", userType)
			.UniqueResult<UserTypeMenuVO>();
		}
	}
}
