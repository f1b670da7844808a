/*
 * Manages maintenance stages: MaintenanceStageBE deletes, saves, builds new stages and seeds
 * defaults, and MaintenanceStageDAO reads them.
 */
using System;
using System.Collections.Generic;
using Data.VO.Maintenance;
using Business.Maintenance;
using Data.DAO.Maintenance;

namespace FDM.Maintenance
{
    public class MaintenanceStageFDM : FDMBase
    {
        public string DeleteBy(MaintenanceStageVO maintenanceStage)
        {
            return new MaintenanceStageBE().DeleteBy(maintenanceStage);
        }

        public IList<MaintenanceStageVO> GetMaintenanceStagesBy(Search search)
        {
            var result = new MaintenanceStageDAO().GetMaintenanceStagesBy(search.Code);
            // An empty or null read triggers CreateDefaultProperty on the stage BE and a second
            // read with the same Code, whose result is returned unchecked. A Code with no match
            // causes the seeding as well.
            if (result == null || result.Count == 0)
            {
                new MaintenanceStageBE().CreateDefaultProperty();
                result = new MaintenanceStageDAO().GetMaintenanceStagesBy(search.Code);
            }
            return result;
        }

        public MaintenanceStageVO GetNew()
        {
            return new MaintenanceStageBE().GetNew();
        }

        public MaintenanceStageVO GetMaintenanceStageBy(Guid maintenanceStageId)
        {
            return new MaintenanceStageDAO().GetMaintenanceStageById(maintenanceStageId);
        }

        public string Persist(MaintenanceStageVO Stage)
        {
            return new MaintenanceStageBE().Persist(Stage);
        }

        /// <summary>
        /// Adds only a code range and a note to the base class's Code and date window; the stage
        /// list read uses Code.
        /// </summary>
        public class Search : FDM.BaseFromToSearch
        {
            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public string Note { set; get; }


        }
    }


}
