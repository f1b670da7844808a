/*
 * Facade for maintenance contract properties, the records that contract numbering and navigation
 * are scoped by. Reads go to the data access class and writes to the business class, with a new
 * object per call and no shared state. The listing method handles an empty store itself: when the
 * query finds no properties, it asks the business layer to create the default property and then
 * queries once more.
 */
using System;
using System.Collections.Generic;
using Data;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Commons;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Business.Maintenance;

namespace FDM.Maintenance
{
    public class MaintenanceContractPropertyFDM : FDMBase
    {
        #region Delete By
        public string DeleteBy(MaintenanceContractPropertyVO maintenanceContractProperty)
        {
            return new MaintenanceContractPropertyBE().DeleteBy(maintenanceContractProperty);
        }
        #endregion

        #region Search
        /// <summary>
        /// Of these filters, only Code, inherited from the base search, is read by
        /// GetMaintenanceContractsBy below.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public string Note { get; set; }
            public CostCenterVO CostCenter { get; set; }
            public CustomerSupplierVO Customer { get; set; }
            public CustomerSupplierVO InsuranceCompany { get; set; }
            public CustomerSupplierVO MaintenanceCompany { get; set; }
            public RepresentativeVO Representative { get; set; }

            public virtual MaintenanceModuleVO MaintenanceElement { get; set; }
            public virtual MaintenanceModuleVO MaintenanceModel { get; set; }

            public RentPriceVO.RentalKinds? RentalKind { get; set; }
            public RealEstateUnitVO RealEstateUnit { get; set; }
            public LeaseVO.DateSearch DateSearch { get; set; }


        }
        #endregion

        #region Get Maintenance Contracts By

        /// <summary>
        /// For example, on a store with no properties the first query returns an empty list, the
        /// default property is created, and the second query returns it if it matches search.Code.
        /// The second result is returned as-is, so it can still be null or empty.
        /// </summary>
        public IList<MaintenanceContractPropertyVO> GetMaintenanceContractsBy(MaintenanceContractPropertyFDM.Search search)
        {
            var maintenanceContractProperties = new MaintenanceContractPropertyDAO().GetMaintenanceContractsBy(search.Code);
            if (maintenanceContractProperties == null || maintenanceContractProperties.Count == 0)
            {
                // The facade calls this only after an empty or null result; whether a record is
                // actually inserted is decided inside the business layer.
                new MaintenanceContractPropertyBE().CreateDefaultProperty();
                maintenanceContractProperties = new MaintenanceContractPropertyDAO().GetMaintenanceContractsBy(search.Code);
            }
            return maintenanceContractProperties;
        }
        
        #endregion

        #region Get New maintenanceContractProperty
        public MaintenanceContractPropertyVO GetNew()
        {
            return new MaintenanceContractPropertyBE().GetNew();
        }
        #endregion

        #region GetByIds
        /// <summary>
        /// Reads the property straight from the data layer by its identifier, skipping the business
        /// layer.
        /// </summary>
        public MaintenanceContractPropertyVO GetMaintenanceContractPropertyBy(Guid maintenanceContractPropertyId)
        {
            return new MaintenanceContractPropertyDAO().GetMaintenanceContractById(maintenanceContractPropertyId);
        }


        #endregion

        #region Persist maintenanceContractProperty
        /// <summary>
        /// Saving goes through the business layer, and its result string is returned unchanged.
        /// </summary>
        public string Persist(MaintenanceContractPropertyVO property)
        {
            return new MaintenanceContractPropertyBE().Persist(property);
        }
        #endregion

    }
}
