/*
 * Facade over the maintenance contract business and data layers. It covers creating, loading,
 * saving and deleting contracts, stepping through them by number within a contract property,
 * searching, and editing the kinds and conditions attached to a contract. Most methods construct a
 * new business or data object and forward their arguments unchanged, so the facade holds no state.
 * Methods that take the contract by ref let the business layer modify or reassign the caller's
 * variable, so callers should keep using that variable after the call. Navigation and number
 * lookups are scoped by a contract property.
 */
using System;
using System.Collections.Generic;
using Data;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Store;
using Data.VO.Commons;
using Data.VO.Accounts;
using Data.VO.Accounts.Representative;
using Business.Maintenance;
using Business.Store;

namespace FDM.Maintenance
{
    public class MaintenanceContractFDM: FDMBase
    {
        #region Get Maintenance Contract
      
        /// <summary>
        /// Loading by id goes through the business layer together with the order properties value,
        /// whereas next, previous and by-number lookups read the data layer directly.
        /// </summary>
        public MaintenanceContractVO GetMaintenanceContractById(Guid maintenanceContractId, OrderPropertiesVO requestProperty)
        {
            return new MaintenanceContractBE().GetMaintenanceContractById(maintenanceContractId, requestProperty);
        }

        #endregion

        #region Get New MaintenanceContract
        /// <summary>
        /// The new contract is built by the business layer from both the contract property and the
        /// order properties; neither is checked here before forwarding.
        /// </summary>
        public MaintenanceContractVO GetNew(MaintenanceContractPropertyVO maintenanceContractProperty, OrderPropertiesVO orderProperty)
        {
            return new MaintenanceContractBE().GetNew(maintenanceContractProperty,orderProperty);
        }
        #endregion

        #region Delete MaintenanceContract
        public string Delete(MaintenanceContractVO maintenanceContract)
        {
            return new MaintenanceContractBE().Delete(maintenanceContract);
        }
        #endregion

        #region Persist MaintenanceContract
        public string Persist(MaintenanceContractVO maintenanceContract)
        {
            return new MaintenanceContractBE().Persist(maintenanceContract);
        }
        #endregion

        #region Get First / Previous / Next / Last
        /// <summary>
        /// First and last go through the business layer while next and previous below go straight
        /// to the data layer; all four are limited to contracts of the given property.
        /// </summary>
        public MaintenanceContractVO getFirst( Guid MaintenanceContractPropertyId)
        {
            return new MaintenanceContractBE().getFirst(MaintenanceContractPropertyId);
        }
        public MaintenanceContractVO getLast(Guid MaintenanceContractPropertyId)
        {
            return new MaintenanceContractBE().getLast(MaintenanceContractPropertyId);
        }

        /// <summary>
        /// number is the current contract's number within the property; for example, passing 5 asks
        /// the data layer for the contract after number 5 in that property.
        /// </summary>
        public MaintenanceContractVO getNext(int number, Guid maintenanceContractPropertyId)
        {
            return new MaintenanceContractDAO().getNext(number, maintenanceContractPropertyId);
        }

        public MaintenanceContractVO getPrevious(int number, Guid maintenanceContractPropertyId)
        {
            return new MaintenanceContractDAO().getPrevious(number, maintenanceContractPropertyId);
        }
        #endregion

        #region Delete By Id
        public string DeleteById(Guid id)
        {
            return new MaintenanceContractBE().DeleteById(id);
        }
        #endregion

        #region Search

        /// <summary>
        /// Filter values for GetMaintenanceContractsBy; RentalKind is nullable, so it can be left
        /// unset instead of being forced to an enum value.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public string Note { get; set; }
            public MaintenanceContractPropertyVO maintenanceContractProperty { get; set; }
            public CostCenterVO CostCenter { get; set; }
            public CustomerSupplierVO Customer { get; set; }
            public CustomerSupplierVO InsuranceCompany { get; set; }
            public CustomerSupplierVO MaintenanceCompany { get; set; }
            public RepresentativeVO Representative { get; set; }

            public virtual MaintenanceModuleVO MaintenanceElement { get; set; }
            public virtual MaintenanceModuleVO MaintenanceModel{ get; set; }

            public RentPriceVO.RentalKinds? RentalKind { get; set; }
            public RealEstateUnitVO RealEstateUnit { get; set; }
            public LeaseVO.DateSearch DateSearch { get; set; }


        }
        #endregion

        #region Get Maintenance Contract By
        /// <summary>
        /// Arguments are positional: From, To, Branch and Code come from the base search class, and
        /// FromCode must precede ToCode so the range reaches the query the right way round.
        /// </summary>
        public IList<MaintenanceContractVO> GetMaintenanceContractsBy(MaintenanceContractFDM.Search search)
        {
            return
                new MaintenanceContractDAO().GetMaintenanceContractsBy(
                    search.From,
                    search.To,
                    search.FromCode,
                    search.ToCode,
                    search.Branch,
                    search.Code,
                    search.CostCenter,
                    search.Customer,
                    search.DateSearch,
                    search.InsuranceCompany,
                    search.MaintenanceCompany,
                    search.MaintenanceElement,
                    search.MaintenanceModel,
                    search.RealEstateUnit,
                    search.RentalKind,
                    search.Representative,
                    search.maintenanceContractProperty
                    );
        }
        #endregion

        #region Add Maintenance Contract Kind
        /// <summary>
        /// The business layer adds the kind to the contract passed by ref and may reassign the
        /// caller's variable, so later reads should use that variable after the call.
        /// </summary>
        public void AddMaintenanceContractKind(MaintenanceModuleVO maintenanceKind, ref MaintenanceContractVO maintenanceContract)
        {
            new MaintenanceContractBE().AddMaintenanceContractKind(maintenanceKind, ref maintenanceContract);
        }
        #endregion

        #region Delete Maintenance Contract Kind
        public string DeleteMaintenanceContractKind(MaintenanceContractKindVO maintenanceContractKind, ref MaintenanceContractVO maintenanceContract)
        {
            return new MaintenanceContractBE().DeleteMaintenanceContractKind(maintenanceContractKind, ref maintenanceContract);
        }
        #endregion

        #region Add Maintenance Contract condition 
        /// <summary>
        /// A condition built from the template is added to the contract passed by ref, with the
        /// same reassignment behaviour as the kind methods.
        /// </summary>
        public void AddMaintenanceCondition(TemplateVO template, ref MaintenanceContractVO maintenanceContract)
        {
            new MaintenanceContractBE().AddMaintenanceCondition(template, ref maintenanceContract);
        }
        #endregion

        #region Delete Maintenance Contract condition 
        public string DeleteMaintenanceContractCondition(ConditionVO maintenanceContractCondition, ref MaintenanceContractVO maintenanceContract)
        {
            return new MaintenanceContractBE().DeleteMaintenanceContractKind(maintenanceContractCondition, ref maintenanceContract);
        }
        #endregion

        #region SetContractEndDate
        /// <summary>
        /// Nothing is returned; the business layer sets the end date on the referenced contract, so
        /// the caller reads it from the same variable afterwards.
        /// </summary>
        public void SetContractEndDate(ref MaintenanceContractVO maintenanceContract)
        {
            new MaintenanceContractBE().SetContractEndDate(ref maintenanceContract);
        }
        #endregion

        #region Get Default Property
        /// <summary>
        /// Obtained through the business layer, and usable as the property that scopes navigation
        /// and new contracts.
        /// </summary>
        public MaintenanceContractPropertyVO GetDefaultProperty()
        {
            return new MaintenanceContractPropertyBE().GetMaintenanceContractDefault();
        }
        #endregion

        /// <summary>
        /// Fills the referenced contract in place from the data layer, with no business-layer step.
        /// </summary>
        public void LoadMaintenanceContract(ref MaintenanceContractVO maintenanceContract)
        {
            new MaintenanceContractDAO().LoadMaintenanceContract(ref maintenanceContract);
        }

        #region Remove Invoice To Recycle
        /// <summary>
        /// Forwards to the invoice business class; unlike the rest of this class it takes no
        /// contract.
        /// </summary>
        public string RemoveInvoiceToRecycle(InvoiceVO invoice)
        {
            return new InvoiceBE().RemoveToRecycle(invoice);
        }
        #endregion


        #region ValidateForceOrder
        /// <summary>
        /// Returns nothing, so any rejection has to surface from the business layer itself rather
        /// than through a return value.
        /// </summary>
        public void ValidateForceOrder(MaintenanceContractVO maintenanceContract)
        {
            new MaintenanceContractBE().ValidateForceOrder(maintenanceContract);
        }
        #endregion


        #region Get By Id
        public MaintenanceContractPropertyVO GetMaintenanceContractPropertyByContractId(Guid maintenanceContractId)
        {
            return new MaintenanceContractPropertyDAO().GetMaintenanceContractPropertyByContractId(maintenanceContractId);
        }

        /// <summary>
        /// Orders are delivered through the ref list rather than a return value, and the business
        /// layer may replace the caller's list.
        /// </summary>
        public void GetMaintenanceContractOrders(MaintenanceContractVO maintenanceContract, ref IList<OrderVO> orders)
        {
            new MaintenanceContractBE().GetMaintenanceContractOrders(maintenanceContract, ref orders);
        }

        /// <summary>
        /// maintenanceContractProperty must not be null, because its Id is read before the data
        /// layer is called; a null argument throws NullReferenceException here.
        /// </summary>
        public MaintenanceContractVO GetMaintenanceContractByNumber(int number, MaintenanceContractPropertyVO maintenanceContractProperty)
        {
            return new MaintenanceContractDAO().GetMaintenanceContractByNumber(number, maintenanceContractProperty.Id);
        }
        #endregion

    }
}
