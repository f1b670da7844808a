/*
 * Passes real estate record requests on. Reads (first, last, by number, by id and by search) go to
 * a new RealEstateDAO per call. New records, saves and deletes go through a new RealEstateBE. No
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using RealEstate = Data.VO.RealEstate;

using Business;
using Business.RealEstate;

using Data.DAO.RealEstate;

namespace FDM.RealEstate
{
    public class RealEstateFDM : FDMBase
    {
        /// <summary>
        /// Filter for GetBy and GetRealEstateListBy.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }
            public Guid ParentId { get; set; }
            public DateTime CalcTo { get;  set; } 
        }
        public Data.VO.RealEstate.RealEstateVO GetFirstRealEstate() {
            return new RealEstateDAO().GetFirstRealEstate();
        }

        public Data.VO.RealEstate.RealEstateVO GetLastRealEstate() {
            RealEstateDAO RealEstateDAO = new RealEstateDAO();
            return RealEstateDAO.GetLastRealEstate();
        }
        public Data.VO.RealEstate.RealEstateVO GetRealEstateByNumber(int number) {
            return new RealEstateDAO().GetRealEstateByNumber(number);
        }
        /// <summary>
        /// The parent is passed on so RealEstateBE can build the new record under it.
        /// </summary>
        public Data.VO.RealEstate.RealEstateVO GetNewRealEstate(Data.VO.RealEstate.RealEstateVO parent)
        {
            return new RealEstateBE().GetNewRealEstate(parent);
        }
        public IList<Data.VO.RealEstate.RealEstateVO> GetBy(RealEstateFDM.Search search)
        {
            RealEstateDAO realEstateDAO = new RealEstateDAO();
            // Only Code and ParentId from the search reach the DAO.
            return realEstateDAO.GetBy(search.Code,search.ParentId);
        }

        public Data.VO.RealEstate.RealEstateVO GetById(Guid id)
        {
            RealEstateDAO RealEstateDAO = new RealEstateDAO();
            // The DAO result is cast to RealEstateVO, so any other object type throws
            // InvalidCastException.
            return (Data.VO.RealEstate.RealEstateVO)RealEstateDAO.GetById(id);
        }

        public string Delete(Data.VO.RealEstate.RealEstateVO realEstate)
        {
            return new RealEstateBE().Delete(realEstate);
        }

        public string Persist(Data.VO.RealEstate.RealEstateVO realEstate)
        {
            return new RealEstateBE().Persist(realEstate);
        }

        /// <summary>
        /// The real estate list screen's search (the same filter as GetBy), for an awaiting caller.
        /// </summary>
        public System.Threading.Tasks.Task<IList<Data.VO.RealEstate.RealEstateVO>> GetRealEstateListBy(RealEstateFDM.Search search)
        {
            // GetBy runs before Task.FromResult, so the query finishes on the calling thread and
            // an already completed task is returned. An exception from GetBy is thrown straight to
            // the caller rather than stored in the task.
            return System.Threading.Tasks.Task.FromResult(GetBy(search));
        }
    }
}
