/*
 * Manages maintenance request properties the same way as job properties.
 * MaintenanceRequestPropertyBE handles deletes, saves, new records and default seeding, and
 * MaintenanceRequestPropertyDAO answers reads.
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
    public class MaintenanceRequestPropertyFDM : FDMBase
    {
        public string DeleteBy(MaintenanceRequestPropertyVO maintenanceRequestProperty)
        {
            return new MaintenanceRequestPropertyBE().DeleteBy(maintenanceRequestProperty);
        }

        public IList<MaintenanceRequestPropertyVO> GetMaintenanceRequestsBy(Search search)
        {
            var result = new MaintenanceRequestPropertyDAO().GetMaintenanceRequestsBy(search.Code);
            // If the first read with search.Code finds nothing, defaults are created through the
            // BE and the same read runs once more. A Code that matches nothing also triggers the
            // seeding, and the second result is returned even when it is still empty or null.
            if (result == null || result.Count == 0)
            {
                new MaintenanceRequestPropertyBE().CreateDefaultProperty();
                result = new MaintenanceRequestPropertyDAO().GetMaintenanceRequestsBy(search.Code);
            }
            return result;
        }

        public MaintenanceRequestPropertyVO GetNew()
        {
            return new MaintenanceRequestPropertyBE().GetNew();
        }

        public MaintenanceRequestPropertyVO GetMaintenanceRequestPropertyBy(Guid maintenanceRequestPropertyId)
        {
            return new MaintenanceRequestPropertyDAO().GetMaintenanceRequestById(maintenanceRequestPropertyId);
        }

        public string Persist(MaintenanceRequestPropertyVO property)
        {
            return new MaintenanceRequestPropertyBE().Persist(property);
        }

        /// <summary>
        /// Holds the code, the date window and the maintenance filters; the list read uses its
        /// Code.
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
