/*
 * Searches attendance machines by text or loads one by id, both as read-only QueryOver queries.
 */
using System;
using System.Collections.Generic;

using Data.VO.Commons;
using Data.VO.HR;
using NHibernate.Criterion;
using Data.VO.HR.Attendance;

namespace Data.DAO.HR.Attendance
{
	public class AttendanceMachineDAO : RepositoryBase
    {
	    public IList<AttendanceMachineVO> GetAttendanceMachines(string code)
	    {
		    // A null code becomes empty, which MatchMode.Anywhere turns into a pattern matching
		    // every non-null code or name.
		    if (code == null)
		    {
			    code = "";
		    }
		    return Session.QueryOver<AttendanceMachineVO>()
                .Where(Restrictions.Like("Code", code, MatchMode.Anywhere) ||
                Restrictions.Like("LocalName", code, MatchMode.Anywhere) ||
                Restrictions.Like("EnglishName", code, MatchMode.Anywhere))
			    .ReadOnly().List<AttendanceMachineVO>();
	    }

	    public AttendanceMachineVO GetAttendanceMachine(Guid attendanceMachineId)
	    {
		    return Session.QueryOver<AttendanceMachineVO>().Where(o => o.Id == attendanceMachineId).ReadOnly().Cacheable().SingleOrDefault<AttendanceMachineVO>();
	    }
	}
}
