/*
 * Runs HQL lookups over MenuVO: whole menu lists, single menus by Id or form id, a name search,
 * child menus and the next free menu number; the list queries sort by Number, then by MenuType.
 */
using System;
using NHibernate.Linq;
using Data.VO.UserAccess;
using System.Collections.Generic;

namespace Data.DAO.UserAccess
{
	using Data.VO.UserAccess;

	public class MenuDAO : RepositoryBase
	{
		public IList<MenuVO> GetMenu(bool isReadOnly = false)
		{
			return Session.CreateQuery(@"
			FROM MenuVO as menu

			Order BY  menu.Number, menu.MenuType DESC
			")
			.SetReadOnly(isReadOnly)
			.List<MenuVO>()
			;
		}

		/// <summary>
		/// Same query as GetMenu(bool), with read-only always on.
		/// </summary>
		public IList<MenuVO> GetMenuForLogin()
		{
			return Session.CreateQuery(@"
			FROM MenuVO as menu

			Order BY  menu.Number, menu.MenuType DESC
			")
			.SetReadOnly(true)
			.List<MenuVO>()
			;
		}
		public MenuVO GetMenu(Guid menuId)
		{
			return Session.CreateQuery(@"
			FROM MenuVO as menu
			WHERE menu.Id=:id
			")
			.SetParameter("id", menuId)
			.UniqueResult<MenuVO>()
			;
		}
		/// <summary>
		/// UniqueResult returns null when no menu has this form id, and throws if more than one
		/// does.
		/// </summary>
		public MenuVO GetMenu(string formId)
		{
			return Session.CreateQuery(@"
			FROM MenuVO as menu
			WHERE menu.FormID=:formId
			")
			.SetParameter("formId", formId)
			.UniqueResult<MenuVO>()
			;
		}
		public IList<MenuVO> GetMenu(string code, MenuVO.MenuTypes menuType)
		{
			return Session.CreateQuery(
			   @"
			FROM MenuVO as menu
			WHERE menu.MenuType = :menuType
            AND
            (
            menu.LocalName LIKE :code
			OR menu.EnglishName LIKE :code
            )
			Order BY  menu.Number,menu.MenuType ASC
			"
			)
			.SetParameter("code", "%" + code + "%")
			.SetParameter("menuType", menuType)
			.List<MenuVO>()
			;
		}
		/// <summary>
		/// Returns the next number, not the last one: with a highest Number of 7, the result is 8.
		/// </summary>
		public int getLastNumber()
		{
			return Session.CreateQuery(
			   @"
			SELECT MAX(menu.Number) FROM MenuVO as menu
			"
			)
			.SetMaxResults(1)
			.UniqueResult<int>() + 1;
		}

		/// <summary>
		/// Matches on the given menu's Id, so menu must not be null.
		/// </summary>
		public IList<MenuVO> GetChildren(MenuVO menu)
		{
			return Session.CreateQuery(
				@"
			FROM MenuVO as menu
			WHERE menu.Parent.id = :menuId

			Order BY  menu.Number,menu.MenuType ASC
			")
			.SetParameter("menuId", menu.Id)
			.List<MenuVO>()
			;
		}
	}
}
