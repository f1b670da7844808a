/*
 * Handles the business rules for maintenance requests: blank forms, validation, saving, deleting,
 * and linking a request to a maintenance contract. PopulateMaintenanceContract copies the
 * contract's parties and fills request kinds from the contract kinds that still have quantity
 * left. Persist validates first and trims placeholder rows. For confirmed requests it then draws
 * each kind's quantity from the matching contract kinds before merging. Delete reverses those
 * draws through RequestReverse and then merges the request flagged as deleted. All reads and
 * writes go through one MaintenanceRequestDAO field.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Data;
using Data.CommonMethods;
using Data.DAO.Maintenance;
using Data.VO.Maintenance;
using Business.Tools;


namespace Business.Maintenance
{
    public class MaintenanceRequestBE
    {
        private MaintenanceRequestDAO _dao = new MaintenanceRequestDAO();

        /// <summary>
        /// Prepares an unsaved request with 50 empty kind rows and one empty item row. validate
        /// later drops kind rows without a kind or a positive quantity and item rows without an
        /// Item, so these blanks are never merged. The number and code depend on the given
        /// property, so that property must not be null.
        /// </summary>
        public MaintenanceRequestVO GetNew(MaintenanceRequestPropertyVO maintenanceRequestProperty)
        {
            var maintenanceRequest = new MaintenanceRequestVO();
            maintenanceRequest.MaintenanceRequestProperty = maintenanceRequestProperty;
            getLastCodeNumber(ref maintenanceRequest);
            maintenanceRequest.RequestKinds = new List<MaintenanceRequestKindVO>();
            for (int i = 0; i < 50; i++)
            {
                maintenanceRequest.RequestKinds.Add((new MaintenanceRequestKindVO()));
            }
            maintenanceRequest.RequestItems = new List<MaintenanceRequestItemVO>();
            maintenanceRequest.RequestItems.Add(new MaintenanceRequestItemVO());
            return maintenanceRequest;
        }

        /// <summary>
        /// The number is one past the last number stored for this property's Id. The code starts
        /// from the DAO's job code for the property and goes through StringLib.GetLastDigit. The
        /// loop reapplies GetLastDigit until isCodeExist reports no clash, so the loop ends only
        /// once the DAO accepts the code.
        /// </summary>
        private void getLastCodeNumber(ref MaintenanceRequestVO maintenanceRequest)
        {
            maintenanceRequest.Number = _dao.GetLastNumber(maintenanceRequest.MaintenanceRequestProperty.Id) + 1;
            maintenanceRequest.Code = _dao.GetMaintenanceJobCode(maintenanceRequest.MaintenanceRequestProperty.Id);
            maintenanceRequest.Code = StringLib.GetLastDigit(maintenanceRequest.Code);
            while (_dao.isCodeExist(maintenanceRequest))
            {
                maintenanceRequest.Code = StringLib.GetLastDigit(maintenanceRequest.Code);
            }
        }

        /// <summary>
        /// Builds a new DAO instead of using the field. One empty item row is always appended after
        /// loading, and a null or empty list is replaced first. These blank rows are removed again
        /// by validate or Delete.
        /// </summary>
        public MaintenanceRequestVO GetMaintenanceRequestById(Guid maintenanceRequestId)
        {
            var maintenanceRequest = new MaintenanceRequestDAO().GetMaintenanceRequestById(maintenanceRequestId);
            if (maintenanceRequest.RequestItems == null || maintenanceRequest.RequestItems.Count == 0)
            {
                maintenanceRequest.RequestItems = new List<MaintenanceRequestItemVO>();
            }
            maintenanceRequest.RequestItems.Add(new MaintenanceRequestItemVO());
            return maintenanceRequest;
        }

        /// <summary>
        /// A request already marked deleted returns the text "IsDeleted" without touching the
        /// contract or the store. Otherwise a deletion reason is required, and contract draws are
        /// reversed before the IsDeleted flag is set and merged. Unlike Persist, this path does not
        /// run validate.
        /// </summary>
        public string Delete(MaintenanceRequestVO maintenanceRequest)
        {
            if (maintenanceRequest.IsDeleted)
            {
                return "IsDeleted";
            }
            if (string.IsNullOrEmpty(maintenanceRequest.DeletedReason))
            {
                throw new BEException(maintenanceRequest.Code,
                                                   BEException.MessageNumber.NoteIsNull);
            }
            RequestReverse(maintenanceRequest);
            if (maintenanceRequest.RequestItems != null)
            {
                maintenanceRequest.RequestItems = maintenanceRequest.RequestItems.Where(o => o.Item != null).ToList();
            }
            maintenanceRequest.IsDeleted = true;
            return _dao.Merge(maintenanceRequest);
        }

        /// <summary>
        /// Undoes the draw made in maintenanceRequest_Contract by subtracting each kind's quantity
        /// from QuantityDelivered on the matching contract kinds. Only kinds with
        /// HasDeductedQuantity set subtract their quantities.
        /// </summary>
        private void RequestReverse(MaintenanceRequestVO maintenanceRequest)
        {
            if (maintenanceRequest.MaintenanceContract == null || maintenanceRequest.MaintenanceContract.ContractKinds == null)
            {
                return;
            }
            foreach (var maintenanceRequestKind in maintenanceRequest.RequestKinds)
            {
                if (maintenanceRequestKind.MaintenanceKind != null && maintenanceRequestKind.HasDeductedQuantity)
                {
                    // Any only gates the update; the Where repeats the match with a null guard.
                    // Every matching contract kind is reduced by the full quantity; for example,
                    // quantity 2 against two matching kinds lowers each QuantityDelivered by 2.
                    if (maintenanceRequest.MaintenanceContract.ContractKinds.Any(o=>o.MaintenanceKind.Id==maintenanceRequestKind.MaintenanceKind.Id))
                    {
                        Parallel.ForEach(maintenanceRequest.MaintenanceContract.ContractKinds
                                                           .Where(o => o.MaintenanceKind != null && o.MaintenanceKind.Id == maintenanceRequestKind.MaintenanceKind.Id)
                                                           .ToList(), maintenanceContractKind =>
                                                           {
                                                               maintenanceContractKind.QuantityDelivered -= maintenanceRequestKind.Quantity;
                                                           });

                    }
                   
                }
            }

        }
        /// <summary>
        /// validate runs before the draw so that only filtered, non-placeholder kinds can take
        /// quantity from the contract. Contract kind quantities are changed in memory before Merge
        /// is called.
        /// </summary>
        public string Persist(MaintenanceRequestVO maintenanceRequest)
        {
            validate(maintenanceRequest);
            maintenanceRequest_Contract(maintenanceRequest);
            return _dao.Merge(maintenanceRequest);
        }

        /// <summary>
        /// Draws quantities from the contract only when the request status is Confirm. Kinds that
        /// already drew are skipped, so saving again does not draw twice; those rows stay part
        /// of what is merged.
        /// </summary>
        private void maintenanceRequest_Contract(MaintenanceRequestVO maintenanceRequest)
        {
            // The status is compared with the Confirm value of MaintenanceContractVO.Statuses.
            if (maintenanceRequest.MaintenanceContract == null
              || maintenanceRequest.MaintenanceContract.ContractKinds == null
              ||maintenanceRequest.Status!=MaintenanceContractVO.Statuses.Confirm
              )
            {
                return;
            }
            var kindsToDeduct = maintenanceRequest.RequestKinds.Where(o => o.HasDeductedQuantity == false).ToList();
            foreach (var maintenanceRequestKind in kindsToDeduct)
            {
                if (maintenanceRequestKind.MaintenanceKind != null)
                {
                    foreach (var maintenanceContractKind in maintenanceRequest.MaintenanceContract.ContractKinds
                        .Where(o => o.MaintenanceKind != null && o.MaintenanceKind.Id == maintenanceRequestKind.MaintenanceKind.Id).ToList())
                    {
                        // When a matching contract kind has nothing left, it is skipped.
                        // Kinds later in the list are still drawn.
                        if (maintenanceContractKind.QuantityLeft == 0M)
                        {
                            continue;
                        }
                        else
                        {
                            // Each matching contract kind with quantity left takes the full
                            // request quantity; for example, quantity 3 against matches with
                            // QuantityLeft 0 and 5 skips the first and adds 3 to the second's
                            // QuantityDelivered.
                            maintenanceContractKind.QuantityDelivered += maintenanceRequestKind.Quantity;
                            maintenanceRequestKind.HasDeductedQuantity = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If the same contract (by Id) is already attached, the request is left unchanged,
        /// including any kinds already edited. Otherwise the request's parties are copied from the
        /// contract, and one request kind is built per contract kind with quantity left.
        /// </summary>
        public void PopulateMaintenanceContract(ref MaintenanceRequestVO maintenanceRequest, MaintenanceContractVO maintenanceContract)
        {

            if (maintenanceRequest.MaintenanceContract != null
                   && maintenanceRequest.MaintenanceContract.Id == maintenanceContract.Id
                   )
            {
                return;
            }
            // The request's kinds are cleared before the check below. If that check throws, the
            // request ends up with no kinds, while its previous contract and party fields stay as
            // they were.
            maintenanceRequest.RequestKinds.Clear();
            // Replaces the list on the passed contract object itself, so the caller's contract
            // afterwards holds only the kinds with a positive QuantityLeft.
            maintenanceContract.ContractKinds = maintenanceContract.ContractKinds.Where(o => o.QuantityLeft > 0M).ToList();
            if (maintenanceContract.ContractKinds.Count == 0)
            {
                throw new BEException(maintenanceRequest?.Code, BEException.MessageNumber.NoMaintenanceContractKindLeft);
            }
            maintenanceRequest.MaintenanceContract = maintenanceContract;
            maintenanceRequest.Customer = maintenanceContract.Customer;
            maintenanceRequest.InsuranceCompany = maintenanceContract.InsuranceCompany;
            maintenanceRequest.MaintenanceCompany = maintenanceContract.MaintenanceCompany;
            maintenanceRequest.MaintenanceElement = maintenanceContract.MaintenanceElement;
            maintenanceRequest.MaintenanceModel = maintenanceContract.MaintenanceModel;
            maintenanceRequest.RealEstateUnit = maintenanceContract.RealEstateUnit;
            // Kinds are inserted at positions 0, 1, 2 and so on into the cleared list, which keeps
            // them in the contract's order. Each starts at quantity 1.
            var i = 0;
            foreach (var contractKind in maintenanceContract.ContractKinds)
            {
                var maintenanceRequestKind = new MaintenanceRequestKindVO();
                maintenanceRequestKind.MaintenanceKind = contractKind.MaintenanceKind;
                maintenanceRequestKind.MaintenanceRequest = maintenanceRequest;
                if (contractKind.QuantityLeft == 0M)
                {
                    maintenanceRequestKind.Quantity = 0;
                }
                else
                {
                    maintenanceRequestKind.Quantity = 1;
                }
                maintenanceRequest.RequestKinds.Insert(i++, maintenanceRequestKind);
            }
        }

        /// <summary>
        /// Throws BEException on the first missing field or clash. It also normalises the request
        /// in place: it trims the kind and item lists and sets each child's back-reference to this
        /// request.
        /// </summary>
        private void validate(MaintenanceRequestVO maintenanceRequest)
        {
            if (maintenanceRequest.MaintenanceRequestProperty == null)
            {
                throw new BEException(maintenanceRequest.Code,
                                                  BEException.MessageNumber.MissingMaintenanceRequestProperty);
            }

            if (maintenanceRequest.MaintenanceElement == null)
            {
                throw new BEException(Data.CommonMethods.HelperName.MaintenanceElement,
                                                   BEException.MessageNumber.FieldIsNull);
            }
            if (maintenanceRequest.MaintenanceModel == null)
            {
                throw new BEException(Data.CommonMethods.HelperName.Model,
                                                   BEException.MessageNumber.FieldIsNull);
            }
            if (maintenanceRequest.Customer == null)
            {
                throw new BEException(Data.CommonMethods.HelperName.Client,
                                                   BEException.MessageNumber.FieldIsNull);
            }
            if (maintenanceRequest.RequestKinds == null)
            {
                throw new BEException(Data.CommonMethods.HelperName.MaintenanceKind,
                                                   BEException.MessageNumber.FieldIsNull);
            }
            if (_dao.isCodeExist(maintenanceRequest))
            {
                throw new BEException(maintenanceRequest.Code,
                                                  BEException.MessageNumber.CodeIsExist);
            }
            // A Number of 0 is rejected as a clash. This happens, for example, when a request was
            // built without going through GetNew.
            if (maintenanceRequest.Number == 0 || _dao.isNumberExist(maintenanceRequest))
            {
                throw new BEException(maintenanceRequest.Number.ToString(),
                                                   BEException.MessageNumber.CodeIsExist);
            }

            // Keeps only rows with a kind and a positive quantity. If nothing remains, the request
            // fails with SelectType.
            maintenanceRequest.RequestKinds = maintenanceRequest.RequestKinds
                                                .Where(o => o.MaintenanceKind != null && o.Quantity > 0).ToList();
            if (maintenanceRequest.RequestKinds.Count == 0)
            {
                throw new BEException(maintenanceRequest.Number.ToString(),
                                                   BEException.MessageNumber.SelectType);
            }

            foreach (var mrk in maintenanceRequest.RequestKinds)
            {
                if (mrk.MaintenanceDefective == null)
                {
                    throw new BEException(Data.CommonMethods.HelperName.MaintenanceDefective,
                                                     BEException.MessageNumber.FieldIsNull);
                }
                if (mrk.MaintenancePart == null)
                {
                    throw new BEException(Data.CommonMethods.HelperName.MaintenancePart,
                                                      BEException.MessageNumber.FieldIsNull);
                }
                mrk.MaintenanceRequest = maintenanceRequest;
            }
            if (maintenanceRequest.RequestItems != null)
            {
                maintenanceRequest.RequestItems = maintenanceRequest.RequestItems.Where(o => o.Item != null).ToList();
                foreach (var item in maintenanceRequest.RequestItems)
                {
                    item.MaintenanceRequest = maintenanceRequest;
                }
            }

            // An empty item list is stored as null rather than as an empty list.
            if (maintenanceRequest.RequestItems != null && maintenanceRequest.RequestItems.Count == 0)
            {
                maintenanceRequest.RequestItems = null;
            }

        }
    }
}
