/*
 * A facade for representatives. Each call creates a fresh RepresentativeDAO for reads by id or
 * node type, or a fresh RepresentativeBE for building, saving, deleting, filtered search and
 * id-reader lookups, and returns that object's result unchanged. The class therefore keeps no
 * state between calls.
 */
using System;
using Data;
using Data.DAO.Accounts.Representative;
using Data.VO.Accounts.Representative;
using System.Collections.Generic;
using Business.Accounts.Representative;
using Data.VO.Accounts;

namespace FDM.Accounts.Representative
{
    public class RepresentativeFDM : FDMBase
    {
        /// <summary>
        /// Of these criteria, GetBy reads only ParentId and the inherited Code.
        /// </summary>
        public class Search : BaseFromToSearch
        {
            public int FromCode { get; set; }
            public int ToCode { get; set; }

            public Guid ParentId { get; set; }
        }

        #region Representative
        public RepresentativeVO GetRepresentativeBy(Guid id)
        {
            return new RepresentativeDAO().GetRepresentativeBy(id);
        }

        public RepresentativeVO GetNewRepresentative(RepresentativeVO parent)
        {
            return new RepresentativeBE().GetNewRepresentative(parent);
        }

        /// <summary>
        /// Delete and Persist return the string from RepresentativeBE as it is, with no checking in
        /// this layer.
        /// </summary>
        public string Delete(Guid id)
        {
            return new RepresentativeBE().Delete(id);
        }

        public IList<RepresentativeVO> GetAll(AccountVO.NodeTypes main)
        {
            return new RepresentativeDAO().GetAll("", main, null);
        }

        public IList<RepresentativeVO> GetBy(Search search)
        {
            return new RepresentativeBE().GetBy(search.ParentId, search.Code);
        }

        public string Persist(RepresentativeVO representative)
        {
            return new RepresentativeBE().Persist(representative);
        }

        public RepresentativeVO GetDataFromIdReader(RepresentativeVO representative)
        {
            return new RepresentativeBE().GetDataFromIdReader(representative);
        }
        #endregion
    }
}
