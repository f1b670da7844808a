/*
 * Writes and reads UserTrackerVO audit rows: a log-in or log-out row for the user in
 * AppBaseEntity.UserCurrentStatic, a search by comment text and entity, and the recent work of one
 * user.
 */
using System;
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using Data.VO.UserAccess;
using NHibernate.Linq;

namespace Data.DAO
{
	public class UserTrackerDAO : RepositoryBase
	{
		/// <summary>
		/// An empty entityId means any entity: AllentityId becomes 1, so 1=1 holds for every row;
		/// any other id sets it to 0, so EntityId must match. The code is matched as a substring,
		/// with the newest events first.
		/// </summary>
		public IList<UserTrackerVO> GetBy(string code, Guid entityId)
		{
			return Session.CreateQuery(@"
			FROM UserTrackerVO as u
			WHERE
			u.Comments LIKE :code
            AND (u.EntityId=:entityId OR 1=:AllentityId)
            Order By EventDate DESC
			")
			.SetParameter("code", "%" + code + "%")
			.SetParameter("entityId", entityId != Guid.Empty ? entityId : Guid.Empty)
			.SetParameter("AllentityId", entityId != Guid.Empty ? 0 : 1)
			.List<UserTrackerVO>()
			;
		}
		/// <summary>
		/// Reads UserCurrentStatic without a null check, so a user must be set before this is
		/// called; DateTime.Now is read twice, so Comments and EventDate may differ slightly.
		/// </summary>
		public void LogIn()
		{
			var userTracker = new UserTrackerVO();
			userTracker.EntityId = AppBaseEntity.UserCurrentStatic.Id;
			userTracker.OwnerTypeName = AppBaseEntity.UserCurrentStatic.ToString();
			userTracker.Code = AppBaseEntity.UserCurrentStatic.Code;
			userTracker.UserEdited = AppBaseEntity.UserCurrentStatic;
			userTracker.LocalName = "LogIn";
			userTracker.EnglishName = "LogIn";
			userTracker.ClassName = AppBaseEntity.UserCurrentStatic.GetType().Name;
			userTracker.Comments = string.Format("LogIn {0}", DateTime.Now);
			userTracker.EventDate = DateTime.Now;
			userTracker.MachineName = System.Environment.MachineName;
			this.Persist(userTracker);
		}
		public void LogOut()
		{
			// With no current user there is nothing to log, so the call does nothing.
			if (AppBaseEntity.UserCurrentStatic == null)
				return;

			var userTracker = new UserTrackerVO();
			userTracker.EntityId = AppBaseEntity.UserCurrentStatic.Id;
			userTracker.OwnerTypeName =  AppBaseEntity.UserCurrentStatic.ToString();
			userTracker.Code = AppBaseEntity.UserCurrentStatic.Code;
			userTracker.UserEdited = AppBaseEntity.UserCurrentStatic;
			userTracker.LocalName = "LogOut";
			userTracker.EnglishName = "LogOut";
			userTracker.ClassName = AppBaseEntity.UserCurrentStatic.GetType().Name;
			userTracker.Comments = string.Format("LogOut {0}", DateTime.Now);
			userTracker.EventDate = DateTime.Now;
			userTracker.MachineName = System.Environment.MachineName;
			this.Persist(userTracker);
		}

		/// <summary>
		/// The records the user worked on lately (add, edit, delete), newest first: English
		/// and local name, action, user, record id, class name and comments (at most 20).
		/// </summary>
		public async System.Threading.Tasks.Task<System.Collections.IList> getLastWorkingForms(UserVO currentUser)
		{
			// Rows whose ClassName is the UserVO type name are left out, which covers what LogIn
			// and LogOut write for a plain UserVO; each item is an object array in SELECT order.
			return await Session.CreateQuery(@"
			SELECT u.EnglishName, u.LocalName, u.TransationType, u.UserEdited, u.EntityId, u.ClassName, u.Comments
			FROM UserTrackerVO as u
			WHERE u.UserEdited.Id = :userId
			AND u.ClassName <> :userClass
			Order By u.EventDate DESC
			")
			.SetParameter("userId", currentUser.Id)
			.SetParameter("userClass", typeof(UserVO).Name)
			.SetMaxResults(20)
			.ListAsync();
		}
	}
}
