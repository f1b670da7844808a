/*
 * Loads vacation type records through NHibernate: all types through a cacheable query, or a single
 * one by its Id.
 */
using Data.VO.Commons;
using Data.VO.HR.Vacation;
using NHibernate;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO.HR.Vacation
{
    public class VacationDAO : RepositoryBase
    {
        public IList<VacationVO> GetBy(string code = "")
        {
            return Session.QueryOver<VacationVO>()

                .Cacheable()
                .List<VacationVO>();

        }

        public VacationVO GetBy(Guid vacationId)
        {
            // UniqueResult returns null when no vacation has this Id.
            return Session.CreateQuery(@"
			FROM VacationVO as vacation
			WHERE
			vacation.Id = :vacationId
			")
				.SetParameter("vacationId", vacationId)
				.UniqueResult<VacationVO>();
        }



    }


}
