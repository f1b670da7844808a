/*
 * Reads the links between users and menus held in UserMenuVO: a user's menu entries, the menus
 * marked to show, and the current user's edit, print, add and delete flags for one form id. The
 * current user is AppBaseEntity.UserCurrentStatic. Queries that list entries fetch the user and
 * the menu in the same round trip and sort by menu Number, then MenuType.
 */
using System;
using NHibernate.Linq;
using Data.VO.UserAccess;
using System.Collections.Generic;
using System.Linq;
namespace Data.DAO.UserAccess
{
	using Data.VO.UserAccess;

	public class UserMenuDAO : RepositoryBase
	{
		/// <summary>
		/// The left joins can return entries with no menu; these are dropped in memory after the
		/// query, and the result is a new list.
		/// </summary>
		public IList<UserMenuVO> GetMenuItems(UserVO user,bool isReadOnly=false)
		{
			return Session.CreateQuery(@"
			FROM UserMenuVO as u
			LEFT JOIN FETCH u.UserCurrent as user
			LEFT JOIN FETCH u.Menu as menu

			WHERE
			user.Id = :userId
			Order BY  menu.Number,menu.MenuType ASC
			")
			.SetParameter("userId", user.Id)
			.SetReadOnly(isReadOnly)
			.List<UserMenuVO>().Where(o=>o.Menu!=null).ToList();
		}

		public IList<UserMenuVO> GetMenuItemsForLogIn(UserVO user)
		{
			return Session.CreateQuery(@"
			FROM UserMenuVO as u
			LEFT JOIN FETCH u.UserCurrent as user
			LEFT JOIN FETCH u.Menu as menu

			WHERE
			user.Id = :userId
            AND u.Menu <> NULL
			Order BY  menu.Number,menu.MenuType ASC
			")
			.SetParameter("userId", user.Id)
			.SetReadOnly(true)
			.List<UserMenuVO>().Where(o=>o.Menu!=null).ToList();
		}
		/// <summary>
		/// Only entries with IsShow true count, and each one is reduced to its MenuVO.
		/// </summary>
		public IList<MenuVO> GetMenu(UserVO user)
		{
			return Session.CreateQuery(@"
			FROM UserMenuVO as userMenu
			LEFT JOIN FETCH userMenu.UserCurrent as u
            LEFT JOIN FETCH userMenu.Menu as menu
			WHERE
			u.Id = :userId
			AND userMenu.IsShow = :show
            Order BY  menu.Number,menu.MenuType ASC
			")
			.SetParameter("userId", user.Id)
			.SetParameter("show", true)
			.List<UserMenuVO>().Where(o=>o.Menu!=null).Select(o=>o.Menu).ToList()
			;
		}
		/// <summary>
		/// For admins, or for forms with no matching entry, isAllowEdit and isAllowPrint keep the
		/// values the caller passed in; otherwise they take the flags of the first matching row.
		/// </summary>
		public void GetUserMenuPermission(string formID, ref bool isAllowEdit, ref bool isAllowPrint)
		{
			if (AppBaseEntity.UserCurrentStatic.UserType == UserVO.UserTypes.Admin)
				return;
			var list = Session.CreateQuery(@"
            SELECT userMenu.AllowEdit,userMenu.AllowPrint
			FROM UserMenuVO as userMenu
			LEFT JOIN userMenu.UserCurrent as u
            LEFT JOIN userMenu.Menu as menu
			WHERE
			u.Id = :userId
			AND menu.FormID = :formID

			")
			.SetParameter("userId", AppBaseEntity.UserCurrentStatic.Id)
			.SetParameter("formID", formID)
			.SetMaxResults(1)
			.SetReadOnly(true)
			.List();
			if (list != null && list.Count > 0)
			{
				foreach (object[] row in list)
				{
					isAllowEdit = Convert.ToBoolean(row[0]);
					isAllowPrint = Convert.ToBoolean(row[1]);
				}
			}
		}
		public UserMenuVO GetCurrentUserMenuFor(string formId)
		{
			var fetchItems = Session.CreateQuery(@"
            SELECT u.AllowAdd,u.AllowEdit,u.AllowDelete
			FROM UserMenuVO as u
			LEFT JOIN u.UserCurrent as user
			LEFT JOIN u.Menu as menu

			WHERE
			user.Id = :userId
			AND menu.FormID = :formId
			")
			.SetParameter("userId", AppBaseEntity.UserCurrentStatic.Id)
			.SetParameter("formId", formId)
			.SetReadOnly(true)
			.SetMaxResults(1)
			.List();
			// Stays null when no row matches; SetMaxResults(1) means the loop runs at most once,
			// and the returned object is a fresh UserMenuVO carrying only the three flags.
			UserMenuVO userMenu = null;
			int index = 0;
			foreach (object[] row in fetchItems)
			{
				index = 0;
				userMenu = new UserMenuVO();
				userMenu.AllowAdd = Convert.ToBoolean(row[index++]);
				userMenu.AllowEdit = Convert.ToBoolean(row[index++]);
				userMenu.AllowDelete = Convert.ToBoolean(row[index++]);
			}
			return userMenu;
		}
	}
}
