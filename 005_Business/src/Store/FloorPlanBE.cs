/*
 * Saves, hides or deletes floor plans through one data-access object. Every save path, including
 * status changes and soft deletes, goes through the single-plan Persist, so an unnumbered plan
 * always gets its number before it is written.
 */
using Data.DAO.Store;
using Data.VO.Store;
using System;
using System.Collections.Generic;

namespace Business.Store
{
    public class FloorPlanBE
    {
        FloorPlanDAO _dao = new FloorPlanDAO();
        /// <summary>
        /// Saves each plan in turn and returns "OK" whatever the per-plan results are; an exception
        /// stops the loop with the earlier plans already written.
        /// </summary>
        public string Persist(IList<FloorPlanVO> floorPlans, bool isPersist = false)
        {
            foreach (FloorPlanVO floorplan in floorPlans)
            {
                this.Persist(floorplan,isPersist);
            }
            return "OK";
        }
        public string Persist(FloorPlanVO floorPlan, bool isPersist = false)
        {
            // A Number of 0 means unnumbered, so the plan gets the stored last number plus one,
            // e.g. 41 becomes 42.
            validate(floorPlan);
            // isPersist true goes to the DAO's Persist, and false, the default, goes to Merge.
            if (isPersist)
                return _dao.Persist(floorPlan);
            else
                return _dao.Merge(floorPlan);
        }
        private void validate(FloorPlanVO floorPlan)
        {
            if (floorPlan.Number == 0)
                floorPlan.Number = _dao.GetLastNumber() + 1;
        }
        public string Delete(FloorPlanVO floorPlan)
        {
            // A plan tied to a cost center is only hidden and merged, not removed.
            if (floorPlan.CostCenterId != Guid.Empty)
            {
                floorPlan.Hide = true;
                return Persist(floorPlan);
            }
            return _dao.Delete(floorPlan);
        }
        public void UpdateFloorPlanStatus(FloorPlanVO floorPlan, FloorPlanVO.Statuses status)
        {
            floorPlan.Status = status;
            this.Persist(floorPlan,true);
        }

       
    }
}
