/*
 * Reads maintenance contracts and answers numbering and uniqueness questions about them, using the
 * NHibernate Session inherited from RepositoryBase. Contract numbers are scoped to a
 * MaintenanceContractProperty: the first, last, next and previous lookups turn a number into a
 * contract through GetMaintenanceContractByNumber, and the minimum and maximum lookups supply the
 * end points. The search methods run HQL projections rather than loading entities, and two private
 * mappers rebuild partly filled MaintenanceContractVO objects by reading each row's columns by
 * position. The SELECT lists and the mappers therefore depend on each other's column order.
 */
using Data.VO.Commons;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.Accounts.Representative;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Data.VO.Maintenance;

namespace Data.DAO.Maintenance
{
    public class MaintenanceContractDAO : RepositoryBase
    {
        /// <summary>
        /// Loads one contract by Id, with its parties, unit, maintenance element and model, and the
        /// ContractKinds collection eagerly fetched, so callers can use them without further lazy
        /// loads; returns null when no contract has that Id.
        /// </summary>
        public MaintenanceContractVO GetMaintenanceContractById(Guid maintenanceContractId)
        {
            return Session
            .QueryOver<MaintenanceContractVO>()
            .Where(o => o.Id == maintenanceContractId)
            .Fetch(o => o.Customer).Eager
            .Fetch(o => o.InsuranceCompany).Eager
            .Fetch(o => o.MaintenanceCompany).Eager
            .Fetch(o => o.Representative).Eager
            .Fetch(o => o.RealEstateUnit).Eager
            .Fetch(o => o.MaintenanceElement).Eager
            .Fetch(o => o.MaintenanceModel).Eager
            .Fetch(o => o.ContractKinds).Eager
            .SingleOrDefault();
        }

        /// <summary>
        /// The number alone does not identify a contract: the same number can appear under
        /// different MaintenanceContractProperty ids, so both must match. Uses the same eager
        /// fetches as GetMaintenanceContractById and returns null when nothing matches, which the
        /// navigation methods below pass straight to their callers.
        /// </summary>
        public MaintenanceContractVO GetMaintenanceContractByNumber(int number, Guid maintenanceContractPropertyId)
        {
            return Session
            .QueryOver<MaintenanceContractVO>()
            .Where(o => o.Number == number && o.MaintenanceContractProperty.Id == maintenanceContractPropertyId)
            .Fetch(o => o.Customer).Eager
            .Fetch(o => o.InsuranceCompany).Eager
            .Fetch(o => o.MaintenanceCompany).Eager
            .Fetch(o => o.Representative).Eager
            .Fetch(o => o.RealEstateUnit).Eager
            .Fetch(o => o.MaintenanceElement).Eager
            .Fetch(o => o.MaintenanceModel).Eager
            .Fetch(o => o.ContractKinds).Eager
            .SingleOrDefault();
        }



        /// <summary>
        /// Returns the count of maintenance requests linked to the contract, not a bool; 0 means
        /// the contract has no requests. The query is read-only because only the projected count is
        /// used.
        /// </summary>
        public int IsContractHasAnyRequest(Guid maintenanceContractId)
        {
            return Session.QueryOver<MaintenanceRequestVO>()
                .Where(o => o.MaintenanceContract.Id == maintenanceContractId)
                .Select(Projections.Count("MaintenanceContract.Id"))
                .ReadOnly()
                .SingleOrDefault<int>();
        }



        /// <summary>
        /// True when another contract under the same MaintenanceContractProperty already uses this
        /// contract's Number. The Id &lt;&gt; :id condition leaves out the contract's own row, so
        /// checking a contract that is already saved does not report a clash with itself.
        /// MaintenanceContractProperty must not be null, because its Id is read when the parameter
        /// is bound.
        /// </summary>
        public bool isNumberExist(MaintenanceContractVO maintenanceContract)
        {
            object result =
            Session
            .CreateQuery(
            @"
            SELECT COUNT (maintenanceContract.Id)
			FROM MaintenanceContractVO as maintenanceContract

            WHERE maintenanceContract.Number= :number
			AND maintenanceContract.Id <> :id
            AND maintenanceContract.MaintenanceContractProperty.Id = :maintenanceContractPropertyId
			")
            .SetParameter("number", maintenanceContract.Number)
            .SetParameter("id", maintenanceContract.Id)
            .SetParameter("maintenanceContractPropertyId", maintenanceContract.MaintenanceContractProperty.Id)
            .UniqueResult();
            // HQL COUNT comes back as a boxed long, so the result is cast to long before the
            // comparison.
            if ((long)result > 0)
                return true;
            return false;
        }


        /// <summary>
        /// Same check as isNumberExist, applied to Code: true when a different contract under the
        /// same property already has this Code.
        /// </summary>
        public bool isCodeExist(MaintenanceContractVO maintenanceContract)
        {
            object result =
            Session
            .CreateQuery(
            @"
            SELECT COUNT (maintenanceContract.Id)
			FROM MaintenanceContractVO as maintenanceContract

            WHERE maintenanceContract.Code= :code
			AND maintenanceContract.Id <> :id

            AND maintenanceContract.MaintenanceContractProperty.Id = :maintenanceContractPropertyId
			")
            .SetParameter("code", maintenanceContract.Code)
            .SetParameter("id", maintenanceContract.Id)
            .SetParameter("maintenanceContractPropertyId", maintenanceContract.MaintenanceContractProperty.Id)
            .UniqueResult();
            if ((long)result > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Highest Number under the property; getLast uses it, and a caller can build the next
        /// number from it.
        /// </summary>
        public int GetLastNumber(Guid maintenanceContractPropertyId)
        {
            return Session
            .QueryOver<MaintenanceContractVO>()
            .Where(o => o.MaintenanceContractProperty.Id == maintenanceContractPropertyId)
            .Select(Projections.Max("Number"))
            .ReadOnly()
            .SingleOrDefault<int>();

        }

        /// <summary>
        /// Two steps: the subquery finds the highest Number under the property, and the outer query
        /// takes MAX of Code among contracts that have that number. MAX compares the codes as
        /// strings, so if several contracts share the top number, the lexically greatest code wins.
        /// </summary>
        public string GetLastMaintenanceContractCode(Guid contractPropertyId)
        {
            return Session.CreateQuery(@"
			SELECT MAX (contract.Code) FROM MaintenanceContractVO as contract

			WHERE contract.MaintenanceContractProperty.Id= :propertyId
			AND contract.Number = (SELECT MAX ( contract2.Number ) FROM MaintenanceContractVO as contract2 WHERE contract2.MaintenanceContractProperty.Id = :propertyId)
			")
            .SetParameter("propertyId", contractPropertyId)
            .SetReadOnly(true)
            .UniqueResult<string>();
        }

        /// <summary>
        /// Replaces the caller's variable with a freshly queried instance that has the same Id. The
        /// Id is copied into a local first because the ref variable is overwritten by the
        /// assignment. If no row matches, the caller's variable becomes null.
        /// </summary>
        public void LoadMaintenanceContract(ref MaintenanceContractVO maintenanceContract)
        {
            Guid maintenanceContractId = maintenanceContract.Id;

            maintenanceContract = Session
            .QueryOver<MaintenanceContractVO>()
            .Where(o => o.Id == maintenanceContractId)
            .SingleOrDefault();
        }

        /// <summary>
        /// Lowest Number under the property; the counterpart of GetLastNumber, used by getFirst.
        /// </summary>
        public int GetFirstNumber(Guid maintenanceContractPropertyId)
        {
            return Session
            .QueryOver<MaintenanceContractVO>()
            .Where(o => o.MaintenanceContractProperty.Id == maintenanceContractPropertyId)
            .Select(Projections.Min("Number"))
            .ReadOnly()
            .SingleOrDefault<int>();
        }

        /// <summary>
        /// Takes two queries, the minimum number and then the contract with that number, both
        /// limited to the same property.
        /// </summary>
        public MaintenanceContractVO getFirst(Guid maintenanceContractPropertyId)
        {
            return GetMaintenanceContractByNumber(GetFirstNumber(maintenanceContractPropertyId), maintenanceContractPropertyId);
        }

        /// <summary>
        /// Same pattern as getFirst, using the maximum number.
        /// </summary>
        public MaintenanceContractVO getLast(Guid maintenanceContractPropertyId)
        {
            return GetMaintenanceContractByNumber(GetLastNumber(maintenanceContractPropertyId), maintenanceContractPropertyId);
        }

        /// <summary>
        /// Looks only for the exact next number. For example, starting at 7 it asks for 8; if no
        /// contract is numbered 8, the result is null even when a 9 exists.
        /// </summary>
        public MaintenanceContractVO getNext(int number, Guid maintenanceContractPropertyId)
        {
            number += 1;
            return GetMaintenanceContractByNumber(number, maintenanceContractPropertyId);
        }

        /// <summary>
        /// Mirror of getNext: from 7 it asks for exactly 6 and returns null if that number is
        /// absent.
        /// </summary>
        public MaintenanceContractVO getPrevious(int number, Guid maintenanceContractPropertyId)
        {

            number -= 1;
            return GetMaintenanceContractByNumber(number, maintenanceContractPropertyId);
        }

        /// <summary>
        /// Picks the date column that the search range applies to. StartDate is used unless EndDate
        /// or ContractDate is requested. Each result is a fixed HQL fragment that expects the
        /// :fromDate and :toDate parameters, which GetMaintenanceContractsBy binds.
        /// </summary>
        private string getSearchInDateParam(LeaseVO.DateSearch dateSearch)
        {
            string searchDateParam = "(maintenanceContract.StartDate BETWEEN :fromDate AND :toDate)";
            if (dateSearch == LeaseVO.DateSearch.EndDate)
                searchDateParam = "(maintenanceContract.EndDate BETWEEN :fromDate AND :toDate)";
            else if (dateSearch == LeaseVO.DateSearch.ContractDate)
                searchDateParam = "(maintenanceContract.ContractDate BETWEEN :fromDate AND :toDate)";
            return searchDateParam;
        }

        /// <summary>
        /// Filtered search whose rows are turned into contracts by getMaintenanceContractList. Each
        /// optional filter follows the pattern "(field = :value OR 1 = :allFlag)": a null argument
        /// sets the flag to 1, which makes the clause true whatever value is bound, and a non-null
        /// argument sets the flag to 0 so the comparison decides. The text filter is wrapped in %
        /// wildcards and matched against Code, Number and Note. The columns come in this order: 9
        /// contract columns, 7 name pairs, 3 cost center columns and 3 sums, 29 in all, which is
        /// the order the mapper reads them.
        /// </summary>
        public IList<MaintenanceContractVO> GetMaintenanceContractsBy(DateTime from, DateTime to, int fromCode, int toCode, BranchVO branch, string code, CostCenterVO costCenter,
             CustomerSupplierVO customer, LeaseVO.DateSearch dateSearch, CustomerSupplierVO insuranceCompany, CustomerSupplierVO maintenanceCompany,
             MaintenanceModuleVO maintenanceElement, MaintenanceModuleVO maintenanceModel, RealEstateUnitVO realEstateUnit,
             RentPriceVO.RentalKinds? rentalKind, RepresentativeVO representative, MaintenanceContractPropertyVO maintenanceContractProperty)
        {
            // A toCode of 0 is treated as no upper bound. For example, fromCode 5 with toCode 0
            // searches numbers from 5 up to int.MaxValue.
            if (toCode == 0) { toCode = int.MaxValue; }

            // The fragment is chosen here and joined into the query text below, so the BETWEEN
            // clause refers to the selected date column.
            string searchDateParam = getSearchInDateParam(dateSearch);

            IQuery query = Session
            .CreateQuery(
            @"
            SELECT maintenanceContract.Id,maintenanceContract.Code,maintenanceContract.RentalKind,maintenanceContract.ContractDate,
            maintenanceContract.StartDate,maintenanceContract.EndDate,maintenanceContract.ContractValue,maintenanceContract.Status,maintenanceContract.CanceledDate,

            customer.LocalName,customer.EnglishName,
            insuranceCompany.LocalName,insuranceCompany.EnglishName,
            maintenanceCompany.LocalName,maintenanceCompany.EnglishName,
            representative.LocalName,representative.EnglishName,
            maintenanceElement.LocalName,maintenanceElement.EnglishName,
            maintenanceModel.LocalName,maintenanceModel.EnglishName,
            realEstateUnit.LocalName,realEstateUnit.EnglishName,
            costCenter.Code,costCenter.LocalName,costCenter.EnglishName,
            (
                SELECT SUM (contractOrder.MaintenanceOrder.OrderTotal)
                FROM MaintenanceContractOrderVO as contractOrder
                WHERE
                contractOrder.MaintenanceContract.Id = maintenanceContract.Id
            ),
            (
                SELECT SUM (contractInvoice.MaintenanceInvoice.InvoiceTotal)
                FROM MaintenanceContractInvoiceVO as contractInvoice
                WHERE
                contractInvoice.MaintenanceContract.Id = maintenanceContract.Id
            ),
            (
            SELECT SUM(contractVoucher.MaintenanceVoucher.LocalTotal)
            FROM MaintenanceContractVoucherVO as contractVoucher
            WHERE
            contractVoucher.MaintenanceContract.Id = maintenanceContract.Id
            )

			FROM MaintenanceContractVO as maintenanceContract
            LEFT outer JOIN maintenanceContract.Customer as customer
            LEFT outer JOIN maintenanceContract.InsuranceCompany as insuranceCompany
            LEFT outer JOIN maintenanceContract.MaintenanceCompany as maintenanceCompany
            LEFT outer JOIN maintenanceContract.MaintenanceModel as maintenanceModel
            LEFT outer JOIN maintenanceContract.RealEstateUnit as realEstateUnit
            LEFT outer JOIN maintenanceContract.Representative as representative
            LEFT outer JOIN maintenanceContract.MaintenanceElement as maintenanceElement
            LEFT outer JOIN maintenanceContract.CostCenter as costCenter

            WHERE
            (maintenanceContract.Number BETWEEN :fromCode AND :toCode)
            AND " + searchDateParam + @"
            AND
			(
			maintenanceContract.Code LIKE :code
			OR maintenanceContract.Number LIKE :code
            OR maintenanceContract.Note LIKE :code
			)
			AND (  maintenanceContract.RentalKind = :rentalKind OR 1= :AllRentalKind)
            AND ( maintenanceContract.RealEstateUnit.Id =:realEstateUnitId OR 1=:allrealEstateUnit)
            AND (  maintenanceContract.Customer.Id = :customerId OR 1= :allcustomer)
            AND (  maintenanceContract.InsuranceCompany.Id = :insuranceCompanyId OR 1= :allInsuranceCompany)
            AND (  maintenanceContract.MaintenanceCompany.Id = :maintenanceCompanyId OR 1= :allMaintenanceCompany)
            AND (  maintenanceContract.Representative.Id = :representativeId OR 1= :allrepresentative)
            AND (  maintenanceContract.MaintenanceElement.Id = :maintenanceElementId OR 1= :allMaintenanceElement)
            AND (  maintenanceContract.MaintenanceModel.Id = :maintenanceModelId OR 1= :allMaintenanceModel)
            AND (  maintenanceContract.MaintenanceContractProperty.Id = :maintenanceContractPropertyId OR 1= :allMaintenanceContractProperty)
			")
            .SetParameter("code", "%" + code + "%")
            .SetParameter("fromCode", fromCode)
            .SetParameter("toCode", toCode)
            .SetParameter("fromDate", from)
            .SetParameter("toDate", to)
            .SetParameter("realEstateUnitId", realEstateUnit == null ? Guid.Empty : realEstateUnit.Id)
            .SetParameter("allrealEstateUnit", realEstateUnit == null ? 1 : 0)
            .SetParameter("rentalKind", rentalKind == null ? RentPriceVO.RentalKinds.Daily : rentalKind)
            .SetParameter("AllRentalKind", rentalKind == null ? 1 : 0)
            .SetParameter("customerId", customer == null ? Guid.Empty : customer.Id)
            .SetParameter("allcustomer", customer == null ? 1 : 0)
            .SetParameter("insuranceCompanyId", insuranceCompany == null ? Guid.Empty : insuranceCompany.Id)
            .SetParameter("allInsuranceCompany", insuranceCompany == null ? 1 : 0)
            .SetParameter("maintenanceCompanyId", maintenanceCompany == null ? Guid.Empty : maintenanceCompany.Id)
            .SetParameter("allMaintenanceCompany", maintenanceCompany == null ? 1 : 0)
            .SetParameter("representativeId", representative == null ? Guid.Empty : representative.Id)
            .SetParameter("allrepresentative", representative == null ? 1 : 0)
            .SetParameter("maintenanceElementId", maintenanceElement == null ? Guid.Empty : maintenanceElement.Id)
            .SetParameter("allMaintenanceElement", maintenanceElement == null ? 1 : 0)
            .SetParameter("maintenanceModelId", maintenanceModel == null ? Guid.Empty : maintenanceModel.Id)
            .SetParameter("allMaintenanceModel", maintenanceModel == null ? 1 : 0)
            .SetParameter("maintenanceContractPropertyId", maintenanceContractProperty == null ? Guid.Empty : maintenanceContractProperty.Id)
            .SetParameter("allMaintenanceContractProperty", maintenanceContractProperty == null ? 1 : 0);
            // The mapper reads these 29-column rows to the end, including the cost center and the
            // three sums.
            return getMaintenanceContractList(query.List());
        }

        /// <summary>
        /// Decodes rows by position, with index advancing through the columns in SELECT order.
        /// Every optional block moves index by its full column count whether or not it fills a
        /// property, so the columns after it stay aligned. For example, a row with no insurance
        /// company skips 2 columns, and the maintenance company names are still read starting at
        /// column 13.
        /// </summary>
        private IList<MaintenanceContractVO> getMaintenanceContractList(IList list)
        {
            IList<MaintenanceContractVO> contracts = new List<MaintenanceContractVO>();
            int index = 0;
            foreach (object[] row in list)
            {
                // Each row is decoded from column 0.
                index = 0;
                MaintenanceContractVO contract = new MaintenanceContractVO();
                contract.Id = (Guid)row[index++];
                contract.Code = Convert.ToString(row[index++]);
                contract.RentalKind = (RentPriceVO.RentalKinds)row[index++];
                contract.ContractDate = Convert.ToDateTime(row[index++]);
                contract.StartDate = Convert.ToDateTime(row[index++]);
                contract.EndDate = Convert.ToDateTime(row[index++]);
                contract.ContractValue = Convert.ToDecimal(row[index++]);
                contract.Status = (MaintenanceContractVO.Statuses)row[index++];
                // A canceled date is only set when the column holds a value; otherwise the column
                // is skipped and CanceledDate keeps its default.
                if (row[index] != null)
                    contract.CanceledDate = Convert.ToDateTime(row[index++]);
                else index++;
                // Customer is always created, even when the left join found none. Convert.ToString
                // turns a null column into an empty string, so the names are then empty rather
                // than null.
                contract.Customer = new CustomerSupplierVO();
                contract.Customer.LocalName = Convert.ToString(row[index++]);
                contract.Customer.EnglishName = Convert.ToString(row[index++]);

                // Whether each optional party is created depends only on its LocalName column. A
                // null LocalName skips both of that party's columns and leaves the property unset.
                if (row[index] != null)
                {
                    contract.InsuranceCompany = new CustomerSupplierVO();
                    contract.InsuranceCompany.LocalName = Convert.ToString(row[index++]);
                    contract.InsuranceCompany.EnglishName = Convert.ToString(row[index++]);
                }
                else index += 2;
                if (row[index] != null)
                {
                    contract.MaintenanceCompany = new CustomerSupplierVO();
                    contract.MaintenanceCompany.LocalName = Convert.ToString(row[index++]);
                    contract.MaintenanceCompany.EnglishName = Convert.ToString(row[index++]);
                }
                else index += 2;
                if (row[index] != null)
                {
                    contract.Representative = new RepresentativeVO();
                    contract.Representative.LocalName = Convert.ToString(row[index++]);
                    contract.Representative.EnglishName = Convert.ToString(row[index++]);
                }
                else index += 2;

                if (row[index] != null)
                {
                    contract.MaintenanceElement = new MaintenanceModuleVO();
                    contract.MaintenanceElement.LocalName = Convert.ToString(row[index++]);
                    contract.MaintenanceElement.EnglishName = Convert.ToString(row[index++]);
                }
                else index += 2;

                if (row[index] != null)
                {
                    contract.MaintenanceModel = new MaintenanceModuleVO();
                    contract.MaintenanceModel.LocalName = Convert.ToString(row[index++]);
                    contract.MaintenanceModel.EnglishName = Convert.ToString(row[index++]);
                }
                else index += 2;

                if (row[index] != null)
                {
                    contract.RealEstateUnit = new RealEstateUnitVO();
                    contract.RealEstateUnit.LocalName = Convert.ToString(row[index++]);
                    contract.RealEstateUnit.EnglishName = Convert.ToString(row[index++]);
                }
                else index += 2;

                // Rows from GetMaintenanceContract have only 23 columns and end here, after the
                // real estate unit names, at index 23. Rows from GetMaintenanceContractsBy
                // continue into the cost center and sums.
                if (row.Length <= index)
                {
                    contracts.Add(contract);
                    continue;
                }


                // The cost center block has three columns (Code, LocalName, EnglishName) and
                // depends on Code being present; when Code is null, all three are skipped.
                if (row[index] != null)
                {
                    contract.CostCenter = new CostCenterVO();
                    contract.CostCenter.Code = Convert.ToString(row[index++]);
                    contract.CostCenter.LocalName = Convert.ToString(row[index++]);
                    contract.CostCenter.EnglishName = Convert.ToString(row[index++]);
                }
                else index += 3;

                // Each sum comes from a correlated subquery that produces no value when the
                // contract has no linked orders, invoices or vouchers. In that case the matching
                // Sum property is left unset rather than set to zero.
                if (row[index] != null)
                {
                    contract.SumOrderTotal = Convert.ToDecimal(row[index++]);
                }
                else index++;

                if (row[index] != null)
                {
                    contract.SumInvoiceTotal = Convert.ToDecimal(row[index++]);
                }
                else index++;

                if (row[index] != null)
                {
                    contract.SumVoucherTotal = Convert.ToDecimal(row[index++]);
                }
                else index++;
                contracts.Add(contract);
            }
            return contracts;
        }

        /// <summary>
        /// A lighter mapper for GetMaintenanceContracts, reading five columns: Id, Code, Number,
        /// RentalKind and Status. The order differs from the full mapper, since Number comes third
        /// here.
        /// </summary>
        private IList<MaintenanceContractVO> getMaintenanceContractsList(IList list)
        {
            IList<MaintenanceContractVO> contracts = new List<MaintenanceContractVO>();
            int index = 0;
            foreach (object[] row in list)
            {
                index = 0;
                MaintenanceContractVO contract = new MaintenanceContractVO();
                contract.Id = (Guid)row[index++];
                contract.Code = Convert.ToString(row[index++]);
                contract.Number = Convert.ToInt32(row[index++]);
                contract.RentalKind = (RentPriceVO.RentalKinds)row[index++];
                contract.Status = (MaintenanceContractVO.Statuses)row[index++];

                index++;
                contracts.Add(contract);
            }
            return contracts;
        }

        /// <summary>
        /// Text search over Code, Number and Note, with no other filters and no property scope. It
        /// selects the same first 23 columns as GetMaintenanceContractsBy, without the cost center
        /// or sums, which is why the shared mapper has its early-exit check.
        /// </summary>
        public IList<MaintenanceContractVO> GetMaintenanceContract(string code)
        {
            IList list = Session
            .CreateQuery(
            @"
            SELECT maintenanceContract.Id,maintenanceContract.Code,maintenanceContract.RentalKind,maintenanceContract.ContractDate,
            maintenanceContract.StartDate,maintenanceContract.EndDate,maintenanceContract.ContractValue,maintenanceContract.Status,maintenanceContract.CanceledDate,

            customer.LocalName,customer.EnglishName,
            insuranceCompany.LocalName,insuranceCompany.EnglishName,
            maintenanceCompany.LocalName,maintenanceCompany.EnglishName,
            representative.LocalName,representative.EnglishName,
            maintenanceElement.LocalName,maintenanceElement.EnglishName,
            maintenanceModel.LocalName,maintenanceModel.EnglishName,
            realEstateUnit.LocalName,realEstateUnit.EnglishName

			FROM MaintenanceContractVO as maintenanceContract
            LEFT outer JOIN maintenanceContract.Customer as customer
            LEFT outer JOIN maintenanceContract.InsuranceCompany as insuranceCompany
            LEFT outer JOIN maintenanceContract.MaintenanceCompany as maintenanceCompany
            LEFT outer JOIN maintenanceContract.MaintenanceModel as maintenanceModel
            LEFT outer JOIN maintenanceContract.RealEstateUnit as realEstateUnit
            LEFT outer JOIN maintenanceContract.Representative as representative
            LEFT outer JOIN maintenanceContract.MaintenanceElement as maintenanceElement

            WHERE

			(
			maintenanceContract.Code LIKE :code
			OR maintenanceContract.Number LIKE :code
            OR maintenanceContract.Note LIKE :code
			)

			"
            )
            .SetParameter("code", "%" + code + "%")
            .SetReadOnly(true)
            .List();
            return getMaintenanceContractList(list);
        }

        /// <summary>
        /// Finds the link between a contract and a maintenance voucher by the voucher's Id; returns
        /// null when the voucher is not linked to any contract.
        /// </summary>
        public MaintenanceContractVoucherVO getMaintenanceContractVoucherByVoucherId(Guid voucherId)
        {
            return Session
           .QueryOver<MaintenanceContractVoucherVO>()
           .Where(o => o.MaintenanceVoucher.Id == voucherId)
           .SingleOrDefault();
        }

        /// <summary>
        /// Same text match as GetMaintenanceContract, but it returns only identifying fields and
        /// does not join any related entity, so the returned contracts carry no party, unit or
        /// module data.
        /// </summary>
        public IList<MaintenanceContractVO> GetMaintenanceContracts(string code)
        {
            IList list = Session
            .CreateQuery(
            @"
            SELECT maintenanceContract.Id,maintenanceContract.Code,maintenanceContract.Number,maintenanceContract.RentalKind,maintenanceContract.Status
			FROM MaintenanceContractVO as maintenanceContract
            WHERE
			(
			maintenanceContract.Code LIKE :code
			OR maintenanceContract.Number LIKE :code
            OR maintenanceContract.Note LIKE :code
			)
			"
            )
            .SetParameter("code", "%" + code + "%")
            .SetReadOnly(true)
            .List();
            return getMaintenanceContractsList(list);
        }
    }
}
