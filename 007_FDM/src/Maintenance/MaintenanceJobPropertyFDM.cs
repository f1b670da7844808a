/*
 * Manages maintenance job properties: deletes, saves and new records go through
 * MaintenanceJobPropertyBE, and reads go to MaintenanceJobPropertyDAO. When the list read finds
 * nothing, it seeds default properties through the BE and reads again.
 */
using System;
using System.Collections.Generic;
using Data.VO.Maintenance;
using Business.Maintenance;
using Data.DAO.Maintenance;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Data.VO.Accounts.Representative;

namespace FDM.Maintenance
{
    public class MaintenanceJobPropertyFDM : FDMBase
    {
        public string DeleteBy(MaintenanceJobPropertyVO maintenanceJobProperty)
        {
            return new MaintenanceJobPropertyBE().DeleteBy(maintenanceJobProperty);
        }

        public IList<MaintenanceJobPropertyVO> GetMaintenanceJobsBy(Search search)
        {
            var result = new MaintenanceJobPropertyDAO().GetMaintenanceJobsBy(search.Code);
            // A null or empty result makes the BE create the default properties, including when
            // the result is empty only because Code matches nothing. The list is then read again
            // with the same Code and returned as is, so it can still be empty or null.
            if (result == null || result.Count == 0)
            {
                new MaintenanceJobPropertyBE().CreateDefaultProperty();
                result = new MaintenanceJobPropertyDAO().GetMaintenanceJobsBy(search.Code);
            }
            return result;
        }

        public MaintenanceJobPropertyVO GetNew()
        {
            return new MaintenanceJobPropertyBE().GetNew();
        }

        public MaintenanceJobPropertyVO GetMaintenanceJobPropertyBy(Guid maintenanceJobPropertyId)
        {
            return new MaintenanceJobPropertyDAO().GetMaintenanceJobById(maintenanceJobPropertyId);
        }

        public string Persist(MaintenanceJobPropertyVO property)
        {
            return new MaintenanceJobPropertyBE().Persist(property);
        }

        /// <summary>
        /// Inherits the Code and From/To filters of BaseFromToSearch and adds the maintenance
        /// filter fields; GetMaintenanceJobsBy reads Code from it.
        /// </summary>
        public class Search : FDM.BaseFromToSearch
        {
            public int FromCode { set; get; }
            public int ToCode { set; get; }
            public string Note { set; get; }

            public CostCenterVO CostCenter { set; get; }
            public CustomerSupplierVO Customer { set; get; }
            public CustomerSupplierVO InsuranceCompany { set; get; }
            public CustomerSupplierVO MaintenanceCompany { set; get; }
            public RepresentativeVO Representative { get; set; }
            public virtual MaintenanceModuleVO MaintenanceElement { set; get; }
            public virtual MaintenanceModuleVO MaintenanceModel { set; get; }
            public RentPriceVO.RentalKinds? RentalKind { set; get; }
            public RealEstateUnitVO RealEstateUnit { set; get; }
            public LeaseVO.DateSearch DateSearch { set; get; }


        }
    }
}
