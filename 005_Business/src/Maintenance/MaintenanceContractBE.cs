/*
 * Builds, prepares and validates maintenance contracts together with the request order that goes
 * with them. New contracts get an order request through GetNewOrderRequest, and loaded contracts
 * get either a request or an extra blank item row through OrderRequestAddNewRow. On save, Persist
 * runs validate, which may reassign the code and number. ContractOrderRequest_PerPersist then
 * strips blank rows, fills customer, branch and account on the order, and validates the order
 * before the DAO merge. The methods for kinds, conditions and end date change the contract in
 * memory only, so a later Persist is needed to store those changes.
 */
using Business.Store;
using Data;
using Data.VO.Commons;
using Data.VO.Maintenance;
using Data.VO.RealEstate;
using Data.VO.Store;
using Data.DAO.Maintenance;
using System;
using System.Collections.Generic;
using System.Linq;
using Business.Tools;
using Data.DAO;

namespace Business.Maintenance
{
    public class MaintenanceContractBE
    {
        private MaintenanceContractDAO _dao = new MaintenanceContractDAO();

        /// <summary>
        /// The contract type is attached before numbering because getLastCodeNumber may read its Id
        /// to find the last code and number.
        /// </summary>
        public MaintenanceContractVO GetNew(MaintenanceContractPropertyVO maintenanceContractProperty, OrderPropertiesVO requestProperty)
        {
            var contract = new MaintenanceContractVO();
            contract.MaintenanceContractProperty = maintenanceContractProperty;

            getLastCodeNumber(ref contract);

            GetNewOrderRequest(ref contract, requestProperty);

            return contract;
        }

        /// <summary>
        /// Order settings are chosen in this priority: the explicit requestProperty, then the
        /// contract type's RequestProperty, then a looked-up Request order property of the
        /// DamageReports kind.
        /// </summary>
        private void GetNewOrderRequest(ref MaintenanceContractVO maintenanceContract, OrderPropertiesVO requestProperty)
        {
            if (requestProperty != null)
            {
                maintenanceContract.OrderRequest = new OrderBE().GetNewOrder(requestProperty);
            }
            else if (maintenanceContract.MaintenanceContractProperty != null && maintenanceContract.MaintenanceContractProperty.RequestProperty != null)
            {
                maintenanceContract.OrderRequest = new OrderBE().GetNewOrder(maintenanceContract.MaintenanceContractProperty.RequestProperty);
            }
            else
            {
                requestProperty = new OrderPropertiesBE().GetOrderProperty(OrderVO.OrderTypes.Request,
                                                                                            true,
                                                                                            false,
                                                                                            OrderVO.Kinds.DamageReports);

                maintenanceContract.OrderRequest = new OrderBE().GetNewOrder(requestProperty);
            }
        }

        public MaintenanceContractVO getLast(Guid maintenanceContractPropertyId)
        {
            // Precondition: the DAO must return a contract whose MaintenanceContractProperty is
            // set, because its RequestProperty is read straight away.
            var contract = _dao.getLast(maintenanceContractPropertyId);
            OrderRequestAddNewRow(ref contract, contract.MaintenanceContractProperty.RequestProperty);
            return contract;
        }

        public MaintenanceContractVO getFirst(Guid maintenanceContractPropertyId)
        {
            // Works like getLast, but for the first contract of the given type.
            var contract = _dao.getFirst(maintenanceContractPropertyId);
            OrderRequestAddNewRow(ref contract, contract.MaintenanceContractProperty.RequestProperty);
            return contract;
        }
        public MaintenanceContractVO GetMaintenanceContractById(Guid maintenanceContractId, OrderPropertiesVO requestProperty)
        {
            var contract = new MaintenanceContractDAO().GetMaintenanceContractById(maintenanceContractId);
            OrderRequestAddNewRow(ref contract, requestProperty);
            return contract;
        }

        /// <summary>
        /// A contract without a request gets a fresh one. A contract that has a request gets an
        /// empty item linked back to it, so its OrderItems must not be null.
        /// ContractOrderRequest_PerPersist later drops that row again if its Item is still null.
        /// </summary>
        private void OrderRequestAddNewRow(ref MaintenanceContractVO maintenanceContract, OrderPropertiesVO requestProperty)
        {
            if (maintenanceContract.OrderRequest == null)
            {
                GetNewOrderRequest(ref maintenanceContract, requestProperty);
            }
            else
            {
                var orderItem = new OrderItemVO();
                orderItem.OrderParent = maintenanceContract.OrderRequest;
                maintenanceContract.OrderRequest.OrderItems.Add(orderItem);
            }
        }
        public String Delete(MaintenanceContractVO maintenanceContract)
        {
            return _dao.Delete(maintenanceContract);
        }
        public String Persist(MaintenanceContractVO maintenanceContract)
        {
            // validate comes first because it checks Customer, which
            // ContractOrderRequest_PerPersist dereferences when it copies the customer's account
            // to the order.
            validate(maintenanceContract);
            ContractOrderRequest_PerPersist(ref maintenanceContract);

            return _dao.Merge(maintenanceContract);
        }

        /// <summary>
        /// Runs when the code is taken, null or "0". The number becomes the type's last number plus
        /// one, so a last number of 41 gives 42. The code is derived from the type's last code
        /// through StringLib.GetLastDigit.
        /// </summary>
        private void getLastCodeNumber(ref MaintenanceContractVO maintenanceContract)
        {
            if (_dao.isCodeExist(maintenanceContract) || maintenanceContract.Code == null || string.Equals(maintenanceContract.Code, "0"))
            {
                maintenanceContract.Number = _dao.GetLastNumber(maintenanceContract.MaintenanceContractProperty.Id) + 1;
                maintenanceContract.Code = _dao.GetLastMaintenanceContractCode(maintenanceContract.MaintenanceContractProperty.Id);
                maintenanceContract.Code = StringLib.GetLastDigit(maintenanceContract.Code);

                // Keeps deriving a new code from the previous one until isCodeExist reports it
                // free; the loop ends only when GetLastDigit yields an unused code.
                while (_dao.isCodeExist(maintenanceContract))
                {
                    maintenanceContract.Code = StringLib.GetLastDigit(maintenanceContract.Code);
                }
            }
        }

        private void ContractOrderRequest_PerPersist(ref MaintenanceContractVO maintenanceContract)
        {
            if (maintenanceContract.OrderRequest == null) return;

            maintenanceContract.OrderRequest.Representative = maintenanceContract.Representative;

            // Keeps only rows that have an Item, which removes the blank row that
            // OrderRequestAddNewRow appends. If no rows remain, the request is set to null so that
            // no empty order is merged.
            maintenanceContract.OrderRequest.OrderItems = maintenanceContract.OrderRequest.OrderItems.Where(o => o.Item != null).ToList();

            if (maintenanceContract.OrderRequest.OrderItems.Count == 0)
            {
                maintenanceContract.OrderRequest = null;
                return;
            }

            maintenanceContract.OrderRequest.CustomerSupplier = maintenanceContract.Customer;
            maintenanceContract.OrderRequest.Branch = maintenanceContract.Branch;
            maintenanceContract.OrderRequest.AccountClient = maintenanceContract.Customer.Account;

            // The account falls back to the customer's parent. A customer with neither its own
            // account nor a parent stops the save with AddClient.
            if (maintenanceContract.OrderRequest.AccountClient == null)
            {
                if (maintenanceContract.OrderRequest.CustomerSupplier.Parent == null)
                {
                    throw new BEException(maintenanceContract.Code, BEException.MessageNumber.AddClient);
                }
                maintenanceContract.OrderRequest.AccountClient = maintenanceContract.OrderRequest.CustomerSupplier.Parent.Account;
            }

            if (maintenanceContract.OrderRequest != null && maintenanceContract.OrderRequest.OrderItems.Count > 0)
            {
                // At this point the request holds at least one item, so the order is validated and
                // its units are converted through OrderBE before the contract is merged.
                OrderBE orderBE = new OrderBE();

                orderBE.orderValidation(maintenanceContract.OrderRequest);

                orderBE.ItemUnitEquivalent(maintenanceContract.OrderRequest);
            }
            else
            {
                maintenanceContract.OrderRequest = null;
            }
        }

        public void GetMaintenanceContractOrders(MaintenanceContractVO maintenanceContract, ref IList<OrderVO> orders)
        {
            // Keeps only the non-deleted maintenance orders linked to the contract, so
            // ContractOrders must not be null. The caller's list is replaced before the empty
            // check, so it holds an empty list when NoOrders is thrown.
            orders = maintenanceContract.ContractOrders.Where(o => o.MaintenanceOrder != null && o.MaintenanceOrder.Status != OrderVO.Statuses.Deleted)
                .Select(o => o.MaintenanceOrder).ToList();

            if (orders.Count == 0)
            {
                throw new BEException(maintenanceContract.Code, BEException.MessageNumber.NoOrders);
            }
        }

        /// <summary>
        /// Throws for a missing customer, a duplicate number or a missing contract type. A
        /// duplicate code is not an error: getLastCodeNumber replaces it and also resets Number, so
        /// the number check that follows sees the new number.
        /// </summary>
        private void validate(MaintenanceContractVO maintenanceContract)
        {
            if (maintenanceContract.Customer == null)
            {
                throw new BEException(maintenanceContract.Code, BEException.MessageNumber.AddClient);
            }

            if (_dao.isCodeExist(maintenanceContract))
            {
                getLastCodeNumber(ref maintenanceContract);
            }

            if (_dao.isNumberExist(maintenanceContract))
            {
                throw new BEException(maintenanceContract.Number.ToString(), BEException.MessageNumber.CodeExisting);
            }

            if (maintenanceContract.MaintenanceContractProperty == null)
            {
                throw new BEException(maintenanceContract.Code, BEException.MessageNumber.ContractType);
            }

            if (maintenanceContract.OrderRequest != null && maintenanceContract.OrderRequest.UserEdited == null)
            {
                maintenanceContract.OrderRequest.UserEdited = AppBaseEntity.UserCurrentStatic;
            }
        }

        public String DeleteById(Guid maintenanceContractId)
        {
            // Deletion is refused while any request depends on the contract; otherwise the
            // contract is reloaded by id and deleted.
            if (_dao.IsContractHasAnyRequest(maintenanceContractId) > 0) throw new BEException("", BEException.MessageNumber.CanNOTDeleteHaveDependencies);

            return Delete(_dao.GetMaintenanceContractById(maintenanceContractId));
        }

        /// <summary>
        /// When the contract type sets ForceOrder, at least one contract order is required. The
        /// request is then prepared exactly as Persist does, so this can also throw AddClient or
        /// set OrderRequest to null.
        /// </summary>
        public void ValidateForceOrder(MaintenanceContractVO maintenanceContract)
        {
            if (maintenanceContract.MaintenanceContractProperty.ForceOrder)
            {
                if (maintenanceContract.ContractOrders == null || maintenanceContract.ContractOrders.Count == 0)
                {
                    throw new BEException(maintenanceContract.Code, BEException.MessageNumber.NoOrders);
                }
            }

            ContractOrderRequest_PerPersist(ref maintenanceContract);
        }

        public void AddMaintenanceContractKind(MaintenanceModuleVO maintenanceKind, ref MaintenanceContractVO maintenanceContract)
        {
            if (maintenanceContract.ContractKinds == null)
                maintenanceContract.ContractKinds = new List<MaintenanceContractKindVO>();

            // Kinds are unique by MaintenanceKind Id, and a duplicate is reported as CodeExisting
            // with the contract number.
            if (maintenanceContract.ContractKinds.Any(o => o.MaintenanceKind.Id == maintenanceKind.Id))
            {
                throw new BEException(maintenanceContract.Number.ToString(), BEException.MessageNumber.CodeExisting);
            }

            var contractKind = new MaintenanceContractKindVO();
            contractKind.MaintenanceKind = maintenanceKind;
            contractKind.MaintenanceContract = maintenanceContract;

            maintenanceContract.ContractKinds.Add(contractKind);
        }

        /// <summary>
        /// Removes the given link from the in-memory list and returns "Deleted" whether or not the
        /// link was present.
        /// </summary>
        public String DeleteMaintenanceContractKind(MaintenanceContractKindVO maintenanceContractKind, ref MaintenanceContractVO maintenanceContract)
        {
            maintenanceContract.ContractKinds.Remove(maintenanceContractKind);

            return "Deleted";
        }

        /// <summary>
        /// Each call adds a new condition whose Note is the template's name, so the same template
        /// can be added more than once.
        /// </summary>
        public void AddMaintenanceCondition(TemplateVO template, ref MaintenanceContractVO maintenanceContract)
        {
            var condition = new ConditionVO();
            condition.MaintenanceContract = maintenanceContract;
            condition.Note = template.Name;

            if (maintenanceContract.ContractConditions == null)
                maintenanceContract.ContractConditions = new List<ConditionVO>();

            maintenanceContract.ContractConditions.Add(condition);
        }
        /// <summary>
        /// Sets EndDate from StartDate according to the rental kind: SemiAnnual adds 182 days,
        /// Monthly 30, Weekly 7 and Yearly 365, and any other kind adds 1 day. For example, a
        /// Weekly contract starting on day 3 of a month ends on day 10.
        /// </summary>
        public void SetContractEndDate(ref MaintenanceContractVO maintenanceContract)
        {
            Int32 day = 1;

            switch (maintenanceContract.RentalKind)
            {
                case RentPriceVO.RentalKinds.SemiAnnual:
                    day = 182;
                    break;
                case RentPriceVO.RentalKinds.Monthly:
                    day = 30;
                    break;
                case RentPriceVO.RentalKinds.Weekly:
                    day = 7;
                    break;
                case RentPriceVO.RentalKinds.Yearly:
                    day = 365;
                    break;
            }
            maintenanceContract.EndDate = maintenanceContract.StartDate.AddDays(day);
        }

        /// <summary>
        /// This overload takes a ConditionVO and removes it from ContractConditions, returning
        /// "Deleted" whether or not it was present.
        /// </summary>
        public String DeleteMaintenanceContractKind(ConditionVO maintenanceContractCondition, ref MaintenanceContractVO maintenanceContract)
        {
            maintenanceContract.ContractConditions.Remove(maintenanceContractCondition);

            return "Deleted";
        }
    }
}
