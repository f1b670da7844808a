/*
 * Navigates vacation redemption records in Number order across the whole table, with no grouping
 * by property. Single-record lookups return null when no row matches, and next and previous use a
 * subquery to find the neighbouring Number.
 */
using Data.VO.HR.Vacation;
using NHibernate;
using NHibernate.Linq;
using System;
using System.Linq;

namespace Data.DAO.HR.Vacation
{
   public class VacationRedemptionDAO : RepositoryBase
   {

       /// <summary>
       /// Fetches one redemption by Id through HQL, capped at one row.
       /// </summary>
       public VacationRedemptionVO GetBy(Guid vacationRedemptionId)
       {

           return Session.CreateQuery(@"
			FROM VacationRedemptionVO as vacationRedemption
			WHERE
			vacationRedemption.Id = :Id
			").SetParameter("Id", vacationRedemptionId)
              .SetMaxResults(1)
              .UniqueResult<VacationRedemptionVO>();
       }

       /// <summary>
       /// The lowest Number is treated as first and the highest as last.
       /// </summary>
       public VacationRedemptionVO GetFirstVacationRedemption()
       {
           return Session.Query<VacationRedemptionVO>()
               .OrderBy(x => x.Number)
               .FirstOrDefault();
       }

       public VacationRedemptionVO GetLastVacationRedemption()
       {
           return Session.Query<VacationRedemptionVO>()
                 .OrderByDescending(x => x.Number)
                 .FirstOrDefault();
       }


       /// <summary>
       /// The subquery finds the smallest Number above the current one; for numbers 3, 7 and 9 with
       /// 7 current, it yields 9. The result may be served from NHibernate's query cache.
       /// </summary>
       public VacationRedemptionVO GetNextVacationRedemption(VacationRedemptionVO vacationRedemption)
       {
           return Session.CreateQuery(@"
			    FROM VacationRedemptionVO as VR
			    WHERE VR.Number = (
                       SELECT MIN(VR2.Number)
                       FROM VacationRedemptionVO VR2
                       WHERE VR2.Number > :Number
                   )
			").SetParameter("Number", vacationRedemption.Number)
            .SetCacheable(true)
            .SetMaxResults(1)
            .UniqueResult<VacationRedemptionVO>();
       }

       /// <summary>
       /// Mirrors the next lookup with the largest Number below the current one, so from 7 it
       /// yields 3.
       /// </summary>
       public VacationRedemptionVO GetPreviousVacationRedemption(VacationRedemptionVO vacationRedemption)
       {
           return Session.CreateQuery(@" 
			    FROM VacationRedemptionVO as VR
			    WHERE VR.Number = (
                       SELECT MAX(VR2.Number)
                       FROM VacationRedemptionVO VR2
                       WHERE VR2.Number < :Number
                   ) 
			").SetParameter("Number", vacationRedemption.Number)
             .SetCacheable(true)
             .SetMaxResults(1)
             .UniqueResult<VacationRedemptionVO>();
       }
   }
}
