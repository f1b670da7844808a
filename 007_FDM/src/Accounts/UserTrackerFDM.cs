using System;
using Data;
using System.Collections.Generic;
using Business;
using Data.DAO;

namespace FDM.Accounts
{
    /// <summary>
    /// Exposes the user activity log lookup.
    /// </summary>
    public class UserTrackerFDM : FDMBase
    {
        public class Search : BaseFromToSearch {
		    public int FromCode { get; set; }
            public int ToCode {get;set;}
            public UserVO User{get;set;}
            public Guid EntityId { get; set; }
        }  

        #region
        /// <summary>
        /// Only Code and EntityId reach the query. The date range, user and code bounds in Search
        /// are not applied.
        /// </summary>
        public IList<UserTrackerVO> GetBy(FDM.Accounts.UserTrackerFDM.Search search)
        {
            return new UserTrackerDAO().GetBy(search.Code, search.EntityId);
        }
        #endregion
    }
}
