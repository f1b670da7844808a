/*
 * Facade over maintenance jobs. It covers searching, loading, creating, saving and deleting jobs,
 * stepping through them by number within a job property, and two follow-up operations: filling a
 * job's items from its request and creating an invoice for the job. Each method builds a new
 * business or data object and forwards its arguments, so the class keeps no state. The follow-up
 * operations take the job by ref, so the business layer can update or reassign the caller's
 * variable.
 */
using System;
using System.Collections.Generic;
using Data;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Business.Maintenance;

namespace FDM.Maintenance
{
    public class MaintenanceJobFDM : FDMBase
    {
        #region Get MaintenanceJob
        /// <summary>
        /// Arguments are positional and must follow the data method's order; From, To, Branch and
        /// Code come from the base search, and Status and Priority may be null to leave them unset.
        /// </summary>
        public IList<MaintenanceJobVO> GetMaintenanceJobsBy(MaintenanceJobFDM.Search search)
        {
            return new MaintenanceJobDAO().GetMaintenanceJobsBy(
                search.From,
                search.To,
                search.FromCode,
                search.ToCode,
                search.Branch,
                search.Code,
                search.Customer,
                search.InsuranceCompany,
                search.MaintenanceCompany,
                search.RealEstateUnit,
                search.Representative,
                search.MaintenanceJobProperty,
                search.Status,
                search.Priority);
        }

        
        /// <summary>
        /// Loading by id passes through the business layer, while the navigation methods below read
        /// directly from the data layer.
        /// </summary>
        public MaintenanceJobVO GetMaintenanceJobById(Guid maintenanceJobId)
        {
            return new MaintenanceJobBE().GetMaintenanceJobById(maintenanceJobId);
        }
        #endregion

        #region Get New MaintenanceJob
        /// <summary>
        /// The business layer builds the new job for the given job property; the facade adds
        /// nothing.
        /// </summary>
        public MaintenanceJobVO GetNew(MaintenanceJobPropertyVO maintenanceJobProperty)
        {
            return new MaintenanceJobBE().GetNew(
                maintenanceJobProperty);
             
        }
        #endregion

        #region Get First / Previous / Next / Last
        /// <summary>
        /// All four navigation methods are scoped to one job property; number is the current job's
        /// number and the neighbour is found relative to it in the data layer.
        /// </summary>
        public MaintenanceJobVO getLast(Guid maintenanceJobPropertyId)
        {
            return new MaintenanceJobDAO().getLast(maintenanceJobPropertyId);
        }

        public MaintenanceJobVO getPrevious(int number, Guid maintenanceJobPropertyId)
        {
            return new MaintenanceJobDAO().getPrevious(number, maintenanceJobPropertyId);
        }

        public MaintenanceJobVO getNext(int number, Guid maintenanceJobPropertyId)
        {
            return new MaintenanceJobDAO().getNext(number, maintenanceJobPropertyId);
        }

        public MaintenanceJobVO getFirst( Guid maintenanceJobPropertyId)
        {
            return new MaintenanceJobDAO().getFirst(maintenanceJobPropertyId);
        }
        #endregion

        #region Get Default Property
        /// <summary>
        /// The default job property comes from the business layer and can be used to scope
        /// navigation and new jobs.
        /// </summary>
        public MaintenanceJobPropertyVO GetDefaultProperty()
        {
            return new MaintenanceJobPropertyBE().GetMaintenanceJobDefault();
        }
        #endregion

        #region Delete MaintenanceJob
        public string Delete(MaintenanceJobVO maintenanceJob)
        {
            return new MaintenanceJobBE().Delete(maintenanceJob);
        }
        #endregion

        #region Persist MaintenanceJob
        public string Persist(MaintenanceJobVO maintenanceJob)
        {
            return new MaintenanceJobBE().Persist(maintenanceJob);
        }
        #endregion
        #region Search
        /// <summary>
        /// Filter values for GetMaintenanceJobsBy; Priority is typed with the request priority
        /// enum, so jobs and requests are filtered with the same values.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public string Note { get; set; }
            public MaintenanceJobPropertyVO MaintenanceJobProperty { get; set; }
            public RealEstateUnitVO RealEstateUnit { get; set; }
            public CustomerSupplierVO Customer { get; set; }
            public CustomerSupplierVO InsuranceCompany { get; set; }
            public CustomerSupplierVO MaintenanceCompany { get; set; }
            public RepresentativeVO Representative { get; set; }
            public MaintenanceJobVO.Statuses? Status { get; set; }
            public MaintenanceRequestVO.Priorities? Priority { get; set; }
           
        }

        #endregion

        /// <summary>
        /// The business layer writes the request's items into the referenced job, so the caller
        /// sees them on the same variable after the call.
        /// </summary>
        public void GetMaintenanceJobItems_FromRequest(ref MaintenanceJobVO maintenanceJob)
        {
            new MaintenanceJobBE().GetMaintenanceJobItems_FromRequest(ref maintenanceJob);
        }
        /// <summary>
        /// Nothing is returned, so any outcome of invoice creation is left on the referenced job or
        /// raised by the business layer.
        /// </summary>
        public void CreateMaintenanceJobInvoice(ref MaintenanceJobVO maintenanceJob)
        {
            new MaintenanceJobBE().CreateMaintenanceJobInvoice(ref maintenanceJob);
        }
    }
}
