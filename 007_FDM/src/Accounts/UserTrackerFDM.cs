/*
 * Returns user-tracking events matched by code and entity, optionally narrowed to the chosen
 * users.
 */
using System;
using Data;
using System.Collections.Generic;
using Business;
using Data.DAO;

namespace FDM.Accounts
{
    public class UserTrackerFDM : FDMBase
    {
        public class Search : BaseFromToSearch {
		    public int FromCode { get; set; }
            public int ToCode {get;set;}
            public UserVO User{get;set;}
            public Guid EntityId { get; set; }
            public List<Guid> UserIds { get; set; } = new List<Guid>();
        }  

        #region
        public IList<UserTrackerVO> GetBy(FDM.Accounts.UserTrackerFDM.Search search)
        {
            IList<UserTrackerVO> list = new UserTrackerDAO().GetBy(search.Code, search.EntityId);
            // Users checked on the screen narrow the events to theirs (EntityId holds the user).
            if (search.UserIds.Count > 0)
            {
                // The DAO query does not take the user list, so this narrowing runs in memory
                // after the fetch. An empty list, which is the default, returns the DAO result as
                // it is. For example, events with EntityId A, B, A and UserIds {A} leave two
                // events.
                list = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(list, o => search.UserIds.Contains(o.EntityId)));
            }
            return list;
        }
        #endregion
    }
}
