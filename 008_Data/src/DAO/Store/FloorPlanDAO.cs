/*
 * Reads floor plans through the inherited session: every plan with its floor level loaded in the
 * same query, the highest plan number, and the status of one plan.
 */
using NHibernate;
using System;
using System.Collections.Generic;
namespace Data.DAO.Store
{
	using Data.VO.Store;
	using NHibernate.Criterion;

	public class FloorPlanDAO : RepositoryBase
	{
		public IList<FloorPlanVO> GetFloorPlan_Tables()
		{
			return Session.CreateQuery(@"
			FROM FloorPlanVO as floorPlan
            LEFT JOIN FETCH floorPlan.FloorLevel
			")
			.SetReadOnly(true)
			.List<FloorPlanVO>();
		}
		public int GetLastNumber()
		{
			return Session.QueryOver<FloorPlanVO>().Select(
				Projections.Max<FloorPlanVO>(o => o.Number)
			).SingleOrDefault<int>();
		}
		/// <summary>
		/// A Max over rows filtered by a single Id just yields that plan's status.
		/// </summary>
		public FloorPlanVO.Statuses GetTableStatus(Guid floorPlanId)
		{
			return Session.QueryOver<FloorPlanVO>().Where(o => o.Id == floorPlanId).Select(
				Projections.Max<FloorPlanVO>(o => o.Status)
			).SingleOrDefault<FloorPlanVO.Statuses>();
		}
	}
}
