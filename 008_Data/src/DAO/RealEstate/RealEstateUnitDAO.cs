/*
 * Reads real estate units through an NHibernate Session: lookups by id, number and code, duplicate
 * checks for code and name, next-number allocation, filtered listings and per-status counts. The
 * main listing, GetBy, builds one HQL projection in which each optional filter is turned off by a
 * companion 0/1 flag. It passes the flat object[] rows to getRealEstateUnitList, which rebuilds
 * RealEstateUnitVO graphs by column position, so the SELECT order in GetBy and the index order in
 * the mapper must stay in step. GetAvailableRealEstateUnits applies the same filters but returns
 * the raw rows.
 */
using Data.VO.Accounts;
using Data.VO.Commons;
using Data.VO.RealEstate;
using System;
using NHibernate;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Data.VO.RealEstate.RealEstateTemplateVO;
using static Data.VO.RealEstate.RentPriceVO;

namespace Data.DAO.RealEstate
{
    /// <summary>
    /// Data access for RealEstateUnitVO; every query runs on the Session it gets from
    /// RepositoryBase.
    /// </summary>
    public class RealEstateUnitDAO : RepositoryBase
    {

        /// <summary>
        /// Suggests the next unit number as one more than the highest stored Number, e.g. a maximum
        /// of 41 gives 42, and a result of 0 gives 1.
        /// </summary>
        public int GetLastNumber()
        {
            var number = Session.CreateQuery($@"
			 SELECT MAX  (Number) FROM RealEstateUnitVO
			").UniqueResult<int>();
            if (number == 0)
            {
                return 1;
            }
            else
            {
                return number + 1;
            }
        }
        /// <summary>
        /// Free-text search that returns units whose code, local name or English name contains the
        /// given text.
        /// </summary>
        public IList<RealEstateUnitVO> GetRealEstateUnit(string text)
        {
            return Session.Query<RealEstateUnitVO>()
               .Where(x => x.Code.Contains(text) || x.LocalName.Contains(text) || x.EnglishName.Contains(text))
               .ToList();
        }

        /// <summary>
        /// Reports whether another unit already uses this unit's code. The Id exclusion stops a
        /// unit being edited from matching itself, and the ordering has no effect on the yes/no
        /// answer.
        /// </summary>
        public bool isCodeExist(RealEstateUnitVO realEstateUnit)
        {
            if (Session.Query<RealEstateUnitVO>().Where(o => o.Code == realEstateUnit.Code && o.Id != realEstateUnit.Id).OrderByDescending(x => x.Code).FirstOrDefault() == null)
                return false;
            else
                return true;
        }
        public RealEstateUnitVO GetBy(Guid id)
        {
            return Session.Query<RealEstateUnitVO>().Where(o => o.Id == id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the filtered, Number-ordered unit list, or null if the query or the row mapping
        /// throws. A filter is applied only when its argument is given: a non-empty parentId or
        /// unitTypeId, a non-null costCenter, status or realEstateKind, or a non-empty
        /// realEstateIds list. With IsReport, each unit also carries its yearly rent price and its
        /// running lease details.
        /// </summary>
        public IList<RealEstateUnitVO> GetBy(Guid parentId, string code, int fromCode, int toCode, CostCenterVO costCenter, BranchVO branch, string note, RealEstateUnitVO.Statuses? status, Guid unitTypeId, RealEstateVO.Kinds? realEstateKind, List<Guid> realEstateIds, Guid realEstateUnitId = default, bool PaymentCashCount = true, bool CashTotal = true, bool PaymentChequeCount = true, bool ChequeTotal = true,bool IsReport=false)
        {
            // A toCode of 0 means no upper bound, so the BETWEEN range runs from fromCode to
            // int.MaxValue.
            if (toCode == 0)
                toCode = int.MaxValue;

            // Optional clause that restricts the result to one unit. It is placed into the query
            // text at {1}, after the LIKE block and before ORDER BY.
            string filtervalue = "";
            if (realEstateUnitId != Guid.Empty)
            {
                filtervalue = string.Format(@"AND realEstateUnit.Id ='{0}'",
                    realEstateUnitId);
            }
            var reportColumns = new StringBuilder();
            // Adds nine scalar subqueries after the fourteen base columns, as indices 14 to 22.
            // The first is the highest yearly RentPrice. The other eight each take MAX over the
            // unit's Running leases. The lease Id is cast to string so that MAX can be applied,
            // and the mapper turns it back into a Guid.
            if (IsReport)
            {
                reportColumns.Append(string.Format(@",(SELECT Max(rentPrice.Price) FROM RentPriceVO as rentPrice WHERE rentPrice.RealEstateUnit.Id = realEstateUnit.Id AND rentPrice.RentalKind = '{0}')
            ,(SELECT MAX (CAST(lease.Id as string)) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{1}')
            ,(SELECT MAX (lease.Code) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{2}')
            ,(SELECT MAX (lease.RentalKind) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{3}')
            ,(SELECT MAX (lease.StartDate) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{4}')
            ,(SELECT MAX (lease.EndDate) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{5}')
            ,(SELECT MAX (lease.RentalValue) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{6}')
            ,(SELECT MAX (lease.Tenant.LocalName) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{7}')
            ,(SELECT MAX (lease.Tenant.EnglishName) FROM LeaseVO as lease WHERE lease.RealEstateUnit.Id= realEstateUnit.Id AND lease.Status='{8}')"
                    , Data.VO.RealEstate.RentPriceVO.RentalKinds.Yearly
                    , LeaseVO.Statuses.Running
                    , LeaseVO.Statuses.Running
                    , LeaseVO.Statuses.Running
                    , LeaseVO.Statuses.Running
                    , LeaseVO.Statuses.Running
                    , LeaseVO.Statuses.Running
                    , LeaseVO.Statuses.Running
                    , LeaseVO.Statuses.Running));
            }
       
            try
            {
                // Each "column = :value OR 1 = :AllX" pair is switched off by binding the flag to
                // 1. The placeholder values bound alongside it, such as Guid.Empty, Available or
                // Investment, only keep every parameter bound. The realEstateIds condition accepts
                // a unit whose real estate, or that real estate's parent, is in the list.
                IList list = Session.CreateQuery(string.Format(@"
			SELECT realEstateUnit.Id, realEstateUnit.LocalName, realEstateUnit.EnglishName, realEstateUnit.Code, realEstateUnit.Note,realEstateUnit.Photo,realEstateUnit.Status,realEstateUnit.PeopleAllowed
			,parent.LocalName, parent.EnglishName
            ,unitType.LocalName, unitType.EnglishName
            ,costCenter.LocalName, costCenter.EnglishName

            {0}

            FROM RealEstateUnitVO as realEstateUnit
            left  join  realEstateUnit.RealEstate as realEstate
			left  join  realEstate.Parent parent
            left  join  realEstateUnit.CostCenter costCenter
            left  join  realEstateUnit.UnitType unitType

			WHERE
            ( parent.Id IN (:realEstateIds) OR 1=:allParents OR realEstate.Id IN (:realEstateIds))
            AND ( realEstate.Id =:parentId OR 1=:allItem)
            AND (  costCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND (  realEstateUnit.Status = :status OR 1= :AllStatus)
			AND (  realEstate.Kind = :realEstateKind OR 1= :AllrealEstateKind)
            AND (realEstateUnit.Number BETWEEN :fromCode AND :toCode)
			AND (unitType.Id = :unitTypeId OR 1= :AllunitTypeId)
			AND
			(
			realEstateUnit.LocalName LIKE :code
			OR realEstateUnit.EnglishName LIKE :code
			OR realEstateUnit.Code LIKE :code
			OR realEstateUnit.Number LIKE :code
            OR realEstateUnit.Note LIKE :code
			)
            {1}
			Order BY realEstateUnit.Number ASC
			", reportColumns,filtervalue))
                .SetParameter("parentId", parentId)
                                .SetParameter("parentId", parentId != Guid.Empty ? parentId : Guid.Empty)
                                .SetParameter("allItem", parentId != Guid.Empty ? 0 : 1)
                                .SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
                                .SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
                                .SetParameter("unitTypeId", unitTypeId != Guid.Empty ? unitTypeId : Guid.Empty)
                                .SetParameter("AllunitTypeId", unitTypeId == Guid.Empty ? 1 : 0)
                                .SetParameter("status", status.HasValue ? status : RealEstateUnitVO.Statuses.Available)
                                .SetParameter("AllStatus", status.HasValue ? 0 : 1)
                                .SetParameter("realEstateKind", realEstateKind.HasValue ? realEstateKind : RealEstateVO.Kinds.Investment)
                                .SetParameter("AllrealEstateKind", realEstateKind.HasValue ? 0 : 1)
                                .SetParameter("code", "%" + code + "%")
                                .SetParameter("fromCode", fromCode)
                                .SetParameter("toCode", toCode)
                                .SetParameter("allParents", realEstateIds.Count != 0 ? 0 : 1)
                                .SetParameterList("realEstateIds", realEstateIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : realEstateIds)
                                .SetReadOnly(true).List();
                // Row layout: 0 to 7 are unit columns, 8 and 9 the parent real estate names, 10
                // and 11 the unit type names, 12 and 13 the cost center names, then the optional
                // report columns.
                return getRealEstateUnitList(list);
            }
            catch (Exception)
            {
                // Any exception yields null rather than an empty list, so callers must tell
                // "failed" apart from "no matches".
                return null;
            }
        }

        /// <summary>
        /// Runs the same filters as GetBy, but the real estate is joined directly rather than
        /// through its parent alias. It returns only the eight unit columns as raw object[] rows,
        /// without mapping, and gives null on any exception. Status is filtered only when a status
        /// is passed in.
        /// </summary>
        public IList GetAvailableRealEstateUnits(Guid parentId, string code, int fromCode, int toCode, CostCenterVO costCenter, BranchVO branch, string note, RealEstateUnitVO.Statuses? status, Guid unitTypeId, RealEstateVO.Kinds? realEstateKind, List<Guid> realEstateIds, Guid realEstateUnitId = default)
        {
            // Same open upper bound as in GetBy: a toCode of 0 becomes int.MaxValue.
            if (toCode == 0)
                toCode = int.MaxValue;

            // Appended to the WHERE text just before ORDER BY, so the single-unit restriction
            // combines with all the other filters.
            string filtervalue = "";
            if (realEstateUnitId != Guid.Empty)
            {
                filtervalue = string.Format(@"AND realEstateUnit.Id ='{0}'",
                    realEstateUnitId);
            }
            try
            {
                // The code is wrapped in % on both sides, so a null or empty code becomes "%%" and
                // matches any non-null value in the searched columns. An empty realEstateIds list
                // sets allParents to 1 and binds a freshly generated Guid, so the IN list is never
                // empty.
                return Session.CreateQuery(@"
            SELECT realEstateUnit.Id, realEstateUnit.LocalName, realEstateUnit.EnglishName, realEstateUnit.Code, realEstateUnit.Note,realEstateUnit.Photo,realEstateUnit.Status,realEstateUnit.PeopleAllowed
            FROM RealEstateUnitVO as realEstateUnit

			left  join  realEstateUnit.RealEstate parent
            left  join  realEstateUnit.CostCenter costCenter
            left  join  realEstateUnit.UnitType unitType

			WHERE
            ( realEstateUnit.RealEstate.Parent.Id IN (:realEstateIds) OR 1=:allParents OR realEstateUnit.RealEstate.Id IN (:realEstateIds))
            AND ( realEstateUnit.RealEstate.Id =:parentId OR 1=:allItem)
            AND (  realEstateUnit.CostCenter.Id = :costCenter OR 1= :AllcostCenter)
            AND (  realEstateUnit.Status = :status OR 1= :AllStatus)
			AND (  realEstateUnit.RealEstate.Kind = :realEstateKind OR 1= :AllrealEstateKind)
            AND (realEstateUnit.Number BETWEEN :fromCode AND :toCode)
			AND (realEstateUnit.UnitType.Id = :unitTypeId OR 1= :AllunitTypeId)
			AND
			(
			realEstateUnit.LocalName LIKE :code
			OR realEstateUnit.EnglishName LIKE :code
			OR realEstateUnit.Code LIKE :code
			OR realEstateUnit.Number LIKE :code
            OR realEstateUnit.Note LIKE :code
			)
            " + filtervalue + @"
			Order BY realEstateUnit.Number ASC
			")
                    .SetParameter("parentId", parentId)
                                .SetParameter("parentId", parentId != Guid.Empty ? parentId : Guid.Empty)
                                .SetParameter("allItem", parentId != Guid.Empty ? 0 : 1)
                                .SetParameter("costCenter", costCenter != null ? costCenter.Id : Guid.Empty)
                                .SetParameter("AllcostCenter", costCenter != null ? 0 : 1)
                                .SetParameter("unitTypeId", unitTypeId != Guid.Empty ? unitTypeId : Guid.Empty)
                                .SetParameter("AllunitTypeId", unitTypeId == Guid.Empty ? 1 : 0)
                                .SetParameter("status", status.HasValue ? status : RealEstateUnitVO.Statuses.Available)
                                .SetParameter("AllStatus", status.HasValue ? 0 : 1)
                                .SetParameter("realEstateKind", realEstateKind.HasValue ? realEstateKind : RealEstateVO.Kinds.Investment)
                                .SetParameter("AllrealEstateKind", realEstateKind.HasValue ? 0 : 1)
                                .SetParameter("code", "%" + code + "%")
                                .SetParameter("fromCode", fromCode)
                                .SetParameter("toCode", toCode)
                                .SetParameter("allParents", realEstateIds.Count != 0 ? 0 : 1)
                                .SetParameterList("realEstateIds", realEstateIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : realEstateIds)
                                .SetReadOnly(true).List();
            }
            catch (Exception)
            {
                // Null signals failure to the caller, as in GetBy.
                return null;
            }
        }

        /// <summary>
        /// Counts other units under the same real estate whose local name or English name equals
        /// this unit's. A match on either name counts as a duplicate, and the unit's own Id is
        /// excluded. The unit must have a RealEstate, because its Id is read to bind the query.
        /// </summary>
        public bool isNameExist(Data.VO.RealEstate.RealEstateUnitVO realEstateUnit)
        {
            if (Session.CreateQuery(@"
            SELECT COUNT(*)
			FROM RealEstateUnitVO as realEstateUnit
			WHERE
			( realEstateUnit.LocalName =:localName OR realEstateUnit.EnglishName =:englishName)
			AND realEstateUnit.Id <> :id
			AND realEstateUnit.RealEstate.Id = :realEstateId
			")
			.SetParameter("localName", realEstateUnit.LocalName)
            .SetParameter("englishName", realEstateUnit.EnglishName)
            .SetParameter("id", realEstateUnit.Id)
            .SetParameter("realEstateId", realEstateUnit.RealEstate.Id)
            .SetMaxResults(1)
            .UniqueResult<long>() == 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// Looks a unit up by its numeric Number, not by its Code string; null if none.
        /// </summary>
        public RealEstateUnitVO GetRealEstateUnitByNumber(int number)
        {
            return Session.Query<RealEstateUnitVO>()
                .Where(x => x.Number == number)
               .FirstOrDefault();
        }


        /// <summary>
        /// First unit by Code ordering, which compares strings, not Number; null when the table is
        /// empty.
        /// </summary>
        public RealEstateUnitVO GetFirstRealEstateUnit()
        {
            return Session.Query<RealEstateUnitVO>()
                .OrderBy(x => x.Code)
                .FirstOrDefault();
        }
        /// <summary>
        /// Counterpart of GetFirstRealEstateUnit: the unit with the greatest Code, or null.
        /// </summary>
        public RealEstateUnitVO GetLastRealEstateUnit()
        {
            return Session.Query<RealEstateUnitVO>()
               .OrderByDescending(x => x.Code)
               .FirstOrDefault();
        }
        /// <summary>
        /// Turns projection rows from GetBy into RealEstateUnitVO objects, reading columns in order
        /// with a running index. Parent, unit type and cost center are created as new objects
        /// filled only with their names, not loaded entities. The base block always consumes 14
        /// columns.
        /// </summary>
        private IList<RealEstateUnitVO> getRealEstateUnitList(IList list)
        {
            IList<RealEstateUnitVO> realEstateUnits = new List<RealEstateUnitVO>();
            // The index is reset for each row, and its value after each block shows how many
            // columns that block consumed.
            short i = 0;
        

            // Each row is an object[]. The casts for Id, Photo, Status and PeopleAllowed require
            // those columns to hold exactly those types.
            foreach (object[] row in list)
            {
                i = 0;
                var realEstateUnit = new RealEstateUnitVO
                {
                    Id = (Guid)row[i++],
                    LocalName = row[i++]?.ToString(),
                    EnglishName = row[i++]?.ToString(),
                    Code = row[i++]?.ToString(),
                    Note = row[i++]?.ToString(),
                    Photo = (byte[])row[i++],
                    Status = (RealEstateUnitVO.Statuses)row[i++],
                    PeopleAllowed = (byte)row[i++],
                    RealEstate = new RealEstateVO
                    {
                        LocalName = row[i++]?.ToString(),
                        EnglishName = row[i++]?.ToString(),
                    },
                    UnitType = new RealEstateTemplateVO
                    {
                        LocalName = row[i++]?.ToString(),
                        EnglishName = row[i++]?.ToString(),
                    },
                    CostCenter = new CostCenterVO
                    {
                        LocalName = row[i++]?.ToString(),
                        EnglishName = row[i++]?.ToString(),
                    }
                };

                // A row of exactly 14 columns, as in GetBy without IsReport, ends here, and the
                // unit is added with no rent or lease data.
                if (i >= row.Length)
                    realEstateUnits.Add(realEstateUnit);
                else 
                { 
                    // Convert.ToDecimal turns a null price into 0, so a unit with no yearly
                    // RentPrice gets a YearlyRentalPrice of 0.
                    realEstateUnit.YearlyRentalPrice = Convert.ToDecimal(row[i++]);
                    // The lease block runs only when the lease Id column at index 15 is non-null.
                    // It reads eight columns, leaving i at 23, which equals the length of a full
                    // report row, so that row is added at the next check.
                    if (row[i] != null)
                    {
                        realEstateUnit.Lease = new LeaseVO
                        {
                            Id = new Guid((row[i++]).ToString()),
                            Code = row[i++]?.ToString(),
                            RentalKind = (RentPriceVO.RentalKinds)row[i++],
                            StartDate = Convert.ToDateTime(row[i++]),
                            EndDate = Convert.ToDateTime(row[i++]),
                            RentalValue = Convert.ToDecimal(row[i++]),
                            Tenant = new CustomerSupplierVO
                            {
                                LocalName = row[i++]?.ToString(),
                                EnglishName = row[i++]?.ToString()
                            },
                        };
                    }
                    // When the lease Id is null, i stays at 15 and the row continues into the
                    // steps below, which give the unit an empty LeaseVO if it has none.
                    if (i >= row.Length)
                        realEstateUnits.Add(realEstateUnit);
                    else { 
                        // The payment figures are stored on the lease, so a LeaseVO must exist
                        // before any of them is assigned.
                        if (realEstateUnit.Lease == null)
                            realEstateUnit.Lease = new LeaseVO();
                        // Each optional step reads one column when it is non-null. When it is
                        // null, the index still moves past it, so the following columns keep their
                        // positions.
                        if (row[i] != null)
                            realEstateUnit.Lease.PaymentCashCount = Convert.ToInt32(row[i++]);

                        else
                            i++;
                        // Stops after the cash payment count when the row has no more columns.
                        if (i >= row.Length)
                            realEstateUnits.Add(realEstateUnit);
                        else
                        {
                            // Cash total is the next column, read as a decimal.
                            if (row[i] != null)
                                realEstateUnit.Lease.CashTotal = Convert.ToDecimal(row[i++]);
                            else
                                i++;
                            // Stops after the cash total when the row has no more columns.
                            if (i >= row.Length)
                                realEstateUnits.Add(realEstateUnit);
                            else
                            {
                                // Cheque payment count is the next column, read as an int.
                                if (row[i] != null)
                                    realEstateUnit.Lease.PaymentChequeCount = Convert.ToInt32(row[i++]);

                                else
                                    i++;
                                // Stops after the cheque count when the row has no more columns.
                                if (i >= row.Length)
                                    realEstateUnits.Add(realEstateUnit);
                                else
                                {
                                    // Cheque total is the last column this mapper reads; any
                                    // columns after it are ignored.
                                    if (row[i] != null)
                                        realEstateUnit.Lease.ChequeTotal = Convert.ToDecimal(row[i++]);
                                    else
                                        i++;
                                    // Every path through the nested checks adds the unit exactly
                                    // once.
                                    realEstateUnits.Add(realEstateUnit);
                                }
                            }
                        }
                    } 
                }
            }
            // Rows come out in the same order as the query, which is ascending Number in GetBy.
            return realEstateUnits;
        }
        /// <summary>
        /// Returns the first unit whose Code matches exactly, or null. The query is marked
        /// cacheable, so NHibernate's query cache can answer repeated lookups.
        /// </summary>
        public RealEstateUnitVO GetRealEstateUnitByCode(string code)
        {
            return Session.CreateQuery(@"
            FROM RealEstateUnitVO as realEstateUnit
            WHERE
            realEstateUnit.Code = :code ")
               .SetParameter("code", code)
               .SetCacheable(true)
               .SetMaxResults(1)
              .UniqueResult<RealEstateUnitVO>();
        }
        /// <summary>
        /// Counts units per status for the selected real estates and their children. Each result
        /// row is [Status, count]. An empty realEstateIds list counts all units, using the same
        /// flag and generated-Guid binding as GetBy.
        /// </summary>
        public IList GetUnitsBy(DateTime fromDate, DateTime toDate, List<Guid> realEstateIds, BranchVO branch)
        {
            return Session.CreateQuery(@"

            SELECT   (realEstateUnit.Status), count(realEstateUnit)
			FROM RealEstateUnitVO as realEstateUnit
            left outer join realEstateUnit.RealEstate as realEstate
            left outer join realEstate.Parent as parent
            WHERE
            ( parent.Id IN (:realEstateIds) OR 1=:allParents OR realEstate.Id IN (:realEstateIds) )
            GROUP BY realEstateUnit.Status
			")
                .SetParameter("allParents", realEstateIds.Count != 0 ? 0 : 1)
                .SetParameterList("realEstateIds", realEstateIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : realEstateIds)
                .List();
        }
        /// <summary>
        /// Same status breakdown, restricted to units whose unit type has the given TaxKind.
        /// Because that condition applies to the joined unit type, units without a type drop out.
        /// </summary>
        public IList GetUnitTypeByTaxKind(DateTime fromDate, DateTime toDate, List<Guid> realEstateIds, BranchVO branch,TaxKinds taxKind)
        {
            return Session.CreateQuery(@"

            SELECT   (realEstateUnit.Status), count(realEstateUnit)
			FROM RealEstateUnitVO as realEstateUnit
            left outer join realEstateUnit.UnitType as unitType
            left outer join realEstateUnit.RealEstate as realEstate
            left outer join realEstate.Parent as parent
            WHERE
            ( parent.Id IN (:realEstateIds) OR 1=:allParents OR realEstate.Id IN (:realEstateIds) )
            AND unitType.TaxKind <> NULL
            AND unitType.TaxKind = :taxKind
            GROUP BY realEstateUnit.Status
			")
                .SetParameter("allParents", realEstateIds.Count != 0 ? 0 : 1)
                .SetParameterList("realEstateIds", realEstateIds.Count == 0 ? new List<Guid> { Guid.NewGuid() } : realEstateIds)
                .SetParameter("taxKind", taxKind)
                .List();
        }
    }
}
