/*
 * Reads and saves user-type menu records, fetching by id or user type straight from the
 * data-access layer and creating or persisting through the business layer.
 */
using System;
using Data;
using Data.DAO.UserAccess;
using Data.VO.UserAccess;
using Business.UserAccess;

namespace FDM.UserAccess
{
    public class UserTypeMenuFDM: FDMBase
    {
        public UserTypeMenuVO GetById(Guid UserTypeMenuId)
        {
            return new UserTypeMenuDAO().GetById(UserTypeMenuId);
        }

        public UserTypeMenuVO GetNew()
        {
            return new UserTypeMenuBE().GetNew();
        }

        #region [Windows Desktop]

        public string Persist(UserTypeMenuVO userTypeMenu)
		{
			return new UserTypeMenuBE().Persist(userTypeMenu);
		}

        #endregion

        /// <summary>
        /// Looks up by user type rather than id, and returns a single record for that type.
        /// </summary>
        public UserTypeMenuVO GetBy(UserVO.UserTypes userType)
        {
            return new UserTypeMenuDAO().GetBy(userType);
        }

    }
}
