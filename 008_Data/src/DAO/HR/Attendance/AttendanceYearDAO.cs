/*
 * Searches attendance years by code or loads one by id through QueryOver.
 */
using System;
using System.Collections.Generic;

using Data.VO.Commons;
using Data.VO.HR;
using NHibernate.Criterion;
using Data.VO.HR.Attendance;

namespace Data.DAO.HR.Attendance
{
	public class AttendanceYearDAO : RepositoryBase
    {
	    public IList<AttendanceYearVO> GetAttendanceYears(string code)
	    {
			// Only Code is searched; Fetch(...).Lazy leaves AttendanceDays unloaded until
			// accessed.
			return Session.QueryOver<AttendanceYearVO>()
				.Fetch(o=>o.AttendanceDays).Lazy
				.Where(Restrictions.Like("Code", code, MatchMode.Anywhere))
				.ReadOnly().List<AttendanceYearVO>();
	    }

	    public AttendanceYearVO GetAttendanceYear(Guid id)
	    {
			    return Session.QueryOver<AttendanceYearVO>()
				    .Where(o=>o.Id==id).FutureValue().Value;
	    }

	}
}
