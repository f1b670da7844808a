/*
 * Facade over maintenance requests. It covers searching, loading, creating, saving and deleting
 * requests, stepping through them by number within a request property, and copying contract data
 * into a request. Each method builds a new business or data object per call and forwards its
 * arguments, so no state is kept. It also exposes loading a job by id through the job data class
 * and deleting a job through the job business class. The two Delete overloads are told apart only
 * by the argument's static type.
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
using Data.VO;

namespace FDM.Maintenance
{
    public class MaintenanceRequestFDM : FDMBase
    {
        #region Get MaintenanceRequest
        /// <summary>
        /// Arguments are positional: From, To, Branch and Code come from the base search class, and
        /// the remaining filters must stay in the data method's parameter order.
        /// </summary>
        public IList<MaintenanceRequestVO> GetMaintenanceRequestsBy(MaintenanceRequestFDM.Search search)
        {
            return new MaintenanceRequestDAO().GetMaintenanceRequestsBy(
                search.From,
                search.To,
                search.FromCode,
                search.ToCode,
                search.Branch,
                search.Code,
                search.Customer,
                search.InsuranceCompany,
                search.MaintenanceCompany,
                search.MaintenanceElement,
                search.MaintenanceModel,
                search.RealEstateUnit,
                search.RentalKind,
                search.Representative,
                search.MaintenanceRequestProperty,
                search.Status,
                search.Priority);
        }

       
        /// <summary>
        /// Loading by id passes through the business layer, while the navigation methods read the
        /// data layer directly.
        /// </summary>
        public MaintenanceRequestVO GetMaintenanceRequestById(Guid maintenanceRequestId)
        {
            return new MaintenanceRequestBE().GetMaintenanceRequestById(maintenanceRequestId);
        }
        #endregion

        #region Get New MaintenanceRequest
        public MaintenanceRequestVO GetNew(MaintenanceRequestPropertyVO maintenanceRequestProperty)
        {
            return new MaintenanceRequestBE().GetNew(
                maintenanceRequestProperty);
             
        }
        #endregion

        #region Get First / Previous / Next / Last
        /// <summary>
        /// Navigation is scoped to one request property; number is the current request's number and
        /// the neighbour is found relative to it.
        /// </summary>
        public MaintenanceRequestVO getLast(Guid maintenanceRequestPropertyId)
        {
            return new MaintenanceRequestDAO().getLast(maintenanceRequestPropertyId);
        }

        public MaintenanceRequestVO getPrevious(int number, Guid maintenanceRequestPropertyId)
        {
            return new MaintenanceRequestDAO().getPrevious(number, maintenanceRequestPropertyId);
        }

        /// <summary>
        /// Reads the job straight from the job data layer rather than through the job business
        /// class that MaintenanceJobFDM uses for the same lookup.
        /// </summary>
        public MaintenanceJobVO GetMaintenanceJobById(Guid maintenanceJobId)
        {
            return new MaintenanceJobDAO().GetMaintenanceJobById(maintenanceJobId);
        }
        
        public MaintenanceRequestVO getNext(int number, Guid maintenanceRequestPropertyId)
        {
            return new MaintenanceRequestDAO().getNext(number, maintenanceRequestPropertyId);
        }

        public MaintenanceRequestVO getFirst( Guid maintenanceRequestPropertyId)
        {
            return new MaintenanceRequestDAO().getFirst(maintenanceRequestPropertyId);
        }
        #endregion


        /// <summary>
        /// Overload resolution picks this Delete for a MaintenanceJobVO argument and the one below
        /// for a MaintenanceRequestVO. A bare null literal matches both, so the call does not
        /// compile without a cast.
        /// </summary>
        public string Delete(MaintenanceJobVO maintenanceJob)
        {
            return new MaintenanceJobBE().Delete(maintenanceJob);
        }
        #region Get Default Property
        /// <summary>
        /// The default request property comes from the business layer and can scope navigation and
        /// new requests.
        /// </summary>
        public MaintenanceRequestPropertyVO GetDefaultProperty()
        {
            return new MaintenanceRequestPropertyBE().GetMaintenanceRequestDefault();
        }
        #endregion

        #region Delete MaintenanceRequest
        public string Delete(MaintenanceRequestVO maintenanceRequest)
        {
            return new MaintenanceRequestBE().Delete(maintenanceRequest);
        }
        #endregion

        #region Persist MaintenanceRequest
        public string Persist(MaintenanceRequestVO maintenanceRequest)
        {
            return new MaintenanceRequestBE().Persist(maintenanceRequest);
        }
        #endregion
        /// <summary>
        /// The contract is only read; the business layer copies its data into the request passed by
        /// ref and may reassign the caller's variable.
        /// </summary>
        public void PopulateMaintenanceContract(ref MaintenanceRequestVO maintenanceRequest, MaintenanceContractVO maintenanceContract)
        {
            new MaintenanceRequestBE().PopulateMaintenanceContract(ref maintenanceRequest, maintenanceContract);
        }
        #region Search
        /// <summary>
        /// Filter values for GetMaintenanceRequestsBy; Status and Priority are nullable enums, so
        /// either can be left unset.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public string Note { get; set; }
            public MaintenanceRequestPropertyVO MaintenanceRequestProperty { get; set; }
            public CustomerSupplierVO Customer { get; set; }
            public CustomerSupplierVO InsuranceCompany { get; set; }
            public CustomerSupplierVO MaintenanceCompany { get; set; }
            public RepresentativeVO Representative { get; set; }

            public virtual MaintenanceModuleVO MaintenanceElement { get; set; }
            public virtual MaintenanceModuleVO MaintenanceModel { get; set; }

            public RentPriceVO.RentalKinds? RentalKind { get; set; }
            public RealEstateUnitVO RealEstateUnit { get; set; }
            public LeaseVO.DateSearch DateSearch { get; set; }
            public MaintenanceContractVO.Statuses? Status { get; set; }
            public MaintenanceRequestVO.Priorities? Priority { get; set; }
           
        }

        #endregion
    }
}
