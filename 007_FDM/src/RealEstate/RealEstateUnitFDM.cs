/*
 * Facade for real estate units. It covers creating, saving, deleting, searching and loading units,
 * reading parent real estates, fetching the first, last or numbered unit, importing units from a
 * table and reading lease payments. Each method creates a new business or data object per call and
 * keeps no state. Both GetBy search overloads feed the same data-layer query: the list version
 * passes the search's totals and report flags with Guid.Empty as the unit id, while the
 * single-unit version passes a real id and fixed flag values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Data;
using Data.DAO;
using Data.DAO.RealEstate;
using Data.VO;
using Data.VO.Accounts;
using Data.VO.RealEstate;

using Business.RealEstate;

namespace FDM.RealEstate
{
    public class RealEstateUnitFDM : FDMBase
    {
        #region Get New
        /// <summary>
        /// Makes the same call as GetNewRealEstateUnit below, building a new unit under the given
        /// parent real estate.
        /// </summary>
        public RealEstateUnitVO GetNewRealEstate(RealEstateVO parent)
        {
            return new RealEstateUnitBE().GetNewRealEstateUnit(parent);
        }
        #endregion

        #region Persist
        public string Persist(RealEstateUnitVO realEstateUnit)
        {
            return new RealEstateUnitBE().Persist(realEstateUnit);
        }
        #endregion

        #region Delete
        public string Delete(RealEstateUnitVO realEstateUnit)
        {
            return new RealEstateUnitBE().Delete(realEstateUnit);
        }
        #endregion

        #region Get By
        /// <summary>
        /// Guid.Empty fills the unit id position that the single-unit overload fills with a real
        /// id; the four totals flags and IsReport come from the search as set by the caller.
        /// </summary>
        public IList<RealEstateUnitVO> GetBy(FDM.RealEstate.RealEstateUnitFDM.Search search)
        {
            return
                new RealEstateUnitDAO().GetBy(
                    search.ParentId,
                    search.Code,
                    search.FromCode,
                    search.ToCode,
                    search.CostCenter,
                    search.Branch,
                    search.Note,
                    search.Status,
                    search.RealEstateUnitTypeId,
                    search.RealEstateKind,
                    search.RealEstateIds,
                    Guid.Empty,
                    search.PaymentCashCount,
                    search.CashTotal,
                    search.PaymentChequeCount,
                    search.ChequeTotal,
                    search.IsReport);
        }

        /// <summary>
        /// Loads one unit through the data layer's single-id method rather than the search query.
        /// </summary>
        public RealEstateUnitVO GetById(Guid id)
        {
            return new RealEstateUnitDAO().GetBy(id);
        }
        #endregion

        #region Create New
        public RealEstateUnitVO GetNewRealEstateUnit(RealEstateVO pareent)
        {
            return new RealEstateUnitBE().GetNewRealEstateUnit(pareent);
        }
        #endregion

        #region Get RealEstate
        public RealEstateVO GetRealEstate(Guid id)
        {
            return new RealEstateDAO().GetById(id);
        }
        #endregion

        #region Other RealEstate
        /// <summary>
        /// str is passed unchanged to the data layer as the filter for the real estate list.
        /// </summary>
        public IList<RealEstateVO> GetAllRealEstate(string str)
        {
            return new RealEstateDAO().GetAll(str);
        }

        public RealEstateUnitVO GetFirstRealEstateUnit()
        {
            return new RealEstateUnitDAO().GetFirstRealEstateUnit();
        }

        public RealEstateUnitVO GetLastRealEstateUnit()
        {
            return new RealEstateUnitDAO().GetLastRealEstateUnit();
        }

        /// <summary>
        /// number is a unit number, not an id.
        /// </summary>
        public RealEstateUnitVO GetRealEstateUnitByNumber(int number)
        {
            return new RealEstateUnitDAO().GetRealEstateUnitByNumber(number);
        }
        #endregion

        #region Import From Excel File
        /// <summary>
        /// The rows of list are imported by the business layer for the given unit, and its string
        /// result is returned unchanged.
        /// </summary>
        public string ImportFromExcel(RealEstateUnitVO realEstateUnit, DataTable list)
        {
            return new RealEstateUnitBE().ImportFromExcel(realEstateUnit, list);
        }
        #endregion

        /// <summary>
        /// Narrows the search query to realEstateUnitId and always passes all four totals flags as
        /// true and the report flag as false, whatever the search object holds. For example, a
        /// search with every flag false still gets totals here.
        /// </summary>
        public RealEstateUnitVO GetBy(FDM.RealEstate.RealEstateUnitFDM.Search search, Guid realEstateUnitId)
        {
            IList<RealEstateUnitVO> list =
                new RealEstateUnitDAO().GetBy(
                    search.ParentId,
                    search.Code,
                    search.FromCode,
                    search.ToCode,
                    search.CostCenter,
                    search.Branch,
                    search.Note,
                    search.Status,
                    search.RealEstateUnitTypeId,
                    search.RealEstateKind,
                    search.RealEstateIds,
                    realEstateUnitId,
                    true,
                    true,
                    true,
                    true,
                    false);
            // When several rows match, the first is returned; a null or empty result gives null,
            // so callers must check for it.
            if (list != null && list.Count > 0)
                return list[0];

            return null;
        }

        /// <summary>
        /// Status and RealEstateKind are nullable enums and can be left unset, while ParentId and
        /// RealEstateUnitTypeId are plain Guids that default to Guid.Empty.
        /// </summary>
        public class Search : BaseFromToSearch 
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Guid ParentId { get; set; }
            public Guid RealEstateUnitTypeId { get; set; }
            public CostCenterVO CostCenter { get; set; }
            public RealEstateUnitVO.Statuses? Status { get; set; }
            public RealEstateVO.Kinds? RealEstateKind { get; set; }
            public string Note { get; set; }
            /// <summary>
            /// Starts as an empty list, so it is not null unless a caller assigns null.
            /// </summary>
            public List<Guid> RealEstateIds { get; set; } = new List<Guid>();
            public bool PaymentCashCount { get; set; }
            public bool CashTotal { get; set; }
            public bool PaymentChequeCount { get; set; }
            public bool ChequeTotal { get; set; }
            public bool IsReport { get; set; }
        }

        /// <summary>
        /// Returns the lease business layer's non-generic IList unchanged; isUnitReport is false
        /// when the caller omits it.
        /// </summary>
        public IList getLeasePayment(List<Guid> leaseIds, bool isUnitReport = false)
        {
            return new LeaseBE().getLeasePayments(leaseIds, isUnitReport);
        }


    }
}
