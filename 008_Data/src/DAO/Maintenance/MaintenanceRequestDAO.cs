/*
 * Reads maintenance requests for search, pickers and record navigation, and checks a request's
 * Code and Number against others, all through Session. The filtered search and the picker search
 * run HQL that returns flat column tuples, and each has a private mapper that rebuilds light
 * MaintenanceRequestVO objects by reading those columns in the exact SELECT order. Navigation is
 * scoped to one maintenance request property: first and last take the smallest or largest Number,
 * next and previous step it by one, and all four then load the full request holding that number.
 * The two exist checks count other requests in the same property sharing a code or number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Criterion;
using Data.VO.Commons;
using Data.VO.Accounts.Representative;
using Data.VO.Accounts;
using Data.VO.RealEstate;
using Data.VO.Maintenance;

namespace Data.DAO.Maintenance
{
    /// <summary>
    /// Each public method runs its queries on Session when called and keeps no state between calls,
    /// so search, navigation and checks can be called in any order.
    /// </summary>
    public class MaintenanceRequestDAO : RepositoryBase
    {
        #region GetMaintenanceRequestsBy
        /// <summary>
        /// Searches requests with optional filters. A null entity or enum filter is disabled by its
        /// matching "all" flag being set to 1, so that clause passes every row. The date range and
        /// the number range always apply, with both ends inclusive through BETWEEN. The branch is
        /// the request type's; the rental kind and representative are those of the request's contract.
        /// </summary>
        public IList<MaintenanceRequestVO> GetMaintenanceRequestsBy(DateTime from, DateTime to, int fromCode, int toCode, BranchVO branch, string code, CustomerSupplierVO customer, 
            CustomerSupplierVO insuranceCompany, CustomerSupplierVO maintenanceCompany, MaintenanceModuleVO maintenanceElement, MaintenanceModuleVO maintenanceModel,RealEstateUnitVO realEstateUnit, RentPriceVO.RentalKinds? rentalKind, 
            RepresentativeVO representative, MaintenanceRequestPropertyVO maintenanceRequestProperty, MaintenanceContractVO.Statuses? status, MaintenanceRequestVO.Priorities? priority)
        {

            // A toCode of 0 is read as no upper bound. Raising it to Int32.MaxValue lets BETWEEN
            // accept every Number from fromCode up; for example, fromCode 5 with toCode 0 matches
            // Numbers 5 and above.
            if (toCode == 0)
            {
                toCode = Int32.MaxValue;
            }

            // The query returns 22 columns per row, not entities: eight request fields, three
            // customer fields, two name fields for each of the five optional relations, and the
            // summed Total of the request's kinds. getMaintenanceRequestList reads them by
            // position, so any change to this SELECT list must be mirrored there. The code text is
            // wrapped as %code%, so it matches anywhere in Code, Number or Note. A null or empty
            // code becomes %%, which matches every non-null value. Unused ids are bound to
            // Guid.Empty and unused enums to null, which their flag makes irrelevant.
            var query = Session.CreateQuery(@"
            SELECT maintenanceRequest.Id,maintenanceRequest.Code,maintenanceRequest.RequestDate,maintenanceRequest.Note,
            maintenanceRequest.IsDeleted,maintenanceRequest.DeletedReason,maintenanceRequest.Priority,maintenanceRequest.Status

            ,customer.LocalName,customer.EnglishName,customer.CellPhone,
            insuranceCompany.LocalName,insuranceCompany.EnglishName,
            maintenanceCompany.LocalName,maintenanceCompany.EnglishName,
            maintenanceElement.LocalName,maintenanceElement.EnglishName,
            maintenanceModel.LocalName,maintenanceModel.EnglishName,
            realEstateUnit.LocalName,realEstateUnit.EnglishName
            ,
            (
                SELECT SUM (requestKind.Total)
                FROM MaintenanceRequestKindVO as requestKind
                WHERE
                requestKind.MaintenanceRequest.Id = maintenanceRequest.Id
            )
			FROM MaintenanceRequestVO as maintenanceRequest
            LEFT outer JOIN maintenanceRequest.Customer as customer
            LEFT outer JOIN maintenanceRequest.InsuranceCompany as insuranceCompany
            LEFT outer JOIN maintenanceRequest.MaintenanceCompany as maintenanceCompany
            LEFT outer JOIN maintenanceRequest.MaintenanceModel as maintenanceModel
            LEFT outer JOIN maintenanceRequest.MaintenanceElement as maintenanceElement
            LEFT outer JOIN maintenanceRequest.RealEstateUnit as realEstateUnit
            LEFT outer JOIN maintenanceRequest.MaintenanceRequestProperty as maintenanceRequestProperty
            LEFT outer JOIN maintenanceRequest.MaintenanceContract as maintenanceContract

            WHERE
            (maintenanceRequest.Number BETWEEN :fromCode AND :toCode)
            AND (maintenanceRequest.RequestDate BETWEEN :fromDate AND :toDate)
            AND
			(
			maintenanceRequest.Code LIKE :code
			OR maintenanceRequest.Number LIKE :code
            OR maintenanceRequest.Note LIKE :code
			)
            AND ( maintenanceRequest.RealEstateUnit.Id =:realEstateUnitId OR 1=:allrealEstateUnit)
            AND (  maintenanceRequest.Customer.Id = :customerId OR 1= :allcustomer)
            AND (  maintenanceRequest.InsuranceCompany.Id = :insuranceCompanyId OR 1= :allInsuranceCompany)
            AND (  maintenanceRequest.MaintenanceCompany.Id = :maintenanceCompanyId OR 1= :allMaintenanceCompany)
            AND (  maintenanceRequest.MaintenanceElement.Id = :maintenanceElementId OR 1= :allMaintenanceElement)
            AND (  maintenanceRequest.MaintenanceModel.Id = :maintenanceModelId OR 1= :allMaintenanceModel)
            AND (  maintenanceRequest.MaintenanceRequestProperty.Id = :maintenanceRequestPropertyId OR 1= :allMaintenanceRequestProperty)
            AND ( maintenanceRequest.Status  = :status OR 1= :AllStatus)
            AND ( maintenanceRequest.Priority = :priority OR 1= :AllPriority)
            AND ( maintenanceRequestProperty.Branch.Id = :branchId OR 1= :allBranch)
            AND ( maintenanceContract.RentalKind = :rentalKind OR 1= :AllRentalKind)
            AND ( maintenanceContract.Representative.Id = :representativeId OR 1= :allrepresentative)
			")

            .SetParameter("code", "%" + code + "%")
            .SetParameter("status", (status.HasValue == true) ? status : null)
            .SetParameter("AllStatus", (status.HasValue == true) is false ? 1 : 0)
            .SetParameter("priority", (priority.HasValue == true) ? priority : null)
            .SetParameter("AllPriority", (priority.HasValue == true) is false ? 1 : 0)
            .SetParameter("rentalKind", (rentalKind.HasValue == true) ? rentalKind : null)
            .SetParameter("AllRentalKind", (rentalKind.HasValue == true) is false ? 1 : 0)
            .SetParameter("branchId", (branch != null) ? branch.Id : Guid.Empty)
            .SetParameter("allBranch", (branch != null) is false ? 1 : 0)
            .SetParameter("representativeId", (representative != null) ? representative.Id : Guid.Empty)
            .SetParameter("allrepresentative", (representative != null) is false ? 1 : 0)
            .SetParameter("fromCode", fromCode)
            .SetParameter("toCode", toCode)
            .SetParameter("fromDate", from)
            .SetParameter("toDate", to)
            .SetParameter("realEstateUnitId", (realEstateUnit != null) ? realEstateUnit.Id : Guid.Empty)
            .SetParameter("allrealEstateUnit", (realEstateUnit != null) is false ? 1 : 0)
            .SetParameter("customerId", (customer != null) ? customer.Id : Guid.Empty)
            .SetParameter("allcustomer", (customer != null) is false ? 1 : 0)
            .SetParameter("insuranceCompanyId", (insuranceCompany != null) ? insuranceCompany.Id : Guid.Empty)
            .SetParameter("allInsuranceCompany", (insuranceCompany != null) is false ? 1 : 0)
            .SetParameter("maintenanceCompanyId", (maintenanceCompany != null) ? maintenanceCompany.Id : Guid.Empty)
            .SetParameter("allMaintenanceCompany", (maintenanceCompany != null) is false ? 1 : 0)
            .SetParameter("maintenanceElementId", (maintenanceElement != null) ? maintenanceElement.Id : Guid.Empty)
            .SetParameter("allMaintenanceElement", (maintenanceElement != null) is false ? 1 : 0)
            .SetParameter("maintenanceModelId", (maintenanceModel != null) ? maintenanceModel.Id : Guid.Empty)
            .SetParameter("allMaintenanceModel", (maintenanceModel != null) is false ? 1 : 0)
            .SetParameter("maintenanceRequestPropertyId", (maintenanceRequestProperty != null) ? maintenanceRequestProperty.Id : Guid.Empty)
            .SetParameter("allMaintenanceRequestProperty", (maintenanceRequestProperty != null) is false ? 1 : 0);
            // query.List() yields one object array per row. The mapper turns each into a partly
            // filled MaintenanceRequestVO whose related objects carry only names, not Ids.
            return getMaintenanceRequestList(query.List());
        }
        #endregion GetMaintenanceRequestsBy

        #region MaintenanceRequestBy_ForSelect
        /// <summary>
        /// Feeds a selection list with requests whose Status is InProgress and whose Code, Number
        /// or Note contains code. Each request comes back with just its Id, its Code and its
        /// customer's names.
        /// </summary>
        public IList<MaintenanceRequestVO> GetMaintenanceRequestsBy_ForSelect(string code)
        {
            // Status is bound to the contract's Statuses enum because the request's Status
            // property has that type, as the cast in getMaintenanceRequestList also shows.
            var query = Session.CreateQuery(@"
            SELECT maintenanceRequest.Id,maintenanceRequest.Code,
            customer.LocalName,customer.EnglishName

			FROM MaintenanceRequestVO as maintenanceRequest
            LEFT outer JOIN maintenanceRequest.Customer as customer

            WHERE
            maintenanceRequest.Status = :status
            AND
            (
			maintenanceRequest.Code LIKE :code
			OR maintenanceRequest.Number LIKE :code
            OR maintenanceRequest.Note LIKE :code
            )
			")

            .SetParameter("code", "%" + code + "%")
            .SetParameter("status", MaintenanceContractVO.Statuses.InProgress);
            return getMaintenanceRequestList_ForSelect(query.List());
        }

        /// <summary>
        /// Reads the four columns of GetMaintenanceRequestsBy_ForSelect in order: Id, Code,
        /// customer local name, customer English name.
        /// </summary>
        private IList<MaintenanceRequestVO> getMaintenanceRequestList_ForSelect(IList list)
        {
            IList<MaintenanceRequestVO> maintenanceRequestList = new List<MaintenanceRequestVO>();
            int i = 0;
            foreach (object[] tuple in list)
            {
                // The index restarts at 0 for every row. Each i++ both reads a column and moves to
                // the next one, so the reads must stay in SELECT order.
                i = 0;
                MaintenanceRequestVO maintenanceRequest = new MaintenanceRequestVO();
                maintenanceRequest.Id = (Guid)tuple[i++];
                maintenanceRequest.Code = Convert.ToString(tuple[i++]);

                // A customer object is created even when the left join found no customer.
                // Convert.ToString turns a null column into an empty string, so callers see blank
                // names rather than a null Customer.
                maintenanceRequest.Customer = new CustomerSupplierVO();
                maintenanceRequest.Customer.LocalName = Convert.ToString(tuple[i++]);
                maintenanceRequest.Customer.EnglishName = Convert.ToString(tuple[i++]);

             
                maintenanceRequestList.Add(maintenanceRequest);
            }
            return maintenanceRequestList;
        }

        #endregion MaintenanceRequestBy_ForSelect

        #region GetFirstNumber & getFirst & getNext & getPrevious & getLast & GetmaintenanceRequestByNumber
        /// <summary>
        /// Smallest Number among the requests of one maintenance request property; getFirst loads
        /// the request holding it.
        /// </summary>
        public int GetFirstNumber(Guid maintenanceRequestPropertyId)
        {
            return Session.QueryOver<MaintenanceRequestVO>()
                .Where(o => o.MaintenanceRequestProperty.Id == maintenanceRequestPropertyId)
                .Select(Projections.Min<MaintenanceRequestVO>(o => o.Number)).ReadOnly().SingleOrDefault<int>();
        }

        public MaintenanceRequestVO getFirst(Guid maintenanceRequestPropertyId)
        {
            // Takes two round trips: one for the smallest number, then one for the full request
            // with that number in the same property.
            var number = GetFirstNumber(maintenanceRequestPropertyId);
            return GetmaintenanceRequestByNumber(number, maintenanceRequestPropertyId);
        }

        public MaintenanceRequestVO getNext(int number, Guid maintenanceRequestPropertyId)
        {
            // Steps by exactly one. If Number 7 does not exist, getNext(6, ...) returns null,
            // because SingleOrDefault yields null when no row matches; it does not return request
            // 8.
            return GetmaintenanceRequestByNumber(number + 1, maintenanceRequestPropertyId);
        }

        public MaintenanceRequestVO getPrevious(int number, Guid maintenanceRequestPropertyId)
        {
            // Likewise, number 1 looks up Number 0, which finds nothing unless some request in the
            // property carries 0.
            return GetmaintenanceRequestByNumber(number - 1, maintenanceRequestPropertyId);
        }

        public MaintenanceRequestVO getLast(Guid maintenanceRequestPropertyId)
        {
            // Mirrors getFirst, using the largest Number in the property instead of the smallest.
            var number = GetLastNumber(maintenanceRequestPropertyId);
            return GetmaintenanceRequestByNumber(number, maintenanceRequestPropertyId);
        }

        public MaintenanceRequestVO GetmaintenanceRequestByNumber(int number, Guid maintenanceRequestPropertyId)
        {
            // isNumberExist checks Number only within a property, so both Number and property Id
            // are needed to pick one request. The eager fetches load the customer, both companies,
            // the unit, element, model and request kinds together with the request, so those
            // references are initialized on the returned object.
            return Session.QueryOver<MaintenanceRequestVO>().Where(o => o.Number == number && o.MaintenanceRequestProperty.Id == maintenanceRequestPropertyId)
                    .Fetch(o => o.Customer).Eager
                    .Fetch(o => o.InsuranceCompany).Eager
                    .Fetch(o => o.MaintenanceCompany).Eager
                    .Fetch(o => o.RealEstateUnit).Eager
                    .Fetch(o => o.MaintenanceElement).Eager
                    .Fetch(o => o.MaintenanceModel).Eager
                    .Fetch(o => o.RequestKinds).Eager
                    .SingleOrDefault<MaintenanceRequestVO>();
        }
        #endregion GetFirstNumber & getFirst & getNext & getPrevious & getLast & GetmaintenanceRequestByNumber

        #region GetMaintenanceRequestById
        public MaintenanceRequestVO GetMaintenanceRequestById(Guid maintenanceRequestId)
        {
            // Loads the same eager graph as GetmaintenanceRequestByNumber, but keyed by Id. It is
            // marked Cacheable, so NHibernate may answer repeated calls from its query cache when
            // that cache is enabled.
            return Session.QueryOver<MaintenanceRequestVO>().Where(o => o.Id == maintenanceRequestId)
                    .Fetch(o => o.Customer).Eager
                    .Fetch(o => o.InsuranceCompany).Eager
                    .Fetch(o => o.MaintenanceCompany).Eager
                    .Fetch(o => o.RealEstateUnit).Eager
                    .Fetch(o => o.MaintenanceElement).Eager
                    .Fetch(o => o.MaintenanceModel).Eager
                    .Fetch(o => o.RequestKinds).Eager
                    .Cacheable()
                    .SingleOrDefault<MaintenanceRequestVO>();
        }
        #endregion GetMaintenanceRequestById

        #region getMaintenanceRequestList
        /// <summary>
        /// Maps the 22-column rows of GetMaintenanceRequestsBy by position: 0 to 7 are request
        /// fields, 8 to 10 the customer, 11 and 12 the insurance company, 13 and 14 the maintenance
        /// company, 15 and 16 the element, 17 and 18 the model, 19 and 20 the unit, and 21 the
        /// total.
        /// </summary>
        private IList<MaintenanceRequestVO> getMaintenanceRequestList(IList list)
        {
            IList<MaintenanceRequestVO> maintenanceList = new List<MaintenanceRequestVO>();
            int i = 0;
            foreach (object[] tuple in list)
            {
                // The index is reset per row so every tuple is read from column 0.
                i = 0;
                MaintenanceRequestVO maintenanceRequest = new MaintenanceRequestVO();
                maintenanceRequest.Id = (Guid)tuple[i++];
                maintenanceRequest.Code = Convert.ToString(tuple[i++]);
              
                maintenanceRequest.RequestDate = Convert.ToDateTime(tuple[i++]);
                maintenanceRequest.Note = Convert.ToString(tuple[i++]);
                maintenanceRequest.IsDeleted = Convert.ToBoolean(tuple[i++]);
                maintenanceRequest.DeletedReason = Convert.ToString(tuple[i++]);
                maintenanceRequest.Priority = (MaintenanceRequestVO.Priorities)tuple[i++];
                maintenanceRequest.Status = (MaintenanceContractVO.Statuses)tuple[i++];

                // The customer object is always created, so a request without a customer gets
                // blank names and a blank CellPhone instead of a null Customer.
                maintenanceRequest.Customer = new CustomerSupplierVO();
                maintenanceRequest.Customer.LocalName = Convert.ToString(tuple[i++]);
                maintenanceRequest.Customer.EnglishName = Convert.ToString(tuple[i++]);
                maintenanceRequest.Customer.CellPhone = Convert.ToString(tuple[i++]);


                // Each optional relation is tested by its first, local name, column only. When
                // that column is null, the relation stays null and the index jumps past both of
                // its columns. For example, with no insurance company, i goes from 11 to 13, and
                // the maintenance company check then reads column 13. Skipping by any other count
                // would shift every later field.
                if (tuple[i] != null)
                {
                    maintenanceRequest.InsuranceCompany = new CustomerSupplierVO();
                    maintenanceRequest.InsuranceCompany.LocalName = Convert.ToString(tuple[i++]);
                    maintenanceRequest.InsuranceCompany.EnglishName = Convert.ToString(tuple[i++]);
                }
                else
                {
                    i += 2;
                }

                // Same two-column pattern for the maintenance company at columns 13 and 14.
                if (tuple[i] != null)
                {
                    maintenanceRequest.MaintenanceCompany = new CustomerSupplierVO();
                    maintenanceRequest.MaintenanceCompany.LocalName = Convert.ToString(tuple[i++]);
                    maintenanceRequest.MaintenanceCompany.EnglishName = Convert.ToString(tuple[i++]);
                }
                else
                {
                    i += 2;
                }

                // Element at columns 15 and 16, read before the model to match the SELECT order.
                if (tuple[i] != null)
                {
                    maintenanceRequest.MaintenanceElement = new MaintenanceModuleVO();
                    maintenanceRequest.MaintenanceElement.LocalName = Convert.ToString(tuple[i++]);
                    maintenanceRequest.MaintenanceElement.EnglishName = Convert.ToString(tuple[i++]);
                }
                else
                {
                    i += 2;
                }

                // Model at columns 17 and 18.
                if (tuple[i] != null)
                {
                    maintenanceRequest.MaintenanceModel = new MaintenanceModuleVO();
                    maintenanceRequest.MaintenanceModel.LocalName = Convert.ToString(tuple[i++]);
                    maintenanceRequest.MaintenanceModel.EnglishName = Convert.ToString(tuple[i++]);
                }
                else
                {
                    i += 2;
                }

                // Real estate unit at columns 19 and 20; after this branch i is 21 in both cases.
                if (tuple[i] != null)
                {
                    maintenanceRequest.RealEstateUnit = new RealEstateUnitVO();
                    maintenanceRequest.RealEstateUnit.LocalName = Convert.ToString(tuple[i++]);
                    maintenanceRequest.RealEstateUnit.EnglishName = Convert.ToString(tuple[i++]);
                }
                else
                {
                    i += 2;
                }

                // Column 21 holds the SUM subquery. A request with no kinds gives a null sum,
                // which Convert.ToDecimal turns into 0.
                maintenanceRequest.Total = Convert.ToDecimal(tuple[i++]);



                maintenanceList.Add(maintenanceRequest);
            }
            return maintenanceList;
        }
        #endregion getMaintenanceRequestList

        #region GetLastNumber & GetLastRequestedJobCode
        /// <summary>
        /// Largest Number among the property's requests; getLast loads the request holding it.
        /// </summary>
        public int GetLastNumber(Guid maintenanceRequestPropertyId)
        {
            return Session.QueryOver<MaintenanceRequestVO>()
                .Where(o => o.MaintenanceRequestProperty.Id == maintenanceRequestPropertyId)
                .Select(Projections.Max<MaintenanceRequestVO>(o => o.Number)).ReadOnly().SingleOrDefault<int>();
        }

        /// <summary>
        /// Get Last Maintenance Code
        /// </summary>
        /// <param name="maintenanceRequestPropertyId">the maintenance request property whose last code is read</param>
        /// <returns></returns>
        public string GetMaintenanceJobCode(Guid maintenanceRequestPropertyId)
        {
            // Among the requests holding the property's highest Number, returns the greatest Code,
            // so one string comes back even if several requests share that number. The same
            // propertyId parameter filters both the outer query and the subquery.
            var hql = @"
			SELECT MAX (maintenanceRequest.Code) FROM MaintenanceRequestVO as maintenanceRequest

			WHERE maintenanceRequest.MaintenanceRequestProperty.Id= :propertyId
			AND maintenanceRequest.Number = (SELECT MAX ( maintenanceRequest2.Number ) FROM MaintenanceRequestVO as maintenanceRequest2 WHERE maintenanceRequest2.MaintenanceRequestProperty.Id = :propertyId)
			";
            var query = Session.CreateQuery(hql);
            query.SetParameter("propertyId", maintenanceRequestPropertyId);
            // Marks the query read-only, so entities it loads are not tracked for changes; it only
            // reads a value.
            query.SetReadOnly(true);
            return query.UniqueResult<string>();
        }
        #endregion GetLastNumber & GetLastRequestedJobCode

        #region isCodeExist 
        /// <summary>
        /// Reports whether another request in the same property already uses this Code. Excluding
        /// the request's own Id lets an edited request keep its code without tripping the check.
        /// The check reads MaintenanceRequestProperty.Id, so the property must be set before
        /// calling.
        /// </summary>
        public bool isCodeExist(MaintenanceRequestVO maintenanceRequest)
        {
            var query = Session.CreateQuery(@"
            SELECT COUNT (maintenanceRequest.Id)
			FROM MaintenanceRequestVO as maintenanceRequest

            WHERE maintenanceRequest.Code= :code
			AND maintenanceRequest.Id <> :id
            AND maintenanceRequest.MaintenanceRequestProperty.Id = :maintenanceRequestPropertyId
			")

            .SetParameter("code", maintenanceRequest.Code)
            .SetParameter("id", maintenanceRequest.Id)
            .SetParameter("maintenanceRequestPropertyId", maintenanceRequest.MaintenanceRequestProperty.Id);

            // HQL COUNT returns a long, hence UniqueResult<long>; any count above zero means
            // another request has the code.
            var count = query.UniqueResult<long>();
            if (count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if Number Is Exist before For given Maintenance Request
        /// </summary>
        /// <param name="maintenanceRequest"></param>
        /// <returns></returns>
        public bool isNumberExist(MaintenanceRequestVO maintenanceRequest)
        {
            // Same check as isCodeExist, applied to Number: other requests with the same number in
            // the same property, excluding this request's own Id.
            var query = Session.CreateQuery(@"
            SELECT COUNT (maintenanceRequest.Id)
			FROM MaintenanceRequestVO as maintenanceRequest

            WHERE maintenanceRequest.Number= :number
			AND maintenanceRequest.Id <> :id
            AND maintenanceRequest.MaintenanceRequestProperty.Id = :maintenanceRequestPropertyId
			")

            .SetParameter("number", maintenanceRequest.Number)
            .SetParameter("id", maintenanceRequest.Id)
            .SetParameter("maintenanceRequestPropertyId", maintenanceRequest.MaintenanceRequestProperty.Id);

            // A count above zero means the number is already taken within the property.
            var count = query.UniqueResult<long>();
            if (count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion isCodeExist 
    }

}
